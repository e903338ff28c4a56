/// <summary>
/// Database log categories Resource 0 through UserLogin 3, with Max 4 as the count.
/// </summary>
public enum DBLogType : int
{
	Resource,
	Equipment,
	Unit,
	UserLogin,
	Max
}
