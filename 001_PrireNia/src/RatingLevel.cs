/// <summary>
/// Goes on the wire as value-1, so the first real rating is 1.
/// </summary>
public enum RatingLevel
{
	NOT_USE_ENUM,
}
