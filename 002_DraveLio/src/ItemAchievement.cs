/*
 * Fills one achievement list row from the achievement_mission table and the player's progress,
 * then relays a claim tap to PageAchievement. Set picks the title and text format, reward icon and
 * count, and which of the finished label, claim button and progress counter show. ClickAchievement
 * reads the claim button's active state that Set left behind to decide whether to send the claim.
 */
using UnityEngine;

public class ItemAchievement : MonoBehaviour
{
	private static int MAX_START = 3;
	private AchievementType m_missType;
	/// <summary>
	/// Id, reward item and count are kept from Set for the claim in ClickAchievement.
	/// </summary>
	private int m_achievementID = 0;
	private int m_itemID = 0;
	private int m_itemCount = 0;
	public UILabel m_rewardFinish;

	public UILabel m_missionName;
	public UILabel m_missionInfo;
	public UISlider m_missionProgress;
	public UILabel m_missionCompleLabel;
	public UILabel m_missionAccumlateValue;
	public UILabel m_missionMaxValue;
	public UITexture m_missionRewardItemIcon;
	public UILabel m_missionRewardItemCount;

	public UIButton m_missionGetReward;

	public void Set(int id, AchievementData accumulateValue)
	{
		m_achievementID = id;
		m_missType = accumulateValue.type;

		// Perfect-clear and promotion missions show their title and text unformatted; all others
		// fill placeholders.
		if(AchievementType.PerfectClear_1 <= m_missType && m_missType <= AchievementType.PerfectClear_30 ||
			m_missType == AchievementType.PROMOTION)
		{
			m_missionName.text = DB.GetString(DF.TABLE.DB_achievement_mission, DF.DB_achievement_mission.mission_title, id);
			m_missionInfo.text = DB.GetString(DF.TABLE.DB_achievement_mission, DF.DB_achievement_mission.mission_text, id);
		}
		else
		{
			// The title's placeholder receives the mission level; the text receives the
			// comma-formatted condition, with id and false as extra format arguments.
			string missionBase = DB.GetString(DF.TABLE.DB_achievement_mission, DF.DB_achievement_mission.mission_title, id);
			int missionLV = DB.GetInt(DF.TABLE.DB_achievement_mission, DF.DB_achievement_mission.mission_lv, id);
			missionBase = string.Format(missionBase, missionLV);

			m_missionName.text = missionBase;

			missionBase = DB.GetString(DF.TABLE.DB_achievement_mission, DF.DB_achievement_mission.mission_text, id);
			string missionCondition = Util.GetNumberCommaString(DB.GetInt(DF.TABLE.DB_achievement_mission, DF.DB_achievement_mission.condition, id));

			missionBase = string.Format(missionBase, missionCondition, id, false);

			m_missionInfo.text = missionBase;
		}

		m_itemID = DB.GetInt(DF.TABLE.DB_achievement_mission, DF.DB_achievement_mission.item_id, id);
		m_missionRewardItemIcon.gameObject.SetActive(true);
		m_missionRewardItemIcon.mainTexture = Util.LoadItemInfoIcon(m_itemID);

		int missionMaxNeed = 0;
		m_itemCount = DB.GetInt(DF.TABLE.DB_achievement_mission, DF.DB_achievement_mission.item_count, id);
		missionMaxNeed = DB.GetInt(DF.TABLE.DB_achievement_mission, DF.DB_achievement_mission.condition, id);
		m_missionRewardItemCount.text = " x" + Util.GetNumberCommaString(m_itemCount);

		// A concluded achievement shows only the finished label, with no button or progress bar.
		if(accumulateValue.completeStatus == AchievementCompleteStatus.Conclusion)
		{
			m_rewardFinish.gameObject.SetActive(true);
			m_missionGetReward.gameObject.SetActive(false);
			m_missionProgress.gameObject.SetActive(false);
			m_missionCompleLabel.gameObject.SetActive(false);
		}
		else
		{
			m_rewardFinish.gameObject.SetActive(false);

			// Whole-number division: progress 7 of condition 10 gives 0, so the counter shows,
			// while 12 of 10 gives 1 and the claim button shows.
			if((accumulateValue.progressValue / missionMaxNeed) >= 1)
			{
				m_missionGetReward.gameObject.SetActive(true);
				m_missionCompleLabel.gameObject.SetActive(false);
			}
			else
			{
				m_missionGetReward.gameObject.SetActive(false);
				m_missionCompleLabel.gameObject.SetActive(true);
				m_missionAccumlateValue.text = Util.GetNumberCommaString(accumulateValue.progressValue);
				m_missionMaxValue.text = Util.GetNumberCommaString(missionMaxNeed);
			}

			m_missionProgress.gameObject.SetActive(true);
			// The bar is capped at 1; below that the float division gives the fraction, e.g. 7 of
			// 10 gives 0.7.
			m_missionProgress.value = (accumulateValue.progressValue / missionMaxNeed) >= 1 ? 1 : ((float)accumulateValue.progressValue / missionMaxNeed);
		}
	}

	public void ClickAchievement()
	{
		// The claim button is only active when Set found the goal reached, so a hidden button
		// means there is nothing to claim.
		if(m_missionGetReward.gameObject.activeSelf == false)
		{
			Debug.Log("클리어 하지 않음." + m_missType);
			return;
		}
		// When Util.IsItemFull reports true for the reward item and count, no claim is sent.
		if(m_missionGetReward.gameObject.activeSelf == true && Util.IsItemFull(m_itemID, m_itemCount) == false)
		{
			Debug.Log("업적 패킷 보냄." + m_achievementID);
			PageAchievement.Instance.OnClickAchievementItem(m_missType, System.Convert.ToInt32(m_achievementID));
		}
	}
}
