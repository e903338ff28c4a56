/*
 * Fills a confirmation panel that compares a card at its current evolution rating with the same
 * card one rating higher, and wires the start button to the callback it is given. A new CardData
 * built at rating + 1 provides the next EvolutionID; attack, both defences and health are read
 * from the evolution table for both IDs, with each difference shown as next minus current. The
 * passive skill is taken from the current row, and its explanation is formatted twice with each
 * row's passive value. SetCloseButtonEnable lets the caller stop the player from leaving the panel
 * while a request is running.
 */
using UnityEngine;

public class PageUnitEvolutionCheck : UIBasePage
{
	public ItemUnitPortrait m_target;
    public ItemUnitPortrait m_evolution;

	public UILabel m_attackTypeName;
    public UILabel m_attack;                    
	public UILabel m_nextAttack;
	public UILabel m_diffAttack;

    public UILabel m_physicalDefence;
	public UILabel m_nextPhysicalDefence;
	public UILabel m_diffPhysicalDefence;

	public UILabel m_magicalDefence;
	public UILabel m_nextMagicalDefence;
	public UILabel m_diffMagicalDefence;

    public UILabel m_health;
	public UILabel m_nextHealth;
	public UILabel m_diffHealth;

	public UILabel m_price;

	public UITexture m_passiveSkillIcon;
	public UILabel m_passiveSkillName;
	public UILabel m_prevPassiveSkillExplain;
	public UILabel m_passiveSkillExplain;

	public UIButton m_startButton;
	public UIButton m_closeButton;
	public sgs_ScreenSwitcher m_screenSwitcher;

	private EventDelegate m_startDelegate;

	public void SetData(CardData target, EventDelegate.Callback onStart, string price = null)
	{
		m_target.Set(target);

		// Only the evolution rating differs from target; the "none" value and the current-player
		// type are just what this preview card is built with.
		CardData upCardData = new CardData(
			CardData.PLAYER_TYPE.CURRENT_PLAYER, 
			"none", 
			target.BaseID, 
			target.Exp, 
			target.EvolutionRating + 1, 
			target.PromotionRating);

		m_evolution.Set(upCardData);

		m_attackTypeName.text    = target.GetStatusTitle(CardData.Status.Attack);

		// Base stats for the two ratings come from the evolution table; for example, attack 120
		// and 150 give a difference label of GetDiffStatusString(30).
		int a1 = DB.GetSoulEvolution<int>(DF.DB_soul_evolution.attack, target.EvolutionID);
		int p1 = DB.GetSoulEvolution<int>(DF.DB_soul_evolution.physical_defence, target.EvolutionID);
		int m1 = DB.GetSoulEvolution<int>(DF.DB_soul_evolution.magical_defence, target.EvolutionID);
		int l1 = DB.GetSoulEvolution<int>(DF.DB_soul_evolution.life, target.EvolutionID);

		int a2 = DB.GetSoulEvolution<int>(DF.DB_soul_evolution.attack, upCardData.EvolutionID);
		int p2 = DB.GetSoulEvolution<int>(DF.DB_soul_evolution.physical_defence, upCardData.EvolutionID);
		int m2 = DB.GetSoulEvolution<int>(DF.DB_soul_evolution.magical_defence, upCardData.EvolutionID);
		int l2 = DB.GetSoulEvolution<int>(DF.DB_soul_evolution.life, upCardData.EvolutionID);

		m_attack.text            = Util.GetNumberCommaString(a1);
		m_physicalDefence.text   = Util.GetNumberCommaString(p1);
		m_magicalDefence.text    = Util.GetNumberCommaString(m1);
		m_health.text            = Util.GetNumberCommaString(l1);

		m_nextAttack.text            = Util.GetNumberCommaString(a2);
		m_nextPhysicalDefence.text   = Util.GetNumberCommaString(p2);
		m_nextMagicalDefence.text    = Util.GetNumberCommaString(m2);
		m_nextHealth.text            = Util.GetNumberCommaString(l2);

		m_diffAttack.text            = Util.GetDiffStatusString(a2 - a1);
		m_diffPhysicalDefence.text   = Util.GetDiffStatusString(p2 - p1);
		m_diffMagicalDefence.text    = Util.GetDiffStatusString(m2 - m1);
		m_diffHealth.text            = Util.GetDiffStatusString(l2 - l1);

        // Both explanations use the skill ID from the current rating's row; only passive_val
        // changes between them.
        int passiveSkillBaseID = DB.GetSoulEvolution<int>(DF.DB_soul_evolution.passive_skill_id, target.EvolutionID);
		m_passiveSkillIcon.mainTexture = Util.LoadPassiveSkillIcon(passiveSkillBaseID);
		m_passiveSkillName.text = DB.GetString(DF.TABLE.DB_skill_passive, DF.DB_skill_passive.skill_name, passiveSkillBaseID);

		float passiveValue = DB.GetSoulEvolution<float>(DF.DB_soul_evolution.passive_val, target.EvolutionID);
		m_prevPassiveSkillExplain.text = string.Format(Util.GetPassiveSkillExplainFormat(passiveSkillBaseID, true), Util.GetFloatString(passiveValue));

		passiveValue = DB.GetSoulEvolution<float>(DF.DB_soul_evolution.passive_val, upCardData.EvolutionID);
		m_passiveSkillExplain.text = string.Format(Util.GetPassiveSkillExplainFormat(passiveSkillBaseID, true), Util.GetFloatString(passiveValue));

		m_price.text = price;

		// Replaces the start handler added by the previous SetData call, keeping any other listeners.
		if(m_startDelegate != null)
		{
			m_startButton.onClick.Remove(m_startDelegate);
		}
		m_startDelegate = new EventDelegate(onStart);
		m_startButton.onClick.Add(m_startDelegate);
	}

	/// <summary>
	/// The close button and the screen switcher are enabled or disabled together.
	/// </summary>
	public void SetCloseButtonEnable(bool isEnable)
	{
		m_closeButton.gameObject.SetActive(isEnable);
		m_screenSwitcher.enabled = isEnable;
	}
}
