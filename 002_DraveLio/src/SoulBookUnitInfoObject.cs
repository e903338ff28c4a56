/*
 * Shows a unit's profile and lets the player preview it at other levels, evolution ratings and
 * promotion ratings by editing the fields of the CardData passed to SetData. SetData fills every
 * label from the DB tables, selects the promotion tab matching the card's PromotionRating and
 * opens the first active skill's explanation. Only after that does it set m_isInitialized, so the
 * promotion handlers skip asking the parent popup to change the unit animation during that first
 * fill. Level buttons shift stats by one level's increments, while star and promotion changes
 * recompute them in ChangeStatus; both paths end in UpdateStatusLabel. A held level button repeats
 * through Update with a shrinking interval.
 */
using HelperExtensions;
using System.Linq;
using System;
using System.Collections.Generic;
using UnityEngine;

public class SoulBookUnitInfoObject : MonoBehaviour {

	public UILabel m_unitTitle;						// 소울 타이틀
	public UILabel m_unitTribe;
	public UILabel m_unitName;						// 소울 이름
	public UILabel m_unitStory;						// 소울 소개글

	public UILabel m_level;							// 레벨
	public UISprite m_element;						// 속성
	public UILabel m_elementName;					// 속성 이름

	public UISprite m_type;							// 직업
	public UILabel m_typeName;						// 직업 이름

	public UILabel m_attackTypeName;
	public UILabel m_attack;						// 공격력
	public UILabel m_physicalDefence;				// 물리방어력
	public UILabel m_magicalDefence;				// 마법방어력
	public UILabel m_health;						// 마나 or 생명력

	// 액티브 스킬
	public UITexture m_activeSkillIcon1;			// 액티브 스킬1 아이콘
	public UISprite m_stackType1;					// 액티브 스킬1 소모형식
	public UILabel m_stackCount1;					// 액티브 스킬1 소모량
	public UITexture m_activeSkillIcon2;			// 액티브 스킬2 아이콘
	public UISprite m_stackType2;					// 액티브 스킬2 소모형식
	public UILabel m_stackCount2;					// 액티브 스킬2 소모량
	public UIToggle[] m_skillToggles;

	public UITexture m_passiveSkillIcon1;			// 패시브 스킬1 아이콘
	public GameObject m_passiveSkillIcon2;			// 패시브 스킬2 아이콘
	public GameObject m_passiveSkillIcon3;			// 패시브 스킬3 아이콘

	public UILabel m_skillName;						// 스킬 이름
	public UILabel m_skillExplain;					// 스킬 설명
	public GameObject m_skillOverloadTimeParent;	// 오버로드 된 스킬의 타임 텍스트 부모
	public UILabel m_skillOverloadTime;				// 오버로드 된 스킬이면 나타나는 시간 텍스트
	public UIScrollView m_skillExplainScroll;		// 스킬 설명 스크롤

	public UITexture m_promotionIcon1;				// 승급1 아이콘
	public UITexture m_promotionIcon2;				// 승급2 아이콘
	public UITexture m_promotionIcon3;				// 승급3 아이콘

	public ItemPromotionMaterial[] m_promotionMaterial;

	public UISprite m_star;							// 유닛 별

	/// <summary>
	/// False from Awake until the end of SetData; gates ChangeUnitAni in the promotion handlers and
	/// is passed on to SetCharacter.
	/// </summary>
	private bool m_isInitialized;
	private PageUnitInfoPopup m_parent;
	private CardData m_cardData;

	/// <summary>
	/// Soul base start_rating, the lowest EvolutionRating that OnClickDecreaseStar will step down
	/// to.
	/// </summary>
	private int m_startRating;

	private bool m_isPressedIncreaseLevel;
	private bool m_isPressedDecreaseLevel;
	/// <summary>
	/// Time since the last repeat while a level button is held; compared against m_activeTime, the
	/// current repeat delay, which restarts at 0.5 s on every press and release.
	/// </summary>
	private float m_pressTime;
	private float m_activeTime;

	public void Awake() {
		m_isInitialized = false;
	}

