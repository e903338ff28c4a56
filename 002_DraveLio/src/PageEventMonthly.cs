/*
 * Shows a monthly package root event. SetEvent stores the event and fills its title, period and
 * remaining purchase count if it is a running MonthlyPackagesRoot. It then rebuilds the grid with
 * one entry for each running MonthlyPackages event in GameEvent.Instance.PackageEvents, keyed by
 * index. The grid is rebuilt whether or not the root event passes its check.
 */
using UnityEngine;

public class PageEventMonthly : UIBasePage
{
	private EventData m_eventData;

	public UILabel m_title;
	public GameObject m_gridPanel;

	public UILabel m_day;
	public UILabel m_eventBuyCount;

	public GameObject m_customerDefence;

	public override void OnShow()
	{
		base.OnShow();

		if (Application.isMobilePlatform == true)
		{
			m_customerDefence.SetActive(NMSession.GetInstance().GetCountryCode().Equals("KR"));
		}
	}

	public override void OnHide()
	{
		base.OnHide();
        PacketManager.Instance.gameClient.RequestLobbyRedDot();
	}

	public void SetEvent(EventData eventData)
	{
		m_eventData = eventData;

		if (m_gridPanel == null)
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

		if (m_eventData.type == GameEventType.MonthlyPackagesRoot)
		{
			if (m_eventData.beginTime <= curDateTime && m_eventData.endTime > curDateTime)
			{
				m_title.text = m_eventData.title;

				m_day.text = string.Format("{0:MM/dd}", m_eventData.beginTime) + " ~ " + string.Format("{0:MM/dd}", m_eventData.endTime);

				// Remaining purchases are the limit minus the count so far, e.g. 5 - 2 = 3.
				int buylimit = m_eventData.limitCount - m_eventData.current;
				m_eventBuyCount.text = Util.GetNumberCommaString(buylimit);
			}
		}

        int count = GameEvent.Instance.PackageEvents.Count;

		for (int i = 0; i < count; i++)
		{			
			// The nested checks together mean begin <= now < end, the same window the root event
			// uses.
			if (GameEvent.Instance.PackageEvents[i].type == GameEventType.MonthlyPackages)
			{
				if (GameEvent.Instance.PackageEvents[i].beginTime <= curDateTime)
				{
					if (GameEvent.Instance.PackageEvents[i].endTime > curDateTime)
					{
						// The index serves as both the key and the name, as in the hot time list.
						ItemEventMonthly item = gridManager.Add(i).GetComponent<ItemEventMonthly>();
						item.Set(GameEvent.Instance.PackageEvents[i]);
						item.name = i.ToString();
					}
				}
			}
		}

		UIScrollView sv = m_gridPanel.GetComponent<UIScrollView>();
		if (sv != null)
		{
			sv.ResetPosition();
		}

		// The layout runs after the scroll reset, so the rebuilt list is placed from its start
		// position.
		gridManager.Reposition();
	}

	public void OnClickClose()
	{
		sgs_PanelManager.HideScreen("Event_Monthly", "all", false, false);
	}

	public void OnClickShowCustomerDefenceDetail()
	{
		Util.ShowScrollOkDialog("UI_consumer_defense_02");
	}
}
