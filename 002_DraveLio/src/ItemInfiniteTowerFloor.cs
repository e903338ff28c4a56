/*
 * One floor button of the infinite tower list. Set stores the floor's ids and its parsed entrance
 * condition, writes the floor label and applies the lock and clear state. SetFloorState can later
 * change that state on its own. A click reaches PageInfiniteTower only for a floor that is neither
 * locked nor already cleared.
 */
using UnityEngine;

public class ItemInfiniteTowerFloor : MonoBehaviour
{
	private int m_floorID;
	public int FloorID { get { return m_floorID; } }
	private int m_floor;
	public int Floor { get { return m_floor; } }
	private int m_area;
	public int Area { get { return m_area; } }
	private int m_stage;
	public int Stage { get { return m_stage; } }
	private int m_entranceLimitCondition;
	public int EntranceLimitCondition { get { return m_entranceLimitCondition; } }
	/// <summary>
	/// Starts locked, so clicks are ignored until Set or SetFloorState runs.
	/// </summary>
	private bool m_isLock = true;
	private bool m_wasAlreadyClear;

	public UILabel m_labelFloor;
	public UITexture m_guildMember;

	public UISprite m_spriteLock;
	public UISprite m_spriteAlreadyClear;

	public void Set(int floorID, int area, int stage, string entranceLimitCondition, bool isLock, bool wasAlreadyClear)
	{
		m_floorID = floorID;
		// The floor number comes from the stage argument, so Floor and Stage hold the same value.
		m_floor = stage;
		m_area = area;
		m_stage = stage;
		// The entrance condition arrives as a string and is stored as the int returned by
		// Util.GetLimitCondition.
		m_entranceLimitCondition = Util.GetLimitCondition(entranceLimitCondition);
		m_labelFloor.text = string.Format(LocalizationManager.Instance.GetString("SYS_infinite_floor_01"), m_floor);

		SetFloorState(isLock, wasAlreadyClear);
	}

	public void SetFloorState(bool isLock, bool wasAlreadyClear)
	{
		m_isLock = isLock;
		m_wasAlreadyClear = wasAlreadyClear;
		m_spriteLock.gameObject.SetActive(isLock);
		// A locked floor shows the lock sprite in place of its number label.
		m_labelFloor.gameObject.SetActive(!isLock);
	}

	public void SetGuildInfo()
	{
		m_guildMember.gameObject.SetActive(false);
	}
	public void OnClickFloor()
	{
		if (m_isLock || m_wasAlreadyClear)
			return;

		PageInfiniteTower.Instance.OnSelectedFloor(m_floorID, m_floor, m_area, m_stage, m_entranceLimitCondition);
	}
}
