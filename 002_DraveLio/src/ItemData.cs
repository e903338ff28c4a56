/*
 * Wraps one inventory item's uuid, table id, type and count, taken from a GameItemInfo or from
 * loose values. Id and type can only be set during construction, while the count stays writable.
 */
using UnityEngine;


public class ItemData
{
	private TORRALOR.TorraLorInt m_itemID = new TORRALOR.TorraLorInt();
	private TORRALOR.TorraLorInt m_itemType = new TORRALOR.TorraLorInt();
	private TORRALOR.TorraLorInt m_itemCount = new TORRALOR.TorraLorInt();
	private string m_uuid;

	//--------------------------------------------------------------------------------------
	public ItemData(GameItemInfo equipInfo) 
    {
		m_uuid = equipInfo.uuid.ToString();
		ItemID = equipInfo.referenceIndex;
		ItemType = equipInfo.itemType;
		ItemCount = equipInfo.itemCount;
	}

	public ItemData(string uuid, int itemID, ItemType type, int count)
	{
		m_uuid = uuid.ToString();
		ItemID = itemID;
		ItemType = type;
		ItemCount = count;
	}

	//--------------------------------------------------------------------------------------
	public string UUID { get { return m_uuid; } }
	public int ItemID { get { return m_itemID.get(); } private set { m_itemID.set(value); } }
	/// <summary>
	/// The enum is stored as its int value and cast back on read.
	/// </summary>
	public ItemType ItemType { get { return (ItemType)m_itemType.get(); } private set { m_itemType.set((int)value); } }
	public int ItemCount { get { return m_itemCount.get(); } set { m_itemCount.set(value); } }
}
