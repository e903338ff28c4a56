/*
 * Drives one unit's AI state machine. Every TryState method except TryStateAttackAtLostTarget
 * returns false while the unit is dead or not ACTIVE. Otherwise it writes STATE and then starts
 * the matching animation, search, attack, movement or skill on the unit's other components. Writes
 * to STATE go through a setter that drops changes while IS_LOCKED is set and runs exit handling
 * for the state being left. Clearing ACTIVE resets target, state, attack and skill at once.
 * MoveEvent hands the motion to iTween, which calls OnCompleteMoveForEventObj when it ends.
 */
using UnityEngine;
using System.Collections;
using DF;
using HelperExtensions;

public class UnitStateManager : MonoBehaviour
{
    #region MEMBER VARIABLES
    public Unit m_unit = null;

    private UNIT_AI_STATE m_state = UNIT_AI_STATE.NONE;

    private bool m_is_locked = false;

    private bool m_active = false;

    public float m_run_speed = 1.0f;

    public Vector3 m_targetPosition = new Vector3(); //moveToTaget에서 움직여야 할 TargetPosition
    #endregion

    #region PROPERTIES
    public UNIT_AI_STATE STATE
    {
        get
        {
            return m_state;
        }
        set
        {
            // A locked write is logged and dropped without telling the caller, so a TryState
            // method still starts its animation and returns true.
            if (IS_LOCKED)
            {
                Debug.Log("스테이트가 잠겨있습니다. 현재 스테이트: " + m_state.ToString());
                return;
            }
            if (m_state == value)
            {
                m_state = value;
                return;
            }

            // Exit handling runs for the state being left, before the new value is stored. Only
            // RUN_TO_TARGET_BEHIND does anything: it clears the skill-run animation flag that
            // TryStateRunToTargetBehind sets for non-"run" animations.
            switch (m_state)
            {
                case UNIT_AI_STATE.SEARCH:
                    break;
                case UNIT_AI_STATE.ATTACK:
                    break;
                case UNIT_AI_STATE.MOVE_TO_TARGET:
                    break;
                case UNIT_AI_STATE.RUN_TO_TARGET:
                    break;
                case UNIT_AI_STATE.RUN_TO_TARGET_BEHIND:
                    if (m_unit.m_characterAnimation.m_usingSkillRunAnimation)
                        m_unit.m_characterAnimation.m_usingSkillRunAnimation = false;
                    break;
                case UNIT_AI_STATE.MOVE_TO_POSITION:
                    break;
                case UNIT_AI_STATE.MOVE_EVENT:
                    break;
                case UNIT_AI_STATE.SKILL:
                    break;
            }

            m_state = value;
        }
    }

    public bool IS_LOCKED
    {
        get
        {
            return m_is_locked;
        }
        set
        {
            m_is_locked = value;
        }
    }

    public bool ACTIVE
    {
        get
        {
            return m_active;
        }
        set
        {
            m_active = value;

            // Deactivating writes m_state directly, bypassing both the lock and the exit handling
            // in STATE. It also clears the target and calls Stop on the basic attack component and
            // the skill manager.
            if (!m_active)
            {
                m_unit.m_target_unit = null;
                m_state = UNIT_AI_STATE.NONE;
                m_unit.UnitBasicAttackComp.StopAttack(true);
                m_unit.m_skill_mgr.Stop(false, false);
            }
        }
    }
    #endregion

    #region MEMBER FUNCITONS
    public bool TryStateNone()
    {
        if (m_unit.DEATH || !ACTIVE)
            return false;

        // Going through STATE means a locked state stays as it is, yet the stand animation still
        // plays.
        STATE = UNIT_AI_STATE.NONE;

        m_unit.RunAnimation(TYPE_ANI_ACTION.stand);
        return true;
    }

    public bool TryStateSearch()
    {
        if (m_unit.DEATH || !ACTIVE)
            return false;

        STATE = UNIT_AI_STATE.SEARCH;
        // This starts a coroutine on the target finder that, once it has a target, switches this
        // manager to MOVE_TO_TARGET.
        m_unit.UnitTargetFinderComp.Search();
        return true;
    }

