/// <summary>
/// Amounts added to each resource when all mail is confirmed at once, one int per resource kind.
/// </summary>
public struct MailConfirmAllData
{
	public int addGold;

	public int addJewel;

	public int addStamina;

	public int addStaminaKey;

	public int addStaminaSword;

	public int addRuby;

	public int addClearTicket;

	public int addArcaneStone;

	public int addTopaz;

	public int addFriendPoint;
}
