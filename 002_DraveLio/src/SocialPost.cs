/*
 * Queues missions whose social-post condition has been met and takes the player through offering,
 * posting and rewarding a Facebook post for each one in turn. AddCompletedPostCondition fills the
 * queue, and CheckCompletedPostCondition shows a confirm dialog for its head entry while in the
 * lobby. The dialog's OK and Cancel handlers post that entry or drop it. Every handler reads index
 * 0, so the queue's head is the entry in progress until RemoveLatestCompletedPostCondtion records
 * its type as posted and removes it.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class SocialPost
{
	/// <summary>
	/// FIFO of pending posts; only element 0 is offered, posted or removed, and
	/// AddCompletedPostCondition keeps missionIDs unique.
	/// </summary>
	private List<EtcMissionData> m_completedPostConditions;

	private SocialPost()
	{
		m_completedPostConditions = new List<EtcMissionData>();
	}

	public static SocialPost Instance
	{
		get
		{
			return FPSingleton<SocialPost>.Instance;
		}
	}

	/// <summary>
	/// A type counts as posted once its integer value is in the account's saved m_facebookPosts
	/// list.
	/// </summary>
	public bool IsPosted(EtcMissionType type)
	{
		if(PrivateDBManager.Instance.m_accountLocalStatus.m_facebookPosts.Contains((int)type) == true)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Rejects entries whose type is already posted or whose missionID is already queued, so a
	/// repeated call is harmless. Two missions with different IDs but the same type can both be
	/// queued.
	/// </summary>
	public void AddCompletedPostCondition(EtcMissionData data)
	{
		if(IsPosted(data.type) == false &&
		   m_completedPostConditions.FindAll(d => d.missionID == data.missionID).Count == 0)
		{
			m_completedPostConditions.Add(data);
		}
	}

	public void ClearCompletedPostCondition()
	{
		m_completedPostConditions.Clear();
	}

	/// <summary>
	/// Returns true only when a dialog was shown. Outside the lobby or with an empty queue it
	/// returns false and leaves the queue unchanged.
	/// </summary>
	public bool CheckCompletedPostCondition()
	{
		if(App.Instance.SCENE == SCENE_STATE.Lobby && m_completedPostConditions.Count > 0)
		{
			// Maps the mission type to a DB_facebook_event row: a type valued 21 gives 1, 25 gives
			// 5. The same formula appears in OnClickPostFacebookOK and OnPostStatusUpdate.
			int contentIndex = (int)m_completedPostConditions[0].type - 21 + 1;

			bool isLinked = false;
			
			// Off mobile the link check is skipped, so the log records "N".
			if(Application.isMobilePlatform == true)
			{
				isLinked = string.IsNullOrEmpty(NMSession.GetInstance().GetChannelID(NMChannel.Facebook)) == false;
			}

			Debug.Log("페이스북 DB 확인 index = " + contentIndex);

			SoulkingLogAPI.Posting(
				App.Instance.m_userData.m_worldID,
				App.Instance.m_userData.Level,
				App.Instance.m_userData.m_vipData.VipLevel,
				isLinked ? "Y" : "N",
				0,	// seq,
				contentIndex,	// contentId,
				PrivateDBManager.Instance.m_accountLocalStatus.m_topClearStoryStage,
				PrivateDBManager.Instance.m_accountLocalStatus.m_topClearExplorerStage,
				PrivateDBManager.Instance.m_accountLocalStatus.m_topClearInfiniteTowerStage,
				PrivateDBManager.Instance.m_accountLocalStatus.m_recentlyTeamPower,
				PrivateDBManager.Instance.m_accountLocalStatus.m_recentlyPlayMode,
				PrivateDBManager.Instance.m_accountLocalStatus.m_recentlyDifficulty.ToString(),
				PrivateDBManager.Instance.m_accountLocalStatus.m_recentlyStageIdx,
				PrivateDBManager.Instance.m_accountLocalStatus.m_recentlyStageResult,
				PrivateDBManager.Instance.m_accountLocalStatus.m_isCashCharge ? "Y" : "N"
				);

			string titleString = DB.GetString(DF.TABLE.DB_facebook_event, DF.DB_facebook_event.sub_title, contentIndex, true);
			Util.ShowOkCancelDialog(string.Format(LocalizationManager.Instance.GetString("SYS_facebook_notice_01"), titleString), OnClickPostFacebookOK, OnClickPostFacebookCancel, true, false, null, null, true);

			return true;
		}

		return false;
	}

	public void OnClickPostFacebookOK()
	{
		// Off mobile the OK button acts as Cancel, so the entry is marked posted and dropped.
		if(Application.isMobilePlatform == true)
		{
			if(string.IsNullOrEmpty(NMSession.GetInstance().GetChannelID(NMChannel.Facebook)) == true)
			{
				// With no linked Facebook channel the player is asked to link first. Cancelling
				// there drops the entry, while linking leaves it at the head of the queue.
				Util.ShowOkCancelDialog("SYS_facebook_notice_02", OnClickFacebookLink, OnClickPostFacebookCancel, true, true, null, null, true);
			}
			else
			{
				Util.HideOkCancelDialog();
				
				Debug.Log("[SocialPost] Post facebook : " + m_completedPostConditions[0].type.ToString());
				EtcMissionData data = m_completedPostConditions[0];
				int contentIndex = (int)data.type - 21 + 1;
				Dictionary<string, string> actionlinks = new Dictionary<string, string>();

				// The result arrives later in OnPostStatusUpdate, which reads index 0 again, so
				// the queue head must not change before then.
				NMFacebook.PostStatusUpdate(
					DB.GetString(DF.TABLE.DB_facebook_event, DF.DB_facebook_event.title, contentIndex, true),
					DB.GetString(DF.TABLE.DB_facebook_event, DF.DB_facebook_event.image_url, contentIndex, false),
					AppControlFileParser.MarketURL,
					DB.GetString(DF.TABLE.DB_facebook_event, DF.DB_facebook_event.sub_title, contentIndex, true),
					DB.GetString(DF.TABLE.DB_facebook_event, DF.DB_facebook_event.description, contentIndex, true),
					actionlinks,
					OnPostStatusUpdate
					);
			}
		}
		else
		{
			OnClickPostFacebookCancel();
		}
	}

	/// <summary>
	/// Only opens the account page; the queue is untouched, so the same entry is offered again on
	/// the next check.
	/// </summary>
	public void OnClickFacebookLink()
	{
		PageAccountInfo.openSubPageParam = PageAccountInfo.SubPageType.UserInfo;
		sgs_PanelManager.ShowScreen("UserInfo", "all", false, false, false, false, false);
	}

	/// <summary>
	/// Cancelling records the type as posted, so AddCompletedPostCondition will refuse it from then
	/// on.
	/// </summary>
	public void OnClickPostFacebookCancel()
	{
		RemoveLatestCompletedPostCondtion();
	}

	private void OnPostStatusUpdate(NMResult result)
	{
		// On success the reward is requested by missionID before the entry is removed. On failure
		// the entry stays queued and will be offered again.
		if(result.IsSuccess())
		{
			Debug.Log("[SocialPost] PostStatusUpdate OK.");

			EtcMissionData data = m_completedPostConditions[0];

			int contentIndex = (int)data.type - 21 + 1;

			bool isLinked = false;

			if(Application.isMobilePlatform == true)
			{
				isLinked = string.IsNullOrEmpty(NMSession.GetInstance().GetChannelID(NMChannel.Facebook)) == false;
			}

			SoulkingLogAPI.Posting(
				App.Instance.m_userData.m_worldID,
				App.Instance.m_userData.Level,
				App.Instance.m_userData.m_vipData.VipLevel,
				isLinked ? "Y" : "N",
				0,	// seq,
				contentIndex,	// contentId,
				PrivateDBManager.Instance.m_accountLocalStatus.m_topClearStoryStage,
				PrivateDBManager.Instance.m_accountLocalStatus.m_topClearExplorerStage,
				PrivateDBManager.Instance.m_accountLocalStatus.m_topClearInfiniteTowerStage,
				PrivateDBManager.Instance.m_accountLocalStatus.m_recentlyTeamPower,
				PrivateDBManager.Instance.m_accountLocalStatus.m_recentlyPlayMode,
				PrivateDBManager.Instance.m_accountLocalStatus.m_recentlyDifficulty.ToString(),
				PrivateDBManager.Instance.m_accountLocalStatus.m_recentlyStageIdx,
				PrivateDBManager.Instance.m_accountLocalStatus.m_recentlyStageResult,
				PrivateDBManager.Instance.m_accountLocalStatus.m_isCashCharge ? "Y" : "N"
				);

			PacketManager.Instance.gameClient.RequestFacebookPostingReward(data.missionID);

			RemoveLatestCompletedPostCondtion();
		}
		else
		{
			Debug.Log("[SocialPost] PostStatusUpdate Failed.");

			Util.ShowOkDialog("SYS_facebook_notice_05", null, true, true, null, true);
		}
	}

	/// <summary>
	/// Does nothing on an empty queue. Otherwise it adds the head's type to m_facebookPosts and
	/// saves it before removing the entry.
	/// </summary>
	private void RemoveLatestCompletedPostCondtion()
	{
		if(m_completedPostConditions.Count > 0)
		{
			Debug.Log("[SocialPost] RemoveLatestCompletedPostCondtion");

			EtcMissionData data = m_completedPostConditions[0];
			PrivateDBManager.Instance.m_accountLocalStatus.m_facebookPosts.Add((int)data.type);
			PrivateDBManager.Instance.m_accountLocalStatus.Save();
			
			m_completedPostConditions.RemoveAt(0);
		}
	}
}
