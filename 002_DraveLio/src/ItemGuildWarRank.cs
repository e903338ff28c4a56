/*
 * Fills one row of the guild-war ranking from a GuildBattleRankInfo: rank, emblem textures, name,
 * level, score, the win, draw and loss counts, their total and a rounded win rate.
 */
using UnityEngine;

public class ItemGuildWarRank : MonoBehaviour
{
	public UILabel m_guildRank;
	public UITexture m_markBackground;
	public UITexture m_markPattern;
	public UILabel m_guildName;
	public UILabel m_guildLevel;
	public UILabel m_guildScore;
	public UILabel m_guildWarCount;
	public UILabel m_guildWin;
	public UILabel m_guildDraw;
	public UILabel m_guildLose;
	public UILabel m_guildWinRate;

	public void Set(GuildBattleRankInfo rankInfo)
	{
		m_guildRank.text = rankInfo.ranking.ToString();
		int markBackgroundIndex = 0;
		int markPatternIndex = 0;
		Util.GetResultGuildMarkIndex(rankInfo.guildEmblem, out markBackgroundIndex, out markPatternIndex);
		m_markBackground.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkBackgroundFileName(markBackgroundIndex), false);
		m_markPattern.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkPatternFileName(markPatternIndex), false);
		m_guildName.text = rankInfo.guildName;
		m_guildLevel.text = "Lv." + Util.CalculateGuildLevel(rankInfo.guildExp);
		m_guildScore.text = Util.GetNumberCommaString(rankInfo.guildBattlePoint);
		// The total is the sum of the three counts. It feeds both the count label and the win-rate
		// divisor, so draws lower the rate.
		int battleCount = rankInfo.guildBattleWinCount + rankInfo.guildBattleLoseCount + rankInfo.guildBattleDrawCount;
		m_guildWarCount.text = Util.GetNumberCommaString(battleCount);
		m_guildWin.text = Util.GetNumberCommaString(rankInfo.guildBattleWinCount);
		m_guildDraw.text = Util.GetNumberCommaString(rankInfo.guildBattleDrawCount);
		m_guildLose.text = Util.GetNumberCommaString(rankInfo.guildBattleLoseCount);
		float winRate = 0.0f;
		// Any win makes battleCount at least one, so this guard also keeps the division away from
		// zero. With no wins the rate stays 0.
		if (rankInfo.guildBattleWinCount > 0)
		{
			// Example: 2 wins, 0 draws and 1 loss give 66.67, which RoundToInt shows as 67%.
			winRate = ((float)rankInfo.guildBattleWinCount / (float)battleCount) * 100.0f;
		}
		m_guildWinRate.text = Mathf.RoundToInt(winRate).ToString() + "%";
	}
}
