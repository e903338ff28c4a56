/*
 * Drives the opening cut scene and the nickname entry page of the tutorial. Awake builds a
 * particle background when a cut scene animation is assigned. StartCutScene plays that animation;
 * when it stops, the Opening03_Cutscene screen is replaced by Opening04_NickName, and the skip
 * button makes the same swap at once. OnClickCreateNickname checks the typed name, stores it in
 * the local account, saves, and sends a register request. NickNameComplete then records the
 * tutorial step and opens the lobby, with m_fullSkip choosing between the two lobby setups.
 * OnChangeNicknameInputText and the create check share m_isOnlyEnglish, so the input limit and the
 * accepted length stay in step.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class PageTutorialNickname : UIBasePage
{
    /// <summary>
    /// Static handle to the live page, set in Awake and cleared in OnDestroy; if two pages are
    /// alive, the one that woke last is returned.
    /// </summary>
    private static PageTutorialNickname m_this;
    public static PageTutorialNickname Instance { get { return m_this; } }
   
    // 전체스킵체크
    private bool m_fullSkip = false;

    // 사용된 금칙어
    private string m_usedBanword;

    // 영문 체크
    private bool m_isOnlyEnglish = false;

    public UIInput m_input_nickname;

    // 약관
    public UIButton m_btnAccessTerms;
    public UIButton m_btnPrivacyPolicy;

    //cut scene
    public Animation m_cutSceceEff;
    private GameObject m_background = null;

    public UIButton m_fullSkipBtn;

    private void Awake()
    {
        if (m_cutSceceEff != null)
            CreateParticleBackground(); 

        m_this = this;
		// Starts true so that the 12-character limit Start sets and the length check in
		// OnClickCreateNickname agree until the first text change recomputes it.
		m_isOnlyEnglish = true;
		if(m_fullSkipBtn != null)
			m_fullSkipBtn.gameObject.SetActive(false);
    }

    private void Start()
    {
        // The terms and privacy buttons are hidden only when the session country code is "KR" and
        // shown for every other code; an unassigned button is skipped.
        if (NMSession.GetInstance().GetCountryCode().Equals("KR"))
        {
            if (m_btnAccessTerms != null)
            {
                m_btnAccessTerms.gameObject.SetActive(false);
            }
            if (m_btnPrivacyPolicy != null)
            {
                m_btnPrivacyPolicy.gameObject.SetActive(false);
            }
        }
        else
        {
            if (m_btnAccessTerms != null)
            {
                m_btnAccessTerms.gameObject.SetActive(true);
            }
            if (m_btnPrivacyPolicy != null)
            {
                m_btnPrivacyPolicy.gameObject.SetActive(true);
            }
        }

        if (m_input_nickname != null)
        {
            // Matches the English-only limit that m_isOnlyEnglish starts with;
            // OnChangeNicknameInputText lowers it to 8 once non-English text is typed.
            m_input_nickname.characterLimit = 12;
        }
    }


    private void OnDestroy()
    {
        m_this = null;
    }

    /// <summary>
    /// CutScene 실행
    /// </summary>
    public void StartCutScene()
    {
        // Started by name on this component, so the coroutine stops if the page's GameObject is
        // deactivated or destroyed.
        StartCoroutine("StartAni");
    }

    /// <summary>
    /// Cut Scene Play
    /// </summary>
    private IEnumerator StartAni()
    {
        // With no animation assigned, the coroutine ends at once and no screen is switched, so the
        // cut scene screen stays until the skip button is pressed.
        if (m_cutSceceEff != null)
        {
            m_cutSceceEff.gameObject.SetActive(true);

            m_cutSceceEff.Rewind();
            m_cutSceceEff.Play();

            while (true)
            {
                // Polls once per frame after rendering. When isPlaying turns false, it hides the
                // animation object, makes the same screen swap as OnClickCutSceceSkip, and leaves
                // the loop.
                yield return new WaitForEndOfFrame();
                if (false == m_cutSceceEff.isPlaying)
                {
                    m_cutSceceEff.gameObject.SetActive(false);
                    sgs_PanelManager.HideScreen("Opening03_Cutscene", "Opening03_Cutscene");
                    sgs_PanelManager.ShowScreen("Opening04_NickName", "Opening04_NickName");
                   
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Swaps straight to the nickname screen without waiting for the animation to finish.
    /// </summary>
    public void OnClickCutSceceSkip()
    {
        sgs_PanelManager.HideScreen("Opening03_Cutscene", "Opening03_Cutscene");
        sgs_PanelManager.ShowScreen("Opening04_NickName", "Opening04_NickName");
    }

    public void OnClickCreateNickname()
    {
        if (m_input_nickname == null)
        {
            Debug.LogError("m_input_nickname is NULL");
            return;
        }

        // The checks run in order: special characters, then banned words, then length. The first
        // failure shows its dialog and returns before anything is stored or sent.
        if (Util.IsContainsSpeicalCharacter(m_input_nickname.value))
        {
            Util.ShowOkDialog("SYS_error_nicknamevaild_01");
            return;
        }

        // On a match, the word found is written into m_usedBanword and inserted into the localized
        // error text through string.Format.
        if (Util.IsContainsBanWord(BANWORD_CHECK_TYPE.NickName, m_input_nickname.value, out m_usedBanword))
        {
            Util.ShowOkDialog(string.Format(LocalizationManager.Instance.GetString("SYS_error_nicknamefilter_01"), m_usedBanword));
            return;
        }

        // The bound depends on the last text change: English-only text allows 2 to 12 characters,
        // anything else 2 to 8. For example, a 10-character English name passes, but a
        // 10-character name with one non-English letter is rejected.
        int maxCharacterLimit = m_isOnlyEnglish ? 12 : 8;

        if (m_input_nickname.value.Length < 2 || m_input_nickname.value.Length > maxCharacterLimit)
        {
            Util.ShowOkDialog("SYS_create_name_01");
            return;
        }

        // The name is stored and saved locally before the server request goes out, paired with the
        // selected server, the selected uuid and the fixed tag "temp".
        PrivateDBManager.Instance.m_gameSetting.m_selected_nick = m_input_nickname.value;
        PrivateDBManager.Instance.m_account.AddNick(PrivateDBManager.Instance.m_gameSetting.m_selected_server,
                                                    PrivateDBManager.Instance.m_gameSetting.m_selected_uuid,
                                                    PrivateDBManager.Instance.m_gameSetting.m_selected_nick, "temp");
        PrivateDBManager.Instance.m_account.Save();

        PacketManager.Instance.gameClient.RequestRegisterNickname(m_input_nickname.value);

		// Reached only after validation passes; a failed check returns earlier and leaves the flag
		// as it was. OnClickTutorialFullSkip calls this method first and sets the flag to true
		// afterwards, so this reset does not undo the full skip.
		m_fullSkip = false;
    }

	// 전체스킵
	public void OnClickTutorialFullSkip()
	{
		// 닉네임 생성 처리
		OnClickCreateNickname();
		
		// 전체 스킵 bool
		m_fullSkip = true;
	}


    /// <summary>
    /// Reads m_fullSkip to choose a path. A full skip records DevelopmentFullSkip, returns to the
    /// parent screen and hides the lobby blind; otherwise NickNameComplete is recorded and the
    /// blind is shown. Both paths store the step locally, send it to the server, and run the
    /// lobby's AfterShow then PacketStart.
    /// </summary>
    public void NickNameComplete()
    {
        if (m_fullSkip == true)
        {            
            // 튜토리얼 진행 정보 저장
            App.Instance.m_userData.m_tutorialSeqPlay = TUTORIAL_SEQ_PLAY.DevelopmentFullSkip;
            PacketManager.Instance.gameClient.RequestTutorialSequenceUpdate(TUTORIAL_SEQ_PLAY.DevelopmentFullSkip);

            // 로비로 이동
            sgs_PanelManager.ShowParentScreen();

            // The lobby calls are skipped when no lobby instance exists, but the tutorial step has
            // already been stored and sent.
            if (Lobby.Instance != null)
            {
                // 로비 컨텐츠 Open
                Lobby.Instance.AfterShow();
                // 로비 패킷 요청
                Lobby.Instance.PacketStart();
                // Blind 처리 페이지 비활성
                Lobby.Instance.m_blindLobby.SetActive(false);
            }
        }
        else
        {   
            // 튜토리얼 진행정보 저장
            App.Instance.m_userData.m_tutorialSeqPlay = TUTORIAL_SEQ_PLAY.NickNameComplete;
            PacketManager.Instance.gameClient.RequestTutorialSequenceUpdate(TUTORIAL_SEQ_PLAY.NickNameComplete);

            if (Lobby.Instance != null)
            {
                // 로비 컨텐츠 Open
                Lobby.Instance.AfterShow();
                // 로비 패킷 요청
                Lobby.Instance.PacketStart();
                // Blind 처리 페이지 활성
                Lobby.Instance.m_blindLobby.SetActive(true);
            }
        }
    }

    public void NickNameCancel()
    {
        // Uses the same dialog key as the length check in OnClickCreateNickname.
        Util.ShowOkDialog("SYS_create_name_01");
    }

    /// <summary>
    /// 이용약관 표시
    /// </summary>
    public void OnClickShowAccessTerms()
    {
        // Opens the terms view only on mobile platforms; elsewhere the button does nothing. The
        // "KR" country code picks the local terms view, and every other code picks the global one.
        if (Application.isMobilePlatform)
        {
            if (NMSession.GetInstance().GetCountryCode().Equals("KR"))
            {
                // 회원약관동의
                NMUiView.ShowPromotionView(NMUiView.PROMOTION_TYPE.AgreeAccessNMember, (viewState) => { Debug.Log(string.Format("AccessTerms : {0}", viewState.ToString())); });
            }
            else
            {
                // 글로벌 회원약관 보기
                NMUiView.ShowPromotionView(NMUiView.PROMOTION_TYPE.AgreeAccessGlobalNMember, (viewState) => { Debug.Log(string.Format("AccessTerms : {0}", viewState.ToString())); });
            }
        }
    }

    /// <summary>
    /// 개인정보 처리방침 표시
    /// </summary>
    public void OnClickPrivacyPolicy()
    {
        if (Application.isMobilePlatform)
        {
            // Same platform and country split as the terms view, using the privacy view types.
            if (NMSession.GetInstance().GetCountryCode().Equals("KR"))
            {
                // 개인정보처리방침
                NMUiView.ShowPromotionView(NMUiView.PROMOTION_TYPE.AgreeAccessPrivacy, (viewState) => { Debug.Log(string.Format("PrivacyPolicy : {0}", viewState.ToString())); });
            }
            else
            {
                // 글로벌 개인정보처리방침
                NMUiView.ShowPromotionView(NMUiView.PROMOTION_TYPE.AgreeAccessGlobalPrivacy, (viewState) => { Debug.Log(string.Format("PrivacyPolicy : {0}", viewState.ToString())); });
            }
        }
    }

    /// <summary>
    /// 닉네임 문자열 변경시 호출됨 (제한문자 개수 변경)
    /// </summary>
    public void OnChangeNicknameInputText()
    {
        if (m_input_nickname == null)
        {
            Debug.LogError("m_input_nickname is NULL");
            return;
        }

        // Recomputed on every text change, so the input limit follows the current text: 12 for
        // English-only text, 8 otherwise.
        m_isOnlyEnglish = Util.IsUseOnlyEnglish(m_input_nickname.value);

        m_input_nickname.characterLimit = m_isOnlyEnglish ? 12 : 8;
    }


    /// <summary>
    /// Cut Scene inst
    /// </summary>
    private void CreateParticleBackground()
    {
        // Loaded from the CutScene prefab folder; if the load returns null, nothing else happens.
        m_background = Util.InstPrefab("Particle_Background_01", "ui/prefabs/CutScene/", false);
        if (m_background != null)
        {
            ParticleSystem[] particleList = m_background.GetComponentsInChildren<ParticleSystem>();
            for (int i = 0; i < particleList.Length; ++i)
            {
                if (particleList[i] == null)
                    continue;
                // Play(true) also starts each system's children; null entries are skipped.
                particleList[i].Play(true);
            }

            // Parents the background under this page, so it moves, hides and is destroyed with the
            // page.
            Util.AttachToParent(m_background.transform, this.transform);
        }
    }
}
