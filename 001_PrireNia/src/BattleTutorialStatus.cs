/// <summary>
/// Battle tutorial states: None 0, Complete 1, Skip 2, with TotalCount 3 as the count.
/// </summary>
public enum BattleTutorialStatus : int
{
	None,
	Complete,
	Skip,
	TotalCount
}
