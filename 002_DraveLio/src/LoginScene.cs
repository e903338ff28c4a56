#define ENABLE_DEBUG_LOG

using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Linq;

public class LoginScene : MonoBehaviour
{
    // Members related myself
    public bool IsReserveUUIDByNickname { get; private set; } = false;
    private GameObject m_background = null; public UILabel m_lbl_notice;

    public UILabel m_lbl_version;
    public UIPopupList m_ppl_selected_server;
    public UIPopupList m_ppl_selected_uuid;
    public UIButton m_btn_reset;
    public UIButton m_btn_screen;
    public UIButton m_buttonDevNickLogin;
    public GameObject m_popupDevNickLogin;
    public UIInput m_inputDevNickLogin;
    private string m_cachedNicknameDevLogin;
    private bool m_isLoginProgress = false;

    private const int ResultRequireSelectToUsedChannelId = 327682;
    private const int ResultCancelUsedChannelId = 327683;

    // Public Interfaces
    public static LoginScene Instance { get { return m_inst; } }
    public void Notice(string text)
    {
        m_lbl_notice.text = text;
        m_lbl_notice.gameObject.SetActive(!string.IsNullOrEmpty(text));
    }
    private static LoginScene m_inst;

    private void Awake()
    {
        m_inst = this;

        m_background =  Util.InstPrefab("LoginBackground", "ui/prefabs/Login/");
        if(m_background != null)
        {
            Util.AttachToParent(m_background.transform, m_btn_screen.transform);
        }
        if (Application.isMobilePlatform == true)
        {
            m_btn_reset.gameObject.SetActive(false);
            m_ppl_selected_uuid.gameObject.SetActive(false);
            m_ppl_selected_server.gameObject.SetActive(false);
        }

        m_buttonDevNickLogin.gameObject.SetActive(false);
        m_popupDevNickLogin.SetActive(false);
        Notice(string.Empty);
    }

    private void OnDestroy()
    {
        m_inst = null;
    }

    IEnumerator Start()
    {
        Instance.m_btn_screen.isEnabled = false;
        m_lbl_version.text = "Version : " + Version.CurrentVersion;
        m_ppl_selected_uuid.Clear();
        m_ppl_selected_server.Clear();
        SoundManager.MuteMusic(!PrivateDBManager.Instance.m_gameSetting.m_isOnBGM);
        SoundManager.MuteSFX(!PrivateDBManager.Instance.m_gameSetting.m_isOnEffectSound);
        SoundManager.SetVolumeMusic(0.6f);
        SoundManager.SetVolumeSFX(1.0f);
        SoundManager.AddSoundConnection(SoundManager.CreateSoundConnection("Login", new AudioClip[] { Util.LoadAudioClip("Lobby_04", "Sounds/bgm") }));
        SoundManager.PlayConnection("Login");
        AssetManager.Instance.Unload("Sounds/bgm/", "Lobby_04");
        App.Instance.m_friendSystem.InitVisitFriendLobbyInfo();
        
        if (Application.isMobilePlatform == true)
        {
            if (NMStatus.Instance.m_isSignIn == true)
            {
                NativeUtil.Instance.SecurityRun();
                ThirdPartySDK.Instance.SetUser(NMSession.GetInstance().GetPlayerID());
            }
        }
        else
        {
            NMStatus.Instance.m_isSignIn = true;
            RefreshSelectAccountUI();
        }

        InitPrivateDB();
 
        // Push Notification
        if (Application.isMobilePlatform == true)
        {
            string deviceToken = NativeUtil.Instance.GetPushRegistrationID();
            if (string.IsNullOrEmpty(deviceToken) == false)
            {
                // 한국 유저가 아니고 Push 세팅이 디폴트 값일 때만 Push를 허용한다는 표시를 한다
                if ((!NMSession.GetInstance().GetCountryCode().Equals("KR")) &&
                PrivateDBManager.Instance.m_deviceLocalStatus.m_isSetDefaultPushNotification == false)
                {
                    System.Action<bool> callback = delegate (bool isSuccess) {
                        PrivateDBManager.Instance.m_deviceLocalStatus.m_isSetDefaultPushNotification = true;
                        PrivateDBManager.Instance.m_deviceLocalStatus.Save();
                    };

                    StartCoroutine(PushNotificationManager.Instance.SetPushNotificationStatus(
                        PrivateDBManager.Instance.m_gameSetting.m_isOnNoticePushAlarm,
                        PrivateDBManager.Instance.m_gameSetting.m_isOnGamePushAlarm,
                    true, callback));
                }
                else
                {
                    StartCoroutine(PushNotificationManager.Instance.GetPushNotificationStatus());
                }
            }
        }

        // 시스템 팝업 
        yield return new WaitForSeconds(1.0f);
        if (Application.isMobilePlatform == true)
        {
            NMUiView.ShowPromotionView(notice_type.NOTICE_VIEW_NOTICE,
                new NMUiView.ShowViewDelegate(OnShowPromotionView));
        }
        else
        {
            Instance.m_btn_screen.isEnabled = true;
            Notice(LocalizationManager.Instance.GetString("SYS_game_tap_01"));
        }
    }

