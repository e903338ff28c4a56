/// <summary>
/// Attendance user groups: Newbie 0, Normal 1, Comeback 2, and TotalCount 3.
/// </summary>
public enum DailyAttendanceUserType : int
{
	Newbie,
	Normal,
	Comeback,
	TotalCount
}
