/*
 * Resolves one hit from an attacking unit on a target. StartFight checks that both are alive and
 * that the target is in skill range, dispels buffs when the skill's options ask for it, and plays
 * the hit effects. It then runs the buff-attack and normal immunity checks and the guard roll,
 * computes a raw value and hands it to the target's Fight or Heal. For skill hits it then attaches
 * up to two table-driven buffs, plays the hit sound and shakes the camera. The two immunity
 * methods share most of one order of checks and show a floating text for whichever rule blocks the
 * hit.
 */
#define ENABLE_DEBUG_LOG

using DF;
using UnityEngine;
using HelperExtensions;
using System.Collections.Generic;
using TORRALOR;

/// <summary>
/// Describes one hit from a unit: how damage or healing is derived, which effects play and which
/// buffs follow. Tunable numbers are held in TorraLor wrappers and read through the property
/// accessors.
/// </summary>
public class FightObject
{
    /// <summary>
    /// Defaults are 8 for projectile speed, 1 for knockback distance and box size and 4 for default
    /// movement speed; the other wrapped values use their wrappers' parameterless constructors.
    /// </summary>
    private TorraLorFloat m_bullet_speed = new TorraLorFloat(8f);
    private TorraLorFloat m_distSplashKnockBack = new TorraLorFloat(1f);
    private TorraLorFloat m_movement_speed_default = new TorraLorFloat(4f);
    private TorraLorFloat m_box_size = new TorraLorFloat(1f);
    private TorraLorInt m_active_skill_key = new TorraLorInt();
    private TorraLorInt m_unique_id_active_skill = new TorraLorInt();
    private TorraLorInt m_basicAttackKey = new TorraLorInt();
    private TorraLorFloat m_buff_rate = new TorraLorFloat();
    private TorraLorFloat m_buff_runtime = new TorraLorFloat();
    /// <summary>
    /// ACTIVE_SKILL_PER is used in StartFight as a plain multiplier, while BASIC_ATTACK_PER on the
    /// next line is treated as a percentage.
    /// </summary>
    private TorraLorFloat m_activeSkillPercentValue = new TorraLorFloat();
    private TorraLorFloat m_basicAttackPercentValue = new TorraLorFloat();
    /// <summary>
    /// CalcCCValue returns this value for the knockback CC types instead of BOX_SIZE.
    /// </summary>
    private TorraLorFloat m_ccCollider = new TorraLorFloat();
    private TorraLorFloat m_ccTime = new TorraLorFloat();

    public float BULLET_SPEED { get { return m_bullet_speed.get(); } set { m_bullet_speed.set(value); } } // 발사체 이동 속도
    public float DIST_SPLASH_KNOCKBACK { get { return m_distSplashKnockBack.get(); } set { m_distSplashKnockBack.set(value); } } // 스플래시 넉백 거리
    public float MOVEMENT_SPEED_DEFAULT { get { return m_movement_speed_default.get(); } set { m_movement_speed_default.set(value); } } // 발사체 기본 이동 속도
    public float BOX_SIZE { get { return m_box_size.get(); } set { m_box_size.set(value); } }
    public int ACTIVE_SKILL_KEY { get { return m_active_skill_key.get(); } set { m_active_skill_key.set(value); } }
    public int UNIQUE_ID_ACTIVE_SKILL { get { return m_unique_id_active_skill.get(); } set { m_unique_id_active_skill.set(value); } }
    public int BASIC_ATTACK_KEY { get { return m_basicAttackKey.get(); } set { m_basicAttackKey.set(value); } }
    public float BUFF_RATE { get { return m_buff_rate.get(); } set { m_buff_rate.set(value); } }
    public float BUFF_RUNTIME { get { return m_buff_runtime.get(); } set { m_buff_runtime.set(value); } }
    public float ACTIVE_SKILL_PER { get { return m_activeSkillPercentValue.get(); } set { m_activeSkillPercentValue.set(value); } }
    public float BASIC_ATTACK_PER { get { return m_basicAttackPercentValue.get(); } set { m_basicAttackPercentValue.set(value); } }
    public float CC_COLLIDER { get { return m_ccCollider.get(); } set { m_ccCollider.set(value); } }
    public float CC_TIME { get { return m_ccTime.get(); } set { m_ccTime.set(value); } }
    public float TimeValue { get; set; }

