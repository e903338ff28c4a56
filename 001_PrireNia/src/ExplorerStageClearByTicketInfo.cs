/*
 * Result of clearing an explorer stage by ticket: reward cards and gained multi pieces.
 */
using System;

public struct ExplorerStageClearByTicketInfo
{
	public ItemResultInfo[] resultCard;

	public Int32 getStageMultiPiece;
}
