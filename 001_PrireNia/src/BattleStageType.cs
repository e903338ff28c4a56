/// <summary>
/// Stage categories numbered from None at 0 to InfiniteTower at 7, so TotalCount equals 8.
/// </summary>
public enum BattleStageType : int
{
	None,
	Story,
	Explorer,
	Week,
	Boss,
	Hero,
	Unity,
	InfiniteTower,
	TotalCount
}
