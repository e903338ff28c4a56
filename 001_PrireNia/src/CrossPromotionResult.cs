/// <summary>
/// Cross-promotion outcome: response and result codes, raw server response and a push flag.
/// </summary>
public struct CrossPromotionResult
{
	public int resCode;

	public int result;

	public string serverResponse;

	public bool pushResult;
}
