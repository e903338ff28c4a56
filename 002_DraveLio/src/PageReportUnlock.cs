using UnityEngine;
using UnityEngine.Events;

// 기본 보고창(공통 UI)(일정 Vip lv 개방되는 컨텐츠)
public class PageReportUnlock : UIBasePage
{
	EventDelegate m_onOK;
	EventDelegate m_onClose;
	
	bool m_isAutoClose = false;
	bool m_isClickedOK = false;

	// 숨겨진 3D 유닛 오브젝트
	private GameObject m_unitParent;

	public UILabel m_vipLevel;
	public UILabel m_vipCheck;
	public UILabel m_messageBox;    // 메시지
	public UILabel m_okBtnLabel;	// 확인 버튼 라벨
	public UILabel m_closeBtnLabel; // 닫기 버튼 라벨
	
	public void Start()
	{
		m_isClickedOK = false;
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

		// With no OK click, only the close callback fires.
		if (m_isClickedOK == false)
		{
			if (m_onClose.isValid)
			{
				m_onClose.Execute();
			}
		}
		
		App.Instance.m_isInstDialog = false;
	}
		
	public void SetData(string message, int needVipLevel, EventDelegate.Callback okCallBack, EventDelegate.Callback closeCallBack
	                    , bool isAutoClose, string okBtnText = null, string closeBtnText = null)
	{
		App.Instance.m_isInstDialog = true;

		m_vipLevel.text = "VIP" + needVipLevel.ToString();
		m_messageBox.text = message;
		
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
		// Reset here, so OnHide runs the close callback unless OK has been clicked.
		m_isClickedOK = false;
	}
	
	public void OnOK()
	{
		m_isClickedOK = true;
		if (m_isAutoClose)
		{
			Util.HideUnlockDialog();
		}

		if (m_onOK.isValid)
		{
			m_onOK.Execute();
		}
	}
	
	public void OnCancel()
	{
		Util.HideUnlockDialog();
	}
}
