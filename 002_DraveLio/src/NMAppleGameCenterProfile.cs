/*
 * Holds one Apple Game Center player's identifiers and nickname, and asks the controller to load
 * that player's full or thumbnail profile image. Both load methods register the callback under a
 * new handler number in sHandlerMap, as the other request classes do. The image then comes back
 * through that delegate.
 */
using UnityEngine;

public class NMAppleGameCenterProfile
{
	public delegate void LoadProfileImageDelegate(NMResult result, Texture2D profileImage);
	public delegate void LoadProfileThumbnailImageDelegate(NMResult result, Texture2D profileThumbnailImage);
	
	private string playerID;
	private string appleGameCenterID;
	private string nickname;
	private Texture2D profileImage;
	private Texture2D profileThumbnailImage;

	public NMAppleGameCenterProfile(string playerID, string appleGameCenterID, string nickname)
	{
		this.playerID = playerID;
		this.appleGameCenterID = appleGameCenterID;
		this.nickname = nickname;
	}

	public override string ToString()
	{
    	// Null fields print as empty text, because string concatenation treats null as an empty
    	// string.
    	return "[NMAppleGameCenterProfile] PlayerID(" + playerID + "), AppleGameCenterID(" + appleGameCenterID + "), nickname(" + nickname + ")";
	}

	public void LoadProfileImage(LoadProfileImageDelegate callback)
	{
		NMLog.Log("[NMAppleGameCenterProfile] LoadProfileImage");
		int handlerNum = NMUnityController.getHandlerNum();
		
		if(callback != null)
			NMUnityController.sHandlerMap.Add(handlerNum, callback);
		
		// The controller is given appleGameCenterID, not playerID, to pick whose image to load.
		NMUnityController.nm_appleGameCenterProfile_loadProfileImage(appleGameCenterID, handlerNum);
	}
	
	public void LoadProfileThumbnailImage(LoadProfileThumbnailImageDelegate callback)
	{
		NMLog.Log("[NMAppleGameCenterProfile] LoadProfileThumbnailImage");
		int handlerNum = NMUnityController.getHandlerNum();
		
		if(callback != null)
			NMUnityController.sHandlerMap.Add(handlerNum, callback);
		
		NMUnityController.nm_appleGameCenterProfile_loadProfileThumbnailImage(appleGameCenterID, handlerNum);
	}

	public string PlayerID
	{
		get{ return playerID; }
	}

	public string AppleGameCenterID
	{
		get{ return appleGameCenterID; }
	}

	public string Nickname
	{
		get{ return nickname; }
	}
}
