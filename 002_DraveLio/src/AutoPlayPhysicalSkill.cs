/*
 * Reserves one physical skill at a time for auto-play and fires it later, for the guardian side or
 * the monster side as chosen in the constructor. ProcessSelected runs only while nothing is
 * reserved, and each call handles one skill category, moving through attack, resurrection, heal,
 * toggle and etc states. A chosen skill is published to AutoPlaySkillCommon unless it matches the
 * magical side's unit. PlaySkill checks usability and power, then fires the skill through its
 * button (guardian) or the unit's state manager with a cost deduction (monster), and clears the
 * reservation. An attack toggle skill is held over a timed run of PlaySkill calls before the
 * rotation moves on, and callers can force, cancel or clear the reservation from outside.
 */
using UnityEngine;

public class AutoPlayPhysicalSkill : IAutoPlaySkillObject
{
	#region Properties

	/// <summary>
	/// The reserved skill. While it is non-null, ProcessSelected selects nothing and PlaySkill
	/// tries to fire it. It is set by selection or SetForceSkillObject and cleared after firing or
	/// cancelling.
	/// </summary>
	SkillWeakRef	mWaitSkill = null;												
	/// <summary>
	/// Fired through only on the guardian path. The monster path never looks it up, so there it is
	/// set only by SetForceSkillObject.
	/// </summary>
	IngameSkillButton	mWaitSkillButton = null;

	bool				mGuardianSkill = false;										
	AutoPlaySkillCommon.SkillStateType	mCurrentState = AutoPlaySkillCommon.SkillStateType.SkillStateAttack;	
	/// <summary>
	/// The state just left. The Attack case reads it to go to Toggle right after Heal instead of to
	/// Resurrection.
	/// </summary>
	AutoPlaySkillCommon.SkillStateType	mPreState;		

	/// <summary>
	/// Each of these sub-states is passed by ref to its matching GetSelected...Skill call.
	/// mToggleState is also read and flipped by the toggle holding logic.
	/// </summary>
	AutoPlaySkillCommon.SkillStateAttackType		mAttackState;		
	AutoPlaySkillCommon.SkillStateResurrectionType	mResurrectionState;	
	AutoPlaySkillCommon.SkillStateHealType			mHealState;							
	AutoPlaySkillCommon.SkillStateToggleType		mToggleState;					
	AutoPlaySkillCommon.SkillStateEtcType			mEtcState;								

	/// <summary>
	/// Grows by mWaitTime on each held PlaySkill call until it reaches mToggleWaitTime, then resets
	/// to zero.
	/// </summary>
	float				mHoldingTime = 0.0f;										
	/// <summary>
	/// True while an attack toggle skill is being held.
	/// </summary>
	bool				mToggleHolding = false;										
	/// <summary>
	/// Set by SetCancelWaitSkill. Only the guardian play path reads and clears it.
	/// </summary>
	bool				mIsCancelWaitSkill = false;									
	#endregion

	#region Init
	public AutoPlayPhysicalSkill(bool guardianSkill)
	{
		mGuardianSkill = guardianSkill;					

		if(guardianSkill)
			AutoPlaySkillGroupType = AUTO_PLAY_SKILL_GROUP_TYPE.PHYSICAL_GUARDIAN_TYPE;
		else
			AutoPlaySkillGroupType = AUTO_PLAY_SKILL_GROUP_TYPE.PHYSICAL_MONSTER_TYPE;
	}
	#endregion
	
	#region Common
	/// <summary>
	/// Moves to Etc only when no toggle skill was reserved. With a reservation, the state stays
	/// Toggle so the holding check in PlaySkill can see it.
	/// </summary>
	void	ProcToggleState()		
	{
		if(mWaitSkill == null)
		{
			mPreState = mCurrentState;
			mCurrentState = AutoPlaySkillCommon.SkillStateType.SkillStateEtc;
		}
	}

	/// <summary>
	/// Discards a selection equal to the magical side's skill unit. Otherwise it publishes the
	/// selection as the shared physical skill unit.
	/// </summary>
	void	ValidSkill()				
	{
		var commonData = AutoPlaySkillCommon.Instance;
		if(commonData.EqualMagicalSkillUnit(mWaitSkill))
			mWaitSkill = null;		

		if(mWaitSkill != null)
		{
			commonData.SetPhysicalSkillUnit(mWaitSkill);		
		}
	}

