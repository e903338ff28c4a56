/*
 * Two pause-menu panels that share persisted game settings. IngameUISetting loads BGM, effect
 * sound, element guide, Everyplay, frame rate and aspect ratio from PrivateDBManager into paired
 * on/off toggles when shown. Each toggle callback then writes, saves and applies one setting
 * immediately. When hidden it saves again and refreshes IngameUIStop. IngameUIStop shows the pause
 * overview, opens the hero-awaken and setting pages through IngameUISub's panel stack, and decides
 * which info objects to show from the game mode and main HUD state.
 */
using UnityEngine;


/*****************************************
 * IngameUISetting
 *****************************************/
public class IngameUISetting : MonoBehaviour
{
	/// <summary>
	/// Cached copies of the saved flags; the callbacks compare against these to act only on a real
	/// change.
	/// </summary>
	private bool m_isOnBGM;
	private bool m_isOnEffectSound;
	private bool m_isOnPropertyGuide;
	private bool m_isOnEveryplay;

	public UIToggle m_onBGM;
	public UIToggle m_offBGM;
	public UIToggle m_onEffectSound;
	public UIToggle m_offEffectSound;
	public UIToggle m_onPropertyGuide;
	public UIToggle m_offPropertyGuide;
	public UIToggle m_onEveryplay;
	public UIToggle m_offEveryplay;
	public UIToggle m_frameRateHigh;
	public UIToggle m_frameRateNormal;
	public UIToggle m_frameRateLow;
	public UIToggle m_onKeepAspectRatio;
	public UIToggle m_offKeppAspectRatio;
	public UIWidget m_property_widget;
	public UILabel m_property_label;
	public UIWidget m_everyplay_widget;
	public UILabel m_everyplay_label;
	public IngameUIStop m_stop_panel;


	/// <summary>
	/// Each on/off pair is set to complementary values so exactly one toggle of the pair shows as
	/// selected.
	/// </summary>
	private void OnEnable()
	{
		// Background Music
		m_isOnBGM = PrivateDBManager.Instance.m_gameSetting.m_isOnBGM;
		m_onBGM.value = m_isOnBGM;
		m_offBGM.value = !m_isOnBGM;

		// Effect Sound
		m_isOnEffectSound = PrivateDBManager.Instance.m_gameSetting.m_isOnEffectSound;
		m_onEffectSound.value = m_isOnEffectSound;
		m_offEffectSound.value = !m_isOnEffectSound;

		// Property Setting
		bool isEnablePropertySetting = App.Instance.IsEnablePropertySetting();
		// When the feature is unavailable, the row is dimmed to half alpha and its label is
		// swapped for a different localized string.
		m_property_widget.alpha = isEnablePropertySetting ? 1.0f : 0.5f;
		string szKey = isEnablePropertySetting ? "SYS_elemental_guide_01" : "UI_userinfo_setting_13";
		m_property_label.text = LocalizationManager.Instance.GetString(szKey);
		m_property_label.ProcessText();

		m_isOnPropertyGuide = App.Instance.IsOnPropertyGuide();
		m_onPropertyGuide.value = m_isOnPropertyGuide;
		m_offPropertyGuide.value = !m_isOnPropertyGuide;

		// Everyplay
		bool isEnableEveryplay = EveryplayController.Instance.IsSupported;
		m_everyplay_widget.alpha = isEnableEveryplay ? 1.0f : 0.5f;
		string szEveryplayKey = isEnableEveryplay ? "UI_userinfo_setting_05" : "UI_userinfo_setting_14";
		m_everyplay_label.text = LocalizationManager.Instance.GetString(szEveryplayKey);
		m_everyplay_label.ProcessText();

		// Everyplay shows as on only when it is supported and also saved as on, so an unsupported
		// device always shows off.
		m_isOnEveryplay = isEnableEveryplay && PrivateDBManager.Instance.m_gameSetting.m_isOnEveryplay;
		m_onEveryplay.value = m_isOnEveryplay;
		m_offEveryplay.value = !m_isOnEveryplay;

		// FPS
		m_frameRateLow.value = false;
		m_frameRateNormal.value = false;
		m_frameRateHigh.value = false;

		int frameRateLevel = PrivateDBManager.Instance.m_gameSetting.m_frameRateLevel;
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

		// Keep Aspect Ratio
		bool isOnKeepAspectRatio = PrivateDBManager.Instance.m_gameSetting.m_isOnKeepAspectRatio;
		m_onKeepAspectRatio.value = isOnKeepAspectRatio;
		m_offKeppAspectRatio.value = !isOnKeepAspectRatio;

	}


