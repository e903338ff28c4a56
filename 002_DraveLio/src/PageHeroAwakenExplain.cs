/*
 * Shows a leader's power and mana from the soul base table and, for a given hero, the five
 * awakening buff texts and slot sprites styled by unlock state. When heroData is null, only the
 * none object is shown besides the stats.
 */
using System;

using UnityEngine;

public class PageHeroAwakenExplain : UIBasePage 
{
	//---------------------------------------------
	// Variables.
	//---------------------------------------------
	public UILabel[]    m_abilityExplainList = null;
    public UISprite[]   m_cleardAwakeningSlots = null;
	
	public GameObject       m_heroAwakenGrid_obj;
	public GameObject		m_heroAwakenDesc_obj;
	public GameObject       m_none_obj;
	
	public UILabel m_powerLabel;
	public UILabel m_manaLabel;

	public override void OnShow()
	{
		base.OnShow();
	}

	public override void OnHide()
	{
		base.OnHide();
	}

	public void SetAwakenData(int leaderBaseID, HeroData heroData)
	{
		// The stats come from leaderBaseID. The buff texts below come from heroData.HeroBaseID
		// instead.
		m_powerLabel.text = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.power, leaderBaseID).ToString();
		m_manaLabel.text  = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.mana, leaderBaseID).ToString();
		
		// All three objects follow whether heroData is null. The grid's activeSelf then guards the
		// loop, so heroData is non-null inside it.
		m_none_obj.SetActive(heroData == null);
		
		m_heroAwakenDesc_obj.SetActive(heroData != null);
		
		m_heroAwakenGrid_obj.SetActive(heroData != null);
		
		// decript
		if (m_heroAwakenGrid_obj.activeSelf)
		{
			// Same slot rules as PageHero.SetHeroAbilityExplain. Slots are re-enabled first, and a
			// slot with no buff text is hidden with an empty label.
			for (int j = 0; j < 5; j++)
			{
				m_cleardAwakeningSlots[j].gameObject.SetActive(true);
				
				string desc = Util.GetHeroBuffText(heroData.HeroBaseID, Util.GetEnumType<DF.DB_hero>("buff_id" + (j + 1).ToString(), false), Util.GetEnumType<DF.DB_hero>("buff_val_" + (j + 1).ToString(), false));

				if (desc != null)
				{
					String strSprite = null;
					
					// Unlocked slots get the [ffc000] prefix and sprite AwakeningN, and locked
					// ones get [777066] and AwakeningN_blank. All button states use that sprite.
					if (heroData.GetSlotStatus(j))
					{
						desc = "[ffc000]" + desc;
						strSprite = "Awakening" + (j+1).ToString();
						
						m_cleardAwakeningSlots[j].spriteName = strSprite;
					}
					else
					{
						desc = "[777066]" + desc;
						strSprite = "Awakening" + (j+1).ToString() + "_blank";
						
						m_cleardAwakeningSlots[j].spriteName = strSprite;
					}
					
					UIButton btn = m_cleardAwakeningSlots[j].GetComponent<UIButton>();
					if (btn != null)
					{
						btn.normalSprite = strSprite;
						btn.hoverSprite = strSprite;
						btn.pressedSprite = strSprite;
						btn.disabledSprite = strSprite;
					}
				}
				else
				{
					desc = null;
					
					m_cleardAwakeningSlots[j].gameObject.SetActive(false);
				}
				
				m_abilityExplainList[j].text = desc;			
			}		
		}
	}
}
