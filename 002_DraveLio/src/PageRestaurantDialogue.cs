/*
 * Describes a recipe before cooking. SetMakeData and SetImmediatelyData fill the icon and name
 * from the restaurant table, then format a localized text with the quoted name or with the jewel
 * cost. OK runs the callback from SetEventDelegate and hides the making screen when auto close is
 * on, while the close button always hides it.
 */
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// 식당 설명창 (??-8-2)
/// </summary>
public class PageRestaurantDialogue : UIBasePage
{
	public UITexture m_icon;
	public UILabel m_name;
	public UILabel m_explanation;
	public UIButton m_okButton;
	public UIButton m_closeButton;
	
	private bool m_isAutoClose;
	private EventDelegate m_onOK;

	public override void OnHide()
	{
		base.OnHide();
		m_isAutoClose = true;
	}
	
	public void OnClickOk()
	{
		if (m_isAutoClose)
			sgs_PanelManager.HideScreen("Restautrant_MakingItemList", "all");

		if (m_onOK != null && m_onOK.isValid)
		{
			m_onOK.Execute();
		}
	}

	public void OnClickClose()
	{
		sgs_PanelManager.HideScreen("Restautrant_MakingItemList", "all");
	}

	public void SetEventDelegate(EventDelegate.Callback okCallBack = null, bool isAutoClose = true)
	{
		m_onOK		 = new EventDelegate(okCallBack);
		m_isAutoClose = isAutoClose;
	}

    public void SetMakeData(int index, string explanation)
    {
        // Both Set methods and OnHide turn auto close back on, so isAutoClose = false from
        // SetEventDelegate holds only when that call comes after the data is set.
        m_isAutoClose = true;
        m_icon.mainTexture = Util.LoadNonUnitIcon("Item", DB.GetString(DF.TABLE.DB_restaurant, DF.DB_restaurant.icon_name, index, false), false);
        m_name.text = DB.GetString(DF.TABLE.DB_restaurant, DF.DB_restaurant.name, index);
        m_explanation.text = string.Format(LocalizationManager.Instance.GetString(explanation), "'" + m_name.text + "'");
    }

    public void SetImmediatelyData(int index, string explanation, int jewel)
    {
        m_isAutoClose = true;
        m_icon.mainTexture = Util.LoadNonUnitIcon("Item", DB.GetString(DF.TABLE.DB_restaurant, DF.DB_restaurant.icon_name, index, false), false);
        m_name.text = DB.GetString(DF.TABLE.DB_restaurant, DF.DB_restaurant.name, index);
        m_explanation.text = string.Format(LocalizationManager.Instance.GetString(explanation), jewel.ToString());
    }

}
