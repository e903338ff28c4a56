/*
 * Runs automatic skill use for two sides, guardian and monster, each as its own coroutine that
 * walks a fixed list of skill objects built in Awake. Start launches both loops unless the game
 * mode excludes them. StartAutoSkill and StopAutoSkill switch a side on or off by tag, and the
 * stop flags are shared between those calls and the running loops. The remaining public methods
 * send cancel, button and forced-reservation requests to the guardian list only.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AutoPlaySkillSystem : MonoBehaviour
{
	//==================================================================================
	// parameter var
	//==================================================================================

	// singleton 
	private static AutoPlaySkillSystem msInstance = null;

	private List<IAutoPlaySkillObject> mListAutoPlaySkillGuardian = null;
	private List<IAutoPlaySkillObject> mListAutoPlaySkillMonster = null;
	/// <summary>
	/// Stop flags start true, so nothing runs until Start or StartAutoSkill clears them; the loops
	/// read them only between full passes over their list.
	/// </summary>
	private bool mStopAutoPlayGuardian = true;
	private bool mStopAutoPlayMonster = true;

	private Coroutine mGuardianRoutine = null;
	private Coroutine mMonsterRoutine = null;

	private readonly string mGuardianTag = "Guardian";
	private readonly string mMonsterTag = "Monster";

	//==================================================================================
	// public property
	//==================================================================================

	static public AutoPlaySkillSystem Instance
	{
		get
		{
			// FindObjectOfType returns null when no active instance exists, so callers can get
			// null here.
			if (msInstance == null)
				msInstance = FindObjectOfType(typeof(AutoPlaySkillSystem)) as AutoPlaySkillSystem;

			return msInstance;
		}
	}

	//==================================================================================
	// public function
	//==================================================================================

	public void StartAutoSkill(string tagName)
	{
		// A side restarts only if it is currently stopped, and the tag must match exactly, so any
		// other string does nothing. An older coroutine is stopped first because setting the flag
		// alone lets a loop still inside its pass carry on; restarting without this would leave
		// two loops running for the same side.
		if (mStopAutoPlayGuardian && mGuardianTag.Equals(tagName))
		{
			mStopAutoPlayGuardian = false;
			if (mGuardianRoutine != null)
				StopCoroutine(mGuardianRoutine);
			mGuardianRoutine = StartCoroutine(AutoPlaySkillGuardian());
		}

		if (mStopAutoPlayMonster && mMonsterTag.Equals(tagName))
		{
			mStopAutoPlayMonster = false;
			if (mMonsterRoutine != null)
				StopCoroutine(mMonsterRoutine);
			mMonsterRoutine = StartCoroutine(AutoPlaySkillMonster());
		}
	}

	public void StopAutoSkill(string tagName)
	{
		// Only sets the flag; the running loop finishes its current pass over the list before it
		// sees the flag and ends.
		if (mGuardianTag.Equals(tagName))
			mStopAutoPlayGuardian = true;

		if (mMonsterTag.Equals(tagName))
			mStopAutoPlayMonster = true;
	}

	//==================================================================================
	// unity function
	//==================================================================================

	void Awake()
	{
		// guardian
		mListAutoPlaySkillGuardian = new List<IAutoPlaySkillObject>();
		mListAutoPlaySkillMonster = new List<IAutoPlaySkillObject>();

		// List order is the order each pass visits the objects: physical first, then magical.
		// Guardian entries are built with true and monster entries with false.
		mListAutoPlaySkillGuardian.Add(new AutoPlayPhysicalSkill(true));
		mListAutoPlaySkillMonster.Add(new AutoPlayPhysicalSkill(false));

		mListAutoPlaySkillGuardian.Add(new AutoPlayMagicalSkill(true));
		mListAutoPlaySkillMonster.Add(new AutoPlayMagicalSkill(false));
	}

	// Use this for initialization
	void Start()
	{
		App app = App.Instance;

		// 난입, 튜토리얼은 auto skill play 시키지 않는다.
		if ( app.GameMode == GAME_MODE.BATTLE_TEST || app.GameMode == GAME_MODE.TUTORIAL )
			return ;

		// In the skipped modes both flags stay true, so the loops start only if StartAutoSkill is
		// called later.
		mStopAutoPlayGuardian = false;
		mGuardianRoutine = StartCoroutine(AutoPlaySkillGuardian());

		mStopAutoPlayMonster = false;
		mMonsterRoutine = StartCoroutine(AutoPlaySkillMonster());
	}

	void OnDestroy()
	{
		mListAutoPlaySkillGuardian.Clear();
		mListAutoPlaySkillGuardian = null;

		mListAutoPlaySkillMonster.Clear();
		mListAutoPlaySkillMonster = null;

		msInstance = null;
	}

	//==================================================================================
	// IEnumerator function
	//==================================================================================

	IEnumerator AutoPlaySkillGuardian()
	{
		while (true)
		{
			// Checked only here, once per full pass, so a stop takes effect after the last object
			// in the list has been handled.
			if (mStopAutoPlayGuardian)
				break;

			int i = 0;
			while ( i < mListAutoPlaySkillGuardian.Count )
			{
				bool bWaitTime = false;

				// While the game state blocks skills or SkillTimeScaler is paused, i is not
				// advanced and the same object is retried every frame, so no entry is skipped
				// during a pause.
				bool bPlaySkill = !AutoPlaySkillCommon.Instance.IsRunOrEventGameState() 
					&& !SkillTimeScaler.i.IS_PAUSE;

				if ( bPlaySkill )
				{
					IAutoPlaySkillObject obj = mListAutoPlaySkillGuardian[i];

					obj.ClearWaitSkill();

					// A reserved skill takes priority; ProcessSelected is consulted only when
					// nothing is reserved, and each object plays at most one skill per pass.
					if (obj.IsExistReserved())
					{
						obj.PlaySkill();
						bWaitTime = true;
					}
					else if (obj.ProcessSelected())
					{
						obj.PlaySkill();
						bWaitTime = true;
					}

					++i;
				}

				// After a skill is played the loop waits mWaitTime seconds before the next object;
				// otherwise it waits one frame. With two objects and no skill fired, a full pass
				// takes two frames.
				if (bWaitTime)
					yield return new WaitForSeconds(AutoPlaySkillCommon.Instance.mWaitTime);
				else
					yield return new WaitForEndOfFrame();
			}
		}
	}

	IEnumerator AutoPlaySkillMonster()
	{
		while (true)
		{
			if (mStopAutoPlayMonster)
				break;

			// 잡몹의 스킬 Play System 은 대장몹과 다르다.
			// 1. 대기열 처리가 없다.
			int i = 0;
			// Unlike the guardian loop, there is no ClearWaitSkill call and no reserved check
			// here; an object plays only when ProcessSelected returns true.
			while (i < mListAutoPlaySkillMonster.Count)
			{
				bool bWaitTime = false;

				bool bPlaySkill = !AutoPlaySkillCommon.Instance.IsRunOrEventGameState()
					&& !SkillTimeScaler.i.IS_PAUSE;

				if ( bPlaySkill )
				{
					IAutoPlaySkillObject obj = mListAutoPlaySkillMonster[i] ;
					if (obj.ProcessSelected())
					{
						obj.PlaySkill();
						bWaitTime = true;
					}

					++i;
				}

				if (bWaitTime)
					yield return new WaitForSeconds(AutoPlaySkillCommon.Instance.mWaitTime);
				else
					yield return new WaitForEndOfFrame();
			}
		}
	}

	public void SetCancelWaitSkills()
	{
		// Ignored while the guardian loop is stopped.
		if (!mStopAutoPlayGuardian)
		{
			for (int i = 0; i < mListAutoPlaySkillGuardian.Count; ++i)
			{
				IAutoPlaySkillObject obj = mListAutoPlaySkillGuardian[i];

				obj.SetCancelWaitSkill();
			}
		}
	}

	public void SetForeceCancelWaitSkillsNow(AUTO_PLAY_SKILL_GROUP_TYPE type)
	{
		if (!mStopAutoPlayGuardian)
		{
			for (int i = 0; i < mListAutoPlaySkillGuardian.Count; ++i)
			{
				IAutoPlaySkillObject obj = mListAutoPlaySkillGuardian[i];

				// Only the first guardian entry whose group matches is cancelled; the loop breaks
				// after it.
				if ( obj.AutoPlaySkillGroupType == type )
				{
					obj.SetForeceCancelWaitSkillsNow();
					break;
				}
			}
		}
	}

	public void OnChangeAutoSkillButttonState(bool isEnable)
	{
		// Applied to every guardian entry whether or not the guardian loop is running.
		for (int i = 0; i < mListAutoPlaySkillGuardian.Count; ++i)
		{
			IAutoPlaySkillObject obj = mListAutoPlaySkillGuardian[i];

			obj.SetSkillButtonUI(isEnable);
		}
	}

	public void SetForceReservation(ActiveSkillObject reserveSkillObject)
	{
		for (int i = 0; i < mListAutoPlaySkillGuardian.Count; ++i)
		{
			IAutoPlaySkillObject obj = mListAutoPlaySkillGuardian[i];

			if (obj.AutoPlaySkillGroupType == reserveSkillObject.AutoPlaySkillGroupType)
			{
				// Waiting skills of the matching group are force-cancelled first, then the forced
				// skill is set; only the first entry of that group is changed.
				obj.SetForeceCancelWaitSkillsNow();
				obj.SetForceSkillObject(reserveSkillObject);

				break;
			}
		}
	}

	public void SetForceCancelReservation(ActiveSkillObject reservedSkillObject)
	{
		for (int i = 0; i < mListAutoPlaySkillGuardian.Count; ++i)
		{
			IAutoPlaySkillObject obj = mListAutoPlaySkillGuardian[i];

			SkillWeakRef skillWeakRef = obj.GetSkillObjectRef();

			if (skillWeakRef != null)
			{
				// A null argument clears the forced object of every guardian entry; otherwise only
				// entries whose reference equals the given skill are cleared. Entries with no
				// reference are skipped.
				if (reservedSkillObject == null || skillWeakRef.SkillRef == reservedSkillObject)
					skillWeakRef.SetForceObject(null);
			}
		}
	}
}
