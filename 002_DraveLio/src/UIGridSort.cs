/*
 * Comparison callbacks that order Transforms by name, either in reverse or by the number inside
 * the name.
 */
using UnityEngine;
using System.Text.RegularExpressions;

public static class UIGridSort
{
	private const string StringRegex = @"(\D)+";
	private const string IntegerRegex = @"(\d)+";

	public static int SortByRevertName(Transform a, Transform b)
	{
		return string.Compare(b.name, a.name);
	}

	public static int SortByNumberingName(Transform a, Transform b)
	{
		int compareResult = string.Compare(a.name, b.name);
		if (compareResult == 0)
		{
			return compareResult;
		}
		
		Match ma = Regex.Match(a.name, StringRegex);
		Match mb = Regex.Match(b.name, StringRegex);
		// If the first non-digit runs differ, plain name comparison decides.
		if (ma.Success && mb.Success && !ma.Value.Equals(mb.Value))
		{
			return compareResult;
		}
		
		// Otherwise the first digit runs are compared as integers, so with item2 and item10, 2 <
		// 10 puts item2 first.
		ma = Regex.Match(a.name, IntegerRegex);
		mb = Regex.Match(b.name, IntegerRegex);
		if (ma.Success && mb.Success)
		{
			int numberOfA = int.Parse(ma.Groups[0].Value);
			return numberOfA.CompareTo(int.Parse(mb.Groups[0].Value));
		}
		return compareResult;
	}

	public static int SortByRevertNumberingName(Transform a, Transform b)
	{
		return SortByNumberingName(b, a);
	}
}
