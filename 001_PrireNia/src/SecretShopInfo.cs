using System;

/// <summary>
/// The secret shop: products has Marshaler.SHOP_PRODUCT_MAX entries.
/// </summary>
public struct SecretShopInfo
{
	public int disappearRemainSec;

	public int unlockCount;

	public ShopProduct[] products;
}
