/*
 * Shows a tooltip, then a hero quest button carrying the equipped hero's icon, and forwards the
 * quest click to the lobby.
 */
using UnityEngine;

public class PageTutorialSoulListQuest : UIBasePage {
    private static PageTutorialSoulListQuest m_this;
    public static PageTutorialSoulListQuest Instance { get { return m_this; } }

    private int m_toolTipSeq;

    public UIButton m_tutorialToolTip;
    public UILabel m_tutorialToolTipLabel;
    public UIButton m_tutorialHeroQuest;
    public UITexture m_heroQuestIcon;
    
    void Awake() {
        m_this = this;
    }

    void OnDestroy() {
        m_this = null;
    }

    public void OnSoulListQuest()
    {
        m_tutorialToolTip.gameObject.SetActive(true);
        m_tutorialHeroQuest.gameObject.SetActive(false);
        m_toolTipSeq = 0;
    }

    public void OnClickSoulListQuestToolTip()
    {
        if(m_toolTipSeq >= 0)
        {
            // The icon ID is the equipped hero's base ID plus its highest soul promotion, so a
            // higher promotion loads a different icon for the same hero.
            m_heroQuestIcon.mainTexture = Util.LoadHeroIcon(App.Instance.m_equippedHero.HeroBaseID + App.Instance.m_equippedHero.HighestSoulPromotion,true);
            m_tutorialHeroQuest.gameObject.SetActive(true);
        }
    }
    public void OnClickSoulListQuest()
    {
        // The click reaches the lobby only while the lobby's object is active in the hierarchy;
        // otherwise it is dropped.
        if (Lobby.Instance.gameObject.activeInHierarchy)
        {
            Lobby.Instance.OnClickHeroQuest();
        }
       

    }
}
