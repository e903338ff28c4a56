/*
 * Starts Google+ profile and friend requests. Each call takes a new handler number and stores a
 * non-null callback under it in sHandlerMap. It passes the number to the controller call so the
 * reply reaches that callback.
 */
using UnityEngine;
using System.Collections.Generic;

public class NMGooglePlus {
	
	public delegate void RequestMyProfileDelegate(NMResult result, NMGooglePlusProfile googlePlusProfile);
	/// <summary>
	/// The friend reply arrives as two lists, app friends and non-app friends.
	/// </summary>
	public delegate void RequestFriendsDelegate(NMResult result, List<NMGooglePlusProfile> appFriendProfileList, List<NMGooglePlusProfile> nonAppFriendProfileList);

	public NMGooglePlus()
	{
	}

	public static void RequestMyProfile(RequestMyProfileDelegate callback)
	{
		NMLog.Log("[NMGooglePlus] RequestMyProfile");
		int handlerNum = NMUnityController.getHandlerNum();
		
		if(callback != null)
			NMUnityController.sHandlerMap.Add(handlerNum, callback);

		NMUnityController.nm_googlePlus_requestMyProfile(handlerNum);
	}

	public static void RequestFriends(RequestFriendsDelegate callback)
	{
		NMLog.Log("[NMGooglePlus] RequestFriends");
		int handlerNum = NMUnityController.getHandlerNum();
		
		if(callback != null)
			NMUnityController.sHandlerMap.Add(handlerNum, callback);

		NMUnityController.nm_googlePlus_requestFriends(handlerNum);
	}
}
