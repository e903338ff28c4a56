/*
 * Schedules local reminder notifications when the app is paused or quit, cancels them when it
 * comes back, and reads or writes the player's push-consent flags on a push server.
 * ProcessLocalPush works out up to four delays: stamina refresh, shop refresh, full stamina and
 * free premium coupon. It registers each one through NMPush and stores the returned IDs in
 * PrivateDBManager's device status, so ClearLocalPush can cancel them later, including after a
 * restart, because Start clears too. The processedLocalPushs list is shared by the two and stops a
 * type from being registered twice until ClearLocalPush empties it. The two coroutines use WWW to
 * fetch or post the consent flags and copy them into the saved game settings.
 */
#define ENABLE_DEBUG_LOG

using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using MiniJSON;

public class PushNotificationManager : MonoBehaviour
{
    /// <summary>
    /// Kinds of local reminder. Each is registered at most once between calls to ClearLocalPush,
    /// tracked through processedLocalPushs.
    /// </summary>
    enum LocalPushType { StaminaRefresh, ShopRefresh, StaminaFull, GamblePremiumCoupon }

    /// <summary>
    /// Set in Awake only when no other instance exists; Instance returns null before that.
    /// </summary>
    static PushNotificationManager m_this;

    readonly string m_pushUrl_Dev = "http://dev-push.example/v1/push/allow"; // 개발서버
    readonly string m_pushUrl_Real = "http://push.example/v1/push/allow"; // 리얼서버

    /// <summary>
    /// Query-string template filled with the game code, the push registration ID and the player ID,
    /// in that order, and appended to the server address for the GET request in
    /// GetPushNotificationStatus.
    /// </summary>
    readonly string m_pushGetArgForm = "?serviceCode={0}&registrationId={1}&userKey={2}";

    /// <summary>
    /// Types already registered since the last ClearLocalPush. Both OnApplicationPause(true) and
    /// OnApplicationQuit call ProcessLocalPush, so without this list a pause followed by a quit
    /// would register each reminder twice.
    /// </summary>
    List<LocalPushType> processedLocalPushs = new List<LocalPushType>();

    public static PushNotificationManager Instance
    {
        get { return m_this; }
    }

    void Awake()
    {
        // Singleton guard
        if (Util.CheckForOtherInstances<PushNotificationManager>(this))
        {
            // A second instance returns here without taking over m_this.
            return;
        }

        m_this = this;
    }

    void Start()
    {
        // Cancels whatever reminders an earlier session left registered, using the IDs saved in
        // device status.
        ClearLocalPush();
    }

    void OnApplicationPause(bool paused)
    {
        // Leaving the app schedules reminders and coming back cancels all of them, so reminders
        // can only fire while the game is not in the foreground.
        if (paused == true)
        {
            // 인게임 벗어남
            ProcessLocalPush();
        }
        else 
        {
            // 인게임 들어옴
            ClearLocalPush();
        }
    }

    void OnApplicationQuit()
    {
        // A quit after a pause skips every type already in processedLocalPushs, so nothing is
        // registered twice.
        ProcessLocalPush();
    }