	bool	ProcessSelectedOfGuardian()
	{
		// Returning true here means there is nothing to do, not a failure. The method returns
		// false only when no candidate unit list exists.
		if(App.Instance.GameMode != GAME_MODE.ARENA && !IngameUIMain.Instance.IsAutoPlayMode)
			return true;
		
		if(SoulChangeButton.i.PowerSet <= 0)
			return true;
		
		var common = AutoPlaySkillCommon.Instance;
		var checklist = common.GetUnitListOfGuardian(ATTACK_TYPE.Physical, false);
		if(checklist == null)
			return false;
			
		// Rotation: Attack to Resurrection to Heal, then Toggle if a heal was reserved; if not,
		// Attack, which goes on to Toggle because mPreState is Heal. Toggle goes to Etc once
		// nothing is reserved, and Etc returns to Attack. The state advances whether or not a
		// skill was found.
		switch (mCurrentState)
		{
			case AutoPlaySkillCommon.SkillStateType.SkillStateAttack:
				var attackList = common.GenerateAttackSkillUnits(checklist, ATTACK_TYPE.Physical);
				if(attackList != null)
				{
					mWaitSkill = common.GetSelectedAttackSkill(ref mAttackState, attackList, SoulChangeButton.i.PowerSet, common.mGetSelectedSkillOfGuardian);
					ValidSkill();
				}
				
				if(mPreState == AutoPlaySkillCommon.SkillStateType.SkillStateHeal)
				{
					mPreState = mCurrentState;
					mCurrentState = AutoPlaySkillCommon.SkillStateType.SkillStateToggle;
				}
				else
				{
					mPreState = mCurrentState;
					mCurrentState = AutoPlaySkillCommon.SkillStateType.SkillStateResurrection;
				}
				break;
			case AutoPlaySkillCommon.SkillStateType.SkillStateResurrection:
				var resurrectionList = common.GenerateResurrectionSkillUnits(checklist, ATTACK_TYPE.Physical);
				if(resurrectionList != null)
				{
					mWaitSkill = common.GetSelectedResurrectionSkill(ref mResurrectionState, resurrectionList, SoulChangeButton.i.PowerSet, "Guardian", common.mGetSelectedSkillOfGuardian);
					ValidSkill();
				}
				
				mPreState = mCurrentState;
				mCurrentState = AutoPlaySkillCommon.SkillStateType.SkillStateHeal;
				break;
			case AutoPlaySkillCommon.SkillStateType.SkillStateHeal:
				var healList = common.GenerateHealSkillUnits(checklist);
				if(healList != null)
				{
					var healCheckList = common.GetAllUnitListOfGuardian();
					mWaitSkill = common.GetSelectedHealSkill(ref mHealState, healList, SoulChangeButton.i.PowerSet, healCheckList, common.mGetSelectedSkillOfGuardian);
					ValidSkill();
				}
				
				mPreState = mCurrentState;
				// The two branches differ in route: a reserved heal goes straight to Toggle, while
				// no heal passes back through Attack first.
				if(mWaitSkill != null)
				{
					mCurrentState = AutoPlaySkillCommon.SkillStateType.SkillStateToggle;
				}
				else
					mCurrentState = AutoPlaySkillCommon.SkillStateType.SkillStateAttack;
				break;
			case AutoPlaySkillCommon.SkillStateType.SkillStateToggle:
				var toggleList = common.GenerateToggleSkillUnits(checklist, ATTACK_TYPE.Physical);
				if(toggleList != null)
				{
					mWaitSkill = common.GetSelectedToggleSkill(ref mToggleState, toggleList, SoulChangeButton.i.PowerSet, common.mGetSelectedSkillOfGuardian);
					ValidSkill();
				}
				ProcToggleState();
				break;
			case AutoPlaySkillCommon.SkillStateType.SkillStateEtc:
				var etcList = common.GenerateEtcSkillUnits(checklist, ATTACK_TYPE.Physical);
				if(etcList != null)
				{
					mWaitSkill = common.GetSelectedEtcSkill(ref mEtcState, etcList, SoulChangeButton.i.PowerSet, common.mGetSelectedSkillOfGuardian);
					ValidSkill();
				}
				
				mPreState = mCurrentState;
				mCurrentState = AutoPlaySkillCommon.SkillStateType.SkillStateAttack;
				break;
			default:
				break;
		}
		
		return true;
	}

