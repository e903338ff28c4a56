/// <summary>
/// Lock kinds with values 1, 2 and 4, each a separate bit, so they can be combined with bitwise OR.
/// </summary>
public enum LockProperty : int
{
	UnitSafeLock = 1,
	MercenaryLock,
	MainUnitLock = 4
}
