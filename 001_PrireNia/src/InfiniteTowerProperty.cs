/// <summary>
/// Tower properties None 0, Light 1 through Destructive 5, and Max 6.
/// </summary>
public enum InfiniteTowerProperty : int
{
	None = 0,
	Light,
	Dark,
	Natural,
	Creative,
	Destructive,
	Max
}
