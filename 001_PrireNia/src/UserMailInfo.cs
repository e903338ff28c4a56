using System;

/// <summary>
/// One mail in the mailbox; remainSeconds below zero means no expiry.
/// </summary>
public struct UserMailInfo
{
	public Guid uuid;

	public MailSenderType senderType;

	public Guid sender;

	public string senderName;

	public int remainSeconds;

	public int attachedItemId;

	public int attachedItemCount;

	public int senderLeaderUnitRefIndex;

	public MailSenderLogIndex senderLogIndex;
}
