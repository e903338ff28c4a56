/*
 * Shows a combine result preview as an icon, the item's table name and a "current/max" count.
 * Clear blanks the fields and marks the slot empty, and clicks are ignored while it is empty.
 * Otherwise a click opens the item explanation popup.
 */
using UnityEngine;
using LitJson;
using DF;

public class ItemMaterialCombinePreview : MonoBehaviour
{
	private bool m_isEmpty = false;
	private int m_itemInfoID;
	private int m_currentCount;
    private int m_maxCount;

	public UITexture m_icon		= null;
	public UILabel m_name		= null;
	public UILabel m_count		= null;

	public void Set(int itemInfoID, int curCount, int maxCount)
	{
		m_isEmpty = false;

		m_itemInfoID   = itemInfoID;
        m_currentCount = curCount;
        m_maxCount     = maxCount;

		m_icon.mainTexture = Util.LoadItemInfoIcon(itemInfoID);
        // The icon object is hidden when no texture was loaded for the id.
        m_icon.gameObject.SetActive(m_icon.mainTexture != null);

        m_name.text = DB.GetString(TABLE.DB_item_info, DB_item_info.item_name, itemInfoID, true);
        // For example, 3 owned of 10 shows "3/10".
        m_count.text = string.Format("{0}/{1}", m_currentCount, m_maxCount);
    }

    public void SetCurrentCount(int curCount)
    {
        m_currentCount = curCount;
        m_count.text = string.Format("{0}/{1}", curCount, m_maxCount);
    }

    public void Clear()
    {
        m_isEmpty = true;

        m_icon.gameObject.SetActive(false);
        m_name.text = string.Empty;
        m_count.text = string.Empty;
    }

    public void OnClickMaterial()
    {
        // Ignored after Clear, or when Set was given an id of 0 or below.
        if (m_isEmpty || m_itemInfoID <= 0)
            return;

        PopupManager.Instance.InstItemExplainPopup(m_itemInfoID);
    }
}
