/*
 * Drives a two-step unit combine screen: first a hero list built from the material table, then a
 * material picker for the chosen hero. Picking a hero rebuilds the required-slot grid and fills
 * m_gameUnitMaterialList with owned units that meet each slot. Clicks in the picker update
 * m_UnitMaterialSelectList, which maps each slot number to its chosen entry key. OnClickMix checks
 * the slot count and gold, then sends the chosen units' UUIDs with the hero's promotion ID.
 * SetMaterialList must run before the picker, since it fills the lists and m_needUnitCount that
 * the other methods read.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class HeroMixView : MonoBehaviour
{
    /// <summary>
    /// Owned units that meet a slot's requirements. Keys are slot*1000 plus a counter that keeps
    /// rising across slots, e.g. 1001 and 1002 for slot 1, then 2003 for slot 2, so key/1000 gives
    /// the slot. The same unit can appear under several slots.
    /// </summary>
    private System.Collections.Generic.Dictionary<int, CardData> m_gameUnitMaterialList = new Dictionary<int, CardData>();
    /// <summary>
    /// Maps a 1-based slot number to the key chosen for it from m_gameUnitMaterialList, so each
    /// slot holds at most one choice.
    /// </summary>
    private System.Collections.Generic.Dictionary<int, int> m_UnitMaterialSelectList = new Dictionary<int, int>();
    /// <summary>
    /// Promotion ID of the chosen hero; 0 means no hero is chosen, so the first click never tries
    /// to unclick a previous item.
    /// </summary>
    private int m_mixHeroPromotionID;
    
    private CardData m_cardData; 
    /// <summary>
    /// Number of material slots in the chosen hero's table row, which is also the number of
    /// selections OnClickMix requires.
    /// </summary>
    private int m_needUnitCount;

    public Rect m_origViewPortRect;
    public UILabel m_name;
    public GameObject m_heroSelect;
    public GameObject m_heroSelectPanel;
    public UIButton m_heroSelectBtn;
    public GameObject m_materialSelect;
    public GameObject m_materialSelectPanel;
    public UIButton m_mixBtn;
    public UIButton m_mixCloseBtn;
    public GameObject m_mixMaterialSelect;
    public GameObject m_mixMaterialSelectPanel;
    public UISprite m_payType;
    public UILabel m_price;

    /// <summary>
    /// Resets to the hero-list step with price, slots and the confirm button hidden, then rebuilds
    /// the list, which auto-selects the first hero.
    /// </summary>
    public void Initialize()
    {
        // Cleared before UpdateHeroList, so the auto-click on the first item is not skipped as a
        // repeat of the previous hero.
        m_mixHeroPromotionID = 0;

        UIOverModel iUOverModel = GetComponent<UIOverModel>();
        if (iUOverModel != null)
            this.m_origViewPortRect = iUOverModel.m_unitAniParent.GetComponent<Camera>().rect;
        m_payType.gameObject.SetActive(false);
        m_price.gameObject.SetActive(false);
        m_materialSelect.SetActive(false);
        m_mixMaterialSelectPanel.SetActive(false);
        m_heroSelectBtn.isEnabled = false;
        UpdateHeroList();
    }

    /// <summary>
    /// Shows the created-unit confirmation screen; confirming returns to this page and resets it
    /// through OnConfirmUnit.
    /// </summary>
    public void SuccessMix(CardData Card)
    {
        sgs_PanelManager.ShowScreen("UnitCreatedConfirm", "UnitCreatedConfirm", true);
        PageUnitCreatedConfirm panel = Util.GetPanelComponent<PageUnitCreatedConfirm>("UnitCreatedConfirm");
        if (panel != null)
            panel.Set(Card, new EventDelegate.Callback(OnConfirmUnit));
    }

    public void OnConfirmUnit()
    {
        sgs_PanelManager.ShowParentScreen();
        Initialize();

    }

    /// <summary>
    /// Lists the heroes that can be combined: each material-table key, in ascending order, whose
    /// last digit (key % 10) is 1, whose base is a soulist and whose start rating is 3 or less. For
    /// example, key 12341 passes the digit test and 12342 does not.
    /// </summary>
    public void UpdateHeroList()
    {
        m_heroSelect.SetActive(true);

        GridManager gridManager = m_heroSelectPanel.GetComponentInChildren<GridManager>();
        if (gridManager == null)
        {
            Debug.LogError("gridManager가 null입니다");
            return;
        }

        gridManager.Clear();

        // Sorting by key fixes the grid order, and with it which hero gets auto-selected, no
        // matter what order GetTable returns.
        List<KeyValuePair<int, object>> matList = DB.GetTable(DF.TABLE.DB_material).ToList();
        matList.Sort((cmp1, cmp2) =>
        {
            return cmp1.Key.CompareTo(cmp2.Key);
        });

        int matListCount = matList.Count;
        for (int i = 0; i < matListCount; i++)
        {
            int promId = matList[i].Key;
            List<object> Row = matList[i].Value as List<object>;

            int baseIndex = CardData.GetBaseIndex(promId);
            int EvoLv = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.start_rating, baseIndex);

            if (CardData.IsSoullist(baseIndex) == true && (promId % 10 == 1) && EvoLv <=3)
            {

                ItemMixUnitRenderer gridItem = gridManager.Add(promId).GetComponent<ItemMixUnitRenderer>();
                gridItem.SetHeroList(promId, Row);
                gridItem.name = promId.ToString();
            }
        }
        gridManager.Reposition();

        UIScrollView scrollView = m_heroSelectPanel.GetComponent<UIScrollView>();
        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }

        //리스트 첫번째 유닛을 클릭한걸로 처리.
        if (gridManager.ITEMS.Count > 0)
        {
            // Acts as a click on the first hero, so the slots and preview are filled at once. With
            // an empty list nothing is selected and the confirm button stays disabled from
            // Initialize.
            gridManager.ITEMS[0].GetComponent<ItemMixUnitRenderer>().OnClickMixUnit();
            gridManager.ITEMS[0].GetComponent<UIToggle>().value = true;
        }


    }

    /// <summary>
    /// Handles a hero click: it ignores a repeat of the current hero, unclicks the previous one and
    /// rebuilds the material slots. It then builds a preview card at the exp of the max level for
    /// the hero's start rating and loads the hero's illustration.
    /// </summary>
    public void SetClickMixUnit(int promotionID)
    {
        if (m_mixHeroPromotionID == promotionID)
        {
            return;
        }

        GridManager gridManager = m_heroSelectPanel.GetComponentInChildren<GridManager>();
        if (gridManager == null)
        {
            Debug.LogError("m_gridDailyMissionPanel::SetDailyMission() - gridManager가 null입니다");
            return;
        }

        // Only unclicks when a hero was chosen before, since 0 is the no-selection value.
        if (m_mixHeroPromotionID != 0)
        {
            ItemMixUnitRenderer lastItem = gridManager.Get(m_mixHeroPromotionID).GetComponent<ItemMixUnitRenderer>();
            lastItem.UnClickMixUnit();
        }
        m_mixHeroPromotionID = promotionID;



        // Runs after m_mixHeroPromotionID is set, because SetMaterialList reads the table row for
        // that ID.
        SetMaterialList();

        // The base unit's start rating picks the max level from the rating table, and that level
        // is turned into the exp the preview card is created with.
        int HeroMaxLevel = DB.GetInt(DF.TABLE.DB_soul_rating_info, DF.DB_soul_rating_info.soul_maxlevel, DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.start_rating, CardData.GetBaseIndex(promotionID)));
        int Exp = Util.GetUnitLevelExp(HeroMaxLevel);

        int BaseIdx = CardData.GetBaseIndex(promotionID);
        // The promotion rating is the last digit of the promotion ID, e.g. 12341 gives 1.
        m_cardData = new CardData(CardData.PLAYER_TYPE.CURRENT_PLAYER, "none", CardData.GetBaseIndex(promotionID), Exp, DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.start_rating, BaseIdx), promotionID % 10);

        m_name.text = DB.GetString(DF.TABLE.DB_soul_base, DF.DB_soul_base.npcname, BaseIdx, true);

        PageHero.Instance.LoadIllustAnimation(promotionID, true);
    }


    /// <summary>
    /// Moves to the material step; SetHeroMaterial also drops any earlier selections.
    /// </summary>
    public void OnClickSetHeroMix()
    {
        m_heroSelect.SetActive(false);
        m_materialSelect.SetActive(true);
        SetHeroMaterial();
    }

    /// <summary>
    /// Reports whether the material entry with key id is placed in any team. It checks team types 0
    /// to 19 and unit slots 0 to 3, comparing UUIDs. id must be a key of m_gameUnitMaterialList, or
    /// the dictionary indexer throws.
    /// </summary>
    public bool IsUnitExist(int id)
    {
        const int PANEL_TYPE_MAX = 20;
        for (int panelType = 0; panelType < PANEL_TYPE_MAX; ++panelType)
        {
            GameTeamManager teamManager = App.Instance.GetTeam((GameTeamType)panelType);
            if (teamManager == null)
            {
                continue;
            }

            const int UNIT_MAX_COUNT = 4;
            for (int unitIndex = 0; unitIndex < UNIT_MAX_COUNT; ++unitIndex)
            {
                GameTeamManager.TeamUnit teamUnit = teamManager.GetUnit(unitIndex);
                if (teamUnit != null)
                {
                    if (teamUnit.CardData.UUID == this.m_gameUnitMaterialList[id].UUID)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// True when the material entry holds anything in any of its six equipment slots; the same key
    /// precondition as IsUnitExist applies.
    /// </summary>
    public bool IsEquipAny(int id)
    {
        const int EQUIPMENT_SLOT_COUNT = 6;
        for (int i = 0; i < EQUIPMENT_SLOT_COUNT; ++i)
        {
            if (this.m_gameUnitMaterialList[id].m_equipments[i] != null)
            {
                return true;
            }
        }
        return false;
    }


    public void BuyGold()
    {
        Util.OpenShopPage(SHOP_MENU.GOLD);
    }

    /// <summary>
    /// Fills the picker with one item per entry of m_gameUnitMaterialList, named by its key, and
    /// clears all selections so the picker starts empty. It does not reset the slot check marks;
    /// OnClickMixClose does that.
    /// </summary>
    public void SetHeroMaterial()
    {

        GridManager gridManager = m_materialSelectPanel.GetComponentInChildren<GridManager>();
        if (gridManager == null)
        {
            Debug.LogError("gridManager가 null입니다");
            return;
        }

        gridManager.Clear();




        foreach (KeyValuePair<int, CardData> kv in m_gameUnitMaterialList)
        {


            ItemMixUnitRenderer gridItem = gridManager.Add(kv.Key).GetComponent<ItemMixUnitRenderer>();
            gridItem.SetMaterial(kv.Value);
            gridItem.name = kv.Key.ToString();

        }

        UIScrollView scrollView = m_materialSelectPanel.GetComponent<UIScrollView>();
        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }

        gridManager.Reposition();

        m_UnitMaterialSelectList.Clear();
    }

    /// <summary>
    /// Handles a click on a material entry, whose slot is id/1000 (2003 belongs to slot 2).
    /// Clicking the entry already chosen for its slot deselects it. Clicking another entry of that
    /// slot replaces the choice. Clicking an entry for an empty slot adds it and marks the slot as
    /// filled.
    /// </summary>
    public void SetClickMixUnitMaterial(int id)
    {
        // A unit that is already chosen for another slot cannot be chosen again.
        foreach (KeyValuePair<int, int> kv in m_UnitMaterialSelectList)
        {
            // Skips the entry's own slot, so replacing a choice within a slot is allowed; a
            // matching UUID under any other slot rejects the click and unclicks the item.
            if (kv.Key != id / 1000 && this.m_gameUnitMaterialList[kv.Value].UUID == this.m_gameUnitMaterialList[id].UUID)
            {
                GridManager materialGrid = m_materialSelectPanel.GetComponentInChildren<GridManager>();
                if (materialGrid != null)
                    materialGrid.Get(id).GetComponent<ItemMixUnitRenderer>().UnClickMixMater();
                return;
            }
        }

        if (m_UnitMaterialSelectList.ContainsKey(id / 1000) == true)
        {

            if (m_UnitMaterialSelectList[id / 1000] == id)
            {
                GridManager gridManager = m_materialSelectPanel.GetComponentInChildren<GridManager>();
                if (gridManager == null)
                {
                    Debug.LogError("SetClickMixUnitMaterial - gridManager가 null입니다");
                    return;
                }
                ItemMixUnitRenderer lastItem = gridManager.Get(m_UnitMaterialSelectList[id / 1000]).GetComponent<ItemMixUnitRenderer>();
                lastItem.UnClickMixMater();



                GridManager gridManager2 = m_mixMaterialSelectPanel.GetComponent<GridManager>();
                if (gridManager2 == null)
                {
                    Debug.LogError("m_mixMaterialSelectPanel::SetClickMixUnitMaterial() - gridMaterialListManager가 null입니다");
                    return;
                }
                // Slot grid items were added with the slot number as index, so id/1000 finds this
                // slot's check mark.
                ItemMixUnitRenderer gridItem = gridManager2.Get(id / 1000).GetComponent<ItemMixUnitRenderer>();
                gridItem.SetMaterialListCheck(false);

                m_UnitMaterialSelectList.Remove(id / 1000);

            }
            else
            {

                GridManager gridManager = m_materialSelectPanel.GetComponentInChildren<GridManager>();
                if (gridManager == null)
                {
                    Debug.LogError("SetClickMixUnitMaterial - gridManager가 null입니다");
                    return;
                }
                ItemMixUnitRenderer lastItem = gridManager.Get(m_UnitMaterialSelectList[id / 1000]).GetComponent<ItemMixUnitRenderer>();
                lastItem.UnClickMixMater();

                // The slot stays filled and only the chosen entry changes, so its check mark is
                // left as it is.
                m_UnitMaterialSelectList[id / 1000] = id;

            }

            //추가하지 말고 바꿔주기만 해라
        }
        else
        {

            // The choice is stored before the grid lookup, so it is kept even if the slot grid is
            // missing.
            m_UnitMaterialSelectList.Add(id / 1000, id);

            GridManager gridManager = m_mixMaterialSelectPanel.GetComponent<GridManager>();
            if (gridManager == null)
            {
                Debug.LogError("m_mixMaterialSelectPanel::SetClickMixUnitMaterial() - gridMaterialListManager가 null입니다");
                return;
            }
            ItemMixUnitRenderer gridItem = gridManager.Get(id / 1000).GetComponent<ItemMixUnitRenderer>();
            gridItem.SetMaterialListCheck(true);


        }
    }

    /// <summary>
    /// Starts the combine. It needs a choice for every slot and enough gold for the shown price;
    /// otherwise it shows a message, or a dialog that leads to the gold shop.
    /// </summary>
    public void OnClickMix()
    {
        // Keys are slot numbers 1 to m_needUnitCount, with one choice at most per slot, so passing
        // this check means every slot is filled.
        if (m_UnitMaterialSelectList.Count < m_needUnitCount)
        {
            PopupManager.Instance.InstSimpleMessagePopup("SYS_material_need_01", true);
            return;
        }

        // The price is read back from the label that SetMaterialList wrote, so the label must hold
        // a plain integer.
        if (App.Instance.m_userData.Gold < System.Convert.ToInt32(m_price.text))
        {
            Util.ShowOkCancelDialog("SYS_gold_need_01", new EventDelegate.Callback(BuyGold), null);
            return;
        }






        // Returns the UI to the hero list before sending. This does not clear the selection map,
        // so it can still be read below.
        OnClickMixClose();

        List<System.Guid> materialList = new List<System.Guid>();

        int selectCount = m_UnitMaterialSelectList.Count;
        // Walks the slots in order 1 to n, so the UUID list follows the table's slot order; e.g.
        // choices 1002 and 2003 give those two units' UUIDs in that order.
        for (int i = 1; i <= selectCount; ++i)
        {
            materialList.Add(new System.Guid(this.m_gameUnitMaterialList[m_UnitMaterialSelectList[i]].UUID));
        }



        PacketManager.Instance.gameClient.RequestSoulCombineStart(m_mixHeroPromotionID, materialList);


    }

    /// <summary>
    /// Goes back to the hero list and clears the check mark on every slot from 1 to
    /// m_needUnitCount. The selections stay in m_UnitMaterialSelectList until SetHeroMaterial
    /// clears them.
    /// </summary>
    public void OnClickMixClose()
    {
        m_heroSelect.SetActive(true);
        m_materialSelect.SetActive(false);

        GridManager gridManager = m_mixMaterialSelectPanel.GetComponent<GridManager>();
        if (gridManager == null)
        {
            Debug.LogError("m_mixMaterialSelectPanel::SetClickMixUnitMaterial() - gridMaterialListManager가 null입니다");
            return;
        }

        for (int i = 1; i <= m_needUnitCount; i++)
        {
            ItemMixUnitRenderer gridItem = gridManager.Get(i).GetComponent<ItemMixUnitRenderer>();
            gridItem.SetMaterialListCheck(false);

        }


    }

    /// <summary>
    /// Builds the required-slot grid for the chosen hero and collects the owned units that match.
    /// The row holds the encrypted price at index 1, then up to four slots of four values from
    /// index 2: base ID, then minimum EvolutionRating (+1), PromotionRating (+2) and Level (+3).
    /// </summary>
    public void SetMaterialList()
    {
        m_payType.gameObject.SetActive(true);
        m_price.gameObject.SetActive(true);
        m_mixMaterialSelectPanel.SetActive(true);
        m_heroSelectBtn.isEnabled = true;

        GridManager gridManager = m_mixMaterialSelectPanel.GetComponent<GridManager>();
        if (gridManager == null)
        {
            Debug.LogError("m_mixMaterialSelectPanel::SetMixList() - gridManager가 null입니다");
            return;
        }

        gridManager.Clear();

        List<object> Row = DB.GetRow(DF.TABLE.DB_material, m_mixHeroPromotionID);

        int price = DB.GetDecryptionValue<int>(Row[1]);    //암호화 되어있으니 복호화 해야 한다.
        m_price.text = price.ToString();

        const int ROW_COLUMN_COUNT = 4;
        const int ROW_INDEX_SOUL_LEVEL = 3;
        const int ROW_INDEX_SOUL_RARE = 1;
        const int ROW_INDEX_SOUL_STING = 2;
        int materialId = 0;
        int count = 0;
        m_needUnitCount = 0;

        this.m_gameUnitMaterialList.Clear();

        // i takes 2, 6, 10 and 14, so at most four slots are read; a null base ID ends the list
        // early.
        for (int i = 2; i < 17; i += ROW_COLUMN_COUNT)
        {

            if (Row[i] == null)
            {
                break;
            }
            m_needUnitCount++;
            // Each slot moves the key base up by 1000 while count keeps running, e.g. slot 1 finds
            // two units (1001, 1002) and slot 2 finds one (2003).
            materialId += 1000;
            bool isMaterial = false;
            // A unit qualifies when its base ID equals the slot's and its level, evolution rating
            // and promotion rating each reach the slot's minimum.
            foreach (KeyValuePair<string, CardData> kv in App.Instance.m_gameUnitList)
            {
                if (kv.Value.BaseID != DB.GetDecryptionValue<int>(Row[i]))
                {
                    continue;
                }

                if (kv.Value.Level < DB.GetDecryptionValue<int>(Row[i + ROW_INDEX_SOUL_LEVEL]))
                {
                    continue;/// 레벨이 다름 조건에 맞지 않으니 다음 검색
                }

                if (kv.Value.EvolutionRating < DB.GetDecryptionValue<int>(Row[i + ROW_INDEX_SOUL_RARE]))
                {
                    continue;/// 돌파수가 다름 조건에 맞지 않으니 다음 검색
                }

                if (kv.Value.PromotionRating < DB.GetDecryptionValue<int>(Row[i + ROW_INDEX_SOUL_STING]))
                {
                    continue;/// 등급이 다름 조건에 맞지 않으니 다음 검색
                }
                
                isMaterial = true;
                count++;
                this.m_gameUnitMaterialList.Add(materialId + count, kv.Value);
            }

            int BaseId = DB.GetDecryptionValue<int>(Row[i]);
            // Slot items are indexed by the 1-based slot number, which the selection code relies
            // on. Each item is named with its base ID, which SetClickMaterialListUnit matches
            // against.
            ItemMixUnitRenderer gridItem = gridManager.Add(m_needUnitCount).GetComponent<ItemMixUnitRenderer>();
            gridItem.SetMaterialList(BaseId, DB.GetDecryptionValue<int>(Row[i + ROW_INDEX_SOUL_LEVEL]), DB.GetDecryptionValue<int>(Row[i + ROW_INDEX_SOUL_RARE]), DB.GetDecryptionValue<int>(Row[i + ROW_INDEX_SOUL_STING]), isMaterial);
            gridItem.name = BaseId.ToString();
            
        }
        gridManager.Reposition();

        // count is the total number of matches over all slots, compared here with the number of
        // slots.
        if (m_needUnitCount <= count)
        {
            m_heroSelectBtn.isEnabled = true;

        }
        else
        {
            m_heroSelectBtn.isEnabled = false;
        }
    }

    /// <summary>
    /// Clears the selection for a slot found by matching id against the slot item names, which are
    /// base IDs. The first slot with that name is used and its INDEX becomes the slot number. That
    /// slot must have a selection, since its chosen entry is looked up to unclick it.
    /// </summary>
    public void SetClickMaterialListUnit(int id)
    {
        
        GridManager gridManager = m_mixMaterialSelectPanel.GetComponent<GridManager>();
        if (gridManager == null)
        {
            Debug.LogError("m_mixMaterialSelectPanel::SetClickMaterialListUnit() - gridMaterialListManager가 null입니다");
            return;
        }
        for(int i =0; i< gridManager.ITEMS.Count; i++)
        {
            GridItem item = gridManager.ITEMS[i];

            if(System.Convert.ToInt32(item.name) == id)
            {
                // From here on, id holds the slot number.
                id = gridManager.ITEMS[i].INDEX;
                ItemMixUnitRenderer gridItem = gridManager.Get(id).GetComponent<ItemMixUnitRenderer>();
                gridItem.SetMaterialListCheck(false);


                GridManager gridManager2 = m_materialSelectPanel.GetComponentInChildren<GridManager>();
                if (gridManager2 == null)
                {
                    Debug.LogError("m_materialSelectPanel - SetClickMaterialListUnit가 null입니다");
                    return;
                }
                ItemMixUnitRenderer lastItem = gridManager2.Get(m_UnitMaterialSelectList[id]).GetComponent<ItemMixUnitRenderer>();
                lastItem.UnClickMixMater();


                m_UnitMaterialSelectList.Remove(id);
                break;
            }

            
        }


    }
}
