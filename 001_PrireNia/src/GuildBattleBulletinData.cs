/// <summary>
/// Point totals for both guilds and the remaining battle time.
/// </summary>
public struct GuildBattleBulletinData
{
	public int myGuildPoint;

	public int targetGuildPoint;

	public int remainTime;
}
