/*
 * A user's Guid, world ID, last login time held as a string, and a ban flag.
 */
using System;

public struct AuthUserInfo
{
	public Guid userUUID;

	public short worldID;

	public string lastLoginTime;

	public bool bBanStatus;
}
