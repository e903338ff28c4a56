/// <summary>
/// Join approval modes Free 0 and Request 1.
/// </summary>
public enum GuildJoiningApprovalType : int
{
	Free,
	Request
}
