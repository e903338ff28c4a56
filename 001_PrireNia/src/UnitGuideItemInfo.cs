using System;

/// <summary>
/// One soul in the guide book and the highest promotion seen.
/// </summary>
public struct UnitGuideItemInfo
{
	public int referenceIndex;

	public PromotionLevel highestPromotion;
}
