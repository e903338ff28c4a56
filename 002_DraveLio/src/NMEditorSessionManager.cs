/*
 * Runs a session as a lazily created singleton. CreateSession loads or generates a persistent
 * player id and starts NMEditorGMC2ServiceManager initialization. SignIn then posts a form to the
 * authUrl constant and stores the returned game token, cipher keys and HMAC keys. The
 * SessionStatus field moves from NONE through INITIALIZING, INITIALIZED and SIGNING to SIGNED, and
 * it decides how each sign-in request is handled. A sign-in requested while initialization is
 * still running is remembered through waitForSignin and handlerNum and replayed from
 * OnCreateSession. Results reach the caller by looking up handlerNum in
 * NMUnityController.sHandlerMap and invoking it as an NMSession.SignInDelegate.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
 
/// <summary>
/// NMEditorSessionManager is a singleton class that you call to communicate with the draveLio SDK session.
/// 
/// You must perform the login process before calling other APIs.
/// </summary>
public class NMEditorSessionManager {
       
    private static NMEditorSessionManager instance;
    
    /// <summary>
    /// Loaded from or saved to PlayerPrefs by CreateSession and ResetSession, and overwritten by
    /// the playerId in a successful sign-in response.
    /// </summary>
    private string playerId;
    /// <summary>
    /// Set only from resultData.gameToken on a successful sign-in, and cleared by ResetSession.
    /// </summary>
    private string gameToken;
    /// <summary>
    /// Holds one cipher per NMCipherType; a later key entry of the same type replaces an earlier
    /// one.
    /// </summary>
    private Dictionary<NMCipherType, NMCipher> cipherDataDic = null;
    /// <summary>
    /// Maps hmacType to hmacKey from the sign-in response; when a type repeats, the last key wins.
    /// </summary>
    private Dictionary<string, string> hmacDataDic = null;
    
    private enum SessionStatus
    {
        NONE = 0,
        INITIALIZING = 1,
        INITIALIZED = 2,
        SIGNING = 3,
        SIGNED = 4,
    }
    
    private SessionStatus status;
    
    /// <summary>
    /// True while a SignIn(int) call that arrived during INITIALIZING waits for OnCreateSession to
    /// replay it.
    /// </summary>
    private bool waitForSignin;

    /// <summary>
    /// Key into NMUnityController.sHandlerMap for the caller to notify when the current or deferred
    /// sign-in ends.
    /// </summary>
    private int handlerNum; 
        
    /// <summary>
    /// A private default constructor is to avoid external instances
    /// </summary>
    private NMEditorSessionManager() : base()
    {
        this.status = SessionStatus.NONE;
        this.waitForSignin = false;
        cipherDataDic = new Dictionary<NMCipherType, NMCipher>();
        hmacDataDic = new Dictionary<string, string>();
    }

    /// <summary>
    /// Gets the singleton instance of the NMEditorSessionManager class.
    /// </summary>
    public static NMEditorSessionManager Instance
    {
        get
        {
            // Created on the first read with no locking; every later read returns the same object.
            if (instance == null) {
                instance = new NMEditorSessionManager();
            }
            return instance;
        }
    }

    /// <summary>
    /// Gets or sets the player identifier.
    /// </summary>
    /// <value>The player identifier.</value>
    public string PlayerId
    {
        get { return playerId; }
        set { playerId = value; }
    }

    /// <summary>
    /// Gets or sets the game token.
    /// </summary>
    /// <value>The game token.</value>
    public string GameToken
    {
        get { return gameToken; }
        set {gameToken = value; }
    }

    /// <summary>
    /// Gets or sets the region.
    /// </summary>
    /// <value>The region.</value>
    public string Region
    {
        get {
            // PlayerPrefs.GetString returns Unity's default empty string when no region was ever
            // stored.
            return PlayerPrefs.GetString(NMEditorConstants.KEY_REGION);
        }
        set {
            // The value is stored only when the configured region mode is "manually" in any letter
            // case. Any other non-empty mode just logs, and a null or empty mode drops the value
            // without a message.
            string regionMode = NMConfiguration.GetRegionMode();

            if (regionMode != null && regionMode.Length > 0 ) {
                if(regionMode.Equals("manually", StringComparison.OrdinalIgnoreCase)) {
                    PlayerPrefs.SetString(NMEditorConstants.KEY_REGION, value); 
                } else {
                    NMLog.Log("[NMEditorSessionManager] Not Supported");
                }
            }
        }
    }

    /// <summary>
    /// Gets the country code.
    /// </summary>
    /// <value>The country code.</value>
    public string CountryCode
    {
        get {
            return PlayerPrefs.GetString(NMEditorConstants.KEY_COUNTRYCODE);
        }
    }
    
    /// <summary>
    /// Callback from NMEditorGMC2ServiceManager.Initialize. The status becomes INITIALIZED whether
    /// or not initialization succeeded, so CreateSession, which acts only in NONE, returns false
    /// afterwards unless the failure branch below resets the status.
    /// </summary>
    private void OnCreateSession(NMResult result) {
        this.status = SessionStatus.INITIALIZED;
        
        if (result.IsSuccess()) {
            NMLog.Log("[NMEditorSessionManager] CreateSession Success");
            
            // try signIn 
            if (this.waitForSignin) {
                this.status = SessionStatus.SIGNING;
                SignIn (OnSignIn);
            }
        } else {
            NMLog.Log("[NMEditorSessionManager] CreateSession Fail");

            // Only a waiting sign-in resets the status to NONE, which lets CreateSession run
            // again; that waiting handler receives the failure through sHandlerMap.
            if (this.waitForSignin) {
                this.waitForSignin = false;
                this.status = SessionStatus.NONE;
    
                NMResult failResult = new NMResult("DRAVELIO_DOMAIN", 65538, "Fail to get draveLio constants");
                
                object mObject = NMUnityController.sHandlerMap [handlerNum];
                
                if (mObject != null && mObject is NMSession.SignInDelegate) {
                    ((NMSession.SignInDelegate)mObject)(failResult,null);
                }
            }
        }
    }
    
    /// <summary>
    /// create session
    /// </summary>
    /// <returns><c>true</c>, if session was created, <c>false</c> otherwise.</returns>
    public bool CreateSession(string cbGameObject)
    {
        // Acts only from NONE; in any later state it logs and returns false without
        // reinitializing.
        if (this.status == SessionStatus.NONE) {
            this.status = SessionStatus.INITIALIZING;

            // The player id is generated once and reused from PlayerPrefs on later runs. A GUID
            // string is 36 characters with 4 dashes, so removing the dashes and uppercasing it
            // leaves 32 hex characters.
            if (PlayerPrefs.HasKey(NMEditorConstants.KEY_PLAYER_ID)) {
                this.playerId = PlayerPrefs.GetString (NMEditorConstants.KEY_PLAYER_ID);
            } else {
                this.playerId = Guid.NewGuid().ToString().Replace("-",string.Empty).ToUpper();
                PlayerPrefs.SetString (NMEditorConstants.KEY_PLAYER_ID, this.playerId);
                NMLog.Log("[NMEditorSessionManager] Save new PlayerId : " + this.playerId);
            }

            // Returns true before initialization finishes; OnCreateSession advances the status
            // when the service manager calls back.
            NMEditorGMC2ServiceManager.Instance.Initialize(OnCreateSession);
        
            return true;
        }
        NMLog.Log("[NMEditorSessionManager] CreateSession Fail");
    
        return false;
    }
    
    /// <summary>
    /// The status becomes SIGNED even when the result is a failure, so a later SignIn(int) starts a
    /// fresh attempt instead of being rejected.
    /// </summary>
    private void OnSignIn(NMResult result) {
        this.status = SessionStatus.SIGNED;
        this.waitForSignin = false;

        object mObject = NMUnityController.sHandlerMap [this.handlerNum];
        
        if (mObject != null && mObject is NMSession.SignInDelegate) {
            ((NMSession.SignInDelegate)mObject)(result, null);
        }
    }
    
    /// <summary>
    /// NONE fails at once, INITIALIZING defers the request, and SIGNING rejects a second concurrent
    /// request with its own error code. INITIALIZED or SIGNED starts a new request. A rejected
    /// caller is looked up by the handlerNum argument, so the stored handlerNum of the request in
    /// flight stays untouched.
    /// </summary>
    public void SignIn(int handlerNum) {
        if (this.status == SessionStatus.NONE) {
            // need to initialize 
            NMResult failResult = new NMResult("DRAVELIO_DOMAIN", 65538, "Not initialized");
            object mObject = NMUnityController.sHandlerMap [handlerNum];
            
            if (mObject != null && mObject is NMSession.SignInDelegate) {
                ((NMSession.SignInDelegate)mObject)(failResult, null);
            }
            return;
        } else if (this.status == SessionStatus.INITIALIZING) {
            this.waitForSignin = true;
            this.handlerNum = handlerNum;
            return;
        }  else if (this.status == SessionStatus.SIGNING) {
            NMResult failResult = new NMResult("DRAVELIO_DOMAIN", 196614, "It is currently in progress.");
            object mObject = NMUnityController.sHandlerMap [handlerNum];

            if (mObject != null && mObject is NMSession.SignInDelegate) {
                ((NMSession.SignInDelegate)mObject)(failResult, null);
            }

            return;
        }
        
         // Stored before the request starts, so OnSignIn notifies this caller.
         this.handlerNum = handlerNum;
         this.status = SessionStatus.SIGNING;
         SignIn (OnSignIn);
    }
    
    /// <summary>
    /// Signs in.
    /// </summary>
    /// <param name='callback'>Callback.</param>
    private UnityEngine.WWW SignIn(SignInDelegate callback)
    {
        // Without a controller there is no MonoBehaviour to run the coroutine, so it returns null
        // without sending anything or invoking callback.
        if(NMUnity.Instance.Controller == null) {
            return null;
        }

        // An empty GMC2 constant dictionary has no authUrl to post to, so the sign-in fails
        // through the callback instead of sending.
        if (NMEditorGMC2ServiceManager.Instance.GetConstantDic ().Count == 0) {
                if (callback != null && callback is SignInDelegate)
                { 
                    NMResult result = new NMResult("DRAVELIO_DOMAIN", 65538, "GMC2 is fail");
                    
                    NMLog.Log("[NMEditorSessionManager] SignIn Fail (" + result + ")");
                    callback(result);
                }
                return null;
        }

        // Generated and persisted the same way as the player id when none is stored; ResetSession
        // may replace it.
        string deviceKey = null;
        if (PlayerPrefs.HasKey (NMEditorConstants.KEY_DEVICEKEY)) {
            deviceKey = PlayerPrefs.GetString(NMEditorConstants.KEY_DEVICEKEY);
        } else {
            deviceKey = Guid.NewGuid (). ToString (). Replace ("-", string.Empty).ToUpper();
                
            PlayerPrefs.SetString (NMEditorConstants.KEY_DEVICEKEY, deviceKey);
            NMLog.Log("[NMEditorSessionManager] Save new deviceKey : " + deviceKey);
        }
        
        // gameRegion is sent only when a region is stored, for example one set through Region in
        // manual mode or copied by ResetSession in automatic mode.
        string mGameRegion = null;
        if (PlayerPrefs.HasKey (NMEditorConstants.KEY_REGION)) {
           mGameRegion = PlayerPrefs.GetString(NMEditorConstants.KEY_REGION); 
        }
        
        string url = NMEditorGMC2ServiceManager.Instance.GetConstantDic () ["authUrl"] ;
        url += NMEditorConstants.SIGN_IN;
        
        WWWForm mFormData = new WWWForm();
        mFormData.AddField("gameCode", NMConfiguration.GetGameCode());
        mFormData.AddField("deviceKey", deviceKey);
        mFormData.AddField("playerId", this.playerId);
        if(mGameRegion != null) {
            mFormData.AddField("gameRegion", mGameRegion);
        }
        
        Dictionary<string, string> mHeaders = new Dictionary<string, string>();
        mHeaders ["Content-Type"] = "application/x-www-form-urlencoded";
        mHeaders ["Accept"] = "application/json";
        
        
        // Because form bytes are passed, WWW sends a POST with the form-encoded body and the
        // headers above.
        WWW mWWW = new WWW(url, mFormData.data, mHeaders);
      
        // The request runs in a coroutine on the controller. The WWW is also returned, but
        // SignIn(int) discards it.
        NMUnity.Instance.Controller.StartCoroutine(WaitForSignIn(mWWW, callback));
        
        return mWWW;
    }
    
    /// <summary>
    /// Yields until the request completes. A transport error goes straight to the callback, and any
    /// response body goes to ProcessData.
    /// </summary>
    private IEnumerator WaitForSignIn(WWW www, SignInDelegate callback) {
        yield return www;
        
        NMLog.Log("[NMEditorSessionManager] SignIn Callback, error : " + www.error);
        
        if (www.error == null) {
            ProcessData (www.text, callback);
        } else {
            if (callback != null && callback is SignInDelegate)
            {
                NMResult result = new NMResult("DRAVELIO_DOMAIN", 65538, www.error);
                
                NMLog.Log("[NMEditorSessionManager] SignIn Fail (" + result + ")");
                callback(result);
            }
        }
    }
    
    /// <summary>
    /// A resultCode of 200 fills playerId, gameToken, ciphers and HMAC keys before reporting code
    /// 0. Any other code reports failure and leaves the stored session data unchanged; for example,
    /// 401 with message "x" yields "ErrorCode(401), ErrorMessage(x)".
    /// </summary>
    private void ProcessData(string jsonString, SignInDelegate callback) {
        
        JsonData jsonData = JsonMapper.ToObject(jsonString);
        
        int resultCode = (int)(jsonData["resultCode"]);
        string resultMessage = jsonData["resultMessage"].ToString();
        
        if (resultCode == 200) {
            JsonData playerData = jsonData ["player"];
            IDictionary playerDataDic = (IDictionary)playerData;
            
            this.playerId = playerDataDic ["playerId"].ToString ();
            
            // The server-chosen region goes to a separate GMC2 region key; ResetSession copies it
            // into the active region key only in automatic mode.
            if (playerDataDic.Contains ("gameRegion")) {
                string mGameRegion = playerDataDic ["gameRegion"].ToString ();
                PlayerPrefs.SetString (NMEditorConstants.KEY_GMC2_REGION, mGameRegion);
                NMLog.Log("[NMEditorSessionManager] Save new gmc2region : " + mGameRegion);
            }
            
            JsonData resultData = jsonData ["resultData"];
            
            
            this.gameToken = resultData ["gameToken"].ToString ();

             // Only RC4_40 and AES_128_CBC entries are kept, and AES also reads aesInitVec;
             // entries of any other type are skipped.
             JsonData keyInfos = resultData["cipherKeyList"]["keyInfos"];
            
            for (var i = 0; i < keyInfos.Count; i++) {
                
                string cipherType = keyInfos[i]["cipherType"].ToString();
                
                string secretKey = keyInfos[i]["secretKey"].ToString();

                NMCipher mNMCipher = null;
                
                if (cipherType == "CIPHER_RC4_40") {
                    mNMCipher = new NMCipher(NMCipherType.RC4_40, secretKey, null);
                } else if (cipherType == "CIPHER_AES_128_CBC") {
                    string aesInitVec = keyInfos[i]["aesInitVec"].ToString();
                    mNMCipher = new NMCipher(NMCipherType.AES_128_CBC, secretKey, aesInitVec);
                } 
                
                if (mNMCipher != null) {
                    cipherDataDic[mNMCipher.CipherType] = mNMCipher;
                }
            }
            
            JsonData hmacInfos = resultData["hmacInfoList"]["hmacInfos"];
            for (var i = 0; i < hmacInfos.Count; i++) {
                var hmacType = hmacInfos[i]["hmacType"].ToString();
                
                var hmacKey = hmacInfos[i]["hmacKey"].ToString();
                
                
                hmacDataDic[hmacType] = hmacKey; 
            }
            
            
            // The success result is reported only after all keys are stored, so a handler can read
            // them right away.
            if (callback != null && callback is SignInDelegate){ 
                NMResult result = new NMResult("DRAVELIO_DOMAIN", 0, "Success");
                
                NMLog.Log("[NMEditorSessionManager] SignIn OK (" + result + ")");
                callback(result);
            }
            
        } else {
            
            if (callback != null && callback is SignInDelegate)
            {
                NMResult result = new NMResult("DRAVELIO_DOMAIN", 65538, "ErrorCode(" + resultCode + "), ErrorMessage(" + resultMessage + ")");
                
                NMLog.Log("[NMEditorSessionManager] SignIn Fail (" + result + ")");
                callback(result);
            }
        }
    }
    
    /// <summary>
    /// Resets the session.
    /// </summary>
    public void ResetSession() {
        // Clears the token and keys by swapping in new dictionaries; status and waitForSignin are
        // left as they are.
        gameToken = null;
        cipherDataDic = new Dictionary<NMCipherType, NMCipher>();
        hmacDataDic = new Dictionary<string, string>();
        
        // If you do not have a fixed playerID setting
        if (!NMConfiguration.GetUseFixedPlayerID()) {
            //playerID
            playerId = Guid.NewGuid().ToString().Replace("-",string.Empty).ToUpper();
            PlayerPrefs.SetString (NMEditorConstants.KEY_PLAYER_ID, playerId);
            NMLog.Log("[NMEditorSessionManager] Save new PlayerId : " + playerId);

            //deviceKey
            string mDeviceKey = Guid.NewGuid().ToString().Replace("-",string.Empty).ToUpper();
            PlayerPrefs.SetString (NMEditorConstants.KEY_DEVICEKEY, mDeviceKey);
            NMLog.Log("[NMEditorSessionManager] Save new deviceKey : " + mDeviceKey);
        }

        String regionMode = NMConfiguration.GetRegionMode();

        if (regionMode != null && regionMode.Length > 0 ) {
            // If the Game Region is automatically selected by NMConfiguration

            if(regionMode.Equals("automatically", StringComparison.OrdinalIgnoreCase)) {
                string gmc2Region =  PlayerPrefs.GetString(NMEditorConstants.KEY_GMC2_REGION);
                PlayerPrefs.SetString (NMEditorConstants.KEY_REGION, gmc2Region);
                NMLog.Log("[NMEditorSessionManager] Save new region : " + gmc2Region);
            } else {
                //Delete PREF
                if (PlayerPrefs.HasKey (NMEditorConstants.KEY_REGION)) {
                    PlayerPrefs.DeleteKey (NMEditorConstants.KEY_REGION);
                }
            }
        }
    }
    
    /// <summary>
    /// Gets the cipher data.
    /// </summary>
    /// <returns>The cipher data.</returns>
    /// <param name="cipherType">Cipher type.</param>
    public NMCipher GetCipherData(int cipherType)
    {
        // Casts the int to NMCipherType and indexes directly, so a type not received at sign-in
        // throws KeyNotFoundException rather than returning null.
        return cipherDataDic [(NMCipherType)cipherType];
    }
    
    /// <summary>
    /// Sets the language.
    /// </summary>
    public void SetLanguage()
    {
    }
    
    /// <summary>
    /// Callback type used internally with only a result. The handler map entries are instead
    /// invoked as NMSession.SignInDelegate, whose second argument is passed as null here.
    /// </summary>
    public delegate void SignInDelegate(NMResult result);
}
