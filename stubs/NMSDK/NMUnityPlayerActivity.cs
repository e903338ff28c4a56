// Stand-in for the NM platform SDK's Android side, the Java class net.fenreto.NMUnityPlayerActivity that NMUnityController
// calls through AndroidJavaClass (the player registers it with the engine in its Android mode): the session (guest
// sign-in with this device's player id and a fresh game token, no channel linked), the configuration the game sets and
// reads, the web views (nothing to show: each opens and closes), local notifications (scheduled in a list the host reads)
// and Facebook (never logged in). Answers go back as UnitySendMessage(<session object>, "<method>_callback", fields), each
// field "value$" and each string "length$text$", in the order NMUnityController's callbacks read them.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace NMSDK
{
	public class NMUnityPlayerActivity
	{
		public const string ClassName = "net.fenreto.NMUnityPlayerActivity";

		/// <summary>A channel sign-in (Google+, Facebook) this device has no account for.</summary>
		const int ChannelNotSignedIn = 65539;
		/// <summary>NMUiViewState.CLOSED and REWARDED.</summary>
		const int ViewClosed = 1, ViewRewarded = 3;

		/// <summary>One notification the game scheduled with nm_push_setLocalNotification.</summary>
		public class LocalNotification
		{
			public int id;
			public int seconds;
			public string message;
			public int notificationID;
			public string soundFileName;
			public string extras;
		}

		/// <summary>The country the device signs in from.</summary>
		public string CountryCode = "KR";
		/// <summary>Set only by a test: the next coupon view ends rewarded (a coupon was entered) instead of closed.</summary>
		public bool CouponRewarded;
		/// <summary>The local notifications scheduled and not cancelled, in the order they were set.</summary>
		public readonly List<LocalNotification> LocalNotifications = new List<LocalNotification>();

		string m_callbackObject;
		string m_gameToken;
		string m_zone = "real";
		bool m_useLog;
		int m_lastNotificationId;

		static string Int(int value) { return value + "$"; }
		static string Str(string text) { return (text ?? "").Length + "$" + text + "$"; }
		static string Result(int code, string message) { return Str(NMConstant.Domain.DRAVELIO_DOMAIN) + Int(code) + Str(message); }

		void Answer(string method, int handlerNum, string fields)
		{
			EngineHost.UnitySendMessage(m_callbackObject, method + "_callback", Int(handlerNum) + fields);
		}

		// Session
		public bool nm_session_createSession(string cbGameObject)
		{
			m_callbackObject = cbGameObject;
			return true;
		}

		/// <summary>A guest sign-in: the player id this device got on its first sign-in (kept in its preferences) and a new game token.</summary>
		public void nm_session_signIn(int handlerNum)
		{
			if (!PlayerPrefs.HasKey("nm_playerId"))
				PlayerPrefs.SetString("nm_playerId", Guid.NewGuid().ToString("N").ToUpperInvariant());
			m_gameToken = Guid.NewGuid().ToString("N");
			Answer("nm_session_signIn", handlerNum, Result(NMErrorCode.SUCCESS, "Success") + Int(0));
		}

		public void nm_session_setChannelSignIn(int handlerNum)
		{
			Answer("nm_session_setChannelSignIn", handlerNum, Result(ChannelNotSignedIn, "No channel signed in") + Int(-1));
		}

		public void nm_session_connectToChannel(int channel, int handlerNum)
		{
			Answer("nm_session_connectToChannel", handlerNum, Result(ChannelNotSignedIn, "Not logged in to channel " + channel) + Int(0));
		}

		public string nm_session_getPlayerID() { return m_gameToken == null ? null : PlayerPrefs.GetString("nm_playerId"); }
		public string nm_session_getGameToken() { return m_gameToken; }
		public string nm_session_getCountryCode() { return CountryCode; }
		public string nm_session_getChannelID(int channel) { return null; }

		// Configuration
		public string nm_configuration_getGameCode() { return "soulking"; }
		public string nm_configuration_getZone() { return m_zone; }
		public void nm_configuration_setZone(string zone) { m_zone = zone; }
		public bool nm_configuration_getUseLog() { return m_useLog; }
		public void nm_configuration_setUseLog(bool use) { m_useLog = use; }

		// UIViews: promotion, terms and customer support have nothing to show; the coupon view closes unless rewarded
		public void nm_uiview_showPromotionView(int location, int handlerNum)
		{
			Answer("nm_uiview_showPromotionView", handlerNum, Int(ViewClosed));
		}

		public void nm_uiview_showCustomerSupportView(int page, int handlerNum)
		{
			Answer("nm_uiview_showCustomerSupportView", handlerNum, Int(ViewClosed));
		}

		public void nm_uiview_showCouponView(int handlerNum)
		{
			Answer("nm_uiview_showCouponView", handlerNum, Int(CouponRewarded ? ViewRewarded : ViewClosed));
			CouponRewarded = false;
		}

		// Push
		public int nm_push_setLocalNotification(int sec, string message, int notificationID, string soundFileName, string jsonExtras)
		{
			LocalNotification notification = new LocalNotification { id = ++m_lastNotificationId, seconds = sec, message = message,
				notificationID = notificationID, soundFileName = soundFileName, extras = jsonExtras };
			LocalNotifications.Add(notification);
			return notification.id;
		}

		public bool nm_push_cancelLocalNotification(int localPushID)
		{
			return LocalNotifications.RemoveAll(n => n.id == localPushID) > 0;
		}

		// Facebook
		public void nm_facebook_inviteFriends(string message, string title, int handlerNum)
		{
			Answer("nm_facebook_inviteFriends", handlerNum, Result(ChannelNotSignedIn, "Not logged in to Facebook") + Int(0));
		}
	}
}
