/*
 * Attack and defence buff lists of ints; a default instance holds null for both lists.
 */
using System.Collections.Generic;

public struct GuildBattleBuffInfo
{
	public List<int> attackBuffList;

	public List<int> defenceBuffList;
}
