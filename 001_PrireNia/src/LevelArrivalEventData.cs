/// <summary>
/// An expansion event type paired with an int accept value.
/// </summary>
public struct LevelArrivalEventData
{
	public ExpansionEventType eventType;

	public int accept;
}
