/// <summary>
/// Gather upgrade kinds: None 0, recovery 1, storage 2.
/// </summary>
public enum GatherUpgradeType : int
{
	None,
	recovery,
	storage
}
