/// <summary>
/// Guild message kinds: System is 0 and Chat is 1.
/// </summary>
public enum GuildChatType : int
{
	System,
	Chat
}
