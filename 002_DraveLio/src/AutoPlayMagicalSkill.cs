/*
 * Chooses and fires magical skills for auto-play, for either the guardian side or the monster side
 * as fixed by the constructor flag. ProcessSelected picks a skill only while none is pending,
 * walking a state cycle through AutoPlaySkillCommon and storing the pick in mWaitSkill. PlaySkill
 * then tries to fire that pending skill and clears it once it has gone off. Guardians spend
 * SoulChangeButton mana and act through their skill button, while monsters start the skill through
 * the unit's state manager and deduct MonsterCostManager mana directly. Toggle attack skills are
 * held for a counted period before release, and external callers can force or cancel the pending
 * reservation.
 */
using UnityEngine;
using SkillState = AutoPlaySkillCommon.SkillStateType;
using SkillToggleState = AutoPlaySkillCommon.SkillStateToggleType;
using SkillAttackState = AutoPlaySkillCommon.SkillStateAttackType;
using SkillHealState = AutoPlaySkillCommon.SkillStateHealType;
using SkillResurrectionState = AutoPlaySkillCommon.SkillStateResurrectionType;
using SkillEtcState = AutoPlaySkillCommon.SkillStateEtcType;

public class AutoPlayMagicalSkill : IAutoPlaySkillObject
{
    /// <summary>
    /// Results of GetCheckedPlayToogleSkillIfSkillStateToggle: WAIT keeps a held toggle skill
    /// pending, NONE means no toggle handling applies, START_HOLDING marks the first pass of a hold
    /// and END_HOLDING means the hold period has run out.
    /// </summary>
    private const int TOGGLE_SKILL_WAIT = -1;
    private const int TOGGLE_SKILL_NONE = 0;
    private const int TOGGLE_SKILL_START_HOLDING = 1;
    private const int TOGGLE_SKILL_END_HOLDING = 2;

    /// <summary>
    /// Step of the selection cycle; attack is the starting point and each ProcessSelected pass
    /// advances it as described at the switch statements.
    /// </summary>
    private SkillState mCurrentState = SkillState.SkillStateAttack;
    /// <summary>
    /// The reserved skill; while it is non-null ProcessSelected selects nothing new and PlaySkill
    /// keeps trying to fire it.
    /// </summary>
    private SkillWeakRef mWaitSkill = null;
    /// <summary>
    /// Button of the reserved guardian skill, looked up lazily in PlaySkillOfGuardian or taken from
    /// a forced skill object; it drives the reservation indicator.
    /// </summary>
    private IngameSkillButton mWaitSkillButton = null;
    private bool mGuardianSkill = false;
    /// <summary>
    /// Hold counter advanced by mWaitTime once per call while a toggle attack skill is held, not by
    /// measured elapsed time.
    /// </summary>
    private float mHoldingTime = 0.0f;
    private bool mToggleHolding = false;
    private bool mIsCancelWaitSkill = false;

    /// <summary>
    /// Previous cycle step; it is only read in the attack case, to send the cycle to toggle after a
    /// heal pass found nothing.
    /// </summary>
    private SkillState mPreState;
    /// <summary>
    /// Sub-states passed by ref to the AutoPlaySkillCommon selectors, so the selectors can carry
    /// their own progress across passes.
    /// </summary>
    private SkillAttackState mAttackState;
    private SkillResurrectionState mResurrectionState;
    private SkillHealState mHealState;
    private SkillToggleState mToggleState;
    private SkillEtcState mEtcState;

    #region Constructor
    public AutoPlayMagicalSkill(bool guardianSkill)
    {
        mGuardianSkill = guardianSkill;
        // The group type tells callers which side this instance works for.
        AutoPlaySkillGroupType = (guardianSkill == true) ? AUTO_PLAY_SKILL_GROUP_TYPE.MAGICAL_GUARDIAN_TYPE : AUTO_PLAY_SKILL_GROUP_TYPE.MAGICAL_MONSTER_TYPE;
    }
    #endregion

