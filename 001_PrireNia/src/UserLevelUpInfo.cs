using System;

/// <summary>
/// What a user level-up changed.
/// </summary>
public struct UserLevelUpInfo
{
	public int userLevel;

	public int expIncrement;

	public int resultExp;

	public int rewardStamina;

	public int staminaLimitIncrement;

	public int currentStaminaLimit;
}
