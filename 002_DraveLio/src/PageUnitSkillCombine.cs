/*
 * Skill-combine page: one unit is the target and a second unit is the material whose passive
 * skills feed into it. SetSkillCombineTarget fills the target slot and empties the material slot.
 * SetSkillCombineMaterial validates the material, fills it and prices it. ReadyUnitSkillCombine
 * checks the material and the gold, then opens a check panel whose confirm calls
 * StartUnitSkillCombine, which sends the merge request. StartSkillCombineAnimation shows the
 * animation panel, which ends in EndUnitSkillCombine. That method opens the confirm panel, whose
 * confirm calls UpdateSkillCombineInfo. All steps share the target and material slots, the price
 * and the combined index.
 */
using System;
using UnityEngine;
using DF;

public class PageUnitSkillCombine : UIBasePage {

    /// <summary>
    /// True from StartSkillCombineAnimation until UpdateSkillCombineInfo. While it is set,
    /// StartUnitSkillCombine sends nothing, so the merge request cannot be repeated during the
    /// animation or result screens.
    /// </summary>
    bool m_isSkillCombineAniPlaying;

    public ItemUnitPortrait m_target;
    public ItemUnitPortrait m_material;
    public UITexture m_targetPassiveSkill1;
    public UITexture m_targetPassiveSkill2;
    public UITexture m_targetPassiveSkill3;
    public UILabel m_targetPassiveSkillLevel1;
    public UILabel m_targetPassiveSkillLevel2;
    public UILabel m_targetPassiveSkillLevel3;
    public GameObject m_targetPassiveOpen2;
    public GameObject m_targetPassiveOpen3;
    public UITexture m_materialPassiveSkill1;
    public UITexture m_materialPassiveSkill2;
    public UITexture m_materialPassiveSkill3;
    public UILabel m_materialPassiveSkillLevel1;
    public UILabel m_materialPassiveSkillLevel2;
    public UILabel m_materialPassiveSkillLevel3;
    public GameObject m_materialPassiveOpen2;
    public GameObject m_materialPassiveOpen3;
    public UILabel m_price;

    /// <summary>
    /// Gold cost of the current material, set in SetSkillCombineMaterial and compared with the
    /// user's gold in ReadyUnitSkillCombine. It is only read after that method has checked that a
    /// material is present.
    /// </summary>
    int m_priceValue;
    /// <summary>
    /// Slot index of the skill produced by the last combine. It is 0 after a new target is chosen
    /// and is set by StartSkillCombineAnimation. It is then passed to the confirm page, which
    /// rejects 0, and to the unit info view.
    /// </summary>
    int m_skillCombinedIndex;

    public UnityEngine.Animation m_skillCombineAni;

    /// <summary>
    /// These three panel components are fetched by name the first time each panel is shown and
    /// reused after that.
    /// </summary>
    public PageUnitFuntionCheck m_pageUnitSkillCombineCheck = null;
    public PageUnitFuntionAni m_pageUnitSkillCombineAni = null;
    public PageUnitSkillCombineConfirm m_pageUnitSkillCombineConfirm = null;

    public override void OnShow()
    {
        base.OnShow();

        // Puts the shared unit list into skill-combine mode while this page is open; OnHide puts
        // it back to DEFAULT mode.
        PageUnitScreen.Instance.UpdateScreenModeUnitList(UNIT_LIST_MODE.SKILL_COMBINE_MODE, SoulJob.TOTAL_COUNT, UNIT_ALIGNMENT_OPTION.TotalCount, true, false);
        // Replays the slot animation only when both slots are filled. The clip depends on whether
        // the target already has a second passive skill, the same rule SetSkillCombineMaterial
        // uses.
        if (m_target.CardData != null && m_material.CardData != null)
        {
            m_skillCombineAni.Stop();
            if (m_target.CardData.PassiveSkillID2 > 0)
            {
                m_skillCombineAni.Rewind("skillcombine_2");
                m_skillCombineAni.Play("skillcombine_2");
            }
            else
            {
                m_skillCombineAni.Rewind("skillcombine_1");
                m_skillCombineAni.Play("skillcombine_1");
            }
        }
    }

    public override void OnHide()
    {
        base.OnHide();

        PageUnitScreen.Instance.UpdateScreenModeUnitList(UNIT_LIST_MODE.DEFAULT, SoulJob.TOTAL_COUNT, UNIT_ALIGNMENT_OPTION.TotalCount, true, false);
    }

