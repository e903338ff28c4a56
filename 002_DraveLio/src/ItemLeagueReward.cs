/*
 * Fills one league row of the PvP reward table from the DB_reward_pvp row with the given id: the
 * mark sprite, league name, score range, and the gold and gem rewards.
 */
using UnityEngine;

public class ItemLeagueReward : MonoBehaviour
{
	public UISprite m_leagueMark;
	public UILabel m_leagueName;
	public UILabel m_leaguePointRange;
	public UILabel m_leagueWinSoulStone;
	public UILabel m_leagueWinGold;
	public UILabel m_revengeWinSoulStone;
	public UILabel m_revengeWinGold;
	public UILabel m_leagueEndSoulStone;
	public UILabel m_leagueEndGem;

	public void Set(int id)
	{
		// The sprite name is built as "Rating_" followed by the row's league column.
		m_leagueMark.spriteName = "Rating_" + DB.GetString(DF.TABLE.DB_reward_pvp, DF.DB_reward_pvp.league, id, false);
		m_leagueName.text = DB.GetString(DF.TABLE.DB_reward_pvp, DF.DB_reward_pvp.league_name, id, true);

		int min = DB.GetInt(DF.TABLE.DB_reward_pvp, DF.DB_reward_pvp.score_min, id);
		int max = DB.GetInt(DF.TABLE.DB_reward_pvp, DF.DB_reward_pvp.score_max, id);
		// The range is shown as min~max with no comma formatting.
		m_leaguePointRange.text = min + "~" + max;

		m_leagueWinGold.text = DB.GetInt(DF.TABLE.DB_reward_pvp, DF.DB_reward_pvp.game_reward_gold, id).ToString();

		m_revengeWinGold.text = DB.GetInt(DF.TABLE.DB_reward_pvp, DF.DB_reward_pvp.revenge_reward_gold, id).ToString();
	
		m_leagueEndGem.text = DB.GetInt(DF.TABLE.DB_reward_pvp, DF.DB_reward_pvp.weekly_reward_gem, id).ToString();
	}
}
