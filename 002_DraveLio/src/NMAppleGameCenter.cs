/*
 * Starts Apple Game Center profile and friend requests. Each call takes a new handler number from
 * NMUnityController and stores a non-null callback under it in sHandlerMap. It then passes the
 * number to the controller call, so the later reply reaches that callback.
 */
using UnityEngine;
using System.Collections.Generic;

public class NMAppleGameCenter
{
	public delegate void RequestMyProfileDelegate(NMResult result, NMAppleGameCenterProfile appleGameCenterProfile);
	public delegate void RequestFriendsDelegate(NMResult result, List<NMAppleGameCenterProfile> appFriendProfileList, List<NMAppleGameCenterProfile> nonAppFriendProfileList);

	public NMAppleGameCenter()
	{
	}

	public static void RequestMyProfile(RequestMyProfileDelegate callback)
	{
		NMLog.Log("[NMAppleGameCenter] RequestMyProfile");
		int handlerNum = NMUnityController.getHandlerNum();
		
		// A null callback is not stored, but the request is still sent with its handler number.
		if(callback != null)
			NMUnityController.sHandlerMap.Add(handlerNum, callback);

		NMUnityController.nm_appleGameCenter_requestMyProfile(handlerNum);
	}

	public static void RequestFriends(RequestFriendsDelegate callback)
	{
		NMLog.Log("[NMAppleGameCenter] RequestFriends");
		int handlerNum = NMUnityController.getHandlerNum();
		
		if(callback != null)
			NMUnityController.sHandlerMap.Add(handlerNum, callback);
		
		NMUnityController.nm_appleGameCenter_requestFriends(handlerNum);
	}
}
