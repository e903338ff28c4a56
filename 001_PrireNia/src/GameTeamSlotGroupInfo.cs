/*
 * A team's position, formation and slots that refer to units only by Guid.
 */
using System.Collections.Generic;

public struct GameTeamSlotGroupInfo
{
	public short teamPosition;

	public GameTeamFormationType teamFormation;

	public List<GameTeamSlotInfo> gameTeamSlotList;
}
