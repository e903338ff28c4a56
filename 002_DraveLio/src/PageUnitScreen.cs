/*
 * Runs a unit management screen: a filtered, sorted grid of the player's units beside one of four
 * detail views (info, detail, promotion, equipment) or a sell panel, all switched through
 * SubViewChange. UpdateScreenModeUnitList picks units from App.Instance.m_gameUnitList by job tab
 * and list mode, then UpdateUnitList sorts them, rebuilds the grid and mirrors its items in
 * m_unitGridItems, which selection, lock, check-mark and sell code search by UUID. The last job
 * filter and sort option are remembered across calls and shows. Selling marks units into a UUID
 * list, sends one request every half second, and counts success and failure replies until all are
 * answered, then removes sold units and rebuilds the list.
 */
#define ENABLE_DEBUG_LOG

using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using HelperExtensions;


public class PageUnitScreen : UIBasePage
{
	
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance returns null whenever no live screen
    /// exists.
    /// </summary>
    private static PageUnitScreen m_this;

    /// <summary>
    /// Holds whichever of the four view objects or m_sellObject is showing; SubViewChange compares
    /// against it to decide whether to switch and whether the equipment view is being left.
    /// </summary>
    private GameObject m_curSubView;
    private CardData m_selectedCardData;
    private bool m_isSelectedUnitDeployDefenceTeam;
    private SoulJob m_prevSoulJob;
    private UNIT_LIST_MODE m_unitListMode;
    private UNIT_ALIGNMENT_OPTION m_prevAlignmentOption;
    /// <summary>
    /// Position of the selected unit in m_unitGridItems, found by UUID in SetSelectedUnit;
    /// ChangeUnit steps from it to a neighbouring item.
    /// </summary>
    private int m_selectedUnitGridItemIndex;
    /// <summary>
    /// Kept in the same order as the grid's items, and cleared and refilled together with the grid
    /// in UpdateUnitList.
    /// </summary>
    private List<ItemUnitScreen> m_unitGridItems = new List<ItemUnitScreen>();

    /// <summary>
    /// When set before the screen shows, OnShow clears it and opens the equipment view in place of
    /// the remembered view.
    /// </summary>
    public bool m_isReservedChangeEquipmentView = false;


    public PageTopInfo m_topInfo;
    public UIToggle[] m_tabs;
    public GameObject m_newEquipment;
    public GameObject m_unitList;
    public GameObject m_unitGridPanel;
    public UILabel m_curUnitCount;
    public UILabel m_curUnitCountMax;
    public UIButton m_buyUnitSlot;
    public UIToggle[] m_jobTabs;
    public UIToggle m_alignOptionButton;
    public UISprite m_alignOptionMenu;
    public UILabel m_alignOptionName;
    public UILabel m_unitName;
    public UISprite m_type;
    public UILabel m_typeName;
    public GameObject m_unitLockSprite;
    public UIButton m_promotionButton;
    public UnitInfomationView m_unitInfoView;
    public UnitDetailInfoView m_unitDetailInfoView;
    public UnitPromotionView m_unitPromotionView;
    public UnitEquipmentView m_unitEquipmentView;

    // Sell mode
    private List<string> m_sellUnitUUIDList = new List<string>();
    /// <summary>
    /// UUIDs whose sale the server confirmed; only these are removed from the game unit list once
    /// every reply of a batch has arrived.
    /// </summary>
    private List<string> m_successSellUnitUUIDList = new List<string>();
    private bool m_isSellMode = false;
    /// <summary>
    /// True from the start of SequentialSellUnits until the reply count matches the number of
    /// requested sales; it blocks a second batch and keeps WaitSequentialSellUnits polling.
    /// </summary>
    private bool m_isSellingUnits = false;
    private long m_soldGold = 0;
    private int m_soldArcaneStone = 0;
    /// <summary>
    /// Success and failure counts of the current batch; their sum compared with
    /// m_sellUnitUUIDList.Count decides when the batch is done, and both return to zero after it.
    /// </summary>
    private int m_totalSellCount = 0;
    private int m_failSellCount = 0;
    /// <summary>
    /// Running totals of the marked units' sale value, kept in step by SelectSellUnit adding or
    /// subtracting each unit's share.
    /// </summary>
    private int m_totalSellGold = 0;
    private int m_totalSellArcaneStone = 0;
    public UILabel m_sellModeLabel;
    public GameObject m_sellObject;
    public UILabel m_sellUnitCount;
    public UILabel m_sellUnitGold;
    public UILabel m_sellUnitArcaneStone;
    /// <summary>
    /// Mutually exclusive "rating or below" toggles; indexes 0 to 3 select ratings 1 to 4 through
    /// the matching OnClickRatingBelow handler.
    /// </summary>
    public UIToggle[] m_ratingBelowButtons;

    public static PageUnitScreen Instance
    {
        get { return m_this; }
    }

    public CardData SelectedUnit
    {
        get { return m_selectedCardData; }
    }

    public UNIT_LIST_MODE UnitListMode
    {
        get { return m_unitListMode; }
    }

    public bool IsSellMode
    {
        get { return m_isSellMode; }
    }
	
    /// <summary>
    /// Starts with every job shown and level sorting, then selects the info view; m_curSubView is
    /// still null at this point, so SubViewChange performs the full switch.
    /// </summary>
    void Awake()
    {
        m_this = this;

        m_prevSoulJob = SoulJob.TOTAL;
        m_prevAlignmentOption = UNIT_ALIGNMENT_OPTION.Level;
        m_selectedCardData = null;
        m_selectedUnitGridItemIndex = 0;

        SubViewChange(m_unitInfoView.gameObject);
    }

    void OnDestroy()
    {
        m_this = null;
    }

    public override void OnShow()
    {
        base.OnShow();

        // IsClickedShortCut true means the equipment view's shortcut caused this show; then
        // nothing is reset or rebuilt and the flag is only cleared at the end.
        if (m_unitEquipmentView.IsClickedShortCut == false)
        {
            m_unitListMode = UNIT_LIST_MODE.DEFAULT;

            // The slot purchase button stays enabled only while the current slot limit is below
            // the cap the VIP table gives for the player's VIP level.
            m_buyUnitSlot.isEnabled = (App.Instance.m_userData.m_unitLimitCount < DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.UnitSlot_limit, App.Instance.m_userData.m_vipData.VipLevel)) ? true : false;

            m_topInfo.SetMenuName("부대");
            m_sellModeLabel.text = LocalizationManager.Instance.GetString("UI_hero_sell_01");

            // 장비화면으로 부터 재진입일 경우 Do Nothing
            if (m_curSubView != m_unitEquipmentView.gameObject)
            {
                // The remembered job and sort with isIgnoreOverlap true force a full rebuild, and
                // isAutoSelect true selects the first grid item; cancelling sell mode afterwards
                // also selects the first item and drops any sale marks.
                UpdateScreenModeUnitList(m_unitListMode, m_prevSoulJob, m_prevAlignmentOption, true, true);
                UpdateNewEquipment();
                OnClickCancelSellMode();
            }

            // Started on each normal show; OnHide's StopAllCoroutines ends it if it is still
            // polling.
            StartCoroutine(DailyMissionCheck());

            // A reserved equipment request wins over the remembered view; otherwise SubViewChange
            // with the current view refreshes that view for the selected unit without switching.
            if (m_isReservedChangeEquipmentView)
            {
                m_isReservedChangeEquipmentView = false;
                OnClickEquipmentView();
            }
            else
            {
                SubViewChange(m_curSubView);
            }
        }
        
