using UnityEngine;

using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Zip;



public enum ATTACK_TYPE				// 속성 저장용.
{
	/// <summary>
	/// Values start at 1 and Multiple equals Physical plus Magical, so stored numbers must not be
	/// renumbered.
	/// </summary>
	Physical = 1,
	Magical = 2,
	Multiple = 3,
}

public enum BUFF_GOB_TYPE			//	버프, 디버프 성격을 나타낸다. 
{
	/// <summary>
	/// Zero is reserved for an unset or invalid kind, so a default value never reads as a buff or
	/// debuff.
	/// </summary>
	ERROR = 0,					
	GOOD,						// 버프
	BAD,						// 디버프
	ALL							// BAD GOOD 모두 가능
};

public enum ACTIVE_SKILL_OPTION_TYPE
{
	/// <summary>
	/// Order defines the numeric values of every option below, so new entries belong only at the
	/// end.
	/// </summary>
	DAMAGE_ADD_RATE_WHITE = 0,
	DAMAGE_ADD_RATE_DARK,
	DAMAGE_ADD_RATE_GREEN,
	DAMAGE_ADD_RATE_BLUE,
	DAMAGE_ADD_RATE_RED,

	SKILL_HEAL_ADD_RATE,			// 기본 체력이 회복되는 양 증가 % 	
	
	SKILL_DAMAGE_ADD_RATE,			// 피해 증가 %

	SKILL_IGNORE_DEFENSE_ADD,		// 적에게 치명상 공격

	SKILL_DAMAGE_SUCK_ADD_RATE,		// 데미지 흡수 %

	SKILL_HP_SUB_RATE_SELF,			// 기본 체력 감소 (%)

	SKILL_DAMAGE_ADD_RATE_OVERHP,	// 생명력 이상에서 공격시 피해 증가 (%)
	SKILL_DAMAGE_ADD_RATE_LESSHP,	// 생명력 이하에서 공격시 피해 증가 (%)

	SKILL_RECOVER_ADD_RATE_OVERHP,	// 생명력 이상에서 회복 능력 증대 (%)
	SKILL_RECOVER_ADD_RATE_LESSHP,	// 생명력 이하에서 회복 능력 증대 (%)

	SKILL_DAMAGE_ADD_RATE_LESS50HP,	// 체력 50% 이하 스킬 피해 증가

	SKILL_DAMAGE_ADD_RATE_OVER80HP, // 체력 80% 이상 스킬 피해 증가

	SKILL_RECOVER_ADD_RATE_LESS50HP,// 체력 50% 이하 스킬 회복량 증가

	SKILL_PHYSICAL_ATTACK_STAT_ADD_RATE_SELF,
	SKILL_MAGICAL_ATTACK_STAT_ADD_RATE_SELF,
	SKILL_PHYSICAL_DEFENSE_STAT_ADD_RATE_SELF,
	SKILL_MAGICAL_DEFENSE_STAT_ADD_RATE_SELF,
	SKILL_ATTACK_SPEED_STAT_ADD_RATE_SELF,

	SKILL_REMOVE_DEBUFF,			// 자신에게 디버프 제거
	SKILL_REMOVE_BUFF,				// 자신에게 버프 제거
	SKILL_TARGET_REMOVE_DEBUFF,		// 타겟이 디버프 제거
	SKILL_TARGET_REMOVE_BUFF,		// 타겟이 버프 제거
	SKILL_DEBUFF_TIME_SUB_RATE,		// 자신의 디버프 시간 감소
	/// <summary>
	/// The numbers in this comment are sub-kinds carried with this option, not values of this enum.
	/// </summary>
	SKILL_DEBUFF_ADD_RATE,			// 0:치명부활, 1:아군보호, 2:체력지지, 3:연막
	SKILL_CANCEL_OVERLOAD_LASTSHOT,
};

