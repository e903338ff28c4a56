/*
 * A debug page that parses typed cheat commands and passes the matching test request to the game
 * client. Update runs Search again whenever the text changes. Text starting with "uc" is decoded
 * by CheckUnitCreate into a unit id, rating and promotion, and the level comes from the second
 * input field. Other text goes through CheckCode, which maps the first word to m_type and the
 * numbers after it into m_cheatValues. OnShow hides the character in PageUnitScreen's unit view,
 * and OnHide shows it again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DF;
using UnityEngine;

public class DebugCreateUnit : UIBasePage
{
    public UIInput m_input;
    public UIInput m_input2;
    public UILabel m_lbl_result;

    /// <summary>
    /// The request kind passed to RequestInsertTestGameUnit: CheckUnitCreate sets 2, and CheckCode
    /// sets it from its keyword table.
    /// </summary>
    public int m_type;

    public int m_last_seq;
    public int m_last_rating;
    public int m_last_promotion;
    public int m_last_level;

    string last_result_string = string.Empty;

    /// <summary>
    /// Holds up to four numbers typed after a CheckCode keyword, in order. They are reset to zero
    /// before each parse that has at least one number.
    /// </summary>
    public int[] m_cheatValues = new int[4];

    public override void OnShow()
    {
        base.OnShow();

        m_type = 0;
        m_input.value = string.Empty;
        m_input2.value = "0";
        m_last_seq = 0;
        m_last_rating = 0;
        m_last_promotion = 0;
        m_last_level = 0;
        m_cheatValues[0] = 0;
        m_cheatValues[1] = 0;
        m_cheatValues[2] = 0;
        m_cheatValues[3] = 0;
        last_result_string = string.Empty;

        m_lbl_result.text = "level, mq, uc, mk(mm), sm, sc, mi";
        m_input.isSelected = true;

        if(PageUnitScreen.Instance != null)
        {
            PageUnitScreen.Instance.m_unitInfoView.SetVisibleCharacter(false);
        }
    }

    public override void OnHide()
    {
        base.OnHide();

        if (PageUnitScreen.Instance != null)
        {
            PageUnitScreen.Instance.m_unitInfoView.SetVisibleCharacter(true);
        }
    }

    public void OnSubmit()
    {
        // A "uc" entry that decodes to a valid unit is sent here. The else branch below also runs
        // for it, but CheckCode finds no keyword matching the single "uc..." word, so nothing more
        // is sent.
        if(m_input.value.IndexOf("uc") == 0 && Search())
        {
            PacketManager.Instance.gameClient.RequestInsertTestGameUnit(m_type, m_last_seq, m_last_rating, m_last_promotion, m_last_level);
        }

        if (m_input.value.IndexOf("ingame") == 0)
        {
            if(CheckCode())
            {
            }
        }
        else
        {
            if (CheckCode())
            {
                if (m_type == 3)
                {
                    PacketManager.Instance.gameClient.RequestLeagueJoinDummy(m_last_seq);
                }
                else
                {
                    PacketManager.Instance.gameClient.RequestInsertTestGameUnit(m_type,
                                                                                m_cheatValues[0],
                                                                                m_cheatValues[1],
                                                                                m_cheatValues[2],
                                                                                m_cheatValues[3]);
                }
            }
        }   
    }

    IEnumerator Hide()
    {
        yield return new WaitForSeconds(2);
        sgs_PanelManager.ShowParentScreen();
    }

    void Update()
    {
        if(m_input.value != last_result_string)
        {
            last_result_string = m_input.value;

            if(m_input.value.Length > 0)
            {
                Search();
            }
        }
    }

    /// <summary>
    /// Returns true for any text that does not start with "uc", so only the unit-code form is
    /// checked here. A bare "uc" shows the format hint and returns false until a digit follows.
    /// </summary>
    bool Search()
    {
        m_last_seq = 0;
        m_lbl_result.text = string.Empty;

        if(m_input.value.IndexOf("uc") == 0)
        {
            m_lbl_result.text = "ex) uc111062 > 1110 /6 rating/ 2 promotion";

            if (m_input.value.Length >= 3)
            {
                int num = Convert.ToInt32(m_input.value.Substring("uc".Length));
                return CheckUnitCreate(num);
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// Decodes a six-digit code (100000 to 999999) into id, rating and promotion digits. Example:
    /// uc111062 gives ui_id 1110, rating 6 and promotion 2. Promotion is forced into 1..3, and
    /// rating is raised to the start_rating looked up for ui_id and capped at 6. The fields are
    /// stored only when the id is above 1000 and has a non-empty npcname, so a failed decode leaves
    /// the earlier rating and promotion in place.
    /// </summary>
    bool CheckUnitCreate(int unitCode)
    {
        if(unitCode < 100000 || unitCode >= 1000000)
        {
            return false;
        }

        m_last_level = Convert.ToInt32(m_input2.value.ToString());
        int ui_id = unitCode / 100;
        int promotion = unitCode % 10;

        if(promotion <= 0)
        {
            promotion = 1;
        }
        else if(promotion > 3)
        {
            promotion = 3;
        }

        int rating = (unitCode % 100) / 10;

        int rating2 = DB.GetInt(TABLE.DB_soul_base, DB_soul_base.start_rating, ui_id);

        if(rating < rating2)
        {
            rating = rating2;
        }
        else if(rating > 6)
        {
            rating = 6;
        }

        if(ui_id > 1000)
        {
            // An id whose last digit is not zero is replaced by CardData.GetBaseIndex before the
            // name lookup. The rating floor above was already read with the undecoded id.
            if(ui_id % 10 > 0)
            {
                ui_id = CardData.GetBaseIndex(ui_id);
            }

            if(DB.GetString(TABLE.DB_soul_base, DB_soul_base.npcname, ui_id, true) != string.Empty)
            {
                m_last_seq = ui_id;
                m_last_rating = rating;
                m_last_promotion = promotion;

                string npcName = DB.GetString(TABLE.DB_soul_base, DB_soul_base.npcname, ui_id, true);
                m_lbl_result.text = rating.ToString() + LocalizationManager.Instance.GetString("SYS_hero_grade_01") + " " + npcName;

                // Matching the current text keeps Update from running Search again on the same
                // input.
                last_result_string = m_input.value;
                m_type = 2;
                return true;
            }
        }

        return false;
    }

    bool CheckCode()
    {
        try
        {
            // Example: "item 5 10" splits into three words, which gives m_cheatValues {5, 10, 0,
            // 0} and m_type 4. A single word keeps the values from the previous parse.
            string[] texts = m_input.value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            if(texts.Length >= 2)
            {
                m_cheatValues[0] = 0;
                m_cheatValues[1] = 0;
                m_cheatValues[2] = 0;
                m_cheatValues[3] = 0;

                for(int i = 0; i < texts.Length - 1; i++)
                {
                    m_cheatValues[i] = Convert.ToInt32(texts[i + 1]);
                }
            }

            switch(texts[0])
            {
                case "level":
                    m_type = 0;
                    return true;
                case "mainquest":
                    m_type = 1;
                    return true;
                case "item":
                    m_type = 4;
                    return true;
                case "mail":
                    m_type = 5;
                    return true;
                case "money":
                    m_type = 6;
                    return true;
                case "stage":
                    m_type = 7;
                    return true;
                case "arena":
                    m_type = 8;
                    return true;
                case "open":
                    m_type = 9;
                    return true;
                case "tower":
                    m_type = 10;
                    return true;
                case "remove":
                    m_type = 11;
                    return true;
                case "ingame":
                    m_type = 20;
                    return true;
            }
        }
        catch (InvalidCastException)
        {
        }
        
        return false;
    }
}
