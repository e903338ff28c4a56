/*
 * Verify outcome: response and result codes, raw server response, a push flag and the package ID.
 */
using System;
using Nettention.Proud;

public struct BillingVerifyResult
{
	public HostID remote;

	public Guid userUUID;

	public int resCode;

	public int result;

	public string serverResponse;

	public bool pushResult;

	public int packageID;
}
