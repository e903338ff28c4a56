/*
 * Runs the PvP tower edit screen. It has a grid of every owned tower sorted by BaseID, a detail
 * panel for the selected tower, and a row of equipped-tower slots that mirrors
 * App.Instance.m_equipedTowerList. Button handlers send Request* packets through the game client,
 * and the matching On* and Success* methods update the slots, the PagePvp view, the grid and the
 * cost label. m_selectedTower is the state these paths share: SelectTower sets it, and the deploy,
 * move, retire, sell and evolution paths act on it. The total equipped cost is checked against a
 * cap of 50, and several flows switch every slot out of placement mode through
 * ChangeTeamSettingMode(false, false) when they finish.
 */
#define ENABLE_DEBUG_LOG

using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using DF;

public class PagePvpTowerEdit : UIBasePage
{
    /// <summary>
    /// The tower whose details are shown and which every request acts on. It is null when nothing
    /// is selected, and it is replaced by the passed-in data after an enhance or evolution result.
    /// </summary>
    TowerData m_selectedTower;

    /// <summary>
    /// The model spawned through UnitAniForNGUI for the selected tower. The old one is deleted
    /// before a new one is created and again on hide, so at most one exists from this page.
    /// </summary>
    CharacterAnimation m_towerAniObject;
    /// <summary>
    /// BaseID of the tower whose model is shown. Selecting another tower with the same BaseID skips
    /// rebuilding the model. OnHide resets it to 0, so the next selection of any nonzero BaseID
    /// builds a fresh model.
    /// </summary>
    int m_prevSeq;

    public GameObject m_gridPanel;
    public UILabel m_currentTowerCount;
    public UILabel m_maxTowerCount;

    public UILabel m_towerName;
    public UISprite m_towerType;
    public UILabel m_towerTypeName;
    public UILabel m_towerEnhance;
    public UISprite m_towerRating;

    public UILabel m_towerCost;
    public UILabel m_towerAtk;
    public UILabel m_towerDef;
    public UILabel m_towerHP;
    public UILabel m_towerAtkSpeed;

    public UITexture m_activeSkillIcon1;
    public UITexture m_activeSkillIcon2;
    public UITexture m_passiveSkillIcon1;
    public UITexture m_passiveSkillIcon2;

    public UIButton m_enhance;
    public UIButton m_evolution;
    public UIButton m_join;
    public UIButton m_exit;
    public UIButton m_move;
    public UIButton m_sell;

    public UILabel m_remainCost;
    public UILabel m_maxCost;

    /// <summary>
    /// UI slots matched by index to App.Instance.m_equipedTowerList. UpdateEquipTowerList reads
    /// both arrays with the same index, so this array must be at least as long as the App one.
    /// </summary>
    public ItemEquipedTower[] m_equipedTowerList;

    /// <summary>
    /// Fills the slots before the grid because UpdateList marks a grid item as equipped by looking
    /// up its Inst in these slots.
    /// </summary>
    public override void OnShow()
    {
        base.OnShow();

        sgs_PanelManager.HideScreen("PVPLeagueInfo", "PVPLeagueInfo");

        m_maxTowerCount.text = App.Instance.m_userData.m_towerLimitCount.ToString();
        // Shows the sum of m_cost over the equipped towers. The next line puts it beside the fixed
        // cap of 50, the same limit RequestDeployTower enforces.
        m_remainCost.text = GetTotalEquipedTowerCost().ToString();
        m_maxCost.text = 50.ToString();
        UpdateEquipTowerList();
        UpdateList(true);
    }

