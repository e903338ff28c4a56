#define ENABLE_DEBUG_LOG

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using HelperExtensions;
using UnityEngine;

public class PageInfiniteTower : UIBasePage
{
    /// <summary>
    /// static
    /// </summary>
	private static PageInfiniteTower m_this;

    #region Menber Variables
    /// <summary>
    /// 현재 선택된 탑별 현재 클리어 층 정보(각 탑이 6개 씩 총 36개니까 [6 * 6])
    /// </summary>
    private short[] m_towerClearFloor;

    /// <summary>
    /// 최대 탑 개수
    /// </summary>
    private int m_totalTower;

    /// <summary>
    /// 현재 선택된 탑 ID
    /// </summary>
    private int m_selectedTowerID;

    /// <summary>
    /// 현재 선택된 층의 층 ID
    /// </summary>
    private int m_selectedFloorID;

    /// <summary>
    /// 현재 선택된 층
    /// </summary>
    private int m_selectedFloor;

    /// <summary>
    /// 입장 제한 조건
    /// </summary>
    private int m_entranceLimitCondition;

    /// <summary>
    /// Background의 최대 높이 값
    /// </summary>
    private float m_backgroundHeight;

    /// <summary>
    /// TopCover(하얀 구름)의 높이 값
    /// </summary>
    private float m_topCoverHeight;

    /// <summary>
    /// Background offset rate
    /// </summary>
    private Vector2 m_bgRateOffset = Vector2.zero;   

    /// <summary>
    /// 이전에 선택된 탑
    /// </summary>
	private ItemInfiniteTower m_prevSelectedTower;

    /// <summary>
    /// 현재 선택된 탑
    /// </summary>
	private ItemInfiniteTower m_selectedTower;
    #endregion
    #region Inspector Variables
    /// <summary>
    /// ScrollView
    /// </summary>
    public UIScrollView m_scrollView = null;

    /// <summary>
    /// 출정버튼
    /// </summary>
    public UIButton m_startButton = null;

    /// <summary>
    /// 좌 버튼
    /// </summary>
    public UIButton m_leftButton = null;

    /// <summary>
    /// 우 버튼
    /// </summary>
    public UIButton m_rightButton = null;

    /// <summary>
    /// 배경
    /// </summary>
	public UIPanel m_background;

    /// <summary>
    /// 위에 차폐해줄 하얀 구름
    /// </summary>
	public GameObject m_topCover;

    /// <summary>
    /// 적들의 GridManager
    /// </summary>
	public GridManager m_enemyGridMgr;

    /// <summary>
    /// 층 상단 타이틀 텍스트(예. 시련의 탑 {0}층)
    /// </summary>
	public UILabel m_floorTitle;

    /// <summary>
    /// 층의 제한 정보 텍스트
    /// </summary>
	public UILabel m_floorLimitInfo;

    /// <summary>
    /// 출전 시 차감되는 스패스 열쇠 개수
    /// </summary>
    public UILabel m_spendStaminaKey;

    /// <summary>
    /// 권장 팀 전투력
    /// </summary>
    public UILabel m_recommendTeamPower;

    /// <summary>
    /// 보상 아이템 아이콘과 보상 개수 정보 스크립트
    /// </summary>
	public ItemRewardInfo m_rewardItem;

    /// <summary>
    /// 보상 아이템 정보
    /// </summary>
	public UILabel m_rewardItemExplain;

    /// <summary>
    /// 보상 완료 된 상태
    /// </summary>
    public GameObject m_rewardState;
    #endregion
    #region Property
    /// <summary>
    /// Selected Tower ID (1 ~ 5)
    /// </summary>
    public int SelectedTowerID
    {
        // Any value is clamped to 1..5: zero or less becomes 1, and 6 or more becomes 5. The team
        // formation type comes from the clamped ID, so an InfinityTower1..5 enum member must exist
        // for each tower.
        get { return m_selectedTowerID; }
        private set
        {
            int selectedTowerID = 0;
                // 1 보다 작으면
            if(value <= 0)
            {
                selectedTowerID = 1;
            }
                // 값이 5보다 크면
            else if(value >= 6)
            {
                selectedTowerID = 5;
            }
            else
            {
                selectedTowerID = value;
            }
            m_selectedTowerID = selectedTowerID;
            
            // 현재 컨텐츠에 맞는 팀 FORMATION 타입 설정
            App.Instance.m_currentTeamType = Util.GetEnumType<GameTeamType>("InfinityTower" + selectedTowerID);
        }
    }
    /// <summary>
    /// 현재 선택된 층의 층 ID
    /// </summary>
    public int SelectedFloorID { get { return m_selectedFloorID; } }
    /// <summary>
    /// 현재 선택된 층의 입장 제한 조건
    /// </summary>
    public int SelectedFloorEntranceLimitCondition { get { return m_entranceLimitCondition; } }