    /// <summary>
    /// Registers reminders in a fixed order: stamina refresh, shop refresh, stamina full, free
    /// coupon. Each block runs only outside the intro/prologue and login scenes and only if its
    /// type has not been processed yet, and the game-push setting gates all of them. At the end the
    /// device status is saved so the new IDs survive the app being killed.
    /// </summary>
    public void ProcessLocalPush()
    {
        // Off mobile or without a session nothing is scheduled, so the editor makes no
        // notification calls.
        if (Application.isMobilePlatform == false)
        {
            return;
        }

        NMSession session = NMSession.GetInstance();
        if (session == null)
        {
            return;
        }

        if (PrivateDBManager.Instance.m_gameSetting.m_isOnGamePushAlarm == false)
        {
            return;
        }

        //
        // 로컬푸쉬의 중복 방지를 위해 우선순위가 높은 것부터 적용시킨다 (processedLocalPushs 참조)
        //
        Dictionary<string, object> localPushData = new Dictionary<string, object>();

        // Reused by both refresh blocks and cleared before each, so stamina times never leak into
        // the shop calculation.
        List<System.TimeSpan> timeSpans = new List<System.TimeSpan>();

        // 스테미나 리프레시
        if (App.Instance.SCENE != SCENE_STATE.Intro_Prologue && App.Instance.SCENE != SCENE_STATE.Login
            && processedLocalPushs.Contains(LocalPushType.StaminaRefresh) == false)
        {
            timeSpans.Clear();

            if (PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaAlarm01)
            {
                // Each enabled stamina alarm adds a time of day whose hour comes from column 0 of
                // row 0, 1 or 2 of GameEvent.StaminaRewardHours. The list holds only the enabled
                // alarms, in slot order.
                timeSpans.Add(new System.TimeSpan(GameEvent.StaminaRewardHours[0, 0], 0, 0));
            }
            if (PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaAlarm02)
            {
                timeSpans.Add(new System.TimeSpan(GameEvent.StaminaRewardHours[1, 0], 0, 0));
            }
            if (PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaAlarm03)
            {
                timeSpans.Add(new System.TimeSpan(GameEvent.StaminaRewardHours[2, 0], 0, 0));
            }

            if (timeSpans.Count > 0)
            {
                // remainSeconds must start at 0, because CalcNextRefreshRemainTime treats a
                // positive value as its signal to stop.
                int remainSeconds = 0;
                int targetIndex = 0;

                // 다음 리프레시 타임까지의 시간 계산
                CalcNextRefreshRemainTime(timeSpans, ref remainSeconds, ref targetIndex);

                // Zero means no future time was found within four days, so nothing is registered
                // and the type stays unprocessed. targetIndex is a position in the enabled-times
                // list, and the message key ends in targetIndex + 1; for example, index 2 gives
                // the suffix 03.
                if (remainSeconds > 0)
                {
                    // 푸쉬 등록
                    int localPushId = NMPush.SetLocalNotification(remainSeconds, LocalizationManager.Instance.GetString("SYS_localpush_stamina_0" + (targetIndex + 1)), 1, 
                        "fenreto.mp3", localPushData);

                    // 푸쉬 id 리스트에 추가
                    PrivateDBManager.Instance.m_deviceLocalStatus.m_localPushIds.Add(localPushId);

                    Debug.Log(string.Format("[LocalPush] Stamina refresh :  remainTime = {0}", remainSeconds));
                    Debug.Log(string.Format("[LocalPush] localPushId = {0}", localPushId));

                    // 처리 완료
                    processedLocalPushs.Add(LocalPushType.StaminaRefresh);
                }
            }
        }

        // 상점 리프레시
        if (App.Instance.SCENE != SCENE_STATE.Intro_Prologue && App.Instance.SCENE != SCENE_STATE.Login
            && processedLocalPushs.Contains(LocalPushType.ShopRefresh) == false)
        {
            timeSpans.Clear();

            if (PrivateDBManager.Instance.m_gameSetting.m_isOnShopAlarm01)
            {
                // Shop alarms use fixed local times of 9:00, 15:00 and 21:00 rather than table
                // values.
                timeSpans.Add(new System.TimeSpan(9, 0, 0));
            }
            if (PrivateDBManager.Instance.m_gameSetting.m_isOnShopAlarm02)
            {
                timeSpans.Add(new System.TimeSpan(15, 0, 0));
            }
            if (PrivateDBManager.Instance.m_gameSetting.m_isOnShopAlarm03)
            {
                timeSpans.Add(new System.TimeSpan(21, 0, 0));
            }

            if (timeSpans.Count > 0)
            {
                int remainSeconds = 0;
                int targetIndex = 0;

                // 다음 리프레시 타임까지의 시간 계산
                CalcNextRefreshRemainTime(timeSpans, ref remainSeconds, ref targetIndex);

                if (remainSeconds > 0)
                {
                    // 푸쉬 등록
                    int localPushId = NMPush.SetLocalNotification(remainSeconds, LocalizationManager.Instance.GetString("SYS_localpush_shoprefresh_0" + (targetIndex + 1)), 1, 
                        "fenreto.mp3", localPushData);

                    // 푸쉬 id 리스트에 추가
                    PrivateDBManager.Instance.m_deviceLocalStatus.m_localPushIds.Add(localPushId);

                    Debug.Log(string.Format("[LocalPush] Shop refresh :  remainTime = {0}", remainSeconds));
                    Debug.Log(string.Format("[LocalPush] localPushId = {0}", localPushId));

                    // 처리 완료
                    processedLocalPushs.Add(LocalPushType.ShopRefresh);
                }
            }
        }

        // 스테미나 최대
        if (PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaMaxAlarm
            && App.Instance.SCENE != SCENE_STATE.Intro_Prologue && App.Instance.SCENE != SCENE_STATE.Login
            && processedLocalPushs.Contains(LocalPushType.StaminaFull) == false)
        {
            Debug.Log("[LocalPush] MaxStamina = " + App.Instance.m_userData.StaminaInfo.stamina_Limit);
            Debug.Log("[LocalPush] CurStamina = " + App.Instance.m_userData.Stamina);

            // Scheduled only while stamina is below its limit; at or above the limit there is
            // nothing to wait for.
            if (App.Instance.m_userData.StaminaInfo.stamina_Limit > App.Instance.m_userData.Stamina)
            {
                // Seconds left until the next single stamina point: the remaining time last
                // stored, minus the Time.time seconds that have passed since
                // m_staminaClientCurrentTime was recorded.
                float westTime = App.Instance.m_userData.StaminaleftTimeToNextStamina - (Time.time - App.Instance.m_userData.m_staminaClientCurrentTime);
                Debug.Log("[LocalPush] StaminaRemainTime = " + westTime);

                // Adds one regen period for each point still missing after the next one. Example:
                // limit 10, stamina 7 and westTime 120.6 give 120 + (10 - 8) * STAMINA_REGEN_SEC,
                // because the int cast truncates 120.6 to 120.
                int remainSeconds = (int)westTime + (App.Instance.m_userData.StaminaInfo.stamina_Limit - (App.Instance.m_userData.Stamina + 1)) * LobbyValues.STAMINA_REGEN_SEC;
                if (remainSeconds > 0)
                {
                    int localPushId = NMPush.SetLocalNotification(remainSeconds, LocalizationManager.Instance.GetString("SYS_push_stamina_01"), 1,
                        "fenreto.mp3", localPushData);
                    // 푸쉬 id 리스트에 추가
                    PrivateDBManager.Instance.m_deviceLocalStatus.m_localPushIds.Add(localPushId);

                    Debug.Log(string.Format("Push local push : Stemina full, remainTime = {0}", remainSeconds));
                    Debug.Log(string.Format("[LocalPush] localPushId = {0}", localPushId));

                    // 처리 완료
                    processedLocalPushs.Add(LocalPushType.StaminaFull);
                }
            }
        }

        // 무료 뽑기권
        if (PrivateDBManager.Instance.m_gameSetting.m_isOnSoulGambleFreePremiumCouponAlarm
            && App.Instance.SCENE != SCENE_STATE.Intro_Prologue && App.Instance.SCENE != SCENE_STATE.Login
            && processedLocalPushs.Contains(LocalPushType.GamblePremiumCoupon) == false 
            && App.Instance.m_userData.FreePremiumCountCouponCount > 0)
        {

            // Applies the same elapsed-time correction as the stamina timer to the coupon's stored
            // remaining time. This block runs only when the user holds at least one free premium
            // coupon.
            int remainSeconds = (int)(App.Instance.m_userData.m_freePremiunCouponServerRemainTime - (Time.time - App.Instance.m_userData.m_freePremiunCouponClientCurrentTime));

            if (remainSeconds > 0)
            {
                int localPushId = NMPush.SetLocalNotification(remainSeconds, LocalizationManager.Instance.GetString("UI_userinfo_alram_09"), 1,
                    "fenreto.mp3", localPushData);
                // 푸쉬 id 리스트에 추가
                PrivateDBManager.Instance.m_deviceLocalStatus.m_localPushIds.Add(localPushId);

                Debug.Log(string.Format("Push local push : SkillPoint full, remainTime = {0}", remainSeconds));
                Debug.Log(string.Format("[LocalPush] localPushId = {0}", localPushId));

                // 처리 완료
                processedLocalPushs.Add(LocalPushType.GamblePremiumCoupon);
            }
        }

        // Saves even when nothing new was registered in this call.
        PrivateDBManager.Instance.m_deviceLocalStatus.Save();
    }

