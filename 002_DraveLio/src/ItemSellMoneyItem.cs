/// <summary>
/// Shows an item icon with an amount and opens the item's explanation popup when clicked.
/// </summary>
public class ItemSellMoneyItem : UnityEngine.MonoBehaviour
{
	public UITexture m_icon;

	public UILabel m_amount;

	private int m_itemID;

	public void Set(int itemID, int amount)
	{
		this.m_itemID = itemID;
		this.m_icon.mainTexture = Util.LoadItemInfoIcon(itemID);
		this.m_amount.text = amount.ToString();
	}

	public void OnClickItem()
	{
		PopupManager.Instance.InstItemExplainPopup(this.m_itemID);
	}
}
