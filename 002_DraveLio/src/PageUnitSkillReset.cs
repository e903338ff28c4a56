/*
 * Confirmation for resetting one passive skill slot. Set stores the slot position, icon, text and
 * callback, and OnClickReset passes that position to the callback. OnHide drops the callback, so a
 * reset click before the next Set does nothing.
 */
using System;
using System.Text;
using UnityEngine;

public class PageUnitSkillReset : UIBasePage
{
    public UITexture m_icon;
    public UILabel m_explain;

    int m_passiveSkillPos;
    Action<int> m_onOKReset;


    public override void OnShow()
    {
        base.OnShow();

        PageUnitScreen.Instance.m_unitInfoView.SetVisibleCharacter(false);        
    }

    public override void OnHide()
    {
        base.OnHide();

        m_onOKReset = null;

        PageUnitScreen.Instance.ActiveUnitAnimation();
    }

    public void Set(int passiveSkillID, int passiveSkillPos, Action<int> okCallBack)
    {
        m_passiveSkillPos = passiveSkillPos;
        m_icon.mainTexture = Util.LoadPassiveSkillIcon(passiveSkillID);
        m_explain.text = LocalizationManager.Instance.GetString("SYS_skill_passive_03");
        m_onOKReset = okCallBack;
    }

    public void OnClickReset()
    {
        if (m_onOKReset != null)
        {
            m_onOKReset(m_passiveSkillPos);
        }
    }
}
