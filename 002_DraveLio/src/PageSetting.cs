using UnityEngine;

/// <summary>
/// 유저 인터페이스 설정창을 관리하는 컴포넌트
/// </summary>
public class PageSetting : UIBasePage
{
    //배경음악 On/Off 상태 확인
    private bool m_isOnBGM;

    //효과음 On/Off 상태 확인
    private bool m_isOnEffectSound;

    //속성 가이드 On/Off 상태 확인
    private bool m_isOnPropertyGuide;

    //에브리플레이 On/Off 상태 확인 
    private bool m_isOnEveryplay;

    //배경음악 On 비주얼 컴포넌트
    public UIToggle m_onBGM;

    //배경음악 Off 비주얼 컴포넌트
    public UIToggle m_offBGM;

    //효과음 On 비주얼 컴포넌트
    public UIToggle m_onEffectSound;

    //효과음 Off 비주얼 컴포넌트
    public UIToggle m_offEffectSound;

    //속성 가이드 On 비주얼 컴포넌트
    public UIToggle m_onPropertyGuide;

    //속성 가이드 Off 비주얼 컴포넌트
    public UIToggle m_offPropertyGuide;

    //에브리플레이 On 비주얼 컴포넌트
    public UIToggle m_onEveryplay;

    //에브리플레이 Off 비주얼 컴포넌트
    public UIToggle m_offEveryplay;

    // 프레임 레이트 낮음 / 보통 / 높음.
    public UIToggle m_frameRateHigh;

    public UIToggle m_frameRateNormal;

    public UIToggle m_frameRateLow;

    // 화면 비율 유지 On/Off.
    public UIToggle m_onKeepAspectRatio;

    public UIToggle m_offKeppAspectRatio;

    //속성가이드 위젯
    public UIWidget m_property_widget;

    //속성가이드 정보를 확인할 수 있는 컴포넌트
    public UILabel m_property_label;

    //에브리플레이 위젯
    public UIWidget m_everyplay_widget;

    //에브리플레이 정보를 확인할 수 있는 컴포넌트
    public UILabel m_everyplay_label;

    /// <summary>
    /// 유저 인터페이스 설정창 On
    /// </summary>
    public override void OnShow()
    {
        base.OnShow();

        //배경음악 셋팅
        m_isOnBGM = PrivateDBManager.Instance.m_gameSetting.m_isOnBGM;     
        // Both halves of each On/Off pair are written from one flag, so exactly one of them is
        // selected.
        m_onBGM.value = m_isOnBGM;
        m_offBGM.value = !m_isOnBGM;

        //효과음 셋팅
        m_isOnEffectSound = PrivateDBManager.Instance.m_gameSetting.m_isOnEffectSound;
        m_onEffectSound.value = m_isOnEffectSound;
        m_offEffectSound.value = !m_isOnEffectSound;

        //속성가이드 셋팅
        bool propertySetting = App.Instance.IsEnablePropertySetting();
        // When the setting is unavailable, the row is drawn at half alpha with a different label
        // instead of being hidden.
        m_property_widget.alpha = (propertySetting) ? 1f : 0.5f;
        string propertySettingName = (propertySetting) ? "SYS_elemental_guide_01" : "UI_userinfo_setting_13";
        m_property_label.text = LocalizationManager.Instance.GetString(propertySettingName);
        // While property settings are unavailable, the guide always shows as off, whatever value
        // is saved.
        m_isOnPropertyGuide = (propertySetting && PrivateDBManager.Instance.m_gameSetting.m_isOnPropertyGuide);
        m_onPropertyGuide.value = m_isOnPropertyGuide;
        m_offPropertyGuide.value = !m_isOnPropertyGuide;

        //에브리플레이 셋팅
        bool everyplaySetting = EveryplayController.Instance.IsSupported;
        m_everyplay_widget.alpha = (everyplaySetting) ? 1f : 0.5f;
        string everyplaySettingName = (everyplaySetting) ? "UI_userinfo_setting_05" : "UI_userinfo_setting_14";
        m_everyplay_label.text = LocalizationManager.Instance.GetString(everyplaySettingName);
        // An unsupported device always shows Everyplay as off, even if the saved flag is on.
        m_isOnEveryplay = (everyplaySetting && PrivateDBManager.Instance.m_gameSetting.m_isOnEveryplay);
        m_onEveryplay.value = m_isOnEveryplay;
        m_offEveryplay.value = !m_isOnEveryplay;

        // 프레임 레이트 낮음 / 보통 / 높음.
        m_frameRateLow.value = false;
        m_frameRateNormal.value = false;
        m_frameRateHigh.value = false;

        // 로컬저장소에 있는 Quality 설정 참조하여 설정 세팅.
        var gameSetting = PrivateDBManager.Instance.m_gameSetting;
        int frameRateLevel = gameSetting.m_frameRateLevel;

        switch ((PrivateDBManager.PDBGameSetting.FrameRateLevel)frameRateLevel)
        {
            case PrivateDBManager.PDBGameSetting.FrameRateLevel.Low:
                m_frameRateLow.value = true;
                break;

            case PrivateDBManager.PDBGameSetting.FrameRateLevel.Normal:
                m_frameRateNormal.value = true;
                break;

            case PrivateDBManager.PDBGameSetting.FrameRateLevel.High:
                m_frameRateHigh.value = true;
                break;
        }

        // 화면 비율 유지 On/Off.
        var isKeepAspectRatio = PrivateDBManager.Instance.m_gameSetting.m_isOnKeepAspectRatio;
        m_onKeepAspectRatio.value = isKeepAspectRatio;
        m_offKeppAspectRatio.value = !isKeepAspectRatio;
    }

