using UnityEngine;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// Achievement and mission page. Only one live instance is reachable through Instance; Awake sets
/// it and OnDestroy clears it, so callers must null-check it.
/// </summary>
public class PageAchievement : UIBasePage
{
	// 업적 탭 인스턴스
	private static PageAchievement		m_this;

	// 일일미션 리스트뷰
	public CUIListView	m_ListView;

	// 미션의 상태
	private MissionStatus	m_status;

	// 업적 리졸트를 받은 여부
	private bool		m_isReAchievement;

	// 미션 카운터
	private int			m_dailyMissionCount;
	private int			m_weeklyMissionCount;
	private int			m_monthlyMissionCount;
	private int			m_achievementCount;

	// 미션 패널
	public GameObject	m_gridMissionPanel;

	// 업적 패널
	public GameObject	m_gridAchievementPanel;

	// 일일 미션 토글버튼
	public UIToggle		m_dailyToggle;

	// 주간 미션 토글버튼
	public UIToggle		m_weeklyToggle;

	// 월간 미션 토글버튼
	public UIToggle		m_monthlyToggle;

	// 업적 토글 버튼
	public UIToggle		m_achievementToggle;

	// 일일미션 레드 이미지
	public GameObject	m_dailyRed;

	// 주간미션 레드 이미지
	public GameObject	m_weeklyRed;

	// 월간미션 레드 이미지
	public GameObject	m_monthlyRed;

	// 업적 레드 이미지
	public GameObject	m_achievementRed;

	// 일러스트 홀더
	public GameObject	m_illustHolder;

	// pool에 담겨진 업적 셀제거를 막기 위해 사용됨. 업적 갖고있는 List
	private List<AchievementData>		m_ItemList = new List<AchievementData>();
	
	
	/**
	* @brief 업적 탭을 초기화 시킨다.
	*/
	public PageAchievement() {}

	public static PageAchievement Instance
	{
		get
		{
			return m_this;
		}
	}

	/**
	* @brief 업적 탭에서 필요한 컴포넌트를 기록한다.
	*/
	public void Awake()
	{
		// Instance stays null until Awake runs and is reset in OnDestroy, so packet handlers
		// arriving before or after the page exists see null.
		m_this		= this;
		
		// 일러스트 홀더에 영웅 일러스트를 붙인다.
		GameObject heroTemplate		= Util.LoadHeroIllust("illust_ch_josephin_01", "ui/prefabs/DialogueCharacter/");
		if (heroTemplate != null)
		{
			Util.AttachToParent(heroTemplate.transform, m_illustHolder.transform);
		}
	}
	
	/**
	* @brief 업적 탭을 삭제한다.
	*/
	private void OnDestroy()
	{
		m_this		= null;
	}

	#region override
	/**
	* @brief 업적 탭이 열렸을 때 호출된다. 
	*/
	public override void OnShow()
	{
		base.OnShow();


		// 미션검사 카운터
		m_dailyMissionCount		= 0;
		m_weeklyMissionCount	= 0;
		m_monthlyMissionCount	= 0;
		m_achievementCount		= 0;
		
		// Input stays blocked until SetMission or SetAchievement receives the server reply and
		// releases it, unless a content guide is running.
		PopupManager.Instance.InstInputBlockPopup(false);
		Util.SetGuide(GUIDE_TYPE.MISSION);

		// 미션 정보 요청
		switch (App.Instance.m_missionState)
		{
		// 데일리 미션 요청
		case MISSION_STATE.Daily:
			{
				OnClickDailyMissionTab();
			}
			break;
		// 주간 미션 요청
		case MISSION_STATE.Weekly:
			{
				OnClickWeeklyMissionTab();
			}
			break;
		// 월간 미션 요청
		case MISSION_STATE.Monthly:
			{
				OnClickMonthlyMissionTab();
			}
			break;
		// 업적 요청
		case MISSION_STATE.Achievements:
			{
				OnClickAchievementTab();
			}
			break;
		// Any other saved state falls back to the daily tab, so an unset state still loads
		// something.
		default:
			{
				OnClickDailyMissionTab();
			}
			break;
		}
	}
	#endregion

	#region Event
	/**
	* @brief 가이드 창을 클릭했을 떄 호출된다.
	*/
	public void OnClickNPC()
	{
		Util.ShowGuideInfo();
	}
	
	/**
	* @brief Item 버튼을 클릭했을 떄 호출된다. 
	*/
	public void OnClickItem()
	{
	}

