/*
 * One team slot: position, unit Guid and a deploy flag.
 */
using System;

public struct GameTeamSlotInfo
{
	public short slotPosition;

	public Guid unitUUID;

	public bool isDeploy;
}
