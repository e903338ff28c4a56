using System;
using System.Collections; 
using System.Collections.Generic; 
using UnityEngine; 
using LitJson; 

/// <summary>
/// This is the Unity side of the native bridge. Static methods forward calls to the Java activity
/// class, and instance *_callback methods parse the replies and dispatch them to handlers in
/// sHandlerMap.
/// </summary>
public class NMUnityController : MonoBehaviour
{
	/// <summary>
	/// This is static so the static wrappers can reach it without an instance. Each Awake replaces
	/// it with a new handle to the same Java class.
	/// </summary>
	static AndroidJavaClass _activityClass;

	/// <summary>
	/// This maps a handler number to the game delegate waiting for that request's callback. Nothing
	/// in this class ever removes an entry, so every registered delegate stays reachable for the
	/// life of the process.
	/// </summary>
	public static Dictionary<int, object> sHandlerMap = new Dictionary<int, object>();
	public static int sHandlerNum = 0;
	/// <summary>
	/// Post-increment returns the current value and then advances it. The first call yields 0, the
	/// next 1, and so on. Each pending request gets a distinct key into sHandlerMap, as long as the
	/// returned number is used for exactly one registration.
	/// </summary>
	public static int getHandlerNum() { return sHandlerNum++; }
	
	public void Awake()
	{
		// Awake makes this instance the controller that NMUnity hands out. The assignment is
		// skipped when it already points here, so a repeated Awake changes nothing.
		if (NMUnity.Instance.Controller != this)
        {
            NMUnity.Instance.Controller = this;
        }

		// The object survives scene loads, because native callbacks are delivered to it by name
		// and must still find it after the game changes scenes.
		DontDestroyOnLoad(gameObject);
		// Every static wrapper below goes through this field, and it is only set here. Calling any
		// wrapper before some controller has run Awake dereferences null.
		_activityClass = new AndroidJavaClass("net.fenreto.NMUnityPlayerActivity");
	}

	void OnDestroy()
	{
	    // The controller is cleared only if it still points at this instance, so destroying a
	    // stale duplicate leaves the live one registered.
	    if (NMUnity.Instance.Controller == this)
	    {
	        NMUnity.Instance.Controller = null;
	    }
	}


	// Session
	public static bool nm_session_createSession(string cbGameObject) {
		// The GameObject name given here is where the native side sends callbacks. Unity delivers
		// them by method name to public instance methods that take one string. The *_callback
		// names below must therefore match exactly, and the object must exist when they arrive.
		return _activityClass.CallStatic<bool>("nm_session_createSession", cbGameObject);
	}

	public static void nm_session_signIn(int handlerNum) {
		// Calls that take a handler number return immediately. The result arrives later through
		// the matching *_callback method, looked up by that number.
		_activityClass.CallStatic("nm_session_signIn", handlerNum);
	}

	public static void nm_session_setChannelSignIn(int handlerNum) {
		_activityClass.CallStatic("nm_session_setChannelSignIn", handlerNum);
	}

	public static void nm_session_connectToChannel(int channel, int handlerNum) {
		_activityClass.CallStatic("nm_session_connectToChannel", channel, handlerNum);
	}

	public static void nm_session_selectChannelConnectOption(int type, int channel, string playerID, string channelID, string region, int handlerNum) {
		// The argument order must match the Java method's parameter list. CallStatic resolves the
		// method by name and by the runtime types of the arguments.
		_activityClass.CallStatic("nm_session_selectChannelConnectOption", type, channel, playerID, channelID, region, handlerNum);
	}

	public static void nm_session_disconnectFromChannel(int channel, int handlerNum) {
		_activityClass.CallStatic("nm_session_disconnectFromChannel", channel, handlerNum);
	}

	public static void nm_session_issueOTP(int handlerNum) {
		_activityClass.CallStatic("nm_session_issueOTP", handlerNum);
	}

	public static void nm_session_requestOTPInfo(string OTP, int handlerNum) {
		_activityClass.CallStatic("nm_session_requestOTPInfo", OTP, handlerNum);
	}

	public static void nm_session_copyPlayerIDWithOTP(string OTP, int handlerNum) {
		_activityClass.CallStatic("nm_session_copyPlayerIDWithOTP", OTP, handlerNum);
	}
	
	public static void nm_session_resetSession() {
		_activityClass.CallStatic("nm_session_resetSession");
	}

	public static void nm_session_setRegion(string region) {
		_activityClass.CallStatic("nm_session_setRegion", region);
	}
	
	public static string nm_session_getRegion() {
		return _activityClass.CallStatic<string>("nm_session_getRegion");
	}

	public static string nm_session_getPlayerID() {
		return _activityClass.CallStatic<string>("nm_session_getPlayerID");
	}

	public static string nm_session_getGameToken() {
		return _activityClass.CallStatic<string>("nm_session_getGameToken");
	}

	public static string nm_session_getCipherData(int cipherType) {
		return _activityClass.CallStatic<string>("nm_session_getCipherData", cipherType);
	}

	public static string nm_session_getChannelID(int channel) {
		return _activityClass.CallStatic<string>("nm_session_getChannelID", channel);		
	}
	
	public static string nm_session_getCountryCode() {
		return _activityClass.CallStatic<string>("nm_session_getCountryCode");
	}

	
	// Configuration
	public static string nm_configuration_getSDKVersion() {
		return _activityClass.CallStatic<string>("nm_configuration_getSDKVersion");
	}
	
	public static int nm_configuration_getLanguage() {
		return _activityClass.CallStatic<int>("nm_configuration_getLanguage");
	}
	public static void nm_configuration_setLanguage(int language) {
		_activityClass.CallStatic("nm_configuration_setLanguage", language);
	}

	public static string nm_configuration_getCustomLanguage() {
		return _activityClass.CallStatic<string>("nm_configuration_getCustomLanguage");
	}
	public static void nm_configuration_setCustomLanguage(string customLanguage) {
		_activityClass.CallStatic("nm_configuration_setCustomLanguage", customLanguage);
	}
	
	public static string nm_configuration_getGameCode() {
		return _activityClass.CallStatic<string>("nm_configuration_getGameCode");
	}
	public static void nm_configuration_setGameCode(string gameCode) {
		_activityClass.CallStatic("nm_configuration_setGameCode", gameCode);
	}

	public static string nm_configuration_getZone() {
		return _activityClass.CallStatic<string>("nm_configuration_getZone");
	}
	public static void nm_configuration_setZone(string zone) {
		_activityClass.CallStatic("nm_configuration_setZone", zone);
	}

	public static string nm_configuration_getMarket() {
		return _activityClass.CallStatic<string>("nm_configuration_getMarket");
	}
	public static void nm_configuration_setMarket(string market) {
		_activityClass.CallStatic("nm_configuration_setMarket", market);
	}
	
	public static bool nm_configuration_getUseLog() {
		return _activityClass.CallStatic<bool>("nm_configuration_getUseLog");
	}
	public static void nm_configuration_setUseLog(bool use) {
		_activityClass.CallStatic("nm_configuration_setUseLog", use);
	}
	
	public static int nm_configuration_getHttpTimeOutSec() {
		return _activityClass.CallStatic<int>("nm_configuration_getHttpTimeOutSec");
	}
	public static void nm_configuration_setHttpTimeOutSec(int sec) {
		_activityClass.CallStatic("nm_configuration_setHttpTimeOutSec", sec);
	}

	public static int nm_configuration_getMaxGameLogDataCount() {
		return _activityClass.CallStatic<int>("nm_configuration_getMaxGameLogDataCount");
	}
	public static void nm_configuration_setMaxGameLogDataCount(int count) {
		_activityClass.CallStatic("nm_configuration_setMaxGameLogDataCount", count);
	}

	public static int nm_configuration_getSendGameLogDataIntervalMin() {
		return _activityClass.CallStatic<int>("nm_configuration_getSendGameLogDataIntervalMin");
	}
	public static void nm_configuration_setSendGameLogDataIntervalMin(int min) {
		_activityClass.CallStatic("nm_configuration_setSendGameLogDataIntervalMin", min);
	}

	public static bool nm_configuration_getUseHeartBeat() {
		return _activityClass.CallStatic<bool>("nm_configuration_getUseHeartBeat");
	}
	public static void nm_configuration_setUseHeartBeat(bool use) {
		_activityClass.CallStatic("nm_configuration_setUseHeartBeat", use);
	}
	
	public static bool nm_configuration_getUseFacebookLoginViewInApp() {
		// This always reports true and never asks the native layer.
		return true;
	}
	/// <summary>
	/// The body is empty, so the value passed is discarded.
	/// </summary>
	public static void nm_configuration_setUseFacebookLoginViewInApp(bool use) {
	}
	
	public static bool nm_configuration_isGlobalGame() {
		return _activityClass.CallStatic<bool>("nm_configuration_isGlobalGame");
	}
	public static void nm_configuration_setGlobalGame(bool isGlobalGame) {
		_activityClass.CallStatic("nm_configuration_setGlobalGame", isGlobalGame);
	}
	
	public static void nm_configuration_setRegionMode(string regionMode) {
		_activityClass.CallStatic("nm_configuration_setRegionMode", regionMode);
	}

	public static string nm_configuration_getRegionMode() {
		return _activityClass.CallStatic<string>("nm_configuration_getRegionMode");
	}
	
	public static bool nm_configuration_getUsePush() {
		return _activityClass.CallStatic<bool>("nm_configuration_getUsePush");
	}
	public static void nm_configuration_setUsePush(bool use) {
		_activityClass.CallStatic("nm_configuration_setUsePush", use);
	}
	
	public static bool nm_configuration_getUseFixedPlayerID() {
		return _activityClass.CallStatic<bool>("nm_configuration_getUseFixedPlayerID");
	}
	public static void nm_configuration_setUseFixedPlayerID(bool use) {
		_activityClass.CallStatic("nm_configuration_setUseFixedPlayerID", use);
	}
	
	// UIViews
	public static void nm_uiview_showNoticeView(int location, int handlerNum) {
		_activityClass.CallStatic("nm_uiview_showNoticeView", location, handlerNum);
	}

	public static void nm_uiview_showPromotionView(int location, int handlerNum) {
		_activityClass.CallStatic("nm_uiview_showPromotionView", location, handlerNum);
	}

	public static void nm_uiview_showCouponView(int handlerNum) {
		_activityClass.CallStatic("nm_uiview_showCouponView", handlerNum);
	}
	
	public static void nm_uiview_showCustomerSupportView(int page, int handlerNum) {
		_activityClass.CallStatic("nm_uiview_showCustomerSupportView", page, handlerNum);
	}

	public static void nm_uiview_showGameReviewView(int handlerNum) {
		_activityClass.CallStatic("nm_uiview_showGameReviewView", handlerNum);
	}

	public static void nm_uiview_showExitView(string gameLinkUrl) {
		_activityClass.CallStatic("nm_uiview_showExitView", gameLinkUrl);
	}
	public static void nm_uiview_showExitViewWithCloseGameListener(string gameLinkUrl, int handlerNum) {
		_activityClass.CallStatic("nm_uiview_showExitViewWithCloseGameListener", gameLinkUrl, handlerNum);
	}

	/// <summary>
	/// The reward codes are passed as a JSON array string, and the reply is parsed by the matching
	/// callback.
	/// </summary>
	public static void nm_uiview_requestRewardViewData(string jsonRewardCodeArray, int handlerNum) {
		_activityClass.CallStatic("nm_uiview_requestRewardViewData", jsonRewardCodeArray, handlerNum);
	}

	public static void nm_uiview_showRewardView(string jsonRewardCodeArray, int handlerNum) {
		_activityClass.CallStatic("nm_uiview_showRewardView", jsonRewardCodeArray, handlerNum);
	}
	
	public static void nm_uiview_showFreeChargeView(int handlerNum) {
		_activityClass.CallStatic("nm_uiview_showFreeChargeView", handlerNum);
	}

