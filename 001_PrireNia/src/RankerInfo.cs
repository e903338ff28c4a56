using System;

/// <summary>
/// A player on the league ranking.
/// </summary>
public struct RankerInfo
{
	public Guid loginID;

	public string nickName;

	public int currentHeroIndexIncPromotion;

	public int rankingPoint;

	public int userExp;

	public int arenaExp;

	public LeagueType currentLeague;

	public LeagueRating currentLeagueRating;

	public int currentLeagueRoomNumber;
}
