using System;

/// <summary>
/// One item stack to sell.
/// </summary>
public struct SellItemInfo
{
	public int referenceIndex;

	public int itemCount;
}