	/// <summary>
	/// Saving on close persists any changed setting, and the refresh lets the stop panel reflect a
	/// changed element-guide flag.
	/// </summary>
	private void OnDisable()
	{
		PrivateDBManager.Instance.m_gameSetting.Save();

		if (m_stop_panel != null)
			m_stop_panel.Refresh();
	}


	#region UI Callbacks
	public void OnBackgroundMusic()
	{
		SoundManager.PlaySFX(Util.LoadAudioClip("button01", "Sounds/UISound"));
		// Each callback plays the click sound first, but acts only when the state really changes,
		// so re-clicking the current choice saves nothing.
		if (!m_isOnBGM)
		{
			SoundManager.MuteMusic(false);
			// The setting and the cache are updated together and saved at once, keeping OnEnable
			// and later callbacks consistent.
			PrivateDBManager.Instance.m_gameSetting.m_isOnBGM = m_isOnBGM = true;
			PrivateDBManager.Instance.m_gameSetting.Save();
		}
	}


	public void OffBackgroundMusic()
	{
		SoundManager.PlaySFX(Util.LoadAudioClip("button01", "Sounds/UISound"));
		if (m_isOnBGM)
		{
			SoundManager.MuteMusic(true);
			PrivateDBManager.Instance.m_gameSetting.m_isOnBGM = m_isOnBGM = false;
			PrivateDBManager.Instance.m_gameSetting.Save();
		}
	}


	public void OnEffectSound()
	{
		SoundManager.PlaySFX(Util.LoadAudioClip("button01", "Sounds/UISound"));
		if (!m_isOnEffectSound)
		{
			SoundManager.MuteSFX(false);
			PrivateDBManager.Instance.m_gameSetting.m_isOnEffectSound = m_isOnEffectSound = true;
			PrivateDBManager.Instance.m_gameSetting.Save();
		}
	}


	public void OffEffectSound()
	{
		SoundManager.PlaySFX(Util.LoadAudioClip("button01", "Sounds/UISound"));
		if (m_isOnEffectSound)
		{
			SoundManager.MuteSFX(true);
			PrivateDBManager.Instance.m_gameSetting.m_isOnEffectSound = m_isOnEffectSound = false;
			PrivateDBManager.Instance.m_gameSetting.Save();
		}
	}

	public void OnPropertyGuide()
	{
		SoundManager.PlaySFX(Util.LoadAudioClip("button01", "Sounds/UISound"));
		// When the guide setting is disabled, the click is undone by restoring both toggles from
		// the cached value.
		if (!App.Instance.IsEnablePropertySetting())
		{
			m_onPropertyGuide.value = m_isOnPropertyGuide;
			m_offPropertyGuide.value = !m_isOnPropertyGuide;
			return;
		}

		if (!m_isOnPropertyGuide)
		{
			// Besides saving, the element guide object on the main HUD is shown or hidden right
			// away.
			PrivateDBManager.Instance.m_gameSetting.m_isOnPropertyGuide = m_isOnPropertyGuide = true;
			PrivateDBManager.Instance.m_gameSetting.Save();

			if (m_stop_panel != null)
				m_stop_panel.Refresh();

			GameObject obj = IngameUIMain.Instance.m_propertyGuide;
			if (obj != null)
				obj.SetActive(true);
		}
	}

	public void OffPropertyGuide()
	{
		SoundManager.PlaySFX(Util.LoadAudioClip("button01", "Sounds/UISound"));
		if (!App.Instance.IsEnablePropertySetting())
		{
			m_onPropertyGuide.value = m_isOnPropertyGuide;
			m_offPropertyGuide.value = !m_isOnPropertyGuide;
			return;
		}

		if (m_isOnPropertyGuide)
		{
			PrivateDBManager.Instance.m_gameSetting.m_isOnPropertyGuide = m_isOnPropertyGuide = false;
			PrivateDBManager.Instance.m_gameSetting.Save();

			if( m_stop_panel != null)
				m_stop_panel.Refresh();

			GameObject obj = IngameUIMain.Instance.m_propertyGuide;
			if (obj != null)
				obj.SetActive(false);
		}
	}

	public void OnEveryplay()
	{
		SoundManager.PlaySFX(Util.LoadAudioClip("button01", "Sounds/UISound"));

		if (!m_isOnEveryplay)
		{
			// An unsupported device forces the toggles back to off and leaves the saved value
			// untouched.
			if (!EveryplayController.Instance.IsSupported)
			{
				//cant use Everyplay
				m_onEveryplay.value = false;
				m_offEveryplay.value = true;
				return;
			}

			PrivateDBManager.Instance.m_gameSetting.m_isOnEveryplay = m_isOnEveryplay = true;
			PrivateDBManager.Instance.m_gameSetting.Save();

			// The loader is notified only if it exists in the scene.
			if (EveryplayManagerLoader.Instance != null)
				EveryplayManagerLoader.Instance.Load();
		}
	}

