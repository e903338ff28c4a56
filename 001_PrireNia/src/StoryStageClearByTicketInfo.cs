using System;

/// <summary>
/// Result of clearing a story stage with a ticket.
/// </summary>
public struct StoryStageClearByTicketInfo
{
	public ItemResultInfo[] resultCard;

	public int ingameGold;

	public int userExp;
}
