/// <summary>
/// One history entry with its sequence, battle point and guild money rewards, and both guilds' data
/// side by side.
/// </summary>
public struct GuildBattleHistoryInfo
{
	public int guildBattleHistorySeq;

	public int rewardBattlePoint;

	public int rewardGuildMoney;

	public GuildBattleHistoryData myGuildData;

	public GuildBattleHistoryData targetGuildData;
}