public enum ACTION_INDEX {
	/// <summary>
	/// Common starts at 1 and the rest count up from it, so inserting an entry shifts every later
	/// action number.
	/// </summary>
	None = 0,
	Common = 1,
	SelectSkillTarget,
	EnableUnitCollider,
	Animation,
	AnimationSkill,
	FuryStart,
	ShowBubbleText,
	HideBubbleText,
	SetVisiableSelfEffect,
	Shoot,
	Stand,
	Move,
	Dash,
	Jump,
	Teleport,
	Backdown,
	TeleportBackdown,
	Fly,
	PosCache,
	SetPosFromAnimation,
	Guard,
	Holding,
	SetBuff,
	RemoveBuff,
	RemoveTargetBuff,
	AddBuffSelf,
	RemoveBuffSelf,
	SetHP,
	Rebirth,
	Creature,
	SignOfBlood,
	HorseGroupEffect,
	GlobalSkillEffect,
	StopGlobalSkillEffect,
	UniqueSkillLazer,
	WakeUpIfGroggy,
	Parade,
	CrunchMode,
	AccumulateTheSkill,
	ShootAccumTheSkill,
	Conversion,
	StartTransparentUnit,
	EndTransparentUnit,
	SetUnitNeverDie,
	PlayHoldingEffect,
	CloneSelfUnit,		// 분신
	RunToEnemyFront,
	ShowShadow,
	WaitPush,			// 밀려나는 타이밍 맞추는 용
	BeginMoveTarget,	// 끌고 오는 용
	EndMoveTarget,		// 끌려온 애 정리
	ArmadilloSkillMove,	// 아르마딜로 스킬 돌진.
	ReadyPull,			// 끌어당기는 준비
	PullTarget,			// 끌어당김
	HidePullEffect,		// 끌어당기는 이펙트 숨김
	PlaySFX,			// SFX 재생
};

public enum CC_TYPE {
    /// <summary>
    /// Zero means no crowd-control move is applied.
    /// </summary>
    NONE = 0,
    AIRBORNE,
    PUSH,
    PULL,
    KNOCKBACK_ENEMYZONE,
    KNOCKBACK_LOOKING,
    KNOCKBACK_FAR,
    PULL_WITH_EFFECT,
}

public enum BUFF_EFFECT_TYPE
{
	NONE					= 0,		// 없다.
	SHIELD					= 1,		// 쉴드
	SUPER					= 2,		// 슈퍼아머

	REFLECTION_PHYSICS		= 3,		// 무력 반사
	/// <summary>
	/// Values are explicit and not in source order; 35 sits here beside its physical twin, so new
	/// kinds need an unused number, next is 46.
	/// </summary>
	REFLECTION_MAGIC		= 35,		// 지력 반사

	STUN					= 4,		// 스턴
	BLEEDING				= 5,		// 출혈
	DIS_MOVE				= 6,		// 이동금지
	DIS_BASIC_ATTACK		= 7,		// 기본공격 금지
	DIS_SKILL				= 8,		// 스킬겅격 금지
	SLOW					= 9,		// 느리게

	ATTACK_DAMAGE_INCREASE	= 10,		// 공격력 증가
	ATTACK_DAMAGE_DECREASE	= 11,		// 공격력 감소

	ATTACK_SPEED_INCREASE	= 12,		// 공격속도 증가
	ATTACK_SPEED_DECREASE	= 13,		// 공격속도 감소


	DEFENCE_INCREASE		= 14,		// 방어 증가
	DEFENCE_DECREASE		= 15,		// 방어 감소

	/// <summary>
	/// DAMAGE_INCREASE and RECEIVE_DAMAGE_INCREASE carry the same comment but are distinct values
	/// 16 and 40.
	/// </summary>
	DAMAGE_INCREASE			= 16,		// 받는 피해 증가
	DAMAGE_DECREASE			= 17,		// 받는 피해 감소
	BREAKAWAY				= 18,		// 벗어나기
	CRAZY					= 19,		// 발광
	POISONING				= 20,		// 중독
	HEAL					= 21,		// 치유
	UNDEAD					= 22,		// 불사
	SIGN_OF_DEATH			= 23,		// 흡혈사인

	TIMEBOMB				= 24,		// 시한폭탄

	ABILITY_UP				= 25,		// 무력, 지력 증가
	ABILITY_DOWN			= 26,		// 무력, 지력 감소

