using System;
using UnityEngine;
/// <summary>
/// ※ 저장 되는 CODE 일 경우 숫자 지우지 말고 추가 만 할 것
/// </summary>

public enum MONSTER_TYPE //몬스터 타입
{
	/// <summary>
	/// Values are implicit from 0, so inserting a member shifts every later code; per the file
	/// note, only append when a code is stored.
	/// </summary>
	NONE = 0,
	MONSTER,	//일반 몬스터
	BOSS,		//유니티 스톤 몬스터
	BIG_BOSS,	//스토리 던전 몬스터
	WORLD_BOSS, //보스 레이드 몬스터
};

/// <summary>
/// Implicit values start at 0; new damage text kinds belong at the end so existing numeric codes
/// keep their meaning.
/// </summary>
public enum DAMAGE_TEXT_TYPE
{
	DamageText = 0, // 일반 데미지
	HealText, // 회복
	BuffText, // 버프
	SkillDamageText, // 스킬 데미지
	AttributeDamageText, // 속성 데미지
};

public enum TEAM_BATTLE_FORMATION
{
	FORMATION1 = 0,
	FORMATION2,
	FORMATION3,
}

/// <summary>
/// Order matters: each group (attribute, class, gender, soullist, attack type) follows the previous
/// one with no gaps, so inserting inside a group renumbers every later group.
/// </summary>
public enum LimitCondition
{
	// 속성에 따른 제한
	light		= 0,
	darkness	,
	nature		,
	creation	,
	destruction	,
	/// <summary>
	/// free sits in the attribute group, so the class group begins at tanker = 6.
	/// </summary>
	free		,

	// 클래스에 따른 제한
	tanker		,
	melee		,
	ranged		,
	supporter	,
	material	,	//재료

	// 성별에 따른 제한
	male		,
	female		,
	neuter		,

	// 소울리스트에 따른 제한
	soullist	,

	// 공격타입에 따른 제한
	physical	,	//물리
	/// <summary>
	/// Last member, value 14; add new conditions after it so stored codes stay valid.
	/// </summary>
	magical		//매직
};

public enum SOUL_DAMAGE_TYPE
{
	NONE = 0,
	PHYSICAL,
	MAGICAL,
	ALL
}

public enum SHOP_RESULT_TYPE
{
	/// <summary>
	/// NONE is -1 so that 0 can stay a real entry (PREMIUM); checks for "no result" must compare
	/// against -1, not 0.
	/// </summary>
	NONE = -1,
	PREMIUM = 0,
	GEM,
	GOLD,
	STAMINA,
	KEY,
	SWORD,
	ITEM,
	HERO_1,
	HERO_2,
	HERO_3,
	WEAPON_1,
	WEAPON_2,
	WEAPON_3,
	DECORATE
}


public enum SHOP_PRICE_TYPE
{
	/// <summary>
	/// As with SHOP_RESULT_TYPE, -1 marks "no price type" and CASH takes 0.
	/// </summary>
	NONE = -1,
	CASH = 0,
	GEM,
	GOLD,
	STONE,
	FRIEND
}


public enum ITEM_INFO_TYPE
{
	GOLD = 0,
	GEM,
	ARCANESTONE,
	RUBY,
	TOPAZ,
	FRIEND,
	STAMINA,
	STAMINA_KEY,
	STAMINA_SWORD,
	TICKET,
	SOULPIECE,
	SOUL,
	GAMBLE_SOUL,
	EQUIPMENT,
	GAMBLE_EQUIPMENT,
	TOWER,
	ITEM,
	DECORATE,
}

public enum DROP_ITEM_ID_TYPE
{
	/// <summary>
	/// The first two entries both mean money; only MONEY_RESULT plays the pickup effect, MONEY_FAKE
	/// does not.
	/// </summary>
	MONEY_RESULT = 0, //돈(획득 연출 나옴)
	MONEY_FAKE, // 돈(연출 가짜)
	SOUL_BALL_POWER, // 보라공
	SOUL_BALL_POWER_x100, // 보라공 100피스
	SOUL_BALL_POWER_CRITICAL, // 보라 크리티컬
	SOUL_BALL_MANA, // 파랑공
	SOUL_BALL_MANA_x100, // 파랑공 100피스
	SOUL_BALL_MANA_CRITICAL, // 파랑 크리티컬
	UNDEFIND,
}

public enum GAME_MODE
{
	/// <summary>
	/// Implicit numbering from 0; keep the order when adding modes, since any stored or transmitted
	/// mode is a plain integer.
	/// </summary>
	UNITY_STONE = 0,
	WEEK,
	EXPLORER,
	BOSS_RAID,
	PVP,
	PVP_REVENGE,
	STORY_EP1,
	HERO_STORY,
	ARENA,
	EVENT,
	BATTLE_TEST,
	TUTORIAL,
	TRAINING_GROUND,
	GUILDWAR,
	INFINITE_TOWER,
	ROULETTE,
	FRIEND_BATTLE,
	TOWER,
	CUSTOM,
}

