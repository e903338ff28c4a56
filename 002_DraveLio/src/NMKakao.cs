/*
 * Wraps Kakao calls on a native bridge. Each asynchronous method logs its arguments, takes a fresh
 * handler number from NMUnityController, stores the callback under that number in sHandlerMap only
 * when one is given, and then passes the number to the matching native function, so the number
 * ties the native request to the stored delegate. The image variants first encode the Texture2D to
 * PNG and write it to a fixed file under the persistent data path, so the native side receives a
 * path rather than pixels. GetExecuteURL is the only synchronous call and returns the native
 * string directly.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using LitJson;


public class NMKakao
{
	public delegate void RequestMyProfileDelegate (NMResult result, NMKakaoProfile kakaoProfile);

	public static void RequestMyProfile (RequestMyProfileDelegate callback)
	{
		
		NMLog.Log ("[NMKakao] RequestMyProfile");
		int handlerNum = NMUnityController.getHandlerNum ();
		// A null callback registers nothing, yet the native call below is still made with the
		// handler number.
		if (callback != null)
			NMUnityController.sHandlerMap.Add (handlerNum, callback);
		NMUnityController.nm_kakao_requestMyProfile (handlerNum);
	}

	public delegate void RequestFriendsDelegate (NMResult result, List<NMKakaoProfile> appFriendProfileList, List<NMKakaoProfile> nonAppFriendProfileList);

	public static void RequestFriends (RequestFriendsDelegate callback)
	{
		NMLog.Log ("[NMKakao] RequestFriends");
		int handlerNum = NMUnityController.getHandlerNum ();
		if (callback != null)
			NMUnityController.sHandlerMap.Add (handlerNum, callback);
		NMUnityController.nm_kakao_requestFriends (handlerNum);
	}

	#region Message
    
	public delegate void SendMessageDelegate (NMResult result);

	public static void SendMessage (NMKakaoProfile kakaoProfile, string templateID, string executeURL, Dictionary<string, string> tagDic, SendMessageDelegate callback)
	{
		// Reading kakaoProfile.KakaoID here means a null profile throws before any handler is
		// registered or any native call is made. The tag dictionary appears in the log only
		// through its ToString, while the native side receives it as JSON.
		NMLog.Log ("[NMKakao] SendMessage" +
			" kakaoID:" + kakaoProfile.KakaoID +
			", templateID:" + templateID +
			", executeURL:" + executeURL +
			", tagDic:" + tagDic);
		int handlerNum = NMUnityController.getHandlerNum ();
		if (callback != null)
			NMUnityController.sHandlerMap.Add (handlerNum, callback);
		NMUnityController.nm_kakao_sendMessage (kakaoProfile.KakaoID, templateID, executeURL, JsonMapper.ToJson (tagDic), handlerNum);
	}
    
	public static void SendMessage (NMKakaoProfile kakaoProfile, string templateID, Texture2D texture, string executeURL, Dictionary<string, string> tagDic, SendMessageDelegate callback)
	{
		NMLog.Log ("[NMKakao] SendMessage" +
			" kakaoID:" + kakaoProfile.KakaoID +
			", templateID:" + templateID +
			", executeURL:" + executeURL +
			", tagDic:" + tagDic);
		int handlerNum = NMUnityController.getHandlerNum ();
		if (callback != null)
			NMUnityController.sHandlerMap.Add (handlerNum, callback);

		byte[] bytes = texture.EncodeToPNG ();
		String path = null;
		// This method and PostStory both write to the same PostStory.png, so each call overwrites
		// the image left by the previous one.
		path = Application.persistentDataPath + "/PostStory.png";
		System.IO.File.WriteAllBytes (path, bytes);
		NMLog.Log ("Image Path : " + path);

		NMUnityController.nm_kakao_sendMessageWithBitmap (kakaoProfile.KakaoID, templateID, path, executeURL, JsonMapper.ToJson (tagDic), handlerNum);
	}
    
	#endregion

	#region Story
    
	public delegate void PostStoryDelegate (NMResult result);

	public static void PostStory (Texture2D texture, string message, string executeURL, PostStoryDelegate callback)
	{
		NMLog.Log ("[NMKakao] PostStory" +
			" message:" + message +
			", executeURL:" + executeURL);
		int handlerNum = NMUnityController.getHandlerNum ();
		if (callback != null)
			NMUnityController.sHandlerMap.Add (handlerNum, callback);
        
		byte[] bytes = texture.EncodeToPNG ();
		String path = null;
		path = Application.persistentDataPath + "/PostStory.png";
		System.IO.File.WriteAllBytes (path, bytes);
		NMUnityController.nm_kakao_postStory (path, message, executeURL, handlerNum);
	}
	#endregion

	#region Unregister
	public delegate void UnregisterDelegate (NMResult result);

	public static void Unregister (UnregisterDelegate callback)
	{
		NMLog.Log ("[NMKakao] Unregister");
		int handlerNum = NMUnityController.getHandlerNum ();
		if (callback != null)
			NMUnityController.sHandlerMap.Add (handlerNum, callback);
		
		NMUnityController.nm_kakao_unregister (handlerNum);
	}
	#endregion

	public static String GetExecuteURL ()
	{
		NMLog.Log ("[NMKakao] GetExecuteURL");
		return NMUnityController.nm_kakao_getExecuteURL ();
	}

}
