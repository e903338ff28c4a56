/*
 * Equipment guide page with four guide prefabs. It works like the hero guide: an index picks a
 * prefab name, and PageGameGuideMain loads that prefab and lights the toggle with the same index.
 * Next and previous wrap around the four entries, and each sub-category button selects one entry
 * directly.
 */
using UnityEngine;

// 장비 가이드
public class PageGameGuide02 : UIBasePage
{
    private int m_curGuideIndex; // 현재 가이드 인덱스
    public GameObject m_pagePositionObject; // 페이지 생성 위치 오브젝트
    public UIToggle[] m_toggleButtons; // 버튼의 토글값
    public UILabel m_currentPage; // 현재 페이지

    // 불러오는 페이지 파일명
    private string[] GuideFileNames =
    {
        "Guide02_EquipmentSet4",
        "Guide02_Equipment3",
        "Guide02_SkillEnhance1",
        "Guide02_SkillCombine2"
    };

    public override void OnShow()
    {
        base.OnShow();

        // The counter label is set once here and is not updated by LoadGuide.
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
        // With four entries the last index is 3, so Next from 3 returns to 0, and Previous from 0
        // goes to 3.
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
        // Index 3 is the last valid entry, so this button selects the final prefab.
        m_curGuideIndex = 3;

        LoadGuide();
    }

    // 가이드 파일 불러오기
    private void LoadGuide()
    {
        // The toggle array is indexed by the same value as GuideFileNames, so m_toggleButtons
        // needs one toggle per entry in the same order.
        PageGameGuideMain.Instance.LoadGuideObject(m_pagePositionObject, GuideFileNames[m_curGuideIndex]);
        PageGameGuideMain.Instance.ActiveButton(m_toggleButtons, m_curGuideIndex);
    }
}