    void OnShowPromotionView(NMUiViewState viewState)
    {
        Debug.Log(string.Format("[Login] OnShowPromotionView: {0}", viewState.ToString()));
        switch (viewState)
        {
            case NMUiViewState.CLOSED:
            case NMUiViewState.FAILED:
                {
                    StartOnline();
                }
                break;
        }
    }

    private void InitPrivateDB()
    {
        if (PrivateDBManager.Instance.CreateSaveFile() == true)
        {
            PopupManager.Instance.InstSimpleMessagePopup("SYS_game_savedata_01", true);
        }

        SetUI();

        // Only caredly offline test case
        if (string.IsNullOrEmpty(App.Instance.m_worldInfo.ip) == true &&
            string.IsNullOrEmpty(App.Instance.m_worldInfo.name) == true)
        {
            if (Version.IsConnectionSubmitServer == true)
            {
                App.Instance.m_worldInfo = WorldInfoManager.Instance[Version.QAServerIndex];
                PrivateDBManager.Instance.m_gameSetting.m_selected_server = WorldInfoManager.Instance[Version.QAServerIndex].name;
            }
            else if (Version.IsConnectionQAServer == true)
            {
                App.Instance.m_worldInfo = WorldInfoManager.Instance[Version.SubmitServerIndex];
                PrivateDBManager.Instance.m_gameSetting.m_selected_server = WorldInfoManager.Instance[Version.SubmitServerIndex].name;
            }
            else
            {
                App.Instance.m_worldInfo = WorldInfoManager.Instance[Version.NewLiveServerIndex];
                PrivateDBManager.Instance.m_gameSetting.m_selected_server = WorldInfoManager.Instance[Version.NewLiveServerIndex].name;
            }
        }

        // 저장해준다.
        PrivateDBManager.Instance.m_gameSetting.Save();
    }

    private void Exit()
    {
        Application.Quit();
    }

    private void StartOnline()
    {
        Debug.Log("[Login] StartOnline");
        if (App.Instance.m_userData.m_uuid == Guid.Empty && NMStatus.Instance.m_isSignIn == false) { return; }

        m_isLoginProgress = true;

        if (PacketManager.Instance == null)
        {
            Util.ShowOkDialog(LocalizationManager.Instance.GetString("SYS_connect_sever_02"), () => App.Instance.ReStart(), true, true);
            return;
        }

        if (PacketManager.Instance.IsConnected == false)
        {
            Notice(LocalizationManager.Instance.GetString("SYS_connect_sever_03"));

            if (TryConnectGameServer() == false)
            {
                m_isLoginProgress = false;
                Notice(LocalizationManager.Instance.GetString("SYS_connect_sever_02"));

                Util.ShowOkDialog(LocalizationManager.Instance.GetString("SYS_connect_sever_02"), () => App.Instance.ReStart(), true, true);
            }
        }
        else
        {
            if (Application.isMobilePlatform == true)
            {
                NMChannel channel = Application.platform == RuntimePlatform.Android ? NMChannel.GooglePlus : NMChannel.AppleGameCenter;
                if (string.IsNullOrEmpty(NMSession.GetInstance().GetChannelID(channel)) == false)
                {
                    GameCenter.Instance.Initialize();
                }
                var strPlayerID = NMSession.GetInstance().GetPlayerID();
                var strGameToken = NMSession.GetInstance().GetGameToken();
                PacketManager.Instance.gameClient.RequestFenretoAuth(strPlayerID, strGameToken);
            }
            else
            {
                if (PrivateDBManager.Instance.m_gameSetting.m_selected_uuid != string.Empty)
                {
                    PacketManager.Instance.gameClient.RequestLogin(new System.Guid(PrivateDBManager.Instance.m_gameSetting.m_selected_uuid));                    
                }
                else
                {
                    OnSelectPlayUnknown();
                }
            }
        }
        
        
    }

