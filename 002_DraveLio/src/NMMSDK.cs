/*
 * Three synchronous pass-throughs: each logs its name, calls the matching native function and
 * returns its string unchanged, with GetPf forwarding gameCustomInfo as given.
 */
using System;


public class NMMSDK
{
	public static String GetPayToken ()
	{
		NMLog.Log ("[NMMSDK] GetPayToken");
		return NMUnityController.nm_msdk_getPayToken ();
	}

	public static String GetPfKey ()
	{
		NMLog.Log ("[NMMSDK] GetPfKey");
		return NMUnityController.nm_msdk_getPfKey ();
	}

	public static String GetPf (String gameCustomInfo)
	{
		NMLog.Log ("[NMMSDK] GetPf");
		return NMUnityController.nm_msdk_getPf (gameCustomInfo);
	}
}
