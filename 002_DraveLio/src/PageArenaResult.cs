/*
 * Shows last week's arena rank and the jewel and topaz reward for it, looked up by rank range in
 * the arena reward table.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;


public class PageArenaResult : UIBasePage
{
	public UILabel		m_lastWeekRank;
	
	public UILabel		m_rewardJewel;
	public UILabel		m_rewardTopaz;

	public PageArenaResult()
	{ }

	private void Awake()
	{
	}

	public override void OnShow()
	{
		base.OnShow();
	}
	
	public override void OnHide()
	{
		base.OnHide();
	}

	#region function
	public void SetLastWeekRank(int lastWeekRank)
	{
		m_lastWeekRank.text			= lastWeekRank.ToString();

		int rewardJewel				= 0;
		int rewardTopaz				= 0;

		List<object>	values		= DB.GetTable(DF.TABLE.DB_reward_arena).Values.ToList<object>();
		for(int i = 0, length = values.Count; i < length; ++i)
		{
			List<object>	arrInfo	= values[i] as List<object>;

			int minRank				= DB.GetDecryptionValue<int>(arrInfo[0]);
			int maxRank				= DB.GetDecryptionValue<int>(arrInfo[1]);

			// Each row holds the minimum rank at index 0 and the maximum at index 1, and a maximum
			// of 0 means no upper limit. The first matching row, in the order the table's values
			// come back, wins. Example: rank 7 matches a 4-to-10 row. With no match, both rewards
			// show 0.
			if( lastWeekRank >= minRank && (maxRank == 0 || lastWeekRank <= maxRank) )
			{
				rewardJewel			= DB.GetDecryptionValue<int>(arrInfo[5]);
				rewardTopaz			= DB.GetDecryptionValue<int>(arrInfo[3]);
				break;
			}
		}

		m_rewardJewel.text			= Util.GetNumberCommaString(rewardJewel);
		m_rewardTopaz.text			= Util.GetNumberCommaString(rewardTopaz);
	}
	#endregion
}
