/*
 * Opening dialogue of the in-game tutorial. Start returns to the parent screen and lifts the lobby
 * blind, skip opens the Opening02_TutorialSkipCheck popup, and the skip reward records
 * EndUnitEnhance and reopens the lobby.
 */
using UnityEngine;

public class PageTutorialStartDialogue : UIBasePage {
    private static PageTutorialStartDialogue m_this;
    public static PageTutorialStartDialogue Instance { get { return m_this; } }

	public UIButton m_FullSkip;

    void Awake() {
        m_this = this;
		// The full-skip button is hidden on wake, and nothing in this page shows it again.
		m_FullSkip.gameObject.SetActive(false);
    }

    void OnDestroy() {
        m_this = null;
    }

	public void OnClickInGameTutorialStart()
	{
		// 튜토리얼 시작
		sgs_PanelManager.ShowParentScreen();

		if(Lobby.Instance != null)
		{
			Lobby.Instance.m_blindLobby.SetActive(false);
		}
	}

	public void OnClickInGameTutorialSkip()
	{
		// 튜토리얼 전체스킵 여부 확인 팝업
		sgs_PanelManager.ShowScreen("Opening02_TutorialSkipCheck", "all", true);
	}
	
	public void OnClickTutorialFullSkip()
	{
		
	}
	
	/// <summary>
	/// Stores the step only in local user data; unlike the nickname page, no update request is sent
	/// here.
	/// </summary>
	public void InGameTutorialSkipReward()
	{
		// 튜토리얼 진행 정보 저장
		App.Instance.m_userData.m_tutorialSeqPlay = TUTORIAL_SEQ_PLAY.EndUnitEnhance;
		
		sgs_PanelManager.ShowParentScreen();
		
		if(Lobby.Instance != null)
		{
            Lobby.Instance.AfterShow();
			Lobby.Instance.m_blindLobby.SetActive(false);
		}
	}
}