    /// <summary>
    /// Releases the model and clears m_prevSeq, then clears the new-arrival flag of every tower
    /// listed in the grid.
    /// </summary>
    public override void OnHide()
    {
        base.OnHide();

        if (m_towerAniObject != null) {
            UnitAniForNGUI.Instance.Delete(m_towerAniObject);
            m_towerAniObject = null;
        }

        m_prevSeq = 0;

        GridManager manager = m_gridPanel.GetComponentInChildren<GridManager>();
        if (manager == null) {
            Debug.LogError("gridManager가 null입니다");
            return;
        }

        var towers = manager.ITEMS;

        for (int i = 0, max = towers.Count; i < max; i++)
        {
            ItemTower towerItem = towers[i].GetComponent<ItemTower>();

            // NULL 이면 EquippedTowers 일 수도 있으니 플레그 변경 안할꺼임
            if(towerItem != null) towerItem.TowerData.m_data.m_isNewArrival = false;
        }
    }

    public override void AfterHide()
    {
        base.AfterHide();

        PagePvp.Instance.ResetPvpViewport();
    }

    /// <summary>
    /// Rebuilds the grid from App.Instance.m_towerList. Each item is flagged equipped when its Inst
    /// sits in a slot. With isAutoSelect the first item is selected. An empty grid clears the
    /// detail panel through SelectTower(null). The count label always ends up showing the number of
    /// grid items.
    /// </summary>
    public void UpdateList(bool isAutoSelect = true)
    {
        GridManager manager = m_gridPanel.GetComponentInChildren<GridManager>();
        if (manager == null) {
            Debug.LogError("gridManager가 null입니다");
            return;
        }

        manager.Clear(false);

        List<TowerData> towerDatas = App.Instance.m_towerList.Values.ToList<TowerData>();

        //정렬
        towerDatas.Sort(delegate(TowerData cmp1, TowerData cmp2) {
            return cmp1.BaseID.CompareTo(cmp2.BaseID);
        });

        int index = 0;

        for (int i = 0, max = towerDatas.Count; i < max; i++)
        {
            TowerData data = towerDatas[i];
            // index is post-incremented, so the item added at position 0 is named with 1, the next
            // with 2, and so on.
            ItemTower towerItem = manager.Add(index++).GetComponent<ItemTower>();
            towerItem.Set(data, GetEquipedTowerIndex(data) >= 0);
            towerItem.name = Util.GetGridItemName("pvp_tower_item", index);
        }

        manager.Reposition();

        UIScrollView scrollView = m_gridPanel.GetComponent<UIScrollView>();
        if (scrollView != null) {
            scrollView.ResetPosition();
        }

        if (!manager.IsGridEmpty()) {
            if (isAutoSelect)
            {
                // Setting the UIToggle as well as calling SelectItem makes the first item show as
                // chosen, not only as loaded into the panel.
                ItemTower item = manager.Get(0).GetComponent<ItemTower>();
                item.SelectItem();

                UIToggle toggle = item.gameObject.GetComponent<UIToggle>();
                toggle.value = true;
            }
        }
        else
        {
            // With no towers the slots leave placement mode, and SelectTower(null) blanks the
            // panel and shows the join and sell buttons.
            ChangeTeamSettingMode(false, false);
            SelectTower(null);
        }

        m_currentTowerCount.text = manager.ITEMS.Count.ToString();
    }

    /// <summary>
    /// Copies each App-level equipped tower into the UI slot at the same index; an entry may be
    /// null for an empty slot.
    /// </summary>
    public void UpdateEquipTowerList()
    {
        for (int i = 0, max = App.Instance.m_equipedTowerList.Length; i < max; i++)
        {
            m_equipedTowerList[i].Set(App.Instance.m_equipedTowerList[i]);
        }
    }

