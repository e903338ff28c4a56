/// <summary>
/// Extra mission IDs in numbered bands: newbie_1 to newbie_7 are 1 to 7, comeback_1 to comeback_7
/// are 11 to 17, facebook_1 to facebook_10 are 21 to 30, and Max is 31.
/// </summary>
public enum EtcMissionType : int
{
	None,
	newbie_1,
	newbie_2,
	newbie_3,
	newbie_4,
	newbie_5,
	newbie_6,
	newbie_7,
	comeback_1 = 11,
	comeback_2,
	comeback_3,
	comeback_4,
	comeback_5,
	comeback_6,
	comeback_7,
	facebook_1 = 21,
	facebook_2,
	facebook_3,
	facebook_4,
	facebook_5,
	facebook_6,
	facebook_7,
	facebook_8,
	facebook_9,
	facebook_10,
	Max
}
