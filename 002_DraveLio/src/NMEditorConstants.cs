/*
 * Holds shared string constants: a sign-in path and "DraveLio."-prefixed key names, some of which
 * the managers use as PlayerPrefs keys.
 */
using UnityEngine;

public class NMEditorConstants {
  
  public static readonly string SIGN_IN = "/signin";
  public static readonly string KEY_PLAYER_ID = "DraveLio.PlayerID";
  public static readonly string KEY_DEVICEKEY = "DraveLio.DeviceKey";
  /// <summary>
  /// Overwritten on every successful automatic-region fetch. KEY_REGION below is written only when
  /// it does not exist yet.
  /// </summary>
  public static readonly string KEY_GMC2_REGION = "DraveLio.GMC2.Region";
  public static readonly string KEY_REGION = "DraveLio.Region";
  public static readonly string KEY_COUNTRYCODE = "DraveLio.CountryCode";
  public static readonly string KEY_CLIENT_IP = "DraveLio.ClientIP";
  public static readonly string KEY_LANGUAGE = "DraveLio.Language";
}
