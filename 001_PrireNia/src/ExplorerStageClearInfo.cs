/*
 * Explorer stage clear result: reward cards, current level, cleared and next stage info, gained
 * pieces and experience, and star count.
 */
using System;

public struct ExplorerStageClearInfo
{
	public ItemResultInfo[] resultCard;

	public BattleStageLevel currentStageLevel;

	public ExplorerStageInfo clearStageInfo;

	public ExplorerStageInfo nextStageInfo;

	public Int32 getStageMultiPiece;

	public Int32 getStageExp;

	public Int16 clearStarCount;
}
