/*
 * Shows a before/after comparison for promoting one card by one rating and wires the start button
 * to the caller's handler. The right-hand portrait uses the target's base ID, level and evolution
 * rating with PromotionRating + 1. Promotion stat bonuses are read from the promotion table at
 * rows PromotionID and PromotionID + 1. Passive slots 2 and 3 show either icons or combine buttons
 * depending on the current rating and the learned slot 2 skill. SetPromotionData can be called
 * repeatedly on the same page.
 */
using UnityEngine;
using HelperExtensions;

public class PageUnitPromotionCheck : UIBasePage
{
	public ItemUnitPortrait m_target = null;
	public UITexture m_targetPassiveSkill1 = null;
	public UITexture m_targetPassiveSkill2 = null;
	public UITexture m_targetPassiveSkill3 = null;
	public GameObject m_targetSkillCombineButton2 = null;
	
	public ItemUnitPortrait m_promotion = null;
	public UITexture m_promotionPassiveSkill1 = null;
	public UITexture m_promotionPassiveSkill2 = null;
	public UITexture m_promotionPassiveSkill3 = null;
	public GameObject m_promotionSkillCombineButton2 = null;
	public GameObject m_promotionSkillCombineButton3 = null;

	public UILabel m_attackTypeName = null;

	public UILabel m_attackAdd = null;
	public UILabel m_nextAttackAdd = null;
	public UILabel m_diffAttackAdd = null;

	public UILabel m_physicalDefenceAdd = null;
	public UILabel m_nextPhysicalDefenceAdd = null;
	public UILabel m_diffPhysicalDefenceAdd = null;

	public UILabel m_magicalDefenceAdd = null;
	public UILabel m_nextMagicalDefenceAdd = null;
	public UILabel m_diffMagicalDefenceAdd = null;

	public UILabel m_healthAdd = null;
	public UILabel m_nextHealthAdd = null;
	public UILabel m_diffHealthAdd = null;

	public UILabel m_price = null;

	public UIButton m_startButton;

	public sgs_ScreenSwitcher m_screenSwitcher;

	/// <summary>
	/// Handler added by the last SetPromotionData call, kept so that the next call can remove
	/// exactly that entry from the button's onClick list.
	/// </summary>
	private EventDelegate m_startDelegate = null;

