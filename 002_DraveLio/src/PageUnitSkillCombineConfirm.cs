/*
 * Result panel shown after a skill combine. Set stores the combined card and the confirm callback,
 * spawns the unit model, fills the three passive slots and plays a highlight on slot 2 or 3 when
 * that slot holds the new skill. Holding a slot shows its details and releasing hides them.
 * OnConfirm removes the model before running the callback. OnHide also removes any model left,
 * clears the app-wide escape-key block and drops the callback.
 */
using UnityEngine;
using System;
using DF;

public class PageUnitSkillCombineConfirm : UIBasePage
{
    public UITexture m_passiveSkillIcon1;
    public UITexture m_passiveSkillIcon2;
    public UITexture m_passiveSkillIcon3;
    public UILabel m_passiveSkillLevel1;
    public UILabel m_passiveSkillLevel2;
    public UILabel m_passiveSkillLevel3;
    public Animation m_passiveSkillAni2;
    public Animation m_passiveSkillAni3;

    public GameObject m_skillDetailInfoView;
    public UILabel m_skillName;
    public UILabel m_skillExplain;
    public UILabel m_skillLevel;

    /// <summary>
    /// Wraps the callback given to Set and is cleared in OnHide, so a confirm after a hide and
    /// before the next Set runs nothing.
    /// </summary>
    EventDelegate m_onConfirm = null;

    /// <summary>
    /// The model created by LoadUnitAni; it is null when no model exists, and each path that
    /// deletes it sets it back to null.
    /// </summary>
    CharacterAnimation m_unitAniObject = null;

    CardData m_cardData = null;

    public override void AfterShow()
    {
        base.AfterShow();
    }

    public override void OnHide()
    {
        base.OnHide();

        if (m_unitAniObject != null)
        {
            // Null check needed because OnConfirm may already have deleted the model and cleared
            // this field.
            UnitAniForNGUI.Instance.Delete(m_unitAniObject);
            m_unitAniObject = null;
        }

        App.Instance.m_isBlockedEscapeKey = false;

        m_onConfirm = null;
    }    

    public void Set(CardData cardData, int skillCombinedIndex, EventDelegate.Callback confirmCallBack)
    {
        // Index 0 logs and returns before anything is stored. The card, callback and model from
        // any earlier Set stay in place.
        if (skillCombinedIndex == 0)
        {
            Debug.LogError("스킬합성 인덱스가 0입니다");
            return;
        }

        SoundManager.PlaySFX( Util.LoadAudioClip( "ui_gemble", "Sounds/UISound" ) );
        m_cardData = cardData;

        // A null callback leaves m_onConfirm as it was: null after a hide, or the earlier callback
        // if the panel was not hidden in between.
        if (confirmCallBack != null)
        {
            m_onConfirm = new EventDelegate(confirmCallBack);
        }

        // Must run after m_cardData is assigned, because the model is built from its BaseID and
        // PromotionID.
        LoadUnitAni();

		m_passiveSkillIcon1.mainTexture = Util.LoadPassiveSkillIcon (DB.GetSoulEvolution<int>(DB_soul_evolution.passive_skill_id, m_cardData.EvolutionID));
        m_passiveSkillLevel1.text = "Lv." + m_cardData.EvolutionRating;

        if (m_cardData.PassiveSkillID2 > 0)
        {
			m_passiveSkillIcon2.mainTexture = Util.LoadPassiveSkillIcon (m_cardData.PassiveSkillID2);
            m_passiveSkillLevel2.text = "Lv." + m_cardData.PassiveSkillLevel2;
        }
        else
        {
            m_passiveSkillIcon2.mainTexture = null;
            m_passiveSkillLevel2.text = null;
        }

        if (m_cardData.PassiveSkillID3 > 0)
        {
			m_passiveSkillIcon3.mainTexture = Util.LoadPassiveSkillIcon(m_cardData.PassiveSkillID3);
            m_passiveSkillLevel3.text = "Lv." + m_cardData.PassiveSkillLevel3;
        }
        else
        {
            m_passiveSkillIcon3.mainTexture = null;
            m_passiveSkillLevel3.text = null;
        }

        // Only index 2 or 3 plays a highlight. Any other non-zero index fills the slots without
        // one.
        if (skillCombinedIndex == 2) m_passiveSkillAni2.Play(); else if(skillCombinedIndex == 3) m_passiveSkillAni3.Play();

    }

