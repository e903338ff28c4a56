/*
 * A unit record: Guid, reference index, experience and its limit, rating, promotion, two passive
 * skills, an array of active skill levels, attack, defense, life and a safe-lock flag.
 */
using System;

public struct GameTowerInfo
{
	public Guid uuid;

	public int referenceIndex;

	public int unitExp;

	public int unitExpLimit;

	public RatingLevel unitRating;

	public PromotionLevel unitPromotion;

	public short passiveSkill_2;

	public short passiveSkill_3;

	public short[] activeSkillLevel;

	public short attackValue;

	public short defenseValue;

	/// <summary>
	/// Life is an int while attack and defense are shorts, so only life can exceed 32767.
	/// </summary>
	public int lifeValue;

	public bool isSafeLocked;
}