public enum REQUIRE_STAMINA
{
	/// <summary>
	/// Both members are 6, so converting 6 back to this enum cannot tell HERO_STAGE from
	/// BOSS_STAGE; use it only to read the cost.
	/// </summary>
	HERO_STAGE		= 6,
	BOSS_STAGE		= 6,
}

public enum SFX_VOICE_TYPE
{
	LEADER_ADVANCE		= 0,
	VICTORY				= 1,
	DEATH				= 2,
	SKILL				= 3,
	GET_SOUL			= 4,
	SHOUT				= 5,
	SCREAM				= 6
}

public enum DECORATION_KIND
{
	Goblin	= 0,
	Fox,
	Rabbit,
	Bird,
	Secretary,
	Pig,
	Devil,
	Dog,
	Cat,
	/// <summary>
	/// TotalCount is not a kind. It equals the number of kinds before it (9), so new kinds go above
	/// it to keep it a valid loop bound or array size.
	/// </summary>
	TotalCount
}

public enum DECORATION_INDEX
{
	/// <summary>
	/// The explicit values are sparse and do not follow DECORATION_KIND order, so an index cannot
	/// be worked out from a kind by arithmetic.
	/// </summary>
	deco_goblin_01 = 5001,
	deco_rabbit_01 = 5011,
	deco_dog_01 = 5021,
	deco_bird_01 = 5041,
}

public enum SoulType
{
	Physical	= 0,
	Magical		= 1,
	MultiFunc	= 2
}

public enum EQUIP_OPTION_TYPE // 장비 옵션
{
	NONE = 0,		//없음
	HP_ABSORB,		//생명력 흡수
	DP_IGNORE,		//방어력 무시
	ATTACK_SPEED,	//공격간격 있음
	ANGER_UP,		//분노 감소
	STRANGE_DOWN,   //이상 지속시간 감소
	DP_PERFECT,		//피해량 절감
	HP,				//체력 상승
	MOVE_SPEED,		//이동속도
};


public enum GAME_STATE
{
	RUN = 0,
	BATTLE_FIELD,
	BATTLE_BOSS,
	EVENT,
	READY,
	TIMEOVER,
};

public enum SCENE_STATE
{
	/// <summary>
	/// NONE is -1, so Patch, the first real scene, is 0.
	/// </summary>
	NONE = -1,
	Patch = 0,
	Login,
	Lobby,
	Game_Adventure,
	Game_PVP,
	Game_Boss,
	CutScene_Tutorial1,
	CutScene,
	CutScene_Ending,
	Game_Tutorial,
	Game_TrainingGround,
	Game_GuildWar,
	Intro_Prologue,
};

public enum SCENECHANGE_ADDTYPE
{
	NONE = 0,
	EQUIPMENT,
	SKILL,
	STORY,
};

public enum INGAME_WAVE_TYPE
{
	STEP_BY_STEP = 0,
	HORDE
};

public enum INGAME_ZONE_TYPE
{
	NORMAL = 0,
	BOSS,
	TUTORIAL,
	CUTSCENE1009,
	CUTSCENE1010,
};

public enum SKILL_HIT_TIME_TYPE
{
	RIGHT_NOW			= 0,	//즉시
	LOCAL_TIME			= 1,	//애니메이션 타임 지정
	GLOBAL_TIME			= 2,	//글로벌 타임 지정
	END_ACTION			= 3,	//액션 종료시
	CONTINUE_TIME		= 4		//지속시간
};

public enum SKILL_SHOOTING_TYPE
{
	SINGLE = 0,			//단일타입
	THROUGH,			//통과형
	LAZER,				//레이저형
	SPLASH,				//광역형
	CRITICAL_SPLASH,	//범위형
	NONE,
};

public enum SKILL_LAZER_TYPE
{
	THROUGH_ONCE = 0,		// 통과 한번
	THROUGH_TIC_DAMAGE,		// 틱 마다 데미지
};

public enum SKILL_EFFECT_POS_TYPE
{
	SELF_ZERO_POINT = 0,		//자신 원점좌표
	TARGET_ZERO_POINT,			//(단일타겟)대상 원점 좌표
	TARGET_AREA,				//타격 영역
	SCREEN_CENTER,				//화면 중앙 좌표
	SELF_HOLD_FORWARD_POINT,	//자신 손 안에 위치 정면
	SELF_HOLD_UP_POINT,			//자신 손 안에 위치 정면 위쪽
	SELF_HOLD_UP_BACK_POINT,	//자신 손 안에 위치 정면 위쪽 후방
	FIRE_POINT					//발사(생성) 위치
};

public enum SKILL_POPUP_TYPE
{
	ACTIVE_SKILL1 = 0,
	ACTIVE_SKILL2,
	PASSIVE_SKILL1,
	PASSIVE_SKILL2,
	PASSIVE_SKILL3
};

