/*
 * Input for verifying a store purchase, carrying the purchase payload and transaction ID alongside
 * user identity, the package and the HostID to reply to.
 */
using System;
using Nettention.Proud;

public struct BillingVerifyData
{
	public HostID remote;

	public Guid userUUID;

	public string verifyType;

	public string storeType;

	public string applicationID;

	public string userType;

	public string userKey;

	public string userPhone;

	public string purchases;

	public string transactionID;

	public int packageID;

	public bool isPurchase;

	/// <summary>
	/// Arrays are references, so copying this struct shares itemID and itemCount, and a default
	/// instance holds null for both.
	/// </summary>
	public int[] itemID;

	public int[] itemCount;
}