	public void OffEveryplay()
	{
		SoundManager.PlaySFX(Util.LoadAudioClip("button01", "Sounds/UISound"));

		if (m_isOnEveryplay)
		{
			PrivateDBManager.Instance.m_gameSetting.m_isOnEveryplay = m_isOnEveryplay = false;
			PrivateDBManager.Instance.m_gameSetting.Save();

			if( EveryplayManagerLoader.Instance != null)
				EveryplayManagerLoader.Instance.Save();
		}
	}
	
	public void OnFrameRateLow()
	{
		SoundManager.PlaySFX( Util.LoadAudioClip( "button01", "Sounds/UISound" ) );

		// Frame rate has no cached flag, so the saved level itself is compared; the new target
		// rate applies immediately via Application.targetFrameRate.
		if ( PrivateDBManager.Instance.m_gameSetting.m_frameRateLevel != ( int )PrivateDBManager.PDBGameSetting.FrameRateLevel.Low ) {
			PrivateDBManager.Instance.m_gameSetting.m_frameRateLevel = ( int )PrivateDBManager.PDBGameSetting.FrameRateLevel.Low;
			PrivateDBManager.Instance.m_gameSetting.Save();

			Application.targetFrameRate = Util.GetTargetFrameRate( false );
		}
	}

	public void OnFrameRateNormal()
	{
		SoundManager.PlaySFX( Util.LoadAudioClip( "button01", "Sounds/UISound" ) );

		if ( PrivateDBManager.Instance.m_gameSetting.m_frameRateLevel != ( int )PrivateDBManager.PDBGameSetting.FrameRateLevel.Normal ) {
			PrivateDBManager.Instance.m_gameSetting.m_frameRateLevel = ( int )PrivateDBManager.PDBGameSetting.FrameRateLevel.Normal;
			PrivateDBManager.Instance.m_gameSetting.Save();
			
			Application.targetFrameRate = Util.GetTargetFrameRate( false );
		}
	}

	public void OnFrameRateHigh()
	{
		SoundManager.PlaySFX( Util.LoadAudioClip( "button01", "Sounds/UISound" ) );

		if ( PrivateDBManager.Instance.m_gameSetting.m_frameRateLevel != ( int )PrivateDBManager.PDBGameSetting.FrameRateLevel.High ) {
			PrivateDBManager.Instance.m_gameSetting.m_frameRateLevel = ( int )PrivateDBManager.PDBGameSetting.FrameRateLevel.High;
			PrivateDBManager.Instance.m_gameSetting.Save();
			
			Application.targetFrameRate = Util.GetTargetFrameRate( false );
		}
	}

	public void OnKeepAspectRatio()
	{
		SoundManager.PlaySFX( Util.LoadAudioClip( "button01", "Sounds/UISound" ) );

		// Aspect ratio is also compared against the saved value directly, with no local cache.
		if ( !PrivateDBManager.Instance.m_gameSetting.m_isOnKeepAspectRatio ) {
			PrivateDBManager.Instance.m_gameSetting.m_isOnKeepAspectRatio = true;
			PrivateDBManager.Instance.m_gameSetting.Save();

			// update cameras
			Camera[] camList = MonoBehaviour.FindObjectsOfType( typeof( Camera ) ) as Camera[];
			foreach ( Camera cam in camList ) {
				cam.SendMessage( "OnKeepAspectRatioChanged", SendMessageOptions.DontRequireReceiver );
			}
		}
	}

	public void OffKeepAspectRatio()
	{
		SoundManager.PlaySFX( Util.LoadAudioClip( "button01", "Sounds/UISound" ) );

		if ( PrivateDBManager.Instance.m_gameSetting.m_isOnKeepAspectRatio ) {
			PrivateDBManager.Instance.m_gameSetting.m_isOnKeepAspectRatio = false;
			PrivateDBManager.Instance.m_gameSetting.Save();

			// update cameras
			Camera[] camList = MonoBehaviour.FindObjectsOfType( typeof( Camera ) ) as Camera[];
			foreach ( Camera cam in camList ) {
				cam.SendMessage( "OnKeepAspectRatioChanged", SendMessageOptions.DontRequireReceiver );
			}
		}
	}

	/// <summary>
	/// The OK button closes the settings by toggling the stop panel through the main UI.
	/// </summary>
	public void OnOkBtnClick()
	{
		IngameUIMain.Instance.ToggleStopPanel();
	}
	#endregion
}







/*****************************************
 * IngameUIStop
 *****************************************/
public class IngameUIStop : MonoBehaviour
{
	public IngameUIHeroAwaken m_heroAwaken_page;
	public IngameUISetting m_setting_page;

