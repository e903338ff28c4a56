/*
 * Fills one guild-war history row with the own guild's side, the enemy side and the result block,
 * all from a GuildBattleHistoryInfo. Both sides go through the same steps: split an emblem value
 * into background and pattern indices, load the two "Guildmark" textures, and write the name, the
 * level computed from exp and the comma-formatted battle points. The result block shows the object
 * that matches the own guild's status. It fills the reward money only when the win object ends up
 * active.
 */
using UnityEngine;

public class ItemGuildWarFightLog : MonoBehaviour
{
	public UITexture m_myGuildMarkBackground;
	public UITexture m_myGuildMarkPattern;
	public UILabel m_myGuildName;
	public UILabel m_myGuildLevel;
	public UILabel m_myGuildBattlePoint;

	public UITexture m_enemyGuildMarkBackground;
	public UITexture m_enemyGuildMarkPattern;
	public UILabel m_enemyGuildName;
	public UILabel m_enemyGuildLevel;
	public UILabel m_enemyGuildBattlePoint;

	public GameObject m_winObject;
	public GameObject m_drawObject;
	public GameObject m_loseObject;
	public UILabel m_winnerGuildIncreseScore;
	public UILabel m_winnerRewardMoney;

	/// <summary>
	/// Expects historyInfo and both of its guild data objects to be set. The own guild's emblem is
	/// read from App.Instance.m_ownGuildInfo rather than from the history record, so the row shows
	/// the emblem held in the app's own-guild info, not one stored with the battle.
	/// </summary>
	public void Set(GuildBattleHistoryInfo historyInfo)
	{
		// My Guild.
		GuildBattleHistoryData myGuildData = historyInfo.myGuildData;
		int myGuildBackgroundIndex = 0;
		int myGuildPatternIndex = 0;
		// Splits the emblem value into a background index and a pattern index, and each index
		// selects one of the two file names loaded below.
		Util.GetResultGuildMarkIndex(App.Instance.m_ownGuildInfo.emblemIdx, out myGuildBackgroundIndex, out myGuildPatternIndex);
		m_myGuildMarkBackground.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkBackgroundFileName(myGuildBackgroundIndex), false);
		m_myGuildMarkPattern.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkPatternFileName(myGuildPatternIndex), false);
		m_myGuildName.text = myGuildData.guildName;
		m_myGuildLevel.text = "Lv." + Util.CalculateGuildLevel(myGuildData.guildExp);
		m_myGuildBattlePoint.text = Util.GetNumberCommaString(myGuildData.guildGetBattlePoint);

		// Enemy Guild.
		GuildBattleHistoryData enemyGuildData = historyInfo.targetGuildData;
		int enemyGuildBackgroundIndex = 0;
		int enemyGuildPatternIndex = 0;
		Util.GetResultGuildMarkIndex(enemyGuildData.guildEmblem, out enemyGuildBackgroundIndex, out enemyGuildPatternIndex);
		m_enemyGuildMarkBackground.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkBackgroundFileName(enemyGuildBackgroundIndex), false);
		m_enemyGuildMarkPattern.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkPatternFileName(enemyGuildPatternIndex), false);
		m_enemyGuildName.text = enemyGuildData.guildName;
		m_enemyGuildLevel.text = "Lv." + Util.CalculateGuildLevel(enemyGuildData.guildExp);
		m_enemyGuildBattlePoint.text = Util.GetNumberCommaString(enemyGuildData.guildGetBattlePoint);

		// Result.
		m_winnerGuildIncreseScore.text = "+" + Util.GetNumberCommaString(historyInfo.rewardBattlePoint);
		m_winObject.gameObject.SetActive(historyInfo.myGuildData.guildBattleStatus == GuildBattleMatchStatus.Win);
		m_drawObject.gameObject.SetActive(historyInfo.myGuildData.guildBattleStatus == GuildBattleMatchStatus.Draw);
		m_loseObject.gameObject.SetActive(historyInfo.myGuildData.guildBattleStatus == GuildBattleMatchStatus.Lose);
		// activeInHierarchy also needs every parent to be active, so if this row is inactive when
		// Set runs, the money label keeps its earlier text even on a win.
		if (m_winObject.gameObject.activeInHierarchy == true)
		{
			m_winnerRewardMoney.text = Util.GetNumberCommaString(historyInfo.rewardGuildMoney);
		}
	}
}