public enum SKILL_CLASS_TYPE
{
	/// <summary>
	/// Every member has an explicit value; new classes should take the next free number (22) rather
	/// than reuse one.
	/// </summary>
	HEAL_SKILL_GLOBAL = 0,				//치유 - 글로벌		: 아군 전체 치유
	HEAL_SKILL_SINGLE = 1,				//치유 - 단일 		: 아군 한명 선택 단일 치유
	HEAL_SKILL_SELF = 2,				//치유 - 자신		: 자신 치유
	/// <summary>
	/// The 50% health threshold for this class is given here only as a description; the check
	/// itself is done elsewhere.
	/// </summary>
	HEAL_SKILL_SELF_LESS = 3,			//치유 - 자신 위기	: 자신 체력 50% 미만일 때 치유

	ATTACK_SKILL_GLOBAL = 4,			//공격 - 전체		: 적 전체 공격
	ATTACK_SKILL_SINGLE = 5,			//공격 - 단일		: 적 한명만 선택 공격
	ATTACK_SKILL_SPECIAL = 6,			//공격 - 특수		: 확률, 그로기 공격, 다단, 다발, 공격시 조건 타겟만 적용
	CREATURE_SKILL = 7,					//생성				: 화염구 같은 정면으로 날아가는 마법

	CHANGE_OTHER_SKILL = 8,				//대체				: 여신의 가호 같은 사망 변수가 있는 마법

	RESURRECTION_SKILL_DEAD_CARD = 9,	//부활 - DC		: 사망 DC 카드에서 AP 넘겨 받아야 사용 가능
	RESURRECTION_SKILL_DEAD_BODY = 10,	//부활 - 시체		: 사망 시체에서 AP 넘겨 받아야 사용 가능
	RESURRECTION_SKILL_SELF = 11,		//부활 - 자신		: 자신을 부활 시킴

	TOGGLE_ATTACK_SKILL = 12,			//토글 - 공격		: 대상에게 토글로 상태이상 부여
	TOGGLE_DEFENCE_SKILL = 13,			//토글 - 방어		: 공격력 감소, 피해량 감소 등 상대방이 적용하는 버프

	IMMORTAL_SKILL = 14,				//불굴				: 체력이 O%이하면 장착 마법 발동

	DEFENCE_SKILL_SINGLE = 15,			//방어 - 단일		: 적 한명만 선택 방어 스킬
	DEFENCE_SKILL_GLOBAL = 16,			//방어 - 글로벌		: 적 전체 방어 스킬

	INCREASE_SKILL_SINGLE = 17,			//증가 - 단일		: 적 한명만 선택 스탯 증가 스킬
	INCREASE_SKILL_GLOBAL = 18,			//증가 - 글로벌		: 적 전체 스탯 증가 스킬

	DECREASE_SKILL_SINGLE = 19,			//감소 - 단일		: 적 한명만 선택 스탯 감소 스킬
	DECREASE_SKILL_GLOBAL = 20,			//감소 - 글로벌		: 적 전체 스탯 감소 스킬

	IMMUNE_SKILL = 21,					//면역				: 버프 및 상태 이상 면역 스킬
}

public enum SKILL_COST_TYPE
{
	NONE = 0,	//없음
	POWER,		//파워
	MANA		//마나
}

public enum PARTY_BUFF_TYPE	//파티버프 OR 챔피언 버프
{
	/// <summary>
	/// Values start at 1, so 0 is not a valid buff type, and an array indexed by this enum needs
	/// one extra slot.
	/// </summary>
	LIGHT = 1,
	DARK = 2,
	NATURE = 3,	
	CREATION = 4,
	DESTROY = 5,
	HERO = 6,
	GROUP = 7,
	UNIT = 8,	//유닛
};

public enum PROPERTY
{
	None = 0,
	White,
	Black,
	Green,
	Blue,
	Red,
	/// <summary>
	/// Max is a count sentinel equal to 6, not a property; new colours go before it.
	/// </summary>
	Max
}

public enum PROPERTY_COLOR
{
	None = 0,
	White,
	Dark,
	Green,
	Blue,
	Red,
	/// <summary>
	/// Differs from PROPERTY: the last slot is Free rather than a Max sentinel, and White..Red
	/// match PROPERTY by number, so a value can be cast from one enum to the other.
	/// </summary>
	Free
}

