/*
 * Drives the unit promotion screen by showing a unit next to a cloned preview one promotion rating
 * higher. It shows the stat bonuses of both, the arcane stone price and the required materials.
 * The flow runs SetPromotionTarget, then ReadyUnitPromotion, which checks level, materials and
 * stones and opens a check panel. That panel calls back StartUnitPromotion to send the request.
 * EndUnitPromotion shows the result and calls back UpdatePromotionInfo to refresh this screen and
 * the unit screen. Rating 3 is the top: reaching it sends the player back to the unit information
 * view.
 */
using UnityEngine;
using HelperExtensions;

public class UnitPromotionView : MonoBehaviour
{
	/// <summary>
	/// Set by UpdateUI and compared against the player's arcane stones in ReadyUnitPromotion.
	/// </summary>
	private int m_priceValue = 0;
	private int m_targetStartRating = 0;
	/// <summary>
	/// Kept from SetPromotionTarget so the unit screen updates the same team after promotion.
	/// </summary>
	private bool m_isDeployDefenceTeam = false;

	public ItemUnitPortrait m_target;
	public UITexture m_targetPassiveSkill1;
	public UITexture m_targetPassiveSkill2;
	public UITexture m_targetPassiveSkill3;
	public GameObject m_targetSkillCombineButton2;

	public ItemUnitPortrait m_promotion;
	public UITexture m_promotionPassiveSkill1;
	public UITexture m_promotionPassiveSkill2;
	public UITexture m_promotionPassiveSkill3;
	public GameObject m_promotionSkillCombineButton2;
	public GameObject m_promotionSkillCombineButton3;

	public UILabel m_attackTypeName;
	public UILabel m_attackAdd;
	public UILabel m_nextAttackAdd;
	public UILabel m_diffAttackAdd;
	public UILabel m_physicalDefenceAdd;
	public UILabel m_nextPhysicalDefenceAdd;
	public UILabel m_diffPhysicalDefenceAdd;
	public UILabel m_magicalDefenceAdd;
	public UILabel m_nextMagicalDefenceAdd;
	public UILabel m_diffMagicalDefenceAdd;
	public UILabel m_healthAdd;
	public UILabel m_nextHealthAdd;
	public UILabel m_diffHealthAdd;

	public UILabel m_price;
	public UILabel m_promotionCondition;
	public GameObject m_promotionButton;

	/// <summary>
	/// Material slots are filled in order by UpdateUI; every slot must report IsFulledItem before
	/// promotion.
	/// </summary>
	public ItemPromotionMaterial[] m_materials;

	/// <summary>
	/// Both panels are looked up lazily the first time they are shown, unless already assigned.
	/// </summary>
	public PageUnitPromotionCheck m_pagePromotionCheck;
	public PageUnitPromotionConfirm m_pageUnitPromotionConfirm;

	public void SetPromotionTarget(CardData target, bool isDeployDefenceTeam)
	{
		// A rating of 3 or more cannot be promoted, so the player is sent back to the info view.
		if(target == null) return;

		if(target.PromotionRating >= 3)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_promotion_03", true);
			PageUnitScreen.Instance.OnClickUnitInfomationView();
			return;
		}

		m_isDeployDefenceTeam = isDeployDefenceTeam;
		m_target.Set(target, false);
		m_attackTypeName.text = target.GetStatusTitle(CardData.Status.Attack);
		UpdateUI();

		// The button needs level 60 at rating 1 and 120 at rating 2; any other rating needs 0, so
		// the button always shows.
		int promotionLevel = 0;
		if(target.PromotionRating == 1) promotionLevel = 60;
		else if(target.PromotionRating == 2) promotionLevel = 120;
		m_promotionButton.SetActive(m_target.CardData.Level >= promotionLevel);

