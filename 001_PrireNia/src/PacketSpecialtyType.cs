/// <summary>
/// Marks a request made by a tutorial or training step; the value beside it names the step.
/// </summary>
public enum PacketSpecialtyType
{
	None,
	NONE = None,
	Tutorial,
	EDUCATION_LEADER = Tutorial,
	TrainingSucceeded,
}
