/*
 * Immutable holder for a QQ profile with fourteen values, all set by the constructor and exposed
 * through get-only properties.
 */
using System;

/**
 * QQ 프로필 정보.
 */
public class NMQQProfile
{
	string playerID;
	string qqID;
	string nickname;
	string profileImageURL;
	string profileThumbnailImageURL;
	string province;
	/// <summary>
	/// Gender is kept as a string here, unlike the enum used by the Naver profile.
	/// </summary>
	string gender;
	string city;
	string gpsCity;
	/// <summary>
	/// distance, isFriend and timestamp are the only non-string values; ToString prints them with
	/// their default formatting.
	/// </summary>
	float distance;
	bool isFriend;
	long timestamp;
	string lang;
	string country;

	/// <summary>
	/// Arguments are stored positionally into the fields of the same names, so any caller must
	/// supply them in exactly this order.
	/// </summary>
	public NMQQProfile (string playerID, string qqID, string nickname, string profileImageURL, string profileThumbnailImageURL, string province, string gender, string city, string gpsCity, float distance, bool isFriend, long timestamp, string lang, string country)
	{
		this.playerID = playerID;
		this.qqID = qqID;
		this.nickname = nickname;
		this.profileImageURL = profileImageURL;
		this.profileThumbnailImageURL = profileThumbnailImageURL;
		this.province = province;
		this.gender = gender;
		this.city = city;
		this.gpsCity = gpsCity;
		this.distance = distance;
		this.isFriend = isFriend;
		this.timestamp = timestamp;
		this.lang = lang;
		this.country = country;
	}

	public override string ToString ()
	{
		// The text lists every field in constructor order, and null strings simply print as empty.
		return "[NMQQProfile] PlayerID(" + playerID + 
			"), QQID(" + qqID + 
			"), Nickname(" + nickname + 
			"), ProfileImageURL(" + profileImageURL + 
			"), ProfileThumbnailURL(" + profileThumbnailImageURL + ", Province(" + province +
			"), Gender(" + gender + 
			"), City(" + city + 
			"), GpsCity(" + gpsCity + 
			"), Distance(" + distance +
			"), IsFriend(" + isFriend +
			"), Timestamp(" + timestamp +
			"), Lang(" + lang +
			"), Country(" + country + ")";
	}
    
	public String PlayerID {
		get { return playerID; }
	}

	public String QQID {
		get { return qqID; }
	}

	public String Nickname {
		get { return nickname; }
	}

	public String ProfileImageURL {
		get { return profileImageURL; }
	}

	public String ProfileThumbnailImageURL {
		get { return profileThumbnailImageURL; }
	}

	public String Province {
		get { return province; }
	}

	public String Gender {
		get { return gender; }
	}

	public String City {
		get { return city; }
	}

	public String GpsCity {
		get { return gpsCity; }
	}

	public float Distance {
		get { return distance; }
	}

	public bool IsFriend {
		get { return isFriend; }
	}

	public long Timestamp {
		get { return timestamp; }
	}

	public String Lang {
		get { return lang; }
	}

	/// <summary>
	/// Counrty returns the country field.
	/// </summary>
	public String Counrty {
		get { return country; }
	}
}
