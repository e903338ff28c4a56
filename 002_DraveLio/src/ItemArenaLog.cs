/*
 * Fills one arena match-history row with the opponent's name, level, hero icon and honor title,
 * and shows a win or loss with the rank change. The time since the match is shown in minutes,
 * hours or days depending on its size.
 */
using UnityEngine;

public class ItemArenaLog : MonoBehaviour
{
	public UITexture m_icon;
	public UILabel m_userLevel;
	public UILabel m_userName;
	public UILabel m_playTime;
	public UILabel m_rankUp;
	public UILabel m_rankDown;
	public UILabel m_win;
	public UILabel m_lose;

	public UILabel m_honorLabel;
	public UITexture m_honorIcon;

	public void Set(ArenaMatchRecord logInfo)
	{
		m_userName.text = logInfo.oppNickName;
		m_userLevel.text = "Lv." + UserData.CalculateLevel(logInfo.oppExp).ToString();
		// The hero icon index is the card base index plus one.
		m_icon.mainTexture = Util.LoadHeroIcon((CardData.GetBaseIndex(logInfo.oppHeroIndex) + 1), false);

		// Exactly one of the win or loss label pairs stays active; the other pair is hidden.
		if(logInfo.isWin == true)
		{
			m_rankUp.text = logInfo.changedRank.ToString();
			m_rankUp.gameObject.SetActive(true);
			m_win.gameObject.SetActive(true);

			m_rankDown.gameObject.SetActive(false);
			m_lose.gameObject.SetActive(false);
		}
		else
		{
			m_rankDown.text = logInfo.changedRank.ToString();
			m_rankDown.gameObject.SetActive(true);
			m_lose.gameObject.SetActive(true);

			m_rankUp.gameObject.SetActive(false);
			m_win.gameObject.SetActive(false);
		}

		// min holds whole hours from agoMinTime minutes, e.g. 150 gives 2.
		int min = logInfo.agoMinTime / 60;
		// Zero minutes leaves the time label blank; under 60 minutes the minutes are shown.
		if(logInfo.agoMinTime == 0)
		{
			m_playTime.text = null;
		}
		else if(min <= 0)
		{
			m_playTime.text = string.Format(LocalizationManager.Instance.GetString("SYS_arena_counttime_01"), logInfo.agoMinTime);
		}
		else if(min >= 24)
		{
			// At 24 hours or more the value is divided again, e.g. 1500 minutes gives 25, then 1
			// for SYS_arena_counttime_03.
			int hour = min / 24;
			m_playTime.text = string.Format(LocalizationManager.Instance.GetString("SYS_arena_counttime_03"), hour);
		}

		else
		{
			m_playTime.text = string.Format(LocalizationManager.Instance.GetString("SYS_arena_counttime_02"), min);
		}

		// The honor level derived from the opponent's arena experience picks the row for both the
		// honor name and the icon.
		int honorLv = Util.GetArenaHonorLevel(logInfo.oppArenaExp);
		m_honorLabel.text = DB.GetString(DF.TABLE.DB_honor, DF.DB_honor.honor_name, honorLv);
		m_honorIcon.mainTexture = Util.LoadNonUnitIcon("Title", DB.GetString(DF.TABLE.DB_honor, DF.DB_honor.honor_icon, honorLv, false), false);
	}

	public void OnSelect()
	{
		// do nothing
	}
}