    public void SetSkillCombineTarget(CardData target)
    {
        m_target.Set(target);

        m_skillCombinedIndex = 0;

        // Slot 1 comes from the evolution table, keyed by EvolutionID, and its level label is
        // EvolutionRating. Slots 2 and 3 come from card fields, and an ID of 0 or less clears that
        // icon and label.
        m_targetPassiveSkill1.mainTexture = Util.LoadPassiveSkillIcon(DB.GetSoulEvolution<int>(DB_soul_evolution.passive_skill_id, target.EvolutionID));
        m_targetPassiveSkillLevel1.text = "Lv." + target.EvolutionRating;

        if (target.PassiveSkillID2 > 0)
        {
            m_targetPassiveSkill2.mainTexture = Util.LoadPassiveSkillIcon(target.PassiveSkillID2);
            m_targetPassiveSkillLevel2.text = "Lv." + target.PassiveSkillLevel2;
        }
        else
        {
            m_targetPassiveSkill2.mainTexture = null;
            m_targetPassiveSkillLevel2.text = null;
        }

        if (target.PassiveSkillID3 > 0)
        {
            m_targetPassiveSkill3.mainTexture = Util.LoadPassiveSkillIcon(target.PassiveSkillID3);
            m_targetPassiveSkillLevel3.text = "Lv." + target.PassiveSkillLevel3;
        }
        else
        {
            m_targetPassiveSkill3.mainTexture = null;
            m_targetPassiveSkillLevel3.text = null;
        }

        // The "open" markers show slots that the promotion rating unlocks but that are still
        // empty. Rating 2 covers slot 2 only; rating 3 covers slots 2 and 3. For example, rating 3
        // with PassiveSkillID2 = 5 and PassiveSkillID3 = 0 hides marker 2 and shows marker 3. Any
        // other rating leaves both markers as they were.
        if (target.PromotionRating == 2)
        {
            m_targetPassiveOpen2.SetActive(target.PassiveSkillID2 <= 0);
            m_targetPassiveOpen3.SetActive(false);
        }
        else if (target.PromotionRating == 3)
        {
            m_targetPassiveOpen2.SetActive(target.PassiveSkillID2 <= 0);
            m_targetPassiveOpen3.SetActive(target.PassiveSkillID3 <= 0);
        }

        // Choosing a new target empties the material slot and its price display and stops the
        // animation, so no material stays paired with the wrong target.
        m_material.Clear();
        m_price.text = "0";
        m_materialPassiveSkill1.mainTexture = null;
        m_materialPassiveSkill2.mainTexture = null;
        m_materialPassiveSkill3.mainTexture = null;
        m_materialPassiveSkillLevel1.text = null;
        m_materialPassiveSkillLevel2.text = null;
        m_materialPassiveSkillLevel3.text = null;
        m_materialPassiveOpen2.SetActive(false);
        m_materialPassiveOpen3.SetActive(false);

        m_skillCombineAni.Stop();
    }

