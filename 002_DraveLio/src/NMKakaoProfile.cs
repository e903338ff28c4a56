/*
 * Holds one Kakao user's profile as received from the native side. Every value is set once in the
 * constructor and exposed through get-only properties, so an instance never changes after
 * creation.
 */
using System;


public class NMKakaoProfile
{
	string playerID;
	string kakaoID;
	string nickname;
	string profileImageURL;
	string hashedUserKey;
	bool messageBlocked;
	bool supportedDevice;

	public NMKakaoProfile (string playerID, string kakaoID, string nickname, string profileImageURL, string hashedUserKey, bool messageBlocked, bool supportedDevice)
	{
		this.playerID = playerID;
		this.kakaoID = kakaoID;
		this.nickname = nickname;
		this.profileImageURL = profileImageURL;
		this.hashedUserKey = hashedUserKey;
		this.messageBlocked = messageBlocked;
		this.supportedDevice = supportedDevice;
	}

	public override string ToString ()
	{
		// MessageBlocked is written as lowercase true or false, while SupportedDevice goes through
		// bool's own ToString and prints True or False, so the two flags read differently in logs.
		return "[NMFacebookProfile] PlayerID(" + playerID + 
			"), KakaoID(" + kakaoID + 
			"), Nickname(" + nickname + 
			"), ProfileImageURL(" + profileImageURL + 
			"), HashedUserKey(" + hashedUserKey + 
			"), MessageBlocked(" + (messageBlocked ? "true" : "false") +
			"), SupportedDevice(" + supportedDevice + ")";
	}
    
	public String PlayerID {
		get { return playerID; }
	}

	public String KakaoID {
		get { return kakaoID; }
	}

	public String Nickname {
		get { return nickname; }
	}

	public String ProfileImageURL {
		get { return profileImageURL; }
	}

	public String HashedUserKey {
		get { return hashedUserKey; }
	}

	public bool MessageBlocked {
		get { return messageBlocked; }
	}

	public bool SupportedDevice {
		get { return supportedDevice; }
	}
}
