/*
 * Drives a settings page of paired on/off toggles for push alarms, mirroring flags held in
 * PrivateDBManager.Instance.m_gameSetting. Showing the page marks it dirty, and Update then calls
 * Refresh, which copies the stored flags into the toggles. Refresh also greys out and disables
 * rows whose parent switch is off: app push gates the notice and game rows, app plus notice gate
 * the night row, and game push gates every stamina, shop and coupon row. The app, notice, game and
 * night handlers change state through PushNotificationManager coroutines, wrapped by a shared busy
 * flag and an input-block popup, and mark the page dirty when done. The remaining handlers only
 * flip a local flag and save it, and a successful change can show a dated accept or deny message.
 */
using System.Collections;
using UnityEngine;

using System;

/// <summary>
/// Only OnShow and the server wrappers set the dirty flag, so until one of them runs the toggles
/// keep whatever state the scene gave them.
/// </summary>
public class PagePushNotification : UIBasePage
{
    /// <summary>
    /// Grid holding the setting rows. Refresh repositions it last because the night row can be
    /// shown or hidden, which changes the layout.
    /// </summary>
    public UIGrid m_rootGrid;

    /// <summary>
    /// Each setting below has a root widget and an on and an off toggle. Refresh sets the root's
    /// alpha to 1.0 or 0.5 and enables the toggles' BoxColliders only while the row's parent switch
    /// is on.
    /// </summary>
    public UIWidget m_rootAppPushAlarm;
    public UIToggle m_onAppPushAlarm;
    public UIToggle m_offAppPushAlarm;

    public UIWidget m_rootNoticePushAlarm;
    public UIToggle m_onNoticePushAlarm;
    public UIToggle m_offNoticePushAlarm;

    public UIWidget m_rootNightNoticePushAlarm;
    public UIToggle m_onNightNoticePushAlarm;
    public UIToggle m_offNightNoticePushAlarm;

    public UIWidget m_rootGamePushAlarm;
    public UIToggle m_onGamePushAlarm;
    public UIToggle m_offGamePushAlarm;

    public UIWidget m_rootStaminaAlarm01;
    public UIToggle m_onStaminaAlarm01;
    public UIToggle m_offStaminaAlarm01;

    public UIWidget m_rootStaminaAlarm02;
    public UIToggle m_onStaminaAlarm02;
    public UIToggle m_offStaminaAlarm02;

    public UIWidget m_rootStaminaAlarm03;
    public UIToggle m_onStaminaAlarm03;
    public UIToggle m_offStaminaAlarm03;

    public UIWidget m_rootStaminaMaxAlarm;
    public UIToggle m_onStaminaMaxAlarm;
    public UIToggle m_offStaminaMaxAlarm;
    
    public UIWidget m_rootShopAlarm01;
    public UIToggle m_onShopAlarm01;
    public UIToggle m_offShopAlarm01;
    
    public UIWidget m_rootShopAlarm02;
    public UIToggle m_onShopAlarm02;
    public UIToggle m_offShopAlarm02;
    
    public UIWidget m_rootShopAlarm03;
    public UIToggle m_onShopAlarm03;
    public UIToggle m_offShopAlarm03;
    
    public UIWidget m_rootSoulGambleFreePremiumCouponAlarm;
    public UIToggle m_onSoulGambleFreePremiumCouponAlarm;
    public UIToggle m_offSoulGambleFreePremiumCouponAlarm;

    /// <summary>
    /// Set while a server get or set coroutine is running. A second request started meanwhile ends
    /// at once without doing its work or invoking its callback, so at most one request from this
    /// page runs at a time.
    /// </summary>
    private bool m_isWWWProgress = false;
    
    /// <summary>
    /// Set by OnShow and after each server request. Update consumes it, so any number of
    /// invalidations within one frame lead to a single Refresh on the next frame.
    /// </summary>
    private bool m_isDirty = false;

    /// <summary>
    /// On mobile, asks the server for the current push status behind an input block and shows a
    /// failure message on a false result. On other platforms no request is made and only the local
    /// flags are shown.
    /// </summary>
    public override void OnShow()
    {
        base.OnShow();

        if(Application.isMobilePlatform)
        {
            System.Action<bool> callback = delegate(bool isSuccess)
            {
                if (!isSuccess)
                {
                    PopupManager.Instance.InstSimpleMessagePopup("UI_userinfo_alram_17", true);
                }
            };

            StartCoroutine(GetPushNotificationStatus(callback));
        }

        // Marked dirty right away so the next frame shows the locally stored flags. The fetch sets
        // the flag again when it finishes, so the page refreshes a second time with whatever the
        // request left in the settings.
        m_isDirty = true;
    }

