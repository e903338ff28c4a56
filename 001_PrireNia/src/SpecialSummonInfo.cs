using System;

/// <summary>
/// A special summon season; summonData is a bit set of opened slots.
/// </summary>
public struct SpecialSummonInfo
{
	public int index;

	public int seasonId;

	public int summonCount;

	public long summonData;

	public int remainSec;
}
