/*
 * Holds the shared sign-in and channel-linking state used by the login flow, read and written
 * through the static Instance, which returns FPSingleton<NMStatus>.Instance; the private
 * constructor stops other code from calling new on it. GetLinkedChannels asks the session which
 * social channels already carry an ID.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class NMStatus
{
    public bool    m_isSignIn  = false;
    public bool    m_isWaitInAppleGameCenterSignIn                      = false;
    public List<NMChannelConnectOption> m_channelConnectOptionList   = null;

    public string m_draveLioDKZone     = "real";
    public bool   m_isEnableReviewView   = true;
    /// <summary>
    /// Non-empty only while a channel connection started by the login scene is pending; that
    /// connection's callback ignores any result when this is empty and clears it afterwards.
    /// </summary>
    public String m_connectingChannelName = string.Empty;

    private NMStatus() { }
    public static NMStatus Instance
    {
        get
        {
            return FPSingleton<NMStatus>.Instance;
        }
    }

    public static List<NMChannel> GetLinkedChannels()
    {
        List<NMChannel> listChannel = new List<NMChannel>();
        // A non-mobile platform, a null session, or a platform other than Android or iPhone gives
        // an empty list.
        if (Application.isMobilePlatform == true && NMSession.GetInstance() != null)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                if (string.IsNullOrEmpty(NMSession.GetInstance().GetChannelID(NMChannel.Facebook)) == false)
                {
                    listChannel.Add(NMChannel.Facebook);
                }
                if (string.IsNullOrEmpty(NMSession.GetInstance().GetChannelID(NMChannel.GooglePlus)) == false)
                {
                    listChannel.Add(NMChannel.GooglePlus);
                }
            }
            else if(Application.platform == RuntimePlatform.IPhonePlayer)
            {
                if (string.IsNullOrEmpty(NMSession.GetInstance().GetChannelID(NMChannel.Facebook)) == false)
                {
                    listChannel.Add(NMChannel.Facebook);
                }
                if (string.IsNullOrEmpty(NMSession.GetInstance().GetChannelID(NMChannel.AppleGameCenter)) == false)
                {
                    listChannel.Add(NMChannel.AppleGameCenter);
                }
            }
        }

        return listChannel;
    }
}