    /// <summary>
    /// Saves the settings on leaving the page. Nowhere else does this page call Save for the flags
    /// that the server requests may change.
    /// </summary>
    public override void OnHide()
    {
        base.OnHide();

        PrivateDBManager.Instance.m_gameSetting.Save();
    }

    /// <summary>
    /// Unity calls this once per frame while the component is enabled. The dirty flag turns several
    /// invalidations into one Refresh.
    /// </summary>
    void Update()
    {
        if (m_isDirty == true)
        {
            Refresh();
            // Cleared only after Refresh returns. Nothing inside Refresh sets the flag, so
            // clearing it here loses no request.
            m_isDirty = false;
        }
    }

    /// <summary>
    /// Rebuilds every toggle from the stored settings without writing to them. Gating has two
    /// levels: app push controls the notice and game rows, and game push controls every sub-alarm
    /// row. Because stored sub-alarm flags are never cleared here, turning game push back on shows
    /// each sub-alarm's saved choice again.
    /// </summary>
    void Refresh()
    {
        bool isOnAppPushAlarm = PrivateDBManager.Instance.m_gameSetting.m_isOnAppPushAlarm;
        m_onAppPushAlarm.value = isOnAppPushAlarm;
        m_offAppPushAlarm.value = ! isOnAppPushAlarm;

        bool isOnNoticePushAlarm = PrivateDBManager.Instance.m_gameSetting.m_isOnNoticePushAlarm;
        m_onNoticePushAlarm.value = PrivateDBManager.Instance.m_gameSetting.m_isOnNoticePushAlarm;
        m_offNoticePushAlarm.value = ! PrivateDBManager.Instance.m_gameSetting.m_isOnNoticePushAlarm;
        // With app push off, the notice toggles still show the stored value but cannot be clicked,
        // and the row is drawn at half alpha.
        m_onNoticePushAlarm.GetComponent<BoxCollider>().enabled = isOnAppPushAlarm;
        m_offNoticePushAlarm.GetComponent<BoxCollider>().enabled = isOnAppPushAlarm;
        m_rootNoticePushAlarm.alpha = isOnAppPushAlarm == true ? 1.0f : 0.5f;

        // The night row is usable only when both app push and notice push are on. For example, app
        // on and notice off gives false, so its colliders are disabled and alpha is 0.5, even
        // though its toggles still show the stored night flag.
        bool isOnNightPushAlarm = isOnAppPushAlarm == true && isOnNoticePushAlarm == true;
        m_onNightNoticePushAlarm.value = PrivateDBManager.Instance.m_gameSetting.m_isOnNightNoticePushAlarm;
        m_offNightNoticePushAlarm.value = ! PrivateDBManager.Instance.m_gameSetting.m_isOnNightNoticePushAlarm;
        m_onNightNoticePushAlarm.GetComponent<BoxCollider>().enabled = isOnNightPushAlarm;
        m_offNightNoticePushAlarm.GetComponent<BoxCollider>().enabled = isOnNightPushAlarm;
        m_rootNightNoticePushAlarm.alpha = isOnNightPushAlarm == true ? 1.0f : 0.5f;
        // Visibility is decided only on mobile, by comparing the session's country code with "KR".
        // On other platforms the row keeps the active state it already had.
        if (Application.isMobilePlatform == true)
        {
            // 현재 국가 정보를 얻기 위해 로그인이 필요하므로, 로그인 이후에만 노출해야한다.
            m_rootNightNoticePushAlarm.gameObject.SetActive(NMSession.GetInstance().GetCountryCode().Equals("KR"));
        }

        // The game row follows app push only, not notice push, so it stays usable when notice push
        // is off.
        bool isOnGamePushAlarm = PrivateDBManager.Instance.m_gameSetting.m_isOnGamePushAlarm;
        m_onGamePushAlarm.value = isOnGamePushAlarm;
        m_offGamePushAlarm.value = isOnGamePushAlarm == false;
        m_onGamePushAlarm.GetComponent<BoxCollider>().enabled = isOnAppPushAlarm;
        m_offGamePushAlarm.GetComponent<BoxCollider>().enabled = isOnAppPushAlarm;
        m_rootGamePushAlarm.alpha = isOnAppPushAlarm == true ? 1.0f : 0.5f;

        // A sub-alarm shows as on only when game push is on and its own flag is true, and the off
        // toggle shows the negation of that same pair, so exactly one of the two is set. Example:
        // game push off with m_isOnStaminaAlarm01 true gives on false, off true, colliders
        // disabled and alpha 0.5, while the stored flag stays true.
        m_onStaminaAlarm01.value = isOnGamePushAlarm == true && PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaAlarm01;
        m_offStaminaAlarm01.value = (isOnGamePushAlarm == true && PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaAlarm01) == false;
        m_onStaminaAlarm01.GetComponent<BoxCollider>().enabled = isOnGamePushAlarm;
        m_offStaminaAlarm01.GetComponent<BoxCollider>().enabled = isOnGamePushAlarm;
        m_rootStaminaAlarm01.alpha = isOnGamePushAlarm == true ? 1.0f : 0.5f;

        // Same five-line pattern as the block above, repeated for every remaining sub-alarm
        // through the coupon alarm. A new sub-alarm row needs all five lines to match the others.
        m_onStaminaAlarm02.value = isOnGamePushAlarm == true && PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaAlarm02;
        m_offStaminaAlarm02.value = (isOnGamePushAlarm == true && PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaAlarm02) == false;
        m_onStaminaAlarm02.GetComponent<BoxCollider>().enabled = isOnGamePushAlarm;
        m_offStaminaAlarm02.GetComponent<BoxCollider>().enabled = isOnGamePushAlarm;
        m_rootStaminaAlarm02.alpha = isOnGamePushAlarm == true ? 1.0f : 0.5f;

        m_onStaminaAlarm03.value = isOnGamePushAlarm == true && PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaAlarm03;
        m_offStaminaAlarm03.value = (isOnGamePushAlarm == true && PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaAlarm03) == false;
        m_onStaminaAlarm03.GetComponent<BoxCollider>().enabled = isOnGamePushAlarm;
        m_offStaminaAlarm03.GetComponent<BoxCollider>().enabled = isOnGamePushAlarm;
        m_rootStaminaAlarm03.alpha = isOnGamePushAlarm == true ? 1.0f : 0.5f;

        m_onStaminaMaxAlarm.value = isOnGamePushAlarm == true && PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaMaxAlarm;
        m_offStaminaMaxAlarm.value = (isOnGamePushAlarm == true && PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaMaxAlarm) == false;
        m_onStaminaMaxAlarm.GetComponent<BoxCollider>().enabled = isOnGamePushAlarm;
        m_offStaminaMaxAlarm.GetComponent<BoxCollider>().enabled = isOnGamePushAlarm;
        m_rootStaminaMaxAlarm.alpha = isOnGamePushAlarm == true ? 1.0f : 0.5f;

        m_onShopAlarm01.value = isOnGamePushAlarm == true && PrivateDBManager.Instance.m_gameSetting.m_isOnShopAlarm01;
        m_offShopAlarm01.value = (isOnGamePushAlarm == true && PrivateDBManager.Instance.m_gameSetting.m_isOnShopAlarm01) == false;
        m_onShopAlarm01.GetComponent<BoxCollider>().enabled = isOnGamePushAlarm;
        m_offShopAlarm01.GetComponent<BoxCollider>().enabled = isOnGamePushAlarm;
        m_rootShopAlarm01.alpha = isOnGamePushAlarm == true ? 1.0f : 0.5f;

        m_onShopAlarm02.value = isOnGamePushAlarm == true && PrivateDBManager.Instance.m_gameSetting.m_isOnShopAlarm02;
        m_offShopAlarm02.value = (isOnGamePushAlarm == true && PrivateDBManager.Instance.m_gameSetting.m_isOnShopAlarm02) == false;
        m_onShopAlarm02.GetComponent<BoxCollider>().enabled = isOnGamePushAlarm;
        m_offShopAlarm02.GetComponent<BoxCollider>().enabled = isOnGamePushAlarm;
        m_rootShopAlarm02.alpha = isOnGamePushAlarm == true ? 1.0f : 0.5f;

        m_onShopAlarm03.value = isOnGamePushAlarm == true && PrivateDBManager.Instance.m_gameSetting.m_isOnShopAlarm03;
        m_offShopAlarm03.value = (isOnGamePushAlarm == true && PrivateDBManager.Instance.m_gameSetting.m_isOnShopAlarm03) == false;
        m_onShopAlarm03.GetComponent<BoxCollider>().enabled = isOnGamePushAlarm;
        m_offShopAlarm03.GetComponent<BoxCollider>().enabled = isOnGamePushAlarm;
        m_rootShopAlarm03.alpha = isOnGamePushAlarm == true ? 1.0f : 0.5f;

        m_onSoulGambleFreePremiumCouponAlarm.value = isOnGamePushAlarm == true && PrivateDBManager.Instance.m_gameSetting.m_isOnSoulGambleFreePremiumCouponAlarm;
        m_offSoulGambleFreePremiumCouponAlarm.value = (isOnGamePushAlarm == true && PrivateDBManager.Instance.m_gameSetting.m_isOnSoulGambleFreePremiumCouponAlarm) == false;
        m_onSoulGambleFreePremiumCouponAlarm.GetComponent<BoxCollider>().enabled = isOnGamePushAlarm;
        m_offSoulGambleFreePremiumCouponAlarm.GetComponent<BoxCollider>().enabled = isOnGamePushAlarm;
        m_rootSoulGambleFreePremiumCouponAlarm.alpha = isOnGamePushAlarm == true ? 1.0f : 0.5f;

        // Runs after every row is set, so the grid lays out against the night row's current active
        // state.
        m_rootGrid.Reposition();
    }
    
#region 푸시 알림

