/// <summary>
/// One event reward entry: item reference index, item count and an accept flag.
/// </summary>
public struct EventItemInfo
{
	public int referenceIndex;

	public int itemCount;

	public bool accept;
}
