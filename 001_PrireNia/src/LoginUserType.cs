/// <summary>
/// User kinds at login: Normal 0, Newbi 1, Comeback 2, Error 3.
/// </summary>
public enum LoginUserType : int
{
	Normal,
	Newbi,
	Comeback,
	Error
}