    /// <summary>
    /// Shows a popup built from a localized accept or deny template, today's date as yyyy.MM.dd and
    /// the localized text under nameKey. Callers pass the setting's value after the change as
    /// isAccept. Example: turning stamina alarm 1 off passes false, which selects the deny
    /// template.
    /// </summary>
    private void ShowPushAlarmSettingNotice(bool isAccept, string nameKey)
    {
        bool showNoticeFlag = true;
        // On mobile outside "KR", no popup appears at all. On non-mobile platforms the country is
        // not checked, and the popup is always shown.
        if (Application.isMobilePlatform && NMSession.GetInstance().GetCountryCode().Equals("KR") == false)
        {
            // 한국이 아닌 나라에서는 notice push 끄는 부분 제거.
            // 기존 서버에 호출하던 메시지를 일단 차단해놓음.
            showNoticeFlag = false;
        }

        if (showNoticeFlag == true)
        {
            string text = string.Empty;
            if (isAccept == true)
            {
                // string.Format fills {0} with the date and {1} with the localized name. A
                // template that refers to index 2 or higher would throw a FormatException.
                text = string.Format(LocalizationManager.Instance.GetString("SYS_fenreto_pushaccept_01"), DateTime.Today.ToString("yyyy.MM.dd"), LocalizationManager.Instance.GetString(nameKey));
            }
            else
            {
                text = string.Format(LocalizationManager.Instance.GetString("SYS_fenreto_pushdeny_01"), DateTime.Today.ToString("yyyy.MM.dd"), LocalizationManager.Instance.GetString(nameKey));
            }
            // Other calls in this page pass a localization key with true. This one passes already
            // formatted text with false.
            PopupManager.Instance.InstSimpleMessagePopup(text, false);
        }
    }

