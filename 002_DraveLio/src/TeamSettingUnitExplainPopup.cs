/*
 * Fills a unit-info popup from a CardData and shows a shared tooltip when a skill icon is pressed.
 * SetData must run first, because it stores the card in m_cardData, which every OnPressed handler
 * reads. It also fills in the icons, stars, type, name and rounded total stats. Each handler
 * writes its level, name and explanation into the same m_skillExplainView labels and activates the
 * view, and Update hides it again whenever Util.IsTouchEnd reports true.
 */
using System;
using UnityEngine;

using Random = UnityEngine.Random;

public class TeamSettingUnitExplainPopup : MonoBehaviour
{
    /// <summary>
    /// Set by SetData and null until then, so the press handlers depend on SetData having run.
    /// </summary>
    private CardData m_cardData;
    public UITexture m_unitIcon;
    public UISprite m_unitStar;
    public UISprite m_unitType;
    public UILabel m_unitName;
    public UILabel m_unitKeynote;
    public UILabel m_unitAttackTitle;
    public UILabel m_unitAttack;
    public UILabel m_unitPhysicalDef;
    public UILabel m_unitMagicalDef;
    public UILabel m_unitHealth;
    public UILabel m_unitPower;

    public UITexture m_unitActiveSkillIcon1;
    public UISprite m_unitActiveStackType1;
    public UILabel m_unitActiveStackCount1;

    public UITexture m_unitActiveSkillIcon2;
    public UISprite m_unitActiveStackType2;
    public UILabel m_unitActiveStackCount2;

    public UITexture m_unitPassiveSkillIcon1;
    public UITexture m_unitPassiveSkillIcon2;
    public UITexture m_unitPassiveSkillIcon3;

    public GameObject m_skillExplainView;
    public UILabel m_level;
    public UILabel m_name;
    public UILabel m_explain;

    public GameObject m_curseInfo;
    public GameObject m_recommendInfo;

    /// <summary>
    /// Runs every frame. Any touch end hides the tooltip, so a view opened by a press handler stays
    /// visible only until the next touch release.
    /// </summary>
    public void Update()
    {
        if (Util.IsTouchEnd())
        {
            m_skillExplainView.SetActive(false);
        }
    }

    public void SetData(CardData cardData, bool isRecommend)
    {
        // Hides any tooltip left over from the previous card and moves the popup back to the
        // centre of its parent.
        m_skillExplainView.SetActive(false);
        transform.localPosition = Vector3.zero;
        m_cardData = cardData;

        // BaseID is the key for the name, type and active skill rows. PromotionID picks the icon
        // and EvolutionID the first passive.
        int cardID = cardData.BaseID;

        m_curseInfo.SetActive(cardData.m_isCursed);
        m_recommendInfo.SetActive(isRecommend);
        // 유닛 아이콘
        m_unitIcon.mainTexture = Util.LoadUnitIcon(cardData.PromotionID);

        // 유닛 단계별
        m_unitStar.spriteName = Util.GetIconStarSpriteName(cardData.EvolutionRating, cardData.PromotionRating);

        // 유닛 타입
        m_unitType.spriteName = Util.GetTypeSpriteName(cardID);

        // 유닛 이름
        m_unitName.text = DB.GetString(DF.TABLE.DB_soul_base, DF.DB_soul_base.npcname, cardID);

        m_unitKeynote.text = Util.GetUnitStartRatingName(cardID);

        // 유닛의 기본 스탯 표시
        m_unitAttackTitle.text = cardData.GetStatusTitle(CardData.Status.Attack);
        m_unitAttack.text = Util.GetNumberCommaString(Mathf.RoundToInt(cardData.GetTotalStat(CardData.Status.Attack)));
        // Only the attack value turns red for cursed cards; the other stats keep their normal
        // colour.
        m_unitAttack.color = cardData.m_isCursed == true ? Color.red : Color.white;


        m_unitPhysicalDef.text = Util.GetNumberCommaString(Mathf.RoundToInt(cardData.GetTotalStat(CardData.Status.PhysicalDefence)));
        m_unitMagicalDef.text = Util.GetNumberCommaString(Mathf.RoundToInt(cardData.GetTotalStat(CardData.Status.MagicalDefence)));
        m_unitHealth.text = Util.GetNumberCommaString(Mathf.RoundToInt(cardData.GetTotalStat(CardData.Status.MaxHealth)));
        m_unitPower.text = Util.GetNumberCommaString(cardData.GetUnitPower());

        // 액티브 스킬1 정보 표시
        m_unitActiveSkillIcon1.mainTexture = Util.LoadActiveSkillIcon(cardID, 1);
        // The active skill rows are BaseID + 1 and BaseID + 2. The cost splits into a stack count
        // (its last two digits) and a hundreds part; 200 picks the blue sprite and any other value
        // the yellow one. Example: 203 gives count 3 and blue, while 105 gives count 5 and yellow.
        int skill1Value = DB.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.cost, cardID + 1);
        int skill1Count = skill1Value % 100;
        skill1Value -= skill1Count;
        string skill1StackSpritteName = skill1Value == 200 ? "Ingame_AbsorbButton_Blue" : "Ingame_AbsorbButton_Yellow";
        m_unitActiveStackType1.spriteName = skill1StackSpritteName;
        m_unitActiveStackCount1.text = skill1Count.ToString();

