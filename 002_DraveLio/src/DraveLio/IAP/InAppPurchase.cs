/*
 * Glue code for in-app purchases in a Unity game, using LitJson for all JSON work. PurchaseData
 * parses a server's JSON reply and writes it back out as the JSON item info for a store request.
 * RemainData narrows pending purchases to one store type. SkuData builds a SKU query. JSONParser
 * scans LitJson token streams to read single values or arrays of objects. AndroidRaven,
 * FacebookRaven and IOSRaven are MonoBehaviour singletons that each implement IIAP. Each stores
 * only the latest OnCallback and forwards native replies to it tagged with a CallbackType, so a
 * request issued before the previous reply arrives takes over that reply.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using LitJson;
using DraveLio.IAP;

namespace DraveLio.IAP
{
	/// <summary>
	/// Holds one purchase's data, filled from a server response. Fields beyond the constructor
	/// arguments are set only when the response's resCode equals ResultCode.OK.
	/// </summary>
	public class PurchaseData
	{
		private long transactionId;
		private int amount;
		private string applicationId = string.Empty;
		private string applicationKey = string.Empty;
		private string productId = string.Empty;
		private string accessToken = string.Empty;
		private string platformId = string.Empty;
		private string platformCode = string.Empty;
		private string accountSeq = string.Empty;
		/// <summary>
		/// Stays "KR" unless setCountryCode replaces it.
		/// </summary>
		private string countryCode = "KR";
		private string urlInfo = string.Empty;
		/// <summary>
		/// -1 means no response was given and -999 means parsing threw. Any other value is the
		/// server's resCode.
		/// </summary>
		private int result = -1;

		/// <summary>
		/// Maps known platform names to two-letter codes, ignoring case: "Kakao" or "KAKAO" becomes
		/// "KK". parseResponse runs last, so the platform fields are already set when result is
		/// decided.
		/// </summary>
		public PurchaseData(string platformId, string platformCode, string serverResponse)
		{
			string tempPlatformCode = string.Empty;

			if (platformCode.ToLower().Equals("kakao"))
			{
				tempPlatformCode = "KK";
			}
			else if (platformCode.ToLower().Equals("fenreto"))
			{
				tempPlatformCode = "NM";
			}
			else if (platformCode.ToLower().Equals("facebook"))
			{
				tempPlatformCode = "FB";
			}
            else if (platformCode.ToLower().Equals("band"))
            {
                tempPlatformCode = "BA";
            }
            else if (platformCode.ToLower().Equals("afreeca"))
            {
                tempPlatformCode = "AF";
            }
            else
            {
                // Unknown names pass through unchanged, keeping their original casing.
                tempPlatformCode = platformCode;
            }

			this.platformId = platformId;
			// accountSeq starts equal to platformId until setAccountSeq overwrites it.
			this.accountSeq = platformId;
			this.platformCode = tempPlatformCode;
			parseResponse(serverResponse);
		}

		public int getResult()
		{
			return result;
		}

		public string getApplicationId()
		{
			return applicationId;
		}

		public long getTransactionId()
		{
			return transactionId;
		}

		public void setAccountSeq(string accountSeq)
		{
			this.accountSeq = accountSeq;
		}

		public void setCountryCode(string countryCode)
		{
			this.countryCode = countryCode;
		}

		public void setAccessToken(string accessToken)
		{
			this.accessToken = accessToken;
		}

		/// <summary>
		/// Returns null unless parsing produced OK. Writes ten properties in a fixed order. USER_ID
		/// and PLATFORM_ID both carry platformId. If the writer throws, the exception is logged and
		/// whatever text was written so far is returned.
		/// </summary>
		public string toJSONString()
		{
			if(result != ResultCode.OK)
			{
				return null;
			}

			StringBuilder sb = new StringBuilder();
			try
			{
				JsonWriter jsonWriter = new JsonWriter(sb);

				jsonWriter.WriteObjectStart();
				{
					jsonWriter.WritePropertyName(ItemKeys.PRODUCT_ID);
					jsonWriter.Write(productId);
					jsonWriter.WritePropertyName(ItemKeys.ACCOUNT_SEQ);
					jsonWriter.Write(accountSeq);
					jsonWriter.WritePropertyName(ItemKeys.USER_ID);
					jsonWriter.Write(platformId);
					jsonWriter.WritePropertyName(ItemKeys.AMOUNT);
					jsonWriter.Write(amount);
					jsonWriter.WritePropertyName(ItemKeys.APP_KEY);
					jsonWriter.Write(applicationKey);
					jsonWriter.WritePropertyName(ItemKeys.ACCESS_TOKEN);
					jsonWriter.Write(accessToken);
					jsonWriter.WritePropertyName(ItemKeys.PLATFORM_CD);
					jsonWriter.Write(platformCode);
					jsonWriter.WritePropertyName(ItemKeys.PLATFORM_ID);
					jsonWriter.Write(platformId);
					jsonWriter.WritePropertyName(ItemKeys.COUNTRY_CD);
					jsonWriter.Write(countryCode);
					jsonWriter.WritePropertyName(ItemKeys.URL_INFO);
					jsonWriter.Write(urlInfo);
				}
				jsonWriter.WriteObjectEnd();
			}
			catch(Exception e)
			{
				Console.WriteLine(e.ToString());
			}

			return sb.ToString();
		}

		/// <summary>
		/// Reads resCode first and pulls the remaining fields only on OK. JSONParser.getValue
		/// returns an empty string for a missing key, and Convert.ToInt32("") throws
		/// FormatException. So a reply without resCode, transactionId or amount ends with result
		/// -999. Fields assigned before the throw keep their new values.
		/// </summary>
		private void parseResponse(string serverResponse)
		{
			if(serverResponse == null || serverResponse.Length == 0)
			{
				result = -1;
				return;
			}

			try
			{
				result = Convert.ToInt32(JSONParser.getValue("resCode", serverResponse));

				if(result == ResultCode.OK)
				{
					transactionId = Convert.ToInt64(JSONParser.getValue("transactionId", serverResponse));
					applicationId = JSONParser.getValue("applicationId", serverResponse);
					productId = JSONParser.getValue("productId", serverResponse);
					amount = Convert.ToInt32(JSONParser.getValue("amount", serverResponse));

					// applicationKey and urlInfo keep their empty defaults when the reply omits
					// them.
					string key = JSONParser.getValue("applicationKey", serverResponse);
					if(key.Length > 0)
					{
						applicationKey = key;
					}

					string url = JSONParser.getValue("urlInfo", serverResponse);
					if(url.Length > 0)
					{
						urlInfo = url;
					}

					// Etc01 is read as a string and parsed again as its own JSON document. strMac
					// is preferred and token is the fallback. Its amount overrides the top-level
					// one. If Etc01 is present but lacks amount, the conversion throws and result
					// becomes -999.
					string etc = JSONParser.getValue("Etc01", serverResponse);
					if(etc.Length > 0)
					{
						accessToken = JSONParser.getValue("strMac", etc);
						if(accessToken.Length <= 0)
						{
							accessToken = JSONParser.getValue("token", etc);
						}

						amount = Convert.ToInt32(JSONParser.getValue("amount", etc));
					}
				}
			}
			catch(Exception e)
			{
				Console.WriteLine(e.ToString());
				result = -999;
			}
		}
	}

	/// <summary>
	/// Collects the pending purchases that share the first purchase's store type. Example: store
	/// types [A, B, A] keep the two A entries.
	/// </summary>
	public class RemainData
	{
		private List<Purchase> mPurchases;
		private string storeType = string.Empty;
		private string applicationId = string.Empty;

		public RemainData(List<Purchase> purchases)
		{
			// The list is created before filtering, so null or empty input yields an empty list,
			// not null, and storeType and applicationId stay empty.
			mPurchases = new List<Purchase> ();
			sortByStoreType (purchases);
		}

		public string getStoreType()
		{
			return storeType;
		}

		public string getApplicationId()
		{
			return applicationId;
		}

		/// <summary>
		/// Returns the internal list itself, so changes made by the caller show up here.
		/// </summary>
		public List<Purchase> getRemainData()
		{
			return mPurchases;
		}

		/// <summary>
		/// When the first purchase has no store type, the filter compares against
		/// IAP.getStoreType() instead. In that case the first purchase is kept only if its own
		/// value equals that fallback.
		/// </summary>
		private void sortByStoreType(List<Purchase> purchases)
		{
			if (purchases != null && 0 < purchases.Count)
			{
				storeType = purchases [0].getStoreType ();
				applicationId = purchases [0].getApplicationId ();

				if (storeType == null || storeType.Length <= 0)
				{
					storeType = IAP.getStoreType ();
				}

				if (applicationId == null || applicationId.Length <= 0)
				{
					applicationId = IAP.getApplicationId ();
				}

				for (int i = 0; i < purchases.Count; i++)
				{
					if (purchases [i].getStoreType ().Equals(storeType))
					{
						mPurchases.Add (purchases [i]);
					}
				}
			}
		}
	}

	/// <summary>
	/// Parameters for a SKU list query. Game code, source and kind type are always sent. The other
	/// values are sent only when set.
	/// </summary>
	public class SkuData
	{
		private int expireHour = 0;
		private string storeType = string.Empty;
		private string gameCode = string.Empty;
		private string userKey = string.Empty;
		private string groupCode = string.Empty;
		private string nationCode = string.Empty;
		private string languageCode = string.Empty;
		private string kindType = IAPSku.KIND_TYPE_DEFAULT;
		private string source = IAPSku.SKU_SOURCE_STORE;

		public SkuData(string gameCode)
		{
			this.gameCode = gameCode;
		}

		/// <summary>
		/// Stores the enum member's name, the same text the string overload would take.
		/// </summary>
		public void setStoreType(StoreType storeType)
		{
			this.storeType = storeType.ToString ();
		}

		public void setStoreType(string storeType)
		{
			this.storeType = storeType;
		}

		public void setUserKey(string userKey)
		{
			this.userKey = userKey;
		}

		public void setGroupCode(string groupCode)
		{
			this.groupCode = groupCode;
		}

		public void setKindType(string kindType)
		{
			this.kindType = kindType;
		}

		public void setNationCode(string nationCode)
		{
			this.nationCode = nationCode;
		}

		public void setLanguageCode(string languageCode)
		{
			this.languageCode = languageCode;
		}

		public void setSource(string source)
		{
			this.source = source;
		}

		public void setExpireHour(int expireHour)
		{
			this.expireHour = expireHour;
		}

		/// <summary>
		/// Optional fields are omitted when empty, and expireHour is omitted when zero or negative.
		/// If a string setter was given null, its Length check throws. The exception is caught and
		/// the partial text written so far is returned.
		/// </summary>
		public string toJSONString()
		{
			StringBuilder sb = new StringBuilder();

			try
			{
				JsonWriter jsonWriter = new JsonWriter(sb);
				jsonWriter.WriteObjectStart();
				{
					jsonWriter.WritePropertyName(IAPSku.PARAM_GAME_CD);
					jsonWriter.Write(gameCode);

					jsonWriter.WritePropertyName(IAPSku.PARAM_SKU_SOURCE);
					jsonWriter.Write(source);

					jsonWriter.WritePropertyName(IAPSku.PARAM_KIND_TYPE);
					jsonWriter.Write(kindType);

					if(storeType.Length > 0)
					{
						jsonWriter.WritePropertyName(IAPSku.PARAM_STORE_CD);
						jsonWriter.Write(storeType);
					}

					if(userKey.Length > 0)
					{
						jsonWriter.WritePropertyName(IAPSku.PARAM_USER_KEY);
						jsonWriter.Write(userKey);
					}

					if(groupCode.Length > 0)
					{
						jsonWriter.WritePropertyName(IAPSku.PARAM_GROUP_CD);
						jsonWriter.Write(groupCode);
					}

					if(nationCode.Length > 0)
					{
						jsonWriter.WritePropertyName(IAPSku.PARAM_NATION_CD);
						jsonWriter.Write(nationCode);
					}

					if(languageCode.Length > 0)
					{
						jsonWriter.WritePropertyName(IAPSku.PARAM_LANG_CD);
						jsonWriter.Write(languageCode);
					}

					if(expireHour > 0)
					{
						jsonWriter.WritePropertyName(IAPSku.PARAM_EXPIRE_HOUR);
						jsonWriter.Write(expireHour);
					}
				}
				jsonWriter.WriteObjectEnd();
			}
			catch(Exception e)
			{
				Console.WriteLine(e.ToString());
			}

			return sb.ToString();
		}
	}

	#region JSONParser

	/// <summary>
	/// Static helpers that walk a LitJson JsonReader token by token. Token names are compared as
	/// enum names, for example "PropertyName".
	/// </summary>
	public class JSONParser
	{
		public JSONParser()
		{}

		/// <summary>
		/// Returns the value of the first property named token, at any depth, as text. Example:
		/// {"a":{"resCode":0}} with "resCode" yields "0". A missing key yields an empty string. If
		/// the value is an object, an array or null, reader.Value is null and ToString throws.
		/// </summary>
		public static string getValue(string token, string json)
		{
			JsonReader reader = new JsonReader(json);

			while (reader.Read())
			{
				if (reader.Token.ToString() == "PropertyName" && reader.Value.ToString() == token)
				{
					reader.Read();
					return reader.Value.ToString();
				}
			}

			return string.Empty;
		}

		/// <summary>
		/// Finds each property named token whose value is an array. Each object element becomes a
		/// Hashtable of scalar members stored as strings, with nested arrays turned into
		/// ArrayLists. Scanning continues past the first match, so several same-named arrays are
		/// combined into one list. Boolean and null members are left out, and a repeated key in one
		/// object makes Hashtable.Add throw.
		/// </summary>
		public static ArrayList getArray(string token, string json)
		{
			ArrayList arrayList = new ArrayList();

			string propertyStr = string.Empty;
			string valueStr = string.Empty;

			JsonReader reader = new JsonReader(json);

			while (reader.Read())
			{
				if (reader.Token.ToString() == "PropertyName" && reader.Value.ToString() == token)
				{
					reader.Read();

					if(reader.Token.ToString() == "ArrayStart")
					{
						// The reader sits on ArrayStart here. Each pass advances one token until
						// the array's end token is reached.
						while(reader.Token.ToString() != "ArrayEnd")
						{
							reader.Read();

							// Array elements that are not objects are passed over without being
							// collected.
							if(reader.Token.ToString() == "ObjectStart")
							{
								Hashtable objEl = new Hashtable();

								while(reader.Token.ToString() != "ObjectEnd")
								{
									reader.Read();

									if(reader.Token.ToString() == "PropertyName")
									{
										propertyStr = reader.Value.ToString();
										reader.Read();

										valueStr = string.Empty;

										if(reader.Token.ToString() == "Double" || reader.Token.ToString() == "Long" ||
											reader.Token.ToString() == "Int" || reader.Token.ToString() == "String")
										{											
											valueStr = reader.Value.ToString();
											objEl.Add(propertyStr, valueStr);
										}
										else if(reader.Token.ToString() == "ArrayStart")
										{
											// getArray_2 reads through the nested array and
											// returns positioned on its ArrayEnd. The enclosing
											// object loop then carries on with the next property.
											ArrayList inArr = JSONParser.getArray_2(reader);
											objEl.Add(propertyStr, inArr);
										}
									}
								}

								// Objects with no collected members are dropped, so an element
								// like {} never appears in the result.
								if(objEl.Count > 0)
								{
									arrayList.Add(objEl);
								}
							}
						}
					}
				}
			}

			return arrayList;
		}

		/// <summary>
		/// Reads one array starting at the reader's current token. If that token is not ArrayStart,
		/// nothing is read and an empty list is returned. Unlike getArray, values that are
		/// themselves arrays are not collected.
		/// </summary>
		public static ArrayList getArray_2(JsonReader reader)
		{
			ArrayList arrayList = new ArrayList();

			string propertyStr = string.Empty;
			string valueStr = string.Empty;

			if(reader.Token.ToString() == "ArrayStart")
			{
				while(reader.Token.ToString() != "ArrayEnd")
				{
					reader.Read();

					if(reader.Token.ToString() == "ObjectStart")
					{
						Hashtable objEl = new Hashtable();

						while(reader.Token.ToString() != "ObjectEnd")
						{
							reader.Read();

							if(reader.Token.ToString() == "PropertyName")
							{
								propertyStr = reader.Value.ToString();
								reader.Read();

								valueStr = string.Empty;

								if(reader.Token.ToString() == "Double" || reader.Token.ToString() == "Long" ||
									reader.Token.ToString() == "Int" || reader.Token.ToString() == "String")
								{											
									valueStr = reader.Value.ToString();
									objEl.Add(propertyStr, valueStr);
								}
							}
						}

						if(objEl.Count > 0)
						{
							arrayList.Add(objEl);
						}
					}
				}
			}

			return arrayList;
		}
	}

	#endregion

	#region ItemKeys

	/// <summary>
	/// JSON property names shared by the request and response builders in this file.
	/// </summary>
	public class ItemKeys
	{
		public ItemKeys()
		{}

		public static string APP_ID = "applicationId";
		public static string APP_NAME = "applicationName";
		public static string APP_KEY = "applicationKey";
		public static string USER_NAME = "userName";
		public static string USER_ID = "userId";
		public static string PRODUCT_ID = "productId";
		public static string PRODUCT_NAME = "productName";
		public static string AMOUNT = "amount";
		public static string ACCESS_TOKEN = "accessToken";
		public static string URL_INFO = "urlInfo";
		public static string NOTIFY_URL = "notifyUrl";
		public static string SUCC_URL = "succUrl";
		public static string ERROR_URL = "errorUrl";
		public static string BASE_URL = "baseUrl";
		public static string INIT_URL = "initUrl";
		public static string IS_SCREEN_ORIENTATION_LANDSCAPE = "isLandscape";
		public static string DEVICE_ID = "deviceId";
		public static string CHNL_SITE_CD = "channelSiteCode";
		public static string CHNL_SITE_ID = "channelSiteID";
		public static string ACCOUNT_SEQ = "accountSeq";
		public static string LOCALE = "locale";
		public static string IS_FLASHBACK = "isFlashback";
		public static string PLATFORM_CD = "PlatformCD";
		public static string PLATFORM_ID = "PlatformID";
		public static string STORE_CD = "StoreCD";
		public static string NATION_CD = "Nation";
		public static string COUNTRY_CD = "CountryCD";
		public static string STATE_CD = "StateCD";
		public static string LANG_CD = "Language";
	}

	#endregion

	#region AndroidRaven

	/// <summary>
	/// Sends IIAP calls to a Java class through Unity's JNI wrappers. Every request runs on the
	/// Android UI thread and passes the game object name and an on* method name. The Java side's
	/// string reply then reaches the matching method here.
	/// </summary>
	sealed class AndroidRaven : MonoBehaviour, IIAP
	{
		private const string AndroidJavaRavenClass = "net.fenreto.m.billing.raven.ext.NativeProxy";
		private static AndroidRaven _instance;
		
		private OnCallback callback;
		private AndroidJavaObject unityActivity;
		private AndroidJavaClass ravenJava;

		private static string objectName = "AndroidRaven";

		/// <summary>
		/// Creates the Java class handle on first use and reuses it afterwards. The first use
		/// happens inside a runOnUiThread callback.
		/// </summary>
		private AndroidJavaClass _plugins
		{
			get
			{
				if(ravenJava == null)
				{
					ravenJava = new AndroidJavaClass(AndroidJavaRavenClass);
					if(ravenJava == null)
					{
						throw new MissingReferenceException(string.Format("AndroidRaven failed to load {0} class", AndroidJavaRavenClass));
					}
				}

				return ravenJava;
			}
		}

		/// <summary>
		/// Caches the current Activity, which every request needs. Unity runs Awake during
		/// AddComponent on an active object, so instances made by Instance have it set before any
		/// request.
		/// </summary>
		void Awake()
		{
			AndroidJavaClass unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			unityActivity = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
		}

		/// <summary>
		/// Reuses any AndroidRaven already in the scene, otherwise creates a GameObject named
		/// objectName. DontDestroyOnLoad keeps it, and so its reply target, alive across scene
		/// loads.
		/// </summary>
		public static AndroidRaven Instance
		{
			get
			{
				if (null == _instance)
				{
					_instance = FindObjectOfType(typeof(AndroidRaven)) as AndroidRaven;
					
					if (null == _instance)
					{
						_instance = new GameObject(objectName).AddComponent<AndroidRaven>();
						DontDestroyOnLoad(_instance);
					}
				}
				
				return _instance;
			}
		}

		public void setSkuZone(string zone)
		{
			// The static Java call runs inside the runnable, so it happens on the UI thread and
			// later than this method returns.
			unityActivity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
			{
				_plugins.CallStatic("setSkuZone", (zone));
			}));
		}

		public void startupSkuService(StoreType storeType, string gameCode)
		{
			unityActivity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
			{
				_plugins.CallStatic("startupSkuService", unityActivity, storeType.ToString(), gameCode);
			}));
		}

		/// <summary>
		/// Each request replaces callback. If skuList is called before onPurchase arrives, the
		/// PURCHASE reply goes to skuList's listener.
		/// </summary>
		public void createIAP(StoreType storeType, bool debuggable, OnCallback listener)
		{
			callback = listener;
			unityActivity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
			{
				_plugins.CallStatic("createIAP", storeType.ToString(), debuggable, objectName, "onCreateIAP");
			}));
		}
		
		public void createIAP(string storeType, bool debuggable, OnCallback listener)
		{
			callback = listener;
			unityActivity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
			{
				_plugins.CallStatic("createIAP", storeType, debuggable, objectName, "onCreateIAP");
			}));
		}

		public void initialize(string applicationId, OnCallback listener)
		{
			callback = listener;
			unityActivity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
			{
				_plugins.CallStatic("initialize", unityActivity, applicationId, objectName, "onInitialize");
			}));
		}

		public void getRemainTransactions(OnCallback listener)
		{
			callback = listener;
			unityActivity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
			{
				_plugins.CallStatic("getRemainTransactions", unityActivity, objectName, "onGetRemainTransactions");
			}));
		}

		public void consumeItems(string purchases, OnCallback listener)
		{
			callback = listener;
			unityActivity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
			{
				_plugins.CallStatic("consumeItems", unityActivity, purchases, objectName, "onConsumeItems");
			}));
		}

		public void purchase(string itemInfo, long transactionId, OnCallback listener)
		{
			callback = listener;
			unityActivity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
			{
				_plugins.CallStatic("purchase", unityActivity, itemInfo, transactionId, objectName, "onPurchase");
			}));
		}

		public void skuList(string skuInfo, OnCallback listener)
		{
			callback = listener;
			unityActivity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
			{
				_plugins.CallStatic("skuList", unityActivity, skuInfo, objectName, "onSkuList");
			}));
		}

		/// <summary>
		/// Called by name from the Java side. callback must already be set by a request, otherwise
		/// the call dereferences null.
		/// </summary>
		public void onCreateIAP(string response)
		{
			callback.onResponse(CallbackType.CREATE, response.ToString());
		}

		public void onInitialize(string response)
		{
			callback.onResponse(CallbackType.INITIALIZE, response.ToString());
		}

		public void onGetRemainTransactions(string response)
		{
			callback.onResponse(CallbackType.GETREMAIN, response.ToString());
		}

		public void onConsumeItems(string response)
		{
			callback.onResponse(CallbackType.CONSUME, response.ToString());
		}

		public void onPurchase(string response)
		{
			callback.onResponse(CallbackType.PURCHASE, response.ToString());
		}

		public void onSkuList(string response)
		{
			callback.onResponse(CallbackType.SKULIST, response.ToString());
		}
	}
	#endregion

	#region FacebookRaven

	/// <summary>
	/// Has no native bridge. createIAP answers at once with NO_SUPPORTED_API. purchase only checks
	/// its input and replies when that check fails. The other requests only record their listener.
	/// makePurchaseData later turns a payment result into Purchase JSON using values kept from
	/// those calls.
	/// </summary>
	sealed class FacebookRaven : MonoBehaviour, IIAP
	{
		private static FacebookRaven _instance;

		private OnCallback callback;
		private string storeType;
		private string applicationId;
		private long transactionId;

		private string userId;
		private string itemId;

		private static string objectName = "FacebookRaven";

		void Awake()
		{
		}

		public static FacebookRaven Instance
		{
			get
			{
				if (null == _instance)
				{
					_instance = FindObjectOfType(typeof(FacebookRaven)) as FacebookRaven;
					
					if (null == _instance)
					{
						_instance = new GameObject(objectName).AddComponent<FacebookRaven>();
						DontDestroyOnLoad(_instance);
					}
				}
				
				return _instance;
			}
		}

		public void setSkuZone(string zone)
		{}

		public void startupSkuService(StoreType storeType, string gameCode)
		{}

		/// <summary>
		/// The reply is delivered synchronously, before createIAP returns.
		/// </summary>
		public void createIAP(StoreType storeType, bool debuggable, OnCallback listener)
		{
			this.storeType = storeType.ToString();
			this.callback = listener;
			IAPResult result = new IAPResult (ResultCode.NO_SUPPORTED_API, "This API is not supported in this market.");
			callback.onResponse (CallbackType.CREATE, result.toJSONString());
		}
		
		public void createIAP(string storeType, bool debuggable, OnCallback listener)
		{
			this.storeType = storeType;
			this.callback = listener;
			IAPResult result = new IAPResult (ResultCode.NO_SUPPORTED_API, "This API is not supported in this market.");
			callback.onResponse (CallbackType.CREATE, result.toJSONString());
		}

		public void initialize(string applicationId, OnCallback listener)
		{
			this.applicationId = applicationId;
			this.callback = listener;
		}

		public void getRemainTransactions(OnCallback listener)
		{
			this.callback = listener;
		}

		public void consumeItems(string purchases, OnCallback listener)
		{
			this.callback = listener;
		}

		/// <summary>
		/// Keeps transactionId, the account sequence and the product id for makePurchaseData. A
		/// parse failure or a missing key makes the JsonData access throw, which is reported as
		/// EXCEPTION_OCCURE.
		/// </summary>
		public void purchase(string itemInfo, long transactionId, OnCallback listener)
		{
			this.transactionId = transactionId;
			this.callback = listener;

			try
			{
				JsonData jsonData = JsonMapper.ToObject(itemInfo);
				// userId comes from the accountSeq property, not from userId.
				userId = jsonData[ItemKeys.ACCOUNT_SEQ].ToString();
				itemId = jsonData[ItemKeys.PRODUCT_ID].ToString();
			}
			catch (Exception e)
			{
				IAPResult result = new IAPResult (ResultCode.EXCEPTION_OCCURE, "Exception occured.");
				callback.onResponse (CallbackType.PURCHASE, result.toJSONString());
				Console.WriteLine (e.ToString ());
				return;
			}
			
			// Example: transactionId 0 or an empty productId yields PARAMETER_INVALIDATE. When the
			// checks pass, this method sends no reply.
			if (transactionId == 0 || userId == null || userId.Length <= 0 || itemId == null || itemId.Length <= 0)
			{
				IAPResult result = new IAPResult (ResultCode.PARAMETER_INVALIDATE, "Invailid intent data on purchase request activity. Check your parameter.");
				callback.onResponse (CallbackType.PURCHASE, result.toJSONString());
				return;
			}
		}

		public void skuList(string skuInfo, OnCallback listener)
		{
			this.callback = listener;
		}

		/// <summary>
		/// Reads payment_id, signed_request, amount, currency, quantity and status from data. Any
		/// missing key throws to the caller, since nothing here catches it. The inner JSON written
		/// to sb is passed to Purchase alongside those ids.
		/// </summary>
		public string makePurchaseData(ref JsonData data)
		{
			string paymentID = string.Empty;
			string signedRequest = string.Empty;

			paymentID = data["payment_id"].ToString();
			signedRequest = data["signed_request"].ToString();

			StringBuilder sb = new StringBuilder();
			JsonWriter jsonWriter = new JsonWriter(sb);
											
			jsonWriter.WriteObjectStart();
			jsonWriter.WritePropertyName("applicationId");
			jsonWriter.Write(applicationId);
			jsonWriter.WritePropertyName("userId");
			jsonWriter.Write(userId);
			jsonWriter.WritePropertyName("amount");
			jsonWriter.Write(data["amount"].ToString());
			jsonWriter.WritePropertyName("currency");
			jsonWriter.Write(data["currency"].ToString());
			jsonWriter.WritePropertyName("quantity");
			jsonWriter.Write(data["quantity"].ToString());
			jsonWriter.WritePropertyName("status");
			jsonWriter.Write(data["status"].ToString());
			jsonWriter.WriteObjectEnd();

			// Uses storeType, applicationId, transactionId and itemId from earlier createIAP,
			// initialize and purchase calls, so those must run first. Otherwise the fields are
			// null or zero.
			Purchase purchase = new Purchase(this.storeType, this.applicationId, transactionId, itemId, paymentID, sb.ToString(), signedRequest, signedRequest, string.Empty, string.Empty, "0.0.0.0", "N");
			return purchase.toJSONString();
		}
	}

	#endregion

	#region IOSRaven

	/// <summary>
	/// Calls native functions that are linked into the app binary. createIAP needs no native call
	/// and replies OK at once. The other requests pass the game object name and an on* method name
	/// so the native reply reaches the matching method here.
	/// </summary>
	sealed class IOSRaven : MonoBehaviour, IIAP
	{
		private static IOSRaven _instance;

		/// <summary>
		/// Static, so every IOSRaven shares one listener, and each request replaces it.
		/// </summary>
		private static OnCallback callback;
		/// <summary>
		/// "__Internal" resolves these functions from the app's own binary, which is how statically
		/// linked iOS plugins are called from Unity.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("__Internal")]
		private static extern void _setSkuZone(string _zone);

		[System.Runtime.InteropServices.DllImport("__Internal")]
		private static extern void _startupSkuService(string _gamecode);
		
		[System.Runtime.InteropServices.DllImport("__Internal")]
		private static extern void _initialize(string _object, string _callback);

		[System.Runtime.InteropServices.DllImport("__Internal")]
		private static extern void _purchase(string _object, string _callback, string _tid, string _itemid);

		[System.Runtime.InteropServices.DllImport("__Internal")]
		private static extern void _getReaminTransactions(string _object, string _callback);

		[System.Runtime.InteropServices.DllImport("__Internal")]
		private static extern void _consume(string _object, string _callback, string _purchases);

		[System.Runtime.InteropServices.DllImport("__Internal")]
		private static extern void _skuList(string _object, string _callback, string _info);

		private static string objectName = "IOSRaven";

		void Awake()
		{
		}

		public static IOSRaven Instance
		{
			get
			{
				if (null == _instance)
				{
					_instance = FindObjectOfType(typeof(IOSRaven)) as IOSRaven;
					
					if (null == _instance)
					{
						_instance = new GameObject(objectName).AddComponent<IOSRaven>();
						DontDestroyOnLoad(_instance);
					}
				}
				
				return _instance;
			}
		}

		public void setSkuZone(string zone)
		{
			_setSkuZone(zone);
		}

		/// <summary>
		/// Only the game code reaches the native side, and storeType is ignored.
		/// </summary>
		public void startupSkuService(StoreType storeType, string gameCode)
		{
			_startupSkuService(gameCode);
		}

		/// <summary>
		/// Replies OK synchronously, before returning.
		/// </summary>
		public void createIAP(StoreType storeType, bool debuggable, OnCallback listener)
		{
			callback = listener;
			IAPResult result = new IAPResult (ResultCode.OK, "Success");
			callback.onResponse (CallbackType.CREATE, result.toJSONString());
		}
		
		public void createIAP(string storeType, bool debuggable, OnCallback listener)
		{
			callback = listener;
			IAPResult result = new IAPResult (ResultCode.OK, "Success");
			callback.onResponse (CallbackType.CREATE, result.toJSONString());
		}

		/// <summary>
		/// applicationId is not passed to the native side.
		/// </summary>
		public void initialize(string applicationId, OnCallback listener)
		{
			callback = listener;

			_initialize (objectName, "onInitialize");
		}

		public void getRemainTransactions(OnCallback listener)
		{
			callback = listener;
			_getReaminTransactions (objectName, "onGetRemainTransactions");
		}

		public void consumeItems(string purchases, OnCallback listener)
		{
			callback = listener;
			_consume (objectName, "onConsumeItems", purchases);
		}

		/// <summary>
		/// Only the transaction id, as text, and the product id taken from itemInfo are sent. A
		/// missing productId sends an empty string.
		/// </summary>
		public void purchase(string itemInfo, long transactionId, OnCallback listener)
		{
			callback = listener;
			string itemid = JSONParser.getValue (ItemKeys.PRODUCT_ID, itemInfo);
			_purchase (objectName, "onPurchase", transactionId.ToString (), itemid);
		}

		public void skuList(string skuInfo, OnCallback listener)
		{
			callback = listener;
			_skuList (objectName, "onSkuList", skuInfo);
		}

		/// <summary>
		/// No request in this class asks the native side to call this method, because createIAP
		/// replies directly.
		/// </summary>
		public void onCreateIAP(string response)
		{
			callback.onResponse(CallbackType.CREATE, response.ToString());
		}

		public void onInitialize(string response)
		{
			callback.onResponse (CallbackType.INITIALIZE, response.ToString ());
		}

		public void onGetRemainTransactions(string response)
		{
			callback.onResponse (CallbackType.GETREMAIN, response.ToString ());
		}

		public void onConsumeItems(string response)
		{
			callback.onResponse (CallbackType.CONSUME, response.ToString ());
		}

		public void onPurchase(string response)
		{
			callback.onResponse (CallbackType.PURCHASE, response.ToString ());
		}

		public void onSkuList(string response)
		{
			callback.onResponse (CallbackType.SKULIST, response.ToString ());
		}
	}

	#endregion

	/// <summary>
	/// Integer status codes compared against result values. PurchaseData also uses -1 and -999,
	/// which are outside this set.
	/// </summary>
	public class ResultCode
	{
		public static int OK = 0;
		public static int PARAMETER_INVALIDATE = 2; // input parameter is not correct
		public static int MARKET_ERROR = 3; // market has some error and can not purchase product
		public static int NO_SUPPORTED_API = 4; // no supported api
		public static int EXCEPTION_OCCURE = 6; // exception occured
	}
}
