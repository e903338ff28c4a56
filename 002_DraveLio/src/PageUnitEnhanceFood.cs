/*
 * Shows a unit's current level and stats next to a preview of what they would become after feeding
 * it the food items picked in a grid, and sends the feeding request. Set resets the pending
 * experience and fills every label, and UpdateList builds one grid entry per food item and passes
 * this page to each entry. AddExp and SubExp change the pending total, and UpdateAddExpUI turns it
 * into the preview and the experience bar. After the server replies, EndUnitEnhanceFood opens a
 * confirm panel whose callback, UpdateEnhanceInfo, refreshes the unit screen and then either
 * resets this page or closes it. OnDestroy hands the unit back to PageUnitScreen.
 */
using System.Collections.Generic;
using UnityEngine;

public class PageUnitEnhanceFood : UIBasePage
{
    /// <summary>
    /// Experience added by the currently selected food and not yet sent; it may exceed what the
    /// unit can take, so readers clamp it to m_expLimit.
    /// </summary>
    private int m_totalAddExp = 0;
    /// <summary>
    /// Level reached by the last preview; UpdateAddExpUI rebuilds the stat preview and the cached
    /// bounds below only when this changes.
    /// </summary>
    private int m_prevResultLevel = 0;
    /// <summary>
    /// Cumulative experience at which the previous level ends, the lower bound of the bar.
    /// </summary>
    private float m_beforeLevelMaxExp = 0f;
    /// <summary>
    /// Cumulative experience at which the previewed level ends, the upper bound of the bar.
    /// </summary>
    private float m_curLevelMaxExp = 0f;
    /// <summary>
    /// Passed back to PageUnitScreen whenever the unit is handed back or refreshed.
    /// </summary>
    private bool m_isDeployDefenceTeam;

    public ItemUnitPortrait m_target;

    public UILabel m_unitName;
    public UISlider m_curExpBar;
    public UILabel m_curExp;
    public UISprite m_addExpBar;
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

    public GridManager m_gridManager;

	public override void OnShow()
	{
		base.OnShow();

		// 강화 중에는 캐릭터 애니메이션을 끔
		if(PageUnitScreen.Instance != null)
		{
			PageUnitScreen.Instance.m_unitInfoView.SetVisibleCharacter(false);
		}
	}

	public void OnDestroy()
	{
		// Clears the info view's reference to this page and reselects the unit, which by now holds
		// any enhanced data set by EndUnitEnhanceFood.
		if(PageUnitScreen.Instance != null)
		{
			PageUnitScreen.Instance.m_unitInfoView.m_pageUnitEnhanceFood = null;
			PageUnitScreen.Instance.SetSelectedUnit(m_target.CardData, m_isDeployDefenceTeam);
			PageUnitScreen.Instance.m_unitInfoView.SetVisibleCharacter(true);
		}
	}

	/// <summary>
	/// isChangeUnit skips rebuilding the food grid, so the existing entries and their counts stay
	/// in place.
	/// </summary>
	public void Set(CardData target, bool isDeployDefenceTeam, bool isChangeUnit = false)
	{
		// 해당 유닛이 만렙인 경우
		if(target.Level == target.LimitLevel)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_enhance_03");
			return;
		}

		m_target.Set(target);
		m_isDeployDefenceTeam = isDeployDefenceTeam;
		// With the cached level at 0, the next UpdateAddExpUI rebuilds the preview for any
		// computed level other than 0.
		m_prevResultLevel = 0;
		m_totalAddExp = 0;
		m_addExpBar.fillAmount  = 0f;

		m_unitName.text = DB.GetString(DF.TABLE.DB_soul_base, DF.DB_soul_base.npcname, target.BaseID);

		m_attackTypeName.text    = target.GetStatusTitle(CardData.Status.Attack);

