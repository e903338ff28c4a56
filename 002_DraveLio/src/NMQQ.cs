/*
 * QQ profile and friend requests, using the same pattern: a fresh handler number, the callback
 * stored under it when not null, and the number passed to the native call. RequestFriendsDelegate
 * receives app-using friends and non-app friends as two separate lists.
 */
using System.Collections.Generic;
using LitJson;


public class NMQQ
{
	public delegate void RequestMyProfileDelegate (NMResult result, NMQQProfile qqProfile);

	public static void RequestMyProfile (RequestMyProfileDelegate callback)
	{
		NMLog.Log ("[NMQQ] RequestMyProfile");
		int handlerNum = NMUnityController.getHandlerNum ();
		if (callback != null)
			NMUnityController.sHandlerMap.Add (handlerNum, callback);
		NMUnityController.nm_qq_requestMyProfile (handlerNum);
	}
    
	public delegate void RequestFriendsDelegate (NMResult result, List<NMQQProfile> appFriendProfileList, List<NMQQProfile> nonAppFriendProfileList);

	public static void RequestFriends (RequestFriendsDelegate callback)
	{
		NMLog.Log ("[NMQQ] RequestFriends");
		int handlerNum = NMUnityController.getHandlerNum ();
		if (callback != null)
			NMUnityController.sHandlerMap.Add (handlerNum, callback);
		NMUnityController.nm_qq_requestFriends (handlerNum);
	}
}