    /// <summary>
    /// Cancels every saved notification ID, then empties and saves the list, then resets
    /// processedLocalPushs so the next ProcessLocalPush schedules every type again. Off mobile or
    /// without a session it returns early, leaving both the saved IDs and processedLocalPushs
    /// unchanged.
    /// </summary>
    public void ClearLocalPush()
    {
        if (Application.isMobilePlatform == false)
        {
            return;
        }

        NMSession session = NMSession.GetInstance();
        if (session == null)
        {
            return;
        }

        foreach (var localPushId in PrivateDBManager.Instance.m_deviceLocalStatus.m_localPushIds)
        {
            Debug.Log(string.Format("[LocalPush] localPushId = {0}", localPushId));
            NMPush.CancelLocalNotification(localPushId);
        }

        PrivateDBManager.Instance.m_deviceLocalStatus.m_localPushIds.Clear();
        PrivateDBManager.Instance.m_deviceLocalStatus.Save();

        // 로컬 푸쉬 처리 완료 쌓인것도 초기화
        processedLocalPushs.Clear();
    }

    /// <summary>
    /// 타임스팬들 중에서 다음 리프레시 시간까지의 리프레시타임 인덱스와 리프레시시간 (단위 : 초) 반환
    /// </summary>
    void CalcNextRefreshRemainTime(List<System.TimeSpan> timeSpans, ref int remainSeconds, ref int targetIndex)
    {
        // DateTime.Now and DateTime.Today are local time, so every refresh time is a local clock
        // time.
        DateTime curTime = DateTime.Now;

        // 리프레시 주기는 하루이므로 오늘 + 하루 +이틀 + 사흘까지만 체크
        for (int k = 0; k <= 3; ++k)
        {
            // index restarts at 0 each day, so targetIndex is a position within timeSpans rather
            // than a count across days. Trace with 9:00, 15:00 and 21:00 at 16:30: day 0 passes
            // 9:00 and 15:00 (index reaches 2), then 21:00 is 16200 s away, giving remainSeconds
            // 16200 and targetIndex 2. At 22:00, day 0 finds nothing and day 1's 9:00 gives 39600
            // s at index 0.
            int index = 0;
            foreach (var timeSpan in timeSpans)
            {
                // Midnight of day k plus the time of day, with k running from 0 to 3.
                DateTime refreshTime = DateTime.Today.Add(new System.TimeSpan(k * 24, 0, 0));
                refreshTime += timeSpan;

                TimeSpan tempSpan = refreshTime - curTime;

                // 아직 리프레시할 시간이 남았을 경우 추가
                if (tempSpan.TotalSeconds > 0) // TotalSeconds는 초단위라 60.2 면 0이 아니니까 상관없음
                {
                    remainSeconds = (int)tempSpan.TotalSeconds;
                    break;
                }
                index++;
            }

            // A positive remainSeconds stops the day loop. If no day succeeds, both outputs keep
            // the values passed in.
            if (remainSeconds > 0)
            {
                targetIndex = index;
                break;
            }
        }
    }