    /// <summary>
    /// This is the attacker: its AttackPoint, SoulDamageType and tag feed the damage and the
    /// immunity rules. StartFight only cancels on a dead or missing unit for BASIC_ATTACK and SKILL
    /// hits.
    /// </summary>
    public Unit m_unit = null;
    public CC_TYPE m_cc_type = CC_TYPE.NONE;
    public HIT_TYPE m_hit_type = HIT_TYPE.SKILL;
    public BUFF_EFFECT_TYPE m_buffType = BUFF_EFFECT_TYPE.NONE;
    public ATTACK_OR_HEAL m_attack_or_heal = ATTACK_OR_HEAL.NOTHING;
    public SKILL_HIT_TIME_TYPE m_hit_time_type = SKILL_HIT_TIME_TYPE.RIGHT_NOW;
    public SKILL_SHOOTING_TYPE m_shooting_type = SKILL_SHOOTING_TYPE.NONE;
    /// <summary>
    /// On a skill hit, StartFight reads only the first two entries, pairing them with the first and
    /// second buff IDs from the tables.
    /// </summary>
    public List<FightObject> m_fightBuffList = new List<FightObject>();

    public UNIT_TARGET_TEAM m_target_team = UNIT_TARGET_TEAM.ALLY;
    public bool m_super_on_active = false;
    public UNIT_TARGET_CONDITION m_userscript_target_condition = UNIT_TARGET_CONDITION.NONE;
    public UNIT_TARGET_CONDITION m_target_condition = UNIT_TARGET_CONDITION.NONE;

    public string m_buff_skill_name_lang = string.Empty;
    public bool m_is_effect_callback = false;
    public string m_effect_hit = string.Empty;
    public string m_effect_hit_path = string.Empty;
    public string m_effect_hit_sub = string.Empty;
    public string m_effect_hit_sub_path = string.Empty;
    public string m_bullet_effect = string.Empty;
    public string m_bullet_effect_path = string.Empty;

    public UNIT_BALL_CONTROLL m_ball_controll_type = UNIT_BALL_CONTROLL.LINEAR;
    public ActiveSkillObject m_activeSkillObject = null;
    public List<UnitWeakRef> m_listMultiTargets = new List<UnitWeakRef>();
    /// <summary>
    /// When set, the hit also goes through IsImmuneCurrentBuffAttack, and BUFF hits take their
    /// damage and damage type from it.
    /// </summary>
    public UnitAttackData m_attack_data = null;

