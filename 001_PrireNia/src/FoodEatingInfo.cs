/// <summary>
/// Pairs a food item ID with an eating count.
/// </summary>
public struct FoodEatingInfo
{
	public int foodItemID;

	public int eatingCount;
}
