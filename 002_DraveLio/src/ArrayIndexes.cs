/*
 * Wraps an integer array in a class marked serializable.
 */
using System;

[Serializable]
public class ArrayIndexes
{
	public int[] indexes;
}
