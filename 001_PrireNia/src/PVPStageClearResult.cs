/*
 * PVP clear outcome: stars, ranking points, gold and jewel gains as shorts, and the current gold
 * and jewel totals.
 */
using System;

public struct PVPStageClearResult
{
	public short clearStarCount;

	public short rankingPoint;

	public short gold;

	public short jewel;

	public Int64 currentGold;

	public int currentJewel;
}
