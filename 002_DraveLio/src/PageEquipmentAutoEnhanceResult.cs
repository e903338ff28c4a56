/*
 * Shows the outcome of an automatic equipment enhancement. Set fills before and after panels with
 * the icon, rating star and frame, and enhance level. It also shows the hammer item used, the gold
 * spent and returned, and the default and random option texts. Set must run before the page hides,
 * because AfterHide calls back into the parent page stored by Set.
 */
using UnityEngine;
using HelperExtensions;

public class PageEquipmentAutoEnhanceResult : UIBasePage
{
	private PageEquipmentEnhance m_parent;

	public UITexture m_prevEquipIcon;
	public UISprite m_prevStar;
	public UISprite m_prevRatingFrame;
	public UILabel m_prevEnhance;
	
	public UITexture m_resultEquipIcon;
	public UISprite m_resultStar;
	public UISprite m_resultRatingFrame;
	public UILabel m_resultEnhance;

	public UILabel m_useGold;
	public UILabel m_returnGold;
	
	public UILabel m_defaultOptionExp_Orig;
	public UILabel m_defaultOptionExp_Add;
	public UILabel m_randomOptionExp;

	public GameObject m_nonUsedHammerObject;
	public UITexture m_usedHammerIcon;
	public UILabel m_usedHammerName;
	public UILabel m_usedHammerCount;

	public override void AfterShow()
	{
		base.AfterShow();
		// Once the result is on screen, the escape-key block is lifted and the input-block popup
		// is removed so the player can dismiss the page.
		App.Instance.m_isBlockedEscapeKey = false;
		PopupManager.Instance.DestroyInputBlockPopup(true);
	}
	
	public override void AfterHide()
	{
		base.AfterHide();
		// Tells the enhance page that the result was acknowledged, then re-enables the top info
		// buttons.
		m_parent.OnClickAutoEnhanceResultOK();
		PageUnitScreen.Instance.m_topInfo.SetActiveButtons(true);
	}
	
	public override void OnEscape()
	{
		OnClickOK();
	}

	/// <summary>
	/// Rating, icon and option ID are each read from the equipment table by the record's
	/// ReferenceIndex, so the two panels can differ in reference as well as in enhance level.
	/// </summary>
	public void Set(EquipmentData prevEquip, 
					EquipmentData resultEquip,
					long totalNeedGold, 
					long useGold, 
					int usedItemID, 
					int usedItemCount, 
					PageEquipmentEnhance parent)
	{
		m_parent = parent;
	
		// 일반 장비 강화 전 정보
		int rating = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, prevEquip.ReferenceIndex);
		m_prevEquipIcon.mainTexture = Util.LoadEquipmentIcon(prevEquip.ReferenceIndex);
		m_prevStar.spriteName = Util.GetIconStarSpriteName(rating, 0);
		m_prevRatingFrame.spriteName = Util.GetEquipmentRatingFrameName(rating);
		m_prevEnhance.text = Util.GetEnhanceString(prevEquip.Enhance);
	
		// 일반 장비 강화 후 정보
		rating = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, resultEquip.ReferenceIndex);
		m_resultEquipIcon.mainTexture = Util.LoadEquipmentIcon(resultEquip.ReferenceIndex);
		m_resultStar.spriteName = Util.GetIconStarSpriteName(rating, 0);
		m_resultRatingFrame.spriteName = Util.GetEquipmentRatingFrameName(rating);
		m_resultEnhance.text = Util.GetEnhanceString(resultEquip.Enhance);
	
		// A positive usedItemID means a hammer item was consumed, so its icon, name and count are
		// shown and the placeholder is hidden. Zero or a negative ID shows the placeholder
		// instead.
		if(usedItemID > 0)
		{
			m_nonUsedHammerObject.SetActive(false);
			
			m_usedHammerIcon.gameObject.SetActive(true);
			m_usedHammerIcon.mainTexture = Util.LoadItemInfoIcon(usedItemID);
			m_usedHammerName.text = DF.TABLE.DB_item_info.GetString(DF.DB_item_info.item_name, usedItemID, true);
			m_usedHammerCount.text = usedItemCount.ToString();
		}
		else
		{
			m_nonUsedHammerObject.SetActive(true);
			
			m_usedHammerIcon.gameObject.SetActive(false);
		}
		
		// 사용한 개별 금액
		m_useGold.text = Util.GetNumberCommaString(useGold);
		// Returned gold is the part of the budget that was not spent. For example, totalNeedGold
		// 10000 and useGold 7500 show 2500 returned.
		m_returnGold.text = Util.GetNumberCommaString(totalNeedGold - useGold);
		
		// 기본 옵션 설명
		int defaultOptionID = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.option1, prevEquip.ReferenceIndex);
		// The same passive-skill format string is filled with the previous default option value
		// here and the result value below, so the two labels compare the option before and after.
		m_defaultOptionExp_Orig.text = string.Format(Util.GetPassiveSkillExplainFormat(defaultOptionID, false), Util.GetFloatString(prevEquip.DefaultOptionValue));
		defaultOptionID = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.option1, resultEquip.ReferenceIndex);
		m_defaultOptionExp_Add.text = string.Format(Util.GetPassiveSkillExplainFormat(defaultOptionID, false), Util.GetFloatString(resultEquip.DefaultOptionValue));
		// 랜덤 옵션 설명
		Util.SetEquipRandomOptionExplain(m_randomOptionExp, resultEquip);
	}

	public void OnClickOK()
	{
		sgs_PanelManager.ShowParentScreen();
	}
}