        // Cleared on every show, so a shortcut suppresses only one reset.
        m_unitEquipmentView.IsClickedShortCut = false;
    }

    public override void OnHide()
    {
        base.OnHide();
        
        // The grid is cleared here only when the equipment view is not showing, which matches
        // OnShow skipping the rebuild on return from that view, so the list survives the round
        // trip.
        if (m_unitEquipmentView.IsClickedShortCut == false)
        {
            // "장비 선택"에서는 이미 OnHide()에서 Clear해준다.
            if (m_curSubView != m_unitEquipmentView.gameObject)
            {
                GridManager gridManager = m_unitGridPanel.GetComponentInChildren<GridManager>();
                if (gridManager == null)
                {
                    Debug.LogError("PageUnitScreen::OnAfterShow() - gridManager가 null입니다");
                    return;
                }

                // OnShow에서 Clear()를 어느정도의 텀을 두고 호출 해주어야 반영이 된다.
                // 하지만 정렬 툴팁이 Clear()가 호출되고 좀 지나서 튜토리얼이 시작하므로 반영이 되질 않는다.
                // 그래서 OnShow에서 Clear()를 수행하지 않고 OnHidne에서 Clear()를 수행하도록 바꾼다.
                var gridItems = gridManager.ITEMS;
                var count = gridItems.Count;
                for (var i = 0; i < count; i++)
                {
                    var item = gridItems[i].GetComponent<ItemUnitScreen>();
                    if (item != null)
                    {
                        // Marking each shown unit as no longer new before the grid is cleared
                        // means new-arrival markers appear only until the screen is left once.
                        item.CardData.m_isNewArrival = false;
                    }
                }

                gridManager.Clear(false);
            }

            m_unitInfoView.Clear();

            // Stopping by name works because UpdateUnitList starts RepositionUnitList with its
            // string name.
            StopCoroutine("RepositionUnitList");
        }

        Lobby.Instance.ResetUnitAniViewport();

        // Also stops RepositionUnitList, DailyMissionCheck, ActiveToggle and any sell or
        // mode-change coroutine, on both the normal and shortcut paths.
        StopAllCoroutines();
    }

    public override void OnEscape()
    {
        OnClickClose();
    }

    /// <summary>
    /// Updates the header for the unit and finds its grid index by UUID; if the unit is not in the
    /// grid, the previous index stays.
    /// </summary>
    public void SetSelectedUnit(CardData cardData, bool isDeployDefenceTeam = false)
    {
        m_selectedCardData = cardData;
        m_isSelectedUnitDeployDefenceTeam = isDeployDefenceTeam;
        
        m_unitName.text = DB.GetString(DF.TABLE.DB_soul_base, DF.DB_soul_base.npcname, cardData.BaseID);
        m_unitLockSprite.SetActive(cardData.IsUnitSafeLocked);
        m_type.spriteName = Util.GetTypeSpriteName(cardData.BaseID);
        m_typeName.text = Util.GetJobString(cardData.BaseID);
        // Promotion is offered only below promotion rating 3; OnClickUnitPromotionView checks the
        // same bound and shows a message at 3 or above.
        m_promotionButton.isEnabled = (cardData.PromotionRating < 3);

		var unitItemsCount = m_unitGridItems.Count;
        for (var i = 0; i < unitItemsCount; i++)
        {
            if (m_unitGridItems[i].CardData.UUID == cardData.UUID)
            {
                m_selectedUnitGridItemIndex = i;
                break;
            }
        }

        // Enhance ing
        if (sgs_PanelManager.IsShowedPanel("UnitEnhanceFood", "UnitEnhanceFood") == true)
        {
            // While the enhance-food panel is open, a unit already at its level limit cannot take
            // more food, so the panel is closed with a message and the current view refreshed;
            // otherwise the panel is retargeted to the new unit and the sub view is left alone.
            if (m_selectedCardData.Level == m_selectedCardData.LimitLevel)
            {
                PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_enhance_03", true);
                sgs_PanelManager.HideScreen("UnitEnhanceFood", "UnitEnhanceFood", false, false, false);
                SubViewChange(m_curSubView);
            }
            else
            {
                m_unitInfoView.m_pageUnitEnhanceFood.Set(cardData, isDeployDefenceTeam, true);
            }
        }
        // Enhance를 보고 있는 상태가 아님
        else
        {
            SubViewChange(m_curSubView);
        }
    }

    /// <summary>
    /// After a slot purchase, refreshes the max and current count labels and re-evaluates the VIP
    /// cap, then shows a confirmation whose OK button closes the Slotbuy screen through
    /// OnClickConfirmBuyUnitSlot.
    /// </summary>
    public void SuccessBuyUnitSlot()
    {
        PageUnitSlotBuy pageUnitSlotBuy = Util.GetPanelComponent<PageUnitSlotBuy>("Slotbuy");
        if (pageUnitSlotBuy != null)
        {
            pageUnitSlotBuy.IsProgressiveBuySlot = false;
        }

        m_curUnitCountMax.text = App.Instance.m_userData.m_unitLimitCount.ToString();
        SetCurrentUnitCount(App.Instance.m_gameUnitList.Count);
        m_buyUnitSlot.isEnabled = (App.Instance.m_userData.m_unitLimitCount < DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.UnitSlot_limit, App.Instance.m_userData.m_vipData.VipLevel)) ? true : false;

        Util.ShowOkDialog("SYS_message_unitslotbuy_01", new EventDelegate.Callback(this.OnClickConfirmBuyUnitSlot), true);
        SoundManager.PlaySFX(Util.LoadAudioClip("buy_diamond01", "Sounds/UISound", false), false, 0.0f, float.MaxValue, float.MaxValue, Vector3.zero, null, SoundDuckingSetting.DoNotDuck, 0.0f);
    }

    public void UpdateScrollPos()
    {
        // Reapplies the scroll view's position without resetting it, unlike the ResetPosition call
        // in UpdateUnitList.
        var scrollView = m_unitGridPanel.GetComponent<UIScrollView>();
        if (scrollView != null)
        {
            scrollView.UpdatePosition();
        }
    }

    public void BuyGold()
    {
        Util.OpenShopPage(SHOP_MENU.GOLD);
    }

    public void BuyJewel()
    {
        Util.OpenShopPage(SHOP_MENU.GEM);
    }

    /// <summary>
    /// Serves as the cancel callback of the jewel prompt in OnClickBuySlot, bringing back the
    /// character hidden before the prompt; it acts only in default list mode and shows the model
    /// only while the info view is current.
    /// </summary>
    public void ActiveUnitAnimation()
    {
        if (m_unitListMode == UNIT_LIST_MODE.DEFAULT)
        {
            m_unitInfoView.SetVisibleCharacter(m_curSubView == m_unitInfoView.gameObject ? true : false);
        }
    }

	public void SetUnitListActive(bool isActive)
    {
        m_unitList.SetActive(isActive);
    }

    private void SubViewChange(GameObject activeObject)
    {
        // The switch and cleanup run only when the view changes; the fill step below runs on every
        // call, so passing the current view re-sets it with the selected unit.
        if (m_curSubView != activeObject)
        {
            // Leaving the equipment view resyncs the grid toggles, and if the new-equipment marker
            // is lit, marks every equipment item as seen and hides the marker.
            if (m_curSubView == m_unitEquipmentView.gameObject)
            {
                UpdateUnitSelectState();

                if (m_newEquipment.activeSelf == true)
                {
                    var equipmentList = App.Instance.m_equipmentList.Values.ToList();
                    var equipmentListCount = equipmentList.Count;

                    for (var i = 0; i < equipmentListCount; i++)
                    {
                        equipmentList[i].m_isNewArrival = false;
                    }

                    m_newEquipment.SetActive(false);
                }
            }

            m_curSubView = activeObject;

            if (m_selectedCardData != null)
            {
                // The character model is toggled only when a unit is selected, and is visible only
                // on the info view.
                m_unitInfoView.SetVisibleCharacter(activeObject == m_unitInfoView.gameObject ? true : false);    
            }

            // At most one of the four views and the sell panel stays active; m_sellObject is
            // active only when it is the target.
            m_unitInfoView.gameObject.SetActive(activeObject == m_unitInfoView.gameObject);
            m_unitDetailInfoView.gameObject.SetActive(activeObject == m_unitDetailInfoView.gameObject);
            m_unitPromotionView.gameObject.SetActive(activeObject == m_unitPromotionView.gameObject);
            m_unitEquipmentView.gameObject.SetActive(activeObject == m_unitEquipmentView.gameObject);
            
            m_sellObject.gameObject.SetActive(activeObject == m_sellObject);
        }

        // The chain fills whichever view is active; the equipment view hides the unit list and the
        // others show it. With the sell panel active no branch matches and only the tab coroutine
        // runs.
        if (m_unitInfoView.gameObject.activeInHierarchy == true)
        {
            SetUnitListActive(true);
            m_unitInfoView.Set(m_selectedCardData, m_isSelectedUnitDeployDefenceTeam);
        }     
        else if (m_unitDetailInfoView.gameObject.activeInHierarchy == true)
        {
            SetUnitListActive(true);
            m_unitDetailInfoView.Set(m_selectedCardData);
        }
        else if (m_unitPromotionView.gameObject.activeInHierarchy == true)
        {
            SetUnitListActive(true);
            m_unitPromotionView.SetPromotionTarget(m_selectedCardData, m_isSelectedUnitDeployDefenceTeam);
        }
        else if (m_unitEquipmentView.gameObject.activeInHierarchy == true)
        {
            SetUnitListActive(false);
            m_unitEquipmentView.Set(m_selectedCardData);
        }

        StartCoroutine(ActiveToggle());
    }

    private IEnumerator ActiveToggle()
    {
        // Runs at the end of the frame after the switch and lights tab 0, 1 or 2 for the info,
        // detail or promotion view; the equipment view and the sell panel light no tab.
        yield return new WaitForEndOfFrame();

        if (m_unitInfoView.gameObject.activeInHierarchy == true)
        {
            m_tabs[0].value = true;
        }
        else if (m_unitDetailInfoView.gameObject.activeInHierarchy == true)
        {
            m_tabs[1].value = true;
        }
        else if (m_unitPromotionView.gameObject.activeInHierarchy == true)
        {
            m_tabs[2].value = true;
        }
    }

    private IEnumerator DailyMissionCheck()
    {
        // Polls every 0.1 seconds while the app's daily-mission scene type is anything but NONE,
        // then ends; nothing follows the wait.
        while (App.Instance.m_dailyMissionSceneType != SCENECHANGE_ADDTYPE.NONE)
        {
            yield return new WaitForSeconds(0.1f);
        }
    }

    private void SetCurrentUnitCount(int count)
    {
        m_curUnitCount.text = count.ToString();
        // The count turns red only once it exceeds the slot limit, e.g. 52 units with a limit of
        // 50; 50 of 50 stays white.
        if (count > App.Instance.m_userData.m_unitLimitCount)
        {
            m_curUnitCount.color = Color.red;
        }
        else
        {
            m_curUnitCount.color = Color.white;
        }
    }

    public void UpdateNewEquipment()
    {
        // Starts hidden and lights the marker as soon as one equipment item has m_isNewArrival
        // set, stopping the scan there.
        m_newEquipment.SetActive(false);

        var equipmentList = App.Instance.m_equipmentList.Values.ToList();
        var equipmentListCount = equipmentList.Count;

        for (var i = 0; i < equipmentListCount; i++)
        {
            if (equipmentList[i].m_isNewArrival == true)
            {
                m_newEquipment.SetActive(true);
                break;
            }
        }
    }

    /// <summary>
    /// Turns on only the grid item whose UUID matches the selected unit and turns off all others;
    /// it reads m_selectedCardData.UUID, so a unit must be selected.
    /// </summary>
    public void UpdateUnitSelectState()
    {
		var unitGridItemsCount = m_unitGridItems.Count;
        for (var i = 0; i < unitGridItemsCount; i++)
        {
            m_unitGridItems[i].SetToggleValue(m_unitGridItems[i].CardData.UUID == m_selectedCardData.UUID);
        }
    }

    /// <summary>
    /// Steps to the next or previous grid item with wraparound and calls SelectItem on it; while
    /// the enhance-food page exists, units at their level limit are passed over. With 4 items,
    /// index 2 selected and moving forward, the scan starts at 3; if 3 is maxed the wrap continues
    /// at 0, then 1, then 2, where the selected item itself is checked before the loop logs and
    /// stops.
    /// </summary>
    public void ChangeUnit(bool isNextUnit)
    {
        var unitGridItemsCount = m_unitGridItems.Count;
        if (unitGridItemsCount == 0)
        {
            return;
        }

        if (isNextUnit)
        {
            var startIndex = m_selectedUnitGridItemIndex + 1;
            // Stepping past the last item wraps to the first.
            if (startIndex == unitGridItemsCount)
            {
                startIndex = 0;
            }

            for (var i = startIndex; i < unitGridItemsCount; i++)
            {
                if (m_unitInfoView.m_pageUnitEnhanceFood != null)
                {
                    var cardData = m_unitGridItems[i].CardData;
                    if (cardData.Level < cardData.LimitLevel)
                    {
                        m_unitGridItems[i].SelectItem();
                        break;
                    }
                }
                else
                {
                    m_unitGridItems[i].SelectItem();
                    break;
                }

                if (i == m_selectedUnitGridItemIndex)
                {
                    Debug.LogError("모든 영웅이 만렙임");
                    break;
                }

                // Setting i to -1 makes the loop's increment continue at index 0.
                if (i + 1 == unitGridItemsCount)
                {
                    i = -1;
                }
            }
        }
        else
        {
            var startIndex = m_selectedUnitGridItemIndex - 1;
            if (startIndex < 0)
            {
                // Stepping before the first item wraps to the last.
                startIndex = unitGridItemsCount - 1;
            }

            for (var i = startIndex; i >= 0; i--)
            {
                if (m_unitInfoView.m_pageUnitEnhanceFood != null)
                {
                    var cardData = m_unitGridItems[i].CardData;
                    if (cardData.Level < cardData.LimitLevel)
                    {
                        m_unitGridItems[i].SelectItem();
                        break;
                    }
                }
                else
                {
                    m_unitGridItems[i].SelectItem();
                    break;
                }

                if (i == m_selectedUnitGridItemIndex)
                {
                    Debug.LogError("모든 영웅이 만렙임");
                    break;
                }

                if (i - 1 < 0)
                {
                    // Setting i to the count makes the loop's decrement continue at the last
                    // index.
                    i = unitGridItemsCount;
                }
            }
        }
    }

    /// <summary>
    /// Reply to the lock toggle request: applied only when it concerns the selected unit, updating
    /// the header sprite, the card data and the grid item before showing the lock or unlock
    /// message.
    /// </summary>
    public void SuccessUnitSafeLock(string lockedUnitUUID, bool isLock)
    {
        if (m_selectedCardData.UUID != lockedUnitUUID)
        {
            Debug.LogError("현재 선택 영웅과 잠금된 유닛이 다릅니다 - CurrentUUID : " + m_selectedCardData.UUID + " / uuid : " + lockedUnitUUID);
            return;
        }

        m_unitLockSprite.SetActive(isLock);
        m_selectedCardData.IsUnitSafeLocked = isLock;
        UpdateSafeLock(m_selectedCardData.UUID, isLock);
        PopupManager.Instance.InstSimpleMessagePopup(isLock ? "SYS_hero_lock_04" : "SYS_hero_lock_03", true);
    }

	/// <summary>
	/// SoulJob.MAX and UNIT_ALIGNMENT_OPTION.TotalCount act as "keep the remembered value"; any
	/// other value becomes the new remembered one. The default list mode lists every matching unit,
	/// while the material modes list only units usable with the selected unit.
	/// </summary>
	public void UpdateScreenModeUnitList(UNIT_LIST_MODE unitListMode = UNIT_LIST_MODE.DEFAULT, SoulJob soulJob = SoulJob.MAX, UNIT_ALIGNMENT_OPTION alignOption = UNIT_ALIGNMENT_OPTION.TotalCount, bool isIgnoreOverlap = true, bool isAutoSelect = false)
    {
        if (m_unitListMode != unitListMode)
        {
            m_unitListMode = unitListMode;
        }

        if (m_selectedCardData != null && m_isSellMode == false && m_curSubView != m_unitEquipmentView.gameObject)
        {
            // The model shows only on the info view in default mode; in sell mode or the equipment
            // view its visibility is left untouched.
            m_unitInfoView.SetVisibleCharacter((m_curSubView == m_unitInfoView.gameObject) && (unitListMode == UNIT_LIST_MODE.DEFAULT));
        }

        // With isIgnoreOverlap false, a repeat of the same job and sort only refreshes the sort
        // label and keeps the grid; tab and sort handlers pass false, so clicking the current
        // choice again skips the rebuild.
        if (isIgnoreOverlap == false && m_prevSoulJob == soulJob && m_prevAlignmentOption == alignOption)
        {
            m_alignOptionName.text = Util.GetAlignmentOptionName(m_prevAlignmentOption);
            return;
        }

        if (soulJob == SoulJob.MAX)
        {
            soulJob = m_prevSoulJob;
        }
        else
        {
            m_prevSoulJob = soulJob;
        }

        if (alignOption == UNIT_ALIGNMENT_OPTION.TotalCount)
        {
            alignOption = m_prevAlignmentOption;
        }
        else
        {
            m_prevAlignmentOption = alignOption;
        }

        m_alignOptionName.text = Util.GetAlignmentOptionName(alignOption);

        var units = new List<KeyValuePair<bool, CardData>>();
        var gameUnitList = App.Instance.m_gameUnitList.Values.ToList();
        var gameUnitListCount = gameUnitList.Count;

        for (var i = 0; i < gameUnitListCount; i++)
        {
            var cardData = gameUnitList[i];
            // The table stores jobs one higher than the SoulJob values, hence the -1; a stored 2
            // maps to the SoulJob with value 1.
            var job = (SoulJob)(DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.job, cardData.BaseID) - 1);

            // 조건에 맞지 않으면 생략한다.
            if (soulJob != SoulJob.TOTAL && soulJob != job && !(soulJob == SoulJob.SUPPORT && job == SoulJob.SUMMON))
            {
                // The TOTAL tab passes every unit, and the SUPPORT tab also passes SUMMON units;
                // any other mismatch is skipped.
                continue;
            }

            if (m_unitListMode == UNIT_LIST_MODE.DEFAULT)
            {
                // The key marks units already picked for sale, so their check marks survive a
                // rebuild.
                units.Add(new KeyValuePair<bool, CardData>(m_sellUnitUUIDList.Contains(cardData.UUID), cardData));
                continue;
            }

            // The material modes compare every candidate with the selected unit, so without one
            // nothing is listed.
            if (m_selectedCardData == null)
            {
                Debug.LogWarning("m_selectedCardData가 null 입니다.");
                continue;
            }

            switch (m_unitListMode)
            {
                case UNIT_LIST_MODE.EVOLUTION_MODE:
                {
                    // Evolution material must share the selected unit's evolution rating, be
                    // another unit, be unlocked and be off the defensive team; SUMMON units are
                    // excluded. The key marks units already chosen as material.
                    var unitJob = (SoulJob)(DF.TABLE.DB_soul_base.GetInt(DF.DB_soul_base.job, cardData.BaseID) - 1);

                    var selectedUnitRating = m_selectedCardData.EvolutionRating;
                    var targetUnitRating = cardData.EvolutionRating;

                    // 전직된 재료는 사용할 수 없다
                    if (unitJob != SoulJob.SUMMON && selectedUnitRating == targetUnitRating
                        && cardData != m_selectedCardData
                        && cardData.IsLocked == false && App.Instance.IsDefensiveTeamUnit(cardData.UUID) == false)
                    {
                        var isSelected = false;

                        if (m_unitInfoView.m_pageUnitEvolution.IsMaterial(cardData) == true)
                        {
                            isSelected = true;
                        }

                        units.Add(new KeyValuePair<bool, CardData>(isSelected, cardData));
                    }
                    break;
                }

                case UNIT_LIST_MODE.ENHANCE_MODE:
                {
                    // Enhance material must be another unit, unlocked and off the defensive team;
                    // the two checks below can still drop it.
                    if (cardData != m_selectedCardData && cardData.IsLocked == false && App.Instance.IsDefensiveTeamUnit(cardData.UUID) == false)
                    {
                        var isSelected = false;

                        if (m_unitInfoView.m_pageUnitEnhance.IsMaterial(cardData) == true)
                        {
                            isSelected = true;
                        }

                        bool addMaterial = true;

                        // Once the selected unit's exp reaches m_expLimit, only units of its own
                        // BaseID, or of BaseID 6160, remain usable.
                        if (m_selectedCardData.Exp >= m_selectedCardData.m_expLimit && cardData.BaseID != m_selectedCardData.BaseID && cardData.BaseID != 6160)
                        {
                            addMaterial = false;
                        }

                        var materialJob = (SoulJob)(DF.TABLE.DB_soul_base.GetInt(DF.DB_soul_base.job, cardData.BaseID) - 1);

                        // Non-SUMMON units of a higher evolution rating than the selected unit are
                        // dropped; SUMMON units pass whatever their rating.
                        if (materialJob != SoulJob.SUMMON && cardData.EvolutionRating > m_selectedCardData.EvolutionRating)
                        {
                            addMaterial = false;
                        }

                        if (addMaterial == true)
                        {
                            units.Add(new KeyValuePair<bool, CardData>(isSelected, cardData));
                        }
                    }
                    break;
                }

                case UNIT_LIST_MODE.SKILL_COMBINE_MODE:
                {
                    // The raw table job values are compared directly, so only units sharing the
                    // selected unit's job, other than itself, unlocked and off the defensive team,
                    // are listed.
                    var selJob = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.job, m_selectedCardData.BaseID);
                    var unitJob = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.job, cardData.BaseID);
                    
                    if (unitJob == selJob && cardData != m_selectedCardData
                        && cardData.IsLocked == false && App.Instance.IsDefensiveTeamUnit(cardData.UUID) == false)
                    {
                        var isSelected = false;

                        if (m_unitInfoView.m_pageUnitSkillCombine.IsMaterial(cardData) == true)
                        {
                            isSelected = true;
                        }

                        units.Add(new KeyValuePair<bool, CardData>(isSelected, cardData));
                    }
                    break;
                }
            }
        }

        // The tab is indexed by the SoulJob value, so m_jobTabs needs an entry for every value
        // used here, TOTAL included.
        m_jobTabs[(int)soulJob].value = true;

        UpdateUnitList(units, alignOption, isAutoSelect);
    }

    

    private void UpdateUnitList(List<KeyValuePair<bool, CardData>> collectedUnits, UNIT_ALIGNMENT_OPTION alignOption, bool isAutoSelect)
    {
        var gridManager = m_unitGridPanel.GetComponentInChildren<GridManager>();
        if (gridManager == null)
        {
            Debug.LogError("gridManager가 null입니다");
            return;
        }

        // The repositioning loop is stopped before clearing and restarted after refilling, so it
        // never repositions a half-built grid.
        StopCoroutine("RepositionUnitList");

        gridManager.Clear(false);
        m_unitGridItems.Clear();

        m_curUnitCountMax.text = App.Instance.m_userData.m_unitLimitCount.ToString();
        // The count shows all owned units, not only those passing the filter.
        SetCurrentUnitCount(App.Instance.m_gameUnitList.Count);

        if (collectedUnits.Count > 0)
        {
            // 유닛 정렬이 디폴트일 때 강제로 마왕 DNA를 0번 인덱스로 설정한다.
            bool isPlayingTutorial = App.Instance.m_userData.IsPlayingTutorial();

            // 정렬
            collectedUnits.Sort((cmp1, cmp2) =>
            {
                var cardData1 = cmp1.Value;
                var cardData2 = cmp2.Value;

                var property1 = DF.TABLE.DB_soul_base.GetInt(DF.DB_soul_base.property, cardData1.BaseID);
                var property2 = DF.TABLE.DB_soul_base.GetInt(DF.DB_soul_base.property, cardData2.BaseID);

                var num = 0;

                switch (alignOption)
                {
                    case UNIT_ALIGNMENT_OPTION.Level:
                    {
                        // Each option compares one stat of the two units; num is 0 when the option
                        // has no case, leaving only the BaseID and property tiebreaks.
                        num = cardData1.Level.CompareTo(cardData2.Level);
                        break;
                    }

                    case UNIT_ALIGNMENT_OPTION.Rating:
                    {
                        num = cardData1.EvolutionRating.CompareTo(cardData2.EvolutionRating);
                        break;
                    }

                    case UNIT_ALIGNMENT_OPTION.PhysicalAttack:
                    {
                        // Units of the other attack type count as 0, so they sort after physical
                        // attackers with positive attack; MagicalAttack below mirrors this.
                        var attack1 = cardData1.IsPhysicalAttackType() ? cardData1.GetTotalStat(CardData.Status.Attack) : 0;
                        var attack2 = cardData2.IsPhysicalAttackType() ? cardData2.GetTotalStat(CardData.Status.Attack) : 0;
                        num = attack1.CompareTo(attack2);
                        break;
                    }

                    case UNIT_ALIGNMENT_OPTION.MagicalAttack:
                    {
                        var attack1 = cardData1.IsPhysicalAttackType() ? 0 : cardData1.GetTotalStat(CardData.Status.Attack);
                        var attack2 = cardData2.IsPhysicalAttackType() ? 0 : cardData2.GetTotalStat(CardData.Status.Attack);
                        num = attack1.CompareTo(attack2);
                        break;
                    }

                    case UNIT_ALIGNMENT_OPTION.PhysicalDefence:
                    {
                        num = cardData1.GetTotalStat(CardData.Status.PhysicalDefence).CompareTo(cardData2.GetTotalStat(CardData.Status.PhysicalDefence));
                        break;
                    }

                    case UNIT_ALIGNMENT_OPTION.MagicalDefence:
                    {
                        num = cardData1.GetTotalStat(CardData.Status.MagicalDefence).CompareTo(cardData2.GetTotalStat(CardData.Status.MagicalDefence));
                        break;
                    }

                    case UNIT_ALIGNMENT_OPTION.Health:
                    {
                        num = cardData1.GetTotalStat(CardData.Status.MaxHealth).CompareTo(cardData2.GetTotalStat(CardData.Status.MaxHealth));
                        break;
                    }

                    case UNIT_ALIGNMENT_OPTION.UnitPower:
                    {
                        num = cardData1.GetUnitPower().CompareTo(cardData2.GetUnitPower());
                        break;
                    }
                }

                // The weights keep the stat comparison ahead of BaseID, and BaseID ahead of
                // property, when each comparison gives -1, 0 or 1. Example: Level 10 against Level
                // 5 gives +100, BaseID 200 against 100 gives -10, equal property gives 0; 90 is
                // positive, so the level-10 unit comes first.
                var result = num * 100 + 10 * (cardData2.BaseID).CompareTo(cardData1.BaseID) + property2.CompareTo(property1);

                // NOTE: 튜토리얼 중일 경우 최초 sortType이 DEFAULT라면 강제로 마왕 DNA를 1순위로 보여준다.
                if(isPlayingTutorial)
                {
                    // A bool compares true above false, so during the tutorial a unit with
                    // IsMainUnitLocked set gains 1000 and outranks any stat difference, landing at
                    // the front.
                    result += 1000 * cardData1.IsMainUnitLocked.CompareTo(cardData2.IsMainUnitLocked);   
                }

                // A positive result puts the first unit earlier, giving descending stats,
                // ascending BaseID and ascending property.
                if (result > 0)
                    return -1;
                if (result < 0)
                    return 1;
                return 0;
            });

            // 그리드에 추가, 선택을 설정한다
            var index = 0;
            var collectedUnitsCount = collectedUnits.Count;
            for (var i = 0; i < collectedUnitsCount; i++)
            {
                // index++ passes 0 for the first item but the name uses the incremented value, so
                // grid index 0 gets the name built from 1.
                var unitItem = gridManager.Add(index++).GetComponent<ItemUnitScreen>();
                unitItem.Set(collectedUnits[i].Value, App.Instance.IsDefensiveTeamUnit(collectedUnits[i].Value.UUID));
                unitItem.SetCheckMarkEnable(collectedUnits[i].Key);

                unitItem.name = Util.GetGridItemName("unit_screen_item", index);
                m_unitGridItems.Add(unitItem);
            }
        }

        // Started by name so the StopCoroutine("RepositionUnitList") calls can stop it.
        StartCoroutine("RepositionUnitList");

        var scrollView = m_unitGridPanel.GetComponent<UIScrollView>();
        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }

        if (m_isSellMode == false)
        {
            // Auto-selection is skipped in sell mode, where grid clicks mark units for sale
            // instead.
            if (isAutoSelect == true && gridManager.IsGridEmpty() == false)
            {
                gridManager.ITEMS[0].GetComponent<ItemUnitScreen>().SelectItem();
            }
        }

        UpdateUnitSelectState();
    }

    private IEnumerator RepositionUnitList()
    {
        // Runs until stopped by name or by StopAllCoroutines, repositioning the grid at the end of
        // every frame while the list is active and holds items.
        var gridManager = m_unitGridPanel.GetComponentInChildren<GridManager>();
        if (gridManager == null)
        {
            Debug.LogError("gridManager가 null입니다");
            yield break;
        }

        while (true)
        {
            yield return new WaitForEndOfFrame();

            if (m_unitList.activeSelf == true && gridManager.IsGridEmpty() == false)
            {
                gridManager.Reposition();
            }
        }
    }

    public void DisableCheckMark(string uuid)
    {
        // Clears the sale or material check mark of the first item with this UUID; a unit not in
        // the grid is ignored.
        var unitGridItemsCount = m_unitGridItems.Count;
        for (var i = 0; i < unitGridItemsCount; i++)
        {
            if (m_unitGridItems[i].CardData.UUID == uuid)
            {
                m_unitGridItems[i].SetCheckMarkEnable(false);
                break;
            }
        }
    }

    public void UpdateSafeLock(string uuid, bool isSafeLock)
    {
        // Updates the lock marker of the first item with this UUID; SuccessUnitSafeLock calls it
        // after the server confirms.
        var unitGridItemsCount = m_unitGridItems.Count;
        for (var i = 0; i < unitGridItemsCount; i++)
        {
            if (m_unitGridItems[i].CardData.UUID == uuid)
            {
                m_unitGridItems[i].SetSafeLocked(isSafeLock);
                break;
            }
        }
    }

    public void UpdateUnitData(CardData cardData, bool isDeployDefenceTeam)
    {
        // Refreshes the first grid item with this UUID from new card data; a unit not in the grid
        // is ignored and the sort order is not redone.
        var unitGridItemsCount = m_unitGridItems.Count;
        for (var i = 0; i < unitGridItemsCount; i++)
        {
            if (m_unitGridItems[i].CardData.UUID == cardData.UUID)
            {
                m_unitGridItems[i].Set(cardData, isDeployDefenceTeam);
                break;
            }
        }
    }

    public void OnClickAll()
    {
        // Tab handlers pass isIgnoreOverlap false, so clicking the current tab does not rebuild;
        // the remembered sort and current list mode are kept.
        UpdateScreenModeUnitList(m_unitListMode, SoulJob.TOTAL, m_prevAlignmentOption, false, false);
    }

    public void OnClickDefence()
    {
        UpdateScreenModeUnitList(m_unitListMode, SoulJob.DEFENCE, m_prevAlignmentOption, false, false);
    }

    public void OnClickMelee()
    {
        UpdateScreenModeUnitList(m_unitListMode, SoulJob.MELEE, m_prevAlignmentOption, false, false);
    }

    public void OnClickRange()
    {
        UpdateScreenModeUnitList(m_unitListMode, SoulJob.RANGE, m_prevAlignmentOption, false, false);
    }

    public void OnClickSupport()
    {
        UpdateScreenModeUnitList(m_unitListMode, SoulJob.SUPPORT, m_prevAlignmentOption, false, false);
    }

    public void OnClickMaterial()
    {
        // The material tab filters on SoulJob.SUMMON.
        UpdateScreenModeUnitList(m_unitListMode, SoulJob.SUMMON, m_prevAlignmentOption, false, false);
    }

    public void OnClickAlignmentLevel()
    {
        // Sort handlers keep the remembered job and current list mode, and like the tabs skip the
        // rebuild when nothing changed.
        UpdateScreenModeUnitList(m_unitListMode, m_prevSoulJob, UNIT_ALIGNMENT_OPTION.Level, false, false);
    }

    public void OnClickAlignmentRating()
    {
        UpdateScreenModeUnitList(m_unitListMode, m_prevSoulJob, UNIT_ALIGNMENT_OPTION.Rating, false, false);
    }

    public void OnClickAlignmentPhysicalAttack()
    {
        UpdateScreenModeUnitList(m_unitListMode, m_prevSoulJob, UNIT_ALIGNMENT_OPTION.PhysicalAttack, false, false);
    }

    public void OnClickAlignmentMagicalAttack()
    {
        UpdateScreenModeUnitList(m_unitListMode, m_prevSoulJob, UNIT_ALIGNMENT_OPTION.MagicalAttack, false, false);
    }

    public void OnClickAlignmentPhysicalDefence()
    {
        UpdateScreenModeUnitList(m_unitListMode, m_prevSoulJob, UNIT_ALIGNMENT_OPTION.PhysicalDefence, false, false);
    }

    public void OnClickAlignmentMagicalDefence()
    {
        UpdateScreenModeUnitList(m_unitListMode, m_prevSoulJob, UNIT_ALIGNMENT_OPTION.MagicalDefence, false, false);
    }

    public void OnClickAlignmentHealth()
    {
        UpdateScreenModeUnitList(m_unitListMode, m_prevSoulJob, UNIT_ALIGNMENT_OPTION.Health, false, false);
    }

    public void OnClickAlignmentUnitPower()
    {
        UpdateScreenModeUnitList(m_unitListMode, m_prevSoulJob, UNIT_ALIGNMENT_OPTION.UnitPower, false, false);
    }

    public void OnClickBuySlot()
    {
        // With integer division, a limit of 60 gives (60 - 50) / 5 + 1 = 3, the key used to read
        // the jewel cost from the cost table.
        var buyCount = (App.Instance.m_userData.m_unitLimitCount - 50) / 5 + 1;
        var needJewel = DB.GetInt(DF.TABLE.DB_contents_cost, DF.DB_contents_cost.unit_slot_buy_cost, buyCount);

        // The cap check comes first, then the jewel check; in every branch the unit model is
        // hidden before a popup or screen opens. Lacking jewels offers the gem shop, and
        // cancelling calls ActiveUnitAnimation.
        if (App.Instance.m_userData.m_unitLimitCount >= DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.UnitSlot_limit, App.Instance.m_userData.m_vipData.VipLevel))
        {
            m_unitInfoView.SetVisibleCharacter(false);
            PopupManager.Instance.InstSimpleMessagePopup("unit_soltSYS_slot_max_01_max", true);
        }
        else if (App.Instance.m_userData.Jewel < needJewel)
        {
            m_unitInfoView.SetVisibleCharacter(false);
            Util.ShowOkCancelDialog("SYS_dia_need_01", new EventDelegate.Callback(BuyJewel), new EventDelegate.Callback(ActiveUnitAnimation), true);
        }
        else
        {
            m_unitInfoView.SetVisibleCharacter(false);
            sgs_PanelManager.ShowScreen("Slotbuy", "Slotbuy", true, false, false, false, false);
        }
    }

    public void OnClickConfirmBuyUnitSlot()
    {
        // Passed as the OK callback of the purchase confirmation in SuccessBuyUnitSlot.
        sgs_PanelManager.HideScreen("Slotbuy", "Slotbuy", false, false, false);
    }

    public void OnClickUnitInfomationView()
    {
        if (m_unitInfoView.gameObject.activeInHierarchy == false)
        {
            SubViewChange(m_unitInfoView.gameObject);
        }
    }

    public void OnClickDetailInfoView()
    {
        if (m_unitDetailInfoView.gameObject.activeInHierarchy == false)
        {
            SubViewChange(m_unitDetailInfoView.gameObject);
        }
    }

    public void OnClickUnitPromotionView()
    {
        // Same bound as SetSelectedUnit: at promotion rating 3 or above the view is not opened.
        if (m_selectedCardData.PromotionRating >= 3)
        {
            PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_promotion_03", true);
        }
        else if (m_unitPromotionView.gameObject.activeInHierarchy == false)
        {
            SubViewChange(m_unitPromotionView.gameObject);
        }
    }

    public void OnClickEquipmentView()
    {
        if (m_unitEquipmentView.gameObject.activeInHierarchy == false)
        {
            SubViewChange(m_unitEquipmentView.gameObject);
        }

        // During the listed equipment tutorial steps, opening the view advances the tutorial panel
        // if it is present.
        if (App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.StartUnitEquipment ||
            App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.EndUnitEquipmentMain)
        {
            PageTutorialUnitEquipment tutoEquipment = Util.GetPanelComponent<PageTutorialUnitEquipment>("UX10_SelectEquipment");
            if (tutoEquipment != null)
            {
                tutoEquipment.OnSetEquipmentSeqOne();
            }
        }
    }

    public void OnClickClose()
    {
        // Closes only the innermost open layer per call, in order: item explain popup,
        // team-setting explain popup, the material combine page with a promotion refresh, the
        // skill info on the info view, the equipment view, then detail, promotion or sell going
        // back to info. Only when none applies does it return to the parent screen; OnEscape
        // routes here too.
        if (PopupManager.Instance.IsIncetancedItemExplainPopup() == true)
        {
            PopupManager.Instance.DestroyItemExplainPopup();
            return;
        }
        
        if (PopupManager.Instance.IsIncetancedTeamSettingUnitExplainPopup() == true)
        {
            PopupManager.Instance.DestroyTeamSettingUnitExplainPopup();
            return;
        }

        if (PageMaterialCombine.Instance != null)
        {
            PageMaterialCombine.Instance.OnClickClose();

            if (m_unitPromotionView != null)
                m_unitPromotionView.UpdatePromotionInfo();

            return;
        }
        if (m_curSubView == m_unitInfoView.gameObject && m_unitInfoView.IsOpenedSkillInfo() == true)
        {
            m_unitInfoView.OnClickCloseSkillInfo();
            return;
        }
        if (m_curSubView == m_unitEquipmentView.gameObject)
        {
            OnClickUnitInfomationView();
            return;
        }
        if (m_curSubView == m_unitDetailInfoView.gameObject || m_curSubView == m_unitPromotionView.gameObject || m_curSubView == m_sellObject)
        {
            // Leaving the sell panel this way also ends sell mode and drops all marks.
            if (m_curSubView == m_sellObject)
            {
                OnClickCancelSellMode();
            }

            SubViewChange(m_unitInfoView.gameObject);
            return;
        }

        sgs_PanelManager.ShowParentScreen();
    }

    public void OnClickUnitSafeLock()
    {
        // Only sends the toggle request; the result arrives through SuccessUnitSafeLock.
        PacketManager.Instance.gameClient.RequestGameUnitSafeLockToggle(m_selectedCardData.UUID);
    }

    // 판매 모드로 진입/나가기
    public void OnClickSellMode()
    {
        if (m_isSellMode == true)
        {
            OnClickCancelSellMode();
        }
        else
        {
            // Entering clears the rating toggles; an empty grid shows a message instead, otherwise
            // ChangeSellMode first returns to the unit screen and then enters sell mode.
            for (int i = 0; i < m_ratingBelowButtons.Length; i++)
            {
                m_ratingBelowButtons[i].value = false;
            }

            if (m_unitGridItems.Count == 0)
            {
                PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_sell_01", true);
            }
            else
            {
                StartCoroutine(ChangeSellMode());
            }
        }
    }

    public void OnClickCancelSellMode()
    {
        // The flag is cleared before the grid check, so sell mode ends even without a grid
        // manager; returning to the info view then selects the first item and drops all marks and
        // totals.
        m_isSellMode = false;
        var gridManager = m_unitGridPanel.GetComponentInChildren<GridManager>();
        if (gridManager == null)
        {
            Debug.LogError("gridManager가 null입니다");
            return;
        }

        SubViewChange(m_unitInfoView.gameObject);

        if (gridManager.IsGridEmpty() == false)
        {
            gridManager.ITEMS[0].GetComponent<ItemUnitScreen>().SelectItem();
        }

        ClearSellModeData();

        m_sellModeLabel.text = LocalizationManager.Instance.GetString("UI_hero_sell_01");
    }

    public void SelectSellUnit(ItemUnitScreen sellunit)
    {
        // Units on the defensive team can't be marked, and RatingBelowSelectAll relies on this
        // check too.
        if (sellunit.IsDefensiveRegistered())
        {
            return;
        }

        if (m_sellUnitUUIDList.Contains(sellunit.CardData.UUID) == true)
        {
            m_sellUnitUUIDList.Remove(sellunit.CardData.UUID);
            sellunit.SetCheckMarkEnable(false);
            // Gold per unit is the table's soul_sell_gold for its evolution rating plus Level ×
            // 100 × rating; with a table value of 500, Level 10 and rating 2 that is 500 + 2000 =
            // 2500. Unmarking subtracts the same formula, so totals stay exact while level and
            // rating don't change.
            var grade = DB.GetInt(DF.TABLE.DB_soul_rating_info, DF.DB_soul_rating_info.soul_sell_gold, sellunit.CardData.EvolutionRating);
            var sellGold = grade + (sellunit.CardData.Level * 100 * sellunit.CardData.EvolutionRating);

            m_totalSellGold -= sellGold;
            m_totalSellArcaneStone -= DB.GetInt(DF.TABLE.DB_soul_rating_info, DF.DB_soul_rating_info.soul_sell_arcanestone, sellunit.CardData.EvolutionRating);
        }
        else
        {
            m_sellUnitUUIDList.Add(sellunit.CardData.UUID);
            sellunit.SetCheckMarkEnable(true);
            var grade = DB.GetInt(DF.TABLE.DB_soul_rating_info, DF.DB_soul_rating_info.soul_sell_gold, sellunit.CardData.EvolutionRating);
            var sellGold = grade + (sellunit.CardData.Level * 100 * sellunit.CardData.EvolutionRating);

            m_totalSellGold += sellGold;
            m_totalSellArcaneStone += DB.GetInt(DF.TABLE.DB_soul_rating_info, DF.DB_soul_rating_info.soul_sell_arcanestone, sellunit.CardData.EvolutionRating);
        }

        m_sellUnitCount.text = m_sellUnitUUIDList.Count.ToString();
        m_sellUnitGold.text = Util.GetNumberCommaString(m_totalSellGold);
        m_sellUnitArcaneStone.text = Util.GetNumberCommaString(m_totalSellArcaneStone);
    }

    private void ClearSellModeData()
    {
        // Resets totals, both UUID lists, the labels and every check mark; the success and failure
        // counters are left for WaitSequentialSellUnits to reset.
        m_totalSellGold = 0;
        m_totalSellArcaneStone = 0;
        m_sellUnitUUIDList.Clear();
        m_successSellUnitUUIDList.Clear();
        m_sellUnitCount.text = "0";
        m_sellUnitGold.text = "0";
        m_sellUnitArcaneStone.text = "0";

        var unitItemsCount = m_unitGridItems.Count;
        for (var i = 0; i < unitItemsCount; i++)
        {
            m_unitGridItems[i].SetCheckMarkEnable(false);
        }
    }

    public void OnClickSellUnits()
    {
        if (m_sellUnitUUIDList.Count == 0)
        {
            PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_sell_01", true);
        }
        else if (App.Instance.m_userData.Gold + m_totalSellGold > 999999999L || App.Instance.m_userData.ArcaneStone + m_totalSellArcaneStone > 999999999)
        {
            // Refused when gold or arcane stone would pass 999,999,999 after the sale, e.g.
            // 999,000,000 gold plus 2,000,000 from the marked units; otherwise the confirm
            // dialog's OK starts RequestSellUnits.
            Util.ShowOkDialog("SYS_full_sell_01");
        }
        else
        {
            Util.ShowOkCancelDialog("SYS_hero_sell_02", new EventDelegate.Callback(this.RequestSellUnits));
        }
    }

    public void OnClickRatingBelow1()
    {
        // Turning a toggle on turns the others off and re-marks units for its rating; turning it
        // off drops every mark. The four handlers differ only in index and rating.
        if (m_ratingBelowButtons[0].value)
        {
            for (int i = 0; i < m_ratingBelowButtons.Length; i++)
            {
                if (i != 0)
                {
                    m_ratingBelowButtons[i].value = false;
                }
            }

            RatingBelowSelectAll(1);
        }
        else
        {
            ClearSellModeData();
        }
    }

    public void OnClickRatingBelow2()
    {
        if (m_ratingBelowButtons[1].value)
        {
            for (int i = 0; i < m_ratingBelowButtons.Length; i++)
            {
                if (i != 1)
                {
                    m_ratingBelowButtons[i].value = false;
                }

            }

            RatingBelowSelectAll(2);
        }
        else
        {
            ClearSellModeData();
        }
    }

    public void OnClickRatingBelow3()
    {
        if (m_ratingBelowButtons[2].value)
        {
            for (int i = 0; i < m_ratingBelowButtons.Length; i++)
            {
                if (i != 2)
                {
                    m_ratingBelowButtons[i].value = false;
                }

            }

            RatingBelowSelectAll(3);
        }
        else
        {
            ClearSellModeData();
        }
    }

    public void OnClickRatingBelow4()
    {
        if (m_ratingBelowButtons[3].value)
        {
            for (int i = 0; i < m_ratingBelowButtons.Length; i++)
            {
                if (i != 3)
                {
                    m_ratingBelowButtons[i].value = false;
                }

            }

            RatingBelowSelectAll(4);
        }
        else
        {
            ClearSellModeData();
        }
    }

    private void RatingBelowSelectAll(int rating)
    {
        // Starts from an empty selection, so each SelectSellUnit call below adds a unit instead of
        // toggling one off.
        m_totalSellGold = 0;
        m_totalSellArcaneStone = 0;
        m_sellUnitUUIDList.Clear();
        m_sellUnitCount.text = m_sellUnitUUIDList.Count.ToString();
        m_sellUnitGold.text = Util.GetNumberCommaString(m_totalSellGold);
        m_sellUnitArcaneStone.text = Util.GetNumberCommaString(m_totalSellArcaneStone);

        var unitItemsCount = m_unitGridItems.Count;
        for (var i = 0; i < unitItemsCount; i++)
        {
            // Marks unlocked units whose table start_rating is at most the given rating, so rating
            // 2 picks start ratings 1 and 2; all others get their check mark cleared.
            if (m_unitGridItems[i].CardData.IsLocked == false && DF.TABLE.DB_soul_base.GetInt(DF.DB_soul_base.start_rating, m_unitGridItems[i].CardData.BaseID) <= rating)
            {
                SelectSellUnit(m_unitGridItems[i]);
            }
            else
            {
                m_unitGridItems[i].SetCheckMarkEnable(false);
            }
        }
    }

    public void SuccessSellUnit(long soldGold, int soldArcaneStone, System.Guid unitUUID)
    {
        m_soldGold += soldGold;
        m_soldArcaneStone += soldArcaneStone;
        ++m_totalSellCount;
        // Sold units stay in m_gameUnitList until the batch ends, so the label subtracts the
        // successes so far: 30 units after the second success shows 28.
        SetCurrentUnitCount(App.Instance.m_gameUnitList.Count - m_totalSellCount);
        m_successSellUnitUUIDList.Add(unitUUID.ToString());

        // The last reply ends the wait in WaitSequentialSellUnits.
        if (m_sellUnitUUIDList.Count == m_totalSellCount + m_failSellCount)
        {
            m_isSellingUnits = false;
        }
    }

    // A refused sale is a reply too: it counts toward the end of the wait, and its unit stays.
    public void FailSellUnit()
    {
        ++m_failSellCount;
        if (m_sellUnitUUIDList.Count == m_totalSellCount + m_failSellCount)
        {
            m_isSellingUnits = false;
        }
    }

    public void RequestSellUnits()
    {
        StartCoroutine(SequentialSellUnits());
    }

    private IEnumerator SequentialSellUnits()
    {
        // A second request while a batch is running is rejected before anything changes.
        if (m_isSellingUnits == true)
        {
            Debug.LogError("이미 아이템이 판매중");
            yield break;
        }

        PopupManager.Instance.InstSellBlockPopup(false);

        m_isSellingUnits = true;

        App.Instance.m_isBlockedEscapeKey = true;

        m_soldGold = 0;
        m_soldArcaneStone = 0;

        // The waiter runs alongside the sending loop and acts only when the replies are complete,
        // independently of when sending finishes.
        StartCoroutine(WaitSequentialSellUnits());

        var length = m_sellUnitUUIDList.Count;
        for (var i = 0; i < length; i++)
        {
            // One request every 0.5 seconds; the escape key is released after the last send, which
            // may come before the last reply.
            PacketManager.Instance.gameClient.SellGameUnit(m_sellUnitUUIDList[i]);
            yield return new WaitForSeconds(0.5f);
        }

        App.Instance.m_isBlockedEscapeKey = false;
    }

    private IEnumerator WaitSequentialSellUnits()
    {
        // Waits until every requested sale is answered; if one never is, this loop does not end.
        while (m_isSellingUnits == true)
        {
            yield return new WaitForFixedUpdate();
        }

        // Only confirmed sales leave m_gameUnitList; ClearSellModeData must run after this loop
        // because it empties the success list.
        var length = m_successSellUnitUUIDList.Count;
        for (var i = 0; i < length; i++)
        {
            App.Instance.m_gameUnitList.Remove(m_successSellUnitUUIDList[i].ToString());
        }

        ClearSellModeData();

        SetCurrentUnitCount(App.Instance.m_gameUnitList.Count);

        // Reset so the next batch's reply count starts at zero.
        m_totalSellCount = 0;
        m_failSellCount = 0;

        string message = Util.GetNumberCommaString(m_soldGold) + LocalizationManager.Instance.GetString("SYS_campground_money_01") + "\n";
        message += Util.GetNumberCommaString(m_soldArcaneStone) + LocalizationManager.Instance.GetString("SYS_campground_money_02");

        Util.ShowOkDialog(message, null, false);

        for (int i = 0; i < m_ratingBelowButtons.Length; i++)
        {
            m_ratingBelowButtons[i].value = false;
        }

        // MAX and TotalCount keep the remembered job and sort, and auto-select picks the first
        // unit of the rebuilt list.
        UpdateScreenModeUnitList(UNIT_LIST_MODE.DEFAULT, SoulJob.MAX, UNIT_ALIGNMENT_OPTION.TotalCount, true, true);

        // 판매로 영웅이 0명이면 판매모드 끝냄
        if (m_unitGridItems.Count == 0)
        {
            // When the remembered filter leaves no units, all jobs are shown again and sell mode
            // ends.
            UpdateScreenModeUnitList(UNIT_LIST_MODE.DEFAULT, SoulJob.TOTAL, m_prevAlignmentOption, true, false);
            OnClickCancelSellMode();
        }

        PopupManager.Instance.DestroySellBlockPopup();
    }

    private IEnumerator ChangeSellMode()
    {
        // Blocks the escape key while stepping back; each frame, if the current screen is not
        // "UnitScreen", ShowParentScreen goes up one level and the name is read again. The first
        // check uses the name read before the first wait.
        App.Instance.m_isBlockedEscapeKey = true;

        var curScreen = sgs_PanelManager.GetCurrentScreen();
        var curScreenName = curScreen.m_screenName;

        while (true)
        {
            yield return new WaitForEndOfFrame();

            if (curScreenName == "UnitScreen")
            {
                // Only after reaching the unit screen is the flag set and the sell panel shown
                // with zeroed labels.
                m_isSellMode = true;

                SubViewChange(m_sellObject);
                m_sellUnitCount.text = "0";
                m_sellUnitGold.text = "0";
                m_sellUnitArcaneStone.text = "0";
                m_sellModeLabel.text = LocalizationManager.Instance.GetString("SYS_sellhero_cancel_01");

                break;
            }

            sgs_PanelManager.ShowParentScreen();
            curScreen = sgs_PanelManager.GetCurrentScreen();
            curScreenName = curScreen.m_screenName;
        }

        App.Instance.m_isBlockedEscapeKey = false;
    }
}
