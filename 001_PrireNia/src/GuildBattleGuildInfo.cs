/*
 * A guild's identity, point total and three buff flags.
 */
using System;

public struct GuildBattleGuildInfo
{
	public Guid guildUUID;

	public string guildName;

	public int guildPoint;

	public bool isAttackBuff;

	public bool isDefenceBuff;

	public bool isCriticalBuff;
}
