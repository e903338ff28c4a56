/// <summary>
/// Index of a passive skill slot.
/// </summary>
public enum Soul_PassiveSkill_Pos
{
	First,
	Second,
	Third,
	FIRST = First,
	SECOND = Second,
	THIRD = Third,
	PASSIVESKILL_POS1 = First,
	PASSIVESKILL_POS2 = Second,
	PASSIVESKILL_POS3 = Third,
}
