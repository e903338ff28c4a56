/*
 * Turns NGUI input events on this object into screen switches. Each handler passes only when the
 * component is enabled and the configured trigger matches the event, then calls Show with a
 * forward or backward direction. Show sends that direction and every inspector setting to
 * sgs_PanelManager.Instance.SwitchingScreen. Start and OnHover record state so that OnEnable can
 * replay a hover change that happened while the object was disabled.
 */
using UnityEngine;

public class sgs_ScreenSwitcher : MonoBehaviour
{
	//--------------------------------------------------------------------------------------------------------------------------------
	public string m_screenName;
	public string m_panelName;
	public AnimationOrTween.Trigger trigger;
	public bool m_isGoParent;
	public bool m_isHide;
	public bool m_isToggle;
	public bool m_isShowPanelList;
	public bool m_isQueued;
	public bool m_isAllQueued;
	public bool m_isAdditionally;
	public bool m_isHideParent;
	public SCENE_STATE m_scene_state = SCENE_STATE.NONE;

	/// <summary>
	/// Unity calls OnEnable before the first Start, so this stays false on first enable and no
	/// stale hover is replayed.
	/// </summary>
	private bool m_isStarted;
	private bool m_isHighlighted;

	//--------------------------------------------------------------------------------------------------------------------------------
	void Start ()
	{
		m_isStarted = true;
	}

	//--------------------------------------------------------------------------------------------------------------------------------
	void OnEnable ()
	{
		// Re-queries the live hover state. For example, with trigger OnHover, if the pointer left
		// while the object was disabled, this calls OnHover(false) and so Show(false).
		if (m_isStarted && m_isHighlighted) OnHover(UICamera.IsHighlighted(gameObject));
	}

	//--------------------------------------------------------------------------------------------------------------------------------
	void OnHover (bool isOver)
	{
		if (enabled)
		{
			// With OnHoverTrue, entering calls Show(true) and leaving does nothing; plain OnHover
			// reacts both ways.
			if (trigger == AnimationOrTween.Trigger.OnHover ||
			    (trigger == AnimationOrTween.Trigger.OnHoverTrue && isOver) ||
			    (trigger == AnimationOrTween.Trigger.OnHoverFalse && !isOver))
			{
				Show(isOver);
			}
			
			// Recorded whether or not the trigger matched, so OnEnable always knows the last
			// hover.
			m_isHighlighted = isOver;
		}
	}

	//--------------------------------------------------------------------------------------------------------------------------------
	void OnPress (bool isPressed)
	{
		if (enabled)
		{
			if (trigger == AnimationOrTween.Trigger.OnPress ||
			    (trigger == AnimationOrTween.Trigger.OnPressTrue && isPressed) ||
			    (trigger == AnimationOrTween.Trigger.OnPressFalse && !isPressed))
			{
				Show(isPressed);
			}
		}
	}

	//--------------------------------------------------------------------------------------------------------------------------------
	void OnClick ()
	{
		if (enabled && trigger == AnimationOrTween.Trigger.OnClick)
		{
			Show(true);
		}
	}

	//--------------------------------------------------------------------------------------------------------------------------------
	void OnDoubleClick ()
	{
		if (enabled && trigger == AnimationOrTween.Trigger.OnDoubleClick)
		{
			Show(true);
		}
	}

	//--------------------------------------------------------------------------------------------------------------------------------
	void OnSelect (bool isSelected)
	{
		if (enabled)
		{
			if (trigger == AnimationOrTween.Trigger.OnSelect ||
			    (trigger == AnimationOrTween.Trigger.OnSelectTrue && isSelected) ||
			    (trigger == AnimationOrTween.Trigger.OnSelectFalse && !isSelected))
			{
				// Unlike hover, press and activate, this always passes forward, whatever the value
				// of isSelected.
				Show(true);
			}
		}
	}

	//--------------------------------------------------------------------------------------------------------------------------------
	void OnActivate (bool isActive)
	{
		if (enabled)
		{
			if (trigger == AnimationOrTween.Trigger.OnActivate ||
			    (trigger == AnimationOrTween.Trigger.OnActivateTrue && isActive) ||
			    (trigger == AnimationOrTween.Trigger.OnActivateFalse && !isActive))
			{
				Show(isActive);
			}
		}
	}

	//--------------------------------------------------------------------------------------------------------------------------------
	void Show (bool isFoward)
	{
		// Every argument after the direction is positional, so this order must stay in step with
		// the parameter order of SwitchingScreen.
		sgs_PanelManager.Instance.SwitchingScreen(isFoward, m_isGoParent, m_isHide, m_isToggle,
		                                          m_screenName, m_panelName, m_isAdditionally, m_isHideParent, m_isQueued, m_isAllQueued);
	}
}