	/// <summary>
	/// Mirrors the guardian selection, but it is skipped when there are no monster units and it
	/// uses MonsterCostManager power with the monster unit lists.
	/// </summary>
	bool	ProcessSelectedOfMonster()
	{
		if(UnitManager.i.m_units_monster.Count == 0)
			return true;
		
		if(MonsterCostManager.Instance.PowerSet <= 0)
			return true;
		
		var common = AutoPlaySkillCommon.Instance;
		var checklist = common.GetUnitListOfMonster(ATTACK_TYPE.Physical, false);
		if(checklist == null)
			return false;
		
		switch (mCurrentState)
		{
			case AutoPlaySkillCommon.SkillStateType.SkillStateAttack:
				var attackChecklist = common.GenerateAttackSkillUnits(checklist, ATTACK_TYPE.Physical);
				
				if(attackChecklist != null)
				{
					mWaitSkill = common.GetSelectedAttackSkill(ref mAttackState, attackChecklist, MonsterCostManager.Instance.PowerSet, common.mGetSelectedSkillOfMonster);
					ValidSkill();
				}
				
				if(mPreState == AutoPlaySkillCommon.SkillStateType.SkillStateHeal)
				{
					mPreState = mCurrentState;
					mCurrentState = AutoPlaySkillCommon.SkillStateType.SkillStateToggle;
				}
				else
				{
					mPreState = mCurrentState;
					mCurrentState = AutoPlaySkillCommon.SkillStateType.SkillStateResurrection;
				}
				break;
			case AutoPlaySkillCommon.SkillStateType.SkillStateResurrection:
				var resurrectionChecklist = common.GenerateResurrectionSkillUnits(checklist, ATTACK_TYPE.Physical);
				if(resurrectionChecklist != null)
				{
					mWaitSkill = common.GetSelectedResurrectionSkill(ref mResurrectionState, resurrectionChecklist, MonsterCostManager.Instance.PowerSet, "Monster", common.mGetSelectedSkillOfMonster);
					ValidSkill();
				}
				
				mPreState = mCurrentState;
				mCurrentState = AutoPlaySkillCommon.SkillStateType.SkillStateHeal;
				break;
			case AutoPlaySkillCommon.SkillStateType.SkillStateHeal:
				var healChecklist = common.GenerateHealSkillUnits(checklist);
				if(healChecklist != null)
				{
					var healAllCheckList = common.GetAllUnitListOfMonster();
					mWaitSkill = common.GetSelectedHealSkill(ref mHealState, healChecklist, MonsterCostManager.Instance.PowerSet, healAllCheckList, common.mGetSelectedSkillOfMonster);
					ValidSkill();
				}
				
				mPreState = mCurrentState;
				
				if(mWaitSkill != null)
				{
					mCurrentState = AutoPlaySkillCommon.SkillStateType.SkillStateToggle;
				}
				else
					mCurrentState = AutoPlaySkillCommon.SkillStateType.SkillStateAttack;
				break;
			case AutoPlaySkillCommon.SkillStateType.SkillStateToggle:
				var toggleChecklist = common.GenerateToggleSkillUnits(checklist, ATTACK_TYPE.Physical);
				if(toggleChecklist != null)
				{
					mWaitSkill = common.GetSelectedToggleSkill(ref mToggleState, toggleChecklist, MonsterCostManager.Instance.PowerSet, common.mGetSelectedSkillOfMonster);
					ValidSkill();
				}
				ProcToggleState();
				break;
			case AutoPlaySkillCommon.SkillStateType.SkillStateEtc:
				var etcChecklist = common.GenerateEtcSkillUnits(checklist, ATTACK_TYPE.Physical);
				if(etcChecklist != null)
				{
					mWaitSkill = common.GetSelectedEtcSkill(ref mEtcState, etcChecklist, MonsterCostManager.Instance.PowerSet, common.mGetSelectedSkillOfMonster);
					ValidSkill();
				}
				
				mPreState = mCurrentState;
				mCurrentState = AutoPlaySkillCommon.SkillStateType.SkillStateAttack;
				break;
			default:
				break;
		}
		
		return true;
	}

