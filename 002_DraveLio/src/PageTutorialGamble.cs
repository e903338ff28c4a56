/*
 * Controls the buttons of the gamble tutorial overlay and exposes the live page through a static
 * Instance, which Awake sets and OnDestroy clears. OnSetGambleSeq shows only the normal button,
 * and OnSetGambleSeqTwo reveals the back button. The back handler hides that button again, closes
 * the UX21_SoulGamble overlay and returns to the parent screen.
 */
using UnityEngine;

public class PageTutorialGamble : UIBasePage
{
    // Static Var Start
    static PageTutorialGamble m_this;
    public static PageTutorialGamble Instance { get { return m_this; } }
    // Static Var End

    //--[UI LINK START]--
    public UIButton m_tutorialGambleNormal;
    public UIButton m_tutorialGamblePremium;
    public UIButton m_tutorialGambleback;
    //--[UI LINK END]--

    //--[FUNCTION START]--
    void Awake()
    {
        m_this = this;
    }
    void OnDestroy()
    {
        m_this = null;
    }

    public void OnSetGambleSeq()
    {
        m_tutorialGambleNormal.gameObject.SetActive(true);
        m_tutorialGamblePremium.gameObject.SetActive(false);
        m_tutorialGambleback.gameObject.SetActive(false);
    }

    public void OnSetGambleSeqOne()
    {

    }

    public void OnSetGambleSeqTwo()
    {
        m_tutorialGambleback.gameObject.SetActive(true);
    }

    public void OnClickTutorialGambleNormal()
    {
        
    }

    public void OnClickTutorialGambleBack()
    {
        m_tutorialGambleback.gameObject.SetActive(false);
        sgs_PanelManager.HideScreen("UX21_SoulGamble", "UX21_SoulGamble", false, false, false);
        sgs_PanelManager.ShowParentScreen();
    }

    //--[FUNCTION END]--
}
