/*
 * Runs the weekly stage map page. OnShow blocks input, sets the game mode to WEEK and calls
 * UpdateSpecialWeekMap, which enables each stage button whose area and stage appear in the app's
 * week stage list. SelectStage either fills a locked-stage panel with open days and a reward list
 * from SetRewardList, or stores the chosen area and stage on App.Instance and opens the Difficulty
 * screen; no team type is set here. OnEscape closes one layer per call, and the static Instance
 * exists from Awake to OnDestroy.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using HelperExtensions;

public class PageMapSpecialWeek : UIBasePage {
    /// <summary>
    /// Null before Awake and after OnDestroy. If two pages wake, the later one owns it.
    /// </summary>
    private static PageMapSpecialWeek m_this;

    // 버튼 선택 정보
    public int m_selectedResultID;

    // 버튼
    public ItemWeekStage[] m_weekStageList;
    public UILabel m_weekStageInfoMessage;
    public UILabel m_weekStageInfoName;
    /// <summary>
    /// SetRewardList writes at most this many rewards and clears the slots it does not use.
    /// </summary>
    public ItemRewardInfo[] m_weekStageRewardList;
	public GameObject m_dropInfoView;
	public UITexture[] m_itemIcons;
	public UILabel[] m_itemNames;
	public UILabel[] m_itemExps;
	public ItemRewardInfo[] m_rewardItems;

    public static PageMapSpecialWeek Instance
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

        // Released at the end of UpdateSpecialWeekMap unless App.Instance.m_contentGuide is true.
        PopupManager.Instance.InstInputBlockPopup(false, false);

        Util.SetGuide(GUIDE_TYPE.WEEKDUNGONE);
        PacketManager.Instance.gameClient.RequestHeartBeat();
        // SelectStage reads this mode to choose its result and name tables.
        App.Instance.GameMode = GAME_MODE.WEEK;

        m_selectedResultID = 0;
        UpdateSpecialWeekMap();
		OnClickCloseDropInfo();
    }

    public override void OnEscape()
    {
		// One layer closes per escape: explain popup first, then drop info, then the locked-stage
		// message. Only then does the page return to its parent.
		if(PopupManager.Instance.IsIncetancedItemExplainPopup()) {
			PopupManager.Instance.DestroyItemExplainPopup();
			return;
		}
		if(m_dropInfoView.activeSelf) {
			OnClickCloseDropInfo();
			return;
		}
        if (m_weekStageInfoMessage.gameObject.activeSelf == true)
        {
            m_weekStageInfoMessage.gameObject.SetActive(false);
            return;
        }

        sgs_PanelManager.ShowParentScreen();
    }

    public void UpdateSpecialWeekMap()
    {
        m_weekStageInfoMessage.gameObject.SetActive(false);

        // The sort by key only orders the Set calls; slots are picked by key.
        List<KeyValuePair<int, object>> resultList = DB.GetTable(DF.TABLE.DB_stage_special_week_1_result).ToList(); 
        resultList.Sort(delegate(KeyValuePair<int, object> cmp1, KeyValuePair<int, object> cmp2)
        {
            return cmp1.Key.CompareTo(cmp2.Key);
        });

        int resultListCount = resultList.Count;
        int listLength = App.Instance.m_weekStageInfoList.Count;
        for (int i = 0; i < resultListCount; ++i)
        {
            int key = resultList[i].Key;
            List<object> values = resultList[i].Value as List<object>;
            int area = DB.GetDecryptionValue<int>(values[1]);
            int stage = DB.GetDecryptionValue<int>(values[2]);
            bool isEnabled = false;
            // Enabled only when some week list entry matches both area and stage; an empty list
            // disables every button.
            for(int j=0; j<listLength; ++j)
            {
                if (App.Instance.m_weekStageInfoList[j].area_index == area)
                {
                    if (App.Instance.m_weekStageInfoList[j].stage_index == stage)
                    {
                        isEnabled = true;
                        break;
                    }
                }
            }
            // Key 1 maps to slot 0, so keys must run from 1 up to the array length.
            m_weekStageList[key - 1].Set(key, area, stage, isEnabled);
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
            m_weekStageInfoMessage.gameObject.SetActive(true);

            // The panel is filled only when the result row's area and stage match the arguments;
            // otherwise it shows the text it held before.
            DF.TABLE resultTable = Util.GetStageResultTable(App.Instance.GameMode);
            int selectedArea = resultTable.GetInt(DF.DB_stage_columns_result.area, resultID);
            int selectedStage = resultTable.GetInt(DF.DB_stage_columns_result.stage, resultID);

            if (selectedArea == area && selectedStage == stage)
            {
                m_selectedResultID = resultID;
                DF.TABLE nameTable = Util.GetStageNameTable(App.Instance.GameMode);
                m_weekStageInfoName.text = nameTable.GetString(DF.DB_stage_columns_name.stage_name, resultID, true);

                List<KeyValuePair<int, object>> openDayList = DB.GetTable(DF.TABLE.DB_stage_special_week_setup).ToList();
                openDayList.Sort(delegate(KeyValuePair<int, object> cmp1, KeyValuePair<int, object> cmp2)
                {
                    return cmp1.Key.CompareTo(cmp2.Key);
                });

                // Each setup row whose first column equals the stage adds its day string,
                // comma-separated after the first. No match leaves null, which string.Format
                // prints as empty.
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

                // The message shows the open days and nothing more; no limit condition is read
                // here.
                m_weekStageInfoMessage.text = string.Format(LocalizationManager.Instance.GetString("SYS_dungeon_daily_03"), openDayString);
                SetRewardList();
            }
            return;
        }

        m_selectedResultID = resultID;
        App.Instance.m_selected_area = area;
        App.Instance.m_selected_stage = stage;
        sgs_PanelManager.ShowScreen("Difficulty", "Difficulty", true, false, false, false, false);
    }

    public void OnClickWeekStageRewardInfo()
    {
        m_weekStageInfoMessage.gameObject.SetActive(false);
    }

    void SetRewardList()
    {
        List<KeyValuePair<int, int>> rewardList = new List<KeyValuePair<int, int>>();
        // Tables come from casting each integer in this range. A table with no positive result
        // list ID ends the method before the slots are touched.
        for (int i = 108; i <= 113; ++i)
        {
            DF.TABLE stageTable = (DF.TABLE)i;
            int resultID = DB.GetInt(stageTable, DF.DB_stage_columns_result.result_list_id, m_selectedResultID);
            if (resultID <= 0)
            {
                Debug.Log("ResultID가 0보다 작거나 같습니다.");
                return;
            }

            for (int j = 0; j < 9; ++j)
            {
                // Entry j reads its item ID from column j*3 and its amount from the next column,
                // e.g. j = 4 uses columns 12 and 13.
                DF.DB_result_list item = (DF.DB_result_list)(j * 3);
                int itemID = DB.GetInt(DF.TABLE.DB_result_list, item, resultID);
                int itemValue = DB.GetInt(DF.TABLE.DB_result_list, item + 1, resultID);
                if (itemID > 0)
                {
                    KeyValuePair<int, int> reward = new KeyValuePair<int, int>(itemID, itemValue);
                    // Duplicates are dropped only when both item ID and amount match.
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

        // Shows the first min(count, slots) sorted rewards and clears the rest, e.g. 3 rewards in
        // 6 slots fill 0–2 and clear 3–5.
        int rewardIndex = 0;

        int length = rewardList.Count;
        for (int i = 0; i < length; ++i)
        {
            if (i < m_weekStageRewardList.Length)
            {
                m_weekStageRewardList[rewardIndex].Set(rewardList[i].Key, rewardList[i].Value);
                rewardIndex++;
            }
            else
            {
                break;
            }
        }

        length = m_weekStageRewardList.Length;
        for (int i = 0; i < length; ++i)
        {
            if (rewardIndex <= i)
            {
                m_weekStageRewardList[i].Clear();
            }
        }
    }
    
	public void OnClickDropInfo()
	{
		m_dropInfoView.SetActive(true);
		
		DF.TABLE stageNameTable = Util.GetStageNameTable(GAME_MODE.WEEK);
		// The item ID list is parsed from row 1's reward_list1, whatever stage is selected. If it
		// is empty, an error is logged and the panel stays open unfilled.
		int[] selectedItemStr = Util.SemicolonParser(stageNameTable.GetString(DF.DB_stage_columns_name.reward_list1, 1, true));
		int selectedLength = selectedItemStr.Length;
		if(0 == selectedLength) {
			Debug.LogError("리워드 아이템 정보가 없습니다.");
			return;
		}
		
		for(int i = 0; i < selectedLength; ++i) {
			// Each ID sets the icon, name and keynote at the same index.
			m_itemIcons[i].mainTexture = Util.LoadItemInfoIcon(selectedItemStr[i]);
			m_itemNames[i].text = DF.TABLE.DB_item_info.GetString(DF.DB_item_info.item_name, selectedItemStr[i], true);
			m_itemExps[i].text = DF.TABLE.DB_item_info.GetString(DF.DB_item_info.keynote, selectedItemStr[i], true);
		}
		
		// 기타
		int[] defaultItemStr = Util.SemicolonParser(stageNameTable.GetString(DF.DB_stage_columns_name.reward_list2, 1, true));
		int defaultLength = defaultItemStr.Length;
		if(0 == defaultLength) {
			Debug.LogError("리워드 아이템 정보가 없습니다.");
			return;
		}
		
		// The reward_list2 IDs go into m_rewardItems from slot 0 with amount 0, capped at its
		// length.
		for(int i = 0; i < defaultLength; ++i) {
			if (i < m_rewardItems.Length)
			{
				m_rewardItems[i].Set(defaultItemStr[i], 0);
			}
		}
	}
	
	public void OnClickCloseDropInfo()
	{
		m_dropInfoView.SetActive(false);
	}
}
