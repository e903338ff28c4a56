using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PageEventUpdateNotice : UIBasePage
{
	public UILabel m_lblTitle;
	public UILabel m_lblDesc;
	public UITexture m_texNotice;
	public GameObject m_objPrevIndicator;
	public GameObject m_objNextIndicator;
	public GameObject m_objEventListener;

	private MoveType m_moveType;
	private bool m_isloading;
	private int m_index;
	private List<NoticeInfo> m_validNotices = new List<NoticeInfo>();
	private Dictionary<string, Texture2D> m_dicLoadedTextures = new Dictionary<string, Texture2D>();

	private enum MoveType
	{
		None,
		Prev,
		Next,
	}


	public override void OnShow()
	{
		base.OnShow();
		// Removing the handlers before adding them leaves exactly one subscription each, even when
		// OnShow runs again, so a swipe is not handled twice.
		UIEventListener.Get(m_objEventListener).onDrag -= new UIEventListener.VectorDelegate(OnDrag);
		UIEventListener.Get(m_objEventListener).onPress -= new UIEventListener.BoolDelegate(OnPress);
		UIEventListener.Get(m_objEventListener).onDrag += new UIEventListener.VectorDelegate(OnDrag);
		UIEventListener.Get(m_objEventListener).onPress += new UIEventListener.BoolDelegate(OnPress);

		m_index = 0;

		DateTime now = DateTime.Now;
		m_validNotices.Clear();
		int totalNoticeCnt = GameEvent.Instance.UpdateNotices.Count;
		for (int i = 0; i < totalNoticeCnt; ++i)
		{
			NoticeInfo notice = GameEvent.Instance.UpdateNotices[i];
			// A notice is kept when it began strictly before now and ends at or after now, so one
			// whose end time equals now still shows.
			if (notice.beginTime < now && now <= notice.endTime)
			{
				m_validNotices.Add(notice);
			}
		}

		// Both indicators appear only with two or more notices.
		m_objPrevIndicator.gameObject.SetActive(m_validNotices.Count > 1 ? true : false);
		m_objNextIndicator.SetActive(m_validNotices.Count > 1 ? true : false);

		LoadNotice();
	}

	private void OnDestroy()
	{
		m_texNotice.mainTexture = null;
		m_dicLoadedTextures.Clear();
	}

	/// <summary>
	/// Does nothing when there are no notices. A cached texture is shown at once; otherwise
	/// m_isloading stays true until the coroutine finishes, and the prev and next methods ignore
	/// input until then.
	/// </summary>
	private void LoadNotice()
	{
		if (m_index >= 0 && m_index < m_validNotices.Count)
		{
			m_isloading = true;

			NoticeInfo notice = m_validNotices[m_index];
			m_lblTitle.text = notice.title;
			m_lblDesc.text = notice.desc;

			if (m_dicLoadedTextures.ContainsKey(notice.url))
			{
				m_texNotice.mainTexture = m_dicLoadedTextures[notice.url];
				m_isloading = false;
			}
			else
			{
				StartCoroutine("LoadWWWTexture", notice.url);
			}
		}
	}

	private IEnumerator LoadWWWTexture(string url)
	{
		WWW www = new WWW(url);

		yield return www;

		// Caching by URL lets a revisited notice skip the download.
		m_dicLoadedTextures.Add(url, www.texture);
		m_texNotice.mainTexture = www.texture;
		m_texNotice.gameObject.SetActive(true);

		m_isloading = false;
	}

	/// <summary>
	/// Each drag event overwrites the direction, so the last movement before release decides. A
	/// move of more than one unit right means Prev, and left means Next.
	/// </summary>
	public void OnDrag(GameObject go, Vector2 delta)
	{
		if (delta.x > 1)
		{
			m_moveType = MoveType.Prev;
		}
		else if (delta.x < -1)
		{
			m_moveType = MoveType.Next;
		}
		else
		{
			m_moveType = MoveType.None;
		}
	}

	/// <summary>
	/// On release, the stored direction is used and then reset, so a plain tap pages nothing.
	/// </summary>
	public void OnPress(GameObject go, bool isPressed)
	{
		if (!isPressed)
		{
			if (m_moveType == MoveType.Prev)
			{
				OnClickPrevNotice();
			}
			else if (m_moveType == MoveType.Next)
			{
				OnClickNextNotice();
			}
			m_moveType = MoveType.None;
		}
	}

	public void OnClickPrevNotice()
	{
		if (m_isloading)
		{
			return;
		}

		// Wraps around: with three notices, index 0 goes to 2.
		m_index = (m_index > 0) ? m_index - 1 : m_validNotices.Count - 1;

		LoadNotice();
	}

	public void OnClickNextNotice()
	{
		if (m_isloading)
		{
			return;
		}

		// With three notices, index 2 wraps to 0.
		m_index = (m_index < m_validNotices.Count - 1) ? m_index + 1 : 0;

		LoadNotice();
	}
}
