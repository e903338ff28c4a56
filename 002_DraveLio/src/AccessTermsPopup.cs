/*
 * Shows the access terms and privacy policy texts, loaded from Resources at start, and closes only
 * once both checkboxes are ticked. Each click handler flips its own flag, mirrors it onto the
 * toggle and then checks both flags; when both are set, the callback from SetCloseCallBack runs
 * and the popup manager destroys the popup.
 */
using System;
using UnityEngine;

public class AccessTermsPopup : MonoBehaviour
{
	public UIToggle m_tglAccessTerms;
	public UIToggle m_tglPrivacyPolicy;
	public UILabel m_lblAccessTerms;
	public UILabel m_lblPrivacyPolicy;
						   
	private System.Action m_closeCallBack;
	/// <summary>
	/// Acceptance lives in these flags, not in the toggles' values; the toggles only display them.
	/// </summary>
	private bool m_isAcceptAcessTerms;
	private bool m_isAcceptPrivacyPolicy;

	
	
	void Start()
	{
		m_tglAccessTerms.value = false;
		m_tglPrivacyPolicy.value = false;

		TextAsset txtAccessTerms = Resources.Load( "ui/text/accessterms" ) as TextAsset;
		// If the text asset is missing, the label keeps whatever text it already had.
		if( txtAccessTerms != null )
		{
			m_lblAccessTerms.text = txtAccessTerms.text;
		}

		TextAsset txtPrivacyPolicy = Resources.Load( "ui/text/privacypolicy" ) as TextAsset;
		if( txtPrivacyPolicy != null )
		{
			m_lblPrivacyPolicy.text = txtPrivacyPolicy.text;
		}
	}

	public void SetCloseCallBack( System.Action CloseCallBack )
	{
		m_closeCallBack = CloseCallBack;
	}

	public void OnClickCheckAccessTerms()
	{
		m_isAcceptAcessTerms = !m_isAcceptAcessTerms;
		m_tglAccessTerms.value = m_isAcceptAcessTerms;
		CheckAccept();
	}

	public void OnClickCheckPrivacyPolicy()
	{
		m_isAcceptPrivacyPolicy = !m_isAcceptPrivacyPolicy;
		m_tglPrivacyPolicy.value = m_isAcceptPrivacyPolicy;
		CheckAccept();
	}

	private void CheckAccept()
	{
		// all check
		if( m_isAcceptAcessTerms && m_isAcceptPrivacyPolicy )
		{
			Close();
		}
	}

	private void Close()
	{
		if( m_closeCallBack != null )
		{
			m_closeCallBack();
		}
		
		PopupManager.Instance.DestroyAccessTermsPopup();
	}

	public void OnClickPrivacyPolicyAll()
	{
		Application.OpenURL( "http://help.example/policy/privacy_policy.asp?locale=ko" );
	}
}
