/*
 * Explorer stage position by area and stage index, with level, play count and an array of clear
 * star counts.
 */
using System;

public struct ExplorerStageInfo
{
	public Int16 area_index;

	public Int16 stage_index;

	public Int16 stageLevel;

	public Int16 play_count;

	public Int16[] clearStarCount;
}
