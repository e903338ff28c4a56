/// <summary>
/// Mail categories None 0, Money 1, ticket 2, Item 3, Roulette 4.
/// </summary>
public enum MailCategoryType : int
{
	None,
	Money,
	ticket,
	Item,
	Roulette
}
