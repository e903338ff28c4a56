#define ENABLE_DEBUG_LOG

using UnityEngine;
using System.IO;
using System.Collections;
using System.Collections.Generic;

public class PatchScene : MonoBehaviour
{
    private const int PatchDecompressStateCount = 5;

    private const string CheckConnectURL = "http://patch-cdn.example/game/CheckConnect.txt";
    private const string whiteIpListURL  = "http://patch-cdn.example/game/whiteiplist.txt";

    private bool m_isBlockInput;
    private bool m_isRunningProcess;
    private int m_patchFaildTimes;

    private SHOWING_POPUP m_showingPopup;

    private Process m_curProcess;

    private EventDelegate m_onClickCenterBtnEvent;
    private EventDelegate m_onClickLeftBtnEvent;
    private EventDelegate m_onClickRightBtnEvent;

    private PatchSystem m_patchSystem;
    private ConnectionCheckWrapper m_cdnConnectionChecker;
    private AppControlFileParser m_appControlFileParser;

    public int m_patchFailedMaxTimes;
    public float m_decompressStateChangeRate;
    public string[] m_bundleNameToUsePatch;

    public GameObject m_background;

    public GameObject m_progressDownload;
    public GameObject m_progressDecompress;
    public UILabel m_lbl_patchState;

     // 설치 정보 다운로드할 때-
    public UILabel m_lbl_totalDownload;
    public UILabel m_lbl_eachDownload;

     // 압축 풀고, 다시 조립할 때-
    public UILabel m_lbl_decompress;

    public UISlider m_sld_totalDownload;
    public UISlider m_sld_eachDownload;

    public PatchSubScreen m_patchSubScreen;

    public GameObject m_goPopup;
    public UILabel m_lblPopupTitle;
    public UILabel m_lblPopupMessage;

    public UILabel m_lblPopupBtnCenter;
    public UILabel m_lblPopupBtnLeft;
    public UILabel m_lblPopupBtnRight;

    public UIButton m_btnPopupBtnCenter;
    public UIButton m_btnPopupBtnLeft;
    public UIButton m_btnPopupBtnRight;

    public GameObject m_goSplash;
    private UISpriteAnimation m_splashAnimation;

    public GameObject m_goSpinner;

    public PatchLocalization m_patchLocalization;

    private delegate void Process();

    void Awake()
    {
        m_isBlockInput = true;

        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        m_patchSystem = gameObject.GetComponent<PatchSystem>();
        m_cdnConnectionChecker = gameObject.GetComponent<ConnectionCheckWrapper>();
        if (m_cdnConnectionChecker != null)
        {
            m_cdnConnectionChecker.targetURL = CheckConnectURL;
        }
            
        m_appControlFileParser = new AppControlFileParser();

        m_lbl_patchState.text = string.Empty;

        m_splashAnimation = m_goSplash.GetComponentsInChildren<UISpriteAnimation>(true)[0];
        m_splashAnimation.Pause();
        m_goSplash.SetActive(true);
    }

    IEnumerator Start()
    {
        Application.targetFrameRate = Util.GetTargetFrameRate(false);

        yield return new WaitForSeconds(0.05f);
        SoundManager.PlaySFX("fenreto_bi_sound");
        m_splashAnimation.Play();

#if true // 오픈 로고 사운드
        SoundManager.MuteMusic(!PrivateDBManager.Instance.m_gameSetting.m_isOnBGM);
        SoundManager.MuteSFX(!PrivateDBManager.Instance.m_gameSetting.m_isOnEffectSound);

        SoundManager.SetVolumeMusic(0.6f);
        SoundManager.SetVolumeSFX(1.0f);

        SoundManager.AddSoundConnection(SoundManager.CreateSoundConnection("Patch", Util.LoadAudioClip("Lobby_04", "BuildIn", false)));
#endif

        if (!m_patchLocalization.HasPatchLocalization)
        {
            m_patchLocalization.InitalizationLocal();
        }

        yield return new WaitForSeconds(2.772f);

        m_goSplash.SetActive(false);

        yield return new WaitForSeconds(0.5f);

        m_isBlockInput = false;

        SoundManager.PlayConnection("Patch");

        StartProcess(ConfigurationCheckProcess);
    }

