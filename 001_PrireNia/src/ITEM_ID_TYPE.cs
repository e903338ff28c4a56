/// <summary>
/// Item IDs grouped by range: currencies and points from 1 to 70, hammers 101 to 103, ancient
/// relics 301 to 309 and foods 500 to 505; every value is explicit, so reordering members leaves
/// the numbers unchanged.
/// </summary>
public enum ITEM_ID_TYPE : int
{
	gold = 1,
	gem = 10,
	stamina = 20,
	stamina_key = 21,
	stamina_sword = 22,
	ruby = 30,
	ticket = 40,
	arcanestone = 50,
	topaz = 60,
	friendship_point = 70,
	hammer1 = 101,
	hammer2 = 102,
	hammer3 = 103,
	AncientRelics_1 = 301,
	AncientRelics_2 = 302,
	AncientRelics_3 = 303,
	AncientRelics_4 = 304,
	AncientRelics_5 = 305,
	AncientRelics_6 = 306,
	AncientRelics_7 = 307,
	AncientRelics_8 = 308,
	AncientRelics_9 = 309,
	food1 = 500,
	food2 = 501,
	food3 = 502,
	food4 = 503,
	food5 = 504,
	food6 = 505
}
