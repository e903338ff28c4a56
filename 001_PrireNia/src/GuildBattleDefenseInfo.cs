/*
 * A guild's Guid, its bulletin data and the list of defended stage entries.
 */
using System;
using System.Collections.Generic;

public struct GuildBattleDefenseInfo
{
	public Guid guildUUID;

	public GuildBattleBulletinData bulletinData;

	public List<GuildBattleDefenseStageInfo> defenseInfos;
}
