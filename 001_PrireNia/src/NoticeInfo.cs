/*
 * A notice with priority, sequence, begin and end times, title, description and URL.
 */
using System;

public struct NoticeInfo
{
	public int priority;

	public int seq;

	public DateTime beginTime;

	public DateTime endTime;

	public string title;

	public string desc;

	public string url;
}
