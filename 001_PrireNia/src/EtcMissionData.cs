/// <summary>
/// Progress of one extra mission: ID, type, completion status and progress value.
/// </summary>
public struct EtcMissionData
{
	public int missionID;

	public EtcMissionType type;

	public AchievementCompleteStatus completeStatus;

	public int progressValue;
}
