/*
 * Fills one event list entry from an EventData and opens the matching event page when the entry is
 * tapped. Set stores the data and picks a localized title and a sprite by event type. OnClickEvent
 * later reads the stored type to choose between the special and monthly screens, so Set must run
 * before any click.
 */
using UnityEngine;





public class ItemEvent : MonoBehaviour
{
	

	
	public UISprite m_eventIcon;
	public UILabel m_eventName;
	
	/// <summary>
	/// Kept from Set so that OnClickEvent can route the tap by its type.
	/// </summary>
	private EventData m_eventData;
	

	
	// 이벤트 데이터를 설정한다.
	public void Set(EventData data)
	{
		m_eventData = data;
		
		// Types with no case here leave the label and sprite as they were.
		switch (m_eventData.type)
		{
			
		case GameEventType.LimitedPackages:
			m_eventName.text = LocalizationManager.Instance.GetString("SYS_event_special_01");
			m_eventIcon.spriteName = "event_special";
			break;
			
		case GameEventType.SpecialPackages:
			m_eventName.text = LocalizationManager.Instance.GetString("SYS_event_limited_01");
			m_eventIcon.spriteName = "event_limited";
			break;
						
		case GameEventType.MonthlyPackagesRoot:
			m_eventName.text = LocalizationManager.Instance.GetString("SYS_event_monthly_01");
			m_eventIcon.spriteName = "event_monthly";
			break;
			
		case GameEventType.FirstPurchasePackages:
			m_eventName.text = LocalizationManager.Instance.GetString("SYS_event_firstbuy_01");
			m_eventIcon.spriteName = "event_start";
			break;
		}
	}
	
	// 클릭 이벤트를 처리한다.
	public void OnClickEvent()
	{
		switch (m_eventData.type)
		{
		case GameEventType.LimitedPackages:
		case GameEventType.SpecialPackages:
			{
				// The screen is shown first, then its PageEventSpecial is fetched and given the
				// stored data. Both package types share this page.
				sgs_PanelManager.ShowScreen("Event_Special");
				PageEventSpecial pageEventSpecial = Util.GetPanelComponent<PageEventSpecial>("Event_Special");
				pageEventSpecial.SetEvent(m_eventData);
				
				break;
			}
		
		case GameEventType.MonthlyPackagesRoot:
			{
				sgs_PanelManager.ShowScreen("Event_Monthly");
				PageEventMonthly pageEventMonthly = Util.GetPanelComponent<PageEventMonthly>("Event_Monthly");
				pageEventMonthly.SetEvent(m_eventData);
				break;
			}
			
		// The first-purchase entry ignores its own stored data and asks GameEvent for the current
		// first-purchase event. An event_idx of 0 means there is none, and nothing opens.
		case GameEventType.FirstPurchasePackages:
			{
				EventData eventData = GameEvent.Instance.GetCurrecntFirstPurchaseEvent();
				if (eventData.event_idx != 0)
				{
					sgs_PanelManager.ShowScreen("Event_Special");
					PageEventSpecial pageEventSpecial = Util.GetPanelComponent<PageEventSpecial>("Event_Special");
					pageEventSpecial.SetEvent(eventData);
				}

				break;
			}
		}
	}
}
