/*
 * Shows one monthly package offer: a banner image downloaded from a URL, the store price, the VIP
 * experience it grants, and up to three reward items. Set fills everything and starts the
 * LoadWWwTexture coroutine, which reveals the banner only after the download ends. OnClickBuy
 * checks the remaining stock before it hands the product id and event index to Billing.
 */
using UnityEngine;
using System.Collections;

public class ItemEventMonthly : MonoBehaviour
{
	private EventData m_eventData;

	/// <summary>
	/// The number of reward slots. Set never fills more than this, so m_itemIcon and m_itemDesc
	/// need an entry for each slot it fills.
	/// </summary>
	private readonly int MAX_ITEM_CNT = 3;
	
	public UITexture m_eventIcon;
    public UITexture[] m_itemIcon;				// 아이템 아이콘
    public UILabel[] m_itemDesc;				// 아이템 설명
	public UILabel m_eventBuy;
	public UILabel m_vipExp;

	// 종료시 텍스쳐를 해제한다.
	public void OnDestroy()
	{
		// Drops the reference to the downloaded texture when the entry is destroyed.
		m_eventIcon.mainTexture = null;
	}

	// 구매 버튼을 클릭하였다.
	public void OnClickBuy()
	{
		// A remaining count of zero or less shows the sold-out dialog instead of starting a
		// purchase.
		if (0 >= GameEvent.Instance.GetPackageRemainCount(m_eventData.event_idx))
		{
			Util.ShowOkDialog("SYS_adventureshop_soldout_02");
			return;
		}

		Billing.Instance.RequestBillingInitialize(m_eventData.event_productID, m_eventData.event_idx);
	}

	// 이벤트 데이터를 세팅한다.
	public void Set(EventData eventData)
	{
		m_eventData = eventData;
		// Stays hidden until LoadWWwTexture assigns the downloaded texture.
		m_eventIcon.gameObject.SetActive(false);
		m_eventBuy.text = Billing.Instance.GetSkuDisplayPrice(m_eventData.event_productID);
	   
		// VIP 경험치 처리
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		sb.Append(LocalizationManager.Instance.GetString("SYS_vip_exp_01"));
		sb.Append(":");
		// The label reads the localized caption, then a colon, then the VIP experience for the
		// product id.
		sb.Append(Util.GetVipExp(eventData.event_productID));
		m_vipExp.text = sb.ToString();

		StartCoroutine("LoadWWwTexture");

		// 아이템을 세팅한다.
		int itemCnt = Mathf.Clamp(m_eventData.itemList.Count, 0, MAX_ITEM_CNT);

		for (int i = 0; i < itemCnt; ++i)
		{
			// A referenceIndex of 0 marks an empty reward, and its icon and text are hidden.
			if (m_eventData.itemList[i].referenceIndex != 0)
			{
				ITEM_INFO_TYPE itemType = Util.GetEnumType<ITEM_INFO_TYPE>(DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_type, m_eventData.itemList[i].referenceIndex, false));

				if (itemType == ITEM_INFO_TYPE.EQUIPMENT)
				{
					int equipmentTableIndex = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, m_eventData.itemList[i].referenceIndex);
					m_itemIcon[i].mainTexture = Util.LoadEquipmentIcon(equipmentTableIndex);
					m_itemDesc[i].text = DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_name, m_eventData.itemList[i].referenceIndex) + " x " + m_eventData.itemList[i].itemCount.ToString();
				}

				else if (itemType == ITEM_INFO_TYPE.SOUL)
				{
					int unitTableIndex = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, m_eventData.itemList[i].referenceIndex);
					// Soul and tower icons are loaded by the base index from CardData plus one.
					m_itemIcon[i].mainTexture = Util.LoadUnitIcon(CardData.GetBaseIndex(unitTableIndex) + 1);
					m_itemDesc[i].text = DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_name, m_eventData.itemList[i].referenceIndex) + " x " + m_eventData.itemList[i].itemCount.ToString();
				}

				else if (itemType == ITEM_INFO_TYPE.TOWER)
				{
					int towerTableIndex = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, m_eventData.itemList[i].referenceIndex);
					m_itemIcon[i].mainTexture = Util.LoadTowerIcon(CardData.GetBaseIndex(towerTableIndex) + 1);
					m_itemDesc[i].text = DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_name, m_eventData.itemList[i].referenceIndex) + " x " + m_eventData.itemList[i].itemCount.ToString();
				}

				else if (itemType == ITEM_INFO_TYPE.TOPAZ ||
                        itemType == ITEM_INFO_TYPE.RUBY ||
                        itemType == ITEM_INFO_TYPE.STAMINA ||
                        itemType == ITEM_INFO_TYPE.STAMINA_KEY ||
                        itemType == ITEM_INFO_TYPE.STAMINA_SWORD)
				{
					m_itemIcon[i].mainTexture = Util.LoadItemInfoIcon(m_eventData.itemList[i].referenceIndex);
					m_itemDesc[i].text = " x " + m_eventData.itemList[i].itemCount.ToString();
				}

				else
				{
					m_itemIcon[i].mainTexture = Util.LoadItemInfoIcon(m_eventData.itemList[i].referenceIndex);
					m_itemDesc[i].text = DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_name, m_eventData.itemList[i].referenceIndex) + " x " + m_eventData.itemList[i].itemCount.ToString();
				}
			}		

			else
			{
				m_itemIcon[i].gameObject.SetActive(false);
				m_itemDesc[i].gameObject.SetActive(false);
			}
		}
	}

	// 텍스쳐를 로드한다.
	private IEnumerator LoadWWwTexture()
	{
		WWW www = new WWW(m_eventData.imgUrl);

		// 다운로드를 기다린다.
		yield return www;

		m_eventIcon.mainTexture = www.texture;
		m_eventIcon.gameObject.SetActive(true);
	}
}
