/*
 * Push notification calls over the native bridge. The remote operations are asynchronous: each
 * takes a handler number, stores a non-null callback under it in sHandlerMap and passes the number
 * to the native function, with list arguments sent as JSON text. The local-notification methods
 * are synchronous and return the native result directly. Overloads that take notificationID call
 * separate native functions rather than passing a default value.
 */
using System.Collections.Generic;
using System;
using LitJson;


public class NMPush
{
	public delegate void SendPushNotificationDelegate (NMResult result);

	public static void SendPushNotification (String message, List<String> playerIDList, SendPushNotificationDelegate callback)
	{
		NMLog.Log ("[NMPush] SendPushNotification message:" + message);
		int handlerNum = NMUnityController.getHandlerNum ();
		if (callback != null)
			NMUnityController.sHandlerMap.Add (handlerNum, callback);
		// playerIDList is serialized by LitJson, so the native side receives a JSON array string,
		// for example ["a","b"] for a two-item list.
		NMUnityController.nm_push_sendPushNotification (message, JsonMapper.ToJson (playerIDList), handlerNum);
	}

	public static void SendPushNotification (String message, int notificationID, List<String> playerIDList, SendPushNotificationDelegate callback)
	{
		NMLog.Log ("[NMPush] SendPushNotification message:" + message + " , notificationID : " + notificationID);
		int handlerNum = NMUnityController.getHandlerNum ();
		if (callback != null)
			NMUnityController.sHandlerMap.Add (handlerNum, callback);
		NMUnityController.nm_push_sendPushNotificationWithNotificationID (message, notificationID, JsonMapper.ToJson (playerIDList), handlerNum);
	}

	public delegate void GetUsePushNotificationDelegate (NMResult result, bool use);

	public static void GetUsePushNotification (GetUsePushNotificationDelegate callback)
	{
		NMLog.Log ("[NMPush] GetUsePushNotification");
		int handlerNum = NMUnityController.getHandlerNum ();
		if (callback != null)
			NMUnityController.sHandlerMap.Add (handlerNum, callback);
		NMUnityController.nm_push_getUsePushNotification (handlerNum);
	}

	public delegate void GetUsePushNotificationListDelegate (NMResult result, List<NMUsePush> usePushList);

	public static void GetUsePushNotificationList (GetUsePushNotificationListDelegate callback)
	{
		NMLog.Log ("[NMPush] GetUsePushNotificationList");
		int handlerNum = NMUnityController.getHandlerNum ();
		if (callback != null)
			NMUnityController.sHandlerMap.Add (handlerNum, callback);
		NMUnityController.nm_push_getUsePushNotificationList (handlerNum);
	}

	public delegate void SetUsePushNotificationDelegate (NMResult result);

	public static void SetUsePushNotification (bool use, SetUsePushNotificationDelegate callback)
	{
		// The flag is logged as lowercase true or false rather than with bool's capitalized
		// ToString.
		NMLog.Log ("[NMPush] SetUsePushNotification use:" + (use ? "true" : "false"));
		int handlerNum = NMUnityController.getHandlerNum ();
		if (callback != null)
			NMUnityController.sHandlerMap.Add (handlerNum, callback);
		NMUnityController.nm_push_setUsePushNotification (use, handlerNum);
	}

	public static void SetUsePushNotification (bool use, int notificationID, SetUsePushNotificationDelegate callback)
	{
		NMLog.Log ("[NMPush] SetUsePushNotification use:" + (use ? "true" : "false") + " , notificationID : " + notificationID);
		int handlerNum = NMUnityController.getHandlerNum ();
		if (callback != null)
			NMUnityController.sHandlerMap.Add (handlerNum, callback);
		NMUnityController.nm_push_setUsePushNotificationWithNotificationID (use, notificationID, handlerNum);
	}

	public static int SetLocalNotification (int sec, String message, int notificationID, String soundFileName, Dictionary<String, System.Object> extras)
	{
		NMLog.Log ("[NMPush] SetLocalNotification");
		// extras is sent as a JSON object string, and the int returned by the native function is
		// handed back to the caller unchanged. No handler number or callback is involved.
		return NMUnityController.nm_push_setLocalNotification (sec, message, notificationID, soundFileName, JsonMapper.ToJson (extras));
	}

 	/// <summary>
 	/// Marked obsolete without a message, so callers are warned at build time. It calls the same
 	/// native cancel function as CancelLocalNotification and returns the same result.
 	/// </summary>
 	[Obsolete]
	public static bool CancleLocalNotification (int localPushID)
	{
		NMLog.Log ("[NMPush] CancleLocalNotification");
		return NMUnityController.nm_push_cancelLocalNotification (localPushID);		
	}

	/// <summary>
	/// This is the correctly spelled variant, and it behaves the same as the obsolete one above.
	/// </summary>
	public static bool CancelLocalNotification (int localPushID)
	{
		NMLog.Log ("[NMPush] CancelLocalNotification");
		return NMUnityController.nm_push_cancelLocalNotification (localPushID);		
	}
}
