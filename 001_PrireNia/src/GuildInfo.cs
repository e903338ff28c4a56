/*
 * Guild profile: identity, master name, description and notice, cheer-up seconds remaining, money,
 * experience, emblem, join level condition and approval mode, and member and applicant counts.
 */
using System;

public struct GuildInfo
{
	public Guid guildUUID;

	public string guildName;

	public string guildMasterName;

	public string description;

	public string noticeMessage;

	public int cheerUpRemainSec;

	public int guildMoney;

	public int exp;

	public int emblemIdx;

	/// <summary>
	/// Held as a short here, while GuildSetupInfo carries joiningLevelCondition as an int.
	/// </summary>
	public short joiningLevelCondition;

	public GuildJoiningApprovalType joiningApprovalType;

	public short memberCount;

	public short applicantCount;
}