    /// <summary>
    /// Wraps the manager's status fetch. The busy flag and input block go up first and come down
    /// after the inner coroutine finishes, and then the page is marked dirty so Refresh shows the
    /// result.
    /// </summary>
    private IEnumerator GetPushNotificationStatus(System.Action<bool> callback)
    {
        // A call made while another request runs returns at once and never invokes callback, so no
        // success or failure message appears for it.
        if (m_isWWWProgress == true)
        {
            yield break;
        }

        m_isWWWProgress = true;
        PopupManager.Instance.InstInputBlockPopup(false, true);

        // Waits for the nested coroutine to finish. The callback is handed to the manager's
        // coroutine unchanged, and this wrapper never calls it itself.
        yield return StartCoroutine(PushNotificationManager.Instance.GetPushNotificationStatus(callback));

        // Both wrappers clear the block popup and the busy flag only here, after the inner
        // coroutine completes, and then request a Refresh.
        PopupManager.Instance.DestroyInputBlockPopup(true);
        m_isWWWProgress = false;
        m_isDirty = true;
    }

    /// <summary>
    /// Same wrapper as the status fetch, but sends the three server-side flags together. Every
    /// caller passes all three, copying the stored value for any flag it does not mean to change.
    /// </summary>
    private IEnumerator SetPushNotificationStatus(bool isAllowNoticePush, bool isAllowGamePush, bool isAllowNoticeNightPush, System.Action<bool> callback)
    {
        if (m_isWWWProgress == true)
        {
            yield break;
        }
        
        m_isWWWProgress = true;
        PopupManager.Instance.InstInputBlockPopup(false, true);

        yield return StartCoroutine(PushNotificationManager.Instance.SetPushNotificationStatus(isAllowNoticePush, isAllowGamePush, isAllowNoticeNightPush, callback));

        PopupManager.Instance.DestroyInputBlockPopup(true);
        m_isWWWProgress = false;
        m_isDirty = true;
    }

