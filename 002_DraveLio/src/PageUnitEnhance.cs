/*
 * Runs the unit level-up screen, which holds a target portrait, a fixed array of material slots,
 * and running totals of projected experience, gold cost and skill-level gains kept in fields.
 * SetEnhanceMaterial and DeleteEnhanceMaterial change slots and route each card through UpdateUI,
 * which adds or subtracts that card's share from the totals and redraws the projected level and
 * experience bar. GetTotalAddExp supplies each card's experience and gold. ReadyUnitEnhance checks
 * materials and gold, then opens a check screen whose confirm calls StartUnitEnhance to send the
 * request. EndUnitEnhance then shows the result screen, and its callback UpdateEnhanceInfo clears
 * the slots and either refreshes or closes the page.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using DF;

public class PageUnitEnhance : UIBasePage
{
#region Properties

    /// <summary>
    /// 강화 전 경험치
    /// </summary>
    private int m_prevExp;

    /// <summary>
    /// 강화 전 레벨
    /// </summary>
    private int m_prevLevel;

    /// <summary>
    /// 이전 결과 레벨
    /// </summary>
    private int m_prevResultLevel;

    /// <summary>
    /// 현재 레벨 이전 렙업 경험치
    /// </summary>
    private float m_beforeLevelMaxExp;

    /// <summary>
    /// 현재 레벨 렙업 경험치
    /// </summary>
    private float m_curLevelMaxExp;

    /// <summary>
    /// 획득 총 경험치
    /// </summary>
    private int m_totalAddExp;

    /// <summary>
    /// 필요 골드
    /// </summary>
    private int m_totalNeedGold;

    /// <summary>
    /// 스킬 레벨 업 횟수
    /// </summary>
    private int m_skillUpCountValue ;

    /// <summary>
    /// Defence-team deployment flag stored by SetEnhanceTarget and passed back to
    /// PageUnitScreen.UpdateUnitData once an enhancement finishes below the level cap.
    /// </summary>
    private bool m_isDeployDefenceTeam;

#endregion Properties

#region Components ===============================

    /// <summary>
    /// 레벨 강화 대상 카드
    /// </summary>
    public ItemUnitPortrait m_target;

    /// <summary>
    /// 재료로 사용할 카드
    /// </summary>
    public ItemUnitPortrait[] m_materials;

    /// <summary>
    /// Shows how many material slots hold a card; UpdateMaterialCount writes it, and UpdateStatus
    /// sets it to "0" when every slot is empty.
    /// </summary>
    public UILabel m_curMaterialCount;

    /// <summary>
    /// 유닛 이름
    /// </summary>
    public UILabel m_unitName;

    /// <summary>
    /// 현재 경험치 바
    /// </summary>
    public UISlider m_curExpBar;

    /// <summary>
    /// 현재 경험치
    /// </summary>
    public UILabel m_curExp;

    /// <summary>
    /// 현재 레벨
    /// </summary>
    public UILabel m_curLevel;

    /// <summary>
    /// 강화될 레벨
    /// </summary>
    public UILabel m_enhancedLevel;

    /// <summary>
    /// 레벨 변화값
    /// </summary>
    public UILabel m_diffLevel;

    /// <summary>
    /// 레벨을 올릴 때 필요한 금액
    /// </summary>
    public UILabel m_price;

    /// <summary>
    /// 스킬 레벨이 올랐을 경우 표기할 오브젝트
    /// </summary>
    public GameObject m_skillUpObject;

    /// <summary>
    /// 스킬 몇 개가 변화하는지에 대한 값
    /// </summary>
    public UILabel m_skillUpCount;

    /// <summary>
    /// 강화전 유닛 확인 페이지
    /// </summary>
    public PageUnitEnhanceCheck m_pageUnitEnhanceCheck;

    /// <summary>
    /// 강화 후 연출 페이지
    /// </summary>
    public PageUnitFuntionAni m_pageUnitEnhanceAni;

    /// <summary>
    /// 강화 후 결과를 보여줄 컨펌 페이지
    /// </summary>
    public PageUnitEnhanceConfirm m_pageUnitEnhanceConfirm;

#endregion Components


    /// <summary>
    /// 강화(레벨업)
    /// </summary>
    public override void OnShow() 
    {
        base.OnShow();

        // Switches the shared unit list into enhance mode while this page is visible; OnHide
        // switches it back to the default mode, so the two calls must stay paired.
        PageUnitScreen.Instance.UpdateScreenModeUnitList(UNIT_LIST_MODE.ENHANCE_MODE, SoulJob.TOTAL_COUNT, UNIT_ALIGNMENT_OPTION.TotalCount);
    }

    public override void OnHide()
    {
        base.OnHide();

        PageUnitScreen.Instance.UpdateScreenModeUnitList(UNIT_LIST_MODE.DEFAULT, SoulJob.TOTAL_COUNT, UNIT_ALIGNMENT_OPTION.TotalCount);
    }

    public void SetEnhanceTarget(CardData target, bool isDeployDefenceTeam)
    {
        // The target is set before UpdateStatus runs because UpdateStatus reads every value from
        // m_target.CardData.
        m_target.Set(target, false);
        m_isDeployDefenceTeam = isDeployDefenceTeam;
        UpdateStatus();
    }

#region Util

    /// <summary>
    /// Status를 갱신한다.
    /// </summary>
    private void UpdateStatus()
    {
        CardData cardData = m_target.CardData;

        //현재 경험치 바 최대 경험치 비율
        if(cardData.Level == cardData.LimitLevel)
        {
            // At the level cap the bar is shown full instead of computing a fraction.
            m_curExp.text = "MAX";
            m_curExpBar.value = 1f;
        }
        else
        {
            // Util.GetUnitLevelExp is treated as the cumulative experience at the end of a level,
            // so progress inside the current level is measured from the previous level's value,
            // and level 1 starts from 0. For example, with 300 for level 4 and 500 for level 5, a
            // level 5 card holding 400 experience gives (400-300)/(500-300) = 0.5, shown as
            // "50.0%".
            float prevLevelMaxExp = 0f;
            if(cardData.Level > 1) 
                prevLevelMaxExp = Util.GetUnitLevelExp(cardData.Level - 1);

            float curLevelMaxExp = Util.GetUnitLevelExp(cardData.Level);
            float curLevelNeedExp = curLevelMaxExp - prevLevelMaxExp;
            float curLevelCurExp = cardData.Exp - prevLevelMaxExp;
            float exp = curLevelCurExp / curLevelNeedExp;
            m_curExp.text = (exp*100f).ToString("N1") + "%";
            m_curExpBar.value = exp;
        }

        //레벨 표시
        m_curLevel.text = cardData.Level.ToString();

        int materialCount = m_materials.Length;
        //해당 재료가 없을 경우
        if (IsEmptyMaterial())
        {
            // With no materials every projection is reset: the enhanced level equals the current
            // level, the difference is zero, and the cost and count labels read 0.
            m_skillUpObject.SetActive(false);
            m_unitName.text = DB.GetString(DF.TABLE.DB_soul_base, DF.DB_soul_base.npcname, cardData.BaseID);
            m_enhancedLevel.text = m_curLevel.text;
            m_diffLevel.text = Util.GetDiffStatusString(0);
            m_price.text = "0";
            m_curMaterialCount.text = "0";

            m_skillUpCountValue = 0;

            m_prevExp = cardData.Exp;
            m_prevLevel = cardData.Level;
            // The totals are zeroed here because UpdateUI only ever adjusts them incrementally.
            m_totalAddExp = 0;
            m_totalNeedGold = 0;

            // 재료 슬롯 초기화
            for(int i=0; i<materialCount; ++i)
            {
                m_materials[i].Clear();
            }
        }
        else
        {
            // 재료를 올리고 난 이후에는 스킬 레벨이 올라갈 경우가 생길 수 있다.
            m_skillUpCountValue = 0;
            // The totals are rebuilt from scratch by re-adding each filled slot through UpdateUI,
            // so sums left over from an earlier state of the target are discarded.
            m_totalAddExp = 0;
            m_totalNeedGold = 0;
            m_skillUpObject.SetActive(false);
            for (int i = 0; i < materialCount; ++i)
            {
                // Each material is re-read from App.Instance.m_gameUnitList by UUID, so current
                // data is used. A slot whose card is no longer in that list keeps its portrait but
                // adds nothing to the totals.
                if(m_materials[i].CardData != null && App.Instance.m_gameUnitList.ContainsKey(m_materials[i].CardData.UUID))
                {
                    UpdateUI(App.Instance.m_gameUnitList[m_materials[i].CardData.UUID], true);
                }
            }
        }
    }

    /// <summary>
    /// 강화 재로 카드 설정
    /// </summary>
    /// <param name="material"></param>
    /// <returns></returns>
    public bool SetEnhanceMaterial(CardData material)
    {
        // A card can't be its own material; the same popup is shown for a card already placed in a
        // slot.
        if (m_target.IsEqual(material))
        {
            PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_materialcantuse_01");
            return false;
        }

        int materialCount = m_materials.Length;

        for (int i = 0; i < materialCount; ++i)
        {
            if (m_materials[i].IsEqual(material))
            {
                PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_materialcantuse_01");
                return false;
            }
        }

        bool result = false;
        // Only the first empty slot is tried. If UpdateUI refuses the card because the experience
        // limit is reached, the loop still stops. If every slot is full, the method returns false
        // without any popup.
        for(int i=0; i<materialCount; ++i)
        {
            if(m_materials[i].IsEmpty())
            {
                if(UpdateUI(material, true))
                {
                    int targetProperty = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.property, m_target.CardData.BaseID);
                    int materialProperty = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.property, material.BaseID);
                    // The second argument tells the slot whether the material shares the target's
                    // property value, the same condition that gives the 50% bonus in
                    // GetTotalAddExp.
                    m_materials[i].Set(material, targetProperty == materialProperty);
                    result = true;
                }
                break;
            }
        }

        if(result)
        {
            // The count label is refreshed only when a card was actually placed.
            UpdateMaterialCount();
        }

        return result;
    }

    /// <summary>
    /// 특정 리스트에서 카드를 제단에서 제거한다.
    /// </summary>
    /// <param name="material"></param>
    /// <returns></returns>
    public bool DeleteEnhanceMaterial(CardData material)
    {
        // Matches by UUID. The totals are reduced through UpdateUI before the slot is cleared,
        // using the passed card's own values. Returns false when no slot holds the card.
        for(int i=0, iCount=m_materials.Length; i<iCount; ++i)
        {
            if(m_materials[i].CardData != null && 
                m_materials[i].CardData.UUID == material.UUID)
            {
                UpdateUI(material, false);
                
                m_materials[i].Clear();

                UpdateMaterialCount();
                return true;
            }
        }

        return false;
    }

    private void UpdateMaterialCount()
    {
        int cnt = 0;
        for (int i = 0, iCount = m_materials.Length; i < iCount; ++i)
        {
            if (m_materials[i].IsEmpty() == false)
            {
                ++cnt;
            }
        }
        m_curMaterialCount.text = cnt.ToString();
    }

    /// <summary>
    /// 재료 슬롯이 모두 비어 있는지 확인
    /// </summary>
    /// <returns></returns>
    private bool IsEmptyMaterial()
    {
        // Returns true when no slot holds a card, including when the array has no slots.
        bool result = false;
        for(int i = 0, iCount = m_materials.Length; i < iCount; ++i)
        {
            if (m_materials[i].IsEmpty() == false)
            {
                result = true;
                break;
            }
        }
        return !result;
    }

    /// <summary>
    /// 강화하기전 재료 등록 및 제거에 대한 실행 함수
    /// </summary>
    public void ReadyUnitEnhance()
    {
        if (IsEmptyMaterial())
        {
            PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_enhance_02");
            return;
        }

        // 골드 부족시 구매 화면으로 이동
        if (App.Instance.m_userData.Gold < m_totalNeedGold)
        {
            // Gold equal to the total is enough; only a strictly smaller amount offers the gold
            // purchase through PageUnitScreen.BuyGold.
            Util.ShowOkCancelDialog("SYS_gold_need_01", PageUnitScreen.Instance.BuyGold);
            return;
        }

        // 레벨업 확인창 활성화하기
        sgs_PanelManager.ShowScreen("UnitEnhanceCheck", "UnitEnhanceCheck", true, false, false, false, false);
        
        // The check page is looked up by panel name only the first time and kept in the field
        // afterwards.
        if (m_pageUnitEnhanceCheck == null)
        {
            m_pageUnitEnhanceCheck = Util.GetPanelComponent<PageUnitEnhanceCheck>("UnitEnhanceCheck");
        }

        // StartUnitEnhance is handed over as the confirm callback, so no request is sent until the
        // player confirms on the check screen. The price is passed as the already formatted label
        // text, not as the number.
        m_pageUnitEnhanceCheck.SetData(this.m_target.CardData, m_totalAddExp, m_skillUpCountValue, StartUnitEnhance, m_price.text);
    }

    /// <summary>
    /// 카드 강화 시작
    /// </summary>
    public void StartUnitEnhance()
    {
        // Only filled slots contribute, and each UUID is wrapped in a Guid for the request.
        List<Guid> materialGuidList = new List<Guid>();

        for(int i=0, iCount=m_materials.Length; i<iCount; ++i)
        {
            if(m_materials[i].CardData != null)
            {
                materialGuidList.Add(new Guid(m_materials[i].CardData.UUID));
            }
        }

        // 유닛 레벨 업 프로토콜
        PacketManager.Instance.gameClient.RequestGameUnitEnhance(
            m_target.CardData.UUID, 
            materialGuidList,
            PacketSpecialtyType.None,
            0);
    }

    /// <summary>
    /// 유닛 강화 종료 후처리 화면 함수
    /// </summary>
    /// <param name="prevCardData">강화 전 카드 데이터</param>
    /// <param name="resultTarget">강화 후 카드 데이터</param>
    /// <param name="bonusMultiplyValue">보너스 배수</param>
    public void EndUnitEnhance(CardData prevCardData, CardData resultTarget, int bonusMultiplyValue)
    {
        // The portrait is switched to the result card before the screens change, so later calls
        // such as UpdateEnhanceInfo read the enhanced card.
        m_target.Set(resultTarget, false);

        sgs_PanelManager.HideScreen("UnitEnhanceCheck", "UnitEnhanceCheck", false, false, false);

        sgs_PanelManager.ShowScreen("UnitEnhanceConfirm", "UnitEnhanceConfirm", true, false, false, false, false);
        if (m_pageUnitEnhanceConfirm == null)
        {
            m_pageUnitEnhanceConfirm = Util.GetPanelComponent<PageUnitEnhanceConfirm>("UnitEnhanceConfirm");
        }

        // UpdateEnhanceInfo is registered as the result screen's callback; it does the slot
        // clearing and the refresh once that screen is dismissed.
        m_pageUnitEnhanceConfirm.Set(prevCardData, resultTarget, bonusMultiplyValue, UpdateEnhanceInfo);
    }

    /// <summary>
    /// 카드 강화 최종 정보 갱신
    /// </summary>
    public void UpdateEnhanceInfo()
    {
        sgs_PanelManager.HideScreen("UnitEnhanceConfirm", "UnitEnhanceConfirm", false, false, false); 

        // 강화 관련 정보 초기화
        for (int i = 0, iCount = m_materials.Length; i < iCount; ++i)
        {
            // Slots are cleared before UpdateStatus runs below, so UpdateStatus takes its
            // empty-material branch and zeroes the totals.
            m_materials[i].Clear();
        }

        // Pushes the new experience, the new level and the first two active skill levels to the
        // shared unit info view.
        PageUnitScreen.Instance.m_unitInfoView.UpdateEnhanceValue(
            m_target.CardData.Exp,
            m_target.CardData.Level,
            m_target.CardData.GetActiveSkillLevel(0),
            m_target.CardData.GetActiveSkillLevel(1)
            );

        // 강화 가능하면 다시 갱신
        if (m_target.CardData.Level < m_target.CardData.LimitLevel)
        {
            // Below the level cap the page stays open for another round; at the cap the enhance
            // panel is hidden instead.
            UpdateStatus();
            PageUnitScreen.Instance.UpdateUnitData(m_target.CardData, m_isDeployDefenceTeam);
        }
        else
        {
            // 강화창 닫기
            sgs_PanelManager.HideScreen("UnitEnhance", "UnitEnhance", false, false, false);
        }
    }

    /// <summary>
    /// 강화 재료가 설정되어 있는지 체크
    /// </summary>
    /// <param name="cardData">강화 재료로 선택할려고 하는 항목</param>
    /// <returns></returns>
    public bool IsMaterial(CardData cardData)
    {
        // Matching is by UUID, the same rule DeleteEnhanceMaterial uses.
        for (int i = 0, iCount = m_materials.Length; i < iCount; ++i)
        {
            if (m_materials[i].CardData != null && m_materials[i].CardData.UUID == cardData.UUID)
            {
                return true;
            }
        }
        return false;
    }

#endregion Util

#region MaterialSlotClear - 재료 슬롯 클릭 해제 처리 함수들. OnClick 이벤트에 등록되어 있음.

    public void ClearMaterialSlot1()
    {
        // Each slot handler is bound to a button click. It unchecks the card in the unit list and
        // removes it from the slot, and does nothing for an empty slot. Handler N uses array index
        // N-1, so all ten handlers need the array to have at least ten entries.
        if(!m_materials[0].IsEmpty())
        {
            PageUnitScreen.Instance.DisableCheckMark(m_materials[0].CardData.UUID);
            DeleteEnhanceMaterial(m_materials[0].CardData);
        }
    }

    public void ClearMaterialSlot2()
    {
        if(!m_materials[1].IsEmpty())
        {
            PageUnitScreen.Instance.DisableCheckMark(m_materials[1].CardData.UUID);
            DeleteEnhanceMaterial(m_materials[1].CardData);
        }
    }

    public void ClearMaterialSlot3()
    {
        if(!m_materials[2].IsEmpty())
        {
            PageUnitScreen.Instance.DisableCheckMark(m_materials[2].CardData.UUID);
            DeleteEnhanceMaterial(m_materials[2].CardData);
        }
    }

    public void ClearMaterialSlot4()
    {
        if(!m_materials[3].IsEmpty())
        {
            PageUnitScreen.Instance.DisableCheckMark(m_materials[3].CardData.UUID);
            DeleteEnhanceMaterial(m_materials[3].CardData);
        }
    }

    public void ClearMaterialSlot5()
    {
        if(!m_materials[4].IsEmpty())
        {
            PageUnitScreen.Instance.DisableCheckMark(m_materials[4].CardData.UUID);
            DeleteEnhanceMaterial(m_materials[4].CardData);
        }
    }

    public void ClearMaterialSlot6()
    {
        if(!m_materials[5].IsEmpty())
        {
            PageUnitScreen.Instance.DisableCheckMark(m_materials[5].CardData.UUID);
            DeleteEnhanceMaterial(m_materials[5].CardData);
        }
    }

    public void ClearMaterialSlot7()
    {
        if(!m_materials[6].IsEmpty())
        {
            PageUnitScreen.Instance.DisableCheckMark(m_materials[6].CardData.UUID);
            DeleteEnhanceMaterial(m_materials[6].CardData);
        }
    }

    public void ClearMaterialSlot8()
    {
        if(!m_materials[7].IsEmpty())
        {
            PageUnitScreen.Instance.DisableCheckMark(m_materials[7].CardData.UUID);
            DeleteEnhanceMaterial(m_materials[7].CardData);
        }
    }

    public void ClearMaterialSlot9()
    {
        if(!m_materials[8].IsEmpty())
        {
            PageUnitScreen.Instance.DisableCheckMark(m_materials[8].CardData.UUID);
            DeleteEnhanceMaterial(m_materials[8].CardData);
        }
    }

    public void ClearMaterialSlot10()
    {
        if(!m_materials[9].IsEmpty())
        {
            PageUnitScreen.Instance.DisableCheckMark(m_materials[9].CardData.UUID);
            DeleteEnhanceMaterial(m_materials[9].CardData);
        }
    }

#endregion MaterialSlotClear

    
    public void CloseEnhanceMode()
    {

        // Only the check screen is hidden; the enhance page itself and its slots are left as they
        // are.
        sgs_PanelManager.HideScreen("UnitEnhanceCheck", "UnitEnhanceCheck", false, false, false);
    }

    /// <summary>
    /// 강화 재료에 대한 갱신 함수
    /// </summary>
    /// <param name="material">등록된 강화 재료</param>
    /// <param name="isAdd">추가인지 삭제인지 체크</param>
    private bool UpdateUI(CardData material, bool isAdd)
    {
        // 마우보석 여부 (스킬 레벨 업 대상)
        bool isMouJewelry = material.BaseID == 6160;

        // Both values stay 0 for the BaseID 6160 material, so it adds neither experience nor gold
        // and only counts toward skill-level gains.
        int addExp = 0, addGold = 0;

        // 마우보석은 경험치를 추가하지 않는다.
        if(isMouJewelry == false)
            GetTotalAddExp(out addExp, out addGold, material);

        bool isSkillUp = false;
        // A skill gain is counted when the material has the target's BaseID or is the 6160
        // material. It is not counted when both active skills, looked up under BaseID+1 and
        // BaseID+2, are already at their maximum levels.
        if (m_target.CardData.BaseID == material.BaseID || isMouJewelry)
        {
            //Check Skill Level is Max
            int activeSkillMaxLevel1 = DB.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.skill_max_lv, m_target.CardData.BaseID + 1);
            int activeSkillMaxLevel2 = DB.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.skill_max_lv, m_target.CardData.BaseID + 2);
            
            if ( (m_target.CardData.GetActiveSkillLevel(0) == activeSkillMaxLevel1) &&
                 (m_target.CardData.GetActiveSkillLevel(1) == activeSkillMaxLevel2))
            {
                isSkillUp = false;
            }
            else
            { //SkillLevelUp Case   
                isSkillUp = true;
            }
        }
        
        if (isAdd) // 재료로 설정한 경우
        {
            // The limit check uses the experience queued before this card, so the card that
            // crosses m_expLimit is still accepted and the projection is clamped below, while
            // later cards are refused. For example, with Exp 900, 100 already queued and a limit
            // of 1000, a different unit is refused. Cards with the target's BaseID and the 6160
            // material are exempt from this check.
            if (m_target.CardData.Exp + m_totalAddExp >= m_target.CardData.m_expLimit && material.BaseID != m_target.CardData.BaseID && !isMouJewelry)
            {
                PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_enhance_07"); // 경험치 획득 불가능 유닛입니다.
                return false;
            }

            if (!isMouJewelry)
                m_totalAddExp += addExp;
            m_totalNeedGold += addGold;

            if (isSkillUp)
            {
                m_skillUpCountValue++;
                m_skillUpObject.SetActive(true);
                m_skillUpCount.text = "+" + m_skillUpCountValue.ToString();
            }
        }
        else // 재료에서 삭제한 경우
        {
            // Removal mirrors addition with the same per-card values, so adding and then removing
            // a card leaves the totals unchanged.
            if (!isMouJewelry)
                m_totalAddExp -= addExp;
            m_totalNeedGold -= addGold;

            if(isSkillUp)
            {
                // The skill label is hidden when the count returns to zero; otherwise it shows the
                // remaining "+N".
                m_skillUpCountValue--;
                if (m_skillUpCountValue == 0)
                {
                    m_skillUpObject.SetActive(false);
                }
                else
                {
                    m_skillUpCount.text = "+" + m_skillUpCountValue.ToString();
                }
            }
        }

        if (!isMouJewelry)
        {
            // The projected experience is capped at m_expLimit before the level is derived from it
            // with the target's EvolutionRating.
            int resultExp = m_target.CardData.Exp + m_totalAddExp;
            if (resultExp > m_target.CardData.m_expLimit) resultExp = m_target.CardData.m_expLimit;

            int resultLevel = CardData.CalculateLevel(resultExp, m_target.CardData.EvolutionRating);
            float exp = 0f;
            // Thresholds and level labels are recomputed only when the projected level changes.
            // m_prevResultLevel starts at 0, so the first projection to any other level fills
            // them.
            if (resultLevel != m_prevResultLevel)
            {
                m_prevResultLevel = resultLevel;
                if (resultLevel > 1)
                {
                    m_beforeLevelMaxExp = Util.GetUnitLevelExp(resultLevel - 1);
                }
                else
                {
                    m_beforeLevelMaxExp = 0f;
                }

                m_curLevelMaxExp = Util.GetUnitLevelExp(resultLevel);

                // The difference is taken against the target's current level, so a projection of
                // level 12 for a level 10 target shows a difference of 2.
                int diffValue = resultLevel - m_target.CardData.Level;
                float attackAdd = DB.GetSoulPromotion<float>(DB_soul_promotion.attack_add, m_target.CardData.PromotionID) * diffValue;
                float physicalDefenceAdd = DB.GetSoulPromotion<float>(DB_soul_promotion.physical_defence_add, m_target.CardData.PromotionID) * diffValue;
                float magicalDefenceAdd = DB.GetSoulPromotion<float>(DB_soul_promotion.magical_defence_add, m_target.CardData.PromotionID) * diffValue;
                float lifeAdd = DB.GetSoulPromotion<float>(DB_soul_promotion.life_add, m_target.CardData.PromotionID) * diffValue;

                m_enhancedLevel.text = resultLevel.ToString();
                m_diffLevel.text = Util.GetDiffStatusString(diffValue);
            }

            if(resultLevel == m_target.CardData.LimitLevel)
            {
                m_curExp.text = "MAX";
                m_curExpBar.value = 1f;
            }
            else
            {
                // Experience is capped at the current level's threshold so the bar fraction never
                // passes 1. For example, with thresholds 300 and 500 and 450 projected, the bar
                // reads 0.75, shown as "75.0%".
                float curExp = resultExp < m_curLevelMaxExp ? resultExp : m_curLevelMaxExp;
                float curLevelNeedExp = m_curLevelMaxExp - m_beforeLevelMaxExp;
                exp = (curExp - m_beforeLevelMaxExp) / curLevelNeedExp;
                m_curExp.text = (exp * 100f).ToString("N1") + "%";
                m_curExpBar.value = exp;
            }            
        }
        // The cost label is refreshed on both addition and removal, including for the 6160
        // material.
        m_price.text = Util.GetNumberCommaString(m_totalNeedGold);

        // Only the experience-limit refusal above returns false.
        return true;
    }

    private void GetTotalAddExp(out int resultExp, out int resultGold, CardData material)
    {
        // The rating table value for the material's EvolutionRating serves as both the gold cost
        // and the starting experience; only the experience receives the bonuses below.
        int fodderExp = DB.GetInt(DF.TABLE.DB_soul_rating_info, DB_soul_rating_info.soul_enhance_gold_exp, material.EvolutionRating);
        resultGold = fodderExp;
        if ((CardData.CalculateAvail(DB.GetInt(DF.TABLE.DB_soul_base, DB_soul_base.avail, material.BaseID)) & LobbyValues.SOUL_AVAIL_MULTIPLE_EXP) > 0)
        {
            // SOUL_AVAIL_MULTIPLE_EXP material gives five times the base exp, e.g. 200 becomes 1000.
            fodderExp *= 5;
        }

        // 기본 재료 경험치 +기본 경험치 50% 만큼 더 준다.
        fodderExp += (int)(material.Exp * .5f);

        //전투패시브결과로 보너스가될수도 있음 - 효과입력
        int passiveSkillID1 = DB.GetSoulEvolution<int>(DB_soul_evolution.passive_skill_id, material.EvolutionID);
        // Bonus values from the evolution passive and from the second and third passive slots are
        // added only when that skill's keyword maps to MATERIAL_ADDED_EXP; slots with an ID of 0
        // or below are skipped.
        PASSIVE_EFFECT_TYPE t1 = Util.GetEnumType<PASSIVE_EFFECT_TYPE>(DB.GetString(DF.TABLE.DB_skill_passive, DB_skill_passive.keyword, passiveSkillID1));
        if (t1 == PASSIVE_EFFECT_TYPE.MATERIAL_ADDED_EXP)
        {
            fodderExp += (int)DB.GetSoulEvolution<float>(DB_soul_evolution.passive_val, material.EvolutionID);
        }

        if (material.PassiveSkillID2 > 0)
        {
            PASSIVE_EFFECT_TYPE t = Util.GetEnumType<PASSIVE_EFFECT_TYPE>(DB.GetString(DF.TABLE.DB_skill_passive, DB_skill_passive.keyword, material.PassiveSkillID2));
            if (t == PASSIVE_EFFECT_TYPE.MATERIAL_ADDED_EXP)
            {
                fodderExp += (int)material.PassiveSkillVal2;
            }
        }

        if (material.PassiveSkillID3 > 0)
        {
            PASSIVE_EFFECT_TYPE t = Util.GetEnumType<PASSIVE_EFFECT_TYPE>(DB.GetString(DF.TABLE.DB_skill_passive, DB_skill_passive.keyword, material.PassiveSkillID3));
            if (t == PASSIVE_EFFECT_TYPE.MATERIAL_ADDED_EXP)
            {
                fodderExp += (int)material.PassiveSkillVal3;
            }
        }

        // 동일 속성 재료는 보정 경험치(50%)를 더 준다.
        int targetProperty = DB.GetInt(DF.TABLE.DB_soul_base, DB_soul_base.property, m_target.CardData.BaseID);
        int materialProperty = DB.GetInt(DF.TABLE.DB_soul_base, DB_soul_base.property, material.BaseID);
        if (targetProperty == materialProperty)
        {
            // The same-property bonus is applied last, so it also scales the passive and
            // material-experience bonuses. For example, base 200 with no multiplier, material Exp
            // 101 (adding 50) and no passives gives 250, then 250 + 125 = 375, while the gold cost
            // stays 200.
            fodderExp += (int)(fodderExp * .5f);
        }
        
        resultExp = fodderExp;
    }
}
