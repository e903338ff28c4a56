/// <summary>
/// Guild ranking row: emblem, name, member count and cap, experience, battle points, win, loss and
/// draw counts, and ranking.
/// </summary>
public struct GuildBattleRankInfo
{
	public int guildEmblem;

	public string guildName;

	public int guildMemberCount;

	public int guildMaxMemberCount;

	public int guildExp;

	public int guildBattlePoint;

	public int guildBattleWinCount;

	public int guildBattleLoseCount;

	public int guildBattleDrawCount;

	public int ranking;
}