    /// <summary>
    /// Acts only on mobile and only when app push is stored as off. Enabling it requests notice,
    /// game and night push all on together, so earlier separate choices for those three are not
    /// restored.
    /// </summary>
    public void OnClickOnAppPushAlarm()
    {
        if(Application.isMobilePlatform == false)
        {
            return;
        }

        if (PrivateDBManager.Instance.m_gameSetting.m_isOnAppPushAlarm == false)
        {
            System.Action<bool> callback = delegate(bool isSuccess)
            {
                if(isSuccess == true)
                {
                    // Reads the setting when the callback runs rather than the value that was
                    // requested, so the accept or deny text follows whatever the request stored.
                    // The on and off app handlers use the same name key.
                    ShowPushAlarmSettingNotice(PrivateDBManager.Instance.m_gameSetting.m_isOnAppPushAlarm, "UI_userinfo_alram_11");
                }
                else
                {
                    // On failure a fixed message key is shown. The dirty flag set by the wrapper
                    // then rebuilds the toggles from the stored state, not from the click.
                    PopupManager.Instance.InstSimpleMessagePopup("UI_userinfo_alram_18", true);
                }
            };

            StartCoroutine(SetPushNotificationStatus(true, true, true, callback));
        }
    }

    /// <summary>
    /// Mirror of the on handler. It acts only when app push is stored as on and requests all three
    /// server flags off.
    /// </summary>
    public void OnClickOffAppPushAlarm()
    {
        if (Application.isMobilePlatform == false)
        {
            return;
        }

        if (PrivateDBManager.Instance.m_gameSetting.m_isOnAppPushAlarm == true)
        {
            System.Action<bool> callback = delegate(bool isSuccess)
            {
                if (isSuccess == true)
                {
                    ShowPushAlarmSettingNotice(PrivateDBManager.Instance.m_gameSetting.m_isOnAppPushAlarm, "UI_userinfo_alram_11");
                }
                else
                {
                    PopupManager.Instance.InstSimpleMessagePopup("UI_userinfo_alram_18", true);
                }
            };
            
            StartCoroutine(SetPushNotificationStatus(false, false, false, callback));
        }
    }

    /// <summary>
    /// Acts only on mobile and only when notice push is stored as off. It sends notice on, keeps
    /// the stored game flag, and keeps the stored night flag unless the check below overrides it.
    /// </summary>
    public void OnClickOnNoticePushAlarm()
    {
        if (Application.isMobilePlatform == false)
        {
            return;
        }

        if (PrivateDBManager.Instance.m_gameSetting.m_isOnNoticePushAlarm == false)
        {
            System.Action<bool> callback = delegate(bool isSuccess)
            {
                if(isSuccess == true)
                {
                    ShowPushAlarmSettingNotice(PrivateDBManager.Instance.m_gameSetting.m_isOnNoticePushAlarm, "UI_userinfo_alram_13");
                }
                else
                {
                    PopupManager.Instance.InstSimpleMessagePopup("UI_userinfo_alram_18", true);
                }
            };

            var noticeNightPush = PrivateDBManager.Instance.m_gameSetting.m_isOnNightNoticePushAlarm;
            // On mobile outside "KR", night push is sent as true whatever its stored value;
            // Refresh hides the night row there, so it cannot be changed. Example: stored night
            // false with another country code sends (true, stored game, true).
            if (Application.isMobilePlatform == true && NMSession.GetInstance().GetCountryCode().Equals("KR") == false)
            {
                // 한국이 아닌 나라에서는 notice push 끄는 부분 제거.
                noticeNightPush = true;
            }
            StartCoroutine(SetPushNotificationStatus(true, PrivateDBManager.Instance.m_gameSetting.m_isOnGamePushAlarm, noticeNightPush, callback));
        }
    }

    /// <summary>
    /// Acts only when notice push is stored as on. Turning notice off sends night push as false
    /// whatever its stored value, while game push keeps its stored value.
    /// </summary>
    public void OnClickOffNoticePushAlarm()
    {
        if (Application.isMobilePlatform == false)
        {
            return;
        }

        if (PrivateDBManager.Instance.m_gameSetting.m_isOnNoticePushAlarm == true)
        {
            System.Action<bool> callback = delegate(bool isSuccess)
            {
                if (isSuccess == true)
                {
                    ShowPushAlarmSettingNotice(PrivateDBManager.Instance.m_gameSetting.m_isOnNoticePushAlarm, "UI_userinfo_alram_13");
                }
                else
                {
                    PopupManager.Instance.InstSimpleMessagePopup("UI_userinfo_alram_18", true);
                }
            };

            StartCoroutine(SetPushNotificationStatus(false, PrivateDBManager.Instance.m_gameSetting.m_isOnGamePushAlarm, false, callback));
        }
    }

    /// <summary>
    /// Unlike the app and notice handlers, this does not check the current game flag. Clicking an
    /// already-on toggle still sends a request and shows a message on success.
    /// </summary>
    public void OnClickOnGamePushAlarm()
    {
        if (Application.isMobilePlatform == false)
        {
            return;
        }

        System.Action<bool> callback = delegate(bool isSuccess)
        {
            if(isSuccess == true)
            {
                ShowPushAlarmSettingNotice(PrivateDBManager.Instance.m_gameSetting.m_isOnGamePushAlarm, "UI_userinfo_alram_12");
            }
            else
            {
                PopupManager.Instance.InstSimpleMessagePopup("UI_userinfo_alram_18", true);
            }
        };
        
        // Notice and night flags are copied from storage, so only the game flag changes.
        StartCoroutine(SetPushNotificationStatus(PrivateDBManager.Instance.m_gameSetting.m_isOnNoticePushAlarm, true, PrivateDBManager.Instance.m_gameSetting.m_isOnNightNoticePushAlarm, callback));
    }

