/// <summary>
/// Mission states Playing 0, Reward 1, Complete 2.
/// </summary>
public enum MissionCompleteStatus : int
{
	Playing,
	Reward,
	Complete
}
