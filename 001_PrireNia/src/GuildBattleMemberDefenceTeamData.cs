/// <summary>
/// One defence unit: leader flag, reference index, experience, rating, promotion and health
/// percent.
/// </summary>
public struct GuildBattleMemberDefenceTeamData
{
	public bool isLeader;

	public int unitRefIndex;

	public int unitExp;

	public RatingLevel unitRating;

	public PromotionLevel unitPromotion;

	public short unitHealthPercent;
}