    void OnSignIn(NMResult result, List<NMChannelConnectOption> ChannelConnectOptionList)
    {
        if (result.IsSuccess())
        {
            Debug.Log("[PatchScene] NM SignIn succeed");
            SignInSucceed();
        }
        else
        {
            Debug.Log("[PatchScene] NM SignIn failed");

            if(result.Code == 327681)
            {
                NMStatus.Instance.m_channelConnectOptionList = ChannelConnectOptionList;
                for (int i =0,iend= NMStatus.Instance.m_channelConnectOptionList.Count;i<iend;++i)
                {
                    NMChannelConnectOption nMChannelConnectOption = NMStatus.Instance.m_channelConnectOptionList[i];
                    if((int)nMChannelConnectOption.Type == 0)
                    {
                        Debug.Log("[PatchScene] NM Channel connection cancel");
                        NMSession.GetInstance().SelectChannelConnectOption(nMChannelConnectOption, OnSelectChannelConnectOption);
                    }
                }
            }
            else
            {
                string message = string.Format(m_patchLocalization.GetString("NM_Signin_Failed"), result.Code);
                ShowPopup(m_patchLocalization.GetString("title_notice"), message, m_patchLocalization.GetString("pop_ok"), OnRebootAppProcess);
            }
        }
    }

    void OnChannelSignInCallBack(NMResult result, NMChannel channel)
    {
        Debug.Log("[PatchScene] NM OnChannelSignInCallBack");
    }

    void OnSelectChannelConnectOption(NMResult result)
    {
        this.SignInSucceed();
    }

    void SignInSucceed()
    {
        Debug.Log("[PatchScene] NM SignIn Succeed");

        m_lbl_patchState.text = string.Empty;
        NMStatus.Instance.m_isSignIn = true;

        bool isShowAccessTermsMessage = !PrivateDBManager.Instance.m_deviceLocalStatus.m_isAccessTermsAccepted;
        if (Application.isMobilePlatform)
        {
            isShowAccessTermsMessage = NMSession.GetInstance().GetCountryCode().Equals("KR") && isShowAccessTermsMessage;
        }
        if (isShowAccessTermsMessage)
        {
            System.Action onClickOK = () =>
            {
                PrivateDBManager.Instance.m_deviceLocalStatus.m_isAccessTermsAccepted = true;
                PrivateDBManager.Instance.m_deviceLocalStatus.Save();

                PopupManager.Instance.InstPatchSimpleMessagePopup(string.Format(m_patchLocalization.GetString("push_accept"), System.DateTime.Today.ToString("yyyy.MM.dd")), false);
                Invoke("CheckNeedSelectServer", 1.2f);
            };
            PopupManager.Instance.InstAccessTermsPopup(onClickOK);
        }
        else
        {
            CheckNeedSelectServer();
        }
    }

    void CheckNeedSelectServer()
    {
        bool isShowSelectServerPopup = false;
        if (WorldInfoManager.Instance.GetWorldInfoCountExceptSubmit() > 1)
        {
            if (PrivateDBManager.Instance.m_account.m_lastSelectedWorldNumber == -1)
                isShowSelectServerPopup = true;
            else isShowSelectServerPopup = WorldInfoManager.Instance.GetWorldInfo(PrivateDBManager.Instance.m_account.m_lastSelectedWorldNumber) == null;
        }
        else
        {
            PrivateDBManager.Instance.m_account.m_lastSelectedWorldNumber = WorldInfoManager.Instance[0].worldNumber;
            PrivateDBManager.Instance.m_account.Save();
        }

        if (isShowSelectServerPopup)
        {
            System.Action<int> onClickOK = (int selectedWorldNumber) =>
            {
                PrivateDBManager.Instance.m_account.m_lastSelectedWorldNumber = selectedWorldNumber;
                PrivateDBManager.Instance.m_account.Save();

                StartProcess(ProcessPatch);
            };
            PopupManager.Instance.InstSelectServerPopup(m_patchLocalization.GetString("server_choice_01"), m_patchLocalization.GetString("server_choice_02"), m_patchLocalization.GetString("pop_ok"), onClickOK);
        }
        else
        {
            StartProcess(ProcessPatch);
        }
    }

    private void ProcessPatch()
    {
        System.Action<bool, bool, long> onCheckPatchProcessCompleted = (bool isCompleted, bool isNeedPatch, long patchFilesSize) =>
        {
            if (!isCompleted)
            {
                ShowPopup(m_patchLocalization.GetString("title_notice"), m_patchLocalization.GetString("config_not_allow_version"), m_patchLocalization.GetString("pop_ok"), OnGoToMarket);
                return;
            }

            if (isNeedPatch)
            {
                m_patchSubScreen.DecideToShowTheScreen(patchFilesSize);

                ShowPopup(m_patchLocalization.GetString("title_notice"), m_patchLocalization.GetString("patch_need_download"), m_patchLocalization.GetString("pop_ok"), OnNoticeCarrierData);
                m_lbl_patchState.text = m_patchLocalization.GetString("patch_downloading");
                m_progressDownload.SetActive(true);
            }
            else
            {
                m_lbl_patchState.text = string.Empty;
                StartProcess(DecompressPatchProcess);
            }
        };

        m_lbl_patchState.text = m_patchLocalization.GetString("patch_checking");

        StartCoroutine(m_patchSystem.PreparePatch(Version.IsConnectionSubmitServer, Version.IsConnectionQAServer, m_bundleNameToUsePatch, onCheckPatchProcessCompleted));
    }

