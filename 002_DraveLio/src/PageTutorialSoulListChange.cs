/*
 * Steps the soul list change coach marks by switching step objects on and off. OnSetSoulChangeSeq
 * resets to step 0, and the One, Two and Thr methods each move one step on. OnClickFour then walks
 * the step-3 sub-objects and step 4, using m_index as a counter. OnClickSoulChangeSeqBack leaves
 * the sequence and returns to the main screen.
 */
using UnityEngine;

public class PageTutorialSoulListChange : UIBasePage {
    private static PageTutorialSoulListChange m_this;
    public static PageTutorialSoulListChange Instance { get { return m_this; } }

    /// <summary>
    /// Counts OnClickFour calls since the last OnSetSoulChangeSeq; OnSetSoulChangeSeqThr does not
    /// reset it.
    /// </summary>
    public int m_index = 0;

    public GameObject m_tutorialSoulChange_0;
    public GameObject m_tutorialSoulChange_1;
    public GameObject m_tutorialSoulChange_2;
    public GameObject m_tutorialSoulChange_3;
	public GameObject m_tutorialSoulChange_3_1;
	public GameObject m_tutorialSoulChange_3_2;
	public GameObject m_tutorialSoulChange_3_3;
    public GameObject m_tutorialSoulChange_4;
    
    void Awake() {
        m_this = this;
    }

    void OnDestroy() {
        m_this = null;
    }

    public void OnSetSoulChangeSeq()
    {
        m_index = 0;

        // Resets only the top-level step objects; the step-3 sub-objects keep their state until
        // OnSetSoulChangeSeqThr sets them.
        m_tutorialSoulChange_0.SetActive(true);
        m_tutorialSoulChange_1.SetActive(false);
        m_tutorialSoulChange_2.SetActive(false);
        m_tutorialSoulChange_3.SetActive(false);
        m_tutorialSoulChange_4.SetActive(false);
        
    }

    public void OnSetSoulChangeSeqOne()
    {
        m_tutorialSoulChange_0.SetActive(false);
        m_tutorialSoulChange_1.SetActive(true);        
    }

    public void OnSetSoulChangeSeqTwo()
    {
        m_tutorialSoulChange_1.SetActive(false);
        m_tutorialSoulChange_2.SetActive(true);
    }

   
    public void OnSetSoulChangeSeqThr()
    {
        m_tutorialSoulChange_2.SetActive(false);
        m_tutorialSoulChange_3.SetActive(true);

        m_tutorialSoulChange_3_1.SetActive(true);
		m_tutorialSoulChange_3_2.SetActive(false);
		m_tutorialSoulChange_3_3.SetActive(false);
		
    }

    public void OnClickFour()
    {
        // Trace from 0: the first call swaps 3_1 for 3_2, the second swaps 3_2 for 3_3, and the
        // third hides step 3 and shows step 4. From index 3 on, no case matches and only the
        // counter grows.
        switch (m_index)
        {
            case 0:
                m_tutorialSoulChange_3_1.SetActive(false);
                m_tutorialSoulChange_3_2.SetActive(true);
                break;

            case 1:
                m_tutorialSoulChange_3_2.SetActive(false);
                m_tutorialSoulChange_3_3.SetActive(true);
                break;

            case 2:
                m_tutorialSoulChange_3.SetActive(false);
                m_tutorialSoulChange_4.SetActive(true);
                break;
        }

        m_index++;

    }
    public void OnClickSoulChangeSeqBack()
    {
		// The panel is hidden and the escape-key block cleared only when the panel is showing; the
		// main screen is shown in every case.
		if(sgs_PanelManager.IsShowedPanel("UX16_SoulistChange2", "all") == true)
		{
			// 영혼리스트 변경페이지 숨김처리
			sgs_PanelManager.HideScreen("UX16_SoulistChange2", "all");

			App.Instance.m_isContentsOpenBlockedEscapeKey = false;
		}


        sgs_PanelManager.ShowMainScreen();

    }
}
