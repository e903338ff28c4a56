/*
 * Tower clear result: reward cards, property, floor, experience and star count.
 */
using System;

public struct InfiniteTowerStageClearInfo
{
	public ItemResultInfo[] resultCard;

	public InfiniteTowerProperty clearProperty;

	public Int16 clearFloor;

	public Int32 getStageExp;

	public Int16 clearStarCount;
}
