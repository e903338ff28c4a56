/// <summary>
/// Channel message kinds: System is 0 and Chat is 1.
/// </summary>
public enum ChannelChatType : int
{
	System,
	Chat
}
