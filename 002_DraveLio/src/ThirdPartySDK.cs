/*
 * Keeps one instance alive across scenes that starts two third-party SDKs on mobile platforms and
 * forwards a user name to one of them. Instance stays null until an Awake call gets past the
 * duplicate check.
 */
using UnityEngine;


public class ThirdPartySDK : MonoBehaviour {

	private const string m_crittercismAppId = "YOUR_CRITTERCISM_APP_ID";

	private static ThirdPartySDK m_instance;
	public static ThirdPartySDK Instance { get { return m_instance; } }

	void Awake() {
		// 다른 인스턴스가 있으면 스스로 제거한다.
		if (Util.CheckForOtherInstances<ThirdPartySDK>(this))
			return;

		DontDestroyOnLoad(this);
		m_instance = this;

		if (Application.isMobilePlatform) {
			// Each init method repeats the mobile check, so it stays guarded when called from
			// elsewhere.
			InitCrittercism ();
			InitGrowMobile ();
		}
	}

	public void SetUser(string userName) {
		CrittercismAndroid.SetUsername (userName);
	}

	void InitCrittercism() {
		if (Application.isMobilePlatform) {
			Debug.Log ("[ThirdPartySDK] Init Crittercism");
			CrittercismAndroid.Init(m_crittercismAppId);
		}
	}

	void InitGrowMobile() {
		if (Application.isMobilePlatform) {
			Debug.Log ("[ThirdPartySDK] Init GrowMobile");
			GrowMobileSDK.reportOpen ();
			GrowMobileSDK.reportAction ("app_start", "true");
		}
	}
}
