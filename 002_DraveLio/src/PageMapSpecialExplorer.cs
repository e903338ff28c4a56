/*
 * Runs the special explorer map page, reached through the static Instance that Awake sets and
 * OnDestroy clears. OnShow raises an input-block popup, sets explorer game mode, loads the saved
 * explorer difficulty into App's selected level and then rebuilds the stage slots. The rebuild
 * removes the input block unless the content guide is on. AfterShow shows a one-time
 * difficulty-unlock notice, and ChangeDifficulty saves a new difficulty only when it is unlocked.
 * SelectStage stores the chosen area and stage in App before opening the stage screen.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using HelperExtensions;

public class PageMapSpecialExplorer : UIBasePage {

    /// <summary>
    /// 0 means no stage is chosen; OnShow resets it and SelectStage sets it.
    /// </summary>
    public int m_selectedResultID;

    /// <summary>
    /// Slot index is result ID minus 1, so result ID 1 fills element 0.
    /// </summary>
    public ItemExplorerStage[] m_explorerStageList;

	public UIToggle m_difficultyPopupButton = null;
	public UIToggle m_difficultyNormal = null;
    public UIToggle m_difficultyChallenge = null;
    public UIToggle m_difficultyLegend = null;
	public UILabel m_difficultyText = null;

	public GameObject m_openDifficultyAlarm = null;
	public UILabel m_openDifficultyAlarmLabel = null;

    public GameObject m_dropInfoView = null;

    public ItemRewardInfo m_mainReward = null;
    public UILabel m_itemName = null;
    public UILabel m_itemExp = null;
    public ItemRewardInfo[] m_rewardItems = null;


    private static PageMapSpecialExplorer m_this;
    public static PageMapSpecialExplorer Instance
    {
        get
        {
            return m_this;
        }
    }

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

        //Important
        //화면이 바뀔때 마다 이 값을 초기화 한다.
        PopupManager.Instance.InstInputBlockPopup(false,  false);

		Util.SetGuide(GUIDE_TYPE.EXPLORERDUNGONE);

        PacketManager.Instance.gameClient.RequestHeartBeat();

		App.Instance.GameMode = GAME_MODE.EXPLORER;

		m_openDifficultyAlarm.SetActive( false );

		// 선택된 스테이지가 없는 상태로 세팅.
        m_selectedResultID = 0;

		App.Instance.m_selectedStageLevel = PrivateDBManager.Instance.m_playedExplorerDifficulty.Difficulty;

        // The toggles are one step off from the enum names: Easy checks m_difficultyNormal, Normal
        // checks m_difficultyChallenge and Hard checks m_difficultyLegend.
        if (App.Instance.m_selectedStageLevel == BattleStageLevel.Easy) {
            m_difficultyNormal.value = true;
        }
        else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Normal)
        {
            m_difficultyChallenge.value = true;
        }
        else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Hard)
        {
            m_difficultyLegend.value = true;
        }
        m_difficultyText.text = Util.GetDifficultyString(App.Instance.m_selectedStageLevel);

        // 특별 탐험 맵 정비
        UpdateSpecialExplorerMap();

        // The drop-info view starts closed every time the page is shown.
        OnClickCloseDropInfo();
	}

	public override void AfterShow() {
		base.AfterShow();

		// Each unlock flag is cleared after its notice. If both flags are set, only the Normal
		// notice shows now, and the Hard notice waits for the next AfterShow.
		if( App.Instance.m_isOpenedExplorerDifficultyNormal == true ) {
			m_openDifficultyAlarm.SetActive( true );
			m_openDifficultyAlarmLabel.text = LocalizationManager.Instance.GetString( "SYS_message_storyopen_01" );

			SoundManager.PlaySFX(Util.LoadAudioClip("levelup03", "Sounds/UISound"), false, 0f, float.MaxValue, float.MaxValue);
			App.Instance.m_isOpenedExplorerDifficultyNormal = false;
		}
		else if( App.Instance.m_isOpenedExplorerDifficultyHard == true ) {
			m_openDifficultyAlarm.SetActive( true );
			m_openDifficultyAlarmLabel.text = LocalizationManager.Instance.GetString( "SYS_message_storyopen_02" );

			SoundManager.PlaySFX(Util.LoadAudioClip("levelup03", "Sounds/UISound"), false, 0f, float.MaxValue, float.MaxValue);
			App.Instance.m_isOpenedExplorerDifficultyHard = false;
		}
	}

	public override void OnEscape()
    {
        // Escape closes the innermost open layer first: the item explanation popup, then the
        // drop-info view, then the unlock notice. Only when none is open does it return to the
        // parent screen.
        if (PopupManager.Instance.IsIncetancedItemExplainPopup())
        {
            PopupManager.Instance.DestroyItemExplainPopup();
            return;
        }

        if (m_dropInfoView.activeSelf)
        {
            OnClickCloseDropInfo();
            return;
        }

		if( m_openDifficultyAlarm.activeSelf == true ) {
			OnClickCloseDifficultyAlarm();
			return;
		}

        sgs_PanelManager.ShowParentScreen();
    }

    /// <summary>
    /// 특별 탐험 스테이지 갱신
    /// </summary>
    public void UpdateSpecialExplorerMap() {
        // Rows of the special explorer result table are sorted by result ID so slots are filled in
        // ID order.
        List< KeyValuePair< int, object > > list = DB.GetTable( DF.TABLE.DB_stage_special_explorer_1_result ).ToList();
        list.Sort( ( cmp1, cmp2 ) => {
            return cmp1.Key.CompareTo( cmp2.Key );
        } );

        int slotNumber = 0;
        int count = list.Count;
        int exploreStageInfoLength = App.Instance.m_explorerStageInfoList.Count;
        for( int i = 0; i < count; i++ ) {
            int resultID = list[ i ].Key;

            // Example: result ID 3 fills m_explorerStageList[2]. Each result ID must fit inside
            // the slot array.
            slotNumber = resultID - 1;

            List< object > values = list[ i ].Value as List< object >;

            // Area and stage are read as encrypted cells and decoded before use.
            int area = DB.GetDecryptionValue<int>( values[ (int)DF.DB_stage_columns_result.area ] );
            int stage = DB.GetDecryptionValue<int>( values[ (int)DF.DB_stage_columns_result.stage ] );

            m_explorerStageList[ slotNumber ].Set( resultID, area, stage, App.Instance.m_selectedStageLevel );

            ExplorerStageInfo explorerStageInfo = App.Instance.GetExplorerStageInfo( area, stage, App.Instance.m_selectedStageLevel );
            int star = 0;
            // Stars come from the stage's per-difficulty array, indexed by the difficulty's
            // integer value; a missing array counts as 0 stars.
            if (explorerStageInfo.clearStarCount != null)
            {
                star = explorerStageInfo.clearStarCount[ (int)App.Instance.m_selectedStageLevel ];
            }
            else
            {
                star = 0;
            }

            m_explorerStageList[slotNumber].SetStarCount(star);
            // A slot is enabled only when App has that area and stage at the current difficulty.
            m_explorerStageList[ slotNumber ].SetEnable( App.Instance.IsExistExplorerStage( area, stage, App.Instance.m_selectedStageLevel ) );
        }

        // This removes the input block that OnShow raised, unless the content guide is active.
        if (!App.Instance.m_contentGuide)
        {
            PopupManager.Instance.DestroyInputBlockPopup(false);
        }
    }

    /// <summary>
    /// 특별 탐험 스테이지 개별 선택시 처리
    /// </summary>
	/// <param name="resultID">결과 ID.</param>
	/// <param name="area">대륙인덱스</param>
	/// <param name="stage">스테이지 인덱스</param>
    public void SelectStage( int resultID, int area, int stage ) {
		// 팝업 버튼을 닫는다.
		m_difficultyPopupButton.value = false;

        // The chosen result ID is kept on this page, and the area and stage are stored in App
        // before the stage screen opens.
        m_selectedResultID = resultID;

        App.Instance.m_selected_area = area;
        App.Instance.m_selected_stage = stage;

        sgs_PanelManager.ShowScreen( "StoryStage", "StoryStage", true, false, false, false, false );
    }

    public void BuyProduct()
    {
        Util.OpenShopPage(SHOP_MENU.PRODUCT);
    }

    /// <summary>
    /// Reads row 1 of the explorer stage-name table. reward_list1 must parse to exactly one ID,
    /// which fills the main reward's name and description; otherwise an error is logged and the
    /// method stops.
    /// </summary>
    public void OnClickDropInfo()
    {
        m_dropInfoView.SetActive(true);
        DF.TABLE stageNameTable = Util.GetStageNameTable(GAME_MODE.EXPLORER);

        int[] rewards1 = Util.SemicolonParser(stageNameTable.GetString(DF.DB_stage_columns_name.reward_list1, 1));
        int rewards1Count = rewards1.Length;
        if (rewards1Count == 0 || rewards1Count > 1)
        {
            Debug.LogError("리워드 아이템 정보가 없습니다.");
            return;
        }

        m_mainReward.Set(rewards1[0], 0);
        m_itemName.text = DF.TABLE.DB_item_info.GetString(DF.DB_item_info.item_name, rewards1[0]);
        m_itemExp.text = DF.TABLE.DB_item_info.GetString(DF.DB_item_info.keynote, rewards1[0]);

        // An empty reward_list2 is logged as an error. IDs beyond the number of reward slots are
        // skipped.
        int[] rewards2 = Util.SemicolonParser(stageNameTable.GetString(DF.DB_stage_columns_name.reward_list2, 1));
        int rewards2Length = rewards2.Length;
        
        if (rewards2.Length == 0)
        {
            Debug.LogError("리워드 아이템 정보가 없습니다.");
            return;
        }

        for (int i = 0; i < rewards2Length; i++)
        {
            if( i < m_rewardItems.Length )
                m_rewardItems[i].Set(rewards2[i], 0);
        }
    }

    public void OnClickCloseDropInfo()
    {
        m_dropInfoView.SetActive(false);
    }

	public void OnClickCloseDifficultyAlarm() {
		m_openDifficultyAlarm.SetActive( false );

		SoundManager.PlaySFX(Util.LoadAudioClip("button01", "Sounds/UISound"), false, 0f, float.MaxValue,float.MaxValue);
    }

	/// <summary>
	/// Each button passes its own difficulty: Normal sends Easy, Challenge sends Normal and Legend
	/// sends Hard.
	/// </summary>
	public void OnClickDifficultyNormal() {
		ChangeDifficulty( BattleStageLevel.Easy );
	}
    public void OnClickDifficultyChallenge()
    {
        ChangeDifficulty(BattleStageLevel.Normal);
    }
    public void OnClickDifficultyLegend()
    {
        ChangeDifficulty(BattleStageLevel.Hard);
    }
    /// <summary>
    /// Easy is always unlocked. Normal and Hard count as unlocked when App has area 1, stage 1 at
    /// that difficulty. A locked choice resets the toggle to the current level and shows a message
    /// built from the previous tier's mode name.
    /// </summary>
    void ChangeDifficulty(BattleStageLevel difficulty)
    {
		// 팝업 버튼을 닫는다.
		m_difficultyPopupButton.value = false;

        string originString = null;
        string changeString = null;
        bool isOpened= true;

        if (BattleStageLevel.Easy == difficulty)
        {
            changeString = LocalizationManager.Instance.GetString("SYS_stage_mode_01");
        }
        else if (BattleStageLevel.Normal == difficulty)
        {
            isOpened = App.Instance.IsExistExplorerStage(1, 1, BattleStageLevel.Normal);
            originString = LocalizationManager.Instance.GetString("SYS_stage_mode_01");
            changeString = LocalizationManager.Instance.GetString("SYS_stage_mode_02");
        }
        else if (BattleStageLevel.Hard == difficulty)
        {
            isOpened = App.Instance.IsExistExplorerStage(1, 1, BattleStageLevel.Hard);
            originString = LocalizationManager.Instance.GetString("SYS_stage_mode_02");
            changeString = LocalizationManager.Instance.GetString("SYS_stage_mode_03");
        }

        if (isOpened)
        {
            // Choosing the difficulty already selected changes nothing; a new one is saved and the
            // slots are rebuilt.
            if (App.Instance.m_selectedStageLevel != difficulty)
            {
                PrivateDBManager.Instance.m_playedExplorerDifficulty.SetDifficulty(difficulty);
                UpdateSpecialExplorerMap();

                m_difficultyText.text = changeString;
            }
        }
        else
        {
            if (App.Instance.m_selectedStageLevel == BattleStageLevel.Easy)
            {
                m_difficultyNormal.value = true;
            }
            else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Normal)
            {
                m_difficultyChallenge.value = true;
            }
            else if (App.Instance.m_selectedStageLevel == BattleStageLevel.Hard)
            {
                m_difficultyLegend.value = true;
            }

            PopupManager.Instance.InstSimpleMessagePopup(string.Format(LocalizationManager.Instance.GetString("SYS_message_explorercheck_01"), originString), false);

        }
    }
}