    public override void OnHide()
    {
        // Hiding saves again, so any setting changed while open is persisted even if no handler
        // saved it.
        base.OnHide();

        //설정 저장
        PrivateDBManager.Instance.m_gameSetting.Save();
    }

    /// <summary>
    /// 배경음악 On
    /// </summary>
    public void OnBackgroundMusic()
    {
        // The guard skips the mute call and the save when the toggle fires for its current state.
        if (m_isOnBGM == false)
        {
            //배경음악 사운드 옵션 설정
            SoundManager.MuteMusic(false);

            //배경음악 셋팅 변경
            PrivateDBManager.Instance.m_gameSetting.m_isOnBGM = m_isOnBGM = true;            
            PrivateDBManager.Instance.m_gameSetting.Save();
        }
    }

    /// <summary>
    /// 배경음악 Off
    /// </summary>
    public void OffBackgroundMusic()
    {
        if (m_isOnBGM == true)
        {
            //배경음악 사운드 옵션 설정
            SoundManager.MuteMusic(true);

            //로비 화면일때 배경음악 사운드 옵션 설정과 관게없이 재생 -> Mute False로 변경한다.
            if (App.Instance.SCENE == SCENE_STATE.Lobby)
            {
                // In the lobby, the lobby track is connected and played right after muting, as the
                // comment above describes.
                SoundManager.AddSoundConnection(
                    SoundManager.CreateSoundConnection("Lobby",
                        new AudioClip[] { Util.LoadAudioClip("Lobby_04", "Sounds/bgm") }
                    )
                );
                SoundManager.PlayConnection("Lobby");
            }

            //배경음악 셋팅 변경
            PrivateDBManager.Instance.m_gameSetting.m_isOnBGM = m_isOnBGM = false;
            PrivateDBManager.Instance.m_gameSetting.Save();
        }
    }

    /// <summary>
    /// 효과음 On
    /// </summary>
    public void OnEffectSound()
    {
        if (m_isOnEffectSound == false)
        {
            //효과음 사운드 옵션 설정
            SoundManager.MuteSFX(false);

            //효과음 셋팅 변경
            PrivateDBManager.Instance.m_gameSetting.m_isOnEffectSound = m_isOnEffectSound = true;            
            PrivateDBManager.Instance.m_gameSetting.Save();
        }
    }

    /// <summary>
    /// 효과음 Off
    /// </summary>
    public void OffEffectSound()
    {
        if (m_isOnEffectSound == true)
        {
            //효과음 사운드 옵션 설정
            SoundManager.MuteSFX(true);

            //효과음 셋팅 변경
            PrivateDBManager.Instance.m_gameSetting.m_isOnEffectSound = m_isOnEffectSound = false;            
            PrivateDBManager.Instance.m_gameSetting.Save();
        }
    }

    /// <summary>
    /// 속성 가이드 On
    /// </summary>
    public void OnPropertyGuide()
    {
        // When the feature is disabled, the toggles are pushed back to the cached state, so the
        // tap has no visible or saved effect.
        if (!App.Instance.IsEnablePropertySetting())
        {
            m_onPropertyGuide.value = m_isOnPropertyGuide;
            m_offPropertyGuide.value = !m_isOnPropertyGuide;
            return;
        }
        if (m_isOnPropertyGuide == false)
        {

            //속성 가이드 셋팅 변경
            PrivateDBManager.Instance.m_gameSetting.m_isOnPropertyGuide = m_isOnPropertyGuide = true;
            PrivateDBManager.Instance.m_gameSetting.Save();
        }
    }

    /// <summary>
    /// 속성 가이드 Off
    /// </summary>
    public void OffPropertyGuide()
    {
        if (!App.Instance.IsEnablePropertySetting())
        {
            m_onPropertyGuide.value = m_isOnPropertyGuide;
            m_offPropertyGuide.value = !m_isOnPropertyGuide;
            return;
        }
        if (m_isOnPropertyGuide == true)
        {

            //속성 가이드 셋팅 변경
            PrivateDBManager.Instance.m_gameSetting.m_isOnPropertyGuide = m_isOnPropertyGuide = false;
            PrivateDBManager.Instance.m_gameSetting.Save();
        }
    }