    /// <summary>
    /// Mirror of the game on handler, sending game push false. The stamina, shop and coupon flags
    /// stay stored as they are; only their display turns off in Refresh.
    /// </summary>
    public void OnClickOffGamePushAlarm()
    {
        if (Application.isMobilePlatform == false)
        {
            return;
        }

        System.Action<bool> callback = delegate(bool isSuccess)
        {
            if (isSuccess == true)
            {
                ShowPushAlarmSettingNotice(PrivateDBManager.Instance.m_gameSetting.m_isOnGamePushAlarm, "UI_userinfo_alram_12");
            }
            else
            {
                PopupManager.Instance.InstSimpleMessagePopup("UI_userinfo_alram_18", true);
            }
        };

        StartCoroutine(SetPushNotificationStatus(PrivateDBManager.Instance.m_gameSetting.m_isOnNoticePushAlarm, false, PrivateDBManager.Instance.m_gameSetting.m_isOnNightNoticePushAlarm, callback));
    }

    /// <summary>
    /// Returns on non-mobile and on any country code other than "KR". Like the game handlers, it
    /// sends a request even when night push is already on.
    /// </summary>
    public void OnClickOnNightNoticePushAlarm()
    {
        if (Application.isMobilePlatform == false)
        {
            return;
        }

        // 한국이 아닌 나라에서는 notice night push 끄는 부분 제거.
        if(NMSession.GetInstance().GetCountryCode().Equals("KR") == false)
        {
            return;
        }

        System.Action<bool> callback = delegate(bool isSuccess)
        {
            if(isSuccess == true)
            {
                ShowPushAlarmSettingNotice(PrivateDBManager.Instance.m_gameSetting.m_isOnNightNoticePushAlarm, "UI_userinfo_alram_14");
            }
            else
            {
                PopupManager.Instance.InstSimpleMessagePopup("UI_userinfo_alram_18", true);
            }
        };

        // Only the night flag changes. Apart from the "KR" check, the only gate on notice and app
        // push is Refresh disabling the night colliders when either is off.
        StartCoroutine(SetPushNotificationStatus(PrivateDBManager.Instance.m_gameSetting.m_isOnNoticePushAlarm, PrivateDBManager.Instance.m_gameSetting.m_isOnGamePushAlarm, true, callback));
    }

    /// <summary>
    /// Mirror of the night on handler, sending night push false with notice and game copied from
    /// storage.
    /// </summary>
    public void OnClickOffNightNoticePushAlarm()
    {
        if (Application.isMobilePlatform == false)
        {
            return;
        }

        // 한국이 아닌 나라에서는 notice night push 끄는 부분 제거.
        if(NMSession.GetInstance().GetCountryCode().Equals("KR") == false)
        {
            return;
        }

        System.Action<bool> callback = delegate(bool isSuccess)
        {
            if (isSuccess == true)
            {
                ShowPushAlarmSettingNotice(PrivateDBManager.Instance.m_gameSetting.m_isOnNightNoticePushAlarm, "UI_userinfo_alram_14");
            }
            else
            {
                PopupManager.Instance.InstSimpleMessagePopup("UI_userinfo_alram_18", true);
            }
        };

        StartCoroutine(SetPushNotificationStatus(PrivateDBManager.Instance.m_gameSetting.m_isOnNoticePushAlarm, PrivateDBManager.Instance.m_gameSetting.m_isOnGamePushAlarm, false, callback));
    }

    /// <summary>
    /// Local-only alarm, with no server request and no mobile check. It changes and saves the flag
    /// only when game push is on and the flag is currently off, then shows the accept message.
    /// Otherwise the click does nothing.
    /// </summary>
    public void OnClickOnStaminaAlarm01()
    {
        if (PrivateDBManager.Instance.m_gameSetting.m_isOnGamePushAlarm == true)
        {
            if (PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaAlarm01 == false)
            {
                PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaAlarm01 = true;
                // Saved at once, so the choice persists even if OnHide never runs. The page is not
                // marked dirty here, so Refresh does not run again until the next show or server
                // request.
                PrivateDBManager.Instance.m_gameSetting.Save();

                ShowPushAlarmSettingNotice(PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaAlarm01, "UI_userinfo_alram_01");
            }
        }
    }