    /// <summary>
    ///  서버에서 푸쉬 수신 동의 값 가져옴
    /// </summary>
    public IEnumerator GetPushNotificationStatus(System.Action<bool> callback = null)
    {
        // Off mobile the coroutine ends before any request is sent, and the callback is not
        // called.
        bool isSuccess = true;
        if (Application.isMobilePlatform == false)
        {
            yield break;
        }

        // REST API 통신
        string url = NMConfiguration.GetZone().Equals("real") ? m_pushUrl_Real : m_pushUrl_Dev; // 개발용, 리얼 주소 가져오기
        // Builds the GET query from the game code, the push registration ID and the player ID. The
        // server address depends on whether NMConfiguration reports the real zone.
        url += string.Format(m_pushGetArgForm, NMConfiguration.GetGameCode(), NativeUtil.Instance.GetPushRegistrationID(), NMSession.GetInstance().GetPlayerID());

        Debug.Log("[PushNotificationManager] GetPushNotificationStatus");
        Debug.Log("url = " + url);

        WWW www = new WWW(url);
        // Yielding the WWW suspends the coroutine until the request finishes, so callers must run
        // this method through StartCoroutine.
        yield return www;
        if (www.error == null)
        {
            Debug.Log("result = " + www.text);

            // 성공시 status 확인
            Dictionary<string, object> parseResult = Json.Deserialize(www.text) as Dictionary<string, object>;
            // The response must be a JSON object whose success field is true. Anything else,
            // including text that is not JSON, counts as failure.
            if (parseResult != null && (bool)parseResult["success"])
            {
                // GM툴 푸쉬의 경우는 테스트를 위해 리스트로 넘어오는데 Agent 사 푸쉬는 딕셔너리로 넘어오는것 같음
                // 방식이 달라지면 처리방식이 달라지므로 두가지 경우 모두 처리
                Dictionary<string, object> resultData = parseResult["resultData"] as Dictionary<string, object>;
                if(resultData == null) 
                {
                    List<object> results = parseResult["resultData"] as List<object>;
                    if(results != null && results.Count > 0)
                        resultData = results[0] as Dictionary<string, object>;
                }
                if(resultData != null) 
                {
                    // The server's values overwrite the local settings and are saved at once, so
                    // the saved settings follow the server rather than the device.
                    bool isAllowNoticePush = (bool)resultData["allowNoticePush"] ;
                    bool isAllowGamePush = (bool)resultData["allowGamePush"];
                    bool isAllowNoticeNightPush = (bool)resultData["allowNightNoticePush"];

                    Debug.Log("allowNoticePush = " + isAllowNoticePush);
                    Debug.Log("allowGamePush = " + isAllowGamePush);
                    Debug.Log("allowNoticeNightPush = " + isAllowNoticeNightPush);

                    PrivateDBManager.Instance.m_gameSetting.m_isOnNoticePushAlarm = isAllowNoticePush;
                    PrivateDBManager.Instance.m_gameSetting.m_isOnGamePushAlarm = isAllowGamePush;
                    PrivateDBManager.Instance.m_gameSetting.m_isOnNightNoticePushAlarm = isAllowNoticeNightPush;
                    // 등록된 개별 푸시 유형 중 하나라도 true 이면 앱 푸시 수신동의를 true 로 변경
                    PrivateDBManager.Instance.m_gameSetting.m_isOnAppPushAlarm = isAllowNoticePush || isAllowGamePush || isAllowNoticeNightPush;
                    PrivateDBManager.Instance.m_gameSetting.Save();
                    isSuccess = true;
                }
                else
                {
                  Debug.Log("result data is null");
                  isSuccess = false;
                }
            }
            else
            {
                Debug.Log("parsing failed");
                isSuccess = false;
            }
        }
        else
        {
            Debug.Log("WWW error = " + www.error);
            isSuccess = false;
        }

        // The callback receives false on a network error, an unsuccessful or unparsable body, or
        // missing resultData, and true otherwise.
        if (callback != null)
        {
            callback(isSuccess);
        }

        // Releases the request only after the callback has run.
        www.Dispose();
        www = null;
    }