	/// <summary>
	/// Hold-to-repeat: the first step fires after more than 0.5 s, then the delay shrinks by 0.7
	/// each time (0.35 s, 0.245 s, ...). If both flags were set, increase wins.
	/// </summary>
	public void Update() {
		if (m_isPressedIncreaseLevel) {
			m_pressTime += Time.deltaTime;
			if (m_pressTime > m_activeTime) {
				m_pressTime = 0;
				m_activeTime *= 0.7f;
				OnClickIncreaseLevel();
			}
		}
		else if (m_isPressedDecreaseLevel) {
			m_pressTime += Time.deltaTime;
			if (m_pressTime > m_activeTime) {
				m_pressTime = 0;
				m_activeTime *= 0.7f;
				OnClickDecreaseLevel();
			}
		}
	}

	/// <summary>
	/// Must run before any other handler, since they all read m_cardData and m_parent; it also
	/// clears any held-button state left over from a previous unit.
	/// </summary>
	public void SetData(PageUnitInfoPopup parent, CardData cardData) {
		m_parent = parent;
		m_cardData = cardData;

		m_isPressedIncreaseLevel = false;
		m_isPressedDecreaseLevel = false;
		m_pressTime = 0;
		m_activeTime = 0.5f;

		int baseID = m_cardData.BaseID;
		m_startRating = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.start_rating, baseID);

		SetStarSprite();
		m_unitTribe.text = Util.GetTribeString(cardData.BaseID);

		m_level.text = cardData.Level.ToString();
		
