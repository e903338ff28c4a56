/*
 * Bonus mode guide page. It holds six prefab names in two groups of three: unity stone at indices
 * 0–2 and explore at 3–5. The first two buttons jump to the start of each group. Next and previous
 * wrap around the full list. LoadGuide chooses the group toggle and writes a page counter numbered
 * within the group.
 */
using UnityEngine;

// 보너스 모드 가이드
public class PageGameGuide04 : UIBasePage
{
    /// <summary>
    /// Marks where the second group begins in GuideFileNames. It is used both as the jump target
    /// for the second button and as the boundary in LoadGuide.
    /// </summary>
    private const int SECOND_GUIDE_START_INDEX = 3;

    private int m_curGuideIndex; // 현재 가이드 인덱스
    public GameObject m_pagePositionObject; // 페이지 생성 위치 오브젝트
    public UIToggle[] m_toggleButtons; // 버튼의 토글값
    public UILabel m_currentPage; // 현재 페이지

    // 불러오는 페이지 파일명
    private string[] GuideFileNames =
    {
        "Guide04_UnityStone1",
        "Guide04_UnityStone2",
        "Guide04_UnityStone3",
        
        "Guide04_Explorer1",
        "Guide04_Explorer2",
        "Guide04_Explorer3"
    };

    public override void OnShow()
    {
        base.OnShow();

        // The counter label is not set here, because LoadGuide writes it on every load.
        OnClickGuide1();
    }

    public override void OnHide()
    {
        base.OnHide();
    }

    // 다음 가이드 페이지 클릭
    public void OnClickNextGuide()
    {
        // Next from index 2 moves into the explore group at 3, and Next from 5 wraps back to 0.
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
        m_curGuideIndex = SECOND_GUIDE_START_INDEX;

        LoadGuide();
    }

    // 가이드 파일 불러오기
    private void LoadGuide()
    {
        PageGameGuideMain.Instance.LoadGuideObject(m_pagePositionObject, GuideFileNames[m_curGuideIndex]);

        string str = null;
        // Worked example for index 4: currentPage is 5, the explore branch subtracts 3 to give
        // "2/3", and toggle 1 is lit. For index 1, the result is "2/3" on toggle 0.
        int currentPage = m_curGuideIndex + 1;
        int buttonIndex = 0;

        if (m_curGuideIndex < SECOND_GUIDE_START_INDEX) // 유니티석
        {
            buttonIndex = 0;
            // Both groups have three entries, so the total is "/3" in each branch. If either group
            // grows, its total has to change.
            str = currentPage + "/3";
        }
        else // 탐험
        {
            buttonIndex = 1;
            currentPage -= SECOND_GUIDE_START_INDEX;
            str = currentPage + "/3";
        }

        PageGameGuideMain.Instance.ActiveButton(m_toggleButtons, buttonIndex);
        m_currentPage.text = str;
    }
}
