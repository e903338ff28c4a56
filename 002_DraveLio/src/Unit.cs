/*
 * Runs one in-game combat unit on a Unity object. It holds the unit's card data and live stats,
 * sends incoming damage and healing through the damage calculator, shield and reflection buffs and
 * the life bars, and runs death, revival, conversion and despawn as coroutines. ResetStatus needs
 * m_cd and the passive skill manager in place, because it rebuilds every stat from card totals
 * plus stat passives and then scales them by rate passives. Fight and Heal both write HP through
 * its setter, which clamps to 0..HP_MAX and updates either the boss bar or the unit's own life
 * bar. RunDie, RunConversionCR and RunDependentUnitCR share the skill time gauge and the state
 * manager's ACTIVE flag.
 */
#define ENABLE_DEBUG_LOG

using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DF;
using HelperExtensions;

/// <summary>
/// 유니티상의 기본 오브젝트 클래스
/// 유니티 오브젝트에 붙어서 캐릭터 표기을 동작
/// 각종 오브젝트에 대한 처리
/// </summary>
public class Unit : MonoBehaviour
{
    public bool m_isLeader;
    
	/// <summary>
	/// IS_BOSS, LEVEL, PROMOTION_ID, AttackSpeed and the stat rebuild in ResetStatus all read this
	/// card, so it must be assigned before any of them is used.
	/// </summary>
	public CardData m_cd;						// 유닛의 데이터
    /// <summary>
    /// RunConversionCR stores the pre-conversion card here and restores from it when a timed
    /// conversion ends. RunDie records the death against this card instead of m_cd whenever it is
    /// non-null.
    /// </summary>
    public CardData m_origin_cd;				// 원상태 유닛의 데이터

    /// <summary>
    /// DoDespawn detaches this bone, restores its name from m_characterBoneName, resets its local
    /// transform, returns it to GamePoolManager and then nulls the field, so only the first
    /// DoDespawn call has any effect.
    /// </summary>
    protected Transform m_characterBone;		// 캐릭터 조각 로드 본 오브젝트
    protected string m_characterBoneName;
    protected UnitBuffManager m_unitBuffManager;// 버프 관리
    protected UnitAnimation m_unitAnimation;	// 유닛 애니매이션
    protected UnitTargetFinder m_unitTargetFinder;// 타겟찾아주기
    protected UnitBasicAttack m_unitBasicAttack;// 기본공격
    protected UnitDamageCalculator m_unitDamageCalculator;  // 데미지 계산
    protected UnitController m_unitController;	// 유닛 조종
    protected UnitSkillCollider m_unitSkillCollider; // 스킬 콜라이더
    protected UnitPassiveSkillManager m_unitPassiveSkillManager;// 패시브 스킬 관리

	/// <summary>
	/// 유닛에 붙은 각종 컴포넌트들
	/// </summary>
    [HideInInspector]
    public CharacterAnimation m_characterAnimation;		// 지원되는 애니매이션 찾기
    [HideInInspector]
    public UnitStateManager m_state_manager;			// 유닛 상태 매니져
    [HideInInspector]
    public ActiveSkillManager m_skill_mgr;				// 유닛 스킬 매니저

    [HideInInspector]
    public UnitLifeBar m_lifeBarObject;					// 유닛에 표시되는 라이프 바 오브젝트
    [HideInInspector]
    public BossLifeBar m_bossLifeBar;					// 보스 유닛의 경우 보스 라이프바 오브젝트
    [HideInInspector]
    public CharacterController m_characterController;	// 캐릭터 컨트롤러

    [HideInInspector]
    public Transform m_unitTransform;
    [HideInInspector]
    public BoxCollider m_boxCollider;					// 유닛의 물리 박스 컬리전	

	/// <summary>
	/// CallDie clears this when the object that died is the current target, then asks the state
	/// manager to search for a new one.
	/// </summary>
	public Unit m_target_unit;							// 지정된 타겟
    public UNIT_FROM_TARGET_POS_TYPE m_target_pos_type; // 유닛이 근접 타겟팅을 되었을때 수평, 상, 하 분류 상태

    /// <summary>
    /// A sign-of-death revival that happens during a wave change moves the unit back to this zone.
    /// RunDie and Terminate destroy a zone named RecallStartingZone and null the field.
    /// </summary>
    private Transform m_startingZone;					// 시전되었던 출발지
    public string m_startingZoneName;

    public bool m_leaderskill_applied;					// 리더 스킬을 적용했으면 true 아직 적용 안했으면 false

    private string m_uuid;
    private string m_name;
    /// <summary>
    /// Written through DEATH. While it is set, Fight, Heal and CallDie return early, RunAnimation
    /// accepts only the die clip, and HealthRegeneration leaves its loop.
    /// </summary>
    private bool m_death;								// 죽었으면 True
	/// <summary>
	/// While set, Fight returns 0 without touching HP. RunDie raises it for the length of the
	/// sign-of-death revival wait and lowers it once the unit is revived.
	/// </summary>
	private bool m_never_die;							// 체력이 0이 되더라도 즉사 되지 않을 상황에 True 
	private bool m_super_on_active;						// 슈퍼 방어 스킬이 발동된 상태에서 True
	
	/// <summary>
	/// RunDie and Terminate hide this shadow object, and OnDestroy destroys it.
	/// </summary>
	public GameObject m_shadow;
	
    /// <summary>
    /// Units marked as rebirthed are kept out of the kill history by RunDie and Terminate, and
    /// RunDie also drops no gold for them.
    /// </summary>
    public bool IS_REBIRTHED { get { return m_is_rebirthed; } set { m_is_rebirthed = value; } }
    private bool m_is_rebirthed;

    /// <summary>
    /// Set while a sign-of-death revival is pending. When it is set, RunDie skips the fade-out and
    /// keeps the object alive, polling until no other living unit shares its tag.
    /// </summary>
    public bool m_isReservedRebirth { get; set; }

    public bool m_isDependentUnit;
    /// <summary>
    /// Handle of the RunDependentUnitCR coroutine. While it is non-null, RunDependentUnit ignores
    /// new calls. RunDie stops the coroutine, and the coroutine clears the handle itself when its
    /// timer runs out.
    /// </summary>
    private Coroutine m_dependent_cr;

    /// <summary>
    /// 몬스터 보상 지정 이펙트 사망후 위치 얻기위에 본의 위치
    /// </summary>
    public Transform m_lifeBarInSkeleton;
    public Transform m_buff_transform;

    /// <summary>
    /// Skill effect attached to this unit. It is handed back through ParticlePlayer.ResetSpawn and
    /// cleared on death, at the start of a sign-of-death revival and in Terminate.
    /// </summary>
    private Transform m_usedFxObject;

    public Transform BONE { get { return m_characterBone; } }
    /// <summary>
    /// 시작 구역 지정 및 시작 구역의 이름을 스스로 기록합니다
    /// </summary>
    public Transform StartingZone
    {
        get
        {
            return m_startingZone;
        }
        set
        {
            // The value must be non-null because its name is read right away. RunDie and Terminate
            // clear the zone by writing m_startingZone directly.
            m_startingZone = value;
            m_startingZoneName = m_startingZone.name;
        }
    }

    public bool IS_BOSS
    {
        get
        {
            // Reads m_cd, so it needs card data. BOSS and BIG_BOSS both count as boss.
            MONSTER_TYPE type = m_cd.m_ingame_monster_type;
            return type == MONSTER_TYPE.BOSS || type == MONSTER_TYPE.BIG_BOSS;
        }
    }

    /// <summary>
    /// Chooses where HP, max HP, shield and skill-gauge updates go: a boss with an assigned boss
    /// bar uses m_bossLifeBar, and every other unit uses m_lifeBarObject.
    /// </summary>
    public bool IS_LINKED_AS_STAGE_BOSS { get { return IS_BOSS && m_bossLifeBar != null; } }

    /// <summary>
    /// One-shot override for the next skill hit in the training ground. Fight uses it in place of
    /// the calculated damage when it is positive and then resets it to 0.
    /// </summary>
    public float m_trainingGroundSkillDamage;
    public SoulJob m_job;
    /// <summary>
    /// 이동 위치가 지정되는 타겟 유닛
    /// </summary>
    public UnitWeakRef m_moveTargetUnit;

    private static Dictionary<string, int> boh;

    /// <summary>
    /// 질풍의 발타자르가 Rogue로 변경되는 부분을 조건부로 사용하기 위한 값
    /// </summary>
    public bool m_useSkill2Rogue;

    public bool m_usedSignOfDeath { get; set; }

    public bool m_usedUndead { get; set; }

    /// <summary>
    /// 스킬 몬스터에서 나를 바로 지정했는지 판단
    /// </summary>
    public Transform UsedFxObject
    {
        get { return m_usedFxObject; }
        set { m_usedFxObject = value; }
    }

    /// <summary>
    /// 태그가 다를 경우 원본 태그
    /// </summary>
    public string m_tag_original = string.Empty;

    /// <summary>
    /// 마지막 스킬로 떠 있는 버블타입 텍스트
    /// </summary>
    public Transform m_transformLastSkillBubbleText;

    /// <summary>
    /// Created lazily by StartSkillTimeGauge. For a linked boss it is borrowed from the boss bar
    /// and kept. For other units it sits inside a prefab instance under the life bar, which
    /// EndSkillTimeGauge destroys.
    /// </summary>
    public UISprite m_skillTimeGaugeChildCircle;

    #region NMSS
    // 아래는 m_card_data 와 내용이 중복된 부분이 있지만 accesscount 수량이 늘면, 각종 수치 비교 시에 느려짐이 다소 감소하기에, 별도로 구조체 변수를 놔두었습니다.

    private TORRALOR.TorraLorInt m_refrenceIndex = new TORRALOR.TorraLorInt(); // 실시간 업그레이드 등의 기능을 위해 dbtable index를 들고 있습니다.
    //due to searching db per time
    private TORRALOR.TorraLorFloat m_attack_point = new TORRALOR.TorraLorFloat(); // 실시간 공격력 정보 (datatable 에서의 값과 차이가 있음)
    /// <summary>
    /// Current HP. The HP setter clamps writes into 0..HP_MAX. ResetStatus, SetTrainingGroundStat
    /// and SetHP write the field directly, without that clamp.
    /// </summary>
    private TORRALOR.TorraLorFloat m_health_point = new TORRALOR.TorraLorFloat(); // 실시간 체력 정보 (체력은 개체별로 갱신되므로, 아래의 total max hp 와 차이 있음)
    private TORRALOR.TorraLorFloat m_health_point_max = new TORRALOR.TorraLorFloat(); // 최대 체력 정보
    private TORRALOR.TorraLorFloat m_physical_defense_point = new TORRALOR.TorraLorFloat();// 실시간 물리 방어력 정보
    private TORRALOR.TorraLorFloat m_magical_defense_point = new TORRALOR.TorraLorFloat();// 실시간 마법 방어력 정보

    /// <summary>
    /// Holds the raw attack-speed stat. The AttackSpeed getter does not return it as is; it turns
    /// the stored value into a clamped duration multiplier.
    /// </summary>
    [System.NonSerialized]
    public TORRALOR.TorraLorFloat m_attack_speed = new TORRALOR.TorraLorFloat(); // 실시간 공속도 정보

    private TORRALOR.TorraLorFloat m_attack_range = new TORRALOR.TorraLorFloat();// 실시간 사거리 정보
    private TORRALOR.TorraLorFloat m_move_speed = new TORRALOR.TorraLorFloat();// 실시간 이속 정보

