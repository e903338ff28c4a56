/*
 * An expansion event with a title, description, start time, current progress value and a list of
 * reward items; a default instance holds a null list.
 */
using System;
using System.Collections.Generic;

public struct CommonExpansionEventData
{
	public ExpansionEventType eventType;

	public short seq;

	public string title;

	public string desc;

	public DateTime beginTime;

	public int currentValue;

	public List<EventItemInfo> itemList;
}