	/**
	* @brief 일일미션 리졸트에서 OK 버튼을 클릭했을 때 호출된다.
	* @param missType 미션 타입
	* @param missID 미션 ID
	*/
	public void OnClickMissionItem(MissionType missType, int missID)
	{
		// The reward request names only the mission type and the current tab status; missID is
		// used only to drop the local copy.
		PacketManager.Instance.gameClient.RequestDailyMissionReward(missType, m_status);

		// The local entry is removed right away, before the server confirms the reward.
		App.Instance.m_userData.m_missionDataList.missionData.Remove(missID);
	}
	
	/**
	* @brief 업적 리졸트에서 OK 버튼을 클릭했을 때 호출된다.
	* @param achievementType 업적 타입
	* @param achievementID 업적 ID
	*/
	public void OnClickAchievementItem(AchievementType achievementType, int achievementID)
	{
		PacketManager.Instance.gameClient.RequestAchievementReward(achievementType);
		
		// As with missions, the local achievement entry is dropped before the server reply
		// arrives.
		App.Instance.m_userData.m_missionDataList.achievementData.Remove(achievementID);
	}
	#endregion

	#region function
	/**
	* @brief 업적 오픈시 업적 탭의 상태별 여부를 체크하여 보여준다.
	*/
	public void SetAchievementTab()
	{
		
		// Each red dot follows the server-side check flags, so it is redrawn after every mission
		// or achievement refresh.
		m_dailyRed.SetActive(App.Instance.m_userData.m_misstionCheck.bDailyMission);
		m_weeklyRed.SetActive(App.Instance.m_userData.m_misstionCheck.bWeeklyMission);
		m_monthlyRed.SetActive(App.Instance.m_userData.m_misstionCheck.bMonthlyMission);
		m_achievementRed.SetActive(App.Instance.m_userData.m_misstionCheck.bAchievement);
	}


	/**
	* @brief 미션을 배치한다.
	* @param status 미션의 상태
	* @param infos 배치할 미션의 정보
	*/
	public void SetMission(MissionStatus status, List<MissionData> infos)
	{
		// 미션의 상태를 저장한다.
		m_status	= status;
		

		// 미션 패널을 열어준다.
		m_gridAchievementPanel.gameObject.SetActive(true);
		
		// GridManager 컴포넌트 참조 획득.
		GridManager gridManager		= m_gridMissionPanel.GetComponentInChildren<GridManager>();
		// With no grid component the method returns early, which also leaves the input block popup
		// up.
		if (gridManager == null)
		{
			Debug.LogError("m_gridDailyMissionPanel::SetDailyMission() - gridManager가 null입니다");
			return;
		}

		// Grid panel 정리.
		gridManager.Clear(false);


		// 미션의 길이
		int length					= infos.Count;

		// 추가되었는지 검사
		bool[] bAdd					= new bool[length];

		// 일일 미션인 경우
		if (status == MissionStatus.Daily)
		{
			// 완료된 전체 클리어 미션을 먼저 갖고 온다.
			for (int i = 0; i < length; i++)
			{
				// Only on the daily tab, a completed all-clear mission goes to the very top, above
				// the other completed missions.
				if ( infos[i].type == MissionType.AllClear )
				{
					if (infos[i].completeStatus == MissionCompleteStatus.Reward)
					{
						bAdd[i]					= true;

						ItemDailyMission item	= gridManager.Add(infos[i].missionID).GetComponent<ItemDailyMission>();
						item.SetAllMissinClear(infos[i].missionID, infos[i]);
						item.name				= infos[i].missionID.ToString();
					}
				}
			}
		}

		
		// 미션을 셋팅한다. (클리어 된 것 먼저)
		for (int i = 0; i < length; i++)
		{
			// Second pass: every other completed mission comes next. bAdd stops any entry from
			// being added twice.
			if (infos[i].completeStatus == MissionCompleteStatus.Reward &&
			    bAdd[i] == false)
			{
				bAdd[i]					= true;

				ItemDailyMission item	= gridManager.Add(infos[i].missionID).GetComponent<ItemDailyMission>();
				item.Set(infos[i].missionID, infos[i]);
				item.name				= infos[i].missionID.ToString();
			}
		}

		// 미션 전체 
		for (int i = 0; i < length; i++)
		{
			// 클리어
			if (infos[i].type == MissionType.AllClear  &&
			    bAdd[i] == false)
			{
				bAdd[i]					= true;

				ItemDailyMission item	= gridManager.Add(infos[i].missionID).GetComponent<ItemDailyMission>();
				item.SetAllMissinClear(infos[i].missionID, infos[i]);
				item.name				= infos[i].missionID.ToString();
			}
			// 기타
			else if (infos[i].completeStatus == MissionCompleteStatus.Playing &&
			         bAdd[i] == false)
			{
				bAdd[i]					= true;

				ItemDailyMission item	= gridManager.Add(infos[i].missionID).GetComponent<ItemDailyMission>();
				item.Set(infos[i].missionID, infos[i]);
				item.name				= infos[i].missionID.ToString();
			}
		}
		
		// 패널 스크롤(스크롤 뷰가 잘못 보여지는 버그 해결을 위해)
		UIScrollView scrollView		= m_gridMissionPanel.GetComponent<UIScrollView>();
		if (scrollView != null)
		{
			// The scroll position is reset before Reposition so the list begins at the top and not
			// at the old offset.
			scrollView.ResetPosition();
		}
		
		// Daily mission을 배치한다.
		gridManager.Reposition();
		
		// 업적 패널을 닫는다.
		m_gridAchievementPanel.gameObject.SetActive(false);

		// The achievement panel is switched on at the start and off here, so it is still off when
		// the red dots are refreshed.
		SetAchievementTab();

		if (!App.Instance.m_contentGuide)
			PopupManager.Instance.DestroyInputBlockPopup(false);
	}
	
