using System;

/// <summary>
/// A soul the player owns: activeSkillLevel has 3 entries, equipmentList 6.
/// </summary>
public struct GameUnitInfo
{
	public Guid uuid;

	public int referenceIndex;

	public int unitExp;

	public RatingLevel unitRating;

	public PromotionLevel unitPromotion;

	public short inheritedSoulEvoIutionID_1;

	public short inheritedSoulEvoIutionID_2;

	public int lockFlag;

	public short[] activeSkillLevel;

	public EquipmentInfo[] equipmentList;

	// As CardData.PromotionID: the base id (last digit 0) plus the promotion.
	public int PromotionID { get { return referenceIndex + (int)unitPromotion; } }
}
