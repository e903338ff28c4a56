/*
 * Holds the buffs on one unit and shows them as icons in a UI grid. AddFromActiveSkill and
 * AddCustom pass a buff's effect type through CheckAvail, where a matching resist passive can veto
 * it, then CreateEmptyBuffObject ends the first buff of that type as a refresh, spawns a child
 * GameObject with a BuffObject, and SetBuff configures it. Entries join and leave m_buff_list
 * through AddBuffObjectToList and RemoveBuffObjectFromList, while the removal methods here end
 * buffs through BuffObject.Remove and walk the list from the end. The three disable flags are
 * rebuilt from the whole list by the Check methods, and icons are looked up by the buff's table
 * keyword.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class UnitBuffManager : MonoBehaviour
{
    public Unit m_target_unit = null;
    /// <summary>
    /// The unit that owns these buffs: it is the target passed to SetBuff, its m_buff_transform
    /// parents every new buff object, and its stage-boss link decides which grid holds the icons.
    /// </summary>
    public Unit m_unit;

    /// <summary>
    /// Get, GetList, HasDebuff and the Check methods skip null entries in this list.
    /// </summary>
    public List<BuffObject> m_buff_list = new List<BuffObject>();

    /// <summary>
    /// Set only through ResetGridControl; the public boss grid is used instead whenever the unit is
    /// linked as a stage boss.
    /// </summary>
    UIGrid m_unit_grid = null;
    public UIGrid m_boss_grid = null;

    // used by ActiveSkill
    private bool m_isDisSkill = false;
    /// <summary>
    /// The setter acts only when the value changes; for a unit tagged Guardian it then has the
    /// skills in slots 0 to 2 re-check their linked buttons, so the buttons reflect the new silence
    /// state.
    /// </summary>
    public bool IsDisSkill
    {
        get { return m_isDisSkill; }
        set
        {
            if (m_isDisSkill != value)
            {
                m_isDisSkill = value;

                if (m_unit.CompareTag("Guardian"))
                {
                    for (int i = 0; i < 3; i++)
                    {
                        var skill = m_unit.m_skill_mgr.Get(i);
                        if (skill != null && skill.m_skill_btn_link != null)
                        {
                            skill.m_skill_btn_link.CheckAvail();
                        }
                    }
                }
            }
        }
    }

    // used by MoveSkill
    private bool m_isDisMove = false;
    /// <summary>
    /// Like IsDisBasicAttack below, the setter only stores a changed value and has no other side
    /// effect.
    /// </summary>
    public bool IsDisMove
    {
        get { return m_isDisMove; }
        set
        {
            if (m_isDisMove != value)
            {
                m_isDisMove = value;
            }
        }
    }

    // used by BasicAttack
    private bool m_isDisBasicAttack = false;
    public bool IsDisBasicAttack
    {
        get { return m_isDisBasicAttack; }
        set
        {
            if (m_isDisBasicAttack != value)
            {
                m_isDisBasicAttack = value;
            }
        }
    }

    /// <summary>
    /// Returns null without creating anything when the owner is not alive, buff_id is 0 or less, or
    /// a resist passive blocks the effect; the effect type is read from the table keyword,
    /// upper-cased and parsed to BUFF_EFFECT_TYPE.
    /// </summary>
    public BuffObject AddFromActiveSkill(Unit from_unit, int buff_id, float buff_rate, float buff_runtime, float last_damage = 0, FightObject fight = null)
    {
        if (!Util.IsAlive(gameObject) || buff_id <= 0)
        {
            return null;
        }

        string effect_type_str = DB.GetString(DF.TABLE.DB_skill_buff, DF.DB_skill_buff.keyword, buff_id, false).ToUpper();
        BUFF_EFFECT_TYPE effect_type = Util.GetEnumType<BUFF_EFFECT_TYPE>(effect_type_str, true);

        if (!CheckAvail(effect_type))
            return null;

        BuffObject bo = CreateEmptyBuffObject(effect_type);
        bo.SetBuff(from_unit, m_unit, effect_type, buff_id, buff_rate, buff_runtime, last_damage, fight);

        return bo;
    }

    /// <summary>
    /// Unlike AddFromActiveSkill, the effect and good-or-bad type come from the caller with no
    /// table lookup, so buff_id may be left at 0.
    /// </summary>
    public BuffObject AddCustom(Unit from_unit, BUFF_EFFECT_TYPE buff_type, BUFF_GOB_TYPE buff_gob_type, float buff_rate, float buff_runtime, int buff_id = 0, string status_name = null)
    {
        if (!Util.IsAlive(gameObject) || !CheckAvail(buff_type))
        {
            return null;
        }

        BuffObject bo = CreateEmptyBuffObject(buff_type);
        bo.SetBuff(from_unit, m_unit, buff_type, buff_id, buff_rate, buff_runtime, buff_gob_type, status_name);

        return bo;
    }

    /// <summary>
    /// Refresh happens before the new object exists, so a reapplied effect ends the first old buff
    /// of that type with REFRESH and then starts over with a new object.
    /// </summary>
    private BuffObject CreateEmptyBuffObject(BUFF_EFFECT_TYPE buff_type)
    {
        // Remove same buff, it is refresh buff during buff time.
        RemoveSameType(buff_type);

        // The GameObject is named after the effect type and sits under the unit's buff transform
        // at unit scale and zero local offset.
        GameObject new_buff_obj = new GameObject(buff_type.ToString());
        new_buff_obj.transform.parent = m_unit.m_buff_transform;
        new_buff_obj.transform.localScale = Vector3.one;
        new_buff_obj.transform.localPosition = Vector3.zero;

        BuffObject newBobj = new_buff_obj.AddComponent<BuffObject>();
        return newBobj;
    }

    private void RemoveSameType(BUFF_EFFECT_TYPE buff_type)
    {
        if (m_buff_list == null) return;

        // Stops at the first match; returning right after Remove also means the foreach never
        // moves on over a list that Remove may have changed.
        foreach (var bobj in m_buff_list)
        {
            if (bobj != null && bobj.m_buff_type == buff_type)
            {
                bobj.Remove(BUFF_END_TYPE.REFRESH);
                return;
            }
        }
    }

    /// <summary>
    /// For seven effect types a matching ignore passive gets a chance roll through IsChancePassive;
    /// on success its effect plays, a localized buff text pops over the unit and false vetoes the
    /// buff. POISONING is checked against IGNORE_BLEEDING, as BLEEDING is, and every other effect
    /// type passes.
    /// </summary>
    private bool CheckAvail(BUFF_EFFECT_TYPE buff_type)
    {
        switch (buff_type)
        {
            case BUFF_EFFECT_TYPE.DIS_BASIC_ATTACK:
                if (m_unit.IsChancePassive(PASSIVE_EFFECT_TYPE.IGNORE_HOLD_ATTACK))
                {
                    m_unit.PassiveSkillManagerComp.PlayChanceEffect(PASSIVE_EFFECT_TYPE.IGNORE_HOLD_ATTACK);
                    ParticlePlayer.i.DamageEffect(0, m_unit.gameObject, DAMAGE_TEXT_TYPE.BuffText, LocalizationManager.Instance.GetString("SYS_ingame_effects_104"), false, false);
                    return false;
                }
                break;
            case BUFF_EFFECT_TYPE.DIS_SKILL:
                if (m_unit.IsChancePassive(PASSIVE_EFFECT_TYPE.IGNORE_SILENCE))
                {
                    m_unit.PassiveSkillManagerComp.PlayChanceEffect(PASSIVE_EFFECT_TYPE.IGNORE_SILENCE);
                    ParticlePlayer.i.DamageEffect(0, m_unit.gameObject, DAMAGE_TEXT_TYPE.BuffText, LocalizationManager.Instance.GetString("SYS_ingame_effects_105"), false, false);
                    return false;
                }
                break;
            case BUFF_EFFECT_TYPE.SLOW:
                if (m_unit.IsChancePassive(PASSIVE_EFFECT_TYPE.IGNORE_FROZEN))
                {
                    m_unit.PassiveSkillManagerComp.PlayChanceEffect(PASSIVE_EFFECT_TYPE.IGNORE_FROZEN);
                    ParticlePlayer.i.DamageEffect(0, m_unit.gameObject, DAMAGE_TEXT_TYPE.BuffText, LocalizationManager.Instance.GetString("SYS_ingame_effects_103"), false, false);
                    return false;
                }
                break;
            case BUFF_EFFECT_TYPE.BLEEDING:
                if (m_unit.IsChancePassive(PASSIVE_EFFECT_TYPE.IGNORE_BLEEDING))
                {
                    m_unit.PassiveSkillManagerComp.PlayChanceEffect(PASSIVE_EFFECT_TYPE.IGNORE_BLEEDING);
                    ParticlePlayer.i.DamageEffect(0, m_unit.gameObject, DAMAGE_TEXT_TYPE.BuffText, LocalizationManager.Instance.GetString("SYS_ingame_effects_102"), false, false);
                    return false;
                }
                break;
            case BUFF_EFFECT_TYPE.POISONING:
                if (m_unit.IsChancePassive(PASSIVE_EFFECT_TYPE.IGNORE_BLEEDING))
                {
                    m_unit.PassiveSkillManagerComp.PlayChanceEffect(PASSIVE_EFFECT_TYPE.IGNORE_BLEEDING);
                    ParticlePlayer.i.DamageEffect(0, m_unit.gameObject, DAMAGE_TEXT_TYPE.BuffText, LocalizationManager.Instance.GetString("SYS_ingame_effects_101"), false, false);
                    return false;
                }
                break;
            case BUFF_EFFECT_TYPE.STUN:
                if (m_unit.IsChancePassive(PASSIVE_EFFECT_TYPE.IGNORE_STUN))
                {
                    m_unit.PassiveSkillManagerComp.PlayChanceEffect(PASSIVE_EFFECT_TYPE.IGNORE_STUN);
                    ParticlePlayer.i.DamageEffect(0, m_unit.gameObject, DAMAGE_TEXT_TYPE.BuffText, LocalizationManager.Instance.GetString("SYS_ingame_effects_100"), false, false);
                    return false;
                }
                break;
            case BUFF_EFFECT_TYPE.MINDCONTROL:
                if (m_unit.IsChancePassive(PASSIVE_EFFECT_TYPE.IGNORE_MINDCONTROL))
                {
                    m_unit.PassiveSkillManagerComp.PlayChanceEffect(PASSIVE_EFFECT_TYPE.IGNORE_MINDCONTROL);
                    ParticlePlayer.i.DamageEffect(0, m_unit.gameObject, DAMAGE_TEXT_TYPE.BuffText, LocalizationManager.Instance.GetString("SYS_ingame_effects_106"), false, false);
                    return false;
                }
                break;
            default:
                break;
        }

        return true;
    }

    /// <summary>
    /// True as soon as one BAD buff is found; an empty list gives false.
    /// </summary>
    public bool HasDebuff()
    {
        for (int i = 0; i < m_buff_list.Count; ++i)
        {
            if (m_buff_list[i] != null && m_buff_list[i].m_buff_gob_type == BUFF_GOB_TYPE.BAD)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Reads the first buff of that type only; with no such buff the result is 0f, so a caller can
    /// add it to a stat without a null check.
    /// </summary>
    public float GetRateOfBuffValue(BUFF_EFFECT_TYPE buff_type)
    {
        BuffObject buff = Get(buff_type);
        if (buff != null)
            return buff.BUFF_RATE;

        return 0f;
    }

    public BuffObject Get(BUFF_EFFECT_TYPE buff_type)
    {
        foreach (var bobj in m_buff_list)
        {
            if (bobj != null && bobj.m_buff_type == buff_type)
                return bobj;
        }

        return null;
    }

    public List<BuffObject> GetList(BUFF_GOB_TYPE buff_gob_type)
    {
        // ALL hands back the live list itself, so later adds and removals show through it; the
        // other types get a new filtered list.
        if (buff_gob_type == BUFF_GOB_TYPE.ALL)
        {
            return m_buff_list;
        }

        List<BuffObject> list = new List<BuffObject>();

        foreach (var bobj in m_buff_list)
        {
            if (bobj != null && bobj.m_buff_gob_type == buff_gob_type)
            {
                list.Add(bobj);
            }
        }

        return list;
    }

    public void RemoveByUnit(BUFF_GOB_TYPE buff_gob_type, Unit unit)
    {
        // A null unit or the owner itself is ignored, so buffs a unit cast on itself are never
        // dispelled here.
        if (unit == null || m_unit == unit)
        {
            return;
        }

        if (m_buff_list != null && m_buff_list.Count > 0)
        {
            int len = m_buff_list.Count;
            // Walks from the end so that if Remove takes an entry out of the list, the entries
            // still to visit keep their indices; sources are matched by UUID.
            for (int i = len - 1; i >= 0; --i)
            {
                var bobj = m_buff_list[i];
                if (buff_gob_type == BUFF_GOB_TYPE.ALL || bobj.m_buff_gob_type == buff_gob_type)
                {
                    if (bobj.m_from_unit_uuid.Equals(unit.UUID))
                    {
                        bobj.Remove(BUFF_END_TYPE.DISPELL);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Dispels buffs the dead unit cast on this one unless they are marked to keep on death; here
    /// the source is compared by reference, not by UUID as in RemoveByUnit.
    /// </summary>
    public void KeepOnDeath(Unit dead_unit)
    {
        if (dead_unit == null || m_unit == dead_unit)
        {
            return;
        }

        if (m_buff_list != null && m_buff_list.Count > 0)
        {
            int len = m_buff_list.Count;
            for (int i = len - 1; i >= 0; --i)
            {
                var bobj = m_buff_list[i];
                if (!bobj.KEEP_ON_DEATH && dead_unit == bobj.m_from_unit)
                {
                    bobj.Remove(BUFF_END_TYPE.DISPELL);
                }
            }
        }
    }

    /// <summary>
    /// Dispels every move-disabling buff; a null list gives a count of 0 and skips the loop, and
    /// the i - 1 index walks from the last entry down to the first.
    /// </summary>
    public void RemoveDisMoveByUseSkill()
    {
        int buff_count = (m_buff_list == null) ? 0 : m_buff_list.Count;

        for (int i = buff_count; i > 0; i--)
        {
            BuffObject bo = m_buff_list[i - 1];
            if (bo != null && bo.IsDisMoveBuff())
            {
                bo.Remove(BUFF_END_TYPE.DISPELL);
            }
        }
    }

    /// <summary>
    /// Like CheckDisMove and CheckDisSkill, the flag is rebuilt from the whole list, so ending one
    /// of two attack-disabling buffs leaves it true until the other ends as well.
    /// </summary>
    public void CheckDisBasicAttack()
    {
        for (int i = 0; i < m_buff_list.Count; i++)
        {
            var bo = m_buff_list[i];
            if (bo != null && bo.IsDisBasicAttackBuff())
            {
                IsDisBasicAttack = true;
                return;
            }
        }

        IsDisBasicAttack = false;
    }

    public void CheckDisMove()
    {
        for (int i = 0; i < m_buff_list.Count; i++)
        {
            var bo = m_buff_list[i];
            if (bo != null && bo.IsDisMoveBuff())
            {
                IsDisMove = true;
                return;
            }
        }

        IsDisMove = false;
    }

    public void CheckDisSkill()
    {
        for (int i = 0; i < m_buff_list.Count; i++)
        {
            var bo = m_buff_list[i];
            if (bo != null && bo.IsDisSkillBuff())
            {
                IsDisSkill = true;
                return;
            }
        }

        IsDisSkill = false;
    }

    /// <summary>
    /// Constant-runtime effect types keep their runtime. A GOOD buff is scaled by 1 plus the
    /// passive rate and a BAD one by 1 minus it, so with rate 0.2 a 10 s good buff lasts 12 s and
    /// with rate 0.3 a 10 s bad buff lasts 7 s; any other type gives 0.
    /// </summary>
    public float CalcBuffRunTime(BUFF_EFFECT_TYPE buff_type, BUFF_GOB_TYPE buff_gob_type, float buff_runtime)
    {
        if (IngameUtil.HasConstRunTime(buff_type))
        {
            return buff_runtime;
        }

        float add_rate = 1.0f;

        if (buff_gob_type == BUFF_GOB_TYPE.GOOD)
        {
            if (m_unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.GOOD_BUFF_TIME_ADD_RATE))
            {
                add_rate += m_unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.GOOD_BUFF_TIME_ADD_RATE);
            }
        }
        else if (buff_gob_type == BUFF_GOB_TYPE.BAD)
        {
            if (m_unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.BAD_BUFF_TIME_SUB_RATE))
            {
                add_rate -= m_unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.BAD_BUFF_TIME_SUB_RATE);
            }
        }
        else
        {
            return 0.0f;
        }

        return (buff_runtime * add_rate);
    }

    /// <summary>
    /// Reads the good-or-bad type and keyword from the buff table; a buff_id of 0 or less, or a
    /// type other than GOOD or BAD, returns 0 before the keyword is read.
    /// </summary>
    public float CalcBuffRunTime(int buff_id, float buff_runtime)
    {
        if (buff_id <= 0)
        {
            return 0.0f;
        }

        string gob_type_str = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_skill_buff, DF.DB_skill_buff.gob, buff_id, true);
        BUFF_GOB_TYPE gob_type = Util.GetEnumType<BUFF_GOB_TYPE>(gob_type_str, true);
        if (gob_type != BUFF_GOB_TYPE.GOOD && gob_type != BUFF_GOB_TYPE.BAD)
        {
            Debug.LogError("Fatal Error : Invalid Buff GOB Type : " + gob_type);
            return 0.0f;
        }

        string buff_type_str = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_skill_buff, DF.DB_skill_buff.keyword, buff_id, true);
        BUFF_EFFECT_TYPE buff_type = Util.GetEnumType<BUFF_EFFECT_TYPE>(buff_type_str, true);

        return CalcBuffRunTime(buff_type, gob_type, buff_runtime);
    }

    public void AddBuffObjectToList(BuffObject bo)
    {
        // Ignoring a repeat add keeps each BuffObject in the list at most once.
        if (m_buff_list.Contains(bo))
        {
            return;
        }

        m_buff_list.Add(bo);
    }

    public void RemoveBuffObjectFromList(BuffObject bo)
    {
        if (m_buff_list.Contains(bo))
        {
            m_buff_list.Remove(bo);
        }
    }
    

    /// <summary>
    /// Ends only the first buff of the given type, by default as RUNTIME_ENDED.
    /// </summary>
    public void Remove(BUFF_EFFECT_TYPE buff_type, BUFF_END_TYPE end_type = BUFF_END_TYPE.RUNTIME_ENDED)
    {
        foreach(var bobj in m_buff_list)
        {
            if (bobj != null && bobj.m_buff_type == buff_type)
            {
                bobj.Remove(end_type);
                return;
            }
        }
    }

    /// <summary>
    /// ALL ends every non-null buff and GOOD or BAD only the matching ones, both walking backward;
    /// any other value logs an error and removes nothing. Only IsDisSkill is rebuilt at the end.
    /// </summary>
    public void RemoveBuffAll(BUFF_GOB_TYPE buff_gob_type, BUFF_END_TYPE buff_end_type)
    {
        switch (buff_gob_type)
        {
            case BUFF_GOB_TYPE.ALL:
                int num = m_buff_list.Count;
                for (int i = num; i > 0; i--)
                {
                    var bobj = m_buff_list[i - 1];
                    if (bobj != null)
                    {
                        bobj.Remove(buff_end_type);
                    }
                }
                break;
            case BUFF_GOB_TYPE.GOOD:
            case BUFF_GOB_TYPE.BAD:
                for (int i = m_buff_list.Count - 1; i >= 0; i--)
                {
                    var bobj = m_buff_list[i];
                    if (bobj != null && bobj.m_buff_gob_type == buff_gob_type)
                    {
                        bobj.Remove(buff_end_type);
                    }
                }
                break;
            default:
                Debug.LogError("Invalid Buff GOB Type : " + buff_gob_type);
                break;
        }

        // Rebuilt from the buffs still in the list, so a skill-disabling buff of the other kind
        // keeps IsDisSkill true.
        CheckDisSkill();
    }

    public void ResetGridControl(UIGrid grid)
    {
        m_unit_grid = grid;
    }

    /// <summary>
    /// The boss grid is only repositioned. For the unit grid, after Reposition each child's y is
    /// reset to its row times the cell height and z to 0, the row being the integer quotient of
    /// index by maxPerLine.
    /// </summary>
    private void Reposition()
    {
        if (m_unit.IS_LINKED_AS_STAGE_BOSS)
        {
            if (m_boss_grid != null)
            {
                m_boss_grid.Reposition();
            }
        }
        else
        {
            List<Transform> list = m_unit_grid.GetChildList();
            int len = list.Count;
            if (len == 0)
            {
                return;
            }

            m_unit_grid.Reposition();

            float cell_height = m_unit_grid.cellHeight;
            int max_per_line = m_unit_grid.maxPerLine;

            for (int i = 0; i < len; i++)
            {
                Transform t = list[i];
                Vector3 pos = t.localPosition;
                // With maxPerLine 4 and cellHeight 20, children 0 to 3 get y 0 and child 5 gets 5
                // / 4 = 1, so y 20.
                pos.y = (i / max_per_line) * cell_height;
                pos.z = 0;
                t.localPosition = pos;
            }
        }
    }

    /// <summary>
    /// Icons are keyed by the buff's keyword, compared without case. If the grid already has a
    /// child of that name, its flicker is stopped and shared with this buff, and no new icon is
    /// made or repositioned.
    /// </summary>
    public void AddIcon(BuffObject bo)
    {
        if (bo == null || bo.BUFF_ID <= 0)
        {
            return;
        }

        int buff_id = bo.BUFF_ID;
        string buff_name_with_out_level = DB.GetString(DF.TABLE.DB_skill_buff, DF.DB_skill_buff.keyword, buff_id);

        UIGrid grid = m_unit.IS_LINKED_AS_STAGE_BOSS ? m_boss_grid : m_unit_grid;
        if (grid == null)
        {
            return;
        }

        List<Transform> list = grid.GetChildList();
        foreach (var x in list)
        {
            if (x.name.Equals(buff_name_with_out_level, System.StringComparison.OrdinalIgnoreCase))
            {
                BuffIconFlicker flicker = x.GetComponent<BuffIconFlicker>();
                flicker.Stop();
                bo.m_flicker = flicker;
                return;
            }
        }

        GameObject new_buff_go = Util.InstPrefab("IngameUnitBuffIcon", "ui/prefabs/Ingame/");
        new_buff_go.name = buff_name_with_out_level;
        tk2dSprite tks = new_buff_go.GetComponent<tk2dSprite>();

        // An icon without a tk2dSprite is destroyed at once and never added to the grid.
        if (tks == null)
        {
            GameObject.Destroy(new_buff_go);
            return;
        }

        if (!new_buff_go.activeSelf)
        {
            new_buff_go.SetActive(true);
        }

        string s_asset = DB.GetString(DF.TABLE.DB_skill_buff, DF.DB_skill_buff.buff_icon, buff_id);
        tks.SetSprite(s_asset);

        grid.AddChild(new_buff_go.transform);
        // Scale is set after AddChild so the icon ends at unit scale inside the grid.
        new_buff_go.transform.localScale = Vector3.one;

        BuffIconFlicker newFlicker = new_buff_go.GetComponent<BuffIconFlicker>();
        if (newFlicker == null)
        {
            newFlicker = new_buff_go.AddComponent<BuffIconFlicker>();
        }

        bo.m_flicker = newFlicker;

        // Repositioning runs only after the new icon is in the grid, so the row layout counts it.
        Reposition();
    }

    /// <summary>
    /// A missing grid logs an error here, while AddIcon returns silently in the same case.
    /// </summary>
    public void RemoveIcon(BuffObject bo)
    {
        if (bo == null || bo.BUFF_ID <= 0)
        {
            return;
        }

        UIGrid grid = m_unit.IS_LINKED_AS_STAGE_BOSS ? m_boss_grid : m_unit_grid;
        if (grid == null)
        {
            Debug.LogError("Fatal Error : Buff Icon Grid is not linked");
            return;
        }

        string keyword = DB.GetString(DF.TABLE.DB_skill_buff, DF.DB_skill_buff.keyword, bo.BUFF_ID);
        List<Transform> list = grid.GetChildList();
        foreach (var x in list)
        {
            if (x.name.Equals(keyword, System.StringComparison.OrdinalIgnoreCase))
            {
                // Destroy only takes effect at the end of the frame, so the icon is hidden and
                // detached from the grid now, keeping it out of the child list the Reposition
                // below lays out.
                x.gameObject.SetActive(false);
                GameObject.Destroy(x.gameObject);
                x.parent = null;
                break;
            }
        }

        Reposition();
    }
}
