/*
 * Lists the main quests of one area in a grid. Initialize switches the app to story mode and
 * requests quest replay data from the server. UpdateList rebuilds the grid for an area and marks
 * quests up to the id set by SetLastCompleteQuestIndex as done. The next and previous buttons step
 * between areas 1 and 10.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using HelperExtensions;

public class MainQuestView : MonoBehaviour
{
    private int m_lastCompleteQuestID = 0;
    private int m_currentAreaID       = 0;

    public UILabel m_areaName;
    public GameObject m_gridPanel;

    public int CurrentAreaID
    {
        get { return m_currentAreaID; }
    }

    #region unity functions

	public void Start()
    {
        m_currentAreaID = 0;
    }

    #endregion

    public void Initialize()
    {
        App.Instance.GameMode         = GAME_MODE.STORY_EP1;
        App.Instance.m_isMainQuestMode = true;
        m_lastCompleteQuestID = 0;
        
        PacketManager.Instance.gameClient.RequestMainQuestReplay();
    }

    // next area btn
    public void OnClickNextArea()
    {
        // Areas are bounded to 1 through 10, and from the initial area 0 the next button goes to
        // area 1.
        if (m_currentAreaID < 10)
        {
            UpdateList(m_currentAreaID + 1);
        }
    }

    // prev area btn
    public void OnClickPrevArea()
    {
        if (m_currentAreaID > 1)
        {
            UpdateList(m_currentAreaID - 1);
        }
    }

    // 가장 마지막에 수행한 퀘스트 index 설정(어소트에서 참조함)
    public void SetLastCompleteQuestIndex(int questIndex)
    {
        m_lastCompleteQuestID = questIndex;
    }

    public void UpdateList(int areaID)
    {
        // Asking for the area already shown does nothing, so Start resetting the area to 0 lets
        // the first real area always rebuild.
        if (m_currentAreaID == areaID)
        {
            return;
        }
        m_currentAreaID = areaID;

        // Each area's name is read from its first stage key, with ten keys per area, so area 3
        // reads key 21.
        var startIndex = (m_currentAreaID - 1) * 10 + 1;
        if (startIndex > 0)
        {
            DF.TABLE stage_table = Util.GetStageNameTable(App.Instance.GameMode);

            m_areaName.text = stage_table.GetString(DF.DB_stage_columns_name.area_name, startIndex, true);
        }

        GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();

        if (gridManager == null)
        {
            Debug.LogError("gridManager가 null입니다");
            return;
        }
        gridManager.Clear(false);

        // 사용되는 키 값이 순서대로 있지 않아서 여기서 값 구한 다음 정렬함
        // 메인 퀘스트 3개 이상 스테이지가 넘어갈 경우 검색이 되지 않으므로 limit_area 기준으로 검색함
        var v = DB.GetTable(DF.TABLE.DB_quest).ToList();
        // Keys are sorted in ascending order so the grid order follows quest id.
        v.Sort(delegate(KeyValuePair<int,object> cmp1, KeyValuePair<int,object> cmp2)
        {
            return cmp1.Key.CompareTo(cmp2.Key);
        });
        
        var count = 0;
        var maxCount = v.Count;
        for (int i = 0; i < maxCount; i++)
        {
            int key = v[i].Key;
            if (DF.TABLE.DB_quest.GetInt(DF.DB_quest.limit_area, key) == m_currentAreaID)
            {
                var print_id = DF.TABLE.DB_quest.GetInt(DF.DB_quest.print_id, key);
                // A print id of 0 ends the whole scan, not just this quest.
                if (print_id == 0)
                {
                    break;
                }


                var dataSet = v[i].Value as List<object>;

                var item = gridManager.Add(count++).GetComponent<ItemQuestBoard>();
                // A quest counts as completed when its key is at or below the last completed id.
                item.SetMainQuestData(m_currentAreaID, key, (key <= m_lastCompleteQuestID));
                // Names use count after it has been incremented, so the item at grid index 0 is
                // numbered 1.
                item.name = Util.GetGridItemName("quest_board_item", count);
            }
        }
        gridManager.Reposition();

        var scrollView = m_gridPanel.GetComponent<UIScrollView>();
        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }
    }
}
