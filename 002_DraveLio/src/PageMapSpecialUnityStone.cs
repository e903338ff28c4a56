/*
 * Runs the unity stone stage map page. OnShow blocks input, sets the app's game mode to
 * UNITY_STONE and calls UpdateSpecialUnityMap, which enables each stage button whose area and
 * stage appear in the app's unity stage list. SelectStage takes a button's result ID, area, stage
 * and enabled flag. For a locked stage it fills an info panel with open days, a restriction note
 * and rewards from SetRewardList. Otherwise it stores the chosen area, stage and team type on
 * App.Instance and opens the Difficulty screen. OnEscape closes one open layer per call before
 * leaving the page.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using HelperExtensions;

public class PageMapSpecialUnityStone : UIBasePage
{
    /// <summary>
    /// Single live instance behind Instance. The last page to run Awake owns it, and it is null
    /// before Awake and after OnDestroy.
    /// </summary>
    private static PageMapSpecialUnityStone m_this;

    // 버튼 선택 정보
    public int m_selectedResultID;

    // 버튼
    public ItemUnityStage[] m_unityStageList;
    public UILabel m_unityStageInfoMessage;
    public UILabel m_unityStageInfoName;
    /// <summary>
    /// Filled by SetRewardList; rewards beyond its length are dropped and unused slots are cleared.
    /// </summary>
    public ItemRewardInfo[] m_unityStageRewardList;
	public GameObject m_dropInfoView;
	public ItemRewardInfo[] m_mainReward;
	public UILabel[] m_itemName;
	public UILabel[] m_itemExp;
	public ItemRewardInfo[] m_rewardItems;    

    public static PageMapSpecialUnityStone Instance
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

        // Input stays blocked until UpdateSpecialUnityMap removes this popup, which it skips while
        // App.Instance.m_contentGuide is true.
        PopupManager.Instance.InstInputBlockPopup(false, false);

        Util.SetGuide(GUIDE_TYPE.UNITYDUNGONE);
        PacketManager.Instance.gameClient.RequestHeartBeat();
        // SelectStage picks its result and name tables from this mode, so it must be set before
        // any stage is selected.
        App.Instance.GameMode = GAME_MODE.UNITY_STONE;

        m_selectedResultID = 0;
        UpdateSpecialUnityMap();
		OnClickCloseDropInfo();
    }

    public override void OnEscape()
    {
		// Each escape closes only the topmost open layer, in this order: explain popup, drop info
		// panel, locked-stage message. The page leaves for the parent screen only when none of
		// them is open.
		if(PopupManager.Instance.IsIncetancedItemExplainPopup()) {
			PopupManager.Instance.DestroyItemExplainPopup();
			return;
		}
		if(m_dropInfoView.activeSelf) {
			OnClickCloseDropInfo();
			return;
		}
        if (m_unityStageInfoMessage.gameObject.activeSelf == true)
        {
            m_unityStageInfoMessage.gameObject.SetActive(false);
            return;
        }

        sgs_PanelManager.ShowParentScreen();
    }

    public void UpdateSpecialUnityMap()
    {
        m_unityStageInfoMessage.gameObject.SetActive(false);

        // Sorting only fixes the order of the Set calls; the slot each row lands in comes from its
        // key.
        List<KeyValuePair<int, object>> resultList = DB.GetTable(DF.TABLE.DB_stage_special_unity_1_result).ToList(); 
        resultList.Sort(delegate(KeyValuePair<int, object> cmp1, KeyValuePair<int, object> cmp2)
        {
            return cmp1.Key.CompareTo(cmp2.Key);
        });

        int resultListCount = resultList.Count;
        int listLength = App.Instance.m_unityStageInfoList.Count;
        for (int i = 0; i < resultListCount; ++i)
        {
            int key = resultList[i].Key;
            List<object> values = resultList[i].Value as List<object>;
            // Column 1 holds the area and column 2 the stage, both read through
            // DB.GetDecryptionValue.
            int area = DB.GetDecryptionValue<int>(values[1]);
            int stage = DB.GetDecryptionValue<int>(values[2]);
            bool isEnabled = false;
            // A stage is enabled when any entry of the app's list matches both its area and its
            // stage. With an empty list every button is disabled.
            for(int j=0; j<listLength; ++j)
            {
                if (App.Instance.m_unityStageInfoList[j].area_index == area)
                {
                    if (App.Instance.m_unityStageInfoList[j].stage_index == stage)
                    {
                        isEnabled = true;
                        break;
                    }
                }
            }
            // Keys are used 1-based, so key 1 fills slot 0. Every key must be at least 1 and no
            // larger than the array length.
            m_unityStageList[key - 1].Set(key, area, stage, isEnabled);
        }

        if (App.Instance.m_contentGuide == false)
        {
            PopupManager.Instance.DestroyInputBlockPopup(false);
        }
    }

    public void SelectStage(int resultID, int area, int stage, bool isEnabled)
    {
        if (isEnabled == false)
        {
            m_unityStageInfoMessage.gameObject.SetActive(true);

            // The panel is shown before this check. If the table's area and stage for resultID
            // differ from the arguments, it stays open with the text it already held.
            DF.TABLE resultTable = Util.GetStageResultTable(App.Instance.GameMode);
            int selectedArea = resultTable.GetInt(DF.DB_stage_columns_result.area, resultID);
            int selectedStage = resultTable.GetInt(DF.DB_stage_columns_result.stage, resultID);

            if (selectedArea == area && selectedStage == stage)
            {
                m_selectedResultID = resultID;
                DF.TABLE nameTable = Util.GetStageNameTable(App.Instance.GameMode);
                m_unityStageInfoName.text = nameTable.GetString(DF.DB_stage_columns_name.stage_name, resultID, true);

                List<KeyValuePair<int, object>> openDayList = DB.GetTable(DF.TABLE.DB_stage_special_unity_setup).ToList();
                openDayList.Sort(delegate(KeyValuePair<int, object> cmp1, KeyValuePair<int, object> cmp2)
                {
                    return cmp1.Key.CompareTo(cmp2.Key);
                });

                // Joins the day strings of every setup row whose first column equals the stage, so
                // days d1 and d2 give "d1, d2". Starting at null keeps a separator off the first
                // day, and with no match string.Format inserts an empty string.
                string openDayString = null;
                int length = openDayList.Count;
                for (int i = 0; i < length; ++i)
                {
                    List<object> values = openDayList[i].Value as List<object>;
                    int number = DB.GetDecryptionValue<int>(values[0]);
                    if (stage == number)
                    {
                        if (openDayString != null)
                        {
                            openDayString += ", ";
                        }
                        openDayString += Util.GetDayString(DB.GetDecryptionValue<string>(values[1]));
                    }
                }
                m_unityStageInfoMessage.text = string.Format(LocalizationManager.Instance.GetString("SYS_dungeon_unity_02"), openDayString);
                int limitCondition = Util.GetLimitCondition(resultTable.GetString(DF.DB_stage_columns_result.limiting_condition, m_selectedResultID, false));
                if (0 < limitCondition)
                {
                    // Only this single bit of the parsed limit condition is tested; when it is
                    // set, the SYS_only_female_01 line is appended.
                    if ((limitCondition & 65536) == 65536)
                    {
                        m_unityStageInfoMessage.text += "\n" + LocalizationManager.Instance.GetString("SYS_only_female_01");
                    }
                }

                SetRewardList();
            }
            return;
        }

        m_selectedResultID = resultID;
        App.Instance.m_selected_area = area;
        App.Instance.m_selected_stage = stage;
        // Team type is the enum member named from the result ID, e.g. result 3 gives
        // "UnityStone3".
        App.Instance.m_currentTeamType = Util.GetEnumType<GameTeamType>("UnityStone" + m_selectedResultID, false);
        sgs_PanelManager.ShowScreen("Difficulty", "Difficulty", true, false, false, false, false);
    }

    public void OnClickUnityStageRewardInfo()
    {
        m_unityStageInfoMessage.gameObject.SetActive(false);
    }


    void SetRewardList()
    {
        List<KeyValuePair<int, int>> rewardList = new List<KeyValuePair<int, int>>();
        // Each integer in this range is cast to a table and read at the selected result ID. The
        // first table without a positive result list ID ends the method before any slot changes,
        // so the slots keep their earlier contents.
        for (int i = 114; i <= 117; ++i)
        {
            DF.TABLE stageTable = (DF.TABLE)i;
            int resultID = DB.GetInt(stageTable, DF.DB_stage_columns_result.result_list_id, m_selectedResultID);
            if (resultID <= 0)
            {
                Debug.Log("ResultID가 0보다 작거나 같습니다.");
                return;
            }

            for (int j=0; j<9; ++j)
            {
                // Each of the 9 entries spans three columns: column j*3 holds the item ID and the
                // next one the amount, e.g. j = 2 reads columns 6 and 7.
                DF.DB_result_list item = (DF.DB_result_list)(j * 3);
                int itemID = DB.GetInt(DF.TABLE.DB_result_list, item, resultID);
                int itemValue = DB.GetInt(DF.TABLE.DB_result_list, item + 1, resultID);
                if (itemID > 0)
                {
                    KeyValuePair<int, int> reward = new KeyValuePair<int, int>(itemID, itemValue);
                    // Contains compares both item ID and amount, so one item with two different
                    // amounts is kept twice.
                    if (rewardList.Contains(reward) == false)
                    {
                        rewardList.Add(reward);
                    }
                }
            }
        }
        
        // 정렬
        rewardList.Sort(delegate(KeyValuePair<int, int> cmp1, KeyValuePair<int, int> cmp2)
        {
            return cmp1.Key.CompareTo(cmp2.Key);
        });

        // rewardIndex moves in step with i, so the first min(count, slots) rewards are shown and
        // the rest of the slots are cleared. For example, 5 rewards and 8 slots set slots 0–4 and
        // clear slots 5–7.
        int rewardIndex = 0;

        int length = rewardList.Count;
        for (int i = 0; i < length; ++i)
        {
            if (i < m_unityStageRewardList.Length)
            {
                m_unityStageRewardList[rewardIndex].Set(rewardList[i].Key, rewardList[i].Value);
                rewardIndex++;
            }
            else
            {
                break;
            }
        }

        length = m_unityStageRewardList.Length;
        for (int i = 0; i < length; ++i)
        {
            if (rewardIndex <= i)
            {
                m_unityStageRewardList[i].Clear();
            }
        }
    }

    public void OnClickRubyShop()
    {
        sgs_PanelManager.ShowScreen("Shop_goods", "all", true, true, false, false, false);
        // Looked up after ShowScreen. If the component is not found, the shop screen still shows
        // but the ruby tab call is skipped.
        PageShopGoods shop = Util.GetPanelComponent<PageShopGoods>("Shop_goods");

        if (shop != null)
        {
            // 실질적으로 샵 오픈
            shop.OnClickRubyShop();
        }
    }

	public void OnClickDropInfo()
	{
		m_dropInfoView.SetActive(true);
		
		DF.TABLE stageNameTable = Util.GetStageNameTable(GAME_MODE.UNITY_STONE);
		// The semicolon-separated item IDs come from row 1 of the stage name table, whatever stage
		// is selected. An empty list logs an error and leaves the just-opened panel unfilled.
		int[] dropStr = Util.SemicolonParser(stageNameTable.GetString(DF.DB_stage_columns_name.reward_list1, 1, true));
		int selectedLength = dropStr.Length;
		if(0 == selectedLength) {
			Debug.LogError("리워드 아이템 정보가 없습니다.");
			return;
		}
		
		for(int i = 0; i < selectedLength; ++i) {
			if (i < m_rewardItems.Length)
			{
				m_rewardItems[i].Set(dropStr[i], 0);
				m_mainReward[i].Set(dropStr[i], 0);
				m_itemName[i].text = DF.TABLE.DB_item_info.GetString(DF.DB_item_info.item_name, dropStr[i], true);
				m_itemExp[i].text = DF.TABLE.DB_item_info.GetString(DF.DB_item_info.keynote, dropStr[i], true);
			}
		}

		// 기타
		int[] dropStr_2 = Util.SemicolonParser(stageNameTable.GetString(DF.DB_stage_columns_name.reward_list2, 1, true));
		int selectedLength_2 = dropStr_2.Length;
		if(0 == selectedLength_2) {
			Debug.LogError("리워드 아이템 정보가 없습니다.");
			return;
		}
		
		// The second list is written into m_rewardItems from slot 0, capped at that array's
		// length.
		for(int i = 0; i < selectedLength_2; ++i) {
			if (i < m_rewardItems.Length)
			{
				m_rewardItems[i].Set(dropStr_2[i], 0);
			}
		}
	}
	
	public void OnClickCloseDropInfo()
	{
		m_dropInfoView.SetActive(false);
	}
}