    void Update()
    {
        // 안드로이드 '뒤로가기' 입력처리
        if (Input.GetKeyUp(KeyCode.Escape) && !m_isBlockInput)
        {
            if (m_showingPopup == SHOWING_POPUP.DEFAULT)
            {
                HidePopup();

                if (m_onClickCenterBtnEvent != null && m_onClickCenterBtnEvent.isValid)
                    m_onClickCenterBtnEvent.Execute();
                else if (m_onClickRightBtnEvent != null && m_onClickRightBtnEvent.isValid)
                    m_onClickRightBtnEvent.Execute();
            }
            else if (m_showingPopup == SHOWING_POPUP.APPLICAION_ESCAPE)
            {
                HidePopup();

                if (m_onClickLeftBtnEvent != null && m_onClickLeftBtnEvent.isValid)
                    m_onClickLeftBtnEvent.Execute();
            }
            else
            {
                StopProcess();

                ShowPopup(m_patchLocalization.GetString("title_notice"), m_patchLocalization.GetString("escape_application"), m_patchLocalization.GetString("pop_no"), m_patchLocalization.GetString("pop_yes"), OnRestartProcess, OnEscapeAppProcess, SHOWING_POPUP.APPLICAION_ESCAPE);
            }
        }

        if (m_isRunningProcess)
        {
            if (m_patchSystem.NeedProgress)
            {
                if (m_progressDownload.activeSelf)
                {
                    m_sld_totalDownload.value = m_patchSystem.TotalDownloadProgressValue;
                    m_lbl_totalDownload.text = m_patchSystem.TotalDownloadProgressText;

                    m_sld_eachDownload.value = m_patchSystem.EachDownloadProgressValue;
                    m_lbl_eachDownload.text = m_patchSystem.EachDownloadProgressText;
                }
                if (m_progressDecompress.activeSelf)
                {
                    m_lbl_decompress.text = m_patchSystem.DecompressProgressText;
                }
            }
            if (m_patchSystem.HasPatchError)
            {
                Debug.Log("[PatchScene-Update] Has Patch Error.( " + m_patchSystem.PatchErrorCount + " ) ");

                PatchSystem.ERROR_CODE errorCode;
                string errorBundleName;

                while (m_patchSystem.HasPatchError && m_patchSystem.GetPatchError(out errorCode, out errorBundleName))
                {
                    if (((int)PatchSystem.ERROR_CODE.NET_INVALID <= (int)errorCode) && ((int)errorCode <= (int)PatchSystem.ERROR_CODE.NET_NOT_OPEN_FILE))
                    {
                        Debug.Log("[PatchScene-Update] Has Patch Error -> Not Reachable Network.");
                        CDNNetDisconnection();

                        break;
                    }
                    else if ((int)PatchSystem.ERROR_CODE.IO_INVALID <= (int)errorCode && (int)errorCode <= (int)PatchSystem.ERROR_CODE.IO_DISK_FULL)
                    {
                        Debug.Log("[PatchScene-Update] Has Patch Error -> Not enough on disk.");
                        StopProcess();

                        ShowPopup(m_patchLocalization.GetString("title_notice"), m_patchLocalization.GetString("not_enough_on_disk"), m_patchLocalization.GetString("pop_ok"), OnRebootAppProcess);
                        break;
                    }
                    else if (errorCode == PatchSystem.ERROR_CODE.DECOMPRESS_INVALID)
                    {
                        Debug.Log("[PatchScene-Update] Has Patch Error -> Decompress failed.");
                        StopProcess();

                        ShowPopup(m_patchLocalization.GetString("title_notice"), m_patchLocalization.GetString("not_enough_on_disk"), m_patchLocalization.GetString("pop_ok"), OnRebootAppProcess);
                        break;
                    }
                }

                m_patchSystem.ClearPatchErrors();
            }
        }
    }

