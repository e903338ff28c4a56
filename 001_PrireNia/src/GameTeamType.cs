/// <summary>
/// Team kinds for each content mode numbered 0 through 19; TotalCount is 20, and the three members
/// declared after it take 21, 22 and 23.
/// </summary>
public enum GameTeamType : int
{
	Story1,
	Story2,
	Story3,
	SoulQuest,
	Week,
	Boss,
	UnityStone1,
	UnityStone2,
	UnityStone3,
	InfinityTower1,
	InfinityTower2,
	InfinityTower3,
	InfinityTower4,
	InfinityTower5,
	PVP_Offensive,
	PVP_Defensive,
	Arena_Offensive,
	Arena_Defensive,
	Guild_Offensive,
	Guild_Defensive,
	TotalCount,
	PVP_Revenge_End,
	Arena_Defensive_End,
	Guild_War_Defensive_End,
}
