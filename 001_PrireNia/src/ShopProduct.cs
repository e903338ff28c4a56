using System;

/// <summary>
/// One product in a shop slot.
/// </summary>
public struct ShopProduct
{
	public int buyableVipLevel;

	public int itemId;

	public int itemCount;

	public PriceType priceType;

	public int price;

	public bool bSoldOut;
}
