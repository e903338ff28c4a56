/// <summary>
/// Mail senders: System 0, GameManager 1, User 2.
/// </summary>
public enum MailSenderType : int
{
	System,
	GameManager,
	User
}