	public static void nm_uiview_showCafeView(string cafeID, int handlerNum) {
		_activityClass.CallStatic("nm_uiview_showCafeView", cafeID, handlerNum);
	}

	public static void nm_uiview_showQuickMenuView(
		int viewType, 
		int width,
		int height,
		int positionXPercent, 
		int positionYPercent, 
		string cafeID, 
		string fanPageURL, 
		string fanPageID, 
		bool enabledNoticeView, 
		bool enabledCafeView, 
		bool enabledMoreGamesView, 
		bool enabledFanPageView, 
		bool enabledCustomerSupportView, 
		int handlerNum) {
		// Fourteen arguments are passed positionally; swapping two bools of the enabled set would
		// toggle the wrong menu entries without any error. The position values are named as
		// percentages.
		_activityClass.CallStatic("nm_uiview_showQuickMenuView", viewType, width, height, positionXPercent, positionYPercent, cafeID, fanPageURL, fanPageID, enabledNoticeView, enabledCafeView, enabledMoreGamesView, enabledFanPageView, enabledCustomerSupportView, handlerNum);
	}

	public static void nm_uiview_hideQuickMenuView() {
		_activityClass.CallStatic("nm_uiview_hideQuickMenuView");
	}

	public static void nm_uiview_showFanPageView(string facebookFanPageID, string facebookFanPageUrl) {
		_activityClass.CallStatic("nm_uiview_showFanPageView", facebookFanPageID, facebookFanPageUrl);
	}

	// Push
	public static void nm_push_sendPushNotification(string message, string jsonPlayerIDArray, int handlerNum) {
		_activityClass.CallStatic("nm_push_sendPushNotification", message, jsonPlayerIDArray, handlerNum);
	}
	
	public static void nm_push_sendPushNotificationWithNotificationID(string message, int notificationID, string jsonPlayerIDArray, int handlerNum) {
		_activityClass.CallStatic("nm_push_sendPushNotificationWithNotificationID", message, notificationID, jsonPlayerIDArray, handlerNum);
	}
	
	public static void nm_push_setUsePushNotification(bool use, int handlerNum) {
		_activityClass.CallStatic("nm_push_setUsePushNotification", use, handlerNum);
	}

	public static void nm_push_setUsePushNotificationWithNotificationID(bool use, int notificationID, int handlerNum) {
		_activityClass.CallStatic("nm_push_setUsePushNotificationWithNotificationID", use, notificationID, handlerNum);
	}
	
	public static void nm_push_getUsePushNotification(int handlerNum) {
		_activityClass.CallStatic("nm_push_getUsePushNotification", handlerNum);
	}

	public static void nm_push_getUsePushNotificationList(int handlerNum) {
		_activityClass.CallStatic("nm_push_getUsePushNotificationList", handlerNum);
	}
	
	/// <summary>
	/// This returns the local push ID, which is the value to pass to
	/// nm_push_cancelLocalNotification later.
	/// </summary>
	public static int nm_push_setLocalNotification(int sec, string message, int notificationID, string soundFileName, string jsonExtras) {
		return _activityClass.CallStatic<int>("nm_push_setLocalNotification", sec, message, notificationID, soundFileName, jsonExtras);
	}
	
	public static bool nm_push_cancelLocalNotification(int localPushID) {
		return _activityClass.CallStatic<bool>("nm_push_cancelLocalNotification", localPushID);
	}

	// Facebook
	public static void nm_facebook_requestMyProfile(int handlerNum) {
		_activityClass.CallStatic("nm_facebook_requestMyProfile", handlerNum);		
	}

	public static void nm_facebook_requestFriends(int handlerNum) {
		_activityClass.CallStatic("nm_facebook_requestFriends", handlerNum);
	}

	public static void nm_facebook_inviteFriends(string message, string title, int handlerNum) {
		_activityClass.CallStatic("nm_facebook_inviteFriends", message, title, handlerNum);
	}

	public static void nm_facebook_requestInviters(int handlerNum) {
		_activityClass.CallStatic("nm_facebook_requestInviters", handlerNum);
	}

	public static void nm_facebook_deleteInviters(string jsonplayerIDArray, int handlerNum) {
		_activityClass.CallStatic("nm_facebook_deleteInviters", jsonplayerIDArray, handlerNum);
	}
	
	public static void nm_facebook_postPhoto(string message, string imagePath, int handlerNum) {
		_activityClass.CallStatic("nm_facebook_postPhoto", message, imagePath, handlerNum);
	}

	public static void nm_facebook_postStatusUpdate(string message, string name, string picture, string link, string caption, string description, int handlerNum) {
		_activityClass.CallStatic("nm_facebook_postStatusUpdate", message, name, picture, link, caption, description, handlerNum);
	}
	
	public static void nm_facebook_postStatusUpdateWithName(string name, string picture, string link, string caption, string description, string jsonExtras, int handlerNum) {
		_activityClass.CallStatic("nm_facebook_postStatusUpdateWithName", name, picture, link, caption, description, jsonExtras, handlerNum);
	}

	public static void nm_facebook_addPermissions(string jsonPermissions) {
		// The Java method name is passed exactly as written. CallStatic finds methods by exact,
		// case-sensitive name.
		_activityClass.CallStatic("nm_facebook_addpermissions", jsonPermissions);
	}

	// Kakao
	public static void nm_kakao_requestMyProfile(int handlerNum) {
		_activityClass.CallStatic("nm_kakao_requestMyProfile", handlerNum);
	}

	public static void nm_kakao_requestFriends(int handlerNum) {
		_activityClass.CallStatic("nm_kakao_requestFriends", handlerNum);
	}

	public static void nm_kakao_sendMessage(string kakaoID, string templateID, string executeURL, string jsonTagDic, int handlerNum) {
		_activityClass.CallStatic("nm_kakao_sendMessage", kakaoID, templateID, executeURL, jsonTagDic, handlerNum);
	}

	public static void nm_kakao_sendMessageWithBitmap(string kakaoID, string templateID, string imagePath, string executeURL, string jsonTagDic, int handlerNum) {
		_activityClass.CallStatic("nm_kakao_sendMessageWithBitmap", kakaoID, templateID, imagePath, executeURL, jsonTagDic, handlerNum);
	}

	public static void nm_kakao_postStory(string imagePath, string message, string executeURL, int handlerNum) {
		_activityClass.CallStatic("nm_kakao_postStory", imagePath, message, executeURL, handlerNum);
	}
	
	public static void nm_kakao_unregister(int handlerNum) {
		_activityClass.CallStatic("nm_kakao_unregister", handlerNum);
	}

	public static string nm_kakao_getExecuteURL() {
		return _activityClass.CallStatic<string>("nm_kakao_getExecuteURL");		
	}

	// Naver
	public static void nm_naver_requestMyProfile(int handlerNum) {
		_activityClass.CallStatic("nm_naver_requestMyProfile", handlerNum);
	}

	// GooglePlus
	public static void nm_googlePlus_requestMyProfile(int handlerNum) {
		_activityClass.CallStatic("nm_googlePlus_requestMyProfile", handlerNum);
	}

	public static void nm_googlePlus_requestFriends(int handlerNum) {
		_activityClass.CallStatic("nm_googlePlus_requestFriends", handlerNum);
	}
	
	// EveryFenreto
	public static void nm_everyFenreto_requestMyProfile(int handlerNum) {
		_activityClass.CallStatic("nm_everyFenreto_requestMyProfile", handlerNum);
	}
	public static void nm_everyFenreto_requestFriends(int handlerNum) {
		_activityClass.CallStatic("nm_everyFenreto_requestFriends", handlerNum);
	}


	// AppleGameCenter
	public static void nm_appleGameCenter_requestMyProfile(int handlerNum) {
		_activityClass.CallStatic("nm_appleGameCenter_requestMyProfile", handlerNum);
	}

	public static void nm_appleGameCenter_requestFriends(int handlerNum) {
		_activityClass.CallStatic("nm_appleGameCenter_requestFriends", handlerNum);
	}

	/// <summary>
	/// The body is empty. No native call is made, so no callback arrives for this handler number.
	/// </summary>
	public static void nm_appleGameCenterProfile_loadProfileImage(string appleFameCenterID, int handlerNum) {
	}

	/// <summary>
	/// The body is empty, like the full-size image request.
	/// </summary>
	public static void nm_appleGameCenterProfile_loadProfileThumbnailImage(string appleFameCenterID, int handlerNum) {
	}
	
	// QQ
	public static void nm_qq_requestMyProfile(int handlerNum) {
		_activityClass.CallStatic("nm_qq_requestMyProfile", handlerNum);
	}
	
	public static void nm_qq_requestFriends(int handlerNum) {
		_activityClass.CallStatic("nm_qq_requestFriends", handlerNum);
	}
	
	// WeChat
	public static void nm_weChat_requestMyProfile(int handlerNum) {
		_activityClass.CallStatic("nm_weChat_requestMyProfile", handlerNum);
	}
	
	public static void nm_weChat_requestFriends(int handlerNum) {
		_activityClass.CallStatic("nm_weChat_requestFriends", handlerNum);
	}
	
	// MSDK
	public static string nm_msdk_getPayToken() {
		return _activityClass.CallStatic<string>("nm_msdk_getPayToken");
	}
	
	public static string nm_msdk_getPfKey() {
		return _activityClass.CallStatic<string>("nm_msdk_getPfKey");
	}
	
	public static string nm_msdk_getPf(string gameCustomInfo) {
		return _activityClass.CallStatic<string>("nm_msdk_getPf", gameCustomInfo);
	}
	
	// Log
	public static void nm_log_sendGameLog(int logID, int detailID, string pcSeq, string jsonLogDataDic) {
		// The log data is sent as a JSON object string. The two ints identify the log and its
		// detail entry.
		_activityClass.CallStatic("nm_log_sendGameLog", logID, detailID, pcSeq, jsonLogDataDic);
	}

	// Cipher
	public static string nm_cipher_encrypt(string cleartext, int cipherTypeNum) {
		// The cipher type is sent as a plain int. Encrypt and decrypt must use the same type
		// number for a round trip.
		return _activityClass.CallStatic<string>("nm_cipher_encrypt", cleartext, cipherTypeNum);
	}

	public static string nm_cipher_decrypt(string encrypted, int cipherTypeNum) {
		return _activityClass.CallStatic<string>("nm_cipher_decrypt", encrypted, cipherTypeNum);
	}



