/*
 * Shows a condition package event set by SetEvent: title, description, price, a downloaded image
 * and the names of the extra item candidates. OnClickBuy checks the remaining stock first. With
 * candidates it opens an item picker whose choice is passed to the billing request; without them
 * it requests billing with no extra items. Hiding the page asks the server for the lobby red dot.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;

public class PageEventCondition : UIBasePage
{
	/// <summary>
	/// Item ids the buyer can pick from, filled by SetEvent.
	/// </summary>
	private List<int>	m_addtionalitemCandidates	= new List<int>();

	private EventData	m_eventData;
	public  UITexture	m_eventTex;
	public  UILabel		m_title;
	public UILabel		m_decs;
	public  UILabel		m_eventBuyMoney;
	public  UILabel		m_itemCandidatesDesc;

	public GameObject m_customerDefence;

	public override void OnShow()
	{
		base.OnShow();

		// The consumer protection object is switched only on mobile, shown when the country code
		// equals "KR"; elsewhere it keeps its scene state.
		if (Application.isMobilePlatform == true)
		{
			m_customerDefence.SetActive(NMSession.GetInstance().GetCountryCode().Equals("KR"));
		}
	}

	void OnDestroy()
	{
		m_eventTex.mainTexture = null;
	}

	public override void OnHide()
	{
		base.OnHide();
        PacketManager.Instance.gameClient.RequestLobbyRedDot();
	}

	public void OnClickBuy()
	{
		if (GameEvent.Instance.GetPackageRemainCount(m_eventData.event_idx) <= 0)
		{
			Util.ShowOkDialog("SYS_adventureshop_soldout_02", null, true, true);
		}
		else if (m_addtionalitemCandidates.Count > 0)
		{
			sgs_PanelManager.ShowScreen("ItemSelect", "ItemSelect", true, true);

			PageItemSelect itemSelector = Util.GetPanelComponent<PageItemSelect>("ItemSelect");

			// The chosen id is added three times to the list sent to billing.
			itemSelector.SetCandidates(m_addtionalitemCandidates, delegate(int itemId)
				{
					List<int> itemsForAdd = new List<int>();
					itemsForAdd.Add(itemId);
					itemsForAdd.Add(itemId);
					itemsForAdd.Add(itemId);

					Billing.Instance.RequestBillingInitialize(m_eventData.event_productID, m_eventData.event_idx, itemsForAdd);
				}
			);

		}
		else
		{
			Billing.Instance.RequestBillingInitialize(m_eventData.event_productID, m_eventData.event_idx, null);
		}
	}

	public void OnClickClose()
	{
		Util.ShowOkCancelDialog("SYS_event_popupclose_01", delegate()
			{
				sgs_PanelManager.HideScreen("Event_Condition", "all", false, false);
			}, null, true, true);
	}

	public void SetEvent(EventData eventData, int[] addtionalitemCandidates)
	{
		m_eventData = eventData;

		// Only a ConditionPackages event with begin <= now < end fills the page; otherwise
		// m_eventData is still replaced but the labels keep their earlier text.
		if (m_eventData.type == GameEventType.ConditionPackages)
		{
			System.DateTime curDateTime = System.DateTime.Now;
			if (m_eventData.beginTime <= curDateTime && m_eventData.endTime > curDateTime)
			{
				m_title.text	= m_eventData.title;
				m_decs.text		= m_eventData.desc;

				//Defulat Off
				m_eventTex.gameObject.SetActive(false); 

				// The coroutine reads m_eventData.imgUrl, which is set above; the texture stays
				// hidden until the download finishes.
				StartCoroutine("LoadWWwTexture");

				m_addtionalitemCandidates.Clear();

				if (addtionalitemCandidates != null)
				{
					m_addtionalitemCandidates.AddRange(addtionalitemCandidates);
				}


				StringBuilder sb = new StringBuilder();
				int numOfCandidates = m_addtionalitemCandidates.Count;

				// One line per candidate, holding its name from the item table.
				for (int candidateIndex = 0; candidateIndex < numOfCandidates; ++candidateIndex)
				{
					int itemId = m_addtionalitemCandidates[candidateIndex];
					sb.AppendLine(DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_name, itemId));
				}

				m_itemCandidatesDesc.text = sb.ToString();

				m_eventBuyMoney.text = Billing.Instance.GetSkuDisplayPrice(m_eventData.event_productID);
			}
		}
	}

	private IEnumerator LoadWWwTexture()
	{
		WWW www = new WWW(m_eventData.imgUrl);
		yield return www;

		m_eventTex.mainTexture = www.texture;
		m_eventTex.gameObject.SetActive(true);
		yield break;
	}

	public void OnClickShowCustomerDefenceDetail()
	{
		Util.ShowScrollOkDialog("UI_consumer_defense_02");
	}

}
