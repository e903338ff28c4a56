/*
 * Shows a cooked restaurant item's icon and name from the restaurant table row given by index,
 * together with its count. On OK it hides its own screen before running the optional callback set
 * through SetEventDelegate.
 */
using UnityEngine;
using UnityEngine.Events;

public class PageRestaurantConfirmDialogue : UIBasePage
{
	public UITexture m_icon = null;
	public UILabel m_name = null;
	public UILabel m_count = null;
    public UIButton m_okButton = null;
	
    private EventDelegate m_onOK;

	public override void OnHide()
	{
		base.OnHide();
	}
	
	public void OnClickOk()
	{
		sgs_PanelManager.HideScreen("Restautrant_FoodConfirm", "all");

		if (m_onOK != null && m_onOK.isValid)
		{
			m_onOK.Execute();
		}
	}

	public void SetEventDelegate(EventDelegate.Callback okCallBack = null)
	{
		m_onOK		 = new EventDelegate(okCallBack);
	}

    public void SetData(int index, int count)
    {
        m_icon.mainTexture = Util.LoadNonUnitIcon("Item", DB.GetString(DF.TABLE.DB_restaurant, DF.DB_restaurant.icon_name, index, false), false);
        m_name.text = DB.GetString(DF.TABLE.DB_restaurant, DF.DB_restaurant.name, index);
        // Shown as x followed by the count, e.g. count 3 reads "x 3".
        m_count.text = "x " + count.ToString();
    }
}
