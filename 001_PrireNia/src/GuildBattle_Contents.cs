/// <summary>
/// Content IDs Extand_3, Extand_4 and Extand_5, numbered 11, 12 and 13.
/// </summary>
public enum GuildBattle_Contents : int
{
	Extand_3 = 11,
	Extand_4,
	Extand_5
}
