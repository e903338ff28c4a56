/*
 * Callbacks a Proud networking client receives for server join, leave, errors, warnings,
 * information and remote exceptions.
 */
using System;
using Nettention.Proud;

internal interface IClientBase
{
	void OnJoinServerComplete(ErrorInfo info, ByteArray replyFromServer);
	void OnLeaveServer(ErrorInfo errorInfo);
	void OnError(ErrorInfo errorInfo);
	void OnWarning(ErrorInfo errorInfo);
	void OnInformation(ErrorInfo errorInfo);
	void OnException(HostID remote, Exception e);
}
