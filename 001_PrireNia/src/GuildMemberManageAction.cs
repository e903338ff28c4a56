/// <summary>
/// Member management actions numbered from Leave 0 to GuildMasterAppoint 7.
/// </summary>
public enum GuildMemberManageAction : int
{
	Leave,
	JoinRequestCancel,
	JoinRequestApprove,
	JoinRequestRefuse,
	KickOut,
	GradeUp,
	GradeDown,
	GuildMasterAppoint
}