    public bool IsPossibleAttack()
    {
        if (m_unit.DEATH || !ACTIVE)
            return false;

        if (!Util.IsAlive(m_unit.m_target_unit))
            return false;

        // This only checks and does not change state. Distance is the x-axis gap from GetDistance,
        // so vertical and depth offsets do not count.
        float targetDist = m_unit.UnitTargetFinderComp.GetDistance(transform.position, m_unit.m_target_unit.m_unitTransform.position);

        return IsAttackDist(targetDist);
    }

    public bool TryStateAttack()
    {
        if (m_unit.DEATH || !ACTIVE)
            return false;

        if (!Util.IsAlive(m_unit.m_target_unit))
            return false;

        float targetDist = m_unit.UnitTargetFinderComp.GetDistance(transform.position, m_unit.m_target_unit.transform.position);

        if (IsAttackDist(targetDist))
        {
            STATE = UNIT_AI_STATE.ATTACK;
            m_unit.UnitBasicAttackComp.PlayAttack(m_unit.m_target_unit);
            return true;
        }
        return false;
    }

    //타겟을 오랫동안 못찾았을 경우에 타겟 사정거리 생각하지 않고, 공격을 하게 해줌
    public Unit TryStateAttackAtLostTarget(UNIT_TARGET_TEAM targetType = UNIT_TARGET_TEAM.ENEMY)
    {
        // This neither checks ACTIVE nor changes state; it returns the nearest target. Because
        // is_retry is set, a ranged unit accepts that target at any distance.
        Unit target = m_unit.UnitTargetFinderComp.FindNearTarget(targetType);
        if (target == null)
            return null;

        if (target.DEATH)
            return null;

        float targetDist = m_unit.UnitTargetFinderComp.GetDistance(transform.position, target.transform.position);
        if (IsAttackDist(targetDist,true))
        {
            return target;
        }
        return null;
    }

    public bool IsAttackDist(float dist, bool is_retry = false)
    {
        // The range test is strict. With AttackRange 2, a distance of 1.9 passes and 2.0 fails,
        // unless is_retry is set and the unit is ranged, which passes any distance.
        if (dist < m_unit.AttackRange)
            return true;

        if (is_retry && m_unit.IsRangeType)
            return true;

        return false;
    }

    // 몬스터용 시간 타겟 지정 이동
    public bool MoveEvent(Transform target_after_move, float move_speed = 1)
    {
        if (m_unit.DEATH || !ACTIVE)
            return false;

        STATE = UNIT_AI_STATE.MOVE_EVENT;

        m_unit.RunAnimation(TYPE_ANI_ACTION.run);
        m_unit.LookTargetAni(target_after_move.position);

        // iTween moves this gameObject linearly at move_speed to the target's position as it is at
        // call time. It then calls OnCompleteMoveForEventObj by name with target_after_move, so
        // renaming that method breaks the callback.
        Hashtable ht = new Hashtable();
        ht.Add("speed", move_speed);
        ht.Add("easetype", iTween.EaseType.linear);
        ht.Add("position", target_after_move.position);
        ht.Add("oncomplete", "OnCompleteMoveForEventObj");
        ht.Add("oncompleteparams", target_after_move);
        iTween.MoveTo(gameObject, ht);
        return true;
    }

    public bool TryStateMoveToTarget(float speed)
    {
        if (m_unit.DEATH || !ACTIVE)
            return false;

        // This refuses while one of the run or position moves is in progress, so a finished search
        // cannot cut those moves short.
        if (STATE == UNIT_AI_STATE.RUN_TO_TARGET || STATE == UNIT_AI_STATE.RUN_TO_TARGET_BEHIND || STATE == UNIT_AI_STATE.MOVE_TO_POSITION)
            return false;

        STATE = UNIT_AI_STATE.MOVE_TO_TARGET;
        m_unit.RunAnimation(TYPE_ANI_ACTION.run);
        return true;
    }

