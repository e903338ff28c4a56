/*
 * State of one defended stage slot: the defender with hero, team power and experience, stage index
 * and slot, lock, the current attacker, clear status, attack condition and start time, points and
 * a vision flag.
 */
using System;

public struct GuildBattleDefenseStageInfo
{
	public Guid defenceUserUUID;

	public string defenceUserName;

	public int DefenceHeroIndex;

	public int DefenceTeamPower;

	public int DefenceExp;

	public short guildStage_Index;

	public short guildStage_Slot;

	public bool isLock;

	public Guid attack_UUID;

	public string attack_Nickname;

	public bool clear_status;

	public short attack_Condition;

	public DateTime attack_Starttime;

	public short point;

	public bool vision;
}
