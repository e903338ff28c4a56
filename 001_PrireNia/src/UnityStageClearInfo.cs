using System;

/// <summary>
/// Result of clearing a unity stage.
/// </summary>
public struct UnityStageClearInfo
{
	public ItemResultInfo[] resultCard;

	public int getStageRuby;

	public int getStageExp;

	public short clearStarCount;
}