    public bool SetSkillCombineMaterial(CardData material)
    {
        // 대상과 재료가 같은지 확인
        if (m_target.IsEqual(material) == true || m_material.IsEqual(material))
        {
            PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_materialcantuse_01");
            return false;
        }

        // 직업이 다르면 합성 불가
        int targetJob = (int)DB.GetInt(TABLE.DB_soul_base, DB_soul_base.job, m_target.CardData.BaseID);
        int materialJob = (int)DB.GetInt(TABLE.DB_soul_base, DB_soul_base.job, material.BaseID);
        if (targetJob != materialJob)
        {
            PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_enhance_06");
            return false;    
        }


        // A material whose evolution row gives no first passive skill (ID 0 or less) is refused.
        // Only an error is logged; no popup is shown.
        int materialPassiveSkillID1 = (int)DB.GetSoulEvolution<int>(DB_soul_evolution.passive_skill_id, material.EvolutionID);
        if (materialPassiveSkillID1 <= 0)
        {
            Debug.LogError("material_hero_passiveskill_not");
            return false;
        }

        // 스킬슬롯 변경 확인, 기존 스킬 슬롯이 있으면 기존 스킬 슬롯을 사용 가능 리스트에 출력
        if (m_material.IsEmpty() == false)
        {
            PageUnitScreen.Instance.DisableCheckMark(m_material.CardData.UUID);
            DeleteSkillCombineMaterial(m_material.CardData);
        }

        // 재료셋팅
        m_material.Set(material);

        m_materialPassiveSkill1.mainTexture = Util.LoadPassiveSkillIcon(DB.GetSoulEvolution<int>(DB_soul_evolution.passive_skill_id, material.EvolutionID));
        m_materialPassiveSkillLevel1.text = "Lv." + material.EvolutionRating;

        if (material.PassiveSkillID2 > 0)
        {
            m_materialPassiveSkill2.mainTexture = Util.LoadPassiveSkillIcon(material.PassiveSkillID2);
            m_materialPassiveSkillLevel2.text = "Lv." + material.PassiveSkillLevel2;
        }
        else
        {
            m_materialPassiveSkill2.mainTexture = null;
            m_materialPassiveSkillLevel2.text = null;
        }

        if (material.PassiveSkillID3 > 0)
        {
            m_materialPassiveSkill3.mainTexture = Util.LoadPassiveSkillIcon(material.PassiveSkillID3);
            m_materialPassiveSkillLevel3.text = "Lv." + material.PassiveSkillLevel3;
        }
        else
        {
            m_materialPassiveSkill3.mainTexture = null;
            m_materialPassiveSkillLevel3.text = null;
        }


        if (material.PromotionRating == 2)
        {
            m_materialPassiveOpen2.SetActive(material.PassiveSkillID2 <= 0);
            m_materialPassiveOpen3.SetActive(false);
        }
        else if (material.PromotionRating == 3)
        {
            m_materialPassiveOpen2.SetActive(material.PassiveSkillID2 <= 0);
            m_materialPassiveOpen3.SetActive(material.PassiveSkillID3 <= 0);
        }

        // Same clip choice as in OnShow, driven by the target's second passive skill and not by
        // the material's.
        if (m_target.CardData.PassiveSkillID2 > 0)
        {
            m_skillCombineAni.Rewind("skillcombine_2");
            m_skillCombineAni.Play("skillcombine_2");
        }
        else
        {
            m_skillCombineAni.Rewind("skillcombine_1");
            m_skillCombineAni.Play("skillcombine_1");
        }


        // 진화등급으로 계산
        m_priceValue = DB.GetInt(TABLE.DB_soul_rating_info, DB_soul_rating_info.soul_skillcombine_gold, material.EvolutionRating);
        m_price.text = Util.GetNumberCommaString(m_priceValue);


        return true;
    }

    public bool DeleteSkillCombineMaterial(CardData material)
    {
        // Compares references, so the call only empties the slot when it is given the exact
        // CardData object held there, and returns false otherwise. It does not touch the unit
        // list's check mark; ClearMaterial does both.
        if (m_material.CardData != material)
        {
            return false;
        }

        m_material.Clear();
        m_price.text = "0";
        m_materialPassiveSkill1.mainTexture = null;
        m_materialPassiveSkill2.mainTexture = null;
        m_materialPassiveSkill3.mainTexture = null;
        m_materialPassiveSkillLevel1.text = null;
        m_materialPassiveSkillLevel2.text = null;
        m_materialPassiveSkillLevel3.text = null;

        m_materialPassiveOpen2.SetActive(false);
        m_materialPassiveOpen3.SetActive(false);

        return true;
    }

    public void ReadyUnitSkillCombine()
    {
        // 합성할 유닛이 선택되지 않은 경우
        if (m_material.IsEmpty() == true)
        {
            Util.ShowOkDialog("SYS_skill_passive_02");
            return;
        }

        // 합성수수료가 모자란 경우.
        if (App.Instance.m_userData.Gold < m_priceValue)
        {
            Util.ShowOkCancelDialog("SYS_gold_need_01", PageUnitScreen.Instance.BuyGold);
            return;
        }


        // SkillCombineCheck 인스턴스 생성. 
        sgs_PanelManager.ShowScreen("SkillCombineCheck", "SkillCombineCheck", true, false, false, false, false);
        if (m_pageUnitSkillCombineCheck == null)
        {
            m_pageUnitSkillCombineCheck = Util.GetPanelComponent<PageUnitFuntionCheck>("SkillCombineCheck");
        }
        // m_pageUnitSkillCombineCheck must already be cached here, because
        // StartSkillCombineAnimation and EndUnitSkillCombine call it without a null check.
        m_pageUnitSkillCombineCheck.SetData(m_target.CardData, m_material.CardData, StartUnitSkillCombine, m_price.text);
    }

    public void StartUnitSkillCombine()
    {
        if (m_isSkillCombineAniPlaying == true)
        {
            return;
        }

        // 유닛 스킬합성 메시지 1단계
        PacketManager.Instance.gameClient.RequestGameUnitPassiveSkillMerge(m_target.CardData.UUID, m_material.CardData.UUID);
    }


