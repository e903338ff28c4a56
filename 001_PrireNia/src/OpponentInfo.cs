/*
 * Opponent data: ranker info, current gather gold and jewel, leader Guid, unit list and hero slot
 * statuses; both lists are null in a default instance.
 */
using System;
using System.Collections.Generic;

public struct OpponentInfo
{
	public RankerInfo rankerInfo;

	public int currentGatherGold;

	public int currentGatherJewel;

	public Guid leaderUnitUUID;

	public List<GameUnitInfo> gameUnitInfoList;

	public List<bool> currentHeroSlotStatus;
}
