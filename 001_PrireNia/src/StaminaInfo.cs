using System;

/// <summary>
/// The three stamina kinds, their limits and seconds to the next point. A class: the game keeps it as null until the server sends one.
/// </summary>
public class StaminaInfo
{
	public short stamina;

	public short stamina_key;

	public short stamina_sword;

	public short stamina_Limit;

	public short stamina_key_Limit;

	public short stamina_sword_Limit;

	public int leftTimeToNextStamina;

	public int leftTimeToNextStaminaKey;

	public int leftTimetoNextStaminaSword;
}