    /// <summary>
    /// 에브리플레이 On
    /// </summary>
    public void OnEveryplay()
    {
        if (m_isOnEveryplay == false)
        {
            // Support is checked only on a real change. An unsupported device snaps the toggles
            // back to off and never saves.
            if (!EveryplayController.Instance.IsSupported)
            {
                m_onEveryplay.value = false;
                m_offEveryplay.value = true;
                return;
            }

            //에브리플레이 셋팅 변경
            PrivateDBManager.Instance.m_gameSetting.m_isOnEveryplay = m_isOnEveryplay = true;            
            PrivateDBManager.Instance.m_gameSetting.Save();

            // The loader may not exist in the current scene. The setting is saved either way.
            if (EveryplayManagerLoader.Instance != null)
            {
                EveryplayManagerLoader.Instance.Load();
            }            
        }
    }

    /// <summary>
    /// 에브리플레이 Off
    /// </summary>
    public void OffEveryplay()
    {
        if (m_isOnEveryplay == true)
        {

            //에브리플레이 셋팅 변경
            PrivateDBManager.Instance.m_gameSetting.m_isOnEveryplay = m_isOnEveryplay = false;            
            PrivateDBManager.Instance.m_gameSetting.Save();

            // On turning off, the loader's Save is called rather than an unload.
            if (EveryplayManagerLoader.Instance != null)
            {
                EveryplayManagerLoader.Instance.Save();
            }
        }
    }

    /// <summary>
    /// 프레임 레이트 설정 - 낮음.
    /// </summary>
    public void OnFrameRateLow()
    {
        int curFrameRateLevel = PrivateDBManager.Instance.m_gameSetting.m_frameRateLevel;

        // The current level is read from the saved settings, not from the toggles, so tapping the
        // active option does nothing.
        if (curFrameRateLevel == (int)PrivateDBManager.PDBGameSetting.FrameRateLevel.Low)
        {
            return;
        }

        PrivateDBManager.Instance.m_gameSetting.m_frameRateLevel = (int)PrivateDBManager.PDBGameSetting.FrameRateLevel.Low;
        PrivateDBManager.Instance.m_gameSetting.Save();

        // The frame rate is fetched only after the new level is saved.
        var targetFrameRate = Util.GetTargetFrameRate(false);

        Application.targetFrameRate = targetFrameRate;
    }

    /// <summary>
    /// 프레임 레이트 설정 - 보통.
    /// </summary>
    public void OnFrameRateNormal()
    {
        int curFrameRateLevel = PrivateDBManager.Instance.m_gameSetting.m_frameRateLevel;

        if (curFrameRateLevel == (int)PrivateDBManager.PDBGameSetting.FrameRateLevel.Normal)
        {
            return;
        }

        PrivateDBManager.Instance.m_gameSetting.m_frameRateLevel = (int)PrivateDBManager.PDBGameSetting.FrameRateLevel.Normal;
        PrivateDBManager.Instance.m_gameSetting.Save();

        var targetFrameRate = Util.GetTargetFrameRate(false);

        Application.targetFrameRate = targetFrameRate;
    }

    /// <summary>
    /// 프레임 레이트 설정 - 높음.
    /// </summary>
    public void OnFrameRateHigh()
    {
        int curFrameRateLevel = PrivateDBManager.Instance.m_gameSetting.m_frameRateLevel;

        if (curFrameRateLevel == (int)PrivateDBManager.PDBGameSetting.FrameRateLevel.High)
        {
            return;
        }

        PrivateDBManager.Instance.m_gameSetting.m_frameRateLevel = (int)PrivateDBManager.PDBGameSetting.FrameRateLevel.High;
        PrivateDBManager.Instance.m_gameSetting.Save();

        var targetFrameRate = Util.GetTargetFrameRate(false);

        Application.targetFrameRate = targetFrameRate;
    }

    /// <summary>
    /// 화면 비율 유지 On.
    /// </summary>
    public void OnKeepAspectRatio()
    {
        // There is no cached field for this setting; the saved value is the only state.
        if (PrivateDBManager.Instance.m_gameSetting.m_isOnKeepAspectRatio == false)
        {
            //화면비율 유지 셋팅 변경
            PrivateDBManager.Instance.m_gameSetting.m_isOnKeepAspectRatio = true;
            PrivateDBManager.Instance.m_gameSetting.Save();

            //화면비율 업데이트 Message 전송
            var cameras = FindObjectsOfType<Camera>();
            
            for(int i = 0, count = cameras.Length; i < count; ++i)
            {
                // DontRequireReceiver lets cameras without an OnKeepAspectRatioChanged handler
                // ignore the message without error.
                cameras[i].SendMessage("OnKeepAspectRatioChanged", SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    /// <summary>
    /// 화면 비율 유지 off.
    /// </summary>
    public void OffKeepAspectRatio()
    {
        if (PrivateDBManager.Instance.m_gameSetting.m_isOnKeepAspectRatio == true)
        {
            //화면비율 유지 셋팅 변경
            PrivateDBManager.Instance.m_gameSetting.m_isOnKeepAspectRatio = false;
            PrivateDBManager.Instance.m_gameSetting.Save();

            //화면비율 업데이트 Message 전송
            var cameras = FindObjectsOfType<Camera>();

            for (int i = 0, count = cameras.Length; i < count; ++i)
            {
                cameras[i].SendMessage("OnKeepAspectRatioChanged", SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
