/*
 * Opponent at one stage index and slot: four unit health percents held as separate fields, leader
 * Guid, full unit list and hero slot status list.
 */
using System;
using System.Collections.Generic;

public struct GuildBattleOpponentInfo
{
	public short index;

	public short slot;

	public short unit_1_HealthPercent;

	public short unit_2_HealthPercent;

	public short unit_3_HealthPercent;

	public short unit_4_HealthPercent;

	public Guid LeaderUnitUUID;

	public List<GameUnitInfo> gameUnitInfoList;

	public List<bool> currentHeroSlotStatus;
}
