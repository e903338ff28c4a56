/// <summary>
/// Base item kinds: None 0, material 1, Food 2.
/// </summary>
public enum ItemBaseType : int
{
	None,
	material,
	Food
}
