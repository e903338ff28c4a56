/*
 * Holds the SDK settings as a ScriptableObject that Unity serializes into an asset: zone, game
 * code, market, HTTP timeout, game-log batching, region mode, push flags, and credentials for the
 * Facebook, GooglePlus, GMS, Kakao, Naver and push features. Every property except EveryFenreto is
 * a plain getter/setter pair over its field. Instance loads the asset named FenretoConfiguration
 * from a Resources folder on first access and caches it in a static field. If no such asset is
 * found, it falls back to a fresh in-memory object holding the field initializers.
 * NMEditorConfigurationManager copies several of these values through Instance when it is
 * constructed.
 */
using UnityEngine;

public class NMConfigSetting : ScriptableObject {
  
  // Fenreto가 설정할 값
  int isUse = 0;
  /// <summary>
  /// The attribute applies to zone; isUse above it has none, so Unity leaves isUse out of the
  /// asset.
  /// </summary>
  [SerializeField]
  string zone = string.Empty;
  [SerializeField]
  string gameCode = string.Empty;
  [SerializeField]
  string market = string.Empty;
  [SerializeField]
  int httpTimeOutSec = 15;
  [SerializeField]
  bool useLog = false;
  [SerializeField]
  int maxGameLogDataCount = 50;
  [SerializeField]
  int sendGameLogDataIntervalMin = 1;
	[SerializeField]
	bool useFacebookLoginViewInApp = false;
  [SerializeField]
  string regionMode = "none";
  [SerializeField]
  bool usePush = true;
  [SerializeField]
  bool useFixedPlayerID = false;

  /// <summary>
  /// Not serialized and has no setter, so EveryFenreto always reads true.
  /// </summary>
  bool everyFenreto = true;

  // Fenreto에서 구현한 Facebook 기능을 사용할 때 설정할 값
  [SerializeField]
  bool facebook = false; 
  [SerializeField]
  string facebookAppID = string.Empty;

  // Fenreto에서 구현한 GooglePlus 기능을 사용할 때 설정할 값
  [SerializeField]
  bool googlePlus = false; 
  [SerializeField]
  string googlePlusClientID = string.Empty;

  // Fenreto에서 구현한 GMSCore 기능을 사용할 때 설정할 값
  [SerializeField]
  string gmsAppID = string.Empty;

  // Fenreto에서 구현한 Kakao 기능을 사용할 때 설정할 값
  [SerializeField]
  bool kakao = false;
  [SerializeField]
  string kakaoClientID = string.Empty;
  [SerializeField]
  string kakaoClientSecret = string.Empty;

  // Fenreto에서 구현한 Naver 기능을 사용할 때 설정할 값
  [SerializeField]
  bool naver = false;
  [SerializeField]
  string naverAppName = string.Empty;
  [SerializeField]
  string naverClientID = string.Empty;
  [SerializeField]
  string naverClientIDSecret = string.Empty;
  [SerializeField]
  string naverURLScheme = string.Empty;
  [SerializeField]
  string naverCallbackURL = string.Empty;

  // Fenreto에서 구현한 PUSH 기능을 사용할 때 설정할 값
  [SerializeField]
  string sdkPath = string.Empty;
  [SerializeField]
  string senderID = string.Empty;
  [SerializeField]
  string mainActivity = "net.fenreto.NMUnityPlayerActivity";
  [SerializeField]
  bool customPush = false;
  [SerializeField]
  string pushServiceName = "net.fenreto.sample.GCMCustomIntentService";
  [SerializeField]
  bool pushNotify = false;

  /// <summary>
  /// The one cached object that every Instance caller shares; it stays null until Instance is first
  /// read.
  /// </summary>
  private static NMConfigSetting instance;

  /// <summary>
  /// Because isUse is not serialized, its value starts at 0 on each load and changes only through
  /// this setter.
  /// </summary>
  public int IsUse {
    get { return isUse; }
    set { isUse = value; }
  }

  public string Zone {
    get { return zone; }
    set { zone = value; }
  }

  public string GameCode {
    get { return gameCode; }
    set { gameCode = value; }
  }

