/// <summary>
/// Defensive team kinds: PVP 0, Arena 1, Guild 2, with TotalCount 3.
/// </summary>
public enum GameTeamDBType : int
{
	PVP_Defensive,
	Arena_Defensive,
	Guild_Defensive,
	TotalCount
}
