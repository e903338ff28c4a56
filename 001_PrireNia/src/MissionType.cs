/// <summary>
/// Mission kinds with gaps: no member takes 5 or 11 to 16, and Max ends up as 27.
/// </summary>
public enum MissionType : int
{
	None,
	Normal,
	Challenge,
	Legend,
	Equipment,
	Hero = 6,
	Explorer,
	Week,
	Unity,
	Arena,
	InfiniteTower = 17,
	AllClear,
	Restaurant,
	SoulSpring,
	GoldMine,
	BuyStamina,
	FriendPoint,
	DailyMission_1,
	DailyMission_2,
	DailyMission_3,
	Max
}
