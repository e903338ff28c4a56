/// <summary>
/// Lobby view: own and target guild summaries, battle status and remaining time.
/// </summary>
public struct GuildBattleLobbyInfo
{
	public GuildBattleBaseInfo myGuildBaseInfo;

	public GuildBattleBaseInfo targetGuildBaseinfo;

	public GuildBattleMatchStatus battleStatus;

	public int battleRemainTime;
}
