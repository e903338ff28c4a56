/*
 * Leaves the in-game tutorial in one of two ways: one returns to the parent screen and reopens the
 * lobby, the other resets the tutorial step to START and loads the lobby scene. Both first clear
 * the escape-key block.
 */
using UnityEngine;

public class PageTutorialReward : UIBasePage {
    private static PageTutorialReward m_this;
    public static PageTutorialReward Instance { get { return m_this; } }

    void Awake() {
        m_this = this;
    }

    void OnDestroy() {
        m_this = null;
    }

	public void OnClickIngameTutorialComplete()
	{
		
	}

	public void InGameTutorialCompleteReward()
	{
		App.Instance.m_isBlockedEscapeKey = false;
		sgs_PanelManager.ShowParentScreen();
		
		if(Lobby.Instance != null)
		{
			Lobby.Instance.m_blindLobby.SetActive(false);
			Lobby.Instance.AfterShow();
		}
	}
	
	public void TutorialInGameComplate()
	{
		App.Instance.m_isBlockedEscapeKey = false;
		App.Instance.m_userData.m_tutorialSeqPlay = TUTORIAL_SEQ_PLAY.START;
		App.Instance.LoadLevel(SCENE_STATE.Lobby);
	}
}
