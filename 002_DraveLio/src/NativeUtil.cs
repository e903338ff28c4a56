/*
 * Bridges Unity game code to static methods on an Android Java activity class, and routes the
 * string results back to C# callbacks. Awake keeps one surviving instance, exposes it through
 * Instance and binds the Java class; every method that calls into Java first checks that binding.
 * The report methods store the caller's callback in
 * NativeUtilCallbackContainter.callbackDictionary under a new id and pass that id to Java. The
 * matching On...Report method later looks the id up, invokes the callback and removes the entry.
 * The object also holds a push registration id, which stays empty until SetPushRegistrationID
 * supplies one.
 */
#define ENABLE_DEBUG_LOG

using UnityEngine;
using System;
using Object = UnityEngine.Object;

public class NativeUtil : MonoBehaviour
{
    /// <summary>
    /// Set only by the instance that gets past the duplicate check in Awake; it is null until such
    /// an Awake has run.
    /// </summary>
    static private NativeUtil m_this;
    static public NativeUtil Instance { get { return m_this; } }

    private AndroidJavaClass m_mainActivityClass = null;
    private String m_registrationID = String.Empty;

    private void Awake()
    {
        // When Util.CheckForOtherInstances reports true, this instance returns here without
        // becoming Instance or binding the Java class.
        if (Util.CheckForOtherInstances<NativeUtil>(this))
        {
            return;
        }
        // Keeps the singleton alive across scene loads so Instance stays valid after the first
        // scene.
        Object.DontDestroyOnLoad(this);
        m_this = this;

        if (m_mainActivityClass == null)
        {
            m_mainActivityClass = new AndroidJavaClass("com.fenreto.soulking.MainActivity");
        }
    }

    void Start()
    {

    }

    /// <summary>
    /// Does nothing off mobile or without an NMSession instance. On Android it passes the session's
    /// player id to the Java static method; on iPhone no call is made.
    /// </summary>
    public void SecurityRun()
    {
        if (Application.isMobilePlatform == false)
            return;

        if (NMSession.GetInstance() == null)
            return;

        if (Application.platform == RuntimePlatform.Android)
        {
            if (m_mainActivityClass != null)
            {
                m_mainActivityClass.CallStatic("Soulking_Native_SecurityRun", NMSession.GetInstance().GetPlayerID());
            }
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {

        }
    }

    public void AchievementReport(String achievementId, System.Action<bool, String> callback)
    {
        if (m_mainActivityClass != null)
        {
            int callbackId = NativeUtilCallbackContainter.GetCallbackId();
            // If the id is already in the dictionary, nothing is registered or sent, so this
            // callback is never invoked.
            if (NativeUtilCallbackContainter.callbackDictionary.ContainsKey(callbackId) == false)
            {
                NativeUtilCallbackContainter.callbackDictionary.Add(callbackId, callback);
                Debug.Log("[NativeUtil] Soulking_Native_AchievementReport : " + callbackId);
                m_mainActivityClass.CallStatic("Soulking_Native_AchievementReport", callbackId, achievementId);
            }
        }
    }

    /// <summary>
    /// Expects the result as id&amp;flag&amp;text. For example, "12&amp;True&amp;done" gives id 12,
    /// flag true and text "done"; the flag is compared ignoring case, so any other word means
    /// false. Segments after the third are ignored. A non-numeric id makes Convert.ToInt32 throw,
    /// and an id missing from the dictionary makes the indexer throw.
    /// </summary>
    public void OnAchievementReport(String result)
    {
        char[] delimiter = { '&' };
        string[] splitResult = result.Split(delimiter);

        if (splitResult.Length >= 3)
        {
            int callbackId = Convert.ToInt32(splitResult[0]);

            object callback = NativeUtilCallbackContainter.callbackDictionary[callbackId];
            if (callback != null && callback is System.Action<bool, String>)
            {
                ((System.Action<bool, String>)callback)(splitResult[1].Equals("true", StringComparison.OrdinalIgnoreCase) ? true : false, splitResult[2]);
                // The entry is removed only after the callback runs; a stored value of another
                // delegate type stays in the dictionary.
                NativeUtilCallbackContainter.callbackDictionary.Remove(callbackId);
            }
        }
        else
        {
            Debug.LogError("[NativeUtil] OnAchivementReport : invalid result");
        }
    }

    /// <summary>
    /// Uses the same registration pattern as AchievementReport, and passes the score to Java after
    /// the id and the leaderboard id.
    /// </summary>
    public void LeaderboardReport(String leaderboardId, int score, System.Action<bool, String> callback)
    {
        if (m_mainActivityClass != null)
        {
            int callbackId = NativeUtilCallbackContainter.GetCallbackId();
            if (NativeUtilCallbackContainter.callbackDictionary.ContainsKey(callbackId) == false)
            {
                NativeUtilCallbackContainter.callbackDictionary.Add(callbackId, callback);
                Debug.Log("[NativeUtil] Soulking_Native_LeaderboardReport : " + callbackId);
                m_mainActivityClass.CallStatic("Soulking_Native_LeaderboardReport", callbackId, leaderboardId, score);
            }
        }
    }

    /// <summary>
    /// Parses the same id&amp;flag&amp;text format as OnAchievementReport and consumes the entry
    /// the same way.
    /// </summary>
    public void OnLeaderboardReport(String result)
    {
        char[] delimiter = { '&' };
        string[] splitResult = result.Split(delimiter);

        if (splitResult.Length >= 3)
        {
            int callbackId = Convert.ToInt32(splitResult[0]);

            object callback = NativeUtilCallbackContainter.callbackDictionary[callbackId];
            if (callback != null && callback is System.Action<bool, String>)
            {
                ((System.Action<bool, String>)callback)(splitResult[1].Equals("true", StringComparison.OrdinalIgnoreCase) ? true : false, splitResult[2]);
                NativeUtilCallbackContainter.callbackDictionary.Remove(callbackId);
            }
        }
        else
        {
            Debug.LogError("[NativeUtil] OnLeaderboardReport : invalid result");
        }
    }

    public void ShowAchivementUI()
    {
        if (m_mainActivityClass != null)
        {
            m_mainActivityClass.CallStatic("Soulking_Native_ShowAchievementUI");
        }
    }

    public void ShowLeaderboardUI()
    {
        if (m_mainActivityClass != null)
        {
            m_mainActivityClass.CallStatic("Soulking_Native_ShowLeaderboardUI");
        }
    }

    public void SetPushRegistrationID(String registrationID)
    {
        m_registrationID = registrationID;
        Debug.Log("[NativeUtil] SetPushRegistrationID : " + registrationID);
    }

    /// <summary>
    /// Returns String.Empty until SetPushRegistrationID has run.
    /// </summary>
    public String GetPushRegistrationID()
    {
        return m_registrationID;
    }
}
