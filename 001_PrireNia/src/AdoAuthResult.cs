/*
 * Carries one auth or billing result, tagged with its ADOThreadType work kind and the remote
 * HostID from Nettention.Proud.
 */
using Nettention.Proud;

public struct AdoAuthResult
{
	public ADOThreadType workType;

	public HostID remote;

	public string nmPlayerID;

	public bool result;

	public BillingVerifyResult billingVerifyResult;

	public string szProduct_id;

	public int package_id;
}
