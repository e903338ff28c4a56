using System;

/// <summary>
/// A shop: products has Marshaler.SHOP_PRODUCT_MAX entries.
/// </summary>
public struct ShopInfo
{
	public int unlockCount;

	public ShopProduct[] products;
}