	/**
	* @brief Daily mission을 클리어 한 보상을 처리한다.
	* @param rewardInfo 클리어 한 미션의 보상의 정보
	*/
	public void SetDailyMissionClearReward(MissionReward rewardInfo, bool isRequestDailyMissionInfo = false)
	{
		// 보상을 처리한다.
		ProcessMissionClear(rewardInfo.itemResultInfo, rewardInfo.getVipExp);


		// 전체 클리어의 경우
		if (isRequestDailyMissionInfo)
		{
			// A reward for an all-clear mission reloads the whole daily list. Any other reward
			// just removes that one cell.
			PacketManager.Instance.gameClient.RequestDailyMissionInfo(MissionStatus.Daily);
		}

		// Grid에 있는 것을 제거한다.
		else
		{
			// 미션 패널 검색
			GridManager gridManager		= m_gridMissionPanel.GetComponentInChildren<GridManager>();
			if (gridManager == null)
			{	
				Debug.LogError("m_gridMissionPanel::SetDailyMissionItem() - gridManager가 null입니다");
				return;
			}

	
			// 클리어한 미션 item을 가져온다.
			gridManager.Remove(rewardInfo.missionID);


			// Daily Mission 패널 스크롤(스크롤 뷰가 잘못 보여지는 버그 해결을 위해)
			UIScrollView scrollView	= m_gridMissionPanel.GetComponent<UIScrollView>();
			if (scrollView != null)
			{
				// Drag is set to 0,0 instead of ResetPosition so the view stays consistent once a
				// cell has been removed.
				scrollView.SetDragAmount(0, 0, false);
			}	
		
			// Daily mission을 배치한다.
			gridManager.Reposition();
		}
		SetAchievementTab();
	}
	
