using System;

/// <summary>
/// One story stage the player reached, with stars per difficulty.
/// </summary>
public struct StoryStageInfo
{
	public short stage_index;

	public short area_index;

	public short stageLevel;

	public int clearStarCount;

	public int clearStarCount_normal;

	public int clearStarCount_hard;
}
