/*
 * Drives a shared message dialog with OK and close callbacks. SetData fills the text, labels and
 * callbacks and raises the app's instant-dialog flag, which OnHide clears. While the dialog is
 * shown, the unit-space character animations are hidden so they cannot cover it, and they are
 * restored on hide. If the dialog is hidden without OK, OnHide runs the close callback for the
 * panel named Report2 and the OK callback for any other panel.
 */
using UnityEngine;
using UnityEngine.Events;
using System;

// 기본 보고창(공통 UI) (R??-1)

public class PageReport : UIBasePage
{
	EventDelegate m_onOK;
	EventDelegate m_onClose;
	
	bool m_isAutoClose = false;
	bool m_isClickedOK = false;

	// 숨겨진 3D 유닛 오브젝트
	private GameObject m_unitParent;

	public UILabel m_messageBox;    // 메시지
	public UILabel m_okBtnLabel;	// 확인 버튼 라벨
	public UILabel m_closeBtnLabel; // 닫기 버튼 라벨

	public void Start()
    {

    }

	public override void OnShow()
	{
		base.OnShow();
		
		// 3D 유닛 오브젝트가 앞에 떠서 UI를 가리는 문제로 숨깁니다.
		var unitSpaceCamObj = GameObject.FindGameObjectWithTag("Camera_UnitSpace");
		if (unitSpaceCamObj != null)
		{
			m_unitParent = unitSpaceCamObj.transform.FindChild( "CharacterAnimations" ).gameObject;
			if ( m_unitParent != null ) {
				m_unitParent.SetActive( false );
			}
		}
	}

	public override void OnHide()
	{
		base.OnHide();
		
		// 숨겨놨던 3D 유닛 오브젝트를 다시 활성화 시킵니다.
		if (m_unitParent != null ) {
			m_unitParent.SetActive(true);
			m_unitParent = null;
		}

		// OnOK sets m_isClickedOK, so a dialog closed through OK does not run a callback here as
		// well.
		if (m_isClickedOK == false)
		{
			if(base.name.Equals("Report2"))
			{
				if (m_onClose.isValid)
				{
					m_onClose.Execute();
				}
			}
			else
			{
				if (m_onOK.isValid)
				{
					m_onOK.Execute();
				}
			}
		}
		
		App.Instance.m_isInstDialog = false;
	}

	public void SetData(string message, EventDelegate.Callback okCallBack, EventDelegate.Callback closeCallBack
						, bool isAutoClose, string okBtnText = null, string closeBtnText = null, bool isCenterAlignment = true)
	{
		App.Instance.m_isInstDialog = true;
		
		m_messageBox.text = message;
		m_messageBox.alignment = isCenterAlignment ? NGUIText.Alignment.Center : NGUIText.Alignment.Left;
		
		m_onOK = new EventDelegate(okCallBack);
		m_onClose = new EventDelegate(closeCallBack);
		
		if (m_okBtnLabel != null && !string.IsNullOrEmpty(okBtnText))
		{
		    m_okBtnLabel.text = okBtnText; 
		}

		if (m_closeBtnLabel != null && !string.IsNullOrEmpty(closeBtnText))
		{
		    m_closeBtnLabel.text = closeBtnText;
		}

		m_isAutoClose = isAutoClose;
		m_isClickedOK = false;
	}
	
	public void OnOK()
	{
		m_isClickedOK = true;
		
		if (m_isAutoClose)
		{
			// The hide call is picked by panel name: Report2, Report3_scroll, or the plain OK
			// dialog otherwise.
			if(base.name.Equals("Report2"))
			{
				Util.HideOkCancelDialog();
			}
			else if (base.name.Equals("Report3_scroll") )
			{
				Util.HideScrollOkDialog();
			}
			else
			{

				Util.HideOkDialog();
			}
		}

		if (m_onOK.isValid)
		{
			m_onOK.Execute();
		}
	}

	public void OnCancel()
	{
		// Clearing the flag lets OnHide run its fallback callback when this hide reaches it.
		m_isClickedOK = false;
		
		if(base.name.Equals("Report2"))
		{
			Util.HideOkCancelDialog();
		}
		else if (base.name.Equals("Report3_scroll"))
		{
			Util.HideScrollOkDialog();
		}
		else
		{
			Util.HideOkDialog();
		}
	}
}
