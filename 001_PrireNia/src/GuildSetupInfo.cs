/// <summary>
/// Editable guild settings: name, description, notice, emblem, join level condition and approval
/// mode.
/// </summary>
public struct GuildSetupInfo
{
	public string guildName;

	public string description;

	public string noticeMessage;

	public int emblemIdx;

	public int joiningLevelCondition;

	public GuildJoiningApprovalType joiningApprovalType;
}
