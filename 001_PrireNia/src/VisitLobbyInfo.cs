using System;
using System.Collections.Generic;

/// <summary>
/// Another player's lobby as a visitor sees it.
/// </summary>
public struct VisitLobbyInfo
{
	public Guid UUID;

	public string Nickname;

	public int promotionID;

	public int Exp;

	public int VipExp;

	public List<DecorationInfo> decoration;

	public int gatherGoldLevel;

	public int gatherJewelLevel;
}
