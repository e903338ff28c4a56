/*
 * Reads and writes the SDK configuration held by NMUnityController. Every getter and setter first
 * checks NMUnity.Instance.Controller. While it is null, getters return a default (null, false, 0
 * or NMLanguage.None) and setters do nothing, so values set before the controller exists are
 * dropped, not queued. Once it exists, each call goes straight to the matching controller method
 * with nothing cached here, so a getter reports the controller's value at the time of the call.
 */
using UnityEngine;

public class NMConfiguration
{
	public NMConfiguration()
	{
	}

	public static string GetSDKVersion()
	{
		// A null return means the controller is not ready yet, not that there is no SDK version.
		if(NMUnity.Instance.Controller == null)
		{
			return null;
		}

		return NMUnityController.nm_configuration_getSDKVersion();
	}

	public static string GetUnityPluginVersion()
	{
		if(NMUnity.Instance.Controller == null)
		{
			return null;
		}

		// Unlike the other getters, this value comes from NMUnity.Version rather than the
		// controller, yet it is still withheld until the controller exists.
		return NMUnity.Version;;
	}

	public static string GetGameCode()
	{
		if(NMUnity.Instance.Controller == null)
		{
			return null;
		}
		
		return NMUnityController.nm_configuration_getGameCode();
	}
	
	public static void SetGameCode(string gameCode)
	{
		if(NMUnity.Instance.Controller == null)
		{
			return;
		}
		
		// gameCode is not checked here; null or empty values are passed on as given.
		NMUnityController.nm_configuration_setGameCode(gameCode);
	}

	public static string GetZone()
	{
		if(NMUnity.Instance.Controller == null)
		{
			return null;
		}
		return NMUnityController.nm_configuration_getZone();
	}

	public static void SetZone(string zone)
	{
		if(NMUnity.Instance.Controller == null)
		{
			return;
		}

		NMUnityController.nm_configuration_setZone(zone);
	}
	

	public static string GetMarket()
	{
		if(NMUnity.Instance.Controller == null)
		{
			return null;
		}
		return NMUnityController.nm_configuration_getMarket();
	}

	public static void SetMarket(string market)
	{
		if(NMUnity.Instance.Controller == null)
		{
			return;
		}
		NMUnityController.nm_configuration_setMarket(market);
	}
	

	public static bool GetUseLog()
	{
		if(NMUnity.Instance.Controller == null)
		{
			// False is also what a missing controller yields, so a false here does not prove that
			// logging is off.
			return false;
		}

		return NMUnityController.nm_configuration_getUseLog();
	}

	public static void SetUseLog(bool use)
	{
		if(NMUnity.Instance.Controller == null)
		{
			return;
		}		

		NMUnityController.nm_configuration_setUseLog(use);
	}

	public static int GetHttpTimeOutSec()
	{
		if(NMUnity.Instance.Controller == null)
		{
			// A 0 from this getter can mean a timeout of 0 seconds or a missing controller, and
			// callers cannot tell the two apart.
			return 0;
		}
		
		return NMUnityController.nm_configuration_getHttpTimeOutSec();
	}

	public static void SetHttpTimeOutSec(int sec)
	{
		if(NMUnity.Instance.Controller == null)
		{
			return;
		}
		
		NMUnityController.nm_configuration_setHttpTimeOutSec(sec);	
	}
	
	public static int GetMaxGameLogDataCount()
	{
		if(NMUnity.Instance.Controller == null)
		{
			return 0;
		}
		
		return NMUnityController.nm_configuration_getMaxGameLogDataCount();
	}
	
	public static void SetMaxGameLogDataCount(int count)
	{
		if(NMUnity.Instance.Controller == null)
		{
			return;
		}
		
		NMUnityController.nm_configuration_setMaxGameLogDataCount(count);	
	}
	
	public static int GetSendGameLogDataIntervalMin()
	{
		if(NMUnity.Instance.Controller == null)
		{
			return 0;
		}
		
		return NMUnityController.nm_configuration_getSendGameLogDataIntervalMin();
	}
	
	public static void SetSendGameLogDataIntervalMin(int min)
	{
		if(NMUnity.Instance.Controller == null)
		{
			return;
		}
		
		NMUnityController.nm_configuration_setSendGameLogDataIntervalMin(min);	
	}
	
