/*
 * Wraps Facebook features: own profile, friends, invites, inviters, photo and status posts, and
 * extra permissions. Every request except AddPermissions takes a new handler number from
 * NMUnityController and stores a non-null callback under it in sHandlerMap. It passes the number
 * to the matching controller call, which answers through that delegate. Lists and dictionaries are
 * turned into JSON text with LitJson before reaching the controller. A photo travels as the path
 * of a PNG file, not as pixels.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using LitJson;

public class NMFacebook
{
	public delegate void RequestMyProfileDelegate(NMResult result, NMFacebookProfile facebookProfile);
	public delegate void RequestFriendsDelegate(NMResult result, List<NMFacebookProfile> facebookProfileList);
	public delegate void InviteFriendsDelegate(NMResult result, List<string> facebookIDList);
	public delegate void RequestInvitersDelegate(NMResult result, List<NMFacebookProfile> facebookProfileList);
	public delegate void DeleteInvitersDelegate(NMResult result);
	public delegate void PostPhotoDelegate(NMResult result);
	public delegate void PostStatusUpdateDelegate(NMResult result);

	public NMFacebook()
	{
	}

	public static void RequestMyProfile(RequestMyProfileDelegate callback)
	{
		NMLog.Log("[NMFacebook] RequestMyProfile");
		int handlerNum = NMUnityController.getHandlerNum();
		
		if(callback != null)
			NMUnityController.sHandlerMap.Add(handlerNum, callback);

		NMUnityController.nm_facebook_requestMyProfile(handlerNum);
	}

	public static void RequestFriends(RequestFriendsDelegate callback)
	{
		NMLog.Log("[NMFacebook] RequestFriends");
		int handlerNum = NMUnityController.getHandlerNum();
		
		if(callback != null)
			NMUnityController.sHandlerMap.Add(handlerNum, callback);

		NMUnityController.nm_facebook_requestFriends(handlerNum);
	}

	public static void InviteFriends(string message, string title, InviteFriendsDelegate callback)
	{
		NMLog.Log("[NMFacebook] InviteFriends message:"+message+", title:"+title);
		int handlerNum = NMUnityController.getHandlerNum();
		
		if(callback != null)
			NMUnityController.sHandlerMap.Add(handlerNum, callback);

		NMUnityController.nm_facebook_inviteFriends(message, title, handlerNum);
	}

	public static void RequestInviters(RequestInvitersDelegate callback)
	{
		NMLog.Log("[NMFacebook] RequestInviters");
		int handlerNum = NMUnityController.getHandlerNum();
		
		if(callback != null)
			NMUnityController.sHandlerMap.Add(handlerNum, callback);

		NMUnityController.nm_facebook_requestInviters(handlerNum);
	}

	public static void DeleteInviters(List<string> playerIDList, DeleteInvitersDelegate callback)
	{
		NMLog.Log("[NMFacebook] DeleteInviters");
		int handlerNum = NMUnityController.getHandlerNum();
		
		if(callback != null)
			NMUnityController.sHandlerMap.Add(handlerNum, callback);

		// The player IDs are sent as one JSON array string; for example the list "a", "b" becomes
		// the text ["a","b"].
		NMUnityController.nm_facebook_deleteInviters(JsonMapper.ToJson(playerIDList), handlerNum);
	}
	
	public static void PostPhoto(string message, Texture2D texture, PostPhotoDelegate callback)
	{
		NMLog.Log("[NMFacebook] PostPhoto [message:"+message+"]");
		int handlerNum = NMUnityController.getHandlerNum();
		// The callback is registered before the texture check, so both the null-texture branch and
		// the file branch can answer through it.
		if(callback != null)
			NMUnityController.sHandlerMap.Add(handlerNum, callback);

		// With no texture the controller gets a null path, and no file is written.
		if(texture == null)
		{
			NMUnityController.nm_facebook_postPhoto(message, null, handlerNum);
			return;
		}
		
		// EncodeToPNG needs a readable texture. File.WriteAllBytes then replaces any earlier
		// PostPhoto.png, so this fixed path holds only the most recent photo.
		byte[] bytes = texture.EncodeToPNG();
		string fileName = null;
		fileName = Application.persistentDataPath + "/PostPhoto.png";
		File.WriteAllBytes(fileName, bytes);
		NMUnityController.nm_facebook_postPhoto(message, fileName, handlerNum);
	}
	
	public static void PostStatusUpdate(string message, string name, string picture, string link, string caption, string description, PostStatusUpdateDelegate callback)
	{
		NMLog.Log("[NMFacebook] PostStatusUpdate");
		int handlerNum = NMUnityController.getHandlerNum();
		if(callback != null)
			NMUnityController.sHandlerMap.Add(handlerNum, callback);

		NMUnityController.nm_facebook_postStatusUpdate(message, name, picture, link, caption, description, handlerNum);
	}
	
	/// <summary>
	/// This overload has no message parameter; it sends the extras dictionary as JSON to the
	/// WithName controller call instead.
	/// </summary>
	public static void PostStatusUpdate(string name, string picture, string link, string caption, string description, Dictionary<string, string> extras, PostStatusUpdateDelegate callback)
	{
		NMLog.Log("[NMFacebook] PostStatusUpdate");
		int handlerNum = NMUnityController.getHandlerNum();
		if(callback != null)
			NMUnityController.sHandlerMap.Add(handlerNum, callback);

		NMUnityController.nm_facebook_postStatusUpdateWithName(name, picture, link, caption, description, JsonMapper.ToJson(extras), handlerNum);
	}

	/// <summary>
	/// Has no handler number or callback, so the caller gets no result from this call.
	/// </summary>
	public static void AddPermissions(List<string> permissions)
	{
		NMLog.Log("[NMFacebook] AddPermissions");
		NMUnityController.nm_facebook_addPermissions(JsonMapper.ToJson(permissions));
	}
}
