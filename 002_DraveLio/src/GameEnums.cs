/// <summary>
/// Declares global-namespace int enums, most numbered upward from 0 or -1 in declaration order;
/// TUTORIAL_SEQ_PLAY breaks that order, and tk2dTileFlags is a [Flags] set of single bits.
/// </summary>
public enum TUTORIAL_SEQ_PLAY
{
	NONE = -1,
	START = 0,
	NickNameComplete = 1,
	CutSceneComplete = 2,
	StartTrainingGroundStep1 = 3,
	EndTrainingGroundStep1 = 4,
	InStage = 5,
	GameEnd1_1 = 6,
	StartUnitEquipment = 7,
	EndUnitEquipmentMain = 8,
	EndUnitEquipmentSecond = 9,
	StartUnitEnhance = 10,
	EndUnitEnhance = 11,
	StartTrainingGroundStep2 = 12,
	EndTrainingGroundStep2 = 13,
	StartTrainingGroundStep3 = 14,
	EndTrainingGroundStep3 = 15,
	/// <summary>
	/// Values jump and then fall back: DevelopmentFullSkip is 1000 but EndUnitSkill is 400, so
	/// comparing members with &lt; or &gt; does not follow declaration order.
	/// </summary>
	DevelopmentFullSkip = 1000,
	EndUnitSkill = 400,
	EndUnitPromotion = 410,
	/// <summary>
	/// With no explicit value each takes the previous member plus one, so InStage_Success is 411
	/// and InStage_Fail is 412.
	/// </summary>
	InStage_Success,
	InStage_Fail,
}

public enum TYPE_ANI_ACTION
{
	attack = 0,
	die = 1,
	run = 2,
	stand = 3,
	ready = 4,
	attack2 = 5,
	stand2 = 6,
	victory = 7,
	skill1 = 8,
	skill2 = 9,
	skill3 = 10,
	skill1_start = 11,
	skill2_start = 12,
	skill3_start = 13,
	skill1_move = 14,
	skill2_move = 15,
	skill3_move = 16,
	skill1_attack = 17,
	skill2_attack = 18,
	skill3_attack = 19,
	skill1_end = 20,
	skill2_end = 21,
	skill3_end = 22,
	appeal = 23,
	fury = 24,
	groggy = 25,
	/// <summary>
	/// hit has no explicit value and becomes 26, one past groggy.
	/// </summary>
	hit,
}

public enum TYPE_ANI_ACTION_SKILL_DEFAULT
{
	skill = 0,
	skill_start = 1,
	skill_move = 2,
	skill_attack = 3,
	skill_end = 4,
}

public enum UNIT_AI_STATE
{
	NONE = 0,
	SEARCH = 1,
	ATTACK = 2,
	MOVE_TO_TARGET = 3,
	RUN_TO_TARGET = 4,
	RUN_TO_TARGET_BEHIND = 5,
	MOVE_TO_POSITION = 6,
	MOVE_EVENT = 7,
	SKILL = 8,
}

public enum UNIT_ALIGNMENT_OPTION
{
	Level = 0,
	Rating = 1,
	PhysicalAttack = 2,
	MagicalAttack = 3,
	PhysicalDefence = 4,
	MagicalDefence = 5,
	Health = 6,
	UnitPower = 7,
	/// <summary>
	/// TotalCount is 8, the number of members declared before it.
	/// </summary>
	TotalCount = 8,
}

public enum UNIT_APPEAR_TYPE_ON_LOBBY
{
	NONE = 0,
	AFTER_TEAM_EDIT = 1,
	AFTER_BATTLE_LOSE = 2,
	AFTER_BATTLE_WIN = 3,
	AFTER_BATTLE_NONE = 4,
}

public enum UNIT_BALL_CONTROLL
{
	NONE = 0,
	LINEAR = 1,
	PARABOLA = 2,
	VERTICAL = 3,
	HORIZONTAL = 4,
	DIAGONAL = 5,
	MULTIPASS = 6,
}

public enum UNIT_EXIT_TYPE_ON_LOBBY
{
	NONE = 0,
	GO_TEAM_EDIT = 1,
	GO_BATTLE = 2,
}

public enum UNIT_FROM_TARGET_POS_TYPE
{
	NONE = 0,
	CENTER = 1,
	UP = 2,
	DOWN = 3,
}

public enum UNIT_LIST_MODE
{
	DEFAULT = -1,
	EVOLUTION_MODE = 0,
	ENHANCE_MODE = 1,
	SKILL_COMBINE_MODE = 2,
}

public enum UNIT_SCREEN_ALIGN
{
	NONE = -1,
	RATING = 0,
	ATTRIBUTE = 1,
	TYPE = 2,
	LEVEL = 3,
}

public enum UNIT_SCREEN_ALIGN_OPTION
{
	NONE = -1,
	ASCENDING = 0,
	DESCENDING = 1,
}

public enum UNIT_TARGET_CONDITION
{
	NONE = 0,
	NEAR = 1,
	SELF = 2,
	RANDOM = 3,
	FAR = 4,
	HP_MIN = 5,
	HP_MAX = 6,
	LAST_DEAD_BODY = 7,
	LAST_DEAD_CARDDATA = 8,
	CENTER_ALL = 9,
	CENTER_ALLY = 10,
	CENTER_ENEMY = 11,
	GLOBAL = 12,
	AREA_FRONT = 13,
	ATK_HIGH = 14,
	FAR_MULTIPLE = 15,
}

public enum UNIT_TARGET_TEAM
{
	NOTHING = 0,
	ALLY = 1,
	ENEMY = 2,
	ALL = 3,
	ALL_IGNORE_SELF = 4,
	ALLY_IGNORE_SELF = 5,
	ALL_IGNORE_MY_KIND = 6,
}

[System.Flags]
public enum tk2dTileFlags
{
	None = 0,
	/// <summary>
	/// Each member is one bit, 1 &lt;&lt; 24, 1 &lt;&lt; 25 and 1 &lt;&lt; 26, so they combine with
	/// | without overlap and None means no bit is set.
	/// </summary>
	FlipX = 16777216,
	FlipY = 33554432,
	Rot90 = 67108864,
}
