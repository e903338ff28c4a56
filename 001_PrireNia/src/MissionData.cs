/// <summary>
/// Progress of one mission: ID, type, completion status and progress value.
/// </summary>
public struct MissionData
{
	public int missionID;

	public MissionType type;

	public MissionCompleteStatus completeStatus;

	public int progressValue;
}
