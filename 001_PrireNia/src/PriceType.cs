/// <summary>
/// Currency a shop product is paid in; the other spellings are aliases.
/// </summary>
public enum PriceType
{
	Gold,
	Jewel,
	Ruby,
	Topaz,
	Friendship,
	GOLD = Gold,
	JEWEL = Jewel,
	RUBY = Ruby,
	TOPAZ = Topaz,
	FRIENDSHIP = Friendship,
	PRICE_GOLD = Gold,
	PRICE_JEWEL = Jewel,
	PRICE_RUBY = Ruby,
	PRICE_TOPAZ = Topaz,
	PRICE_TYPE_GOLD = Gold,
	PRICE_TYPE_JEWEL = Jewel,
}