    public void CDNNetConnection()
    {
        Debug.Log("[PatchScene-CDNNetConnection] CDN Network connection.");

        m_cdnConnectionChecker.StopCheckConnection();
        HideSpinner();

        if (m_showingPopup == SHOWING_POPUP.CDN_NETWORK_DISCONNECT)
        {
            HidePopup();
        }
        RestartProcess();
    }

    public void CDNNetDisconnection()
    {
        Debug.Log("[PatchScene-CDNNetDisconnection] CDN Network disconnection.");

        if (m_showingPopup != SHOWING_POPUP.NONE)
            return;

        HideSpinner();
        StopProcess();

        ShowPopup(m_patchLocalization.GetString("title_notice"), m_patchLocalization.GetString("cdn_network_disconnected"), m_patchLocalization.GetString("popup_cancel"), m_patchLocalization.GetString("popup_reconnect"), OnRebootAppProcess, OnRecheckConnect, SHOWING_POPUP.CDN_NETWORK_DISCONNECT);
    }

    #region Button Event
    public void OnClickCenterBtn()
    {
        HidePopup();

        if (m_onClickCenterBtnEvent != null && m_onClickCenterBtnEvent.isValid)
            m_onClickCenterBtnEvent.Execute();

        m_onClickCenterBtnEvent = null;
    }

    public void OnClickLeftBtn()
    {
        HidePopup();

        if (m_onClickLeftBtnEvent != null && m_onClickLeftBtnEvent.isValid)
            m_onClickLeftBtnEvent.Execute();

        m_onClickLeftBtnEvent = null;
    }

    public void OnClickRightBtn()
    {
        HidePopup();

        if (m_onClickRightBtnEvent != null && m_onClickRightBtnEvent.isValid)
            m_onClickRightBtnEvent.Execute();

        m_onClickRightBtnEvent = null;
    }
    #endregion

    #region Process

    #region Process Control
    void StartProcess(Process process)
    {
        if (process == null)
        {
            Debug.LogError("[PatchScene-StartProcess] Next process is null");
            return;
        }

        Debug.Log("[PatchScene-StartProcess] Start process : " + process.Method.ToString());
        m_curProcess = process;
        m_curProcess();

        m_isRunningProcess = true;
    }

    void StopProcess()
    {
        Debug.Log("[PatchScene-StopProcess] Stop the process.");

        if (!m_isRunningProcess)
        {
            Debug.Log("[PatchScene-StopProcess] Already stop the current process.");
            return;
        }

        if (m_patchSystem != null)
            m_patchSystem.StopPatchProcess();

        StopAllCoroutines();
        CancelInvoke();

        m_patchSubScreen.PauseShowsTheScreen();
        m_isRunningProcess = false;
    }

    void RestartProcess()
    {
        Debug.Log("[PatchScene-RestartProcess] Start");

        if (m_isRunningProcess)
        {
            Debug.Log("[PatchScene-RestartProcess] Already running this process.");
            return;
        }

        if (m_curProcess == null)
        {
            Debug.Log("[PatchScene-RestartProcess] Not has the process");
            return;
        }

        Debug.Log("[PatchScene-RestartProcess] Restart Process : " + m_curProcess.Method.ToString());
        m_curProcess();

        m_patchSubScreen.ResumeShowsTheScreen();

        m_isRunningProcess = true;
    }
    #endregion

    #region Process Logic
    void NoticeCheckProcess()
    {
        if (Version.IsConnectionSubmitServer)
        {
            StartProcess(ProcessSignIn);
        }
        else
        {
            string noticeMessage = null;
            string noticeStartDateTime = null;
            string noticeEndDateTime = null;

            System.Action<string, string, string> onGetNoticeData = (message, startDate, endDate) =>
            {
                noticeMessage = message;
                noticeStartDateTime = startDate;
                noticeEndDateTime = endDate;
            };
            System.Action<bool> onGetNoticeComplete = (isSucceed) =>
            {
                if (isSucceed)
                {
                    if (string.IsNullOrEmpty(noticeMessage))
                    {
                        StartProcess(ProcessSignIn);
                    }
                    else
                    {
                        m_noticePopupAppearCount++;
                        m_lbl_patchState.text = string.Empty;
                        if (m_noticePopupAppearCount >= 2)
                        {
                            ShowPopup(m_patchLocalization.GetString("title_notice"), noticeMessage, m_patchLocalization.GetString("pop_ok"), CheckCDNByPassOrRebootApp);
                        }
                        else
                        {
                            ShowPopup(m_patchLocalization.GetString("title_notice"), noticeMessage, m_patchLocalization.GetString("pop_ok"), OnRebootAppProcess);
                        }
                    }
                }
                else
                {
                    m_lbl_patchState.text = string.Empty;
                    ShowPopup(m_patchLocalization.GetString("title_notice"), m_patchLocalization.GetString("app_control_file_load_failed"), m_patchLocalization.GetString("pop_ok"), OnRebootAppProcess);
                }
            };

            m_lbl_patchState.text = m_patchLocalization.GetString("config_checking");
            StartCoroutine(m_appControlFileParser.ParseNotice(onGetNoticeComplete, onGetNoticeData));
        }
    }

