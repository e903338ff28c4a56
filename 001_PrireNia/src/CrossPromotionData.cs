/// <summary>
/// Cross-promotion request naming a target user PID and an achievement code.
/// </summary>
public struct CrossPromotionData
{
	public string targetUserPID;

	public string achievementCode;
}
