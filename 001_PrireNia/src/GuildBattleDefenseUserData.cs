/*
 * Assigns a user Guid to a stage index.
 */
using System;

public struct GuildBattleDefenseUserData
{
	public short stageIndex;

	public Guid userUUID;
}
