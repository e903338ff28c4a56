/*
 * One guide board post: board index, reference and page index, author identity and level, text,
 * good count and best flag.
 */
using System;

public struct GuideBoardData
{
	public long boardIndex;

	public int referenceIndex;

	public int pageIndex;

	public Guid userUUID;

	public string userName;

	public int userLevel;

	public string boardText;

	public int goodCount;

	public bool best;
}
