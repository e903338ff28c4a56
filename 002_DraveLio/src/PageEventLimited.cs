/*
 * Shows the first running LimitedPackages event in GameEvent.Instance.PackageEvents: its period,
 * purchase count, item lines, price and downloaded image. The event's index is kept in
 * m_ListIndex, and OnClickBuy reads it to check the stock and start billing. The static Instance
 * is valid between Awake and OnDestroy, and hiding the page clears the texture and asks for the
 * lobby red dot.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PageEventLimited : UIBasePage
{
	private static PageEventLimited m_this;

	/// <summary>
	/// URL read by LoadWWwTexture; it is set before the coroutine starts.
	/// </summary>
	private string m_url;
	/// <summary>
	/// Index of the shown event in PackageEvents; if no event matches, it keeps its earlier value,
	/// which starts at 0.
	/// </summary>
	private int m_ListIndex;

	public UILabel m_day;
	public UITexture m_eventTex;
	public UILabel m_eventBuyCount;
	public UILabel m_eventBuyMoney;
	public UILabel[] m_eventItem;

	public GameObject m_customerDefence;

	public static PageEventLimited Instance { get { return m_this; } }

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

		if (Application.isMobilePlatform == true)
		{
			m_customerDefence.SetActive(NMSession.GetInstance().GetCountryCode().Equals("KR"));
		}

		SetEventLimited();
	}

	public override void OnHide()
	{
		base.OnHide();
		m_eventTex.mainTexture = null;
        PacketManager.Instance.gameClient.RequestLobbyRedDot();
	}

	public void OnClickItem()
	{

	}

	public void OnClickBuy()
	{
		if (GameEvent.Instance.GetPackageRemainCount(GameEvent.Instance.PackageEvents[m_ListIndex].event_idx) <= 0)
		{
			Util.ShowOkDialog("SYS_adventureshop_soldout_02", null, true, true);
		}
		else
		{
			Billing.Instance.RequestBillingInitialize(GameEvent.Instance.PackageEvents[m_ListIndex].event_productID, GameEvent.Instance.PackageEvents[m_ListIndex].event_idx, null);
		}
	}

	public void SetEventLimited()
	{
        int count = GameEvent.Instance.PackageEvents.Count;
		System.DateTime curDateTime = System.DateTime.Now;
		// The break below stops at the first match, so only one event is ever shown.
		for (int i = 0; i < count; i++)
		{
			if (GameEvent.Instance.PackageEvents[i].type == GameEventType.LimitedPackages)
			{
				EventData eventData = GameEvent.Instance.PackageEvents[i];
				if (eventData.beginTime <= curDateTime && eventData.endTime > curDateTime)
				{
					m_url = GameEvent.Instance.PackageEvents[i].imgUrl;
					m_ListIndex = i;

					m_eventTex.gameObject.SetActive(false);
					StartCoroutine("LoadWWwTexture");

					// The period is the month/day of the begin and end times, joined by " ~ ".
					m_day.text = string.Format("{0:MM/dd}", GameEvent.Instance.PackageEvents[i].beginTime) + " ~ " + string.Format("{0:MM/dd}", GameEvent.Instance.PackageEvents[i].endTime);
					// Shows purchases so far over the limit.
					m_eventBuyCount.text = eventData.current.ToString() + " / " + eventData.limitCount.ToString();

					// Every label is emptied first, so lines from an earlier event don't stay on
					// screen.
					int textCount = m_eventItem.Length;
					for (int j = 0; j < textCount; j++)
					{
						m_eventItem[j].text = string.Empty;
					}

					textCount = eventData.itemList.Count;

					for (int j = 0; j < textCount; j++)
					{
						// Entries with referenceIndex 0 are skipped and their labels stay empty.
						if (eventData.itemList[j].referenceIndex != 0)
						{
							m_eventItem[j].text = DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_name, GameEvent.Instance.PackageEvents[i].itemList[j].referenceIndex)
								+ " * " + (eventData.itemList[j].itemCount.ToString());
						}
					}

					m_eventBuyMoney.text = Billing.Instance.GetSkuDisplayPrice(eventData.event_productID);

					break;
				}
			}
		}
	}

	private IEnumerator LoadWWwTexture()
	{
		WWW www = new WWW(m_url);
		yield return www;

		m_eventTex.mainTexture = www.texture;
		m_eventTex.gameObject.SetActive(true);
		yield break;
	}

	public void OnClickClose()
	{
		sgs_PanelManager.HideScreen("Event_Limited", "Event_Limited", false, false);
	}

	public void OnClickShowCustomerDefenceDetail()
	{
		Util.ShowScrollOkDialog("UI_consumer_defense_02");
	}

}
