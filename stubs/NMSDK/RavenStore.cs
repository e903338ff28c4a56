// Stand-in for the NM in-app purchase plug-in's Android side, the Java class net.fenreto.m.billing.raven.ext.NativeProxy
// that DraveLio.IAP.AndroidRaven calls on the UI thread (the player registers it with the engine in its Android mode):
// a store whose purchases end unpaid. Only a test's own call sets Paid; a paid purchase is kept as a remaining
// transaction until the game consumes it. Each answer is a JSON result {"code", "msg", ...} sent with
// UnitySendMessage(objectName, callbackName, json), as AndroidRaven's on* methods read it.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using UnityEngine;

namespace NMSDK
{
	public class RavenStore
	{
		public const string ClassName = "net.fenreto.m.billing.raven.ext.NativeProxy";

		/// <summary>DraveLio.IAP.ResultCode: OK, and the market refusing the payment.</summary>
		const int OK = 0, MarketError = 3;

		/// <summary>Set only by a test: the store takes the payment of each purchase while set.</summary>
		public bool Paid;

		string m_storeType = "";
		string m_applicationId = "";
		long m_lastMarketTransaction;
		/// <summary>Paid purchases the game has not consumed yet (what getRemainTransactions lists).</summary>
		readonly List<JsonObject> m_remaining = new List<JsonObject>();

		static void Answer(string objectName, string callbackName, int code, string message, JsonObject more = null)
		{
			JsonObject result = more ?? new JsonObject();
			result["code"] = code;
			result["msg"] = message;
			EngineHost.UnitySendMessage(objectName, callbackName, result.ToJsonString());
		}

		public void setSkuZone(string zone) { }

		public void createIAP(string storeType, bool debuggable, string objectName, string callbackName)
		{
			m_storeType = storeType;
			Answer(objectName, callbackName, OK, "Success");
		}

		/// <summary>This store lists no products of its own; the game shows its table prices.</summary>
		public void skuList(AndroidJavaObject activity, string skuInfo, string objectName, string callbackName)
		{
			Answer(objectName, callbackName, OK, "Success", new JsonObject { ["skulist"] = new JsonArray() });
		}

		public void getRemainTransactions(AndroidJavaObject activity, string objectName, string callbackName)
		{
			JsonArray purchases = new JsonArray();
			foreach (JsonObject purchase in m_remaining)
				purchases.Add(purchase.DeepClone());
			Answer(objectName, callbackName, OK, "Success", new JsonObject { ["purchases"] = purchases });
		}

		public void initialize(AndroidJavaObject activity, string applicationId, string objectName, string callbackName)
		{
			m_applicationId = applicationId;
			Answer(objectName, callbackName, OK, "Success");
		}

		/// <summary>The buyer's payment: refused unless Paid, else a purchase of the item for the billing server's transaction.</summary>
		public void purchase(AndroidJavaObject activity, string itemInfo, long transactionId, string objectName, string callbackName)
		{
			if (!Paid)
			{
				Answer(objectName, callbackName, MarketError, "Payment not completed");
				return;
			}
			JsonNode item = JsonNode.Parse(itemInfo);
			string marketTransaction = "GPA." + (++m_lastMarketTransaction);
			string purchaseData = JsonSerializer.Serialize(new { orderId = marketTransaction, productId = (string)item["productId"], purchaseState = 0 });
			JsonObject purchase = new JsonObject
			{
				["transactionId"] = transactionId.ToString(), ["storeType"] = m_storeType, ["applicationId"] = m_applicationId,
				["itemId"] = (string)item["productId"], ["marketTID"] = marketTransaction, ["currencyCodeOnMarket"] = "KRW",
				["amountMicrosOnMarket"] = ((long)item["amount"] * 1000000).ToString(), ["ipaddr"] = "127.0.0.1",
				["purchaseData"] = Convert.ToBase64String(Encoding.UTF8.GetBytes(purchaseData)), ["receiptData"] = purchaseData,
				["signature"] = "", ["promoFlag"] = "N",
			};
			m_remaining.Add(purchase);
			JsonObject answered = (JsonObject)purchase.DeepClone();
			answered["purchaseData"] = purchaseData;
			Answer(objectName, callbackName, OK, "Success", new JsonObject { ["purchase"] = answered.ToJsonString() });
		}

		public void consumeItems(AndroidJavaObject activity, string purchases, string objectName, string callbackName)
		{
			foreach (JsonNode consumed in JsonNode.Parse(purchases).AsArray())
				m_remaining.RemoveAll(p => (string)p["transactionId"] == (string)consumed["transactionId"]);
			Answer(objectName, callbackName, OK, "Success");
		}
	}
}
