/*
 * Carries one completed store purchase: the library's transaction id, store and application ids,
 * item id, the store's own transaction id, currency and amount, IP address, purchase data,
 * receipt, signature and promo flag. It can be built field by field, as IAP does for remaining
 * transactions, or parsed from a JSON string, as IAP does for a single purchase reply. It writes
 * itself back as a JSON object, either to a new string or into a caller's JsonWriter, which
 * IAP.consumeItems uses to build an array. The item id is written under both itemId and productId,
 * and the transaction id under both transactionId and tId.
 */
using System;
using System.Text;
using LitJson;
using DraveLio.IAP;

namespace DraveLio.IAP
{
	public class Purchase : IPurchase
	{		
		/// <summary>
		/// The JSON constructor reads transactionId, not tId; both are written with the same value.
		/// </summary>
		public static string KEY_TID = "tId";
		public static string KEY_TRANACTIONID = "transactionId";
		public static string KEY_STORE_TYPE = "storeType";
		public static string KEY_APPID = "applicationId";
		
		public static string KEY_ITEMID = "itemId";
		/// <summary>
		/// productId is read only as a fallback when itemId is empty, and both keys are written
		/// from itemId.
		/// </summary>
		public static string KEY_PRODUCTID = "productId";
		public static string KEY_TRANACTIONID_ONMARKET = "marketTID";
		public static string KEY_CURRENCY_CODE_ONMARKET = "currencyCodeOnMarket";
		public static string KEY_AMOUNT_MICROS_ONMARKET = "amountMicrosOnMarket";
		public static string KEY_IP_ADDR = "ipaddr";
		public static string KEY_PURCHASEDATA = "purchaseData";
		public static string KEY_SIGNATURE = "signature";
		public static string KEY_RECEIPT = "receiptData";
		public static string KEY_PROMO_FLAG = "promoFlag";

		

		public long getTransactionId()
		{
			return transactionId;
		}
		
		public void setTransactionId(long transactionId)
		{
			this.transactionId = transactionId;
		}
				
		public string getStoreType()
		{
			return storeType;
		}
		
		public string getApplicationId()
		{
			return applicationId;
		}

		
		public string getItemId()
		{
			return itemId;
		}
		/// <summary>
		/// Returns itemId: product id and item id are one stored value.
		/// </summary>
		public string getProductId()
		{
			return itemId;
		}
		
		public string getTransactionIdOnMarket()
		{
			return transactionIdOnMarket;
		}
		
		public string getCurrencyCodeOnMarket()
		{
			return currencyCodeOnMarket;
		}
		
		public string getAmountMicrosOnMarket()
		{
			return amountMicrosOnMarket;
		}
		
		public string getIpaddr()
		{
			return ipaddr;
		}
		
		public string getPurchaseData()
		{
			return purchaseData;
		}
		
		public string getSignature()
		{
			return signature;
		}
		
		public string getReceipt()
		{
			return receipt;
		}
		
		public string getPromoFlag()
		{
			return promoFlag;
		}

		/// <summary>
		/// String fields default to empty and promoFlag to N, so a Purchase built from null JSON or
		/// a failed parse keeps these values for any field not yet set.
		/// </summary>
		private long transactionId;
		private string storeType = string.Empty;
		private string applicationId = string.Empty;
		private string itemId = string.Empty;
		private string transactionIdOnMarket = string.Empty;
		private string currencyCodeOnMarket = string.Empty;
		private string amountMicrosOnMarket = string.Empty;
		private string ipaddr = string.Empty;
		private string purchaseData = string.Empty;
		private string receipt = string.Empty;
		private string signature = string.Empty;
		private string promoFlag = "N";		
		public Purchase()
		{
		}
	
		/// <summary>
		/// productId is stored as itemId. The argument order differs from the field order, so
		/// callers must match positions exactly; IAP passes currency and amount after signature.
		/// </summary>
		public Purchase ( string storeType, string applicationId, long transactionId, string productId,
		                  	string transactionIdOnMarket,
		           			string purchaseData, string receipt, string signature,	string currencyCodeOnMarket, string amountMicrosOnMarket,
		           			string ipaddr, string promoFlag)
		{
			this.transactionId = transactionId;
			this.storeType = storeType;
			this.applicationId = applicationId;
			this.itemId = productId;
			this.transactionIdOnMarket = transactionIdOnMarket;
			this.currencyCodeOnMarket = currencyCodeOnMarket;
			this.amountMicrosOnMarket = amountMicrosOnMarket;
			this.ipaddr = ipaddr;
			this.signature = signature;
			this.receipt = receipt;
			this.purchaseData = purchaseData;
			this.promoFlag = promoFlag;
		}
		
