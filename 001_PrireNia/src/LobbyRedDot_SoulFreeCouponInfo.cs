/// <summary>
/// Free and premium free coupon counts, each with its remaining seconds.
/// </summary>
public struct LobbyRedDot_SoulFreeCouponInfo
{
	public short free;

	public short premiumFree;

	public int remainSec;

	public int premiumRemainSec;
}
