/// <summary>
/// All comes after TotalCount, so loops bounded by TotalCount never reach it.
/// </summary>
public enum EquipmentSlot : int
{
	Weapon,
	Secondary,
	Helmet,
	Armor,
	Boots,
	Accessory,
	TotalCount,
	All,
	None,
	// the names the equipment table's part column reads as (Util.GetEnumType upper-cases it)
	WEAPON = Weapon,
	SUBWEAPON = Secondary,
	HELMET = Helmet,
	ARMOR = Armor,
	BOOTS = Boots,
	ACCESSORY = Accessory,
}
