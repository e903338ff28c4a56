/*
 * Popup that shows a localized result message built from a count, plus the friendship points sent
 * and received. Both buttons hide the whole FriendPopup screen group in the same way.
 */
using UnityEngine;

public class PageFriendshipPointInOut : UIBasePage
{
    public UILabel m_resultMsg;
    public UILabel m_sendPoint;
    public UILabel m_receivePoint;

    public void Start()
    {
    }

    public override void OnShow()
    {
        base.OnShow();
    }

    public override void OnHide()
    {
        base.OnHide();
    }
    
    public void SetData(int resultCount, int sendPoint, int receivePoint)
    {
        // Each label is optional, and a missing label is skipped instead of failing, so any subset
        // of the three can be wired up.
        if (m_resultMsg != null)
        {
            // The localized string is used as a format pattern, with resultCount filling its first
            // placeholder.
            m_resultMsg.text = string.Format(LocalizationManager.Instance.GetString("UI_friend_number_01"), resultCount);
        }

        if (m_sendPoint != null)
        {
            m_sendPoint.text = sendPoint.ToString();
        }

        if (m_receivePoint != null)
        {
            m_receivePoint.text = receivePoint.ToString();
        }
    }

    public void OnClickClose()
    {
        sgs_PanelManager.HideScreen("FriendPopup", "all", false, false, false);
    }
    public void OnClickOK()
    {
        sgs_PanelManager.HideScreen("FriendPopup", "all", false, false, false);
    }
}
