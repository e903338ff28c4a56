/*
 * Shows one hot-time event: an icon chosen by the event's attribute string, its description, and a
 * countdown to its end time. Set fills the fields and, while time remains, starts the UpdateEvent
 * coroutine by name. The coroutine rewrites the countdown each frame until the end passes.
 * OnDestroy stops it by the same name.
 */
using UnityEngine;
using System.Collections;

public class ItemEventHotTime : MonoBehaviour
{

	private EventData m_eventData;

	public UITexture m_eventIcon;
	public UILabel m_eventDesc;
	public UILabel m_eventTime;

	// 종료시 코루틴을 종료한다.
	public void OnDestroy()
	{
		StopCoroutine("UpdateEvent");
	}

	// 이벤트 데이터를 세팅한다.
	public void Set(EventData eventData)
	{
		m_eventData = eventData;

		// Attributes not listed here keep whatever texture was already assigned.
		switch (eventData.event_attr)
		{
		case "exp":
			m_eventIcon.mainTexture = Util.LoadNonUnitIcon("Event", "event_exp1");
			break;
				
		case "gold":
			m_eventIcon.mainTexture = Util.LoadNonUnitIcon("Event", "event_gold1");
			break;
				
		case "equipment":
			m_eventIcon.mainTexture = Util.LoadNonUnitIcon("Event", "event_equipment1");
			break;
				
		case "hero":
			m_eventIcon.mainTexture = Util.LoadNonUnitIcon("Event", "event_hero1");
			break;
				
		case "soulstone":
			m_eventIcon.mainTexture = Util.LoadNonUnitIcon("Event", "event_soulstone1");
			break;
				
		case "topaz":
			m_eventIcon.mainTexture = Util.LoadNonUnitIcon("Event", "event_topaz1");
			break;
				
		case "ruby":
			m_eventIcon.mainTexture = Util.LoadNonUnitIcon("Event", "event_ruby1");
			break;

		case "weekstage":
			m_eventIcon.mainTexture = Util.LoadNonUnitIcon("Event", "event_weekstage");
			break;
		}

		m_eventDesc.text = eventData.desc;

		if (m_eventData.endTime > System.DateTime.Now)
		{
			// The cast truncates the seconds, so 89.7 seconds left becomes 89 before formatting.
			System.TimeSpan timeSpan = eventData.endTime - System.DateTime.Now;
			m_eventTime.text = Util.ConvertSecondsToTimeText((long)timeSpan.TotalSeconds);
			// Started by its string name so that the string form of StopCoroutine can stop it.
			StartCoroutine("UpdateEvent");
		}

		else
		{
			m_eventTime.text = "--";
			StopCoroutine("UpdateEvent");
		}
	}

	// 매 프레임 이벤트 남은 시간을 갱신한다
	public IEnumerator UpdateEvent()
	{
		while(true)
		{
			yield return new WaitForEndOfFrame(); 

			// This repeats the check in Set: once the end time is reached, the label shows "--"
			// and the loop exits.
			if (m_eventData.endTime > System.DateTime.Now)
			{
				System.TimeSpan disappearRemainSec = m_eventData.endTime - System.DateTime.Now;
				m_eventTime.text = Util.ConvertSecondsToTimeText((long)disappearRemainSec.TotalSeconds);
			}

			else
			{
				m_eventTime.text = "--";
				StopCoroutine("UpdateEvent");
				break;
			}
		}
	}
}
