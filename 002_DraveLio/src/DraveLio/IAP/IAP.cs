/*
 * Routes in-app purchase calls from game code to a platform backend and turns that backend's JSON
 * replies back into result objects for the caller's listeners. Each public static call stores the
 * caller's listener in a static field for that operation, then forwards the request together with
 * one shared Response object. When the backend answers, Response picks a parse method by callback
 * type; that method builds an IAPResult (plus purchases or SKUs) and invokes whichever listener is
 * stored for the operation. The backend is attached lazily by checkIAP, which only setSkuZone,
 * startupSkuService, createIAP and skuList call, so initialize, getRemainTransactions,
 * consumeItems and purchase need one of those to have run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using LitJson;

namespace DraveLio.IAP
{
	/// <summary>
	/// Static facade over a lazily created single instance; apart from the backend reference all
	/// state is static, so every caller shares one stored listener per operation.
	/// </summary>
	public sealed class IAP
	{
		/// <summary>
		/// Backend that receives every forwarded request; null until checkIAP assigns it.
		/// </summary>
		private IIAP iap;
		
		private static IAP _instance;
		static readonly object lockInstance = new object();
		/// <summary>
		/// Double-checked locking: the outer null test skips the lock once the instance exists, and
		/// the inner test stops two threads that both passed the outer test from each creating an
		/// instance.
		/// </summary>
		internal static IAP instance
		{
			get
			{
				if (_instance == null) {
					lock (lockInstance)
					{
						if (_instance == null)
						{
							_instance = new IAP ();
						}
					}
				}
				return _instance;
			}
		}
		
		/// <summary>
		/// Single callback object handed to every backend call; the backend tells which operation a
		/// reply belongs to only through the callback type.
		/// </summary>
		private class Response : OnCallback
		{
			public void onResponse(CallbackType type, string response)
			{
				switch(type)
				{
				case CallbackType.CREATE:
					responseCreate(response);
				break;
				case CallbackType.INITIALIZE:
					responseInitialize(response);
				break;
				case CallbackType.GETREMAIN:
					responseGetRemainTransactions(response);
				break;
				case CallbackType.CONSUME:
					responseConsume(response);
				break;
				case CallbackType.PURCHASE:
					responsePurchase(response);
				break;
				case CallbackType.SKULIST:
					responseSkuList(response);
				break;
				// Unknown callback types are ignored, so no listener is invoked for them.
				default:
				break;
				}
			}
		}
			
		/// <summary>
		/// Shared by all requests, so replies are told apart by callback type alone, not by which
		/// call sent them.
		/// </summary>
		private static Response response = new Response();
		
		/// <summary>
		/// Set by createIAP from the enum name or the raw string, depending on which overload was
		/// used.
		/// </summary>
		private static string mStoreType = string.Empty;
		
		internal static string getStoreType()
		{
			return mStoreType;
		}
		
		/// <summary>
		/// Set by initialize; stays empty until then.
		/// </summary>
		private static string mApplicationId = string.Empty;
		
		internal static string getApplicationId()
		{
			return mApplicationId;
		}
		
		/// <summary>
		/// Listener fields are typed object so each can hold either the delegate or the interface
		/// form; the response handlers test the delegate type first. A new call of the same
		/// operation replaces the stored listener, so a reply arriving later goes to the most
		/// recent one.
		/// </summary>
		private static object createIAPListener = null;
		
		private static object initializeListener = null;

		private static object purchaseListener = null;
		
		private static object getRemainTransactionListener = null;
		
		private static object consumeListener = null;
		
		private static object skuListener = null;
		
		private static string VERSION = "2.1.0_r1";
		
		public static string getVersion()
		{	
			return VERSION;
		}
		
		/// <summary>
		/// Attaches the backend if needed, then forwards the zone unchanged.
		/// </summary>
		public static void setSkuZone(string zone)
		{
			checkIAP();
			instance.iap.setSkuZone(zone);
		}
		
		public static void startupSkuService(StoreType type, string gameCode)
		{
			checkIAP();
			instance.iap.startupSkuService(type, gameCode);
		}

		[Obsolete("This method has been deprecated. Please use a different creaetIAP method.")]
		public static bool createIAP(StoreType type,  bool debuggable, OnCreateIAPListener listener)
		{
			checkIAP();
			// The store type is recorded before forwarding, so getStoreType reports the requested
			// type whether or not creation then succeeds.
			mStoreType = type.ToString();
			createIAPListener = listener;
			instance.iap.createIAP(type, debuggable, (OnCallback)response);
			// Always returns true; the real outcome arrives later through the listener.
			return true;
		}
		
		/// <summary>
		/// Same flow as the obsolete overload, but the listener is a delegate, which responseCreate
		/// tests for first.
		/// </summary>
		public static bool createIAP(StoreType type,  bool debuggable, OnCreateIAPDelegate listener)
		{
			checkIAP();
			mStoreType = type.ToString();
			createIAPListener = listener;
			instance.iap.createIAP(type, debuggable, (OnCallback)response);
			return true;
		}
		
		[Obsolete("This method has been deprecated. Please use a different createIAP method.")]
		public static bool createIAP(string type,  bool debuggable, OnCreateIAPListener listener)
		{
			checkIAP();
			// String overloads store the type text exactly as given instead of an enum name.
			mStoreType = type;
			createIAPListener = listener;
			instance.iap.createIAP(type, debuggable, (OnCallback)response);
			return true;
		}
		
		public static bool createIAP(string type,  bool debuggable, OnCreateIAPDelegate listener)
		{
			checkIAP();
			mStoreType = type;
			createIAPListener = listener;
			instance.iap.createIAP(type, debuggable, (OnCallback)response);
			return true;
		}
		
		[Obsolete("This method has been deprecated. Please use a different initialize method.")]
		public static void initialize(string applicationId, OnInitializeListener listener)
		{
			// No checkIAP here, so createIAP or another attaching call must come first, or
			// instance.iap is still null.
			mApplicationId = applicationId;
			initializeListener = listener;
			instance.iap.initialize(applicationId, response);
		}
		
		public static void initialize(string applicationId, OnInitializeDelegate listener)
		{
			mApplicationId = applicationId;
			initializeListener = listener;
			instance.iap.initialize(applicationId, response);
		}
		
		[Obsolete("This method has been deprecated. Please use a different getRemainTransactions method.")]
		public static void getRemainTransactions(OnGetRemainTransactionsListener listener)
		{
			getRemainTransactionListener = listener;
			instance.iap.getRemainTransactions(response);
		}
		
		public static void getRemainTransactions(OnGetRemainTransactionsDeleate listener)
		{
			getRemainTransactionListener = listener;
			instance.iap.getRemainTransactions(response);
		}
		
		[Obsolete("This method has been deprecated. Please use a different consumeItems method.")]
		public static void consumeItems(List<Purchase> purchases, OnConsumeItemsListener listener)
		{
			// Stored before the empty check so that a CONSUME reply from the backend reaches this
			// listener.
			consumeListener = listener;
			// Nothing to consume: reports OK straight to the listener without calling the backend.
			if(null == purchases || purchases.Count <= 0)
			{
				IAPResult result = new IAPResult(ResultCode.OK, "Success");
				if(null != listener)
				{
					listener.onConsumeItems(result);
				}
			}
			else
			{
				try 
				{
					// Serializes the purchases as one JSON array, each element written by
					// Purchase.toJSONWriter; two purchases give an array of two objects.
					StringBuilder sb = new StringBuilder();
					JsonWriter writer = new JsonWriter(sb);
					writer.WriteArrayStart();
					for(int i=0; i<purchases.Count; ++i){
						Purchase purchase = purchases[i];
						purchase.toJSONWriter(ref writer);
					}
					writer.WriteArrayEnd();
					
					instance.iap.consumeItems(sb.ToString(),response);
				}catch(Exception e){
					// Errors while serializing or forwarding are reported to the listener as
					// EXCEPTION_OCCURE with the exception text appended, instead of propagating to
					// the caller.
					IAPResult result = new IAPResult(ResultCode.EXCEPTION_OCCURE, "Exception error" + e.ToString());
					if(null != listener)
					{
						listener.onConsumeItems(result);
					}
				}
			}
		}
		
		/// <summary>
		/// Delegate form of consumeItems; same flow, with the delegate invoked directly.
		/// </summary>
		public static void consumeItems(List<Purchase> purchases, OnConsumeItemsDelegate listener)
		{
			consumeListener = listener;
			if(null == purchases || purchases.Count <= 0)
			{
				IAPResult result = new IAPResult(ResultCode.OK, "Success");
				if(null != listener)
				{
					listener(result);
				}
			}
			else
			{
				try 
				{
					StringBuilder sb = new StringBuilder();
					JsonWriter writer = new JsonWriter(sb);
					writer.WriteArrayStart();
					for(int i=0; i<purchases.Count; ++i){
						Purchase purchase = purchases[i];
						purchase.toJSONWriter(ref writer);
					}
					writer.WriteArrayEnd();
					
					instance.iap.consumeItems(sb.ToString(),response);
				}catch(Exception e){
					IAPResult result = new IAPResult(ResultCode.EXCEPTION_OCCURE, "Exception error" + e.ToString());
					if(null != listener)
					{
						listener(result);
					}
				}
		
			}
		}
		
		[Obsolete("This method has been deprecated. Please use a different purchase method.")]
		public static void purchase(string productInfo, long transactionId, OnPurchaseListener listener)
		{
			// Forwards productInfo and transactionId unchanged; the outcome comes back through
			// responsePurchase.
			purchaseListener = listener;			
			instance.iap.purchase(productInfo, transactionId, response);
		}
		
		public static void purchase(string productInfo, long transactionId, OnPurchaseDelegate listener)
		{
			purchaseListener = listener;			
			instance.iap.purchase(productInfo, transactionId, response);
		}
		
		[Obsolete("This method has been deprecated. Please use a different skuList method.")]
		public static void skuList(string skuInfo, OnSkuListener listener)
		{
			checkIAP();
			skuListener = listener;
			instance.iap.skuList(skuInfo, response);
		}
		
		/// <summary>
		/// Calls checkIAP itself, so it can be the first call made.
		/// </summary>
		public static void skuList(string skuInfo, OnSkuDelegate listener)
		{
			checkIAP();
			skuListener = listener;
			instance.iap.skuList(skuInfo, response);
		}
		
		/// <summary>
		/// Attaches the backend on first use and logs the library version once; later calls find
		/// iap set and do nothing.
		/// </summary>
		static void checkIAP()
		{
			if(instance.iap == null)
			{
				instance.iap = AndroidRaven.Instance;
				
				Console.WriteLine("DraveLio."+"IAP."+"Unity_v"+VERSION);
			}
		}

		/// <summary>
		/// Each response handler builds an IAPResult from the reply JSON and passes it to the
		/// stored listener, if any, in whichever form it was registered.
		/// </summary>
		private static void responseCreate(string response)
		{
			IAPResult result = new IAPResult(response);
			if(null != createIAPListener){
				if(createIAPListener is OnCreateIAPDelegate){
					((OnCreateIAPDelegate)createIAPListener)(result);
				}
				else if(createIAPListener is OnCreateIAPListener){
					((OnCreateIAPListener)createIAPListener).onCreateIAP(result);
				}
			}
		}

		private static void responseInitialize(string response)
		{	
			IAPResult result = new IAPResult(response);
			if(null != initializeListener)
				{
					if(initializeListener is OnInitializeDelegate){
						((OnInitializeDelegate)initializeListener)(result);
					}
					else if(initializeListener is OnInitializeListener){
						((OnInitializeListener)initializeListener).onInitialize(result);
					}
				}
		}

		/// <summary>
		/// On success, reads the purchases array and rebuilds each Purchase field by field; on a
		/// non-success code the listener gets that result with an empty list.
		/// </summary>
		private static void responseGetRemainTransactions(string response)
		{
			IAPResult result = new IAPResult(response);
			List<Purchase> purchases = new List<Purchase>();
			if(result.isSuccess())
			{
				try
				{
					// A missing key makes the Hashtable indexer return null and ToString throw, so
					// one incomplete entry sends the whole list to the catch below.
					ArrayList array = JSONParser.getArray("purchases", response);
					foreach(Hashtable ht in array)
					{
						string id = ht[Purchase.KEY_TRANACTIONID].ToString();
						string marketStoreType = ht[Purchase.KEY_STORE_TYPE].ToString();
						string marketAppId = ht[Purchase.KEY_APPID].ToString();
						string marketItemId = ht[Purchase.KEY_ITEMID].ToString();
						
						string marketTransactionId = ht[Purchase.KEY_TRANACTIONID_ONMARKET].ToString();
						string marketCurrencyCode = ht[Purchase.KEY_CURRENCY_CODE_ONMARKET].ToString();
						string marketAmountMicros = ht[Purchase.KEY_AMOUNT_MICROS_ONMARKET].ToString();
						string marketIpaddr = ht[Purchase.KEY_IP_ADDR].ToString();
						// The purchase data field arrives Base64-encoded; it is decoded and the
						// bytes are read back as UTF-8 text.
						byte[] dataToDecode = Convert.FromBase64String( System.Text.Encoding.UTF8.GetString(System.Text.Encoding.UTF8.GetBytes(ht[Purchase.KEY_PURCHASEDATA].ToString())));
						string marketPurchaseData = System.Text.Encoding.UTF8.GetString(dataToDecode);
						string marketReceipt = ht[Purchase.KEY_RECEIPT].ToString();
						string marketSignature = ht[Purchase.KEY_SIGNATURE].ToString();
						string marketPromoFlag = ht[Purchase.KEY_PROMO_FLAG].ToString();
						// An empty promo flag defaults to N, matching the Purchase field default.
						if(marketPromoFlag == null || marketPromoFlag.Length<=0)
						{
							marketPromoFlag = "N";
						}
						
						// The transaction id must parse as a long; a non-numeric value throws into
						// the catch.
						Purchase purchase = new Purchase(marketStoreType, marketAppId,	long.Parse(id), marketItemId, marketTransactionId, marketPurchaseData, marketReceipt, marketSignature, marketCurrencyCode, marketAmountMicros, marketIpaddr, marketPromoFlag);
						purchases.Add(purchase);
					}
				}
				catch(Exception e)
				{
					Console.WriteLine(e.ToString());
					
					// Any parse failure replaces the backend's result with EXCEPTION_OCCURE and a
					// null list, then returns so the listener is not called a second time below.
					IAPResult exResult = new IAPResult(ResultCode.EXCEPTION_OCCURE, "Exception occured");
					if(null != getRemainTransactionListener)
					{
						if(getRemainTransactionListener is OnGetRemainTransactionsDeleate){
							((OnGetRemainTransactionsDeleate)getRemainTransactionListener)(exResult, null);
						}
						else if(getRemainTransactionListener is OnGetRemainTransactionsListener){
							((OnGetRemainTransactionsListener)getRemainTransactionListener).onGetRemainTransactions(exResult, null);
						}
					}
					return;
				}
			}
			// Reached on success or on a non-success code; in the latter case the list is empty,
			// not null.
			if(null != getRemainTransactionListener){
				if(getRemainTransactionListener is OnGetRemainTransactionsDeleate){
					((OnGetRemainTransactionsDeleate)getRemainTransactionListener)(result, purchases);
				}
				else if(getRemainTransactionListener is OnGetRemainTransactionsListener){
					((OnGetRemainTransactionsListener)getRemainTransactionListener).onGetRemainTransactions(result, purchases);
				}
			}
		}

		private static void responseConsume(string response)
		{
			IAPResult result = new IAPResult(response);
			if(null != consumeListener){
				if(consumeListener is OnConsumeItemsDelegate){
					((OnConsumeItemsDelegate)consumeListener)(result);
				}
				else if(consumeListener is OnConsumeItemsListener){
					((OnConsumeItemsListener)consumeListener).onConsumeItems(result);
				}
			}
		}

		/// <summary>
		/// Success replies carry the purchase as a JSON string under the purchase key; a
		/// non-success reply passes the parsed result with a null purchase.
		/// </summary>
		private static void responsePurchase(string response)
		{
			String purchaseJsonStr = null;
			Purchase purchase = null;
			IAPResult result = new IAPResult(response);
			
			if(result.isSuccess())
			{
				try
				{
					
					purchaseJsonStr = JSONParser.getValue("purchase", response);
					purchase = new Purchase(purchaseJsonStr);
				}
				catch(Exception e)
				{
					Console.WriteLine(e.ToString());
					
					// If extraction throws, the listener gets EXCEPTION_OCCURE with no purchase,
					// and the method returns early.
					IAPResult exResult = new IAPResult(ResultCode.EXCEPTION_OCCURE, "Exception occured");
					if(null != purchaseListener)
					{
						if(purchaseListener is OnPurchaseDelegate){
							((OnPurchaseDelegate)purchaseListener)(exResult, null);
						}
						else if(purchaseListener is OnPurchaseListener){
							((OnPurchaseListener)purchaseListener).onPurchase(exResult, null);
						}
					}
					return;
				}
				
			}
			
			if(null != purchaseListener)
			{
				if(purchaseListener is OnPurchaseDelegate){
					((OnPurchaseDelegate)purchaseListener)(result, purchase);
				}
				else if(purchaseListener is OnPurchaseListener){
					((OnPurchaseListener)purchaseListener).onPurchase(result, purchase);
				}
			}
		}

		/// <summary>
		/// Parses the skulist array into IAPSku objects, each with its nested reward list; a
		/// non-success code gives an empty list, and a parse failure gives EXCEPTION_OCCURE with a
		/// null list.
		/// </summary>
		private static void responseSkuList(string response)
		{
			IAPResult result = new IAPResult(response);
			List<IAPSku> skulist = new List<IAPSku>();
			if(result.isSuccess())
			{
				try
				{
					ArrayList array = JSONParser.getArray("skulist", response);
					
					foreach(Hashtable ht in array)
					{	
						string productId = ht[IAPSku.PARAM_PRODUCT_ID].ToString();
						string marketId = ht[IAPSku.PARAM_MARKET_ID].ToString();
						string amount = ht[IAPSku.PARAM_AMOUNT].ToString();
						string currencyCd = ht[IAPSku.PARAM_CURRENCY_CD].ToString();
						string currencySymbol = ht[IAPSku.PARAM_CURRENCY_SMB].ToString();
						string dispAmount = ht[IAPSku.PARAM_DISP_AMOUNT].ToString();
						string dispName = ht[IAPSku.PARAM_DISP_NAME].ToString();
						string dispNote = ht[IAPSku.PARAM_DISP_NOTE].ToString();
						string dsntRate = ht[IAPSku.PARAM_DSNT_RATE].ToString();
						string imgUrl = ht[IAPSku.PARAM_IMG_URL].ToString();
						
						// The reward entry must be an ArrayList of tables; a different type fails
						// the cast and a missing one fails the foreach, and both land in the
						// catch.
						ArrayList rewardsArray = (ArrayList)ht[IAPSku.PARAM_REWARD_ITEM];
						List<IAPSku.Reward> rewards = new List<IAPSku.Reward>();
						foreach(Hashtable rht in rewardsArray)
						{
							string itemId = rht[IAPSku.PARAM_REWARD_ITEM_ID].ToString();
							string itemName = rht[IAPSku.PARAM_REWARD_ITEM_NAME].ToString();
							IAPSku.Reward reward = new IAPSku.Reward(itemId, itemName);
							rewards.Add(reward);
						}
	        
						IAPSku sku = new IAPSku(productId, marketId, amount, currencyCd, currencySymbol, dispAmount, dispName, dispNote,
						                  dsntRate, imgUrl, rewards);
						skulist.Add(sku);
					}
				}
				catch(Exception e)
				{
					Console.WriteLine(e.ToString());
					
					IAPResult exResult = new IAPResult(ResultCode.EXCEPTION_OCCURE, "Exception occured");
					if(null != skuListener)
					{
						if(skuListener is OnSkuDelegate){
							((OnSkuDelegate)skuListener)(exResult, null);
						}
						else if(skuListener is OnSkuListener){
							((OnSkuListener)skuListener).onSkuList(exResult, null);
						}
					}
					return;
				}
			}
			if(null != skuListener)
			{
				if(skuListener is OnSkuDelegate){
					((OnSkuDelegate)skuListener)(result, skulist);
				}
				else if(skuListener is OnSkuListener){
					((OnSkuListener)skuListener).onSkuList(result, skulist);
				}
			}
		}
	}
}