    /// <summary>
    /// Same gates in reverse: game push must be on and the flag currently on. The notice then gets
    /// false, so the deny template is used.
    /// </summary>
    public void OnClickOffStaminaAlarm01()
    {
        if (PrivateDBManager.Instance.m_gameSetting.m_isOnGamePushAlarm == true)
        {
            if (PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaAlarm01 == true)
            {
                PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaAlarm01 = false;
                PrivateDBManager.Instance.m_gameSetting.Save();

                ShowPushAlarmSettingNotice(PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaAlarm01, "UI_userinfo_alram_01");
            }
        }
    }

    /// <summary>
    /// Same pattern as stamina alarm 1, with its own flag and name key. Every stamina, shop and
    /// coupon handler below repeats this pattern.
    /// </summary>
    public void OnClickOnStaminaAlarm02()
    {
        if (PrivateDBManager.Instance.m_gameSetting.m_isOnGamePushAlarm == true)
        {
            if (PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaAlarm02 == false)
            {
                PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaAlarm02 = true;
                PrivateDBManager.Instance.m_gameSetting.Save();

                ShowPushAlarmSettingNotice(PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaAlarm02, "UI_userinfo_alram_02");
            }
        }
    }

    public void OnClickOffStaminaAlarm02()
    {
        if (PrivateDBManager.Instance.m_gameSetting.m_isOnGamePushAlarm == true)
        {
            if (PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaAlarm02 == true)
            {
                PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaAlarm02 = false;
                PrivateDBManager.Instance.m_gameSetting.Save();

                ShowPushAlarmSettingNotice(PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaAlarm02, "UI_userinfo_alram_02");
            }
        }
    }

    public void OnClickOnStaminaAlarm03()
    {
        if (PrivateDBManager.Instance.m_gameSetting.m_isOnGamePushAlarm == true)
        {
            if (PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaAlarm03 == false)
            {
                PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaAlarm03 = true;
                PrivateDBManager.Instance.m_gameSetting.Save();

                ShowPushAlarmSettingNotice(PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaAlarm03, "UI_userinfo_alram_03");
            }
        }
    }

    public void OnClickOffStaminaAlarm03()
    {
        if (PrivateDBManager.Instance.m_gameSetting.m_isOnGamePushAlarm == true)
        {
            if (PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaAlarm03 == true)
            {
                PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaAlarm03 = false;
                PrivateDBManager.Instance.m_gameSetting.Save();

                ShowPushAlarmSettingNotice(PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaAlarm03, "UI_userinfo_alram_03");
            }
        }
    }

    /// <summary>
    /// The max-stamina row uses key 07, while the shop rows use 04 to 06, so key numbers do not
    /// follow the order of the rows.
    /// </summary>
    public void OnClickOnStaminaMaxAlarm()
    {
        if (PrivateDBManager.Instance.m_gameSetting.m_isOnGamePushAlarm == true)
        {
            if (PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaMaxAlarm == false)
            {
                PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaMaxAlarm = true;
                PrivateDBManager.Instance.m_gameSetting.Save();

                ShowPushAlarmSettingNotice(PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaMaxAlarm, "UI_userinfo_alram_07");
            }
        }
    }

    public void OnClickOffStaminaMaxAlarm()
    {
        if (PrivateDBManager.Instance.m_gameSetting.m_isOnGamePushAlarm == true)
        {
            if (PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaMaxAlarm == true)
            {
                PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaMaxAlarm = false;
                PrivateDBManager.Instance.m_gameSetting.Save();

                ShowPushAlarmSettingNotice(PrivateDBManager.Instance.m_gameSetting.m_isOnStaminaMaxAlarm, "UI_userinfo_alram_07");
            }
        }
    }

    /// <summary>
    /// The shop handlers use the same two-level gate as the stamina ones. With game push off, both
    /// clicks do nothing even if a collider were enabled.
    /// </summary>
    public void OnClickOnShopAlarm01()
    {
        if (PrivateDBManager.Instance.m_gameSetting.m_isOnGamePushAlarm == true)
        {
            if (PrivateDBManager.Instance.m_gameSetting.m_isOnShopAlarm01 == false)
            {
                PrivateDBManager.Instance.m_gameSetting.m_isOnShopAlarm01 = true;
                PrivateDBManager.Instance.m_gameSetting.Save();

                ShowPushAlarmSettingNotice(PrivateDBManager.Instance.m_gameSetting.m_isOnShopAlarm01, "UI_userinfo_alram_04");
            }
        }
    }

