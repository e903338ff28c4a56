/*
 * Connects the Facebook manager to JavaScript running in the hosting web page. Each request method
 * saves a callback or a handler number in inherited fields, then calls a page function through
 * Application.ExternalCall. The page answers by calling the matching On... method with a JSON
 * string. That method parses it with LitJson and treats a reply with an "error" key as failure. It
 * builds an NMResult, passes it to the delegate found in NMUnityController.sHandlerMap, and sends
 * a platform log on success. Friend and inviter lists go through NMAuthManager.GetFacebookPlayerID
 * before their handlers run, and deleting inviters is a chain of several asynchronous calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class NMFacebookJS : NMFacebookManager
{
    /// <summary>
    /// Set by OnGetChannelIDs and read by OnDeletableInviters, so it holds the channel IDs from the
    /// latest successful GetChannelIDs call; it stays null until that first succeeds.
    /// </summary>
    private List<string> deleteChannelIDList;
    
    public NMFacebookJS()
    {
        
    }

    /// <summary>
    /// Completion callback given to NMGMC2ServiceManager.Initialize. It hands the result to the
    /// game's callback first, and only a successful result also sends the platform log.
    /// </summary>
    private void OnInitialize(NMResult result)
    {
        initializeCallback(result);

        if(result.IsSuccess())
        {
            Dictionary<string, object> logData = new Dictionary<string, object>();
            logData.Add("GameCode", NMConfiguration.GetGameCode());
            logData.Add("ChannelCode", 100);
            
            NMLogManager.Instance.SendPlatformLog(3, 1, logData);

            NMLog.Log("[NMFacebookUnity] Initialize Success");
        }
    }

    /// <summary>
    /// The callback is stored before service initialization starts so that OnInitialize can reach
    /// it; cbGameObject is passed through unchanged as createSession's argument.
    /// </summary>
    public override void Initialize(string cbGameObject, InitializeDelegate callback)
    {
        initializeCallback = callback;
        
        NMGMC2ServiceManager.Instance.Initialize(OnInitialize);
        Application.ExternalCall("createSession", cbGameObject);
    }

    /// <summary>
    /// Expects a reply such as
    /// {"status":"connected","authResponse":{"accessToken":"...","userID":"..."}}. The token and
    /// user ID land in the inherited fields that the AccessToken and FacebookID properties expose.
    /// Any other status, for example "not_authorized", becomes the message of an NMResult with code
    /// 65538. On that path accessToken and facebookID keep whatever values they already had.
    /// </summary>
    public override void OnSignIn(string res)
    {
        JsonData jsonDataResponse = JsonMapper.ToObject(res);
        
        string status = (string)jsonDataResponse["status"];

        // isSigned follows the status of the latest reply, so only a "connected" reply takes the
        // success path.
        isSigned = (status == "connected");

        if (isSigned)
        {
            JsonData jsonAuthResponse = jsonDataResponse["authResponse"];
            
            accessToken = (string)jsonAuthResponse["accessToken"];
            facebookID = (string)jsonAuthResponse["userID"];
            
            // If SignIn was never called, signInCallback is null and the reply only updates the
            // stored state, with no callback or log.
            if (signInCallback != null && signInCallback is SignInDelegate)
            {
                NMResult result = new NMResult("DRAVELIO_DOMAIN", 0, "Success.");
                signInCallback(result);

                Dictionary<string, object> logData = new Dictionary<string, object>();
                logData.Add("ChannelCode", "100");          //(String) - 제휴사 코드
                logData.Add("GameCode", NMConfiguration.GetGameCode());           //(String) - 게임 코드
                logData.Add("PlatformADID", "");            //(String) - Facebook 기기 광고ID
                
                NMLogManager.Instance.SendPlatformLog(1, 2, logData);
                NMLog.Log("[NMFacebookJS] SignIn Success");
            }
        }
        else
        {
            if (signInCallback != null && signInCallback is SignInDelegate)
            {
                NMResult result = new NMResult("DRAVELIO_DOMAIN", 65538, status);
                signInCallback(result);
                NMLog.Log("[NMFacebookJS] SignIn Fail(" + result + ")");
            }
        }   
    }

    /// <summary>
    /// The callback is kept in a field rather than passed along, because the answer arrives later
    /// and separately through OnSignIn.
    /// </summary>
    public override void SignIn(SignInDelegate callback)
    {
        signInCallback = callback;

        Application.ExternalCall("signIn");
    }

    /// <summary>
    /// The handler number saved by RequestMyProfile selects the delegate. A reply counts as success
    /// when it has no "error" key, and it must then carry "id" and "name".
    /// </summary>
    public override void OnRequestMyProfile(string res)
    {
        object handler = NMUnityController.sHandlerMap[requestMyProfileHandlerNum];

        JsonData jsonDataResponse = JsonMapper.ToObject(res);

        // LitJson's JsonData implements IDictionary, so this cast allows a key-presence check
        // without reading the value.
        IDictionary dictionaryJSON = jsonDataResponse;
        if (!dictionaryJSON.Contains("error"))
        {
            if (handler != null && handler is NMFacebook.RequestMyProfileDelegate)
            {
                NMResult result = new NMResult("DRAVELIO_DOMAIN", 0, "Success");
                
                string facebookID_ = (string)jsonDataResponse["id"];
                string facebookName = (string)jsonDataResponse["name"];
                
                // The profile pairs the current session's player ID with the Facebook ID from the
                // reply.
                NMFacebookProfile facebookProfile = new NMFacebookProfile(NMSession.GetInstance().GetPlayerID(), facebookID_, facebookName);
                ((NMFacebook.RequestMyProfileDelegate) handler)(result, facebookProfile);

                Dictionary<string, object> logData = new Dictionary<string, object>();
                logData.Add("GameCode", NMConfiguration.GetGameCode());
                logData.Add("ChannelCode", 1);

                NMLogManager.Instance.SendPlatformLog(101, 7, logData);
                NMLog.Log("[NMFacebookJS] RequestMyProfile Success");
            }
        }
        else
        {
            if (handler != null && handler is NMFacebook.RequestMyProfileDelegate)
            {
                // On failure, the raw reply text becomes the result message and the handler gets a
                // null profile.
                NMResult result = new NMResult("DRAVELIO_DOMAIN", 65538, res);
                ((NMFacebook.RequestMyProfileDelegate) handler)(result, null);
                NMLog.Log("[NMFacebookJS] RequestMyProfile Fail(" + result + ")");
            }
        }
    }

    public override void RequestMyProfile(int handlerNum)
    {
        requestMyProfileHandlerNum = handlerNum;

        Application.ExternalCall("requestMyProfile");
    }

    /// <summary>
    /// Completion callback for GetFacebookPlayerID started by OnRequestFriends. It forwards the
    /// auth manager's result and list unchanged. On success the log counts every returned profile
    /// as PlayBuddy and always reports 0 for UnplayBuddy.
    /// </summary>
    void OnGetFriendsProfiles(NMResult result, List<NMFacebookProfile> facebookProfileList)
    {
        object handler = NMUnityController.sHandlerMap[requestFriendsHandlerNum];
        if(handler != null && handler is NMFacebook.RequestFriendsDelegate) 
        {
            ((NMFacebook.RequestFriendsDelegate)handler)(result, facebookProfileList);

            if (result.IsSuccess()) 
            {
                
                Dictionary<string, object> logData = new Dictionary<string, object>();
                logData.Add("PlayBuddy_CNT", facebookProfileList.Count);
                logData.Add("UnplayBuddy_CNT", 0);
                logData.Add("GameCode", NMConfiguration.GetGameCode());
                logData.Add("ChannelCode", 1);
                NMLogManager.Instance.SendPlatformLog(101, 1, logData);
                NMLog.Log("[NMFacebookJS] RequestFriends Success" + facebookProfileList.Count + ")");
            }
        }
    }
    
    /// <summary>
    /// Reads a "data" array of {id, name} entries. It builds profiles with a null player ID, and
    /// NMAuthManager fills those in before OnGetFriendsProfiles reaches the handler. For example,
    /// three entries give three profiles and one GetFacebookPlayerID call.
    /// </summary>
    public override void OnRequestFriends(string res)
    {
        object handler = NMUnityController.sHandlerMap[requestFriendsHandlerNum];

        JsonData jsonDataResponse = JsonMapper.ToObject(res);

        IDictionary dictionaryJSON = jsonDataResponse;
        if (!dictionaryJSON.Contains("error"))
        {
            List<NMFacebookProfile> facebookProfileList = new List<NMFacebookProfile>();
            
            // An empty "data" array skips the auth manager round trip. The handler gets success
            // and the empty list at once, with PlayBuddy_CNT logged as 0.
            if (jsonDataResponse["data"].Count > 0)
            {
                for (int i = 0; i < jsonDataResponse["data"].Count; i++)
                {
                    string friendID = (string)jsonDataResponse["data"][i]["id"];
                    string friendName = (string)jsonDataResponse["data"][i]["name"];

                    NMFacebookProfile facebookProfile = new NMFacebookProfile(null, friendID, friendName);
                    facebookProfileList.Add(facebookProfile);
                }

                NMAuthManager.Instance.GetFacebookPlayerID(facebookProfileList, OnGetFriendsProfiles);
            }
            else
            {
                if (handler != null && handler is NMFacebook.RequestFriendsDelegate)
                {
                    NMResult result = new NMResult("DRAVELIO_DOMAIN", 0, "Success");
                    ((NMFacebook.RequestFriendsDelegate) handler)(result, facebookProfileList);

                    Dictionary<string, object> logData = new Dictionary<string, object>();
                    logData.Add("PlayBuddy_CNT", 0);
                    logData.Add("UnplayBuddy_CNT", 0);
                    logData.Add("GameCode", NMConfiguration.GetGameCode());
                    logData.Add("ChannelCode", 1);
                    NMLogManager.Instance.SendPlatformLog(101, 1, logData);
                    NMLog.Log("[NMFacebookJS] RequestFriends Success (PlayBuddyCount:0)");
                }
            }
        }
        else
        {
            if (handler != null && handler is NMFacebook.RequestFriendsDelegate)
            {
                NMResult result = new NMResult("DRAVELIO_DOMAIN", 65538, res);
                ((NMFacebook.RequestFriendsDelegate) handler)(result, null);
                NMLog.Log("[NMFacebookJS] RequestFriends Fail(" + result + ")");
            }
        }
    }
    
    public override void RequestFriends(int handlerNum)
    {
        requestFriendsHandlerNum = handlerNum;

        Application.ExternalCall("requestFriends");
    }
    
    /// <summary>
    /// Has three outcomes. An empty JSON object means the dialog was dismissed and gives code
    /// 131073 "Canceled". An "error" key gives 65538 with the raw reply. Otherwise it succeeds only
    /// when a "request" key is present, and a reply with neither key fires no callback.
    /// </summary>
    public override void OnInviteFriends(string res)
    {
        object handler = NMUnityController.sHandlerMap[InviteFriendsHandlerNum];

        JsonData jsonDataResponse = JsonMapper.ToObject(res);

        // For a JSON object, Count is its number of keys, so a reply of {} takes the cancel
        // branch.
        if (jsonDataResponse.Count > 0)
        {
            IDictionary dictionaryJSON = jsonDataResponse;
            if (!dictionaryJSON.Contains("error"))
            {
                if (handler != null && handler is NMFacebook.InviteFriendsDelegate)
                {
                    if (dictionaryJSON.Contains("request"))
                    {
                        NMResult result = new NMResult("DRAVELIO_DOMAIN", 0, "Success");
                        List<string> invitedFriendList = new List<string>();

                        // Each "to" entry is read as a string ID, so the list length becomes
                        // Invite_CNT; two recipients log Invite_CNT 2.
                        for (int i = 0; i < jsonDataResponse["to"].Count; i++)
                            invitedFriendList.Add((string)jsonDataResponse["to"][i]);
                    
                        ((NMFacebook.InviteFriendsDelegate) handler)(result, invitedFriendList);

                        Dictionary<string, object> logData = new Dictionary<string, object>();
                        logData.Add("Invite_CNT", invitedFriendList.Count);
                        logData.Add("GameCode", NMConfiguration.GetGameCode());
                        logData.Add("ChannelCode", 1);
                        NMLogManager.Instance.SendPlatformLog(101, 6, logData);
                        NMLog.Log("[NMFacebookJS] InviteFriends Success");
                    }
                }
            }
            else
            {
                if (handler != null && handler is NMFacebook.InviteFriendsDelegate)
                {
                    NMResult result = new NMResult("DRAVELIO_DOMAIN", 65538, res);
                    ((NMFacebook.InviteFriendsDelegate) handler)(result, null);
                    NMLog.Log("[NMFacebookJS] InviteFriends Fail(" + result + ")");
                }
            }
        }
        else
        {
            NMResult result = new NMResult("DRAVELIO_DOMAIN", 131073, "Canceled");
            ((NMFacebook.InviteFriendsDelegate) handler)(result, null);
            NMLog.Log("[NMFacebookJS] InviteFriends Fail(" + result + ")");
        }
    }

    /// <summary>
    /// This class does not derive from MonoBehaviour, so the screenshot coroutine runs on the
    /// NMUnity controller instead.
    /// </summary>
    public override void InviteFriends(string message, string title, int handlerNum)
    {
        InviteFriendsHandlerNum = handlerNum;
        
        NMUnity.Instance.Controller.StartCoroutine(SaveScreenStatus(message, title));
    }
    
    /// <summary>
    /// Waits for the end of the frame so the screen has finished rendering before ReadPixels copies
    /// it. The capture is stored in window.localStorage.ScreenStatus before inviteFriends is
    /// called, so it is already present when that page function runs.
    /// </summary>
    IEnumerator SaveScreenStatus(string message, string title)
    {
        yield return new WaitForEndOfFrame();

        // The texture matches the current screen size. A 1280×720 screen gives 921,600 pixels at 3
        // bytes each before PNG compression.
        Texture2D tex = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
        tex.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        tex.Apply();

        string encoded = Convert.ToBase64String(tex.EncodeToPNG());
        // Base64 output uses only letters, digits, '+', '/' and '=', so it sits inside the
        // single-quoted JavaScript literal without escaping.
        Application.ExternalEval("window.localStorage.ScreenStatus = '" + encoded + "'");

        Application.ExternalCall("inviteFriends", message, title);
    }
    
    /// <summary>
    /// Completion callback for GetFacebookPlayerID started by OnRequestInviters. The handler gets
    /// the auth manager's result and list as they are, and only a success is logged.
    /// </summary>
    void OnGetInvitersProfiles(NMResult result, List<NMFacebookProfile> facebookProfileList)
    {
        object handler = NMUnityController.sHandlerMap[requestInvitersHandlerNum];
        if(handler != null && handler is NMFacebook.RequestInvitersDelegate) 
        {
            ((NMFacebook.RequestInvitersDelegate)handler)(result, facebookProfileList);

            if (result.IsSuccess()) 
            {
                Dictionary<string, object> logData = new Dictionary<string, object>();
                logData.Add("GameCode", NMConfiguration.GetGameCode());
                logData.Add("ChannelCode", 1);
                NMLogManager.Instance.SendPlatformLog(101, 8, logData);
                NMLog.Log("[NMFacebookJS] RequestInviters Success");
            }
        }
    }

    /// <summary>
    /// Each "data" entry is an app request whose "from" object names the sender. Senders are
    /// de-duplicated by ID before player IDs are resolved, so three requests from two people give
    /// two profiles.
    /// </summary>
    public override void OnRequestInviters(string res)
    {
        NMLog.Log("OnRequestInviters : " + res);

        object handler = NMUnityController.sHandlerMap[requestInvitersHandlerNum];

        JsonData jsonDataResponse = JsonMapper.ToObject(res);

        IDictionary dictionaryJSON = jsonDataResponse;
        if (!dictionaryJSON.Contains("error"))
        {
            List<NMFacebookProfile> facebookProfileList = new List<NMFacebookProfile>();
            List<string> _FacebookIDList = new List<string>();

            if (jsonDataResponse["data"].Count > 0)
            {
                for (int i = 0; i < jsonDataResponse["data"].Count; i++)
                {
                    string inviterID = (string)jsonDataResponse["data"][i]["from"]["id"];
                    string inviterName = (string)jsonDataResponse["data"][i]["from"]["name"];

                    // The first request seen from a sender decides the name kept in that sender's
                    // profile.
                    if ((_FacebookIDList.Count == 0) || (!_FacebookIDList.Contains(inviterID)))
                    {
                        _FacebookIDList.Add(inviterID);
                    
                        NMFacebookProfile facebookProfile = new NMFacebookProfile(null, inviterID, inviterName);
                        facebookProfileList.Add(facebookProfile);
                    }
                }

                NMAuthManager.Instance.GetFacebookPlayerID(facebookProfileList, OnGetInvitersProfiles);
            }
            else
            {
                // With no requests, the handler gets success and a new empty list, not null, and
                // the same log as the resolved path.
                if (handler != null && handler is NMFacebook.RequestInvitersDelegate)
                {
                    NMResult result = new NMResult("DRAVELIO_DOMAIN", 0, "Success");
                    ((NMFacebook.RequestInvitersDelegate) handler)(result, new List<NMFacebookProfile>());

                    Dictionary<string, object> logData = new Dictionary<string, object>();
                    logData.Add("GameCode", NMConfiguration.GetGameCode());
                    logData.Add("ChannelCode", 1);
                    NMLogManager.Instance.SendPlatformLog(101, 8, logData);
                    NMLog.Log("[NMFacebookJS] RequestInviters Success");
                }
            }
        }
        else
        {
            if (handler != null && handler is NMFacebook.RequestInvitersDelegate)
            {
                NMResult result = new NMResult("DRAVELIO_DOMAIN", 65538, res);
                ((NMFacebook.RequestInvitersDelegate) handler)(result, null);
                NMLog.Log("[NMFacebookJS] RequestInviters Fail(" + result + ")");
            }
        }
    }
    
    public override void RequestInviters(int handlerNum)
    {
        requestInvitersHandlerNum = handlerNum;

        Application.ExternalCall("requestInviters");
    }
    
    /// <summary>
    /// The per-request reply from deleteInviters is only logged here. The DeleteInviters handler
    /// has already been answered by OnDeletableInviters.
    /// </summary>
    public override void OnDeleteInviters(string res)
    {
        NMLog.Log("OnDeleteInviters : " + res);
    }
    
    /// <summary>
    /// Third step of DeleteInviters. Each pending request whose sender ID matches a stored channel
    /// ID is deleted through deleteInviters by its request ID. For example, requests r1 from A, r2
    /// from B and r3 from A with a list of [A] delete r1 and r3. Success is reported right after
    /// these calls are issued, without waiting for their replies.
    /// </summary>
    public override void OnDeletableInviters(string res)
    {
        JsonData jsonDataResponse = JsonMapper.ToObject(res);

        IDictionary dictionaryJSON = jsonDataResponse;
        if (!dictionaryJSON.Contains("error"))
        {
            if (jsonDataResponse["data"].Count > 0)
            {
                for (int i = 0; i < jsonDataResponse["data"].Count; i++)
                {
                    string inviterID = (string)jsonDataResponse["data"][i]["from"]["id"];
                    string requestID = (string)jsonDataResponse["data"][i]["id"];
                    
                    // The comparison is exact and runs per list entry, so a channel ID listed
                    // twice issues deleteInviters twice for the same request.
                    foreach(string channelID in deleteChannelIDList)
                    {
                        if(inviterID.Equals(channelID)) 
                        {
                            Application.ExternalCall("deleteInviters", requestID);
                        }
                    }
                }
            }
            
            object handler = NMUnityController.sHandlerMap[deleteInvitersHandlerNum];

            if (handler != null && handler is NMFacebook.DeleteInvitersDelegate)
            {
                NMResult result = new NMResult("DRAVELIO_DOMAIN", 0, "Success");
                ((NMFacebook.DeleteInvitersDelegate) handler)(result);
                
                Dictionary<string, object> logData = new Dictionary<string, object>();
                logData.Add("GameCode", NMConfiguration.GetGameCode());
                logData.Add("ChannelCode", 1);
                NMLogManager.Instance.SendPlatformLog(101, 9, logData);
                NMLog.Log("[NMFacebookUnity] DeleteInviters Success");
            }
        }
        else
        {
            object handler = NMUnityController.sHandlerMap[deleteInvitersHandlerNum];
            
            if (handler != null && handler is NMFacebook.DeleteInvitersDelegate)
            {
                NMResult result = new NMResult("DRAVELIO_DOMAIN", 65538, res);
                ((NMFacebook.DeleteInvitersDelegate) handler)(result);
                NMLog.Log("[NMFacebookJS]  DeleteInviters Fail(" + result + ")");
            }
        }
    }

    /// <summary>
    /// Second step of DeleteInviters. On success it stores the resolved channel IDs for
    /// OnDeletableInviters and asks the page for the pending requests. On failure it forwards the
    /// auth manager's result to the handler.
    /// </summary>
    void OnGetChannelIDs(NMResult result, List<string> channelIDList)
    {
        if (result.IsSuccess())
        {
            deleteChannelIDList = channelIDList;
            Application.ExternalCall("deletableInviters");
        }
        else
        {
            object handler = NMUnityController.sHandlerMap[deleteInvitersHandlerNum];
            if(handler != null && handler is NMFacebook.DeleteInvitersDelegate) 
            {
                ((NMFacebook.DeleteInvitersDelegate)handler)(result);
                NMLog.Log("[NMFacebookJS] DeleteInviters Fail(" + result + ")");
            }
        }
    }
    
    /// <summary>
    /// The handler number is stored first because the early error, OnGetChannelIDs and
    /// OnDeletableInviters all look it up. An empty list reports code 196610 at once. That return
    /// sits inside the handler check, so without a matching delegate an empty list still goes on to
    /// GetChannelIDs.
    /// </summary>
    public override void DeleteInviters(List<string> playerIDList, int handlerNum)
    {
        deleteInvitersHandlerNum = handlerNum;

        if (playerIDList.Count == 0)
        {
            object handler = NMUnityController.sHandlerMap[deleteInvitersHandlerNum];
            if (handler != null && handler is NMFacebook.DeleteInvitersDelegate)
            {
                NMResult result = new NMResult("DRAVELIO_DOMAIN",
                    196610, "PlayerIDList is null or size 0");
                ((NMFacebook.DeleteInvitersDelegate)handler)(result);
                NMLog.Log("[NMFacebookJS] DeleteInviters Fail(" + result + ")");
                return;
            }
        }

        NMAuthManager.Instance.GetChannelIDs(playerIDList, OnGetChannelIDs);
    }

    /// <summary>
    /// Success is simply the absence of an "error" key, since nothing else in the reply is read.
    /// </summary>
    public override void OnPostStatusUpdate(string res)
    {
        object handler = NMUnityController.sHandlerMap[postStatusUpdateHandlerNum];

        JsonData jsonDataResponse = JsonMapper.ToObject(res);
        
        IDictionary dictionaryJSON = jsonDataResponse;
        if (!dictionaryJSON.Contains("error"))
        {
            if (handler != null && handler is NMFacebook.PostStatusUpdateDelegate)
            {
                NMResult result = new NMResult("DRAVELIO_DOMAIN", 0, "Success");
                ((NMFacebook.PostStatusUpdateDelegate) handler)(result);
                
                Dictionary<string, object> logData = new Dictionary<string, object>();
                logData.Add("GameCode", NMConfiguration.GetGameCode());
                logData.Add("ChannelCode", 1);
                NMLogManager.Instance.SendPlatformLog(101, 3, logData);
                NMLog.Log("[NMFacebookJS] PostStatusUpdate Success");
            }
        }
        else
        {
            if (handler != null && handler is NMFacebook.PostStatusUpdateDelegate)
            {
                NMResult result = new NMResult("DRAVELIO_DOMAIN", 65538, res);
                ((NMFacebook.PostStatusUpdateDelegate) handler)(result);
                NMLog.Log("[NMFacebookJS] PostStatusUpdate Fail(" + result + ")");
            }
        }
    }
    
    /// <summary>
    /// The six strings go to postStatusUpdate positionally, so their order here must match that
    /// page function's parameters.
    /// </summary>
    public override void PostStatusUpdate(string message, string name, string picture, string link, string caption, string description, int handlerNum)
    {
        postStatusUpdateHandlerNum = handlerNum;

        Application.ExternalCall("postStatusUpdate", message, name, picture, link, caption, description);
    }
    
    /// <summary>
    /// Handles the reply the same way as OnPostStatusUpdate and sends the same 101, 3 log pair, so
    /// those two values do not tell the two posts apart.
    /// </summary>
    public override void OnPostPhoto(string res)
    {
        object handler = NMUnityController.sHandlerMap[postPhotoHandlerNum];
        
        JsonData jsonDataResponse = JsonMapper.ToObject(res);
        
        IDictionary dictionaryJSON = jsonDataResponse;
        if (!dictionaryJSON.Contains("error"))
        {
            if (handler != null && handler is NMFacebook.PostPhotoDelegate)
            {
                NMResult result = new NMResult("DRAVELIO_DOMAIN", 0, "Success");
                ((NMFacebook.PostPhotoDelegate) handler)(result);
                
                Dictionary<string, object> logData = new Dictionary<string, object>();
                logData.Add("GameCode", NMConfiguration.GetGameCode());
                logData.Add("ChannelCode", 1);
                NMLogManager.Instance.SendPlatformLog(101, 3, logData);
                NMLog.Log("[NMFacebookJS] PostPhoto Success");
            }
            
        }
        else
        {
            if (handler != null && handler is NMFacebook.PostPhotoDelegate)
            {
                NMResult result = new NMResult("DRAVELIO_DOMAIN", 65538, res);
                ((NMFacebook.PostPhotoDelegate) handler)(result);
                NMLog.Log("[NMFacebookJS] PostPhoto Fail(" + result + ")");
            }
        }
    }

    /// <summary>
    /// Encodes the given texture directly with no frame wait, because no screen pixels are read
    /// here. EncodeToPNG needs a texture whose pixels are readable from the CPU. The image goes
    /// into window.localStorage.PostPhoto before postPhoto is called.
    /// </summary>
    public override void PostPhoto(string message, Texture2D texture, int handlerNum)
    {
        postPhotoHandlerNum = handlerNum;
        
        string encoded = Convert.ToBase64String(texture.EncodeToPNG());
        Application.ExternalEval("window.localStorage.PostPhoto = '" + encoded + "'");

        Application.ExternalCall("postPhoto", message);
    }
}
