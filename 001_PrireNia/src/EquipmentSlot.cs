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
}
