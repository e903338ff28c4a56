/*
 * One guild chat message: sequence, kind, sender Guid, text and UTC time.
 */
using System;

public struct GuildChat
{
	public long seq;

	public GuildChatType chatType;

	public Guid senderUUID;

	public string message;

	public DateTime chatUTCTime;
}