	/**
	* @brief 업적을 배치한다.
	* @param infos 배치할 업적의 정보들
	*/
	public void SetAchievement(List<AchievementData> infos)
	{
		// 업적을 연다.
		m_gridAchievementPanel.gameObject.SetActive(true);

		//미션을 셋팅하기 전 기존에 있던것을 삭제한다.
		m_ItemList.Clear();

		
		// 업적의 길이
		int length		= infos.Count;
		
		// 업적을 셋팅한다. (클리어 할 수 있는것 -> 클리어 되지 않은 것 -> 클리어한 것 )
		for (int i = 0; i < length; i++)
		{
			// 완료 상태이면서 마지막 달성 업적이 아니면
			if (infos[i].completeStatus == AchievementCompleteStatus.COMPLETE &&
				(infos[i].type < AchievementType.GameCenter_1 || infos[i].type > AchievementType.GameCenter_9))
			{
				// Sort order is completed, then incomplete, then finished. Types from CLOWN1 to
				// CLOWN9, inclusive, are always left out.
				m_ItemList.Add(infos[i]);
			}
		}
		for (int i = 0; i < length; i++)
		{
			if (infos[i].completeStatus == AchievementCompleteStatus.INCOMPLETE &&
				(infos[i].type < AchievementType.GameCenter_1 || infos[i].type > AchievementType.GameCenter_9))
			{
				m_ItemList.Add(infos[i]);
			}
		}
		for (int i = 0; i < length; i++)
		{
			if (infos[i].completeStatus == AchievementCompleteStatus.FINISH &&
				(infos[i].type < AchievementType.GameCenter_1 || infos[i].type > AchievementType.GameCenter_9))
			{
				m_ItemList.Add(infos[i]);
			}
		}
		
		// Clearing this flag lets a pending DelayProcessAchievementReward go on after the new list
		// has arrived.
		m_isReAchievement	= false;
		
		SetAchievementTab();

		// Callbacks are set before Init so the list view reads the count and the cells from
		// m_ItemList at once.
		m_ListView.OnUpdateItem = OnUpdateItem;
		m_ListView.OnGetItemCount = OnGetItemCount;
		m_ListView.Init();

		if (!App.Instance.m_contentGuide)
			PopupManager.Instance.DestroyInputBlockPopup(false);
	}

	/**
	* @brief CUIListView의 이벤트 리스너
	*/
	public void OnUpdateItem (int index, GameObject go)
	{
		// Cells are pooled and reused, so each one is filled from m_ItemList by index and not kept
		// per entry.
		ItemAchievement temp = go.GetComponent<ItemAchievement>();

		temp.Set(m_ItemList[index].achievementID, m_ItemList[index]);
	}



	public int OnGetItemCount ()
	{
		return m_ItemList.Count;
	}
	
	
	/**
	* @brief 업적 클리어에 대한 보상을 처리한다.
	* @param info 보상 정보
	*/
	public void SetAchievementClearReward(ItemResultInfo info)
	{
		// 새로운 업적 받아오기
		PacketManager.Instance.gameClient.RequestAchievementInfo();

		// The reward popup waits until SetAchievement has rebuilt the list with the refreshed data
		// from the server.
		m_isReAchievement	= true;
		
		StartCoroutine("DelayProcessAchievementReward", info);
	}
	
	public IEnumerator DelayProcessAchievementReward(ItemResultInfo info)
	{
		// This waits one frame at a time until SetAchievement clears the flag. If that reply never
		// comes, the reward is never shown.
		while(m_isReAchievement)
		{
			yield return new WaitForEndOfFrame();
		}

		// 보상을 처리한다.
		if (!ProcessMissionClear(info))
		{
			// If the granted hero or equipment cannot be found, the red dots are not refreshed.
			yield break;
		}
		SetAchievementTab();
	}
	#endregion
	#region button callback
	/**
	* @brief 업적 탭버튼을 선택했을 떄 호출된다.
	*/
	public void OnClickAchievementTab()
	{
		//선택된 미션 탭 액티브	
		m_gridMissionPanel.gameObject.SetActive(false);
		m_gridAchievementPanel.gameObject.SetActive(true);
		
		//다른 미션탭 액티브 해제
		m_dailyToggle.value		= false;
		m_weeklyToggle.value	= false;
		m_monthlyToggle.value	= false;
		m_achievementToggle.value	= true;

		PacketManager.Instance.gameClient.RequestAchievementInfo();
	}

	/**
	* @brief 일일미션 탭을 선택했을 때 호출된다.
	*/
	public void OnClickDailyMissionTab()
	{

		//선택된 미션 탭 액티브
		m_gridMissionPanel.gameObject.SetActive(true);
		m_gridAchievementPanel.gameObject.SetActive(false);
		
		//다른 미션탭 액티브 해제
		m_dailyToggle.value 	= true;
		m_weeklyToggle.value 	= false;
		m_monthlyToggle.value	= false;
		m_achievementToggle.value	= false;
		
		PacketManager.Instance.gameClient.RequestDailyMissionInfo(MissionStatus.Daily);
	}
	
	/**
	* @brief 주간미션 탭을 선택했을 때 호출된다. 
	*/
	public void OnClickWeeklyMissionTab()
	{

		//선택된 미션 탭 액티브
		m_gridMissionPanel.gameObject.SetActive(true);
		m_gridAchievementPanel.gameObject.SetActive(false);
		
		//다른 미션탭 액티브 해제
		m_dailyToggle.value		= false;
		m_weeklyToggle.value 	= true;
		m_monthlyToggle.value	= false;
		m_achievementToggle.value	= false;
		
		PacketManager.Instance.gameClient.RequestDailyMissionInfo(MissionStatus.Weekly);
	}
	