    public void OnClickOffShopAlarm01()
    {
        if (PrivateDBManager.Instance.m_gameSetting.m_isOnGamePushAlarm == true)
        {
            if (PrivateDBManager.Instance.m_gameSetting.m_isOnShopAlarm01 == true)
            {
                PrivateDBManager.Instance.m_gameSetting.m_isOnShopAlarm01 = false;
                PrivateDBManager.Instance.m_gameSetting.Save();

                ShowPushAlarmSettingNotice(PrivateDBManager.Instance.m_gameSetting.m_isOnShopAlarm01, "UI_userinfo_alram_04");
            }
        }
    }

    public void OnClickOnShopAlarm02()
    {
        if (PrivateDBManager.Instance.m_gameSetting.m_isOnGamePushAlarm == true)
        {
            if (PrivateDBManager.Instance.m_gameSetting.m_isOnShopAlarm02 == false)
            {
                PrivateDBManager.Instance.m_gameSetting.m_isOnShopAlarm02 = true;
                PrivateDBManager.Instance.m_gameSetting.Save();

                ShowPushAlarmSettingNotice(PrivateDBManager.Instance.m_gameSetting.m_isOnShopAlarm02, "UI_userinfo_alram_05");
            }
        }
    }

    public void OnClickOffShopAlarm02()
    {
        if (PrivateDBManager.Instance.m_gameSetting.m_isOnGamePushAlarm == true)
        {
            if (PrivateDBManager.Instance.m_gameSetting.m_isOnShopAlarm02 == true)
            {
                PrivateDBManager.Instance.m_gameSetting.m_isOnShopAlarm02 = false;
                PrivateDBManager.Instance.m_gameSetting.Save();

                ShowPushAlarmSettingNotice(PrivateDBManager.Instance.m_gameSetting.m_isOnShopAlarm02, "UI_userinfo_alram_05");
            }
        }
    }

    public void OnClickOnShopAlarm03()
    {
        if (PrivateDBManager.Instance.m_gameSetting.m_isOnGamePushAlarm == true)
        {
            if (PrivateDBManager.Instance.m_gameSetting.m_isOnShopAlarm03 == false)
            {
                PrivateDBManager.Instance.m_gameSetting.m_isOnShopAlarm03 = true;
                PrivateDBManager.Instance.m_gameSetting.Save();

                ShowPushAlarmSettingNotice(PrivateDBManager.Instance.m_gameSetting.m_isOnShopAlarm03, "UI_userinfo_alram_06");
            }
        }
    }

    public void OnClickOffShopAlarm03()
    {
        if (PrivateDBManager.Instance.m_gameSetting.m_isOnGamePushAlarm == true)
        {
            if (PrivateDBManager.Instance.m_gameSetting.m_isOnShopAlarm03 == true)
            {
                PrivateDBManager.Instance.m_gameSetting.m_isOnShopAlarm03 = false;
                PrivateDBManager.Instance.m_gameSetting.Save();

                ShowPushAlarmSettingNotice(PrivateDBManager.Instance.m_gameSetting.m_isOnShopAlarm03, "UI_userinfo_alram_06");
            }
        }
    }

    /// <summary>
    /// The coupon alarm uses the same gate, immediate save and notice as the other local alarms,
    /// with name key 09.
    /// </summary>
    public void OnClickOnSoulGambleFreePremiumCouponAlarm()
    {
        if (PrivateDBManager.Instance.m_gameSetting.m_isOnGamePushAlarm == true)
        {
            if (PrivateDBManager.Instance.m_gameSetting.m_isOnSoulGambleFreePremiumCouponAlarm == false)
            {
                PrivateDBManager.Instance.m_gameSetting.m_isOnSoulGambleFreePremiumCouponAlarm = true;
                PrivateDBManager.Instance.m_gameSetting.Save();

                ShowPushAlarmSettingNotice(PrivateDBManager.Instance.m_gameSetting.m_isOnSoulGambleFreePremiumCouponAlarm, "UI_userinfo_alram_09");
            }
        }
    }

    /// <summary>
    /// Last of the local toggles. Like the rest, it leaves m_isDirty untouched and relies on the
    /// stored flag plus OnHide's Save.
    /// </summary>
    public void OnClickOffSoulGambleFreePremiumCouponAlarm()
    {
        if (PrivateDBManager.Instance.m_gameSetting.m_isOnGamePushAlarm == true)
        {
            if (PrivateDBManager.Instance.m_gameSetting.m_isOnSoulGambleFreePremiumCouponAlarm == true)
            {
                PrivateDBManager.Instance.m_gameSetting.m_isOnSoulGambleFreePremiumCouponAlarm = false;
                PrivateDBManager.Instance.m_gameSetting.Save();

                ShowPushAlarmSettingNotice(PrivateDBManager.Instance.m_gameSetting.m_isOnSoulGambleFreePremiumCouponAlarm, "UI_userinfo_alram_09");
            }
        }
    }

#endregion
}
