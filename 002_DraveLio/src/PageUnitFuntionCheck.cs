/*
 * Fills a confirmation panel with target and material portraits, localized title and explanation,
 * and price, and wires the start button to the given callback. Each UI field is optional; a
 * missing one is skipped.
 */
using UnityEngine;

public class PageUnitFuntionCheck : UIBasePage
{
	public ItemUnitPortrait m_target;
	public ItemUnitPortrait m_material;

	public UIButton m_startButton;
	public UIButton m_closeButton;

	public UILabel m_title;
	public UILabel m_explain;
	public UILabel m_price;

	private EventDelegate m_startDelegate;

	public void SetData(CardData target, CardData material, EventDelegate.Callback onStart, string price = null, string titleLocalizeID = null, string explainLocalizeID = null)
	{
		if(target != null)
		{
			m_target.Set(target);
		}

		if(material != null)
		{
			m_material.Set(material);
		}

		if(m_title != null)
		{
			// When no localization IDs are given, the title and explanation fall back to the
			// level-up texts.
			if(titleLocalizeID == null)
			{
				titleLocalizeID = "UI_hero_levelup_01";
			}
			
			m_title.text = LocalizationManager.Instance.GetString(titleLocalizeID);
		}

		if(m_explain != null)
		{
			if(explainLocalizeID == null)
			{
				explainLocalizeID = "UI_hero_levelup_03";
			}
			
			m_explain.text = LocalizationManager.Instance.GetString(explainLocalizeID);
		}

		if(m_price != null)
		{
			m_price.text = price;
		}

		if(m_startButton != null)
		{
			// Replaces the start handler added by the previous SetData call, keeping any other listeners.
			if(m_startDelegate != null)
			{
				m_startButton.onClick.Remove(m_startDelegate);
			}
			m_startDelegate = new EventDelegate(onStart);
			m_startButton.onClick.Add(m_startDelegate);
		}
	}

	public void SetButtonsEnable(bool isEnable)
	{
		if(m_startButton != null)
		{
			m_startButton.gameObject.SetActive(isEnable);
		}	

		if(m_closeButton != null)
		{
			m_closeButton.gameObject.SetActive(isEnable);
		}	
	}

	/// <summary>
	/// Once SetButtonsEnable(false) hides the close button, this does nothing, so the panel cannot
	/// be left through it.
	/// </summary>
	public void OnClickClose()
	{
		if(m_closeButton != null && m_closeButton.gameObject.activeInHierarchy == true)
		{
			sgs_PanelManager.ShowParentScreen();
		}
	}
}
