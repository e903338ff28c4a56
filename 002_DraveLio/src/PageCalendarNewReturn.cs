/*
 * Shows a seven-slot mission reward calendar for newbie or comeback users. User types other than
 * Newbi and Comeback are handled as newbie. OnShow sets the title and requests the matching
 * mission info. SetNRCalendar fills each slot from mission table rows whose type column matches.
 * It marks the first clearMissionCount slots as rewarded and highlights the next slot if enough
 * days have passed. When that mission is complete, it stores the mission id in m_missID.
 * OnClickOKItem claims m_missID, and SetNRRewardCalendar marks the claimed slot and moves to the
 * next one.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class PageCalendarNewReturn : UIBasePage
{
	/// <summary>
	/// The single live page. It is set in Awake and cleared in OnDestroy.
	/// </summary>
	private static PageCalendarNewReturn m_this;

	/// <summary>
	/// Mission that can be claimed now. 0 means nothing can be claimed, and OnClickOKItem then
	/// sends no request.
	/// </summary>
	private int m_missID;
	private int m_dayCount;
	private int[] m_itemIDList;
	private List<EtcMissionData> m_missionList;

	public UILabel m_title;
	public UILabel m_titleInfo;

	public UILabel[] m_missionName;
	public UITexture[] m_rewardIconTex;
	public UILabel[] m_rewardItemCount;
	public GameObject[] m_rewardIng;
	public GameObject[] m_rewardOK;
	public UILabel[] m_rewardOKLabel;
	public UIButton m_rewardButton;

	public static PageCalendarNewReturn Instance
	{
		get { return m_this; }
	}

	public void Awake()
	{
		// Seven slots, matching OnClickReward1 to OnClickReward7 and the clearMissionCount < 7
		// test.
		m_itemIDList = new int[7];
		m_this = this;
	}

	private void OnDestroy()
	{
		m_this = null;
	}

    public override void OnHide()
    {
        base.OnHide();
        PacketManager.Instance.gameClient.RequestLobbyRedDot();
    }

    public override void OnShow()
	{
		base.OnShow();

		switch (App.Instance.m_userData.m_userType)
		{
			case LoginUserType.Newbi:
				m_title.text = LocalizationManager.Instance.GetString("SYS_calendarndar_new_01");
				m_titleInfo.text = LocalizationManager.Instance.GetString("SYS_calendarndar_new_02");
				PacketManager.Instance.gameClient.RequestNewbieInfo();
				break;
			case LoginUserType.Comeback:
				m_title.text = LocalizationManager.Instance.GetString("SYS_calendarndar_return_01");
				m_titleInfo.text = LocalizationManager.Instance.GetString("SYS_calendarndar_return_02");
				PacketManager.Instance.gameClient.RequestComebackInfo();
				break;
			default:
				m_title.text = LocalizationManager.Instance.GetString("SYS_calendarndar_new_01");
				m_titleInfo.text = LocalizationManager.Instance.GetString("SYS_calendarndar_new_02");
				PacketManager.Instance.gameClient.RequestNewbieInfo();
				break;
		}
	}

	public void OnClickOKItem()
	{
		if (m_missID != 0)
		{
			switch (App.Instance.m_userData.m_userType)
			{
				case LoginUserType.Newbi:
				default:
					PacketManager.Instance.gameClient.RequestNewbieReward(m_missID);
					break;
				case LoginUserType.Comeback:
					PacketManager.Instance.gameClient.RequestComebackReward(m_missID);
					break;
			}
		}

	}

	public void SetNRCalendar(int dayCount, int clearMissionCount, List<EtcMissionData> missionList)
	{
		m_dayCount = dayCount;
		m_missionList = missionList;

		// The mission table tags rows with "newbie" or "oldbie". This value picks which rows fill
		// the slots.
		string userType = string.Empty;
		switch (App.Instance.m_userData.m_userType)
		{
			case LoginUserType.Newbi:
				default:
					userType = "newbie";
					break;
				case LoginUserType.Comeback:
					userType = "oldbie";
					break;
		}

		List<KeyValuePair<int, object>> missionList2 = DB.GetTable(DF.TABLE.DB_mission).ToList<KeyValuePair<int, object>>();
		// Sorting by key fills the slots in ascending mission id among the matching rows.
		missionList2.Sort((cmp1, cmp2) => cmp1.Key.CompareTo(cmp2.Key));

		int index = 0;
		for (int i = 0, max = missionList2.Count; i < max; i++)
		{
			List<object> list = missionList2[i].Value as List<object>;
			// Column 1 of the raw row is the mission type, stored encrypted and decrypted here
			// before the comparison.
			string missionType = DB.GetDecryptionValue<string>(list[1]);
			if (missionType != userType)
			{
				continue;
			}

			//미션 id
			int missionID = missionList2[i].Key;

			//-- 미션 정보
			string rewardMissionName = DB.GetString(DF.TABLE.DB_mission, DF.DB_mission.mission_text, missionID, true);
			// index counts matching rows only, so the third matching mission fills slot 2 whatever
			// its table key is.
			m_itemIDList[index] = DB.GetInt(DF.TABLE.DB_mission, DF.DB_mission.item_id, missionID);
			int itemCount = DB.GetInt(DF.TABLE.DB_mission, DF.DB_mission.item_count, missionID);

			//-- 미션 데이터 세팅
			m_missionName[index].text = rewardMissionName;
			m_rewardItemCount[index].text = "x" + itemCount.ToString();
			m_rewardIconTex[index].mainTexture = Util.LoadItemInfoIcon(m_itemIDList[index]);

			//-- 미션 이름
			m_missionName[index].text = rewardMissionName;

			//-- 받았던 보상 확인
			if (index < clearMissionCount && m_rewardOK[index] != null)
			{
				// Slots below clearMissionCount are shown as rewarded. The label text depends on
				// user type.
				m_rewardOK[index].SetActive(true);
				switch (App.Instance.m_userData.m_userType)
				{
					case LoginUserType.Newbi:
					default:
						m_rewardOKLabel[index].text = LocalizationManager.Instance.GetString("SYS_message_rewarded_01");
						break;
					case LoginUserType.Comeback:
						m_rewardOKLabel[index].text = LocalizationManager.Instance.GetString("UI_event_missioncomplete_01");
						break;
				}
				
			}

			index++;
		}

		//--보상 가능한 최대치
		if(clearMissionCount < 7)
		{
			// The slot at clearMissionCount is the next one to claim, but only once enough days
			// have passed. With dayCount 3 and 2 cleared, slot 2 is highlighted.
			if (m_dayCount > clearMissionCount)
			{
				if (m_rewardIng[clearMissionCount] != null)
				{
					m_rewardIng[clearMissionCount].SetActive(true);
				}
				// Reset first so that an incomplete mission leaves nothing claimable.
				m_missID = 0;
				if (missionList[clearMissionCount].completeStatus != AchievementCompleteStatus.COMPLETE)
				{
					if (m_rewardButton != null)
						m_rewardButton.isEnabled = false;
				}
				else
				{
					//-- 미션의 id
					m_missID = missionList[clearMissionCount].missionID;
					if (m_rewardButton != null)
						m_rewardButton.isEnabled = true;
				}
			
			}
			else
			{
				// Not enough days have passed for the next slot, so the button stays disabled.
				if (m_rewardButton != null)
					m_rewardButton.isEnabled = false;
			}
		}
		else
		{
			// All seven are claimed, so no slot is highlighted and the button is disabled.
			for (int i = 0, max = m_rewardIng.Length; i < max; i++)
			{
				m_rewardIng[i].SetActive(false);
			}
			m_rewardButton.isEnabled = false;
		}
		
	}

	public void SetNRRewardCalendar(int missionID, ItemResultInfo itemResultInfo)
	{
		// The slot comes from the mission's level minus 1, so level 3 updates slot 2.
		int index = DB.GetInt(DF.TABLE.DB_mission, DF.DB_mission.mission_lv, missionID) - 1;

		if (m_rewardIng[index] != null)
		{
			m_rewardIng[index].SetActive(false);
		}

		// Moves to the next slot only if it exists and its day has been reached. With dayCount 3,
		// claiming slot 1 opens slot 2, but claiming slot 2 does not open slot 3.
		if (index + 1 < m_rewardIng.Count() && index + 1 < m_dayCount && m_rewardIng[index+1] != null)
		{
			//전에 보상 받은 인덱스 +1이 다음 받을 수 있는 보상의 위치이다.
			m_rewardIng[index + 1].SetActive(true);
			bool nextComplete = m_missionList[index + 1].completeStatus == AchievementCompleteStatus.COMPLETE;
			// The button is enabled, and m_missID set, only when the next mission is already
			// complete. Otherwise m_missID becomes 0.
			m_missID = nextComplete ? m_missionList[index + 1].missionID : 0;
			if (m_rewardButton != null)
			{
				m_rewardButton.isEnabled = nextComplete;
			}
		}
		else
		{
			if (m_rewardButton != null)
			{
				m_rewardButton.isEnabled = false;
			}
		}

		if (m_rewardOK[index] != null)
		{
			// The claimed slot gets the same rewarded marker and label that SetNRCalendar shows
			// for cleared slots.
			m_rewardOK[index].SetActive(true);
			switch (App.Instance.m_userData.m_userType)
			{
				case LoginUserType.Newbi:
				default:
					m_rewardOKLabel[index].text = LocalizationManager.Instance.GetString("SYS_message_rewarded_01");
					break;
				case LoginUserType.Comeback:
					m_rewardOKLabel[index].text = LocalizationManager.Instance.GetString("UI_event_missioncomplete_01");
					break;
			}
			
		}

		// The confirmation dialog is shown after every claim, whether or not a next slot was
		// opened.
		Util.ShowOkDialog("SYS_mailbox_send_01");
	}

	public void OnClickReward1()
	{
		// Each OnClickRewardN opens the explanation for slot N-1's item id, as stored by
		// SetNRCalendar.
		PopupManager.Instance.InstItemExplainPopup(m_itemIDList[0]);
	}

	public void OnClickReward2()
	{
		PopupManager.Instance.InstItemExplainPopup(m_itemIDList[1]);
	}

	public void OnClickReward3()
	{
		PopupManager.Instance.InstItemExplainPopup(m_itemIDList[2]);
	}

	public void OnClickReward4()
	{
		PopupManager.Instance.InstItemExplainPopup(m_itemIDList[3]);
	}

	public void OnClickReward5()
	{
		PopupManager.Instance.InstItemExplainPopup(m_itemIDList[4]);
	}

	public void OnClickReward6()
	{
		PopupManager.Instance.InstItemExplainPopup(m_itemIDList[5]);
	}

	public void OnClickReward7()
	{
		PopupManager.Instance.InstItemExplainPopup(m_itemIDList[6]);
	}
}
