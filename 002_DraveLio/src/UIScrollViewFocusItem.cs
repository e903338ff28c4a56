/*
 * Tracks which child an NGUI scroll view has centred and raises one of two callbacks after a drag
 * ends, after the view stops moving, or after a call to SetFocusOn. Each path reads
 * centerOnChild.centeredObject and stores it through the CurrentFocusItem setter, which keeps the
 * previous value. It then invokes OnReturnFocusItem when the item is unchanged, or
 * OnChangeFocusItem when it differs. The centred object is passed as a GameObject parameter.
 */
using UnityEngine;
using System;

public class UIScrollViewFocusItem : MonoBehaviour
{
    public UIScrollView m_scrollView;
    public EventDelegate OnChangeFocusItem;
    public EventDelegate OnReturnFocusItem;

    private GameObject m_prevFocusObject;
    private GameObject m_curFocusObject;

    public GameObject CurrentFocusItem
    {
        get
        {
            return m_curFocusObject;
        }

        private set
        {
            m_prevFocusObject = m_curFocusObject;
            m_curFocusObject = value;
        }
    }

    void Awake()
    {
        if (m_scrollView != null)
        {
            // Plain assignment replaces any callbacks already set on the scroll view rather than
            // adding to them.
            m_scrollView.onDragFinished = OnDragFinished;
            m_scrollView.onStoppedMoving = OnStoppedMoving;
        }
    }

    public void SetFocusOn(Transform focusTrans)
    {
        if ((m_scrollView == null) ||
            (focusTrans == null) ||
            (m_scrollView.centerOnChild == null))
        {
            return;
        }
        
        m_scrollView.centerOnChild.CenterOn(focusTrans);
        SendFocusEvent();
    }

    public void OnDragStarted()
    {
    }
    
    public void OnDragFinished()
    {
        SendFocusEvent();
    }
    
    public void OnMomentumMove()
    {
    }
    
	public void OnStoppedMoving()
    {
        SendFocusEvent();
    }

    private void SendFocusEvent()
    {
        // Needs m_scrollView and its centerOnChild set; the comparison below also handles the case
        // where no child is centred.
        CurrentFocusItem = m_scrollView.centerOnChild.centeredObject;

        EventDelegate.Parameter param = new EventDelegate.Parameter();
        param.obj = CurrentFocusItem;
        param.expectedType = typeof(GameObject);

        if (m_curFocusObject == m_prevFocusObject)
        {
            SendReturnFocusEvent(param);
        }
        else
        {
            SendChangeFocusEvent(param);
        }
    }

    private void SendChangeFocusEvent(EventDelegate.Parameter parameter)
    {
        if ((OnChangeFocusItem != null) && OnChangeFocusItem.isValid)
        {
            // Overwrites the first parameter slot, so the bound method needs at least one
            // parameter to receive the GameObject.
            OnChangeFocusItem.parameters[0] = parameter;
            OnChangeFocusItem.Execute();
        }
    }

    private void SendReturnFocusEvent(EventDelegate.Parameter parameter)
    {
        if ((OnReturnFocusItem != null) && OnReturnFocusItem.isValid)
        {
            OnReturnFocusItem.parameters[0] = parameter;
            OnReturnFocusItem.Execute();
        }
    }
}
