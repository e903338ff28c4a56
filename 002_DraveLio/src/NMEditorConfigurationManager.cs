/*
 * Gives editor code one in-memory set of run settings, copied from NMConfigSetting.Instance when
 * first created and freely overridable afterwards. Because the copy happens once, later edits to
 * NMConfigSetting are not seen here, and setters here never write back. It also converts between
 * NMLanguage and short language codes stored in PlayerPrefs under KEY_LANGUAGE. Every language
 * write then calls NMEditorSessionManager.Instance.SetLanguage.
 */
using UnityEngine;

public class NMEditorConfigurationManager {

  private static NMEditorConfigurationManager instance;

  private string gameCode;
  private string zone;
  private bool useLog;
  private string market;
  private int httpTimeOutSec;
  private int maxGameLogDataCount;
  private int sendGameLogDataIntervalMin;
  private bool useHeartBeat;
	private bool useFacebookLoginViewInApp;
  private string regionMode;
  private bool usePush;
  private bool useFixedPlayerId;

  /// <summary>
  /// Private, so Instance is the only way to get one. This may be the first read of
  /// NMConfigSetting.Instance, which loads or creates the asset.
  /// </summary>
  private NMEditorConfigurationManager() {
    gameCode = NMConfigSetting.Instance.GameCode;
    zone = NMConfigSetting.Instance.Zone;
    market = NMConfigSetting.Instance.Market;
    useLog = NMConfigSetting.Instance.UseLog;
    httpTimeOutSec = NMConfigSetting.Instance.HttpTimeOutSec;
    maxGameLogDataCount = NMConfigSetting.Instance.MaxGameLogDataCount;
    sendGameLogDataIntervalMin = NMConfigSetting.Instance.SendGameLogDataIntervalMin;
    useFacebookLoginViewInApp = NMConfigSetting.Instance.UseFacebookLoginViewInApp;
    regionMode = NMConfigSetting.Instance.RegionMode;
    usePush = NMConfigSetting.Instance.UsePush;
    useFixedPlayerId = NMConfigSetting.Instance.UseFixedPlayerID;

    // 개발자 편의성을 위해 Unity Editor 상에서는 Heat Beat 를 타지 않도록 설정한다.
    useHeartBeat = false;
  }

  /// <summary>
  /// The first read runs the constructor and takes the snapshot; later reads return that same
  /// object.
  /// </summary>
  public static NMEditorConfigurationManager Instance {
    get {
      if (instance == null) {
        instance = new NMEditorConfigurationManager();
      }
      return instance;
    }
  }

  public string GameCode {
    get { return gameCode; }
    set { gameCode = value; }
  }

  public string Zone {
    get { return zone; }
    set { zone = value; }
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

  public bool UseHeartBeat {
    get { return useHeartBeat; }
    set { useHeartBeat = value; }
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
    get { return useFixedPlayerId; }
    set { useFixedPlayerId = value; }
  }

  /*
   * PlayerPrefs에 저장된 Language 값을 읽어들인다.
   */
  public NMLanguage GetLanguage() {
    // PlayerPrefs.GetString returns an empty string for a missing key. That value, like any code
    // outside the eight below, falls through to NMLanguage.None.
    string languageCode = PlayerPrefs.GetString(NMEditorConstants.KEY_LANGUAGE);
    // Matches are exact and case-sensitive, so "KO" or "zh-hans" also map to None.
    if (languageCode.Equals("ko")) {
      return NMLanguage.Korean;
    } else if (languageCode.Equals("ja")) {
      return NMLanguage.Japanese;
    } else if (languageCode.Equals("en")) {
      return NMLanguage.English;
    } else if (languageCode.Equals("th")) {
      return NMLanguage.Thai;
    } else if (languageCode.Equals("zh-Hans")) {
      return NMLanguage.SimplifiedChinese;
    } else if (languageCode.Equals("zh-Hant")) {
      return NMLanguage.TraditionalChinese;
    } else if (languageCode.Equals("tr")) {
      return NMLanguage.Turkish;
    } else if (languageCode.Equals("ar")) {
      return NMLanguage.Arabic;
    }

    return NMLanguage.None;
  }

  /*
   * Language 값을 PlayerPrefs에 저장해 둔다.
   */
  public void SetLanguage(NMLanguage language) {
    // A language with no branch below, including None, leaves the code empty. An empty code is
    // written, and GetLanguage later reads it back as None.
    string languageCode = string.Empty;
    
    if (language == NMLanguage.Korean) {
      languageCode = "ko";
    }
    else if (language == NMLanguage.Japanese) {
      languageCode = "ja";
    }
    else if (language == NMLanguage.English) {
      languageCode = "en";
    }
    else if (language == NMLanguage.Thai) {
      languageCode = "th";
    }
    else if (language == NMLanguage.SimplifiedChinese) {
      languageCode = "zh-Hans";
    }
    else if (language == NMLanguage.TraditionalChinese) {
      languageCode = "zh-Hant";
    }
    else if (language == NMLanguage.Turkish) {
      languageCode = "tr";
    }
    else if (language == NMLanguage.Arabic) {
      languageCode = "ar";
    }

    PlayerPrefs.SetString(NMEditorConstants.KEY_LANGUAGE, languageCode);

    // Runs after the PlayerPrefs write, so the new code is already stored when the session manager
    // is notified.
    NMEditorSessionManager.Instance.SetLanguage();
  }

  /// <summary>
  /// Returns the raw stored code, which can be any string written by SetCustomLamguage, or empty
  /// when nothing was stored.
  /// </summary>
  public string GetCustomLanguage() {
    return PlayerPrefs.GetString(NMEditorConstants.KEY_LANGUAGE);
  }

  /// <summary>
  /// Stores the code without checking it. GetLanguage maps it only if it equals one of its eight
  /// codes; anything else reads as None.
  /// </summary>
  public void SetCustomLamguage(string languageCode) {
    PlayerPrefs.SetString(NMEditorConstants.KEY_LANGUAGE, languageCode);

    NMEditorSessionManager.Instance.SetLanguage();
  }
}
