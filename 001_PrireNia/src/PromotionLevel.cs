/// <summary>
/// Goes on the wire as value-1, so the first real promotion is 1.
/// </summary>
public enum PromotionLevel
{
	NOT_USE_ENUM,
}
