/*
 * Read-only record of one reward entry: its code, game name, description and item image URL, all
 * set once by the constructor.
 */
using UnityEngine;

public class NMRewardViewData : System.Object
{
	private string rewardCode;
	private string gameName;
	private string rewardDescription;
	private string itemImageUrl;

	public NMRewardViewData (string rewardCode, string gameName, string rewardDescription, string itemImageUrl)
	{
		this.rewardCode = rewardCode;
		this.gameName = gameName;
		this.rewardDescription = rewardDescription;
		this.itemImageUrl = itemImageUrl;
	}

	override public string ToString ()
	{
		// Null fields print as empty text inside their parentheses.
		return "[NMRewardBiewData] rewardCode(" + rewardCode + "), gameName(" + gameName + "), rewardDescription(" + rewardDescription + "),  itemImageUrl(" + itemImageUrl + ")";

	}

	public string RewardCode {
		get { return rewardCode; }
	}

	public string GameName {
		get { return gameName; }
	}

	public string RewardDescription {
		get { return rewardDescription; }
	}

	public string ItemImageUrl {
		get { return itemImageUrl; }
	}
}