    /// <summary>
    /// A non-zero hitCount multiplies skill damage, and for MULTIPASS balls it lets the sub hit
    /// effect show only on hit 3. isCameraShakeOnHit lets a caller turn off the shake on attacking
    /// skill hits.
    /// </summary>
    public void StartFight(Unit target, int hitCount = 0, bool isCameraShakeOnHit = true)
    {
        if (!Util.IsAlive(target))
        {
            Debug.Log("대상이 없습니다");
            return;
        }

        // A dead attacker cancels only basic attacks and skills; other hit types such as BUFF are
        // not stopped here.
        if (!Util.IsAlive(m_unit))
        {
            if (m_hit_type == HIT_TYPE.BASIC_ATTACK || m_hit_type == HIT_TYPE.SKILL)
                return;
        }

        // Skill hits are dropped when the target's position is outside the skill's allowed range.
        if (m_hit_type == HIT_TYPE.SKILL && m_activeSkillObject != null && !m_activeSkillObject.IsPossibleRange(target.m_unitTransform.position))
            return;

        // Dispels run before the immunity checks, so they still apply to a target that turns out
        // to be immune. Tags decide the side: good buffs are stripped from a target with another
        // tag, and bad buffs from one with the same tag.
        if (m_unit != null && m_activeSkillObject != null && m_activeSkillObject.m_optionManager != null)
        {
            var optionManager = m_activeSkillObject.m_optionManager;
            if (optionManager.IsExist(ACTIVE_SKILL_OPTION_TYPE.SKILL_TARGET_REMOVE_BUFF) &&
                !m_unit.CompareTag(target.tag))
            {
                target.RemoveBuffAll(BUFF_GOB_TYPE.GOOD, BUFF_END_TYPE.DISPELL);
            }
            if (optionManager.IsExist(ACTIVE_SKILL_OPTION_TYPE.SKILL_TARGET_REMOVE_DEBUFF) &&
                m_unit.CompareTag(target.tag))
            {
                target.RemoveBuffAll(BUFF_GOB_TYPE.BAD, BUFF_END_TYPE.DISPELL);
            }
        }


        // Effects spawn only in play mode and before any immunity or guard check, so blocked hits
        // still show them. Each effect is parented to the target at its origin so that it follows
        // the target.
        if (Application.isPlaying)
        {
            if (!string.IsNullOrEmpty(m_effect_hit))
            {
                Transform obj = ParticlePlayer.i.PlayPrefabWorld(m_effect_hit, m_effect_hit_path);
                obj.parent = target.transform;
                obj.transform.localPosition = Vector3.zero;
                Util.SetEffectDir(m_unit, obj);
            }

            // For example, a MULTIPASS ball shows the sub effect for hitCount 3 but not for 0, 1
            // or 2, and PULL_WITH_EFFECT never shows it.
            bool isShowSubHit = (m_cc_type != CC_TYPE.PULL_WITH_EFFECT &&
                                 (m_ball_controll_type != UNIT_BALL_CONTROLL.MULTIPASS || hitCount == 3));

            if (isShowSubHit && !string.IsNullOrEmpty(m_effect_hit_sub))
            {
                Transform obj = ParticlePlayer.i.PlayPrefabWorld(m_effect_hit_sub, m_effect_hit_sub_path);
                obj.parent = target.transform;
                obj.transform.localPosition = Vector3.zero;
                Util.SetEffectDir(m_unit, obj);
            }
        }

        // Hits that carry attack data are checked against the buff-attack rules first. Either
        // check returning true ends the hit without damage.
        if (m_attack_data != null && IsImmuneCurrentBuffAttack(target))
            return;

        if (m_unit != null && IsImmuneCurrentAttack(target))
        {
            if (m_activeSkillObject != null)
            {
                // The skill is marked as ineffective, and when the table check allows it for this
                // skill ID, the attacker's running skill is stopped.
                m_activeSkillObject.m_ineffective = true;
                if (m_unit.m_skill_mgr.IsPlaying() && IngameUtil.CheckStopSkillForImmunity(UNIQUE_ID_ACTIVE_SKILL))
                {
                    m_unit.m_skill_mgr.Stop();
                }
            }
            return;
        }

        if (m_attack_or_heal == ATTACK_OR_HEAL.ATTACK)
        {
            float guard_chance_rate = target.GuardChanceRate;
            // Random.Range with int arguments returns 1 to 99, so a rate of 30 guards on 30 of
            // those 99 rolls. Only attacks can be guarded, and the guard text appears only when
            // the target has an animation component.
            if (guard_chance_rate > 0 && Random.Range(1, 100) <= guard_chance_rate)
            {
                if (m_activeSkillObject != null)
                {
                    m_activeSkillObject.m_ineffective = true;
                }

                if (target.UnitAnimationComp != null)
                {
                    string text = LocalizationManager.Instance.GetString("SYS_ingame_effects_098");
                    ParticlePlayer.i.SpawnBuffText(text, target.m_unitTransform.position);
                }
                return;
            }
        }

        // This raw value comes before the target's own calculation. It stays 0 for unlisted hit
        // types and for BUFF hits without attack data.
        float final_damage = 0.0f;
        SKILL_COST_TYPE target_mp_type = SKILL_COST_TYPE.NONE;

        switch (m_hit_type)
        {
            case HIT_TYPE.BASIC_ATTACK:
                final_damage = m_unit.AttackPoint;
                target_mp_type = SKILL_COST_TYPE.NONE;
                // 0 and 100 both leave AttackPoint unscaled. For example, AttackPoint 200 with 150
                // gives 200 × 1.5 = 300.
                if (BASIC_ATTACK_PER > 0 && BASIC_ATTACK_PER != 100)
                {
                    final_damage *= (BASIC_ATTACK_PER * 0.01f);
                }
                break;

            case HIT_TYPE.SKILL:
                final_damage = m_unit.AttackPoint;
                target_mp_type = m_unit.GetSkillCostType(ACTIVE_SKILL_KEY);
                // For example, AttackPoint 200 with ACTIVE_SKILL_PER 1.2 gives 240 when hitCount
                // is 0, and 200 × 1.2 × 3 = 720 when hitCount is 3.
                if (hitCount == 0)
                {
                    final_damage *= ACTIVE_SKILL_PER;
                }
                else
                {
                    final_damage *= (ACTIVE_SKILL_PER * hitCount);
                }
                break;

            case HIT_TYPE.BUFF:
                if (m_attack_data != null)
                {
                    final_damage = m_attack_data.AttackDamage;
                }
                break;
        }

        // This holds what Fight returns and is passed to the skill buffs below. It stays 0 for
        // HEAL and NOTHING.
        float fighted_damage = 0.0f;

        switch (m_attack_or_heal)
        {
            case ATTACK_OR_HEAL.NOTHING:
                break;

            case ATTACK_OR_HEAL.ATTACK:
                // The damage type comes from the attack data for BUFF hits that carry it, and
                // otherwise from the attacker.
                fighted_damage = target.Fight(
                    final_damage,
                    (m_hit_type == HIT_TYPE.BUFF && m_attack_data != null) ? m_attack_data.m_damage_type : m_unit.SoulDamageType,
                    target_mp_type,
                    m_unit,
                    m_hit_type,
                    m_activeSkillObject,
                    this);
                break;

            case ATTACK_OR_HEAL.HEAL:
                // Heals apply only to basic attacks and skills, so a BUFF hit set to HEAL does
                // nothing here.
                if (m_hit_type == HIT_TYPE.BASIC_ATTACK || m_hit_type == HIT_TYPE.SKILL)
                {
                    HEAL_TYPE heaL_type = (m_hit_type == HIT_TYPE.BASIC_ATTACK) ? HEAL_TYPE.BASIC_ATTACK : HEAL_TYPE.SKILL;
                    target.Heal(final_damage, m_unit, heaL_type, m_activeSkillObject);
                }
                break;
        }

        // Skill Buff Process
        if (Application.isPlaying && m_hit_type == HIT_TYPE.SKILL)
        {
            UnitBuffManager targetUnitBuffManager = target.UnitBuffManagerComp;
            if (targetUnitBuffManager != null)
            {
                // The first buff ID is read from the active skill table by ACTIVE_SKILL_KEY. A
                // second buff is added only when the list holds at least two entries, and its ID
                // is looked up in the buff table from the first ID.
                int firstBuffID = TableExtensions.GetInt(TABLE.DB_skill_active, DB_skill_active.buff_id, ACTIVE_SKILL_KEY);

                if (m_fightBuffList.Count > 0)
                {
                    BuffObject buffObj = targetUnitBuffManager.AddFromActiveSkill(m_unit, firstBuffID, BUFF_RATE, BUFF_RUNTIME, fighted_damage, m_fightBuffList[0]);
                    if (buffObj)
                        buffObj.RunBuff();

                    if (m_fightBuffList.Count > 1)
                    {
                        int secondBuffID = TableExtensions.GetInt(TABLE.DB_skill_buff, DB_skill_buff.keyword_sub, firstBuffID);
                        BuffObject buffObj2 = targetUnitBuffManager.AddFromActiveSkill(m_unit, secondBuffID, BUFF_RATE, BUFF_RUNTIME, fighted_damage, m_fightBuffList[1]);
                        if (buffObj2)
                            buffObj2.RunBuff();
                    }
                }
            }

            // The hit sound is optional per skill. The shake is limited to attacks and can be
            // turned off by the caller.
            string strSFXKey = TableExtensions.GetString(TABLE.DB_skill_active, DB_skill_active.sfx_skill_hit, ACTIVE_SKILL_KEY, true);
            if (!string.IsNullOrEmpty(strSFXKey))
            {
                SoundManager.PlaySFX(Util.LoadAudioClip(strSFXKey, "Sounds/SFX_ActiveSkill"));
            }

            if (m_attack_or_heal == ATTACK_OR_HEAL.ATTACK && isCameraShakeOnHit)
            {
                BattleCamera.Instance.Shaking(0.3f, 0.3f, true);
            }
        }
    }