	/// <summary>
	/// Passing false to ObsoleteAttribute makes each use of this method a compiler warning rather
	/// than an error, so existing callers still build.
	/// </summary>
	[System.ObsoleteAttribute("No longer use.", false)]
	public static bool IsGlobalGame()
	{
		if(NMUnity.Instance.Controller == null)
		{
			return false;
		}
		
		return NMUnityController.nm_configuration_isGlobalGame();
	}

	[System.ObsoleteAttribute("No longer use.", false)]
	public static void SetGlobalGame(bool isGlobalGame)
	{
		if(NMUnity.Instance.Controller == null)
		{
			return;
		}
		
		NMUnityController.nm_configuration_setGlobalGame(isGlobalGame);
	}
	
	public static bool GetUseHeartBeat()
	{
		if(NMUnity.Instance.Controller == null)
		{
			return false;
		}		
		
		return NMUnityController.nm_configuration_getUseHeartBeat();		
	}
	
	public static void SetUseHeartBeat(bool use)
	{
		if(NMUnity.Instance.Controller == null)
		{
			return;
		}		
		
		NMUnityController.nm_configuration_setUseHeartBeat(use);
	}

	public static bool GetUseFacebookLoginViewInApp()
	{
		if(NMUnity.Instance.Controller == null)
		{
			return false;
		}
		
		return NMUnityController.nm_configuration_getUseFacebookLoginViewInApp();
	}
	
	public static void SetUseFacebookLoginViewInApp(bool use)
	{
		if(NMUnity.Instance.Controller == null)
		{
			return;
		}
		
		NMUnityController.nm_configuration_setUseFacebookLoginViewInApp(use);
	}

	public static string GetRegionMode()
	{
		if(NMUnity.Instance.Controller == null)
		{
			return null;
		}
		
		// Region mode is a free string passed through unchanged; no set of allowed values is
		// enforced on this side.
		return NMUnityController.nm_configuration_getRegionMode();
	}
	
	public static void SetRegionMode(string regionMode)
	{
		if(NMUnity.Instance.Controller == null)
		{
			return;
		}
		
		NMUnityController.nm_configuration_setRegionMode(regionMode);
	}
	
	public static NMLanguage GetLanguage()
	{
		if(NMUnity.Instance.Controller == null)
		{
			return NMLanguage.None;
		}
		
		// The controller returns the language as an int, which is cast to NMLanguage without a
		// range check; an int with no named member still casts without error.
		return (NMLanguage)NMUnityController.nm_configuration_getLanguage();
	}
	
	public static void SetLanguage(NMLanguage language)
	{
		if(NMUnity.Instance.Controller == null)
		{
			return;
		}
		
		// The enum reaches the controller as its integer value, so both sides must agree on the
		// numbering of NMLanguage.
		NMUnityController.nm_configuration_setLanguage((int)language);
	}
	
	public static string GetCustomLanguage()
	{
		if(NMUnity.Instance.Controller == null)
		{
			return null;
		}
		
		return NMUnityController.nm_configuration_getCustomLanguage();
	}
	
	public static void SetCustomLanguage(string customLanguage)
	{
		if(NMUnity.Instance.Controller == null)
		{
			return;
		}
		
		NMUnityController.nm_configuration_setCustomLanguage(customLanguage);
	}
	
	public static bool GetUsePush()
	{
		if(NMUnity.Instance.Controller == null)
		{
			return false;
		}
		
		return NMUnityController.nm_configuration_getUsePush();
	}
	
	public static void SetUsePush(bool use)
	{
		if(NMUnity.Instance.Controller == null)
		{
			return;
		}
		
		NMUnityController.nm_configuration_setUsePush(use);
		
	}

	public static bool GetUseFixedPlayerID()
	{
		if(NMUnity.Instance.Controller == null)
		{
			return false;
		}
		
		return NMUnityController.nm_configuration_getUseFixedPlayerID();
		
	}

	public static void SetUseFixedPlayerID(bool use)
	{
		if(NMUnity.Instance.Controller == null)
		{
			return;
		}
		
		NMUnityController.nm_configuration_setUseFixedPlayerID(use);
		
	}
}
