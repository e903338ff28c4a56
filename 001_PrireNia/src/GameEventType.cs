/// <summary>
/// Event kinds from None 0 to FirstPurchasePackages 9; TotalCount is 10, so the two members
/// declared after it take 11 and 12.
/// </summary>
public enum GameEventType : int
{
	None,
	HotTime,
	HotDeal,
	SeasonPackages,
	SpecialPackages,
	LimitedPackages,
	MonthlyPackages,
	MonthlyPackagesRoot,
	ConditionPackages,
	FirstPurchasePackages,
	TotalCount,
	DEVELOP_ADVENTURE_SPECIAL,
	COMEBACK_SPECIAL,
}