    void LoadUnitAni()
    {
        // Deletes a model left by an earlier Set so repeated calls do not stack models.
        if (m_unitAniObject != null)
        {
            UnitAniForNGUI.Instance.Delete(m_unitAniObject);
            m_unitAniObject = null;
        }

        // Without a UIOverModel component on this object no model is created, and m_unitAniObject
        // stays null.
        UIOverModel overModelInfo = GetComponent<UIOverModel>();
        if (overModelInfo != null)
        {
            m_unitAniObject = UnitAniForNGUI.Instance.Create(
                m_cardData.BaseID,
                m_cardData.PromotionID,
                overModelInfo.m_unitAniParent,
                overModelInfo.m_unitAniPos,
                overModelInfo.m_unitAniRot,
                overModelInfo.m_unitAniScale,
                overModelInfo.m_viewportRect);
        }
    }

    public void OnConfirm()
    {
        // The model is removed before the callback runs. OnHide later finds the field null and
        // skips a second delete.
        UnitAniForNGUI.Instance.Delete(m_unitAniObject);
        m_unitAniObject = null;

        if (m_onConfirm != null)
        {
            m_onConfirm.Execute();
        }
    }

    public void OnPressPassiveSkill1()
    {
        SetSkillDetailInfo(Soul_PassiveSkill_Pos.FIRST);
    }


    public void OnPressPassiveSkill2()
    {
        SetSkillDetailInfo(Soul_PassiveSkill_Pos.SECOND);
    }


    public void OnPressPassiveSkill3()
    {
        SetSkillDetailInfo(Soul_PassiveSkill_Pos.THIRD);
    }

    public void OnUnpressPassiveSkill()
    {
        m_skillDetailInfoView.SetActive(false);
    }

    void SetSkillDetailInfo(Soul_PassiveSkill_Pos skillPos)
    {
        // These zero defaults mean a position that matches no case leaves the ID at 0, so the
        // detail view is not opened.
        int passiveSkillID = 0;
        float passiveVal = 0;
        float passiveTime = 0;
        int passiveLevel = 0;


        switch (skillPos)
        {
            case Soul_PassiveSkill_Pos.FIRST:
                passiveSkillID = DB.GetSoulEvolution<int>(DB_soul_evolution.passive_skill_id, m_cardData.EvolutionID);
                passiveVal = DB.GetSoulEvolution<float>(DB_soul_evolution.passive_val, m_cardData.EvolutionID);
                passiveTime = DB.GetSoulEvolution<float>(DB_soul_evolution.passive_time, m_cardData.EvolutionID);
                // Slot 1 gets its level from EvolutionRating, as in Set; slots 2 and 3 use their
                // stored skill levels.
                passiveLevel = m_cardData.EvolutionRating;
                break;
            case Soul_PassiveSkill_Pos.SECOND:
                passiveSkillID = m_cardData.PassiveSkillID2;
                passiveVal = m_cardData.PassiveSkillVal2;
                passiveTime = m_cardData.PassiveSkillTime2;
                passiveLevel = m_cardData.PassiveSkillLevel2;
                break;
            case Soul_PassiveSkill_Pos.THIRD:
                passiveSkillID = m_cardData.PassiveSkillID3;
                passiveVal = m_cardData.PassiveSkillVal3;
                passiveTime = m_cardData.PassiveSkillTime3;
                passiveLevel = m_cardData.PassiveSkillLevel3;
                break;
        }

        // An empty slot leaves the detail view in whatever state it was.
        if (passiveSkillID > 0)
        {

            m_skillDetailInfoView.SetActive(true);
            m_skillName.text = DB.GetString(TABLE.DB_skill_passive, DB_skill_passive.skill_name, passiveSkillID);
            m_skillLevel.text = "Lv." + passiveLevel.ToString();
            m_skillExplain.text = System.String.Format(Util.GetPassiveSkillExplainFormat(passiveSkillID), Util.GetFloatString(passiveVal), Util.GetFloatString(passiveTime));
            
        }

    }
}
