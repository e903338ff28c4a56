/// <summary>
/// Pairs a decoration item index with its remaining time to completion.
/// </summary>
public struct DecorationInfo
{
	public int ItemIndex;

	public int remainTimeToComplete;
}