	/// <summary>
	/// The promoted side's portrait, icons and stats are all derived from target; price is
	/// displayed exactly as given.
	/// </summary>
	public void SetPromotionData(CardData target, CardData promotion, EventDelegate.Callback onStart, string price)
	{
		m_target.Set(target, false);
		m_promotion.Set(target.BaseID, target.Level, target.PromotionRating + 1, target.EvolutionRating, false);

		m_attackTypeName.text = target.GetStatusTitle(CardData.Status.Attack);

		// Passive slot 1 comes from the evolution table, not the promotion, so both sides share
		// the same texture.
		m_targetPassiveSkill1.mainTexture = Util.LoadPassiveSkillIcon(DB.GetSoulEvolution<int>(DF.DB_soul_evolution.passive_skill_id, target.EvolutionID));
		m_promotionPassiveSkill1.mainTexture = m_targetPassiveSkill1.mainTexture;

		// 패시브 스킬 2.
		if(target.PromotionRating == 1)
		{
			// At rating 1 the target has no slot 2 or slot 3 yet; the promoted side shows slot 2's
			// combine button as newly opened and keeps slot 3's hidden.
			m_targetPassiveSkill2.mainTexture = null;
			m_targetSkillCombineButton2.SetActive(false);
			
			m_targetPassiveSkill3.mainTexture = null;

			m_promotionPassiveSkill2.mainTexture = null;
			m_promotionSkillCombineButton2.SetActive(true);
			
			m_promotionPassiveSkill3.mainTexture = null;
			m_promotionSkillCombineButton3.SetActive(false);
		}
		else
		{
			// From rating 2 up, slot 2 shows the learned icon on both sides when its ID is above
			// 0; otherwise both sides show combine buttons.
			if(target.PassiveSkillID2 > 0)
			{
				m_targetPassiveSkill2.mainTexture = Util.LoadPassiveSkillIcon(target.PassiveSkillID2);
				m_targetSkillCombineButton2.SetActive(false);

				m_promotionPassiveSkill2.mainTexture = m_targetPassiveSkill2.mainTexture;
				m_promotionSkillCombineButton2.SetActive(false);
			}
			else
			{
				m_targetPassiveSkill2.mainTexture = null;
				m_targetSkillCombineButton2.SetActive(true);
				
				m_promotionPassiveSkill2.mainTexture = null;
				m_promotionSkillCombineButton2.SetActive(true);
			}

			// Slot 3 is empty on both sides and its combine button is shown on the promoted side,
			// so a rating 2 target sees slot 3 open after promotion.
			m_targetPassiveSkill3.mainTexture = null;
			
			m_promotionPassiveSkill3.mainTexture = null;
			m_promotionSkillCombineButton3.SetActive(true);
		}

		// Current bonuses come from row PromotionID and promoted bonuses from the next row, e.g.
		// rows 305 and 306.
		float targetAttack = DB.GetSoulPromotion<float>(DF.DB_soul_promotion.attack_add, target.PromotionID);
		float targetPhysicalDefence = DB.GetSoulPromotion<float>(DF.DB_soul_promotion.physical_defence_add, target.PromotionID);
		float targetMagicalDefence = DB.GetSoulPromotion<float>(DF.DB_soul_promotion.magical_defence_add, target.PromotionID);
		float targetHealth = DB.GetSoulPromotion<float>(DF.DB_soul_promotion.life_add, target.PromotionID);

		float promotionAttack = DB.GetSoulPromotion<float>(DF.DB_soul_promotion.attack_add, target.PromotionID + 1);
		float promotionPhysicalDefence = DB.GetSoulPromotion<float>(DF.DB_soul_promotion.physical_defence_add, target.PromotionID + 1);
		float promotionMagicalDefence = DB.GetSoulPromotion<float>(DF.DB_soul_promotion.magical_defence_add, target.PromotionID + 1);
		float promotionHealth = DB.GetSoulPromotion<float>(DF.DB_soul_promotion.life_add, target.PromotionID + 1);

		// Current and next values are rounded for display, while the differences below use
		// unrounded floats: 10.4 to 12.6 shows 10 and 13, but the difference passed to
		// GetDiffStatusString is 2.2.
		m_attackAdd.text = Util.GetNumberCommaString(Mathf.RoundToInt(targetAttack));
		m_physicalDefenceAdd.text = Util.GetNumberCommaString(Mathf.RoundToInt(targetPhysicalDefence));
		m_magicalDefenceAdd.text = Util.GetNumberCommaString(Mathf.RoundToInt(targetMagicalDefence));
		m_healthAdd.text = Util.GetNumberCommaString(Mathf.RoundToInt(targetHealth));

		m_nextAttackAdd.text = Util.GetNumberCommaString(Mathf.RoundToInt(promotionAttack));
		m_nextPhysicalDefenceAdd.text = Util.GetNumberCommaString(Mathf.RoundToInt(promotionPhysicalDefence));
		m_nextMagicalDefenceAdd.text = Util.GetNumberCommaString(Mathf.RoundToInt(promotionMagicalDefence));
		m_nextHealthAdd.text = Util.GetNumberCommaString(Mathf.RoundToInt(promotionHealth));

		m_diffAttackAdd.text = Util.GetDiffStatusString(promotionAttack - targetAttack);
		m_diffPhysicalDefenceAdd.text = Util.GetDiffStatusString(promotionPhysicalDefence - targetPhysicalDefence);
		m_diffMagicalDefenceAdd.text = Util.GetDiffStatusString(promotionMagicalDefence - targetMagicalDefence);
		m_diffHealthAdd.text = Util.GetDiffStatusString(promotionHealth - targetHealth);

		m_price.text = price;

		// Replaces the onStart handler added by a previous call, keeping any other handlers.
		if(m_startDelegate != null)
			m_startButton.onClick.Remove(m_startDelegate);
		m_startDelegate = new EventDelegate(onStart);
		m_startButton.onClick.Add(m_startDelegate);
	}
}
