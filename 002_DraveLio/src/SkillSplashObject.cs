/*
 * Provides a short-lived trigger box that applies a FightObject's hit, or only its knockback, to
 * units that enter it, plus a weak handle to an active skill. Reset or ResetCCOnly positions the
 * box, resolves the target tag, adds a trigger BoxCollider sized by BOX_SIZE and a gravity-free
 * Rigidbody, and schedules destruction after 0.1 seconds. OnTriggerEnter then filters entering
 * units by tag and team rule and hits each GameObject once. SkillWeakRef lets code refer to an
 * ActiveSkillObject without keeping it from being collected.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class SkillWeakRef
{
    WeakReference mSkillRef;

    public SkillWeakRef(ActiveSkillObject skill)
    {
        mSkillRef = new WeakReference(skill);
    }

    public ActiveSkillObject SkillRef
    {
        // This returns null once the skill has been collected.
        get { return mSkillRef.Target as ActiveSkillObject; }
    }

    public void SetForceObject(ActiveSkillObject skill)
    {
        mSkillRef = new WeakReference(skill);
    }
}

public class SkillSplashObject : MonoBehaviour
{
    const float m_boxLifeTime = 0.1f;
    Unit m_from_unit = null;
    FightObject m_fight = null;
    UnitAttackData m_attack_data = null;
    List<GameObject> m_hits = new List<GameObject>();
    string m_target_tag = string.Empty;
    bool m_isOnlyCCMode { get; set; }

    public void Reset(Vector3 pos, Unit from_unit, FightObject fight, string target_tag = null)
    {
        transform.position = pos;
        m_from_unit = from_unit;
        m_fight = fight;
        m_attack_data = (m_fight != null) ? m_fight.m_attack_data : null;
        
        // Without an explicit tag, ALLY targets the caster's own tag and ENEMY targets the other
        // of Guardian and Monster. ALL and ALL_IGNORE_SELF leave the tag empty because
        // OnTriggerEnter does not read it for them.
        if (string.IsNullOrEmpty(target_tag))
        {
            switch (m_fight.m_target_team)
            {
                case UNIT_TARGET_TEAM.ALLY:
                    m_target_tag = from_unit.tag;
                    break;
                case UNIT_TARGET_TEAM.ENEMY:
                    m_target_tag = from_unit.CompareTag("Guardian") ? "Monster" : "Guardian";
                    break;
            }
        }
        else
            m_target_tag = target_tag;

        BoxCollider collider = gameObject.AddComponent<BoxCollider>();
        collider.isTrigger = true;
        collider.size = new Vector3(1, 1, 1) * m_fight.BOX_SIZE;
        collider.enabled = true;

        // Unity raises trigger events only when one of the colliders has a Rigidbody, and gravity
        // is off so the box stays where it was placed.
        Rigidbody rigid = gameObject.AddComponent<Rigidbody>();
        rigid.useGravity = false;

        if (fight.UNIQUE_ID_ACTIVE_SKILL > 0)
        {
            switch (fight.UNIQUE_ID_ACTIVE_SKILL)
            {
                case 1052:  // 여신의 은총 비명 사운드
                    SoundManager.PlaySFX(Util.LoadAudioClip("1410_01_03", "Sounds/SFX_ActiveSkill/"));
                    break;
            }
        }

        StartCoroutine(WaitDestroy(m_boxLifeTime));
    }

    /// <summary>
    /// This does the same setup as Reset but without a source unit or attack data, and it sets
    /// m_isOnlyCCMode. Units that enter are knocked back by DIST_SPLASH_KNOCKBACK instead of taking
    /// a hit.
    /// </summary>
    public void ResetCCOnly(Vector3 pos, FightObject fight, string target_tag = null)
    {
        transform.position = pos;
        m_fight = fight;
        m_isOnlyCCMode = true;

        if (string.IsNullOrEmpty(target_tag))
        {
            switch (m_fight.m_target_team)
            {
                case UNIT_TARGET_TEAM.ALLY:
                    m_target_tag = fight.m_unit.tag;
                    break;
                case UNIT_TARGET_TEAM.ENEMY:
                    m_target_tag = fight.m_unit.CompareTag("Guardian") ? "Monster" : "Guardian";
                    break;
            }
        }
        else
            m_target_tag = target_tag;

        BoxCollider collider = gameObject.AddComponent<BoxCollider>();
        collider.isTrigger = true;
        collider.size = new Vector3(1, 1, 1) * m_fight.BOX_SIZE;
        collider.enabled = true;

        Rigidbody rigid = gameObject.AddComponent<Rigidbody>();
        rigid.useGravity = false;

        StartCoroutine(WaitDestroy(m_boxLifeTime));
    }


    IEnumerator WaitDestroy(float time)
    {
        yield return new WaitForSeconds(time);
        Destroy(gameObject);
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Guardian") || other.CompareTag("Monster"))
        {
            // m_hits limits each GameObject to one hit per box, even if it enters again during the
            // box's lifetime.
            if (!m_hits.Contains(other.gameObject))
            {
                var target = other.GetComponent<Unit>();
                bool isTarget = false;
                switch (m_fight.m_target_team)
                {
                    case UNIT_TARGET_TEAM.ALLY:
                    case UNIT_TARGET_TEAM.ENEMY:
                        isTarget = other.CompareTag(m_target_tag);
                        break;

                    case UNIT_TARGET_TEAM.ALL:
                        isTarget = true;
                        break;

                    case UNIT_TARGET_TEAM.ALL_IGNORE_SELF:
                        // With no source unit, as after ResetCCOnly, every unit qualifies.
                        if (m_from_unit == null || other.gameObject != m_from_unit.gameObject)
                            isTarget = true;
                        break;
                }

                if (isTarget)
                {
                    m_hits.Add(other.gameObject);

                    if (m_isOnlyCCMode)
                        target.UnitControllerComp.StartKnockBack(m_fight.m_unit, m_fight.m_cc_type, m_fight.DIST_SPLASH_KNOCKBACK);
                    else
                        m_fight.StartFight(target);
                }
            }
        }
    }
}
