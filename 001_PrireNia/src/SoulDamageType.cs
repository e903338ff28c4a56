/// <summary>
/// Kind of damage a soul deals.
/// </summary>
public enum SoulDamageType
{
	None,
}
