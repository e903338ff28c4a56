/*
 * Confirmation popup for skipping the tutorial; in the training-ground scene it pauses the game
 * while shown. Cancel, by button or by Escape, hides the popup, shows the skip button again if
 * needed, and resumes time. The skip reward reopens the lobby and the main screen.
 */
using UnityEngine;

public class PageTutorialSkipDialogue : UIBasePage
{
    private static PageTutorialSkipDialogue m_this;
    public static PageTutorialSkipDialogue Instance { get { return m_this; } }

    void Awake()
    {
        m_this = this;
    }

    void OnEnable()
    {
        // Time stops only in the training ground; OnClickSkipDialogCancel is the method here that
        // sets it back to 1.
        if(App.Instance.SCENE == SCENE_STATE.Game_TrainingGround )
        {
            Time.timeScale = 0;
        }
    }

    void OnDestroy()
    {
        m_this = null;
    }

    public void OnClickSkipDialogOK()
	{
	}

	public void OnClickSkipDialogCancel()
	{

		// 전체스킵 팝업 숨김
		sgs_PanelManager.HideScreen("Opening02_TutorialSkipCheck", "all");
        
        // 다시 튜토리얼 스킵 묻기 창이 안떳을때 띄어줌.
        if ((int)App.Instance.m_userData.m_tutorialSeqPlay < 1)
        {
            // The skip button is shown again only while the tutorial step value is below 1 and its
            // panel is not already up, so repeated cancels never open it twice.
            if (sgs_PanelManager.IsShowedPanel("Opening01_TutorialSkip", "Opening01_TutorialSkip") == false)
            {
                // 전체스킵 버튼 보이기
                sgs_PanelManager.ShowScreen("Opening01_TutorialSkip", "Opening01_TutorialSkip");
            }
        }

        // 훈련장 튜토리얼인 경우 타임 스케일 1로 

        if (App.Instance.SCENE == SCENE_STATE.Game_TrainingGround)
        {
            Time.timeScale = 1;

            this.gameObject.SetActive(false);
        }

	}

	public void InGameTutorialSkipReward()
	{
        if (Lobby.Instance != null)
        {
            Lobby.Instance.m_blindLobby.SetActive(false);
            Lobby.Instance.AfterShow();

        }
        if(App.Instance.SCENE == SCENE_STATE.Game_TrainingGround)
        {
            // In the training ground the lobby scene is loaded; the main screen is shown in either
            // scene.
            App.Instance.LoadLevel(SCENE_STATE.Lobby);
        }
      
        if (sgs_PanelManager.Instance != null)
        {
            sgs_PanelManager.Instance.SetMainScreenInst(false);
        }
        sgs_PanelManager.ShowMainScreen();
	}

    void Update()
    {

        // Update keeps running while timeScale is 0, so Escape can close the popup even while the
        // game is paused.
        if( Input.GetKeyUp(KeyCode.Escape))
        {
            // ESC 키를 누르면 스킵 팝업 취소와 같이 수행
            OnClickSkipDialogCancel();
        }
    }
}