/// <summary>
/// Each member's position is its code, so unlock state keyed by these values depends on the order;
/// append only, with no duplicate names.
/// </summary>
public enum CONTENTS_OPEN		// 컨텐츠 항목 추가 / 기능명 중복 되지 않음
{
	FIND_SECRET = 0,					// 보물찾기
	FIND_BOSS,							// 네임드 몬스터 보내기
	GOLDMINE,							// 골드 채굴
	SHOP,								// 상점
	MAGICWELL,							// 마법의 우물
	SOULSPRING,							// 영혼의 샘
	ARENA,								// 결투장
	PVP,								// 전장
	MIX,								// 강화
	BOSS,								// 월드 보스
	GUILD,								// 길드
	SOUL_PIECE,							// 영혼 조각
	SOULGAMBLE,							// 소울 상점
	STORY_EP1_1,						// EP 1 - 1
	STORY_EP1_2,						// EP 1 - 2
	STORY_EP1_3,						// EP 1 - 3
	SPECIAL_WEEK_1,					// 임무 던전 1
	SPECIAL_WEEK_2,					// 임무 던전 2
	SPECIAL_WEEK_3,					// 임무 던전 3
	SPECIAL_WEEK_4,					// 임무 던전 4
	SPECIAL_WEEK_5,					// 임무 던전 5
	SPECIAL_WEEK_6,					// 임무 던전 6
	SPECIAL_EXPLORER_1,				// 영웅 키우기 스테이지 1
	SPECIAL_EXPLORER_2,				// 영웅 키우기 스테이지 2
	SPECIAL_EXPLORER_3,				// 영웅 키우기 스테이지 3
	SPECIAL_EXPLORER_4,				// 영웅 키우기 스테이지 4
	SPECIAL_EXPLORER_5,				// 영웅 키우기 스테이지 5
	SPECIAL_EXPLORER_6,				// 영웅 키우기 스테이지 6
	SPECIAL_UNITY_1,				// 유니티 스톤 강화 스테이지 1
	SPECIAL_UNITY_2,				// 유니티 스톤 강화 스테이지 2
	SPECIAL_UNITY_3,				// 유니티 스톤 강화 스테이지 3
	SPECIAL_UNITY_4,				// 유니티 스톤 강화 스테이지 4
	SPECIAL_UNITY_5,				// 유니티 스톤 강화 스테이지 5
	SPECIAL_UNITY_6,				// 유니티 스톤 강화 스테이지 6
	SPECIAL_INFINITE,				// 무한의 탑
	RESTAURANT,
};

/// <summary>
/// A separate numbering from CONTENTS_OPEN even where the names match (SHOP is 3 here and 3 there
/// only by chance); convert by name, never by value.
/// </summary>
public enum CONTENTS_OPEN_TUTORIAL		// 컨텐츠 항목 추가 / 기능명 중복 되지 않음
{
	SOULGAMBLE = 0,				// 소울 유리구슬
	SOULSPRING,					// 영혼의 샘
	RESTAURANT,					// 주막 식당(영혼벌 채굴)
	SHOP,						// 상점
	SPECIAL_WEEK_1,				// 임무 던전 1
	ARENA,						// 결투장
	GOLDMINE,					// 금광 채굴
	SPECIAL_EXPLORER_1,			// 영웅 키우기 스테이지 1
	SOUL_PIECE,					// 소울 스톤 강화
	SPECIAL_UNITY_1,			// 유니티 스톤 강화
	GUILD,						// 길드
	SPECIAL_INFINITE,			// 무한의 탑
};

public enum TRAINING_GROUND_STEP
{
	FIRST = 0,
	SECOND,
	THIRD,
	COMPLETE
};

public enum SHOP_MENU // 상점 버튼 링크
{
	NONE = 0,
	PRODUCT,
	GOLD,
	GEM,
	DECORATE,
	PREMIUM,
	COUPON,
	VIP,
	SERVER
};

