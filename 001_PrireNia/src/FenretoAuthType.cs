/// <summary>
/// Authentication outcomes Sucess 0, Fail 1 and Error 2, with TotalCount 3.
/// </summary>
public enum FenretoAuthType : int
{
	Sucess,
	Fail,
	Error,
	TotalCount
}
