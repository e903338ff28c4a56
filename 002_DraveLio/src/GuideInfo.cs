/*
 * Shows a speech bubble message, either passed in or taken from App, keeps it opaque for 2
 * seconds, fades it out over 0.5 seconds and then has the popup manager destroy the guide popup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using HelperExtensions;

public class GuideInfo : MonoBehaviour {
	public UnityEngine.Transform Parent{
		set{transform.parent = value;}
		get{return transform.parent;}
	}
	
	public void ShowSpeechBubble(string strLabel)
	{
		this.m_labelMessage.text = strLabel;
		
		// Both calls use the string form because StopCoroutine by name only stops coroutines
		// started by name; restarting gives a new message the full 2 seconds.
		StopCoroutine("UpdateLableMessage");
		StartCoroutine("UpdateLableMessage");
	}
	
		
	public void ShowSpeechBubble()
	{
		string strMessage = App.Instance.GetSpeechBubbleStr();
		this.m_labelMessage.text = strMessage;
		
		StopCoroutine("UpdateLableMessage");
		StartCoroutine("UpdateLableMessage");
	}
	
	private IEnumerator UpdateLableMessage()
	{
		// Cancels a fade left over from an earlier message before the label is made opaque again.
		this.m_labelMessage.StopFadeOut(null);
		
		m_labelMessage.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
		yield return new WaitForSeconds(2.0f);
		float fadeOutTime = 0.5f;
		this.m_labelMessage.StartFadeOut(fadeOutTime, 
			new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1.0f, 1.0f)), null, OnCompleteFadeOut );
	}
	
	public UILabel m_labelMessage;
	
	private void OnCompleteFadeOut()
	{
		PopupManager.Instance.DestroyGuideInfoPopupPrefab();
	}
}