	// Callbacks
	// Session
	public void nm_session_signIn_callback(string res) {
		NMLog.Log("nm_session_signIn_callback : " + res);

		int handlerNum = -1;
		// res is passed by reference on every read, and the handler number is always read first.
		// Each following read takes the next field, so the order of reads in a callback must match
		// the field order of the native message. Moving or dropping one read shifts every field
		// after it.
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		// The Dictionary indexer throws KeyNotFoundException when the number was never registered,
		// for example -1 if the read did not fill it. The null and type checks only run after a
		// successful lookup. A delegate of the wrong type is ignored silently, and the rest of res
		// is then not parsed.
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMSession.SignInDelegate)
		{
			// The result is parsed only after the handler type matches. When the handler is absent
			// or of another type, nothing past the handler number is read.
			NMResult result = NMUnity.GetResultValue(ref res);
		    
		    int countChannelConnectOption = 0;
		    NMUnity.GetIntValue(ref res, ref countChannelConnectOption);
		    
		    List<NMChannelConnectOption> optionArr = null;
		    // With a count of zero or less, the delegate receives null rather than an empty list.
		    // The OTP and friend callbacks pass an empty list instead, so handlers must tolerate
		    // both forms.
		    if (countChannelConnectOption > 0)
		    {
		        optionArr = new List<NMChannelConnectOption>();

		        // Each option takes five fields in a fixed order: type, channelID, channel,
		        // playerID, region. Two options consume ten fields in sequence.
		        for (int i = 0; i < countChannelConnectOption; i++) 
		        {
		            int type = 0;
		            string channelID = null;
		            int channel = 0;
		            string playerID = null;
		            string region = null;

		            // type
		            NMUnity.GetIntValue(ref res, ref type);
		            // channelID
		            NMUnity.GetStringValue(ref res, ref channelID);
		            // channel
		            NMUnity.GetIntValue(ref res, ref channel);
					// playerID
					NMUnity.GetStringValue(ref res, ref playerID);
					// region
					NMUnity.GetStringValue(ref res, ref region);
		            
		            // The casts to NMChannel and NMChannelConnectOptionType do not check range. An
		            // int the enums do not define passes through as an undeclared enum value.
		            NMChannel channelTmp = (NMChannel) channel;
		            NMChannelConnectOptionType optionType = (NMChannelConnectOptionType) type;
		            NMChannelConnectOption option = new NMChannelConnectOption(optionType, channelID, channelTmp, playerID, region);
					
		            optionArr.Add(option);
		        }
		    }
			((NMSession.SignInDelegate)obj)(result, optionArr);
		}
	}

	public void nm_session_setChannelSignIn_callback(string res) {
		NMLog.Log("nm_session_setChannelSignIn_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		// Same lookup rule as sign-in: an unregistered number throws before the type check.
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMSession.SetChannelSignInDelegate)
		{
			NMResult result = NMUnity.GetResultValue(ref res);
		    
		    // connectedChannel
		    int connectedChannel = 0;
		    NMUnity.GetIntValue(ref res, ref connectedChannel);
		    // The connected channel arrives as a plain int and is cast without validation, like
		    // the option channels.
		    NMChannel channel = (NMChannel) connectedChannel;
			((NMSession.SetChannelSignInDelegate)obj)(result, channel);
		}
	}

	public void nm_session_connectToChannel_callback(string res) {
		NMLog.Log("nm_session_connectToChannel_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMSession.ConnectToChannelDelegate)
		{
			NMResult result = NMUnity.GetResultValue(ref res);
		    
		    // This uses the same wire layout as sign-in. A count, then five fields per option, and
		    // null for the list when the count is not positive.
		    int countChannelConnectOption = 0;
		    NMUnity.GetIntValue(ref res, ref countChannelConnectOption);
		    
		    List<NMChannelConnectOption> optionArr = null;
		    if (countChannelConnectOption > 0)
		    {
		        optionArr = new List<NMChannelConnectOption>();

		        // Keep the field order identical to the sign-in parser. Both read the same option
		        // record layout.
		        for (int i = 0; i < countChannelConnectOption; i++) 
		        {
		            int type = 0;
		            string channelID = null;
		            int channel = 0;
		            string playerID = null;
		            string region = null;

		            // type
		            NMUnity.GetIntValue(ref res, ref type);
		            // channelID
		            NMUnity.GetStringValue(ref res, ref channelID);
		            // channel
		            NMUnity.GetIntValue(ref res, ref channel);
					// playerID
					NMUnity.GetStringValue(ref res, ref playerID);
					// region
					NMUnity.GetStringValue(ref res, ref region);
		            
		            NMChannel channelTmp = (NMChannel) channel;
		            NMChannelConnectOptionType optionType = (NMChannelConnectOptionType) type;
		            NMChannelConnectOption option = new NMChannelConnectOption(optionType, channelID, channelTmp, playerID, region);
					
		            optionArr.Add(option);
		        }
		    }
			((NMSession.ConnectToChannelDelegate)obj)(result, optionArr);
		}
	}

	public void nm_session_selectChannelConnectOption_callback(string res) {
		NMLog.Log("nm_session_selectChannelConnectOption_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMSession.SelectChannelConnectOptionDelegate)
		{
			NMResult result = NMUnity.GetResultValue(ref res);
			((NMSession.SelectChannelConnectOptionDelegate)obj)(result);
		}
	}

	public void nm_session_disconnectFromChannel_callback(string res) {
		NMLog.Log("nm_session_disconnectFromChannel_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMSession.DisconnectFromChannelDelegate)
		{
			NMResult result = NMUnity.GetResultValue(ref res);
			((NMSession.DisconnectFromChannelDelegate)obj)(result);
		}
	}

	public void nm_session_issueOTP_callback(string res) {
		NMLog.Log("nm_session_issueOTP_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMSession.IssueOTPDelegate)
		{
			NMResult result = NMUnity.GetResultValue(ref res);
		    
		    // The OTP string comes before the history count. Reading the count first would take
		    // the OTP text as the integer.
		    string OTP = null;
		    NMUnity.GetStringValue(ref res, ref OTP);

		    int countAuthHistory = 0;
		    NMUnity.GetIntValue(ref res, ref countAuthHistory);
		    
		    List<NMOTPAuthenticationHistory> authHistories = new List<NMOTPAuthenticationHistory>();
		    // The count only decides whether a JSON string follows. It does not bound the loop;
		    // the loop runs over the parsed array's own length. So a count of 3 with a two-element
		    // array yields two entries.
		    if (countAuthHistory > 0)
		    {
		        string jsonAuthHistories = null;
		        NMUnity.GetStringValue(ref res, ref jsonAuthHistories);
		        // Each element must be a JSON object, because it is used as IDictionary. A missing
		        // key leaves that field null instead of failing.
		        JsonData jsonAuthHistoryArr = LitJson.JsonMapper.ToObject(jsonAuthHistories);

		        for (int i=0; i<jsonAuthHistoryArr.Count; ++i) 
		        {
		            IDictionary authHistoryDic = jsonAuthHistoryArr[i];

		            string gameCode = null;
		            string playerID = null;
		            string creationDate = null;
		            
		            if (authHistoryDic.Contains("gameCode"))
		            {
		                gameCode = authHistoryDic["gameCode"].ToString();
		            }
		            // The key here is "playerId" with a lowercase d, unlike the "playerID" keys
		            // used in the profile arrays. A key spelled differently is simply not found.
		            if (authHistoryDic.Contains("playerId"))
		            {
		                playerID = authHistoryDic["playerId"].ToString();
		            }
		            if (authHistoryDic.Contains("creationDate"))
		            {
		                creationDate = authHistoryDic["creationDate"].ToString();
		            }
					
		            authHistories.Add(new NMOTPAuthenticationHistory(gameCode, playerID, creationDate));
		        }
		    }
			((NMSession.IssueOTPDelegate)obj)(result, OTP, authHistories);
		}
	}
	
	public void nm_session_requestOTPInfo_callback(string res) {
		NMLog.Log("nm_session_requestOTPInfo_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMSession.RequestOTPInfoDelegate)
		{
			NMResult result = NMUnity.GetResultValue(ref res);
		    
		    string OTP = null;
		    string playerID = null;
		    string birthDate = null;
		    // Three strings precede the history count in this order: OTP, playerID, birthDate.
		    NMUnity.GetStringValue(ref res, ref OTP);
		    NMUnity.GetStringValue(ref res, ref playerID);
		    NMUnity.GetStringValue(ref res, ref birthDate);

		    int countAuthHistory = 0;
		    NMUnity.GetIntValue(ref res, ref countAuthHistory);
		    
		    List<NMOTPAuthenticationHistory> authHistories = new List<NMOTPAuthenticationHistory>();
		    // When the count is positive, the history JSON string sits between the count and the
		    // restrict fields. When it is not, the restrict fields follow the count directly.
		    if (countAuthHistory > 0)
		    {
		        string jsonAuthHistories = null;
		        NMUnity.GetStringValue(ref res, ref jsonAuthHistories);
		        JsonData jsonAuthHistoryArr = LitJson.JsonMapper.ToObject(jsonAuthHistories);

		        for (int i=0; i<jsonAuthHistoryArr.Count; ++i) 
		        {
		            IDictionary authHistoryDic = jsonAuthHistoryArr[i];

		            string gameCode = null;
		            string playerIDAuth = null;
		            string creationDate = null;
		            
		            if (authHistoryDic.Contains("gameCode"))
		            {
		                gameCode = authHistoryDic["gameCode"].ToString();
		            }
		            if (authHistoryDic.Contains("playerId"))
		            {
		                playerIDAuth = authHistoryDic["playerId"].ToString();
		            }
		            if (authHistoryDic.Contains("creationDate"))
		            {
		                creationDate = authHistoryDic["creationDate"].ToString();
		            }
					
		            authHistories.Add(new NMOTPAuthenticationHistory(gameCode, playerIDAuth, creationDate));
		        }
		    }
		    // restrictCount
		    int restrictCount = 0;
		    // The restrict pair is read last, after any history JSON. Its position depends on the
		    // branch above.
		    NMUnity.GetIntValue(ref res, ref restrictCount);
		    // restrictGameCode
		    string restrictGameCode = null;
		    NMUnity.GetStringValue(ref res, ref restrictGameCode);

			((NMSession.RequestOTPInfoDelegate)obj)(result, new NMOTPInfo(OTP, playerID, birthDate, authHistories), new NMRestrictOTPInput(restrictCount, restrictGameCode));
		}
	}
	
	public void nm_session_copyPlayerIDWithOTP_callback(string res) {
		NMLog.Log("nm_session_copyPlayerIDWithOTP_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMSession.CopyPlayerIDWithOTPDelegate)
		{
			NMResult result = NMUnity.GetResultValue(ref res);
		    
		    // restrictCount
		    int restrictCount = 0;
		    string restrictGameCode = null;
		    // This reply carries only the restrict pair after the result: the count first, then
		    // the game code.
		    NMUnity.GetIntValue(ref res, ref restrictCount);
		    NMUnity.GetStringValue(ref res, ref restrictGameCode);
		    
			((NMSession.CopyPlayerIDWithOTPDelegate)obj)(result, new NMRestrictOTPInput(restrictCount, restrictGameCode));
		}
	}
	
	// UIView
	public void nm_uiview_showNoticeView_callback(string res) {
		NMLog.Log("nm_uiview_showNoticeView_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMUiView.ShowViewDelegate)
		{
		    int status = 0;
		    // The view status is the only field after the handler number; these callbacks carry no
		    // NMResult. It is cast to NMUiViewState without range checking.
		    NMUnity.GetIntValue(ref res, ref status);
			((NMUiView.ShowViewDelegate)obj)((NMUiViewState) status);
		}
	}

	public void nm_uiview_showPromotionView_callback(string res) {
		NMLog.Log("nm_uiview_showPromotionView_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMUiView.ShowViewDelegate)
		{
		    int status = 0;
		    NMUnity.GetIntValue(ref res, ref status);
			((NMUiView.ShowViewDelegate)obj)((NMUiViewState) status);
		}
	}
	
	public void nm_uiview_showCouponView_callback(string res) {
		NMLog.Log("nm_uiview_showCouponView_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMUiView.ShowViewDelegate)
		{
		    int status = 0;
		    NMUnity.GetIntValue(ref res, ref status);
			((NMUiView.ShowViewDelegate)obj)((NMUiViewState) status);
		}
	}

	public void nm_uiview_showCustomerSupportView_callback(string res) {
		NMLog.Log("nm_uiview_showCustomerSupportView_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMUiView.ShowViewDelegate)
		{
		    int status = 0;
		    NMUnity.GetIntValue(ref res, ref status);
			((NMUiView.ShowViewDelegate)obj)((NMUiViewState) status);
		}
	}

	public void nm_uiview_showGameReviewView_callback(string res) {
		NMLog.Log("nm_uiview_showGameReviewView_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMUiView.ShowViewDelegate)
		{
		    int status = 0;
		    NMUnity.GetIntValue(ref res, ref status);
			((NMUiView.ShowViewDelegate)obj)((NMUiViewState) status);
		}
	}

	public void nm_uiview_requestRewardViewData_callback(string res) {
		NMLog.Log("nm_uiview_requestRewardViewData_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMUiView.RequestRewardViewDataDelegate)
		{
			NMResult result = NMUnity.GetResultValue(ref res);
		    
		    // Each reward takes four string fields: game code, item ID, item count, remaining
		    // count. The counts stay strings and are not parsed as numbers here. Three rewards
		    // consume twelve fields after the count.
		    int count = 0;
		    NMUnity.GetIntValue(ref res, ref count);
		    
		    List<NMRewardViewData> rewardDataArr = new List<NMRewardViewData>();
		    if (count > 0)
		    {
		        // Unlike the JSON-array callbacks, this loop is driven by the count itself. A
		        // count larger than the fields actually sent makes the later reads run past the
		        // data.
		        for (int i = 0; i < count; i++) 
		        {
		            string rewardGameCode = null;
		            string rewardItemID = null;
		            string rewardItemCount = null;
		            string rewardItemRemainCount = null;
		            
		            NMUnity.GetStringValue(ref res, ref rewardGameCode);
		            NMUnity.GetStringValue(ref res, ref rewardItemID);
		            NMUnity.GetStringValue(ref res, ref rewardItemCount);
		            NMUnity.GetStringValue(ref res, ref rewardItemRemainCount);
		            
		            rewardDataArr.Add(new NMRewardViewData(rewardGameCode, rewardItemID, rewardItemCount, rewardItemRemainCount));
		        }
		    }

			((NMUiView.RequestRewardViewDataDelegate)obj)(result, rewardDataArr);
		}
	}

	public void nm_uiview_showRewardView_callback(string res) {
		NMLog.Log("nm_uiview_showRewardView_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMUiView.ShowViewDelegate)
		{
		    int status = 0;
		    NMUnity.GetIntValue(ref res, ref status);
			((NMUiView.ShowViewDelegate)obj)((NMUiViewState) status);
		}
	}
	
	public void nm_uiview_showFreeChargeView_callback(string res) {
		// The logged label is written here as a literal and is not derived from the method name.
		NMLog.Log("nm_uiview_showCustomerSupportView_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMUiView.ShowViewDelegate)
		{
		    int status = 0;
		    NMUnity.GetIntValue(ref res, ref status);
			((NMUiView.ShowViewDelegate)obj)((NMUiViewState) status);
		}
	}

	public void nm_uiview_showCafeView_callback(string res) {
		NMLog.Log("nm_uiview_showCafeView_callback : " + res);

		int handlerNum = -1;
        NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMUiView.ShowViewDelegate)
		{
		    int status = 0;
		    NMUnity.GetIntValue(ref res, ref status);
			((NMUiView.ShowViewDelegate)obj)((NMUiViewState) status);
		}
	}
	
	public void nm_uiview_showQuickMenuView_callback(string res) {
		NMLog.Log("nm_uiview_showQuickMenuView_callback : " + res);

        int handlerNum = -1;
        NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMUiView.ShowViewDelegate)
		{
		    int status = 0;
		    NMUnity.GetIntValue(ref res, ref status);
			((NMUiView.ShowViewDelegate)obj)((NMUiViewState) status);
		}
	}

	public void nm_uiview_showExitView_callback(string res) {
		NMLog.Log("nm_uiview_showExitView_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		// The exit callback reads nothing after the handler number. The delegate takes no
		// arguments.
		if (obj != null && obj is NMUiView.ShowExitViewDelegate)
		{
			((NMUiView.ShowExitViewDelegate)obj)();
		}
	}
	
	
	// Push
	public void nm_push_sendPushNotification_callback(string res) {
		NMLog.Log("nm_push_sendPushNotification_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMPush.SendPushNotificationDelegate)
		{
			NMResult result = NMUnity.GetResultValue(ref res);
			((NMPush.SendPushNotificationDelegate)obj)(result);
		}
	}

	public void nm_push_setUsePushNotification_callback(string res) {
		NMLog.Log("nm_push_setUsePushNotification_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMPush.SetUsePushNotificationDelegate)
		{
			NMResult result = NMUnity.GetResultValue(ref res);
			((NMPush.SetUsePushNotificationDelegate)obj)(result);
		}
	}
	
	public void nm_push_getUsePushNotification_callback(string res) {
		NMLog.Log("nm_push_getUsePushNotification_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMPush.GetUsePushNotificationDelegate)
		{
			NMResult result = NMUnity.GetResultValue(ref res);
            
            // If the bool read does not fill it, push counts as enabled, because the default here
            // is true.
            bool usePush = true;
            NMUnity.GetBoolValue(ref res, ref usePush);
            
			((NMPush.GetUsePushNotificationDelegate)obj)(result, usePush);
		}
	}
	
	public void nm_push_getUsePushNotificationList_callback(string res) {
		NMLog.Log("nm_push_getUsePushNotificationList_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMPush.GetUsePushNotificationListDelegate)
		{
			NMResult result = NMUnity.GetResultValue(ref res);
		    
		    int count = 0;
		    NMUnity.GetIntValue(ref res, ref count);
		    
		    List<NMUsePush> arr = new List<NMUsePush>();
		    if (count > 0)
		    {
		        // Each entry is an int notification ID followed by a bool. Two entries consume
		        // four fields after the count.
		        for (int i = 0; i < count; i++) 
		        {
		            int notificationID = 0;
		            // This default of true applies per entry, like the single-value push callback.
		            bool usePush = true;
		            
		            NMUnity.GetIntValue(ref res, ref notificationID);
		            NMUnity.GetBoolValue(ref res, ref usePush);
		            
		            arr.Add(new NMUsePush(notificationID, usePush));
		        }
		    }
		    
		    ((NMPush.GetUsePushNotificationListDelegate)obj)(result, arr);
		}
	}
	
	// Facebook
	public void nm_facebook_requestMyProfile_callback(string res)
	{
		// Every callback first logs the raw reply, so the full payload, including IDs, reaches
		// NMLog before any parsing.
		NMLog.Log("nm_facebook_requestMyProfile_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMFacebook.RequestMyProfileDelegate)
		{
			NMResult result = NMUnity.GetResultValue(ref res);

		    // playerID
		    string playerID = null;
		    // facebookID
		    string facebookID = null;
		    // name
		    string name = null;
		    
		    // The order is playerID, facebookID, name. For Facebook, presence is decided by
		    // playerID, while the other services test their own service ID.
		    NMUnity.GetStringValue(ref res, ref playerID);
		    NMUnity.GetStringValue(ref res, ref facebookID);
		    NMUnity.GetStringValue(ref res, ref name);

		    // A null or empty playerID gives the delegate a null profile rather than an object
		    // with empty fields.
		    NMFacebookProfile profile = null;
		    // create object only when profile object exists
		    if (playerID != null && playerID.Length > 0)
		        profile = new NMFacebookProfile(playerID, facebookID, name);

			((NMFacebook.RequestMyProfileDelegate)obj)(result, profile);
		}
	}

	public void nm_facebook_requestFriends_callback(string res)
	{
		NMLog.Log("nm_facebook_requestFriends_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMFacebook.RequestFriendsDelegate)
		{
			NMResult result = NMUnity.GetResultValue(ref res);
		    
		    int count = 0;
		    NMUnity.GetIntValue(ref res, ref count);
		    
		    // The friend list always arrives as a list object, empty when the count is not
		    // positive.
		    List<NMFacebookProfile> arr = new List<NMFacebookProfile>();
		    if (count > 0)
		    {
		        string jsonProfiles = null;
		         NMUnity.GetStringValue(ref res, ref jsonProfiles);
		        JsonData jsonProfileArr = LitJson.JsonMapper.ToObject(jsonProfiles);

		        for (int i=0; i<jsonProfileArr.Count; ++i) 
		        {
		            IDictionary profileDic = jsonProfileArr[i];

		            string playerID = null;
		            string facebookID = null;
		            string name = null;
		            
		            // Keys are case-sensitive: "playerID", "facebookID", "name". A missing key
		            // leaves the field null, and the profile is still added.
		            if (profileDic.Contains("playerID"))
		            {
		                playerID = profileDic["playerID"].ToString();
		            }
		            if (profileDic.Contains("facebookID"))
		            {
		                facebookID = profileDic["facebookID"].ToString();
		            }
		            
		            if (profileDic.Contains("name"))
		            {
		                name = profileDic["name"].ToString();
		            }
		            
		            arr.Add(new NMFacebookProfile(playerID, facebookID, name));
		        }
		    }

			((NMFacebook.RequestFriendsDelegate)obj)(result, arr);
		}
	}
	
	public void nm_facebook_inviteFriends_callback(string res)
	{
		NMLog.Log("nm_facebook_inviteFriends_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMFacebook.InviteFriendsDelegate)
		{
			NMResult result = NMUnity.GetResultValue(ref res);
		    
		    int count = 0;
		    NMUnity.GetIntValue(ref res, ref count);
		    
		    // Invited IDs arrive as an array of objects, each holding a "facebookID" key. An
		    // element without the key adds a null entry rather than being skipped, so the list
		    // length always equals the array length.
		    List<string> arr = new List<string>();
		    if (count > 0)
		    {
		        string jsonFacebookIDs = null;
		        NMUnity.GetStringValue(ref res, ref jsonFacebookIDs);
		        JsonData jsonIdArr = LitJson.JsonMapper.ToObject(jsonFacebookIDs);

		        for (int i=0; i<jsonIdArr.Count; ++i) 
		        {
		            IDictionary idDic = jsonIdArr[i];

		            string facebookID = null;
		            // facebookID
		            if (idDic.Contains("facebookID"))
		            {
		                facebookID = idDic["facebookID"].ToString();
		            }
		            
		            arr.Add(facebookID);
		        }
		    }
		    
			((NMFacebook.InviteFriendsDelegate)obj)(result, arr);
		}
	}
	
	public void nm_facebook_requestInviters_callback(string res)
	{
		NMLog.Log("nm_facebook_requestInviters_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMFacebook.RequestInvitersDelegate)
		{
			NMResult result = NMUnity.GetResultValue(ref res);
		    
            int count = 0;
		    NMUnity.GetIntValue(ref res, ref count);
		    
		    // This uses the same object layout and keys as the Facebook friend list.
		    List<NMFacebookProfile> arr = new List<NMFacebookProfile>();
		    if (count > 0)
		    {
		        string jsonProfiles = null;
		        NMUnity.GetStringValue(ref res, ref jsonProfiles);
		        JsonData jsonProfileArr = LitJson.JsonMapper.ToObject(jsonProfiles);

		        for (int i=0; i<jsonProfileArr.Count; ++i) 
		        {
		            IDictionary profileDic = jsonProfileArr[i];

		            string playerID = null;
		            string facebookID = null;
		            string name = null;
		            
		            if (profileDic.Contains("playerID"))
		            {
		                playerID = profileDic["playerID"].ToString();
		            }
		            if (profileDic.Contains("facebookID"))
		            {
		                facebookID = profileDic["facebookID"].ToString();
		            }
		            
		            if (profileDic.Contains("name"))
		            {
		                name = profileDic["name"].ToString();
		            }
		            
		            arr.Add(new NMFacebookProfile(playerID, facebookID, name));
		        }
		    }
		    
			((NMFacebook.RequestInvitersDelegate)obj)(result, arr);
		}
	}

	public void nm_facebook_deleteInviters_callback(string res)
	{
		NMLog.Log("nm_facebook_deleteInviters_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMFacebook.DeleteInvitersDelegate)
		{
			NMResult result = NMUnity.GetResultValue(ref res);

			((NMFacebook.DeleteInvitersDelegate)obj)(result);
		}
	}
	
	public void nm_facebook_postPhoto_callback(string res)
	{
		NMLog.Log("nm_facebook_postPhoto_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMFacebook.PostPhotoDelegate)
		{
			NMResult result = NMUnity.GetResultValue(ref res);
			((NMFacebook.PostPhotoDelegate)obj)(result);
		}
	}

	public void nm_facebook_postStatusUpdate_callback(string res)
	{
		NMLog.Log("nm_facebook_postStatusUpdate_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMFacebook.PostStatusUpdateDelegate)
		{
			NMResult result = NMUnity.GetResultValue(ref res);
			((NMFacebook.PostStatusUpdateDelegate)obj)(result);
		}
	}	
	
	
	// Kakao
	public void nm_kakao_requestMyProfile_callback(string res)
	{
	    NMLog.Log("nm_kakao_requestMyProfile_callback : " + res);

	    int handlerNum = -1;
	    NMUnity.GetIntValue(ref res, ref handlerNum);
	    
	    System.Object obj = sHandlerMap[handlerNum];
	    if (obj != null && obj is NMKakao.RequestMyProfileDelegate)
	    {
	        NMResult result = NMUnity.GetResultValue(ref res);
	        
	        // playerID
	        string playerID = null;
	        // kakaoUserID
	        string kakaoUserID = null;
	        // nickname
	        string nickname = null;
	        // profileImageUrl
	        string profileImageUrl = null;
	        // hashedUserKey
	        string hashedUserKey = null;
	        // messageBlocked
	        bool messageBlocked = false;
	        // supportedDevice
	        bool supportedDevice = false;
	        
	        // There are five strings and then two bools, in this order. A bool read in a string
	        // slot would shift every later field.
	        NMUnity.GetStringValue(ref res, ref playerID);
	        NMUnity.GetStringValue(ref res, ref kakaoUserID);
	        NMUnity.GetStringValue(ref res, ref nickname);
	        NMUnity.GetStringValue(ref res, ref profileImageUrl);
	        NMUnity.GetStringValue(ref res, ref hashedUserKey);
	        NMUnity.GetBoolValue(ref res, ref messageBlocked);
	        NMUnity.GetBoolValue(ref res, ref supportedDevice);

	        // The profile is built only when kakaoUserID is non-empty. playerID alone does not
	        // count.
	        NMKakaoProfile profile = null;
	        // create object only when profile object exists
	        if (kakaoUserID != null && kakaoUserID.Length > 0)
	            profile = new NMKakaoProfile(playerID, kakaoUserID, nickname, profileImageUrl, hashedUserKey, messageBlocked, supportedDevice);

	        ((NMKakao.RequestMyProfileDelegate)obj)(result, profile);
	    }
	}
	
	public void nm_kakao_requestFriends_callback(string res)
	{
		NMLog.Log("nm_kakao_requestFriends_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMKakao.RequestFriendsDelegate)
		{
			NMResult result = NMUnity.GetResultValue(ref res);

		    int countFriend = 0;
		    NMUnity.GetIntValue(ref res, ref countFriend);
		    
		    // Friends and invitable friends arrive as two count-plus-JSON pairs in sequence. The
		    // second count is read only after the first JSON string has been consumed, if there
		    // was one.
		    List<NMKakaoProfile> friends = new List<NMKakaoProfile>();
		    if (countFriend > 0)
		    {
		        string jsonFriends = null;
		        NMUnity.GetStringValue(ref res, ref jsonFriends);
		        JsonData jsonFriendsArr = LitJson.JsonMapper.ToObject(jsonFriends);

		        for (int i=0; i<jsonFriendsArr.Count; ++i) 
		        {
		            IDictionary friendDic = jsonFriendsArr[i];

		            string playerID = null;
		            string kakaoUserID = null;
		            string nickname = null;
		            string profileImageUrl = null;
		            string hashedUserKey = null;
		            bool messageBlocked = false;
		            bool supportedDevice = false;

		            if (friendDic.Contains("playerID"))
		            {
		                playerID = friendDic["playerID"].ToString();
		            }
		            if (friendDic.Contains("kakaoUserID"))
		            {
		                kakaoUserID = friendDic["kakaoUserID"].ToString();
		            }
		            if (friendDic.Contains("nickname"))
		            {
		                nickname = friendDic["nickname"].ToString();
		            }
		            if (friendDic.Contains("profileImageUrl"))
		            {
		                profileImageUrl = friendDic["profileImageUrl"].ToString();
		            }
		            if (friendDic.Contains("hashedUserKey"))
		            {
		                hashedUserKey = friendDic["hashedUserKey"].ToString();
		            }
		            if (friendDic.Contains("messageBlocked"))
		            {
		                // Only the exact lowercase text "true" gives true. "True", "1" or any
		                // other value gives false, unlike the QQ and WeChat parsers, which ignore
		                // case.
		                messageBlocked = friendDic["messageBlocked"].ToString() == "true" ? true : false;
		            }
		            if (friendDic.Contains("supportedDevice"))
		            {
		                supportedDevice = friendDic["supportedDevice"].ToString() == "true" ? true : false;
		            }
		            
		            friends.Add(new NMKakaoProfile(playerID, kakaoUserID, nickname, profileImageUrl, hashedUserKey, messageBlocked, supportedDevice));
		        }
		    }
		    
		    // Reading this count depends on the first block having consumed its JSON string
		    // exactly when countFriend was positive.
		    int countInvitableFriend = 0;
		    NMUnity.GetIntValue(ref res, ref countInvitableFriend);
		    
		    List<NMKakaoProfile> invitableFriends = new List<NMKakaoProfile>();
		    if (countInvitableFriend > 0)
		    {
		        string jsonInvitableFriends = null;
		        NMUnity.GetStringValue(ref res, ref jsonInvitableFriends);
		        JsonData jsonInvitableFriendsArr = LitJson.JsonMapper.ToObject(jsonInvitableFriends);

		        for (int i=0; i<jsonInvitableFriendsArr.Count; ++i) 
		        {
		            IDictionary invitableFriendDic = jsonInvitableFriendsArr[i];

		            string playerID = null;
		            string kakaoUserID = null;
		            string nickname = null;
		            string profileImageUrl = null;
		            string hashedUserKey = null;
		            bool messageBlocked = false;
		            bool supportedDevice = false;

		            if (invitableFriendDic.Contains("playerID"))
		            {
		                playerID = invitableFriendDic["playerID"].ToString();
		            }
		            if (invitableFriendDic.Contains("kakaoUserID"))
		            {
		                kakaoUserID = invitableFriendDic["kakaoUserID"].ToString();
		            }
		            if (invitableFriendDic.Contains("nickname"))
		            {
		                nickname = invitableFriendDic["nickname"].ToString();
		            }
		            if (invitableFriendDic.Contains("profileImageUrl"))
		            {
		                profileImageUrl = invitableFriendDic["profileImageUrl"].ToString();
		            }
		            if (invitableFriendDic.Contains("hashedUserKey"))
		            {
		                hashedUserKey = invitableFriendDic["hashedUserKey"].ToString();
		            }
		            if (invitableFriendDic.Contains("messageBlocked"))
		            {
		                messageBlocked = invitableFriendDic["messageBlocked"].ToString() == "true" ? true : false;
		            }
		            if (invitableFriendDic.Contains("supportedDevice"))
		            {
		                supportedDevice = invitableFriendDic["supportedDevice"].ToString() == "true" ? true : false;
		            }
		            
		            invitableFriends.Add(new NMKakaoProfile(playerID, kakaoUserID, nickname, profileImageUrl, hashedUserKey, messageBlocked, supportedDevice));
		        }
		    }
			((NMKakao.RequestFriendsDelegate)obj)(result, friends, invitableFriends);
		}
	}
	
	public void nm_kakao_sendMessage_callback(string res)
	{
		NMLog.Log("nm_kakao_sendMessage_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMKakao.SendMessageDelegate)
		{
			NMResult result = NMUnity.GetResultValue(ref res);
			((NMKakao.SendMessageDelegate)obj)(result);
		}
	}
	
	public void nm_kakao_postStory_callback(string res)
	{
		NMLog.Log("nm_kakao_postStory_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMKakao.PostStoryDelegate)
		{
			NMResult result = NMUnity.GetResultValue(ref res);
			((NMKakao.PostStoryDelegate)obj)(result);
		}
	}
	
	public void nm_kakao_unregister_callback(string res)
	{
		NMLog.Log("nm_kakao_unregister_callback : " + res);

		int handlerNum = -1;
		NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMKakao.UnregisterDelegate)
		{
			NMResult result = NMUnity.GetResultValue(ref res);
			((NMKakao.UnregisterDelegate)obj)(result);
		}
	}

	// Naver
	public void nm_naver_requestMyProfile_callback(string res)
	{
	    NMLog.Log("nm_naver_requestMyProfile_callback : " + res);

        int handlerNum = -1;
        NMUnity.GetIntValue(ref res, ref handlerNum);
	    
	    System.Object obj = sHandlerMap[handlerNum];
	    if (obj != null && obj is NMNaver.RequestMyProfileDelegate)
	    {
	        // After the result come six strings and then an int gender.
	        NMResult result = NMUnity.GetResultValue(ref res);
	        
	        // playerID
	        string playerID = null;
	        // naverID
	        string naverID = null;
	        // nickname
	        string nickname = null;
	        // profileImageURL
	        string profileImageURL = null;
	        // profileThumbnailImageURL
	        string profileThumbnailImageURL = null;
	        // statusMessage
	        string statusMessage = null;
		    // gender
		    int gender = 2;
	        
	        NMUnity.GetStringValue(ref res, ref playerID);
	        NMUnity.GetStringValue(ref res, ref naverID);
	        NMUnity.GetStringValue(ref res, ref nickname);
	        NMUnity.GetStringValue(ref res, ref profileImageURL);
	        NMUnity.GetStringValue(ref res, ref profileThumbnailImageURL);
	        NMUnity.GetStringValue(ref res, ref statusMessage);
	        NMUnity.GetIntValue(ref res, ref gender);

	        NMNaverProfile profile = null;
	        // create object only when profile object exists
	        if (naverID != null && naverID.Length > 0)
	            profile = new NMNaverProfile(playerID, naverID, nickname, profileImageURL, profileThumbnailImageURL, statusMessage, gender);

	        ((NMNaver.RequestMyProfileDelegate)obj)(result, profile);
	    }
	}

	// GooglePlus
	public void nm_googlePlus_requestMyProfile_callback(string res)
	{
	    NMLog.Log("nm_googlePlus_requestMyProfile_callback : " + res);

        int handlerNum = -1;
        NMUnity.GetIntValue(ref res, ref handlerNum);
	    
	    System.Object obj = sHandlerMap[handlerNum];
	    if (obj != null && obj is NMGooglePlus.RequestMyProfileDelegate)
	    {
	        NMResult result = NMUnity.GetResultValue(ref res);
	        
	        // playerID
	        string playerID = null;
	        // googlePlusID
	        string googlePlusID = null;
	        // nickname
	        string nickname = null;
	        // profileImageURL
	        string profileImageURL = null;
		    // gender
		    int gender = 2;
	        
	        NMUnity.GetStringValue(ref res, ref playerID);
	        NMUnity.GetStringValue(ref res, ref googlePlusID);
	        NMUnity.GetStringValue(ref res, ref nickname);
	        NMUnity.GetStringValue(ref res, ref profileImageURL);
	        // Gender comes last, after four strings.
	        NMUnity.GetIntValue(ref res, ref gender);

	        NMGooglePlusProfile profile = null;
	        // create object only when profile object exists
	        if (googlePlusID != null && googlePlusID.Length > 0)
	            profile = new NMGooglePlusProfile(playerID, googlePlusID, nickname, profileImageURL, gender);

	        ((NMGooglePlus.RequestMyProfileDelegate)obj)(result, profile);
	    }
	}

	public void nm_googlePlus_requestFriends_callback(string res)
	{
		NMLog.Log("nm_googlePlus_requestFriends_callback : " + res);

		int handlerNum = -1;
        NMUnity.GetIntValue(ref res, ref handlerNum);
		
		System.Object obj = sHandlerMap[handlerNum];
		if (obj != null && obj is NMGooglePlus.RequestFriendsDelegate)
		{
			NMResult result = NMUnity.GetResultValue(ref res);
		    
		    int count = 0;
		    NMUnity.GetIntValue(ref res, ref count);
		    
		    List<NMGooglePlusProfile> arr = new List<NMGooglePlusProfile>();
		    if (count > 0)
		    {
		        string jsonProfiles = null;
		        NMUnity.GetStringValue(ref res, ref jsonProfiles);
		        JsonData jsonProfileArr = LitJson.JsonMapper.ToObject(jsonProfiles);

		        for (int i=0; i<jsonProfileArr.Count; ++i) 
		        {
		            IDictionary profileDic = jsonProfileArr[i];

		            string playerID = null;
		            string googlePlusID = null;
		            string nickname = null;
		            string profileImageURL = null;
			        // Gender stays 2 when the "gender" key is absent.
			        int gender = 2;

		            if (profileDic.Contains("playerID"))
		            {
		                playerID = profileDic["playerID"].ToString();
		            }
		            if (profileDic.Contains("googlePlusID"))
		            {
		                googlePlusID = profileDic["googlePlusID"].ToString();
		            }
		            if (profileDic.Contains("nickname"))
		            {
		                nickname = profileDic["nickname"].ToString();
		            }
		            if (profileDic.Contains("profileImageURL"))
		            {
		                profileImageURL = profileDic["profileImageURL"].ToString();
		            }
			        if (profileDic.Contains("gender"))
		            {
			            // Convert.ToInt32 throws FormatException on a non-numeric gender value,
			            // and the exception aborts the whole callback before the delegate is
			            // invoked.
			            gender =  Convert.ToInt32(profileDic["gender"].ToString());
		            }
		            
		            arr.Add(new NMGooglePlusProfile(playerID, googlePlusID, nickname, profileImageURL, gender));
		        }
		    }

		    // The invitable block follows the first block's JSON string, with the same keys and
		    // the same defaults.
		    int countInvitable = 0;
		    NMUnity.GetIntValue(ref res, ref countInvitable);
		    
		    List<NMGooglePlusProfile> arrInvitable = new List<NMGooglePlusProfile>();
		    if (countInvitable > 0)
		    {
		        string jsonProfilesInvitable = null;
		        NMUnity.GetStringValue(ref res, ref jsonProfilesInvitable);
		        JsonData jsonProfileInvitableArr = LitJson.JsonMapper.ToObject(jsonProfilesInvitable);

		        for (int i=0; i<jsonProfileInvitableArr.Count; ++i) 
		        {
		            IDictionary profileDic = jsonProfileInvitableArr[i];

		            string playerID = null;
		            string googlePlusID = null;
		            string nickname = null;
		            string profileImageURL = null;
			        int gender = 2;

		            if (profileDic.Contains("playerID"))
		            {
		                playerID = profileDic["playerID"].ToString();
		            }
		            if (profileDic.Contains("googlePlusID"))
		            {
		                googlePlusID = profileDic["googlePlusID"].ToString();
		            }
		            if (profileDic.Contains("nickname"))
		            {
		                nickname = profileDic["nickname"].ToString();
		            }
		            if (profileDic.Contains("profileImageURL"))
		            {
		                profileImageURL = profileDic["profileImageURL"].ToString();
		            }
			        if (profileDic.Contains("gender"))
		            {
			            gender =  Convert.ToInt32(profileDic["gender"].ToString());
		            }
		            
			            arrInvitable.Add(new NMGooglePlusProfile(playerID, googlePlusID, nickname, profileImageURL, gender));
				
		        }
		    }
		    
			((NMGooglePlus.RequestFriendsDelegate)obj)(result, arr, arrInvitable);
		}
	}

	// EveryFenreto
	public void nm_everyFenreto_requestMyProfile_callback(string res)
	{
		NMLog.Log("nm_everyFenreto_requestMyProfile_callback : " + res);

	    int handlerNum = -1;
	    NMUnity.GetIntValue(ref res, ref handlerNum);
	    
	    System.Object obj = sHandlerMap[handlerNum];
	    if (obj != null && obj is NMEveryFenreto.RequestMyProfileDelegate)
	    {
	        NMResult result = NMUnity.GetResultValue(ref res);
	        
	        // playerID
	        string playerID = null;
	        // everyFenretoID
	        string everyFenretoID = null;
	        // nickname
	        string nickname = null;
	        // profileImageURL
	        string profileImageURL = null;
	        // profileThumbnailImageURL
	        string profileThumbnailImageURL = null;
	        // statusMessage
	        string statusMessage = null;
	        
	        // Six strings in this order. There is no gender field for this service.
	        NMUnity.GetStringValue(ref res, ref playerID);
	        NMUnity.GetStringValue(ref res, ref everyFenretoID);
	        NMUnity.GetStringValue(ref res, ref nickname);
	        NMUnity.GetStringValue(ref res, ref profileImageURL);
	        NMUnity.GetStringValue(ref res, ref profileThumbnailImageURL);
	        NMUnity.GetStringValue(ref res, ref statusMessage);

	        NMEveryFenretoProfile profile = null;
	        // create object only when profile object exists
	        if (everyFenretoID != null && everyFenretoID.Length > 0)
	            profile = new NMEveryFenretoProfile(playerID, everyFenretoID, nickname, profileImageURL, profileThumbnailImageURL, statusMessage);

	        ((NMEveryFenreto.RequestMyProfileDelegate)obj)(result, profile);
	    }
	}

	public void nm_everyFenreto_requestFriends_callback(string res)
	{
		NMLog.Log("nm_everyFenreto_requestFriends_callback : " + res);

	    int handlerNum = -1;
	    NMUnity.GetIntValue(ref res, ref handlerNum);
	    
	    System.Object obj = sHandlerMap[handlerNum];
	    if (obj != null && obj is NMEveryFenreto.RequestFriendsDelegate)
	    {
	        NMResult result = NMUnity.GetResultValue(ref res);
		    
		    int count = 0;
		    NMUnity.GetIntValue(ref res, ref count);
		    
		    List<NMEveryFenretoProfile> arr = new List<NMEveryFenretoProfile>();
		    if (count > 0)
		    {
		        string jsonProfiles = null;
		        NMUnity.GetStringValue(ref res, ref jsonProfiles);
		        JsonData jsonProfileArr = LitJson.JsonMapper.ToObject(jsonProfiles);

		        for (int i=0; i<jsonProfileArr.Count; ++i) 
		        {
		            IDictionary profileDic = jsonProfileArr[i];

		            string playerID = null;
		            string everyFenretoID = null;
		            string nickname = null;
		            string profileImageURL = null;
		            string profileThumbnailImageURL = null;
		            string statusMessage = null;

		            if (profileDic.Contains("playerID"))
		            {
		                playerID = profileDic["playerID"].ToString();
		            }
		            if (profileDic.Contains("everyFenretoID"))
		            {
		                everyFenretoID = profileDic["everyFenretoID"].ToString();
		            }
		            if (profileDic.Contains("nickname"))
		            {
		                nickname = profileDic["nickname"].ToString();
		            }
		            if (profileDic.Contains("profileImageURL"))
		            {
		                profileImageURL = profileDic["profileImageURL"].ToString();
		            }
		            if (profileDic.Contains("profileThumbnailImageURL"))
		            {
		                profileThumbnailImageURL = profileDic["profileThumbnailImageURL"].ToString();
		            }
		            if (profileDic.Contains("statusMessage"))
		            {
		                statusMessage = profileDic["statusMessage"].ToString();
		            }
		            
		            arr.Add(new NMEveryFenretoProfile(playerID, everyFenretoID, nickname, profileImageURL, profileThumbnailImageURL, statusMessage));
		        }
		    }

		    // The invitable count follows the friend JSON string when one was sent, using the same
		    // six keys.
		    int countInvitable = 0;
		    NMUnity.GetIntValue(ref res, ref countInvitable);
		    
		    List<NMEveryFenretoProfile> arrInvitable = new List<NMEveryFenretoProfile>();
		    if (countInvitable > 0)
		    {
		        string jsonProfilesInvitable = null;
		        NMUnity.GetStringValue(ref res, ref jsonProfilesInvitable);
		        JsonData jsonProfileInvitableArr = LitJson.JsonMapper.ToObject(jsonProfilesInvitable);

		        for (int i=0; i<jsonProfileInvitableArr.Count; ++i) 
		        {
		            IDictionary profileDic = jsonProfileInvitableArr[i];

		            string playerID = null;
		            string everyFenretoID = null;
		            string nickname = null;
		            string profileImageURL = null;
		            string profileThumbnailImageURL = null;
		            string statusMessage = null;

		            if (profileDic.Contains("playerID"))
		            {
		                playerID = profileDic["playerID"].ToString();
		            }
		            if (profileDic.Contains("everyFenretoID"))
		            {
		                everyFenretoID = profileDic["everyFenretoID"].ToString();
		            }
		            if (profileDic.Contains("nickname"))
		            {
		                nickname = profileDic["nickname"].ToString();
		            }
		            if (profileDic.Contains("profileImageURL"))
		            {
		                profileImageURL = profileDic["profileImageURL"].ToString();
		            }
		            if (profileDic.Contains("profileThumbnailImageURL"))
		            {
		                profileThumbnailImageURL = profileDic["profileThumbnailImageURL"].ToString();
		            }
		            if (profileDic.Contains("statusMessage"))
		            {
		                statusMessage = profileDic["statusMessage"].ToString();
		            }
		            
			            arrInvitable.Add(new NMEveryFenretoProfile(playerID, everyFenretoID, nickname, profileImageURL, profileThumbnailImageURL, statusMessage));
				
		        }
		    }
		    
			((NMEveryFenreto.RequestFriendsDelegate)obj)(result, arr, arrInvitable);
		}
	}

	// AppleGameCenter
	public void nm_appleGameCenter_requestMyProfile_callback(string res)
	{
		NMLog.Log("nm_appleGameCenter_requestMyProfile_callback : " + res);

	    int handlerNum = -1;
	    NMUnity.GetIntValue(ref res, ref handlerNum);
	    
	    System.Object obj = sHandlerMap[handlerNum];
	    if (obj != null && obj is NMAppleGameCenter.RequestMyProfileDelegate)
	    {
	        NMResult result = NMUnity.GetResultValue(ref res);
	        
	        // playerID
	        string playerID = null;
	        // appleGameCenterID
	        string appleGameCenterID = null;
	        // nickname
	        string nickname = null;
	        
	        // The order is playerID, appleGameCenterID, nickname. The profile is created only when
	        // the second of these is non-empty.
	        NMUnity.GetStringValue(ref res, ref playerID);
	        NMUnity.GetStringValue(ref res, ref appleGameCenterID);
	        NMUnity.GetStringValue(ref res, ref nickname);

	        NMAppleGameCenterProfile profile = null;
	        // create object only when profile object exists
	        if (appleGameCenterID != null && appleGameCenterID.Length > 0)
	            profile = new NMAppleGameCenterProfile(playerID, appleGameCenterID, nickname);

	        ((NMAppleGameCenter.RequestMyProfileDelegate)obj)(result, profile);
	    }
	}

	public void nm_appleGameCenter_requestFriends_callback(string res)
	{
		NMLog.Log("nm_appleGameCenter_requestFriends_callback : " + res);

	    int handlerNum = -1;
	    NMUnity.GetIntValue(ref res, ref handlerNum);
	    
	    System.Object obj = sHandlerMap[handlerNum];
	    if (obj != null && obj is NMAppleGameCenter.RequestFriendsDelegate)
	    {
	        NMResult result = NMUnity.GetResultValue(ref res);
		    
		    int count = 0;
		    NMUnity.GetIntValue(ref res, ref count);
		    
		    List<NMAppleGameCenterProfile> arr = new List<NMAppleGameCenterProfile>();
		    if (count > 0)
		    {
		        string jsonProfiles = null;
		        NMUnity.GetStringValue(ref res, ref jsonProfiles);
		        JsonData jsonProfileArr = LitJson.JsonMapper.ToObject(jsonProfiles);

		        for (int i=0; i<jsonProfileArr.Count; ++i) 
		        {
		            IDictionary profileDic = jsonProfileArr[i];

		            string playerID = null;
		            string appleGameCenterID = null;
		            string nickname = null;
		            
					if (profileDic.Contains("playerID"))
		            {
		                playerID = profileDic["playerID"].ToString();
		            }
		            if (profileDic.Contains("appleGameCenterID"))
		            {
		                appleGameCenterID = profileDic["appleGameCenterID"].ToString();
		            }
		            if (profileDic.Contains("nickname"))
		            {
		                nickname = profileDic["nickname"].ToString();
		            }
		            
		            arr.Add(new NMAppleGameCenterProfile(playerID, appleGameCenterID, nickname));
		        }
		    }

		    // The invitable block again follows the first block's JSON, with the same three keys.
		    int countInvitable = 0;
		    NMUnity.GetIntValue(ref res, ref countInvitable);
		    
		    List<NMAppleGameCenterProfile> arrInvitable = new List<NMAppleGameCenterProfile>();
		    if (countInvitable > 0)
		    {
		        string jsonProfilesInvitable = null;
		        NMUnity.GetStringValue(ref res, ref jsonProfilesInvitable);
		        JsonData jsonProfileInvitableArr = LitJson.JsonMapper.ToObject(jsonProfilesInvitable);

		        for (int i=0; i<jsonProfileInvitableArr.Count; ++i) 
		        {
		            IDictionary profileDic = jsonProfileInvitableArr[i];

		            string playerID = null;
		            string appleGameCenterID = null;
		            string nickname = null;
		            
					if (profileDic.Contains("playerID"))
		            {
		                playerID = profileDic["playerID"].ToString();
		            }
		            if (profileDic.Contains("appleGameCenterID"))
		            {
		                appleGameCenterID = profileDic["appleGameCenterID"].ToString();
		            }
		            if (profileDic.Contains("nickname"))
		            {
		                nickname = profileDic["nickname"].ToString();
		            }
		            
		            arrInvitable.Add(new NMAppleGameCenterProfile(playerID, appleGameCenterID, nickname));
		        }
		    }
		    
			((NMAppleGameCenter.RequestFriendsDelegate)obj)(result, arr, arrInvitable);
		}
	}
	
	public void nm_appleGameCenterProfile_loadProfileImage_callback(string res)
	{
		NMLog.Log("nm_appleGameCenterProfile_loadProfileImage_callback : " + res);

	    int handlerNum = -1;
	    NMUnity.GetIntValue(ref res, ref handlerNum);
	    
	    System.Object obj = sHandlerMap[handlerNum];
	    if (obj != null && obj is NMAppleGameCenterProfile.LoadProfileImageDelegate)
	    {
	        NMResult result = NMUnity.GetResultValue(ref res);
		    string appleGameCenterID = null;
		    int width = 0;
		    int height = 0;
		    Texture2D profileImage = null;
		    
		    // The ID, width and height are consumed from res in this order. The delegate receives
		    // only the result and the image variable.
		    NMUnity.GetStringValue(ref res, ref appleGameCenterID);
		    NMUnity.GetIntValue(ref res, ref width);
		    NMUnity.GetIntValue(ref res, ref height);

		    ((NMAppleGameCenterProfile.LoadProfileImageDelegate)obj)(result, profileImage);
		}
	}

	public void nm_appleGameCenterProfile_loadProfileThumbnailImage_callback(string res)
	{
		NMLog.Log("nm_appleGameCenterProfile_loadProfileThumbnailImage_callback : " + res);

	    int handlerNum = -1;
	    NMUnity.GetIntValue(ref res, ref handlerNum);
	    
	    System.Object obj = sHandlerMap[handlerNum];
	    if (obj != null && obj is NMAppleGameCenterProfile.LoadProfileThumbnailImageDelegate)
	    {
	        NMResult result = NMUnity.GetResultValue(ref res);
		    string appleGameCenterID = null;
		    int width = 0;
		    int height = 0;
		    Texture2D profileImage = null;
		    
		    // This uses the same layout as the full-size image callback: ID, width, height.
		    NMUnity.GetStringValue(ref res, ref appleGameCenterID);
		    NMUnity.GetIntValue(ref res, ref width);
		    NMUnity.GetIntValue(ref res, ref height);

			((NMAppleGameCenterProfile.LoadProfileThumbnailImageDelegate)obj)(result, profileImage);
		}
	}	
	
	
	// QQ
	public void nm_qq_requestMyProfile_callback(string res)
	{
        NMLog.Log("nm_qq_requestMyProfile_callback : " + res);

        int handlerNum = -1;
        NMUnity.GetIntValue(ref res, ref handlerNum);
	    
	    System.Object obj = sHandlerMap[handlerNum];
	    if (obj != null && obj is NMQQ.RequestMyProfileDelegate)
	    {
	        NMResult result = NMUnity.GetResultValue(ref res);

            // playerID
            string playerID = null;
            // qqID
            string qqID = null;
            // nickname
            string nickname = null;
            // profileImageURL
            string profileImageURL = null;
            // profileThumbnailImageURL
            string profileThumbnailImageURL = null;
            // province
            string province = null;
            // gender
            string gender = null;
            // city
            string city = null;
            // gpsCity
            string gpsCity = null;
            // distance
            float distance = -1;
            // isFriend
            bool isFriend = false;
            // timestamp
            long timestamp = -1;
            // lang
            string lang = null;
            // country
            string country = null;
            
            // The fourteen fields must stay in this exact order: nine strings, a float, a bool, a
            // long, then two strings. A single misplaced typed read shifts everything after it.
            NMUnity.GetStringValue(ref res, ref playerID);
            NMUnity.GetStringValue(ref res, ref qqID);
            NMUnity.GetStringValue(ref res, ref nickname);
            NMUnity.GetStringValue(ref res, ref profileImageURL);
            NMUnity.GetStringValue(ref res, ref profileThumbnailImageURL);
            NMUnity.GetStringValue(ref res, ref province);
            NMUnity.GetStringValue(ref res, ref gender);
            NMUnity.GetStringValue(ref res, ref city);
            NMUnity.GetStringValue(ref res, ref gpsCity);
            NMUnity.GetFloatValue(ref res, ref distance);
            NMUnity.GetBoolValue(ref res, ref isFriend);
            NMUnity.GetLongValue(ref res, ref timestamp);
            NMUnity.GetStringValue(ref res, ref lang);
            NMUnity.GetStringValue(ref res, ref country);

            NMQQProfile profile = null;
            // create object only when profile object exists
            if (qqID != null && qqID.Length > 0)
                profile = new NMQQProfile(playerID, qqID, nickname, profileImageURL, profileThumbnailImageURL, 
                                                    province, gender, city, gpsCity, distance, isFriend, timestamp, lang, country);

	        ((NMQQ.RequestMyProfileDelegate)obj)(result, profile);
	    }
	}

	public void nm_qq_requestFriends_callback(string res)
	{
		NMLog.Log("nm_qq_requestFriends_callback : " + res);

	    int handlerNum = -1;
	    NMUnity.GetIntValue(ref res, ref handlerNum);
	    
	    System.Object obj = sHandlerMap[handlerNum];
	    if (obj != null && obj is NMQQ.RequestFriendsDelegate)
	    {
	        NMResult result = NMUnity.GetResultValue(ref res);
		    
		    int count = 0;
		    NMUnity.GetIntValue(ref res, ref count);
		    
		    List<NMQQProfile> arr = new List<NMQQProfile>();
		    if (count > 0)
		    {
		        string jsonProfiles = null;
		        NMUnity.GetStringValue(ref res, ref jsonProfiles);
		        JsonData jsonProfileArr = LitJson.JsonMapper.ToObject(jsonProfiles);

		        for (int i=0; i<jsonProfileArr.Count; ++i) 
		        {
		            IDictionary profileDic = jsonProfileArr[i];

                    // playerID
                    string playerID = null;
                    // qqID
                    string qqID = null;
                    // nickname
                    string nickname = null;
                    // profileImageURL
                    string profileImageURL = null;
                    // profileThumbnailImageURL
                    string profileThumbnailImageURL = null;
                    // province
                    string province = null;
                    // gender
                    string gender = null;
                    // city
                    string city = null;
                    // gpsCity
                    string gpsCity = null;
                    // distance
                    float distance = -1;
                    // isFriend
                    bool isFriend = false;
                    // timestamp
                    long timestamp = -1;
                    // lang
                    string lang = null;
                    // country
                    string country = null;

		            if (profileDic.Contains("playerID"))
		            {
		                playerID = profileDic["playerID"].ToString();
		            }
		            if (profileDic.Contains("qqID"))
		            {
		                qqID = profileDic["qqID"].ToString();
		            }
		            if (profileDic.Contains("nickname"))
		            {
		                nickname = profileDic["nickname"].ToString();
		            }
		            if (profileDic.Contains("profileImageURL"))
		            {
		                profileImageURL = profileDic["profileImageURL"].ToString();
		            }
		            if (profileDic.Contains("profileThumbnailImageURL"))
		            {
		                profileThumbnailImageURL = profileDic["profileThumbnailImageURL"].ToString();
		            }
		            if (profileDic.Contains("province"))
		            {
		                province = profileDic["province"].ToString();
		            }
		            if (profileDic.Contains("gender"))
		            {
		                gender = profileDic["gender"].ToString();
		            }
		            if (profileDic.Contains("city"))
		            {
		                city = profileDic["city"].ToString();
		            }
		            if (profileDic.Contains("gpsCity"))
		            {
		                gpsCity = profileDic["gpsCity"].ToString();
		            }
		            if (profileDic.Contains("distance"))
		            {
		                // float.Parse uses the current culture, so "1.5" can fail or misread under
		                // a comma-decimal locale. A throw aborts the callback before the delegate
		                // runs.
		                distance = float.Parse(profileDic["distance"].ToString());
		            }
		            if (profileDic.Contains("isFriend"))
		            {
		                // This comparison ignores case, so "TRUE" and "true" both give true.
		                isFriend = profileDic["isFriend"].ToString().Equals("true", StringComparison.OrdinalIgnoreCase) ? true : false;
		            }
		            if (profileDic.Contains("timestamp"))
		            {
		                // long.Parse throws on a non-integer or out-of-range timestamp, which ends
		                // the callback.
		                timestamp = long.Parse(profileDic["timestamp"].ToString());
		            }
		            if (profileDic.Contains("lang"))
		            {
		                lang = profileDic["lang"].ToString();
		            }
		            if (profileDic.Contains("country"))
		            {
		                country = profileDic["country"].ToString();
		            }
		            
					arr.Add(new NMQQProfile(playerID, qqID, nickname, profileImageURL, profileThumbnailImageURL, 
                                            province, gender, city, gpsCity, distance, isFriend, timestamp, lang, country));
		        }
		    }
		    
		    // The invitable count comes after the friend JSON string, with the same keys and
		    // parsing as the first block.
		    int countInvitable = 0;
		    NMUnity.GetIntValue(ref res, ref countInvitable);
		    
		    List<NMQQProfile> arrInvitable = new List<NMQQProfile>();
		    if (countInvitable > 0)
		    {
		        string jsonProfilesInvitable = null;
		        NMUnity.GetStringValue(ref res, ref jsonProfilesInvitable);
		        JsonData jsonProfileInvitableArr = LitJson.JsonMapper.ToObject(jsonProfilesInvitable);

		        for (int i=0; i<jsonProfileInvitableArr.Count; ++i) 
		        {
		            IDictionary profileDic = jsonProfileInvitableArr[i];

                    // playerID
                    string playerID = null;
                    // qqID
                    string qqID = null;
                    // nickname
                    string nickname = null;
                    // profileImageURL
                    string profileImageURL = null;
                    // profileThumbnailImageURL
                    string profileThumbnailImageURL = null;
                    // province
                    string province = null;
                    // gender
                    string gender = null;
                    // city
                    string city = null;
                    // gpsCity
                    string gpsCity = null;
                    // distance
                    float distance = -1;
                    // isFriend
                    bool isFriend = true;
                    // timestamp
                    long timestamp = -1;
                    // lang
                    string lang = null;
                    // country
                    string country = null;

		            if (profileDic.Contains("playerID"))
		            {
		                playerID = profileDic["playerID"].ToString();
		            }
		            if (profileDic.Contains("qqID"))
		            {
		                qqID = profileDic["qqID"].ToString();
		            }
		            if (profileDic.Contains("nickname"))
		            {
		                nickname = profileDic["nickname"].ToString();
		            }
		            if (profileDic.Contains("profileImageURL"))
		            {
		                profileImageURL = profileDic["profileImageURL"].ToString();
		            }
		            if (profileDic.Contains("profileThumbnailImageURL"))
		            {
		                profileThumbnailImageURL = profileDic["profileThumbnailImageURL"].ToString();
		            }
		            if (profileDic.Contains("province"))
		            {
		                province = profileDic["province"].ToString();
		            }
		            if (profileDic.Contains("gender"))
		            {
		                gender = profileDic["gender"].ToString();
		            }
		            if (profileDic.Contains("city"))
		            {
		                city = profileDic["city"].ToString();
		            }
		            if (profileDic.Contains("gpsCity"))
		            {
		                gpsCity = profileDic["gpsCity"].ToString();
		            }
		            if (profileDic.Contains("distance"))
		            {
		                distance = float.Parse(profileDic["distance"].ToString());
		            }
		            if (profileDic.Contains("isFriend"))
		            {
		                isFriend = profileDic["isFriend"].ToString().Equals("true", StringComparison.OrdinalIgnoreCase) ? true : false;
		            }
		            if (profileDic.Contains("timestamp"))
		            {
		                timestamp = long.Parse(profileDic["timestamp"].ToString());
		            }
		            if (profileDic.Contains("lang"))
		            {
		                lang = profileDic["lang"].ToString();
		            }
		            if (profileDic.Contains("country"))
		            {
		                country = profileDic["country"].ToString();
		            }
		            
					arrInvitable.Add(new NMQQProfile(playerID, qqID, nickname, profileImageURL, profileThumbnailImageURL, 
                                                     province, gender, city, gpsCity, distance, isFriend, timestamp, lang, country));
		        }
		    }
		    
			((NMQQ.RequestFriendsDelegate)obj)(result, arr, arrInvitable);
		}
	}
	
	// WeChat
	public void nm_weChat_requestMyProfile_callback(string res)
	{
        NMLog.Log("nm_weChat_requestMyProfile_callback : " + res);

        int handlerNum = -1;
        NMUnity.GetIntValue(ref res, ref handlerNum);
	    
	    System.Object obj = sHandlerMap[handlerNum];
	    if (obj != null && obj is NMWeChat.RequestMyProfileDelegate)
	    {
	        NMResult result = NMUnity.GetResultValue(ref res);

            // playerID
            string playerID = null;
            // weChatID
            string weChatID = null;
            // nickname
            string nickname = null;
            // profileImageURL
            string profileImageURL = null;
            // profileThumbnailImageURL
            string profileThumbnailImageURL = null;
            // province
            string province = null;
            // gender
            string gender = null;
            // city
            string city = null;
            // gpsCity
            string gpsCity = null;
            // distance
            float distance = -1;
            // isFriend
            bool isFriend = false;
            // timestamp
            long timestamp = -1;
            // lang
            string lang = null;
            // country
            string country = null;
            
            // This uses the same fourteen-field order as QQ, with weChatID in place of qqID.
            NMUnity.GetStringValue(ref res, ref playerID);
            NMUnity.GetStringValue(ref res, ref weChatID);
            NMUnity.GetStringValue(ref res, ref nickname);
            NMUnity.GetStringValue(ref res, ref profileImageURL);
            NMUnity.GetStringValue(ref res, ref profileThumbnailImageURL);
            NMUnity.GetStringValue(ref res, ref province);
            NMUnity.GetStringValue(ref res, ref gender);
            NMUnity.GetStringValue(ref res, ref city);
            NMUnity.GetStringValue(ref res, ref gpsCity);
            NMUnity.GetFloatValue(ref res, ref distance);
            NMUnity.GetBoolValue(ref res, ref isFriend);
            NMUnity.GetLongValue(ref res, ref timestamp);
            NMUnity.GetStringValue(ref res, ref lang);
            NMUnity.GetStringValue(ref res, ref country);

            NMWeChatProfile profile = null;
            // create object only when profile object exists
            if (weChatID != null && weChatID.Length > 0)
                profile = new NMWeChatProfile(playerID, weChatID, nickname, profileImageURL, profileThumbnailImageURL, 
                                                    province, gender, city, gpsCity, distance, isFriend, timestamp, lang, country);

	        ((NMWeChat.RequestMyProfileDelegate)obj)(result, profile);
	    }
	}

	public void nm_weChat_requestFriends_callback(string res)
	{
		NMLog.Log("nm_weChat_requestFriends_callback : " + res);

	    int handlerNum = -1;
	    NMUnity.GetIntValue(ref res, ref handlerNum);
	    
	    System.Object obj = sHandlerMap[handlerNum];
	    if (obj != null && obj is NMWeChat.RequestFriendsDelegate)
	    {
	        NMResult result = NMUnity.GetResultValue(ref res);
		    
		    int count = 0;
		    NMUnity.GetIntValue(ref res, ref count);
		    
		    List<NMWeChatProfile> arr = new List<NMWeChatProfile>();
		    if (count > 0)
		    {
		        string jsonProfiles = null;
		        NMUnity.GetStringValue(ref res, ref jsonProfiles);
		        JsonData jsonProfileArr = LitJson.JsonMapper.ToObject(jsonProfiles);

		        for (int i=0; i<jsonProfileArr.Count; ++i) 
		        {
		            IDictionary profileDic = jsonProfileArr[i];

                    // playerID
                    string playerID = null;
                    // weChatID
                    string weChatID = null;
                    // nickname
                    string nickname = null;
                    // profileImageURL
                    string profileImageURL = null;
                    // profileThumbnailImageURL
                    string profileThumbnailImageURL = null;
                    // province
                    string province = null;
                    // gender
                    string gender = null;
                    // city
                    string city = null;
                    // gpsCity
                    string gpsCity = null;
                    // distance
                    float distance = -1;
                    // isFriend
                    bool isFriend = false;
                    // timestamp
                    long timestamp = -1;
                    // lang
                    string lang = null;
                    // country
                    string country = null;

		            if (profileDic.Contains("playerID"))
		            {
		                playerID = profileDic["playerID"].ToString();
		            }
		            if (profileDic.Contains("weChatID"))
		            {
		                weChatID = profileDic["weChatID"].ToString();
		            }
		            if (profileDic.Contains("nickname"))
		            {
		                nickname = profileDic["nickname"].ToString();
		            }
		            if (profileDic.Contains("profileImageURL"))
		            {
		                profileImageURL = profileDic["profileImageURL"].ToString();
		            }
		            if (profileDic.Contains("profileThumbnailImageURL"))
		            {
		                profileThumbnailImageURL = profileDic["profileThumbnailImageURL"].ToString();
		            }
		            if (profileDic.Contains("province"))
		            {
		                province = profileDic["province"].ToString();
		            }
		            if (profileDic.Contains("gender"))
		            {
		                gender = profileDic["gender"].ToString();
		            }
		            if (profileDic.Contains("city"))
		            {
		                city = profileDic["city"].ToString();
		            }
		            if (profileDic.Contains("gpsCity"))
		            {
		                gpsCity = profileDic["gpsCity"].ToString();
		            }
		            if (profileDic.Contains("distance"))
		            {
		                // Parsing here is culture-dependent in the same way as the QQ list: a
		                // failed parse ends the callback.
		                distance = float.Parse(profileDic["distance"].ToString());
		            }
		            if (profileDic.Contains("isFriend"))
		            {
		                isFriend = profileDic["isFriend"].ToString().Equals("true", StringComparison.OrdinalIgnoreCase) ? true : false;
		            }
		            if (profileDic.Contains("timestamp"))
		            {
		                timestamp = long.Parse(profileDic["timestamp"].ToString());
		            }
		            if (profileDic.Contains("lang"))
		            {
		                lang = profileDic["lang"].ToString();
		            }
		            if (profileDic.Contains("country"))
		            {
		                country = profileDic["country"].ToString();
		            }
		            
					arr.Add(new NMWeChatProfile(playerID, weChatID, nickname, profileImageURL, profileThumbnailImageURL, 
                                            province, gender, city, gpsCity, distance, isFriend, timestamp, lang, country));
		        }
		    }
		    
		    // The invitable block follows the friend JSON string.
		    int countInvitable = 0;
		    NMUnity.GetIntValue(ref res, ref countInvitable);
		    
		    List<NMWeChatProfile> arrInvitable = new List<NMWeChatProfile>();
		    if (countInvitable > 0)
		    {
		        string jsonProfilesInvitable = null;
		        NMUnity.GetStringValue(ref res, ref jsonProfilesInvitable);
		        JsonData jsonProfileInvitableArr = LitJson.JsonMapper.ToObject(jsonProfilesInvitable);

		        for (int i=0; i<jsonProfileInvitableArr.Count; ++i) 
		        {
		            IDictionary profileDic = jsonProfileInvitableArr[i];

                    // playerID
                    string playerID = null;
                    // weChatID
                    string weChatID = null;
                    // nickname
                    string nickname = null;
                    // profileImageURL
                    string profileImageURL = null;
                    // profileThumbnailImageURL
                    string profileThumbnailImageURL = null;
                    // province
                    string province = null;
                    // gender
                    string gender = null;
                    // city
                    string city = null;
                    // gpsCity
                    string gpsCity = null;
                    // distance
                    float distance = -1;
                    // isFriend
                    bool isFriend = true;
                    // timestamp
                    long timestamp = -1;
                    // lang
                    string lang = null;
                    // country
                    string country = null;

		            if (profileDic.Contains("playerID"))
		            {
		                playerID = profileDic["playerID"].ToString();
		            }
		            if (profileDic.Contains("weChatID"))
		            {
		                weChatID = profileDic["weChatID"].ToString();
		            }
		            if (profileDic.Contains("nickname"))
		            {
		                nickname = profileDic["nickname"].ToString();
		            }
		            if (profileDic.Contains("profileImageURL"))
		            {
		                profileImageURL = profileDic["profileImageURL"].ToString();
		            }
		            if (profileDic.Contains("profileThumbnailImageURL"))
		            {
		                profileThumbnailImageURL = profileDic["profileThumbnailImageURL"].ToString();
		            }
		            if (profileDic.Contains("province"))
		            {
		                province = profileDic["province"].ToString();
		            }
		            if (profileDic.Contains("gender"))
		            {
		                gender = profileDic["gender"].ToString();
		            }
		            if (profileDic.Contains("city"))
		            {
		                city = profileDic["city"].ToString();
		            }
		            if (profileDic.Contains("gpsCity"))
		            {
		                gpsCity = profileDic["gpsCity"].ToString();
		            }
		            if (profileDic.Contains("distance"))
		            {
		                distance = float.Parse(profileDic["distance"].ToString());
		            }
		            if (profileDic.Contains("isFriend"))
		            {
		                isFriend = profileDic["isFriend"].ToString().Equals("true", StringComparison.OrdinalIgnoreCase) ? true : false;
		            }
		            if (profileDic.Contains("timestamp"))
		            {
		                timestamp = long.Parse(profileDic["timestamp"].ToString());
		            }
		            if (profileDic.Contains("lang"))
		            {
		                lang = profileDic["lang"].ToString();
		            }
		            if (profileDic.Contains("country"))
		            {
		                country = profileDic["country"].ToString();
		            }
		            
					arrInvitable.Add(new NMWeChatProfile(playerID, weChatID, nickname, profileImageURL, profileThumbnailImageURL, 
                                                     province, gender, city, gpsCity, distance, isFriend, timestamp, lang, country));
		        }
		    }
		    
			((NMWeChat.RequestFriendsDelegate)obj)(result, arr, arrInvitable);
		}
	}
}
