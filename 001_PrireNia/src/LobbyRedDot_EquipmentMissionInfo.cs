/*
 * Progress and reward values for three stage levels, plus a collection list that is null in a
 * default instance.
 */
using System.Collections.Generic;

public struct LobbyRedDot_EquipmentMissionInfo
{
	public int progressStageLevel1;

	public int rewardStageLevel1;

	public int progressStageLevel2;

	public int rewardStageLevel2;

	public int progressStageLevel3;

	public int rewardStageLevel3;

	public List<int> collectionList;
}
