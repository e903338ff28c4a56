using System;

/// <summary>
/// One gathering building (gold mine, soul spring).
/// </summary>
public struct UserGatherData
{
	public ItemType type;

	public int level;

	public int gatherStatus;

	public int nextGatherTime;
}
