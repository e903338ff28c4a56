/*
 * Pairs a unit Guid with its experience after leveling up.
 */
using System;

public struct GameUnitLevelUpInfo
{
	public Guid unitUUID;

	public int resultUnitExp;
}
