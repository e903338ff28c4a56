/// <summary>
/// Passive skill index; Null is no skill.
/// </summary>
public enum PassiveSkillIndex
{
	Null,
}
