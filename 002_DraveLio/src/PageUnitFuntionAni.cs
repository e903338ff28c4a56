/*
 * Shows the target and material portraits during a unit animation; EndAnimation returns to the
 * parent screen and runs the stored callback once, clearing it. Start blocks the escape key.
 */
using UnityEngine;

public class PageUnitFuntionAni : UIBasePage
{
	public ItemUnitPortrait m_target;
	public ItemUnitPortrait m_material;

	private EventDelegate m_onEndAnimation;

	public void Start()
	{
		App.Instance.m_isBlockedEscapeKey = true;
	}

	public override void AfterShow()
	{
		base.AfterShow();
	}

	public void SetData(CardData target, CardData material, EventDelegate.Callback endAniCallBack)
	{
		// A null callback leaves any earlier callback in place.
		if(endAniCallBack != null)
		{
			m_onEndAnimation = new EventDelegate(endAniCallBack);
		}

		m_target.Set(target);
		m_material.Set(material);
	}

	public void EndAnimation()
	{
		sgs_PanelManager.ShowParentScreen();

		if(m_onEndAnimation != null)
		{
			m_onEndAnimation.Execute();
			m_onEndAnimation = null;
		}
	}
}
