// Stand-in for LinqTools (an AOT-safe LINQ replacement): LinqTools.Enumerable forwards the extension methods the game uses to System.Linq.
using System;
using System.Collections;
using System.Collections.Generic;
using Linq = System.Linq.Enumerable;

namespace LinqTools
{
	public static class Enumerable
	{
		public static List<T> ToList<T>(this IEnumerable<T> source) { return Linq.ToList(source); }
		public static T[] ToArray<T>(this IEnumerable<T> source) { return Linq.ToArray(source); }
		public static int Count<T>(this IEnumerable<T> source) { return Linq.Count(source); }
		public static T Last<T>(this IEnumerable<T> source) { return Linq.Last(source); }
		public static IEnumerable<T> Where<T>(this IEnumerable<T> source, Func<T, bool> predicate) { return Linq.Where(source, predicate); }
		public static IEnumerable<TResult> Select<T, TResult>(this IEnumerable<T> source, Func<T, TResult> selector) { return Linq.Select(source, selector); }
		public static IEnumerable<TResult> Cast<TResult>(this IEnumerable source) { return Linq.Cast<TResult>(source); }
	}
}
