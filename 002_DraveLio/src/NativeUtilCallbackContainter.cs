/*
 * Hands out increasing integer ids, starting at 0, alongside a shared static table keyed by such
 * ids.
 */
using UnityEngine;
using System.Collections.Generic;
public class NativeUtilCallbackContainter
{
    static int callbackId = 0;
    public static int GetCallbackId()
    {
        return callbackId++;
    }
    public static Dictionary<int, object> callbackDictionary = new Dictionary<int, object>();
}
