/*
 * An owned item: Guid, reference index, ItemType and count.
 */
using System;

public struct GameItemInfo
{
	public Guid uuid;

	public int referenceIndex;

	public ItemType itemType;

	public int itemCount;
}
