/*
 * Signs the player in against an auth server and then runs two lookups that reuse the sign-in
 * state: Facebook IDs to player IDs, and player IDs to channel keys. Each public request method
 * reads the auth URL from the GMC2 constant dictionary and switches its protocol to the secure
 * one. It then posts a form-urlencoded body that asks for XML, and starts a coroutine on NMUnity's
 * controller. That coroutine waits for the WWW and passes the body to the matching ProcessData
 * overload. SignIn stores the player ID, game token and cipher keys on the one shared instance,
 * and the two lookups send that token and ID. Results reach callers only through the delegates,
 * and every reported failure uses GMC_REQUEST_FAIL.
 */
using System;
using System.Collections;
using System.Xml;
using System.Collections.Generic;
using UnityEngine;

public class NMAuthManager
{
	/// <summary>
	/// Created on the first read of Instance; it carries the sign-in state that GetFacebookPlayerID
	/// and GetChannelIDs read.
	/// </summary>
	private static NMAuthManager instance;
	
	public delegate void SignInDelegate(NMResult result);
	/// <summary>
	/// On success the list holds only the requested profiles the server matched, each rebuilt with
	/// the server's player ID; on failure it is null.
	/// </summary>
	public delegate void GetFacebookPlayerIDDelegate(NMResult result, List<NMFacebookProfile> facebookProfileList);
	/// <summary>
	/// On success the list holds the facebook-key value of each returned player, in response order;
	/// on failure it is null.
	/// </summary>
	public delegate void GetChannelIDDelegate(NMResult result, List<String> channelIDList);
	
	/// <summary>
	/// Private so that Instance is the only way to get an object; the cipher dictionary starts
	/// empty and is filled by a successful sign-in.
	/// </summary>
	private NMAuthManager()
	{
		cipherDataDic = new Dictionary<NMCipherType, NMCipher>();
	}
	
	
	
