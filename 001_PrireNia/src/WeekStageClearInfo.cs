using System;

/// <summary>
/// Result of clearing a week stage.
/// </summary>
public struct WeekStageClearInfo
{
	public ItemResultInfo[] resultCard;

	public int getStageGold;

	public int getStageExp;

	public short clearStarCount;
}
