/*
 * Steps the unit enhance coach marks through five objects and records EndUnitEnhance when the
 * fifth is shown. OnSetEnhanceSeq hides all five and opens step 1, and the later handlers switch
 * one step at a time. The back handler closes the enhance screen and shows a dialog whose action
 * comes from TutorialManager.
 */
using UnityEngine;

public class PageTutorialUnitEnhance : UIBasePage {
    private static PageTutorialUnitEnhance m_this;
    public static PageTutorialUnitEnhance Instance { get { return m_this; } }

    public GameObject m_tutorialUnitEnhanceg_1;

    public GameObject m_tutorialUnitEnhanceg_2;
    public GameObject m_tutorialUnitEnhanceg_3;
    public GameObject m_tutorialUnitEnhanceg_4;
    public GameObject m_tutorialUnitEnhanceg_5;



    void Awake() {
        m_this = this;
    }

    void OnDestroy() {
        m_this = null;
    }

    public void OnClickSkip()
    {

	}
	

	public void OnSetEnhanceSeq()
	{
		m_tutorialUnitEnhanceg_1.SetActive(false);
		m_tutorialUnitEnhanceg_2.SetActive(false);
		m_tutorialUnitEnhanceg_3.SetActive(false);
		m_tutorialUnitEnhanceg_4.SetActive(false);
		m_tutorialUnitEnhanceg_5.SetActive(false);

		TutorialSetEnhanceSeq();
	}

	/// <summary>
	/// Shows step 1 without hiding anything, so it relies on OnSetEnhanceSeq having cleared the
	/// other steps first.
	/// </summary>
	public void TutorialSetEnhanceSeq()
	{
		m_tutorialUnitEnhanceg_1.SetActive(true);
	}

	public void OnSetEnhanceSeqOne()
	{
		m_tutorialUnitEnhanceg_1.SetActive(false);
		m_tutorialUnitEnhanceg_2.SetActive(true);
	}

	public void OnSetEnhanceSeqTwo()
	{
		m_tutorialUnitEnhanceg_2.SetActive(false);
		m_tutorialUnitEnhanceg_3.SetActive(true);
	}
	
	public void OnSetEnhanceSeqTwoThird()
	{
		// Closes steps 2 and 3 together with no next step shown, whichever of them is up.
		m_tutorialUnitEnhanceg_2.SetActive(false);
		m_tutorialUnitEnhanceg_3.SetActive(false);
	}

	public void OnSetEnhanceSeqThird()
	{
		// Step 3 closes with no next step shown; OnSetEnhanceSeqFour opens step 4 separately.
		m_tutorialUnitEnhanceg_3.SetActive(false);

		App.Instance.m_isNetWaitEscapeKey = false;
	}

	public void OnSetEnhanceSeqFour()
	{
		m_tutorialUnitEnhanceg_4.SetActive(true);
	}

	public void OnSetEnhanceSeqFive()
	{
		m_tutorialUnitEnhanceg_4.SetActive(false);
		m_tutorialUnitEnhanceg_5.SetActive(true);
		
		// 튜토리얼 진행 정보 저장						
		App.Instance.m_userData.m_tutorialSeqPlay = TUTORIAL_SEQ_PLAY.EndUnitEnhance;
	}

    public void OnClickTutorialEnhanceBack()
    {

		sgs_PanelManager.HideScreen("UX03_UnitEnhance", "all");
		sgs_PanelManager.ShowParentScreen();	
		
		// The delegate binds TutorialManager.Instance when it is created, so that instance must
		// exist here; it becomes the action of the "tutorial_303" dialog, which is shown after the
		// screen change.
		System.Action action = new System.Action(TutorialManager.Instance.TutorialUnitBackLobby) ;		
		Util.ShowPageNormalDialogMode("tutorial_303", null, action);

    }
}
