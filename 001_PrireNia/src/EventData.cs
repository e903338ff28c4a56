/*
 * A game event or package record: language, type, title, begin, end and last purchase times, image
 * URL and description, reward item list, product ID, attribute, probability, index, current and
 * limit counts, parent index and display order; the item list is shared between copies of the
 * struct and null in a default instance.
 */
using System;
using System.Collections.Generic;

public struct EventData
{
	public short languageType;

	public GameEventType type;

	public string title;

	public DateTime beginTime;

	public DateTime endTime;

	public DateTime lastPurchasedTime;

	public string imgUrl;

	public string desc;

	public List<GameItemInfo> itemList;

	public string event_productID;

	public string event_attr;

	public int event_probability;

	public int event_idx;

	public int current;

	public int limitCount;

	public int parentEvent_idx;

	public int zOrder;
}
