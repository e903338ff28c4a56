/*
 * Fills four rows of the guild-war victory reward table, counting down from a start id, with each
 * row's score range and guild-money reward.
 */
using UnityEngine;

public class ItemGuildWarWinReward : MonoBehaviour
{
	public UILabel[] m_scoreRange;
	public UILabel[] m_rewardMoney;

	public void Set(int startID)
	{
		// Row i uses id startID - i, and an id of zero or below clears both labels. So startID 2
		// fills rows 0 and 1 and blanks rows 2 and 3. The range is shown as min~max with comma
		// formatting.
		for (int i = 0; i < 4; i++)
		{
			int id = startID - i;
			if (id > 0)
			{
				string min = Util.GetNumberCommaString(HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_reward_guild_battle_victory, DF.DB_reward_guild_battle_victory.score_min, id));
				string max = Util.GetNumberCommaString(HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_reward_guild_battle_victory, DF.DB_reward_guild_battle_victory.score_max, id));
				m_scoreRange[i].text = min + "~" + max;
				m_rewardMoney[i].text = Util.GetNumberCommaString(HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_reward_guild_battle_victory, DF.DB_reward_guild_battle_victory.reward_guildmoney, id));
			}
			else
			{
				m_scoreRange[i].text = null;
				m_rewardMoney[i].text = null;
			}
		}
	}
}
