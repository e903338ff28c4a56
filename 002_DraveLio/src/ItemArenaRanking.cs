/*
 * Fills one arena ranking row with the player's name, level, hero icon and honor title. Ranks 1 to
 * 3 each have their own label; every other rank shares one label that shows the number.
 */
using UnityEngine;

public class ItemArenaRanking : MonoBehaviour
{
	public UILabel m_ranking1;
	public UILabel m_ranking2;
	public UILabel m_ranking3;
	public UILabel m_rankingOther;

	public UITexture m_icon;
	public UILabel m_userLevel;
	public UILabel m_userName;

	public UILabel m_honorLabel;
	public UITexture m_honorIcon;

	public void Set(ArenaUserSimpleInfo rankingInfo)
	{
		m_userName.text = rankingInfo.nickName;
		// Exactly one of the four rank labels is left active for each row.
		if(rankingInfo.rank == 1)
		{
			m_ranking1.gameObject.SetActive(true);
			m_ranking2.gameObject.SetActive(false);
			m_ranking3.gameObject.SetActive(false);
			m_rankingOther.gameObject.SetActive(false);
		}
		else if(rankingInfo.rank == 2)
		{
			m_ranking1.gameObject.SetActive(false);
			m_ranking2.gameObject.SetActive(true);
			m_ranking3.gameObject.SetActive(false);
			m_rankingOther.gameObject.SetActive(false);
		}
		else if(rankingInfo.rank == 3)
		{
			m_ranking1.gameObject.SetActive(false);
			m_ranking2.gameObject.SetActive(false);
			m_ranking3.gameObject.SetActive(true);
			m_rankingOther.gameObject.SetActive(false);
		}
		else
		{
			m_ranking1.gameObject.SetActive(false);
			m_ranking2.gameObject.SetActive(false);
			m_ranking3.gameObject.SetActive(false);
			m_rankingOther.gameObject.SetActive(true);
			// Only ranks other than 1 to 3 write the number, since the top three labels show fixed
			// content.
			m_rankingOther.text = rankingInfo.rank.ToString();
		}

		m_userLevel.text = "Lv." + UserData.CalculateLevel(rankingInfo.userExp).ToString();
		// The hero icon index is the card base index plus one.
		m_icon.mainTexture = Util.LoadHeroIcon((CardData.GetBaseIndex(rankingInfo.heroIndex) + 1), false);

		// The honor level from arena experience keys both the honor name and the icon lookups.
		int honorLvl = Util.GetArenaHonorLevel(rankingInfo.arenaExp);
		m_honorLabel.text = DB.GetString(DF.TABLE.DB_honor, DF.DB_honor.honor_name, honorLvl);
		m_honorIcon.mainTexture = Util.LoadNonUnitIcon("Title", DB.GetString(DF.TABLE.DB_honor, DF.DB_honor.honor_icon, honorLvl, false), false);
	}

	public void OnSelect()
	{
		// do nothing
	}
}
