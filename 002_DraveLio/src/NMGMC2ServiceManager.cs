/*
 * Fetches a server-side table of key/value settings for the game and keeps it in a lazily created
 * singleton. Initialize posts locale, service, game code, short plugin version and zone. A
 * coroutine on the Unity controller waits for the reply and hands it to ProcessData, which fills
 * countryCode and constantDic and sets IsInitialized before calling back. Other code, such as the
 * game log sender, reads entries like logUrl through GetConstantDic.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NMGMC2ServiceManager {
	private static NMGMC2ServiceManager instance;
	
	private Dictionary<string, string> constantDic;

	private string gmc2Url = "https://mmobileapi.platform.example/v2/commonCs/getKey";
	private string gmc2Url_akamai = "https://smobileapi.platform.example/v2/commonCs/getKey";

    private string channel = "dravelio";
	private string locale = "ko_kr";
	
	public bool IsInitialized;

	private string countryCode = null;

	private NMGMC2ServiceManager() {
		constantDic = new Dictionary<string, string>();
		IsInitialized = false;
	}
	
	public static NMGMC2ServiceManager Instance {
		get {
			if (instance == null) {
				instance = new NMGMC2ServiceManager();
			}
			return instance;
		}
	}

	public string CountryCode {
		get {
			return countryCode;
		}

		set {
			this.countryCode = value;
		}
	}
	
	public Dictionary<string, string> GetConstantDic() {
		return constantDic;
	}
	
	public WWW Initialize(InitializeDelegate callback) {
		// Returns null without calling the callback when there is no controller to run the
		// coroutine.
		if(NMUnity.Instance.Controller == null) {
			return null;
		}

		WWWForm form = new WWWForm();
		form.AddField("localeCode", locale);
		form.AddField("serviceCode", channel);
		form.AddField("gameCode", NMConfiguration.GetGameCode());
		// Only major and minor are sent, so 1.2.3 becomes 1.2; the version string needs at least
		// one dot.
		string[] version = NMConfiguration.GetUnityPluginVersion().Split('.');
		form.AddField("version", version[0] + "." + version[1]);
		form.AddField("zone", NMConfiguration.GetZone());
		form.headers["Content-Type"] = "application/octet-stream";

        // gmc2Url_akamai is used for global games and gmc2Url otherwise.
        WWW www = new WWW(NMConfiguration.IsGlobalGame() ? gmc2Url_akamai : gmc2Url, form);
		NMUnity.Instance.Controller.StartCoroutine(WaitForInitialize(www, callback));
		return www;
	}
	
	IEnumerator WaitForInitialize(WWW www, InitializeDelegate callback) {
		// Yielding the WWW suspends the coroutine until the request has finished.
		yield return www;

		if(www.error == null) {
			ProcessData(www.text, callback);
		} else {
			NMLog.Log("Initialize Error [www.error:" + www.error + "]");
			if (callback != null) {
				if (callback is InitializeDelegate) {
					NMResult result = new NMResult(NMResult.DRAVELIO_DOMAIN, 65538, www.error);
					callback(result);

					NMLog.Log("[NMGMC2Service] Initialize Fail(" + result + ")");
				}
			}
		}
	}
	
	void ProcessData(string jsonString, InitializeDelegate callback) {
		NMLog.Log("Json String : " + jsonString);

		LitJson.JsonData json = LitJson.JsonMapper.ToObject(jsonString);
		// resCode 0 is the only success value; any other code goes to the failure branch.
		int resCode = (int)json["resCode"];
		
		if(resCode == 0) {
			NMLog.Log("Initialize OK");
			countryCode = (string)json["geoLocation"];
			NMLog.Log("countryCode : " + countryCode);

			// The table is replaced, not merged, and a repeated key in the result array makes
			// Dictionary.Add throw.
			constantDic = new Dictionary<string, string>();
			
			for(int i = 0; i < json["result"].Count; i++) {
				string key = json["result"][i]["key"].ToString();
				string value = json["result"][i]["value"].ToString();
				
				constantDic.Add(key, value);
			}

			// IsInitialized is set before the callback runs, so the callback can already rely on
			// it.
			IsInitialized = true;

			if (callback != null) {
				if (callback is InitializeDelegate) {
					NMResult result = new NMResult(NMResult.DRAVELIO_DOMAIN, NMResult.NM_OK, "Success");
					callback(result);

					NMLog.Log("[NMGMC2Service] Initialize Success");
				}
			}
		} else {
			NMLog.Log ("Initialize Error [ResCode:" + resCode + "]");

			if (callback != null) {
				if (callback is InitializeDelegate) {
					// A non-zero resCode is reported as code 65538 with the raw JSON as the
					// message.
					NMResult result = new NMResult(NMResult.DRAVELIO_DOMAIN, 65538, jsonString);
					callback(result);

					NMLog.Log("[NMGMC2Service] Initialize Fail(" + result + ")");
				}
			}
		}
	}
	
	public delegate void InitializeDelegate(NMResult result);
}
