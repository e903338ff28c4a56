/// <summary>
/// Holds runtime configuration in one lazily created instance. On the first read of Instance, the
/// private constructor copies the following from NMConfigSetting.Instance: game code, zone, region
/// mode, logging flag, HTTP timeout in seconds, game-log batch limit, send interval in minutes and
/// the in-app Facebook login-view flag. Heart-beat always starts false. After that the values live
/// only here, because each property reads and writes its own field. Setter changes are not written
/// back to NMConfigSetting, and later changes to NMConfigSetting are not picked up.
/// </summary>
public class NMConfigurationManager
{
	private static NMConfigurationManager instance;
	
	private NMConfigurationManager()
	{
		gameCode = NMConfigSetting.Instance.GameCode;
		zone = NMConfigSetting.Instance.Zone;
		useLog = NMConfigSetting.Instance.UseLog;
		httpTimeOutSec = NMConfigSetting.Instance.HttpTimeOutSec;
		maxGameLogDataCount = NMConfigSetting.Instance.MaxGameLogDataCount;
		sendGameLogDataIntervalMin = NMConfigSetting.Instance.SendGameLogDataIntervalMin;   
        useFacebookLoginViewInApp = NMConfigSetting.Instance.UseFacebookLoginViewInApp;
		regionMode = NMConfigSetting.Instance.RegionMode;
		useHeartBeat = false;
	}
	
	public static NMConfigurationManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new NMConfigurationManager();
			}
			return instance;
		}
	}
	
	
	
	///////////////////////////////
	//NMConfigurationManager
	///////////////////////////////
	string gameCode;
	string zone;
    string regionMode;
	bool useLog;
	int httpTimeOutSec;
	
	int maxGameLogDataCount;
	int sendGameLogDataIntervalMin;
	
	bool useHeartBeat;
    bool useFacebookLoginViewInApp;
	
	public string GameCode
	{
		get
		{
			return gameCode;
		}
		set
		{
			gameCode = value;
		}
	}
	
	public string Zone
	{
		get
		{
			return zone;
		}
		set
		{
			zone = value;
		}
	}
    public string RegionMode
    {
        get
        {
            return regionMode;
        }
        set
        {
            regionMode = value;
        }
    }

	public bool UseLog
	{
		get
		{
			return useLog;
		}
		set
		{
			useLog = value;
		}
	}
	
	public int HttpTimeOutSec
	{
		get
		{
			return httpTimeOutSec;
		}
		set
		{
			httpTimeOutSec = value;
		}
	}
	
	public int MaxGameLogDataCount
	{
		get
		{
			return maxGameLogDataCount;
		}
		set
		{
			maxGameLogDataCount = value;
		}
	}
	
	public int SendGameLogDataIntervalMin
	{
		get
		{
			return sendGameLogDataIntervalMin;
		}
		set
		{
			sendGameLogDataIntervalMin = value;
		}
	}
	
	public bool UseHeartBeat
	{
		get
		{
			return useHeartBeat;
		}
		set
		{
			useHeartBeat = value;
		}
	}
    
    public bool UseFacebookLoginViewInApp
    {
        get
        {
            return useFacebookLoginViewInApp;
        }
        set
        {
            useFacebookLoginViewInApp = value;
        }
    }
}
