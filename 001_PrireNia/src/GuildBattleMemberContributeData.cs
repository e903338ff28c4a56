/// <summary>
/// Member contribution row: name, grade, experience, soul reference, attack and defence team power,
/// and two contribution point values.
/// </summary>
public struct GuildBattleMemberContributeData
{
	public string userName;

	public GuildMemberGrade userGrade;

	public int userExp;

	public int userSoulRefIndex;

	public int battleAttackTeamPower;

	public int battleDefenceTeamPower;

	public int battleContriPoint;

	public int battleCurrentContirPoint;
}