	public GameObject m_property_obj;
	public GameObject m_money_obj;
	public GameObject m_wave_obj;
	public GameObject m_boss_obj;
	public UISprite m_heroAwaken_btn_sprite;

	/// <summary>
	/// Starts true and is only ever set to false in Refresh, so once disabled it stays disabled for
	/// this component's lifetime.
	/// </summary>
	private bool m_enable_heroAwaken = true;

	public GameObject m_buttonGiveUp;


	private void OnEnable()
	{
		// Both sub-pages start hidden whenever the pause panel opens, so only the overview shows.
		if (m_heroAwaken_page) m_heroAwaken_page.gameObject.SetActive(false);
		if (m_setting_page) m_setting_page.gameObject.SetActive(false);

		Refresh();

		//1-1 튜터리얼 중엔 버튼 비활성, 필드 진입 이상 예외처리.
		if (App.Instance.m_selected_area == 1 && App.Instance.m_selected_stage == 1 && App.Instance.m_userData.IsPlayingTutorial() && m_buttonGiveUp)
		{
			// Hides the give-up button only during the tutorial on area 1, stage 1.
			m_buttonGiveUp.SetActive(false);
		}
	}


	public void Show(bool value)
	{
		// Calling Show with the current state does nothing, so Refresh is not repeated.
		if (this.gameObject.activeSelf == value)
			return;

		if (value)
		{
			// hide others
			m_heroAwaken_page.gameObject.SetActive(false);
			m_setting_page.gameObject.SetActive(false);

			Refresh();
		}
		else
		{
			// On hide, any open sub-page is closed before the panel itself is deactivated.
			if (m_heroAwaken_page.gameObject.activeInHierarchy)
				m_heroAwaken_page.gameObject.SetActive(false);

			if (m_setting_page.gameObject.activeInHierarchy)
				m_setting_page.gameObject.SetActive(false);
		}

		gameObject.SetActive(value);
	}	


	public void Refresh()
	{
		// Training ground or a full tutorial skip disables hero awakening.
		if (App.Instance.GameMode == GAME_MODE.TRAINING_GROUND || App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.DevelopmentFullSkip )
			m_enable_heroAwaken = false;
		// In training ground Refresh stops here, leaving the sprite colour and info objects as
		// they were.
		if (App.Instance.GameMode == GAME_MODE.TRAINING_GROUND)
			return;


		if (m_enable_heroAwaken)
		{
			m_heroAwaken_btn_sprite.color = Color.white;
		}
		else
		{
			// The three-argument Color keeps alpha at 1, so this grays the button by tint rather
			// than making it translucent.
			Color alpha_half = new Color(0.5f, 0.5f, 0.5f);
			m_heroAwaken_btn_sprite.color = alpha_half;
		}


		m_property_obj.SetActive(App.Instance.IsOnPropertyGuide());
		// Money info is hidden in infinite tower and hero story modes.
		m_money_obj.SetActive(App.Instance.GameMode != GAME_MODE.INFINITE_TOWER && App.Instance.GameMode != GAME_MODE.HERO_STORY);

		bool bShowBoss = IngameUIMain.Instance.m_boss_life_bar.gameObject.activeInHierarchy;
		bool bShowWave = IngameUIMain.Instance.m_wave_obj.activeInHierarchy;
		// The boss and wave info mirror the main HUD, but when both are visible there neither is
		// shown here; for example boss true and wave false shows only the boss object.
		if (bShowBoss && bShowWave)
		{
			bShowBoss = bShowWave = false;
		}

		m_boss_obj.SetActive(bShowBoss);
		m_wave_obj.SetActive(bShowWave);
	}



	#region UI Callbacks
	public void OnContinueBtnClick()
	{
		SoundManager.PlaySFX(Util.LoadAudioClip("button01", "Sounds/UISound"));
		IngameUIMain.Instance.ToggleStopPanel();
	}
		
	public void OnHeroAwakenBtnClick()
	{
		SoundManager.PlaySFX(Util.LoadAudioClip("button01", "Sounds/UISound"));

		// The click sound still plays when hero awakening is disabled; only opening the page is
		// skipped.
		if (!m_enable_heroAwaken)
			return;

		IngameUISub.Instance.PushPanel(m_heroAwaken_page.gameObject);
	}


	public void OnSettingBtnClick()
	{
		SoundManager.PlaySFX(Util.LoadAudioClip("button01", "Sounds/UISound"));

		IngameUISub.Instance.PushPanel(m_setting_page.gameObject);
	}

	public void OnGiveUpBtnClick()
	{
		SoundManager.PlaySFX(Util.LoadAudioClip("button01", "Sounds/UISound"));

		// Starts the finish action with false before closing the stop panel.
		IngameBase.i.StartFinishAction(false);
		IngameUIMain.Instance.ToggleStopPanel();
	}
	#endregion
}
