/*
 * Fills five rows of the personal contribution reward table, counting down from a start id and
 * showing each id with its gold reward.
 */
using UnityEngine;

public class ItemGuildWarPersonalReward : MonoBehaviour
{
	public UILabel[] m_contribute;
	public UILabel[] m_reward;

	public void Set(int startID)
	{
		// Row i shows id startID - i. An id of zero or below clears the row, so startID 3 fills
		// rows 0 to 2 and blanks rows 3 and 4. Both arrays need at least five labels.
		for (int i = 0; i < 5; i++)
		{
			int id = startID - i;
			if (id > 0)
			{
				m_contribute[i].text = Util.GetNumberCommaString(id);
				m_reward[i].text = Util.GetNumberCommaString(HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_reward_guild_battle_contribution, DF.DB_reward_guild_battle_contribution.reward_gold, id));
			}
			else
			{
				m_contribute[i].text = null;
				m_reward[i].text = null;
			}
		}
	}
}