        // 액티브 스킬2 정보 표시
        string skill2Value = DB.GetString(DF.TABLE.DB_skill_active, DF.DB_skill_active.skill_icon, cardID + 2, false);
        // The second active skill exists only when its icon column is not empty. Otherwise the
        // slot's texture, sprite and count are cleared so values from an earlier card don't
        // remain.
        if (skill2Value != string.Empty)
        {
            m_unitActiveSkillIcon2.mainTexture = Util.LoadActiveSkillIcon(cardID, 2);
            skill1Value = DB.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.cost, cardID + 2);
            skill1Count = skill1Value % 100;
            skill1Value -= skill1Count;
            skill1StackSpritteName = skill1Value == 200 ? "Ingame_AbsorbButton_Blue" : "Ingame_AbsorbButton_Yellow";
            m_unitActiveStackType2.spriteName = skill1StackSpritteName;
            m_unitActiveStackCount2.text = skill1Count.ToString();
        }
        else
        {
            m_unitActiveSkillIcon2.mainTexture = null;
            m_unitActiveStackType2.spriteName = null;
            m_unitActiveStackCount2.text = null;
        }

        // 패시브 스킬1 정보 표시
        m_unitPassiveSkillIcon1.mainTexture = Util.LoadPassiveSkillIcon(DB.GetSoulEvolution<int>(DF.DB_soul_evolution.passive_skill_id, cardData.EvolutionID));

        // Passive slots 2 and 3 come from the card itself and are shown only when their ID is
        // positive, while slot 1 always reads the evolution table.
        if (m_cardData.PassiveSkillID2 > 0)
        {
            m_unitPassiveSkillIcon2.mainTexture = Util.LoadPassiveSkillIcon(m_cardData.PassiveSkillID2);
        }
        else
        {
            m_unitPassiveSkillIcon2.mainTexture = null;
        }

        if (m_cardData.PassiveSkillID3 > 0)
        {
            m_unitPassiveSkillIcon3.mainTexture = Util.LoadPassiveSkillIcon(m_cardData.PassiveSkillID3);
        }
        else
        {
            m_unitPassiveSkillIcon3.mainTexture = null;
        }
    }

    /// <summary>
    /// UI 유닛 정보 팝업 - 액티브 스킬 1 버튼 눌렸을 경우
    /// </summary>
    public void OnPressedActiveSkill1()
    {
        bool isShowTip = true;
        string explain = null;
        // Reads row BaseID + 1, the same row whose icon SetData loaded. An empty name leaves the
        // tooltip unchanged.
        string skillName = DB.GetString(DF.TABLE.DB_skill_active, DF.DB_skill_active.skill_name, m_cardData.BaseID + 1);
        // The skill level index starts at 0, while the table row offset starts at 1.
        int level = m_cardData.GetActiveSkillLevel(0);

        if (skillName == string.Empty)
        {
            isShowTip = false;
        }
        else
        {
            explain = Util.GetActiveSkillExplain(m_cardData.BaseID, 1, level);
        }

        if (isShowTip == true)
        {
            m_level.text = "Lv." + level;
            m_name.text = skillName;
            m_explain.text = explain;
            m_skillExplainView.SetActive(true);
        }
    }

    /// <summary>
    /// UI 유닛 정보 팝업 - 액티브 스킬 2 버튼 눌렸을 경우
    /// </summary>
    public void OnPressedActiveSkill2()
    {
        bool isShowTip = true;
        string explain = null;
        // The second skill uses row BaseID + 2 and level index 1. Pressing it when no second skill
        // exists shows nothing.
        string skillName = DB.GetString(DF.TABLE.DB_skill_active, DF.DB_skill_active.skill_name, m_cardData.BaseID + 2);
        int level = m_cardData.GetActiveSkillLevel(1);

        if (skillName == string.Empty)
        {
            isShowTip = false;
        }
        else
        {
            explain = Util.GetActiveSkillExplain(m_cardData.BaseID, 2, level);
        }

        if (isShowTip == true)
        {
            m_level.text = "Lv." + level;
            m_name.text = skillName;
            m_explain.text = explain;
            m_skillExplainView.SetActive(true);
        }
    }

    /// <summary>
    /// UI 유닛 정보 팝업 - 패시브 스킬 1 버튼 눌렸을 경우
    /// </summary>
    public void OnPressedPassiveSkill1()
    {
        // The explanation format takes two arguments: the passive value, then the passive time,
        // both from the card's evolution row.
        int skillId = DB.GetSoulEvolution<int>(DF.DB_soul_evolution.passive_skill_id, m_cardData.EvolutionID);
        string skillName = DB.GetString(DF.TABLE.DB_skill_passive, DF.DB_skill_passive.skill_name, skillId);
        float val1 = DB.GetSoulEvolution<float>(DF.DB_soul_evolution.passive_val, m_cardData.EvolutionID);
        float val2 = DB.GetSoulEvolution<float>(DF.DB_soul_evolution.passive_time, m_cardData.EvolutionID);
        string explain = string.Format(Util.GetPassiveSkillExplainFormat(skillId), Util.GetFloatString(val1), Util.GetFloatString(val2));

        // Passive tooltips show the evolution rating as their level.
        m_level.text = "Lv." + m_cardData.EvolutionRating;
        m_name.text = skillName;
        m_explain.text = explain;
        m_skillExplainView.SetActive(true);
    }

    /// <summary>
    /// UI 유닛 정보 팝업 - 패시브 스킬 2 버튼 눌렸을 경우
    /// </summary>
    public void OnPressedPassiveSkill2()
    {
        // Nothing happens when this slot has no passive, which matches the blank icon SetData
        // leaves.
        if (m_cardData.PassiveSkillID2 > 0)
        {
            int skillId = m_cardData.PassiveSkillID2;
            string skillName = DB.GetString(DF.TABLE.DB_skill_passive, DF.DB_skill_passive.skill_name, skillId);
            float val1 = m_cardData.PassiveSkillVal2;
            float time = m_cardData.PassiveSkillTime2;
            string explain = string.Format(Util.GetPassiveSkillExplainFormat(skillId), Util.GetFloatString(val1), Util.GetFloatString(time));

            m_level.text = "Lv." + m_cardData.EvolutionRating;
            m_name.text = skillName;
            m_explain.text = explain;
            m_skillExplainView.SetActive(true);
        }
    }

    /// <summary>
    /// UI 유닛 정보 팝업 - 패시브 스킬 3 버튼 눌렸을 경우
    /// </summary>
    public void OnPressedPassiveSkill3()
    {
        // Same as slot 2, using the card's third passive ID, value and time.
        if (m_cardData.PassiveSkillID3 > 0)
        {
            int skillId = m_cardData.PassiveSkillID3;
            string skillName = DB.GetString(DF.TABLE.DB_skill_passive, DF.DB_skill_passive.skill_name, skillId);
            float val1 = m_cardData.PassiveSkillVal3;
            float time = m_cardData.PassiveSkillTime3;
            string explain = string.Format(Util.GetPassiveSkillExplainFormat(skillId), Util.GetFloatString(val1), Util.GetFloatString(time));

            m_level.text = "Lv." + m_cardData.EvolutionRating;
            m_name.text = skillName;
            m_explain.text = explain;
            m_skillExplainView.SetActive(true);
        }
    }

    /// <summary>
    /// UI 유닛 정보 팝업 닫기
    /// </summary>
    public void OnClickClosePopup()
    {
        // Closing is handed to PopupManager rather than destroying the object here.
        PopupManager.Instance.DestroyTeamSettingUnitExplainPopup();
    }
}
