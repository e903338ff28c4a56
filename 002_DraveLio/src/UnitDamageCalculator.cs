/*
 * Turns a raw attack power or heal amount into the final value applied to the owning unit, which
 * is always the receiver of the hit or heal. Each damage entry reads the owner through a weak
 * reference set in Awake. It then scales attack power by the attacker's buffs and the owner's
 * defence by the owner's buffs, lowers that defence by an ignore share, and rolls a critical on
 * attack power. Next it applies a 300/(300+dp) reduction with a random 1.6–1.9 spread and
 * multiplies by a summed extra-damage rate floored at 0.2, returning at least 1 unless the owner
 * is missing. The field m_damageType is shared state: each entry must set it before CalcBaseAP and
 * CalcBaseDP, which read it to choose physical or magical buffs. Heals skip defence and instead
 * multiply by caster and receiver bonus percentages.
 */
#define ENABLE_DEBUG_LOG

using System;
using UnityEngine;

// 데미지 공식에 맞게 데미지 값을 변형시키는 class.
// 실제 데미지 changed 이벤트가 발생되기 전 전처리 과정에 들어감.
// 공식 예상 책임:
//  - 직업별 감쇠 / 증가 공식
//  - 버프로 인한 증감
//  - 재각성 효과
//  - 속성 상성에 의한 증감
//  - 부가 효과에 인한 증감
public class UnitDamageCalculator : MonoBehaviour
{
    /// <summary>
    /// Weak handle to the Unit on this GameObject, the defender or heal receiver. Every entry point
    /// reads UnitRef first and returns 0 when it is gone. CalcBaseDP logs and leaves dp unchanged
    /// in that case.
    /// </summary>
    UnitWeakRef m_unitWeakRef = null;

    /// <summary>
    /// Set by each attack entry before CalcBaseAP and CalcBaseDP, because both read it to pick the
    /// physical or magical buff branch. CalcExtraDamage sets it from the attack data before its
    /// CalcBaseDP.
    /// </summary>
    SOUL_DAMAGE_TYPE m_damageType = SOUL_DAMAGE_TYPE.PHYSICAL;

    void Awake()
    {
        // Caches the owner once at startup, so every calculation on this component refers to the
        // same Unit.
        m_unitWeakRef = new UnitWeakRef(GetComponent<Unit>());
    }

    //===================================================================
    // 각 타입별 공격에 대한 데미지공식을 처리해준다.
    //===================================================================

    // 기본 공격
    public float CalcBasicAttack(float ap, SOUL_DAMAGE_TYPE damageType, SKILL_COST_TYPE costType, Unit from_unit, ref bool is_critical)
    {
        // Basic-attack damage pipeline, in this order: buffed AP, buffed DP, defence ignore,
        // critical on AP, defence reduction, then the extra-damage rate. is_critical is only ever
        // set to true here, never reset, so the caller decides its starting value.
        Unit unit = null;
        unit = m_unitWeakRef.UnitRef;
        if (null == unit)
        {
            Debug.LogError("Fatal Error: Owner unit is Null.");
            return 0.0f;
        }

        if (from_unit == null)
        {
            Debug.LogError("Fatal Error: From unit is Null.");
            return 0.0f;
        }

        // Must come before CalcBaseAP and CalcBaseDP. The field keeps its value between calls, so
        // skipping this would apply the buff branch of whatever damage type the previous call
        // used.
        m_damageType = damageType;

        // Attack buffs come from the attacker's buff manager, not the owner's.
        CalcBaseAP(ref ap, from_unit);

        // dp
        float dp = 0.0f;
        // A damage type other than PHYSICAL or MAGICAL leaves dp at 0, so CalcAP's reduction
        // factor is 300/300 and attack power passes through unreduced.
        switch (damageType)
        {
            case SOUL_DAMAGE_TYPE.PHYSICAL:
                dp = unit.PhysicalDP;
                break;

            case SOUL_DAMAGE_TYPE.MAGICAL:
                dp = unit.MagicalDP;
                break;
        }
        // Defence is scaled by the owner's own buffs, using the branch selected by m_damageType
        // set above.
        CalcBaseDP(ref dp);

        // 방어력 무시 적용
        float ignore_defense_percent = CalcIgnoreDefence(from_unit, HIT_TYPE.BASIC_ATTACK);
        // CalcIgnoreDefence caps positive shares at 1, so dp never goes below 0 here. For example,
        // dp 200 with a 0.25 ignore share becomes 150. A share of 0 or less skips the step.
        if (ignore_defense_percent > 0.0f)
        {
            dp = dp * (1.0f - ignore_defense_percent);  // 방어력 무시 확률만큼 방어력을 낮춰서 계산한 것과 동일한 효과
        }


        float rnd = 0.0f;

        #region 크리티컬

        float critical_rate = CalcCriticalRate(from_unit, HIT_TYPE.BASIC_ATTACK);
        // The roll covers 0 to 1, so the critical rate is the chance of a critical hit.
        rnd = UnityEngine.Random.Range(0.0f, 1.0f);
        // Critical rate is already clamped to 0–1. For example, a rate of 0.3 makes a critical
        // whenever the roll is 0.3 or lower. In play mode on the training ground the critical is
        // rolled but never applied. Outside play mode, the || short-circuits and App.Instance is
        // not read.
        if (rnd <= critical_rate)
        {
            // 연습장 하드코딩!
            if (!Application.isPlaying || App.Instance.GameMode != GAME_MODE.TRAINING_GROUND)
            {
                float critical_rate_damage = CalcCriticalDamageRate(from_unit, HIT_TYPE.BASIC_ATTACK);

                // The multiplier scales AP before the defence step, so the critical scales the
                // final result proportionally. For example, ap 1000 with a rate of 1.5 becomes
                // 1500 before reduction.
                ap *= critical_rate_damage;

                is_critical = true;
            }
        }
        #endregion

        // Applies the random 1.6–1.9 spread and the 300/(300+dp) reduction to the possibly
        // critical AP.
        CalcAP(ref ap, dp);

        // Both helpers return signed deltas around a base of 1. For example, an OnCast result of
        // +0.3 and an OnHit result of −0.2 give a multiplier of 1.1.
        float extra_damage = 1.0f;

        extra_damage += CalcDamageRate_OnCast(from_unit,
            unit,
            HIT_TYPE.BASIC_ATTACK);


        extra_damage += CalcDamageRate_OnHit(unit, HIT_TYPE.BASIC_ATTACK, from_unit.tag);

        // The floor keeps at least 20% of the damage. Deltas summing to −1.5 would otherwise give
        // a negative multiplier.
        extra_damage = Mathf.Max(0.2f, extra_damage);
        ap *= extra_damage;

        // Every hit that reaches this point deals at least 1, even if buffs drove AP to zero or
        // below.
        if (ap < 1.0f)
            ap = 1.0f;

        return ap;
    }