    private bool TryConnectGameServer()
    {
        // Fetch world info in the server select dropdown list box
        WorldInfoManager.WorldInfo worldInfo = null;
        if(m_ppl_selected_server != null && m_ppl_selected_server.gameObject.activeInHierarchy == true)
        {
           worldInfo  = (WorldInfoManager.WorldInfo)m_ppl_selected_server.data;
        }
        else
        {
            if(PrivateDBManager.Instance.m_account.m_lastSelectedWorldNumber == -1 )
            {
                PrivateDBManager.Instance.m_account.m_lastSelectedWorldNumber = WorldInfoManager.Instance.GetWorldInfoCount() > 0 ? WorldInfoManager.Instance[0].worldNumber : 1;
                PrivateDBManager.Instance.m_account.Save();
            }

            worldInfo = WorldInfoManager.Instance.GetWorldInfo(PrivateDBManager.Instance.m_account.m_lastSelectedWorldNumber);
        }
        // Query to server
        if (worldInfo != null)
        {
            App.Instance.m_worldInfo = worldInfo;
            if (PacketManager.Instance.ConnectToGameServer(worldInfo.ip, (ushort)worldInfo.port) == false)
            {
                Util.ShowOkDialog("SYS_game_connectfail_01");
            }
            else
            {
                m_ppl_selected_server.enabled = false;
                m_btn_screen.enabled = false;
                return true;
            }
        }

        return false;
    }

    public void RequestLogonServerLogin()
    {
        if(PrivateDBManager.Instance.m_gameSetting.m_selected_uuid != string.Empty)
        {
            PacketManager.Instance.gameClient.RequestLogin(new System.Guid(PrivateDBManager.Instance.m_gameSetting.m_selected_uuid));
            Notice(LocalizationManager.Instance.GetString("SYS_game_login_02"));
        }
        else
        {
            PacketManager.Instance.gameClient.RequestGenerateUser();
            Notice(LocalizationManager.Instance.GetString("SYS_create_user_01"));
        }
    }

    public void GameServerLoginOK()
    {
        Debug.Log("[Login] GameServerLoginOK");

        int langType = (int)LocalizationManager.Instance.Language;
        PacketManager.Instance.gameClient.RequestNoticeList(1, langType);
        PacketManager.Instance.gameClient.RequestEventList(1, langType);
        PacketManager.Instance.gameClient.RequestExpansionEventList(1, langType);
        m_isLoginProgress = false;

        if(PrivateDBManager.Instance.m_deviceLocalStatus.m_isFirstStart == true)
        {
            PrivateDBManager.Instance.m_deviceLocalStatus.m_isFirstStart = false;
            PrivateDBManager.Instance.m_deviceLocalStatus.Save();
        }

        if (Billing.Instance.IsActive == false)
            Billing.Instance.Connect();

        if (App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.NickNameComplete)
        {
            App.Instance.LoadLevel(SCENE_STATE.CutScene_Tutorial1);
        }
        else
        {
            App.Instance.LoadLevel(SCENE_STATE.Lobby);
        }
    }

    public void GameServerLoginCancel()
    {
        Debug.Log("[Login] GameServerLoginCancel");
        m_isLoginProgress = false;
    }

    public void OnFenretoAuthOK(AuthUserInfo user)
    {
        Debug.Log("[Login] OnFenretoAuthOK");
        if (0 == user.worldID)
        {
            PacketManager.Instance.gameClient.RequestGenerateUser();
            Notice(LocalizationManager.Instance.GetString("SYS_create_user_01"));
        }
        else
        {
            App.Instance.m_userData.m_worldID = user.worldID;
            App.Instance.m_userData.m_lastloginTime = Convert.ToDateTime(user.lastLoginTime);
            PacketManager.Instance.gameClient.RequestLogin(user.userUUID);
            Notice(LocalizationManager.Instance.GetString("SYS_game_login_02"));
        }

        m_isLoginProgress = false;
    }

