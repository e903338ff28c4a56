/*
 * Immutable holder for a Naver user's profile, filled once by the constructor and read through
 * get-only properties.
 */
using System;


public class NMNaverProfile
{
	string playerID;
	string naverID;
	string encryptID;
	string email;
	string nickname;
	string profileImageURL;
	NMGender gender;

	public NMNaverProfile (string playerID, string naverID, string encryptID, string email, string nickname, string profileImageURL, int gender)
	{
		this.playerID = playerID;
		this.naverID = naverID;
		this.encryptID = encryptID;
		this.email = email;
		this.nickname = nickname;
		this.profileImageURL = profileImageURL;
		// The int is cast to NMGender without a range check, so a value with no named member is
		// kept as is and ToString prints it as a number.
		this.gender = (NMGender)gender;
	}

	public override string ToString ()
	{
		return "[NMNaverProfile] PlayerID(" + playerID + 
			"), NaverID(" + naverID + 
			"), EncryptID(" + encryptID + 
			"), Email(" + email +
			"), Nickname(" + nickname + 
			"), ProfileImageURL(" + profileImageURL + 
			"), Gender(" + gender + ")";
	}
    
	public String PlayerID {
		get { return playerID; }
	}

	public String NaverID {
		get { return naverID; }
	}

	public String EncryptID {
		get { return encryptID; }
	}

	public String Email {
		get { return email; }
	}

	public String Nickname {
		get { return nickname; }
	}

	public String ProfileImageURL {
		get { return profileImageURL; }
	}

	public NMGender Gender {
		get { return gender; }
	}
}