  public string Market {
    get { return market; }
    set { market = value; }
  }

  public bool UseLog {
    get { return useLog; }
    set { useLog = value; }
  }

  public int HttpTimeOutSec {
    get { return httpTimeOutSec; }
    set { httpTimeOutSec = value; }
  }

  public int MaxGameLogDataCount {
    get { return maxGameLogDataCount; }
    set { maxGameLogDataCount = value; }
  }

  public int SendGameLogDataIntervalMin {
    get { return sendGameLogDataIntervalMin; }
    set { sendGameLogDataIntervalMin = value; }
  }

	public bool UseFacebookLoginViewInApp {
		get { return useFacebookLoginViewInApp; }
		set { useFacebookLoginViewInApp = value; }
	}

  public string RegionMode {
    get { return regionMode; }
    set { regionMode = value; }
  }

  public bool UsePush {
    get { return usePush; }
    set { usePush = value; }
  }

  public bool UseFixedPlayerID {
    get { return useFixedPlayerID; }
    set { useFixedPlayerID = value; }
  }

  public bool EveryFenreto {
    get { return everyFenreto; }
  }

  /// <summary>
  /// Assigns only when the value differs; nothing else happens on a change, so the result matches a
  /// plain assignment.
  /// </summary>
  public bool Facebook {
    get { return facebook; }
    set {
      if (facebook != value) {
        facebook = value;
      }
    }
  }

  public string FacebookAppID {
    get { return facebookAppID; }
    set { facebookAppID = value; }
  }

  public bool GooglePlus {
    get { return googlePlus; }
    set { googlePlus = value; }
  }

  public string GooglePlusClientID {
    get { return googlePlusClientID; }
    set { googlePlusClientID = value; }
  }

  public string GmsAppID {
    get { return gmsAppID; }
    set { gmsAppID = value; }
  }
  
  public bool Kakao {
    get { return kakao; }
    set { kakao = value; }
  }

  public string KakaoClientID {
    get { return kakaoClientID; }
    set { kakaoClientID = value; }
  }

  public string KakaoClientSecret {
    get { return kakaoClientSecret; }
    set { kakaoClientSecret = value; }
  }

  public bool Naver {
    get { return naver; }
    set { naver = value; }
  }

  public string NaverAppName {
    get { return naverAppName; }
    set { naverAppName = value; }
  }

  public string NaverClientID {
    get { return naverClientID; }
    set { naverClientID = value; }
  }

  public string NaverClientIDSecret {
    get { return naverClientIDSecret; }
    set { naverClientIDSecret = value; }
  }

  public string NaverURLScheme {
    get { return naverURLScheme; }
    set { naverURLScheme = value; }
  }

  public string NaverCallbackURL {
    get { return naverCallbackURL; }
    set { naverCallbackURL = value; }
  }

  public string SdkPath {
    get { return sdkPath; }
    set { sdkPath = value; }
  }

  public string SenderID {
    get { return senderID; }
    set { senderID = value; }
  }

  public string MainActivity {
    get { return mainActivity; }
    set { mainActivity = value; }
  }

  public bool CustomPush {
    get { return customPush; }
    set { customPush = value; }
  }

  public string PushServiceName {
    get { return pushServiceName; }
    set { pushServiceName = value; }
  }

  public bool PushNotify {
    get { return pushNotify; }
    set { pushNotify = value; }
  }

  /// <summary>
  /// Resources.Load runs only while the cache is null. After a fallback object has been cached, an
  /// asset added later is not picked up until the static field is cleared.
  /// </summary>
  public static NMConfigSetting Instance {
    get {
      if (instance == null) {
        // The asset must be named FenretoConfiguration and sit under a Resources folder, or this
        // load returns null.
        instance = Resources.Load("FenretoConfiguration") as NMConfigSetting;
        if (instance == null) {
          // The fallback has only field defaults, for example HttpTimeOutSec 15, RegionMode "none"
          // and an empty GameCode.
          instance = ScriptableObject.CreateInstance<NMConfigSetting>();
        }
      }
      return instance;
    }
  }

}