    public void OnFenretoAuthCancel()
    {
        Debug.Log("[Login] OnFenretoAuthCancel");
        Notice(LocalizationManager.Instance.GetString("SYS_game_connectfail_01"));
        m_isLoginProgress = false;
    }

    private void SetUI()
    {
        // Populate world name in multiple server dropdown list control
        for (int i = 0; i < WorldInfoManager.Instance.GetWorldInfoCount(); ++i)
        {
            m_ppl_selected_server.AddItem(WorldInfoManager.Instance[i].name, WorldInfoManager.Instance[i]);
        }

        // 서버가 선택되지 않으면 최신 서버로 접속한다.
        if(PrivateDBManager.Instance.m_gameSetting.m_selected_server == string.Empty )
        {
            if(Version.IsConnectionSubmitServer == false)
            {
                if(m_ppl_selected_server != null)
                    m_ppl_selected_server.value = WorldInfoManager.Instance[Version.NewLiveServerIndex].name;

                PrivateDBManager.Instance.m_gameSetting.m_selected_server = WorldInfoManager.Instance[Version.NewLiveServerIndex].name;
            }
            else
            {
                if (m_ppl_selected_server != null)
                    m_ppl_selected_server.value = WorldInfoManager.Instance[Version.SubmitServerIndex].name;
                PrivateDBManager.Instance.m_gameSetting.m_selected_server = WorldInfoManager.Instance[Version.SubmitServerIndex].name;
            }
        } 
        else
        {
            if (m_ppl_selected_server != null)
            {
                if (Version.IsConnectionSubmitServer == true)
                {
                    if (m_ppl_selected_server != null)
                        m_ppl_selected_server.value = WorldInfoManager.Instance[Version.SubmitServerIndex].name;
                    PrivateDBManager.Instance.m_gameSetting.m_selected_server = WorldInfoManager.Instance[Version.SubmitServerIndex].name;
                }
                else if (Version.IsConnectionQAServer == true)
                {
                    if (m_ppl_selected_server != null)
                        m_ppl_selected_server.value = WorldInfoManager.Instance[Version.QAServerIndex].name;
                    PrivateDBManager.Instance.m_gameSetting.m_selected_server = WorldInfoManager.Instance[Version.QAServerIndex].name;
                }
                else
                {
                    m_ppl_selected_server.value = PrivateDBManager.Instance.m_gameSetting.m_selected_server;
                }
            }
        }

        App.Instance.m_worldInfo = (WorldInfoManager.WorldInfo)m_ppl_selected_server.data;

        // 구버전용 백업 캐릭터가 존재한다.
        if (PrivateDBManager.Instance.m_account.m_uuid_backup_old.ContainsKey(PrivateDBManager.Instance.m_gameSetting.m_selected_server))
        {
            string uuid = PrivateDBManager.Instance.m_account.m_uuid_backup_old[PrivateDBManager.Instance.m_gameSetting.m_selected_server];
            m_ppl_selected_uuid.AddItem("구버전 계정", uuid);
            PrivateDBManager.Instance.m_account.CreateUser(PrivateDBManager.Instance.m_gameSetting.m_selected_server, uuid);
        }

        OnUpdateNickButton();
    }

    private void RefreshSelectAccountUI()
    {
        m_ppl_selected_uuid.Clear();

        foreach (var account in PrivateDBManager.Instance.m_account.m_accounts)
        {
            if (account.Value.m_server == PrivateDBManager.Instance.m_gameSetting.m_selected_server)
            {
                if (account.Value.m_nick == "")
                    account.Value.m_nick = "닉네임없음";

                m_ppl_selected_uuid.AddItem(account.Value.m_nick, account.Key);
            }
            if (account.Key == PrivateDBManager.Instance.m_gameSetting.m_selected_uuid)
            {
                m_ppl_selected_uuid.value = account.Value.m_nick;
            }
        }

        // 선택된 UUID가 없다면 선택 가능한 UUID를 하나 골라준다.
        foreach (var account in PrivateDBManager.Instance.m_account.m_accounts)
        {
            if (m_ppl_selected_uuid.data == null)
            {
                m_ppl_selected_uuid.value = account.Value.m_nick;
            }
        }

        if (m_ppl_selected_uuid.items.Contains("신규유저생성") == false)
        {
            m_ppl_selected_uuid.AddItem("신규유저생성", "");
        }

        // 신규유저생성이 유일한 아이템이면 강제 선택한다.
        if (m_ppl_selected_uuid.items.Count == 1)
        {
            m_ppl_selected_uuid.value = "신규유저생성";
        }

        // 신규유저생성때문에 저 중복체크 시간부족으로 인해 이렇게 한다.
        if (m_ppl_selected_uuid.value == "신규유저생성" || m_ppl_selected_uuid.value == "")
        {
            foreach (string item in m_ppl_selected_uuid.items)
            {
                if (item != "신규유저생성")
                {
                    m_ppl_selected_uuid.value = item;
                    break;
                }
            }
        }

        OnClickUUID();
    }