    void ConfigurationCheckProcess()
    {
        bool isAllowVersion = false;
        bool isNeedUpdate = false;
        bool isCompulsoryUpdate = false;

        System.Action<bool, bool, bool> onGetConfigData = (allowVersion, needUpdate, compulsoryUpdate) =>
        {
            isAllowVersion = allowVersion;
            isNeedUpdate = needUpdate;
            isCompulsoryUpdate = compulsoryUpdate;
        };
        System.Action<bool> onGetConfigComplete = (isSucceed) =>
        {
            if (isSucceed)
            {
                if (isAllowVersion)
                {
                    StartProcess(NoticeCheckProcess);
                }
                else if (isNeedUpdate)
                {
                    m_lbl_patchState.text = string.Empty;
                    if (isCompulsoryUpdate)
                    {
                        ShowPopup(m_patchLocalization.GetString("title_notice"), m_patchLocalization.GetString("config_not_allow_version"), m_patchLocalization.GetString("pop_ok"), OnGoToMarket);
                    }
                    else
                    {
                        ShowPopup(m_patchLocalization.GetString("title_notice"), m_patchLocalization.GetString("config_not_allow_version"), m_patchLocalization.GetString("pop_no"), m_patchLocalization.GetString("pop_yes"), OnNoticeCheck, OnGoToMarket);
                    }
                }
                else
                {
                    StartProcess(SubmitConfigurationCheckProcess);
                }
            }
            else
            {
                m_lbl_patchState.text = string.Empty;
                ShowPopup(m_patchLocalization.GetString("title_notice"), m_patchLocalization.GetString("app_control_file_load_failed"), m_patchLocalization.GetString("pop_ok"), OnRebootAppProcess);
            }
        };

        m_lbl_patchState.text = m_patchLocalization.GetString("config_checking");
        StartCoroutine(m_appControlFileParser.ParseConfiguration(onGetConfigComplete, onGetConfigData));
    }

    void SubmitConfigurationCheckProcess()
    {
        string draveLioDKType = null;
        bool nsdkReviewOn = true;

        System.Action<bool, string, bool> onGetSubmitConfigData = (isSubmit, nsdkType, reviewOn) =>
        {
            Version.IsConnectionSubmitServer = isSubmit;
            draveLioDKType = nsdkType;
            nsdkReviewOn = reviewOn;
        };
        System.Action<bool> onGetSubmitConfigComplete = (isSucceed) =>
        {
            if (isSucceed)
            {
                if (!string.IsNullOrEmpty(draveLioDKType))
                {
                    if (BuildType.Live.ToString().Equals(draveLioDKType, System.StringComparison.OrdinalIgnoreCase))
                    {
                        NMStatus.Instance.m_draveLioDKZone = "real";
                    }
                    else
                    {
                        NMStatus.Instance.m_draveLioDKZone = "dev";
                    }
                }
                NMStatus.Instance.m_isEnableReviewView = nsdkReviewOn;
            }

            if (Version.IsConnectionSubmitServer)
            {
                StartProcess(NoticeCheckProcess);
            }
            else
            {
                StartProcess(QAConfigurationCheckProcess);
            }
        };

        StartCoroutine(m_appControlFileParser.ParseSubmitConfiguration(onGetSubmitConfigComplete, onGetSubmitConfigData));
    }