		int prop = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.property, baseID);
		m_element.spriteName = Util.GetElementSpriteName(prop);
		m_elementName.text = Util.GetElementString(prop);

		m_type.spriteName = Util.GetTypeSpriteName(baseID);
		m_typeName.text = Util.GetJobString(baseID);

		m_activeSkillIcon1.mainTexture = Util.LoadActiveSkillIcon(baseID, 1);
		// Cost packs two values: the last two digits are the stack count and the rest picks the
		// sprite. For example, 203 gives count 3 and 200 gives the blue sprite, while 105 gives
		// count 5 and any non-200 remainder gives yellow.
		int cost = DB.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.cost, baseID + 1);
		int count = cost % 100;
		cost -= count;
		string cts = cost == 200 ? "Ingame_AbsorbButton_Blue" : "Ingame_AbsorbButton_Yellow";
		m_stackType1.spriteName = cts;
		m_stackCount1.text = count.ToString();

		// Active skill rows are keyed baseID + 1 and baseID + 2; the second skill is shown only
		// when its row has an icon name, otherwise its icon, sprite and count are cleared.
		string iconID = DB.GetString(DF.TABLE.DB_skill_active, DF.DB_skill_active.skill_icon, baseID + 2, false);
		if (iconID != string.Empty) {
			m_activeSkillIcon2.mainTexture = Util.LoadActiveSkillIcon(baseID, 2);
			cost = DB.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.cost, baseID + 2);
			count = cost % 100;
			cost -= count;
			cts = cost == 200 ? "Ingame_AbsorbButton_Blue" : "Ingame_AbsorbButton_Yellow";
			m_stackType2.spriteName = cts;
			m_stackCount2.text = count.ToString();
		}
		else {
			m_activeSkillIcon2.mainTexture = null;
			m_stackType2.spriteName = null;
			m_stackCount2.text = null;
		}

		int passiveSkillID = DB.GetSoulEvolution<int>(DF.DB_soul_evolution.passive_skill_id, m_cardData.EvolutionID);
		m_passiveSkillIcon1.mainTexture = Util.LoadPassiveSkillIcon(passiveSkillID);

		// Any rating other than 1 or 2, including 0, takes the rating 3 branch, which writes
		// PromotionRating = 3. Because m_isInitialized is still false, no animation change is
		// requested here.
		if (m_cardData.PromotionRating == 1) {
			OnClickPromotion1();
		}
		else if (m_cardData.PromotionRating == 2) {
			OnClickPromotion2();
		}
		else {
			OnClickPromotion3();
		}

		// Rows are sorted by key so the icon slots are filled in ID order. Column 1 holds the
		// encrypted soul base ID, and the last digit of a matching row's key picks the slot: for
		// example, …1 goes to icon 1, …2 to icon 2 and any other digit to icon 3.
		List<KeyValuePair<int, object>> promotionTable = DB.GetTable(DF.TABLE.DB_soul_promotion).ToList();
		promotionTable.Sort(delegate(KeyValuePair<int, object> cmp1, KeyValuePair<int, object> cmp2) {
			return cmp1.Key.CompareTo(cmp2.Key);
		});

		int promotionCount = promotionTable.Count;
		for (int i = 0; i < promotionCount; ++i) {
			int id = Convert.ToInt32(promotionTable[i].Key);
			List<object> rowInfo = promotionTable[i].Value as List<object>;

			int soulBaseID = DB.GetDecryptionValue<int>(rowInfo[1]);
			if (soulBaseID == cardData.BaseID) {
				int linkType = id % 10;
				if (linkType == 1) {
					m_promotionIcon1.mainTexture = Util.LoadUnitIcon(id);
				}
				else if (linkType == 2) {
					m_promotionIcon2.mainTexture = Util.LoadUnitIcon(id);
				}
				else {
					m_promotionIcon3.mainTexture = Util.LoadUnitIcon(id);
				}
			}
		}

		m_attackTypeName.text = m_cardData.GetStatusTitle(CardData.Status.Attack);
		// The promotion handler above already ran ChangeStatus and UpdatePromotionMaterial; these
		// repeat the refresh with the final state.
		UpdatePromotionMaterial();
		UpdateStatusLabel();

		OpenActiveSkillExplain1();

		m_isInitialized = true;
	}

	/// <summary>
	/// Rating 1 hides passive icons 2 and 3. Name, title and story are re-read from the promotion
	/// row, stats are rebuilt and the tab toggle is set so a call from code also highlights it.
	/// </summary>
	public void OnClickPromotion1() {
		m_passiveSkillIcon2.SetActive(false);
		m_passiveSkillIcon3.SetActive(false);
		m_cardData.PromotionRating = 1;
		
		m_unitName.text 	= TableExtensions.GetString	(DF.TABLE.DB_soul_base, DF.DB_soul_base.npcname, m_cardData.BaseID, true);
		m_unitTitle.text 	= TableExtensions.GetString	(DF.TABLE.DB_soul_promotion, DF.DB_soul_promotion.npctitle, m_cardData.PromotionID, true);
		m_unitStory.text 	= TableExtensions.GetString	(DF.TABLE.DB_soul_promotion, DF.DB_soul_promotion.npcstory, m_cardData.PromotionID, true);
		
		SetStarSprite();

		ChangeStatus();
		UpdatePromotionMaterial();
		m_promotionIcon1.gameObject.GetComponent<UIToggle>().value = true;

		if (m_isInitialized)
			m_parent.ChangeUnitAni( m_cardData);
	}

	/// <summary>
	/// Same as OnClickPromotion1, but rating 2 shows passive icon 2.
	/// </summary>
	public void OnClickPromotion2() {
		m_passiveSkillIcon2.SetActive(true);
		m_passiveSkillIcon3.SetActive(false);
		m_cardData.PromotionRating = 2;

		m_unitName.text 	= TableExtensions.GetString	(DF.TABLE.DB_soul_base, DF.DB_soul_base.npcname, m_cardData.BaseID, true);
		m_unitTitle.text 	= TableExtensions.GetString	(DF.TABLE.DB_soul_promotion, DF.DB_soul_promotion.npctitle, m_cardData.PromotionID, true);
		m_unitStory.text 	= TableExtensions.GetString	(DF.TABLE.DB_soul_promotion, DF.DB_soul_promotion.npcstory, m_cardData.PromotionID, true);

		SetStarSprite();

		ChangeStatus();
		UpdatePromotionMaterial();
		m_promotionIcon2.gameObject.GetComponent<UIToggle>().value = true;

		if (m_isInitialized)
			m_parent.ChangeUnitAni( m_cardData);
	}

	/// <summary>
	/// Same as OnClickPromotion1, but rating 3 shows passive icons 2 and 3.
	/// </summary>
	public void OnClickPromotion3() {
		m_passiveSkillIcon2.SetActive(true);
		m_passiveSkillIcon3.SetActive(true);
		m_cardData.PromotionRating = 3;

		m_unitName.text = TableExtensions.GetString(DF.TABLE.DB_soul_base, DF.DB_soul_base.npcname, m_cardData.BaseID, true);
		m_unitTitle.text = TableExtensions.GetString(DF.TABLE.DB_soul_promotion, DF.DB_soul_promotion.npctitle, m_cardData.PromotionID, true);
		m_unitStory.text = TableExtensions.GetString(DF.TABLE.DB_soul_promotion, DF.DB_soul_promotion.npcstory, m_cardData.PromotionID, true);

		SetStarSprite();

		ChangeStatus();
		UpdatePromotionMaterial();
		m_promotionIcon3.gameObject.GetComponent<UIToggle>().value = true;

		if (m_isInitialized)
			m_parent.ChangeUnitAni( m_cardData);
	}

	/// <summary>
	/// Adds one level's promotion increments to each stat, which keeps the stats equal to
	/// ChangeStatus's increment × (Level − 1) + evolution base. Level never passes LimitLevel.
	/// </summary>
	public void OnClickIncreaseLevel() {
		if (m_cardData.Level < m_cardData.LimitLevel) {
			++m_cardData.Level;
			m_level.text = m_cardData.Level.ToString();

			float attackAdd	= DB.GetSoulPromotion<float>(DF.DB_soul_promotion.attack_add, m_cardData.PromotionID);
			m_cardData.m_status.Attack					+= attackAdd;
			m_cardData.m_status.PhysicalDefence			+= DB.GetSoulPromotion<float>(DF.DB_soul_promotion.physical_defence_add, m_cardData.PromotionID);
			m_cardData.m_status.MagicalDefence			+= DB.GetSoulPromotion<float>(DF.DB_soul_promotion.magical_defence_add, m_cardData.PromotionID);
			m_cardData.m_status.Health					+= DB.GetSoulPromotion<float>(DF.DB_soul_promotion.life_add, m_cardData.PromotionID);
			UpdateStatusLabel();
		}
	}

	/// <summary>
	/// Mirror of OnClickIncreaseLevel: subtracts one level's increments and never goes below level
	/// 1.
	/// </summary>
	public void OnClickDecreaseLevel() {
		if (m_cardData.Level > 1) {
			--m_cardData.Level;
			m_level.text = m_cardData.Level.ToString();

			float attackAdd	= DB.GetSoulPromotion<float>(DF.DB_soul_promotion.attack_add, m_cardData.PromotionID);
			m_cardData.m_status.Attack					-= attackAdd;
			m_cardData.m_status.PhysicalDefence			-= DB.GetSoulPromotion<float>(DF.DB_soul_promotion.physical_defence_add, m_cardData.PromotionID);
			m_cardData.m_status.MagicalDefence			-= DB.GetSoulPromotion<float>(DF.DB_soul_promotion.magical_defence_add, m_cardData.PromotionID);
			m_cardData.m_status.Health					-= DB.GetSoulPromotion<float>(DF.DB_soul_promotion.life_add, m_cardData.PromotionID);
			UpdateStatusLabel();
		}
	}

	/// <summary>
	/// Releasing decrease first ensures only one held direction drives Update.
	/// </summary>
	public void OnPressedIncreaseLevel() {
		OnUnpressedDecreaseLevel();
		m_isPressedIncreaseLevel = true;
	}

	public void OnUnpressedIncreaseLevel() {
		m_pressTime = 0;
		m_activeTime = 0.5f;
		m_isPressedIncreaseLevel = false;
	}

	/// <summary>
	/// Calls the release handler to restart the repeat timer at 0.5 s before marking the button
	/// held.
	/// </summary>
	public void OnPressedDecreaseLevel() {
		OnUnpressedDecreaseLevel();
		m_isPressedDecreaseLevel = true;
	}

	public void OnUnpressedDecreaseLevel() {
		m_pressTime = 0;
		m_activeTime = 0.5f;
		m_isPressedDecreaseLevel = false;
	}

	/// <summary>
	/// Evolution rating caps at 6. Each star change jumps the level to LimitLevel and sets Exp and
	/// m_expLimit to that level's required exp, then rebuilds the stats.
	/// </summary>
	public void OnClickIncreaseStar() {
		if (m_cardData.EvolutionRating < 6) {
			++m_cardData.EvolutionRating;

			int exp = Util.GetUnitLevelExp(m_cardData.LimitLevel);
			m_cardData.Level = m_cardData.LimitLevel;
			m_cardData.Exp = exp;
			m_cardData.m_expLimit = exp;

			m_level.text = m_cardData.Level.ToString();

			SetStarSprite();

			ChangeStatus();
		}
	}

	/// <summary>
	/// Floor is the soul's start rating rather than 1; otherwise this mirrors OnClickIncreaseStar.
	/// </summary>
	public void OnClickDecreaseStar() {
		if (m_cardData.EvolutionRating > m_startRating) {
			--m_cardData.EvolutionRating;

			int exp = Util.GetUnitLevelExp(m_cardData.LimitLevel);
			m_cardData.Level = m_cardData.LimitLevel;
			m_cardData.Exp = exp;
			m_cardData.m_expLimit = exp;

			m_level.text = m_cardData.Level.ToString();

			SetStarSprite();

			ChangeStatus();
		}
	}

	/// <summary>
	/// Fills the shared skill name and explanation labels through the parent, rewinds the scroll
	/// and selects toggle 0. It also tells the popup singleton to show the character for skill row
	/// baseID + 1.
	/// </summary>
	public void OpenActiveSkillExplain1() {
		m_skillOverloadTimeParent.SetActive(true);
		m_parent.ShowSkillExplain(SKILL_POPUP_TYPE.ACTIVE_SKILL1, m_cardData, m_skillName, m_skillExplain, m_skillOverloadTime);
		m_skillExplainScroll.ResetPosition();
		m_skillToggles[0].value = true;

		PageUnitInfoPopup.Instance.SetCharacter(m_cardData.BaseID + 1, m_isInitialized);
	}

	/// <summary>
	/// As OpenActiveSkillExplain1, but for skill row baseID + 2 and toggle 1.
	/// </summary>
	public void OpenActiveSkillExplain2() {
		m_skillOverloadTimeParent.SetActive(true);
		m_parent.ShowSkillExplain(SKILL_POPUP_TYPE.ACTIVE_SKILL2, m_cardData, m_skillName, m_skillExplain, m_skillOverloadTime);
		m_skillExplainScroll.ResetPosition();
		m_skillToggles[1].value = true;

		PageUnitInfoPopup.Instance.SetCharacter(m_cardData.BaseID + 2, m_isInitialized);
	}

	/// <summary>
	/// Passive skills hide the overload time text, select toggle 2 and do not change the character
	/// shown.
	/// </summary>
	public void OpenPassiveSkillExplain1() {
		m_skillOverloadTimeParent.SetActive(false);
		m_parent.ShowSkillExplain(SKILL_POPUP_TYPE.PASSIVE_SKILL1, m_cardData, m_skillName, m_skillExplain, m_skillOverloadTime);
		m_skillExplainScroll.ResetPosition();
		m_skillToggles[2].value = true; 
	}

	public void OnClickAcquireInfo() {
		sgs_PanelManager.ShowScreen("UnitGetInfo", "all", true);
		PageGetUnitMaterialList.Instance.SetMaterialList(m_cardData.BaseID, m_cardData.Level, TableExtensions.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.start_rating, m_cardData.BaseID), 1);
	}

	/// <summary>
	/// Returns null for a passiveType of zero or below, and looks up the icon name only for
	/// positive types.
	/// </summary>
	private string GetPassiveIconFileName(int passiveType) {
		string iconName = null;

		if (passiveType > 0)
			iconName = DB.GetString(DF.TABLE.DB_skill_passive, DF.DB_skill_passive.passive_icon, passiveType, false);

		return iconName;
	}

	/// <summary>
	/// Stat = promotion increment × (Level − 1) + evolution base, with the level term floored at 0.
	/// For example, Level 10, attack_add 2.5 and evolution attack 100 give 2.5 × 9 + 100 = 122.5.
	/// Level 1 gives the evolution base alone.
	/// </summary>
	private void ChangeStatus() {
		int level = m_cardData.Level > 1 ? m_cardData.Level - 1 : 0;

		bool physical = m_cardData.IsPhysicalAttackType();
		// DF.DB_soul_evolution table
		int evoId = m_cardData.EvolutionID;
		float attEvolution			= DB.GetSoulEvolution<int>(DF.DB_soul_evolution.attack, evoId);
		float physEvolution			= DB.GetSoulEvolution<int>(DF.DB_soul_evolution.physical_defence, evoId);
		float magicEvolution		= DB.GetSoulEvolution<int>(DF.DB_soul_evolution.magical_defence, evoId);
		float lifeEvolution			= DB.GetSoulEvolution<int>(DF.DB_soul_evolution.life, evoId);

		// DF.DB_soul_promotion table
		int proAttr					= m_cardData.PromotionID;
		float attAttr				= DB.GetSoulPromotion<float>(DF.DB_soul_promotion.attack_add, proAttr);
		float physAttr				= DB.GetSoulPromotion<float>(DF.DB_soul_promotion.physical_defence_add, proAttr);
		float magicAttr				= DB.GetSoulPromotion<float>(DF.DB_soul_promotion.magical_defence_add, proAttr);
		float lifeAttr				= DB.GetSoulPromotion<float>(DF.DB_soul_promotion.life_add, proAttr);

		m_cardData.m_status.Attack			= attAttr * level + attEvolution;
		m_cardData.m_status.PhysicalDefence	= physAttr * level + physEvolution;
		m_cardData.m_status.MagicalDefence	= magicAttr * level + magicEvolution;
		m_cardData.m_status.Health			= lifeAttr * level + lifeEvolution;

		UpdateStatusLabel();
	}

	/// <summary>
	/// Shows GetDefaultStat rounded with Mathf.RoundToInt, which sends halves to the even integer,
	/// so 122.5 shows as 122 and 123.5 as 124.
	/// </summary>
	private void UpdateStatusLabel() {
		m_attack.text					= Util.GetNumberCommaString(Mathf.RoundToInt(m_cardData.GetDefaultStat(CardData.Status.Attack)));
		m_physicalDefence.text			= Util.GetNumberCommaString(Mathf.RoundToInt(m_cardData.GetDefaultStat(CardData.Status.PhysicalDefence)));
		m_magicalDefence.text			= Util.GetNumberCommaString(Mathf.RoundToInt(m_cardData.GetDefaultStat(CardData.Status.MagicalDefence)));
		m_health.text					= Util.GetNumberCommaString(Mathf.RoundToInt(m_cardData.GetDefaultStat(CardData.Status.MaxHealth)));
	}

	/// <summary>
	/// The sprite depends on both evolution and promotion ratings; the number label is an optional
	/// child and is skipped when absent.
	/// </summary>
	private void SetStarSprite() {
		UILabel starLabel = m_star.GetComponentInChildren<UILabel>();
		m_star.spriteName = Util.GetBigStarSpriteName(m_cardData.EvolutionRating, m_cardData.PromotionRating);
		if (starLabel != null)
			starLabel.text = m_cardData.EvolutionRating.ToString();
	}

	/// <summary>
	/// Rating 1 hides every material slot. Otherwise all slots are shown and emptied, then four
	/// item and count column pairs (0/1, 2/3, 4/5, 6/7) are read from row PromotionID − 1. Only
	/// items with a positive ID are packed into consecutive slots: items in pairs 0 and 2 land in
	/// slots 0 and 1, and later slots stay empty.
	/// </summary>
	private void UpdatePromotionMaterial() {
		if (m_cardData.PromotionRating == 1) {
			for (int i = 0; i < m_promotionMaterial.Length; ++i)
				m_promotionMaterial[i].gameObject.SetActive(false);
		}
		else {
			for (int i = 0; i < m_promotionMaterial.Length; ++i) {
				m_promotionMaterial[i].gameObject.SetActive(true);
				m_promotionMaterial[i].SetEmpty();
			}

			int setIndex = 0;
			int itemPromotionMeterialDBStartIndex = 0;
			for (int i = 0; i < 4; ++i) {
				int itemID = TableExtensions.GetInt(DF.TABLE.DB_soul_promotion_material, (DF.DB_soul_promotion_material)(itemPromotionMeterialDBStartIndex + i * 2), m_cardData.PromotionID - 1);
				if (itemID > 0) {
					int count = TableExtensions.GetInt(DF.TABLE.DB_soul_promotion_material, (DF.DB_soul_promotion_material)(itemPromotionMeterialDBStartIndex + i * 2 + 1), m_cardData.PromotionID - 1);
					m_promotionMaterial[setIndex].Set(itemID, count);
					++setIndex;
				}
			}
		}
	}
}
