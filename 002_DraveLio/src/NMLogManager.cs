/*
 * Builds game and platform log records and passes them to NMLogDataQueueManager.AddGameLogData. A
 * lazily created singleton keeps one tracking ID, so every record from this instance shares the
 * same I_TID. Both methods copy the caller's data under I_LogDes and wrap it in the same set of
 * player, configuration and time fields.
 */
using UnityEngine;
using System.Collections.Generic;

public class NMLogManager
{
	// [Singleton]
	private static NMLogManager instance;

	private string trackingID;
	
	private NMLogManager()
	{
		// Guid.ToString() gives 36 characters with four hyphens; removing the hyphens leaves a
		// 32-character hex string.
		this.trackingID = System.Guid.NewGuid().ToString().Replace("-", string.Empty);
	}
	
	public static NMLogManager Instance
	{
		get
		{
			if(instance == null)
			{
				instance = new NMLogManager();
			}
			
			return instance;
		}
	}

	public void SendGameLog(int logID, int detailID, string pcSeq, Dictionary<string, object> logDataDic)
	{
		if(logDataDic == null)
		{
			logDataDic = new Dictionary<string, object>();
		}

		// The caller's dictionary is copied, so adding or removing its keys later does not change
		// the queued record.
		Dictionary<string, object> inputParams = new Dictionary<string, object>(logDataDic);
        Dictionary<string, object> jsonDic = new Dictionary<string, object>();
        jsonDic.Add("I_LogId", logID);
		jsonDic.Add("I_LogDetailId", detailID);
		jsonDic.Add("I_PCSeq", pcSeq);
		// Configuration getters return null, 0 or NMLanguage.None while the controller is missing,
		// and those values go into the record unchanged.
		jsonDic.Add("I_GameCode", NMConfiguration.GetGameCode());
        jsonDic.Add("I_LogDes", inputParams);
		
		jsonDic.Add("I_PID", NMSession.GetInstance().GetPlayerID());
		jsonDic.Add("I_CountryCD", NMSession.GetInstance().GetCountryCode());
		jsonDic.Add("I_GameVersion", string.Empty);
		jsonDic.Add("I_LanguageCD", NMConfiguration.GetLanguage());
		jsonDic.Add("I_OS", 2);
		jsonDic.Add("I_DeviceOSVersion", string.Empty);
		jsonDic.Add("I_DeviceModel", string.Empty);
		// The "zzz" format gives the local UTC offset with sign, hours and minutes, for example
		// +09:00.
		string timeZone = System.DateTime.Now.ToString("zzz");
		jsonDic.Add("I_TimeZone", timeZone);
		jsonDic.Add("I_SDKVersion", NMConfiguration.GetSDKVersion());
		jsonDic.Add("I_ChannelType", 1);
		jsonDic.Add("I_TID", trackingID);
		// Milliseconds follow a colon, not a dot, so the time part reads like 14:03:27:512.
		string now = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
		jsonDic.Add("I_Now", now);
		
		NMLogDataQueueManager.Instance.AddGameLogData(jsonDic);
	}

	public void SendPlatformLog(int logID, int detailID, Dictionary<string, object> logDataDic)
	{
		if(logDataDic == null)
		{
			logDataDic = new Dictionary<string, object>();
		}
		
		Dictionary<string, object> inputParams = new Dictionary<string, object>(logDataDic);
		Dictionary<string, object> jsonDic = new Dictionary<string, object>();
		jsonDic.Add("I_LogId", logID);
		jsonDic.Add("I_LogDetailId", detailID);
		// Platform logs use a fixed PCSeq of 0 and a fixed game code instead of the configured
		// one.
		jsonDic.Add("I_PCSeq", 0);
		jsonDic.Add("I_GameCode", "dravelio");
		jsonDic.Add("I_LogDes", inputParams);
		
		jsonDic.Add("I_PID", NMSession.GetInstance().GetPlayerID());
		jsonDic.Add("I_CountryCD", NMSession.GetInstance().GetCountryCode());
		jsonDic.Add("I_GameVersion", string.Empty);
		jsonDic.Add("I_LanguageCD", NMConfiguration.GetLanguage());
		jsonDic.Add("I_OS", 2);
		jsonDic.Add("I_DeviceOSVersion",string.Empty);
		jsonDic.Add("I_DeviceModel", string.Empty);
		string timeZone = System.DateTime.Now.ToString("zzz");
		jsonDic.Add("I_TimeZone", timeZone);
		jsonDic.Add("I_SDKVersion", NMConfiguration.GetSDKVersion());
		jsonDic.Add("I_ChannelType", 1);
		jsonDic.Add("I_TID", trackingID);
		string now = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
		jsonDic.Add("I_Now", now);
		
		NMLogDataQueueManager.Instance.AddGameLogData(jsonDic);
	}
}
