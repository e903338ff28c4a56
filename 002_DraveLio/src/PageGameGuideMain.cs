/*
 * Guide hub page that also serves as a static singleton for the four guide sub-pages. Its buttons
 * open each sub-page, and the sub-pages call LoadGuideObject and ActiveButton through Instance. It
 * keeps one instantiated guide prefab at a time, together with that prefab's file name, so that
 * asking for the same file again does nothing. Awake registers the instance, OnDestroy clears it,
 * and OnHide destroys the current prefab.
 */
using UnityEngine;

public class PageGameGuideMain : UIBasePage
{
    private static PageGameGuideMain m_this;
    /// <summary>
    /// Name of the last file requested. It is compared on every load to skip reloading the same
    /// prefab.
    /// </summary>
    private string m_curFileName; // 현재 파일이름
    private GameObject m_curGuideObject; // 현재 오브젝트

    public static PageGameGuideMain Instance
    {
        get
        {
            return m_this;
        }
    }

    public void Awake()
    {
        m_this = this;
        m_curFileName = null;
        m_curGuideObject = null;
    }

    private void OnDestroy()
    {
        m_this = null;
    }

    public override void OnShow()
    {
        base.OnShow();

        // OnHide destroys the object but keeps the name, so clearing the name here lets a later
        // request for that same file instantiate it again instead of returning early.
        m_curFileName = null;
    }

    public override void OnHide()
    {
        base.OnHide();

        DestroyImmediate(m_curGuideObject);
    }

    // 영웅 가이드 버튼 클릭
    public void OnClickGameGuide01()
    {
        sgs_PanelManager.ShowScreen("GameGuide01", "GameGuide01", true, true, false, false, false);
    }

    // 장비 가이드 버튼 클릭
    public void OnClickGameGuide02()
    {
        sgs_PanelManager.ShowScreen("GameGuide02", "GameGuide02", true, true, false, false, false);
    }

    // 게임 모드 가이드 버튼 클릭
    public void OnClickGameGuide03()
    {
        sgs_PanelManager.ShowScreen("GameGuide03", "GameGuide03", true, true, false, false, false);
    }

    // 보너스 모드 가이드 버튼 클릭
    public void OnClickGameGuide04()
    {
        sgs_PanelManager.ShowScreen("GameGuide04", "GameGuide04", true, true, false, false, false);
    }

    // 가이드 오브젝트 불러오기
    public void LoadGuideObject(GameObject posObject, string fileName)
    {
        // An identical name returns early and leaves the existing object where it is, even if a
        // different posObject is passed.
        if(m_curFileName == fileName)
            return;

        if(m_curGuideObject != null)
            DestroyImmediate(m_curGuideObject);

        // The name is recorded before instantiation. After a failed load, another call with the
        // same name returns at the first check.
        m_curFileName = fileName;

        m_curGuideObject = Util.InstPrefab(fileName, "ui/prefabs/Lobby/Renderer/GameGuide/", false);

        if(m_curGuideObject == null)
        {
            Debug.LogError(fileName + "이 생성되지 않았습니다.");
            return;
        }

        // The prefab is parented and then has its local position, scale and rotation reset, so it
        // sits exactly at posObject's origin in that object's space.
        m_curGuideObject.transform.parent = posObject.transform;
        m_curGuideObject.transform.localPosition = Vector3.zero;
        m_curGuideObject.transform.localScale = Vector3.one;
        m_curGuideObject.transform.localRotation = Quaternion.identity;
    }

    // 서브 카테고리 버튼 토글
    public void ActiveButton(UIToggle[] toggleButtons, int index)
    {
        // Exactly one toggle ends up on, the one at index. An index outside the array turns all of
        // them off.
        for (int i = 0, size = toggleButtons.Length; i < size; i++)
            toggleButtons[i].value = (i == index);
    }
}
