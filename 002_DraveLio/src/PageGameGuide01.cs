/*
 * Hero guide page. It holds a current index into five guide prefab names and passes the chosen
 * name to the shared PageGameGuideMain, which instantiates the prefab under m_pagePositionObject.
 * PageGameGuideMain also turns on the matching toggle. Next and previous wrap around the list, and
 * the five sub-category buttons jump straight to an index.
 */
using UnityEngine;

// 영웅(도감) 가이드
public class PageGameGuide01 : UIBasePage
{
    /// <summary>
    /// Used both as the index into GuideFileNames and as the toggle index in LoadGuide, so the
    /// toggle order has to match the array order.
    /// </summary>
    private int m_curGuideIndex; // 현재 가이드 인덱스
    public GameObject m_pagePositionObject; // 페이지 생성 위치 오브젝트
    public UIToggle[] m_toggleButtons; // 버튼의 토글값
    public UILabel m_currentPage; // 현재 페이지

    // 불러오는 페이지 파일명
    private string[] GuideFileNames =
    {
        "Guide01_FoodGetting4",
        "Guide01_HeroEnhance1",
        "Guide01_HeroEvolution3",
        "Guide01_HeroPromotion2",
        "Guide01_HeroSell5"
    };

    public override void OnShow()
    {
        base.OnShow();

        // The page counter is fixed at "1/1". LoadGuide on this page never changes it.
        m_currentPage.text = "1/1";
        OnClickGuide1();
    }

    public override void OnHide()
    {
        base.OnHide();
    }

    // 다음 가이드 페이지 클릭
    public void OnClickNextGuide()
    {
        // Wraps around: from the last entry (index 4), Next goes back to 0. Previous, below, goes
        // from 0 to 4.
        if (m_curGuideIndex == GuideFileNames.Length - 1)
            m_curGuideIndex = 0;
        else
            m_curGuideIndex++;

        LoadGuide();
    }

    // 이전 가이드 페이지 클릭
    public void OnClickPrevGuide()
    {
        if (m_curGuideIndex == 0)
            m_curGuideIndex = GuideFileNames.Length - 1;
        else
            m_curGuideIndex--;

        LoadGuide();
    }

    // 서브 카테고리 버튼 클릭
    public void OnClickGuide1()
    {
        m_curGuideIndex = 0;

        LoadGuide();
    }

    public void OnClickGuide2()
    {
        m_curGuideIndex = 1;

        LoadGuide();
    }

    public void OnClickGuide3()
    {
        m_curGuideIndex = 2;

        LoadGuide();
    }

    public void OnClickGuide4()
    {
        m_curGuideIndex = 3;

        LoadGuide();
    }

    public void OnClickGuide5()
    {
        m_curGuideIndex = 4;

        LoadGuide();
    }

    // 가이드 파일 불러오기
    private void LoadGuide()
    {
        // Relies on PageGameGuideMain.Instance having been set in its Awake. Because
        // LoadGuideObject returns early for the file name already loaded, clicking the same button
        // again does not rebuild the prefab.
        PageGameGuideMain.Instance.LoadGuideObject(m_pagePositionObject, GuideFileNames[m_curGuideIndex]);
        PageGameGuideMain.Instance.ActiveButton(m_toggleButtons, m_curGuideIndex);
    }
}