    void QAConfigurationCheckProcess()
    {
        string draveLioDKType = null;
        bool nsdkReviewOn = true;

        System.Action<bool, string, bool> onGetQAConfigData = (isQA, nsdkType, reviewOn) =>
        {
            Version.IsConnectionQAServer = isQA;
            draveLioDKType = nsdkType;
            nsdkReviewOn = reviewOn;
        };
        System.Action<bool> onGetQAConfigComplete = (isSucceed) =>
        {
            if (isSucceed)
            {
                if (!string.IsNullOrEmpty(draveLioDKType))
                {
                    if (BuildType.Live.ToString().Equals(draveLioDKType, System.StringComparison.OrdinalIgnoreCase))
                    {
                        NMStatus.Instance.m_draveLioDKZone = "real";
                    }
                    else
                    {
                        NMStatus.Instance.m_draveLioDKZone = "dev";
                    }
                }
                NMStatus.Instance.m_isEnableReviewView = nsdkReviewOn;

                if (Version.IsConnectionQAServer && AppControlFileParser.ChangeRootURL(BuildType.QA))
                {
                    StartProcess(ConfigurationCheckProcess);
                }
                else
                {
                    StartProcess(NoticeCheckProcess);
                }
            }
            else
            {
                m_lbl_patchState.text = string.Empty;
                ShowPopup(m_patchLocalization.GetString("title_notice"), m_patchLocalization.GetString("app_control_file_load_failed"), m_patchLocalization.GetString("pop_ok"), OnRebootAppProcess);
            }
        };

        StartCoroutine(m_appControlFileParser.ParseQAConfiguration(onGetQAConfigComplete, onGetQAConfigData));
    }

    void ProcessSignIn()
    {
        if (NMStatus.Instance.m_isSignIn == false)
        {
            Debug.Log("[PatchScene] NM Not SignIn");

            System.Action<bool> onGetConnectCyck = (isConnected) =>
            {
                if (isConnected)
                {
                    m_lbl_patchState.text = m_patchLocalization.GetString("NM_Connecting");

                    if (Application.isMobilePlatform)
                    {
                        if (NMSession.GetInstance() == null)
                        {
                            NMConfiguration.SetZone(NMStatus.Instance.m_draveLioDKZone);
                            NMConfiguration.SetUseLog(NMStatus.Instance.m_draveLioDKZone.Equals("dev"));
                            NMSession.CreateSession();
                        }

                        if (NMSession.GetInstance() != null)
                        {
                            NMSession.GetInstance().SetChannelSignIn(OnChannelSignInCallBack);
                            NMSession.GetInstance().SignIn(OnSignIn);
                        }
                    }
                    else
                    {
                        SignInSucceed();
                    }
                }
                else
                {
                    ShowPopup(m_patchLocalization.GetString("title_notice"), m_patchLocalization.GetString("cdn_not_connected_error"), m_patchLocalization.GetString("pop_ok"), OnRebootAppProcess, SHOWING_POPUP.CDN_NETWORK_DISCONNECT);
                }
            };

            StartCoroutine(m_cdnConnectionChecker.ImmediateCheckConnection(onGetConnectCyck));
        }
        else
        {
            CheckNeedSelectServer();
        }
    }

    void DownloadPatchProcess()
    {
        System.DateTime patchStartTime = System.DateTime.Now;

        SoulkingLogAPI.PatchStart(PrivateDBManager.Instance.m_deviceLocalStatus.m_patchAccumCount);

        System.Action<bool> onDownloadCompelte = (isCompleted) =>
        {
            if (isCompleted)
            {
                SoulkingLogAPI.PatchEnd((int)(System.DateTime.Now - patchStartTime).TotalSeconds, PrivateDBManager.Instance.m_deviceLocalStatus.m_patchAccumCount);

                PrivateDBManager.Instance.m_deviceLocalStatus.m_patchAccumCount++;
                PrivateDBManager.Instance.m_deviceLocalStatus.Save();

                StartProcess(DecompressPatchProcess);
            }
            else
            {
                ++m_patchFaildTimes;
                m_patchSubScreen.PauseShowsTheScreen();

                if (m_patchFaildTimes < m_patchFailedMaxTimes)
                {
                    ShowPopup(m_patchLocalization.GetString("title_notice"), m_patchLocalization.GetString("patch_download_failed_retry"), m_patchLocalization.GetString("pop_no"), m_patchLocalization.GetString("pop_yes"), OnRebootAppProcess, OnRetryPatchDownload);
                }
                else
                {
                    ShowPopup(m_patchLocalization.GetString("title_notice"), m_patchLocalization.GetString("patch_download_failed"), m_patchLocalization.GetString("pop_ok"), OnRebootAppProcess);
                }
            }
        };

        m_lbl_patchState.text = m_patchLocalization.GetString("patch_downloading");

        StartCoroutine(m_patchSystem.DownloadPatch(onDownloadCompelte));
    }