    public void OnConnectGameServer()
    {
        if(PrivateDBManager.Instance.m_account.m_lastSelectedWorldNumber == -1)
        {
            PrivateDBManager.Instance.m_account.m_lastSelectedWorldNumber = App.Instance.m_worldInfo.worldNumber;
            PrivateDBManager.Instance.m_account.Save();
        }

        //최초 접속시 게스트 로그인. 계정 통합 절차를 위해 임의 로그인 계정을 통합계정연동채널로 연결한다.
        NMChannel channel = Application.platform == RuntimePlatform.Android ? NMChannel.GooglePlus : NMChannel.AppleGameCenter;
        if (Application.isMobilePlatform && PrivateDBManager.Instance.m_deviceLocalStatus.m_isFirstStart && string.IsNullOrEmpty(NMSession.GetInstance().GetChannelID(channel)))
        {
            TryConnectToChannel(channel);
        }
        else
        {
            StartOnline();
        }
    }

    private void TryConnectToChannel(NMChannel channel)
    {
        if (string.IsNullOrEmpty(NMStatus.Instance.m_connectingChannelName) &&
            string.IsNullOrEmpty(NMSession.GetInstance().GetChannelID(channel)))
        {
            Debug.Log("TryConnectToChannel");
            NMStatus.Instance.m_connectingChannelName = channel.ToString();
            NMSession.GetInstance().ConnectToChannel(channel, OnConnectToChannel);
        }
    }

    void OnConnectToChannel(NMResult result, List<NMChannelConnectOption> channelConnectOptionList)
    {
        if (string.IsNullOrEmpty(NMStatus.Instance.m_connectingChannelName))
            return;

        if (App.Instance.m_userData.m_uuid != Guid.Empty)
            return;

        Debug.Log("[LoginScene] OnConnectToChannel : " + (result.IsSuccess() ? "succeed" : "fail"));
        Debug.Log("Code = " + result.Code);

        if (result.IsSuccess() == true)
        {
            // Success
            StartOnline();
        }
        else
        {
            // Fail
            NMStatus.Instance.m_channelConnectOptionList = channelConnectOptionList;

            bool isFindChannelConnectionOption = false;
            if (result.Code == ResultCancelUsedChannelId)
            {
                // 사용자가 이미 연결된 채널 ID 사용을 명시적으로 취소
                // 호출 : NMGameMarble.GetChannelReconnectionInfo()

                OnClickUsedChannelIDCancel();
            }
            else if (result.Code == ResultRequireSelectToUsedChannelId)
            {
                // NMGameMarble 에서 이미 연결된 채널 ID 사용 선택 요청
                // 호출 : TimeoutExpired, NMGameMarble.GetChannelReconnectionInfo()

                NMChannelConnectOption loadChannelConnectionOption = null;
                for (int i = 0, n = NMStatus.Instance.m_channelConnectOptionList.Count; i < n; ++i)
                {
                    NMChannelConnectOption channelConnectOption = NMStatus.Instance.m_channelConnectOptionList[i];

                    if (channelConnectOption.Type == NMChannelConnectOptionType.LoadChannelConnection)
                    {
                        loadChannelConnectionOption = channelConnectOption;
                        break;
                    }
                }

                if (loadChannelConnectionOption != null)
                {
                    isFindChannelConnectionOption = true;
                    Debug.Log("RequestChannelUserList");
                    Debug.Log("PlayerID = " + loadChannelConnectionOption.PlayerID);
                    Debug.Log("ChannelID = " + loadChannelConnectionOption.ChannelID);
                    PacketManager.Instance.gameClient.RequestChanneluserList(loadChannelConnectionOption.PlayerID);
                }
            }

            if (isFindChannelConnectionOption == false)
            {
                StartOnline();
            }
        }

        NMStatus.Instance.m_connectingChannelName = string.Empty;
    }