    /// <summary>
    /// 무한의 탑 페이지 인스턴스
    /// </summary>
    public static PageInfiniteTower Instance { get { return m_this; } }
    #endregion
    #region Function
	#region Unity Event Function
	/// <summary>
	/// Awake
	/// </summary>
	void Awake()
	{
		m_this = this;

        if (m_scrollView != null)
        {
            m_scrollView.onDragStarted = OnDragStarted;
            m_scrollView.onMomentumMove = OnMomentumMove;
        }

        // Tower IDs 1 to 5 index this array directly, so it needs 6 slots, and slot 0 is never
        // used for a tower lookup. The server's currentFloor array is copied into it index for
        // index, so that array must not be longer than 6.
        m_towerClearFloor = new short[6];
        m_totalTower = 6;
        m_selectedFloorID = 0;
        m_selectedFloor = 0;
        m_entranceLimitCondition = 0;

        // Restores the last area chosen in the App. The setter clamps it, so an unset value of 0
        // opens tower 1.
        SelectedTowerID = App.Instance.m_selected_area;
	}

    /// <summary>
    /// OnDestroy
    /// </summary>
	void OnDestroy()
	{
		m_this = null;
	}
	#endregion
    #region UIPage Virtual Function
    /// <summary>
    /// Show 되었을 때 호출
    /// </summary>
    public override void OnShow()
    {
        base.OnShow();
        PopupManager.Instance.InstInputBlockPopup(false);

        Util.SetGuide(GUIDE_TYPE.SPECIAL_INFINITE);

        // Both towers left over from an earlier show are destroyed immediately. CreateTower then
        // starts from empty references and instances never pile up under the scroll view.
        if (m_prevSelectedTower != null)
        {
			DestroyImmediate(m_prevSelectedTower.gameObject);
        }
        if (m_selectedTower != null)
        {
			DestroyImmediate(m_selectedTower.gameObject);
        }

		CreateTower();

		// 스테미나 열쇠 개수를 받아오게 하기 위함
		PacketManager.Instance.gameClient.RequestOwnInfiniteTowerInfo();

        App.Instance.GameMode = GAME_MODE.INFINITE_TOWER;
    }

    /// <summary>
    /// Hide 되었을 때 호출
    /// </summary>
    public override void OnHide()
    {
        base.OnHide();

        StopAllCoroutines();
    }
    #endregion
    /// <summary>
    /// 무한의 탑 정보 세팅
    /// </summary>
    /// <param name="towerInfo">무한의 탑 정보</param>
    public void SetInfiniteTowerInfo(InfiniteTowerStageInfo towerInfo)
    {
        for (int i = 0; i < towerInfo.currentFloor.Length; ++i)
        {
            m_towerClearFloor[i] = towerInfo.currentFloor[i];
            // Entry i belongs to tower i, matching how m_towerClearFloor is indexed elsewhere by
            // SelectedTowerID.
            if (SelectedTowerID == i)
            {
                m_selectedTower.SetClearFloor(towerInfo.currentFloor[i]);
            }
        }

		UIScrollViewFocusItem focusScrollView = m_scrollView.gameObject.GetComponent<UIScrollViewFocusItem>();
		if(focusScrollView != null)
		{
			focusScrollView.SetFocusOn(m_selectedTower.SelectedFloor.transform);
		}

		// While the content guide runs, the input block is left in place.
		if (!App.Instance.m_contentGuide)
		{
			PopupManager.Instance.DestroyInputBlockPopup(false);
		}
    }

