using System;

/// <summary>
/// One restaurant dish being made; remainTimeToComplete in seconds.
/// </summary>
public struct RestaurantInfo
{
	public int ItemIndex;

	public bool isReward;

	public int remainTimeToComplete;
}
