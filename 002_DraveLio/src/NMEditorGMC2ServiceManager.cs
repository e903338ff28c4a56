/*
 * Fetches service constants and location data from a remote endpoint. Initialize builds a form
 * with locale, service code, game code, major.minor plugin version, zone and, in automatic region
 * mode, withRegion. It starts the request and hands it to a coroutine hosted on
 * NMUnity.Instance.Controller. When the request ends, ProcessData parses the JSON, saves country
 * code, client IP and region to PlayerPrefs, and rebuilds constantDic from the result array. The
 * callback then receives code 0, or 65538 on a transport error or a nonzero resCode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class NMEditorGMC2ServiceManager {

  public delegate void InitializeDelegate(NMResult result);

  private static NMEditorGMC2ServiceManager instance;

  /// <summary>
  /// Empty until a successful initialize. ProcessData then assigns a new dictionary, so references
  /// obtained earlier still point to the old one.
  /// </summary>
  private Dictionary<string, string> constantDic;

  private readonly string GMC2 = "https://mobileapi.example/v2/commonCs/getKey";
  private readonly string SERVICE_CODE = "dravelio";
  private readonly string LOCALE = "ko_kr";

  private NMEditorGMC2ServiceManager() {
    constantDic = new Dictionary<string, string>();
  }

  public static NMEditorGMC2ServiceManager Instance {
    get {
      if (instance == null) {
        instance = new NMEditorGMC2ServiceManager();
      }
      return instance;
    }
  }

  /// <summary>
  /// Returns the live dictionary rather than a copy, so callers see and share any changes made to
  /// it.
  /// </summary>
  public Dictionary<string, string> GetConstantDic() { return constantDic; }

  public WWW Initialize(InitializeDelegate callback) {
    // With no controller to host the coroutine, no request is sent, null is returned and the
    // callback is never called.
    if (NMUnity.Instance.Controller == null) {
      return null;
    }

    // Bundle Version
    string version = NMConfiguration.GetUnityPluginVersion();
    string[] versionTokens = version.Split('.');
    // Keeps only the first two parts, for example "1.4.2" becomes "1.4". A version with no dot
    // makes versionTokens[1] throw IndexOutOfRangeException.
    string v = versionTokens[0] + "." + versionTokens[1];

    WWWForm form = new WWWForm();
    form.AddField("localeCode", LOCALE);
    form.AddField("serviceCode", SERVICE_CODE);
    form.AddField("gameCode", NMConfiguration.GetGameCode());
    form.AddField("version", v);
    form.AddField("zone", NMConfiguration.GetZone());

    string regionMode = NMConfiguration.GetRegionMode();
    if (regionMode != null && regionMode.Length > 0 && regionMode.Equals("automatically", StringComparison.InvariantCultureIgnoreCase)) {
      form.AddField("withRegion", "true");
    }

    form.headers["Content-Type"] = "application/octet-stream";

    WWW www = new WWW(GMC2, form);

    // The coroutine needs a MonoBehaviour host. Initialize returns the WWW at once, so the caller
    // can also watch the same request.
    NMUnity.Instance.Controller.StartCoroutine(WaitForInitialize(www, callback));

    return www;
  }

  private IEnumerator WaitForInitialize(WWW www, InitializeDelegate callback) {
    yield return(www);

    NMLog.Log("[NMEditorGMC2Service] Initialize Callback : " + www.text + ", error : " + www.error);

    if (www.error == null) {
      ProcessData(www.text, callback);
    }
    else {
      if (callback != null && callback is InitializeDelegate) {
        NMResult gmc2ErrorResult = new NMResult("DRAVELIO_DOMAIN", 65538, www.error);
        NMLog.Log("[NMEditorGMC2Service] Initialize Fail (" + gmc2ErrorResult + ")");
        callback(gmc2ErrorResult);
      }
    }
  }

  private void ProcessData(string jsonString, InitializeDelegate callback) {
    JsonData gmc2Data = JsonMapper.ToObject(jsonString);

    int resCode = (int)gmc2Data["resCode"];
    if (resCode == 0) {
      // On Success
      // GeoLocation
      string ret = (string)gmc2Data["geoLocation"];
      if (ret != null) {
        PlayerPrefs.SetString(NMEditorConstants.KEY_COUNTRYCODE, ret);
        NMLog.Log("[NMEditorGMC2Service] Save new countryCode : " + ret);
      }

      // ClientIp
      ret = (string)gmc2Data["clientIp"];
      if (ret != null) {
        PlayerPrefs.SetString(NMEditorConstants.KEY_CLIENT_IP, ret);
        NMLog.Log("[NMEditorGMC2Service] Save new clientIp : " + ret);
      }

      string regionMode = NMConfiguration.GetRegionMode();
      if (regionMode != null && regionMode.Length > 0 && regionMode.Equals("automatically", StringComparison.InvariantCultureIgnoreCase)) {
        // Region
        string gmc2Region = (string)gmc2Data["region"];
        PlayerPrefs.SetString(NMEditorConstants.KEY_GMC2_REGION, gmc2Region);
        NMLog.Log("[NMEditorGMC2Service] Save new gmc2Region : " + gmc2Region);

        // Keeps a region that is already stored. For example, a first fetch of "A" writes both
        // keys; a later fetch of "B" updates only KEY_GMC2_REGION, and KEY_REGION stays "A".
        if (!PlayerPrefs.HasKey(NMEditorConstants.KEY_REGION)) {
          PlayerPrefs.SetString(NMEditorConstants.KEY_REGION, gmc2Region);
          NMLog.Log("[NMEditorGMC2Service] Save new gmc2Region : " + gmc2Region);
        }
        else {
          NMLog.Log("[NMEditorGMC2Service] Already region exist : " + gmc2Region);
        }
      }

      // Constants
      constantDic = new Dictionary<string, string>();
      // Each entry's key and value are converted to strings. A repeated key makes Add throw after
      // the old dictionary has already been replaced, and the callback then never runs.
      for (int i = 0; i < gmc2Data["result"].Count; i++) {
        string key = gmc2Data["result"][i]["key"].ToString();
        string value = gmc2Data["result"][i]["value"].ToString();
        constantDic.Add(key, value);
      }

      if (callback != null && callback is InitializeDelegate) {
        NMResult okResult = new NMResult("DRAVELIO_DOMAIN", 0, "Success");
        NMLog.Log("[NMEditorGMC2Service] Initialize OK (" + okResult + ")");
        callback(okResult);
      }
    }
    else {
      if (callback != null && callback is InitializeDelegate) {
        // A nonzero resCode passes the whole raw JSON response as the error message.
        NMResult gmc2ErrorResult = new NMResult("DRAVELIO_DOMAIN", 65538, jsonString);
        NMLog.Log("[NMEditorGMC2Service] Initialize Fail (" + gmc2ErrorResult + ")");
        callback(gmc2ErrorResult);
      }
    }
  }

}
