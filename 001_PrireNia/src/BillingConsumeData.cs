/*
 * Request for consuming billing transactions, addressed to a remote HostID and a user Guid, with
 * user identity strings.
 */
using System;
using Nettention.Proud;

public struct BillingConsumeData
{
	public HostID remote;

	public Guid userUUID;

	public string userType;

	public string userKey;

	public string userPhone;

	public string transactionIds;
}
