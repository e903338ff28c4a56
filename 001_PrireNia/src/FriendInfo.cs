/*
 * Friend list entry: identity, nickname, reference index, experience and VIP experience, last
 * login in minutes, remaining seconds, a received flag, and the friend's mercenary.
 */
using System;

public struct FriendInfo
{
	public Guid friendUUID;

	public string friendFenretoID;

	public string friendNickname;

	public int friendReferenceIndex;

	public int friendExp;

	public int friendVipExp;

	public int friendLastLoginTimeMinutes;

	public int friendRemainTimeSecond;

	public bool friendReceived;

	public MercenaryInfo mercenary;
}