	public void StartSkillCombineAnimation(CardData combinedTarget, int skillCombinedIndex)
    {

		// The target slot takes the combined card. The material slot is left as it is so the
		// animation panel can still show both units.
		m_target.Set(combinedTarget);
        m_skillCombinedIndex = skillCombinedIndex;

        // The check panel's buttons stay disabled until EndUnitSkillCombine turns them back on.
        m_pageUnitSkillCombineCheck.SetButtonsEnable(false);


        // UnitFunctionAni 인스턴스 생성. 
        sgs_PanelManager.ShowScreen("UnitFunctionAni", "UnitFunctionAni", true, false, false, false, false);
        if (m_pageUnitSkillCombineAni == null)
        {
            m_pageUnitSkillCombineAni = Util.GetPanelComponent<PageUnitFuntionAni>("UnitFunctionAni");
        }
        // EndUnitSkillCombine is handed over as the animation panel's completion callback,
        // continuing the chain.
        m_pageUnitSkillCombineAni.SetData(m_target.CardData, m_material.CardData, EndUnitSkillCombine);

        m_isSkillCombineAniPlaying = true;

        SoundManager.PlaySFX(Util.LoadAudioClip("Inheritance_01", "Sounds/UISound"));
    }

    public void EndUnitSkillCombine()
    {
        m_pageUnitSkillCombineCheck.SetButtonsEnable(true);

        // SkillCombineConfirm 인스턴스 생성. 
        sgs_PanelManager.ShowScreen("SkillCombineConfirm", "SkillCombineConfirm", true, false, false, false, false);
        if (m_pageUnitSkillCombineConfirm == null)
        {
            m_pageUnitSkillCombineConfirm = Util.GetPanelComponent<PageUnitSkillCombineConfirm>("SkillCombineConfirm");
        }
        // The confirm page receives the combined card, the combined slot index and
        // UpdateSkillCombineInfo as its confirm action.
        m_pageUnitSkillCombineConfirm.Set(m_target.CardData, m_skillCombinedIndex, UpdateSkillCombineInfo);
    }


    public void UpdateSkillCombineInfo()
    {
        // Closes the confirm and check panels and clears the animation flag. It then sends the
        // target's new slot 2 and 3 skill IDs and the combined index to the unit info view before
        // hiding the SkillCombine panel.
        sgs_PanelManager.HideScreen("SkillCombineConfirm", "SkillCombineConfirm", false, false, false);
        sgs_PanelManager.HideScreen("SkillCombineCheck", "SkillCombineCheck", false, false, false);
        m_isSkillCombineAniPlaying = false;
        PageUnitScreen.Instance.m_unitInfoView.UpdatePassiveSkill(m_target.CardData.PassiveSkillID2, m_target.CardData.PassiveSkillID3, false, m_skillCombinedIndex);
        sgs_PanelManager.HideScreen("SkillCombine", "SkillCombine", false, false, false);
    }  

    public bool IsMaterial(CardData cardData)
    {
        // Reference equality, the same test DeleteSkillCombineMaterial uses.
        return m_material.CardData == cardData;
    }

    public void ClearMaterial()
    {
        // Unlike DeleteSkillCombineMaterial alone, this also clears the material's check mark in
        // the unit list. It does nothing when the slot is empty.
        if (m_material.IsEmpty() == false)
        {
            PageUnitScreen.Instance.DisableCheckMark(m_material.CardData.UUID);
            DeleteSkillCombineMaterial(m_material.CardData);
        }
    }

    public void CloseSkillCombineMode()
    {
        sgs_PanelManager.HideScreen("SkillCombineCheck", "SkillCombineCheck", false, false, false);
    }


    /// <summary>
    /// //////// 스킬 디테일
    /// </summary>
    /// 

    public void OnClickTargetPassive1()
    {
        // Slot 1 details come from the evolution table, keyed by EvolutionID. The explain format
        // is filled with the value and then the time, both formatted by Util.GetFloatString.
        int passiveSkillID = DB.GetSoulEvolution<int>(DB_soul_evolution.passive_skill_id, m_target.CardData.EvolutionID);
        string passiveSkillName = DB.GetString(TABLE.DB_skill_passive, DB_skill_passive.skill_name, passiveSkillID);
        float passiveVal = DB.GetSoulEvolution<float>(DB_soul_evolution.passive_val, m_target.CardData.EvolutionID);
        float passiveTime = DB.GetSoulEvolution<float>(DB_soul_evolution.passive_time, m_target.CardData.EvolutionID);


        string explain = String.Format(Util.GetPassiveSkillExplainFormat(passiveSkillID), Util.GetFloatString(passiveVal), Util.GetFloatString(passiveTime));

        PopupManager.Instance.InstSkillExplainPopup(m_targetPassiveSkill1.transform, Vector3.zero, passiveSkillName, explain, m_target.CardData.EvolutionRating);
    }


