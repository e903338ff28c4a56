/*
 * Picks targets for one unit from UnitManager's tagged lists. GetList builds the candidates:
 * provocation and mind control first, then team by tag, then isValidTarget filtering, then an
 * optional skill-range cut. The Find methods rank or sample that list by distance, HP ratio or
 * attack, and distance is always GetDistance, the absolute x gap. Search runs RunSearchEnemy as a
 * coroutine, which takes a target from the basic attack component and retries each second while
 * the state stays SEARCH. It writes m_target_unit and m_target_pos_type on the unit and ends by
 * asking the state manager to move toward the target.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DF;

public class UnitTargetFinder : MonoBehaviour
{
    #region MEMBER VARIABLES
    public Unit m_unit = null;
    #endregion

    #region MEMBER FUNCTIONS
    public void Search()
    {
        // In step-by-step waves, no search starts while the game is READY or in an EVENT, and
        // nothing here retries it.
        if (WaveSystemManager.i.m_waveType == INGAME_WAVE_TYPE.STEP_BY_STEP)
        {
            if (IngameBase.i.STATE == GAME_STATE.READY || IngameBase.i.STATE == GAME_STATE.EVENT)
            {
                Debug.Log("이벤트중 공격시도로 취소");
                return;
            }
        }
        StartCoroutine(RunSearchEnemy());
    }

    private IEnumerator RunSearchEnemy()
    {
        // Holds while SkillTimeScaler pauses this unit, checking again every physics step.
        while (true == SkillTimeScaler.i.IsPauseIgnoreUnit(m_unit))
        {
            yield return new WaitForFixedUpdate();
        }

        m_unit.m_target_unit = m_unit.UnitBasicAttackComp.RunSearch();

        // With no target, the unit stops attacking, waits one second and searches again only if
        // the state is still SEARCH, so any state change in between ends the loop.
        if (m_unit.m_target_unit == null)
        {
            m_unit.UnitBasicAttackComp.StopAttack(true);

            yield return new WaitForSeconds(1f);

            if (m_unit.m_state_manager.STATE == UNIT_AI_STATE.SEARCH)
            {
                Search();
            }

            yield break;
        }

        // Waits for the current attack animation to finish; if a skill starts meanwhile, the
        // coroutine quits without moving.
        while (m_unit.UnitBasicAttackComp.IS_ATTACK_ANIMATION_PLAYING)
        {
            yield return new WaitForFixedUpdate();
            if (m_unit.m_skill_mgr.IsPlaying())
                yield break;
        }

        if (Util.IsAlive(m_unit.m_target_unit))
        {
            // Melee units register with the target and get back a side to stand on; ranged units
            // and lost targets use NONE.
            if (!m_unit.IsRangeType) //근거리 타입일 때만 AddTarget
                m_unit.m_target_pos_type = m_unit.m_target_unit.AddTargetFromEnemy(m_unit);
            else
                m_unit.m_target_pos_type = UNIT_FROM_TARGET_POS_TYPE.NONE; //원거리 타입일 때는 위치 고려하지 않고 중간에 서게 처리
        }
        else
        {
            m_unit.m_target_pos_type = UNIT_FROM_TARGET_POS_TYPE.NONE;
        }

        // TryStateMoveToTarget refuses during run or position moves, so this can end without a
        // state change.
        m_unit.m_state_manager.TryStateMoveToTarget(1.2f);
    }

    public Vector3 GetFightPosition()
    {
        // Falls back to this unit's own position when there is no unit or no target.
        if (m_unit == null || m_unit.m_target_unit == null)
        {
            return transform.position;
        }

        Vector3 targetPos;
        targetPos = new Vector3();
        targetPos = m_unit.m_target_unit.m_unitTransform.position;

        return targetPos;
    }

    public bool isValidTarget(Unit unit)
    {
        // Excludes null, dead and NEVER_DIE units, and any unit carrying a BREAKAWAY buff.
        if (unit == null || unit.DEATH || unit.NEVER_DIE)
            return false;

        UnitBuffManager unitBuffManager = unit.UnitBuffManagerComp;
        if (unitBuffManager != null)
        {
            BuffObject buffObjectBreakaway = unitBuffManager.Get(BUFF_EFFECT_TYPE.BREAKAWAY);
            if (buffObjectBreakaway != null)
                return false;
        }

        return true;
    }

    private List<Unit> GetList(UNIT_TARGET_TEAM target_team, float skillRange = 0)
    {
        List<Unit> units = new List<Unit>();
        string targetTag = m_unit.tag;

        UnitBuffManager bufMgr = m_unit.UnitBuffManagerComp;
        if (bufMgr)
        {
            //도발 Check
            if (target_team == UNIT_TARGET_TEAM.ENEMY)
            {
                // For ENEMY requests a valid provoker overrides everything: the list is just that
                // unit, returned before the skillRange cut.
                BuffObject provocation = bufMgr.Get(BUFF_EFFECT_TYPE.PROVOCATION);
                if (provocation != null && provocation.m_from_unit != null)
                {
                    if (isValidTarget(provocation.m_from_unit) == true)
                    {
                        units.Add(provocation.m_from_unit);
                        return units;
                    }
                }
            }

            //신의 저주
            BuffObject mindcontrol = bufMgr.Get(BUFF_EFFECT_TYPE.MINDCONTROL);
            // Mind control flips targetTag to the other side, so ENEMY returns this unit's own
            // side and ALLY the opposing one. For a Guardian, targetTag becomes "Monster" and
            // ENEMY yields the Guardian list.
            if (mindcontrol != null)
                targetTag = gameObject.CompareTag("Guardian") ? "Monster" : "Guardian";
        }

        switch (target_team)
        {
            case UNIT_TARGET_TEAM.ENEMY:
                // Any targetTag other than "Guardian" maps ENEMY to the Guardian list.
                units = UnitManager.i.GetListFromTag((targetTag == "Guardian") ? "Monster" : "Guardian");
                break;
            case UNIT_TARGET_TEAM.ALLY:
                units = UnitManager.i.GetListFromTag(targetTag);
                break;
            case UNIT_TARGET_TEAM.ALL:
                units = UnitManager.i.GetListAllInOne();
                break;
            case UNIT_TARGET_TEAM.ALLY_IGNORE_SELF:
                List<Unit> temp = UnitManager.i.GetListFromTag(targetTag);
                temp.Remove(m_unit);
                units = temp;
                break;
            case UNIT_TARGET_TEAM.ALL_IGNORE_SELF:
                units = UnitManager.i.GetListAllInOne();
                units.Remove(m_unit);
                break;
        }

        //Death 가능성이 있는 Unit은 Skip
        for (int i = units.Count - 1; i >= 0; --i)
        {
            Unit unit = units[i];

            // The loop runs backward so RemoveAt does not shift entries not yet visited.
            if (isValidTarget(unit) == false)
            {
                units.RemoveAt(i);
                continue;
            }
        }

        //skill 범위 체크
        List<Unit> rangedUnits = new List<Unit>();
        // With skillRange above 0, only units whose x gap is strictly below it go into a new list;
        // 0 or a negative value keeps all.
        if (skillRange > 0)
        {
            foreach (Unit unit in units)
            {
                Vector3 target = unit.transform.position;
                float distance = GetDistance(transform.position, target);
                if (distance < skillRange)
                {
                    rangedUnits.Add(unit);
                }
            }
            return rangedUnits;
        }

        return units;
    }

    public Unit FindNearTarget(UNIT_TARGET_TEAM target_team = UNIT_TARGET_TEAM.ENEMY, float skillRange = 0)
    {
        Unit result_unit = null;
        // Units 999999 or more away on x are never chosen, and ties keep the first in list order.
        // The unit's nearest pick can then be swapped by GetLowPriorityTarget for a lower-priority
        // unit at about the same distance.
        float min_dist = 999999;

        List<Unit> list = GetList(target_team, skillRange);

        for (int i = 0; i < list.Count; ++i)
        {
            if (list[i] == m_unit)
                continue;

            Vector3 target = list[i].transform.position;
            float distance = GetDistance(transform.position, target);

            if (distance < min_dist)
            {
                min_dist = distance;
                result_unit = list[i];
            }
        }

        if (result_unit == null)
            return null;

        result_unit = GetLowPriorityTarget(result_unit);

        return result_unit;
    }

    public Unit FindFarTarget(UNIT_TARGET_TEAM target_team = UNIT_TARGET_TEAM.ENEMY, float skillRange = 0)
    {
        Unit result_unit = null;
        // max_dist starts at 0, so a unit at exactly the same x is never returned, and ties keep
        // the earlier unit.
        float max_dist = 0;

        List<Unit> list = GetList(target_team, skillRange);

        for (int i = 0; i < list.Count; ++i)
        {
            Vector3 target = list[i].transform.position;
            float distance = GetDistance(transform.position, target);

            if (distance > max_dist)
            {
                max_dist = distance;
                result_unit = list[i];
            }
        }

        if (result_unit == null)
            return null;

        return result_unit;
    }

    public Unit FindLowHPTarget(UNIT_TARGET_TEAM target_team = UNIT_TARGET_TEAM.ALLY, float skillRange = 0)
    {
        if (target_team != UNIT_TARGET_TEAM.ALLY && target_team != UNIT_TARGET_TEAM.ENEMY)
        {
            Debug.LogError("Fatal Error : Invalid Target Team (FindLowHPTarget) : " + target_team);
            return null;
        }

        Unit result_unit = null;

        List<Unit> list = GetList(target_team, skillRange);

        float min_hp = 1.0f;

        for (int i = 0; i < list.Count; i++)
        {
            Unit lowHpUnit = list[i];
            // Units within 1 HP of max are skipped, and min_hp starts at 1.0, so only units below
            // a full ratio can win. For example, HP 40 of 100 gives 0.4 and beats 0.6. ALLY
            // entries at 0 HP or below are skipped too.
            if (lowHpUnit.HP >= lowHpUnit.HP_MAX - 1f) continue;

            if (target_team == UNIT_TARGET_TEAM.ALLY && lowHpUnit.HP <= 0f)
                continue;

            float cur_hp = lowHpUnit.HP / lowHpUnit.HP_MAX;

            if (cur_hp < min_hp)
            {
                min_hp = cur_hp;
                result_unit = lowHpUnit;
            }
        }

        return result_unit;
    }

    public Unit FindHighHPTarget(UNIT_TARGET_TEAM target_team = UNIT_TARGET_TEAM.ALLY, float skillRange = 0)
    {
        if (target_team != UNIT_TARGET_TEAM.ALLY && target_team != UNIT_TARGET_TEAM.ENEMY)
        {
            Debug.LogError("Fatal Error : Invalid Target Team (FindHighHPTarget) : " + target_team);
            return null;
        }

        Unit result_unit = null;

        List<Unit> list = GetList(target_team, skillRange);

        float max_hp = 0;

        for (int i = 0; i < list.Count; i++)
        {
            Unit targetUnit = list[i];
            // Any ratio above 0 qualifies; the highest wins, and the earliest wins on ties.
            float cur_hp = targetUnit.HP / targetUnit.HP_MAX;

            if (cur_hp > max_hp)
            {
                max_hp = cur_hp;
                result_unit = targetUnit;
            }
        }

        return result_unit;
    }

    public Unit FindHighATKTarget(UNIT_TARGET_TEAM target_team = UNIT_TARGET_TEAM.ALLY, float skillRange = 0)
    {
        if (target_team != UNIT_TARGET_TEAM.ALLY && target_team != UNIT_TARGET_TEAM.ENEMY)
        {
            Debug.LogError("Fatal Error : Invalid Target Team (FindHighHPTarget) : " + target_team);
            return null;
        }

        Unit result_unit = null;

        List<Unit> list = GetList(target_team, skillRange);

        // Only a positive AttackPoint can win; if every unit has 0 or below, the result is null.
        float max_atk = 0;

        for (int i = 0; i < list.Count; i++)
        {
            Unit targetUnit = list[i];
            float cur_atk = targetUnit.AttackPoint;

            if (cur_atk > max_atk)
            {
                max_atk = cur_atk;
                result_unit = targetUnit;
            }
        }

        return result_unit;
    }

    private int GetLookingMeleeCount(List<Unit> units, Unit unit_target)
    {
        int count = 0;
        for (int i = 0; i < units.Count; ++i)
        {
            if (units[i].m_target_unit != null && units[i].m_target_unit == unit_target && units[i].IsRangeType == false)
                count++;
        }
        return count;
    }

    public Unit FindRandomTarget(UNIT_TARGET_TEAM type, float skillRange = 0)
    {
        List<Unit> list = GetList(type, skillRange);

        if (list.Count == 0)
            return null;

        // Integer Random.Range excludes the upper bound, so the index falls from 0 to Count-1.
        int rand = Random.Range(0, list.Count);

        return list[rand];
    }

    public List<Unit> FindRandomTargets(UNIT_TARGET_TEAM type, int count, float skillRange = 0)
    {
        List<Unit> list = GetList(type, skillRange);

        // Removes random entries until count remain: 5 candidates with count 2 drops 3. A count of
        // 0 or less empties the list, and a count at or above the size returns it whole.
        for (int i = list.Count - 1; i >= 0; --i)
        {
            if (list.Count <= count)
                break;

            int rand = UnityEngine.Random.Range(0, list.Count);
            list.RemoveAt(rand);
        }

        return list;
    }

    /// <summary>
    /// Only the absolute x gap counts: (3,5,0) and (-2,0,9) give 5.
    /// </summary>
    public float GetDistance(Vector3 v1, Vector3 v2)
    {
        float x1 = v1.x;
        float x2 = v2.x;

        if (x1 > x2)
            return x1 - x2;
        else
            return x2 - x1;
    }

    public Unit GetLowPriorityTarget(Unit standardTarget)
    {
        if (this.m_unit != null && this.m_unit.UnitBuffManagerComp != null)
        {
            BuffObject provocation = this.m_unit.UnitBuffManagerComp.Get(BUFF_EFFECT_TYPE.PROVOCATION);
            // With a valid provoker, the standard target is kept as it is.
            if (provocation != null && provocation.m_from_unit != null && isValidTarget(provocation.m_from_unit) == true)
            {
                return standardTarget;
            }
        }

        int standardPriority = DB.GetInt(DF.TABLE.DB_soul_base, DB_soul_base.unit_priority, standardTarget.BASE_ID);
        float standardDistance = GetDistance(m_unit.m_unitTransform.position, standardTarget.m_unitTransform.position);
        Unit result = standardTarget;
        // Scans the standard target's tag for valid units other than this one whose x gap is
        // within 0.3 of the standard's, keeping the lowest unit_priority. For example, with the
        // standard at 4.0 and priority 5, a unit at 4.2 with priority 3 wins. The window stays
        // centred on 4.0, and later units must beat 3.
        List<Unit> units = UnitManager.i.GetListFromTag(standardTarget.tag);
        for (int i = 0; i < units.Count; ++i)
        {
            Unit unit = units[i];
            if (!isValidTarget(unit))
                continue;

            if (unit == this.m_unit)
                continue;

            int nPriority = DB.GetInt(DF.TABLE.DB_soul_base, DB_soul_base.unit_priority, unit.BASE_ID);
            float nDistance = GetDistance(m_unit.m_unitTransform.position, unit.m_unitTransform.position);
            if ((standardDistance - 0.3f < nDistance && nDistance < standardDistance + 0.3f) && nPriority < standardPriority)
            {
                standardPriority = nPriority;
                result = unit;
                Debug.Log("기준 타겟보다 Priority가 낮아서 타겟변경 = " + result);
            }
        }
        return result;
    }
    #endregion
}
