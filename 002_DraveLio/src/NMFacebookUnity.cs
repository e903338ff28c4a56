/*
 * Connects the game's Facebook features to the Facebook Unity SDK. Each public method first stores
 * a callback or a handler number in a base-class field and then starts an asynchronous FB call.
 * The matching On method turns the FBResult into an NMResult for the caller and then sends a
 * platform log entry. Handlers are looked up in NMUnityController.sHandlerMap by the stored number
 * when the reply arrives, so a second request of the same kind before the first finishes redirects
 * the first reply. Friend and inviter lists pass through NMAuthManager.GetFacebookPlayerID before
 * the handler sees them. Deleting invites is a three-step chain: player IDs to channel IDs, then
 * pending app requests, then one DELETE per matching request.
 */
using System;
using System.Collections.Generic;
using Facebook;

public class NMFacebookUnity : NMFacebookManager
{
    /// <summary>
    /// Facebook IDs whose app requests are to be deleted. OnGetChannelIDs sets it and
    /// OnDeletableInviters reads it, so it only holds data after the GetChannelIDs step of
    /// DeleteInviters has succeeded.
    /// </summary>
    List<string> deleteChannelIDList = null;

    public NMFacebookUnity()
    {
        
    }

    private void OnInitialize(NMResult result)
    {
        // The caller is told the result before any logging, whether or not initialization
        // succeeded.
        initializeCallback(result);

        // The first-initialize platform log is sent only after a successful GMC2 key fetch.
        if (result.IsSuccess())
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("GameCode", NMConfiguration.GetGameCode());
            dic.Add("ChannelCode", (int) NMMigrationChannelCode.NM_MIGRATION_CHANNEL_FACEBOOK);

            NMLogManager.Instance.SendPlatformLog(NMServiceType.NM_SERVICE_TYPE_GMC, NMMigrationLogType.NM_MIGRATION_LOG_TYPE_FIRST_INITIALIZE, dic);

            NMLog.Log("[NMFacebookUnity] Initialize Success");
        }
    }

    /// <summary>
    /// Only the GMC2 key table is loaded here; the Facebook SDK itself is started later by SignIn.
    /// The callback is kept in a field so OnInitialize can forward the result.
    /// </summary>
    public override void Initialize(string cbGameObject, InitializeDelegate callback)
    {
        initializeCallback = callback;
        NMGMC2ServiceManager.Instance.Initialize(OnInitialize);
    }

    void OnInit()
    {
        NMLog.Log("FB.Init completed[UserLoggedIn:" + FB.IsLoggedIn + "].");
        // Login can only be requested once FB.Init has finished, which is why it runs from the
        // init completion callback; the permission string asks for email and publish_actions.
        FB.Login("email,publish_actions", OnSignIn);
    }

    void OnSignIn(FBResult fbResult)
    {
        // Success is judged by FB.IsLoggedIn rather than by fbResult, so fbResult is only read on
        // the failure path.
        if (FB.IsLoggedIn)
        {
            // The signed-in flag, token and user ID are cached in base-class fields before the
            // caller is notified, so the callback can already rely on them.
            isSigned = true;
            accessToken = FB.AccessToken;
            facebookID = FB.UserId;

            if (signInCallback != null)
            {
                if (signInCallback is SignInDelegate)
                {
                    NMResult result = new NMResult(NMResult.DRAVELIO_DOMAIN, NMResult.NM_OK, "Success.");
                    signInCallback(result);

                    Dictionary<string, object> dic = new Dictionary<string, object>();
                    // ChannelCode is sent as a string here, while the other logs in this class
                    // send it as an int.
                    dic.Add("ChannelCode", ((int)NMMigrationChannelCode.NM_MIGRATION_CHANNEL_FACEBOOK).ToString());
                    dic.Add("GameCode", NMConfiguration.GetGameCode());
                    // PlatformADID is always sent empty on this path.
                    dic.Add("PlatformADID", string.Empty);

                    NMLogManager.Instance.SendPlatformLog(NMServiceType.NM_SERVICE_TYPE_AUTH, NMMigrationLogType.NM_MIGRATION_LOG_TYPE_FACEBOOK_SIGNIN, dic);

                    NMLog.Log("[NMFacebookUnity] SignIn Success");
                }
            }
        }
        else
        {
            if (signInCallback != null)
            {
                if (signInCallback is SignInDelegate)
                {
                    // On failure the SDK's response text, not its Error field, becomes the
                    // message, with error code 65538.
                    NMResult result = new NMResult(NMResult.DRAVELIO_DOMAIN, 65538, fbResult.Text);
                    signInCallback(result);
                    NMLog.Log("[NMFacebookUnity] SignIn Fail(" + result + ")");
                }
            }
        }
    }

    public override void SignIn(SignInDelegate callback)
    {
        signInCallback = (SignInDelegate)callback;

        // Every SignIn call runs FB.Init again, and its completion callback OnInit then opens the
        // login.
        FB.Init(OnInit);
    }

    private void OnRequestMyProfile(FBResult fbResult)
    {
        // The handler is fetched with whatever number RequestMyProfile stored at the time this
        // callback runs.
        System.Object handler = NMUnityController.sHandlerMap[requestMyProfileHandlerNum];

        if (fbResult.Error == null)
        {
            if (handler != null)
            {
                // A handler of another delegate type is skipped silently, so a wrong registration
                // produces no callback and no log.
                if (handler is NMFacebook.RequestMyProfileDelegate)
                {
                    NMResult result = new NMResult(NMResult.DRAVELIO_DOMAIN, NMResult.NM_OK, "Success");

                    // The /me response is parsed as a JSON object and only its id and name are
                    // read. The profile pairs them with the current session's player ID.
                    LitJson.JsonData json = LitJson.JsonMapper.ToObject(fbResult.Text);

                    string facebookId = (string)json["id"];
                    string name = (string)json["name"];

                    NMFacebookProfile facebookProfile = new NMFacebookProfile(NMSession.GetInstance().GetPlayerID(), facebookId, name);

                    ((NMFacebook.RequestMyProfileDelegate)handler)(result, facebookProfile);


                    Dictionary<string, object> dic = new Dictionary<string, object>();
                    dic.Add("GameCode", NMConfiguration.GetGameCode());
                    dic.Add("ChannelCode", (int)NMMigrationChannelCode.NM_MIGRATION_CHANNEL_GMC);


                    NMLogManager.Instance.SendPlatformLog(NMServiceType.NM_SERVICE_TYPE_FACEBOOK, NMMigrationLogType.NM_MIGRATION_LOG_TYPE_FACEBOOK_REQUEST_MY_INFO, dic);

                    NMLog.Log("[NMFacebookUnity] RequestMyProfile Success");
                }
            }
        }
        else
        {
            if (handler != null)
            {
                if (handler is NMFacebook.RequestMyProfileDelegate)
                {
                    // On a Graph API error the handler gets code 65538, the SDK error text and a
                    // null profile.
                    NMResult result = new NMResult(NMResult.DRAVELIO_DOMAIN, 65538, fbResult.Error);
                    ((NMFacebook.RequestMyProfileDelegate)handler)(result, null);

                    NMLog.Log("[NMFacebookUnity] RequestMyProfile Fail(" + result + ")");
                }
            }
        }
    }

    public override void RequestMyProfile(int handlerNum)
    {
        requestMyProfileHandlerNum = handlerNum;
        // Stores the handler number for OnRequestMyProfile and asks the Graph API for the
        // signed-in user's own object.
        FB.API("/me", Facebook.HttpMethod.GET, OnRequestMyProfile);
    }

    void OnGetProfiles(NMResult result, List<NMFacebookProfile> facebookProfileList)
    {
        // Second stage of RequestFriends, run as the callback of
        // NMAuthManager.GetFacebookPlayerID. The result and list go to the handler exactly as the
        // auth manager returned them.
        System.Object handler = NMUnityController.sHandlerMap[requestFriendsHandlerNum];

        if (handler != null)
        {
            if (handler is NMFacebook.RequestFriendsDelegate)
            {
                ((NMFacebook.RequestFriendsDelegate)handler)(result, facebookProfileList);

                if (result.IsSuccess())
                {
                    Dictionary<string, object> dic = new Dictionary<string, object>();
                    // PlayBuddy_CNT is the size of the list the auth manager returned, and
                    // UnplayBuddy_CNT is fixed at 0; nothing is logged when the result is a
                    // failure.
                    dic.Add("PlayBuddy_CNT", facebookProfileList.Count);
                    dic.Add("UnplayBuddy_CNT", 0);
                    dic.Add("GameCode", NMConfiguration.GetGameCode());
                    dic.Add("ChannelCode", (int)NMMigrationChannelCode.NM_MIGRATION_CHANNEL_GMC);

                    NMLogManager.Instance.SendPlatformLog(NMServiceType.NM_SERVICE_TYPE_FACEBOOK, NMMigrationLogType.NM_MIGRATION_LOG_TYPE_FACEBOOK_REQUEST_FRIEND_LIST, dic);

                    NMLog.Log("[NMFacebookUnity] RequestFriends Success (PlayBuddyCount:" + facebookProfileList.Count + ")");
                }
            }
        }
    }

    private void OnRequestFriends(FBResult fbResult)
    {
        if (fbResult.Error == null)
        {
            // The /me/friends response holds a data array with one object per friend, and each
            // object's id and name are read.
            LitJson.JsonData json = LitJson.JsonMapper.ToObject(fbResult.Text);
            List<NMFacebookProfile> facebookProfileList = new List<NMFacebookProfile>();

            if (json["data"].Count > 0)
            {
                for (int i = 0; i < json["data"].Count; i++)
                {
                    string facebookId = (string)json["data"][i]["id"];
                    string name = (string)json["data"][i]["name"];

                    // The player ID starts as null for each friend and is left for the
                    // auth-manager step.
                    NMFacebookProfile facebookProfile = new NMFacebookProfile(null, facebookId, name);
                    facebookProfileList.Add(facebookProfile);
                }

                // The handler is not called here; OnGetProfiles calls it once the auth manager
                // answers.
                NMAuthManager.Instance.GetFacebookPlayerID(facebookProfileList, OnGetProfiles);
            }
            else
            {
                // With no friends, the auth-manager round trip is skipped and the empty list is
                // reported as success right away, with both counts logged as 0.
                System.Object handler = NMUnityController.sHandlerMap[requestFriendsHandlerNum];

                if (handler != null)
                {
                    if (handler is NMFacebook.RequestFriendsDelegate)
                    {
                        NMResult result = new NMResult(NMResult.DRAVELIO_DOMAIN, NMResult.NM_OK, "Success");
                        ((NMFacebook.RequestFriendsDelegate)handler)(result, facebookProfileList);

                        Dictionary<string, object> dic = new Dictionary<string, object>();
                        dic.Add("PlayBuddy_CNT", 0);
                        dic.Add("UnplayBuddy_CNT", 0);
                        dic.Add("GameCode", NMConfiguration.GetGameCode());
                        dic.Add("ChannelCode", (int)NMMigrationChannelCode.NM_MIGRATION_CHANNEL_GMC);

                        NMLogManager.Instance.SendPlatformLog(NMServiceType.NM_SERVICE_TYPE_FACEBOOK, NMMigrationLogType.NM_MIGRATION_LOG_TYPE_FACEBOOK_REQUEST_FRIEND_LIST, dic);

                        NMLog.Log("[NMFacebookUnity] RequestFriends Success (PlayBuddyCount:0)");
                    }
                }
            }
        }
        else
        {
            System.Object handler = NMUnityController.sHandlerMap[requestFriendsHandlerNum];

            if (handler != null)
            {
                if (handler is NMFacebook.RequestFriendsDelegate)
                {
                    // On an error the handler receives code 65538 and a null list, so handlers
                    // must check the result before using the list.
                    NMResult result = new NMResult(NMResult.DRAVELIO_DOMAIN, 65538, fbResult.Error);
                    ((NMFacebook.RequestFriendsDelegate)handler)(result, null);

                    NMLog.Log("[NMFacebookUnity] RequestFriends Fail(" + result + ")");
                }
            }
        }
    }

    public override void RequestFriends(int handlerNum)
    {
        requestFriendsHandlerNum = handlerNum;
        FB.API("/me/friends", Facebook.HttpMethod.GET, OnRequestFriends);
    }

    void OnInviteFriends(FBResult fbResult)
    {
        // Handles the app-request dialog result. A response text containing "cancelled" counts as
        // a cancel even though Error is null.
        System.Object handler = NMUnityController.sHandlerMap[InviteFriendsHandlerNum];

        if (fbResult.Error == null)
        {
            if (handler != null)
            {
                if (handler is NMFacebook.InviteFriendsDelegate)
                {
                    if (!fbResult.Text.Contains("cancelled"))
                    {
                        NMResult result = new NMResult(NMResult.DRAVELIO_DOMAIN, NMResult.NM_OK, "Success");

                        LitJson.JsonData json = LitJson.JsonMapper.ToObject(fbResult.Text);
                        List<string> inviteeList = new List<string>();

                        // Example: a response whose to array is ["11","22"] gives inviteeList
                        // ["11","22"] and logs Invite_CNT 2.
                        for (int i = 0; i < json["to"].Count; i++)
                        {
                            inviteeList.Add((string)json["to"][i]);
                        }

                        ((NMFacebook.InviteFriendsDelegate)handler)(result, inviteeList);


                        Dictionary<string, object> dic = new Dictionary<string, object>();
                        dic.Add("Invite_CNT", inviteeList.Count);
                        dic.Add("GameCode", NMConfiguration.GetGameCode());
                        dic.Add("ChannelCode", (int)NMMigrationChannelCode.NM_MIGRATION_CHANNEL_GMC);


                        NMLogManager.Instance.SendPlatformLog(NMServiceType.NM_SERVICE_TYPE_FACEBOOK, NMMigrationLogType.NM_MIGRATION_LOG_TYPE_FACEBOOK_SEND_INVITE_MESSAGE, dic);

                        NMLog.Log("[NMFacebookUnity] InviteFriends Success");
                    }
                    else
                    {
                        // A cancel is reported as code 131073 with a null invitee list, and no
                        // platform log is sent.
                        NMResult result = new NMResult(NMResult.DRAVELIO_DOMAIN, 131073, "Canceled");
                        ((NMFacebook.InviteFriendsDelegate)handler)(result, null);

                        NMLog.Log("[NMFacebookUnity] InviteFriends Fail(" + result + ")");
                    }
                }
            }
        }
        else
        {
            if (handler != null)
            {
                if (handler is NMFacebook.InviteFriendsDelegate)
                {
                    NMResult result = new NMResult(NMResult.DRAVELIO_DOMAIN, 65538, fbResult.Error);
                    ((NMFacebook.InviteFriendsDelegate)handler)(result, null);

                    NMLog.Log("[NMFacebookUnity] InviteFriends Fail(" + result + ")");
                }
            }
        }
    }

    public override void InviteFriends(string message, string title, int handlerNum)
    {
        InviteFriendsHandlerNum = handlerNum;
        // Only the message, an empty string and the title are passed; the other request options
        // are null.
        FB.AppRequest(message, null, null, null, null, string.Empty, title, OnInviteFriends);
    }

    void OnGetProfiles2(NMResult result, List<NMFacebookProfile> facebookProfileList)
    {
        // Second stage of RequestInviters, run as the callback of
        // NMAuthManager.GetFacebookPlayerID. It forwards the result and list and logs only on
        // success.
        System.Object handler = NMUnityController.sHandlerMap[requestInvitersHandlerNum];

        if (handler != null)
        {
            if (handler is NMFacebook.RequestInvitersDelegate)
            {
                ((NMFacebook.RequestInvitersDelegate)handler)(result, facebookProfileList);

                if (result.IsSuccess())
                {
                    Dictionary<string, object> dic = new Dictionary<string, object>();
                    dic.Add("GameCode", NMConfiguration.GetGameCode());
                    dic.Add("ChannelCode", (int)NMMigrationChannelCode.NM_MIGRATION_CHANNEL_GMC);

                    NMLogManager.Instance.SendPlatformLog(NMServiceType.NM_SERVICE_TYPE_FACEBOOK, NMMigrationLogType.NM_MIGRATION_LOG_TYPE_FACEBOOK_REQUEST_INVITE_LIST, dic);

                    NMLog.Log("[NMFacebookUnity] RequestInviters Success");
                }
            }
        }
    }

    private void OnRequestInviters(FBResult fbResult)
    {
        if (fbResult.Error == null)
        {    
            // Reads /me/apprequests, where each entry's from object identifies who sent that
            // request.
            LitJson.JsonData json = LitJson.JsonMapper.ToObject(fbResult.Text);
            List<string> tempList = new List<string>();
            List<NMFacebookProfile> facebookProfileList = new List<NMFacebookProfile>();

            if (json["data"].Count > 0)
            {
                for (int i = 0; i < json["data"].Count; i++)
                {
                    string facebookId = (string)json["data"][i]["from"]["id"];
                    string name = (string)json["data"][i]["from"]["name"];

                    // One sender can have several pending requests, so tempList keeps the IDs
                    // already seen. Example: requests from A, B and A again yield two profiles, A
                    // then B.
                    if (tempList.Count == 0 || !tempList.Contains(facebookId))
                    {
                        tempList.Add(facebookId);
                        NMFacebookProfile facebookProfile = new NMFacebookProfile(null, facebookId, name);
                        facebookProfileList.Add(facebookProfile);
                    }
                }

                NMAuthManager.Instance.GetFacebookPlayerID(facebookProfileList, OnGetProfiles2);
            }
            else
            {
                // With no pending requests, a new empty list is reported as success without the
                // auth-manager step.
                System.Object handler = NMUnityController.sHandlerMap[requestInvitersHandlerNum];

                if (handler != null)
                {
                    if (handler is NMFacebook.RequestInvitersDelegate)
                    {
                        NMResult result = new NMResult(NMResult.DRAVELIO_DOMAIN, NMResult.NM_OK, "Success");
                        ((NMFacebook.RequestInvitersDelegate)handler)(result, new List<NMFacebookProfile>());

                        Dictionary<string, object> dic = new Dictionary<string, object>();
                        dic.Add("GameCode", NMConfiguration.GetGameCode());
                        dic.Add("ChannelCode", (int)NMMigrationChannelCode.NM_MIGRATION_CHANNEL_GMC);

                        NMLogManager.Instance.SendPlatformLog(NMServiceType.NM_SERVICE_TYPE_FACEBOOK, NMMigrationLogType.NM_MIGRATION_LOG_TYPE_FACEBOOK_REQUEST_INVITE_LIST, dic);

                        NMLog.Log("[NMFacebookUnity] RequestInviters Success");
                    }
                }
            }
        }
        else
        {
            System.Object handler = NMUnityController.sHandlerMap[requestInvitersHandlerNum];

            if (handler != null)
            {
                if (handler is NMFacebook.RequestInvitersDelegate)
                {
                    // On an error the handler gets code 65538 and a null list.
                    NMResult result = new NMResult(NMResult.DRAVELIO_DOMAIN, 65538, fbResult.Error);
                    ((NMFacebook.RequestInvitersDelegate)handler)(result, null);

                    NMLog.Log("[NMFacebookUnity] RequestInviters Fail(" + result + ")");
                }
            }
        }
    }

    public override void RequestInviters(int handlerNum)
    {
        requestInvitersHandlerNum = handlerNum;
        FB.API("/me/apprequests", Facebook.HttpMethod.GET, OnRequestInviters);
    }

    void OnDeleteInviters(FBResult fbResult)
    {
        // The outcome of each single DELETE is only written to the log and is never passed to the
        // DeleteInviters handler.
        NMLog.Log("[NMFacebookUnity] OnDeleteInviters" + fbResult.Text);
    }

    void OnDeletableInviters(FBResult fbResult)
    {
        // Third step of DeleteInviters. It lists the pending app requests and deletes each one
        // whose sender's Facebook ID is in deleteChannelIDList.
        if (fbResult.Error == null)
        {
            LitJson.JsonData json = LitJson.JsonMapper.ToObject(fbResult.Text);

            if (json["data"].Count > 0)
            {
                for (int i = 0; i < json["data"].Count; i++)
                {
                    string inviterFacebookId = ((string)json["data"][i]["from"]["id"]);
                    // The entry's own id is the request ID used in the DELETE path, while from.id
                    // is what gets compared with the channel IDs.
                    string inviterRequestId = ((string)json["data"][i]["id"]);

                    // Example: with deleteChannelIDList ["A"] and requests r1 from A and r2 from
                    // B, only r1 gets a DELETE call.
                    foreach (string facebookId in deleteChannelIDList)
                    {
                        if (inviterFacebookId.Equals(facebookId))
                        {
                            FB.API("/" + inviterRequestId, Facebook.HttpMethod.DELETE, OnDeleteInviters);
                            NMLog.Log("[NMFacebookUnity] Delete " + inviterRequestId); 
                        }
                    }
                }
            }

            // Success is reported once the DELETE calls have been issued, whether or not any
            // request matched, and without waiting for their responses.
            System.Object handler = NMUnityController.sHandlerMap[deleteInvitersHandlerNum];

            if (handler != null)
            {
                if (handler is NMFacebook.DeleteInvitersDelegate)
                {
                    NMResult result = new NMResult(NMResult.DRAVELIO_DOMAIN, NMResult.NM_OK, "Success");
                    ((NMFacebook.DeleteInvitersDelegate)handler)(result);


                    Dictionary<string, object> dic = new Dictionary<string, object>();
                    dic.Add("GameCode", NMConfiguration.GetGameCode());
                    dic.Add("ChannelCode", (int)NMMigrationChannelCode.NM_MIGRATION_CHANNEL_GMC);

                    NMLogManager.Instance.SendPlatformLog(NMServiceType.NM_SERVICE_TYPE_FACEBOOK, NMMigrationLogType.NM_MIGRATION_LOG_TYPE_FACEBOOK_REJECT_INVITE_MESSAGE, dic);

                    NMLog.Log("[NMFacebookUnity] DeleteInviters Success");
                }
            }
        }
        else
        {
            System.Object handler = NMUnityController.sHandlerMap[deleteInvitersHandlerNum];

            if (handler != null)
            {
                if (handler is NMFacebook.DeleteInvitersDelegate)
                {
                    NMResult result = new NMResult(NMResult.DRAVELIO_DOMAIN, 65538, fbResult.Error);
                    ((NMFacebook.DeleteInvitersDelegate)handler)(result);

                    NMLog.Log("[NMFacebookUnity] DeleteInviters Fail(" + result + ")");
                }
            }
        }
    }

    void OnGetChannelIDs(NMResult result, List<string> channelIDList)
    {
        // Second step of DeleteInviters. On success it keeps the channel IDs for
        // OnDeletableInviters and fetches the pending requests; on failure the auth manager's own
        // result goes to the handler.
        if (result.IsSuccess())
        {
            deleteChannelIDList = channelIDList;
            FB.API("/me/apprequests", Facebook.HttpMethod.GET, OnDeletableInviters);
        }
        else
        {
            System.Object handler = NMUnityController.sHandlerMap[deleteInvitersHandlerNum];

            if (handler != null)
            {
                if (handler is NMFacebook.DeleteInvitersDelegate)
                {
                    ((NMFacebook.DeleteInvitersDelegate)handler)(result);

                    NMLog.Log("[NMFacebookUnity] DeleteInviters Fail(" + result + ")");
                }
            }
        }
    }

    /// <summary>
    /// First step of the delete chain: NMAuthManager.GetChannelIDs turns player IDs into Facebook
    /// channel IDs. A null or empty list is answered with code 196610 instead.
    /// </summary>
    public override void DeleteInviters(List<string> playerIDList, int handlerNum)
    {
        // The number is stored before the input check so that the error path can look the handler
        // up as well.
        deleteInvitersHandlerNum = handlerNum;

        if (playerIDList == null || playerIDList.Count == 0)
        {
            System.Object handler = NMUnityController.sHandlerMap[deleteInvitersHandlerNum];

            if (handler != null)
            {
                if (handler is NMFacebook.DeleteInvitersDelegate)
                {
                    NMResult result = new NMResult(NMResult.DRAVELIO_DOMAIN, 196610, "PlayerIDList is null or size 0");
                    ((NMFacebook.DeleteInvitersDelegate)handler)(result);

                    NMLog.Log("[NMFacebookUnity] DeleteInviters Fail(" + result + ")");

                    return;
                }
            }
        }

        NMAuthManager.Instance.GetChannelIDs(playerIDList, OnGetChannelIDs);
    }

    void OnPostStatusUpdate(FBResult fbResult)
    {
        // Looks up the handler stored by PostStatusUpdate and reports success or error code 65538
        // in the same pattern as the other callbacks.
        System.Object handler = NMUnityController.sHandlerMap[postStatusUpdateHandlerNum];

        if (fbResult.Error == null)
        {
            if (handler != null)
            {
                if (handler is NMFacebook.PostStatusUpdateDelegate)
                {
                    NMResult result = new NMResult(NMResult.DRAVELIO_DOMAIN, NMResult.NM_OK, "Success");
                    ((NMFacebook.PostStatusUpdateDelegate)handler)(result);

                    Dictionary<string, object> dic = new Dictionary<string, object>();
                    dic.Add("GameCode", NMConfiguration.GetGameCode());
                    dic.Add("ChannelCode", (int)NMMigrationChannelCode.NM_MIGRATION_CHANNEL_GMC);

                    // Feed posts and photo posts share the SEND_POST log type, so the log does not
                    // tell them apart.
                    NMLogManager.Instance.SendPlatformLog(NMServiceType.NM_SERVICE_TYPE_FACEBOOK, NMMigrationLogType.NM_MIGRATION_LOG_TYPE_FACEBOOK_SEND_POST, dic);

                    NMLog.Log("[NMFacebookUnity] PostStatusUpdate Success");
                }
            }
        }
        else
        {
            if (handler != null)
            {
                if (handler is NMFacebook.PostStatusUpdateDelegate)
                {
                    NMResult result = new NMResult(NMResult.DRAVELIO_DOMAIN, 65538, fbResult.Error);
                    ((NMFacebook.PostStatusUpdateDelegate)handler)(result);

                    NMLog.Log("[NMFacebookUnity] PostStatusUpdate Fail(" + result + ")");
                }
            }
        }
    }

    public override void PostStatusUpdate(string message, string name, string picture, string link, string caption, string description, int handlerNum)
    {
        postStatusUpdateHandlerNum = handlerNum;

        // Each argument goes into the parameter dictionary as given, and the six fields are posted
        // to the user's feed.
        Dictionary<string, string> dataDic = new Dictionary<string, string>();
        dataDic.Add("message", message);
        dataDic.Add("name", name);
        dataDic.Add("picture", picture);
        dataDic.Add("link", link);
        dataDic.Add("caption", caption);
        dataDic.Add("description", description);

        FB.API("/me/feed", HttpMethod.POST, OnPostStatusUpdate, dataDic);
    }

    void OnPostPhoto(FBResult fbResult)
    {
        // Same result handling as OnPostStatusUpdate, using the handler number stored by
        // PostPhoto.
        System.Object handler = NMUnityController.sHandlerMap[postPhotoHandlerNum];

        if (fbResult.Error == null)
        {
            if (handler != null)
            {
                if (handler is NMFacebook.PostPhotoDelegate)
                {
                    NMResult result = new NMResult(NMResult.DRAVELIO_DOMAIN, NMResult.NM_OK, "Success");
                    ((NMFacebook.PostPhotoDelegate)handler)(result);

                    Dictionary<string, object> dic = new Dictionary<string, object>();
                    dic.Add("GameCode", NMConfiguration.GetGameCode());
                    dic.Add("ChannelCode", (int)NMMigrationChannelCode.NM_MIGRATION_CHANNEL_GMC);

                    NMLogManager.Instance.SendPlatformLog(NMServiceType.NM_SERVICE_TYPE_FACEBOOK, NMMigrationLogType.NM_MIGRATION_LOG_TYPE_FACEBOOK_SEND_POST, dic);

                    NMLog.Log("[NMFacebookUnity] PostPhoto Success");
                }
            }
        }
        else
        {
            if (handler != null)
            {
                if (handler is NMFacebook.PostPhotoDelegate)
                {
                    NMResult result = new NMResult(NMResult.DRAVELIO_DOMAIN, 65538, fbResult.Error);
                    ((NMFacebook.PostPhotoDelegate)handler)(result);

                    NMLog.Log("[NMFacebookUnity] PostPhoto Fail(" + result + ")");
                }
            }
        }
    }

    public override void PostPhoto(string message, UnityEngine.Texture2D texture, int handlerNum)
    {
        postPhotoHandlerNum = handlerNum;

        UnityEngine.WWWForm wwwForm = new UnityEngine.WWWForm();
        // The texture is encoded to PNG and attached as the image file part named postImage.png.
        // Unity's EncodeToPNG needs a readable texture.
        wwwForm.AddBinaryData("image", texture.EncodeToPNG(), "postImage.png");
        // The message travels as a separate text field in the same multipart form.
        wwwForm.AddField("message", message);

        FB.API("/me/photos", HttpMethod.POST, OnPostPhoto, wwwForm);
    }
}
