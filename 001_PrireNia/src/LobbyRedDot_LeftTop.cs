/// <summary>
/// Six notification flags for attendance, missions, achievements and newbie or comeback.
/// </summary>
public struct LobbyRedDot_LeftTop
{
	public bool bAttendance;

	public bool bDailyMission;

	public bool bWeeklyMission;

	public bool bMonthlyMission;

	public bool bAchievement;

	public bool bNewbiOrComeback;
}
