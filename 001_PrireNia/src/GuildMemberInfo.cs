/*
 * One guild member row: guild and user Guids, name, grade, experience, soul reference,
 * contribution and accumulated money, minutes since attendance, and battle defence power,
 * contribution, attack count and join acceptance.
 */
using System;

public struct GuildMemberInfo
{
	public Guid guildUUID;

	public Guid userUUID;

	public string userName;

	public GuildMemberGrade userGrade;

	public int userExp;

	public int userSoulRefIndex;

	public int contribPoint;

	public int accumGuildMoney;

	public int lastAttendanceMinAgo;

	public int battleDefenceTeamPower;

	public int battleContriPoint;

	public int battleAttackCount;

	public bool battleJoin_Accept;
}
