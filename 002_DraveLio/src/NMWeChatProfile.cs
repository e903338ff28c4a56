/*
 * Carries one WeChat user's profile, as delivered to the NMWeChat request callbacks for the
 * player's own profile and for app and non-app friend lists. The constructor sets all fourteen
 * values at once. After that, only read-only properties and a ToString for logging expose them, so
 * a profile cannot change after it is built.
 */
using UnityEngine;

public class NMWeChatProfile {

  string playerID = string.Empty;
  string weChatID = string.Empty;
  string nickname = string.Empty;
  string profileImageURL = string.Empty;
  string profileThumbnailImageURL = string.Empty;
  string province = string.Empty;
  /// <summary>
  /// Holds the value exactly as received; nothing here checks it against the 0/1 convention noted
  /// beside it.
  /// </summary>
  string gender = string.Empty; // (" 0 : MALE / 1 : FEMALE")
  string city = string.Empty;
  string gpsCity = string.Empty;
  float distance = 0.0f;
  bool isFriend = false;
  long timestamp = 0L;
  string lang = string.Empty;
  string country = string.Empty;

  /// <summary>
  /// Stores each argument as given without checks. A null argument replaces the string.Empty
  /// initializer, and the matching property then returns null.
  /// </summary>
  public NMWeChatProfile(string playerID, string weChatID, string nickname, string profileImageURL, string profileThumbnailImageURL, string province, string gender,  string city, string gpsCity, 
                                           float distance, bool isFriend, long timestamp, string lang, string country) {
    this.playerID = playerID;
    this.weChatID = weChatID;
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

  public override string ToString()
  {
    // Concatenates the fields in declaration order. A null string prints as nothing, and Distance
    // is formatted with the current culture, so some locales show a decimal comma.
    return "[NMWeChatProfile] PlayerID("         + playerID           +
                          "), WeChatID("         + weChatID           +
                          "), Nickname("         + nickname           +
                          "), ProfileImageURL("  + profileImageURL    +
                          "), ProfileThumbnailURL("  + profileThumbnailImageURL        + 
                          ", Province("          + province           +
                          "), Gender("           + gender             +
                          "), City("             + city               +
                          "), GpsCity("          + gpsCity               +
                          "), Distance("         + distance           +
                          "), IsFriend("         + isFriend           +
                          "), Timestamp("        + timestamp           +
                          "), Lang("             + lang                +
                          "), Country("          + country             +
                          ")";
  }

  /// <summary>
  /// Getter-only properties: values are fixed at construction and cannot be reassigned from
  /// outside.
  /// </summary>
  public string PlayerID {
    get { return playerID; }
  }
  public string WeChatID {
    get { return weChatID; }
  }
  public string Nickname {
    get { return nickname; }
  }
  public string ProfileImageURL {
    get { return profileImageURL; }
  }
  public string ProfileThumbnailImageURL {
    get { return profileThumbnailImageURL; }
  }  
  public string Province {
    get { return province ; }
  }
  public string Gender {
    get { return gender; }
  }
  public string City {
    get { return city; }
  }
  public string GpsCity {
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
  public string Lang {
    get { return lang; }
  }  
  /// <summary>
  /// Returns the value passed as the constructor's country argument.
  /// </summary>
  public string Counrty {
    get { return country; }
  }

}
