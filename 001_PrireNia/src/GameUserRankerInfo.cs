/// <summary>
/// Wraps a RankerInfo with overall and league win and loss counts.
/// </summary>
public struct GameUserRankerInfo
{
	public RankerInfo rankerInfo;

	public int winCount;

	public int loseCount;

	public int leagueWinCount;

	public int leagueLoseCount;
}
