/*
 * A login Guid with a server IP string and a UInt16 port, which limits the port to 0 through
 * 65535.
 */
using System;

public struct LoginInfo
{
	public Guid loginID;

	public string serverIP;

	public UInt16 serverPort;
}
