/*
 * Captures one attack's damage figures, worked out when the attack is made, for one attacker
 * against one target. Create is the only way in: it logs an error and returns null when either
 * unit is null, and otherwise calls the private constructor. The constructor asks the attacker's
 * damage calculator component for each figure and keeps the attacker's soul damage type and Unity
 * tag beside them.
 */
using UnityEngine;

public class UnitAttackData
{
    public SOUL_DAMAGE_TYPE m_damage_type;
    public string m_tag;

    /// <summary>
    /// Every stat lives in an TorraLorFloat and is reached only through its get and set, so the
    /// properties below are thin wrappers over those holders.
    /// </summary>
    TORRALOR.TorraLorFloat m_attack_damage = new TORRALOR.TorraLorFloat();
    public float AttackDamage
    {
        get { return m_attack_damage.get(); }
        set { m_attack_damage.set(value); }
    }

    TORRALOR.TorraLorFloat m_damage_rate = new TORRALOR.TorraLorFloat();
    public float DamageRate
    {
        get { return m_damage_rate.get(); }
        set { m_damage_rate.set(value); }
    }

    TORRALOR.TorraLorFloat m_critical_rate = new TORRALOR.TorraLorFloat();
    public float CriticalRate
    {
        get { return m_critical_rate.get(); }
        set { m_critical_rate.set(value); }
    }

    TORRALOR.TorraLorFloat m_critical_damage_rate = new TORRALOR.TorraLorFloat();
    public float CriticalDamageRate
    {
        get { return m_critical_damage_rate.get(); }
        set { m_critical_damage_rate.set(value); }
    }

    TORRALOR.TorraLorFloat m_ignore_defence_rate = new TORRALOR.TorraLorFloat();
    public float IgnoreDefenceRate
    {
        get { return m_ignore_defence_rate.get(); }
        set { m_ignore_defence_rate.set(value); }
    }

    /// <summary>
    /// Runs only through Create, so unit and target are non-null here. The damage rate is computed
    /// for this target and skill_object, with 0f passed as its last argument.
    /// </summary>
    private UnitAttackData(float ap, Unit unit, Unit target, HIT_TYPE hit_type, ActiveSkillObject skill_object)
    {
        CriticalRate = unit.UnitDamageCalculatorComp.CalcCriticalRate(unit, hit_type);
        CriticalDamageRate = unit.UnitDamageCalculatorComp.CalcCriticalDamageRate(unit, hit_type);
        DamageRate = unit.UnitDamageCalculatorComp.CalcDamageRate_OnCast(unit, target, hit_type, skill_object, 0f);
        m_damage_type = unit.SoulDamageType;

        // 버프 및 특성으로 인해 가변하는 AP를 스킬 또는 일반공격에 맞게 계산
        unit.UnitDamageCalculatorComp.CalcBaseAP(ref ap, unit);

        // ap was passed by ref to CalcBaseAP just above, so AttackDamage stores the adjusted value
        // rather than the caller's raw one; moving this line above that call would store the
        // unadjusted AP.
        AttackDamage = ap;
        IgnoreDefenceRate = unit.UnitDamageCalculatorComp.CalcIgnoreDefence(unit, hit_type, skill_object);
        // The tag is copied from the attacker, so readers of this data can tell which side dealt
        // the hit without keeping the Unit itself.
        m_tag = unit.tag;
    }
    /// <summary>
    /// BasicAP, DamageRate, CriticalRate, CriticalDamageRate m_damage_type, IgnoreDefenceRate
    /// </summary>
    public static UnitAttackData Create(float ap, Unit unit, Unit target, HIT_TYPE hit_type, ActiveSkillObject skill_object = null)
    {
        // Only the two units are checked; skill_object may stay null, its default, and is handed
        // to the calculator as it is.
        if (unit == null || target == null)
        {
            Debug.LogError("Fatal Error : Unit is NULL");
            return null;
        }

        return new UnitAttackData(ap, unit, target, hit_type, skill_object);
    }
}