	public static NMAuthManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new NMAuthManager();
			}
			return instance;
		}
	}

	///////////////////////////////
	//NMAuthManager
	///////////////////////////////
	string playerID;
	/// <summary>
	/// Set together with playerID by a successful SignIn response or through the public setters,
	/// and sent as form fields by both lookups; both are null before either happens.
	/// </summary>
	string gameToken;
	
	/// <summary>
	/// Keyed by cipher type, so a later sign-in replaces a key of the same type but keeps any type
	/// the new response omits; this class never removes entries.
	/// </summary>
	Dictionary<NMCipherType, NMCipher> cipherDataDic;
	
	/// <summary>
	/// Returns the live dictionary rather than a copy, so callers see later sign-ins and can change
	/// its contents.
	/// </summary>
	public Dictionary<NMCipherType, NMCipher> CipherDataDic
	{
		get
		{
			return cipherDataDic;
		}
	}

	public string PlayerID
	{
		get
		{
			return this.playerID;
		}
		set
		{
			this.playerID = value;
		}
	}
	
	public string GameToken
	{
		get
		{
			return this.gameToken;
		}
		set
		{
			this.gameToken = value;
		}
	}
	
	
	
	/// <summary>
	/// Returns the started WWW, or null in two cases: there is no controller to run the coroutine,
	/// or the GMC2 constants are empty. Only the empty-constants case invokes the callback; a
	/// missing controller returns null with no callback.
	/// </summary>
	public UnityEngine.WWW SignIn(string accessToken, SignInDelegate callback)
	{
		if (NMUnity.Instance.Controller == null)
		{
			return null;
		}
		
		//GMC
		Dictionary<string, string> dic = NMGMC2ServiceManager.Instance.GetConstantDic();
		// An empty constants dictionary is treated as a GMC2 failure: the callback gets
		// GMC_REQUEST_FAIL at once and no request is sent.
		if (dic.Count == 0)
		{
			if (callback != null && callback is SignInDelegate)
			{			
				NMResult result = new NMResult(NMConstant.Domain.DRAVELIO_DOMAIN, NMErrorCode.GMC_REQUEST_FAIL, "GMC2 is fail");
				callback(result);
				NMLog.Log(string.Format("[NMAuthManager] SignIn Fail({0})", result));
			}
			return null;
		}
		
		// The indexer throws KeyNotFoundException when the constants are non-empty but lack the
		// auth URL key.
		string authUrl = dic[NMConstant.ServConfig.GMC_KEY_AUTHURL];
		
		if (authUrl != null)
		{
			// String.Replace changes every occurrence of WEB_PROTOCOL in the URL, not only the
			// leading one.
			authUrl = authUrl.Replace(NMConstant.WEB_PROTOCOL, NMConstant.WEBS_PROTOCOL);
		}
		
		// If authUrl is null, concatenation treats it as empty, and the result is just this path.
		authUrl += "/channel/signin";
		
		NMLog.Log("authUrl:" + authUrl);
		
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddField(NMConstant.Key.Request.GAME_CODE, NMConfiguration.GetGameCode());
		// Sign-in and the Facebook lookup send channel code 1; GetChannelIDs sends -1.
		wwwForm.AddField(NMConstant.Key.Request.CHANNEL_CODE, 1);
		wwwForm.AddField(NMConstant.Key.Request.CHANNEL_ACCESS_TOKEN, accessToken);

		Dictionary<string,string> headerDic = new Dictionary<string, string>();
		headerDic[NMConstant.Key.Http.CONTENT_TYPE] = NMConstant.ContentType.APPLICATION_FORMURLENCODED;
		headerDic[NMConstant.Key.Http.ACCEPT] = NMConstant.ContentType.APPLICATION_XML;
		
		// Passing post bytes makes WWW send a POST. Only the form's bytes are passed, not the form
		// itself, so its headers go unused and the content type is set by hand above.
		WWW www = new WWW(authUrl, wwwForm.data, headerDic);
		// The coroutine must run on the controller, because StartCoroutine is called on that
		// object and not on this class.
		NMUnity.Instance.Controller.StartCoroutine(WaitForSignIn(www, callback));
		
		return www;
	}
	
	/// <summary>
	/// Yielding the WWW resumes the coroutine once the download ends. A non-null error goes
	/// straight to the callback; otherwise the body is parsed.
	/// </summary>
	IEnumerator WaitForSignIn(WWW www, SignInDelegate callback)
	{
		yield return www;
		
		NMLog.Log("SignIn Callback error : " + www.error);
		
		if (www.error == null)
		{
			ProcessData(www.text, callback);
		}
		else
		{
			if (callback != null && callback is SignInDelegate)
			{			
				NMResult result = new NMResult(NMConstant.Domain.DRAVELIO_DOMAIN, NMErrorCode.GMC_REQUEST_FAIL, www.error);
				callback(result);
				NMLog.Log(string.Format("[NMAuthManager] SignIn Fail({0})", result));
			}
		}		
	}
	
	/// <summary>
	/// Parses the sign-in XML. Malformed XML, a missing element or a non-numeric result code makes
	/// this throw instead of reaching the callback. A root with no child nodes produces no callback
	/// at all.
	/// </summary>
	private void ProcessData(string xmlString, SignInDelegate callback)
	{
		XmlDocument xmlDoc = new XmlDocument();
		// A null resolver stops LoadXml from fetching external resources such as a referenced DTD.
		xmlDoc.XmlResolver = null;
		xmlDoc.LoadXml(xmlString);
		
		XmlNode root = xmlDoc.SelectSingleNode(NMConstant.Key.Response.MOBILEAUTH_REST);
		
		if (root.HasChildNodes)
		{
			int resultCode = int.Parse(root.SelectSingleNode(NMConstant.Key.Response.RESULTCODE).InnerText);
			string resultMessage = root.SelectSingleNode(NMConstant.Key.Response.RESULTMESSAGE).InnerText;
			
			if (resultCode == NMConstant.HttpStatus.OK)
			{
				// playerID and gameToken are overwritten before the cipher list is read, so an
				// exception in the loop leaves the new values in place with no callback.
				XmlNode player = root.SelectSingleNode(NMConstant.Key.Response.PLAYER);
				playerID = player.SelectSingleNode(NMConstant.Key.Response.PLAYER_ID).InnerText;
				
				XmlNode resultData = root.SelectSingleNode(NMConstant.Key.Response.RESULTDATA);
				gameToken = resultData.SelectSingleNode(NMConstant.Key.Response.GAME_TOKEN).InnerText;
				XmlNode cipherKeyList = resultData.SelectSingleNode(NMConstant.Key.Response.CIPHER_KEY_LIST);
				
				XmlNodeList keyInfosList = cipherKeyList.SelectNodes(NMConstant.Key.Response.KEY_INFOS);
				
				// Each key-info entry becomes one NMCipher. Entries whose type matches neither
				// known constant are skipped. AES entries also need the init-vector element, while
				// RC4 passes null for it.
				foreach (XmlNode keyInfos in keyInfosList)
				{
					string cipherType = keyInfos.SelectSingleNode(NMConstant.Key.Response.CIPHER_TYPE).InnerText;
					
					string secretKey =keyInfos.SelectSingleNode(NMConstant.Key.Response.SECRET_KEY).InnerText;
					
					NMCipher cipher = null;
					if (cipherType == NMConstant.CipherType.CIPHER_RC4_40)
					{
						cipher = new NMCipher(NMCipherType.RC4_40, secretKey, null);
					}
					else if (cipherType == NMConstant.CipherType.CIPHER_AES_128_CBC)
					{
						string aesInitVec = keyInfos.SelectSingleNode(NMConstant.Key.Response.AES_INIT_VEC).InnerText;
						cipher = new NMCipher(NMCipherType.AES_128_CBC, secretKey, aesInitVec);
					}
					
					if (cipher != null)
					{
						
						// Indexer assignment rather than Add, so a cipher type repeated in one
						// response keeps the last entry instead of throwing.
						cipherDataDic[cipher.CipherType] = cipher;
					}
				}
				
				// Success is reported only after every cipher is stored, so the callback can read
				// PlayerID, GameToken and CipherDataDic.
				if (callback != null && callback is SignInDelegate)
				{
					NMResult result = new NMResult(NMConstant.Domain.DRAVELIO_DOMAIN, NMErrorCode.SUCCESS, "Success");
					callback(result);
					NMLog.Log(string.Format("[NMAuthManager] SignIn Success"));
				}
			}
			else
			{			
				if (callback != null && callback is SignInDelegate)
				{
					// Server-side failures carry the server's code and message, e.g. resultCode
					// 500 with message "x" gives "ErrorCode(500), ErrorMessage(x)".
					NMResult result = new NMResult(NMConstant.Domain.DRAVELIO_DOMAIN, NMErrorCode.GMC_REQUEST_FAIL,
					                               string.Format("ErrorCode({0}), ErrorMessage({1})", resultCode, resultMessage));
					callback(result);
					NMLog.Log(string.Format("[NMAuthManager] SignIn Fail({0})", result));
				}
			}	
		}
	}
	
	/// <summary>
	/// Sends a platform log built from channel code "100", the game code and an empty ad ID,
	/// passing the numbers 1 and 2 to SendPlatformLog.
	/// </summary>
	private void SendSignInPlatformLog()
	{
		Dictionary<string, object> dic = new Dictionary<string, object>();
		dic.Add(NMConstant.Key.Platform.CHANNEL_CODE, "100");
		dic.Add(NMConstant.Key.Platform.GAME_CODE, NMConfiguration.GetGameCode());
		dic.Add(NMConstant.Key.Platform.PLATFORM_ADID, string.Empty);
		
		NMLogManager.Instance.SendPlatformLog(1, 2, dic);
	}

	///////////////////////////////
	//GetFacebookPlayerID
	///////////////////////////////
	
	public UnityEngine.WWW GetFacebookPlayerID(List<NMFacebookProfile> facebookProfileList, GetFacebookPlayerIDDelegate callback)
	{
		// Unlike SignIn, this skips the empty-constants check, so a missing auth URL key throws
		// from the indexer below. With no controller it returns null without a callback.
		if (NMUnity.Instance.Controller == null)
		{
			return null;
		}
		
		string authUrl = NMGMC2ServiceManager.Instance.GetConstantDic()[NMConstant.ServConfig.GMC_KEY_AUTHURL];
		
		if (authUrl != null)
		{
			authUrl = authUrl.Replace(NMConstant.WEB_PROTOCOL, NMConstant.WEBS_PROTOCOL);
		}
		
		// Uses the same path as GetChannelIDs; the two requests differ in channel code and in
		// which IDs go into the keys field.
		authUrl += NMConstant.OpenApi.PROFILES;
		
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddField(NMConstant.Key.Request.GAME_CODE, NMConfiguration.GetGameCode());
		wwwForm.AddField(NMConstant.Key.Request.CHANNEL_CODE, 1);
		// Sends the token and player ID stored by SignIn; without a prior sign-in both are null.
		wwwForm.AddField(NMConstant.Key.Request.GAME_TOKEN, gameToken);
		wwwForm.AddField(NMConstant.Key.Request.PLAYER_ID, playerID);
		
		string channelIDs = null;
		// Joins the Facebook IDs with commas, e.g. IDs "a", "b", "c" give "a,b,c".
		foreach (NMFacebookProfile fbProfile in facebookProfileList)
		{
			if (channelIDs == null)
			{
				channelIDs = fbProfile.FacebookID;
			}
			else
			{
				channelIDs = channelIDs + "," + fbProfile.FacebookID;
			}
		}
		
		// An empty profile list leaves channelIDs null, so an empty string is sent instead.
		wwwForm.AddField(NMConstant.Key.Request.CHANNEL_KEYS, channelIDs ?? string.Empty);
		
		Dictionary<string,string> headerDic = new Dictionary<string, string>();
		headerDic[NMConstant.Key.Http.CONTENT_TYPE] = NMConstant.ContentType.APPLICATION_FORMURLENCODED;
		headerDic[NMConstant.Key.Http.ACCEPT] = NMConstant.ContentType.APPLICATION_XML;
		
		WWW www = new WWW(authUrl, wwwForm.data, headerDic);
		// The caller's profile list goes to the coroutine so that names can be copied onto the
		// matched results.
		NMUnity.Instance.Controller.StartCoroutine(WaitForGetFacebookPlayerID(www, facebookProfileList, callback));
		
		return www;
	}
	
	IEnumerator WaitForGetFacebookPlayerID(WWW www, List<NMFacebookProfile> facebookProfileList, GetFacebookPlayerIDDelegate callback)
	{
		yield return www;
		
		if (www.error == null)
		{
			ProcessData(www.text, facebookProfileList, callback);
		}
		else
		{
			if (callback != null && callback is GetFacebookPlayerIDDelegate)
			{			
				NMResult result = new NMResult(NMConstant.Domain.DRAVELIO_DOMAIN, NMErrorCode.GMC_REQUEST_FAIL, www.error);
				callback(result, null);
				NMLog.Log(string.Format("[NMAuthManager] GetFacebookPlayerID Fail({0})", result));
			}
		}		
	}
	
	/// <summary>
	/// Maps each returned Facebook key to its player ID, then walks the caller's list in its own
	/// order and keeps only the known profiles. E.g. request [A, B, C] with response A→p1, C→p3
	/// gives [A/p1, C/p3], and B is dropped. A key repeated in the response makes Dictionary.Add
	/// throw.
	/// </summary>
	private void ProcessData(string xmlString, List<NMFacebookProfile> facebookProfileList, GetFacebookPlayerIDDelegate callback)
	{
		NMLog.Log("XML String : " + xmlString);
		
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		xmlDoc.LoadXml(xmlString);
		
		XmlNode root = xmlDoc.SelectSingleNode(NMConstant.Key.Response.MOBILEAUTH_REST);
		
		if (root.HasChildNodes)
		{
			int resultCode = int.Parse(root.SelectSingleNode(NMConstant.Key.Response.RESULTCODE).InnerText);
			string resultMessage = root.SelectSingleNode(NMConstant.Key.Response.RESULTMESSAGE).InnerText;
			
			if (resultCode == NMConstant.HttpStatus.OK)
			{
				// The three lookups are chained with no null checks, so a success response that
				// lacks the result-data or players element throws.
				XmlNodeList playerList = root.SelectSingleNode(NMConstant.Key.Response.RESULTDATA).SelectSingleNode(NMConstant.Key.Response.PLAYERS).SelectNodes(NMConstant.Key.Response.PLAYER);
				
				Dictionary<string, string> keyMap = new Dictionary<string, string>();
				
				foreach (XmlNode player in playerList)
				{
					keyMap.Add(player.SelectSingleNode(NMConstant.Key.Response.FACEBOOK_KEY).InnerText, player.SelectSingleNode(NMConstant.Key.Response.PLAYER_ID).InnerText);
				}
				
				List<NMFacebookProfile> fbProfileList = new List<NMFacebookProfile>();
				
				foreach (NMFacebookProfile fbProfile in facebookProfileList)
				{
					if (keyMap.ContainsKey(fbProfile.FacebookID))
					{
						// A new profile is built instead of changing the caller's. The name comes
						// from the request, because only the key and player ID are read from the
						// response.
						NMFacebookProfile resultProfile = new NMFacebookProfile(keyMap[fbProfile.FacebookID], fbProfile.FacebookID, fbProfile.Name);
						fbProfileList.Add(resultProfile);
					}
				}
				
				if (callback != null && callback is GetFacebookPlayerIDDelegate)
				{
					NMResult result = new NMResult(NMConstant.Domain.DRAVELIO_DOMAIN, NMErrorCode.SUCCESS, "Success");
					callback(result, fbProfileList);
					NMLog.Log(string.Format("[NMAuthManager] GetFacebookPlayerID Success"));
				}
			}
			else
			{			
				if (callback != null && callback is GetFacebookPlayerIDDelegate)
				{
					NMResult result = new NMResult(NMConstant.Domain.DRAVELIO_DOMAIN, NMErrorCode.GMC_REQUEST_FAIL,
					                               string.Format("ErrorCode({0}), ErrorMessage({1})", resultCode, resultMessage));
					callback(result, null);
					NMLog.Log(string.Format("[NMAuthManager] GetFacebookPlayerID Fail({0})", result));
				}
			}
		}
	}
	
	
	///////////////////////////////
	//GetChannelID
	///////////////////////////////

	public UnityEngine.WWW GetChannelIDs (List<string> playerIDList, GetChannelIDDelegate callback)
	{
		// Follows the same flow as GetFacebookPlayerID, but the keys are player IDs and the
		// channel code is -1.
		if (NMUnity.Instance.Controller == null)
		{
			return null;
		}
		
		string authUrl = NMGMC2ServiceManager.Instance.GetConstantDic()[NMConstant.ServConfig.GMC_KEY_AUTHURL];
		
		if (authUrl != null)
		{
			authUrl = authUrl.Replace(NMConstant.WEB_PROTOCOL, NMConstant.WEBS_PROTOCOL);
		}
		
		authUrl += NMConstant.OpenApi.PROFILES;
		
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddField(NMConstant.Key.Request.GAME_CODE, NMConfiguration.GetGameCode());
		wwwForm.AddField(NMConstant.Key.Request.CHANNEL_CODE, -1);
		wwwForm.AddField(NMConstant.Key.Request.GAME_TOKEN, gameToken);
		wwwForm.AddField(NMConstant.Key.Request.PLAYER_ID, playerID);
		
		string channelIDs = null;
		// The loop variable shadows the playerID field only inside the loop; the field value was
		// already added as the PLAYER_ID form field above.
		foreach (string playerID in playerIDList)
		{
			if (channelIDs == null)
			{
				channelIDs = playerID;
			}
			else
			{
				channelIDs = channelIDs + "," + playerID;
			}
		}
		
		wwwForm.AddField(NMConstant.Key.Request.CHANNEL_KEYS, channelIDs);
		
		Dictionary<string,string> headerDic = new Dictionary<string, string>();
		headerDic[NMConstant.Key.Http.CONTENT_TYPE] = NMConstant.ContentType.APPLICATION_FORMURLENCODED;
		headerDic[NMConstant.Key.Http.ACCEPT] = NMConstant.ContentType.APPLICATION_XML;
		
		WWW www = new WWW(authUrl, wwwForm.data, headerDic);
		NMUnity.Instance.Controller.StartCoroutine(WaitForGetChannelIDs(www, callback));
		
		return www;
	}
	
	IEnumerator WaitForGetChannelIDs(WWW www, GetChannelIDDelegate callback)
	{
		yield return www;
		
		if (www.error == null)
		{
			ProcessData(www.text, callback);
		}
		else
		{
			if (callback != null && callback is GetChannelIDDelegate)
			{			
				NMResult result = new NMResult(NMConstant.Domain.DRAVELIO_DOMAIN, NMErrorCode.GMC_REQUEST_FAIL, www.error);
				callback(result, null);
				NMLog.Log(string.Format("[NMAuthManager] GetChannelIDs Fail({0})", result));
			}
		}		
	}
	
	/// <summary>
	/// Returns the facebook-key values of every returned player without matching them against the
	/// requested IDs. The list's length and order follow the response, not playerIDList.
	/// </summary>
	private void ProcessData(string xmlString, GetChannelIDDelegate callback)
	{
		NMLog.Log("XML String : " + xmlString);
		
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		xmlDoc.LoadXml(xmlString);
		
		XmlNode root = xmlDoc.SelectSingleNode(NMConstant.Key.Response.MOBILEAUTH_REST);
		
		if (root.HasChildNodes)
		{
			int resultCode = int.Parse(root.SelectSingleNode(NMConstant.Key.Response.RESULTCODE).InnerText);
			string resultMessage = root.SelectSingleNode(NMConstant.Key.Response.RESULTMESSAGE).InnerText;
			
			if (resultCode == NMConstant.HttpStatus.OK)
			{
				XmlNodeList playerList = root.SelectSingleNode(NMConstant.Key.Response.RESULTDATA).SelectSingleNode(NMConstant.Key.Response.PLAYERS).SelectNodes(NMConstant.Key.Response.PLAYER);
				
				List<string> resultKeyList = new List<string>();
				
				foreach (XmlNode player in playerList)
				{
					resultKeyList.Add(player.SelectSingleNode(NMConstant.Key.Response.FACEBOOK_KEY).InnerText);
				}
				
				if (callback != null && callback is GetChannelIDDelegate)
				{
					NMResult result = new NMResult(NMConstant.Domain.DRAVELIO_DOMAIN, NMErrorCode.SUCCESS, "Success");
					callback(result, resultKeyList);
					NMLog.Log(string.Format("[NMAuthManager] GetChannelIDs Success"));
				}
			}
			else
			{			
				if (callback != null && callback is GetChannelIDDelegate)
				{
					NMResult result = new NMResult(NMConstant.Domain.DRAVELIO_DOMAIN, NMErrorCode.GMC_REQUEST_FAIL,
					                               string.Format("ErrorCode({0}), ErrorMessage({1})", resultCode, resultMessage));
					callback(result, null);
					NMLog.Log(string.Format("[NMAuthManager] GetChannelIDs Fail({0})", result));
				}
			}
		}
	}
}
