/*
 * Outcome of a consume request: response and result codes, the transaction ID and a push flag.
 */
using System;
using Nettention.Proud;

public struct BillingConsumeResult
{
	public HostID remote;

	public Guid userUUID;

	public int resCode;

	public string transactionId;

	public int result;

	public bool pushResult;
}
