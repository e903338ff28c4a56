/*
 * Battle preparation: guild buffs plus the defense setup for each stage slot.
 */
using System.Collections.Generic;

public struct GuildBattleReadyInfo
{
	public GuildBattleBuffInfo guildBuff;

	public List<GuildBattleDefenseReadyInfo> defenseReadyInfos;
}
