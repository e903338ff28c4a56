/*
 * Summarizes one arena participant: Guid identity, nickname, rank, experience values, hero index,
 * win count and team power.
 */
using System;

public struct ArenaUserSimpleInfo
{
	public Guid uuid;

	public string nickName;

	public int rank;

	public int userExp;

	public int heroIndex;

	public int winCnt;

	public int teamPower;

	public int arenaExp;

	public int arenaIndex;
}