    // 스킬 공격
    public float CalcSkillAttack(float ap, SOUL_DAMAGE_TYPE damageType, SKILL_COST_TYPE costType, Unit from_unit, ActiveSkillObject skillObject, ref bool is_critical, float charge_time)
    {
        // Same pipeline as CalcBasicAttack, with three differences. Defence ignore also reads the
        // skill's options. Critical rate and damage skip the basic-attack-only passives. OnCast
        // receives the skill and its charge time. A null skillObject makes OnCast log and return a
        // 0 delta, but damage is still computed.
        Unit unit = null;
        unit = m_unitWeakRef.UnitRef;
        if (null == unit)
        {
            Debug.LogError("Fatal Error: Owner unit is Null.");
            return 0.0f;
        }

        if (from_unit == null)
        {
            Debug.LogError("Fatal Error: From unit is Null.");
            return 0.0f;
        }

        // Must precede CalcBaseAP and CalcBaseDP for the same reason as in CalcBasicAttack.
        m_damageType = damageType;

        CalcBaseAP(ref ap, from_unit);

        // dp
        float dp = 0.0f;
        switch (damageType)
        {
            case SOUL_DAMAGE_TYPE.PHYSICAL:
                dp = unit.PhysicalDP;
                break;

            case SOUL_DAMAGE_TYPE.MAGICAL:
                dp = unit.MagicalDP;
                break;
        }
        CalcBaseDP(ref dp);

        // 방어력 무시 적용
        float ignore_defense_percent = CalcIgnoreDefence(from_unit, HIT_TYPE.SKILL, skillObject);
        if (ignore_defense_percent > 0.0f)
        {
            dp = dp * (1.0f - ignore_defense_percent);  // 방어력 무시 확률만큼 방어력을 낮춰서 계산한 것과 동일한 효과
        }


        float rnd = 0.0f;

        #region 크리티컬

        // With HIT_TYPE.SKILL the rate comes only from the attacker's CriticalPercent, clamped to
        // 0–1.
        float critical_rate = CalcCriticalRate(from_unit, HIT_TYPE.SKILL);
        rnd = UnityEngine.Random.Range(0.0f, 1.0f);
        if (rnd <= critical_rate)
        {
            // 연습장 하드코딩!
            if (!Application.isPlaying || App.Instance.GameMode != GAME_MODE.TRAINING_GROUND)
            {
                // With HIT_TYPE.SKILL the multiplier is CriticalDamage divided by 100 with no
                // passive bonus. For example, 150 gives 1.5.
                float critical_rate_damage = CalcCriticalDamageRate(from_unit, HIT_TYPE.SKILL);

                ap *= critical_rate_damage;

                is_critical = true;
            }
        }
        #endregion

        CalcAP(ref ap, dp);


        float extra_damage = 1.0f;

        // A charge time of one second or more adds 0.2 per whole second inside OnCast.
        extra_damage += CalcDamageRate_OnCast(from_unit,
            unit,
            HIT_TYPE.SKILL,
            skillObject,
            charge_time);

        // OnHit takes the attacker's tag so awaken bonuses are looked up for the attacking side.
        extra_damage += CalcDamageRate_OnHit(unit, HIT_TYPE.SKILL, from_unit.tag);

        extra_damage = Mathf.Max(0.2f, extra_damage);
        ap *= extra_damage;

        if (ap < 1.0f)
            ap = 1.0f;

        return ap;
    }

    // 힐 체크
    public float CalcHeal(ref float add_hp, Unit from_unit, HEAL_TYPE heal_type, ref bool is_critical, ActiveSkillObject skillObject = null)
    {
        // Heal pipeline: a critical roll on the caster's stats, then a caster factor for supporter
        // jobs only, then a receiver factor. The result is written back through add_hp and also
        // returned.
        Unit unit = null;
        unit = m_unitWeakRef.UnitRef;
        if (null == unit)
        {
            Debug.LogError("Fatal Error: Owner unit is Null.");
            return 0.0f;
        }

        if (from_unit == null)
        {
            Debug.LogError("Fatal Error: From unit is Null.");
            return 0.0f;
        }

        float critical_rate = Mathf.Max(0.0f, Mathf.Min(1.0f, (from_unit.CriticalPercent) * 0.01f));  // 0.0 ~ 1.0
        // The roll runs from 0.01 to 1 and is compared against CriticalPercent divided by 100. For
        // example, 25 gives 0.25, about a one-in-four chance.
        float rnd = UnityEngine.Random.Range(0.01f, 1.0f);
        if (rnd <= (from_unit.CriticalPercent) * 0.01f)
        {
            float critical_rate_damage = Mathf.Max(0.0f, (from_unit.CriticalDamage) * 0.01f);     // 0.0 ~
            // CriticalDamage is read as a percentage multiplier. For example, 150 turns a 400 heal
            // into 600.
            add_hp = add_hp * ((from_unit.CriticalDamage) * 0.01f);

            is_critical = true;
        }

        // 시전자 계산

        if (from_unit.m_job == SoulJob.SUPPORTER || from_unit.m_job == SoulJob.MAGIC_SUPPORTER)
        {
            // Reached only when the caster has one of the two supporter jobs. HealAdd is a
            // percentage that becomes the whole multiplier, not 1 plus a bonus. For example, 100
            // leaves the heal unchanged and 120 gives 1.2 times. Skill and passive rates are added
            // on top of it.
            float heal_percent = from_unit.HealAdd * 0.01f;

            if (skillObject != null)
            {
                // The skill's heal option counts only when caster and receiver share a tag.
                if (from_unit.CompareTag(unit.tag))
                {
                    if (from_unit.IsExistActiveOption(ACTIVE_SKILL_OPTION_TYPE.SKILL_HEAL_ADD_RATE, skillObject))
                    {
                        float skill_opt_heal = from_unit.GetRateActiveOptionValue(ACTIVE_SKILL_OPTION_TYPE.SKILL_HEAL_ADD_RATE, skillObject);
                        // Only positive option values are added, so a negative value cannot reduce
                        // the heal here.
                        if (skill_opt_heal > 0.0f)
                        {
                            heal_percent += skill_opt_heal;
                        }
                    }
                }
            }

            // The caster's HEAL_ADD passive adds to the same factor; only positive values count.
            if (from_unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.HEAL_ADD))
            {
                float heal_add = from_unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.HEAL_ADD);
                if (heal_add > 0.0f)
                {
                    heal_percent += heal_add;
                }
            }

