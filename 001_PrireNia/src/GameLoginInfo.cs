/*
 * Snapshot of a player at game login: account Guid, nickname, experience values, currency
 * balances, premium days, stamina and daily usage data, tutorial progress and friend points.
 */
using System;

public struct GameLoginInfo
{
	public Guid loginID;

	public string nickName;

	public int exp;

	public int arenaExp;

	public int vipExp;

	/// <summary>
	/// Money is a 64-bit long, while the other balances here are 32-bit ints.
	/// </summary>
	public long ownedMoney;

	public int ownedJewel;

	public int ownedTopaz;

	public int ownedRuby;

	public int ownedMultiPiece;

	public byte hasPurchasedGem;

	public int clearTicket;

	public short premiumServiceRemainDays;

	public StaminaInfo staminaInfo;

	public DailyContentsUseInfo contentsUseInfo;

	public BattleTutorialStatus battleTutorialStatus;

	public short tutorialSeq;

	public byte soulListTutorialSeq;

	public int ownFriendPoint;
}
