/*
 * Read-only record of one Google+ player's IDs, nickname, image URL and gender, filled in once
 * through the constructor.
 */
using UnityEngine;

public class NMGooglePlusProfile {
	
	private string playerID;
	private string googlePlusID;
	private string nickname;
	private string profileImageURL;
	private NMGender gender;
	
	public NMGooglePlusProfile(string playerID, string googlePlusID, string nickname, string profileImageURL, int gender)
	{
		this.playerID = playerID;
		this.googlePlusID = googlePlusID;
		this.nickname = nickname;
		this.profileImageURL = profileImageURL;
		// Gender arrives as an int and is cast to NMGender without checks; a value with no named
		// member still casts, and ToString then prints it as a number.
		this.gender = (NMGender)gender;
	}
	
	public override string ToString()
	{
		return "[NMGooglePlusProfile] PlayerID(" + playerID + "), GooglePlusID(" + googlePlusID + "), Nickname(" + nickname + "), ProfileImageURL(" + profileImageURL + "), Gender(" + gender + ")";
	}

	public string PlayerID
	{
		get { return playerID; }
	}
	
	public string GooglePlusID
	{
		get { return googlePlusID; }
	}

	public string Nickname
	{
		get { return nickname; }
	}
	
	public string ProfileImageURL
	{
		get { return profileImageURL; }
	}
	
	public NMGender Gender
	{
		get { return gender; }
	}
}
