/// <summary>
/// Member grades numbered from None 0 and Applicant 1 up to SubMaster 3 and Master 4.
/// </summary>
public enum GuildMemberGrade : int
{
	None,
	Applicant,
	NormalMember,
	SubMaster,
	Master
}