    void DecompressPatchProcess()
    {
        System.Action<bool> onDecompressCompleted = (isCompleleted) =>
        {
            if (isCompleleted)
            {
                StartProcess(PostPatchProcess);
            }
            else
            {
                m_lbl_patchState.text = string.Empty;

                ShowPopup(m_patchLocalization.GetString("title_notice"), m_patchLocalization.GetString("patch_download_failed_retry"), m_patchLocalization.GetString("pop_no"), m_patchLocalization.GetString("pop_yes"), OnRebootAppProcess, OnRetryPatchDecompress);
            }
        };

        m_progressDownload.SetActive(false);
        m_progressDecompress.SetActive(true);

        SwitchShowsTheStory(false);

        m_lbl_patchState.text = m_patchLocalization.GetString("patch_decompress_01");

        StartCoroutine(m_patchSystem.DecompressPatch(onDecompressCompleted));
    }

    void PostPatchProcess()
    {
        m_progressDownload.SetActive(false);
        m_progressDecompress.SetActive(false);

        System.Action<bool> onPostCompeted = (isCompleleted) =>
        {
            if (isCompleleted)
            {
                StartCoroutine("NextScene");
            }
            else
            {
                m_lbl_patchState.text = string.Empty;

                ShowPopup(m_patchLocalization.GetString("title_notice"), m_patchLocalization.GetString("patch_download_failed_retry"), m_patchLocalization.GetString("pop_no"), m_patchLocalization.GetString("pop_yes"), OnRebootAppProcess, OnRetryPatchDownload);
            }
        };

        m_lbl_patchState.text = m_patchLocalization.GetString("build_game_info");
        StartCoroutine(m_patchSystem.PostPatch(onPostCompeted));
    }

    IEnumerator NextScene()
    {
        UIFontAssets.Initalize();

        SoundManager.RemoveSoundConnectionForLevel("Patch");

        System.GC.Collect();
        yield return new WaitForEndOfFrame();
        yield return Resources.UnloadUnusedAssets();
        yield return StartCoroutine(AssetManager.Instance.UnloadAllAsync(true, false));

        if (Application.isMobilePlatform && !PrivateDBManager.Instance.m_deviceLocalStatus.m_isOpeningMoviePlayed)
        {
            string filePath = string.Empty;

            filePath = Application.persistentDataPath + "/opening.mp4";

            Debug.Log("Opening movie path = " + filePath);

            if (File.Exists(filePath))
            {
                Handheld.PlayFullScreenMovie(filePath, Color.black, FullScreenMovieControlMode.CancelOnInput, FullScreenMovieScalingMode.AspectFit);
            }

            PrivateDBManager.Instance.m_deviceLocalStatus.m_isOpeningMoviePlayed = true;
            PrivateDBManager.Instance.m_deviceLocalStatus.Save();
        }
        Application.LoadLevel("Login");
    }
    #endregion

    #endregion

    void SwitchShowsTheStory(bool shows)
    {
        if (shows)
        {
            m_patchSubScreen.StartShowsTheScreen();
            m_background.SetActive(m_patchSubScreen.IsShowsTheBrandIdentity);
        }
        else
        {
            m_patchSubScreen.EndShowsTheScreen();
            m_background.SetActive(true);
        }
    }

    #region Popup Control
    void ShowPopup(string titleText, string messageText, string centerBtnText, EventDelegate.Callback onCenterBtnClick, SHOWING_POPUP kind = SHOWING_POPUP.DEFAULT)
    {
        m_lblPopupTitle.text = titleText;
        m_lblPopupMessage.text = messageText;

        m_lblPopupBtnCenter.text = centerBtnText;

        m_onClickCenterBtnEvent = new EventDelegate(onCenterBtnClick);

        m_goPopup.SetActive(true);

        m_btnPopupBtnCenter.gameObject.SetActive(true);
        m_lblPopupBtnCenter.gameObject.SetActive(true);

        m_btnPopupBtnLeft.gameObject.SetActive(false);
        m_lblPopupBtnLeft.gameObject.SetActive(false);

        m_btnPopupBtnRight.gameObject.SetActive(false);
        m_lblPopupBtnRight.gameObject.SetActive(false);

        m_showingPopup = kind;
    }

    void ShowPopup(string titleText, string messageText, string leftBtnText, string rightBtnText, EventDelegate.Callback onLeftBtnClick, EventDelegate.Callback onRightBtnClick, SHOWING_POPUP kind = SHOWING_POPUP.DEFAULT)
    {
        m_lblPopupTitle.text = titleText;
        m_lblPopupMessage.text = messageText;

        m_lblPopupBtnLeft.text = leftBtnText;
        m_lblPopupBtnRight.text = rightBtnText;

        m_onClickLeftBtnEvent = new EventDelegate(onLeftBtnClick);
        m_onClickRightBtnEvent = new EventDelegate(onRightBtnClick);
        m_onClickCenterBtnEvent = null;

        m_goPopup.SetActive(true);

        m_btnPopupBtnLeft.gameObject.SetActive(true);
        m_lblPopupBtnLeft.gameObject.SetActive(true);

        m_btnPopupBtnRight.gameObject.SetActive(true);
        m_lblPopupBtnRight.gameObject.SetActive(true);

        m_btnPopupBtnCenter.gameObject.SetActive(false);
        m_lblPopupBtnCenter.gameObject.SetActive(false);

        m_showingPopup = kind;
    }

