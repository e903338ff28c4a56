/// <summary>
/// Index of an active skill slot (Marshaler.Soul_ActiveSkill_Pos_TotalCount of them).
/// </summary>
public enum Soul_ActiveSkill_Pos
{
	First,
	Second,
	Third,
	ACTIVESKILL_1 = First,
	ACTIVESKILL_2 = Second,
	ACTIVESKILL_3 = Third,
	ACTIVESKILL_POS1 = First,
	ACTIVESKILL_POS2 = Second,
	ACTIVESKILL_POS3 = Third,
}
