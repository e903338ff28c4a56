/// <summary>
/// Coupon verification outcome: response and result codes, raw server response and a push flag.
/// </summary>
public struct CouponVerifyResult
{
	public int resCode;

	public int result;

	public string serverResponse;

	public bool pushResult;
}