public enum PASSIVE_EFFECT_TYPE
{
	/// <summary>
	/// Implicit values from 0 in a long list; inserting anywhere renumbers every effect after it,
	/// so new effects must be appended after TRANS_SOUL_MANA_STAGE.
	/// </summary>
	NONE = 0,
	PHYSICAL_ATTACK_ADD,							//물리 공격력 증가				
	MAGICAL_ATTACK_ADD,							//마법 공격력 증가
	PHYSICAL_DEFENSE_ADD,							//물리 방어력 증가
	MAGICAL_DEFENCE_ADD,							//마법 방어력 증가
	HEALTH_ADD,										//체력 증가
	ATTACK_SPEED_ADD,								//공격속도 증가
	ATTACK_RANGE_ADD,								//공격범위 증가
	MOVE_SPEED_ADD,									//이동속도 증가
	CHARGE_POWER_SEC_ADD,							//초당 파워생성량 증가
	CHARGE_MANA_SEC_ADD,							//초당 마나생성량 증가
	/// <summary>
	/// Example from the original note: a value of 1.5 means critical hits deal 150%.
	/// </summary>
	CRITICAL_ATTACK_ADD,							//치명타 공격능력 증가 (예) 곱하기 1.5 => 150%
	CRITICAL_CHANCE_ADD,							//크리티컬 발생확률 증가
	HEAL_ADD,										//회복능력 증가
	RECOVER_ADD,									//재생능력 증가
	IGNORE_DEFENCE_ADD,								//방어관통 증가
	GUARD_CHANCE_ADD,								//일정 확률로 공격을 무시	
	BLOODSUCKING_ADD,								//흡혈	
	ALL_STATUS_ADD_RATE,							//모든 스텟에 대한 증감 PASSIVE_EFFECT_RESERVE 실패했을때 대비용.
	ALL_STATUS_SUB_RATE,							//모든 스텟에 대한 증감 PASSIVE_EFFECT_RESERVE 실패했을때 대비용.
	ALL_ATTACK_ADD_RATE,							//전체 공격력 증감
	ALL_ATTACK_SUB_RATE,							//전체 공격력 증감
	ALL_DEFENSE_ADD_RATE,							//전체 방어력 증감
	ALL_DEFENSE_SUB_RATE,							//전체 방어력 증감
	PHYSICAL_ATTACK_ADD_RATE,						//물리 공격력 증감
	MAGICAL_ATTACK_ADD_RATE,						//마법 공격력 증감
	PHYSICAL_DEFENSE_ADD_RATE,						//물리 방어력 증감
	MAGICAL_DEFENCE_ADD_RATE,						//마법 방어력 증감	-> PASSIVE_EFFECT_RESERVE 에서 관리, 현재 존재하지 않음
	HEALTH_ADD_RATE,								//체력 증감	PASSIVE_EFFECT_RESERVE
	HEALTH_SUB_RATE,								//체력 감소 공격에 쓰일 듯
	ATTACK_SPEED_ADD_RATE,							//공격속도 증감 PASSIVE_EFFECT_RESERVE
	MOVE_SPEED_ADD_RATE,							//이동속도 증감 PASSIVE_EFFECT_RESERVE
	HEALTH_5SEC_ADD,								//5초에 추가시킬 체력 PASSIVE_EFFECT_RESERVE
	OVERLOAD_SUB_RATE,								//영혼의벌 과부하 Gain 감소 PASSIVE_EFFECT_RESERVE
	GOOD_BUFF_TIME_ADD_RATE,						//좋은 버프 시간 증가 PASSIVE_EFFECT_RESERVE
	BAD_BUFF_TIME_SUB_RATE,							//나쁜 버프 시간 감소
	DAMAGE_ADD_RATE_PHYSICAL,						//물리 공격을 추가 피해
	DAMAGE_ADD_RATE_MAGICAL,						//마법 공격을 추가 피해
	DAMAGE_ADD_RATE_WHITE,							//속성공격 - 화이트에게 추가 피해	&fc_Dam_RateP[Property_W];
	DAMAGE_ADD_RATE_DARK,							//속성공격 - 다크에게 추가 피해		&fc_Dam_RateP[Property_D];
	DAMAGE_ADD_RATE_GREEN,							//속성공격 - 그린에게 추가 피해		&fc_Dam_RateP[Property_G];
	DAMAGE_ADD_RATE_BLUE,							//속성공격 - 블루에게 추가 피해		&fc_Dam_RateP[Property_B];
	DAMAGE_ADD_RATE_RED,							//속성공격 - 레드에게 추가 피해		&fc_Dam_RateP[Property_R];
	DAMAGE_ADD_RATE_MELEE,							//근접공격 추가 피해					&fc_Dam_RateM[Melee];
	DAMAGE_ADD_RATE_RANGE,							//원거리공격 - 과 마법 추가 피해		&fc_Dam_RateM[Range];	&fc_Dam_RateM[Magic];
	DAMAGE_SUB_RATE_FROM_PHYSICAL,					//피해 감소 - 물리공격				&fc_DamAbsorbP;
	DAMAGE_SUB_RATE_FROM_MAGICAL,					//피해 감소 - 마법공격				&fc_DamAbsorbM;
	DAMAGE_SUB_RATE_FROM_WHITE,						//피해 감소 - 화이트 속성공격		&fc_DamAbsorbPropP[Property_W];
	DAMAGE_SUB_RATE_FROM_DARK,						//피해 감소 - 다크 속성공격			&fc_DamAbsorbPropP[Property_D];
	DAMAGE_SUB_RATE_FROM_GREEN,						//피해 감소 - 그린 속성공격			&fc_DamAbsorbPropP[Property_G];
	DAMAGE_SUB_RATE_FROM_BLUE,						//피해 감소 - 블루 속성공격			&fc_DamAbsorbPropP[Property_B];
	DAMAGE_SUB_RATE_FROM_RED,						//피해 감소 - 레드 속성공격			&fc_DamAbsorbPropP[Property_R];
	DAMAGE_SUB_RATE_FROM_MELEE,						//피해 감소 - 근접공격				&fc_DamAbsorbMR[Melee];
	DAMAGE_SUB_RATE_FROM_RANGE,						//피해 감소 - 원거리공격			&fc_DamAbsorbMR[Range];
	DAMAGE_SUB_RATE_FROM_SKILL,						//스킬 데미지 피해량 증감 저주의 마법등 
	IMMUNE_BASIC_ATTACK,							//기본공격 면역						&fc_ImmuneBasicAttack
	IMMUNE_PHYSICAL_BASIC_ATTACK,					//기본공격 & 물리 면역				&fc_ImmuneBasicAttackPhy
	IMMUNE_MAGICAL_BASIC_ATTACK,					//기본공격 & 마법 면역				&fc_ImmuneBasicAttackMagic
	IMMUNE_MELEE_BASIC_ATTACK,						//기본공격 & 근접 면역
	IMMUNE_RANGE_BASIC_ATTACK,						//기본공격 & 원거리 면역
	IMMUNE_SKILL_ALL_ATTACK,						//스킬공격 면역						&fc_ImmuneSkill
	IMMUNE_PHYSICAL_ALL_ATTACK,						//스킬/물리 공격 면역				&fc_ImmuneSkillPhysical
	IMMUNE_MAGICAL_ALL_ATTACK,						//스킬/마법 공격 면역				&fc_ImmuneSkillMagical
	IGNORE_STUN,
	IGNORE_BLEEDING,
	IGNORE_FROZEN,
	IGNORE_HOLD_ATTACK,
	IGNORE_SILENCE,
	IGNORE_MINDCONTROL,
	BASIC_ATTACK_CRITICAL_DAMAGE_ADD,				//기본공격 치명타 데미지				 
	BASIC_ATTACK_CRITICAL_CHANCE_ADD,				//기본공격 치명타 확률		&fc_NornalAtk_CriticalPer
	BASIC_ATTACK_IGNORE_DEFENSE_ADD,				//기본공격 방어관통			&fc_NormalAtk_PenatrateP;
	BASIC_ATTACK_BLOODSUCKING_ADD,					//기본공격 생명력 흡수			&fc_NormalAtk_Lifesteal;
	SKILL_DAMAGE_ADD_RATE,							//스킬 데미지 증가				&fc_skillAddP;
	SKILL_BLOODSUCKING_ADD,							//스킬 생명력 흡수				&fc_SkillAtk_Lifesteal;
	SKILL_IGNORE_DEFENSE_ADD,						//스킬 방어관통					&fc_SkillAtk_PenetrateP;
	MATERIAL_ADDED_EXP,					
	TRANS_ALL_STAT_ADD_RATE,						//이로운 마법의 경우 전체 스탯 증가율	OP_TRANS_ADD_STATUS_RATE
	TRANS_ALL_ATTACK_ADD_RATE,						//이로운 마법의 경우 전체 공격력 증가율	OP_TRANS_ADD_ATTACK_RATE
	TRANS_ALL_DEFENSE_ADD_RATE,						//이로운 마법의 경우 전체 방어력 증가율
	TRANS_PHYSICAL_ATTACK_ADD_RATE,					//이로운 마법의 경우 물리 공격력 증가율
	TRANS_MAGICAL_ATTACK_ADD_RATE,					//이로운 마법의 경우 마법 공격력 증가율
	TRANS_PHYSICAL_DEFENSE_ADD_RATE,				//이로운 마법의 경우 물리 방어력 증가율
	TRANS_MAGICAL_DEFENSE_ADD_RATE,					//이로운 마법의 경우 마법 방어력 증가율
	TRANS_HP_ADD_RATE,								//이로운 마법의 경우 체력 증가율
	TRANS_ATTACK_SPEED_ADD_RATE,					//이로운 마법의 경우 공격속도 증가율
	TRANS_CRITICAL_CHANCE_ADD,						//이로운 마법의 경우 치명타 확률
	TRANS_DAMAGE_ADD_RATE,							//이로운 마법의 경우 모든 공격 추가 피해
	TRANS_SKILL_DAMAGE_ADD_RATE,					//이로운 마법의 경우 스킬 공격 추가 피해
	TRANS_ALL_DAMAGE_ADD_RATE_TARGET_DEBUFF,		//이로운 마법의 경우 모든 공격의 타겟이 이상상태중일때 추가피해
	TRANS_DAMAGE_SUB_RATE_LESS1PER3HP,				//이로운 마법의 경우 내 체력 1/3이하일때 받는 피해 감소
	TRANS_OVERLOAD_SUB_RATE,						//이로운 마법의 경우 과부하 획득량 감소
	TRANS_SOUL_POWER_WAVE,							//이로운 마법의 경우 매 웨이브 시작시 보라공 지급
	TRANS_SOUL_MANA_WAVE,							//이로운 마법의 경우 매 웨이브 시작시 파랑공 지급

