/*
 * Walks the team-setting coach marks by toggling seven step objects. OnSetTeamSeq shows step 0,
 * and the Zero and One handlers reach step 2. The Seq region then moves one step at a time from 2
 * to 6, while OnClickSetTeamSetTwo jumps straight to step 4. The final start button hands off to
 * the team setting page.
 */
using UnityEngine;

public class PageTutorialStageTeamSetting : UIBasePage {
    private static PageTutorialStageTeamSetting m_this;
    public static PageTutorialStageTeamSetting Instance { get { return m_this; } }

    public GameObject m_tutorialTeamSetting_0;
    public GameObject m_tutorialTeamSetting_1;
    public GameObject m_tutorialTeamSetting_2;
    public GameObject m_tutorialTeamSetting_3; 
    public GameObject m_tutorialTeamSetting_4; 
    public GameObject m_tutorialTeamSetting_5; 
    public GameObject m_tutorialTeamSetting_6; 
   

    void Awake() {
        m_this = this;
    }

    void OnDestroy() {
        m_this = null;
    }

    public void OnSetTeamSeq () 
    {
        // Resets only steps 0 to 2; steps 3 to 6 keep whatever state an earlier run left them in.
        m_tutorialTeamSetting_0.SetActive(true);
        m_tutorialTeamSetting_1.SetActive(false);
       m_tutorialTeamSetting_2.SetActive(false);
    }

    public void OnClickSetTeamSeqZero()
    {
        m_tutorialTeamSetting_0.SetActive(false);
        m_tutorialTeamSetting_1.SetActive(true); 

    }
    public void OnClickSetTeamSeqOne()
    {
        // Hides both 0 and 1, so step 2 is reached whether or not step 1 was ever shown.
        m_tutorialTeamSetting_0.SetActive(false);
        m_tutorialTeamSetting_1.SetActive(false);
        m_tutorialTeamSetting_2.SetActive(true);   
    }

    public void OnClickSetTeamSetTwo()
    {
        // Clears steps 0 to 3 and shows step 4, skipping step 3; steps 5 and 6 are left untouched.
        m_tutorialTeamSetting_0.SetActive(false);
        m_tutorialTeamSetting_1.SetActive(false);
        m_tutorialTeamSetting_2.SetActive(false);
        m_tutorialTeamSetting_3.SetActive(false);
        m_tutorialTeamSetting_4.SetActive(true);
    }

  
   
    #region Seq
    public void OnClickSetTeamSeqTwo()
    {
        m_tutorialTeamSetting_2.SetActive(false);
        m_tutorialTeamSetting_3.SetActive(true);   
    }

    public void OnClickSetTeamSeqThr()
    {
        m_tutorialTeamSetting_3.SetActive(false);
        m_tutorialTeamSetting_4.SetActive(true);   
    }

    public void OnClickSetTeamSeqFour()
    { 
        m_tutorialTeamSetting_4.SetActive(false);
        m_tutorialTeamSetting_5.SetActive(true);
    }

    public void OnClickSetTeamSeqFive()
    {
        m_tutorialTeamSetting_5.SetActive(false);
        m_tutorialTeamSetting_6.SetActive(true);
    }
    #endregion

    public void OnClickTutorialStartGame()
    {
        // Forwards to PageTeamSetting's OnClickStart, so that page's instance must be alive when
        // this button is pressed.
        PageTeamSetting.Instance.OnClickStart();
    }
}
