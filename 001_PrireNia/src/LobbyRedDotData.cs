/*
 * Lobby notification snapshot: left-top menu flags, gather data, achievement, main and hero quest
 * info, free coupon and equipment mission info, mail count, an open content value held as a long,
 * a restaurant reward flag, build completion count and decorations.
 */
using System.Collections.Generic;

public struct LobbyRedDotData
{
	public LobbyRedDot_LeftTop leftTopMenu;

	/// <summary>
	/// Lists are shared between copies of this struct and are null in a default instance.
	/// </summary>
	public List<UserGatherData> userGatherDatas;

	public LobbyRedDot_Achievement achievementInfo;

	public MainQuestInfo mainQuestInfo;

	public HeroQuestInfo heroQuestinfo;

	public LobbyRedDot_SoulFreeCouponInfo freeCouponInfo;

	public int mailCount;

	public LobbyRedDot_EquipmentMissionInfo equipmentMissionInfo;

	public long openContentValue;

	public bool restaurantReward;

	public short soulBuildCompleteCount;

	public List<DecorationInfo> decoration;
}