		m_curLevel.text            = target.Level.ToString();
		m_curAttack.text           = Mathf.RoundToInt(target.m_status.Attack).ToString();
		m_curPhysicalDefence.text  = Mathf.RoundToInt(target.m_status.PhysicalDefence).ToString();
		m_curMagicalDefence.text   = Mathf.RoundToInt(target.m_status.MagicalDefence).ToString();
		m_curHealth.text           = Mathf.RoundToInt(target.m_status.Health).ToString();

		// Before any food is chosen, the preview equals the current values and every difference is
		// zero.
		m_enhancedLevel.text            = m_curLevel.text;
		m_enhancedAttack.text           = m_curAttack.text;
		m_enhancedPhysicalDefence.text  = m_curPhysicalDefence.text;
		m_enhancedMagicalDefence.text   = m_curMagicalDefence.text;
		m_enhancedHealth.text           = m_curHealth.text;

		m_diffLevel.text            = Util.GetDiffStatusString(0);
		m_diffAttack.text           = Util.GetDiffStatusString(0);
		m_diffPhysicalDefence.text  = Util.GetDiffStatusString(0);
		m_diffMagicalDefence.text   = Util.GetDiffStatusString(0);
		m_diffHealth.text           = Util.GetDiffStatusString(0);

		if(isChangeUnit == false)
		{
			UpdateList();
		}

