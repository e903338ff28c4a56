/// <summary>
/// Expansion event kinds from None 0 through SwordCountDaily 10, with Max 11 ending the list.
/// </summary>
public enum ExpansionEventType : int
{
	None,
	GoldenTime,
	PayBack,
	LevelArrival,
	VIPArrival,
	VIPDiscount,
	SteminaDaily,
	ClearTicketDaily,
	CheeseCountDaily,
	KeyCountDaily,
	SwordCountDaily,
	Max
}