    /// <summary>
    /// The knockback types use CC_COLLIDER as their area size; every other CC type, including NONE,
    /// falls back to BOX_SIZE.
    /// </summary>
    public float CalcCCValue()
    {
        switch (m_cc_type)
        {
            case CC_TYPE.KNOCKBACK_ENEMYZONE:
            case CC_TYPE.KNOCKBACK_LOOKING:
            case CC_TYPE.KNOCKBACK_FAR:
                return CC_COLLIDER;

            default:
                return BOX_SIZE;
        }
    }

    /// <summary>
    /// This follows the damage-type rules of IsImmuneCurrentAttack but reads the attack data's
    /// damage type, and it has no skill or melee/ranged immunities and no same-tag exemption. A
    /// null target or attack data, or a target missing its animation or buff manager, counts as not
    /// immune. The first matching rule shows its text on the target and returns true.
    /// </summary>
    public bool IsImmuneCurrentBuffAttack(Unit targetUnit)
    {
        if (targetUnit == null || m_attack_data == null)
            return false;

        UnitAnimation targetAnim = targetUnit.UnitAnimationComp;
        UnitBuffManager targetBuffMgr = targetUnit.UnitBuffManagerComp;
        if (targetAnim == null || targetBuffMgr == null)
            return false;

        // BREAKAWAY blocks every hit and is checked ahead of all other rules.
        if (targetBuffMgr.Get(BUFF_EFFECT_TYPE.BREAKAWAY) != null)
        {
            ParticlePlayer.i.DamageEffect(0, targetUnit.gameObject, DAMAGE_TEXT_TYPE.BuffText, LocalizationManager.Instance.GetString("SYS_ingame_effects_107"));
            return true;
        }

        if (targetUnit.SUPER_ON_ACTIVE ||
            null != targetBuffMgr.Get(BUFF_EFFECT_TYPE.SUPER) ||
            null != targetBuffMgr.Get(BUFF_EFFECT_TYPE.UNDEAD))
        {
            ParticlePlayer.i.DamageEffect(0, targetUnit.gameObject, DAMAGE_TEXT_TYPE.BuffText, LocalizationManager.Instance.GetString("SYS_ingame_effects_099"));
            return true;
        }

        // Damage types other than PHYSICAL and MAGICAL match no rule and return false.
        if (m_attack_data.m_damage_type == SOUL_DAMAGE_TYPE.PHYSICAL)
        {
            if (targetUnit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.IMMUNE_PHYSICAL_ALL_ATTACK) ||
                null != targetBuffMgr.Get(BUFF_EFFECT_TYPE.IMMUNE_PHYSICAL_ATTACK))
            {
                ParticlePlayer.i.DamageEffect(0, targetUnit.gameObject, DAMAGE_TEXT_TYPE.BuffText, LocalizationManager.Instance.GetString("SYS_ingame_effects_030"));
                return true;
            }
            // Basic-attack-only immunities count only when this object's hit type is BASIC_ATTACK.
            if(m_hit_type == HIT_TYPE.BASIC_ATTACK &&
                targetUnit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.IMMUNE_PHYSICAL_BASIC_ATTACK))
            {
                ParticlePlayer.i.DamageEffect(0, targetUnit.gameObject, DAMAGE_TEXT_TYPE.BuffText, LocalizationManager.Instance.GetString("SYS_ingame_effects_080"));
                return true;
            }
        }
        else if (m_attack_data.m_damage_type == SOUL_DAMAGE_TYPE.MAGICAL)
        {
            if (targetUnit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.IMMUNE_MAGICAL_ALL_ATTACK) ||
                null != targetBuffMgr.Get(BUFF_EFFECT_TYPE.IMMUNE_MAGICAL_ATTACK))
            {
                ParticlePlayer.i.DamageEffect(0, targetUnit.gameObject, DAMAGE_TEXT_TYPE.BuffText, LocalizationManager.Instance.GetString("SYS_ingame_effects_028"));
                return true;
            }
            if (m_hit_type == HIT_TYPE.BASIC_ATTACK &&
                targetUnit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.IMMUNE_MAGICAL_BASIC_ATTACK))
            {
                ParticlePlayer.i.DamageEffect(0, targetUnit.gameObject, DAMAGE_TEXT_TYPE.BuffText, LocalizationManager.Instance.GetString("SYS_ingame_effects_081"));
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// The rules are checked in this order: BREAKAWAY, the same-tag exemption,
    /// SUPER_ON_ACTIVE/SUPER/UNDEAD, hit-type immunities, then immunities for the attacker's damage
    /// type. The first matching rule shows its text and returns true. A null attacker, or a target
    /// lacking its animation or buff manager, means not immune.
    /// </summary>
    public bool IsImmuneCurrentAttack(Unit targetUnit)
    {
        if (m_unit == null)
            return false;

        UnitAnimation targetAnim = targetUnit.UnitAnimationComp;
        UnitBuffManager targetBuffMgr = targetUnit.UnitBuffManagerComp;
        if (targetAnim == null || targetBuffMgr == null)
            return false;

        if (targetBuffMgr.Get(BUFF_EFFECT_TYPE.BREAKAWAY) != null)
        {
            ParticlePlayer.i.DamageEffect(0, targetUnit.gameObject, DAMAGE_TEXT_TYPE.BuffText, LocalizationManager.Instance.GetString("SYS_ingame_effects_107"));
            return true;
        }

        // A target with the attacker's tag, such as an ally receiving a heal, can only be blocked
        // by BREAKAWAY.
        if (m_unit.CompareTag(targetUnit.tag))
            return false;

        if (targetUnit.SUPER_ON_ACTIVE ||
            null != targetBuffMgr.Get(BUFF_EFFECT_TYPE.SUPER) ||
            null != targetBuffMgr.Get(BUFF_EFFECT_TYPE.UNDEAD))
        {
            ParticlePlayer.i.DamageEffect(0, targetUnit.gameObject, DAMAGE_TEXT_TYPE.BuffText, LocalizationManager.Instance.GetString("SYS_ingame_effects_099"));
            return true;
        }

        // For basic attacks a general immunity is checked first. After that, the attacker's
        // IsRangeType picks whether the ranged or the melee immunity is consulted, never both.
        if (m_hit_type == HIT_TYPE.BASIC_ATTACK)
        {
            if (targetUnit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.IMMUNE_BASIC_ATTACK) ||
                null != targetBuffMgr.Get(BUFF_EFFECT_TYPE.IMMUNE_BASIC_ATTACK))
            {
                ParticlePlayer.i.DamageEffect(0, targetUnit.gameObject, DAMAGE_TEXT_TYPE.BuffText, LocalizationManager.Instance.GetString("SYS_ingame_effects_079"));
                return true;
            }
            else if (m_unit.IsRangeType)
            {
                if (targetUnit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.IMMUNE_RANGE_BASIC_ATTACK))
                {
                    ParticlePlayer.i.DamageEffect(0, targetUnit.gameObject, DAMAGE_TEXT_TYPE.BuffText, LocalizationManager.Instance.GetString("SYS_ingame_effects_083"));
                    return true;
                }
            }
            else if (targetUnit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.IMMUNE_MELEE_BASIC_ATTACK))
            {
                ParticlePlayer.i.DamageEffect(0, targetUnit.gameObject, DAMAGE_TEXT_TYPE.BuffText, LocalizationManager.Instance.GetString("SYS_ingame_effects_082"));
                return true;
            }

        }
        else if (m_hit_type == HIT_TYPE.SKILL)
        {
            if (targetUnit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.IMMUNE_SKILL_ALL_ATTACK) ||
                null != targetBuffMgr.Get(BUFF_EFFECT_TYPE.IMMUNE_SKILL_ATTACK))
            {
                ParticlePlayer.i.DamageEffect(0, targetUnit.gameObject, DAMAGE_TEXT_TYPE.BuffText, LocalizationManager.Instance.GetString("SYS_ingame_effects_029"));
                return true;
            }
        }

        // This runs for every hit type that gets this far, so a skill can still be blocked by a
        // physical or magical immunity.
        if (m_unit.SoulDamageType == SOUL_DAMAGE_TYPE.PHYSICAL)
        {
            if (targetUnit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.IMMUNE_PHYSICAL_ALL_ATTACK) ||
                null != targetBuffMgr.Get(BUFF_EFFECT_TYPE.IMMUNE_PHYSICAL_ATTACK))
            {
                ParticlePlayer.i.DamageEffect(0, targetUnit.gameObject, DAMAGE_TEXT_TYPE.BuffText, LocalizationManager.Instance.GetString("SYS_ingame_effects_030"));
                return true;
            }
            if (m_hit_type == HIT_TYPE.BASIC_ATTACK &&
                targetUnit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.IMMUNE_PHYSICAL_BASIC_ATTACK))
            {
                ParticlePlayer.i.DamageEffect(0, targetUnit.gameObject, DAMAGE_TEXT_TYPE.BuffText, LocalizationManager.Instance.GetString("SYS_ingame_effects_080"));
                return true;
            }
        }
        else if (m_unit.SoulDamageType == SOUL_DAMAGE_TYPE.MAGICAL)
        {
            if (targetUnit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.IMMUNE_MAGICAL_ALL_ATTACK) ||
                null != targetBuffMgr.Get(BUFF_EFFECT_TYPE.IMMUNE_MAGICAL_ATTACK))
            {
                ParticlePlayer.i.DamageEffect(0, targetUnit.gameObject, DAMAGE_TEXT_TYPE.BuffText, LocalizationManager.Instance.GetString("SYS_ingame_effects_028"));
                return true;
            }
            if (m_hit_type == HIT_TYPE.BASIC_ATTACK &&
                targetUnit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.IMMUNE_MAGICAL_BASIC_ATTACK))
            {
                ParticlePlayer.i.DamageEffect(0, targetUnit.gameObject, DAMAGE_TEXT_TYPE.BuffText, LocalizationManager.Instance.GetString("SYS_ingame_effects_081"));
                return true;
            }
        }

        return false;
    }
}
