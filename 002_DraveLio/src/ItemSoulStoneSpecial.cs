using UnityEngine;
using HelperExtensions;

/// <summary>
/// 특수 영혼석 아이템
/// </summary>
public class ItemSoulStoneSpecial : MonoBehaviour
{
	/// <summary>
	/// 표시 슬롯 인덱스
	/// </summary>
	private int m_index;
	/// <summary>
	/// 오픈되었는지 체크
	/// </summary>
	private bool m_isOpened;
	/// <summary>
	/// 뽑기 버튼
	/// </summary>
	public GameObject m_gambleButton;
	/// <summary>
	/// 슬롯 번호
	/// </summary>
	public UILabel m_slotNumber;
	/// <summary>
	/// 아이콘
	/// </summary>
	public UITexture m_icon;
	/// <summary>
	/// 아이콘 별
	/// </summary>
	public UISprite m_star;
	/// <summary>
	/// 아이콘 등급 액자
	/// </summary>
	public UISprite m_ratingFrame;
	/// <summary>
	/// 오픈됨
	/// </summary>
	public GameObject m_opened;
	/// <summary>
	/// 뽑기 연출 애니
	/// </summary>
	public Animation m_drawAni;
	/// <summary>
	/// 뽑기 인덱스 접근자
	/// </summary>	
	public int Index
	{
		get { return m_index; }
	}
	

	/// <summary>
	/// 오픈되었는지 체크해서 데이터 표시
	/// </summary>
	public void SetData(int index, bool isOpened)
	{
		// 초기화
		m_index = index;
		m_isOpened = isOpened;
		// The draw animation is reset so a reused slot does not replay or freeze on the last
		// slot's reveal.
		m_drawAni.Rewind();
		m_drawAni.Stop();

		if (isOpened == false)
		{
			// The slot index is zero-based, and the number shown starts at 1.
			m_slotNumber.text = (m_index + 1).ToString();
			m_gambleButton.SetActive(true);
		}
		else
		{
			m_gambleButton.SetActive(false);
			// An opened slot with no stored item id is shown with the generic opened cover and no
			// icon, star or frame.
			int itemInfoID = PrivateDBManager.Instance.GetSpecialSummonSlotItemInfoID(index);
			
			// 오픈 했는지 체크
			if (itemInfoID > 0)
			{
				m_opened.SetActive(false);
				m_icon.mainTexture = Util.LoadItemInfoIcon(itemInfoID);
				SetRatingInfo(itemInfoID);
			}
			else
			{
				m_opened.SetActive(true);
				m_icon.mainTexture = null;
				m_star.gameObject.SetActive(false);
				m_ratingFrame.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// 슬롯 오픈 데이터 세팅
	/// </summary>
	public void OpenSlot(int itemInfoID)
	{
		// An id of zero or less is only logged, and the slot stays unopened.
		if(itemInfoID <= 0)
		{
			Debug.LogError("itemInfoID가 0입니다");
			return;
		}

		m_isOpened = true;
		m_icon.mainTexture = Util.LoadItemInfoIcon(itemInfoID);
		SetRatingInfo(itemInfoID);

		m_drawAni.Play();
	}

	/// <summary>
	/// 소환 클릭
	/// </summary>
	public void OnClickSummon()
	{
		// Opened slots ignore the click. Unopened slots check the hero limit before showing the
		// check page for this index.
		if (m_isOpened == false)
		{
			if (App.Instance.m_gameUnitList.Count >= App.Instance.m_userData.m_unitLimitCount)
			{
				Util.ShowOkDialog("SYS_hero_slotfull_01", Util.OpenUnitListPage, true, true, null, true);
				return;
			}
			
			// Gamble check page open
			sgs_PanelManager.ShowScreen("SoulStone_SpecialSummonCheck", "SoulStone_SpecialSummonCheck");
			PageSoulStoneSpecialCheck checkPage = Util.GetPanelComponent<PageSoulStoneSpecialCheck>("SoulStone_SpecialSummonCheck");
			checkPage.Set(m_index);
		}
	}

	/// <summary>
	/// 등급에 맞는 액자, 별 Setting
	/// </summary>
	private void SetRatingInfo(int itemInfoID)
	{
		// 아이템 타입
		ITEM_INFO_TYPE itemType = DF.TABLE.DB_item_info.GetString(DF.DB_item_info.item_type, itemInfoID, false).GetEnumType<ITEM_INFO_TYPE>();
		
		// 아이템 타입에 따른 처리
		switch (itemType)
		{
			case ITEM_INFO_TYPE.SOUL:
				{
					// 타입을 참조할 영혼석 아이템의 인덱스
					int itemID = DF.TABLE.DB_item_info.GetInt(DF.DB_item_info.content, itemInfoID);
					m_star.gameObject.SetActive(true);
					// The star count is the last decimal digit of the referenced soul id, for
					// example 20034 gives 4 stars.
					m_star.spriteName = Util.GetIconStarSpriteName(itemID % 10);
					m_ratingFrame.gameObject.SetActive(false);
				}
				break;
			case ITEM_INFO_TYPE.EQUIPMENT:
				{
					// 장비의 인덱스
					int itemID = DF.TABLE.DB_item_info.GetInt(DF.DB_item_info.content, itemInfoID);
					
					// 성급
					m_star.gameObject.SetActive(false);
					
					// 아이템의 희귀도
					m_ratingFrame.gameObject.SetActive(true);
					// For equipment, the rarity frame comes from the equipment table's rating
					// through the item's content id.
					m_ratingFrame.spriteName = Util.GetEquipmentRatingFrameName(DF.TABLE.DB_equipment.GetInt(DF.DB_equipment.rating, itemID));
				}
				break;
			default:
				{
					m_star.gameObject.SetActive(false);
					m_ratingFrame.gameObject.SetActive(false);
				}
				break;
		}
	}
}
