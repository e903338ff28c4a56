/*
 * Result of a purchase initialization: a response code, the raw server response text and a push
 * flag.
 */
using System;
using Nettention.Proud;

public struct BillingInitializeResult
{
	public HostID remote;

	public Guid userUUID;

	public int resCode;

	public string serverResponse;

	public bool pushResult;
}
