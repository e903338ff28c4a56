/*
 * Collects game log entries in memory and sends each batch to the logUrl from the GMC2 settings
 * table. AddGameLogData appends one entry and decides whether to flush, based on time since the
 * last send or on the configured maximum count. A flush swaps in an empty list and wraps the old
 * one in an envelope, which is sent as a JSON form field. The network call runs as a coroutine on
 * the Unity controller, and its outcome only reaches the log, so a failed batch is not kept.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NMLogDataQueueManager {
    private static NMLogDataQueueManager instance;
    private List<object> gameLogDataList;
    /// <summary>
    /// Environment.TickCount at the last send. A value of 0 means nothing has been sent yet, which
    /// turns the time check off.
    /// </summary>
    private int lastSendDateMiliSec;

    private NMLogDataQueueManager() {
        gameLogDataList = new List<object>();
        lastSendDateMiliSec = 0;
    }
    
    public static NMLogDataQueueManager Instance {
        get {
            if (instance == null) {
                instance = new NMLogDataQueueManager();
            }
            return instance;
        }
    }

    public void AddGameLogData(Dictionary<string, object> gameLogData) {
        NMLog.Log("[NMLogDataQueueManager] AddGameLogData");
		if (gameLogData == null) {
			return;
		}
        
		gameLogDataList.Add(gameLogData);

		int maxGameLogDataCount = NMConfiguration.GetMaxGameLogDataCount();

		// Overflow guard: with a maximum of 50, a list that grows past 60 entries is discarded
		// without being sent.
		if (gameLogDataList.Count > (maxGameLogDataCount + 10)) {
			gameLogDataList = new List<object>();
			NMLog.Log("Game Log Data List Count : 0");
			return;
		}

        bool needToSendData = false;

        // Example: an interval of 5 minutes gives 300 seconds, so an entry added more than 300
        // seconds after the previous send flushes the list.
        if (lastSendDateMiliSec != 0) {
            int intervalSec = NMConfiguration.GetSendGameLogDataIntervalMin() * 60;
            int nowDateMiliSec = Environment.TickCount;
            int diffSec = (nowDateMiliSec - lastSendDateMiliSec) / 1000;

            if (diffSec > intervalSec) {
                needToSendData = true;
                NMLog.Log("Cause of sending : send interval time exceed.");
            }
        }

        if (!needToSendData) {
            // A maximum of 0 sends every entry on its own.
            if (maxGameLogDataCount == 0) {
                needToSendData = true;
                NMLog.Log("Cause of sending : max game log data count is 0.");
            }
            else if (gameLogDataList.Count >= maxGameLogDataCount) {
                needToSendData = true;
                NMLog.Log("Cause of sending : exceed max game log data count.");
            }
        }

        if (needToSendData) {
            // The list is swapped before sending, so entries added while the request is in flight
            // start a new batch.
            List<object> logDataList = gameLogDataList;
            gameLogDataList = new List<object>();

            SendGameLogDataList(logDataList);
        }
        else {
            NMLog.Log("Game Log Data List Count : " + gameLogDataList.Count);
        }
    }

    private void OnSendGameLog(bool result) {
        if (result) {
            NMLog.Log("Send game log list success.");
        }
        else {
            NMLog.Log("Send game log list failed.");
        }
    }

    private void SendGameLogDataList(List<object> logDataList) {
        Dictionary<string, object> gameLogData = new Dictionary<string, object>();

        gameLogData.Add("I_LogId", 0);					// 로그고유번호
        gameLogData.Add("I_LogDetailId", 0);	        // 상세로그고유번호
        gameLogData.Add("I_PID", NMSession.GetInstance().GetPlayerID());	// PlayerID
        gameLogData.Add("I_PCSeq", 0);					// 캐릭터시퀀스
        gameLogData.Add("I_ConnectIP", "0");	        // ConnectIP
        gameLogData.Add("I_GameCode", "dravelio");	    // 게임코드
        gameLogData.Add("I_RequestTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff"));// 요청일시
        // The whole batch goes into the envelope as one list under I_LogDes.
        gameLogData.Add("I_LogDes", logDataList);       // 기타로그정보 JSON 데이터

        // The timer restarts when a send is started, even if that send later fails or finds no
        // logUrl.
        lastSendDateMiliSec = Environment.TickCount;

        SendGameLog(gameLogData, OnSendGameLog);
    }

    private WWW SendGameLog(Dictionary<string, object> gameLogData, SendGameLogDelegate callback) {
        string gameLogUrl;
        // logUrl exists only after NMGMC2ServiceManager has loaded its table; without it the batch
        // is dropped and the callback gets false.
        NMGMC2ServiceManager.Instance.GetConstantDic().TryGetValue("logUrl", out gameLogUrl);

        if (gameLogUrl == null) {
            if (callback != null && callback is SendGameLogDelegate) {
                callback(false);
            }

            return null;
        }
        else {
            gameLogUrl = gameLogUrl.Replace("http://", "https://");
        }

        NMLog.Log("gameLogUrl : " + gameLogUrl);
        
        WWWForm wwwForm = new WWWForm();
        // The envelope is serialized to JSON with MiniJSON and sent as the single form field named
        // body.
        wwwForm.AddField("body", Facebook.MiniJSON.Json.Serialize(gameLogData));

        Dictionary<string,string> headers = new Dictionary<string, string>();
        headers["Content-Type"] = "application/x-www-form-urlencoded";
        WWW www = new WWW(gameLogUrl, wwwForm.data, headers);

        NMUnity.Instance.Controller.StartCoroutine(WaitForSendGameLog(www, callback));
        return www;
    }

    IEnumerator WaitForSendGameLog(WWW www, SendGameLogDelegate callback) {
        yield return www;
        
		NMLog.Log ("SendGameLog Callback : " + www.text + ", error : " + www.error);
		if (www.error == null) {
			NMLog.Log ("WaitForSendGameLog WWW.TEXT : " + www.text);
			// The response must be OK, with or without JSON quotes, to count as success.
			if (www.text.Equals("\"OK\"") || www.text.Equals("OK")) {
				if (callback != null && callback is SendGameLogDelegate) {
					callback(true);
				}
			} else {
				if (callback != null && callback is SendGameLogDelegate) {
					callback(false);
				}
			}
		} else {
			if (callback != null && callback is SendGameLogDelegate) {
				callback(false);
			}
		}
    }

    public delegate void SendGameLogDelegate(bool result);
}
