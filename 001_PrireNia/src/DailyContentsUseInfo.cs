/// <summary>
/// Per-user daily usage counters for shop resets, stamina purchases, guide board actions, stage
/// refills, summons, roulette and daily resource offers; each is a short, so every value is limited
/// to the range -32768 to 32767.
/// </summary>
public struct DailyContentsUseInfo
{
	public short shopNormalResetCount;

	public short shopSecretResetCount;

	public short shopArenaResetCount;

	public short shopRubyResetCount;

	public short staminaBuyCount;

	public short staminaKeyBuyCount;

	public short staminaSwordBuyCount;

	public short guideBoardGoodCount;

	public short guideBoardWriteCount;

	public short explorerStagePlayRefillCount;

	public short specialSummonCount;

	public short roulettePlayCount;

	public short staminaDaily;

	public short clearTicketCount;

	public short cheeseCount;

	public short premiumServiceDailyOffer;

	public short keyCount;

	public short swordCount;
}