	/**
	* @brief 월간미션 탭을 선택했을 때 호출된다.
	*/
	public void OnClickMonthlyMissionTab()
	{
		//선택된 미션 탭 액티브
		m_gridMissionPanel.gameObject.SetActive(true);
		m_gridAchievementPanel.gameObject.SetActive(false);
		
		//다른 미션탭 액티브 해제
		m_dailyToggle.value		= false;
		m_weeklyToggle.value 	= false;
		m_monthlyToggle.value	= true;
		m_achievementToggle.value	= false;
		
		PacketManager.Instance.gameClient.RequestDailyMissionInfo(MissionStatus.Monthly);
	}
	
	/**
	* @brief 업적의 뒤로가기 버튼을 클릭했을 떄 호출된다.
	*/
	public void OnClickAchievementBack()
	{
		sgs_PanelManager.ShowParentScreen();
	}
	#endregion
	
	#region private method
	/**
	* @brief 미션 클리어에 대한 물품을 획득한다.
	* @param itemInfo 보상의 정보
	*/
	private bool ProcessMissionClear(ItemResultInfo itemInfo, int vipExp = 0)
	{
		// The item result is applied before the switch, so the UUID lookups below see the new hero
		// or equipment.
		App.Instance.ProcessItemResultInfo(itemInfo);

		switch( itemInfo.type )
		{

		case ItemType.Soul:
		{
			string uuid									= itemInfo.uuid.ToString();
			if(!App.Instance.m_gameUnitList.ContainsKey(uuid))
			{
				Debug.LogError( "획득한 영웅을 찾을 수 없습니다 : UUID : " + itemInfo.uuid );
				// Returns false when the granted unit is missing from the local list. No confirm
				// screen is shown in that case.
				return false;
			}
	
			// 로비에서 코루틴 돌아가는 동안 팝업 보여지면 이상하므로 로비 코루틴 다 꺼버린다.
			if(Lobby.Instance != null)
				Lobby.Instance.StopAllCoroutines();
			
			sgs_PanelManager.DeactiveAllScreens(sgs_PanelManager.Instance.IsActivedLobbyMainScreen());
	
			// 해외버전 DB컬럼 있어서 무조건 공유하기버튼 비표시로 바꿈.
			sgs_PanelManager.ShowScreen("UnitCreatedConfirm", "UnitCreatedConfirm", true, true, false, false, false);
			PageUnitCreatedConfirm page			= Util.GetPanelComponent<PageUnitCreatedConfirm>("UnitCreatedConfirm");
	
			page.Set(App.Instance.m_gameUnitList[uuid], null, null, true, true, false, true, 0, 0, true);
			break;
		}

		case ItemType.Equipment:
		{
			string uuid									= itemInfo.uuid.ToString();
			if(!App.Instance.m_equipmentList.ContainsKey(uuid))
			{
				Debug.LogError( "획득한 장비를 찾을 수 없습니다 : UUID : " + itemInfo.uuid );
				return false;
			}
			
			// 로비에서 코루틴 돌아가는 동안 팝업 보여지면 이상하므로 로비 코루틴 다 꺼버린다.
			if(Lobby.Instance)
				Lobby.Instance.StopAllCoroutines();
			
			sgs_PanelManager.DeactiveAllScreens(sgs_PanelManager.Instance.IsActivedLobbyMainScreen());
			
			sgs_PanelManager.ShowScreen("EquipmentConfirm", "EquipmentConfirm", true, false, false, false, false);
			PageEquipmentConfirm page			= Util.GetPanelComponent<PageEquipmentConfirm>("EquipmentConfirm");
			
			page.Set(App.Instance.m_equipmentList[uuid], null, null);
			break;
		}
			
		default :
		{
			sgs_PanelManager.ShowScreen("MissionComplete", "MissionComplete", true, false, false, false, false);
			PageMissionComplete page			= Util.GetPanelComponent<PageMissionComplete>("MissionComplete");
			if (page != null)
			{
				page.Set(itemInfo, vipExp);
			}
			break;
		}
			
		}

		// 탑 인포 갱신.
		Lobby.Instance.UpdateTopInfos();
		
		return true;
	}
	#endregion
}
