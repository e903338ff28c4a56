/// <summary>
/// Team formations Standard 0, Offensive 1, Defensive 2, with TotalCount 3.
/// </summary>
public enum GameTeamFormationType : int
{
	Standard,
	Offensive,
	Defensive,
	TotalCount
}
