// Stand-in for the Unity project's prefabs of the shops and economy, missions, attendance, events, the game guide and the
// cheat console (J12, J41-J49, J53-J55, J58, J60): each screen with the sub-views its page's code reaches on these jobs.
using UnityEngine;

namespace UnityPlayer
{
	public static partial class Screens
	{
		static partial void RegisterShops()
		{
			// J41 goods shops: the slot grid and the buy panel inside the page
			Screen("Shop_goods", Panel<PageShopGoods>("Shop_goods", page =>
			{
				page.m_gridShopPanel = Child(page.gameObject, "ShopPanel");
				Grid<ItemShopGoods>(page.m_gridShopPanel, "Grid");
				page.m_buyPanel = Add<PageShopBuyGoods>(page.gameObject, "BuyPanel");
			}));
			Screen("ShopGoodsOpenConfirm", Panel<PageReportUnlock>("ShopGoodsOpenConfirm"));
		}
	}
}
