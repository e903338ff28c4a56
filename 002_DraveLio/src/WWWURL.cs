/*
 * Builds time-based URL suffixes so that repeated requests never share a URL.
 */
using System;
using UnityEngine;

public class WWWURL
{

    public static string GetURLHasTimestamp(string url)
    {
        return url + Timestamp;
    }


    /// <value>The timestamp.</value>
    public static string Timestamp
    {
        get
        {
			return "?t="+DateTime.Now.Ticks;
        }
    }
}