		UpdateAddExpUI();
	}

	/// <summary>
	/// Recreates the grid from the six fixed item IDs, in array order; an item the player does not
	/// own still gets an entry, with a count of 0.
	/// </summary>
	public void UpdateList()
	{
		m_gridManager.Clear(false);

		int[] itemIDs = {500, 501, 502, 503, 504, 505};

		int childCount = 0;

        for (int icnt = 0, itemCnt = itemIDs.Length; icnt < itemCnt; ++icnt)
		{
			ItemData itemData = App.Instance.GetItemData(itemIDs[icnt]);
			int itemCount = itemData != null ? itemData.ItemCount : 0;
			// childCount is incremented before the name is built, so entries are named with
			// indices 1 to 6 while being added at positions 0 to 5.
			ItemUnitEnhanceFood enhanceFoodItem = m_gridManager.Add(childCount++).GetComponent<ItemUnitEnhanceFood>();
			enhanceFoodItem.Set(this, itemIDs[icnt], itemCount);
			enhanceFoodItem.name = Util.GetGridItemName("unit_enhance_food_item", childCount);
		}

		m_gridManager.Reposition();
	}

    /// <summary>
    /// Collects each grid entry whose use count is positive into the request; entries left at 0 are
    /// not sent.
    /// </summary>
    public void OnClickEnhanceFood()
    {
        List<FoodEatingInfo> foodItemList = new List<FoodEatingInfo>();

        List<GridItem> gridItemList = m_gridManager.ITEMS;

        for (int icnt = 0, itemCnt = gridItemList.Count; icnt < itemCnt; ++icnt)
        {
            ItemUnitEnhanceFood eachItem = gridItemList[icnt].GetComponent<ItemUnitEnhanceFood>();
            if (eachItem.ItemUseCount > 0)
            {
                FoodEatingInfo info;
                info = new FoodEatingInfo();
                info.foodItemID = eachItem.ItemInfoID;
                info.eatingCount = eachItem.ItemUseCount;
                foodItemList.Add(info);
            }
        }

        // 0개일때는 재료 없다고 팝업 띄우고 return;
        if (foodItemList.Count == 0)
        {
			PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_enhancefood_02");
            return;
        }

        // During the unit-enhance tutorial step, the tutorial page is advanced and the request is
        // sent with the tutorial specialty type and item value instead of the normal ones.
        if (App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.StartUnitEnhance)
        {
            PageTutorialUnitEnhance tutorialPage = Util.GetPanelComponent<PageTutorialUnitEnhance>("UX03_UnitEnhance");

            if (tutorialPage != null)
            {
                tutorialPage.OnSetEnhanceSeqTwoThird();
            }

			PacketManager.Instance.gameClient.RequestFoodEating(m_target.CardData.UUID, foodItemList, PacketSpecialtyType.EDUCATION_LEADER, 11);       //11=>튜토리얼 식재료 UUDI;;
        }
        else
        {
            PacketManager.Instance.gameClient.RequestFoodEating(m_target.CardData.UUID, foodItemList, PacketSpecialtyType.NONE, 0);
        }
    }

    /// <summary>
    /// Callers can pass false for isUpdateUI to add several amounts and refresh the preview only
    /// once afterwards.
    /// </summary>
    public void AddExp(int perExp, bool isUpdateUI = true)
    {
		m_totalAddExp += perExp;

		if(isUpdateUI)
		{
			UpdateAddExpUI();
		}
    }

    public void SubExp(int perExp)
    {
        m_totalAddExp -= perExp;

        UpdateAddExpUI();
    }

	/// <summary>
	/// Returns false as soon as the current plus pending experience reaches m_expLimit, so further
	/// food would add nothing.
	/// </summary>
	public bool IsPossibleUseItem()
	{
		int curExp = m_target.CardData.Exp + m_totalAddExp;

		// 만렙인 경우
		if(curExp >= m_target.CardData.m_expLimit)
		{
			return false;
		}

		return true;
	}

	public void UpdateAddExpUI()
	{
		// The preview is computed from current plus pending experience, clamped to m_expLimit so
		// that overfeeding never shows a level beyond the limit.
		int targetCurExp = m_target.CardData.Exp + m_totalAddExp;

		if(targetCurExp > m_target.CardData.m_expLimit)
		{
			targetCurExp = m_target.CardData.m_expLimit;
		}

		int level = CardData.CalculateLevel(targetCurExp, m_target.CardData.EvolutionRating);

		float expPercent = 0f;

		// The stat preview scales each stat's per-level increase from the promotion table by the
		// number of levels gained; for example, 2.5 attack per level and a 3-level gain show +7.5,
		// and the enhanced attack is the current attack plus 7.5, rounded.
		if(m_prevResultLevel != level)
		{
			m_prevResultLevel = level;

			// Level 1 starts at 0 experience, so it has no previous level to look up.
			if(level > 1)
			{
				m_beforeLevelMaxExp = Util.GetUnitLevelExp(level - 1);
			}
			else
			{
				m_beforeLevelMaxExp = 0;
			}

			m_curLevelMaxExp = Util.GetUnitLevelExp(level);

			int diffLevel = level - m_target.CardData.Level;
			float diffAttack = DB.GetSoulPromotion<float>(DF.DB_soul_promotion.attack_add, m_target.CardData.PromotionID) * diffLevel;
			float diffPhysicalDefence = DB.GetSoulPromotion<float>(DF.DB_soul_promotion.physical_defence_add, m_target.CardData.PromotionID) * diffLevel;
			float diffMagicalDefence = DB.GetSoulPromotion<float>(DF.DB_soul_promotion.magical_defence_add, m_target.CardData.PromotionID) * diffLevel;
			float diffHealth = DB.GetSoulPromotion<float>(DF.DB_soul_promotion.life_add, m_target.CardData.PromotionID) * diffLevel;

			m_enhancedLevel.text            = level.ToString();
			m_enhancedAttack.text           = Mathf.RoundToInt(m_target.CardData.m_status.Attack + diffAttack).ToString();
			m_enhancedPhysicalDefence.text  = Mathf.RoundToInt(m_target.CardData.m_status.PhysicalDefence + diffPhysicalDefence).ToString();
			m_enhancedMagicalDefence.text   = Mathf.RoundToInt(m_target.CardData.m_status.MagicalDefence + diffMagicalDefence).ToString();
			m_enhancedHealth.text           = Mathf.RoundToInt(m_target.CardData.m_status.Health + diffHealth).ToString();

			m_diffLevel.text            = Util.GetDiffStatusString(diffLevel);
			m_diffAttack.text           = Util.GetDiffStatusString(diffAttack);
			m_diffPhysicalDefence.text  = Util.GetDiffStatusString(diffPhysicalDefence);
			m_diffMagicalDefence.text   = Util.GetDiffStatusString(diffMagicalDefence);
			m_diffHealth.text           = Util.GetDiffStatusString(diffHealth);
		}

		// 만렙인 경우
		if(level == m_target.CardData.LimitLevel)
		{
			m_curExp.text = "MAX";
			m_curExpBar.value = 1f;
		}
		else
		{
			// With bounds of 100 and 250 and 175 total experience, this gives (175 - 100) / 150 =
			// 0.5, shown as "50.0%"; capping at m_curLevelMaxExp keeps the bar at or below 1.
			float targetExp = targetCurExp < m_curLevelMaxExp ? targetCurExp : m_curLevelMaxExp;
			float levelExp = m_curLevelMaxExp - m_beforeLevelMaxExp;

			expPercent = (targetExp - m_beforeLevelMaxExp) / levelExp;

			m_curExp.text = (expPercent * 100).ToString("N1") + "%";

			m_curExpBar.value = expPercent;
		}
	}

    /// <summary>
    /// m_target is switched to the result first, so UpdateEnhanceInfo, which is passed to the
    /// confirm panel as its callback, reads the enhanced data.
    /// </summary>
    public void EndUnitEnhanceFood(CardData prevCardData, CardData resultTarget, int bonusMultiplyValue, bool isEnhanceFoodDataUpdate = false)
    {
		m_target.Set(resultTarget);

        // 강화 이펙트 2차 팝업 OPEN
		sgs_PanelManager.ShowScreen("UnitEnhanceConfirm", "UnitEnhanceConfirm");

        PageUnitEnhanceConfirm unitEnhanceConfirm = Util.GetPanelComponent<PageUnitEnhanceConfirm>("UnitEnhanceConfirm");
        unitEnhanceConfirm.Set(prevCardData, resultTarget, bonusMultiplyValue, UpdateEnhanceInfo);
    }

	public void UpdateEnhanceInfo()
	{
		sgs_PanelManager.HideScreen("UnitEnhanceConfirm", "UnitEnhanceConfirm");
		PageUnitScreen.Instance.m_unitInfoView.UpdateEnhanceValue(m_target.CardData.Exp, m_target.CardData.Level, m_target.CardData.GetActiveSkillLevel(0), m_target.CardData.GetActiveSkillLevel(1));

		PageUnitScreen.Instance.UpdateUnitData(m_target.CardData, m_isDeployDefenceTeam);

		// A unit still below its limit gets a fresh Set, which also rebuilds the grid and resets
		// the pending experience; a unit at its limit closes the food screen instead.
		if(m_target.CardData.Level < m_target.CardData.LimitLevel)
		{
			Set(m_target.CardData, m_isDeployDefenceTeam);
		}
		else
		{
			sgs_PanelManager.HideScreen("UnitEnhanceFood", "UnitEnhanceFood");
		}
	}

	/// <summary>
	/// The use counts are cleared after the switch, so food picked for one unit is not carried over
	/// to the next.
	/// </summary>
	public void OnClickNextUnit()
	{
		PageUnitScreen.Instance.ChangeUnit(true);
		ClearItemList();
	}

	public void OnClickPrevUnit()
	{
		PageUnitScreen.Instance.ChangeUnit(false);
		ClearItemList();
	}

	void ClearItemList()
	{
		List<GridItem> gridItemList = m_gridManager.ITEMS;

		for (int icnt = 0, itemCnt = gridItemList.Count; icnt < itemCnt; ++icnt)
		{
			ItemUnitEnhanceFood eachItem = gridItemList[icnt].GetComponent<ItemUnitEnhanceFood>();

			eachItem.ClearUseCount();
		}
	}
}