	TRANS_HP_ADD_RATE_WAVE,							//이로운 마법의 경우 보스처치시 체력회복
	TRANS_HP_ADD_RATE_WAVE_MINHP,					//이로운 마법의 경우 보스처치시 체력회복 (치명상일때)

	TRANS_CHARGE_POWER_SEC_ADD,						//이로운 마법의 경우 보라공 수급 속도 증가	&fc_DrainPowerOrb; 
	TRANS_CHARGE_MANA_SEC_ADD,						//이로운 마법의 경우 파랑공 수급 속도 증가	&fc_DrainManaOrb;
	TRANS_CHARGE_ALL_SEC_ADD,
	TRANS_GUARD_CHANCE_ADD_JOB_ALL,					//이로운 마법의 경우 공격 무시 확률 증가
	TRANS_GUARD_CHANCE_ADD_JOB_DEFENDER,			//이로운 마법의 경우 공격 무시 확률 증가
	TRANS_GUARD_CHANCE_ADD_JOB_ATTACKER,			//이로운 마법의 경우 공격 무시 확률 증가
	TRANS_GUARD_CHANCE_ADD_JOB_SUPPORTER,			//이로운 마법의 경우 공격 무시 확률 증가
	TRANS_BLOODSUCKING_ADD,							//이로운 마법의 경우 생명력 흡수
	TRANS_IGNORE_DEFENCE_ADD,						//이로운 마법의 경우 방어 무시 증가
	TRANS_CANCEL_OVERLOAD_LAST_WAVE,				//이로운 마법의 경우 마지막 웨이브 과부하 해제
	TRANS_ALL_DAMAGE_SUB_RATE,				
	TRANS_DAMAGE_SUB_RATE_JOB_DEFENDER,				// &fc_DamAbsorb;	
	TRANS_DAMAGE_SUB_RATE_JOB_ATTACKER,				// &fc_DamAbsorb;
	TRANS_DAMAGE_SUB_RATE_JOB_SUPPORTER,			// &fc_DamAbsorb;

