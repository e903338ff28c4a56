using System;

/// <summary>
/// One achievement and its progress.
/// </summary>
public struct AchievementData
{
	public int achievementID;

	public AchievementType type;

	public AchievementCompleteStatus completeStatus;

	public int achievementLevel;

	public int progressValue;
}
