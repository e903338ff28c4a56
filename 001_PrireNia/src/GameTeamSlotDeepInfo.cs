/// <summary>
/// One team slot with its position, full unit info and a deploy flag.
/// </summary>
public struct GameTeamSlotDeepInfo
{
	public short slotPosition;

	public GameUnitInfo gameUnitInfo;

	public bool isDeploy;
}
