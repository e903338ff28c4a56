/// <summary>
/// Reward for one mission: ID, type, Daily, Weekly or Monthly status, VIP experience and the item
/// result.
/// </summary>
public struct MissionReward
{
	public int missionID;

	public MissionType type;

	public MissionStatus status;

	public int getVipExp;

	public ItemResultInfo itemResultInfo;
}
