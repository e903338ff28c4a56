/*
 * A guild's summary for guild battle: identity, experience, member count and cap, emblem, battle
 * points, win, loss and draw tallies, and buffs.
 */
using System;

public struct GuildBattleBaseInfo
{
	public Guid guildUUID;

	public string guildName;

	public int guildExp;

	public int guildUserCount;

	public int guildUserMaxCount;

	public int emblem;

	public int battlePoint;

	public int winCount;

	public int loseCount;

	public int drawCount;

	public GuildBattleBuffInfo buffInfo;
}