    public void OnClickTargetPassive2()
    {
        // Slots 2 and 3 use the card's own ID, value, time and level fields. Nothing opens when
        // the slot is empty.
        if (m_target.CardData.PassiveSkillID2 > 0)
        {
            string passiveSkillName = DB.GetString(TABLE.DB_skill_passive, DB_skill_passive.skill_name, (int)m_target.CardData.PassiveSkillID2);
            string explain = String.Format(Util.GetPassiveSkillExplainFormat((int)m_target.CardData.PassiveSkillID2), Util.GetFloatString((float)m_target.CardData.PassiveSkillVal2), Util.GetFloatString((float)m_target.CardData.PassiveSkillTime2));
            PopupManager.Instance.InstSkillExplainPopup(m_targetPassiveSkill2.transform, Vector3.zero, passiveSkillName, explain, m_target.CardData.PassiveSkillLevel2);
        }
    }


    public void OnClickTargetPassive3()
    {
        if (m_target.CardData.PassiveSkillID3 > 0)
        {
            string passiveSkillName = DB.GetString(TABLE.DB_skill_passive, DB_skill_passive.skill_name, (int)m_target.CardData.PassiveSkillID3);
            string explain = String.Format(Util.GetPassiveSkillExplainFormat((int)m_target.CardData.PassiveSkillID3), Util.GetFloatString((float)m_target.CardData.PassiveSkillVal3), Util.GetFloatString((float)m_target.CardData.PassiveSkillTime3));
            PopupManager.Instance.InstSkillExplainPopup(m_targetPassiveSkill3.transform, Vector3.zero, passiveSkillName, explain, m_target.CardData.PassiveSkillLevel3);
        }
    }

    public void OnClickMaterialPassive1()
    {
        // The material handlers first check that a material is set, because without one there is
        // no CardData to read.
        if (m_material.IsEmpty() == false)
        {
            int passiveSkillID = DB.GetSoulEvolution<int>(DB_soul_evolution.passive_skill_id, m_material.CardData.EvolutionID);
            string passiveSkillName = DB.GetString(TABLE.DB_skill_passive, DB_skill_passive.skill_name, passiveSkillID);
            float passiveVal = DB.GetSoulEvolution<float>(DB_soul_evolution.passive_val, m_material.CardData.EvolutionID);
            float passiveTime = DB.GetSoulEvolution<float>(DB_soul_evolution.passive_time, m_material.CardData.EvolutionID);


            string explain = String.Format(Util.GetPassiveSkillExplainFormat(passiveSkillID), Util.GetFloatString(passiveVal), Util.GetFloatString(passiveTime));

            PopupManager.Instance.InstSkillExplainPopup(m_materialPassiveSkill1.transform, Vector3.zero, passiveSkillName, explain, m_material.CardData.EvolutionRating);
        }
    }


    public void OnClickMaterialPassive2()
    {
        if (m_material.IsEmpty() == false && m_material.CardData.PassiveSkillID2 > 0)
        {
            string passiveSkillName = DB.GetString(TABLE.DB_skill_passive, DB_skill_passive.skill_name, (int)m_material.CardData.PassiveSkillID2);
            string explain = String.Format(Util.GetPassiveSkillExplainFormat((int)m_material.CardData.PassiveSkillID2), Util.GetFloatString((float)m_material.CardData.PassiveSkillVal2), Util.GetFloatString((float)m_material.CardData.PassiveSkillTime2));
            PopupManager.Instance.InstSkillExplainPopup(m_materialPassiveSkill2.transform, Vector3.zero, passiveSkillName, explain, m_material.CardData.PassiveSkillLevel2);
        }
    }


    public void OnClickMaterialPassive3()
    {
        if (m_material.IsEmpty() == false && m_material.CardData.PassiveSkillID3 > 0)
        {
            string passiveSkillName = DB.GetString(TABLE.DB_skill_passive, DB_skill_passive.skill_name, (int)m_material.CardData.PassiveSkillID3);
            string explain = String.Format(Util.GetPassiveSkillExplainFormat((int)m_material.CardData.PassiveSkillID3), Util.GetFloatString((float)m_material.CardData.PassiveSkillVal3), Util.GetFloatString((float)m_material.CardData.PassiveSkillTime3));
            PopupManager.Instance.InstSkillExplainPopup(m_materialPassiveSkill3.transform, Vector3.zero, passiveSkillName, explain, m_material.CardData.PassiveSkillLevel3);
        }
    }
}
