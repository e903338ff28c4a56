/// <summary>
/// Login state values Logout 0, Login 1 and Suspend 2.
/// </summary>
public enum LoginDBValue : int
{
	Logout,
	Login,
	Suspend
}
