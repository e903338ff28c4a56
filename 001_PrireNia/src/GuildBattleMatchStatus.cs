/// <summary>
/// Guild battle states: None 0, Join 1, Battle 2, then Win 3, Lose 4, Draw 5.
/// </summary>
public enum GuildBattleMatchStatus : int
{
	None,
	Join,
	Battle,
	Win,
	Lose,
	Draw
}
