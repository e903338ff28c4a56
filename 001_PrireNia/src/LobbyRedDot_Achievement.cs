/// <summary>
/// An equipment achievement ID and a perfect clear achievement value.
/// </summary>
public struct LobbyRedDot_Achievement
{
	public int equipmentAchievementID;

	public int perfectClearAchievement;
}
