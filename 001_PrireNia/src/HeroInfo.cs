/*
 * A hero's index, highest soul promotion and a bool status list per slot.
 */
using System.Collections.Generic;

public struct HeroInfo
{
	public int heroRepIndex;

	public PromotionLevel highestSoulPromotion;

	public List<bool> slotStatusList;
}