    /// <summary>
    /// 서버에 푸쉬 수신 동의 여부 등록
    /// </summary>
    public IEnumerator SetPushNotificationStatus(bool isAllowNoticePush, bool isAllowGamePush, bool isAllowNoticeNightPush, System.Action<bool> callback)
    {
        // As with the GET, off mobile the coroutine stops at once and the callback is never
        // called.
        bool isSuccess = true; 
        if (Application.isMobilePlatform == false)
        {
            yield break;
        }

        string url = NMConfiguration.GetZone().Equals("real") ? m_pushUrl_Real : m_pushUrl_Dev; // 개발용, 리얼 주소 가져오기

        // 해더 추가
        Dictionary<string, string> headers = new Dictionary<string, string>();
        // Because WWW is given a body, it sends a POST, and this header marks that body as JSON.
        headers.Add("Content-Type", "application/json");
        headers.Add("Cache-Control", "no-cache");

        // 파라미터 생성
        Dictionary<string, object> argDic = new Dictionary<string, object>();
        // Sends the same identifiers as the GET query, plus the three consent flags under the
        // field names that the GET response uses.
        argDic.Add("serviceCode", NMConfiguration.GetGameCode());
        argDic.Add("registrationId", NativeUtil.Instance.GetPushRegistrationID());
        argDic.Add("userKey", NMSession.GetInstance().GetPlayerID());
        argDic.Add("allowNoticePush", isAllowNoticePush);
        argDic.Add("allowGamePush", isAllowGamePush);
        argDic.Add("allowNightNoticePush", isAllowNoticeNightPush);

        // JSON 형식으로 변환
        string jsonString = Json.Serialize(argDic);

        Debug.Log("[PushNotificationManager] SetPushNotification");
        Debug.Log("url = " + url);
        Debug.Log("request = " + jsonString);

        // REST API 통신
        WWW www = new WWW(url, System.Text.Encoding.UTF8.GetBytes(jsonString), headers);
        yield return www;
        if (www.error == null)
        {
            Debug.Log("result = " + www.text);

            // 성공시 status 확인
            Dictionary<string, object> parseResult = Json.Deserialize(www.text) as Dictionary<string, object>;
            // Local settings change only after the server confirms success, so a failed request
            // leaves the saved flags as they were.
            if (parseResult != null && (bool)parseResult["success"])
            {
                PrivateDBManager.Instance.m_gameSetting.m_isOnNoticePushAlarm = isAllowNoticePush;
                PrivateDBManager.Instance.m_gameSetting.m_isOnGamePushAlarm = isAllowGamePush;
                PrivateDBManager.Instance.m_gameSetting.m_isOnNightNoticePushAlarm = isAllowNoticeNightPush;

                // 등록된 개별 푸시 유형 중 하나라도 true 이면 앱 푸시 수신동의를 true 로 변경
                PrivateDBManager.Instance.m_gameSetting.m_isOnAppPushAlarm = isAllowNoticePush || isAllowGamePush || isAllowNoticeNightPush;
                PrivateDBManager.Instance.m_gameSetting.Save();
                isSuccess = true;
            }
            else
            {
                Debug.Log("parsing failed");
                isSuccess = false;
            }
        }
        else
        {
            Debug.Log("WWW error = " + www.error);
            isSuccess = false;
        }

        // The callback receives true only when the server confirmed the change.
        if (callback != null)
        {
            callback(isSuccess);
        }

        www.Dispose();
        www = null;
    }
}
