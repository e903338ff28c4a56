/*
 * Renders one money-shop entry from a table row of encrypted values and reports taps to
 * PageShopMoney. Set decrypts the columns it needs and takes the price from the billing SKU for
 * cash items or from the row otherwise. It also adds any bonus to the total granted and builds the
 * explanation plus a remaining-count or remaining-days label from VIP limits or owned decorations.
 * SetFirstCash and SetDecorate later adjust the plus marker and the decoration price. SelectItem
 * either claims the premium reward or passes the cached values to the page.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemShopMoney : MonoBehaviour  
{
	/// <summary>
	/// Set only at the end of Set; SelectItem ignores taps until then.
	/// </summary>
	bool				m_isSetData;
	int					m_id;
	SHOP_PRICE_TYPE		m_priceType;
	/// <summary>
	/// Base amount from the row plus any bonus.
	/// </summary>
	int					m_totalGetValue;
	/// <summary>
	/// Not assigned for cash items, whose price text comes from billing instead.
	/// </summary>
	int					m_priceValue;
	SHOP_RESULT_TYPE	m_resultType;
	string				m_iconFileName;
	string 				m_productId = string.Empty;

    [SerializeField] public UISprite 	m_payType;
    [SerializeField] public UILabel		m_explain;
    [SerializeField] public UILabel		m_price;
    [SerializeField] public UILabel		m_bonus;
    [SerializeField] public UILabel		m_day;
	[SerializeField] public UILabel		m_goodsName;
    [SerializeField] public UITexture	m_icon;
    [SerializeField] public UIButton	m_reward;
	[SerializeField] public GameObject	m_plusChack;

	public int GetID()
	{
		return m_id;
	}

    public void Set( int id, List<object> row )
    {
		m_plusChack.SetActive(false);
       
        m_id = id;

		// Each column is decrypted with DB.GetDecryptionValue; the indices used in this method fix
		// the row layout it expects.
		m_priceType = Util.GetEnumType<SHOP_PRICE_TYPE>(DB.GetDecryptionValue<string>(row[8]), true);
		m_resultType= Util.GetEnumType<SHOP_RESULT_TYPE>(DB.GetDecryptionValue<string>(row[3]), true);
		m_productId = DB.GetDecryptionValue<string>(row[11]);

		m_payType.gameObject.SetActive(true);

		switch ( m_priceType )
		{
		// Cash items hide the currency icon because the billing price string is shown as is.
		case SHOP_PRICE_TYPE.CASH: 	 m_payType.spriteName = "Won"; 			m_payType.gameObject.SetActive(false);  break;	// 원
		case SHOP_PRICE_TYPE.GEM:  	 m_payType.spriteName = "gemicon";		break;	// 보석
		case SHOP_PRICE_TYPE.GOLD: 	 m_payType.spriteName = "goldIcon";		break;	// 골드 
		case SHOP_PRICE_TYPE.STONE:	 m_payType.spriteName = "Effect-hard";	break;	// 영약 
		case SHOP_PRICE_TYPE.FRIEND: m_payType.spriteName = "friendicon";	break;	// 우정 포인트
		}

		if ( m_priceType == SHOP_PRICE_TYPE.CASH )
		{
			m_price.text = Billing.Instance.GetSkuDisplayPrice(m_productId);
		}
		else
		{
			m_priceValue = DB.GetDecryptionValue<int>(row[9]);
			m_price.text = Util.GetNumberCommaString( m_priceValue );
		}

		m_totalGetValue = DB.GetDecryptionValue<int>(row[5]);

		// A null bonus column means no bonus; otherwise the bonus is added and shown, e.g. base
		// 500 with bonus 50 gives a total of 550.
		if ( row[6] != null )
		{
			int bonus = DB.GetDecryptionValue<int>(row[6]);
			m_totalGetValue += bonus;

			m_bonus.gameObject.SetActive(true);
			m_bonus.text = "BONUS + " + Util.GetNumberCommaString(bonus);
		}
		else
		{
			m_bonus.text = string.Empty;
			m_bonus.gameObject.SetActive(false);
		}

		string explain = string.Empty;
		int	 maxValue 	= 0;
		int  nowValue 	= 0;

		// Only stamina, key and sword purchases have VIP-level limits; other types leave both
		// values at 0.
		switch ( m_resultType )
		{
		case SHOP_RESULT_TYPE.STAMINA:  maxValue = DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.stamina_buy_limit,		App.Instance.m_userData.m_vipData.VipLevel);	nowValue = App.Instance.m_userData.m_vipData.StaminaBuyCount;		break;
		case SHOP_RESULT_TYPE.KEY: 	 	maxValue = DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.stamina_key_buy_limit,	App.Instance.m_userData.m_vipData.VipLevel);	nowValue = App.Instance.m_userData.m_vipData.StaminaKeyBuyCount;	break;
		case SHOP_RESULT_TYPE.SWORD: 	maxValue = DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.stamina_sword_buy_limit, App.Instance.m_userData.m_vipData.VipLevel);	nowValue = App.Instance.m_userData.m_vipData.StaminaSwordBuyCount;	break;
		}

		switch ( m_resultType )
		{
		case SHOP_RESULT_TYPE.STAMINA:			
		case SHOP_RESULT_TYPE.KEY:				
		case SHOP_RESULT_TYPE.SWORD:
		{
			m_day.gameObject.SetActive(true);
						
			// Shows purchases left and the limit, e.g. limit 10 with 3 used shows 7 of 10.
			m_day.text = string.Format(LocalizationManager.Instance.GetString("UI_shop_normal_purchase_01"), maxValue - nowValue, maxValue);	// 남은 ~ / 총 ~

			explain = string.Format(LocalizationManager.Instance.GetString("SYS_shop_buycount_01"), maxValue) + "\n\n";							// 최대 ~회 충전 가능
			break;
		}

		case SHOP_RESULT_TYPE.DECORATE:	
		{
			m_day.gameObject.SetActive(false);

			// If the user owns this decoration, the seconds left until it ends are turned into
			// whole days.
			for(int i=0;i<App.Instance.OwnDecorationInfoList.Count;i++)
			{
				if(App.Instance.OwnDecorationInfoList[i].ItemIndex == m_id)
				{
					System.TimeSpan tsDay 	= System.TimeSpan.FromSeconds(App.Instance.OwnDecorationInfoList[i].remainTimeToComplete - App.Instance.m_decorationTime);

					m_day.gameObject.SetActive(true);
					m_day.text = string.Format(LocalizationManager.Instance.GetString("SYS_shop_month_02"), tsDay.Days);	// 장식 남은 일수

					// With under one day left the price is cut by 15 per whole hundred, using
					// integer division: 250 becomes 250 - 2*15 = 220.
					if(tsDay.Days < 1)
					{
						m_priceValue = m_priceValue - m_priceValue / 100 * 15;
						m_price.text = Util.GetNumberCommaString( m_priceValue );

						m_plusChack.SetActive(true);

						UILabel label = m_plusChack.transform.GetComponent<UILabel>();
						label.text = LocalizationManager.Instance.GetString("UI_shop_decorate_02");
					}
					break;
				}
			}

			explain += LocalizationManager.Instance.GetString("SYS_shop_month_03");										// ~일 동안 무료 저장 가능
			// The localized text is a format string filled with the decoration's period in days
			// from the decorate table.
			explain  = string.Format(explain , DB.GetInt(DF.TABLE.DB_item_decorate, DF.DB_item_decorate.period_day, m_id)) + "\n\n";
			break;
		}
		default: m_day.gameObject.SetActive(false); 
			break;
		}
		// Entry 101 with monthly VIP days left replaces the normal explanation with the remaining
		// days and can show the reward button in place of the currency icon.
		if(m_id == 101 && App.Instance.m_userData.m_vipData.MonthVipDay > 0)
		{
			m_day.gameObject.SetActive(true);
			m_day.text = string.Format(LocalizationManager.Instance.GetString("SYS_shop_month_02"), App.Instance.m_userData.m_vipData.MonthVipDay);	// 남은 일수

			m_explain.text = LocalizationManager.Instance.GetString("SYS_shop_month_01") + "\n" + 
							string.Format(LocalizationManager.Instance.GetString("SYS_shop_month_02"), App.Instance.m_userData.m_vipData.MonthVipDay);

			m_payType.gameObject.SetActive(false);

			// The reward button shows while MonthVipJewel is under 100, and SelectItem then claims
			// the reward instead of buying.
			if(100-App.Instance.m_userData.m_vipData.MonthVipJewel > 0)	m_reward.gameObject.SetActive(true);
			else m_reward.gameObject.SetActive(false);

			// The price stays hidden while more than 3 days remain.
			if(App.Instance.m_userData.m_vipData.MonthVipDay > 3) m_price.gameObject.SetActive(false);
			else m_price.gameObject.SetActive(true);
		}
		else
		{
			// Other entries get the built explanation plus the row's localized description, with
			// price and currency icon re-enabled.
			m_explain.text = explain + LocalizationManager.Instance.GetString(DB.GetDecryptionValue<string>(row[7]));

			m_payType.gameObject.SetActive(true);
			m_price.gameObject.SetActive(true);
			m_reward.gameObject.SetActive(false);
		}

		m_goodsName.text = LocalizationManager.Instance.GetString(DB.GetDecryptionValue<string>(row[2]));

		m_iconFileName = DB.GetDecryptionValue<string>(row[1]);
		m_icon.mainTexture = Util.LoadShopItemIcon(m_iconFileName);

		m_isSetData = true;
    }

	public void SetFirstCash(int bitChack)
	{
		int firstcash = App.Instance.m_userData.m_firstCash;

		// 첫구매 단순히 xxxxx01 이런 형태로 구매를 했는지 안했는지 체크해서 플러스 아이콘을 보여준다.
		int bitBaseNum = 1; // 00001
		// A clear bit means that first purchase has not been made, so the marker shows. For
		// example, firstcash 5 (binary 101) with bitChack 1 gives 2, bit clear, marker shown; with
		// bitChack 2 it gives 1, bit set, marker hidden.
		long bitChangeNum = firstcash >> bitChack; // 비교값을 맨앞자리로 옮김

		if ((bitChangeNum & bitBaseNum) != bitBaseNum)
		{
			m_plusChack.SetActive(true);
			
			UILabel label = m_plusChack.transform.GetComponent<UILabel>();
			
			label.text = LocalizationManager.Instance.GetString("UI_shop_diamond_01");
		}
		else
		{
			m_plusChack.SetActive(false);
		}
	}

	/// <summary>
	/// Refreshes the remaining days for an owned decoration; with at least one day left it restores
	/// the full table price and hides the marker, replacing the discount Set applies below one day.
	/// </summary>
	public void SetDecorate()
	{
		for(int i=0;i<App.Instance.OwnDecorationInfoList.Count;i++)
		{
			if(App.Instance.OwnDecorationInfoList[i].ItemIndex == m_id)
			{
				System.TimeSpan tsDay 	= System.TimeSpan.FromSeconds(App.Instance.OwnDecorationInfoList[i].remainTimeToComplete - App.Instance.m_decorationTime);
				
				m_day.gameObject.SetActive(true);
				m_day.text = string.Format(LocalizationManager.Instance.GetString("SYS_shop_month_02"), tsDay.Days);	// 장식 남은 일수

				if(tsDay.Days >= 1)
				{
					m_priceValue = DB.GetInt(DF.TABLE.DB_shop_money, DF.DB_shop_money.price, m_id);
					m_price.text = Util.GetNumberCommaString( m_priceValue );

					m_plusChack.SetActive(false);
				}
			}
		}
	}
	
	/// <summary>
	/// The reward button's visibility decides the action; otherwise the selection reaches the page
	/// only after Set has run.
	/// </summary>
	public void SelectItem()
	{
		if(m_reward.gameObject.activeSelf)
		{
			OnClickReward();
		}
		else if( m_isSetData )
			PageShopMoney.Instance.OnSelectShopItem(m_id, m_payType.spriteName, m_bonus.text, m_goodsName.text, m_explain.text,
												   m_iconFileName, m_priceValue, m_productId, m_resultType, m_totalGetValue );
	}

	public void OnClickReward()
	{
		PacketManager.Instance.gameClient.RequestPremiumServiceReward();
	}
}
