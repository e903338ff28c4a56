/// <summary>
/// Buff kinds: None 0, three attack-side ones at 1 to 3, three defence-side ones at 4 to 6, and Max
/// 7.
/// </summary>
public enum GuildBattleBuffType : int
{
	None,
	Attack_Atk,
	Attack_Def,
	Attack_Cri,
	Defence_Atk,
	Defence_Def,
	Defence_Cri,
	Max
}
