/*
 * Shows one grid row per material-combine recipe, sorted by material item ID, and keeps the
 * selected recipe's IDs, counts, cost and currency in fields. OnClickMaterial fills those fields,
 * and OnClickCombine checks them before it sends the combine request. OnShow clears the selection
 * and builds the list, which then selects one row; the selected row refreshes the previews and the
 * cost label through OnClickMaterial. A combine request raises an input-blocking popup, which
 * SuccessMaterialCombine or FailedMaterialCombine removes. On success the new counts are written
 * into the app's data and the list is rebuilt with the same recipe selected again.
 */
using System.Collections.Generic;
using UnityEngine;
using DF;

/// <summary>
/// Combines promotion materials: each DB_material_combine row (keyed by the material's item ID)
/// turns combine_count of the material and combine_cost of one currency into reward_count of
/// combine_reward. Instance is set only while the page is shown.
/// </summary>
public class PageMaterialCombine : UIBasePage
{
	static PageMaterialCombine m_this;
	public static PageMaterialCombine Instance { get { return m_this; } }

	public GameObject m_gridPanel;
	public ItemMaterialCombinePreview m_materialPreview;
	public ItemMaterialCombinePreview m_resultPreview;
	public UILabel m_costLabel;

	private int m_itemInfoID;
	private int m_currentCount;
	private int m_needCount;
	private int m_resultItemInfoID;
	private int m_resultCount;
	private int m_needAmount;
	private ITEM_INFO_TYPE m_currencyType;

	void OnDestroy()
	{
		// Clears the static reference only if it still points at this page, so a newer instance
		// set by OnShow is not lost.
		if (m_this == this)
			m_this = null;
	}

	public override void OnShow()
	{
		base.OnShow();
		m_this = this;

		// Zero means no kept selection, so the rebuilt list falls back to its first recipe.
		m_itemInfoID = 0;
		SetMaterialList();
	}

	public override void OnHide()
	{
		base.OnHide();
		m_this = null;
	}

	public override void OnEscape()
	{
		OnClickClose();
	}

	/// <summary>
	/// One entry per recipe with the owned count of its material; the first is selected unless a
	/// selection is kept.
	/// </summary>
	void SetMaterialList()
	{
		GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
		if (gridManager == null)
		{
			Debug.LogError("PageMaterialCombine::SetMaterialList() - gridManager가 null입니다");
			return;
		}
		gridManager.Clear(false);

		Dictionary<int, object> rows = DB.GetTable(TABLE.DB_material_combine);
		if (rows == null)
			return;
		// Sorting puts the rows in ascending item ID order and makes the lowest ID the default
		// selection.
		List<int> keys = new List<int>(rows.Keys);
		keys.Sort();

		ItemMaterial selected = null;
		for (int i = 0; i < keys.Count; ++i)
		{
			int itemInfoID = keys[i];
			ItemData itemData = App.Instance.GetItemData(itemInfoID);

			ItemMaterial item = gridManager.Add(itemInfoID).GetComponent<ItemMaterial>();
			item.Set(itemInfoID, itemData != null ? itemData.ItemCount : 0,
				DB.GetInt(TABLE.DB_material_combine, DB_material_combine.combine_count, itemInfoID),
				DB.GetInt(TABLE.DB_material_combine, DB_material_combine.combine_reward, itemInfoID),
				DB.GetInt(TABLE.DB_material_combine, DB_material_combine.reward_count, itemInfoID),
				DB.GetInt(TABLE.DB_material_combine, DB_material_combine.combine_cost, itemInfoID),
				(ITEM_INFO_TYPE)DB.GetInt(TABLE.DB_material_combine, DB_material_combine.item_type, itemInfoID));

			// The first row is taken as a fallback, then replaced by the row whose ID matches the
			// kept one. For example, keys 101, 102 and 103 with m_itemInfoID 102 select 101, then
			// 102, and 103 leaves it unchanged.
			if (selected == null || itemInfoID == m_itemInfoID)
				selected = item;
		}

		UIScrollView sv = m_gridPanel.GetComponent<UIScrollView>();
		if (sv != null)
		{
			sv.ResetPosition();
		}
		gridManager.Reposition();

		if (selected != null)
			selected.OnClickMaterial();
	}

