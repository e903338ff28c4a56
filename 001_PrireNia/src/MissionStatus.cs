/// <summary>
/// Mission periods Daily 0, Weekly 1, Monthly 2, with Max 3.
/// </summary>
public enum MissionStatus : int
{
	Daily,
	Weekly,
	Monthly,
	Max
}
