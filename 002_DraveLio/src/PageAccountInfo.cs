/*
 * Drives the account-information page, which holds five sub-pages in m_subPages and shows one at a
 * time through OpenSubPage, then refreshes that sub-page's labels or calls its own OnShow. The
 * user-info view is rebuilt from App.Instance data and the experience tables by ResetUserInfo,
 * which also ends any channel link in progress by clearing
 * NMStatus.Instance.m_connectingChannelName and removing the input-block popup. Linking or
 * unlinking Facebook, Google Plus or Apple Game Center starts in TryConnectAndDisconnectChannel
 * and finishes in OnConnectToChannel or OnDisconnectToChannel. On a conflict, the option list
 * returned by the session is kept in NMStatus, and the OK and Cancel dialog handlers pick one
 * option from it; a create or load choice then restarts the app. The remaining members are button
 * handlers for server change, language, support, terms, coupons, community and Facebook invites.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;

public class PageAccountInfo : UIBasePage
{
    /// <summary>
    /// Each value is used as an index into m_subPages by OpenSubPage, ResetSetting and
    /// ResetPushNotification, so the order of that array must follow this order; for example,
    /// Setting reads m_subPages[2].
    /// </summary>
    public enum SubPageType
    {
        UserInfo = 0,
        GameInfo,
        Setting,
        PushNotification,
        Language,
    }

    /// <summary>
    /// Result codes compared with NMResult.Code in OnConnectToChannel to choose between the
    /// duplicate-account dialog, the lookup of the other player's account and the error dialog.
    /// </summary>
    private const int RESULT_CODE_PLAYER_DUPLICATION = 327683;
    private const int RESULT_CODE_PLAYER_CONNECTED_ANOTHER_PLAYER = 327682;
    private const int RESULT_CODE_ALREADY_IN_PROGRESS = 131073;
    private const int RESULT_CODE_GAMECENTER_GAME_BAN_FORCE_QUITTED = 65540;

    /// <summary>
    /// Sub-page to open on the next Start, so it is set before the page is created. Start puts it
    /// back to UserInfo after use, so a later open with no request falls back to the user-info
    /// view.
    /// </summary>
    public static SubPageType openSubPageParam;

    public UITexture m_userIcon;
    public UILabel m_nickName;
    public UILabel m_currentServer;
    public UILabel m_userLevel;
    public UISlider m_userExpBar;
    public UILabel m_currentUserExp;
    public UILabel m_currentMaxUserExp;
    public UILabel m_vipLevel;
    public UISlider m_vipExpBar;
    public UILabel m_currentVipExp;
    public UILabel m_currentMaxVipExp;
    public UILabel m_facebookStatus;
    public UILabel m_googlePlusStatus;
    public UILabel m_appleGameCenterStatus;
    public UIButton m_googlePlusBtn;
    public UIButton m_appleGameCenterBtn;
    public UIButton m_facebookBtn;
    public UIButton m_facebookInviteBtn;
    public UILabel m_accountID;
    public UILabel m_gameVersion;
    public UIButton m_guideBtn;
    /// <summary>
    /// Sub-page roots indexed by SubPageType. OpenSubPage calls SetActive on every entry, so every
    /// slot is expected to hold an object.
    /// </summary>
    public GameObject[] m_subPages;

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance is null whenever no account page is
    /// alive.
    /// </summary>
    private static PageAccountInfo m_this = null;
    public static PageAccountInfo Instance { get { return m_this; } }

    public void Awake()
    {
        m_this = this;
    }

    void OnDestroy()
    {
        m_this = null;
    }

    /// <summary>
    /// Defers opening the requested sub-page until the end of the first frame.
    /// </summary>
    IEnumerator Start()
    {
        yield return new WaitForEndOfFrame();

        OpenSubPage(openSubPageParam);
        // Consumes the one-shot request so the static value does not carry over to the next time
        // the page opens.
        openSubPageParam = SubPageType.UserInfo;
    }

    /// <summary>
    /// Besides the base hide, forwards OnHide to each sub-page that carries a PageSetting
    /// component; sub-pages without one are skipped.
    /// </summary>
    public override void OnHide()
    {
        base.OnHide();

        for (int i = 0, max = m_subPages.Length; i < max; ++i)
        {
            GameObject subPage = m_subPages[i];
            if (subPage != null)
            {
                UIBasePage page = subPage.GetComponent<PageSetting>();
                if (page != null)
                {
                    page.OnHide();
                }
            }
        }
    }

    /// <summary>
    /// On resume, after TryConnectAndDisconnectChannel opened the Game Center app, the wait flag is
    /// cleared and the Apple Game Center connect is started with OnConnectToChannel as the
    /// callback, so a sign-in done outside the game is picked up. A pause, or a resume with the
    /// flag unset, does nothing.
    /// </summary>
    void OnApplicationPause(bool pause)
    {
        if (!pause)
        {
            if (NMStatus.Instance.m_isWaitInAppleGameCenterSignIn)
            {
                NMStatus.Instance.m_isWaitInAppleGameCenterSignIn = false;
                NMSession.GetInstance().ConnectToChannel(NMChannel.AppleGameCenter, OnConnectToChannel);
            }
        }
    }

    /// <summary>
    /// Refreshes the user-info sub-page and also resets channel-link state. Every channel callback
    /// ends by calling it, so m_connectingChannelName is empty again afterwards and any later
    /// callback for the same attempt returns early.
    /// </summary>
    void ResetUserInfo()
    {
        // icon
        {
            // The icon key is the equipped hero's base ID plus its highest soul promotion, so
            // promoting the hero changes the key that is loaded.
            m_userIcon.mainTexture = Util.LoadHeroIcon(App.Instance.m_equippedHero.HeroBaseID + App.Instance.m_equippedHero.HighestSoulPromotion, false);
        }

        // nick name
        {
            // The tag is the first four characters of the UUID text, shown as nickname#tag;
            // Substring needs that text to be at least four characters long.
            string uuidStr = App.Instance.m_userData.m_uuid.ToString();
            uuidStr = uuidStr.Substring(0, 4);
            m_nickName.text = string.Format("{0}#{1}", App.Instance.m_userData.m_nickName, uuidStr);
        }

        // current server
        {
            WorldInfoManager.WorldInfo worldInfo = App.Instance.m_worldInfo;
            // Wraps the world name in the label's underline markup; with no world info the label
            // shows only the empty brackets.
            m_currentServer.text = string.Format("[u]({0})", (worldInfo != null ? worldInfo.name : string.Empty));
        }

        // user level
        {
            m_userLevel.text = App.Instance.m_userData.Level.ToString();

            float baseUserExp = 0;

            // Level 1 has no previous table row, so its base stays 0; for higher levels the base
            // is the requirement stored for the previous level.
            if (App.Instance.m_userData.Level > 1)
            {
                baseUserExp = DB.GetInt(DF.TABLE.DB_exp, DF.DB_exp.user_exp, App.Instance.m_userData.Level - 1);
            }

            float nextUserExp = DB.GetInt(DF.TABLE.DB_exp, DF.DB_exp.user_exp, App.Instance.m_userData.Level);

            // The bar shows progress within the current level. With table values of 100 for level
            // 2 and 250 for level 3, a level-3 user with Exp 160 shows 60 of 150 EXP and a bar
            // value of 0.4.
            float currentUserExp = App.Instance.m_userData.Exp - baseUserExp;
            float currentMaxUserExp = nextUserExp - baseUserExp;

            float userExpValue = currentUserExp / currentMaxUserExp;
            m_userExpBar.value = userExpValue;

            m_currentUserExp.text = Util.GetNumberCommaString((int)currentUserExp);
            m_currentMaxUserExp.text = Util.GetNumberCommaString((int)currentMaxUserExp) + " EXP";
        }

        // vip level
        {
            m_vipLevel.text = App.Instance.m_userData.m_vipData.VipLevel.ToString();

            // Caps the next VIP level at 16, so users at level 15 and at level 16 both read the
            // table row for 16.
            int nextVipLevel = (App.Instance.m_userData.m_vipData.VipLevel + 1 > 16 ? 16 : App.Instance.m_userData.m_vipData.VipLevel + 1);

            float maxVipExp = DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.exp, nextVipLevel);
            // The VIP bar divides total VIP exp by the next level's requirement rather than by
            // progress within the level; with 300 exp and a requirement of 1200 it shows 0.25.
            float baseVipExp = maxVipExp;
            float currentVipExp = App.Instance.m_userData.m_vipData.VipExp;
            
            m_currentVipExp.text = Util.GetNumberCommaString(App.Instance.m_userData.m_vipData.VipExp);
            m_currentMaxVipExp.text = Util.GetNumberCommaString((int)maxVipExp) + " EXP";

            float vipExpValue = currentVipExp / baseVipExp;
            m_vipExpBar.value = vipExpValue;
        }

        // channel
        {
            // clear channel connect state
            NMStatus.Instance.m_connectingChannelName = string.Empty;

            // destroy Account InputBlock
            PopupManager.Instance.DestroyInputBlockPopup(true);

            // On mobile, each channel's status text, sprite and button state follow whether the
            // session returns a channel ID. An empty ID means unlinked and the button is
            // clickable; any ID means linked and the button is disabled. The Facebook invite
            // button is shown only while Facebook is linked.
            if (Application.isMobilePlatform)
            {
                string channelID = NMSession.GetInstance().GetChannelID(NMChannel.Facebook);
                if (string.IsNullOrEmpty(channelID))
                {
                    m_facebookStatus.text = LocalizationManager.Instance.GetString("SYS_account_connect_09");
                    m_facebookBtn.normalSprite = "UnLink_facebook";
                    m_facebookBtn.isEnabled = true;

                    m_facebookInviteBtn.gameObject.SetActive(false);
                }
                else
                {
                    m_facebookStatus.text = LocalizationManager.Instance.GetString("SYS_account_connect_10");
                    m_facebookBtn.normalSprite = "Link_facebook";
                    m_facebookBtn.isEnabled = false;

                    m_facebookInviteBtn.gameObject.SetActive(true);
                }

                // Both optional buttons are hidden first and only the one for the running platform
                // is shown again, so Android never shows Game Center and iOS never shows Google
                // Plus.
                m_googlePlusBtn.gameObject.SetActive(false);
                m_appleGameCenterBtn.gameObject.SetActive(false);
                if (Application.platform == RuntimePlatform.Android)
                {
                    string googlePlusChannelID = NMSession.GetInstance().GetChannelID(NMChannel.GooglePlus);
                    if (string.IsNullOrEmpty(googlePlusChannelID))
                    {
                        m_googlePlusStatus.text = LocalizationManager.Instance.GetString("SYS_account_connect_09");
                        m_googlePlusBtn.normalSprite = "UnLink_googlePlus";
                        m_googlePlusBtn.isEnabled = true;
                    }
                    else
                    {
                        m_googlePlusStatus.text = LocalizationManager.Instance.GetString("SYS_account_connect_10");
                        m_googlePlusBtn.normalSprite = "Link_googlePlus";
                        m_googlePlusBtn.isEnabled = false;
                    }

                    m_googlePlusBtn.gameObject.SetActive(true);
                }
                else if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    string appleGameCenterChannelID = NMSession.GetInstance().GetChannelID(NMChannel.AppleGameCenter);
                    if (string.IsNullOrEmpty(appleGameCenterChannelID))
                    {
                        m_appleGameCenterStatus.text = LocalizationManager.Instance.GetString("SYS_account_connect_09");
                        m_appleGameCenterBtn.normalSprite = "UnLink_gamecenter";
                        m_appleGameCenterBtn.isEnabled = true;
                    }
                    else
                    {
                        m_appleGameCenterStatus.text = LocalizationManager.Instance.GetString("SYS_account_connect_10");
                        m_appleGameCenterBtn.normalSprite = "Link_gamecenter";
                        m_appleGameCenterBtn.enabled = false;
                    }

                    m_appleGameCenterBtn.gameObject.SetActive(true);
                }
            }
            else
            {
                // Off mobile there is no channel session, so every status label gets the same
                // login text and the Game Center button is hidden.
                m_facebookStatus.text = LocalizationManager.Instance.GetString("UI_login_01");
                m_googlePlusStatus.text = LocalizationManager.Instance.GetString("UI_login_01");
                m_appleGameCenterStatus.text = LocalizationManager.Instance.GetString("UI_login_01");

                m_appleGameCenterBtn.gameObject.SetActive(false);
            }

            // Lets the lobby refresh its own Game Center button now that the link state may have
            // changed; skipped when no lobby exists.
            if (Lobby.Instance != null)
            {
                Lobby.Instance.CheckGameCenterButtonState();
            }
        }
    }

    void ResetLanguage()
    {
    }

    /// <summary>
    /// The player ID comes from the session only on mobile; elsewhere the label text is set to
    /// null. The version label is filled on every platform.
    /// </summary>
    void ResetGameInfo()
    {
        // PlayerID
        if (Application.isMobilePlatform)
        {
            m_accountID.text = NMSession.GetInstance().GetPlayerID();
        }
        else
        {
            m_accountID.text = null;
        }

        // Game Version
        m_gameVersion.text = Version.CurrentVersion;
    }

    /// <summary>
    /// The settings content is drawn by the sub-page itself, so opening it only calls its OnShow; a
    /// missing object or component is skipped.
    /// </summary>
    void ResetSetting()
    {
        if (m_subPages[(int)SubPageType.Setting] != null)
        {
            UIBasePage page = m_subPages[(int)SubPageType.Setting].GetComponent<UIBasePage>();
            if (page != null)
            {
                page.OnShow();
            }
        }
    }

    /// <summary>
    /// Same as ResetSetting for the push-notification sub-page.
    /// </summary>
    void ResetPushNotification()
    {
        if (m_subPages[(int)SubPageType.PushNotification] != null)
        {
            UIBasePage page = m_subPages[(int)SubPageType.PushNotification].GetComponent<UIBasePage>();
            if (page != null)
            {
                page.OnShow();
            }
        }
    }

    public void OnClickOpenGameInfo()
    {
        OpenSubPage(SubPageType.GameInfo);
    }

    public void OnClickOpenLanguageChange()
    {
        OpenSubPage(SubPageType.Language);
    }

    public void OnClickOpenUserInfo()
    {
        OpenSubPage(SubPageType.UserInfo);
    }

    public void OnClickOpenSetting()
    {
        OpenSubPage(SubPageType.Setting);
    }

    public void OnClickOpenPushNotification()
    {
        OpenSubPage(SubPageType.PushNotification);
    }

    /// <summary>
    /// Hides every sub-page, shows the one at index (int)type and refreshes only that one, so
    /// switching tabs always reloads current data.
    /// </summary>
    void OpenSubPage(SubPageType type)
    {
        foreach (GameObject page in m_subPages)
        {
            page.SetActive(false);
        }

        m_subPages[(int)type].SetActive(true);


        switch (type)
        {
            case SubPageType.UserInfo:
                ResetUserInfo();
                break;

            case SubPageType.Language:
                ResetLanguage();
                break;

            case SubPageType.GameInfo:
                ResetGameInfo();
                break;

            case SubPageType.Setting:
                ResetSetting();
                break;

            case SubPageType.PushNotification:
                ResetPushNotification();
                break;
        }
    }

    /// <summary>
    /// Starts the platform game service only when the channel being linked is the platform's own,
    /// Google Plus on Android or Apple Game Center on iOS, and the session now has an ID for it;
    /// once it is initialized, achievement info is requested. It reads m_connectingChannelName, so
    /// it must run before ResetUserInfo clears that name.
    /// </summary>
    void ConnectGameCenter()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (NMStatus.Instance.m_connectingChannelName.Equals(NMChannel.GooglePlus.ToString())
                && !string.IsNullOrEmpty(NMSession.GetInstance().GetChannelID(NMChannel.GooglePlus)))
            {
                GameCenter.Instance.Initialize(delegate
                {
                    PacketManager.Instance.gameClient.RequestAchievementInfo();
                });
            }
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            if (NMStatus.Instance.m_connectingChannelName.Equals(NMChannel.AppleGameCenter.ToString())
                && !string.IsNullOrEmpty(NMSession.GetInstance().GetChannelID(NMChannel.AppleGameCenter)))
            {
                GameCenter.Instance.Initialize(delegate
                {
                    PacketManager.Instance.gameClient.RequestAchievementInfo();
                });
            }
        }
    }

    /// <summary>
    /// Channel buttons act only on mobile; the same handler links the channel when it is unlinked
    /// and unlinks it when it is linked.
    /// </summary>
    public void OnClickConnectFaceBook()
    {
        if (Application.isMobilePlatform)
        {
            TryConnectAndDisconnectChannel(NMChannel.Facebook);
        }
    }

    public void OnClickConnectGooglePlus()
    {
        if (Application.isMobilePlatform)
        {
            TryConnectAndDisconnectChannel(NMChannel.GooglePlus);
        }
    }

    public void OnClickConnectAppleGameCenter()
    {
        if (Application.isMobilePlatform)
        {
            TryConnectAndDisconnectChannel(NMChannel.AppleGameCenter);
        }
    }

    /// <summary>
    /// Checks the server connection first and does all work in the callback. An attempt starts only
    /// when no other channel attempt is recorded in m_connectingChannelName. It records the
    /// channel, blocks input, then connects when the session has no ID for the channel and
    /// disconnects when it has one. Apple Game Center sign-in is handed to the Game Center app
    /// instead, and OnApplicationPause continues it on resume. A failed connection check shows the
    /// reconnect dialog.
    /// </summary>
    void TryConnectAndDisconnectChannel(NMChannel channel)
    {
        System.Action<bool> ActionOnReconnectCompleted = delegate(bool isConnected)
        {
            if (isConnected)
            {
                if (string.IsNullOrEmpty(NMStatus.Instance.m_connectingChannelName))
                {
                    NMStatus.Instance.m_connectingChannelName = channel.ToString();

                    PopupManager.Instance.InstInputBlockPopup(false, true);

                    string channelID = NMSession.GetInstance().GetChannelID(channel);

                    if (string.IsNullOrEmpty(channelID))
                    {
                        if (channel == NMChannel.AppleGameCenter)
                        {
                            NMStatus.Instance.m_isWaitInAppleGameCenterSignIn = true;
                            Application.OpenURL("gamecenter:");
                        }
                        else
                        {
                            NMSession.GetInstance().ConnectToChannel(channel, OnConnectToChannel);
                        }
                    }
                    else
                    {
                        NMSession.GetInstance().DisconnectFromChannel(channel, OnDisconnectToChannel);
                    }
                }
            }
            else
            {
                Util.ShowOkDialog("SYS_game_reconnect_02", null, true, true, null, true);
            }
        };

        StartCoroutine(App.Instance.m_connectionChecker.ImmediateCheckConnection(ActionOnReconnectCompleted));
    }

    /// <summary>
    /// Ignores results that arrive when no attempt is recorded, for example after ResetUserInfo has
    /// already run. On success it confirms and starts the game service before the final
    /// ResetUserInfo clears the channel name.
    /// </summary>
    void OnConnectToChannel(NMResult result, List<NMChannelConnectOption> channelConnectOptionList)
    {
        if (string.IsNullOrEmpty(NMStatus.Instance.m_connectingChannelName))
        {
            return;
        }

        if (result.IsSuccess())
        {
            Debug.Log("ConnectToChannel succeeded");

            Util.ShowOkDialog("SYS_account_connect_08", null, true, true, null, true);
            ConnectGameCenter();
        }
        else
        {
            Debug.Log("ConnectToChannel failed");

            // The option list is stored for the dialog handlers, which choose create, load or
            // cancel from it after the user answers.
            NMStatus.Instance.m_channelConnectOptionList = channelConnectOptionList;
            // A duplicate account asks whether to link this channel to the current account: OK
            // selects the create option, Cancel the cancel option.
            if (result.Code == RESULT_CODE_PLAYER_DUPLICATION)
            {
                string message = LocalizationManager.Instance.GetString("SYS_account_connect_04");

                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append(message);
                stringBuilder.Append("\n");
                stringBuilder.Append("\n");
                stringBuilder.Append(string.Format(LocalizationManager.Instance.GetString("SYS_account_connect_07"), App.Instance.m_userData.m_nickName));

                Util.ShowOkCancelDialog(stringBuilder.ToString(),
                    new EventDelegate.Callback(OnClickNewChannelIDOK),
                    new EventDelegate.Callback(OnClickNewChannelIDCancel),
                    false
                    , true
                    , null
                    , null
                    , true);
            }
            else if (result.Code == RESULT_CODE_PLAYER_CONNECTED_ANOTHER_PLAYER)
            {
                NMChannelConnectOption loadChannelConnectOption = null;
                for (int i = 0, max = NMStatus.Instance.m_channelConnectOptionList.Count; i < max; ++i)
                {
                    loadChannelConnectOption = NMStatus.Instance.m_channelConnectOptionList[i];
                    if (loadChannelConnectOption.Type == NMChannelConnectOptionType.LoadChannelConnection)
                    {
                        break;
                    }
                }
                if (loadChannelConnectOption != null)
                {
                    Debug.Log("RequestChannelUserList");
                    Debug.Log("PlayerID = " + loadChannelConnectOption.PlayerID);
                    Debug.Log("ChannelID = " + loadChannelConnectOption.ChannelID);
                    PacketManager.Instance.gameClient.RequestChanneluserList(loadChannelConnectOption.PlayerID);
                }
            }
            else
            {
                Debug.Log("ResultCode = " + result.Code);

                // Other codes are only logged, except the Game Center ban code while the Apple
                // channel is being linked, which shows an error naming the channel.
                if (result.Code != RESULT_CODE_ALREADY_IN_PROGRESS
                    && NMStatus.Instance.m_connectingChannelName.Equals(NMChannel.AppleGameCenter.ToString())
                    && result.Code == RESULT_CODE_GAMECENTER_GAME_BAN_FORCE_QUITTED)
                {
                    Util.ShowOkDialog(string.Format(LocalizationManager.Instance.GetString("SYS_account_connect_14"), Util.GetConnectionChannelName(NMStatus.Instance.m_connectingChannelName)), null, true, true, null, true);
                }
            }
        }

        // Runs on both success and failure, which ends the attempt and removes the input block
        // even while a decision dialog is still open.
        ResetUserInfo();
    }

    /// <summary>
    /// Builds the confirmation for loading an existing account that is linked to the channel.
    /// isFindUser picks the message that shows that account's level, computed from userExp, and its
    /// nickname, or the message without them. OK selects the load option and Cancel the cancel
    /// option.
    /// </summary>
    public void LoadChannelAccount(bool isFindUser, string NickName, int userExp)
    {
        NMChannelConnectOption loadChannelConnectOption = null;
        for (int i = 0, max = NMStatus.Instance.m_channelConnectOptionList.Count; i < max; ++i)
        {
            loadChannelConnectOption = NMStatus.Instance.m_channelConnectOptionList[i];
            if (loadChannelConnectOption.Type == NMChannelConnectOptionType.LoadChannelConnection)
            {
                break;
            }
        }

        if (loadChannelConnectOption != null)
        {
            // True when at least one linked channel differs from the load option's channel, for
            // example Facebook and Google Plus linked while loading Google Plus; with only the
            // loaded channel linked it stays false.
            bool isExistUniqueChannel = false;
        
            List<NMChannel> linkedChannels = NMStatus.GetLinkedChannels();
            for (int i = 0, max = linkedChannels.Count; i < max; ++i)
            {
                NMChannel channel = linkedChannels[i];
                if (channel != loadChannelConnectOption.Channel)
                {
                    isExistUniqueChannel = true;
                    break;
                }
            }

            string message = string.Empty;

            if (isFindUser)
            {
                message = string.Format(LocalizationManager.Instance.GetString("SYS_account_connect_05"), Util.GetConnectionChannelName(loadChannelConnectOption.Channel.ToString()), UserData.CalculateLevel(userExp), NickName);
            }
            else
            {
                message = string.Format(LocalizationManager.Instance.GetString("SYS_account_connect_16"), Util.GetConnectionChannelName(loadChannelConnectOption.Channel.ToString()));
            }

            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(message);
            stringBuilder.Append("\n");
            stringBuilder.Append("\n");
            // The second paragraph names the current nickname and changes wording depending on
            // whether another linked channel exists.
            stringBuilder.Append(string.Format(LocalizationManager.Instance.GetString(isExistUniqueChannel ? "SYS_account_connect_06" : "SYS_account_connect_07"), App.Instance.m_userData.m_nickName));

            Util.ShowOkCancelDialog(stringBuilder.ToString(),
                new EventDelegate.Callback(OnClickUsedChannelIDOK),
                new EventDelegate.Callback(OnClickUsedChannelIDCancel),
                false,
                true,
                LocalizationManager.Instance.GetString("SYS_account_connect_02"),
                null,
                true);
        }
        else
        {
            Debug.Log("Can't find load channel option");
        }
    }

    /// <summary>
    /// The outcome is only logged; the refresh shows the real link state either way. Results with
    /// no attempt recorded are ignored.
    /// </summary>
    void OnDisconnectToChannel(NMResult result)
    {
        if (string.IsNullOrEmpty(NMStatus.Instance.m_connectingChannelName))
        {
            return;
        }

        if (result.IsSuccess())
        {
            Debug.Log("DisconnectToChannel succeeded");
        }
        else
        {
            Debug.Log("DisconnectToChannel failed");
        }

        ResetUserInfo();
    }

    /// <summary>
    /// Chooses the first create option from the list stored by OnConnectToChannel; nothing happens
    /// when the list is null or has no such entry.
    /// </summary>
    void OnClickNewChannelIDOK()
    {
        if (NMStatus.Instance.m_channelConnectOptionList != null)
        {
            for (int i = 0, max = NMStatus.Instance.m_channelConnectOptionList.Count; i < max; ++i)
            {
                NMChannelConnectOption channelConnectOption = NMStatus.Instance.m_channelConnectOptionList[i];
                if (channelConnectOption.Type == NMChannelConnectOptionType.CreateChannelConnection)
                {
                    NMSession.GetInstance().SelectChannelConnectOption(channelConnectOption, OnSelectChannelConnectOption_NewChannelConnection);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Chooses the first cancel option; when none exists nothing is sent and the page is not
    /// refreshed here.
    /// </summary>
    void OnClickNewChannelIDCancel()
    {
        if (NMStatus.Instance.m_channelConnectOptionList != null)
        {
            if (NMStatus.Instance.m_channelConnectOptionList.Count > 0)
            {
                foreach (NMChannelConnectOption channelConnectOption in NMStatus.Instance.m_channelConnectOptionList)
                {
                    if (channelConnectOption.Type == NMChannelConnectOptionType.Cancel)
                    {
                        NMSession.GetInstance().SelectChannelConnectOption(channelConnectOption, OnSelectChannelConnectOption_CancelChannelConnection);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Chooses the first load option from the stored list and lets its callback restart the app.
    /// </summary>
    void OnClickUsedChannelIDOK()
    {
        if (NMStatus.Instance.m_channelConnectOptionList != null)
        {
            for (int i = 0, max = NMStatus.Instance.m_channelConnectOptionList.Count; i < max; ++i)
            {
                NMChannelConnectOption loadChannelConnectOption = NMStatus.Instance.m_channelConnectOptionList[i];
                if (loadChannelConnectOption.Type == NMChannelConnectOptionType.LoadChannelConnection)
                {
                    NMSession.GetInstance().SelectChannelConnectOption(loadChannelConnectOption, OnSelectChannelConnectOption_LoadChannelConnection);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Like the new-link cancel, but when no cancel option is found it refreshes the page itself,
    /// since no callback will run.
    /// </summary>
    void OnClickUsedChannelIDCancel()
    {
        if (NMStatus.Instance.m_channelConnectOptionList != null)
        {
            if (NMStatus.Instance.m_channelConnectOptionList.Count > 0)
            {
                foreach (NMChannelConnectOption channelConnectOption in NMStatus.Instance.m_channelConnectOptionList)
                {
                    if (channelConnectOption.Type == NMChannelConnectOptionType.Cancel)
                    {
                        NMSession.GetInstance().SelectChannelConnectOption(channelConnectOption, OnSelectChannelConnectOption_CancelChannelConnection);
                        return;
                    }
                }
            }
        }

        ResetUserInfo();
    }

    /// <summary>
    /// Whatever the result, the saved world choice is set to -1 and saved before the app restarts.
    /// </summary>
    void OnSelectChannelConnectOption_NewChannelConnection(NMResult result)
    {
        if (result.IsSuccess())
        {
            Debug.Log("NewChannelConnection succeeded");

            Util.ShowOkDialog("SYS_account_connect_08", null, true, true, null, true);
        }
        else
        {
            Debug.Log("NewChannelConnection failed");
        }

        PrivateDBManager.Instance.m_account.m_lastSelectedWorldNumber = -1;
        PrivateDBManager.Instance.m_account.Save();
        App.Instance.ResetStart();
    }

    /// <summary>
    /// Same restart sequence as the new-link case, without the confirmation dialog.
    /// </summary>
    void OnSelectChannelConnectOption_LoadChannelConnection(NMResult result)
    {
        if (result.IsSuccess())
        {
            Debug.Log("LoadChannelConnection succeeded");
        }
        else
        {
            Debug.Log("LoadChannelConnection failed");
        }

        PrivateDBManager.Instance.m_account.m_lastSelectedWorldNumber = -1;
        PrivateDBManager.Instance.m_account.Save();
        App.Instance.ResetStart();
    }

    /// <summary>
    /// On success the platform game service is offered again through ConnectGameCenter; the page is
    /// refreshed either way.
    /// </summary>
    void OnSelectChannelConnectOption_CancelChannelConnection(NMResult result)
    {
        if (result.IsSuccess())
        {
            Debug.Log("CancelChannelConnection succeeded");
            ConnectGameCenter();
        }
        else
        {
            Debug.Log("CancelChannelConnection failed");
        }

        ResetUserInfo();
    }

    /// <summary>
    /// Opens the Facebook invite with two localized texts, on mobile only.
    /// </summary>
    public void OnClickShowFacebookInviteFriends()
    {
        if (Application.isMobilePlatform)
        {
            NMFacebook.InviteFriends(LocalizationManager.Instance.GetString("SYS_facebook_invite_01"), LocalizationManager.Instance.GetString("SYS_facebook_invite_02"), OnFacebookInviteFriends);
        }
    }

    /// <summary>
    /// Logs the invite and shows the invite dialog only when the call succeeded and at least one
    /// friend ID came back; zero IDs is treated as failure.
    /// </summary>
    public void OnFacebookInviteFriends(NMResult result, List<string> facebookIDList)
    {
        if (result.IsSuccess() && facebookIDList.Count > 0)
        {
            // 로그 기록 처리
            bool isConnectionChannel = false;
            if (Application.isMobilePlatform)
            {
                isConnectionChannel = !string.IsNullOrEmpty(NMSession.GetInstance().GetChannelID(NMChannel.Facebook));
            }

            // Reports whether Facebook is linked as Y or N, with stage, team power, recent play
            // and cash-charge status read from the local account status.
            SoulkingLogAPI.FriendAct(  
                App.Instance.m_userData.m_worldID,
                App.Instance.m_userData.Level,
                App.Instance.m_userData.m_vipData.VipLevel,
                isConnectionChannel == true ? "Y" : "N",
                "I",
                string.Empty,
                string.Empty,
                0,
                PrivateDBManager.Instance.m_accountLocalStatus.m_topClearStoryStage,
                PrivateDBManager.Instance.m_accountLocalStatus.m_topClearExplorerStage,
                PrivateDBManager.Instance.m_accountLocalStatus.m_topClearInfiniteTowerStage,
                PrivateDBManager.Instance.m_accountLocalStatus.m_recentlyTeamPower,
                PrivateDBManager.Instance.m_accountLocalStatus.m_recentlyPlayMode,
                PrivateDBManager.Instance.m_accountLocalStatus.m_recentlyDifficulty.ToString(),
                PrivateDBManager.Instance.m_accountLocalStatus.m_recentlyStageIdx,
                PrivateDBManager.Instance.m_accountLocalStatus.m_recentlyStageResult,
                PrivateDBManager.Instance.m_accountLocalStatus.m_isCashCharge ? "Y" : "N");

            Debug.Log("FacebookInviteFriends succeeded");

            // 초대 메시지
            Util.ShowOkDialog("SYS_facebook_invite_03", null, true, true, null, true);
        }
        else
        {
            Debug.Log("FacebookInviteFriends failed");
        }
    }

    /// <summary>
    /// Hides the current screen and opens the hero screen, then switches it to the hero list when
    /// the component is found.
    /// </summary>
    public void OnClickIconChange()
    {
        sgs_PanelManager.HideLastScreen();
        sgs_PanelManager.ShowScreen("Hero", "all", true, true, false, false, false);
        PageHero heroPage = Util.GetPanelComponent<PageHero>("Hero");
        if (heroPage != null)
        {
            heroPage.OnClickHeroList();
        }
    }

    /// <summary>
    /// Does nothing when GetWorldInfoCountExceptSubmit reports at most one world. Choosing the
    /// current world is ignored; a different one asks for confirmation, then saves it and restarts
    /// the app.
    /// </summary>
    public void OnClickServerChange()
    {
        if (WorldInfoManager.Instance.GetWorldInfoCountExceptSubmit() <= 1)
        {
            return;
        }

        System.Action<int> onClickOk = delegate(int selectedWorldNumber)
        {
            if (PrivateDBManager.Instance.m_account.m_lastSelectedWorldNumber != selectedWorldNumber)
            {
                Util.ShowOkCancelDialog("SYS_server_choice_05", delegate
                {
                    PrivateDBManager.Instance.m_account.m_lastSelectedWorldNumber = selectedWorldNumber;
                    PrivateDBManager.Instance.m_account.Save();
                    App.Instance.ResetStart();
                }, null, true, true, null, null, true);
            }
        };

        PopupManager.Instance.InstSelectServerPopup(LocalizationManager.Instance.GetString("SYS_server_choice_01"), LocalizationManager.Instance.GetString("SYS_server_choice_02"), LocalizationManager.Instance.GetString("UI_common_confirm_01"), onClickOk);
    }

    /// <summary>
    /// Opens the support home view on mobile; its state changes are only logged.
    /// </summary>
    public void OnClickShowCustomerSupportView()
    {
        if (Application.isMobilePlatform)
        {
            NMUiView.ShowCustomerSupportView(NMCustomerSupportPage.Home, delegate(NMUiViewState viewState)
            {
                Debug.Log(string.Format("CustomerSupportView : {0}", viewState.ToString()));
            });
        }
    }

    /// <summary>
    /// The coupon view is offered only on Android; a REWARDED state triggers the coupon
    /// verification request.
    /// </summary>
    public void OnClickShowCouponView()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            NMUiView.ShowCouponView(OnShowCouponView);
        }
    }

    void OnShowCouponView(NMUiViewState state)
    {
        Debug.Log(string.Format("CouponView : {0}", state.ToString()));

        if (state == NMUiViewState.REWARDED)
        {
            Billing.Instance.RequestCouponVerify();
        }
    }

    /// <summary>
    /// Country code KR selects a different promotion view ID than all other countries; the view's
    /// state is only logged.
    /// </summary>
    public void OnClickShowAccessTerms()
    {
        if (Application.isMobilePlatform)
        {
            if (NMSession.GetInstance().GetCountryCode().Equals("KR"))
            {
                NMUiView.ShowPromotionView(5, delegate(NMUiViewState viewState)
                {
                    Debug.Log(string.Format("AccessTerms : {0}", viewState.ToString()));
                });
            }
            else
            {
                NMUiView.ShowPromotionView(4, delegate(NMUiViewState viewState)
                {
                    Debug.Log(string.Format("AccessTerms : {0}", viewState.ToString()));
                });
            }
        }
    }

    /// <summary>
    /// Same country split as the terms view, with its own pair of view IDs.
    /// </summary>
    public void OnClickPrivacyPolicy()
    {
        if (Application.isMobilePlatform)
        {
            if (NMSession.GetInstance().GetCountryCode().Equals("KR"))
            {
                NMUiView.ShowPromotionView(7, delegate(NMUiViewState viewState)
                {
                    Debug.Log(string.Format("AccessTerms : {0}", viewState.ToString()));
                });
            }
            else
            {
                NMUiView.ShowPromotionView(6, delegate(NMUiViewState viewState)
                {
                    Debug.Log(string.Format("AccessTerms : {0}", viewState.ToString()));
                });
            }
        }
    }

    /// <summary>
    /// Opens the community page in the browser, on mobile only.
    /// </summary>
    public void OnClickCommunity()
    {
        if (Application.isMobilePlatform)
        {
            Application.OpenURL("http://www.mobirum.com/Soulking_en");
        }
    }

    public void OnClickGameGuide()
    {
        Util.OpenGameGuide();
    }

    #region ChangeLanguage

    /// <summary>
    /// Acts only when the language actually changes; after switching, the event and expansion event
    /// lists are requested again with the new language value.
    /// </summary>
    public void OnClickLanguageKorean()
    {
        if (LocalizationManager.Instance.Language != SystemLanguage.Korean)
        {
            LocalizationManager.Instance.SetLanguage(SystemLanguage.Korean);

            PacketManager.Instance.gameClient.RequestEventList(1, (int)LocalizationManager.Instance.Language);    // event notice
            PacketManager.Instance.gameClient.RequestExpansionEventList(1, (int)LocalizationManager.Instance.Language);    // expansion event notice
        }
    }

    /// <summary>
    /// Same as the Korean handler, for English.
    /// </summary>
    public void OnClickLanguageEnglish()
    {
        if (LocalizationManager.Instance.Language != SystemLanguage.English)
        {
            LocalizationManager.Instance.SetLanguage(SystemLanguage.English);

            PacketManager.Instance.gameClient.RequestEventList(1, (int)LocalizationManager.Instance.Language);    // event notice
            PacketManager.Instance.gameClient.RequestExpansionEventList(1, (int)LocalizationManager.Instance.Language);    // expansion event notice
        }
    }

    #endregion
}
