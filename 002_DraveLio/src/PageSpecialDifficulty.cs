/*
 * Picks a difficulty for the week and unity stone special stages. A static instance is set in
 * Awake and cleared in OnDestroy. OnShow shows one button per difficulty the current game mode
 * offers, passing each its level and the selected stage. OpenSpecialStagePage checks a chosen
 * difficulty against the mode and the user level, stores it in App and shows the SpecialStage
 * screen.
 */
using UnityEngine;

public class PageSpecialDifficulty : UIBasePage
{
	private static PageSpecialDifficulty m_this;
	
	// ================================================================================================
	#region NGUI MEMBER VARIABLE
	
	// 각각의 난이도 버튼
	[SerializeField]
	public ItemSpeicalDifficulty[] m_difficultyButtons;
	
	#endregion
	// ================================================================================================
	#region PROPERTES

	public static PageSpecialDifficulty Instance
	{
		get
		{
			return m_this;
		}
	}

	#endregion
	// ================================================================================================
	#region UNITY_ENGINE_METHODS
	
	void Awake()
	{
		m_this = this;
	}
		
	void OnDestroy()		
	{
		m_this = null;
	}
	
	public override void OnShow()
	{
		base.OnShow();
		
		// 난이도 주륵주륵 던지기
		SetDifficultyItemList();
	}
	
	public override void AfterShow()
	{
		base.AfterShow();
	}

	#endregion
	// ================================================================================================
	#region EVENT_METHODS
	
	public void BuyJewel()
	{
		Util.OpenShopPage(SHOP_MENU.GEM);
	}

	#endregion
	// ================================================================================================
	#region PUBLIC_METHODS

	public void SetDifficultyItemList()
	{
		int selectedResultID = 0;
		
		int totalCount = 0;
		
		BattleStageLevel currentOpenStageLevel = 0;

		// Week mode offers 6 difficulties and unity stone offers 4. Any other mode leaves the
		// count at 0, so every button is hidden.
		if (App.Instance.GameMode == GAME_MODE.WEEK)
		{
			totalCount = 6;
			
			currentOpenStageLevel = App.Instance.m_weekStagePossibleLevel;
			
			// The selected stage comes from the map page of the active mode.
			selectedResultID = PageMapSpecialWeek.Instance.m_selectedResultID;
		}
		else if (App.Instance.GameMode == GAME_MODE.UNITY_STONE)
		{
			totalCount = 4;
			
			currentOpenStageLevel = App.Instance.m_unityStagePossibleLevel;
			
			selectedResultID = PageMapSpecialUnityStone.Instance.m_selectedResultID;
		}
		
		
		int difficultyCount = m_difficultyButtons.Length;
		
		for (int loop = 0; loop < difficultyCount; ++loop)
		{
			bool isLock = false;
			
			// Buttons past the mode's count are hidden. A shown button always gets isLock false
			// and its loop index as the level; for example, loop 2 gives (BattleStageLevel)2.
			if (loop + 1 > totalCount)
			{
				isLock = true;
			}
						
			if (isLock)
			{
				m_difficultyButtons[loop].gameObject.SetActive(false);		
			}
			else
			{
				m_difficultyButtons[loop].gameObject.SetActive(true);
				
				m_difficultyButtons[loop].Set(selectedResultID, (BattleStageLevel)loop, isLock);
			}			
		}
	}
	
	public void OpenSpecialStagePage(BattleStageLevel difficulty)
	{
		// 각각 스테이지들 진입에 걸려야함.
		bool isOpen = false;
		
		// Week mode opens every difficulty, and unity stone opens only levels that pass the Easy,
		// Normal or Hard comparison. Any other case gets the content-update popup.
		if (App.Instance.GameMode == GAME_MODE.WEEK)
		{
			// 월드는 3개다 트루
			isOpen = true;
		}
		else if (App.Instance.GameMode == GAME_MODE.UNITY_STONE)
		{
			// 아케인은 1,2,3은 트루
			
			if (difficulty <= BattleStageLevel.Easy || difficulty <= BattleStageLevel.Normal || difficulty <= BattleStageLevel.Hard)
			{
				isOpen = true;
			}
		}
		
		if (isOpen == false)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_contentsopen_update_01", true);
			
			return;
		}		
		
		// The required user level comes from the mode's contents open type. Below it, the popup
		// shows that level and nothing is stored.
		int needLevel = Util.GetNeedUserLevel(GetContentsOpenType(difficulty));

		if (App.Instance.m_userData.Level < needLevel)
		{
			PopupManager.Instance.InstSimpleMessagePopup(needLevel);
			
			return;
		}
		
		// Stored in App before the stage screen opens.
		App.Instance.m_selectedStageLevel = difficulty;
			
		sgs_PanelManager.ShowScreen("SpecialStage", "SpecialStage", true, true, false, false, false);
	}
	
	#endregion
	// ================================================================================================
	#region PRIVATE_METHODS
	
	private CONTENTS_OPEN GetContentsOpenType(BattleStageLevel difficulty)
	{
		CONTENTS_OPEN contentsOpen = CONTENTS_OPEN.SPECIAL_WEEK_1;

		// Each listed difficulty maps by mode alone: SPECIAL_WEEK_1 for week and SPECIAL_UNITY_1
		// for unity stone. Unlisted values or other modes keep the SPECIAL_WEEK_1 default.
		switch (difficulty)
		{
		case BattleStageLevel.Easy:
		case BattleStageLevel.Normal:
		case BattleStageLevel.Hard:
		case BattleStageLevel.Nightmare:
		case BattleStageLevel.Hell:
		case BattleStageLevel.Inferno:
			if (App.Instance.GameMode == GAME_MODE.WEEK)
			{
				contentsOpen = CONTENTS_OPEN.SPECIAL_WEEK_1;
			}
			else if (App.Instance.GameMode == GAME_MODE.UNITY_STONE)
			{
				contentsOpen = CONTENTS_OPEN.SPECIAL_UNITY_1;
			}
			break;
		}
		
		return contentsOpen;
	}
	
	#endregion
}
