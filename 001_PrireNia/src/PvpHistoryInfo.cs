using System;

/// <summary>
/// One PvP battle in the history list.
/// </summary>
public struct PvpHistoryInfo
{
	public Guid uuid;

	public Guid loginID;

	public string nickname;

	public PvpResultType isWin;

	public int rankingPoint;

	public int lootedGold;

	public int lootedJewel;

	public int lootedRankingPoint;

	public LeagueType leagueType;

	public LeagueRating leagueRating;

	public int currentHeroIndexIncPromotion;
}
