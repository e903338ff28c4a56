/*
 * One channel chat message with a sequence number, System or Chat kind, sender, text and UTC time.
 */
using System;

public struct ChannelChatInfo
{
	public long seq;

	public ChannelChatType chatType;

	public string senderNickname;

	public Guid senderUUID;

	public string message;

	public DateTime chatUTCTime;

	public int referenceIndex;
}
