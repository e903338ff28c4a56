using System;

/// <summary>
/// Perfect-clear reward state of one story area and difficulty.
/// </summary>
public struct PerfectClearInfo
{
	public int areaIndex;

	public BattleStageLevel stageLevel;

	public int rewardLevel;
}