    /// <summary>
    /// 층을 선택했을 때 호출해주는 함수
    /// </summary>
    /// <param name="floorID">층 ID</param>
    /// <param name="floor">실제 층</param>
    /// <param name="selectedArea">선택된 Area(탑의 ID 개념)</param>
    /// <param name="selectedStage">선택된 층</param>
    /// <param name="entranceLimitCondition">입장 제한 조건</param>
    public void OnSelectedFloor(int floorID, int floor, int selectedArea, int selectedStage, int entranceLimitCondition)
    {
        m_selectedFloorID = floorID;
        m_selectedFloor = floor;
        m_entranceLimitCondition = entranceLimitCondition;

        App.Instance.m_selected_area = selectedArea;
		App.Instance.m_selected_stage = selectedStage;
		App.Instance.m_seqInfinityTowerNameTable = floorID;

        // 현재 층이 클리어 한 최대의 층보다 낮으면 과거를 클리어 한 것 : 최대의 층과 같으면 이어가기
        App.Instance.m_isClearedStageInfinityTower = (floor <= m_selectedTower.LatestClearFloor);

		DF.TABLE DB_stage_name = Util.GetStageNameTable(GAME_MODE.INFINITE_TOWER);
		DF.TABLE DB_result = Util.GetStageResultTable(GAME_MODE.INFINITE_TOWER);
        DF.TABLE DB_stage = Util.GetStageTable(GAME_MODE.INFINITE_TOWER);

        int resultListID = DB_result.GetInt(DF.DB_stage_columns_result.result_list_id, floorID);

        // 층 상단 타이틀 텍스트(예. 시련의 탑 {0}층)
        m_floorTitle.text = string.Format(DB_stage_name.GetString(DF.DB_stage_columns_name.area_name, resultListID), floor);
        // 층의 제한 정보 텍스트
        m_floorLimitInfo.text = DB_stage_name.GetString(DF.DB_stage_columns_name.stage_name, resultListID);

        // 스테이지 조건을 만족하는 리스트들을 찾는다
        IEnumerable<KeyValuePair<int, object>> linqDescendingList = from i in DB.GetTable(DB_result)
                                                                    let cmp1 = i.Value as List<object>
                                                                    where Util.IsMatchStageCondition(cmp1)
                                                                    select i;

        // linqDescendingList 이게 만족되지 않으면 먼저 List에 등록되어있는결 찾자
        if (linqDescendingList.Count() == 0)
        {
            linqDescendingList = from i in DB.GetTable(DB_result)
                                 let cmp1 = i.Value as List<object>
                                 where Util.IsMatchStageCondition(cmp1, false)
                                 select i;
        }
        // Only the first row that passes the relaxed check is used, because the loop breaks after
        // filling the enemy grid.
        foreach (var iter in linqDescendingList)
        {
            List<object> resultList = iter.Value as List<object>;
            if (Util.IsMatchStageCondition(resultList, false))
            {
				// Columns 3 and 4 hold the first and last wave rows of this floor. Both ends are
				// included.
				int rangeFrom = DB.GetDecryptionValue<int>(resultList[3]);
				int rangeTo = DB.GetDecryptionValue<int>(resultList[4]);
                int bossID = 0;
                int bossLv = 0;

                List<int> cardID = new List<int>();
                List<int> cardLevel = new List<int>();

                for (int i = rangeFrom; i <= rangeTo; ++i)
                {
                    int unitLv = DB.GetInt(DB_stage, DF.DB_stage_columns_wave.unit_lv, i);
                    for (int j = 0; j < 6; ++j)
                    {
                        // The six unit slots sit in every second column from unit1, so slot j is
                        // unit1 + 2j. This needs the alternating column layout of the wave table.
                        DF.DB_stage_columns_wave column = DF.DB_stage_columns_wave.promotion_pos1 + (j * 2);
                        int unit = DB.GetInt(DB_stage, column, i);

                        // 카드가 있으면
                        if (unit > 0)
                        {
                            // Enemies are merged by base index so each kind shows once, keeping
                            // the highest card ID. The level is only raised when the ID is raised.
                            // For example, 1203 at level 5 and then 1205 at level 7 leave 1205 at
                            // level 7. If the later ID is lower, its level is ignored.
                            bool isPush = false;
                            for (int k = 0; k < cardID.Count; ++k)
                            {
                                // 카드 ID의 한자리 값이 같으면
                                if (CardData.GetBaseIndex(cardID[k]) == CardData.GetBaseIndex(unit))
                                {
                                    isPush = true;
                                    // 카드 ID 값이 이미 있는 것보다 높으면
                                    if (cardID[k] < unit)
                                    {
                                        cardID[k] = unit;

                                        // 각성, 돌파 레벨 비교하여 높은 레벨의 데이터로 갱신
                                        if (unitLv > cardLevel[k])
                                        {
                                            cardLevel[k] = unitLv;
                                        }
                                    }
                                }
                            }

                            if (isPush == false)
                            {
                                cardID.Add(unit);
                                cardLevel.Add(unitLv);
                            }
                        }
                    }

                    // 보스이면
                    if (i == rangeTo)
                    {
                        bossID = DB.GetInt(DB_stage, DF.DB_stage_columns_wave.promotion_boss_id, i);
                        bossLv = DB.GetInt(DB_stage, DF.DB_stage_columns_wave.boss_lv, i);
                    }
                }

                // 적들이 출력되는 GridManager에 등록된 객체 SetActive false 해주기
                for (int i = 0; i < m_enemyGridMgr.Count; ++i)
                {
                    m_enemyGridMgr.Get(i).SetActive(false);
                }

                #region 적 카드 세팅
                GameObject gridChild = null;

                // ************************************ 보스 
                gridChild = m_enemyGridMgr.Get(0);
                if (gridChild == null)
                {
                    gridChild = m_enemyGridMgr.Add(0);
                    gridChild.name = "Item_EnemyBoss";
                }   

                ItemRewardInfo enemy = null;

                // 보스가 존재하면
                if (bossID > 0)
                {
                    gridChild.SetActive(true);
                    enemy = gridChild.GetComponent<ItemRewardInfo>();
                    enemy.SetEnemy(bossID, bossLv, true);
                }
                else
                {
                    gridChild.SetActive(false);
                }

                // ************************************ 보유 적 정보 
                for (int i = 0; i < cardID.Count; ++i)
                {
                    gridChild = m_enemyGridMgr.Get(i + 1);
                    if (gridChild == null)
                    {
                        gridChild = m_enemyGridMgr.Add(i + 1);
                        gridChild.name = string.Format("Item_EnemyNormal_{0}", i);
                    }

                    if (cardID[i] > 0)
                    {
                        gridChild.SetActive(true);
                        enemy = gridChild.GetComponent<ItemRewardInfo>();
                        enemy.SetEnemy(cardID[i], cardLevel[i], false);
                    }
                    else
                    {
                        gridChild.SetActive(false);
                    }
                }

                m_enemyGridMgr.Reposition();
                #endregion
                break;
            }
        }

        // 층 클리어 완료했으면 보상 아이템 Result.ResultList에서 ID = 1번을 가져와야 됨.(출정하기 전 보여지는 퀘스트 항목)
        if (floor <= m_selectedTower.LatestClearFloor)
        {
            resultListID = DB_result.GetInt(DF.DB_stage_columns_result.result_list_id, 1);
        }

		int itemInfoID = DB.GetInt(DF.TABLE.DB_result_list, DF.DB_result_list.id1, resultListID);
        m_rewardItem.Set(itemInfoID);

        ITEM_INFO_TYPE itemType = Util.GetEnumType<ITEM_INFO_TYPE>(DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_type, itemInfoID));
        // Currencies and tickets show a comma-formatted amount. Any other item shows its name.
        switch (itemType)
        {
            case ITEM_INFO_TYPE.GOLD:
            case ITEM_INFO_TYPE.GEM:
            case ITEM_INFO_TYPE.ARCANESTONE:
            case ITEM_INFO_TYPE.RUBY:
            case ITEM_INFO_TYPE.TOPAZ:
            case ITEM_INFO_TYPE.STAMINA:
            case ITEM_INFO_TYPE.STAMINA_KEY:
            case ITEM_INFO_TYPE.STAMINA_SWORD:
            case ITEM_INFO_TYPE.TICKET:
                m_rewardItemExplain.text = Util.GetNumberCommaString(DB.GetInt(DF.TABLE.DB_result_list, DF.DB_result_list.count1, resultListID));
                break;
            default:
				m_rewardItemExplain.text = DF.TABLE.DB_item_info.GetString(DF.DB_item_info.item_name, itemInfoID);
                break;
        }

