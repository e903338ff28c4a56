/*
 * A member's Guid with the list of units in their defence team.
 */
using System;
using System.Collections.Generic;

public struct GuildBattleMemberDefenceTeamInfo
{
	public Guid memberUUID;

	public List<GuildBattleMemberDefenceTeamData> unitTeamInfos;
}
