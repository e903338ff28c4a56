/*
 * Confirmation dialog for selling: Set fills the message, the gold amount and an optional arcane
 * stone amount, and stores the two callbacks. Confirm runs the confirm callback and then hides the
 * panel. Cancel, or any other hide, runs the cancel callback from OnHide, because the confirm flag
 * is still false.
 */
using System;
using UnityEngine;

public class PageUnitSellCheck : UIBasePage
{
    public UILabel m_explain;
    public UILabel m_gold;
    public UILabel m_arcaneStone;

    private Action m_confirmCallBack = null;
    private Action m_cancelCallBack = null;
    /// <summary>
    /// Lets OnHide tell a hide after confirm apart from a cancel, so at most one of the two
    /// callbacks runs per Set.
    /// </summary>
    private bool m_isClickedConfirm = false;

    public override void OnShow()
    {
        base.OnShow();
    }

    public override void OnHide()
    {
        base.OnHide();

        if (m_isClickedConfirm == false && m_cancelCallBack != null)
        {
            m_cancelCallBack();
        }
    }

    public void Set(string message, int gold, int arcaneStone, Action confirmCallBack, Action cancelCallBack)
    {
        // Reset on every Set so a reused panel does not keep an earlier confirm and skip the
        // cancel callback.
        m_isClickedConfirm = false;

        m_confirmCallBack = confirmCallBack;
        m_cancelCallBack = cancelCallBack;

        m_explain.text = message;
        m_gold.text = Util.GetNumberCommaString(gold);
        // A zero or negative arcane stone amount hides the label; its old text is left untouched
        // because it cannot be seen.
        m_arcaneStone.gameObject.SetActive(arcaneStone > 0);

        if (arcaneStone > 0)
        {
            m_arcaneStone.text = Util.GetNumberCommaString(arcaneStone);
        }
    }

    public void OnClickConfirm()
    {
        // Set before HideScreen so that OnHide, running during the hide, skips the cancel
        // callback.
        m_isClickedConfirm = true;

        if (m_confirmCallBack != null)
        {
            m_confirmCallBack();
        }

        sgs_PanelManager.HideScreen("UnitSellCheck", "UnitSellCheck", false, false, false);
    }

    public void OnClickCancel()
    {
        sgs_PanelManager.HideScreen("UnitSellCheck", "UnitSellCheck", false, false, false);
    }
}
