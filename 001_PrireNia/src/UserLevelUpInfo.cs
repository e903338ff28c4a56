using System;

/// <summary>
/// What a user level-up changed. A class: the game keeps it as null until a level-up arrives.
/// </summary>
public class UserLevelUpInfo
{
	public int userLevel;

	public int expIncrement;

	public int resultExp;

	public int rewardStamina;

	public int staminaLimitIncrement;

	public int currentStaminaLimit;
}
