/*
 * Game mode guide page. Its twelve prefab names fall into three groups: dungeon at indices 0–4,
 * weekly at 5–7 and arena at 8–11. Sub-category buttons jump to the start of a group. Next and
 * previous step through the whole list and cross from one group into the next. LoadGuide works out
 * from the index which group toggle to light and the page number within that group.
 */
using UnityEngine;

// 게임 모드 가이드
public class PageGameGuide03 : UIBasePage
{
    /// <summary>
    /// These start indices must match where each group begins in GuideFileNames. If entries are
    /// added, these constants and the "/5", "/3" and "/4" totals in LoadGuide must change with
    /// them.
    /// </summary>
    private const int SECOND_GUIDE_START_INDEX = 5;
    private const int THIRD_GUIDE_START_INDEX = 8;

    private int m_curGuideIndex; // 현재 가이드 인덱스
    public GameObject m_pagePositionObject; // 페이지 생성 위치 오브젝트
    public UIToggle[] m_toggleButtons; // 버튼의 토글값
    public UILabel m_currentPage; // 현재 페이지

    // 불러오는 페이지 파일명
    private string[] GuideFileNames =
    {
        // 던전
        "Guide03_Story1",
        "Guide03_Story2",
        "Guide03_Story3",
        "Guide03_Story3_2",
        "Guide03_Story4",

        // 주간
        "Guide03_Week1",
        "Guide03_Week2",
        "Guide03_Week3",

        // 아레나
        "Guide03_Arena1",
        "Guide03_Arena2",
        "Guide03_Arena3",
        "Guide03_Arena4"
    };

    public override void OnShow()
    {
        base.OnShow();

        OnClickGuide1();
    }

    public override void OnHide()
    {
        base.OnHide();
    }

    // 다음 가이드 페이지 클릭
    public void OnClickNextGuide()
    {
        // Next crosses group boundaries. From index 4, the last dungeon page, it moves to 5, and
        // the lit toggle switches to the weekly group.
        if (m_curGuideIndex == GuideFileNames.Length - 1)
            m_curGuideIndex = 0;
        else
            m_curGuideIndex++;

        LoadGuide();
    }

    // 이전 가이드 페이지 클릭
    public void OnClickPrevGuide()
    {
        // Previous from index 0 wraps to 11, the last arena page.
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

    public void OnClickGuide3()
    {
        m_curGuideIndex = THIRD_GUIDE_START_INDEX;

        LoadGuide();
    }

    // 가이드 파일 불러오기
    private void LoadGuide()
    {
        PageGameGuideMain.Instance.LoadGuideObject(m_pagePositionObject, GuideFileNames[m_curGuideIndex]);
        
        string str = null;
        // Worked example for index 6: currentPage starts at 7, the weekly branch subtracts 5 to
        // give "2/3", and toggle 1 is lit. For index 8, 9 − 8 gives "1/4" on toggle 2.
        int currentPage = m_curGuideIndex + 1;
        int buttonIndex = 0;

        if (m_curGuideIndex < SECOND_GUIDE_START_INDEX) // 던전
        {
            buttonIndex = 0;
            str = currentPage + "/5";
        }
        else if (m_curGuideIndex < THIRD_GUIDE_START_INDEX) // 주간
        {
            buttonIndex = 1;
            currentPage -= SECOND_GUIDE_START_INDEX;
            str = currentPage + "/3";
        }
        else // 아레나
        {
            buttonIndex = 2;
            currentPage -= THIRD_GUIDE_START_INDEX;
            str = currentPage + "/4";
        }

        // Unlike the hero and equipment pages, the toggle here follows the group rather than the
        // single page, so m_toggleButtons needs just three toggles.
        PageGameGuideMain.Instance.ActiveButton(m_toggleButtons, buttonIndex);
        m_currentPage.text = str;
    }
}
