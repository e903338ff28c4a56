/// <summary>
/// Unit tags: player-side units are tagged "Guardian", enemies "Monster".
/// </summary>
public static class UnitData
{
	public const string TAG_GUARDIAN = "Guardian";
	public const string TAG_MONSTER = "Monster";
}
