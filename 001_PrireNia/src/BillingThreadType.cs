/// <summary>
/// Kinds of billing work: Init 0, verify 1, consume 2, coupon 3, crossPromotion 4, with max 5 as
/// the count.
/// </summary>
public enum BillingThreadType : int
{
	Init,
	verify,
	consume,
	coupon,
	crossPromotion,
	max
}
