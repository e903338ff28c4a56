using System;

/// <summary>
/// Materials a soul promotion used: four item ids and counts.
/// </summary>
public struct SoulPromotionResultData
{
	public int[] materialItemID;

	public int[] itemCount;
}
