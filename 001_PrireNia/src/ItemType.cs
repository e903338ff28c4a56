/// <summary>
/// The order fixes the integer values sent over the wire, so append new kinds only at the end.
/// </summary>
public enum ItemType
{
	None,
	Gold,
	Jewel,
	PlayPoint,
	Ruby,
	ClearTicket,
	ArcaneStone,
	SoulPiece,
	Gamble_Soul,
	Gamble_Equipment,
	Soul,
	Equipment,
	Tower,
	Topaz,
	Item,
	guildmoney,
	Stamina_Key,
	Stamina_Sword,
	Friend,
	Decorate
}
