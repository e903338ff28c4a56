/*
 * Describes one purchasable product as listed by the backend: product and store identifiers, price
 * and currency text, display strings, a discount rate, an image URL and a list of reward items.
 * IAP's SKU-list handler reads each reply entry with the upper-case PARAM_ keys and builds an
 * IAPSku through the full constructor. All values are kept as strings exactly as received, with no
 * numeric parsing. Every field starts as an empty string or an empty list, so a
 * default-constructed sku returns empty values rather than null.
 */
using System;
using System.Collections.Generic;

namespace DraveLio.IAP
{
	public class IAPSku : ISku
	{
		/// <summary>
		/// Keys read by IAP.responseSkuList from each reply entry; note that dispName comes from
		/// PRODUCT_NAME and dispNote from PRODUCT_NOTE.
		/// </summary>
		public static string PARAM_PRODUCT_ID = "PRODUCT_NO";
		public static string PARAM_MARKET_ID = "STORE_PRODUCT_NO";
		public static string PARAM_AMOUNT = "AMOUNT";
		public static string PARAM_CURRENCY_CD = "CURRENCY_CD";
		public static string PARAM_CURRENCY_SMB = "CURRENCY_SYMBOL";
		public static string PARAM_DISP_AMOUNT = "DISP_AMOUNT";
		public static string PARAM_DISP_NAME = "PRODUCT_NAME";
		public static string PARAM_DISP_NOTE = "PRODUCT_NOTE";
		public static string PARAM_IMG_URL = "IMG_URL";
		public static string PARAM_DSNT_RATE = "DISCOUNT_RATE";
		/// <summary>
		/// REWARD_ITEM holds an array whose entries are read with the ITEMID and ITEMNAME keys.
		/// </summary>
		public static string PARAM_REWARD_ITEM = "REWARD_ITEM";
		public static string PARAM_REWARD_ITEM_ID = "ITEMID";
		public static string PARAM_REWARD_ITEM_NAME = "ITEMNAME";
		public static string PARAM_GAME_CD = "gameCode";
		public static string PARAM_USER_KEY = "userKey";
		public static string PARAM_STORE_CD = "storeCd";
		public static string PARAM_KIND_TYPE = "kindType";
		public static string PARAM_NATION_CD = "nationCd";
		public static string PARAM_LANG_CD = "languageCd";
		public static string PARAM_EXPIRE_HOUR = "expireHour";
		public static string PARAM_SKU_SOURCE = "source";
		public static string PARAM_USE_VERSION = "useVer";
		public static string PARAM_GROUP_CD = "groupCode";
		
		public static string KIND_TYPE_DEFAULT = "D";
		public static string KIND_TYPE_PRIVATE = "S";
		
		public static string SKU_SOURCE_FENRETO = "fenreto";
		public static string SKU_SOURCE_STORE = "store";
		
		public string getProductId()
		{
			return productId;
		}
		
		public string getMarketId()
		{
			return marketId;
		}
		public string getAmount()
		{
			return amount;
		}
		public string getCurrencyCd()
		{
			return currencyCd;
		}
		public string getCurrencySymbol()
		{
			return currencySymbol;
		}
		public string getDispAmount()
		{
			return dispAmount;
		}
		public string getDispName()
		{
			return dispName;
		}
		public string getDispNote()
		{
			return dispNote;
		}
		public String getDsntRate()
		{
			return dsntRate;
		}
		public string getImgUrl()
		{
			return imgUrl;
		}
		/// <summary>
		/// Returns the stored list itself, so changes made by the caller show up in this sku.
		/// </summary>
		public List<Reward> getRewards()
		{
			return rewards;
		}
		
		public void setProductId(string productId)
		{
			this.productId = productId;
		}
		
		public void setMarketId(string marketId)
		{
			this.marketId = marketId;
		}
		public void setAmount(string amount)
		{
			this.amount = amount;
		}
		public void setCurrencyCd(string currencyCd)
		{
			this.currencyCd = currencyCd;
		}
		public void setCurrencySymbol(string currencySymbol)
		{
			this.currencySymbol = currencySymbol;
		}
		public void setDispAmount(string dispAmount)
		{
			this.dispAmount = dispAmount;
		}
		public void setDispName(string dispName)
		{
			this.dispName = dispName;
		}
		public void setDispNote(string dispNote)
		{
			this.dispNote = dispNote;
		}
		public void setDsntRate(string dsntRate)
		{
			this.dsntRate = dsntRate;
		}

		public void setImgUrl(string imgUrl)
		{
			this.imgUrl = imgUrl;
		}
		
		/// <summary>
		/// Keeps the given list by reference rather than copying it.
		/// </summary>
		public void setRewards(List<Reward> rewards)
		{
			this.rewards = rewards;
		}
		
		/// <summary>
		/// One reward entry; both values are fixed by the constructor, since there are no setters.
		/// </summary>
		public class Reward
		{
			private string itemId = string.Empty;
			private string itemName = string.Empty;
			
			public Reward(string itemId, string itemName)
			{
				this.itemId = itemId;
				this.itemName = itemName;
			}

			public string getItemId()
			{
				return itemId;
			}
			
			public string getItemName()
			{
				return itemName;
			}

		}
		
		private string productId = string.Empty;
		private string marketId = string.Empty;
		private string amount = string.Empty;
		private string currencyCd = string.Empty;
		private string currencySymbol = string.Empty;
		private string dispAmount = string.Empty;
		private string dispName = string.Empty;
		private string dispNote = string.Empty;
		private string dsntRate = string.Empty;
		private string imgUrl = string.Empty;
		/// <summary>
		/// Starts as an empty list so getRewards returns a list even for a default-constructed sku.
		/// </summary>
		private List<Reward> rewards = new List<Reward>();
		
		public IAPSku()
		{
		}
	
		/// <summary>
		/// Assigns every argument as given, null included, and keeps the rewards list by reference.
		/// </summary>
		public IAPSku(string productId,
		              string marketId,
		              string amount,
		              string currencyCd,
		              string currencySymbol,
		              string dispAmount,
		              string dispName,
		              string dispNote,
		              string dsntRate,
		              string imgUrl,
		              List<Reward> rewards)
		{
			this.productId = productId;
			this.marketId = marketId;
			this.amount = amount;
			this.currencyCd = currencyCd;
			this.currencySymbol = currencySymbol;
			this.dispAmount = dispAmount;
			this.dispName = dispName;
			this.dispNote = dispNote;
			this.dsntRate = dsntRate;
			this.imgUrl = imgUrl;
			this.rewards = rewards;
		}	
	}
}
