/*
 * One selectable item in an item list. Set stores the item id and a callback, fills the icon and
 * name, and hides the rating and check sprites. A click hands the id to the callback. The Selected
 * property keeps the check sprite in step with the selected flag.
 */
using System;
using UnityEngine;

public class ItemItemSelect : MonoBehaviour
{
	private int m_itemId;
	public int ItemId { get { return m_itemId; } }
	private Action<int> m_onSelectCallback;

	private bool m_isSelected;
	public bool Selected
	{
		get { return m_isSelected; }
		set
		{
			m_isSelected = value;
			m_check.gameObject.SetActive(m_isSelected);
		}
	}

	public UITexture m_icon;
	public UILabel m_name;
	public UISprite m_rating;
	public UISprite m_check;

	public void Set(int itemId, Action<int> onSelectCallback)
	{
		m_itemId = itemId;
		m_onSelectCallback = onSelectCallback;

		m_icon.mainTexture = Util.LoadItemInfoIcon(m_itemId);
		m_name.text = DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_name, m_itemId, true);
		m_rating.gameObject.SetActive(false);
		m_check.gameObject.SetActive(false);
	}

	public void OnClickItem()
	{
		// With no callback, the click does nothing.
		if (m_onSelectCallback != null) m_onSelectCallback(m_itemId);
	}
}
