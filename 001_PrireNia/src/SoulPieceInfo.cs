using System;

/// <summary>
/// Soul pieces of one kind and their build state; remainTimeToComplete in seconds.
/// </summary>
public struct SoulPieceInfo
{
	public int soulPieceIndex;

	public int soulPieceCount;

	public bool isBuilding;

	public int remainTimeToComplete;

	public int requiredArcaneStoneToBuildComplete;
}
