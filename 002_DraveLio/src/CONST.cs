/// <summary>
/// Stage constants: a full clear is three stars.
/// </summary>
public static class CONST
{
	public const int ClEAR_STAR_COUNT_3 = 3;
}