	/// <summary>
	/// Caches the recipe for OnClickCombine. The material preview shows owned against needed
	/// material, and the result preview shows the owned result count against the reward count.
	/// </summary>
	public void OnClickMaterial(int itemInfoID, int curCount, int needCount, int resultItemInfoID, int resultCount, int needAmount, ITEM_INFO_TYPE currencyType)
	{
		m_itemInfoID = itemInfoID;
		m_currentCount = curCount;
		m_needCount = needCount;
		m_resultItemInfoID = resultItemInfoID;
		m_resultCount = resultCount;
		m_needAmount = needAmount;
		m_currencyType = currencyType;

		if (m_materialPreview != null)
			m_materialPreview.Set(itemInfoID, curCount, needCount);

		if (m_resultPreview != null)
		{
			ItemData resultData = App.Instance.GetItemData(resultItemInfoID);
			m_resultPreview.Set(resultItemInfoID, resultData != null ? resultData.ItemCount : 0, resultCount);
		}

		if (m_costLabel != null)
			m_costLabel.text = Util.GetNumberCommaString(needAmount);
	}

	public void OnClickCombine()
	{
		// Zero or below means no recipe has been selected yet.
		if (m_itemInfoID <= 0)
			return;

		if (m_currentCount < m_needCount)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_material_need_01", true);
			return;
		}

		// GetOwnCurrency counts any unlisted currency type as zero owned, so any positive cost in
		// such a currency is refused. Every type except topaz gets the gold message.
		if (GetOwnCurrency(m_currencyType) < m_needAmount)
		{
			PopupManager.Instance.InstSimpleMessagePopup(m_currencyType == ITEM_INFO_TYPE.TOPAZ ? "SYS_topaz_need_01" : "SYS_gold_need_01", true);
			return;
		}

		// The popup blocks input until SuccessMaterialCombine or FailedMaterialCombine destroys
		// it.
		PopupManager.Instance.InstInputBlockPopup();
		PacketManager.Instance.gameClient.RequestMaterialCombine(m_itemInfoID);
	}

	static long GetOwnCurrency(ITEM_INFO_TYPE currencyType)
	{
		UserData userData = App.Instance.m_userData;
		switch (currencyType)
		{
		case ITEM_INFO_TYPE.GOLD:			return userData.Gold;
		case ITEM_INFO_TYPE.GEM:			return userData.Jewel;
		case ITEM_INFO_TYPE.RUBY:			return userData.Ruby;
		case ITEM_INFO_TYPE.TOPAZ:			return userData.Topaz;
		case ITEM_INFO_TYPE.ARCANESTONE:	return userData.ArcaneStone;
		case ITEM_INFO_TYPE.FRIEND:			return userData.FriendshipPoint;
		}
		// Currency types not handled above fall through to zero.
		return 0;
	}

	/// <summary>
	/// Called by the CG_RequestMaterialCombineOK handler: the material and reward counts now owned
	/// and the currency left of the paid type.
	/// </summary>
	public void SuccessMaterialCombine(int combineItem, int combineItemCount, int rewardItem, int rewardItemCount, ItemType moneyType, int ownMoney)
	{
		PopupManager.Instance.DestroyInputBlockPopup(false);

		// The counts are set to the received totals rather than adjusted by differences.
		App.Instance.SetItemCount(combineItem, combineItemCount);
		App.Instance.SetItemCount(rewardItem, rewardItemCount);

		UserData userData = App.Instance.m_userData;
		// A money type not listed here leaves the user data unchanged.
		switch (moneyType)
		{
		case ItemType.Gold:			userData.Gold = ownMoney; break;
		case ItemType.Jewel:		userData.UpdateJewel(ownMoney); break;
		case ItemType.Ruby:			userData.Ruby = ownMoney; break;
		case ItemType.Topaz:		userData.Topaz = ownMoney; break;
		case ItemType.ArcaneStone:	userData.ArcaneStone = ownMoney; break;
		case ItemType.Friend:		userData.FriendshipPoint = ownMoney; break;
		}

		// m_itemInfoID is still set, so the rebuilt list reselects the recipe that was just
		// combined.
		SetMaterialList();
	}

	public void FailedMaterialCombine()
	{
		PopupManager.Instance.DestroyInputBlockPopup(false);
	}

	public void OnClickClose()
	{
		sgs_PanelManager.HideScreen("MaterialCombine", "all", false, false, false);
	}
}
