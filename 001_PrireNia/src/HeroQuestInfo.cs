/// <summary>
/// Hero quest state: index, two condition values, and accept and cleared flags.
/// </summary>
public struct HeroQuestInfo
{
	public int questIndex;

	public int conditionValue1;

	public int conditionValue2;

	public bool isAccept;

	public bool isCleared;
}