    /// <summary>
    /// Always leaves placement mode first. A null tower blanks every detail field and removes the
    /// model; otherwise the fields are filled from towerData and the DB tables. isRegistered picks
    /// join/sell for an unequipped tower or move/exit for an equipped one.
    /// </summary>
    public void SelectTower(TowerData towerData, bool isRegistered = false) 
    {
        ChangeTeamSettingMode(false, false);

        m_selectedTower = towerData;

        if (towerData == null) {
            m_towerName.text = null;
            m_towerType.spriteName = null;
            m_towerTypeName.text = null;
            m_towerEnhance.text = null;
            m_towerRating.spriteName = null;
            m_towerCost.text = null;
            m_towerAtk.text = null;
            m_towerDef.text = null;
            m_towerHP.text = null;
            m_towerAtkSpeed.text = null;

            if (m_towerAniObject != null) {
                UnitAniForNGUI.Instance.Delete(m_towerAniObject);
                m_towerAniObject = null;
            }

            m_activeSkillIcon1.mainTexture = null;
            m_activeSkillIcon2.mainTexture = null;
            m_passiveSkillIcon1.mainTexture = null;
            m_passiveSkillIcon2.mainTexture = null;

            m_enhance.gameObject.SetActive(false);
            m_evolution.gameObject.SetActive(false);
            m_join.gameObject.SetActive(true);
            m_sell.gameObject.SetActive(true);
            m_move.gameObject.SetActive(false);
            m_exit.gameObject.SetActive(false);
        }
        else {
            int baseID = towerData.BaseID;
            // Example: m_enhance 3 gives " +3", which is appended to the name and shown alone in
            // m_towerEnhance; m_enhance 0 gives an empty suffix.
            string enhance = towerData.m_enhance > 0 ? " +" + towerData.m_enhance.ToString() : string.Empty;

            m_towerName.text = DB.GetString(TABLE.DB_tower_base, DB_tower_base.npcname, baseID) + enhance;
            m_towerType.spriteName = Util.GetTypeSpriteName(baseID);
            m_towerTypeName.text = Util.GetJobString(baseID);
            m_towerEnhance.text = enhance;
            // Stars come from the rating column of the tower's evolution row, looked up by
            // EvolutionID.
            m_towerRating.spriteName = Util.GetIconStarSpriteName(DB.GetTowerEvolution<int>(DB_tower_evolution.rating, towerData.EvolutionID), 0);
            m_towerCost.text = towerData.m_cost.ToString();
            // "N1" gives one decimal place with group separators for the current culture, so
            // 1234.5 shows as "1,234.5" in an English culture.
            m_towerAtk.text = towerData.m_data.GetDefaultStat(CardData.Status.Attack).ToString("N1");
            m_towerDef.text = towerData.m_data.GetDefaultStat(CardData.Status.PhysicalDefence).ToString("N1");
            m_towerHP.text = towerData.m_data.GetDefaultStat(CardData.Status.MaxHealth).ToString("N1");

            UIOverModel model = GetComponent<UIOverModel>();
            // The model is rebuilt only when this page carries a UIOverModel that supplies its
            // placement and the BaseID differs from the one shown. A different tower with the same
            // BaseID keeps the existing model.
            if (model != null && m_prevSeq != baseID) {
                if (m_towerAniObject != null) {
                    UnitAniForNGUI.Instance.Delete(m_towerAniObject);
                    m_towerAniObject = null;
                }

                m_towerAniObject = UnitAniForNGUI.Instance.Create(towerData.BaseID, towerData.PromotionID, model.m_unitAniParent,
                    model.m_unitAniPos, model.m_unitAniRot, model.m_unitAniScale, model.m_viewportRect, false);
                    
                m_prevSeq = baseID;
            }

            m_activeSkillIcon1.mainTexture = Util.LoadActiveSkillIcon(baseID, 1);
            m_activeSkillIcon2.mainTexture = Util.LoadActiveSkillIcon(baseID, 2);
            m_passiveSkillIcon1.mainTexture = Util.LoadPassiveSkillIcon(DB.GetTowerEvolution<int>(DB_tower_evolution.passive_skill_id, towerData.EvolutionID));
            m_passiveSkillIcon2.mainTexture = Util.LoadPassiveSkillIcon(DB.GetTowerEvolution<int>(DB_tower_evolution.passive_skill_id, towerData.EvolutionID));

            // The evolution button appears from enhance level 5 upward; the enhance button stays
            // hidden at every level.
            if (m_selectedTower.m_enhance >= 5)
            {
                m_enhance.gameObject.SetActive(false);
                m_evolution.gameObject.SetActive(true);
            }
            else
            {
                m_enhance.gameObject.SetActive(false);
                m_evolution.gameObject.SetActive(false);
            }

            if (isRegistered) {
                m_join.gameObject.SetActive(false);
                m_sell.gameObject.SetActive(false);
                m_move.gameObject.SetActive(true);
                m_exit.gameObject.SetActive(true);
            }
            else {
                m_join.gameObject.SetActive(true);
                m_sell.gameObject.SetActive(true);
                m_move.gameObject.SetActive(false);
                m_exit.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Does nothing without a selection. Otherwise it checks the cost cap, then asks the server to
    /// place the selected tower into equipedTower's slot.
    /// </summary>
    public void RequestDeployTower(ItemEquipedTower equipedTower) 
    {
        if ( m_selectedTower != null ) {

            // The target slot's current tower is subtracted because the deploy replaces it.
            // Example: equipped total 45 with a 10-cost tower in the target slot and a selected
            // cost of 12 gives 35 + 12 = 47, which is allowed. A selected cost of 16 gives 51,
            // which shows the cost popup and sends nothing.
            int equipCost = GetTotalEquipedTowerCost();

            if (equipedTower.TowerData != null) {
                equipCost -= equipedTower.TowerData.m_cost;
            }

            if(50 < equipCost + m_selectedTower.m_cost) {
                PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_cost_01", true);
                return;
            }

            int index = GetEquipedTowerIndex(equipedTower);
            // The slot index is found by reference among m_equipedTowerList and narrowed to short
            // for the packet.
            PacketManager.Instance.gameClient.RequestDeployTowerUnit(m_selectedTower.Inst, (short)index);
            return;
        }
    }

    /// <summary>
    /// Places m_selectedTower into slotIndex, so the selection must still be the tower that was
    /// deployed. The slot is set before UpdateList(false), so the grid marks the tower as equipped
    /// without moving the selection. The slot is then highlighted, the cost is refreshed and the
    /// move/exit buttons are shown.
    /// </summary>
    public void OnDeployTower(string towerInst, int slotIndex) 
    {
        m_equipedTowerList[slotIndex].Set(m_selectedTower);
        PagePvp.Instance.SetTower(slotIndex, m_selectedTower);
        UpdateList(false);

        ChangeTeamSettingMode(false, false);
        m_equipedTowerList[slotIndex].SelectItem();
        m_remainCost.text = GetTotalEquipedTowerCost().ToString();

        m_join.gameObject.SetActive(false);
        m_sell.gameObject.SetActive(false);
        m_move.gameObject.SetActive(true);
        m_exit.gameObject.SetActive(true);
    }

    /// <summary>
    /// Moving a tower onto its own slot only leaves placement mode. Otherwise the server is asked
    /// to move the tower from its current slot to the destination slot.
    /// </summary>
    public void RequestMoveTower(ItemEquipedTower destEquipedTower)
    {
        if ( m_selectedTower != null ) {

            int prevIndex = GetEquipedTowerIndex(m_selectedTower);
            int destIndex = GetEquipedTowerIndex(destEquipedTower);

            if(prevIndex == destIndex){
                ChangeTeamSettingMode(false, false);
                return;
            }

            PacketManager.Instance.gameClient.RequestChangeTowerUnitDeployment((short)prevIndex, (short)destIndex);
        }
    }
    
    

    /// <summary>
    /// Reads the destination's former occupant from App.Instance.m_equipedTowerList before writing
    /// the UI slots. The selected tower then goes into destIndex and that occupant, possibly null,
    /// into prevIndex, so the two swap.
    /// </summary>
    public void OnMoveTower(int prevIndex, string swappedTowerInst, int destIndex, string movedTowerInst)
    {
        TowerData destUnitData = App.Instance.m_equipedTowerList[destIndex];

        m_equipedTowerList[destIndex].Set(m_selectedTower);
        m_equipedTowerList[prevIndex].Set(destUnitData);
        PagePvp.Instance.MoveTower(prevIndex, destIndex, m_selectedTower, destUnitData);

        ChangeTeamSettingMode(false, false);
    }

    /// <summary>
    /// Sends the slot index of the selected tower, looked up by Inst.
    /// </summary>
    public void RequestRetireTower()
    {
        if ( m_selectedTower != null )
        {
	        int index = GetEquipedTowerIndex(m_selectedTower);
	        PacketManager.Instance.gameClient.RequestRetireTowerUnit((short)index);
        }
    }

    /// <summary>
    /// Full UpdateList reselects the first tower, so the buttons are then set to match whether
    /// that tower is equipped.
    /// </summary>
    public void OnRetireTower(int slotIndex)
    {
        // The slot is cleared before UpdateList so the retired tower is no longer flagged equipped
        // when the grid is rebuilt.
        m_equipedTowerList[slotIndex].Clear();
        PagePvp.Instance.DeleteTower(slotIndex);
        UpdateList();
        m_remainCost.text = GetTotalEquipedTowerCost().ToString();

        // False also when the rebuilt grid was empty and SelectTower(null) left no selection,
        // which shows join and sell.
        bool isRegistered = m_selectedTower != null && GetEquipedTowerIndex(m_selectedTower) >= 0;
        m_join.gameObject.SetActive(!isRegistered);
        m_sell.gameObject.SetActive(!isRegistered);
        m_move.gameObject.SetActive(isRegistered);
        m_exit.gameObject.SetActive(isRegistered);
    }

    /// <summary>
    /// Used as the confirm callback from OnClickSell and sends the selected tower's Inst, so a
    /// selection must exist.
    /// </summary>
    public void RequestSellTower()
    {
        PacketManager.Instance.gameClient.RequestGameTowerSell(m_selectedTower.Inst);
    }

    /// <summary>
    /// A result whose Inst differs from the current selection is logged and dropped. Otherwise the
    /// enhance screen closes, the new data is stored, the grid is rebuilt without auto-select, the
    /// matching item is selected by Inst and a confirmation dialog opens.
    /// </summary>
    public void SuccessEnhanceTower(TowerData towerData)
    {
        if (m_selectedTower.Inst != towerData.Inst) {
            Debug.LogError("선택된 타워와 강화된 타워의 UUID가 다릅니다.");
            return;
        }
        
        sgs_PanelManager.HideScreen("TowerEnhance", "TowerEnhance");

        m_selectedTower = towerData;
        UpdateList(false);
      	GridManager manager = m_gridPanel.GetComponentInChildren<GridManager>();
        if (manager == null) {
            Debug.LogError("gridManager가 null입니다");
            return;
        }

        var towers = manager.ITEMS;

        for (int i = 0, max = towers.Count; i < max; i++)
        {
            ItemTower towerItem = towers[i].GetComponent<ItemTower>();
            if (towerItem.TowerData.Inst == m_selectedTower.Inst) {
                towerItem.SelectItem();

                UIToggle toggle = towerItem.gameObject.GetComponent<UIToggle>();
                toggle.value = true;
                break;
            }
        }

        Util.ShowOkDialog("SYS_campground_tower_01", null, true);
    }

    /// <summary>
    /// Follows the same steps as SuccessEnhanceTower for the evolution screen, but accepts
    /// towerData without comparing its Inst to the current selection.
    /// </summary>
    public void SuccessEvolutionTower(TowerData towerData)
    {
        m_selectedTower = towerData;
        sgs_PanelManager.HideScreen("TowerEvolution", "TowerEvolution");
        UpdateList(false);
      	GridManager manager = m_gridPanel.GetComponentInChildren<GridManager>();
        if (manager == null) {
            Debug.LogError("gridManager가 null입니다");
            return;
        }

        var towers = manager.ITEMS;

        for (int i = 0, max = towers.Count; i < max; i++)
        {
            ItemTower towerItem = towers[i].GetComponent<ItemTower>();
            if (towerItem.TowerData.Inst == m_selectedTower.Inst) {
                towerItem.SelectItem();

                UIToggle toggle = towerItem.gameObject.GetComponent<UIToggle>();
                toggle.value = true;
                break;
            }
        }

        Util.ShowOkDialog("SYS_campground_tower_02", null, true);
    }

    /// <summary>
    /// Shows the gold with comma grouping followed by localized text, then rebuilds the grid with
    /// auto-select, which selects the first remaining tower.
    /// </summary>
    public void SuccessSellTower(long soldGold)
    {
        Util.ShowOkDialog(Util.GetNumberCommaString(soldGold) + LocalizationManager.Instance.GetString("SYS_campground_money_01"));

        UpdateList();
    }

    /// <summary>
    /// Called by the enhance and evolution pages' OnHide to show the model and the header icons
    /// again.
    /// </summary>
    public void ActiveUnitAni()
    {
        if(m_towerAniObject != null)
            m_towerAniObject.gameObject.SetActive(true);

        m_towerType.gameObject.SetActive(true);
        m_towerTypeName.gameObject.SetActive(true);
        m_towerRating.gameObject.SetActive(true);
        m_towerEnhance.gameObject.SetActive(true);
    }

    /// <summary>
    /// Called by the enhance and evolution pages' OnShow so the model and the header icons are
    /// hidden under those screens.
    /// </summary>
    public void DeactiveUnitAni()
    {
        if(m_towerAniObject != null)
            m_towerAniObject.gameObject.SetActive(false);

        m_towerType.gameObject.SetActive(false);
        m_towerTypeName.gameObject.SetActive(false);
        m_towerRating.gameObject.SetActive(false);
        m_towerEnhance.gameObject.SetActive(false);
    }

    /// <summary>
    /// Selects the grid item whose Inst matches the selected tower. It does nothing when there is
    /// no selection or no item matches.
    /// </summary>
    public void ChangeValueEquipedTowerSlot()
    {
        if(m_selectedTower == null) return;

        GridManager manager = m_gridPanel.GetComponentInChildren<GridManager>();
        if (manager == null) {
            Debug.LogError("gridManager가 null입니다");
            return;
        }

        if (!manager.IsGridEmpty()) 
        {
            var towers = manager.ITEMS;
        
            for (int i = 0, max = towers.Count; i < max; i++)
            {
                ItemTower towerItem = towers[i].GetComponent<ItemTower>();
                if (towerItem.TowerData.Inst == m_selectedTower.Inst) {
                    towerItem.SelectItem();

                    UIToggle toggle = towerItem.gameObject.GetComponent<UIToggle>();
                    toggle.value = true;
                    break;

                }
            }
        }
    }

    /// <summary>
    /// Puts every slot into placement mode without move mode.
    /// </summary>
    public void OnClickJoin() {
        if (m_selectedTower != null) {
            ChangeTeamSettingMode(true, false);
        }
    }

    /// <summary>
    /// Asks the server to retire the selected tower from its slot.
    /// </summary>
    public void OnClickExit() {
        if(m_selectedTower != null) {
            RequestRetireTower();
        }
    }

    /// <summary>
    /// Puts every slot into placement mode with move mode on.
    /// </summary>
    public void OnClickMove() {
        if (m_selectedTower != null) {
            ChangeTeamSettingMode(true, true);
        }
    }

    /// <summary>
    /// An equipped tower cannot be sold and gets a message popup; an unequipped one gets an
    /// OK/Cancel dialog whose OK calls RequestSellTower.
    /// </summary>
    public void OnClickSell() {
        if( m_selectedTower != null ) {
            if( GetEquipedTowerIndex(m_selectedTower) >= 0 ) {
                PopupManager.Instance.InstSimpleMessagePopup("SYS_campground_tower_03", true);
            }
            else {
                Util.ShowOkCancelDialog("SYS_campground_tower_04", new EventDelegate.Callback(RequestSellTower), null, true);
            }
        }
    }

    public void OnClickEnhance()
    {
        PopupManager.Instance.InstSimpleMessagePopup("SYS_campground_notsupport_01", true);
    }

    /// <summary>
    /// An equipped tower is refused with a popup. Otherwise the evolution screen opens and is
    /// handed the selected tower.
    /// </summary>
    public void OnClickEvolution()
    {
        if (m_selectedTower != null) {
            if( GetEquipedTowerIndex(m_selectedTower) >= 0 ) {
                PopupManager.Instance.InstSimpleMessagePopup("SYS_campground_tower_05", true);
            }
            else {
                int maxRating = 0;

                // Finds the highest rating among the evolution rows for this BaseID whose base row
                // has avail above 0.
                foreach( KeyValuePair<int, object> pair in DB.GetTable(DF.TABLE.DB_tower_evolution) ) {
                    List<object> evolInfo = pair.Value as List<object>;
                    int id = DB.GetDecryptionValue<int>(evolInfo[(int)DF.DB_tower_evolution.tower_id]);

                    int avail = DB.GetInt(DF.TABLE.DB_tower_base, DF.DB_tower_base.avail, id);
                    int rating = DB.GetDecryptionValue<int>(evolInfo[(int)DF.DB_tower_evolution.rating]);

                    if (avail > 0 && id == m_selectedTower.BaseID && rating > maxRating) {
                        maxRating = rating;
                    }
                }

                sgs_PanelManager.ShowScreen("TowerEvolution", "TowerEvolution");
                PagePvpTowerEvolution page = Util.GetPanelComponent<PagePvpTowerEvolution>("TowerEvolution");
                if (page != null){
                    page.SetTower(m_selectedTower);
                }
            }
        }
    }

    public void OpenActiveSkillExplain1()
    {
        ShowSkillExplainPopupWindow(m_activeSkillIcon1.transform);
    }

    public void OpenActiveSkillExplain2()
    {
        ShowSkillExplainPopupWindow(m_activeSkillIcon2.transform);
    }

    public void OpenPassiveSkillExplain1()
    {
        ShowSkillExplainPopupWindow(m_passiveSkillIcon1.transform);
    }

    public void OpenPassiveSkillExplain2()
    {
        ShowSkillExplainPopupWindow(m_passiveSkillIcon2.transform);
    }

    public void OnClickPvpDefensiveTeamSetting()
    {
        // Sets the team type before the TeamSetting screen opens.
        App.Instance.m_currentTeamType = GameTeamType.PVP_Revenge_End;
        sgs_PanelManager.ShowScreen("TeamSetting", "TeamSetting");
    }

    /// <summary>
    /// Applies the same mode to every slot; (false, false) ends placement.
    /// </summary>
    void ChangeTeamSettingMode(bool isChangeMode, bool isMoveMode)
    {
        for( int i = 0 ; i < m_equipedTowerList.Length ; ++i )
        {
            m_equipedTowerList[i].ChangeTeamSettingMode(isChangeMode, isMoveMode);
        }
    }

    /// <summary>
    /// Compares by reference and returns -1 when the item is not one of this page's slots.
    /// </summary>
    int GetEquipedTowerIndex(ItemEquipedTower towerItem)
    {
        for( int i = 0 ; i < m_equipedTowerList.Length ; ++i )
        {
            if( m_equipedTowerList[i] == towerItem )
            {
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Matches by Inst and skips empty slots; returns -1 when the tower is not equipped. towerData
    /// must not be null.
    /// </summary>
    int GetEquipedTowerIndex(TowerData towerData)
    {
        for( int i = 0 ; i < m_equipedTowerList.Length ; ++i )
        {
            if( m_equipedTowerList[i].TowerData != null &&
                m_equipedTowerList[i].TowerData.Inst == towerData.Inst )
            {
                return i;
            }
        }

        return -1;
    }
    
    /// <summary>
    /// Sums the App-level equipped list, not the UI slots, and skips null entries. Example: costs
    /// 10, null and 15 give 25.
    /// </summary>
    int GetTotalEquipedTowerCost(){
    	int totalCost = 0;
        
        for (int i = 0, max = App.Instance.m_equipedTowerList.Length; i < max; i++){
        	if (App.Instance.m_equipedTowerList[i] != null){
            	totalCost += App.Instance.m_equipedTowerList[i].m_cost;
            }
        }
        
        return totalCost;
    }

    /// <summary>
    /// Returns null for an ID of 0 or below without querying the table.
    /// </summary>
    string GetPassiveIconFileName(int passiveID)
    {
        string ret = null;
        if (passiveID > 0) {
	        ret = DB.GetString(TABLE.DB_skill_passive, DB_skill_passive.passive_icon, passiveID);
	    }
        return ret;
    }

    /// <summary>
    /// Finds which icon was tapped by comparing transforms. Active skill rows use BaseID+1 and
    /// BaseID+2, so BaseID 1000 reads rows 1001 and 1002, and an empty name means there is no
    /// popup. Passive icons read the skill from the evolution row and show no popup for an ID of 0
    /// or below. enhanceLevel stays 1 except for the first passive icon, which uses
    /// EvolutionRating.
    /// </summary>
    void ShowSkillExplainPopupWindow(Transform parent)
    {
        if (m_selectedTower == null) {
            return;
        }

        var isValid = true;
        string title = null;
        string description = null;
        int enhanceLevel = 1;
        if (parent == m_activeSkillIcon1.transform) {
            title = DB.GetString(TABLE.DB_skill_active, DB_skill_active.skill_name, m_selectedTower.BaseID + 1);
            if (title == string.Empty){
                isValid = false;
            }
            else {
                // Skill levels are indexed from zero, so the first icon reads level slot 0 and the
                // second reads slot 1.
                description = description = Util.GetActiveSkillExplain(m_selectedTower.BaseID, 1, m_selectedTower.m_data.GetActiveSkillLevel(0));
            }
        }
        else if (parent == m_activeSkillIcon2.transform) {
            title = DB.GetString(TABLE.DB_skill_active, DB_skill_active.skill_name, m_selectedTower.BaseID + 2);
            if (title == string.Empty){
                isValid = false;
            }
            else {
                description = description = Util.GetActiveSkillExplain(m_selectedTower.BaseID, 2, m_selectedTower.m_data.GetActiveSkillLevel(1));
            }
        }
        else if (parent == m_passiveSkillIcon1.transform) {
            var skillID = DB.GetTowerEvolution<int>(DB_tower_evolution.passive_skill_id, m_selectedTower.EvolutionID);
            if (skillID <= 0){
                isValid = false;
            }
            else {
                title = DB.GetString(TABLE.DB_skill_passive, DB_skill_passive.skill_name, skillID);
                var passiveVal = DB.GetTowerEvolution<float>(DB_tower_evolution.passive_val, m_selectedTower.EvolutionID);
                description = string.Format(Util.GetPassiveSkillExplainFormat(skillID), Util.GetFloatString(passiveVal));
                enhanceLevel = m_selectedTower.m_data.EvolutionRating;
            }
        }
        else if (parent == m_passiveSkillIcon2.transform) {
            var skillID = DB.GetTowerEvolution<int>(DB_tower_evolution.passive_skill_id, m_selectedTower.EvolutionID);
            if (skillID <= 0){
                isValid = false;
            }
            else {
                title = DB.GetString(TABLE.DB_skill_passive, DB_skill_passive.skill_name, skillID);
                var passiveVal = DB.GetTowerEvolution<float>(DB_tower_evolution.passive_val, m_selectedTower.EvolutionID);
                description = string.Format(Util.GetPassiveSkillExplainFormat(skillID), Util.GetFloatString(passiveVal));
            }
        }

        if (isValid) {
        	// The popup is anchored to the tapped icon with no offset.
        	PopupManager.Instance.InstSkillExplainPopup(parent, new UnityEngine.Vector3(0, 0, 0), title, description, enhanceLevel, false);
        }
    }
}