	/// <summary>
	/// The last two entries grant orbs at the start of each stage, where TRANS_SOUL_POWER_WAVE and
	/// TRANS_SOUL_MANA_WAVE grant them at the start of each wave.
	/// </summary>
	TRANS_SOUL_POWER_STAGE,							//매 스테이지 시작시 보라공 지급				
	TRANS_SOUL_MANA_STAGE,							//매 스테이지 시작시 파랑공 지급
};

public enum GUIDE_TYPE
{
	/// <summary>
	/// Members run from 0 to 26 (SPECIAL_INFINITE); values 27 to 29 are unused because FRIEND is
	/// pinned at 30.
	/// </summary>
	NONE			= 0,
	HERO			,
	GUILD			,
	SOULBOOK		,
	NORMALSHOP		,
	SOULGAMBLE		,
	SOULSTONE		,
	AREMASHOP		,
	SECRETSHOP		,
	MIX				,
	WEEKDUNGONE		,
	RUBYSHOP		,
	GUILD_NOTJOIN	,
	GUILD_JOIN		,
	EXPLORERDUNGONE	,
	UNITYDUNGONE	,
	MISSION			,
	AREA			,
	GOLDMINE		,
	SOULSPRING		,
	RESTAURANT		,
	SOULSTONE_SPECIAL_SEASON1	,
	SOULSTONE_SPECIAL_SEASON2	,
	SOULSTONE_SPECIAL_SEASON3	,
	SOULSTONE_SPECIAL_SEASON4	,
	SOULSTONE_SPECIAL_SEASON5	,
	SPECIAL_INFINITE,
	/// <summary>
	/// Set explicitly, so entries added before it keep their implicit numbers only up to 29;
	/// anything past that would collide with FRIEND.
	/// </summary>
	FRIEND = 30
};

public enum DASH_POS_TYPE
{
	TARGET_FRONT			= 0,		// 타겟의 가장 앞쪽
	TARGET_CENTER			= 1,		// 타겟의 중앙
	TARGET_BACK				= 2,		// 타겟의 뒤쪽
	TARGET_THROUGH			= 3,		// 타겟을 통과
};

public enum CharacterAnimationTrigger
{
	none = 0,
	hit1 = 1,
	skill1 = 2,
	skill2 = 3,
	skill3 = 4
};

public enum LEAGUE_INFO_MODE
{
	NONE = 0,
	LEAGUE_RANKING,
	HIGHER_RANKING,
	PVP_LOG
}

public enum PVP_REWARD_MENU
{
	/// <summary>
	/// -1 is "no menu", and the reward tabs count up from 0.
	/// </summary>
	NONE = -1,
	LEAGUE_REWARD = 0,
	RANKING_REWARD,
	LEAGUE_RANKING_REWARD,
}

public enum MISSION_STATE
{
	None			= 0,
	Daily,
	Weekly,
	Monthly,
	Achievements
}

public enum LOBBY_RESERVE_UI_TYPE
{
	NONE			= 0,
	SOUL_GAMBLE,
	SOUL_STONE,
	EXPLORER_STAGE,
	WEEK_STAGE,
	UNITY_STONE,
	HERO,
	UNIT_SCREEN_1,
	UNIT_SCREEN_2,
	UNIT_SCREEN_3,
	UNIT_SCREEN_4,
	UNIT_SCREEN_5,
	UNIT_SCREEN_6,
	UNIT_SCREEN_7,
	UNIT_SCREEN_8,
	UNIT_SCREEN_9,
	STORY,
	GROW_GUIDE,				//성장 가이드
	INFINITY_TOWER,
	ARENA,
	GUILDWAR,
	CAMPSIDE,
	SHOP_PRODUCT,				
	EQUIPMENT
};

//Nettention.Proud.Byte전용
public enum ChecksumType
{
	MD5,
	SHA1,
	SHA256,
	SHA512,
}