	void	PlaySkillOfGuardian()
	{
		// The button is looked up once per reservation. It is cleared to null in the reset
		// block below and on a forced cancel.
		if(null == mWaitSkillButton)
			mWaitSkillButton = AutoPlaySkillCommon.Instance.GetSkillButton(mWaitSkill);

		// Holding codes: -1 means a toggle hold is still running and nothing fires, 0 and 1 fire
		// if possible, and 2 ends the hold.
		bool bReset = false;
		//1: Holding
		//0: None
		//2: Unholding
		int iHoldingType = GetCheckedPlayToogleSkillIfSkillStateToggle();		
		
		switch(iHoldingType)
		{
		case -1:
			return;
		case 0:		// none
		case 1:		// holding  Skip
			bool bIsCanPlaySkill = IsCanPlaySkillOfGuardian();

			if(bIsCanPlaySkill)
			{
				if(null != mWaitSkillButton)
					mWaitSkillButton.Run(false);

				// Under a hold (code 1 has just set mToggleHolding), the reservation is kept so
				// the code 2 call can run the button again. Only the reservation highlight is
				// switched off.
				if( !mToggleHolding ) 
				{			
					bReset = true;
				}
				else if(null != mWaitSkillButton)
					mWaitSkillButton.SetActiveReservation(false);
			}
			else if(mIsCancelWaitSkill)
			{
				bReset = true;		

				mIsCancelWaitSkill = false;
			}
			break;
		case 2:		// Holding is complete
			if(null != mWaitSkillButton)
				mWaitSkillButton.Run(false);
			bReset = true;
			break;		
		}

		// Publishing null clears the shared physical skill unit as well as the local reservation.
		if(bReset)
		{			
			mWaitSkill = null;
			AutoPlaySkillCommon.Instance.SetPhysicalSkillUnit(mWaitSkill);

			if(null != mWaitSkillButton)
				mWaitSkillButton.SetActiveReservation(false);
			mWaitSkillButton = null;
		}
	}

	void	PlaySkillOfMonster()
	{
		bool bReset = false;
		//1: Holding
		//0: None
		//2: Unholding
		int iHoldingType = GetCheckedPlayToogleSkillIfSkillStateToggle();		
		
		switch(iHoldingType)
		{
			case -1:
				return;
			case 0:		// none
			case 1:		// holding  Skip
				if( IsCanPlaySkillOfMonster() )
				{
					// Cost is taken only after the state manager accepts the skill. If it refuses,
					// the reservation stays and the next PlaySkill call retries.
					if( mWaitSkill.SkillRef.m_unit.m_state_manager.TryStateSkill(mWaitSkill.SkillRef.SKILL_NUMBER) )
					{
						int iCost = AutoPlaySkillCommon.Instance.GetSkillCostOfMonster(mWaitSkill);
						// For example, a PowerSet of 10 and a cost of 4 leave 6.
						MonsterCostManager.Instance.PowerSet -= iCost;

						mWaitSkill.SkillRef.m_monsterSkillOverload.StartOverload();
						if( !mToggleHolding ) 
						{			
							bReset = true;
						}
					}
				}
				break;
			case 2:		// Holding is complete
				// The monster path ends a hold by clearing IS_SKILL_HOLDING instead of running a
				// button again.
				if(null != mWaitSkill.SkillRef)
					mWaitSkill.SkillRef.IS_SKILL_HOLDING = false;
				bReset = true;
				break;		
		}

		if(bReset)
		{
			mWaitSkill = null;
			AutoPlaySkillCommon.Instance.SetPhysicalSkillUnit(mWaitSkill);
		}
	}
	#endregion

	#region Play A Skill Times
	bool	IsCanPlaySkillOfGuardian()	
	{
		var common = AutoPlaySkillCommon.Instance;
		var waitSkill = mWaitSkill;
		
		if(!common.IsCanPlaySkill(waitSkill))
			return false;

		// With no button the cost stays -1, so the power check passes for any PowerSet of -1 or
		// more.
		int cost = -1;
		if(null != mWaitSkillButton)
			cost = mWaitSkillButton.COST;

		return SoulChangeButton.i.PowerSet >= cost;
	}

	/// <summary>
	/// An unusable skill is dropped without publishing null, so the next ProcessSelected call picks
	/// again. A shortfall of power keeps the reservation for a later call.
	/// </summary>
	bool	IsCanPlaySkillOfMonster()
	{
		var common = AutoPlaySkillCommon.Instance;
		var waitSkill = mWaitSkill;
		
		if(!common.IsCanPlaySkill(waitSkill))
		{
			mWaitSkill = null;
			return false;
		}

		int cost = common.GetSkillCostOfMonster(waitSkill);
		
		return MonsterCostManager.Instance.PowerSet >= cost;
	}

