/// <summary>
/// Kind of soul combination.
/// </summary>
public enum SoulCombineType
{
	First,
}