		// When the button is hidden, the condition text shows the rating and the required level
		// instead.
		if(!m_promotionButton.activeSelf) m_promotionCondition.text = string.Format(LocalizationManager.Instance.GetString("SYS_hero_promotion_05"), target.PromotionRating, promotionLevel);
	}

	private void UpdateUI()
	{
		CardData cardData = m_target.CardData;

		// The preview is a clone with its rating raised by one and default stats recalculated, so
		// the target card itself is not changed.
		CardData promotion = (CardData)cardData.Clone();
		promotion.PromotionRating++;
		promotion.CalculateDefaultStat();
		m_promotion.Set(promotion, false);

		// Passive skill 1 comes from the evolution table and is the same before and after
		// promotion.
		m_targetPassiveSkill1.mainTexture = Util.LoadPassiveSkillIcon(DB.GetSoulEvolution<int>(DF.DB_soul_evolution.passive_skill_id, cardData.EvolutionID));
		m_promotionPassiveSkill1.mainTexture = m_targetPassiveSkill1.mainTexture;

		// At rating 1 there is no second skill yet; the preview offers the combine button for slot
		// 2.
		if(cardData.PromotionRating == 1)
		{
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
			// A second skill already present is shown on both sides; otherwise both sides offer
			// combine buttons for slot 2.
			if(cardData.PassiveSkillID2 > 0)
			{
				m_targetPassiveSkill2.mainTexture = Util.LoadPassiveSkillIcon(cardData.PassiveSkillID2);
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

			// Above rating 1 the third slot is empty now and the preview offers its combine
			// button.
			m_targetPassiveSkill3.mainTexture = null;

			m_promotionPassiveSkill3.mainTexture = null;
			m_promotionSkillCombineButton3.SetActive(true);
		}

		float attackAdd = DB.GetSoulPromotion<float>(DF.DB_soul_promotion.attack_add, cardData.PromotionID);
		float physicalDefenceAdd = DB.GetSoulPromotion<float>(DF.DB_soul_promotion.physical_defence_add, cardData.PromotionID);
		float magicalDefenceAdd = DB.GetSoulPromotion<float>(DF.DB_soul_promotion.magical_defence_add, cardData.PromotionID);
		float healthAdd = DB.GetSoulPromotion<float>(DF.DB_soul_promotion.life_add, cardData.PromotionID);

		// The next rating's bonuses are read from promotion row PromotionID + 1.
		float nextAttackAdd = DB.GetSoulPromotion<float>(DF.DB_soul_promotion.attack_add, cardData.PromotionID + 1);
		float nextPhysicalDefenceAdd = DB.GetSoulPromotion<float>(DF.DB_soul_promotion.physical_defence_add, cardData.PromotionID + 1);
		float nextMagicalDefenceAdd = DB.GetSoulPromotion<float>(DF.DB_soul_promotion.magical_defence_add, cardData.PromotionID + 1);
		float nextHealthAdd = DB.GetSoulPromotion<float>(DF.DB_soul_promotion.life_add, cardData.PromotionID + 1);

		m_attackAdd.text = Mathf.RoundToInt(attackAdd).ToString();
		m_physicalDefenceAdd.text = Mathf.RoundToInt(physicalDefenceAdd).ToString();
		m_magicalDefenceAdd.text = Mathf.RoundToInt(magicalDefenceAdd).ToString();
		m_healthAdd.text = Mathf.RoundToInt(healthAdd).ToString();

		m_nextAttackAdd.text = Mathf.RoundToInt(nextAttackAdd).ToString();
		m_nextPhysicalDefenceAdd.text = Mathf.RoundToInt(nextPhysicalDefenceAdd).ToString();
		m_nextMagicalDefenceAdd.text = Mathf.RoundToInt(nextMagicalDefenceAdd).ToString();
		m_nextHealthAdd.text = Mathf.RoundToInt(nextHealthAdd).ToString();

		// The difference lines use the raw float bonuses, not the rounded values shown above them.
		m_diffAttackAdd.text = Util.GetDiffStatusString(nextAttackAdd - attackAdd);
		m_diffPhysicalDefenceAdd.text = Util.GetDiffStatusString(nextPhysicalDefenceAdd - physicalDefenceAdd);
		m_diffMagicalDefenceAdd.text = Util.GetDiffStatusString(nextMagicalDefenceAdd - magicalDefenceAdd);
		m_diffHealthAdd.text = Util.GetDiffStatusString(nextHealthAdd - healthAdd);

		// The price column is chosen by rating: 2 uses the second promotion column, any other
		// rating uses the first.
		DF.DB_soul_rating_info priceInfo = DF.DB_soul_rating_info.soul_promotion1_arcanestone;
		if(cardData.PromotionRating == 2) priceInfo = DF.DB_soul_rating_info.soul_promotion2_arcanestone;

		// The price row is the unit's start_rating from the soul_base table.
		m_priceValue = DF.TABLE.DB_soul_rating_info.GetInt(priceInfo, DF.TABLE.DB_soul_base.GetInt(DF.DB_soul_base.start_rating, cardData.BaseID));
		m_price.text = Util.GetNumberCommaString(m_priceValue);

		// Every slot is cleared first, so slots not filled below stay empty.
		for(int i = 0, max = m_materials.Length; i < max; ++i) m_materials[i].SetEmpty();

		int index = 0;
		int indexCounter = 0;
		for(int i = 0; i < 4; ++i)
		{
			// Columns come in pairs, item id at i*2 and count at i*2+1, cast to the material
			// column enum.
			int itemID = DF.TABLE.DB_soul_promotion_material.GetInt((DF.DB_soul_promotion_material)(indexCounter + i * 2), cardData.PromotionID);
			if(itemID > 0)
			{
				int itemCount = DF.TABLE.DB_soul_promotion_material.GetInt((DF.DB_soul_promotion_material)(indexCounter + (i * 2 + 1)), cardData.PromotionID);
				// Only pairs with an item id above 0 fill a slot, packed from slot 0, e.g. items
				// in pairs 0 and 2 fill slots 0 and 1.
				m_materials[index].Set(itemID, itemCount);
				index += 1;
			}
		}
	}

	public void ReadyUnitPromotion()
	{
		// Level 120 at rating 2, otherwise 60; each failed check shows its own popup and stops.
		int promotionLevel = 60;
		if(m_target.CardData.PromotionRating == 2) promotionLevel = 120;

		if(m_target.CardData.Level < promotionLevel)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_promotion_01", true);
			return;
		}

		for(int i = 0, max = m_materials.Length; i < max; ++i)
		{
			if(m_materials[i].IsFulledItem == false)
			{
				PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_promotion_04", true);
				return;
			}
		}

		if(App.Instance.m_userData.ArcaneStone < m_priceValue)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_summon_soulstone_01", true);
			return;
		}

		// The check panel receives both cards, the price text and StartUnitPromotion as its
		// confirm callback.
		sgs_PanelManager.ShowScreen("UnitPromotionCheck", "UnitPromotionCheck", true, false, false, false, false);
		if(m_pagePromotionCheck == null) m_pagePromotionCheck = Util.GetPanelComponent<PageUnitPromotionCheck>("UnitPromotionCheck");
		m_pagePromotionCheck.SetPromotionData(m_target.CardData, m_promotion.CardData, new EventDelegate.Callback(StartUnitPromotion), m_price.text);
	}

	public void StartUnitPromotion()
	{
		sgs_PanelManager.HideScreen("UnitPromotionCheck", "UnitPromotionCheck", false, false, false);

		// Only the request is sent here; the promoted card arrives through EndUnitPromotion.
		PacketManager.Instance.gameClient.RequestGameUnitPromote(m_target.CardData.UUID, PacketSpecialtyType.None, 0);
	}

	/// <summary>
	/// The portrait shows the result at once; the confirm panel calls UpdatePromotionInfo when
	/// closed.
	/// </summary>
	public void EndUnitPromotion(CardData prevTarget, CardData resultTarget)
	{
		m_target.Set(resultTarget, false);

		sgs_PanelManager.ShowScreen("UnitPromotionConfirm", "UnitPromotionConfirm", true, false, false, false, false);
		if(m_pageUnitPromotionConfirm == null) m_pageUnitPromotionConfirm = Util.GetPanelComponent<PageUnitPromotionConfirm>("UnitPromotionConfirm");
		m_pageUnitPromotionConfirm.Set(prevTarget, resultTarget, new EventDelegate.Callback(UpdatePromotionInfo));
	}

	public void UpdatePromotionInfo()
	{
		sgs_PanelManager.HideScreen("UnitPromotionConfirm", "UnitPromotionConfirm", false, false, false);

		// Rating 3 is final, so the view returns to unit info instead of previewing a further
		// promotion.
		if(m_target.PromotionRating == 3) PageUnitScreen.Instance.OnClickUnitInfomationView();
		else UpdateUI();
		
		// Soullist units also refresh the owned hero list; the unit screen is always updated and
		// reselected.
		if(CardData.IsSoullist(m_target.CardData.BaseID)) PacketManager.Instance.gameClient.RequestOwnHeroList();
		PageUnitScreen.Instance.UpdateUnitData(m_target.CardData, m_isDeployDefenceTeam);
		PageUnitScreen.Instance.SetSelectedUnit(m_target.CardData, m_isDeployDefenceTeam);
	}

	/// <summary>
	/// Hides the check panel without sending any request.
	/// </summary>
	public void ClosePromotionMode()
	{
		sgs_PanelManager.HideScreen("UnitPromotionCheck", "UnitPromotionCheck", false, false, false);
	}

	public void OnClickMaterialCombine()
	{
		sgs_PanelManager.ShowScreen("MaterialCombine", "all", true, false, false, false, false);
	}
}
