/// <summary>
/// Kind of special stage.
/// </summary>
public enum SpecialStageType
{
	Explorer,
}
