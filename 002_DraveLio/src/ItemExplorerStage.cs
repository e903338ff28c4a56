/*
 * One stage button on the special explorer map. It holds the result ID, area and stage, and shows
 * the stage name from the explorer name table, a frame for the difficulty and a star count. On
 * click it passes those three values to the map page.
 */
using UnityEngine;

public class ItemExplorerStage : MonoBehaviour
{
    private int m_resultID;
    private int m_area;
    private int m_stage;

    public UITexture m_icon;
    public UILabel m_name;
    public GameObject m_arrow;
    public UISprite m_difficultFrame;
    public GameObject[] m_star;

    public void Set(int resultID, int area, int stage, BattleStageLevel difficulty)
    {
        m_resultID = resultID;
        m_area = area;
        m_stage = stage;
        m_name.text = DB.GetString(DF.TABLE.DB_stage_special_explorer_name, DF.DB_stage_columns_name.stage_name, resultID, true);

        SetDifficulty(difficulty);
    }

    public void SetEnable(bool isEnabled)
    {
        gameObject.SetActive(isEnabled);
        m_arrow.SetActive(false);
        gameObject.GetComponent<UIButton>().isEnabled = isEnabled;
    }

    /// <summary>
    /// Shows the first starCount star objects, e.g. 2 with three objects turns on objects 0 and 1.
    /// A count above the array length shows all of them, and zero or less shows none.
    /// </summary>
    public void SetStarCount(int starCount)
    {
        int starObjectCount = m_star.Length;
        for (int i = 0; i < starObjectCount; ++i)
        {
            m_star[i].SetActive(i < starCount);
        }
    }

    /// <summary>
    /// Does the same as SetEnable(true): it shows and enables the button with the arrow hidden.
    /// </summary>
    public void SetPlayCountZero()
    {
        gameObject.SetActive(true);
        m_arrow.SetActive(false);
        gameObject.GetComponent<UIButton>().isEnabled = true;
    }

    public void OnClickStage()
    {
        PageMapSpecialExplorer.Instance.SelectStage(m_resultID, m_area, m_stage);
    }

    /// <summary>
    /// Any difficulty other than Easy, Normal or Hard leaves the sprite name null.
    /// </summary>
    private void SetDifficulty(BattleStageLevel difficulty)
    {
        string spriteName = null;
        switch (difficulty)
        {
            case BattleStageLevel.Easy:
                spriteName = "stage_frame1";
                break;
            case BattleStageLevel.Normal:
                spriteName = "stage_frame2";
                break;
            case BattleStageLevel.Hard:
                spriteName = "stage_frame3";
                break;
        }

        m_difficultFrame.spriteName = spriteName;
    }
}
