/*
 * Holds the options for one channel connection: type, player ID, channel, channel ID and region.
 * They are set once in the constructor and only read through getters.
 */
using UnityEngine;

public class NMChannelConnectOption
{
	private string playerID;
	private NMChannel channel;
	private string channelID;
	private NMChannelConnectOptionType type;
	private string region;
	
	public NMChannelConnectOption(NMChannelConnectOptionType type, string playerID, NMChannel channel, string channelID, string region)
	{
		this.playerID = playerID;
		this.channel = channel;
		this.channelID = channelID;
		this.type = type;
		this.region = region;
	}
	
	public override string ToString()
	{
		// Channel prints as its integer value while Type prints by enum name, so a log line reads
		// like Type(Name), Channel(3).
		return "[NMChannelConnectOption] Type(" + type + "), PlayerID(" + playerID + "), Channel("+ (int)channel + "), ChannelID(" + channelID + "), Region(" + region + ")";
	}

	public NMChannelConnectOptionType Type
	{
		get { return type; }
	}

	public string PlayerID
	{
		get { return playerID; }
	}
	
	public NMChannel Channel
	{
		get { return channel; }
	}

	public string ChannelID
	{
		get { return channelID; }
	}

	public string Region
	{
		get { return region; }
	}
}
