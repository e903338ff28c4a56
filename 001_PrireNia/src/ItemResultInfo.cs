/*
 * One reward or result item: Guid, item ID, type, content and count, gamble content, equipment
 * default option with added passive and option arrays, rating, unit experience and a lock flag.
 */
using System;

public struct ItemResultInfo
{
	public Guid uuid;

	public Int32 itemId;

	public ItemType type;

	public Int32 content;

	public Int32 itemCount;

	public Int32 gambleResContent;

	public Int16 defaultEquipmentOption;

	public Int16[] addEquipmentPassiveSKillID;

	public Int16[] addEquipmentOption;

	public RatingLevel ratingLevel;

	public Int32 unitExp;

	public Boolean isLock;
}
