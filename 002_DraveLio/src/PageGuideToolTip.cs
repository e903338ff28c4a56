/*
 * Shows a guide tooltip whose text comes from App.Instance.GetTooTipStr(). Set activates the
 * tooltip and fills its label. Each click asks App for the string again and shows it. An empty
 * string hides the tooltip and the guide tooltip page instead.
 */
using UnityEngine;

public class PageGuideToolTip : UIBasePage
{
    static PageGuideToolTip m_this;
    public GameObject m_guideTooltip;
    public UILabel m_guideTooltipLable;

    public static PageGuideToolTip Instance
    {
        get
        {
            return m_this;
        }
    }

    void Awake()
    {
        m_this = this;
    }

    void OnDestroy()
    {
        m_this = null;
    }

    public override void OnShow()
    {
        base.OnShow();
    }

    public override void OnHide()
    {
        base.OnHide();
        
        m_guideTooltip.SetActive(false);
    }

    public void OnClickToolTip()
    {
        string str = App.Instance.GetTooTipStr();
        
        if (str == string.Empty)
        {
            m_guideTooltip.SetActive(false);
            
            Util.HideGuideTooltip();
        }
        else
        {
            m_guideTooltipLable.text = str;
        }
    }

    public void Set()
    {
        m_guideTooltip.SetActive(true);
        m_guideTooltipLable.text = App.Instance.GetTooTipStr();       
    }
}
