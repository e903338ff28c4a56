/// <summary>
/// Clear and attack status of a stage as two short codes.
/// </summary>
public struct GuildBattleRoughStatusInfo
{
	public short clear_status;

	public short attack_status;
}
