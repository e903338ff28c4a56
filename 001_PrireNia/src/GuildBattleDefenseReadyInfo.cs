/// <summary>
/// Setup for one defense position: stage index and slot, with vision and lock flags.
/// </summary>
public struct GuildBattleDefenseReadyInfo
{
	public short stageIndex;

	public short stageSlot;

	public bool isVision;

	public bool isLock;
}
