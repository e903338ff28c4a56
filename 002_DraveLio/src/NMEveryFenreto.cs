/*
 * Starts EveryFenreto profile and friend requests using the shared handler scheme. Each call gets
 * a new number from getHandlerNum and stores a non-null callback under it in sHandlerMap. The
 * number goes to the controller call, which later answers through that callback.
 */
using UnityEngine;
using System.Collections.Generic;

public class NMEveryFenreto {
	
	public delegate void RequestMyProfileDelegate(NMResult result, NMEveryFenretoProfile everyFenretoProfile);
	/// <summary>
	/// Friends come back split into an app list and a non-app list, as in the other social classes.
	/// </summary>
	public delegate void RequestFriendsDelegate(NMResult result, List<NMEveryFenretoProfile> appFriendProfileList, List<NMEveryFenretoProfile> nonAppFriendProfileList);

	public NMEveryFenreto()
	{
	}

	public static void RequestMyProfile(RequestMyProfileDelegate callback)
	{
		NMLog.Log("[NMEveryFenreto] RequestMyProfile");
		int handlerNum = NMUnityController.getHandlerNum();
		
		if(callback != null)
			NMUnityController.sHandlerMap.Add(handlerNum, callback);

		NMUnityController.nm_everyFenreto_requestMyProfile(handlerNum);
	}

	public static void RequestFriends(RequestFriendsDelegate callback)
	{
		NMLog.Log("[NMEveryFenreto] RequestFriends");
		int handlerNum = NMUnityController.getHandlerNum();
		
		if(callback != null)
			NMUnityController.sHandlerMap.Add(handlerNum, callback);

		NMUnityController.nm_everyFenreto_requestFriends(handlerNum);
	}
}