            // Clamping at 0 keeps the heal from turning into damage when bonuses sum negative.
            heal_percent = Mathf.Max(0.0f, heal_percent);
            add_hp = add_hp * heal_percent;
        }

        // 대상자 계산

        // + 힐량 증가  ////////////////////////////////////////////////

        float recover_percent = unit.RecoverAdd * 0.01f;

        // Receiver side: RecoverAdd is also a percentage used as the whole multiplier. The
        // RECOVER_ADD passive adds only when positive.
        if (unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.RECOVER_ADD))
        {
            float recover_add = unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.RECOVER_ADD);
            if (recover_add > 0.0f)
            {
                recover_percent += recover_add;
            }
        }

        // Adds the caster's current HP fraction. For example, a caster at 800 of 1000 HP adds 0.8.
        if (from_unit.IsExistActiveOption(ACTIVE_SKILL_OPTION_TYPE.SKILL_RECOVER_ADD_RATE_OVERHP, skillObject))
        {
            recover_percent += from_unit.HP / from_unit.HP_MAX;
        }
        if (from_unit.IsExistActiveOption(ACTIVE_SKILL_OPTION_TYPE.SKILL_RECOVER_ADD_RATE_LESSHP, skillObject))
        {
            // Adds the caster's missing HP fraction. For example, 800 of 1000 HP adds 0.2.
            recover_percent += (from_unit.HP_MAX - from_unit.HP) / from_unit.HP_MAX;
        }
        if (from_unit.IsExistActiveOption(ACTIVE_SKILL_OPTION_TYPE.SKILL_RECOVER_ADD_RATE_LESS50HP, skillObject))
        {
            // The option and its value belong to the caster, but the test uses the receiver's HP
            // ratio. For example, 400 of 1000 HP qualifies.
            if ((unit.HP / unit.HP_MAX) < 0.5f)
            {
                recover_percent += from_unit.GetRateActiveOptionValue(ACTIVE_SKILL_OPTION_TYPE.SKILL_RECOVER_ADD_RATE_LESS50HP, skillObject);
            }
        }

        // Clamped so the receiver factor never makes the heal negative; this multiplies whatever
        // the caster step produced.
        recover_percent = Mathf.Max(0.0f, recover_percent);
        add_hp = add_hp * recover_percent;

        return add_hp;
    }

    //-----------------------------------------------------

    // 직접 공격 데미지를 생성하지 않은 경우의 데미지
    public float CalcExtraDamage(float ap, ref bool is_critical, FightObject fightObject = null)
    {
        // Damage not produced by a direct attack. When fightObject carries attack data, its stored
        // damage type, ignore rate, critical rate and critical multiplier are used as given.
        // CalcBaseAP and OnCast are skipped, so no attacker buffs or attacker bonuses apply.
        // Without attack data, only the owner's DAMAGE_DECREASE buff applies, with no defence,
        // critical or random spread.
        Unit unit = null;
        unit = m_unitWeakRef.UnitRef;
        if (null == unit)
        {
            Debug.LogError("Fatal Error: Owner unit is Null.");
            return 0.0f;
        }

        float extra_damage = 1.0f;

        if (fightObject != null && fightObject.m_attack_data != null)
        {
            // The attack data carries the damage type, ignore, critical and tag values used for
            // the rest of this branch.
            UnitAttackData attack_data = fightObject.m_attack_data;

            // dp
            float dp = 0.0f;
            switch (attack_data.m_damage_type)
            {
                case SOUL_DAMAGE_TYPE.PHYSICAL:
                    dp = unit.PhysicalDP;
                    break;

                case SOUL_DAMAGE_TYPE.MAGICAL:
                    dp = unit.MagicalDP;
                    break;
            }
            // CalcBaseDP branches on the stored type.
            m_damageType = attack_data.m_damage_type;
            CalcBaseDP(ref dp);

            // 방어력 무시 적용
            float ignore_defense_percent = attack_data.IgnoreDefenceRate;
            // This share is used as stored, with no clamp.
            if (ignore_defense_percent > 0.0f)
            {
                dp = dp * (1.0f - ignore_defense_percent);  // 방어력 무시 확률만큼 방어력을 낮춰서 계산한 것과 동일한 효과
            }


            float rnd = 0.0f;

            #region 크리티컬

            // The stored rate is compared directly with a 0–1 roll, so it is a fraction, not a
            // percentage.
            float critical_rate = attack_data.CriticalRate;
            rnd = UnityEngine.Random.Range(0.0f, 1.0f);
            if (rnd <= critical_rate)
            {
                // 연습장 하드코딩!
                if (!Application.isPlaying || App.Instance.GameMode != GAME_MODE.TRAINING_GROUND)
                {
                    float critical_rate_damage = attack_data.CriticalDamageRate;

                    ap *= critical_rate_damage;

                    is_critical = true;
                }
            }
            #endregion

            // The random spread and defence reduction apply only on this attack-data path.
            CalcAP(ref ap, dp);

            // OnHit does not read its hit type. The attack data's tag selects which side's awaken
            // bonus against debuffed targets applies.
            extra_damage += CalcDamageRate_OnHit(unit, HIT_TYPE.SKILL, attack_data.m_tag);
        }
        else
        {
            // 버프 데미지 감소
            UnitBuffManager unit_buff_manager = unit.UnitBuffManagerComp;
            // UnitBuffManager is a Unity object, so this test fails both for null and for a
            // destroyed component.
            if (unit_buff_manager)
            {
                float rate = unit_buff_manager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.DAMAGE_DECREASE);
                if (rate > 0.0f)
                {
                    // Example: a 0.3 decrease leaves a multiplier of 0.7. Past 0.8, the floor
                    // below holds it at 0.2.
                    extra_damage -= rate;
                }
            }
        }

        // Same 0.2 floor and minimum of 1 as the direct attack entries.
        extra_damage = Mathf.Max(0.2f, extra_damage);
        ap *= extra_damage;

        if (ap < 1.0f)
            ap = 1.0f;

        return ap;
    }

    // 버프 등 간접 힐을 만드는 경우의 힐량
    public float CalcExtraHeal(ref float add_hp, HEAL_TYPE heal_type)
    {
        // Only BUFF, AWAKEN and AUTO_RECOVERY heals get the receiver's recover factor; any other
        // type returns add_hp unchanged. There is no critical roll and no caster factor here.
        Unit unit = null;
        unit = m_unitWeakRef.UnitRef;
        if (null == unit)
        {
            Debug.LogError("Fatal Error: Owner unit is Null.");
            return 0.0f;
        }

        switch (heal_type)
        {
            case HEAL_TYPE.BUFF:
            case HEAL_TYPE.AWAKEN:
            case HEAL_TYPE.AUTO_RECOVERY:
                {
                    // 대상자 계산

                    // + 힐량 증가  ////////////////////////////////////////////////

                    float recover_percent = unit.RecoverAdd * 0.01f;

                    if (unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.RECOVER_ADD))
                    {
                        float recover_add = unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.RECOVER_ADD);
                        if (recover_add > 0.0f)
                        {
                            recover_percent += recover_add;
                        }
                    }

                    recover_percent = Mathf.Max(0.0f, recover_percent);
                    // Example: RecoverAdd 100 plus a 0.2 passive gives a factor of 1.2, so a 50
                    // heal becomes 60.
                    add_hp = add_hp * recover_percent;
                }
                break;
        }

        return add_hp;
    }

    //===================================================================
    // 내부 공식 계산에 쓰이는 함수
    //===================================================================

    // 기본 공격력 보정
    public void CalcBaseAP(ref float ap, Unit fromUnit)
    {
        //--------------------------------------------------------------
        // 버프
        //--------------------------------------------------------------

        UnitBuffManager buffManager = fromUnit.UnitBuffManagerComp;
        // Without a buff manager, AP is returned unchanged. fromUnit itself must be non-null,
        // which the entry points check before calling.
        if (buffManager == null)
        {
            return;
        }

        // Buff rates add to and subtract from a base of 1. For example, ABILITY_UP 0.2,
        // ATTACK_DAMAGE_DECREASE 0.1 and PHYSICAL_ATTACK_INCREASE 0.15 on a physical hit give
        // 1.25. There is no clamp here; a result of zero or below survives until the entry methods
        // raise the final value to 1.
        float fRate = 1.0f;

        #region 버프 : 수치형

        // 공격 능력 증가.
        float r = buffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.ABILITY_UP);
        // Each lookup counts only when positive, so a zero or negative rate from the buff manager
        // has no effect.
        if (r > 0.0f)
        {
            fRate = fRate + r;
        }

        //카산드라 드라이브(크로노스감지기)
        r = buffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.CRAZY);
        if (r > 0.0f) {
            fRate = fRate + r;
        }

        // 물리/마법 통합
        r = buffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.ATTACK_DAMAGE_INCREASE);
        if (r > 0.0f)
        {
            fRate = fRate + r;
        }

        // 공격 능력 하락.
        r = buffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.ABILITY_DOWN);
        if (r > 0.0f)
        {
            fRate = fRate - r;
        }

        r = buffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.GROGGY);
        if (r > 0.0f)
        {
            fRate = fRate - r;
        }

        // 물리 / 마공 통합
        r = buffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.ATTACK_DAMAGE_DECREASE);
        if (r > 0.0f)
        {
            fRate = fRate - r;
        }

        // 물공
        switch (m_damageType)
        {
            // Physical-only buffs, selected by m_damageType rather than by a parameter, which is
            // why callers set the field first.
            case SOUL_DAMAGE_TYPE.PHYSICAL:
                {
                    r = buffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.PHYSICAL_ATTACK_INCREASE);
                    if (r > 0.0f)
                    {
                        fRate = fRate + r;
                    }

                    // 물리 공격 감소.
                    r = buffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.PHYSICAL_ATTACK_DECREASE);
                    if (r > 0.0f)
                    {
                        fRate = fRate - r;
                    }
                }
                break;
        }

        // 마공 
        switch (m_damageType)
        {
            // Magical-only buffs. A damage type that is neither gets only the shared buffs above.
            case SOUL_DAMAGE_TYPE.MAGICAL:
                {
                    r = buffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.MAGICAL_ATTACK_INCREASE);
                    if (r > 0.0f)
                    {
                        fRate = fRate + r;
                    }

                    // 마법 공격 감소.
                    r = buffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.MAGICAL_ATTACK_DECREASE);
                    if (r > 0.0f)
                    {
                        fRate = fRate - r;
                    }
                }
                break;
        }

        #endregion

        //--------------------------------------------------------------

        ap = ap * fRate;
    }

    //---------------------------------------------------------------------

    // 기본 방어력 보정
    private void CalcBaseDP(ref float dp)
    {
        // Scales the owner's defence by the owner's buffs with the same additive scheme as
        // CalcBaseAP. ABILITY_UP and CRAZY raise defence as well as attack, and ABILITY_DOWN and
        // GROGGY lower it. For example, DEFENCE_INCREASE 0.3 with DEFENCE_DECREASE 0.1 turns 200
        // into 240.
        Unit unit = null;
        unit = m_unitWeakRef.UnitRef;
        if (null == unit)
        {
            Debug.LogError("Fatal Error: Owner unit is Null.");
            return;
        }

        UnitBuffManager buffManager = unit.UnitBuffManagerComp;
        if (buffManager == null)
        {
            return;
        }

        float fRate = 1.0f;

        #region 버프 : 수치형

        // 공격 능력 증가.
        float r = buffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.ABILITY_UP);
        if (r > 0.0f)
        {
            fRate = fRate + r;
        }

        //카산드라 드라이브(크로노스감지기)
        r = buffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.CRAZY);
        if (r > 0.0f)
        {
            fRate = fRate + r;
        }

        // 방어력 증가
        r = buffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.DEFENCE_INCREASE);
        if (r > 0.0f)
        {
            fRate = fRate + r;
        }

        // 공격 능력 하락.
        r = buffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.ABILITY_DOWN);
        if (r > 0.0f)
        {
            fRate = fRate - r;
        }

        r = buffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.GROGGY);
        if (r > 0.0f)
        {
            fRate = fRate - r;
        }

        // 방어력 감소
        r = buffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.DEFENCE_DECREASE);
        if (r > 0.0f)
        {
            fRate = fRate - r;
        }

        // 물리
        switch (m_damageType)
        {
            // The typed defence buffs also depend on m_damageType. CalcExtraDamage sets that field
            // from its attack data just before calling this method.
            case SOUL_DAMAGE_TYPE.PHYSICAL:
                {
                    r = buffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.PHYSICAL_DEFENCE_INCREASE);
                    if (r > 0.0f)
                    {
                        fRate = fRate + r;
                    }

                    // 물리 방어력 감소.
                    r = buffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.PHYSICAL_DEFENCE_DECREASE);
                    if (r > 0.0f)
                    {
                        fRate = fRate - r;
                    }
                }
                break;
        }

        // 마법
        switch (m_damageType)
        {
            case SOUL_DAMAGE_TYPE.MAGICAL:
                {
                    r = buffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.MAGICAL_DEFENCE_INCREASE);
                    if (r > 0.0f)
                    {
                        fRate = fRate + r;
                    }

                    // 마법 방어력 감소.
                    r = buffManager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.MAGICAL_DEFENCE_DECREASE);
                    if (r > 0.0f)
                    {
                        fRate = fRate - r;
                    }
                }
                break;
        }

        #endregion

        // The rate is not clamped. A rate below 0 gives negative dp, which CalcAP then treats as
        // 0.
        dp = dp * fRate;
    }

    // 최종적인 AP 와 DP 로 최종 데미지 계산
    private void CalcAP(ref float ap, float dp)
    {
        // Clamping negative dp keeps the divisor at 300 or more, so the factor never exceeds 1.
        if (dp < 0.0f)
            dp = 0.0f;

        // Example: ap 1000 with a roll of 1.75 gives 1750. dp 300 halves that to 875, while dp 0
        // keeps the full 1750.
        float fRnd = UnityEngine.Random.Range(1.6f, 1.9f);
        ap = ap * fRnd;
        ap = ap * (300.0f / (300.0f + dp));
    }

    // 공격하는 타겟에 따른, 공격자가 발휘하는 데미지 보정치
    public float CalcDamageRate_OnCast(Unit from_unit, Unit unit, HIT_TYPE hit_type, ActiveSkillObject skillObject = null
        , float charge_time = 0.0f)
    {
        // Returns a signed delta that callers add to a base of 1, not a multiplier. A skill hit
        // with no skill object logs and contributes nothing.
        if (hit_type == HIT_TYPE.SKILL)
        {
            if (skillObject == null)
            {
                Debug.LogError("데미지 계산에 필요한 스킬이 없습니다.");
                return 0.0f;
            }
        }

        float extra_damage = 0.0f;

        // An elemental advantage adds a flat 0.3, but only while the ingame property check is
        // switched on.
        if (IngameBase.i.CHECK_PROPERTY && IngameUtil.IsEffectiveProperty(from_unit, unit))
        {
            extra_damage += 0.3f;
        }

        // Colours come from each unit's BASE_ID. The target's colour selects the attacker's bonus
        // passives and options, and the attacker's colour selects the target's reduction passives.
        PROPERTY_COLOR from_att_type = Util.GetPropColor_Enum(from_unit.BASE_ID);
        PROPERTY_COLOR target_att_type = Util.GetPropColor_Enum(unit.BASE_ID);

        if (target_att_type == PROPERTY_COLOR.White)
        {
            if (from_unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.DAMAGE_ADD_RATE_WHITE))
            {
                extra_damage += from_unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.DAMAGE_ADD_RATE_WHITE);
            }

            // Basic attacks pass a null skillObject here, so the result depends on how
            // IsExistActiveOption treats a missing skill.
            if (from_unit.IsExistActiveOption(ACTIVE_SKILL_OPTION_TYPE.DAMAGE_ADD_RATE_WHITE, skillObject))
            {
                extra_damage += from_unit.GetRateActiveOptionValue(ACTIVE_SKILL_OPTION_TYPE.DAMAGE_ADD_RATE_WHITE, skillObject);
            }
        }

        if (target_att_type == PROPERTY_COLOR.Dark)
        {
            if (from_unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.DAMAGE_ADD_RATE_DARK))
            {
                extra_damage += from_unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.DAMAGE_ADD_RATE_DARK);
            }

            if (from_unit.IsExistActiveOption(ACTIVE_SKILL_OPTION_TYPE.DAMAGE_ADD_RATE_DARK, skillObject))
            {
                extra_damage += from_unit.GetRateActiveOptionValue(ACTIVE_SKILL_OPTION_TYPE.DAMAGE_ADD_RATE_DARK, skillObject);
            }
        }

        if (target_att_type == PROPERTY_COLOR.Blue)
        {
            if (from_unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.DAMAGE_ADD_RATE_BLUE))
            {
                extra_damage += from_unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.DAMAGE_ADD_RATE_BLUE);
            }

            if (from_unit.IsExistActiveOption(ACTIVE_SKILL_OPTION_TYPE.DAMAGE_ADD_RATE_BLUE, skillObject))
            {
                extra_damage += from_unit.GetRateActiveOptionValue(ACTIVE_SKILL_OPTION_TYPE.DAMAGE_ADD_RATE_BLUE, skillObject);
            }
        }

        if (target_att_type == PROPERTY_COLOR.Green)
        {
            if (from_unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.DAMAGE_ADD_RATE_GREEN))
            {
                extra_damage += from_unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.DAMAGE_ADD_RATE_GREEN);
            }

            if (from_unit.IsExistActiveOption(ACTIVE_SKILL_OPTION_TYPE.DAMAGE_ADD_RATE_GREEN, skillObject))
            {
                extra_damage += from_unit.GetRateActiveOptionValue(ACTIVE_SKILL_OPTION_TYPE.DAMAGE_ADD_RATE_GREEN, skillObject);
            }
        }

        if (target_att_type == PROPERTY_COLOR.Red)
        {
            if (from_unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.DAMAGE_ADD_RATE_RED))
            {
                extra_damage += from_unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.DAMAGE_ADD_RATE_RED);
            }

            if (from_unit.IsExistActiveOption(ACTIVE_SKILL_OPTION_TYPE.DAMAGE_ADD_RATE_RED, skillObject))
            {
                extra_damage += from_unit.GetRateActiveOptionValue(ACTIVE_SKILL_OPTION_TYPE.DAMAGE_ADD_RATE_RED, skillObject);
            }
        }

        // Target reductions by attacker colour; at most one of these five matches, since the
        // attacker has one colour.
        if (unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.DAMAGE_SUB_RATE_FROM_WHITE) && from_att_type == PROPERTY_COLOR.White)
        {
            extra_damage -= unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.DAMAGE_SUB_RATE_FROM_WHITE);
        }

        if (unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.DAMAGE_SUB_RATE_FROM_DARK)  && from_att_type == PROPERTY_COLOR.Dark)
        {
            extra_damage -= unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.DAMAGE_SUB_RATE_FROM_DARK);
        }

        if (unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.DAMAGE_SUB_RATE_FROM_GREEN) && from_att_type == PROPERTY_COLOR.Green)
        {
            extra_damage -= unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.DAMAGE_SUB_RATE_FROM_GREEN);
        }

        if (unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.DAMAGE_SUB_RATE_FROM_RED) && from_att_type == PROPERTY_COLOR.Red)
        {
            extra_damage -= unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.DAMAGE_SUB_RATE_FROM_RED);
        }

        if (unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.DAMAGE_SUB_RATE_FROM_BLUE) && from_att_type == PROPERTY_COLOR.Blue)
        {
            extra_damage -= unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.DAMAGE_SUB_RATE_FROM_BLUE);
        }

        // Modifiers that apply to skill hits only.
        if (hit_type == HIT_TYPE.SKILL)
        {
            if (from_unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.SKILL_DAMAGE_ADD_RATE))
            {
                extra_damage += from_unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.SKILL_DAMAGE_ADD_RATE);
            }

            if (from_unit.IsExistActiveOption(ACTIVE_SKILL_OPTION_TYPE.SKILL_DAMAGE_ADD_RATE, skillObject))
            {
                extra_damage += from_unit.GetRateActiveOptionValue(ACTIVE_SKILL_OPTION_TYPE.SKILL_DAMAGE_ADD_RATE, skillObject);
            }

            if (from_unit.IsExistActiveOption(ACTIVE_SKILL_OPTION_TYPE.SKILL_DAMAGE_ADD_RATE_OVERHP, skillObject))
            {
                // Adds the attacker's current HP fraction. For example, 600 of 1000 HP adds 0.6.
                extra_damage += from_unit.HP / from_unit.HP_MAX;
            }

            if (from_unit.IsExistActiveOption(ACTIVE_SKILL_OPTION_TYPE.SKILL_DAMAGE_ADD_RATE_LESSHP, skillObject))
            {
                // Adds the attacker's missing HP fraction. For example, 600 of 1000 HP adds 0.4.
                extra_damage += (from_unit.HP_MAX - from_unit.HP) / from_unit.HP_MAX;
            }

            if (from_unit.IsExistActiveOption(ACTIVE_SKILL_OPTION_TYPE.SKILL_DAMAGE_ADD_RATE_LESS50HP, skillObject))
            {
                // These two HP options test the target's HP ratio. For example, a target at 400 of
                // 1000 HP satisfies the below-half check.
                if ((unit.HP / unit.HP_MAX) < 0.5f)
                {
                    extra_damage += from_unit.GetRateActiveOptionValue(ACTIVE_SKILL_OPTION_TYPE.SKILL_DAMAGE_ADD_RATE_LESS50HP, skillObject);
                }
            }

            if (from_unit.IsExistActiveOption(ACTIVE_SKILL_OPTION_TYPE.SKILL_DAMAGE_ADD_RATE_OVER80HP, skillObject))
            {
                if ((unit.HP / unit.HP_MAX) > 0.8f)
                {
                    extra_damage += from_unit.GetRateActiveOptionValue(ACTIVE_SKILL_OPTION_TYPE.SKILL_DAMAGE_ADD_RATE_OVER80HP, skillObject);
                }
            }

            if (unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.DAMAGE_SUB_RATE_FROM_SKILL))
            {
                extra_damage -= unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.DAMAGE_SUB_RATE_FROM_SKILL);
            }

            // Only whole seconds count. For example, 2.7 seconds floors to 2 and adds 0.4, while
            // anything under one second adds nothing.
            if (charge_time > 0.0f)
            {
                int charge_time_to_multi = Mathf.FloorToInt(charge_time);
                extra_damage += 0.2f * charge_time_to_multi;
            }
        }

        // The attacker's melee or range bonus depends on the target's IsRangeType. The target's
        // melee or range reduction below depends on the attacker's.
        if (from_unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.DAMAGE_ADD_RATE_MELEE) && !unit.IsRangeType)
        {
            extra_damage += from_unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.DAMAGE_ADD_RATE_MELEE);
        }

        if (from_unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.DAMAGE_ADD_RATE_RANGE) && unit.IsRangeType)
        {
            extra_damage += from_unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.DAMAGE_ADD_RATE_RANGE);
        }

        if (unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.DAMAGE_SUB_RATE_FROM_MELEE) && !from_unit.IsRangeType)
        {
            extra_damage -= unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.DAMAGE_SUB_RATE_FROM_MELEE);
        }

        if (unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.DAMAGE_SUB_RATE_FROM_RANGE) && from_unit.IsRangeType)
        {
            extra_damage -= unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.DAMAGE_SUB_RATE_FROM_RANGE);
        }

        // Branches on the attacker's own SoulDamageType, not on the damage type of this hit. Any
        // other type adds nothing.
        if (from_unit.SoulDamageType == SOUL_DAMAGE_TYPE.PHYSICAL) // 물공이냐?
        {
            if (from_unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.DAMAGE_ADD_RATE_PHYSICAL))
            {
                extra_damage += from_unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.DAMAGE_ADD_RATE_PHYSICAL);
            }

            if (unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.DAMAGE_SUB_RATE_FROM_PHYSICAL))
            {
                extra_damage -= unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.DAMAGE_SUB_RATE_FROM_PHYSICAL);
            }
        }
        else if (from_unit.SoulDamageType == SOUL_DAMAGE_TYPE.MAGICAL) // 마공이냐?
        {
            if (from_unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.DAMAGE_ADD_RATE_MAGICAL))
            {
                extra_damage += from_unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.DAMAGE_ADD_RATE_MAGICAL);
            }

            if (unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.DAMAGE_SUB_RATE_FROM_MAGICAL))
            {
                extra_damage -= unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.DAMAGE_SUB_RATE_FROM_MAGICAL);
            }
        }
        else
        {
            // 미지의 공격
        }

        // 버프 데미지 보정 계산
        UnitBuffManager unit_buff_manager = from_unit.UnitBuffManagerComp;
        // DAMAGE_INCREASE is read from the attacker's buffs; the matching DAMAGE_DECREASE is read
        // from the target's in OnHit.
        if (unit_buff_manager != null)
        {
            float rate = unit_buff_manager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.DAMAGE_INCREASE);
            if (rate > 0.0f)
            {
                extra_damage += rate;
            }
        }

        // Awaken values are looked up by tag. The attacker's tag gives the damage boosts, and the
        // target's tag gives the damage reductions.
        float awaken_extra_damage = 0.0f;

        // 아군 : 데미지 상승
        awaken_extra_damage = IngameBase.i.GetAwaken(from_unit.tag).DAMAGE_ADD_RATE;
        if (awaken_extra_damage > 0.0f)
        {
            extra_damage += awaken_extra_damage;
        }

        // 아군 : 스킬 데미지 상승
        if (hit_type == HIT_TYPE.SKILL)
        {
            // The skill damage boost applies only to skill hits.
            awaken_extra_damage = IngameBase.i.GetAwaken(from_unit.tag).ALLY_INCREASE_SKILL_DAMAGE;
            if (awaken_extra_damage > 0.0f)
            {
                extra_damage += awaken_extra_damage;
            }
        }

        // 아군 : 데미지 하락.
        awaken_extra_damage = IngameBase.i.GetAwaken(unit.tag).ALLY_DECREASE_DAMAGE_PERCENT;
        if (awaken_extra_damage > 0.0f)
        {
            extra_damage -= awaken_extra_damage;
        }

        // 아군 수비형 : 받는 데미지 감소
        if (unit.m_job == SoulJob.DEFENDER)
        {
            // Job-specific reductions come from the target's side. Only DEFENDER, the two attacker
            // jobs and SUPPORTER have a branch, and each subtracts only a positive value.
            awaken_extra_damage = IngameBase.i.GetAwaken(unit.tag).ALLY_DECREASE_DAMAGE_PERCENT_JOB_DEFENDER;
            if (awaken_extra_damage > 0.0f)
            {
                extra_damage -= awaken_extra_damage;
            }
        }

        // 아군 공격형 : 받는 데미지 감소
        if (unit.m_job == SoulJob.ATTACKER || unit.m_job == SoulJob.MAGIC_ATTACKER)
        {
            awaken_extra_damage = IngameBase.i.GetAwaken(unit.tag).ALLY_DECREASE_DAMAGE_PERCENT_JOB_ATTACKER;
            if (awaken_extra_damage > 0.0f)
            {
                extra_damage -= awaken_extra_damage;
            }
        }

        // 아군 서포터형 : 받는 데미지 감소
        if (unit.m_job == SoulJob.SUPPORTER)
        {
            awaken_extra_damage = IngameBase.i.GetAwaken(unit.tag).ALLY_DECREASE_DAMAGE_PERCENT_JOB_SUPPORTER;
            if (awaken_extra_damage > 0.0f)
            {
                extra_damage -= awaken_extra_damage;
            }
        }

        return extra_damage;
    }

    // 맞는 유닛의 상태에 따른, 받는 데미지 보정치
    public float CalcDamageRate_OnHit(Unit unit, HIT_TYPE hit_type, string from_unit_tag)
    {
        // Returns a signed delta from the target's state. hit_type is not read here. The delta is
        // added to the attacker delta in the entry methods.
        float extra_damage = 0.0f;

        //--------------------------------------------------------------
        // 버프 : 수치형 .. get_effect_value
        UnitBuffManager unit_buff_manager = unit.UnitBuffManagerComp;

        if (unit_buff_manager != null)
        {
            // 데미지 감소 버프/디버프 : 받는 사람 여부가 체크 되어 있어야 함.
            float rate = unit_buff_manager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.DAMAGE_DECREASE);
            // Only positive rates count. For example, a 0.25 decrease buff subtracts 0.25 from the
            // delta.
            if (rate > 0.0f)
            {
                extra_damage -= rate;
            }

            // 받는 몹 피해 증가!
            float receive_damage = unit_buff_manager.GetRateOfBuffValue(BUFF_EFFECT_TYPE.RECEIVE_DAMAGE_INCREASE);
            if (receive_damage > 0.0f)
            {
                extra_damage += receive_damage;
            }
        }
        #region AWAKEN

        float awaken_extra_damage = 0.0f;

        // 아군공격 디버프 상태 적 큐버스터 효과
        unit_buff_manager = unit.UnitBuffManagerComp;
        // This bonus is added here only, for both direct attacks and extra damage.
        if ((unit_buff_manager != null) && (unit_buff_manager.HasDebuff()))
        {
            // The bonus against debuffed targets is taken from the attacker's side, via the passed
            // tag.
            awaken_extra_damage = IngameBase.i.GetAwaken(from_unit_tag).INCREASE_DAMAGE_TO_TROUBLE_ENEMY;
            if (awaken_extra_damage > 0.0f)
            {
                extra_damage += awaken_extra_damage;
            }
        }

        // 아군 : 체력 1/3이하의 적은 받는 데미지 감소
        if (unit.HP * 3 < unit.HP_MAX)
        {
            // HP times 3 below HP_MAX means below one third. For example, 300 of 1000 gives 900
            // and qualifies, while 334 gives 1002 and does not.
            awaken_extra_damage = IngameBase.i.GetAwaken(unit.tag).ALLY_DECREASE_DAMAGE_PERCENT_AT_LOW_HP;
            if (awaken_extra_damage > 0.0f)
            {
                extra_damage -= awaken_extra_damage;
            }
        }

        #endregion

        return extra_damage;
    }

    // 방어력 무시
    public float CalcIgnoreDefence(Unit unit, HIT_TYPE hit_type, ActiveSkillObject skillObject = null)
    {
        // IgnoreDefenceRate is a percentage; passive and option values are already fractions. For
        // example, 20 plus a 0.1 passive gives 0.3.
        float ignore_defence_percent = unit.IgnoreDefenceRate * 0.01f;

        if (hit_type == HIT_TYPE.BASIC_ATTACK)
        {
            if (unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.BASIC_ATTACK_IGNORE_DEFENSE_ADD))
            {
                ignore_defence_percent += unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.BASIC_ATTACK_IGNORE_DEFENSE_ADD);
            }
        }

        if (hit_type == HIT_TYPE.SKILL)
        {
            // 액티브 스킬 효과
            if (unit.IsExistActiveOption(ACTIVE_SKILL_OPTION_TYPE.SKILL_IGNORE_DEFENSE_ADD, skillObject))
            {
                ignore_defence_percent += unit.GetRateActiveOptionValue(ACTIVE_SKILL_OPTION_TYPE.SKILL_IGNORE_DEFENSE_ADD, skillObject);
            }

            // 패시브 스킬 효과
            if (unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.SKILL_IGNORE_DEFENSE_ADD))
            {
                ignore_defence_percent += unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.SKILL_IGNORE_DEFENSE_ADD);
            }
        }

        // Only positive shares are clamped to at most 1. A share of zero or below is returned
        // unchanged, and the callers then skip the defence cut.
        if (ignore_defence_percent > 0.0f)
        {
            ignore_defence_percent = Mathf.Max(0.0f, Mathf.Min(1.0f, ignore_defence_percent));  // 0.0 ~ 1.0
        }

        return ignore_defence_percent;
    }

    // 치명타 확률
    public float CalcCriticalRate(Unit unit, HIT_TYPE hit_type)
    {
        // The basic-attack passive multiplies the rate rather than adding to it. For example, 20%
        // times 1.5 gives 0.3. The result is clamped to 0–1 for the entry methods' rolls.
        float critical_rate = unit.CriticalPercent * 0.01f;

        if (hit_type == HIT_TYPE.BASIC_ATTACK)
        {
            if (unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.BASIC_ATTACK_CRITICAL_CHANCE_ADD))
            {
                critical_rate *= (1.0f + unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.BASIC_ATTACK_CRITICAL_CHANCE_ADD));
            }
        }

        critical_rate = Mathf.Max(0.0f, Mathf.Min(1.0f, critical_rate));  // 0.0 ~ 1.0

        return critical_rate;
    }

    // 치명타 데미지
    public float CalcCriticalDamageRate(Unit unit, HIT_TYPE hit_type)
    {
        // CriticalDamage is a percentage turned into a multiplier, and the basic-attack passive
        // scales it. For example, 150 times 1.2 gives 1.8. There is a floor at 0 but no cap, and a
        // value below 1 would shrink a critical hit.
        float critical_rate_damage = unit.CriticalDamage * 0.01f;

        if (hit_type == HIT_TYPE.BASIC_ATTACK)
        {
            if (unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.BASIC_ATTACK_CRITICAL_DAMAGE_ADD))
            {
                critical_rate_damage *= (1.0f + unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.BASIC_ATTACK_CRITICAL_DAMAGE_ADD));
            }
        }

        critical_rate_damage = Mathf.Max(0.0f, critical_rate_damage);  // 0.0 ~

        return critical_rate_damage;
    }
}
