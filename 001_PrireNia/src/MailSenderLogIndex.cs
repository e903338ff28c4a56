/// <summary>
/// Sources a mail is logged under, numbered from None 0 to FriendPoint 20 in declaration order, so
/// inserting a member shifts every later number.
/// </summary>
public enum MailSenderLogIndex : int
{
	None,
	Quest,
	DailyAttendance,
	DailyMission,
	PvpLeagueRanking,
	Arena,
	Cheat,
	EventPurchase,
	Newbie,
	Comeback,
	Coupon,
	GuildAttendance,
	GuildCheerUp,
	Maintenance,
	ConnectEvent,
	EtcEvent,
	HeroQuest,
	GuildReward,
	Roulette,
	ShopCriticalBonus,
	FriendPoint
}
