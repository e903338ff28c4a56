/*
 * A debug panel that turns a typed quest number into a forced main-quest reset. Update runs Search
 * again whenever the input text changes and shows the quest's title and subtitle. OnSubmit runs
 * Search once more and, for a positive number, passes it to ForceMainQuestResetForTestUse, then
 * hides the last screen two seconds later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DF;
using UnityEngine;

public class DebugChangeQuest : MonoBehaviour
{
    public UIInput m_input;
    public UILabel m_lbl_result;
    public int m_last_seq;
    string last_result_string = string.Empty;

    public void Start()
    {
        m_input.value = string.Empty;
        m_last_seq = 0;
        last_result_string = string.Empty;

        m_lbl_result.text = "debugchange_quest_result";
        m_input.isSelected = true;
    }

    public void OnSubmit()
    {
        if (Search())
        {
            PacketManager.Instance.gameClient.ForceMainQuestResetForTestUse(m_last_seq);
            StartCoroutine(Hide());
        }
    }

    IEnumerator Hide()
    {
        yield return new WaitForSeconds(2);

        sgs_PanelManager.Instance.HideLastScreenInst();
    }

    void Update()
    {
        if (m_input.value != last_result_string)
        {
            last_result_string = m_input.value;

            if (m_input.value.Length > 0)
            {
                Search();
            }
        }
    }

    /// <summary>
    /// The previous result is cleared first, so zero or a negative number leaves m_last_seq at 0
    /// and the label empty, and returns false. The input must be decimal digits, because
    /// Convert.ToInt32 throws FormatException on other text.
    /// </summary>
    bool Search()
    {
        m_last_seq = 0;
        m_lbl_result.text = string.Empty;

        int unitCode = Convert.ToInt32(m_input.value);

        if (unitCode > 0)
        {
            m_last_seq = unitCode;

            int ui_id = DB.GetInt(TABLE.DB_quest, DB_quest.quest_ui_id, unitCode);

            string title = Util.GetQuestString(DB.GetInt(TABLE.DB_quest_ui, DB_quest_ui.title_id, ui_id));
            string subTitle = Util.GetQuestString(DB.GetInt(TABLE.DB_quest_ui, DB_quest_ui.title_sub_id, ui_id));
            m_lbl_result.text = title + ": " + subTitle;
            return true;
        }

        return false;
    }
}