    public void LoadChannelAccount(bool isFindUser,String NickName, int userExp)
    {
        NMChannelConnectOption loadChannelConnectionOption = null;
        for (int i = 0, n = NMStatus.Instance.m_channelConnectOptionList.Count; i < n; ++i)
        {
            NMChannelConnectOption channelConnectOption = NMStatus.Instance.m_channelConnectOptionList[i];

            if (channelConnectOption.Type == NMChannelConnectOptionType.LoadChannelConnection)
            {
                loadChannelConnectionOption = channelConnectOption;
                break;
            }
        }

        if(loadChannelConnectionOption != null)
        {
            if (isFindUser == true)
            {
                string msg = string.Format(LocalizationManager.Instance.GetString("SYS_account_connect_05")
                                                    , Util.GetConnectionChannelName(loadChannelConnectionOption.Channel.ToString())
                                                    , UserData.CalculateLevel(userExp), NickName);

                Util.ShowOkCancelDialog(msg, OnClickUsedChannelIDOK, OnClickUsedChannelIDCancel, true,true,LocalizationManager.Instance.GetString("SYS_account_connect_02"));
            }
            else
            {
                Debug.Log("Can't find user");
                OnClickUsedChannelIDOK();
            }
        }
        else
        {
            Debug.LogError("Can't find load channel option");
        }
    }

    private void OnClickUsedChannelIDOK()
    {
        if (NMStatus.Instance.m_channelConnectOptionList != null)
        {
            for (int i = 0, n = NMStatus.Instance.m_channelConnectOptionList.Count; i < n; ++i)
            {
                NMChannelConnectOption channelConnectOption = NMStatus.Instance.m_channelConnectOptionList[i];

                if (channelConnectOption.Type == NMChannelConnectOptionType.LoadChannelConnection)
                {
                    NMSession.GetInstance().SelectChannelConnectOption(channelConnectOption, OnSelectChannelConnectOption_LoadChannelConnection);
                    break;
                }
            }
        }
    }

    private void OnClickUsedChannelIDCancel()
    {
        if (NMStatus.Instance.m_channelConnectOptionList != null)
        {
            for (int i = 0, n = NMStatus.Instance.m_channelConnectOptionList.Count; i < n; ++i)
            {
                NMChannelConnectOption channelConnectOption = NMStatus.Instance.m_channelConnectOptionList[i];

                if (channelConnectOption.Type == NMChannelConnectOptionType.Cancel)
                {
                    NMSession.GetInstance().SelectChannelConnectOption(channelConnectOption, OnSelectChannelConnectOption_CancelChannelConnection);
                    return;
                }
            }
        }

        StartOnline();
    }

    private void OnSelectChannelConnectOption_LoadChannelConnection(NMResult result)
    {
        if (result.IsSuccess() == true)
        {
            // Success
            Debug.Log("LoadChannelConnection succeeded");
        }
        else
        {
            // Fail
            Debug.Log("LoadChannelConnection failed");
        }

        StartOnline();
    }

    private void OnSelectChannelConnectOption_CancelChannelConnection(NMResult result)
    {
        if (result.IsSuccess() == true)
        {
            // Success
            Debug.Log("CancelChannelConnection succeeded");
        }
        else
        {
            // Fail
            Debug.Log("CancelChannelConnection failed");
        }

        StartOnline();
    }

    public void OnSelectPlayUnknown()
    {
        RequestLogonServerLogin();
    }

    public void OnClickTryRemoveSaveData()
    {
        Util.ShowOkCancelDialog("SYS_delete_user_01", RemoveSaveData);
    }

    public void RemoveSaveData()
    {
        // 장치 정보를 초기화해준다.
        PrivateDBManager.Instance.ClearDeviceData();
        PrivateDBManager.Instance.ClearAccountData();
        PrivateDBManager.Instance.SaveAll();

        // 세이브 파일 지우는 과정이다.
        PrivateDBManager.Instance.RemoveSaveFile();
        PrivateDBManager.Instance.CreateSaveFile();
        Util.ShowOkDialog("SYS_game_end_02", Exit, true, true);
    }

