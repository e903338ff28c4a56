/*
 * Shows one material slot for the material combine page: an icon and the comma-formatted owned
 * count. Set stores the recipe values and SetCurrentCount refreshes the count after it changes. A
 * click passes all stored values to the combine page, which must already exist.
 */
using UnityEngine;

public class ItemMaterial : MonoBehaviour
{
    // 보유 수량이 요구 수량 미만인지 여부(true = 부족, false = 충분)
    public bool IsLackMaterial { get { return m_currentCount < m_needCount; } }

    public int ItemInfoID { get { return m_itemInfoID; } }
    public int CurrentCount { get { return m_currentCount; } }

    private int m_itemInfoID;
    private int m_currentCount;
    private int m_needCount;

    private int m_resultItemInfoID;
    private int m_resultCount;
    private int m_needAmount;
    private ITEM_INFO_TYPE m_needCurrencyType;

    public UITexture m_icon;
    public UILabel m_count;
    public GameObject m_checkMark;

    public void Set(int itemInfoID, int curCount, int needCount, int resultItemInfoID, int resultCount, int amount, ITEM_INFO_TYPE currencyType)
    {
        m_itemInfoID        = itemInfoID;
        m_currentCount      = curCount;
        m_needCount         = needCount;
        m_resultItemInfoID  = resultItemInfoID;
        m_resultCount       = resultCount;
        m_needAmount        = amount;
        m_needCurrencyType  = currencyType;

        m_icon.mainTexture = Util.LoadItemInfoIcon(m_itemInfoID);
        m_count.text = Util.GetNumberCommaString(m_currentCount);
    }

    public void Set(int itemInfoID, int curCount, object materialCombineInfo)
    {
    }

    public void SetCurrentCount(int curCount)
    {
        // Only the owned count and its label change. The need count and recipe values from Set
        // stay as they were, so IsLackMaterial compares against the old need; for example, need 5
        // and new count 3 reads as lacking.
        m_currentCount = curCount;
        m_count.text = Util.GetNumberCommaString(m_currentCount);
    }

    public void OnClickMaterial()
    {
        // If no combine page instance is present, the click does nothing.
        if ( !PageMaterialCombine.Instance )
            return;

        PageMaterialCombine.Instance.OnClickMaterial(m_itemInfoID, m_currentCount, m_needCount, m_resultItemInfoID, m_resultCount, m_needAmount, m_needCurrencyType);
    }
}