    void HidePopup()
    {
        m_goPopup.SetActive(false);

        m_showingPopup = SHOWING_POPUP.NONE;
    }

    enum SHOWING_POPUP
    {
        NONE,
        DEFAULT,
        APPLICAION_ESCAPE,
        CDN_NETWORK_DISCONNECT,
    }
    #endregion

    #region OnCallback
    void OnNoticeCheck()
    {
        StartProcess(NoticeCheckProcess);
    }

    void OnGoToMarket()
    {
        if (string.IsNullOrEmpty(AppControlFileParser.MarketURL))
        {
            Debug.LogError("[PatchScene-OnGoToMarket] Market URL is invalid.");
            return;
        }
        Application.OpenURL(AppControlFileParser.MarketURL);
        OnRebootAppProcess();
    }

    void OnRetryPatchDownload()
    {
        m_patchSubScreen.ResumeShowsTheScreen();
        StartProcess(DownloadPatchProcess);
    }

    void OnRetryPatchDecompress()
    {
        m_patchSubScreen.ResumeShowsTheScreen();
        StartProcess(DecompressPatchProcess);
    }

    void OnNoticeCarrierData()
    {
        if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
        {
            ShowPopup(m_patchLocalization.GetString("title_notice"), m_patchLocalization.GetString("network_connect_carrier_data"), m_patchLocalization.GetString("pop_no"), m_patchLocalization.GetString("pop_yes"), OnRebootAppProcess, OnTryPatchDownload);
        }
        else
        {
            OnTryPatchDownload();
        }
    }

    void OnTryPatchDownload()
    {
        SwitchShowsTheStory(true);

        StartProcess(DownloadPatchProcess);
    }

    void OnFinishProcess()
    {
        Debug.Log("[PatchScene-OnFinishProcess] The process finish.");

        StopProcess();
    }

    void OnRestartProcess()
    {
        RestartProcess();
    }

    void OnRecheckConnect()
    {
        ShowSpinner();

        m_cdnConnectionChecker.StartCheckConnection();
    }

    void OnEscapeAppProcess()
    {
        StopProcess();
        m_cdnConnectionChecker.StopCheckConnection();

        StartCoroutine("EscapeApp");
    }

    IEnumerator EscapeApp()
    {
        SoundManager.RemoveSoundConnectionForLevel("Patch");

        System.GC.Collect();
        yield return new WaitForEndOfFrame();
        Resources.UnloadUnusedAssets();
        yield return StartCoroutine(AssetManager.Instance.UnloadAllAsync(true, true));
        Application.Quit();
    }

    void OnRebootAppProcess()
    {
        StopProcess();
        m_cdnConnectionChecker.StopCheckConnection();

        StartCoroutine("RebootApp");
    }

    IEnumerator RebootApp()
    {
        SoundManager.RemoveSoundConnectionForLevel("Patch");

        System.GC.Collect();
        yield return new WaitForEndOfFrame();
        Resources.UnloadUnusedAssets();
        Application.LoadLevel("Patch");
        yield return StartCoroutine(AssetManager.Instance.UnloadAllAsync(true, true));
    }
    #endregion

    #region CDN Connection Timeout
    void ShowSpinner()
    {
        if (m_goSpinner == null)
        {
            Debug.LogError("[PatchScene-ShowSpinner] Spinner GameObject is null");
        }
        m_goSpinner.SetActive(true);
    }

    void HideSpinner()
    {
        if (m_goSpinner == null)
        {
            Debug.LogError("[PatchScene-HideSpinner] Spinner GameObject is null");
        }
        m_goSpinner.SetActive(false);
    }
    #endregion

    private static int m_noticePopupAppearCount = 0;
    void CheckCDNByPassOrRebootApp()
    {
        System.Action<bool> onGetWhiteIPUser = (isWhiteUser) =>
        {
            if (isWhiteUser)
            {
                StartProcess(ProcessSignIn);
            }
            else
            {
                OnRebootAppProcess();
            }
        };

        StartCoroutine(m_appControlFileParser.CheckWhiteIPUser(onGetWhiteIPUser));
    }
}
