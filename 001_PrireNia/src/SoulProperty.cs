/// <summary>
/// Goes on the wire as value-1, so the first real property is 1; the older colour names are aliases.
/// </summary>
public enum SoulProperty
{
	NOT_USE_ENUM,
	LIGHT,
	DARK,
	NATURE,
	CREATION,
	DESTRUCTION,
	SOULLIST,
	MAX,
	WHITE = LIGHT,
	GREEN = NATURE,
	BLUE = CREATION,
	RED = DESTRUCTION,
	FREE = SOULLIST,
}
