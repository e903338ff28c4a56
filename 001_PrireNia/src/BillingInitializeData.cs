/*
 * Input for starting a purchase: store, item, user identity, purchase type, client IP, country and
 * language codes, gift recipient and package ID, replied to through a remote HostID.
 */
using System;
using Nettention.Proud;

public struct BillingInitializeData
{
	public HostID remote;

	public Guid userUUID;

	public string storeType;

	public string itemID;

	public string userType;

	public string userKey;

	public string userPhone;

	public string purchaseType;

	public string userIP;

	public string countryCode;

	public string languageCode;

	public string giftReceiveUserKey;

	public int packageID;
}
