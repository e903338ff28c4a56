/*
 * Groups a dialogue box's background sprites, talk label, name label and typewriter so callers can
 * set text, tint and fade them as one unit. Setting Text finishes any running typing before it
 * swaps the label text, then restarts the typewriter from the start. Color and fade calls reach
 * only the widgets that are assigned, and every fade uses one linear curve.
 */
using System;
using HelperExtensions;
using UnityEngine;

public class DialogueLabelObject : MonoBehaviour
{
	public TypewriterEffect m_typewriterEffect;

	public UISprite m_talkBack;

	public UISprite m_skipBack;

	public UILabel m_talkText;

	public UILabel m_nameText;

	public string Text
	{
		set
		{
			// Finishing first ends the previous line's typing before its text is replaced;
			// ResetToBeginning then replays the new text from its first character.
			this.m_typewriterEffect.Finish();
			this.m_talkText.text = value;
			this.m_typewriterEffect.ResetToBeginning();
		}
	}

	public void SetColor(Color color)
	{
		if (this.m_talkBack != null)
		{
			this.m_talkBack.color = color;
		}
		if (this.m_skipBack != null)
		{
			this.m_skipBack.color = color;
		}
		if (this.m_talkText != null)
		{
			this.m_talkText.color = color;
		}
		if (this.m_nameText != null)
		{
			this.m_nameText.color = color;
		}
	}

	public void FinishTypeWriteEffect()
	{
		if (this.m_typewriterEffect != null)
		{
			this.m_typewriterEffect.Finish();
		}
	}

	public bool IsTypeWriting()
	{
		return this.m_typewriterEffect.isActive;
	}

	public void StartFadeOut(float fadeTime, Action onStart = null, Action onComplete = null)
	{
		// The curve is linear from 0 to 1 and shared by all four widgets, so they fade in step.
		// The same onStart and onComplete are handed to each assigned widget.
		AnimationCurve aniCurve = new AnimationCurve(new Keyframe[]
		{
			new Keyframe(0f, 0f),
			new Keyframe(1f, 1f)
		});
		if (this.m_talkBack != null)
		{
			this.m_talkBack.StartFadeOut(fadeTime, aniCurve, onStart, onComplete);
		}
		if (this.m_skipBack != null)
		{
			this.m_skipBack.StartFadeOut(fadeTime, aniCurve, onStart, onComplete);
		}
		if (this.m_talkText != null)
		{
			this.m_talkText.StartFadeOut(fadeTime, aniCurve, onStart, onComplete);
		}
		if (this.m_nameText != null)
		{
			this.m_nameText.StartFadeOut(fadeTime, aniCurve, onStart, onComplete);
		}
	}

	public void StopFadeOut(Action onComplete = null)
	{
		if (this.m_talkBack != null)
		{
			this.m_talkBack.StopFadeOut(onComplete);
		}
		if (this.m_skipBack != null)
		{
			this.m_skipBack.StopFadeOut(onComplete);
		}
		if (this.m_talkText != null)
		{
			this.m_talkText.StopFadeOut(onComplete);
		}
		if (this.m_nameText != null)
		{
			this.m_nameText.StopFadeOut(onComplete);
		}
	}
}
