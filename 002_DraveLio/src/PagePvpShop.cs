/*
 * A PvP shop page that hides the PvP page and tower-edit animations while shown, resets its grid
 * and scroll view, and routes item purchases through an OK/Cancel dialog, keeping the chosen item
 * ID until one of the two callbacks runs.
 */
using UnityEngine;

/// <summary>
/// Pvp Shop 컨텐츠를 관리하는 클래스
/// </summary>
public class PagePvpShop : UIBasePage
{
    public GameObject m_gridPanel;
    /// <summary>
    /// The item awaiting confirmation; 0 means nothing is selected, and it is reset on show and on
    /// cancel.
    /// </summary>
    private int m_selectedItemID = 0;

    public override void OnShow()
    {
        base.OnShow();

        PagePvp.Instance.DeactiveAllAni();
        // The tower-edit page's unit animations are hidden as well, and OnHide turns both sets
        // back on.
        PagePvp.Instance.m_pagePvpTowerEdit.DeactiveUnitAni();

        m_selectedItemID = 0;
        UpdateList();
    }

    public override void OnHide()
    {
        base.OnHide();

        PagePvp.Instance.ActiveAllAni();
        PagePvp.Instance.m_pagePvpTowerEdit.ActiveUnitAni();
    }


    public void UpdateList()
    {
        // The GridManager is searched for in the panel's children, but the UIScrollView must sit
        // on the panel itself.
        GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
        if (gridManager == null)
        {
            Debug.LogError("gridManager가 null입니다");
            return;
        }
        gridManager.Clear(false);
        gridManager.Reposition();

        UIScrollView scrollView = m_gridPanel.GetComponent<UIScrollView>();
        if (scrollView != null) scrollView.ResetPosition();
    }


    #region Event Handler
    /// <summary>
    /// The item ID is stored before the dialog opens, because the confirm callback takes no
    /// argument and reads m_selectedItemID.
    /// </summary>
    public void OnClickBuyItem(int itemID)
    {
        m_selectedItemID = itemID;
        Util.ShowOkCancelDialog("SYS_adventureshop_buyitem_01", new EventDelegate.Callback(RequestBuyPvpItem), new EventDelegate.Callback(CancelBuyPvpItem));
    }
    #endregion

    #region Callbacks
    public void RequestBuyPvpItem()
    {
        Debug.Log("m_selectedItemID : " + m_selectedItemID);
    }

    public void CancelBuyPvpItem()
    {
        m_selectedItemID = 0;
    }
    #endregion
}
