/*
 * Fills a mission-complete reward popup: the reward widget gets the item id and count, the VIP row
 * appears only for nonzero experience, and a sound is chosen from the item's table type.
 */
using UnityEngine;

public class PageMissionComplete : UIBasePage
{
	public ItemRewardInfo m_reward;

	public GameObject m_vipObject;

	public UILabel m_vipXp;

	public PageMissionComplete()
	{
	}

	public void Set(ItemResultInfo itemResultInfo, int vipExp = 0)
	{
		m_reward.Set(itemResultInfo.itemId, itemResultInfo.itemCount);
		if (vipExp == 0)
		{
			m_vipObject.SetActive(false);
		}
		else
		{
			m_vipObject.SetActive(true);
			this.m_vipXp.text = vipExp.ToString();
		}
		// The item_type text from the item table is parsed into ITEM_INFO_TYPE to pick the goods
		// sound.
		ITEM_INFO_TYPE itemType = Util.GetEnumType<ITEM_INFO_TYPE>(DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_type, itemResultInfo.itemId, false), true);
		Util.PlaySoundGoods(itemType);
	}

	public void Set(int itemID, int itemCount)
	{
		m_reward.Set(itemID, itemCount);
		m_vipObject.SetActive(false);
		ITEM_INFO_TYPE itemType = Util.GetEnumType<ITEM_INFO_TYPE>(DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_type, itemID, false), true);
		Util.PlaySoundGoods(itemType);
		// Only this overload refreshes the lobby top bar.
		Lobby.Instance.UpdateTopInfos();
	}

	public void OnClickOk()
	{
		sgs_PanelManager.ShowParentScreen();
	}
}