	IMMUNE_MAGICAL_ATTACK	= 27,		// 지력 공격 대상이 되지 않음
	IMMUNE_SKILL_ATTACK		= 28,		// 스킬 공격 대상이 되지 않음
	IMMUNE_PHYSICAL_ATTACK	= 29,		// 무력 공격 대상이 되지 않음

	BLOODSUCKING			= 30,		// 무력 중 하나라도, 체력흡수

	PROVOCATION				= 31,		// 도발
	FEAR					= 32,		// 공포
	MINDCONTROL				= 33,		// 정신조작 (강제 변신!)

	IMMUNE_BASIC_ATTACK		= 34,		// 기본 공격 대상이 되지 않음

	PHYSICAL_ATTACK_INCREASE = 36,		// 무력 공격력 증가
	PHYSICAL_ATTACK_DECREASE = 37,		// 무력 공격력 감소
	PHYSICAL_DEFENCE_INCREASE = 38,		// 무력 방어 증가
	PHYSICAL_DEFENCE_DECREASE = 39,		// 무력 방어 감소

	RECEIVE_DAMAGE_INCREASE = 40,		// 받는 피해 증가

	GROGGY					= 41,		// 그로기

	MAGICAL_ATTACK_INCREASE = 42,		// 지력 공격력 증가
	MAGICAL_ATTACK_DECREASE = 43,		// 지력 공격력 감소
	MAGICAL_DEFENCE_INCREASE = 44,		// 지력 방어 증가
	MAGICAL_DEFENCE_DECREASE = 45,		// 지력 방어 감소
}

public enum BUFF_END_TYPE
{
	/// <summary>
	/// Zero is reserved for an unknown end reason.
	/// </summary>
	ERROR = 0,
	RUNTIME_ENDED,		// 때매 끝났다.
	DISPELL,			// 해체
	REFRESH,			// 갱신
	SYSTEM,				// 기타
};



public enum BATTLE_CAM_FOLLOW_TYPE
{
	NORMAL = 0,
	FIRST_RUN_STORY,
	RUN,
	BATTLE,
	RUN_FIELD_BOSS,
	BATTLE_FIELD_BOSS
};

public enum BuildType {
	/// <summary>
	/// Order runs from development to live service; values 0 to 3 follow it.
	/// </summary>
	Dev,		// 개발, (DEVELOP) 
	QA,			// QA (TEST)
	Submit,		// 제출전 (SUBMIT)
	Live,		// 서비스 (LIVE)
};

public enum BuildPlatform {
	WebPlayer,
	Standalones,
	IOS,
	Android,
	WP8
};

public enum AUTO_PLAY_SKILL_GROUP_TYPE
{
	/// <summary>
	/// Numbers are explicit, so stored group values stay fixed if entries are reordered.
	/// </summary>
	PHYSICAL_GUARDIAN_TYPE = 0,		// 무력 수호자형
	PHYSICAL_MONSTER_TYPE = 1,		// 무력 파괴자형
	MAGICAL_GUARDIAN_TYPE = 2,		// 지력 수호자형
	MAGICAL_MONSTER_TYPE = 3,		// 지력 파괴자형
}

public enum ATTACK_OR_HEAL
{
	NOTHING,
	ATTACK,
	HEAL
}

public enum BundleType {
	SceneBundle,			// Unity 씬이 포함된 번들팩 묶음
	AssetBundle,			// 읽기 전용 데이타 화일
	TextureBundle,			// 텍스쳐만 묶음
	IntegrationBundle,		// 통합 번들 로더
	StreamingBundle,		// 스트링밍자원 묶음
};

public enum CHATTING_MENU
{
	/// <summary>
	/// Minus one marks no tab selected, keeping 0 free for the channel tab.
	/// </summary>
	NONE = -1,
	CHANNEL = 0,
	FRIEND,
	GUILD,
}




public enum BANWORD_CHECK_TYPE
{
	/// <summary>
	/// Explicit zero start; later kinds count up from it, so append new checks at the end.
	/// </summary>
	NickName = 0,
	GuildName,
	Chat,
	Hero_board	
}
