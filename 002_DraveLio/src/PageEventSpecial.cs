/*
 * Shows one purchasable special event: its title, a banner image loaded from a URL, and either a
 * description or a date range with a purchase count, plus the store price. SetEvent fills the page
 * from an EventData and keeps it for the buy and close handlers. Buying is refused when no stock
 * remains. Closing asks for confirmation for one event type.
 */
using System;
using UnityEngine;
using System.Collections;

public class PageEventSpecial : UIBasePage
{
	EventData m_eventData;


	public UITexture m_eventTex;
	public UILabel m_title = null;
	public UILabel m_day = null;
    public UILabel m_desc = null;
    public UILabel m_eventBuyCount = null;
    public UILabel m_eventBuyMoney = null;
    public UILabel m_dayPrefix = null;
    public UILabel m_countPrefix = null;

    public GameObject m_customerDefence;

	public override void OnShow()
	{
		base.OnShow();
		
		if (Application.isMobilePlatform)
		{	
			// On mobile, the consumer-protection object is shown only when the session country
			// code equals "KR". Elsewhere its scene state is left unchanged.
			m_customerDefence.SetActive(NMSession.GetInstance().GetCountryCode().Equals("KR"));
		}
	}
	
	
	void OnDestroy()
	{
		// Drops the texture reference that LoadWWWTexture assigned.
		m_eventTex.mainTexture = null;
	}


	public override void OnHide ()
	{
		base.OnHide ();

		PacketManager.Instance.gameClient.RequestLobbyRedDot();
	}

	public void OnClickBuy()
	{
		// A remaining count of zero or less shows the sold-out dialog and stops before any billing
		// request.
		if (GameEvent.Instance.GetPackageRemainCount (m_eventData.event_idx) <= 0) {
			Util.ShowOkDialog("SYS_adventureshop_soldout_02", null, true, true, null, true);
			// 재고부족 메시지 출력
			return;
		} 

		Billing.Instance.RequestBillingInitialize(m_eventData.event_productID, m_eventData.event_idx, null);
	}
	
	public void OnClickClose()
	{
        if (m_eventData.type == GameEventType.DEVELOP_ADVENTURE_SPECIAL)
        {
            Util.ShowOkCancelDialog("SYS_event_popupclose_01",
                delegate()
                {
                    sgs_PanelManager.HideScreen("Event_Special", "all", false, false, false);
                },
                null, true, true, null, null, true
            );
        }
        else
        {
            sgs_PanelManager.HideScreen("Event_Special", "all", false, false, false);
        }
	}

	public void SetEvent(EventData eventData)
	{
		m_eventData = eventData;

		DateTime now = DateTime.Now;
		// The page is filled only while the event is running, with the begin time inclusive and
		// the end time exclusive. Otherwise the labels keep their previous contents, though
		// m_eventData is still replaced.
		if( m_eventData.beginTime <= now &&
		   now < m_eventData.endTime ) {


			m_title.text = m_eventData.title;
			// The banner stays hidden until LoadWWWTexture has downloaded the image and assigned
			// it.
			m_eventTex.gameObject.SetActive(false);
			StartCoroutine("LoadWWWTexture");

            // All optional labels are hidden first, then only the set for this event type is shown
            // again. This prevents leftovers from an earlier SetEvent call.
            m_desc.gameObject.SetActive(false);
			m_dayPrefix.gameObject.SetActive(false);
			m_day.gameObject.SetActive(false);
			m_countPrefix.gameObject.SetActive(false);
			m_eventBuyCount.gameObject.SetActive(false);

            if (m_eventData.type == GameEventType.DEVELOP_ADVENTURE_SPECIAL ||
                m_eventData.type == GameEventType.COMEBACK_SPECIAL)
            {
                m_desc.gameObject.SetActive(true);
                m_desc.text = m_eventData.desc;
            }
            else
            {
                m_dayPrefix.gameObject.SetActive(true);
				m_day.gameObject.SetActive(true);
				m_countPrefix.gameObject.SetActive(true);
				m_eventBuyCount.gameObject.SetActive(true);

				m_day.text = string.Format ("{0:yyyy/MM/dd}", m_eventData.beginTime) + " ~ " + string.Format ("{0:yyyy/MM/dd}", m_eventData.endTime);

				// The count is shown as current over limit, for example "3 / 10".
				m_eventBuyCount.text = m_eventData.current.ToString () + " / " + m_eventData.limitCount.ToString ();
            }
			// The price label is set in both branches, from the store's display price for the
			// product.
			m_eventBuyMoney.text = Billing.Instance.GetSkuDisplayPrice(m_eventData.event_productID);
		}
	}


	System.Collections.IEnumerator LoadWWWTexture()
	{
		WWW www = new WWW(m_eventData.imgUrl);
		yield return www;
		m_eventTex.mainTexture = www.texture as Texture;
		m_eventTex.gameObject.SetActive(true);
	}
	
	public void OnClickShowCustomerDefenceDetail()
	{
		Util.ShowScrollOkDialog ("UI_consumer_defense_02", null, null, true, true, null, null, false);
	}
}
