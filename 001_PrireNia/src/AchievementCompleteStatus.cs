/// <summary>
/// Progress of an achievement or event mission; the other spellings are aliases.
/// </summary>
public enum AchievementCompleteStatus
{
	Playing,
	Complete,
	Rewarded,
	INCOMPLETE = Playing,
	COMPLETE = Complete,
	Clear = Complete,
	Conclusion = Rewarded,
	FINISH = Rewarded,
	RECEIVE = Rewarded,
}
