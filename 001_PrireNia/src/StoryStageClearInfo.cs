using System;
using System.Collections.Generic;

/// <summary>
/// Result of clearing a story stage.
/// </summary>
public struct StoryStageClearInfo
{
	public List<StoryStageInfo> stageInfoList;

	public ItemResultInfo[] resultCard;

	public short clearResult;

	public short currentClearStarCount;

	public int getStageGold;

	public int getStageExp;
}
