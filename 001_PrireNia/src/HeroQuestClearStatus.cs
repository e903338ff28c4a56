/// <summary>
/// Hero quest progress: None 0, Complete 1, Reward 2, with TotalCount 3.
/// </summary>
public enum HeroQuestClearStatus : int
{
	None,
	Complete,
	Reward,
	TotalCount
}
