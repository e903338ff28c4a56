/*
 * Picks which unit skill the auto-play mode should fire next, for either the "Guardian" or the
 * "Monster" team. The Generate*SkillUnits methods scan the first two skill slots of each listed
 * unit, classify each skill by its skill_class string from the active-skill table, and return null
 * when nothing qualifies. The GetSelected*Skill methods then filter those units by class, in a
 * round-robin order kept in a caller-owned ref cursor, and pass each non-empty group to a
 * DelegateGetSelectedSkill that tries one random candidate against cost and overload. The overload
 * rule reads per-team caches of attack skills, so a Reset*SkillCheckList call must fill them
 * first. One lazily created instance holds those caches and the last physical and magical skill
 * units; Destroy drops it, and the next Instance access starts empty.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;

public class AutoPlaySkillCommon
{
    public readonly float mWaitTime = 0.5f;
    public readonly float mToggleWaitTime = 5f;

    public enum SkillStateType
    {
        SkillStateNone,
        SkillStateAttack,
        SkillStateResurrection,
        SkillStateHeal,
        SkillStateToggle,
        SkillStateEtc
    }
    
    /// <summary>
    /// Cursor for GetSelectedAttackSkill. Each call starts at the stored category and moves it on
    /// in the order Global, Single, Special, CreatureChangeother, then back to Global. None is
    /// treated as Global.
    /// </summary>
    public enum SkillStateAttackType
    {
        SkillStateAttack_None,
        SkillStateAttack_Global,
        SkillStateAttack_Single,
        SkillStateAttack_Special,
        SkillStateAttack_CreatureChangeother
    }
    
    /// <summary>
    /// Cursor for GetSelectedResurrectionSkill. It alternates between dead-card skills (NoDeadBody)
    /// and dead-body skills, and None starts at NoDeadBody.
    /// </summary>
    public enum SkillStateResurrectionType
    {
        SkillStateResurrection_None,
        SkillStateResurrection_NoDeadBody,
        SkillStateResurrection_DeadBody
    }
    
    public enum SkillStateHealType
    {
        SkillStateHeal_None,
        SkillStateHeal_Global,
        SkillStateHeal_Single,
        SkillStateHeal_Self,
        SkillStateHeal_SelfLess
    }
    
    /// <summary>
    /// Cursor for GetSelectedToggleSkill. It stays on a category while that category keeps yielding
    /// a skill and switches only after a miss.
    /// </summary>
    public enum SkillStateToggleType
    {
        SkillStateToggle_None,
        SkillStateToggle_Attack,
        SkillStateToggle_Defence
    }
    
    /// <summary>
    /// Cursor for GetSelectedEtcSkill, cycling DefenceGlobal, Immortal, DefenceSingle, Immune, then
    /// Random. Random covers the increase and decrease skills, and after it the cursor returns to
    /// DefenceGlobal. None starts at DefenceGlobal.
    /// </summary>
    public enum SkillStateEtcType
    {
        SkillStateEtc_None,
        SkillStateEtc_DefenceGlobal,
        SkillStateEtc_Immortal,
        SkillStateEtc_DefenceSingle,
        SkillStateEtc_Immune,
        SkillStateEtc_Random
    }
    
    /// <summary>
    /// Picker contract: given a non-empty candidate list, a random value in 0..99 and the cost the
    /// team can spend now, return one usable skill or null. The selectors call it at most once per
    /// category group.
    /// </summary>
    public delegate SkillWeakRef DelegateGetSelectedSkill(List<SkillWeakRef> listSkill, int valRandom, int cost);
    /// <summary>
    /// Default pickers built in the constructor. The Guardian one reads cost and overload from the
    /// skill's UI button, the Monster one from the skill's monster overload data. Callers pass one
    /// of them into the GetSelected*Skill methods.
    /// </summary>
    public DelegateGetSelectedSkill mGetSelectedSkillOfGuardian;
    public DelegateGetSelectedSkill mGetSelectedSkillOfMonster;
    
    /// <summary>
    /// Units of the last physical and magical skills recorded by SetPhysicalSkillUnit and
    /// SetMagicalSkillUnit, compared by the Equal*SkillUnit methods. They stay null until set.
    /// </summary>
    UnitWeakRef mPhysicalSkillUnit;
    UnitWeakRef mMagicalSkillUnit;
    
    /// <summary>
    /// Private so that the only way to obtain an instance is Instance. The two lambdas capture this
    /// instance and read its overload caches each time they run.
    /// </summary>
    private AutoPlaySkillCommon() {
        mGetSelectedSkillOfGuardian = (listSkill, valRandom, cost) => {
            // Only one candidate is tried: the random value modulo the list size. For example, 57
            // with three skills picks index 0. If that skill fails its checks, null is returned
            // and no other candidate is tried. The list is never empty here because the
            // Generate*SkillObjectList helpers return null instead of an empty list.
            int indexSkill = valRandom % listSkill.Count;
            
            SkillWeakRef skill = listSkill[indexSkill];
            int costSkill = GetSkillCostOfGuardian(skill);
            // The cost check allows a shortfall of one point (see CheckSelectedSkill). A button
            // cost of -1, meaning no matching button, always fails.
            if (CheckSelectedSkill(cost, costSkill)) {
                // While at least one cached guardian attack skill of the same cost type is free of
                // overload, only skills with overload 0 are accepted. Once every cached skill of
                // that type is overloaded, overload 1 is also accepted. This lets auto-play keep
                // casting instead of stalling.
                if (IsAllSkillsOverloading("Guardian", skill.SkillRef.COST_TYPE)) {
                    if (skill.SkillRef.m_skill_btn_link.COST_OVERLOAD < 2)
                        return skill;
                } else {
                    if (skill.SkillRef.m_skill_btn_link.COST_OVERLOAD == 0)
                        return skill;
                }
            }
            return null;
        };
        
        mGetSelectedSkillOfMonster = (listSkill, valRandom, cost) => {
            int indexSkill = valRandom % listSkill.Count;
            
            SkillWeakRef skill = listSkill[indexSkill];
            // The monster cost already includes the overload cost (see GetSkillCostOfMonster), so
            // the one-point shortfall applies to the combined total.
            int costSkill = GetSkillCostOfMonster(skill);
            if (CheckSelectedSkill(cost, costSkill)) {
                // The same overload rule as for guardians, read from the monster overload data
                // instead of a UI button.
                if (IsAllSkillsOverloading("Monster", skill.SkillRef.COST_TYPE)) {
                    if (skill.SkillRef.m_monsterSkillOverload.OVERLOAD_COST < 2)
                        return skill;
                } else {
                    if (skill.SkillRef.m_monsterSkillOverload.OVERLOAD_COST == 0)
                        return skill;
                }
            }
            return null;
        };
    }
    
    private static AutoPlaySkillCommon mInstance = null;
    /// <summary>
    /// Lazy singleton, created on first access. It is not guarded for concurrent access, so it
    /// should only be used from the thread that drives the game loop.
    /// </summary>
    public static AutoPlaySkillCommon Instance {
        get {
            if (mInstance == null) {
                mInstance = new AutoPlaySkillCommon();
            }
            return mInstance;
        }
    }
    
    /// <summary>
    /// Drops the instance. The next Instance access builds fresh pickers, empty skill caches and
    /// unset physical and magical skill units.
    /// </summary>
    public static void Destroy() {
        mInstance = null;
    }

    /// <summary>
    /// Per-team, per-cost-type caches of non-heal, non-resurrection skills. IsAllSkillsOverloading
    /// reads them, and only the Reset*SkillCheckList methods fill them.
    /// </summary>
    private List<ActiveSkillObject> m_skillsGuardianAttackPower = new List<ActiveSkillObject>();
    private List<ActiveSkillObject> m_skillsGuardianAttackMana = new List<ActiveSkillObject>();
    private List<ActiveSkillObject> m_skillsMonsterAttackPower = new List<ActiveSkillObject>();
    private List<ActiveSkillObject> m_skillsMonsterAttackMana = new List<ActiveSkillObject>();

    /// <summary>
    /// Adds one skill to the cache that matches the team and cost type. Tags other than "Guardian"
    /// and "Monster", and cost types other than POWER and MANA, are silently dropped.
    /// </summary>
    private void AddCachedSkill(string teamTag, ActiveSkillObject skill)
    {
        int skillKEY = skill.ACTIVE_SKILL_KEY;
        string skillClass = DB.GetString(DF.TABLE.DB_skill_active,
            DF.DB_skill_active.skill_class, skillKEY);
        // Heal and resurrection classes are returned before any cache is touched, so they never
        // count toward the "all skills overloading" test.
        switch(skillClass) {
            case "heal_skill_global":
            case "heal_skill_single":
            case "heal_skill_self":
            case "heal_skill_self_less":
            case "resurrection_skill_dead_card":
            case "resurrection_skill_dead_body":
            case "resurrection_skill_self":
                return;
        }
        if (teamTag.Equals("Guardian")) {
            if (skill.COST_TYPE == SKILL_COST_TYPE.POWER) {
                m_skillsGuardianAttackPower.Add(skill);
            } else if (skill.COST_TYPE == SKILL_COST_TYPE.MANA) {
                m_skillsGuardianAttackMana.Add(skill);
            }
        } else if (teamTag.Equals("Monster")) {
            if (skill.COST_TYPE == SKILL_COST_TYPE.POWER) {
                m_skillsMonsterAttackPower.Add(skill);
            } else if (skill.COST_TYPE == SKILL_COST_TYPE.MANA) {
                m_skillsMonsterAttackMana.Add(skill);
            }
        }
    }
    
    /// <summary>
    /// Rebuilds the guardian caches from scratch. It clears them first, so repeated calls do not
    /// pile up duplicates. Dead units, units with auto skill disabled and event-type units
    /// contribute nothing.
    /// </summary>
    public void ResetGuardiansSkillCheckList()
    {
        m_skillsGuardianAttackPower.Clear();
        m_skillsGuardianAttackMana.Clear();

        List<Unit> listUnit = UnitManager.i.GetListFromTag("Guardian");
        foreach (Unit unit in listUnit) {
            if (Util.IsAlive(unit)) {
                if (unit.m_cd.m_isDisableAutoSkill)
                    continue;
                if (unit.m_cd.m_isEventTypeUnit)
                    continue;
                // Only skill slots 0 and 1 are cached, the same two slots the Generate*SkillUnits
                // methods scan.
                if (unit.m_skill_mgr.Skills.Count > 0) {
                    AddCachedSkill("Guardian", unit.m_skill_mgr.Skills[0]);
                }
                if (unit.m_skill_mgr.Skills.Count > 1) {
                    AddCachedSkill("Guardian", unit.m_skill_mgr.Skills[1]);
                }
            }
        }
    }

    /// <summary>
    /// Monster counterpart of ResetGuardiansSkillCheckList. Unlike the guardian version, it does
    /// not skip event-type units.
    /// </summary>
    public void ResetMonstersSkillCheckList()
    {
        m_skillsMonsterAttackPower.Clear();
        m_skillsMonsterAttackMana.Clear();

        List<Unit> listUnit = UnitManager.i.GetListFromTag("Monster");
        foreach (Unit unit in listUnit) {
            if (Util.IsAlive(unit)) {
                if (unit.m_cd.m_isDisableAutoSkill)
                    continue;
                if (unit.m_skill_mgr.Skills.Count > 0) {
                    AddCachedSkill("Monster", unit.m_skill_mgr.Skills[0]);
                }
                if (unit.m_skill_mgr.Skills.Count > 1) {
                    AddCachedSkill("Monster", unit.m_skill_mgr.Skills[1]);
                }
            }
        }
    }
    
    /// <summary>
    /// Returns false as soon as any cached skill of the given team and cost type has zero overload,
    /// and true otherwise. An empty cache, an unknown tag or an unknown cost type therefore all
    /// yield true. Guardian entries without a button link are skipped rather than counted as free.
    /// </summary>
    public bool IsAllSkillsOverloading(string teamTag, SKILL_COST_TYPE costType)
    {
        if (teamTag.Equals("Guardian")) {
            if (costType == SKILL_COST_TYPE.POWER) {
                for (int i = 0; i < m_skillsGuardianAttackPower.Count; i++) {
                    if (m_skillsGuardianAttackPower[i].m_skill_btn_link != null) {
                        if (m_skillsGuardianAttackPower[i].m_skill_btn_link.COST_OVERLOAD == 0)
                            return false;
                    }
                }
            } else if (costType == SKILL_COST_TYPE.MANA) {
                for (int i = 0; i < m_skillsGuardianAttackMana.Count; i++) {
                    if (m_skillsGuardianAttackMana[i].m_skill_btn_link != null) {
                        if (m_skillsGuardianAttackMana[i].m_skill_btn_link.COST_OVERLOAD == 0)
                            return false;
                    }
                }
            }
        } else if (teamTag.Equals("Monster")) {
            if (costType == SKILL_COST_TYPE.POWER) {
                for (int i = 0; i < m_skillsMonsterAttackPower.Count; i++) {
                    if (m_skillsMonsterAttackPower[i].m_monsterSkillOverload.OVERLOAD_COST == 0)
                        return false;
                }
            } else if (costType == SKILL_COST_TYPE.MANA) {
                for (int i = 0; i < m_skillsMonsterAttackMana.Count; i++) {
                    if (m_skillsMonsterAttackMana[i].m_monsterSkillOverload.OVERLOAD_COST == 0)
                        return false;
                }
            }
        }
        return true;
    } 

    /// <summary>
    /// Accepts the skill when it has a known cost (not -1) and the available cost covers it or
    /// falls short by exactly one. For example, with 3 available, a cost of 3 or 4 passes and a
    /// cost of 5 fails. A cost of -1 always fails.
    /// </summary>
    private bool CheckSelectedSkill(int cost, int costSkill)
    {
        if (costSkill > -1) {
            if (cost >= costSkill) {
                return true;
            } else {
                int temp = costSkill - cost;
                if (temp < 2)
                    return true;
            }
        }
        return false;
    }
    
    /// <summary>
    /// Finds the active UI button for the skill by matching the skill number and the owning unit's
    /// UUID across every grid item. It returns the first match, or null when the skill reference is
    /// gone or no active button matches.
    /// </summary>
    public IngameSkillButton GetSkillButton(SkillWeakRef skill)
    {
        if (null != skill.SkillRef)
        {
            GridManager grid = IngameUIMain.Instance.m_grid_unit_skills;
            foreach (GridItem curItem in grid.ITEMS)
            {
                IngameSkillBtns btns = curItem.GetComponent<IngameSkillBtns>();
                foreach (IngameSkillButton btn in btns.m_skills)
                {
                    if ((btn.gameObject.activeInHierarchy == true)
                        && (null != skill.SkillRef)
                        && (btn.UNIT_SKILL_NUMBER == skill.SkillRef.SKILL_NUMBER)
                        && (btn.m_unit.UUID == skill.SkillRef.m_unit.UUID))
                    {
                        return btn;
                    }
                }
            }
        }

        return null;
    }
    
    /// <summary>
    /// Full pre-cast check. The skill and its unit must exist, the unit must be alive, must not be
    /// a BIG_BOSS and must not be skill-disabled by a buff. The skill must then pass its own range,
    /// resurrection, dead-card and invocation checks and must not be limited to breakaway targets.
    /// The first failing check returns false.
    /// </summary>
    public bool IsCanPlaySkill(SkillWeakRef skill)
    {
        if (skill.SkillRef == null || skill.SkillRef.m_unit == null)
            return false;
        UnitWeakRef unit = new UnitWeakRef(skill.SkillRef.m_unit);
        if (!Util.IsAlive(unit.UnitRef)) {
            return false;
        }
        if (unit.UnitRef.m_cd.m_ingame_monster_type == MONSTER_TYPE.BIG_BOSS) {
            return false;
        }
        if (unit.UnitRef.UnitBuffManagerComp.IsDisSkill) {
            return false;
        }
        if (!skill.SkillRef.IsPossibleRange()) {
            return false;
        }
        if (!skill.SkillRef.IsEnabledSkilllForResurrection()) {
            return false;
        }
        if (!skill.SkillRef.IsDeadCardData()) {
            return false;
        }
        if (!skill.SkillRef.IsEnableSkillForInvocation()) {
            return false;
        }
        if (skill.SkillRef.IsOnlyTargetInBreakaway()) {
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// True only while the game state is RUN or EVENT.
    /// </summary>
    public bool IsRunOrEventGameState()
    {
        if (IngameBase.i.STATE == GAME_STATE.RUN
            || IngameBase.i.STATE == GAME_STATE.EVENT) {
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Unit-level eligibility used by every Generate*SkillUnits method: the unit must exist, be
    /// alive, not be a BIG_BOSS and not be a dependent unit. Skill-level checks are left to
    /// IsCanPlaySkill.
    /// </summary>
    public bool IsCanUseSkillUnit(UnitWeakRef unit)
    {
        if (unit.UnitRef == null) {
            return false;
        }
        
        if (!Util.IsAlive(unit.UnitRef)) {
            return false;
        }
        
        if (unit.UnitRef.m_cd.m_ingame_monster_type == MONSTER_TYPE.BIG_BOSS) {
            return false;
        }
        
        // 도전모드 쫄병 제외.
        if (unit.UnitRef.m_isDependentUnit) {
            return false;
        }
        
        return true;
    }
    
    private enum ResultResurrectionType
    {
        DonotNeedResurrection,
        NeedBody,
        NeedNoBody
    }
    
    /// <summary>
    /// Decides what kind of resurrection is needed by looking only at the most recent entry in the
    /// team's death list. Any tag other than "Guardian" reads the monster wave death list. An empty
    /// list means no resurrection is needed.
    /// </summary>
    private ResultResurrectionType IsNeedResurrection(string tagName)
    {
        List<CardData> listDeadCardData = null;
        if (tagName.Equals("Guardian")) {
            listDeadCardData = UnitManager.i.m_cards_myteam_death;
        } else {
            listDeadCardData = UnitManager.i.m_cards_monster_wave_death;
        }
        if (listDeadCardData.Count > 0) {
            List<Unit> listUnit = UnitManager.i.GetListFromTag(tagName);
            
            // If a unit still in the team list is flagged dead and holds that last card, its body
            // is present (NeedBody). Otherwise only the card remains (NeedNoBody).
            CardData last = listDeadCardData[listDeadCardData.Count - 1];
            for (int i = 0; i < listUnit.Count; i++) {
                Unit unit = listUnit[i];
                if (unit.DEATH == true && unit.m_cd == last) {
                    return ResultResurrectionType.NeedBody;
                }
            }
            
            return ResultResurrectionType.NeedNoBody;
        }
        
        return ResultResurrectionType.DonotNeedResurrection;
    }

    /// <summary>
    /// Returns the skill in slot idx when the skill object flags itself as a heal type. Unlike the
    /// other Get*Skill methods, it does not look up the skill class string. A missing unit or a
    /// non-heal skill gives null.
    /// </summary>
    public SkillWeakRef GetHealSkill(UnitWeakRef unit, int idx)
    {
        if (unit.UnitRef) {
            List<ActiveSkillObject> skillObjs = unit.UnitRef.m_skill_mgr.GetList();
            // Guards any slot the unit does not have, including every slot of a unit with no
            // skills.
            if (idx >= skillObjs.Count)
                return null;
            ActiveSkillObject skillObj = skillObjs[idx];
            if (skillObj.m_is_heal_type) {
                return new SkillWeakRef(skillObj);
            }
        }
        return null;
    }

    /// <summary>
    /// Classifies slot idx as an attack skill from its skill_class string. The unit must be set,
    /// and a slot past the end of the list gives null.
    /// </summary>
    public SkillWeakRef GetAttackSkill(UnitWeakRef unit, int idx)
    {
        if (unit.UnitRef) {
            List<ActiveSkillObject> skillObjs = unit.UnitRef.m_skill_mgr.GetList();
            if (idx >= skillObjs.Count)
                return null;
            ActiveSkillObject skillObj = skillObjs[idx];
            int skillKEY = skillObj.ACTIVE_SKILL_KEY;
            string skillClass = DB.GetString(DF.TABLE.DB_skill_active,
                DF.DB_skill_active.skill_class, skillKEY);
            // Regex.IsMatch with a plain pattern is a case-insensitive substring test, so any
            // class containing the text matches. The first matching pattern returns.
            if (Regex.IsMatch(skillClass, "attack_skill_", RegexOptions.IgnoreCase)) {
                return new SkillWeakRef(skillObj);
            }
            else if (Regex.IsMatch(skillClass, "creature_skill", RegexOptions.IgnoreCase)) {
                return new SkillWeakRef(skillObj);
            }
            else if (Regex.IsMatch(skillClass, "change_other_skill", RegexOptions.IgnoreCase)) {
                return new SkillWeakRef(skillObj);
            }
        }
        return null;
    }
    
    /// <summary>
    /// Same slot lookup as GetAttackSkill, but it accepts any class containing
    /// "resurrection_skill_". This includes the self-resurrection class that the selectors never
    /// pick.
    /// </summary>
    public SkillWeakRef GetResurrectionSkill(UnitWeakRef unit, int idx)
    {
        if (unit.UnitRef) {
            List<ActiveSkillObject> skillObjs = unit.UnitRef.m_skill_mgr.GetList();
            if (idx >= skillObjs.Count)
                return null;
            ActiveSkillObject skillObj = skillObjs[idx];
            int skillKEY = skillObj.ACTIVE_SKILL_KEY;
            string skillClass = DB.GetString(DF.TABLE.DB_skill_active,
                DF.DB_skill_active.skill_class, skillKEY);
            if (Regex.IsMatch(skillClass, "resurrection_skill_", RegexOptions.IgnoreCase)) {
                return new SkillWeakRef(skillObj);
            }
        }
        return null;
    }

    /// <summary>
    /// Same slot lookup, accepting any class containing "toggle_".
    /// </summary>
    public SkillWeakRef GetToggleSkill(UnitWeakRef unit, int idx)
    {
        if (unit.UnitRef) {
            List<ActiveSkillObject> skillObjs = unit.UnitRef.m_skill_mgr.GetList();
            if (idx >= skillObjs.Count)
                return null;
            ActiveSkillObject skillObj = skillObjs[idx];
            int skillKEY = skillObj.ACTIVE_SKILL_KEY;
            string skillClass = DB.GetString(DF.TABLE.DB_skill_active,
                DF.DB_skill_active.skill_class, skillKEY);
            if (Regex.IsMatch(skillClass, "toggle_", RegexOptions.IgnoreCase)) {
                return new SkillWeakRef(skillObj);
            }
        }
        return null;
    }
    
    /// <summary>
    /// Same slot lookup, accepting immortal, immune, defence, increase and decrease classes by
    /// substring.
    /// </summary>
    public SkillWeakRef GetEtcSkill(UnitWeakRef unit, int idx)
    {
        if (unit.UnitRef) {
            List<ActiveSkillObject> skillObjs = unit.UnitRef.m_skill_mgr.GetList();
            if (idx >= skillObjs.Count)
                return null;
            ActiveSkillObject skillObj = skillObjs[idx];
            int skillKEY = skillObj.ACTIVE_SKILL_KEY;
            string skillClass = DB.GetString(DF.TABLE.DB_skill_active,
                DF.DB_skill_active.skill_class, skillKEY);
            if (Regex.IsMatch(skillClass, "immortal_skill", RegexOptions.IgnoreCase)) {
                return new SkillWeakRef(skillObj);
            }
            else if (Regex.IsMatch(skillClass, "immune_skill", RegexOptions.IgnoreCase)) {
                return new SkillWeakRef(skillObj);
            }
            else if (Regex.IsMatch(skillClass, "defence_skill_", RegexOptions.IgnoreCase)) {
                return new SkillWeakRef(skillObj);
            }
            else if (Regex.IsMatch(skillClass, "increase_skill_", RegexOptions.IgnoreCase)) {
                return new SkillWeakRef(skillObj);
            }
            else if (Regex.IsMatch(skillClass, "decrease_skill_", RegexOptions.IgnoreCase)) {
                return new SkillWeakRef(skillObj);
            }
        }
        return null;
    }
    
    /// <summary>
    /// Walks the attack categories starting at the ref cursor and returns the first skill the
    /// picker accepts. The cursor is advanced before each category is tried, so a hit leaves it
    /// pointing at the next category for the following call. A call that starts at Single and finds
    /// nothing runs Single, Special and CreatureChangeother, leaves the cursor at Global and
    /// returns null; it does not wrap around to Global within the same call.
    /// </summary>
    public SkillWeakRef GetSelectedAttackSkill(
        ref SkillStateAttackType attackState,
        List<AttackSkillUnit> listAttack,
        int costValue,
        DelegateGetSelectedSkill GetSelectedSkill)
    {
        if (attackState == SkillStateAttackType.SkillStateAttack_None)
            attackState = SkillStateAttackType.SkillStateAttack_Global;
        // One random value is drawn per call and reused for every category, so each category's
        // candidate is chosen by the same value modulo that category's size.
        int valRandom = UnityEngine.Random.Range(0, 100);
        if (attackState == SkillStateAttackType.SkillStateAttack_Global)
        {
            attackState = SkillStateAttackType.SkillStateAttack_Single;
            List<SkillWeakRef> listSkill = GenerateAttackSkillObjectList(
                listAttack, (List<SkillWeakRef> skills, AttackSkillUnit skillUnit) => {
                if (skillUnit.mSkillClassType == SKILL_CLASS_TYPE.ATTACK_SKILL_GLOBAL)
                    skills.Add(skillUnit.mSkillObj);
            });
            if (listSkill != null) {
                SkillWeakRef skill = GetSelectedSkill(listSkill, valRandom, costValue);
                if (skill != null)
                    return skill;
            }
        }
        
        if (attackState == SkillStateAttackType.SkillStateAttack_Single)
        {
            attackState = SkillStateAttackType.SkillStateAttack_Special;
            List<SkillWeakRef> listSkill = GenerateAttackSkillObjectList(
                listAttack, (List<SkillWeakRef> skills, AttackSkillUnit skillUnit) => {
                if (skillUnit.mSkillClassType == SKILL_CLASS_TYPE.ATTACK_SKILL_SINGLE)
                    skills.Add(skillUnit.mSkillObj);
            });
            if (listSkill != null) {
                SkillWeakRef skill = GetSelectedSkill(listSkill, valRandom, costValue);
                if (skill != null)
                    return skill;
            }
        }
        
        if (attackState == SkillStateAttackType.SkillStateAttack_Special)
        {
            attackState = SkillStateAttackType.SkillStateAttack_CreatureChangeother;
            List<SkillWeakRef> listSkill = GenerateAttackSkillObjectList(
                listAttack, (List<SkillWeakRef> skills, AttackSkillUnit skillUnit) => {
                if (skillUnit.mSkillClassType == SKILL_CLASS_TYPE.ATTACK_SKILL_SPECIAL)
                    skills.Add(skillUnit.mSkillObj);
            });
            if (listSkill != null) {
                SkillWeakRef skill = GetSelectedSkill(listSkill, valRandom, costValue);
                if (skill != null)
                    return skill;
            }
        }
        
        if (attackState == SkillStateAttackType.SkillStateAttack_CreatureChangeother)
        {
            // The last category resets the cursor to Global, closing the cycle.
            attackState = SkillStateAttackType.SkillStateAttack_Global;
            List<SkillWeakRef> listSkill = GenerateAttackSkillObjectList(
                listAttack, (List<SkillWeakRef> skills, AttackSkillUnit skillUnit) => {
                if (skillUnit.mSkillClassType == SKILL_CLASS_TYPE.CREATURE_SKILL)
                    skills.Add(skillUnit.mSkillObj);
                if (skillUnit.mSkillClassType == SKILL_CLASS_TYPE.CHANGE_OTHER_SKILL)
                    skills.Add(skillUnit.mSkillObj);
            });
            if (listSkill != null) {
                SkillWeakRef skill = GetSelectedSkill(listSkill, valRandom, costValue);
                if (skill != null)
                    return skill;
            }
        }
        
        return null;
    }
    
    /// <summary>
    /// Returns null at once when the team has no dead card. Otherwise it alternates dead-card and
    /// dead-body resurrection using the same advance-before-try cursor as the attack selector.
    /// </summary>
    public SkillWeakRef GetSelectedResurrectionSkill(
        ref SkillStateResurrectionType resurrectionState,
        List<ResurrectionSkillUnit> listResurrection,
        int costValue,
        string tagName,
        DelegateGetSelectedSkill GetSelectedSkill)
    {
        if (IsNeedResurrection(tagName) == ResultResurrectionType.DonotNeedResurrection)
            return null;
            
        if (resurrectionState == SkillStateResurrectionType.SkillStateResurrection_None)
            resurrectionState = SkillStateResurrectionType.SkillStateResurrection_NoDeadBody;
        int valRandom = UnityEngine.Random.Range(0, 100);
        if (resurrectionState == SkillStateResurrectionType.SkillStateResurrection_NoDeadBody)
        {
            resurrectionState = SkillStateResurrectionType.SkillStateResurrection_DeadBody;
            List<SkillWeakRef> listSkill = GenerateResurrectionSkillObjectList(
                listResurrection, (List<SkillWeakRef> skills, ResurrectionSkillUnit skillUnit) => {
                if (skillUnit.mSkillClassType == SKILL_CLASS_TYPE.RESURRECTION_SKILL_DEAD_CARD)
                    skills.Add(skillUnit.mSkillObj);
            });
            if (listSkill != null) {
                // The need is checked again here, and a dead-card skill is returned only when the
                // last death left no body; a dead-body skill is returned only when it did. This
                // keeps each skill kind from firing in the wrong situation.
                ResultResurrectionType resultRes = IsNeedResurrection(tagName);
                SkillWeakRef skill = GetSelectedSkill(listSkill, valRandom, costValue);
                if (skill != null && resultRes == ResultResurrectionType.NeedNoBody)
                    return skill;
            } 
        }
        
        if (resurrectionState == SkillStateResurrectionType.SkillStateResurrection_DeadBody)
        {
            resurrectionState = SkillStateResurrectionType.SkillStateResurrection_NoDeadBody;
            List<SkillWeakRef> listSkill = GenerateResurrectionSkillObjectList(
                listResurrection, (List<SkillWeakRef> skills, ResurrectionSkillUnit skillUnit) => {
                if (skillUnit.mSkillClassType == SKILL_CLASS_TYPE.RESURRECTION_SKILL_DEAD_BODY)
                    skills.Add(skillUnit.mSkillObj);
            });
            if (listSkill != null) {
                ResultResurrectionType resultRes = IsNeedResurrection(tagName);
                SkillWeakRef skill = GetSelectedSkill(listSkill, valRandom, costValue);
                if (skill != null && resultRes == ResultResurrectionType.NeedBody)
                    return skill;
            }
        }
        
        return null;
    }
    
    private enum ResultHealType
    {
        DontNeedHeal,
        GlobalNeadHeal,
        OneNeedHeal
    }
    
    /// <summary>
    /// Heal choice is driven by the listed units' HP rather than by a cursor. The tiers are tried
    /// in order: global heal when more than one unit is below 70% HP, then self heals whose own
    /// unit is below 50%, then single heals when any unit is below 50%. Self-less heals are never
    /// chosen.
    /// </summary>
    public SkillWeakRef GetSelectedHealSkill(
        ref SkillStateHealType healState,
        List<HealSkillUnit> listHeal,
        int costValue,
        List<UnitWeakRef> listUnit,
        DelegateGetSelectedSkill GetSelectedSkill)
    {
        int countGlobalNeedHeal = 0, countOneNeedHeal = 0;
        for (int i = 0; i < listUnit.Count; i++) {
            // Worked example: HP 60 of 100 gives 0.6, which counts toward the global tier only. HP
            // 40 of 100 counts toward both tiers.
            float hpra = listUnit[i].UnitRef.HP / (float)listUnit[i].UnitRef.HP_MAX;
            if (hpra < 0.7f)
                countGlobalNeedHeal++;
            if (hpra < 0.5f)
                countOneNeedHeal++;
        }

        // Removes, from the caller's own list, every heal whose button cost exceeds the available
        // cost. The loop runs backwards so removal does not skip entries. A skill with no button
        // has cost -1 and is kept. There is no one-point shortfall allowance here, unlike
        // CheckSelectedSkill.
        for (int i = listHeal.Count - 1; i >= 0; i--)
        {
            HealSkillUnit heal = listHeal[i];

            int costSkill = GetSkillCostOfGuardian(heal.mSkillObj);
            if (costSkill > costValue)
            {
                listHeal.Remove(heal);
            }
        }
        
        List<SkillWeakRef> listSkill = new List<SkillWeakRef>();
        // The global tier needs at least two units below 70%. With only one, selection falls
        // through to the self and single tiers.
        if (countGlobalNeedHeal > 1) {
            for (int i = 0; i < listHeal.Count; i++) {
                HealSkillUnit heal = listHeal[i];
                if (heal.mSkillClassType == SKILL_CLASS_TYPE.HEAL_SKILL_GLOBAL) {
                    listSkill.Add(heal.mSkillObj);
                }
            }
        }
        
        if (listSkill.Count == 0) {
            for (int i = 0; i < listHeal.Count; i++) {
                HealSkillUnit heal = listHeal[i];
                if (heal.mSkillClassType == SKILL_CLASS_TYPE.HEAL_SKILL_SELF) {
                    float hpra = heal.mUnit.UnitRef.HP / (float)heal.mUnit.UnitRef.HP_MAX;
                    if (hpra < 0.5f) {
                        listSkill.Add(heal.mSkillObj);
                    }
                }
            }
        }
        
        if (listSkill.Count == 0 && countOneNeedHeal > 0) {
            for (int i = 0; i < listHeal.Count; i++) {
                HealSkillUnit heal = listHeal[i];
                if (heal.mSkillClassType == SKILL_CLASS_TYPE.HEAL_SKILL_SINGLE) { 
                    listSkill.Add(heal.mSkillObj);
                }
            }
        }
        
        // One candidate is returned directly. With several, a random index is drawn, for example
        // 73 % 2 = 1.
        if (listSkill.Count == 1) {
            return listSkill[0];
        } else if (listSkill.Count > 1) {
            int valRandom = UnityEngine.Random.Range(0, 100);
            int idx = valRandom % listSkill.Count;
            return listSkill[idx];
        }
        
        return null;
    }

    /// <summary>
    /// Tries toggle-attack skills, then toggle-defence skills. The cursor moves only after a
    /// category fails, so a successful category is tried first again on the next call. If both
    /// categories miss, the cursor ends on Attack and null is returned.
    /// </summary>
    public SkillWeakRef GetSelectedToggleSkill(
        ref SkillStateToggleType toggleState,
        List<ToggleSkillUnit> listToggle,
        int costValue,
        DelegateGetSelectedSkill GetSelectedSkill)
    {
        if (toggleState == SkillStateToggleType.SkillStateToggle_None)
            toggleState = SkillStateToggleType.SkillStateToggle_Attack;
        int valRandom = UnityEngine.Random.Range(0, 100);
        if (toggleState == SkillStateToggleType.SkillStateToggle_Attack)
        {
            List<SkillWeakRef> listSkill = GenerateToggleSkillObjectList(
                listToggle, (List<SkillWeakRef> skills, ToggleSkillUnit skillUnit) => {
                if (skillUnit.mSkillClassType == SKILL_CLASS_TYPE.TOGGLE_ATTACK_SKILL)
                    skills.Add(skillUnit.mSkillObj);
            });
            if (listSkill != null) {
                SkillWeakRef skill = GetSelectedSkill(listSkill, valRandom, costValue);
                if (skill != null)
                    return skill;
            }
            toggleState = SkillStateToggleType.SkillStateToggle_Defence;
        }
        
        if (toggleState == SkillStateToggleType.SkillStateToggle_Defence)
        {
            List<SkillWeakRef> listSkill = GenerateToggleSkillObjectList(
                listToggle, (List<SkillWeakRef> skills, ToggleSkillUnit skillUnit) => {
                if (skillUnit.mSkillClassType == SKILL_CLASS_TYPE.TOGGLE_DEFENCE_SKILL)
                    skills.Add(skillUnit.mSkillObj);
            });
            if (listSkill != null) {
                SkillWeakRef skill = GetSelectedSkill(listSkill, valRandom, costValue);
                if (skill != null)
                    return skill;
            }
            toggleState = SkillStateToggleType.SkillStateToggle_Attack;
        }

        return null;
    }
    
    /// <summary>
    /// Walks the other skill categories from the ref cursor, using the same advance-before-try
    /// pattern as GetSelectedAttackSkill.
    /// </summary>
    public SkillWeakRef GetSelectedEtcSkill(
        ref SkillStateEtcType etcState,
        List<EtcSkillUnit> listEtc,
        int costValue,
        DelegateGetSelectedSkill GetSelectedSkill)
    {
        if (etcState == SkillStateEtcType.SkillStateEtc_None)
            etcState = SkillStateEtcType.SkillStateEtc_DefenceGlobal;
        int valRandom = UnityEngine.Random.Range(0, 100);
        if (etcState == SkillStateEtcType.SkillStateEtc_DefenceGlobal)
        {
            etcState = SkillStateEtcType.SkillStateEtc_Immortal;
            List<SkillWeakRef> listSkill = GenerateEtcSkillObjectList(
                listEtc, (List<SkillWeakRef> skills, EtcSkillUnit skillUnit) => {
                if (skillUnit.mSkillClassType == SKILL_CLASS_TYPE.DEFENCE_SKILL_GLOBAL)
                    skills.Add(skillUnit.mSkillObj);
            });
            if (listSkill != null) {
                SkillWeakRef skill = GetSelectedSkill(listSkill, valRandom, costValue);
                if (skill != null)
                    return skill;
            }
        }
        
        if (etcState == SkillStateEtcType.SkillStateEtc_Immortal)
        {
            etcState = SkillStateEtcType.SkillStateEtc_DefenceSingle;
            List<SkillWeakRef> listSkill = GenerateEtcSkillObjectList(
                listEtc, (List<SkillWeakRef> skills, EtcSkillUnit skillUnit) => {
                if (skillUnit.mSkillClassType == SKILL_CLASS_TYPE.IMMORTAL_SKILL)
                    skills.Add(skillUnit.mSkillObj);
            });
            if (listSkill != null) {
                SkillWeakRef skill = GetSelectedSkill(listSkill, valRandom, costValue);
                if (skill != null)
                    return skill;
            }
        }
        
        if (etcState == SkillStateEtcType.SkillStateEtc_DefenceSingle)
        {
            etcState = SkillStateEtcType.SkillStateEtc_Immune;
            List<SkillWeakRef> listSkill = GenerateEtcSkillObjectList(
                listEtc, (List<SkillWeakRef> skills, EtcSkillUnit skillUnit) => {
                if (skillUnit.mSkillClassType == SKILL_CLASS_TYPE.DEFENCE_SKILL_SINGLE)
                    skills.Add(skillUnit.mSkillObj);
            });
            if (listSkill != null) {
                SkillWeakRef skill = GetSelectedSkill(listSkill, valRandom, costValue);
                if (skill != null)
                    return skill;
            }
        }
        
        if (etcState == SkillStateEtcType.SkillStateEtc_Immune)
        {
            etcState = SkillStateEtcType.SkillStateEtc_Random;
            List<SkillWeakRef> listSkill = GenerateEtcSkillObjectList(
                listEtc, (List<SkillWeakRef> skills, EtcSkillUnit skillUnit) => {
                if (skillUnit.mSkillClassType == SKILL_CLASS_TYPE.IMMUNE_SKILL)
                    skills.Add(skillUnit.mSkillObj);
            });
            if (listSkill != null) {
                SkillWeakRef skill = GetSelectedSkill(listSkill, valRandom, costValue);
                if (skill != null)
                    return skill;
            }
        }
        
        if (etcState == SkillStateEtcType.SkillStateEtc_Random)
        {
            // The Random stage gathers the increase and decrease skills, both global and single,
            // into one group and resets the cursor to DefenceGlobal.
            etcState = SkillStateEtcType.SkillStateEtc_DefenceGlobal;
            List<SkillWeakRef> listSkill = GenerateEtcSkillObjectList(
                listEtc, (List<SkillWeakRef> skills, EtcSkillUnit skillUnit) => {
                if (skillUnit.mSkillClassType == SKILL_CLASS_TYPE.DECREASE_SKILL_GLOBAL)
                    skills.Add(skillUnit.mSkillObj);
                if (skillUnit.mSkillClassType == SKILL_CLASS_TYPE.DECREASE_SKILL_SINGLE)
                    skills.Add(skillUnit.mSkillObj);
                if (skillUnit.mSkillClassType == SKILL_CLASS_TYPE.INCREASE_SKILL_GLOBAL)
                    skills.Add(skillUnit.mSkillObj);
                if (skillUnit.mSkillClassType == SKILL_CLASS_TYPE.INCREASE_SKILL_SINGLE)
                    skills.Add(skillUnit.mSkillObj);
            });
            if (listSkill != null) {
                SkillWeakRef skill = GetSelectedSkill(listSkill, valRandom, costValue);
                if (skill != null)
                    return skill;
            }
        }
        
        return null;
    }
    
    /// <summary>
    /// The five *SkillUnit structs share one shape: the classified skill class, the skill, its unit
    /// and a 1-based slot number (slot 0 is stored as 1). A class string that matches none of the
    /// generator's cases leaves mSkillClassType at the enum's default value.
    /// </summary>
    public struct HealSkillUnit
    {
        public SKILL_CLASS_TYPE mSkillClassType;
        public SkillWeakRef mSkillObj;
        public UnitWeakRef mUnit;
        public int mSkillIndex;
    }
    
    public struct AttackSkillUnit
    {
        public SKILL_CLASS_TYPE mSkillClassType;
        public SkillWeakRef mSkillObj;
        public UnitWeakRef mUnit;
        public int mSkillIndex;
    }
    
    public struct ResurrectionSkillUnit
    {
        public SKILL_CLASS_TYPE mSkillClassType;
        public SkillWeakRef mSkillObj;
        public UnitWeakRef mUnit;
        public int mSkillIndex;
    }
    
    public struct ToggleSkillUnit
    {
        public SKILL_CLASS_TYPE mSkillClassType;
        public SkillWeakRef mSkillObj;
        public UnitWeakRef mUnit;
        public int mSkillIndex;
    }
    
    public struct EtcSkillUnit
    {
        public SKILL_CLASS_TYPE mSkillClassType;
        public SkillWeakRef mSkillObj;
        public UnitWeakRef mUnit;
        public int mSkillIndex;
    }
    
    /// <summary>
    /// Collects the heal skills from slots 0 and 1 of each listed unit whose unit passes
    /// IsCanUseSkillUnit. Unlike the other generators, it applies no cost-type filter. It returns
    /// null rather than an empty list.
    /// </summary>
    public List<HealSkillUnit> GenerateHealSkillUnits(List<UnitWeakRef> listUnit)
    {
        List<HealSkillUnit> listHeal = new List<HealSkillUnit>();
        for (int i = 0; i < listUnit.Count; i++) {
            UnitWeakRef unit = listUnit[i];
            if (null != unit.UnitRef) {
                for (int j = 0; j < 2; j++) {
                    SkillWeakRef skillRef = GetHealSkill(unit, j);
                    if (skillRef != null && IsCanUseSkillUnit(unit)) {
                        HealSkillUnit heal;
                        heal = new HealSkillUnit();
                        string skillClass = DB.GetString(DF.TABLE.DB_skill_active,
                            DF.DB_skill_active.skill_class, skillRef.SkillRef.ACTIVE_SKILL_KEY);
                        // Maps the exact class string to the enum. The GetSelectedHealSkill tiers
                        // depend on this mapping being right.
                        switch (skillClass) {
                            case "heal_skill_global":
                                heal.mSkillClassType = SKILL_CLASS_TYPE.HEAL_SKILL_GLOBAL;
                                break;
                            case "heal_skill_single":
                                heal.mSkillClassType = SKILL_CLASS_TYPE.HEAL_SKILL_SINGLE;
                                break;
                            case "heal_skill_self":
                                heal.mSkillClassType = SKILL_CLASS_TYPE.HEAL_SKILL_SELF;
                                break;
                            case "heal_skill_self_less":
                                heal.mSkillClassType = SKILL_CLASS_TYPE.HEAL_SKILL_SELF_LESS;
                                break;
                        }
                        heal.mSkillObj = skillRef;
                        heal.mUnit = unit;
                        heal.mSkillIndex = j + 1;
                        listHeal.Add(heal);
                    }
                }
            }
        }
        if (listHeal.Count > 0) {
            return listHeal;
        }
        return null;
    }
    
    /// <summary>
    /// Collects the attack, creature and change-other skills from slots 0 and 1 whose cost type
    /// matches attackType. Units must pass IsCanUseSkillUnit. It returns null when nothing
    /// qualifies.
    /// </summary>
    public List<AttackSkillUnit> GenerateAttackSkillUnits(List<UnitWeakRef> listUnit, ATTACK_TYPE attackType)
    {
        List<AttackSkillUnit> listAttack = new List<AttackSkillUnit>();
        for (int i = 0; i < listUnit.Count; i++) {
            UnitWeakRef unit = listUnit[i];
            if (null != unit.UnitRef) {
                for (int j = 0; j < 2; j++) {
                    SkillWeakRef skillRef = GetAttackSkill(unit, j);
                    if (skillRef != null) {
                        // 몬스터의 물리 (마법) 마스터는 물리 (마법) 스킬로만 액션할 것!
                        SKILL_COST_TYPE skillCostType = unit.UnitRef.GetSkillCostType(skillRef.SkillRef.ACTIVE_SKILL_KEY);
                        // Physical maps to cost-type value 1 and every other attack type to value
                        // 2. Skills of the other cost type are skipped for this pass.
                        SKILL_COST_TYPE costType = (SKILL_COST_TYPE)((attackType == ATTACK_TYPE.Physical)?1:2);
                        if (skillCostType != costType) {
                            continue;
                        }
                    
                        if (IsCanUseSkillUnit(unit)) {
                            AttackSkillUnit attack;
                            attack = new AttackSkillUnit();
                            string skillClass = DB.GetString(DF.TABLE.DB_skill_active, 
                                DF.DB_skill_active.skill_class, skillRef.SkillRef.ACTIVE_SKILL_KEY);
                            switch (skillClass) {
                                case "attack_skill_global":
                                    attack.mSkillClassType = SKILL_CLASS_TYPE.ATTACK_SKILL_GLOBAL;
                                    break;
                                case "attack_skill_single":
                                    attack.mSkillClassType = SKILL_CLASS_TYPE.ATTACK_SKILL_SINGLE;
                                    break;
                                case "attack_skill_special":
                                    attack.mSkillClassType = SKILL_CLASS_TYPE.ATTACK_SKILL_SPECIAL;
                                    break;
                                case "creature_skill":
                                    attack.mSkillClassType = SKILL_CLASS_TYPE.CREATURE_SKILL;
                                    break;
                                case "change_other_skill":
                                    attack.mSkillClassType = SKILL_CLASS_TYPE.CHANGE_OTHER_SKILL;
                                    break;
                            }
                            attack.mSkillObj = skillRef;
                            attack.mUnit = unit;
                            attack.mSkillIndex = j + 1;
                            listAttack.Add(attack);
                        }
                    }
                }   
            }
        }
        if (listAttack.Count > 0) {
            return listAttack;
        }
        return null;
    }
    
    /// <summary>
    /// Resurrection counterpart of GenerateAttackSkillUnits: the same slots, cost-type filter, unit
    /// check and null-on-empty result.
    /// </summary>
    public List<ResurrectionSkillUnit> GenerateResurrectionSkillUnits(List<UnitWeakRef> listUnit, ATTACK_TYPE attackType)
    {
        List<ResurrectionSkillUnit> listResurrection = new List<ResurrectionSkillUnit>();
        for (int i = 0; i < listUnit.Count; i++) {
            UnitWeakRef unit = listUnit[i];
            if (null != unit.UnitRef) {
                for (int j = 0; j < 2; j++) {
                    SkillWeakRef skillRef = GetResurrectionSkill(unit, j);
                    if (skillRef != null) {
                        // 몬스터의 물리 (마법) 마스터는 물리 (마법) 스킬로만 액션할 것!
                        SKILL_COST_TYPE skillCostType = unit.UnitRef.GetSkillCostType(skillRef.SkillRef.ACTIVE_SKILL_KEY);
                        SKILL_COST_TYPE costType = (SKILL_COST_TYPE)((attackType == ATTACK_TYPE.Physical)?1:2);
                        if (skillCostType != costType) {
                            continue;
                        }
                    
                        if (IsCanUseSkillUnit(unit)) {
                            ResurrectionSkillUnit resurrection;
                            resurrection = new ResurrectionSkillUnit();
                            string skillClass = DB.GetString(DF.TABLE.DB_skill_active,
                                DF.DB_skill_active.skill_class, skillRef.SkillRef.ACTIVE_SKILL_KEY);
                            switch (skillClass) {
                                case "resurrection_skill_dead_body":
                                    resurrection.mSkillClassType = SKILL_CLASS_TYPE.RESURRECTION_SKILL_DEAD_BODY;
                                    break;
                                case "resurrection_skill_dead_card":
                                    resurrection.mSkillClassType = SKILL_CLASS_TYPE.RESURRECTION_SKILL_DEAD_CARD;
                                    break;
                                case "resurrection_skill_self":
                                    resurrection.mSkillClassType = SKILL_CLASS_TYPE.RESURRECTION_SKILL_SELF;
                                    break;
                            }
                            resurrection.mSkillObj = skillRef;
                            resurrection.mUnit = unit;
                            resurrection.mSkillIndex = j + 1;
                            listResurrection.Add(resurrection);
                        }
                    }
                }
            }
        }
        if (listResurrection.Count > 0) {
            return listResurrection;
        }
        return null;
    }
    
    /// <summary>
    /// Toggle counterpart of GenerateAttackSkillUnits. Classes other than toggle attack and toggle
    /// defence keep the default class, so the toggle selector never picks them.
    /// </summary>
    public List<ToggleSkillUnit> GenerateToggleSkillUnits(List<UnitWeakRef> listUnit, ATTACK_TYPE attackType)
    {
        List<ToggleSkillUnit> listToggle = new List<ToggleSkillUnit>();
        for (int i = 0; i < listUnit.Count; i++) {
            UnitWeakRef unit = listUnit[i];
            if (null != unit.UnitRef) {
                for (int j = 0; j < 2; j++) {
                    SkillWeakRef skillRef = GetToggleSkill(unit, j);
                    if (skillRef != null) {
                        // 몬스터의 물리 (마법) 마스터는 물리 (마법) 스킬로만 액션할 것!
                        SKILL_COST_TYPE skillCostType = unit.UnitRef.GetSkillCostType(skillRef.SkillRef.ACTIVE_SKILL_KEY);
                        SKILL_COST_TYPE costType = (SKILL_COST_TYPE)((attackType == ATTACK_TYPE.Physical)?1:2);
                        if (skillCostType != costType) {
                            continue;
                        }

                        if (IsCanUseSkillUnit(unit)) {
                            ToggleSkillUnit toggle;
                            toggle = new ToggleSkillUnit();
                            string skillClass = DB.GetString(DF.TABLE.DB_skill_active,
                                DF.DB_skill_active.skill_class, skillRef.SkillRef.ACTIVE_SKILL_KEY);
                            switch (skillClass) {
                                case "toggle_attack_skill":
                                    toggle.mSkillClassType = SKILL_CLASS_TYPE.TOGGLE_ATTACK_SKILL;
                                    break;
                                case "toggle_defence_skill":
                                    toggle.mSkillClassType = SKILL_CLASS_TYPE.TOGGLE_DEFENCE_SKILL;
                                    break;
                            }
                            toggle.mSkillObj = skillRef;
                            toggle.mUnit = unit;
                            toggle.mSkillIndex = j + 1;
                            listToggle.Add(toggle);
                        }
                    }
                }
            }
        }
        if (listToggle.Count > 0) {
            return listToggle;
        }
        return null;
    }
    
    /// <summary>
    /// Generator for the other skill categories. It maps the eight exact class strings that
    /// GetSelectedEtcSkill filters on, with the same cost-type filter and unit check as the other
    /// generators.
    /// </summary>
    public List<EtcSkillUnit> GenerateEtcSkillUnits(List<UnitWeakRef> listUnit, ATTACK_TYPE attackType)
    {
        List<EtcSkillUnit> listEtc = new List<EtcSkillUnit>();
        for (int i = 0; i < listUnit.Count; i++) {
            UnitWeakRef unit = listUnit[i];
            if (null != unit.UnitRef) {
                for (int j = 0; j < 2; j++) {
                    SkillWeakRef skillRef = GetEtcSkill(unit, j);
                    if (skillRef != null) {
                        // 몬스터의 물리 (마법) 마스터는 물리 (마법) 스킬로만 액션할 것!
                        SKILL_COST_TYPE skillCostType = unit.UnitRef.GetSkillCostType(skillRef.SkillRef.ACTIVE_SKILL_KEY);
                        SKILL_COST_TYPE costType = (SKILL_COST_TYPE)((attackType == ATTACK_TYPE.Physical)?1:2);
                        if (skillCostType != costType) {
                            continue;
                        }
                        
                        if (IsCanUseSkillUnit(unit)) {
                            EtcSkillUnit etc;
                            etc = new EtcSkillUnit();
                            string skillClass = DB.GetString(DF.TABLE.DB_skill_active, 
                                DF.DB_skill_active.skill_class, skillRef.SkillRef.ACTIVE_SKILL_KEY);
                            switch (skillClass) {
                                case "immortal_skill":
                                    etc.mSkillClassType = SKILL_CLASS_TYPE.IMMORTAL_SKILL;
                                    break;
                                case "immune_skill":
                                    etc.mSkillClassType = SKILL_CLASS_TYPE.IMMUNE_SKILL;
                                    break;
                                case "decrease_skill_single":
                                    etc.mSkillClassType = SKILL_CLASS_TYPE.DECREASE_SKILL_SINGLE;
                                    break;
                                case "decrease_skill_global":
                                    etc.mSkillClassType = SKILL_CLASS_TYPE.DECREASE_SKILL_GLOBAL;
                                    break;
                                case "increase_skill_single":
                                    etc.mSkillClassType = SKILL_CLASS_TYPE.INCREASE_SKILL_SINGLE;
                                    break;
                                case "increase_skill_global":
                                    etc.mSkillClassType = SKILL_CLASS_TYPE.INCREASE_SKILL_GLOBAL;
                                    break;
                                case "defence_skill_single":
                                    etc.mSkillClassType = SKILL_CLASS_TYPE.DEFENCE_SKILL_SINGLE;
                                    break;
                                case "defence_skill_global":
                                    etc.mSkillClassType = SKILL_CLASS_TYPE.DEFENCE_SKILL_GLOBAL;
                                    break;
                            }
                            etc.mSkillObj = skillRef;
                            etc.mUnit = unit;
                            etc.mSkillIndex = j + 1;
                            listEtc.Add(etc);
                        }
                    }
                }
            }
        }
        if (listEtc.Count > 0) {
            return listEtc;
        }
        return null;
    }
    
    /// <summary>
    /// Reads a guardian skill's current cost from its UI button, matched by skill object and unit
    /// reference. It returns -1 when no button matches, so the skills grid must be built for this
    /// to work.
    /// </summary>
    public int GetSkillCostOfGuardian(SkillWeakRef skillObj)
    {
        GridManager grid = IngameUIMain.Instance.m_grid_unit_skills;
        foreach (GridItem curItem in grid.ITEMS)
        {
            IngameSkillBtns btns = curItem.GetComponent<IngameSkillBtns>();
            foreach (IngameSkillButton btn in btns.m_skills)
            {
                if (null != skillObj.SkillRef
                    && btn.m_skill_obj_link == skillObj.SkillRef
                    && btn.m_unit == skillObj.SkillRef.m_unit)
                {
                    return btn.COST;
                }
            }
        }
        return -1;
    }

    /// <summary>
    /// Same button search, returning the button's overload count, or -1.
    /// </summary>
    public int GetSkillCostOverloadOfGuardian(SkillWeakRef skillObj)
    {
        GridManager grid = IngameUIMain.Instance.m_grid_unit_skills;
        foreach (GridItem curItem in grid.ITEMS)
        {
            IngameSkillBtns btns = curItem.GetComponent<IngameSkillBtns>();
            foreach (IngameSkillButton btn in btns.m_skills)
            {
                if (null != skillObj.SkillRef
                    && btn.m_skill_obj_link == skillObj.SkillRef
                    && btn.m_unit == skillObj.SkillRef.m_unit)
                {
                    return btn.COST_OVERLOAD;
                }
            }
        }
        return -1;
    }

    /// <summary>
    /// Monster cost is the unit's base cost for the skill plus its current overload cost; for
    /// example, base 3 with overload 1 gives 4. It returns -1 when the skill reference is gone.
    /// </summary>
    public int GetSkillCostOfMonster(SkillWeakRef skillObj)
    {
        if (null != skillObj.SkillRef) {
            int costSkill = skillObj.SkillRef.m_unit.GetSkillCost(skillObj.SkillRef.ACTIVE_SKILL_KEY);
            costSkill += skillObj.SkillRef.m_monsterSkillOverload.OVERLOAD_COST;
            return costSkill;
        }
        return -1;
    }
    

    /// <summary>
    /// Returns the monster skill's overload cost alone, or -1 when the skill reference is gone.
    /// </summary>
    public int GetSkillCostOverloadOfMonster(SkillWeakRef skillObj)
    {
        if (null != skillObj.SkillRef) {
            return skillObj.SkillRef.m_monsterSkillOverload.OVERLOAD_COST;
        }
        return -1;
    }
    
    /// <summary>
    /// Applies the filter callback to each attack unit and returns the collected skills, or null
    /// when none were added. The selectors test for null, which keeps empty lists away from the
    /// picker's modulo.
    /// </summary>
    private List<SkillWeakRef> GenerateAttackSkillObjectList(
        List<AttackSkillUnit> listAttack,
        Action<List<SkillWeakRef>, AttackSkillUnit> compareToAdd)
    {
        List<SkillWeakRef> listSkill = new List<SkillWeakRef>();
        for (int i = 0; i < listAttack.Count; i++)
        {
            AttackSkillUnit attack = listAttack[i];
            compareToAdd(listSkill, attack);
        }
        if (listSkill.Count > 0) {
            return listSkill;
        }
        return null;
    }
    
    /// <summary>
    /// Resurrection version of the same filter-then-null-on-empty helper.
    /// </summary>
    private List<SkillWeakRef> GenerateResurrectionSkillObjectList(
        List<ResurrectionSkillUnit> listResurrection,
        Action<List<SkillWeakRef>, ResurrectionSkillUnit> compareToAdd)
    {
        List<SkillWeakRef> listSkill = new List<SkillWeakRef>();
        for (int i = 0; i < listResurrection.Count; i++)
        {
            ResurrectionSkillUnit attack = listResurrection[i];
            compareToAdd(listSkill, attack);
        }
        if (listSkill.Count > 0) {
            return listSkill;
        }
        return null;
    }
    
    /// <summary>
    /// Heal version of the same helper. GetSelectedHealSkill builds its candidate lists inline
    /// instead of calling it.
    /// </summary>
    private List<SkillWeakRef> GenerateHealSkillObjectList(
        List<HealSkillUnit> listHeal,
        Action<List<SkillWeakRef>, HealSkillUnit> compareToAdd)
    {
        List<SkillWeakRef> listSkill = new List<SkillWeakRef>();
        for (int i = 0; i < listHeal.Count; i++)
        {
            HealSkillUnit attack = listHeal[i];
            compareToAdd(listSkill, attack);
        }
        if (listSkill.Count > 0) {
            return listSkill;
        }
        return null;
    }

    /// <summary>
    /// Toggle version of the same filter-then-null-on-empty helper.
    /// </summary>
    private List<SkillWeakRef> GenerateToggleSkillObjectList(
        List<ToggleSkillUnit> listToggle,
        Action<List<SkillWeakRef>, ToggleSkillUnit> compareToAdd)
    {
        List<SkillWeakRef> listSkill = new List<SkillWeakRef>();
        for (int i = 0; i < listToggle.Count; i++)
        {
            ToggleSkillUnit attack = listToggle[i];
            compareToAdd(listSkill, attack);
        }
        if (listSkill.Count > 0) {
            return listSkill;
        }
        return null;
    }

    /// <summary>
    /// Version of the same helper for the other skill categories.
    /// </summary>
    private List<SkillWeakRef> GenerateEtcSkillObjectList(
        List<EtcSkillUnit> listEtc,
        Action<List<SkillWeakRef>, EtcSkillUnit> compareToAdd)
    {
        List<SkillWeakRef> listSkill = new List<SkillWeakRef>();
        for (int i = 0; i < listEtc.Count; i++)
        {
            EtcSkillUnit attack = listEtc[i];
            compareToAdd(listSkill, attack);
        }
        if (listSkill.Count > 0) {
            return listSkill;
        }
        return null;
    }

    /// <summary>
    /// Lists guardian units whose battle type equals compareType. A unit of Multiple battle type is
    /// added once for each skill whose cost type maps to compareType, with POWER counting as
    /// Physical and any other cost type as Magical. Units with auto skill disabled are left out,
    /// and liveness is checked later by IsCanUseSkillUnit. It returns null when the list is empty.
    /// </summary>
    public List<UnitWeakRef> GetUnitListOfGuardian(ATTACK_TYPE compareType, bool bMultiple = false)
    {
        List<UnitWeakRef> list = new List<UnitWeakRef>();
        foreach (Unit unit in UnitManager.i.m_units_myteam.Values)
        {
            if (null == unit) {
                continue;
            }
            if (unit.m_cd.m_isDisableAutoSkill)
                continue;
            
            ATTACK_TYPE attackType = (ATTACK_TYPE)Util.GetBattleType(unit.BASE_ID);
            
            if (compareType == attackType) {
                list.Add(new UnitWeakRef(unit));
            } else if (attackType == ATTACK_TYPE.Multiple) {
                List<ActiveSkillObject> listSkills = unit.m_skill_mgr.GetList();
                foreach (ActiveSkillObject skill in listSkills) {
                    SKILL_COST_TYPE skillCostType = unit.GetSkillCostType(skill.ACTIVE_SKILL_KEY);
                    ATTACK_TYPE skillAttackType = (ATTACK_TYPE)((skillCostType == SKILL_COST_TYPE.POWER) ? 
                        (int)ATTACK_TYPE.Physical : (int)ATTACK_TYPE.Magical);
                    if (skillAttackType == compareType) {
                        list.Add(new UnitWeakRef(unit));
                    }
                }
            }
        }
        if (list.Count > 0)
            return list;
        else
            return null;
    }
    
    /// <summary>
    /// Lists every guardian unit except those with auto skill disabled, or returns null when none
    /// remain.
    /// </summary>
    public List<UnitWeakRef> GetAllUnitListOfGuardian()
    {
        List<UnitWeakRef> list = new List<UnitWeakRef>();
        foreach (Unit unit in UnitManager.i.m_units_myteam.Values)
        {
            if (null == unit) {
                continue;
            }
            if (unit.m_cd.m_isDisableAutoSkill)
                continue;

            list.Add(new UnitWeakRef(unit));
        }
        if (list.Count > 0)
            return list;
        else
            return null;
    }
    
    /// <summary>
    /// Monster counterpart of GetUnitListOfGuardian, iterating the monster unit list instead of the
    /// team dictionary.
    /// </summary>
    public List<UnitWeakRef> GetUnitListOfMonster(ATTACK_TYPE compareType, bool bMultiple = false)
    {
        List<UnitWeakRef> list = new List<UnitWeakRef>();
        foreach (Unit unit in UnitManager.i.m_units_monster)
        {
            if (null == unit) {
                continue;
            }
            if (unit.m_cd.m_isDisableAutoSkill)
                continue;
            
            ATTACK_TYPE attackType = (ATTACK_TYPE)Util.GetBattleType(unit.BASE_ID);
            
            if (compareType == attackType) {
                list.Add(new UnitWeakRef(unit));
            } else if (attackType == ATTACK_TYPE.Multiple) {
                List<ActiveSkillObject> listSkills = unit.m_skill_mgr.GetList();
                foreach (ActiveSkillObject skill in listSkills) {
                    SKILL_COST_TYPE skillCostType = unit.GetSkillCostType(skill.ACTIVE_SKILL_KEY);
                    ATTACK_TYPE skillAttackType = (ATTACK_TYPE)((skillCostType == SKILL_COST_TYPE.POWER) ? 
                        (int)ATTACK_TYPE.Physical : (int)ATTACK_TYPE.Magical);
                    if (skillAttackType == compareType) {
                        list.Add(new UnitWeakRef(unit));
                    }
                }
            }
        }
        if (list.Count > 0)
            return list;
        else
            return null;
    }
    
    /// <summary>
    /// Lists every monster unit except those with auto skill disabled, or returns null when none
    /// remain.
    /// </summary>
    public List<UnitWeakRef> GetAllUnitListOfMonster()
    {
        List<UnitWeakRef> list = new List<UnitWeakRef>();
        foreach (Unit unit in UnitManager.i.m_units_monster)
        {
            if (null == unit) {
                continue;
            }
            if (unit.m_cd.m_isDisableAutoSkill)
                continue;

            list.Add(new UnitWeakRef(unit));
        }
        if (list.Count > 0)
            return list;
        else
            return null;
    }
    
    /// <summary>
    /// Records the unit that owns the given skill. A null skill or a missing skill reference clears
    /// the stored unit.
    /// </summary>
    public void SetPhysicalSkillUnit(SkillWeakRef skillRef)
    {
        bool validUnit = false;
        
        if (skillRef != null && null != skillRef.SkillRef)
        {
            mPhysicalSkillUnit = new UnitWeakRef(skillRef.SkillRef.m_unit);
            validUnit = true;
        }

        if (!validUnit)
        {
            mPhysicalSkillUnit = null;
        }
    }

    /// <summary>
    /// Magical counterpart of SetPhysicalSkillUnit.
    /// </summary>
    public void SetMagicalSkillUnit(SkillWeakRef skillRef)
    {
        bool validUnit = false;

        if (skillRef != null && null != skillRef.SkillRef)
        {
            mMagicalSkillUnit = new UnitWeakRef(skillRef.SkillRef.m_unit);
            validUnit = true;
        }

        if (!validUnit)
        {
            mMagicalSkillUnit = null;
        }
    }
    
    /// <summary>
    /// True only when a physical unit is stored, both references still resolve, and the skill
    /// belongs to that same unit object. Every other case gives false.
    /// </summary>
    public bool EqualPhysicalSkillUnit(SkillWeakRef skillRef)
    {
        bool isEqual = false;

        if (mPhysicalSkillUnit != null && skillRef != null
             && null != mPhysicalSkillUnit.UnitRef && null != skillRef.SkillRef)
        {
            isEqual = mPhysicalSkillUnit.UnitRef == skillRef.SkillRef.m_unit;
        }

        return isEqual;
    }

    /// <summary>
    /// Magical counterpart of EqualPhysicalSkillUnit.
    /// </summary>
    public bool EqualMagicalSkillUnit(SkillWeakRef skillRef)
    {
        bool isEqual = false;

        if (mMagicalSkillUnit != null && skillRef != null
             && null != mMagicalSkillUnit.UnitRef && null != skillRef.SkillRef)
        {
            isEqual = mMagicalSkillUnit.UnitRef == skillRef.SkillRef.m_unit;
        }

        return isEqual;
    }
}