    private TORRALOR.TorraLorFloat m_chargePowerPerSecond = new TORRALOR.TorraLorFloat(); // 초당 파워 게이지 충전수 내부 필드값 (1초당 계산)
    private TORRALOR.TorraLorFloat m_chargeManaPerSecond = new TORRALOR.TorraLorFloat();// 초당 마나 게이지 충전수 내부 필드값 (1초당 계산)

    private TORRALOR.TorraLorFloat m_critical_attack_damage = new TORRALOR.TorraLorFloat();// 크뎀 실수치
    private TORRALOR.TorraLorFloat m_critical_rate = new TORRALOR.TorraLorFloat();// 크리 확률

    private TORRALOR.TorraLorFloat m_guard_chance_rate = new TORRALOR.TorraLorFloat();// 방어 관통 확률

    private TORRALOR.TorraLorFloat m_ignore_defence_rate = new TORRALOR.TorraLorFloat();// 방어 관통 확률
    private TORRALOR.TorraLorFloat m_bloodsucking_rate = new TORRALOR.TorraLorFloat();// 흡혈 비율

    private TORRALOR.TorraLorFloat m_healAdd = new TORRALOR.TorraLorFloat();// 받는 힐 증가
    private TORRALOR.TorraLorFloat m_recoverAdd = new TORRALOR.TorraLorFloat();// 받는 힐 증가

    /// <summary>
    /// Filled by ResetStatus from Util.GetBattleType(BASE_ID) and exposed read-only as AT.
    /// </summary>
    protected ATTACK_TYPE m_attack_type = ATTACK_TYPE.Physical; // 현재 속성
    #endregion

    // 근접 공격 대상에 대한 미러링 리스트
    private List<Unit> m_list_from_target_melee = new List<Unit>();
    protected float m_movetotarget_time_value = 2.0f;  //몇초간 지속할것인가
    
    /// <summary>
    /// 유닛 로밍(일반적인 이동)에 대한 뒤로 가는 위치
    /// </summary>
    public Vector3 m_pos_move_back = new Vector3();

    /// <summary>
    /// Units that die together with this one: RunDie sets HP to 0 and starts RunDie on each entry
    /// that is still alive, then clears the list.
    /// </summary>
    public List<Unit> m_dependentUnit_list = new List<Unit>();

	#region 프로퍼티
    /// <summary>
    /// 변신 상태
    /// </summary>
    public bool IsConversionState { get; private set; }

    public bool NEVER_DIE
    {
        get { return m_never_die; }
        set { m_never_die = value; }
    }

    public bool SUPER_ON_ACTIVE
    {
        get { return m_super_on_active; }
        set { m_super_on_active = value; }
    }

    public bool DEATH
    {
        get { return m_death; }
        set
        {
            // The flag is written before anything else. For guardians outside battle-test and
            // tutorial modes, the setter also looks up the current team and logs when none is
            // found.
            m_death = value;
            if (App.Instance.GameMode != GAME_MODE.BATTLE_TEST && App.Instance.GameMode != GAME_MODE.TUTORIAL && CompareTag("Guardian"))
            {
                GameTeamManager team = App.Instance.GetCurrentTeam();
                if (team == null)
                {
                    Debug.Log("팀 정보가 null입니다.");
                    return;
                }
            }
        }
    }

	/// <summary>
	/// 기준이 되는 몬스터 ID 값입니다.
	/// </summary>
    public int BASE_ID { get { return m_refrenceIndex.get(); } set { m_refrenceIndex.set(value); } }
	/// <summary>
	/// 승급 진행하여, 점프인 아이디 정보를 구하는 방법
	/// </summary>
    public int PROMOTION_ID { get { return m_cd.PromotionID; } }

    public int EVOLUTION_RATING { get { return m_cd.EvolutionRating; } }

    [SerializeField]
	/// <summary>
	/// 몬스터의 레벨을 구하는 방법
	/// </summary>
    public int LEVEL { get { return m_cd.Level; } }

    /// <summary>
    /// 전투 시작시 정보를 넣기 위한 데이터 복사용
    /// </summary>
    public string NAME
    {
        get { return m_name; }
        set { m_name = value; }
    }

    public SOUL_DAMAGE_TYPE SoulDamageType { get { return m_cd.AttackType; } }

	// NMSS
    /// <summary>
    /// 실시간 공격력 정보
    /// </summary>
    public float AttackPoint
    {
        get { return m_attack_point.get(); }
        set { m_attack_point.set(value); }
    }

    /// <summary>
    /// 실시간 물리 방어력 정보
    /// </summary>
    public float PhysicalDP
    {
        get { return m_physical_defense_point.get(); }
        set { m_physical_defense_point.set(value); }
    }

    /// <summary>
    /// 실시간 마법 방어력 정보
    /// </summary>
    public float MagicalDP
    {
        get { return m_magical_defense_point.get(); }
        set { m_magical_defense_point.set(value); }
    }


    /// <summary>
    /// 실시간 치명타 확률 정보
    /// </summary>
    public float CriticalPercent
    {
        get { return m_critical_rate.get(); }
        set { m_critical_rate.set(value); }
    }

    /// <summary>
    /// 실시간 치명타 대미지(%) 정보
    /// </summary>
    public float CriticalDamage
    {
        get { return m_critical_attack_damage.get(); }
        set { m_critical_attack_damage.set(value); }
    }

    /// <summary>
    /// 실시간 체력 정보
    /// </summary>
    public float HP
    {
        get
        {
            return m_health_point.get();
        }

        set
        {
            // Clamps before storing. For example, with HP_MAX 500 and HP 120, HP -= 200 gives -80
            // and stores 0, and HP += 1000 stores 500. SetHP then receives the old value so the
            // bar can animate from it.
            float oldHP = m_health_point.get();
            float hp = Mathf.Min(m_health_point_max.get(), Mathf.Max(0f, value));
            m_health_point.set(hp);
            SetHP(hp, true, oldHP);
        }
    }

    /// <summary>
    /// 최대 체력 정보
    /// </summary>
    public float HP_MAX
    {
        get { return m_health_point_max.get(); }
        set
        {
            // Only the selected bar learns the new maximum. Current HP is not clamped here, so
            // ResetStatus and the passive steps set HP right after changing HP_MAX.
            m_health_point_max.set(value);
            if(IS_LINKED_AS_STAGE_BOSS)
            {
                if(m_bossLifeBar != null)
                {
                    m_bossLifeBar.HPMax = value;
                }
            }
            else
            {
                if(m_lifeBarObject != null)
                {
                    m_lifeBarObject.HPMax = value;
                }
            }
        }
    }

