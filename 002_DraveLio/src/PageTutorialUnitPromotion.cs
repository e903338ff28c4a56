using UnityEngine;

/// <summary>
/// 유닛 승급 튜토리얼 페이지
/// </summary>
public class PageTutorialUnitPromotion : UIBasePage
{
    //! 유닛 승급 페이지 1 게임오브젝트
    public GameObject m_tutorialUnitPromotion_0;

    //! 유닛 승급 페이지 2 게임오브젝트
    public GameObject m_tutorialUnitPromotion_1;

    //! 유닛 승급 페이지 3 게임오브젝트
    public GameObject m_tutorialUnitPromotion_2;

    //! 유닛 승급 페이지 4 게임오브젝트
    public GameObject m_tutorialUnitPromotion_3;

    //! 유닛 승급 페이지 5 게임오브젝트
    public GameObject m_tutorialUnitPromotion_4;

    /// <summary>
    /// Static handle to the live page; set in Awake and cleared in OnDestroy, so callers must
    /// null-check Instance before use.
    /// </summary>
    private static PageTutorialUnitPromotion m_this;  ///! 인터페이스

    /// <summary>
    /// page 인터페이스
    /// </summary>
    public static PageTutorialUnitPromotion Instance
    {
        get { return m_this; }
    }

    /// <summary>
    /// 유니티 콜백함수
    /// </summary>
    private void Awake()
    {
        m_this = this;
    }

    /// <summary>
    /// 유니티 콜백함수
    /// </summary>
    private void OnDestroy()
    {
        // Clearing here stops Instance from handing out a destroyed page after the object is gone.
        m_this = null;
    }

    /// <summary>
    /// 튜토리얼 프로모션 1번 페이지
    /// </summary>
    public void OnSetPromotionSeq()
    {
        // Opens the sequence on the first page and forces the other four off, so a replay never
        // starts with a stale page still showing.
        m_tutorialUnitPromotion_0.SetActive(true);
        m_tutorialUnitPromotion_1.SetActive(false);
        m_tutorialUnitPromotion_2.SetActive(false);
        m_tutorialUnitPromotion_3.SetActive(false);
        m_tutorialUnitPromotion_4.SetActive(false);
    }

    /// <summary>
    /// 튜토리얼 프로모션 2번 페이지
    /// </summary>
    public void OnClickPromotionSeqZero()
    {
        m_tutorialUnitPromotion_0.SetActive(false);
        m_tutorialUnitPromotion_1.SetActive(true);
    }

    /// <summary>
    /// 튜토리얼 프로모션 3번 페이지
    /// </summary>
    public void OnClickPromotionSeqOne()
    {
        m_tutorialUnitPromotion_1.SetActive(false);
        m_tutorialUnitPromotion_2.SetActive(true);
    }

    /// <summary>
    /// 튜토리얼 프로모션 3번 페이지 닫기
    /// </summary>
    public void OnClickPromotionSeqTwo()
    {
        m_tutorialUnitPromotion_2.SetActive(false);
    }

    /// <summary>
    /// 튜토리얼 프로모션 4번 페이지
    /// </summary>
    public void TutotialOnSetPromotionThr()
    {
        // The tutorial step is recorded as finished before page 4 is shown, so the step counts as
        // done even if the player leaves from here.
        App.Instance.m_userData.m_tutorialSeqPlay = TUTORIAL_SEQ_PLAY.EndUnitPromotion;
        m_tutorialUnitPromotion_3.SetActive(true);
    }

    /// <summary>
    /// 튜토리얼 프로모션 5번(마지막) 페이지
    /// </summary>
    public void TutotialOnSetPromotionFour()
    {
        m_tutorialUnitPromotion_3.SetActive(false);
        m_tutorialUnitPromotion_4.SetActive(true);
    }

    /// <summary>
    /// 튜토리얼 프로모션 전에 해당 페이지로 돌아가는 버튼에 대한 처리함수
    /// </summary>
    public void OnClickTutorialPromotionBack()
    {
        m_tutorialUnitPromotion_3.SetActive(false);
        // Page 3 is closed before the promotion screen is hidden, and the parent screen is shown
        // again afterwards.
        sgs_PanelManager.HideScreen("UX09_Promotion", "UX09_Promotion", false, false, false);
        sgs_PanelManager.ShowParentScreen();
    }
}
