/*
 * Runs in-app purchases by pairing a platform IAP SDK with the game server. Connect creates the
 * store connection, and its callback fetches the SKU list and any unfinished transactions. A
 * purchase passes through server initialization (RequestBillingInitialize, OnBillingInitializeOK),
 * SDK initialize and purchase (OnInitialize, OnPurchase), server verification
 * (RequestBillingVerify, OnBillingVerifyOK) and SDK consumption (OnConsumeItems), with the
 * product, package and item ids held in fields across those callbacks. m_isInProgress and the
 * input-block popup guard the flow and are released on the failure paths and at the end of
 * consumption. Unfinished transactions reuse the verify and consume steps without a new purchase.
 */
#define ENABLE_DEBUG_LOG

using LitJson;
using DraveLio.IAP;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class Billing
{
	/// <summary>
	/// Product id of the purchase in progress. RequestBillingInitialize sets it, OnConsumeItems
	/// reads it for the price log, and it is reset when the flow ends or fails.
	/// </summary>
	private string m_productId = string.Empty;

	/// <summary>
	/// Server-issued purchase data from OnBillingInitializeOK. Its application and transaction ids
	/// drive both the SDK purchase and the verify request.
	/// </summary>
	private PurchaseData m_purchaseData;

	private ConsumeData m_consumeData;

	/// <summary>
	/// Holds the purchase returned by OnPurchase. OnBillingVerifyOK treats a non-empty list as a
	/// live purchase rather than a restored transaction.
	/// </summary>
	private List<Purchase> m_purchases;

	/// <summary>
	/// Unfinished transactions reported by the SDK and sent for verification with isPurchase false.
	/// </summary>
	private List<Purchase> m_remainTransactions;

	/// <summary>
	/// Set once OnCreateIAP succeeds. Connect, CheckRemainTransactions and RequestBillingInitialize
	/// depend on it.
	/// </summary>
	private bool m_isCreateIAP;

	/// <summary>
	/// Blocks a second RequestBillingInitialize while one purchase is running.
	/// </summary>
	private bool m_isInProgress;

	private List<IAPSku> m_skuList;

	/// <summary>
	/// Package id of the purchase in progress. It is sent in the verify request and checked against
	/// package events when logging the charge.
	/// </summary>
	private int m_packageId;

	private List<int> m_additionalItemIds = new List<int>();

	/// <summary>
	/// Fixed codes sent in the SKU query and the server requests.
	/// </summary>
	private readonly string m_gameCode = "soulking";

	private readonly string m_platformCode = "fenreto";

	private readonly string m_defaultProductCountyCode = "US";

	private readonly string m_defaultLanguageCode = "en-us";

	private readonly string m_defaultPurchaseType = "IAP";

	/// <summary>
	/// Shared instance from FPSingleton. The constructor is private, so code outside the class
	/// cannot build its own copy.
	/// </summary>
	public static Billing Instance
	{
		get
		{
			return FPSingleton<Billing>.Instance;
		}
	}

	public bool IsActive
	{
		get
		{
			return m_isCreateIAP;
		}
	}

	public bool IsInProgress
	{
		get
		{
			return m_isInProgress;
		}
	}

	private Billing()
	{
		m_purchases = new List<Purchase>();
		m_remainTransactions = new List<Purchase>();
	}

	public string GetStoreType()
	{
		return IAP.getStoreType();
	}

	/// <summary>
	/// Linear search of the SKU list cached by OnSkuList. Returns null before that list arrives,
	/// for a null or empty id, or when no SKU matches.
	/// </summary>
	public IAPSku GetSku(string productId)
	{
		if (!string.IsNullOrEmpty(productId) && m_skuList != null)
		{
			return m_skuList.Find((IAPSku e) => e.getProductId().Equals(productId));
		}
		return null;
	}

	/// <summary>
	/// Prefers the store price shown with its currency symbol. Without a SKU it scans the local
	/// shop table, compares each row's decrypted column 11 with productId, and formats the column 9
	/// integer of the first match with Util.GetNumberCommaString. Returns an empty string when
	/// neither source matches.
	/// </summary>
	public string GetSkuDisplayPrice(string productId)
	{
		string result = string.Empty;
		IAPSku sku = GetSku(productId);
		if (sku != null)
		{
			result = string.Format("{0}  {1}", sku.getCurrencySymbol(), sku.getAmount());
		}
		else
		{
			foreach (KeyValuePair<int, object> item2 in DB.GetTable(DF.TABLE.DB_shop_money))
			{
				List<object> list = item2.Value as List<object>;
				string decryptionValue = DB.GetDecryptionValue<string>(list[11]);
				if (decryptionValue != null && decryptionValue.Equals(productId))
				{
					result = Util.GetNumberCommaString(DB.GetDecryptionValue<int>(list[9]));
					break;
				}
			}
		}
		return result;
	}

	public void Connect()
	{
		Debug.Log("[Billing] Connect");
		// Skipped when already connected or when not on a mobile platform, so editor and desktop
		// runs never create the SDK.
		if (m_isCreateIAP || !Application.isMobilePlatform)
		{
			return;
		}
		// The SKU zone is "dev" unless the session zone is exactly "real".
		IAP.setSkuZone((!NMStatus.Instance.m_draveLioDKZone.Equals("real")) ? "dev" : "aka");
		// Only Android and iOS create a store connection; other mobile platforms leave the SDK
		// inactive.
		if (Application.platform == RuntimePlatform.Android)
		{
			IAP.createIAP("GooglePlay", true, OnCreateIAP);
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			IAP.createIAP("AppStore", true, OnCreateIAP);
		}
	}

	public void CheckRemainTransactions()
	{
		if (m_isCreateIAP)
		{
			IAP.getRemainTransactions(OnGetRemainTransactions);
		}
	}

	/// <summary>
	/// Starts a purchase by asking the game server to open a billing transaction. The reply arrives
	/// at OnBillingInitializeOK or OnBillingInitializeCancel. The call is ignored while inactive or
	/// while another purchase is running.
	/// </summary>
	public void RequestBillingInitialize(string productId, int packageId, List<int> additionalItemIds = null)
	{
		if (!m_isCreateIAP || m_isInProgress)
		{
			return;
		}
		// The flag and the input-block popup stay up until a failure handler or OnConsumeItems
		// releases them.
		m_isInProgress = true;
		PopupManager.Instance.InstInputBlockPopup();
		m_productId = productId;
		m_packageId = packageId;
		// The previous purchase's extra items are cleared even when none are passed.
		m_additionalItemIds.Clear();
		if (additionalItemIds != null)
		{
			m_additionalItemIds.AddRange(additionalItemIds);
		}
		BillingInitializeData billingInitializeData = new BillingInitializeData();
		billingInitializeData.userType = m_platformCode;
		billingInitializeData.userKey = NMSession.GetInstance().GetPlayerID();
		billingInitializeData.storeType = IAP.getStoreType();
		billingInitializeData.userIP = NMSession.GetInstance().GetCountryCode();
		billingInitializeData.countryCode = m_defaultProductCountyCode;
		billingInitializeData.userPhone = "0";
		billingInitializeData.languageCode = m_defaultLanguageCode;
		billingInitializeData.giftReceiveUserKey = string.Empty;
		billingInitializeData.purchaseType = m_defaultPurchaseType;
		billingInitializeData.packageID = packageId;
		billingInitializeData.itemID = productId;
		BillingInitializeData billingInitializeData2 = billingInitializeData;
		Debug.Log("[Billing] RequestBillingInitialize");
		Debug.Log("productId = " + productId);
		Debug.Log("packageId = " + packageId);
		PacketManager.Instance.gameClient.RequestBillingInitialize(billingInitializeData2);
	}

	/// <summary>
	/// Asks the server to verify a store receipt, where purchases is a JSON array holding one
	/// purchase. The reply is handled by OnBillingVerifyOK.
	/// </summary>
	public void RequestBillingVerify(bool isPurchase, string applicationId, string transactionId, string purchases, int packageId, List<int> additionalItemIds = null)
	{
		BillingVerifyData billingVerifyData = new BillingVerifyData();
		billingVerifyData.userType = m_platformCode;
		billingVerifyData.userKey = NMSession.GetInstance().GetPlayerID();
		billingVerifyData.storeType = IAP.getStoreType();
		billingVerifyData.userPhone = "0";
		billingVerifyData.applicationID = applicationId;
		billingVerifyData.transactionID = transactionId;
		billingVerifyData.purchases = purchases;
		billingVerifyData.verifyType = "PU";
		billingVerifyData.isPurchase = isPurchase;
		// The packageID sent is the m_packageId field set by RequestBillingInitialize; the
		// packageId argument is only logged.
		billingVerifyData.packageID = m_packageId;
		// Four fixed slots hold the extra items, and unused slots stay 0 with count 0. The loop
		// copies at most four ids: with five ids, indexes 0 to 3 are copied and the break after
		// index 3 stops it.
		billingVerifyData.itemID = new int[4];
		billingVerifyData.itemCount = new int[4];
		if (additionalItemIds != null)
		{
			for (int i = 0; i < additionalItemIds.Count; i++)
			{
				billingVerifyData.itemID[i] = additionalItemIds[i];
				billingVerifyData.itemCount[i] = 1;
				if (i >= 3)
				{
					break;
				}
			}
		}
		BillingVerifyData billingVerifyData2 = billingVerifyData;
		Debug.Log("[Billing] RequestBillingVerify");
		Debug.Log("transactionId = " + transactionId);
		Debug.Log("packageId = " + packageId);
		if (additionalItemIds != null)
		{
			Debug.Log("additionalItems = " + additionalItemIds);
		}
		PacketManager.Instance.gameClient.RequestBillingVerify(billingVerifyData2);
	}

	/// <summary>
	/// Sends a coupon verify request of type RM with no application id. OnCouponVerifyOK only logs
	/// the reply.
	/// </summary>
	public void RequestCouponVerify()
	{
		CouponVerifyData couponVerifyData = new CouponVerifyData();
		couponVerifyData.userType = m_platformCode;
		couponVerifyData.userKey = NMSession.GetInstance().GetPlayerID();
		couponVerifyData.storeType = IAP.getStoreType();
		couponVerifyData.userPhone = "0";
		couponVerifyData.verifyType = "RM";
		couponVerifyData.applicationID = string.Empty;
		CouponVerifyData couponVerifyData2 = couponVerifyData;
		Debug.Log("[Billing] RequestCouponVerify");
		PacketManager.Instance.gameClient.RequestCouponVerify(couponVerifyData2);
	}

	/// <summary>
	/// SDK callback for Connect. On success it marks the connection active and requests the store
	/// SKU list and any unfinished transactions. On failure nothing changes, so Connect can run
	/// again.
	/// </summary>
	private void OnCreateIAP(IAPResult result)
	{
		Debug.Log("[Billing] onCreateIAP: " + result.getResponse());
		Debug.Log("message: " + result.getMessage());
		if (result.isSuccess())
		{
			m_isCreateIAP = true;
			m_isInProgress = false;
			SkuData skuData = new SkuData(m_gameCode);
			skuData.setSource(IAPSku.SKU_SOURCE_STORE);
			skuData.setStoreType(IAP.getStoreType());
			IAP.skuList(skuData.toJSONString(), OnSkuList);
			IAP.getRemainTransactions(OnGetRemainTransactions);
		}
	}

	/// <summary>
	/// Caches the store SKUs for GetSku and GetSkuDisplayPrice. On failure the previous list,
	/// possibly null, is kept.
	/// </summary>
	private void OnSkuList(IAPResult result, List<IAPSku> skuList)
	{
		Debug.Log("onSkuList: " + result.getResponse());
		Debug.Log("message: " + result.getMessage());
		if (result.isSuccess())
		{
			m_skuList = skuList;
			for (int i = 0; i < skuList.Count; i++)
			{
				IAPSku iAPSku = skuList[i];
				Debug.Log("productId : " + iAPSku.getProductId());
				Debug.Log("marketId : " + iAPSku.getMarketId());
				Debug.Log("amount : " + iAPSku.getAmount());
				Debug.Log("currencyCd : " + iAPSku.getCurrencyCd());
				Debug.Log("currencySymbol : " + iAPSku.getCurrencySymbol());
				Debug.Log("dispAmount : " + iAPSku.getDispAmount());
				Debug.Log("dispName : " + iAPSku.getDispName());
				Debug.Log("dispNote : " + iAPSku.getDispNote());
				List<IAPSku.Reward> rewards = iAPSku.getRewards();
				for (int j = 0; j < rewards.Count; j++)
				{
					Console.WriteLine("reward_id : " + rewards[j].getItemId());
					Console.WriteLine("reward_name : " + rewards[j].getItemName());
				}
				Console.WriteLine("==================================");
			}
		}
		else
		{
			Debug.Log("Failed to call SDK 'skuList' API : " + result.getMessage());
		}
	}

	/// <summary>
	/// Sends each unfinished transaction from RemainData's list to the server with isPurchase false
	/// and package 0, and OnBillingVerifyOK later consumes them. A failed or empty result leaves
	/// m_remainTransactions as it was.
	/// </summary>
	private void OnGetRemainTransactions(IAPResult result, List<Purchase> purchases)
	{
		Debug.Log(ToString() + ">>OnGetRemainTransactions: " + result.getResponse());
		Debug.Log("message: " + result.getMessage());
		if (result.isSuccess() && purchases != null && purchases.Count > 0)
		{
			m_remainTransactions.Clear();
			Debug.Log("purchases count : " + purchases.Count);
			RemainData remainData = new RemainData(purchases);
			List<Purchase> remainData2 = remainData.getRemainData();
			for (int i = 0; i < remainData2.Count; i++)
			{
				Purchase purchase = remainData2[i];
				// Wraps the single purchase in a JSON array, the form the verify request's
				// purchases field carries.
				StringBuilder sb = new StringBuilder();
				JsonWriter writer = new JsonWriter(sb);
				writer.WriteArrayStart();
				purchase.toJSONWriter(ref writer);
				writer.WriteArrayEnd();
				m_remainTransactions.Add(purchase);
				RequestBillingVerify(false, purchase.getApplicationId(), purchase.getTransactionId().ToString(), sb.ToString(), 0);
				Debug.Log("Server verify purchases data : " + sb.ToString());
			}
		}
	}

	/// <summary>
	/// SDK initialize callback. On success it starts the store purchase with the server-issued
	/// purchase JSON and transaction id.
	/// </summary>
	private void OnInitialize(IAPResult result)
	{
		Debug.Log("onInitialize: " + result.getResponse());
		Debug.Log("message: " + result.getMessage());
		if (result.isSuccess())
		{
			Debug.Log("purchase transactionId : " + m_purchaseData.getTransactionId());
			Debug.Log("purchase purchaseInfo : " + m_purchaseData.toJSONString());
			IAP.purchase(m_purchaseData.toJSONString(), m_purchaseData.getTransactionId(), OnPurchase);
		}
		else
		{
			m_isInProgress = false;
			PopupManager.Instance.DestroyInputBlockPopup();
			Debug.Log("Failed to initialze SDK.");
		}
	}

	/// <summary>
	/// On success it keeps the purchase as the only entry of m_purchases, reports the price to
	/// GrowMobileSDK when the SKU is known, and sends the purchase for verification with the saved
	/// package and extra item ids. On failure or a null purchase it releases the lock and shows the
	/// failure dialog with the SDK response code.
	/// </summary>
	private void OnPurchase(IAPResult result, Purchase purchase)
	{
		Debug.Log("onPurchase: " + result.getResponse());
		Debug.Log("message: " + result.getMessage());
		if (result.isSuccess() && purchase != null)
		{
			m_purchases.Clear();
			m_purchases.Add(purchase);
			StringBuilder sb = new StringBuilder();
			JsonWriter writer = new JsonWriter(sb);
			writer.WriteArrayStart();
			purchase.toJSONWriter(ref writer);
			writer.WriteArrayEnd();
			Debug.Log("Server verify purchases data : " + sb.ToString());
			Debug.Log("storetype : " + purchase.getStoreType() + ", appid : " + purchase.getApplicationId());
			IAPSku sku = GetSku(purchase.getProductId());
			if (sku != null)
			{
				Debug.Log("[Billing] GrowMobile : ReprotInAppPurchase");
				GrowMobileSDK.reportInAppPurchase(sku.getCurrencyCd(), float.Parse(sku.getAmount()));
			}
			// The ids come from m_purchaseData, the server's transaction, rather than from the
			// store purchase object.
			RequestBillingVerify(true, m_purchaseData.getApplicationId(), m_purchaseData.getTransactionId().ToString(), sb.ToString(), m_packageId, m_additionalItemIds);
		}
		else
		{
			m_isInProgress = false;
			PopupManager.Instance.DestroyInputBlockPopup();
			Debug.Log("Failed to call 'purchase' API(SDK purchase).(Error code: " + result.getResponse() + ",Error message : " + result.getMessage() + ")");
			Util.ShowOkDialog(string.Format(LocalizationManager.Instance.GetString("SYS_adventureshop_fail_01"), result.getResponse(), "0"), null);
		}
	}

	/// <summary>
	/// Final step of both flows. On success it logs a cash charge for each purchase in m_purchases
	/// and marks the account as having charged. On success or failure it releases the lock and
	/// clears all purchase state.
	/// </summary>
	private void OnConsumeItems(IAPResult result)
	{
		Debug.Log("onConsumeItems: " + result.getResponse());
		Debug.Log("message: " + result.getMessage());
		if (result.isSuccess())
		{
			foreach (Purchase purchase in m_purchases)
			{
				// The flag becomes true when any package event's event_idx equals m_packageId and
				// its type is SpecialPackages.
				bool flag = false;
				string productId = purchase.getProductId();
				if (!string.IsNullOrEmpty(productId))
				{
					int count = GameEvent.Instance.PackageEvents.Count;
					for (int i = 0; i < count; i++)
					{
						EventData eventData = GameEvent.Instance.PackageEvents[i];
						if (eventData.event_idx == m_packageId && eventData.type == GameEventType.SpecialPackages)
						{
							flag = true;
							break;
						}
					}
				}
				// The store type is cut to its first character. The last argument reads
				// m_isCashCharge before it is set below, so an account's first logged charge
				// reports N.
				SoulkingLogAPI.CashCharge(App.Instance.m_userData.m_worldID, App.Instance.m_userData.Level, App.Instance.m_userData.m_vipData.VipLevel, Instance.GetStoreType().Substring(0, 1), GetSkuDisplayPrice(m_productId), productId, (m_packageId == 0) ? string.Empty : m_packageId.ToString(), string.Empty, purchase.getTransactionId().ToString(), purchase.getTransactionIdOnMarket(), (!flag) ? "N" : "Y", PrivateDBManager.Instance.m_accountLocalStatus.m_topClearStoryStage, PrivateDBManager.Instance.m_accountLocalStatus.m_topClearExplorerStage, PrivateDBManager.Instance.m_accountLocalStatus.m_topClearInfiniteTowerStage, PrivateDBManager.Instance.m_accountLocalStatus.m_recentlyTeamPower, PrivateDBManager.Instance.m_accountLocalStatus.m_recentlyPlayMode, PrivateDBManager.Instance.m_accountLocalStatus.m_recentlyDifficulty.ToString(), PrivateDBManager.Instance.m_accountLocalStatus.m_recentlyStageIdx, PrivateDBManager.Instance.m_accountLocalStatus.m_recentlyStageResult, PrivateDBManager.Instance.m_accountLocalStatus.m_isCashCharge ? "Y" : "N");
			}
			// This is also set when consuming restored transactions, where m_purchases is empty
			// and no charge is logged.
			PrivateDBManager.Instance.m_accountLocalStatus.m_isCashCharge = true;
			PrivateDBManager.Instance.m_accountLocalStatus.Save();
			Debug.Log("Succeeded to call SDK 'consumeItems' API.");
		}
		else
		{
			Debug.Log("Failed to call SDK 'consumeItems' API : " + result.getMessage());
		}
		m_isInProgress = false;
		PopupManager.Instance.DestroyInputBlockPopup();
		m_productId = string.Empty;
		m_packageId = 0;
		m_purchases.Clear();
		m_remainTransactions.Clear();
		m_additionalItemIds.Clear();
	}

	/// <summary>
	/// Server reply to RequestBillingInitialize. With errorCode 0 and a PurchaseData result of 0,
	/// it stores the data and initializes the SDK with its application id. errorCode 100 shows the
	/// fail_02 dialog, and any other non-zero code shows fail_01 with the code.
	/// </summary>
	public void OnBillingInitializeOK(int errorCode, string response)
	{
		Debug.Log("[Billing] OnBillingInitializeOK : errorCode = " + errorCode);
		if (errorCode == 0)
		{
			PurchaseData purchaseData = new PurchaseData(NMSession.GetInstance().GetPlayerID(), m_platformCode, response);
			if (purchaseData.getResult() == 0)
			{
				Debug.Log("appid : " + purchaseData.getApplicationId() + "\ntid : " + purchaseData.getTransactionId());
				m_purchaseData = purchaseData;
				IAP.initialize(purchaseData.getApplicationId(), OnInitialize);
			}
			return;
		}
		m_isInProgress = false;
		PopupManager.Instance.DestroyInputBlockPopup();
		if (errorCode == 100)
		{
			Util.ShowOkDialog("SYS_adventureshop_fail_02", null);
		}
		else
		{
			Util.ShowOkDialog(string.Format(LocalizationManager.Instance.GetString("SYS_adventureshop_fail_01"), errorCode, "0"), null);
		}
		Debug.Log("Failed to call 'Initialize' API to IAP server.(Error code : " + errorCode + ")");
	}

	/// <summary>
	/// Releases the lock and popup when the initialize request is cancelled.
	/// </summary>
	public void OnBillingInitializeCancel()
	{
		m_isInProgress = false;
		PopupManager.Instance.DestroyInputBlockPopup();
		Debug.Log("Failed to call 'Initialize' API to IAP server.)");
	}

	/// <summary>
	/// Server reply to RequestBillingVerify. A non-empty m_purchases means a live purchase: resCode
	/// 0 with result 0 or 2 consumes the items and shows the package or shop success dialog.
	/// Otherwise, when restored transactions are pending, resCode 0 alone consumes them. Any other
	/// code resets the purchase state and shows a failure dialog, fail_02 for resCode 100.
	/// </summary>
	public void OnBillingVerifyOK(BillingVerifyResult result)
	{
		Debug.Log("[Billing] OnBillingVerifyOK");
		Debug.Log("result = " + result.result);
		Debug.Log("resCode = " + result.resCode);
		Debug.Log("packageID = " + result.packageID);
		if (m_purchases.Count > 0)
		{
			if (result.resCode == 0 && (result.result == 0 || result.result == 2))
			{
				// The first argument marks the live-purchase case; restored transactions pass
				// false.
				m_consumeData = new ConsumeData(true, result.serverResponse);
				if (m_consumeData != null && m_consumeData.getConsumeData().Count > 0)
				{
					IAP.consumeItems(m_consumeData.getConsumeData(), OnConsumeItems);
				}
				// A package purchase raises that package's purchase count, and if an event package
				// panel is open it goes back to the parent screen.
				if (result.packageID != 0)
				{
					GameEvent.Instance.IncreasePackageCount(result.packageID);
					if (sgs_PanelManager.IsShowedPanel("Event_Special", "Event_Special") || sgs_PanelManager.IsShowedPanel("Event_Monthly", "Event_Monthly") || sgs_PanelManager.IsShowedPanel("Event_Condition", "Event_Condition"))
					{
						sgs_PanelManager.ShowParentScreen();
					}
					Util.ShowOkDialog("UI_event_package_09", null);
				}
				else
				{
					Util.ShowOkDialog("SYS_adventureshop_purchase_01", null);
				}
				return;
			}
			m_isInProgress = false;
			PopupManager.Instance.DestroyInputBlockPopup();
			m_productId = string.Empty;
			m_packageId = 0;
			m_purchases.Clear();
			m_remainTransactions.Clear();
			m_additionalItemIds.Clear();
			if (result.resCode == 100)
			{
				Util.ShowOkDialog("SYS_adventureshop_fail_02", null);
			}
			else
			{
				Util.ShowOkDialog(string.Format(LocalizationManager.Instance.GetString("SYS_adventureshop_fail_01"), result.resCode, result.result), null);
			}
		}
		else
		{
			// With no live purchase and no restored transaction pending, the reply is ignored.
			if (m_remainTransactions.Count <= 0)
			{
				return;
			}
			if (result.resCode == 0)
			{
				m_consumeData = new ConsumeData(false, result.serverResponse);
				if (m_consumeData != null && m_consumeData.getConsumeData().Count > 0)
				{
					IAP.consumeItems(m_consumeData.getConsumeData(), OnConsumeItems);
				}
				return;
			}
			m_isInProgress = false;
			PopupManager.Instance.DestroyInputBlockPopup();
			m_productId = string.Empty;
			m_packageId = 0;
			m_purchases.Clear();
			m_remainTransactions.Clear();
			m_additionalItemIds.Clear();
			if (result.resCode == 100)
			{
				Util.ShowOkDialog("SYS_adventureshop_fail_02", null);
			}
			else
			{
				Util.ShowOkDialog(string.Format(LocalizationManager.Instance.GetString("SYS_adventureshop_fail_01"), result.resCode, result.result), null);
			}
		}
	}

	public void OnCouponVerifyOK(CouponVerifyResult result)
	{
		Debug.Log("[Billing] OnCouponVerifyOK");
		Debug.Log("result = " + result.result);
		Debug.Log("resCode = " + result.resCode);
	}
}
