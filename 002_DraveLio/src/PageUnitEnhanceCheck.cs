/*
 * Previews a unit enhancement before it starts. It shows the current level and stats beside the
 * level and stats the unit would have after the given experience is added, the difference for
 * each, where the experience bar would land, the skill-up count and the price. It also wires the
 * start button. The stat gains come from per-level increments, looked up by PromotionID and
 * multiplied by the number of levels gained. The caller must pass totalAddExp, skillUpCountValue
 * and price already computed, because SetData adds totalAddExp to the current Exp exactly once.
 */
using UnityEngine;

public class PageUnitEnhanceCheck : UIBasePage
{
    public ItemUnitPortrait m_target;
    public UILabel m_unitName;
    public UISlider m_curExpBar;
    public UILabel m_curExp;
    public UILabel m_curLevel;
    public UILabel m_enhancedLevel;
    public UILabel m_diffLevel;
	public UILabel m_attackTypeName;
    public UILabel m_curAttack;
    public UILabel m_enhancedAttack;
    public UILabel m_diffAttack;
    public UILabel m_curPhysicalDefence;
    public UILabel m_enhancedPhysicalDefence;
    public UILabel m_diffPhysicalDefence;
    public UILabel m_curMagicalDefence;
    public UILabel m_enhancedMagicalDefence;
    public UILabel m_diffMagicalDefence;
    public UILabel m_curHealth;
    public UILabel m_enhancedHealth;
    public UILabel m_diffHealth;

    public GameObject m_skillUpObject;
    public UILabel m_skillUpCount;
    public UILabel m_price;
    public UIButton m_startButton;

    /// <summary>
    /// Holds the delegate this page added to the start button, so the next SetData call can remove
    /// exactly that one.
    /// </summary>
    private EventDelegate m_startDelegate;

    /*
     * totalAddExp에서 계산을 하면 중복계산이 되 버릴 수 있음
     * 미리 계산해서 주지 않으면 이 문제가 생길 수 있으니 주의 해서 개발하자 
     * skillUpCountValue
     * totalAddExp
     * price
     */
    public void SetData(CardData target, int totalAddExp, int skillUpCountValue, EventDelegate.Callback onStart, string price)
    {
        m_target.Set(target, false);

        m_unitName.text = DB.GetString(DF.TABLE.DB_soul_base, DF.DB_soul_base.npcname, target.BaseID, true);
		m_attackTypeName.text = target.GetStatusTitle(CardData.Status.Attack);

        m_curLevel.text = target.Level.ToString();

        m_curAttack.text = Mathf.RoundToInt(target.m_status.Attack).ToString();
        m_curPhysicalDefence.text = Mathf.RoundToInt(target.m_status.PhysicalDefence).ToString();
        m_curMagicalDefence.text = Mathf.RoundToInt(target.m_status.MagicalDefence).ToString();
        m_curHealth.text = Mathf.RoundToInt(target.m_status.Health).ToString();

        // Total experience after enhancement; CalculateLevel turns it into a level using the
        // unit's EvolutionRating.
        int enhancedExp = target.Exp + totalAddExp;

        int enhancedLevel = CardData.CalculateLevel(enhancedExp, target.EvolutionRating);


        // This is 0 when the added experience doesn't reach the next level, and then every stat
        // difference below is 0 as well.
        int diffLevel = enhancedLevel - target.Level;

        // 전투력 계산은 증강을 미리 가정하고 다시 계산했던거라, 여기서는 레벨에 따른 스텟의 변화만 다시 계산하면 됨

        float attack_add = DB.GetSoulPromotion<float>(DF.DB_soul_promotion.attack_add, target.PromotionID);
        // Each stat gain is the per-level increment times the levels gained. For example,
        // attack_add 2.5 with diffLevel 3 gives diffAttack 7.5.
        float diffAttack = attack_add * diffLevel;

        float physicalDefence_add = DB.GetSoulPromotion<float>(DF.DB_soul_promotion.physical_defence_add, target.PromotionID);
        float diffPhysicalDefence = physicalDefence_add * diffLevel;

        float magicalDefence_add = DB.GetSoulPromotion<float>(DF.DB_soul_promotion.magical_defence_add, target.PromotionID);
        float diffMagicalDefence = magicalDefence_add * diffLevel;

        float health_add = DB.GetSoulPromotion<float>(DF.DB_soul_promotion.life_add, target.PromotionID);
        float diffHealth = health_add * diffLevel;

        m_enhancedLevel.text = enhancedLevel.ToString();
        // Rounding is applied only to the final sum, so fractional per-level gains add up before
        // rounding: Attack 100.4 plus 7.5 shows 108.
        m_enhancedAttack.text = Mathf.RoundToInt(target.m_status.Attack + diffAttack).ToString();
        m_enhancedPhysicalDefence.text = Mathf.RoundToInt(target.m_status.PhysicalDefence + diffPhysicalDefence).ToString();
        m_enhancedMagicalDefence.text = Mathf.RoundToInt(target.m_status.MagicalDefence + diffMagicalDefence).ToString();
        m_enhancedHealth.text = Mathf.RoundToInt(target.m_status.Health + diffHealth).ToString();

        m_diffLevel.text = Util.GetDiffStatusString(diffLevel);
        m_diffAttack.text = Util.GetDiffStatusString(diffAttack);
        m_diffPhysicalDefence.text = Util.GetDiffStatusString(diffPhysicalDefence);
        m_diffMagicalDefence.text = Util.GetDiffStatusString(diffMagicalDefence);
        m_diffHealth.text = Util.GetDiffStatusString(diffHealth);

        // Reaching LimitLevel shows MAX and a full bar instead of a percentage.
        if (enhancedLevel == target.LimitLevel)
        {
            m_curExp.text = "MAX";
            m_curExpBar.value = 1f;
        }
        else
        {
            // Level 1 has no lower threshold, so its progress is measured from 0.
            float needBeforeLevelExp = 0f;
            if (enhancedLevel > 1)
            {
                needBeforeLevelExp = Util.GetUnitLevelExp(enhancedLevel - 1);
            }
            float needLevelExp = Util.GetUnitLevelExp(enhancedLevel);

            // Experience is clamped at the current level's threshold so the ratio can't pass 1.
            // For example, thresholds 100 and 250 with enhancedExp 175 give (175-100)/150 = 0.5,
            // shown as "50.0%".
            float maxAddExp = enhancedExp < needLevelExp ? enhancedExp : needLevelExp;
            float diffNeedExp = needLevelExp - needBeforeLevelExp;
            float perTo = (maxAddExp - needBeforeLevelExp) / diffNeedExp;
            m_curExp.text = (perTo * 100).ToString("N1") + "%";
            m_curExpBar.value = perTo;
        }

        // The skill-up marker is hidden when the count is 0 or less, but its label is still
        // written.
        m_skillUpObject.SetActive(skillUpCountValue > 0);
        m_skillUpCount.text = "+" + skillUpCountValue.ToString();
        m_price.text = price;

        // Replaces the start handler added by the previous SetData call, keeping any other listeners.
        if (m_startDelegate != null)
        {
            m_startButton.onClick.Remove(m_startDelegate);
        }
        m_startDelegate = new EventDelegate(onStart);
        m_startButton.onClick.Add(m_startDelegate);
    }

}
