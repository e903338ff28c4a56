/// <summary>
/// League ratings _1 to _5 are 0 to 4; TotalCount is 5 and InvalidType 6.
/// </summary>
public enum LeagueRating : int
{
	_1,
	_2,
	_3,
	_4,
	_5,
	TotalCount,
	InvalidType
}
