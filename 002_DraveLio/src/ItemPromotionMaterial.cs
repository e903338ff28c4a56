/*
 * Shows one promotion material as its icon and an "owned/needed" count, green when enough and red
 * when short. The owned amount comes from the item inventory for ITEM types and from the user's
 * arcane stone total for ARCANESTONE. SetEmpty hides the count, resets the id so clicks do
 * nothing, and reports the slot as filled.
 */
using UnityEngine;
using DF;

public class ItemPromotionMaterial : MonoBehaviour
{
    private bool m_isFulledItem = false; // 필요 재료 갯수를 채웠는지 여부(false일 경우 재료가 부족함)
    public bool IsFulledItem { get { return m_isFulledItem; } }
    private int m_itemInfoID;

    public UITexture m_icon  = null;
    public UILabel   m_count = null;

    public void Set(int itemInfoID, int needCount)
    {
        m_count.gameObject.SetActive(true);

        m_itemInfoID = itemInfoID;
        m_icon.mainTexture = Util.LoadItemInfoIcon(itemInfoID);

        // Types other than ITEM and ARCANESTONE match no case: the count stays 0 and
        // m_isFulledItem keeps whatever the previous call left (false at first).
        int currentCount = 0;
        ITEM_INFO_TYPE itemType = Util.GetEnumType<ITEM_INFO_TYPE>(DB.GetString(TABLE.DB_item_info, DB_item_info.item_type, itemInfoID, false), true);

        switch (itemType)
        { 
            case ITEM_INFO_TYPE.ITEM :
                ItemData itemData = App.Instance.GetItemData(itemInfoID);
                if (itemData != null)
                {
                    currentCount  = itemData.ItemCount;
                    // For example, owning 4 with 5 needed gives false and a red "4/5" label.
                    m_isFulledItem = (itemData.ItemCount >= needCount);
                }
                else
                {
                    currentCount = 0;
                    m_isFulledItem = false;
                }
                break;
            case ITEM_INFO_TYPE.ARCANESTONE :
                currentCount = App.Instance.m_userData.ArcaneStone;
                m_isFulledItem = (App.Instance.m_userData.ArcaneStone >= needCount);
                break;
        }

        m_count.text = Util.GetNumberCommaString(currentCount) + "/" + Util.GetNumberCommaString(needCount);
        m_count.color = m_isFulledItem ? Color.green : Color.red;
    }

    public void SetEmpty()
    {
        m_itemInfoID = 0;
        m_icon.mainTexture = null;
        m_count.gameObject.SetActive(false);
        // An empty slot counts as filled for IsFulledItem.
        m_isFulledItem = true;
    }

    public void OnClickMaterial()
    {
        // The id is 0 after SetEmpty, so the popup opens only for a slot set with a real item.
        if ( m_itemInfoID > 0)
        {
            PopupManager.Instance.InstItemExplainPopup(m_itemInfoID);
        }
    }
}
