/// <summary>
/// Kind of database work an agent ran for an AdoAuthResult.
/// </summary>
public enum ADOThreadType
{
	Select,
}
