/*
 * Fills a fixed set of arena rank-reward rows. Awake binds each RankRewardInfo slot to widgets
 * under child objects named "Ranking1", "Ranking2" and so on. OnShow then reads the arena reward
 * table with 1-based row keys, so slot i shows row i+1. For each row it shows the rank range and
 * two rewards, each reward being an icon chosen by GetSpriteName and a formatted amount. Awake has
 * to run before OnShow, because OnShow writes to the widget references that Awake fills in.
 */
using UnityEngine;
using System;

public class PageArenaReward : UIBasePage
{
	[System.Serializable]

	public class RankRewardInfo
	{

		public UILabel m_rankMin;							// 순위 최소
		public UILabel m_rankMax;							// 순위 최대

		public UISprite m_rewardType1;						// 보상 1 종류
		public UILabel m_rewardValue1;						// 보상 1 값
		public UISprite m_rewardType2;						// 보상 2 종류
		public UILabel m_rewardValue2;						// 보상 2 값

	}

	public GameObject m_rankingReward;						// 순위별 보상 목록
	public RankRewardInfo[] m_arenaRankRewardList;			// 순위 보상 정보 담는 배열

	private void Awake()
	{
		Transform rankingParent = m_rankingReward.transform;

		int rankRewardCount = m_arenaRankRewardList.Length;

		for (int i = 0; i < rankRewardCount; i++)
		{
			// Slot i is matched to the child "Ranking(i+1)", so slot 0 uses "Ranking1". When that
			// child is missing, the slot keeps whatever references it already had.
			Transform rankReward = rankingParent.FindChild("Ranking" + (i + 1));
			if (rankReward == null)
				continue;

			Transform minRank = rankReward.FindChild("Label_ranking_min");
			if (minRank != null)
			{
				m_arenaRankRewardList[i].m_rankMin = minRank.GetComponent<UILabel>();

				// The max label is searched for under the min label, not under the row. A row may
				// have no max label, and OnShow allows for that.
				Transform maxRank = minRank.FindChild("Label_ranking_max");
				if (maxRank != null)
				{
					m_arenaRankRewardList[i].m_rankMax = maxRank.GetComponent<UILabel>();
				}
			}

			Transform revardType1 = rankReward.FindChild("Sprite_diamond");
			if (revardType1 != null)
			{
				m_arenaRankRewardList[i].m_rewardType1 = revardType1.GetComponent<UISprite>();

				Transform revardValue1 = revardType1.FindChild("Label_Value");
				if (revardValue1 != null)
				{
					m_arenaRankRewardList[i].m_rewardValue1 = revardValue1.GetComponent<UILabel>();
				}
			}

			Transform revardType2 = rankReward.FindChild("Sprite_Topaz");
			if (revardType2 != null)
			{
				m_arenaRankRewardList[i].m_rewardType2 = revardType2.GetComponent<UISprite>();

				Transform revardValue2 = revardType2.FindChild("Label_Value");
				if (revardValue2 != null)
				{
					m_arenaRankRewardList[i].m_rewardValue2 = revardValue2.GetComponent<UILabel>();
				}
			}
		}
	}

	public override void OnShow()
	{
		base.OnShow();

		int countPerRank = m_arenaRankRewardList.Length;

		// index is the table row key and starts at 1, so index 3 fills array slot 2.
		for (int index = 1; index <= countPerRank; index++)
		{
			RankRewardInfo curRewardInfo = m_arenaRankRewardList[index - 1];

			//-- 순위	
			curRewardInfo.m_rankMin.text = Util.GetNumberCommaString(DB.GetInt(DF.TABLE.DB_reward_arena, DF.DB_reward_arena.rank_min, index));
			// Rows without a max label show only the lower bound of the rank range.
			if (curRewardInfo.m_rankMax != null)
			{
				curRewardInfo.m_rankMax.text = Util.GetNumberCommaString(DB.GetInt(DF.TABLE.DB_reward_arena, DF.DB_reward_arena.rank_max, index));
			}

			//-- 보상 1
			curRewardInfo.m_rewardType1.spriteName = GetSpriteName(DB.GetString(DF.TABLE.DB_reward_arena, DF.DB_reward_arena.reward_type1, index));
			curRewardInfo.m_rewardValue1.text = Util.GetNumberCommaString(DB.GetInt(DF.TABLE.DB_reward_arena, DF.DB_reward_arena.reward_value1, index));

			//-- 보상 2
			curRewardInfo.m_rewardType2.spriteName = GetSpriteName(DB.GetString(DF.TABLE.DB_reward_arena, DF.DB_reward_arena.reward_type2, index));
			curRewardInfo.m_rewardValue2.text = Util.GetNumberCommaString(DB.GetInt(DF.TABLE.DB_reward_arena, DF.DB_reward_arena.reward_value2, index));
		}


	}

	/// <summary>
	/// Turns a reward type string from the table into an icon sprite name. Any type that is not
	/// listed returns null.
	/// </summary>
	private string GetSpriteName(string type)
	{
		string imgName = null;
		switch (type)
		{
			case "jewel":
				imgName = "gemicon";
				break;
			case "topaz":
				imgName = "topazIcon";
				break;
			case "gold":
				imgName = "goldIcon";
				break;
		}

		return imgName;
	}
}
