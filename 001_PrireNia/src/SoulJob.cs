/// <summary>
/// Zero-based like the game code's DB job column minus one (the wire's value-1 round-trips through uint); the other spellings are aliases.
/// </summary>
public enum SoulJob
{
	None = -1,
	Tanker,
	Melee,
	Ranged,
	Supporter,
	Material,
	LEGENDARY,
	TOTAL,
	MAX,
	Defence = Tanker,
	TANKER = Tanker,
	DEFENCE = Tanker,
	DEFENSE = Tanker,
	DEFENDER = Tanker,
	MELEE = Melee,
	FIGHTER = Melee,
	ATTACKER = Melee,
	RANGE = Ranged,
	HUNTER = Ranged,
	MAGIC_ATTACKER = Ranged,
	SUPPORT = Supporter,
	SUPPORTER = Supporter,
	MATERIAL = Material,
	SUMMON = Material,
	SUPPORT2 = Material,
	MAGIC_SUPPORTER = Material,
	ALL = TOTAL,
	TOTAL_COUNT = TOTAL,
}
