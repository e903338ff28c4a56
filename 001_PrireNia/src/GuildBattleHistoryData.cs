/*
 * One side of a past guild battle: guild identity, experience, member count and cap, emblem, match
 * status, battle points, stage count out of the maximum, and attacking member count.
 */
using System;

public struct GuildBattleHistoryData
{
	public Guid guildUUID;

	public string guildName;

	public int guildExp;

	public int guildMemberCount;

	public int guildMemberMaxCount;

	public int guildEmblem;

	public GuildBattleMatchStatus guildBattleStatus;

	public int guildGetBattlePoint;

	public int guildGetStageCount;

	public int guildMaxStageCount;

	public int guildAttackUserCount;
}
