/*
 * Shows the seasonal events that are running now as items in a scroll grid. The page also has a
 * description label that other code can set through SetEventDesc. OnShow rebuilds the list each
 * time the page opens.
 */
using System;

using UnityEngine;

public class PageEventSeasonal : UIBasePage {

	static PageEventSeasonal	m_this = null;
	public static PageEventSeasonal Instance { get { return m_this; } }


	public GameObject	m_gridPanel = null;
	public UILabel		m_day = null;
	public UILabel		m_eventDesc = null;


	public void Awake()
	{
		m_this = this;
	}

	private void OnDestroy()
	{
		m_this = null;
	}


	public override void OnShow()
	{
		base.OnShow();

		SetEventSeasonal ();
	}

	public void OnClickItem()
	{

	}

	public void OnClickBuy()
	{
		
	}

	public void SetEventSeasonal()
	{
		if (m_gridPanel == null)
		{
			return;
		}
		

		// The grid is found as a child of m_gridPanel. Without it, the error is logged and the
		// page is left unfilled.
		m_gridPanel.gameObject.SetActive(true);

		GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
		if (gridManager == null)
		{
			Debug.LogError("m_gridDailyMissionPanel::SetDailyMission() - gridManager가 null입니다");
			return;
		}

		gridManager.Clear(false);


		DateTime now = DateTime.Now;
		m_day.text = string.Format ("{0:yyyy/MM/dd}", now);

		// The description is cleared on every rebuild. It stays empty until SetEventDesc is
		// called.
		m_eventDesc.text = "";


		int count = GameEvent.Instance.SeasonalEvents.Count;
		for( int i=0; i<count; ++i )
		{
			EventData eventData = GameEvent.Instance.SeasonalEvents[i];
			// An event is kept when its begin time is at or before now and its end time is after
			// now. The grid index is the event's position in SeasonalEvents, so skipped events
			// leave gaps in the indices.
			if( eventData.beginTime <= now && now < eventData.endTime )
			{
				var ie = gridManager.Add(i).GetComponent<ItemEventSeasonal>();
				ie.Set(eventData);
				ie.name = i.ToString();
			}
		}

		// The scroll view is reset to its start before the grid is repositioned.
		var scrollView = m_gridPanel.GetComponent<UIScrollView> ();
		if (scrollView != null)
		{
			scrollView.ResetPosition ();
		}

		gridManager.Reposition();
	}

	public void SetEventDesc(string desc)
	{
		m_eventDesc.text = desc;
	}
}