		/// <summary>
		/// Null JSON leaves every field at its default.
		/// </summary>
		public Purchase ( string json )
		{
			if(null == json)
			{
				return;
			}
			// Fields are read in order; if one read throws, the earlier fields keep their parsed
			// values, the rest keep defaults, and the error is only logged.
			try
			{
				transactionId = Convert.ToInt64 (JSONParser.getValue (KEY_TRANACTIONID, json));
				storeType = JSONParser.getValue (KEY_STORE_TYPE, json);
				applicationId = JSONParser.getValue (KEY_APPID, json);
				itemId = JSONParser.getValue (KEY_ITEMID, json);
				// Falls back to productId when itemId is missing or empty.
				if(null == itemId || itemId.Length <= 0)
				{
					itemId = JSONParser.getValue (KEY_PRODUCTID, json);
				}
				transactionIdOnMarket = JSONParser.getValue (KEY_TRANACTIONID_ONMARKET, json);
				currencyCodeOnMarket = JSONParser.getValue (KEY_CURRENCY_CODE_ONMARKET, json);
				amountMicrosOnMarket = JSONParser.getValue (KEY_AMOUNT_MICROS_ONMARKET, json);
				ipaddr = JSONParser.getValue (KEY_IP_ADDR, json);
				if(null == ipaddr || ipaddr.Length <= 0)
				{
					ipaddr = "0.0.0.0";
				}
				promoFlag = JSONParser.getValue (KEY_PROMO_FLAG, json);
				if(null == promoFlag || promoFlag.Length <= 0)
				{
					promoFlag = "N";
				}
				purchaseData = JSONParser.getValue (KEY_PURCHASEDATA, json);
				signature = JSONParser.getValue (KEY_SIGNATURE, json);
				receipt = JSONParser.getValue (KEY_RECEIPT, json);
			}
			catch(Exception e)
			{
				Console.WriteLine(e.ToString());
			}
		}

		/// <summary>
		/// Builds a standalone JSON object with the same keys, in the same order, as toJSONWriter;
		/// errors are logged rather than thrown.
		/// </summary>
		public string toJSONString()
		{
			StringBuilder result = new StringBuilder();

			try 
			{
				JsonWriter writer = new JsonWriter(result);

				writer.WriteObjectStart();

				writer.WritePropertyName(KEY_TRANACTIONID);
				// The transaction id is written as a string, not a number.
				writer.Write(Convert.ToString(transactionId));

				writer.WritePropertyName(KEY_TID);
				writer.Write(Convert.ToString(transactionId));

				writer.WritePropertyName(KEY_STORE_TYPE);
				writer.Write(storeType);
				
				writer.WritePropertyName(KEY_APPID);
				writer.Write(applicationId);
				
				writer.WritePropertyName(KEY_ITEMID);
				writer.Write(itemId);

				writer.WritePropertyName(KEY_PRODUCTID);
				writer.Write(itemId);
				
				writer.WritePropertyName(KEY_TRANACTIONID_ONMARKET);
				writer.Write(transactionIdOnMarket);
				
				writer.WritePropertyName(KEY_CURRENCY_CODE_ONMARKET);
				writer.Write(currencyCodeOnMarket);
				
				writer.WritePropertyName(KEY_AMOUNT_MICROS_ONMARKET);
				writer.Write(amountMicrosOnMarket);
				
				writer.WritePropertyName(KEY_IP_ADDR);
				writer.Write(ipaddr);
				
				writer.WritePropertyName(KEY_PURCHASEDATA);
				writer.Write(purchaseData);
				
				writer.WritePropertyName(KEY_SIGNATURE);
				writer.Write(signature);
				
				writer.WritePropertyName(KEY_RECEIPT);
				writer.Write(receipt);
				
				writer.WritePropertyName(KEY_PROMO_FLAG);
				writer.Write(promoFlag);

				writer.WriteObjectEnd();
			} 
			catch(Exception e) 
			{
				Console.WriteLine(e.ToString());
			}
			
			return result.ToString();
		}
		
		/// <summary>
		/// Appends one object to the caller's writer instead of making a new string, so several
		/// purchases can share one array; the caller opens and closes the array.
		/// </summary>
		public void toJSONWriter(ref JsonWriter writer)
		{
			try 
			{				
				writer.WriteObjectStart();

				writer.WritePropertyName(KEY_TRANACTIONID);
				writer.Write(Convert.ToString(transactionId));

				writer.WritePropertyName(KEY_TID);
				writer.Write(Convert.ToString(transactionId));

				writer.WritePropertyName(KEY_STORE_TYPE);
				writer.Write(storeType);
				
				writer.WritePropertyName(KEY_APPID);
				writer.Write(applicationId);
				
				writer.WritePropertyName(KEY_ITEMID);
				writer.Write(itemId);

				writer.WritePropertyName(KEY_PRODUCTID);
				writer.Write(itemId);
				
				writer.WritePropertyName(KEY_TRANACTIONID_ONMARKET);
				writer.Write(transactionIdOnMarket);
				
				writer.WritePropertyName(KEY_CURRENCY_CODE_ONMARKET);
				writer.Write(currencyCodeOnMarket);
				
				writer.WritePropertyName(KEY_AMOUNT_MICROS_ONMARKET);
				writer.Write(amountMicrosOnMarket);
				
				writer.WritePropertyName(KEY_IP_ADDR);
				writer.Write(ipaddr);
				
				writer.WritePropertyName(KEY_PURCHASEDATA);
				writer.Write(purchaseData);
				
				writer.WritePropertyName(KEY_SIGNATURE);
				writer.Write(signature);
				
				writer.WritePropertyName(KEY_RECEIPT);
				writer.Write(receipt);
				
				writer.WritePropertyName(KEY_PROMO_FLAG);
				writer.Write(promoFlag);

				writer.WriteObjectEnd();
			} 
			catch(Exception e) 
			{
				Console.WriteLine(e.ToString());
			}
		}
	}
}
