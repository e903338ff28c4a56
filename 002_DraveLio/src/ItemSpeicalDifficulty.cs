#define ENABLE_DEBUG_LOG
using System.Text;
using UnityEngine;
using LitJson;

/// <summary>
/// Panel for one special-stage difficulty: title, explanation, up to three first-clear rewards, a
/// lock and a start button.
/// </summary>
public class ItemSpeicalDifficulty : MonoBehaviour
{
    //============================================================
    // Variables.
    //============================================================

    // 난이도.
    private BattleStageLevel m_difficulty;
    // Culometime 에 대응되는 결과 리스트 아이템 ID 리스트.
    private int[] m_rewardItemIdList;

    //============================================================
    // Inspector.
    //============================================================

    // 잠김 컨트롤러
    public GameObject   m_lockObject;
    // 난이도 제목.
    public UILabel      m_difficultyTitle;
    // 난이도 설명.
    public UILabel      m_difficultyExplain;
    // 초회 보상 리스트,
    public ItemRewardInfo[] m_rewardList;
    // 시작 버튼
    public UIButton     m_startButton;

    //============================================================
    // Methods.
    //============================================================

    public void Awake()
    {
        // Fixed at three, matching the three reward slots and the OnClickReward1..3 handlers;
        // m_rewardList must hold at least three entries.
        m_rewardItemIdList = new int[3];
    }

    /// <summary>
    /// 설정합니다.
    /// </summary>
    public void Set(int selectedResultID, BattleStageLevel difficulty, bool isDeactive)
    {
        m_difficulty = difficulty;

        // 난이도별 타이틀 설정.
        m_difficultyTitle.text = LocalizationManager.Instance.GetString("SYS_special_difficulty_0" + ((int)m_difficulty + 1));

        //게임모드 테이블.
        DF.TABLE resultTable = DF.TABLE.DB_stage_special_week_1_result;
        // Any other game mode keeps the week 1 result table set above.
        switch (App.Instance.GameMode)
        {
            case GAME_MODE.WEEK:
                {
                    // 난이도에 맞는 result테이블을 셋팅합니다. ( Enum순서대로 할당 )
                    if (m_difficulty == BattleStageLevel.Easy) { resultTable = DF.TABLE.DB_stage_special_week_1_result; }
                    else if (m_difficulty == BattleStageLevel.Normal) { resultTable = DF.TABLE.DB_stage_special_week_2_result; }
                    else if (m_difficulty == BattleStageLevel.Hard) { resultTable = DF.TABLE.DB_stage_special_week_3_result; }
                    else if (m_difficulty == BattleStageLevel.Nightmare) { resultTable = DF.TABLE.DB_stage_special_week_4_result; }
                    else if (m_difficulty == BattleStageLevel.Hell) { resultTable = DF.TABLE.DB_stage_special_week_5_result; }
                    else if (m_difficulty == BattleStageLevel.Inferno) { resultTable = DF.TABLE.DB_stage_special_week_6_result; }
                }
                break;
            case GAME_MODE.UNITY_STONE:
                {
                    // 난이도에 맞는 result테이블을 셋팅합니다. ( Enum순서대로 할당 )
                    if (m_difficulty == BattleStageLevel.Easy) { resultTable = DF.TABLE.DB_stage_special_unity_1_result; }
                    else if (m_difficulty == BattleStageLevel.Normal) { resultTable = DF.TABLE.DB_stage_special_unity_2_result; }
                    else if (m_difficulty == BattleStageLevel.Hard) { resultTable = DF.TABLE.DB_stage_special_unity_3_result; }
                    else if (m_difficulty == BattleStageLevel.Nightmare) { resultTable = DF.TABLE.DB_stage_special_unity_4_result; }
                    else if (m_difficulty == BattleStageLevel.Hell) { resultTable = DF.TABLE.DB_stage_special_unity_5_result; }
                    else if (m_difficulty == BattleStageLevel.Inferno) { resultTable = DF.TABLE.DB_stage_special_unity_6_result; }
                }
                break;
        }


        // 걸리타임 몇번째 확보에 대한 결과 리스트 ID 가져오기.
        int resultListID = DB.GetInt(resultTable, DF.DB_stage_columns_result.result_list_id, selectedResultID);
        // On a missing result list the method returns early, so the rewards, lock and start button
        // keep whatever the last call set.
        if (resultListID <= 0)
        {
            Debug.Log("ResultID가 0보다 작거나 같습니다.");
            return;
        }

        // 난이도 설명 가져오기.
        m_difficultyExplain.text = DB.GetString(resultTable, DF.DB_stage_columns_result.difficult_explain, selectedResultID, true);

        // 결과 리스트에서 아이템 ID 3개 가져오기.
        System.Array.Clear(m_rewardItemIdList, 0, m_rewardItemIdList.Length);
        int currentItemCount = 0;
        int maxItemCount = m_rewardItemIdList.Length;
        // The result list holds nine reward groups three columns apart; item ids sit at columns 0,
        // 3, 6 ... 24, so i = 2 reads column 6.
        for (int i = 0; i < 9; ++i)
        {
            // This cast relies on the DB_result_list enum order putting each item id column at a
            // multiple of three.
            DF.DB_result_list column = (DF.DB_result_list)(i * 3);
            int itemID = DB.GetInt(DF.TABLE.DB_result_list, column, resultListID);
            if (itemID > 0)
            {
                // 리스트에 넣어주고.
                m_rewardItemIdList[currentItemCount] = itemID;
                // 현재 숫자를 증가시켜준다.
                ++currentItemCount;
                // 혹시 몰라 마지막 개수 체크.
                if (currentItemCount >= maxItemCount) { break; }
            }
        }
        // 아이템을 세팅해준다.
        for (int i = 0; i < m_rewardItemIdList.Length; ++i)
        {
            // Ids are zeroed before refilling, so a slot with no id from this list is cleared.
            if (m_rewardItemIdList[i] > 0)
            {
                // 아이템 셋팅.
                m_rewardList[i].Set(m_rewardItemIdList[i], 0);
            }
            else
            {
                // 그런데 3개보다 작을 수 있으니.. 초기화 해준다.
                m_rewardList[i].Clear();
            }
        }

        // 잠김 타입에 따라 잠금 오브젝트 활성화/비활성화
        m_lockObject.SetActive(isDeactive);

        // 시작 버튼 활성화/비활성화.
        m_startButton.isEnabled = !isDeactive;
    }

    /// <summary>
    /// 누르면 아이템 정보창을 띄움
    /// </summary>
    public void OnClickReward1()
    {
        if (m_rewardItemIdList[0] > 0)
        {
            PopupManager.Instance.InstItemExplainPopup(m_rewardItemIdList[0]);
        }
    }

    /// <summary>
    /// 누르면 아이템 정보창을 띄움
    /// </summary>
    public void OnClickReward2()
    {
        if (m_rewardItemIdList[1] > 0)
        {
            PopupManager.Instance.InstItemExplainPopup(m_rewardItemIdList[1]);
        }
    }

    /// <summary>
    /// 누르면 아이템 정보창을 띄움
    /// </summary>
    public void OnClickReward3()
    {
        if (m_rewardItemIdList[2] > 0)
        {
            PopupManager.Instance.InstItemExplainPopup(m_rewardItemIdList[2]);
        }
    }

    /// <summary>
    /// 클릭버튼 핸들러.
    /// </summary>
    public void OnClickStart()
    {
        PageSpecialDifficulty.Instance.OpenSpecialStagePage(m_difficulty);
    }
}
