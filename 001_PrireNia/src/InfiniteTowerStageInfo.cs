/*
 * Current floors held as a short array; a default instance holds null.
 */
using System;

public struct InfiniteTowerStageInfo
{
	public Int16[] currentFloor;
}