// 비전(임시)
public enum LAST_BATTLE_RESULT_AT_LOBBY
{
	NONE = 0,
	WIN = 1,
	LOSE = 2,
}

//HIT
public enum HIT_TYPE
{
	BASIC_ATTACK,		//일반 공격
	SKILL,				//스킬
	REFLECTION_PHYSICAL,//피지컬 반사 대미지
	REFLECTION_MAGICAL, //매지컬 반사 대미지
	BUFF,				//버프
};

public enum HEAL_TYPE
{
	/// <summary>
	/// ERROR is 0, so a default-initialised heal type reads as ERROR rather than as a real source.
	/// </summary>
	ERROR,
	BASIC_ATTACK,		//기본
	SKILL,				//스킬
	BUFF,				//버프
	AWAKEN,				//각성
	BLOODSUCKING,		//생명력 흡수 (기본 공격)
	AUTO_RECOVERY,		//재생력
};

public enum FRIEND_MENU
{
	/// <summary>
	/// -1 is "no tab"; FACEBOOK is the first tab at 0.
	/// </summary>
	NONE = -1,
	FACEBOOK = 0,
	GAME,
	RECOMMEND,
	REGIST_MERCENARY, //회원가입 용병지급
}

#region FenreTo

public enum NMLanguage
{
	None = 0,        /// 지정된 언어가 없습니다.
	Korean = 1,      /// 한국어
	Japanese = 2,    /// 일본어
	English = 3,     /// 영어
	Thai = 4,        /// 태국어
	SimplifiedChinese = 5,   /// 중국어 간체
	TraditionalChinese = 6,  /// 중국어 번체
	Turkish = 7,     /// 터키어
	Arabic = 8,      /// 아랍어
};

public enum NMGender
{
	MALE = 0,
	FEMALE,
	OTHER,
};

public enum NMChannel
{
	/// <summary>
	/// Values are not contiguous (3, 4 and 8 are missing), so the channels cannot be iterated by
	/// incrementing from 0.
	/// </summary>
	EveryFenreto = 0,
	Facebook = 1,
	Kakao = 2,
	GooglePlus = 5,
	AppleGameCenter = 6,
	Naver = 7,
	QQ = 9,
	WeChat = 10,
	CO = 11,
};

/// <summary>
/// The numbers are the option codes exchanged with the login SDK, so they must not be renumbered.
/// </summary>
public enum NMChannelConnectOptionType
{
    Cancel = 0,             //취소
    UpdateChannelConnection = 1,    //이 계정으로 업데이트
    LoadChannelConnection = 2,      //기존 계정으로 진행
    CreateChannelConnection = 3,    //새로운 계정으로 진행
}

public enum NMCipherType
{
    /// <summary>
    /// Names match the cipher suites used by the platform SDK; the member order gives their integer
    /// codes 0 and 1.
    /// </summary>
    RC4_40,
    AES_128_CBC,
}

/// 퀵 메뉴 View Type 입니다.
public enum NMQuickMenuType
{
    NMQuickMenuViewTypeTopToBottom,         //위에서 아래
    NMQuickMenuViewTypeRightToLeft,         //오른쪽에서 왼쪽
    NMQuickMenuViewTypeBottomToTop,         //아래에서 위
    NMQuickMenuViewTypeLeftToRight,         //왼쪽에서 오른쪽
}

/// 고객센터 페이지 종류를 정의합니다.
public enum NMCustomerSupportPage
{
	/// 홈 페이지
	Home,

	/// FAQ 페이지
	FAQ,

	/// 문의하기 페이지
	Inquiry,

	/// 문의하기 가이드 페이지
	Guide,

	/// 문의 내역 페이지
	InquiryHistory
};


public enum NMUiViewState
{
    OPENED = 0,
    CLOSED,
    FAILED,
    REWARDED
};


#endregion //Fenreto

public enum DIR_4
{
	left = 0,
	right,
	up,
	down,
};

public enum HORIZONTAL_TYPE
{
	NONE = 0,
	LEFT = 1,
	RIGHT = 2,
};

public enum QUEST_REWARD_TYPE
{
	NONE,
	GOLD,
	JEWEL,
	SOUL,
	GAMBLE,
}

public enum SoundPocketType
{
	Additive,
	Subtractive
}

public enum SoundDuckingSetting
{
	DoNotDuck,
	OnlyDuckSFX,
	OnlyDuckMusic,
	DuckAll,
}

public enum PVP_LIST_MODE
{
	NONE,
	LEAGUE_RANKING,
	HIGHER_RANKING,
	PVP_LOG
}

#region 외부

public enum TUTORIAL_CONDITION_PLAY : int
{
	/// <summary>
	/// Starts at 1, so 0 means no condition; the Start/End pairs rely on End being Start + 1.
	/// </summary>
	HeroQuestStart = 1,
	HeroQuestEnd,
	HeroChangeStart,
	HeroChangeEnd,
};

#endregion