    /// <summary>
    /// 실시간 공속도 정보
    /// </summary>
    public float AttackSpeed
    {
        get
        {
            // 동작에 소멸 속도를 포함하여, 게임에서 가속도로 계산되는 방식입니다.

            float baseCoolDown = TABLE.DB_soul_base.GetFloat(DB_soul_base.passive_cooltime, m_cd.BaseID);
            float attackSpeed = m_attack_speed.get();
            // Only the part of the stored stat above the table cooldown counts as bonus. With a
            // table value of 20 and a stored value of 20.3, the bonus is 0.3.
            float attackSpeedBonus = attackSpeed - baseCoolDown;


            UnitBuffManager buffManager = UnitBuffManagerComp;
            if (buffManager)
            {
                // Buff rates are added to or taken from the same bonus: four buff effects raise it
                // and three lower it. Without a buff manager, the bonus is the stat alone.
                attackSpeedBonus += buffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.ATTACK_SPEED_INCREASE);
                attackSpeedBonus += buffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.CRAZY);
                attackSpeedBonus += buffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.TIMEBOMB);
                attackSpeedBonus += buffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.ABILITY_UP);

                attackSpeedBonus -= buffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.ATTACK_SPEED_DECREASE);
                attackSpeedBonus -= buffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.ABILITY_DOWN);
                attackSpeedBonus -= buffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.GROGGY);
            }
            float reduction = attackSpeedBonus * 100;
            // ret is (base + 100) / (100 + base + bonus * 100). With base 20 and bonus 0.3 this
            // gives 120 / 150 = 0.8. A zero bonus gives exactly 1, and a negative bonus gives more
            // than 1, so a larger bonus yields a smaller value.
            float ret = (baseCoolDown + 100f) / (100f + (baseCoolDown + reduction));

            if (buffManager != null)
            {
                if (buffManager.Get(BUFF_EFFECT_TYPE.SLOW) != null)
                {
                    // SLOW doubles the result, so 0.8 becomes 1.6.
                    ret *= 2f;
                }
            }
            

            // Lower bound of 0.7. With base 20 and bonus 0.8, 120 / 200 = 0.6 is raised to 0.7.
            ret = Mathf.Max(0.7f, ret);

            return ret;
        }
        // Stores the raw stat; reads go through the derivation above, so a value written here is
        // not what the getter returns.
        set { m_attack_speed.set(value); }
    }

    /// <summary>
    /// 실시간 사거리 정보
    /// </summary>
    public float AttackRange
    {
        get { return m_attack_range.get(); }
        set { m_attack_range.set(value); }
    }

    public ATTACK_TYPE AT { get { return m_attack_type; } }

    /// <summary>
    /// 실시간 이속 정보
    /// </summary>
    public float MoveSpeed
    {
        get { return m_move_speed.get(); }
        set { m_move_speed.set(value); }
    }

    /// <summary>
    /// 초당 파워 게이지 충전수
    /// </summary>
    public float ChargePowerPerSec
    {
        get { return m_chargePowerPerSecond.get(); }
        set { m_chargePowerPerSecond.set(value); }
    }

    /// <summary>
    /// 초당 마나 게이지 충전수
    /// </summary>
    public float ChargeManaPerSec
    {
        get { return m_chargeManaPerSecond.get(); }
        set { m_chargeManaPerSecond.set(value); }
    }

    /// <summary>
    /// 방어 관통력
    /// </summary>
    public float IgnoreDefenceRate
    {
        get { return m_ignore_defence_rate.get(); }
        set { m_ignore_defence_rate.set(value); }
    }

    /// <summary>
    /// 흡혈
    /// </summary>
    public float BloodsuckingRate
    {
        get { return m_bloodsucking_rate.get(); }
        set { m_bloodsucking_rate.set(value); }
    }

    /// <summary>
    /// 방어막관통
    /// </summary>
    public float GuardChanceRate
    {
        get { return m_guard_chance_rate.get(); }
        // Writes above 40 are capped at 40, so a rebuilt stat of 55 is stored as 40. There is no
        // lower bound.
        set { m_guard_chance_rate.set(Mathf.Min(40f, value)); }
    }

    public float HealAdd
    {
        get { return m_healAdd.get(); }
        set { m_healAdd.set(value); }
    }

    public float RecoverAdd
    {
        get { return m_recoverAdd.get(); }
        set { m_recoverAdd.set(value); }
    }

    public string UUID
    {
        get { return m_uuid; }
        set { m_uuid = value; }
    }

    #endregion

    public UnitBuffManager UnitBuffManagerComp { get { return m_unitBuffManager; } }
    public UnitAnimation UnitAnimationComp { get { return m_unitAnimation; } }
    public UnitTargetFinder UnitTargetFinderComp { get { return m_unitTargetFinder; } }
    public UnitBasicAttack UnitBasicAttackComp { get { return m_unitBasicAttack; } }
    public UnitPassiveSkillManager PassiveSkillManagerComp { get { return m_unitPassiveSkillManager; } }
    public UnitDamageCalculator UnitDamageCalculatorComp { get { return m_unitDamageCalculator; } }
    public UnitController UnitControllerComp { get { return m_unitController; } }
    public UnitSkillCollider UnitSkillColliderComp { get { return m_unitSkillCollider; } }

    public bool IsRangeType
    {
        get
        {
            // Uses the table range for the base id, not the live AttackRange, so range changes
            // made during battle do not change this classification. A value of 4 or more counts as
            // ranged.
            float atk_range = TABLE.DB_soul_base.GetFloat(DB_soul_base.attack_range, m_cd.BaseID);
            return (atk_range >= 4f);
        }
    }

    /// <summary>
    /// Returns the card's total stat plus the contribution of each stat passive, as computed by
    /// CardData.CalculatePassiveStat. It returns 0 without card data and the card total alone
    /// without a passive manager.
    /// </summary>
    private float GetIngameStat(CardData.Status stat_type)
    {
        if(m_cd == null)
        {
            return 0f;
        }

        float total_value = 0f;

        total_value += m_cd.GetTotalStat(stat_type);

        if(m_unitPassiveSkillManager == null)
        {
            return total_value;
        }

        Dictionary<string, UnitPassiveSkillManager.PassiveSkillObject> stat_passive_container = m_unitPassiveSkillManager.StatPassiveSkills;

        // Passives are summed into the flat value here, before ResetStatus applies its percentage
        // passives to the result.
        foreach(var skill in stat_passive_container)
        {
            total_value += m_cd.CalculatePassiveStat(stat_type, skill.Value.m_passiveID, skill.Value.m_value);
        }

        return total_value;
    }

    public void ResetStatus()
    {
        if(m_cd == null)
        {
            Debug.LogError("Fatal Error : CardData is Null");
            return;
        }

        // Flat values are rebuilt first; the rate passives below then scale them in sequence, each
        // one acting on the value left by the earlier ones.
        AttackPoint = GetIngameStat(CardData.Status.Attack);

        PhysicalDP = GetIngameStat(CardData.Status.PhysicalDefence);

        MagicalDP = GetIngameStat(CardData.Status.MagicalDefence);

        float hpmax = GetIngameStat(CardData.Status.MaxHealth);
        // HP_MAX must be set before HP, or the HP setter would clamp against the old maximum and
        // leave the unit short of full health.
        HP_MAX = hpmax;
        HP = hpmax;

        ChargePowerPerSec = GetIngameStat(CardData.Status.ChargePowerPerSec);

        ChargeManaPerSec = GetIngameStat(CardData.Status.ChargeManaPerSec);

        AttackSpeed = GetIngameStat(CardData.Status.AttackSpeed);

        AttackRange = GetIngameStat(CardData.Status.AttackRange);

        MoveSpeed = GetIngameStat(CardData.Status.MoveSpeed);

        // The attack type comes from the base id, not from a card stat, and is not touched by
        // passives.
        m_attack_type = Util.GetBattleType(BASE_ID);

        HealAdd = GetIngameStat(CardData.Status.Heal);

        RecoverAdd = GetIngameStat(CardData.Status.Recover);

        CriticalDamage = GetIngameStat(CardData.Status.CriticalAttack);

        CriticalPercent = GetIngameStat(CardData.Status.CriticalRate);

        IgnoreDefenceRate = GetIngameStat(CardData.Status.IgnoreDefence);

        BloodsuckingRate = GetIngameStat(CardData.Status.BloodSucking);

        GuardChanceRate = GetIngameStat(CardData.Status.GuardChance);

        if(IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.HEALTH_SUB_RATE))
        {
            // Writes the fields directly, so no life bar update happens at this step. A max of
            // 1000 with a passive value of 20 gives 1000 * (1 - 0.2) = 800, and current HP is set
            // to 800.
            m_health_point_max.set(m_health_point_max.get() * (1f - GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.HEALTH_SUB_RATE)));
            m_health_point.set(m_health_point_max.get());
        }

        if(IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.ALL_ATTACK_ADD_RATE))
        {
            // Add and subtract rates are applied one after the other, so they compound rather than
            // cancel: attack 100 with +10 and then -10 becomes 110 and then 99.
            AttackPoint += AttackPoint * GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.ALL_ATTACK_ADD_RATE);
        }

        if(IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.ALL_ATTACK_SUB_RATE))
        {
            AttackPoint -= AttackPoint * GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.ALL_ATTACK_SUB_RATE);
        }

        if(IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.ALL_DEFENSE_ADD_RATE))
        {
            PhysicalDP += PhysicalDP * GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.ALL_DEFENSE_ADD_RATE);

            MagicalDP += MagicalDP * GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.ALL_DEFENSE_ADD_RATE);
        }

        if(IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.ALL_DEFENSE_SUB_RATE))
        {
            PhysicalDP -= PhysicalDP * GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.ALL_DEFENSE_SUB_RATE);

            MagicalDP -= MagicalDP * GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.ALL_DEFENSE_SUB_RATE);
        }

        if(IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.ALL_STATUS_ADD_RATE))
        {
            float value = GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.ALL_STATUS_ADD_RATE);
            AttackPoint += AttackPoint * value;

            PhysicalDP += PhysicalDP * value;

            MagicalDP += MagicalDP * value;

            // The all-status passives also rescale HP_MAX and refill HP through the setters, so
            // the bar gets both values. A max of 800 with a value of 0.1 becomes 880.
            hpmax = HP_MAX + (HP_MAX * value);
            HP_MAX = hpmax;
            HP = hpmax;
        }

        if(IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.ALL_STATUS_SUB_RATE))
        {
            float value = GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.ALL_STATUS_SUB_RATE);
            AttackPoint -= AttackPoint * value;

            PhysicalDP -= PhysicalDP * value;

            MagicalDP -= MagicalDP * value;

            hpmax = HP_MAX - (HP_MAX * value);
            HP_MAX = hpmax;
            HP = hpmax;
        }
    }

    /// <summary>
    /// Ticks every 0.5 s and heals regen_value each time the 5 s countdown drops below zero.
    /// Because the check is &lt; 0, the first heal comes on the 11th counted tick, about 5.5 s in,
    /// and then every 11 counted ticks.
    /// </summary>
    public IEnumerator HealthRegeneration(float regen_value)
    {
        float tick_time = 5.0f;
        float waitTime = tick_time;

        while(!DEATH)
        {
        	yield return new WaitForSeconds(0.5f);

            // Paused ticks and ticks outside the battle field do not count down, so time spent
            // paused or in events delays the next heal.
            if(SkillTimeScaler.i.IS_PAUSE)
            {
                continue;
            }

            if(IngameBase.i.STATE != GAME_STATE.BATTLE_FIELD)
            {
                continue;
            }

            // The loop condition is checked only after a full wait, so a unit that dies mid-wait
            // can still run one more tick.
            waitTime -= 0.5f;
			if (waitTime < 0f)
			{
                Heal(regen_value, this, HEAL_TYPE.AUTO_RECOVERY, null, string.Empty);
                waitTime = tick_time;
            }
		}
	}

    /// <summary>
    /// Both defences receive dp. Current HP is set straight to the new maximum without the setter,
    /// and the life bar is then reset from this unit.
    /// </summary>
    public void SetTrainingGroundStat(float ap, float hp, float dp)
    {
        AttackPoint = ap;
        PhysicalDP = MagicalDP = dp;
        HP_MAX = hp;
        m_health_point.set(HP_MAX);

        if (m_lifeBarObject != null)
            m_lifeBarObject.Reset(this);
    }

    /// <summary>
    /// 헬스를 넘깁니다. 
    /// </summary>
    /// <param name="new_hp"></param>
    public void SetHP(float new_hp, bool play_anim = true, float old_hp = 0f)
    {
        // Stores new_hp without the clamp that the HP setter applies. RunConversionCR passes
        // HP_MAX times a saved ratio. old_hp defaults to 0 for callers that do not pass it.
        m_health_point.set(new_hp);

        if (IS_LINKED_AS_STAGE_BOSS)
        {
            if (m_bossLifeBar != null)
            {
                m_bossLifeBar.SetHP(new_hp, play_anim, old_hp);
            }
        }
        else
        {
            if (m_lifeBarObject != null)
            {
                m_lifeBarObject.SetHP(new_hp, play_anim, old_hp);   
            }
        }
    }

    /// <summary>
    /// 최대 보호막 세팅
    /// </summary>
    /// <param name="max"></param>
    public void InitShield(float max)
    {
        // IS_LINKED_AS_STAGE_BOSS already requires a non-null boss bar, so only the life bar
        // branch needs a null check.
        if (IS_LINKED_AS_STAGE_BOSS)
        {
            m_bossLifeBar.InitShield(max);
        }
        else
        {
            if (m_lifeBarObject != null)
            {
                m_lifeBarObject.InitShield(max);
            }
        }
    }

    /// <summary>
    /// 보호막
    /// </summary>
    /// <param name="value"></param>
    public void SetShield(float value)
    {
        if (IS_LINKED_AS_STAGE_BOSS)
        {
            m_bossLifeBar.UpdateShieldBar(value);
        }
        else
        {
            if (m_lifeBarObject != null)
            {
                m_lifeBarObject.SetShield(value);
            }
        }
    }

    public void Look(bool lookLeft)
    {
        if (lookLeft)
        {
            // Aims at a point 1000 units to the left or right, so only the facing direction
            // matters, not the distance.
            m_characterAnimation.LookTargetAni(new Vector3(-1000f, 0f, 0f));
        }
        else
        {
            m_characterAnimation.LookTargetAni(new Vector3(1000f, 0f, 0f));
        }
    }

	/// <summary>
	/// 바라보는 방향을 전달합니다.
	/// </summary>
    public void LookTargetAni(Vector3 pos)
	{
		m_characterAnimation.LookTargetAni(pos);
	}

	/// <summary>
	/// 왼쪽을 보고 있는지 확인합니다.
	/// </summary>
	public bool IsLookLeft()
	{
		return	m_characterAnimation.IsLookLeft();
	}

    public HORIZONTAL_TYPE LookHorizontal()
    {
        return m_characterAnimation.IsLookLeft() ? HORIZONTAL_TYPE.LEFT : HORIZONTAL_TYPE.RIGHT;
    }

    #region Animation
    /// <summary>
	/// 캐릭터 애니메이션을 실행합니다.
	/// </summary>
    public void RunAnimation(TYPE_ANI_ACTION type_ani, float speed = 1, bool queue = false)
    {
		RunAnimation(type_ani.ToString(), speed, queue);
    }

    /// <summary>
    /// 캐릭터 애니메이션을 실행합니다
    /// </summary>
    /// <param name="animationName">실행시킬 애니매이션 이름</param>
    /// <param name="speed">  속도 (기본 1)</param>
    /// <param name="queue">  큐잉처리 애니매이션 연속처리 이펙트와 애니매이션간 차이가 발생 할 수 있을 경우만 사용해 보세요</param>
    public void RunAnimation(string animationName, float speed = 1, bool queue = false, bool loop = false)
    {
        // Once dead, only the die clip can start; every other request is dropped.
        if (DEATH && animationName != TYPE_ANI_ACTION.die.ToString())
        {
            return;
        }

        // A run request under a movement-blocking buff plays stand instead and returns before the
        // pause handling below. This path reads m_unitBuffManager without a null check.
        if (animationName == "run" && m_unitBuffManager.IsDisMove)
        {
            m_characterAnimation.Play("stand");
            return;
        }

        if (queue)
        {
            if (animationName == "stand")
            {
                // With integer arguments, Random.Range(0, 100) returns 0 to 99, so values 0 to 29
                // (30 percent) play stand2 once and then loop stand.
                if (UnityEngine.Random.Range(0, 100) < 30)
                {
                    m_characterAnimation.PlayQueued("stand2");
                    m_characterAnimation.PlayQueued("stand", true);
                }
                else
                {
                    m_characterAnimation.PlayQueued(animationName, loop);
                }
            }
            else
            {
                m_characterAnimation.PlayQueued(animationName, loop);
            }
        }
        else
        {
            // Speed is applied only on this immediate path; queued clips ignore the speed
            // argument.
            m_characterAnimation.SetSpeed(animationName, speed);
            if (animationName == "stand")
            {
                if (UnityEngine.Random.Range(0, 100) < 30)
                {
                    m_characterAnimation.Play("stand2");
                    m_characterAnimation.PlayQueued("stand", true);
                }
                else
                {
                    m_characterAnimation.Play(animationName, loop);
                }
            }
            else
                m_characterAnimation.Play(animationName, loop);
        }

        // When SkillTimeScaler.IsPauseIgnoreUnit reports this unit, PauseUnit is called right
        // after any clip other than die has started.
        if (SkillTimeScaler.i.IsPauseIgnoreUnit(this))
        {
            switch (animationName)
            {
                case "die":
                    break;

                default:
                    SkillTimeScaler.i.PauseUnit(this);
                    break;
            }
        }
    }

    public void PauseAnimation()
    {
        m_characterAnimation.Pause();
    }

    public void ResumeAnimation()
    {
        m_characterAnimation.Resume();
    }

    #endregion

    /// <summary>
    /// BUFF and reflection hits play no sound. A skill hit with a null fight object also plays
    /// nothing, while the basic-attack branch reads fight without checking it.
    /// </summary>
    void PlaySFXHit(HIT_TYPE type, FightObject fight)
    {
        switch (type)
        {
            case HIT_TYPE.BASIC_ATTACK:
                {
                    string sfx_attack = TABLE.DB_basic_attack.GetString(DB_basic_attack.sound_attack, fight.BASIC_ATTACK_KEY);
                    if (!string.IsNullOrEmpty(sfx_attack))
                        SoundManager.PlaySFX(Util.LoadAudioClip(sfx_attack, "Sounds/SFX/"));

                    string sfx_attack_hit = TABLE.DB_basic_attack.GetString(DB_basic_attack.sound_attack_hit, fight.BASIC_ATTACK_KEY);
                    if (!string.IsNullOrEmpty(sfx_attack_hit))
                    {
                        SoundManager.PlaySFX(Util.LoadAudioClip(sfx_attack_hit, "Sounds/SFX/"));
                    }
                    else
                    {
                        // With no table hit sound for the basic attack, the fallback uses a clip
                        // chosen from this unit's material type, so the struck unit decides the
                        // sound.
                        int tVal = TABLE.DB_soul_base.GetInt(DB_soul_base.material_type, BASE_ID);
                        string matTName = Util.GetSoundNameFromMaterial(tVal);
                        if (!string.IsNullOrEmpty(matTName))
                        {
                            SoundManager.PlaySFX(Util.LoadAudioClip(matTName, "Sounds/SFX/"));
                        }
                    }
                }
                break;
            case HIT_TYPE.REFLECTION_PHYSICAL:
            case HIT_TYPE.REFLECTION_MAGICAL:
            case HIT_TYPE.BUFF:
                //일단 비워둠 사운드도 없으니
                break;
            case HIT_TYPE.SKILL:
                {
                    if (fight == null)
                        break;
                    string sfx_str = DB.GetString(TABLE.DB_skill_active, DB_skill_active.sfx_skill_hit, fight.ACTIVE_SKILL_KEY);
                    if (!string.IsNullOrEmpty(sfx_str))
                    {
                        SoundManager.PlaySFX(Util.LoadAudioClip(sfx_str, "Sounds/SFX_ActiveSkill/"));
                    }
                    else
                    {
                        // With no skill hit sound, the fallback reads the basic-attack row at the
                        // attacker's base id plus one, then falls back to this unit's material
                        // sound.
                        string sfx_attack_hit = TABLE.DB_basic_attack.GetString(DB_basic_attack.sound_attack_hit, fight.m_unit.BASE_ID + 1);
                        if (!string.IsNullOrEmpty(sfx_attack_hit))
                        {
                            SoundManager.PlaySFX(Util.LoadAudioClip(sfx_attack_hit, "Sounds/SFX/"));
                        }
                        else
                        {
                            int tVal = TABLE.DB_soul_base.GetInt(DB_soul_base.material_type, BASE_ID);
                            string matTName = Util.GetSoundNameFromMaterial(tVal);
                            if (!string.IsNullOrEmpty(matTName))
                            {
                                SoundManager.PlaySFX(Util.LoadAudioClip(matTName, "Sounds/SFX/"));
                            }
                        }
                    }
                }
                break;
        }
    }

    public void DoDespawn()
    {
        // Guarded by m_characterBone, so repeated calls after the first despawn do nothing.
        if (m_characterBone)
        {
            //이펙트는 Destroy 처리 됩니다
            if (m_lifeBarObject != null)
            {
                // The life bar is unparented before the bone goes back to the pool; OnDestroy
                // later destroys it on its own.
                m_lifeBarObject.transform.parent = null;
            }

            GamePoolManager pool = GamePoolManager.Instance;

            // The bone's name, scale, position and rotation are restored before pooling, so the
            // next unit spawned from it starts from a neutral transform.
            m_characterBone.parent = null;
            m_characterBone.name = m_characterBoneName;
            m_characterBone.localScale = Vector3.one;
            m_characterBone.localPosition = Vector3.zero;
            m_characterBone.localRotation = Quaternion.identity;

            pool.DespawnUnit(m_characterBone);
            m_characterBone = null;
        }
    }

    #region 전투

	/// <summary>
	/// 몬스터가 대미지를 입습니다.
	/// </summary>
    public float Fight(float ap, SOUL_DAMAGE_TYPE damageType, SKILL_COST_TYPE costType, Unit from_unit, HIT_TYPE hit_type, ActiveSkillObject skillObject = null, FightObject fightObj = null, string from_unit_uuid = "")
    {
		// 전투 가능 상태가 아니라면 종료 처리
		if (DEATH || NEVER_DIE)
		{
            // Dead units, and units held alive by NEVER_DIE such as a unit waiting for a
            // sign-of-death revival, take no damage and report 0.
            return 0f;
        }

        // 반사 처리인 경우에도 예외처리를 하지 않으면 버프의 틱으로 공격하는 상황에서 적을 즉시 소멸 시킬 수 있습니다.
        if (hit_type != HIT_TYPE.BUFF)
        {
            // BUFF hits skip the living-attacker check, so their from_unit may be null; the damage
            // statistics then use from_unit_uuid to name the source.
            if (!Util.IsAlive(from_unit))
            {
                return 0f;
            }
        }

        // 데미지 수식 import
        // -------------------------------------------------------------------------------
        bool bEffectiveProperty = false;

        // ap comes in as raw attack and leaves this switch as final damage. bEffectiveProperty is
        // set by reference and later drives the hit animation, the push, the critical splash and
        // the camera shake.
        switch (hit_type)
        {
            case global::HIT_TYPE.BASIC_ATTACK:
                {
                    ap = UnitDamageCalculatorComp.CalcBasicAttack(ap, damageType, costType, from_unit, ref bEffectiveProperty);
                }
                break;

            case global::HIT_TYPE.SKILL:
                {
                    if (fightObj != null)
                    {
                        // This break leaves the switch with ap at 0, so the rest of Fight still
                        // runs on zero damage: the number, the sound, the hit animation and any
                        // crowd control still play.
                        if (fightObj.ACTIVE_SKILL_PER <= 0f)
                        {
                            //액티브 스킬 범위 퍼센트가 0인것은 데미지 주지 않음
                            ap = 0f;
                            break;
                        }
                    }

                    // The fight object's TimeValue is passed to the skill damage calculation. It
                    // is 0 when there is no fight object.
                    float f_time_value = 0f;
                    if (fightObj != null)
                        f_time_value = fightObj.TimeValue;

                    ap = UnitDamageCalculatorComp.CalcSkillAttack(ap, damageType, costType, from_unit, skillObject, ref bEffectiveProperty, f_time_value);

                    // The training-ground override replaces the calculated skill damage for one
                    // hit only, because it is reset to 0 right after use.
                    if (Application.isPlaying && App.Instance.GameMode == GAME_MODE.TRAINING_GROUND && m_trainingGroundSkillDamage > 0f)
                    {
                        ap = m_trainingGroundSkillDamage;
                        m_trainingGroundSkillDamage = 0f;
                    }
                }
                break;

            case global::HIT_TYPE.REFLECTION_PHYSICAL:
            case global::HIT_TYPE.REFLECTION_MAGICAL:
            case global::HIT_TYPE.BUFF:
                {
                    if (SimulationLogger.Instance.Count == 0)
                    {
                    }
                    // Reflections and buff ticks skip attacker stats and go through the
                    // extra-damage formula instead.
                    ap = UnitDamageCalculatorComp.CalcExtraDamage(ap, ref bEffectiveProperty, fightObj);
                }
                break;
        }
		// -------------------------------------------------------------------------------
		// 데미지 수식 Export

		// 해당 코드가 진행되는 시점에서 이미 데미지는 최종 Amount로 적용된 상태입니다.
        bool show_shield_fx = false;
        // From here on, remain_damage_value is the part that gets past the shield, and only that
        // part reaches HP, lifesteal and reflection.
        float remain_damage_value = ap;

        if (m_unitBuffManager != null)
        {
            BuffObject shield_bo = m_unitBuffManager.Get(BUFF_EFFECT_TYPE.SHIELD);
            if (shield_bo != null)
            {
                // The shield absorbs first. With 300 shield and 500 damage, CALC_VALUE becomes
                // -200, the bar shows 0 and 200 passes through. With 200 damage, 100 shield is
                // left and nothing passes through.
                shield_bo.CALC_VALUE -= remain_damage_value;

                SetShield(Mathf.Max(0f, shield_bo.CALC_VALUE));

                // A negative remainder is the overflow carried on to HP. A remainder of 0 or more
                // means the hit was fully absorbed, and that is flagged for the damage text.
                if (shield_bo.CALC_VALUE < 0f)
                {
                    remain_damage_value = Mathf.Abs(shield_bo.CALC_VALUE);
                }
                else
                {
                    remain_damage_value = 0f;
                    show_shield_fx = true;
                }

                // The shield buff is removed once it reaches 0 or below, including an exact 300
                // against 300, even though that hit was fully absorbed.
                if (shield_bo.CALC_VALUE <= 0f)
                {
                    m_unitBuffManager.Remove(BUFF_EFFECT_TYPE.SHIELD, BUFF_END_TYPE.RUNTIME_ENDED);
                }
            }
        }

        if (remain_damage_value > 0f)
        {
            // Lifesteal and reflection react only to basic and skill hits. Reflected damage comes
            // back as a REFLECTION hit, so it can never be reflected again or trigger lifesteal.
            if (hit_type == global::HIT_TYPE.BASIC_ATTACK || hit_type == global::HIT_TYPE.SKILL)
            {
                // 흡혈
                float fBloodSucking = from_unit.BloodsuckingRate * 0.01f;

                // BloodsuckingRate is a percent and is scaled by 0.01. Passive and option values
                // are added as rates. A rate of 10 alone heals 10 percent of the damage past the
                // shield, so 50 for 500.
                if (hit_type == global::HIT_TYPE.BASIC_ATTACK && from_unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.BASIC_ATTACK_BLOODSUCKING_ADD))
                {
                    fBloodSucking += from_unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.BASIC_ATTACK_BLOODSUCKING_ADD);
                }
                UnitBuffManager from_buffManager = from_unit.UnitBuffManagerComp;
                if (from_buffManager != null)
                {
                    fBloodSucking += from_buffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.BLOODSUCKING);
                }

                if (from_unit.IsExistActiveOption(ACTIVE_SKILL_OPTION_TYPE.SKILL_DAMAGE_SUCK_ADD_RATE, skillObject))
                {
                    fBloodSucking += from_unit.GetRateActiveOptionValue(ACTIVE_SKILL_OPTION_TYPE.SKILL_DAMAGE_SUCK_ADD_RATE, skillObject);
                }

                // The attacker heals itself with BLOODSUCKING, which goes through the extra-heal
                // formula and is not counted in heal statistics.
                if (fBloodSucking > 0f)
                {
                    from_unit.Heal(remain_damage_value * fBloodSucking, from_unit, HEAL_TYPE.BLOODSUCKING);
                }

                // 반사 계산
                BuffObject bl = m_unitBuffManager.Get(BUFF_EFFECT_TYPE.REFLECTION_PHYSICS);
                // Reflection needs a matching damage type: physical reflection answers only
                // physical hits and magic reflection only magical ones. The amount is the damage
                // past the shield times BUFF_RATE, with this unit as the attacker.
                if (bl != null)
                {
                    if (damageType == SOUL_DAMAGE_TYPE.PHYSICAL)
                    {
                        // 반사 데미지를 받는 대상에 대한 속성 확인 로직 패스
                        from_unit.Fight(remain_damage_value * bl.BUFF_RATE, damageType, SKILL_COST_TYPE.NONE, this, global::HIT_TYPE.REFLECTION_PHYSICAL);
                    }
                }

                // 반사 계산
                BuffObject bm = m_unitBuffManager.Get(BUFF_EFFECT_TYPE.REFLECTION_MAGIC);
                if (bm != null)
                {
                    if (damageType == SOUL_DAMAGE_TYPE.MAGICAL)
                    {
                        // 반사 데미지를 받는 대상에 대한 속성 확인 로직 패스
                        from_unit.Fight(remain_damage_value * bm.BUFF_RATE, damageType, SKILL_COST_TYPE.NONE, this, global::HIT_TYPE.REFLECTION_MAGICAL);
                    }
                }
            }
        }

        // -------------------------------------------------------------------------------
        float oldHP = HP;
        // The HP setter clamps at 0, so overkill is not stored, but the statistics below record
        // remain_damage_value, which can be more than the HP actually lost.
        HP -= remain_damage_value;

        // Outside play mode, HP still drops but no statistics, text, sound, death handling or
        // crowd control run.
        if (Application.isPlaying)
        {
            // 데미지 합산
            if (remain_damage_value > 0f)
            {
                // When there is no attacker object, from_unit_uuid names the damage source in the
                // statistics.
                string refStrUUID = from_unit == null ? from_unit_uuid : from_unit.UUID;
                IngameStatistics.Instance.AddDamageTo(refStrUUID, remain_damage_value);
                IngameStatistics.Instance.AddDamageFrom(UUID, remain_damage_value);
            }

            DAMAGE_TEXT_TYPE textType = DAMAGE_TEXT_TYPE.DamageText;
            // For direct hits, attribute text wins when property checks are on and the matchup is
            // effective. A fully absorbed hit shows skill-style text whatever its type.
            switch (hit_type)
            {
                case HIT_TYPE.BASIC_ATTACK:
                case HIT_TYPE.SKILL:
                    {
                        if (IngameBase.i.CHECK_PROPERTY && IngameUtil.IsEffectiveProperty(from_unit, this))
                        {
                            textType = DAMAGE_TEXT_TYPE.AttributeDamageText;
                        }
                        else if (show_shield_fx)
                        {
                            textType = DAMAGE_TEXT_TYPE.SkillDamageText;
                        }
                        else
                        {
                            textType = (hit_type == HIT_TYPE.BASIC_ATTACK) ? DAMAGE_TEXT_TYPE.DamageText : DAMAGE_TEXT_TYPE.SkillDamageText;
                        }
                    }
                    break;
                case HIT_TYPE.REFLECTION_PHYSICAL:
                case HIT_TYPE.REFLECTION_MAGICAL:
                case HIT_TYPE.BUFF:
                    {
                        if (show_shield_fx)
                        {
                            textType = DAMAGE_TEXT_TYPE.SkillDamageText;
                        }
                        else
                        {
                            textType = DAMAGE_TEXT_TYPE.BuffText;
                        }
                    }
                    break;
            }


            // A fully absorbed hit shows the whole ap; otherwise only the part past the shield is
            // shown, rounded up. With 300 shield, 500 damage shows 200, and 199.2 past the shield
            // shows 200.
            int damageLog = Mathf.CeilToInt(show_shield_fx ? ap : remain_damage_value);

            ParticlePlayer.i.DamageEffect(damageLog, gameObject, textType, string.Empty, bEffectiveProperty);

            // The hit sound uses the fight object, so hits without one play nothing for skills.
            PlaySFXHit(hit_type, fightObj);

            // 유닛이 죽으면
            if (HP <= 0f)
            {
                // 공격 대상이 몬스터
                // 스킬에 의한 사망
                // 공격을 하는 유닛이 있음
                if (hit_type == HIT_TYPE.SKILL && CompareTag("Monster") && from_unit != null && from_unit.CompareTag("Guardian"))
                {
                    // A lethal skill hit from a guardian on a monster, with the overload-lastshot
                    // option, stops overload on the button of the attacker's active skill.
                    if (from_unit.IsExistActiveOption(ACTIVE_SKILL_OPTION_TYPE.SKILL_CANCEL_OVERLOAD_LASTSHOT, skillObject))
                    {
                        // 공격자가 사용한 스킬의 정보를 가지고 있음
                        ActiveSkillObject senderSkillObject = from_unit.m_skill_mgr.m_activated_skill;
                        // 데이터가 존재하고 스킬의 버튼과 연결되어 있는지 확인
                        if (senderSkillObject != null && senderSkillObject.m_skill_btn_link != null)
                        {
                            // 스킬의 버튼을 통해서 사용자가 표시한 과충전 상태를 해제
                            senderSkillObject.m_skill_btn_link.StopOverload();
                        }
                        senderSkillObject = null;
                    }
                }

                // A killing blow starts RunDie and returns at once, so the flash, the hit
                // animation, the push and crowd control below are skipped.
                StartCoroutine(RunDie());

                return ap;
            }

            // 애니매이션 처리
			UnitAnimationComp.PlayFlash(Color.red);

			// 피격 모션 확인
			string[] lookAnis = new string[] {
                                                TYPE_ANI_ACTION.stand.ToString(),
												TYPE_ANI_ACTION.hit.ToString(),
												TYPE_ANI_ACTION.run.ToString()
											};
			// 원래는 다른 행동도 바꿀 수 있었지만 스킵해도 멋있어서 가만두기로 했음.
			if (bEffectiveProperty)
				lookAnis = new string[] { "stand", "hit", "run", "attack" };

            // A hit clip plays only when one of the listed clips is playing and the rig has a hit
            // clip. The interrupted clip is queued back unless it was hit itself. With an
            // effective property hit, attack is interruptible too.
            for (int i = 0; i < lookAnis.Length; i++)
			{
				if (m_characterAnimation.IsPlaying(lookAnis[i]) && m_characterAnimation.IsExistClip(TYPE_ANI_ACTION.hit.ToString()))
				{
					m_characterAnimation.Play(TYPE_ANI_ACTION.hit.ToString());
					//기존 상태 유지
					if (lookAnis[i] != TYPE_ANI_ACTION.hit.ToString())
					{
						m_characterAnimation.PlayQueued(lookAnis[i]);
					}
					break;
				}
			}

            // 적용사항 : 치명타에 대해서만 연출 (BUFF에 대해서는 연출 일관성이 없으니 따로 처리하자
            if (bEffectiveProperty)
            {
                // Effective property hits push the target away from the attacker with fixed values
                // of 0.5 and 1, separate from any crowd-control push below.
                UnitControllerComp.StartPush(from_unit, 0.5f, 1f);

                // The critical splash object is a new GameObject positioned at this unit and given
                // the attacker, the fight object and this unit's tag.
                if (fightObj != null && fightObj.m_shooting_type == SKILL_SHOOTING_TYPE.CRITICAL_SPLASH)
                {
                    GameObject go_s = new GameObject("GO_Critical_Splash");
                    SkillSplashObject splash = go_s.AddComponent<SkillSplashObject>();
                    splash.Reset(transform.position, from_unit, fightObj, tag);
                }

                BattleCamera.Instance.Shaking(0.3f, 0.3f, true);
            }

            // Crowd control from the fight object is applied on non-lethal hits only. Knockback
            // and push use the computed cc_value and CC_TIME, and airborne and pull use fixed
            // values.
            if (fightObj != null)
            {
                float cc_value = fightObj.CalcCCValue();

                switch (fightObj.m_cc_type)
                {
                    case CC_TYPE.AIRBORNE:
                        UnitControllerComp.StartAirBorne(0.1f);
                        break;

                    case CC_TYPE.KNOCKBACK_ENEMYZONE:
                    case CC_TYPE.KNOCKBACK_LOOKING:
                    case CC_TYPE.KNOCKBACK_FAR:
                        UnitControllerComp.StartKnockBack(from_unit, fightObj.m_cc_type, cc_value, fightObj.CC_TIME);
                        break;

                    case CC_TYPE.PULL:
                        {
                            // Pull ignores cc_value and CC_TIME and uses fixed values of 1 and 3.
                            UnitControllerComp.StartPull(from_unit, 1f, 3f);
                        }
                        break;

                    case CC_TYPE.PUSH:
                        UnitControllerComp.StartPush(from_unit, cc_value, fightObj.CC_TIME);
                        break;
                }
            }
        }
        return ap;
    }

    /// <summary>
    /// 몬스터의 체력을 회복시킵니다.
    /// </summary>
    public void Heal(float ap, Unit from_unit, HEAL_TYPE heal_type, ActiveSkillObject skillObject = null, string from_unit_uuid = "")
    {
		// 전투 가능 상태가 아니라면 종료 처리
		if (DEATH)
			return;

		// UNDEAD blocks all healing, including auto recovery and lifesteal.
		if (m_unitBuffManager != null)
		{
			if (m_unitBuffManager.Get(BUFF_EFFECT_TYPE.UNDEAD) != null)
			{
				return;
			}
		}

        // 힐 수식 Import
        bool bEffectiveProperty = false;

        // Basic and skill heals go through the calculator with the healer's stats. Buff, awaken,
        // lifesteal and auto-recovery heals use the extra-heal formula. The calculator changes ap
        // by reference.
        switch (heal_type)
        {
            case HEAL_TYPE.BASIC_ATTACK:
            case HEAL_TYPE.SKILL:
                {
                    UnitDamageCalculatorComp.CalcHeal(ref ap, from_unit, heal_type, ref bEffectiveProperty, skillObject);
                }
                break;

            case HEAL_TYPE.BUFF:
            case HEAL_TYPE.AWAKEN:
            case HEAL_TYPE.BLOODSUCKING:
            case HEAL_TYPE.AUTO_RECOVERY:
                {
                    UnitDamageCalculatorComp.CalcExtraHeal(ref ap, heal_type);
                }
                break;

            // Any other heal type is logged and ignored, so HP stays unchanged.
            default:
                Debug.LogError(" Invalid Heal Type Error ");
                return;
        }

        // 힐 수식 Export
        float oldHP = HP;
        // The HP setter clamps to HP_MAX, so an overheal is discarded.
        HP += ap;

        if (Application.isPlaying)
        {
            // healValue is measured after the clamp, so only real gain counts: healing 50 at 480
            // of 500 records 20.
            float healValue = HP - oldHP;
            if (healValue > 0f)
            {
                string toRefStrUUID = from_unit == null ? from_unit_uuid : from_unit.UUID;

                // Only basic, skill and buff heals go into heal statistics; awaken, lifesteal and
                // auto recovery are left out.
                switch (heal_type)
                {
                    case global::HEAL_TYPE.BASIC_ATTACK:
                    case global::HEAL_TYPE.SKILL:
                    case global::HEAL_TYPE.BUFF:
                        IngameStatistics.Instance.AddHealTo(toRefStrUUID, healValue);
                        IngameStatistics.Instance.AddHealFrom(UUID, healValue);
                        break;
                    default:
                        break;
                }
                
            }

            // The heal text is shown even when nothing was gained, which then displays 0.
            ParticlePlayer.i.DamageEffect(Mathf.CeilToInt(healValue), gameObject, DAMAGE_TEXT_TYPE.HealText, string.Empty);

            // 사운드
            // -------------------------------------------------------------------------------
            if (from_unit != null)
            {
                // Only basic-attack heals with a known healer play a sound, read from the healer's
                // base id plus one.
                switch (heal_type)
                {
                    case HEAL_TYPE.BASIC_ATTACK:
                        string sfx_attack = TABLE.DB_basic_attack.GetString(DB_basic_attack.sound_attack_hit, from_unit.BASE_ID + 1);
                        if (!string.IsNullOrEmpty(sfx_attack))
                        {
                            SoundManager.PlaySFX(Util.LoadAudioClip(sfx_attack, "Sounds/SFX/"));
                        }

                        break;
                }
            }

            // -------------------------------------------------------------------------------
        }
    }

	#endregion
    /// <summary>
    /// Adds a melee attacker once and returns its slot. A repeat call for the same enemy keeps its
    /// slot.
    /// </summary>
    public UNIT_FROM_TARGET_POS_TYPE AddTargetFromEnemy(Unit enemy)
    {
        if (!m_list_from_target_melee.Contains(enemy))
            m_list_from_target_melee.Add(enemy);

        return GetUpdownPosTargetFromEnemy(enemy);
    }

    public void RemoveTargetFromEnemy(Unit enemy)
    {
        if (m_list_from_target_melee.Contains(enemy))
            m_list_from_target_melee.Remove(enemy);
    }

    /// <summary>
    /// The slot is the list index mod 3: indices 0, 1, 2, 3 map to CENTER, UP, DOWN, CENTER.
    /// Removing an attacker shifts the ones after it down. An enemy not in the list gets NONE.
    /// </summary>
    public UNIT_FROM_TARGET_POS_TYPE GetUpdownPosTargetFromEnemy(Unit enemy)
    {
        for (int i = 0; i < m_list_from_target_melee.Count; ++i)
        {
            if (m_list_from_target_melee[i] == enemy)
            {
                int idx = i % 3;
                switch (idx)
                {
                    case 0: return UNIT_FROM_TARGET_POS_TYPE.CENTER;
                    case 1: return UNIT_FROM_TARGET_POS_TYPE.UP;
                    case 2: return UNIT_FROM_TARGET_POS_TYPE.DOWN;
                }
            }
        }

        return UNIT_FROM_TARGET_POS_TYPE.NONE;
    }

    #region 스킬

    /// <summary>
    /// The table cost packs type and amount: the remainder below 100 is the amount, so 215 gives
    /// 15.
    /// </summary>
    public int GetSkillCost(int activeSkillKey)
    {
        return TABLE.DB_skill_active.GetInt(DB_skill_active.cost, activeSkillKey) % 100;
    }

    /// <summary>
    /// 액티브 스킬에 스킬 코스트 타입을 인자값으로 전달합니다
    /// </summary>
    public SKILL_COST_TYPE GetSkillCostType(int activeSkillKey)
    {
        // The remainder is removed to leave the hundreds: 215 - 15 = 200 gives MANA, 130 gives
        // POWER, and 45 or 315 give NONE.
        int db_cost = TABLE.DB_skill_active.GetInt(DB_skill_active.cost, activeSkillKey);
        db_cost -= (db_cost%100);
        switch (db_cost)
        {
            case 100:
                return SKILL_COST_TYPE.POWER;
            case 200:
                return SKILL_COST_TYPE.MANA;
        }
        return SKILL_COST_TYPE.NONE;
    }

    #endregion

    #region 농장소환 몬스터
    /// <summary>
    /// 타임점이 찍히기 시작하는 함수 (3,2,1 에서 점점 줄어듬)
    /// </summary>
    public void StartSkillTimeGauge()
    {
        // The gauge is found or built only once and reused on later starts. For a unit that is
        // neither a linked boss nor has a life bar, no gauge is shown.
        if (m_skillTimeGaugeChildCircle == null)
        {
            if (IS_LINKED_AS_STAGE_BOSS)
            {
                m_skillTimeGaugeChildCircle = m_bossLifeBar.m_skillTimeGaugeChildCircle;
                if (m_skillTimeGaugeChildCircle == null)
                    return;
            }
            else
            {
                if (m_lifeBarObject == null)
                    return;

                GameObject goLbFx = Util.InstPrefab("skill_time_gauge", "ui/prefabs/Ingame/", false);

                m_skillTimeGaugeChildCircle = goLbFx.GetComponentInChildren<UISprite>();
                // The prefab's root, the sprite's grandparent, is attached under the life bar and
                // placed at z -2 with unit scale.
                m_skillTimeGaugeChildCircle.transform.parent.parent = m_lifeBarObject.transform;
                m_skillTimeGaugeChildCircle.transform.parent.localPosition = new Vector3(0f, 0f, -2f);
                m_skillTimeGaugeChildCircle.transform.parent.localScale = Vector3.one;
            }

            if (m_skillTimeGaugeChildCircle == null)
                return;
        }

        // The boss gauge is a fixed object on the boss bar, so it is shown again each time a gauge
        // starts.
        if (IS_LINKED_AS_STAGE_BOSS)
        {
            if (!m_bossLifeBar.m_skillTimeGaugeObject.activeInHierarchy)
                m_bossLifeBar.m_skillTimeGaugeObject.SetActive(true);
        }

        // Fill 1 is a full gauge; UpdateSkillTimeGauge then lowers it as time runs out.
        m_skillTimeGaugeChildCircle.fillAmount = 1f;
    }
    /// <summary>
    /// 타임 값을 업데이트 해줍니다 (3, 2, 1에서 점점 줄어듬)
    /// </summary>
    /// <param name="fillAmount"></param>
    public void UpdateSkillTimeGauge(float fillAmount)
    {
        if (m_skillTimeGaugeChildCircle != null)
        {
            m_skillTimeGaugeChildCircle.fillAmount = fillAmount;
        }
    }
    /// <summary>
    /// 타임점을 사라지게 합니다
    /// </summary>
    public void EndSkillTimeGauge()
    {
        // The boss gauge is hidden and set back to full so the next start can reuse it. Other
        // units destroy the prefab instance built in StartSkillTimeGauge.
        if (IS_LINKED_AS_STAGE_BOSS)
        {
            if (m_skillTimeGaugeChildCircle != null)
            {
                m_bossLifeBar.m_skillTimeGaugeObject.SetActive(false);
                m_skillTimeGaugeChildCircle.fillAmount = 1f;
            }
        }
        else
        {
            if (m_skillTimeGaugeChildCircle != null)
                Destroy(m_skillTimeGaugeChildCircle.transform.parent.gameObject);
        }
    }
    /// <summary>
    /// 몬스터 의존성을 지정합니다
    /// </summary>
    /// <param name="run_time">유지할 시간 (3, 2, 1에서 시간이 제한적일 경우 사용합니다)</param>
    public void RunDependentUnit(float run_time)
    {
        // Non-positive times and a second call while a timer is running are ignored.
        if (run_time <= 0f)
            return;

        if (m_dependent_cr != null)
            return;

        m_isDependentUnit = true;
        m_dependent_cr = StartCoroutine(RunDependentUnitCR(run_time));
    }
    /// <summary>
    /// 시간이 타임점 없이 계속 상승하는 증가 타입의 스킬입니다 이녀석이 죽으면 바로 끝냅니다
    /// </summary>
    /// <param name="run_time"></param>
    /// <returns></returns>
    private IEnumerator RunDependentUnitCR(float run_time)
    {
        StartSkillTimeGauge();

        float origin_run_time = run_time;

        // Counts down in fixed steps. Pause, READY and EVENT freeze the timer. The gauge shows
        // remaining over original time, so 4 s with 1 s left reads 0.25.
        while (run_time > 0f)
        {
            yield return new WaitForFixedUpdate();

            if (SkillTimeScaler.i.IS_PAUSE)
            {
                continue;
            }

            bool bEvent = (IngameBase.i.STATE == GAME_STATE.READY) || (GAME_STATE.EVENT == IngameBase.i.STATE);
            if (bEvent)
                continue;

            run_time -= Time.fixedDeltaTime;
            UpdateSkillTimeGauge(run_time / origin_run_time);
        }

        // When the timer expires the unit plays a boom effect, hides its gauge, is terminated and
        // destroyed, with no death animation and no rewards.
        ParticlePlayer.i.PlayPrefabWorld("fx_hit_boom", "Hit", m_unitTransform.position);

        EndSkillTimeGauge();

        // The handle is cleared before Terminate, which leads to DoDespawn and
        // UnitManager.Destroy.
        m_dependent_cr = null;

        Terminate();

        UnitManager.i.Destroy(this);
    }
    #endregion

    /// <summary>
    /// A false result makes RunConversionCR log and stop; this virtual returns false here.
    /// </summary>
    public virtual bool UpdateFromCardData(CardData cd)
    {
        return false;
    }

    /// <summary>
    /// 다른 몬스터로의 변신 
    /// duration에 값을 넣어주면 해당 시간이 지났을 때 자동으로 원래 유닛으로 돌아옵니다 (0은 반영구적)
    /// </summary>
    public void RunConversion(int base_id, float duration, string fx = null, string fx_path = null)
    {
        StartCoroutine(RunConversionCR(base_id, duration, fx, fx_path));
    }

    private IEnumerator RunConversionCR(int base_id, float duration, string fx = null, string fx_path = null)
    {
        // The original card is saved before any checks, and the AI is switched off while the
        // unit's data is swapped.
        m_origin_cd = m_cd;
        m_state_manager.ACTIVE = false;

        // The tag decides which player type the temporary card is built for. Tags other than
        // Guardian and Monster end the coroutine.
        CardData.PLAYER_TYPE playerType = CardData.PLAYER_TYPE.TEMP;
        if (tag == "Guardian")
        {
            playerType = CardData.PLAYER_TYPE.CURRENT_PLAYER;
        }
        else if (tag == "Monster")
        {
            playerType = CardData.PLAYER_TYPE.ENEMY_AI;
        }
        else
        {
            Debug.LogError("Fatal Error : Invalid Player Type : " + playerType);
            yield break;
        }

        // The new card keeps the unit's UUID, experience, evolution, promotion, level and three
        // active skill levels; only the base id changes.
        CardData conversion_cd = CardData.CreateIngame(playerType, UUID, base_id, m_cd.Exp, m_cd.EvolutionRating, m_cd.PromotionRating, m_cd.Level, new short[] { m_cd.GetActiveSkillLevel(0), m_cd.GetActiveSkillLevel(1), m_cd.GetActiveSkillLevel(2) });

        if (conversion_cd.m_validate == false)
        {
            Debug.LogError("Fatal Error : Invalid Conversion Card Data : " + base_id);
            yield break;
        }

        // Bad buffs are removed before the swap.
        UnitBuffManagerComp.RemoveBuffAll(BUFF_GOB_TYPE.BAD, BUFF_END_TYPE.DISPELL);

        // The HP ratio is kept across the swap: 300 of 600 is 0.5, so a new maximum of 1000 starts
        // at 500.
        float origin_hp_rate = HP/HP_MAX;

        if (UpdateFromCardData(conversion_cd) == false)
        {
            Debug.LogError("Fatal Error : Failed to Update Conversion Card Data");
            yield break;
        }

        IsConversionState = true;

        if (string.IsNullOrEmpty(fx) == false && string.IsNullOrEmpty(fx_path) == false)
        {
            Transform effect = ParticlePlayer.i.PlayPrefabLocal(fx, fx_path, m_unitTransform, Vector3.zero, 0f, true);
            IngameUtil.AttachObjectToUnit(this, fx, effect);
        }

        SetHP(HP_MAX * origin_hp_rate, false);
        IngameUIMain.Instance.Restore(this);

        m_state_manager.ACTIVE = true;
        m_state_manager.TryStateSearch();

        // A duration of 0 or less makes the conversion permanent, with no gauge and no automatic
        // return.
        if (duration <= 0f)
        {
            yield break;
        }

        float conversion_duration = duration;
        StartSkillTimeGauge();
        while (conversion_duration > 0f)
        {
            yield return new WaitForFixedUpdate();

            // Death during a timed conversion ends the coroutine with the flag cleared and the
            // converted data left in place.
            if (DEATH)
            {
                IsConversionState = false;
                yield break;
            }

            // A finished game ends the countdown early but still reverts below.
            if (IngameBase.i.IsFinishedGame)
                break;

            // READY, EVENT and skill pause freeze the countdown.
            bool bEvent = (IngameBase.i.STATE == GAME_STATE.READY) || (GAME_STATE.EVENT == IngameBase.i.STATE);
            if (bEvent || SkillTimeScaler.i.IS_PAUSE)
                continue;

            conversion_duration -= Time.fixedDeltaTime;
            UpdateSkillTimeGauge(conversion_duration / duration);
        }

        EndSkillTimeGauge();

        m_state_manager.ACTIVE = false;

        if (string.IsNullOrEmpty(fx) == false && string.IsNullOrEmpty(fx_path) == false)
        {
            Transform effect = ParticlePlayer.i.PlayPrefabLocal(fx, fx_path, m_unitTransform, Vector3.zero, 0f, true);
            IngameUtil.AttachObjectToUnit(this, fx, effect);
        }

        // The ratio taken at the end is carried back onto the original maximum, so damage taken
        // while converted carries over.
        float cur_hp_rate = HP / HP_MAX;

        if (UpdateFromCardData(m_origin_cd) == false)
        {
            IsConversionState = false;
            Debug.LogError("Fatal Error : Failed to Update Conversion Card Data");
            yield break;
        }

        IsConversionState = false;

        SetHP(HP_MAX * cur_hp_rate, false);
        IngameUIMain.Instance.Restore(this);

        // After the game has finished, the AI stays off and the unit just loops stand.
        if (IngameBase.i.IsFinishedGame)
        {
            RunAnimation("stand", 1.0f, false, true);
        }
        else
        {
            m_state_manager.ACTIVE = true;
            m_state_manager.TryStateSearch();
        }
    }


	#region passive

    public bool IsExistPassiveSkill(PASSIVE_EFFECT_TYPE type)
    {
        return PassiveSkillManagerComp.IsExistPassiveSkill(type);
    }

    public float GetPassiveSkillValue(PASSIVE_EFFECT_TYPE type)
    {
        return PassiveSkillManagerComp.GetPassiveSkillValue(type);
    }

    /// <summary>
    /// Converts a percent to a fraction: 25 becomes 0.25.
    /// </summary>
    public float GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE type)
    {
        return GetPassiveSkillValue(type) * 0.01f;
    }

    public bool IsChancePassive(PASSIVE_EFFECT_TYPE passiveType)
    {
        // With integer arguments, Random.Range(1, 100) returns 1 to 99. A value of 30 succeeds on
        // 1 to 30, which is 30 of 99 outcomes, and any value of 99 or more succeeds every time.
        return (IsExistPassiveSkill(passiveType) && (UnityEngine.Random.Range(1, 100) <= GetPassiveSkillValue(passiveType)));
    }

    #endregion

    /// <summary>
    /// 액티브 스킬 옵션 관련 함수
    /// </summary>
    #region active skill

    public bool IsExistActiveOption(ACTIVE_SKILL_OPTION_TYPE type, ActiveSkillObject skillObject)
    {
        // A null skill object means no options: existence checks return false and values return 0.
        if (skillObject != null)
        {
            return skillObject.m_optionManager.IsExist(type);
        }

        return false;
    }

    public float GetRateActiveOptionValue(ACTIVE_SKILL_OPTION_TYPE type, ActiveSkillObject skillObject)
    {
        if (skillObject != null)
        {
            // Returns the option value as a fraction, so 15 becomes 0.15; GetActiveOptionValue
            // returns the same value unscaled.
            return skillObject.m_optionManager.GetValue(type) * 0.01f;
        }

        return 0f;
    }

    public float GetActiveOptionValue(ACTIVE_SKILL_OPTION_TYPE type, ActiveSkillObject skillObject)
    {
        if (skillObject != null)
        {
            return skillObject.m_optionManager.GetValue(type);
        }

        return 0f;
    }

    #endregion


    public void RemoveBuff(BUFF_EFFECT_TYPE buff_type, BUFF_END_TYPE buff_end_type)
    {
        // Both buff helpers do nothing when there is no buff manager.
        if (m_unitBuffManager == null)
        {
            return;
        }

        m_unitBuffManager.Remove(buff_type, buff_end_type);
    }

    public void RemoveBuffAll(BUFF_GOB_TYPE buff_gob_type, BUFF_END_TYPE buff_end_type)
    {
        if (m_unitBuffManager != null)
        {
            m_unitBuffManager.RemoveBuffAll(buff_gob_type, buff_end_type);
        }
    }

    #region 죽어서 사라지는 부분
    /// <summary>
    /// 유닛의 사망 처리를 진행합니다.
    /// </summary>
    public IEnumerator RunDie()
    {
        // In the tutorial, guardians skip the whole death process.
        if (App.Instance.GameMode == GAME_MODE.TUTORIAL && tag == "Guardian")
        {
            yield break;
        }

        // Attacks and any running skill are stopped first.
        UnitBasicAttackComp.StopAttack(false);
        if (m_skill_mgr.IsPlaying())
            m_skill_mgr.Stop(true, false);

        // A dependent timer still running is stopped here, so RunDependentUnitCR does not also
        // terminate this unit later.
        if (m_isDependentUnit && m_dependent_cr != null)
        {
            StopCoroutine(m_dependent_cr);
            m_dependent_cr = null;
        }

        // Each living dependent is set to 0 HP and runs its own death, which repeats this step for
        // its own dependents.
        if (m_dependentUnit_list != null && m_dependentUnit_list.Count > 0)
        {
            foreach (var dependent in m_dependentUnit_list)
            {
                if (Util.IsAlive(dependent))
                {
                    dependent.HP = 0f;
                    StartCoroutine(dependent.RunDie());
                }
            }
            m_dependentUnit_list.Clear();
        }

        //  보스 몬스터 체력바 표시되어있는것을 죽이자
        if (IS_LINKED_AS_STAGE_BOSS) m_bossLifeBar.RunBossDie();

        // 각종 버프 제거
        if (!IngameBase.i.IsFinishedGame)
        {
            // While the game is still running, every unit's buff manager is told about this death
            // through KeepOnDeath.
            List<Unit> all_unit_list = UnitManager.i.GetListAllInOne();

            if (all_unit_list != null && all_unit_list.Count > 0)
            {
                foreach (var it_unit in all_unit_list)
                {
                    if (it_unit == null)
                        continue;

                    UnitBuffManager buff_mgr = it_unit.UnitBuffManagerComp;
                    if (buff_mgr != null)
                        buff_mgr.KeepOnDeath(this);
                }
            }
        }

        // Sign of death works once per unit; after use it stays spent.
        if(m_usedSignOfDeath == false)
        {
            BuffObject bo = m_unitBuffManager.Get(BUFF_EFFECT_TYPE.SIGN_OF_DEATH);

            if (bo != null && !IngameBase.i.IsFinishedGame)
            {
                // AI off, attacks stopped, hits ignored through NEVER_DIE, and revival marked as
                // pending.
                m_state_manager.STATE = UNIT_AI_STATE.NONE;
                UnitBasicAttackComp.StopAttack(true);
                NEVER_DIE = true;
                m_usedSignOfDeath = true;
                m_isReservedRebirth = true;

                RunAnimation(TYPE_ANI_ACTION.die);
                if (m_usedFxObject != null)
                {
                    ParticlePlayer.i.ResetSpawn(m_usedFxObject);
                    m_usedFxObject = null;
                }
                
                // DEATH is set during the wait, so Heal is ignored and RunAnimation accepts only
                // die.
                DEATH = true;

                float wait_time = 1.0f;

                // The wave count is saved so that a wave change during the wait can be detected.
                int deathWavePoint = WaveSystemManager.i.m_wave_count;

                yield return new WaitForSeconds(m_characterAnimation.GetTime(TYPE_ANI_ACTION.die.ToString()));

                bool rebirth_while_moving = false;

                // In horde waves the wait is a flat second. Otherwise it runs up to one second in
                // fixed steps and ends early on a wave change, which then moves the revived unit
                // back to its starting zone.
                if (WaveSystemManager.i.m_waveType == INGAME_WAVE_TYPE.HORDE)
                {
                    yield return new WaitForSeconds(wait_time);
                }
                else
                {
                    while (wait_time > 0f)
                    {
                        if (deathWavePoint != WaveSystemManager.i.m_wave_count)
                        {
                            rebirth_while_moving = true;
                            break;
                        }

                        yield return new WaitForFixedUpdate();
                        wait_time -= Time.fixedDeltaTime;
                    }
                }

                if (!IngameBase.i.IsFinishedGame)
                {
                    // If the game finished during the wait, revival is skipped and execution falls
                    // through to the normal death below with the flags still set.
                    DEATH = false;

                    if (CompareTag("Guardian"))
                    {
                        IngameSkillBtns btns = IngameUIMain.Instance.GetSkillButtons(UUID);

                        if (btns != null)
                        {
                            btns.ResetOverloading();
                            btns.Reset(this);
                        }
                    }

                    // Revival HP is HP_MAX times BUFF_RATE, kept between 1 and HP_MAX: with a max
                    // of 1000, a rate of 0.3 gives 300, 1.5 gives 1000 and 0 gives 1.
                    float hpValue = HP_MAX * bo.BUFF_RATE;
                    if (hpValue > HP_MAX)
                        hpValue = HP_MAX;
                    else
                    {
                        if (hpValue <= 0f)
                            hpValue = 1f;
                    }

                    HP = hpValue;


                    // All buffs are removed, including the sign-of-death buff, whose effect names
                    // are still read from bo just after.
                    m_unitBuffManager.RemoveBuffAll(BUFF_GOB_TYPE.ALL, BUFF_END_TYPE.SYSTEM);
                    ParticlePlayer.i.PlayPrefabLocal(bo.m_effect_splash_hit_name, bo.m_effect_splash_hit_name_path, transform, Vector3.zero, 0f, false);

                    //reset direction
                    Transform scaleTrans = m_characterAnimation.transform;
                    // Sets the x scale to a size of 1 and keeps its sign, so the unit keeps facing
                    // the same way.
                    bool isDirLeft = scaleTrans.localScale.x > 0f;
                    scaleTrans.localScale = new Vector3((isDirLeft ? 1f : -1f), 1f, 1f);

                    NEVER_DIE = false;
                    m_usedUndead = false;
                    m_isReservedRebirth = false;

                    // MoveEvent after a wave change, otherwise a fresh state search.
                    if (rebirth_while_moving)
                    {
                        m_state_manager.MoveEvent(StartingZone, 6.0f);
                    }
                    else
                    {
                        m_state_manager.TryStateSearch();
                    }

                    // Two specific base ids play their own revival clip.
                    switch (BASE_ID)
                    {
                        case 3210:
                            SoundManager.PlaySFX(Util.LoadAudioClip("3210_02_03", "Sounds/SFX_ActiveSkill"));
                            break;

                        case 2230:
                            SoundManager.PlaySFX(Util.LoadAudioClip("2230_02_03", "Sounds/SFX_ActiveSkill"));
                            break;
                    }

                    yield break;
                }
            }
        }

        // From here on the death is final.
        DEATH = true;
        m_usedUndead = false;

        if(m_transformLastSkillBubbleText != null)
        {
            ParticlePlayer.i.ResetSpawn(m_transformLastSkillBubbleText);
        }

        // 피격 플래시 효과 제거
        // -	사실상 색상과 속도에 대한 리셋 기능이라고 봐도 무난합니다.
        // -	진행중인 EffectTween에 대해서 중지합니다.
        UnitAnimationComp.SetColor(Color.white);

        // 카드 데이터 업데이트
        CardData target_card = m_origin_cd == null ? m_cd : m_origin_cd;
        // target_card is the card from before any conversion when one exists, so a converted
        // unit's death is stamped and listed under its original card.
        target_card.m_death_time = Time.timeSinceLevelLoad;
        if (target_card.m_isEventTypeUnit == false)
        {
            if (gameObject.CompareTag("Guardian"))
            {
                UnitManager.i.m_cards_myteam_death.Add(target_card);
                UnitManager.i.m_myTeamDeathStartingZones.Add(m_startingZone);
                UnitManager.i.m_myTeamDeathPositions.Add(transform.position);
            }
            else
            {
                UnitManager.i.m_cards_monster_wave_death.Add(target_card);
                UnitManager.i.m_monsterWaveDeathPositions.Add(transform.position);
            }
        }

        // 부활 몬스터가 폭탄 몬스터가 아닐때만
        if (!IS_REBIRTHED)
            UnitManager.i.AddMonsterKillHistory(PROMOTION_ID);

        // The game is told about the death before colliders and bars are turned off.
        IngameBase.i.CallDie(this);

        m_shadow.SetActive(false);
        m_boxCollider.enabled = false;

        // The controller stays enabled but its center is moved to x 100; Terminate disables the
        // controller instead.
        Vector3 center = m_characterController.center;
        center.x = 100;
        m_characterController.center = center;

        if (m_lifeBarObject != null)
        {
            m_lifeBarObject.gameObject.SetActive(false);
        }

        //이동 등등 정지
        iTween.Stop(gameObject);

        m_unitBuffManager.RemoveBuffAll(BUFF_GOB_TYPE.ALL, BUFF_END_TYPE.SYSTEM);
        m_unitPassiveSkillManager.RemoveEffects();

        if (m_usedFxObject != null)
        {
            ParticlePlayer.i.ResetSpawn(m_usedFxObject);
            m_usedFxObject = null;
        }

        // Dependent units drop no gold and make no UI death call. Monsters drop gold except in
        // hero story mode or when rebirthed.
        if (!m_isDependentUnit)
        {
            if (CompareTag("Monster"))
            {
                if (App.Instance.GameMode != GAME_MODE.HERO_STORY && !IS_REBIRTHED)
                {
                    IngameLooting.i.StartGoldLooting(UUID, transform.position, this);
                }
            }
            else if (CompareTag("Guardian"))
            {
                IngameUIMain.Instance.CallDie(UUID);
            }
        }

        // The death voice and die animation start together.
        Util.PlayVoiceAudioClip(BASE_ID, SFX_VOICE_TYPE.DEATH, 1, true);

        // 캐릭터 사망 모션 진행
        RunAnimation(TYPE_ANI_ACTION.die);

        // Rewards below wait for the full length of the die clip.
        yield return new WaitForSeconds(m_characterAnimation.GetTime(TYPE_ANI_ACTION.die.ToString()));

        if (!m_isDependentUnit)
        {
            //이펙트 위치를 캐릭터 몸통으로 두기 위해 목 아래 본 메꽂 이펙트 처리 합니다 특정 몬스터에게 적용합니다
            // Skeleton Bone 연동이 되지 않을 때에 한정해서는, Native에서의 Transform 값을 이용하여, SkeletonBone에 대한 Transform Point를 처리합니다.
            Vector3 resultPosition = transform.position;
            // Loot starts at the spine root bone turned into world space, or at the unit's
            // position when the bone is not found.
            Spine.Bone bone = m_characterAnimation.FindSpineBone("root");
            if (bone != null)
            {
                Vector3 bonePosition = new Vector3(bone.WorldX, bone.WorldY, 0f);
                resultPosition = transform.TransformPoint(bonePosition);
            }

            if (CompareTag("Guardian"))
            {
                // A dead guardian spills 8 power and 8 mana orbs and grants 20 of each point; a
                // dead monster spills 2 of each and grants 80. Explorer mode grants no points.
                for (int i = 0; i < 8; ++i)
                {
                    IngameLooting.i.SkillPointStart(DROP_ITEM_ID_TYPE.SOUL_BALL_POWER, resultPosition);
                    IngameLooting.i.SkillPointStart(DROP_ITEM_ID_TYPE.SOUL_BALL_MANA, resultPosition);
                }

                //훈련소에서는 보상 없음
                if (App.Instance.GameMode != GAME_MODE.EXPLORER)
                {
                    MonsterCostManager.Instance.PowerPoint += 20;
                    MonsterCostManager.Instance.ManaPoint += 20;
                }
            }
            else if (CompareTag("Monster"))
            {
                //훈련소에서는 보상 없음
                if (App.Instance.GameMode != GAME_MODE.EXPLORER)
                {
                    MonsterCostManager.Instance.PowerPoint += 80;
                    MonsterCostManager.Instance.ManaPoint += 80;
                }

                for (int i = 0; i < 2; ++i)
                {
                    IngameLooting.i.SkillPointStart(DROP_ITEM_ID_TYPE.SOUL_BALL_POWER, resultPosition);
                    IngameLooting.i.SkillPointStart(DROP_ITEM_ID_TYPE.SOUL_BALL_MANA, resultPosition);
                }
            }
        }

        // The body stays for 5 s, then fades over 0.5 s unless a revival is pending, then 1.5 s
        // more pass before cleanup.
        yield return new WaitForSeconds(5.0f);

        if (!m_isReservedRebirth && UnitAnimationComp != null)
        {
            UnitAnimationComp.FadeOut(0.5f, "Destroy");
        }

        yield return new WaitForSeconds(1.5f);

        // A temporary recall zone belongs to this unit and is destroyed with it.
        if (m_startingZone != null && m_startingZone.gameObject.name.Equals("RecallStartingZone"))
        {
            Destroy(m_startingZone.gameObject);
            m_startingZone = null;
        }


        // In the code shown, the flag is still set here when the game finished during a
        // sign-of-death wait. The unit then checks every second and reports death again once no
        // other living unit shares its tag.
        while (m_isReservedRebirth)
        {
            yield return new WaitForSeconds(1f);

            bool isNotAlone = false;

            // Only living units other than this one count; null entries are skipped.
            List<Unit> ret_list = UnitManager.i.GetListFromTag(base.tag, false);
            foreach (Unit unit in ret_list)
            {
                if (unit != null)
                {
                    // 나 자신이 아니면서도 사망하지 않은 유닛이 있는지 체크
                    if (unit != this && unit.DEATH == false)
                    {
                        isNotAlone = true;
                        break;
                    }
                }
            }

            if (isNotAlone == false)
            {
                m_isReservedRebirth = false;
                IngameBase.i.CallDie(this);
            }
        }

        // Hands the unit to UnitManager for removal after all delays.
        UnitManager.i.Destroy(this);
    }

    /// <summary>
    /// 각종 유닛들이 소멸하도록 합니다.
    /// </summary>
    public void Terminate()
    {
        // Immediate removal with no animation, loot or revival check; RunDependentUnitCR calls it
        // before UnitManager.Destroy.
        DEATH = true;

        m_state_manager.STATE = UNIT_AI_STATE.NONE;

        // 부활 몬스터가 폭탄 몬스터가 아닐때만
        if (!IS_REBIRTHED)
            UnitManager.i.AddMonsterKillHistory(PROMOTION_ID);

        // Attacks, buffs and skills are stopped, and each skill object is destroyed before the
        // list is emptied.
        UnitBasicAttackComp.StopAttack(true);
        UnitBuffManagerComp.RemoveBuffAll(BUFF_GOB_TYPE.ALL, BUFF_END_TYPE.SYSTEM);
        m_skill_mgr.Stop(false, false);
        m_skill_mgr.m_activated_skill = null;
        foreach (var skill in m_skill_mgr.GetList())
        {
            if (skill)
            {
                Destroy(skill.gameObject);
            }
        }
        m_skill_mgr.GetList().Clear();
        m_shadow.SetActive(false);
        // The controller is disabled, unlike RunDie, which only moves its center.
        m_characterController.enabled = false;
        if (m_lifeBarObject != null)
        {
            m_lifeBarObject.gameObject.SetActive(false);
        }

        //이동 등등 정지
        iTween.Stop(gameObject);

        if (m_usedFxObject != null)
        {
            ParticlePlayer.i.ResetSpawn(m_usedFxObject);
            m_usedFxObject = null;
        }

        if (m_startingZone != null && m_startingZone.gameObject.name.Equals("RecallStartingZone"))
        {
            Destroy(m_startingZone.gameObject);
            m_startingZone = null;
        }
        if (CompareTag("Guardian"))
        {
            IngameUIMain.Instance.CallDie(UUID);
        }
        IngameBase.i.CallDie(this);
        // DoDespawn comes last and returns the bone to the pool after the game has been told.
        DoDespawn();
    }

	#endregion

    public void CallDie(GameObject go)
    {
        // Dead units ignore other deaths.
        if (DEATH)
        {
            return;
        }

        // Only a death of the current target matters; the unit then searches for a new target.
        if (m_target_unit != null && m_target_unit.gameObject == go)
        {
            m_target_unit = null;
            m_state_manager.TryStateSearch();
        }
    }

	//몬스터별로 찾아서 지우고 해제시킴
    public virtual void OnDestroy()
    {
		
        m_characterAnimation = null;
		// The shadow is destroyed explicitly, and so is the life bar, because DoDespawn may have
		// detached it from this object.
		Destroy(m_shadow);
        m_shadow = null;
		
        if (null != m_lifeBarObject)
        {
            GameObject lifebar_obj_go = m_lifeBarObject.gameObject;
            Destroy(lifebar_obj_go);
            m_lifeBarObject = null;
        }

        // The remaining references are dropped and the melee list is emptied and nulled, so any
        // use after this throws.
        m_state_manager = null;
        m_unitAnimation = null;
        m_unitTargetFinder = null;
        m_unitBasicAttack = null;
        m_unitBuffManager = null;
        m_unitDamageCalculator = null;
        m_unitController = null;
        m_skill_mgr = null;
        m_unitSkillCollider = null;
        m_target_unit = null;
        m_list_from_target_melee.Clear();
        m_list_from_target_melee = null;
    }
}
