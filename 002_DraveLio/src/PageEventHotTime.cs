/*
 * Lists the hot time buff events that are running now. Each showing clears the grid and adds one
 * entry for each HotTime event in GameEvent.Instance.BuffEvents with begin <= now < end, then
 * resets the scroll view and lays out the grid. The static Instance points to the live page
 * between Awake and OnDestroy.
 */
using UnityEngine;

public class PageEventHotTime : UIBasePage
{
	private static PageEventHotTime m_this;
	public GameObject m_gridPanel;

	public static PageEventHotTime Instance { get { return m_this; } }

	public void Awake()
	{
		m_this = this;
	}

	void OnDestroy()
	{
		m_this = null;
	}

	public override void OnShow()
	{
		base.OnShow();

		SetEventHotTime();
	}

	public void OnClickItem()
	{

	}

	public void SetEventHotTime()
	{
		if(m_gridPanel == null)
		{
			return;
		}

		m_gridPanel.gameObject.SetActive(true);

		GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
		if (gridManager == null)
		{
			Debug.LogError("m_gridDailyMissionPanel::SetDailyMission() - gridManager가 null입니다");
			return;
		}

		gridManager.Clear(false);

		System.DateTime curDateTime = System.DateTime.Now;
		int count = GameEvent.Instance.BuffEvents.Count;

        for (int i = 0; i < count; i++)
		{
			EventData eventData = GameEvent.Instance.BuffEvents[i];
			if (eventData.type == GameEventType.HotTime)
			{
				if (eventData.beginTime <= curDateTime && eventData.endTime > curDateTime)
				{
					// The index i is both the grid key and the entry's name, which ties each entry
					// to its place in BuffEvents.
					ItemEventHotTime item = gridManager.Add(i).GetComponent<ItemEventHotTime>();
					item.Set(eventData);
					item.name = i.ToString();
				}
			}
		}

		// The scroll view is reset before the layout so the rebuilt list is shown from its start
		// position.
		UIScrollView sv = m_gridPanel.GetComponent<UIScrollView>();

		if (sv != null)
		{
			sv.ResetPosition();
		}

		gridManager.Reposition();
	}
}
