/*
 * Mercenary unit snapshot: identity, rating, promotion, experience, vitality, attack, both
 * defences and combat power, two inherited evolution IDs, three active skill levels, a count and
 * last use time.
 */
using System;

public struct MercenaryInfo
{
	public Guid uuid;

	public int index;

	public RatingLevel rating;

	public PromotionLevel promoation;

	public int exp;

	public int vitality;

	public int attack;

	public int physicalDefence;

	public int magicDefence;

	public int combatPower;

	public short inheritedSoulEvoIutionID_1;

	public short inheritedSoulEvoIutionID_2;

	public short activeSkillLevel1;

	public short activeSkillLevel2;

	public short activeSkillLevel3;

	public short count;

	public DateTime lastUseTime;
}
