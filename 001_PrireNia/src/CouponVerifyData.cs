/// <summary>
/// Coupon verification input: verify and store types, application ID and user identity strings.
/// </summary>
public struct CouponVerifyData
{
	public string verifyType;

	public string storeType;

	public string applicationID;

	public string userType;

	public string userKey;

	public string userPhone;
}
