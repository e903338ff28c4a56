/*
 * Read-only record of one EveryFenreto player: player ID, EveryFenreto ID, nickname, full and
 * thumbnail image URLs, and status message. All six values are set once in the constructor and
 * only exposed through getters, so a changed profile needs a new instance.
 */
using UnityEngine;

public class NMEveryFenretoProfile {
	
	private string playerID;
	private string everyFenretoID;
	private string nickname;
	private string profileImageURL;
	private string profileThumbnailImageURL;
	private string statusMessage;
	
	public NMEveryFenretoProfile(string playerID, string everyFenretoID, string nickname, string profileImageURL, string profileThumbnailImageURL, string statusMessage)
	{
		this.playerID = playerID;
		this.everyFenretoID = everyFenretoID;
		this.nickname = nickname;
		this.profileImageURL = profileImageURL;
		this.profileThumbnailImageURL = profileThumbnailImageURL;
		this.statusMessage = statusMessage;
	}
	
	public override string ToString()
	{
		// Images appear here only as URL strings; unlike the Apple profile, this class has no
		// method that loads them.
		return "[NMEveryFenretoProfile] PlayerID(" + playerID + "), EveryFenretoID(" + everyFenretoID + "), Nickname(" + nickname + "), ProfileImageURL(" + profileImageURL + "), profileThumbnailImageURL(" + profileThumbnailImageURL + ") StatusMessage(" + statusMessage + ")";
	}

	public string PlayerID
	{
		get { return playerID; }
	}
	
	public string EveryFenretoID
	{
		get { return everyFenretoID; }
	}

	public string Nickname
	{
		get { return nickname; }
	}
	
	public string ProfileImageURL
	{
		get { return profileImageURL; }
	}
	
	public string ProfileThumbnailImageURL
	{
		get { return profileThumbnailImageURL; }
	}
	
	public string StatusMessage
	{
		get { return statusMessage; }
	}
}
