/// <summary>
/// Outcome of a PvP battle as the history shows it.
/// </summary>
public enum PvpResultType
{
	Win,
	Lose,
	RevengeWin,
	RevengeLose,
	ComebackWin,
}