    public bool TryStateRunToTarget(float speed = 1, float aniSpeed = 1, TYPE_ANI_ACTION type_ani = TYPE_ANI_ACTION.run)
    {
        if (m_unit.DEATH || !ACTIVE)
            return false;

        STATE = UNIT_AI_STATE.RUN_TO_TARGET;
        m_unit.RunAnimation(type_ani, aniSpeed);
        m_run_speed = speed;
        return true;
    }

    public bool TryStateRunToTargetBehind(float speed = 1, string type_ani = "run", bool loop = false)
    {
        if (m_unit.DEATH || !ACTIVE)
            return false;

        // A non-"run" animation marks the unit as using a skill run animation; STATE clears the
        // mark when it leaves RUN_TO_TARGET_BEHIND.
        if (!type_ani.Equals("run"))
            m_unit.m_characterAnimation.m_usingSkillRunAnimation = true;

        STATE = UNIT_AI_STATE.RUN_TO_TARGET_BEHIND;
        m_unit.RunAnimation(type_ani, m_run_speed = speed, false, loop);
        m_run_speed = speed;
        return true;
    }

    public bool TryStateMoveToPosition(float speed)
    {
        if (m_unit.DEATH || !ACTIVE)
            return false;

        STATE = UNIT_AI_STATE.MOVE_TO_POSITION;
        m_unit.RunAnimation(TYPE_ANI_ACTION.run, speed);
        m_run_speed = speed;
        return true;
    }

    public bool TryStateSkill(int unit_skill_number)
    {
        if (m_unit.DEATH || !ACTIVE)
            return false;

        if (m_unit.m_skill_mgr.IsPlaying())
            return false;

        // Under sign of death, from m_usedSignOfDeath or an active SIGN_OF_DEATH buff, a skill is
        // refused if its active-skill row links to a buff whose keyword matches SIGN_OF_DEATH,
        // ignoring case. A key or buff id of 0 or below skips the check.
        if ((m_unit != null && m_unit.m_usedSignOfDeath) ||
            (m_unit != null && m_unit.UnitBuffManagerComp != null && m_unit.UnitBuffManagerComp.Get(BUFF_EFFECT_TYPE.SIGN_OF_DEATH)))
        {
            int activeKey = m_unit.m_skill_mgr.GetActiveSkillKey(unit_skill_number);
            if (activeKey > 0)
            {
                int buffEffectID = TABLE.DB_skill_active.GetInt(DB_skill_active.buff_id, activeKey);
                if (buffEffectID > 0)
                {
                    string strBuffEffect = TABLE.DB_skill_buff.GetString(DB_skill_buff.keyword, buffEffectID, true);
                    if (strBuffEffect.Equals(BUFF_EFFECT_TYPE.SIGN_OF_DEATH.ToString(), System.StringComparison.OrdinalIgnoreCase))
                        return false;
                }
            }
        }

        STATE = UNIT_AI_STATE.SKILL;

        // Stopping the attack and both components' coroutines cancels a pending RunSearchEnemy.
        // Otherwise it could switch the state to MOVE_TO_TARGET while the skill plays.
        m_unit.UnitBasicAttackComp.StopAttack(false);
        m_unit.UnitTargetFinderComp.StopAllCoroutines();
        m_unit.UnitBasicAttackComp.StopAllCoroutines();

        return m_unit.m_skill_mgr.Play(unit_skill_number);
    }

    public void OnCompleteMoveForEventObj(Transform after_lookat_boss)
    {
        // The unit turns to face the given transform even if TryStateNone refused.
        TryStateNone();
        m_unit.LookTargetAni(after_lookat_boss.position);
    }

    public void OnCompleteMoveForEvent()
    {
        TryStateNone();
        // The unit faces a point far along +x if tagged Guardian and far along -x otherwise, with
        // y and z at 0.
        m_unit.LookTargetAni(new Vector3(gameObject.CompareTag("Guardian") ? 10000 : -10000, 0, 0));
    }
    #endregion
}