        m_startButton.isEnabled = (floor <= m_selectedTower.PlayableFloor);
        m_rewardState.SetActive(floor <= m_selectedTower.LatestClearFloor);

        // The displayed cost of 3 matches the key check in OnClickStart. Both must change
        // together.
        m_spendStaminaKey.text = Util.GetNumberCommaString(3L);
        m_recommendTeamPower.text = Util.GetNumberCommaString(Util.GetRecommendTeamPower(App.Instance.GameMode));

        // This overrides the start button state set just above. The arrow buttons stay disabled
        // while the tower animation is playing.
        UpdateButtonEnable((floor <= m_selectedTower.PlayableFloor), (m_selectedTower != null && !m_selectedTower.IsAnimationPlaying));
    }

    /// <summary>
    /// 이미 선택된 아이템이면
    /// 층을 선택했을 때 호출해주는 함수
    /// </summary>
    /// <param name="floorID">층 ID</param>
    /// <param name="floor">실제 층</param>
    /// <param name="selectedArea">선택된 Area(탑의 ID 개념)</param>
    /// <param name="selectedStage">선택된 층</param>
    /// <param name="entranceLimitCondition">입장 제한 조건</param>
    public void OnAgainSelectedFoor(int floorID, int floor, int selectedArea, int selectedStage, int entranceLimitCondition)
    {
        m_selectedFloorID = floorID;
        m_selectedFloor = floor;
        m_entranceLimitCondition = entranceLimitCondition;

        App.Instance.m_selected_area = selectedArea;
        App.Instance.m_selected_stage = selectedStage;
        App.Instance.m_seqInfinityTowerNameTable = floorID;

        // Same button rules as OnSelectedFloor, but the labels, enemies and reward are not
        // rebuilt, since the floor did not change.
        m_startButton.isEnabled = (floor <= m_selectedTower.PlayableFloor);

        UpdateButtonEnable((floor <= m_selectedTower.PlayableFloor), (m_selectedTower != null && !m_selectedTower.IsAnimationPlaying));
    }

    /// <summary>
    /// 출전하기 버튼을 눌렀을 때
    /// </summary>
    public void OnClickStart()
    {
        // 선택한 층이 해금되지 않았으면
        if (m_selectedTower.PlayableFloor < m_selectedFloor)
        {
            Debug.LogWarning("[PageInfiniteTower-OnClickStart] This floor is lock.");
            return;
        }

        // 스태미나 열쇠 개수가 부족하면
        if (App.Instance.m_userData.StaminaKey < 3)
        {
            Util.ShowOkCancelDialog("SYS_message_limitall_04", new EventDelegate.Callback(OpenShopStaminaTab), null);
            return;
        }

		SetRecommendTeamPower();
        sgs_PanelManager.ShowScreen("TeamSetting", "TeamSetting");
    }

    /// <summary>
    /// 좌측 이동 버튼을 눌렀을 때
    /// </summary>
    public void OnClickLeft()
    {
        // The buttons stay disabled during the slide. They are enabled again when a floor is
        // refocused after the in-animation.
        UpdateButtonEnable(false, false);
        // Moving left from tower 1 wraps to 5.
        int towerID = m_selectedTowerID - 1;
		if (towerID <= 0)
		{
            towerID = 5;
		}
        SelectedTowerID = towerID;

        // Must run after the ID change and before the animations. CreateTower moves the current
        // tower into m_prevSelectedTower and builds the new one.
        CreateTower();

		if (m_prevSelectedTower != null)
		{
			m_prevSelectedTower.StartLeftOutAnimation(OnFinishedTowerOutAnimation);
		}
		if (m_selectedTower != null)
		{
			m_selectedTower.StartLeftInAnimation(OnFinishedTowerInAnimation);
		}
    }

	/// <summary>
	/// 우측 이동 버튼을 눌렀을 때
	/// </summary>
	public void OnClickRight()
	{
        UpdateButtonEnable(false, false);
		// Moving right from tower 5 wraps to 1.
		int towerID = m_selectedTowerID + 1;
		if (towerID >= 6)
		{
            towerID = 1;
		}
        SelectedTowerID = towerID;
        
        CreateTower();

		if (m_prevSelectedTower != null)
		{
			m_prevSelectedTower.StartRightOutAnimation(OnFinishedTowerOutAnimation);
		}
		if (m_selectedTower != null)
		{
			m_selectedTower.StartRightInAnimation(OnFinishedTowerInAnimation);
		}
	}

    /// <summary>
    /// 가운데 아이템이 바뀔 때
    /// </summary>
    /// <param name="newFocusItem">새로 포커스된 아이템</param>
    public void OnChangeFocusItem(GameObject newFocusItem)
	{
        // Focus events can carry objects that are not floors. These are ignored.
        if (newFocusItem == null)
        {
            return;
        }
        ItemInfiniteTowerFloor floorItem = newFocusItem.GetComponent<ItemInfiniteTowerFloor>();
        if (floorItem == null)
        {
            return;
        }
        OnSelectedFloor(floorItem.FloorID, floorItem.Floor, floorItem.Area, floorItem.Stage, floorItem.EntranceLimitCondition);
	}

	/// <summary>
	/// 선택된 아이템을 또 선택했을 때
	/// </summary>
	/// <param name="newFocusItem">새로 포커스된 아이템</param>
	public void OnAgainFocusItem(GameObject newFocusItem)
	{
		if (newFocusItem == null)
		{
			return;
		}
		ItemInfiniteTowerFloor floorItem = newFocusItem.GetComponent<ItemInfiniteTowerFloor>();
		if (floorItem == null)
		{
			return;
		}
		OnAgainSelectedFoor(floorItem.FloorID, floorItem.Floor, floorItem.Area, floorItem.Stage, floorItem.EntranceLimitCondition);
	}

	/// <summary>
	/// 스크롤 중일 때
	/// </summary>
    public void OnMomentumMove()
    {
        // Keeps start and movement disabled while the scroll view coasts, so a floor is not
        // entered mid-scroll.
        UpdateButtonEnable(false, false);
    }

    /// <summary>
    /// Background의 위치 업데이트 Coroutine
    /// </summary>
    /// <returns>IEnumerator</returns>
    private IEnumerator UpdatePositionBackground()
    {
        // Runs until stopped by UpdateBackground, OnHide or StopAllCoroutines. It waits for end of
        // frame so it reads the scroll panel after it has moved this frame.
        while (true)
        {
            yield return new WaitForEndOfFrame();
            Vector2 pos = m_background.transform.position;
		    // Parallax: the background follows the panel position scaled by m_bgRateOffset.
		    pos.x = m_scrollView.panel.transform.position.x * m_bgRateOffset.x;
		    pos.y = m_scrollView.panel.transform.position.y * m_bgRateOffset.y;
		    m_background.transform.position = pos;
        }
    }

	/// <summary>
	/// 드래그 시작 했을 때
	/// </summary>
    public void OnDragStarted()
    {
        UpdateButtonEnable(false, false);
    }

	/// <summary>
	/// 새로운 타워가 완전히 들어왔을 때
	/// </summary>
    public void OnFinishedTowerInAnimation()
    {
        // The new tower's centering component replaces the old one, so snapping works on the
        // visible tower.
        m_scrollView.centerOnChild = m_selectedTower.CenterOnChild;
        m_selectedTower.CenterOnChild.Recenter();
        // Re-applies the latest clear floor. Server data may have arrived while the tower was
        // sliding in.
        m_selectedTower.SetClearFloor(m_towerClearFloor[SelectedTowerID]);

		UIScrollViewFocusItem focusScrollView = m_scrollView.gameObject.GetComponent<UIScrollViewFocusItem>();
		if(focusScrollView != null)
		{
			focusScrollView.SetFocusOn(m_selectedTower.SelectedFloor.transform);
		}
    }

	/// <summary>
	/// 이전에 선택되었던 타워가 완전히 빠져나갔을 때
	/// </summary>
    public void OnFinishedTowerOutAnimation()
    {
        if (m_prevSelectedTower != null)
        {
            // Plain Destroy is enough here because the old tower is no longer referenced once it
            // has left.
            m_prevSelectedTower.Finish();
            Destroy(m_prevSelectedTower.gameObject);
        }
    }

    /// <summary>
    /// Backgorund 업데이트
    /// </summary>
    private void UpdateBackground()
    {
        // Heights are measured once and cached. Zero or less marks "not yet measured".
        if (m_topCoverHeight <= 0)
        {
            Bounds topCoverBound = NGUIMath.CalculateRelativeWidgetBounds(m_topCover.transform);
            m_topCoverHeight = topCoverBound.size.y;
        }
        if (m_backgroundHeight <= 0)
	    {
		    Bounds backgroundBound = NGUIMath.CalculateRelativeWidgetBounds(m_background.transform);
		    m_backgroundHeight = backgroundBound.size.y;
            // Only the part of the background taller than its panel is kept, which is the distance
            // it can scroll.
            m_backgroundHeight -= m_background.height;
	    }

        // 마지막 층의 MarkerImg가 topCover의 bottomOfFinalMarkerImage에 딱 맞게 오도록 설정
        float topCoverY = m_selectedTower.Height + (m_topCoverHeight / 2);
        Vector3 topCoverPos = Vector3.zero;
        topCoverPos = m_topCover.transform.localPosition;
        topCoverPos.y = topCoverY;
        m_topCover.transform.localPosition = topCoverPos;

        m_bgRateOffset = m_scrollView.panel.clipOffset;
        // Scrolling the panel up to the cover moves the background by its full scrollable height.
        // For example, 600 extra height and a cover at 1200 give a rate of 0.5.
        m_bgRateOffset.y = m_backgroundHeight / topCoverY;

        // Stopping by name and then starting again keeps a single copy of the coroutine running.
        StopCoroutine("UpdatePositionBackground");
        StartCoroutine("UpdatePositionBackground");
    }

    /// <summary>
    /// 선택된 타워 프리팹 생성
    /// </summary>
    private void CreateTower()
    {
        // The tower being replaced is remembered here so the left and right handlers can animate
        // it out.
        m_prevSelectedTower = m_selectedTower;

        string prefabName = string.Empty;
        switch ((InfiniteTowerProperty)SelectedTowerID)
        {
            case InfiniteTowerProperty.Light:
                prefabName = "Tower_White";
                break;
            case InfiniteTowerProperty.Dark:
                prefabName = "Tower_Dark";
                break;
            case InfiniteTowerProperty.Natural:
                prefabName = "Tower_Green";
                break;
            case InfiniteTowerProperty.Creative:
                prefabName = "Tower_Blue";
                break;
            case InfiniteTowerProperty.Destructive:
                prefabName = "Tower_Red";
                break;
            // An unknown ID falls back to the white tower and resets the selection to match.
            default:
                prefabName = "Tower_White";
                SelectedTowerID = (int)InfiniteTowerProperty.Light;
                break;
        }

		GameObject myGO = Util.InstPrefab(prefabName, "ui/prefabs/Lobby/Renderer/");
        if (myGO != null)
        {
			Util.AttachToParent(myGO.transform, m_scrollView.transform);
            m_selectedTower = myGO.GetComponent<ItemInfiniteTower>();
            // The selected tower ID indexes m_towerClearFloor directly, so an ID of 6 or more
            // would be out of range.
            m_selectedTower.Set((InfiniteTowerProperty)SelectedTowerID, m_towerClearFloor[SelectedTowerID]);
            UpdateBackground();
        }
    }

    /// <summary>
    /// 버튼 활성화 설정
    /// </summary>
    /// <param name="isStartBtnEnable">출전하기 버튼 활성화 여부</param>
    /// <param name="isOtherBtnEnable">좌우 이동 버튼 활성화 여부</param>
    private void UpdateButtonEnable(bool isStartBtnEnable, bool isOtherBtnEnable)
    {
        m_startButton.isEnabled = isStartBtnEnable;
        m_rightButton.isEnabled = isOtherBtnEnable;
        m_leftButton.isEnabled = isOtherBtnEnable;

        // The back key is blocked whenever the movement buttons are disabled, so the page cannot
        // be left mid-transition.
        App.Instance.m_isBlockedEscapeKey = !isOtherBtnEnable;
    }

	/// <summary>
	/// 현재 컨텐츠의 필요 팀 전투력 세팅
	/// </summary>
	private void SetRecommendTeamPower()
	{
		App.Instance.m_currentRecommendTeamPower = Util.GetRecommendTeamPower(App.Instance.GameMode);
	}

    /// <summary>
    /// 스태미나 탭을 연다
    /// </summary>
    public void OpenShopStaminaTab()
    {
        Util.OpenShopPage(SHOP_MENU.PRODUCT);
    }
    #endregion
}