	/// <summary>
	/// Holding applies only to an attack toggle in Toggle state, and every other case returns 0.
	/// Example: with mToggleWaitTime 3 and mWaitTime 1, successive calls return 1, -1, -1, -1, then
	/// 2, as mHoldingTime goes 0, 1, 2, 3.
	/// </summary>
	int		GetCheckedPlayToogleSkillIfSkillStateToggle()
	{
		int iHoldingType = 0;
		if( mCurrentState == AutoPlaySkillCommon.SkillStateType.SkillStateToggle &&	
			mToggleState == AutoPlaySkillCommon.SkillStateToggleType.SkillStateToggle_Attack)
		{
			if(mToggleHolding)	
			{
				var common = AutoPlaySkillCommon.Instance;
				if(mHoldingTime < common.mToggleWaitTime)		
				{
					mHoldingTime += common.mWaitTime;
					return -1;							
				}
				else	
				{
					mToggleHolding = false;
					mHoldingTime = 0.0f;

					mPreState = mCurrentState;
					mCurrentState = AutoPlaySkillCommon.SkillStateType.SkillStateEtc;

					// This branch requires Toggle_Attack, so the ternary yields Defence here.
					mToggleState = ((mToggleState == AutoPlaySkillCommon.SkillStateToggleType.SkillStateToggle_Attack) ? 
									AutoPlaySkillCommon.SkillStateToggleType.SkillStateToggle_Defence : 
									AutoPlaySkillCommon.SkillStateToggleType.SkillStateToggle_Attack);
					iHoldingType = 2;			
				}	
			}							
			else	
			{
				mToggleHolding = true;
				iHoldingType = 1;
			}
		}

		return iHoldingType;
	}
	#endregion

	#region IAutoPlaySkillObject
	/// <summary>
	/// Returns true without selecting while a reservation already exists.
	/// </summary>
	public virtual bool ProcessSelected()
	{
		if(mWaitSkill == null)
		{
			if(mGuardianSkill)
				return ProcessSelectedOfGuardian();
			else
				return ProcessSelectedOfMonster();
		}

		return true;
	}

	public virtual void PlaySkill()
	{
		if(mWaitSkill != null)
		{
			if(mGuardianSkill)
				PlaySkillOfGuardian();
			else
				PlaySkillOfMonster();
		}
	}

	public virtual void	SetCancelWaitSkill()
	{
		mIsCancelWaitSkill = true;
	}

	/// <summary>
	/// The highlight is forced off unless a live reservation exists.
	/// </summary>
	public virtual void	SetSkillButtonUI(bool isEnable)
	{
		if(!IsExistReserved())
			isEnable = false;

		if(mWaitSkillButton != null)
			mWaitSkillButton.SetActiveReservation(isEnable);
	}

	public virtual SkillWeakRef GetSkillObjectRef()
	{
		return mWaitSkill;
	}

	public virtual AUTO_PLAY_SKILL_GROUP_TYPE AutoPlaySkillGroupType{get;set;}

	/// <summary>
	/// Null input or a dead unit is ignored. The forced skill is not published through
	/// SetPhysicalSkillUnit and leaves the rotation state unchanged, but its non-null reservation
	/// blocks automatic selection until it fires or is cleared.
	/// </summary>
	public virtual void	SetForceSkillObject(ActiveSkillObject activeSkillObject)
	{
		if(activeSkillObject == null || !Util.IsAlive(activeSkillObject.m_unit))
			return;

		mWaitSkill = new SkillWeakRef(activeSkillObject);
		mWaitSkillButton = activeSkillObject.m_skill_btn_link;
		if(null != mWaitSkillButton)
			mWaitSkillButton.SetActiveReservation(true);
	}

	/// <summary>
	/// True only when the reference, its skill and its unit all exist and the unit is not dead.
	/// </summary>
	public virtual bool	IsExistReserved()
	{
		if(mWaitSkill != null && mWaitSkill.SkillRef != null && mWaitSkill.SkillRef.m_unit != null &&
			!mWaitSkill.SkillRef.m_unit.DEATH)
			return true;

		return false;
	}

	/// <summary>
	/// This clears mWaitSkillButton but not the shared physical unit published through
	/// SetPhysicalSkillUnit.
	/// </summary>
	public virtual void	SetForeceCancelWaitSkillsNow()
	{
		mWaitSkill = null;
		if(null != mWaitSkillButton)
			mWaitSkillButton.SetActiveReservation(false);
		mWaitSkillButton = null;
	}
	
	/// <summary>
	/// Cancels only when the skill reference or its unit is gone. A dead unit that is still present
	/// keeps its reservation.
	/// </summary>
	public virtual void ClearWaitSkill()
	{
		if(mWaitSkill != null)
		{
			if(mWaitSkill.SkillRef == null || mWaitSkill.SkillRef.m_unit == null)
				SetForeceCancelWaitSkillsNow();
		}
	}
	#endregion
}
