/*
 * A team's type, leader unit Guid and list of member unit Guids.
 */
using System;
using System.Collections.Generic;

public struct GameTeamInfoData
{
	public GameTeamDBType teamType;

	public Guid leaderUnit;

	public List<Guid> teamUnitList;
}
