/// <summary>
/// Leagues numbered Bronze 0 up to Master 6; TotalCount is 7 and InvalidType 8.
/// </summary>
public enum LeagueType : int
{
	Bronze,
	Silver,
	Gold,
	Platinum,
	Diamond,
	Champion,
	Master,
	TotalCount,
	InvalidType
}
