/// <summary>
/// Stage difficulty levels: None is -1, Easy through Inferno are 0 to 5, and TotalCount is 6.
/// </summary>
public enum BattleStageLevel : int
{
	None = -1,
	Easy,
	Normal,
	Hard,
	Nightmare,
	Hell,
	Inferno,
	TotalCount
}