    public void OnClickSelectServer()
    {
        if (m_ppl_selected_server != null)
            PrivateDBManager.Instance.m_gameSetting.m_selected_server = m_ppl_selected_server.value;

        App.Instance.m_worldInfo = (WorldInfoManager.WorldInfo)m_ppl_selected_server.data;
        RefreshSelectAccountUI();
        OnUpdateNickButton();
    }

    public void OnClickUUID()
    {
        if (m_ppl_selected_uuid.data != null)
        {
            PrivateDBManager.Instance.m_gameSetting.m_selected_uuid = m_ppl_selected_uuid.data.ToString();
            PrivateDBManager.Instance.m_gameSetting.Save();
        }
    }

    public void OnClickStartOnline()
    {
        if (Application.isMobilePlatform == true)
        {
            if (NMStatus.Instance.m_isSignIn == true) // already logged
            {
                StartOnline();
            }
            return;
        }

        StartOnline();
    }



    public void OnUpdateNickButton()
    {
#if UNITY_EDITOR
        if (PrivateDBManager.Instance.m_gameSetting.m_selected_nick.Length > 0 && PrivateDBManager.Instance.m_gameSetting.m_selected_uuid.Length > 0)
        {
            // Handle background colors for each case
            m_buttonDevNickLogin.gameObject.GetComponent<UISprite>().color = new Color(0.5f, 0.5f, 0f);
            m_buttonDevNickLogin.GetComponentInChildren<UILabel>().text = PrivateDBManager.Instance.m_gameSetting.m_selected_nick;
        }
        else
        {
            m_buttonDevNickLogin.gameObject.GetComponent<UISprite>().color = new Color(0.5f, 0.5f, 0.5f);
            m_buttonDevNickLogin.GetComponentInChildren<UILabel>().text = "DEV LOGIN";
        }
#endif
    }

    public void OnClickNicknameLoginBackground()
    {
#if UNITY_EDITOR
        m_popupDevNickLogin.SetActive(false);
        m_background.SetActive(true);
#endif
    }

    public void OnClickNickLoginButton()
    {
#if UNITY_EDITOR
        m_popupDevNickLogin.SetActive(true);
        m_background.SetActive(false);

        m_inputDevNickLogin.value = PrivateDBManager.Instance.m_gameSetting.m_selected_nick;
#endif
    }

    public void OnSubmitNickLogin()
    {
        m_cachedNicknameDevLogin = m_inputDevNickLogin.value;

        if (m_cachedNicknameDevLogin.Length > 0)
        {
            IsReserveUUIDByNickname = true;
            StartOnline();
        }

        m_popupDevNickLogin.SetActive(false);
        if (m_background != null)
        {
            m_background.SetActive(true);
        }
    }

    public void RequestUserUUIDByNickname()
    {
        IsReserveUUIDByNickname = false;
        PacketManager.Instance.gameClient.RequestUserUUIDByNickname(m_cachedNicknameDevLogin);
    }

    public void AckUUIDNickLoginOK(System.Guid uuid)
    {
        if(m_cachedNicknameDevLogin.Length > 0)
        {
            // 아이템이 없으면 추가해준다.
            bool isHasItem = false;
            foreach (string item in m_ppl_selected_uuid.items)
            {
                if (item.Equals(uuid.ToString()) == true)
                {
                    isHasItem = true;
                }
            }

            if (isHasItem == false)
                m_ppl_selected_uuid.AddItem(m_cachedNicknameDevLogin, uuid);

            m_ppl_selected_uuid.value = m_cachedNicknameDevLogin;
            PrivateDBManager.Instance.m_gameSetting.m_selected_nick = m_cachedNicknameDevLogin;
            PrivateDBManager.Instance.m_gameSetting.m_selected_uuid = uuid.ToString();
            PrivateDBManager.Instance.m_gameSetting.Save();
            PrivateDBManager.Instance.m_account.AddNick(PrivateDBManager.Instance.m_gameSetting.m_selected_server, uuid.ToString(), m_cachedNicknameDevLogin, "temp");
            PrivateDBManager.Instance.m_account.Save();
        }

        StartOnline();
    }

    public void AckUUIDNickLoginCancel()
    {
        m_btn_screen.enabled = true;
    }
}
