/*
 * A team's position, formation and slots that carry full unit info.
 */
using System.Collections.Generic;

public struct GameTeamSlotGroupDeepInfo
{
	public short teamPosition;

	public GameTeamFormationType teamFormation;

	public List<GameTeamSlotDeepInfo> gameTeamSlotList;
}
