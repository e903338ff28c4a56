/*
 * Shows the results of clearing stages with tickets: one row per clear result, then a final
 * summary row, each with a sound and a pause, scrolling the list up whenever new rows overflow the
 * panel. OnShow caches the grid manager and scroll view, saves the panel's start position and
 * turns off user scrolling. SetStoryRewardList or SetExplorerRewardList then starts the reveal
 * coroutine, which relies on those cached references, so OnShow must run first. When the reveal
 * ends it shows the close button, turns scrolling back on and sets m_isAnimationEnd. OnHide clears
 * the rows and restores the saved position.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PageStoryClearTicketReward : UIBasePage
{
	private GridManager m_gridManager;
	private UIScrollView m_scrollView;
	private Vector3 m_gridPanelDefaultPos;
	/// <summary>
	/// Total distance already scrolled during the current reveal, so each step moves only by the
	/// newly added overflow.
	/// </summary>
	private float m_prevMoveValue;
	/// <summary>
	/// Negated starting y of the scroll view; MoveScrollView adds it so the clip offset is 0 at the
	/// starting position.
	/// </summary>
	private float m_gridPanelOffset;
	
	private bool m_isAnimationEnd;

	public GameObject m_gridPanel;
	public UIButton m_closeButton;
	public GameObject m_background;
	public float m_rewardMoveSpeed = 700f;
	public float m_waitTime = 0.75f;

	public void Awake()
	{
		m_background.GetComponent<BoxCollider>().enabled = true;

		m_isAnimationEnd = false;
		// Stays hidden until a reveal coroutine finishes.
		m_closeButton.gameObject.SetActive(false);
	}

	public void Start()
	{
		App.Instance.m_isBlockedEscapeKey = true;
	}

	public override void OnShow()
	{
		base.OnShow();
		App.Instance.m_isBlockedEscapeKey = true;
		
		m_gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
		if (m_gridManager == null)
		{
			Debug.LogError("GridManager가 null입니다");
			return;
		}

		m_scrollView = m_gridPanel.GetComponent<UIScrollView>();
		if (m_scrollView == null)
		{
			Debug.LogError("scrollView가 null입니다");
			return;
		}
		
		m_gridPanelDefaultPos = m_scrollView.panel.transform.localPosition;

		m_scrollView.InvalidateBounds();
		// Disabled so the player cannot drag the list while rows are being added and scrolled in
		// code.
		m_scrollView.enabled = false;
	}

	public override void AfterShow()
	{
		base.AfterShow();
	}

	public override void OnHide()
	{
		base.OnHide();

		App.Instance.m_isBlockedEscapeKey = false;
		
		// Removes the added rows so the next showing starts from an empty grid.
		m_gridManager.Clear(true);
		
		// Restores both the transform and the clip offset to where OnShow found them.
		MoveScrollView(m_gridPanelDefaultPos);
		
		if (sgs_PanelManager.IsShowedPanel("StoryStage", "StoryStage"))
		{
			AutoShowScreen.Instance.CheckAutoOpenScreens();
		}
	}

	public void SetStoryRewardList(int prevStamina, List<StoryStageClearByTicketInfo> clearInfoList)
	{
		StartCoroutine(ShowStoryRewardList(prevStamina, clearInfoList));
	}

	private IEnumerator ShowStoryRewardList(int prevStamina, List<StoryStageClearByTicketInfo> clearInfoList)
	{
		yield return new WaitForEndOfFrame();
		
		var uiGridComponent = m_gridPanel.GetComponentInChildren<UIGrid>();
		if (uiGridComponent == null)
		{
			Debug.LogError("uiGridComponent가 null입니다");
			yield break;
		}
		
		m_prevMoveValue = 0f;
		m_gridPanelOffset = m_scrollView.transform.localPosition.y * -1f;

		int length = clearInfoList.Count;
		// Runs Count + 1 times: the extra last pass adds the summary row, so an empty list still
		// shows that row.
		for (int i = 0; i <= length; ++i)
		{
			if (i < length)
			{
				var item = m_gridManager.Add(i + 1).GetComponent<ItemClearTicketReward>();
				item.Set(i + 1, clearInfoList[i]);
				item.name = Util.GetGridItemName("clear_info", i + 1);
				SoundManager.PlaySFX(Util.LoadAudioClip("button02", "Sounds/UISound"));
			}
			else
			{
				var item = m_gridManager.Add(i + 1).GetComponent<ItemClearTicketReward>();
				// The story path passes true here; the explorer path passes false.
				item.ActiveComplete(true, prevStamina);
				item.name = Util.GetGridItemName("clear_info", i + 1);
				SoundManager.PlaySFX(Util.LoadAudioClip("buy_scroll_01", "Sounds/UISound"));
			}
			m_gridManager.Reposition();
			
			// 스크롤바가 생겨나는지 확인
			if (Mathf.RoundToInt(m_scrollView.bounds.size.y + uiGridComponent.cellHeight - m_scrollView.panel.height) > 0)
			{
				float from = m_scrollView.transform.localPosition.y;
				float moveValue = Mathf.Abs(m_scrollView.bounds.size.y + uiGridComponent.cellHeight - m_scrollView.panel.height);
				// moveValue is the total overflow; subtracting what was already scrolled leaves
				// the new part, e.g. overflow 100 moves 100, then overflow 200 moves only 100
				// more.
				if (m_prevMoveValue > 0f)
				{
					moveValue -= m_prevMoveValue;
				}
				m_prevMoveValue += moveValue;
				yield return StartCoroutine(MoveNextItem(from, from + moveValue));
			}
			
			yield return new WaitForSeconds(m_waitTime);
		}
		
		m_closeButton.gameObject.SetActive(true);
		m_scrollView.enabled = true;
		m_isAnimationEnd = true;
	}

	public void SetExplorerRewardList(int prevStaminaKey, List<ExplorerStageClearByTicketInfo> clearInfoList)
	{
		StartCoroutine(ShowExplorerRewardList(prevStaminaKey, clearInfoList));
	}

	/// <summary>
	/// Same reveal as the story version; only the flag passed to ActiveComplete differs.
	/// </summary>
	private IEnumerator ShowExplorerRewardList(int prevStaminaKey, List<ExplorerStageClearByTicketInfo> clearInfoList)
	{
		yield return new WaitForEndOfFrame();
		
		var uiGridComponent = m_gridPanel.GetComponentInChildren<UIGrid>();
		if (uiGridComponent == null)
		{
			Debug.LogError("uiGridComponent가 null입니다");
			yield break;
		}
		
		m_prevMoveValue = 0f;
		m_gridPanelOffset = m_scrollView.transform.localPosition.y * -1f;

		int length = clearInfoList.Count;
		for (int i = 0; i <= length; ++i)
		{
			if (i < length)
			{
				var item = m_gridManager.Add(i + 1).GetComponent<ItemClearTicketReward>();
				item.Set(i + 1, clearInfoList[i]);
				item.name = Util.GetGridItemName("clear_info", i + 1);
				SoundManager.PlaySFX(Util.LoadAudioClip("button02", "Sounds/UISound"));
			}
			else
			{
				var item = m_gridManager.Add(i + 1).GetComponent<ItemClearTicketReward>();
				item.ActiveComplete(false, prevStaminaKey);
				item.name = Util.GetGridItemName("clear_info", i + 1);
				SoundManager.PlaySFX(Util.LoadAudioClip("buy_scroll_01", "Sounds/UISound"));
			}
			m_gridManager.Reposition();
			
			// 스크롤바가 생겨나는지 확인
			if (Mathf.RoundToInt(m_scrollView.bounds.size.y + uiGridComponent.cellHeight - m_scrollView.panel.height) > 0)
			{
				float from = m_scrollView.transform.localPosition.y;
				float moveValue = Mathf.Abs(m_scrollView.bounds.size.y + uiGridComponent.cellHeight - m_scrollView.panel.height);
				if (m_prevMoveValue > 0f)
				{
					moveValue -= m_prevMoveValue;
				}
				m_prevMoveValue += moveValue;
				yield return StartCoroutine(MoveNextItem(from, from + moveValue));
			}
			
			yield return new WaitForSeconds(m_waitTime);
		}
		
		m_closeButton.gameObject.SetActive(true);
		m_scrollView.enabled = true;
		m_isAnimationEnd = true;
	}

	/// <summary>
	/// Steps upward by deltaTime times speed after each fixed update, e.g. 0.02 × 700 = 14 units,
	/// clamping the last step to exactly "to"; if from is already at or past to, it stops at once.
	/// </summary>
	private IEnumerator MoveNextItem(float from, float to)
	{
		var currentPosition = from;
		while (true)
		{
			yield return new WaitForFixedUpdate();
			if (currentPosition < to)
			{
				currentPosition += Time.deltaTime * m_rewardMoveSpeed;
				var resetPos = new Vector3(0f, currentPosition, 0f);
				if (currentPosition > to)
				{
					resetPos = new Vector3(0f, to, 0f);
					MoveScrollView(resetPos);
					break;
				}
				MoveScrollView(resetPos);
			}
			else
			{
				break;
			}
		}
		// Snaps back inside the content bounds, instantly when the drag effect is None.
		m_scrollView.RestrictWithinBounds(m_scrollView.dragEffect == UIScrollView.DragEffect.None);
	}

	private void MoveScrollView(Vector3 pos)
	{
		m_scrollView.transform.localPosition = pos;
		var offset = m_scrollView.panel.clipOffset;
		offset.x = -pos.x;
		// Moving the transform and the clip offset in opposite directions keeps the visible window
		// fixed while the content moves; with m_gridPanelOffset = -y0, pos.y = y0 gives offset 0.
		offset.y = -(pos.y + m_gridPanelOffset);
		m_scrollView.panel.clipOffset = offset;
	}

	public void OnClickClose()
	{
		// Ignores clicks until the reveal is done; clearing the flag stops a second click from
		// calling ShowParentScreen again.
		if (m_isAnimationEnd)
		{
			m_isAnimationEnd = false;
			sgs_PanelManager.ShowParentScreen();
		}
	}
}