    #region Private Methods
    /// <summary>
    /// Leaves the toggle step for the etc step only when the toggle selector found nothing;
    /// otherwise the cycle stays on toggle so the chosen skill can be held.
    /// </summary>
    void ProcToggleState()
    {
        if (mWaitSkill == null)
        {
            mPreState = mCurrentState;
            mCurrentState = SkillState.SkillStateEtc;
        }
    }

    void ValidSkill()
    {
        AutoPlaySkillCommon skillCommon = AutoPlaySkillCommon.Instance;

        // A pick that EqualPhysicalSkillUnit matches is dropped, so this instance does not reserve
        // it as well; any other non-null pick is registered as the magical selection.
        if (skillCommon.EqualPhysicalSkillUnit(mWaitSkill))
        {
            mWaitSkill = null;
        }
        else if (mWaitSkill != null)
        {
            skillCommon.SetMagicalSkillUnit(mWaitSkill);
        }
    }

    /// <summary>
    /// Returns false only when the guardian target list is null. Outside arena and auto-play mode,
    /// or with no mana, it does nothing and returns true.
    /// </summary>
    bool ProcessSelectedOfGuardian()
    {
        if (App.Instance.GameMode == GAME_MODE.ARENA || IngameUIMain.Instance.IsAutoPlayMode)
        {
            if (SoulChangeButton.i.ManaSet > 0)
            {
                AutoPlaySkillCommon skillCommon = AutoPlaySkillCommon.Instance;

                var targetUnitList = skillCommon.GetUnitListOfGuardian(ATTACK_TYPE.Magical, false);
                if (targetUnitList != null)
                {
                    // Cycle: attack goes to resurrection, or to toggle when the previous step was
                    // heal; resurrection goes to heal; heal goes to toggle if it picked a skill,
                    // else to attack; toggle stays until it finds nothing; etc returns to attack.
                    // So a failed heal leads attack, then toggle.
                    switch (mCurrentState)
                    {
                        case SkillState.SkillStateAttack:
                            {
                                var skillUnitList = skillCommon.GenerateAttackSkillUnits(targetUnitList, ATTACK_TYPE.Magical);
                                if (skillUnitList != null)
                                {
                                    // The current mana is handed to the selector, presumably so it
                                    // can judge affordability; the same mana is checked again in
                                    // IsCanPlaySkillOfGuardian before firing.
                                    mWaitSkill = skillCommon.GetSelectedAttackSkill(ref mAttackState, skillUnitList, SoulChangeButton.i.ManaSet, skillCommon.mGetSelectedSkillOfGuardian);
                                    ValidSkill();
                                }

                                if (mPreState == SkillState.SkillStateHeal)
                                {
                                    mPreState = mCurrentState;
                                    mCurrentState = SkillState.SkillStateToggle;
                                }
                                else
                                {
                                    mPreState = mCurrentState;
                                    mCurrentState = SkillState.SkillStateResurrection;
                                }
                            }
                            break;
                        case SkillState.SkillStateResurrection:
                            {
                                var skillUnitList = skillCommon.GenerateResurrectionSkillUnits(targetUnitList, ATTACK_TYPE.Magical);
                                if (skillUnitList != null)
                                {
                                    mWaitSkill = skillCommon.GetSelectedResurrectionSkill(ref mResurrectionState, skillUnitList, SoulChangeButton.i.ManaSet, "Guardian", skillCommon.mGetSelectedSkillOfGuardian);
                                    ValidSkill();
                                }

                                mPreState = mCurrentState;
                                mCurrentState = SkillState.SkillStateHeal;
                            }
                            break;
                        case SkillState.SkillStateHeal:
                            {
                                var skillUnitList = skillCommon.GenerateHealSkillUnits(targetUnitList);
                                if (skillUnitList != null)
                                {
                                    // Heal selection also receives every guardian unit, not just
                                    // the targets, as the candidates for healing.
                                    var allUnitList = skillCommon.GetAllUnitListOfGuardian();
                                    mWaitSkill = skillCommon.GetSelectedHealSkill(ref mHealState, skillUnitList, SoulChangeButton.i.ManaSet, allUnitList, skillCommon.mGetSelectedSkillOfGuardian);
                                    ValidSkill();
                                }

                                mPreState = mCurrentState;
                                if (mWaitSkill != null)
                                    mCurrentState = SkillState.SkillStateToggle;
                                else
                                    mCurrentState = SkillState.SkillStateAttack;
                            }
                            break;
                        case SkillState.SkillStateToggle:
                            {
                                var skillUnitList = skillCommon.GenerateToggleSkillUnits(targetUnitList, ATTACK_TYPE.Magical);
                                if (skillUnitList != null)
                                {
                                    mWaitSkill = skillCommon.GetSelectedToggleSkill(ref mToggleState, skillUnitList, SoulChangeButton.i.ManaSet, skillCommon.mGetSelectedSkillOfGuardian);
                                    ValidSkill();
                                }

                                ProcToggleState();
                            }
                            break;
                        case SkillState.SkillStateEtc:
                            {
                                var skillUnitList = skillCommon.GenerateEtcSkillUnits(targetUnitList, ATTACK_TYPE.Magical);
                                if (skillUnitList != null)
                                {
                                    mWaitSkill = skillCommon.GetSelectedEtcSkill(ref mEtcState, skillUnitList, SoulChangeButton.i.ManaSet, skillCommon.mGetSelectedSkillOfGuardian);
                                    ValidSkill();
                                }

                                mPreState = mCurrentState;
                                mCurrentState = SkillState.SkillStateAttack;
                            }
                            break;
                    }

                    return true;
                }

                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Mirrors the guardian version with monster units, monster mana and the monster selector
    /// delegate; an empty monster list or zero mana returns true without selecting.
    /// </summary>
    bool ProcessSelectedOfMonster()
    {
        if (0 == UnitManager.i.m_units_monster.Count)
        {
            return true;
        }

        if (MonsterCostManager.Instance.ManaSet > 0)
        {
            AutoPlaySkillCommon skillCommon = AutoPlaySkillCommon.Instance;

            var targetUnitList = skillCommon.GetUnitListOfMonster(ATTACK_TYPE.Magical, false);
            if (targetUnitList != null)
            {
                switch (mCurrentState)
                {
                    case SkillState.SkillStateAttack:
                        {
                            var skillUnitList = skillCommon.GenerateAttackSkillUnits(targetUnitList, ATTACK_TYPE.Magical);
                            if (skillUnitList != null)
                            {
                                mWaitSkill = skillCommon.GetSelectedAttackSkill(ref mAttackState, skillUnitList, MonsterCostManager.Instance.ManaSet, skillCommon.mGetSelectedSkillOfMonster);
                                ValidSkill();
                            }

                            if (mPreState == SkillState.SkillStateHeal)
                            {
                                mPreState = mCurrentState;
                                mCurrentState = SkillState.SkillStateToggle;
                            }
                            else
                            {
                                mPreState = mCurrentState;
                                mCurrentState = SkillState.SkillStateResurrection;
                            }
                        }
                        break;
                    case SkillState.SkillStateResurrection:
                        {
                            var skillUnitList = skillCommon.GenerateResurrectionSkillUnits(targetUnitList, ATTACK_TYPE.Magical);
                            if (skillUnitList != null)
                            {
                                // The string tag is the only difference between this call and its
                                // guardian counterpart apart from mana and delegate.
                                mWaitSkill = skillCommon.GetSelectedResurrectionSkill(ref mResurrectionState, skillUnitList, MonsterCostManager.Instance.ManaSet, "Monster", skillCommon.mGetSelectedSkillOfMonster);
                                ValidSkill();
                            }

                            mPreState = mCurrentState;
                            mCurrentState = SkillState.SkillStateHeal;
                        }
                        break;
                    case SkillState.SkillStateHeal:
                        {
                            var skillUnitList = skillCommon.GenerateHealSkillUnits(targetUnitList);
                            if (skillUnitList != null)
                            {
                                var allUnitList = skillCommon.GetAllUnitListOfMonster();
                                mWaitSkill = skillCommon.GetSelectedHealSkill(ref mHealState, skillUnitList, MonsterCostManager.Instance.ManaSet, allUnitList, skillCommon.mGetSelectedSkillOfMonster);
                                ValidSkill();
                            }

                            mPreState = mCurrentState;
                            if (mWaitSkill != null)
                                mCurrentState = SkillState.SkillStateToggle;
                            else
                                mCurrentState = SkillState.SkillStateAttack;
                        }
                        break;
                    case SkillState.SkillStateToggle:
                        {
                            var skillUnitList = skillCommon.GenerateToggleSkillUnits(targetUnitList, ATTACK_TYPE.Magical);
                            if (skillUnitList != null)
                            {
                                mWaitSkill = skillCommon.GetSelectedToggleSkill(ref mToggleState, skillUnitList, MonsterCostManager.Instance.ManaSet, skillCommon.mGetSelectedSkillOfMonster);
                                ValidSkill();
                            }

                            ProcToggleState();
                        }
                        break;
                    case SkillState.SkillStateEtc:
                        {
                            var skillUnitList = skillCommon.GenerateEtcSkillUnits(targetUnitList, ATTACK_TYPE.Magical);
                            if (skillUnitList != null)
                            {
                                mWaitSkill = skillCommon.GetSelectedEtcSkill(ref mEtcState, skillUnitList, MonsterCostManager.Instance.ManaSet, skillCommon.mGetSelectedSkillOfMonster);
                                ValidSkill();
                            }

                            mPreState = mCurrentState;
                            mCurrentState = SkillState.SkillStateAttack;
                        }
                        break;
                }

                return true;
            }

            return false;
        }

        return true;
    }

    /// <summary>
    /// Fires the pending guardian skill through its button; the reservation is cleared only when
    /// playSkill ends true, otherwise mWaitSkill stays and the next call tries again.
    /// </summary>
    void PlaySkillOfGuardian()
    {
        if (null == mWaitSkillButton)
        {
            mWaitSkillButton = AutoPlaySkillCommon.Instance.GetSkillButton(mWaitSkill);
        }

        bool playSkill = false;

        // Must run before the play check, because it advances the hold counter and may move the
        // cycle to etc when a hold ends.
        int nResult = GetCheckedPlayToogleSkillIfSkillStateToggle();
        switch (nResult)
        {
            case TOGGLE_SKILL_WAIT:
                return;
            case TOGGLE_SKILL_NONE:
            case TOGGLE_SKILL_START_HOLDING:
                {
                    bool result = IsCanPlaySkillOfGuardian();
                    if (result == true)
                    {
                        if (null != mWaitSkillButton)
                        {
                            mWaitSkillButton.Run(false);
                        }

                        // While holding, the skill stays reserved after Run so later calls can
                        // count the hold; only the indicator is hidden here.
                        if (mToggleHolding == false)
                        {
                            playSkill = true;
                        }
                        else if (null != mWaitSkillButton)
                        {
                            mWaitSkillButton.SetActiveReservation(false);
                        }
                    }
                    else
                    {
                        // An unplayable skill remains reserved unless SetCancelWaitSkill asked for
                        // it to be dropped, and that request is used up here.
                        if (mIsCancelWaitSkill == true)
                        {
                            playSkill = true;
                            mIsCancelWaitSkill = false;
                        }
                    }
                }
                break;
            case TOGGLE_SKILL_END_HOLDING:
                if (null != mWaitSkillButton)
                {
                    mWaitSkillButton.Run(false);
                }
                playSkill = true;
                break;
        }

        if (playSkill == true)
        {
            // Nulling first means SetMagicalSkillUnit receives null, which clears the shared
            // magical selection as well.
            mWaitSkill = null;
            AutoPlaySkillCommon skillCommon = AutoPlaySkillCommon.Instance;
            skillCommon.SetMagicalSkillUnit(mWaitSkill);

            if (null != mWaitSkillButton)
            {
                mWaitSkillButton.SetActiveReservation(false);
            }
            mWaitSkillButton = null;
        }
    }

    /// <summary>
    /// Fires the pending monster skill directly: when TryStateSkill accepts it, the skill cost is
    /// deducted and overload started; the reservation is kept while a hold is running.
    /// </summary>
    void PlaySkillOfMonster()
    {
        bool playSkill = false;

        int nResult = GetCheckedPlayToogleSkillIfSkillStateToggle();
        switch (nResult)
        {
            case TOGGLE_SKILL_WAIT:
                return;
            case TOGGLE_SKILL_NONE:
            case TOGGLE_SKILL_START_HOLDING:
                {
                    bool result = IsCanPlaySkillOfMonster();
                    if (result == true)
                    {
                        // Mana is deducted only when the state manager accepts the skill, so a
                        // refused start costs nothing.
                        if (mWaitSkill.SkillRef.m_unit.m_state_manager.TryStateSkill(mWaitSkill.SkillRef.SKILL_NUMBER))
                        {
                            int nSkillCost = AutoPlaySkillCommon.Instance.GetSkillCostOfMonster(mWaitSkill);
                            MonsterCostManager.Instance.ManaSet -= nSkillCost;

                            mWaitSkill.SkillRef.m_monsterSkillOverload.StartOverload();
                            if (mToggleHolding == false)
                                playSkill = true;
                            break;
                        }
                    }
                    // The skill did not start, so no hold is in progress.
                    mToggleHolding = false;
                    break;
                }
            case TOGGLE_SKILL_END_HOLDING:
                // Ends a hold by clearing the skill's own holding flag, the monster counterpart of
                // Run on the guardian button.
                if (null != mWaitSkill.SkillRef)
                    mWaitSkill.SkillRef.IS_SKILL_HOLDING = false;
                playSkill = true;
                break;
        }

        if (playSkill == true)
        {
            mWaitSkill = null;
            var skillCommon = AutoPlaySkillCommon.Instance;
            skillCommon.SetMagicalSkillUnit(mWaitSkill);
        }
    }

    /// <summary>
    /// Requires IsCanPlaySkill and enough mana for the button cost; with no button the threshold is
    /// -1, so any mana of zero or more passes.
    /// </summary>
    bool IsCanPlaySkillOfGuardian()
    {
        var skillCommon = AutoPlaySkillCommon.Instance;
        var isCanPlaySkill = skillCommon.IsCanPlaySkill(mWaitSkill);
        if (isCanPlaySkill == false)
            return false;

        int check = -1;
        if (null != mWaitSkillButton)
            check = mWaitSkillButton.COST;

        return (SoulChangeButton.i.ManaSet >= check) ? true : false;
    }

    /// <summary>
    /// Unlike the guardian check, an unplayable skill is dropped here by nulling mWaitSkill,
    /// without clearing the shared magical selection.
    /// </summary>
    bool IsCanPlaySkillOfMonster()
    {
        var skillCommon = AutoPlaySkillCommon.Instance;
        var isCanPlaySkill = skillCommon.IsCanPlaySkill(mWaitSkill);
        if (isCanPlaySkill == false)
        {
            mWaitSkill = null;
            return false;
        }

        return (MonsterCostManager.Instance.ManaSet >= skillCommon.GetSkillCostOfMonster(mWaitSkill)) ? true : false;
    }

    /// <summary>
    /// Only the toggle step with the attack sub-state is handled; every other case returns NONE.
    /// The first call starts a hold, later calls return WAIT until the counter reaches
    /// mToggleWaitTime, then END.
    /// </summary>
    int GetCheckedPlayToogleSkillIfSkillStateToggle()
    {
        if ((mCurrentState == SkillState.SkillStateToggle) && (mToggleState == SkillToggleState.SkillStateToggle_Attack))
        {
            if (mToggleHolding == true)
            {
                AutoPlaySkillCommon skillCommon = AutoPlaySkillCommon.Instance;

                // Example: with mToggleWaitTime 1.0 and mWaitTime 0.25 the counter goes 0.25, 0.5,
                // 0.75, 1.0 over four WAIT calls, and the fifth call sees 1.0 is not below 1.0 and
                // ends the hold.
                if (mHoldingTime < skillCommon.mToggleWaitTime)
                {
                    mHoldingTime += skillCommon.mWaitTime;

                    return TOGGLE_SKILL_WAIT;
                }

                mToggleHolding = false;
                mHoldingTime = 0.0f;

                mPreState = mCurrentState;
                mCurrentState = SkillState.SkillStateEtc;
                // Flips the toggle sub-state, so the next toggle pass selects with the other
                // sub-state; under defence this method returns NONE and no hold happens.
                mToggleState = (mToggleState == SkillToggleState.SkillStateToggle_Attack) ? SkillToggleState.SkillStateToggle_Defence : SkillToggleState.SkillStateToggle_Attack;

                return TOGGLE_SKILL_END_HOLDING;
            }

            mToggleHolding = true;
            return TOGGLE_SKILL_START_HOLDING;
        }

        return TOGGLE_SKILL_NONE;
    }
    #endregion

    #region Public Methods
    /// <summary>
    /// Returns true while a skill is already pending; otherwise it passes on the side-specific
    /// result, false only when the target list was null.
    /// </summary>
    public virtual bool ProcessSelected()
    {
        if (mWaitSkill == null)
        {
            if (mGuardianSkill)
            {
                return ProcessSelectedOfGuardian();
            }

            return ProcessSelectedOfMonster();
        }

        return true;
    }

    /// <summary>
    /// Call after ProcessSelected; with nothing reserved this does nothing.
    /// </summary>
    public virtual void PlaySkill()
    {
        if (mWaitSkill != null)
        {
            if (mGuardianSkill)
            {
                PlaySkillOfGuardian();
            }
            else
            {
                PlaySkillOfMonster();
            }
        }
    }

    /// <summary>
    /// Read only by the guardian play path, where it lets an unplayable reserved skill be
    /// discarded.
    /// </summary>
    public virtual void SetCancelWaitSkill()
    {
        mIsCancelWaitSkill = true;
    }

    /// <summary>
    /// The indicator is forced off when there is no live reservation, whatever the caller asked
    /// for.
    /// </summary>
    public virtual void SetSkillButtonUI(bool isEnable)
    {
        if (IsExistReserved() == false)
            isEnable = false;

        if (mWaitSkillButton != null)
            mWaitSkillButton.SetActiveReservation(isEnable);
    }

    public virtual SkillWeakRef GetSkillObjectRef()
    {
        return mWaitSkill;
    }

    public virtual AUTO_PLAY_SKILL_GROUP_TYPE AutoPlaySkillGroupType { get; set; }

    /// <summary>
    /// Replaces any pending skill directly, bypassing ValidSkill and the shared magical
    /// registration, and shows the reservation indicator; a null object or a dead unit is ignored.
    /// </summary>
    public virtual void SetForceSkillObject(ActiveSkillObject activeSkillObject)
    {
        if ((null == activeSkillObject) || !Util.IsAlive(activeSkillObject.m_unit))
        {
            return;
        }

        mWaitSkill = new SkillWeakRef(activeSkillObject);
        mWaitSkillButton = activeSkillObject.m_skill_btn_link;

        if (null != mWaitSkillButton)
            mWaitSkillButton.SetActiveReservation(true);
    }

    /// <summary>
    /// True only when the reference resolves to a skill whose unit exists and is not marked dead.
    /// </summary>
    public virtual bool IsExistReserved()
    {
        return mWaitSkill != null && mWaitSkill.SkillRef != null && mWaitSkill.SkillRef.m_unit != null && !mWaitSkill.SkillRef.m_unit.DEATH;
    }

    /// <summary>
    /// Drops the reservation and hides the indicator, but leaves the shared magical selection set
    /// through SetMagicalSkillUnit unchanged.
    /// </summary>
    public virtual void SetForeceCancelWaitSkillsNow()
    {
        mWaitSkill = null;
        if (null != mWaitSkillButton)
        {
            mWaitSkillButton.SetActiveReservation(false);
            mWaitSkillButton = null;
        }
    }

    /// <summary>
    /// Cancels only when the skill or its unit reference is gone; a reservation whose unit is
    /// present but dead is kept.
    /// </summary>
    public virtual void ClearWaitSkill()
    {
        if (mWaitSkill != null)
        {
            if (mWaitSkill.SkillRef == null || mWaitSkill.SkillRef.m_unit == null)
            {
                SetForeceCancelWaitSkillsNow();
            }
        }
    }
    #endregion
}
