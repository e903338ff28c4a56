/*
 * Dims the battle while an active skill's pause runs and freezes every unit except those listed in
 * m_ignore_units. Pause adds the casting unit, greys and stops the other units, darkens the camera
 * meshes, and pauses tagged bullets, skill points and the camera shake. Resume removes the unit
 * but restores everything only once the list is empty, so overlapping skill pauses nest.
 * PauseBattle and ResumeBattle form a separate forced pause, and Resume waits for it to end. Units
 * poll IsPauseIgnoreUnit or the WaitPause coroutines to hold their own timing during a pause.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System; 

public class SkillTimeScaler : MonoBehaviour {
	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so it is null once this object is destroyed.
	/// </summary>
	public static SkillTimeScaler i;

	/// <summary>
	/// Set by PauseBattle and cleared by ResumeBattle. While it is set, Resume only removes its
	/// unit from the ignore list and returns.
	/// </summary>
	bool m_isForcePause
	{
		get; set;
	}
	
	bool m_is_pause;
	public bool IS_PAUSE { 
		get { return m_is_pause; }
	}
	
	/// <summary>
	/// Kept as a list, not a set: a unit added by two pauses appears twice, and each Resume removes
	/// only one occurrence.
	/// </summary>
	List<Unit> m_ignore_units = new List<Unit>();
	Dictionary<UNIT_TARGET_CONDITION, Action<Unit, Unit, UNIT_TARGET_TEAM>> m_setColorTargetUnits;

    void Awake()
    {
        i = this;
    }

    void OnDestroy()
    {
        i = null;
    }

	public void PauseAndAmbientTime(ActiveSkillObject skill)
	{
		StartCoroutine(PauseAndAmbientTimeRoutine(skill));
	}

	IEnumerator PauseAndAmbientTimeRoutine(ActiveSkillObject skill)
	{
		i.Pause (skill.m_unit);
		// The pause length is read per skill from DB_skill_active using the skill's key, and the
		// wait runs in scaled time.
		float waitPauseSeconds = DB.GetFloat(DF.TABLE.DB_skill_active, DF.DB_skill_active.pause_seconds, skill.ACTIVE_SKILL_KEY);
		yield return new WaitForSeconds(waitPauseSeconds);
		i.Resume (skill.m_unit);
	}

	// 꺼둘 것 : 유닛, 유닛 스킬 오브젝트, 스킬 오브젝트
	public void Pause(Unit unit_ignore)  
	{
		m_is_pause = true;
		m_ignore_units.Add(unit_ignore);

		Color ignore_color = Color.white;
		Color other_color = new Color (0.4f, 0.4f, 0.4f);

		unit_ignore.UnitAnimationComp.SetColor (Color.white);

		List<Unit> list = UnitManager.i.GetListAllInOne ();
		foreach (Unit unit in list) {
			// Units already in the ignore list from an earlier pause that is still running stay
			// white and keep moving. All other units are paused and greyed to 0.4, together with
			// their active skill's particles.
			if (unit != null & unit_ignore != unit) {
				if(!m_ignore_units.Contains(unit)) {
					PauseUnit(unit);
					if (unit.m_skill_mgr.m_activated_skill != null) {
						unit.m_skill_mgr.m_activated_skill.SetAllParticleEffectColor(other_color);
					}
					unit.UnitAnimationComp.SetColor(other_color);
				} else {
					if (unit.m_skill_mgr.m_activated_skill != null) {
						unit.m_skill_mgr.m_activated_skill.SetAllParticleEffectColor(ignore_color);
					}
					unit.UnitAnimationComp.SetColor(ignore_color);
				}
			}
		}

		foreach (var renderer in BattleCamera.Instance.GetComponentsInChildren<MeshRenderer>()) {
			renderer.material.SetColor("_TintColor", new Color (0.05f, 0.05f, 0.05f));
		}

		// Only objects carrying the tags at this moment are paused; objects spawned later are not.
		PauseObjects ();

		iTween.Pause (Camera.main.gameObject, "shake");
	}

	void SetColorTargetUnit(Unit ignoreUnit, Unit target, UNIT_TARGET_CONDITION targetCondition, UNIT_TARGET_TEAM targetTeam)
	{
		if(m_setColorTargetUnits.ContainsKey(targetCondition))
		{
			m_setColorTargetUnits[targetCondition](ignoreUnit, target, targetTeam);
		}
	}

	void ResetColorUnits()
	{
        Color white = Color.white;
        List<Unit> list = UnitManager.i.GetListFromTag("Guardian", false);
        foreach (Unit unit in list)
        {
            if (Util.IsAlive(unit))
            {
                unit.UnitAnimationComp.SetColor(white);
                if (unit.m_skill_mgr.m_activated_skill != null)
                {
                    unit.m_skill_mgr.m_activated_skill.SetAllParticleEffectColor(white);
                }
            }
        }
        list = UnitManager.i.GetListFromTag("Monster", false);
        foreach (Unit unit in list)
        {
            if (Util.IsAlive(unit))
            {
                unit.UnitAnimationComp.SetColor(white);
                if (unit.m_skill_mgr.m_activated_skill != null)
                {
                    unit.m_skill_mgr.m_activated_skill.SetAllParticleEffectColor(white);
                }
            }
        }
	}

	// 켜둘 것 : 유닛, 유닛 스킬 오브젝트, 스킬 오브젝트
	public void Resume(Unit unit_ignore = null, bool is_new_action=true) 
	{
		if(unit_ignore != null)
		{
			m_ignore_units.Remove(unit_ignore);
		}

		// 배틀이 강제로 정지되어있으면 리턴
		if(m_isForcePause)
			return;
		
		iTween.Resume (Camera.main.gameObject, "shake");

		// Restores the scene only after the last ignored unit resumes. With two overlapping skills
		// the list holds two entries, so the first Resume just drops one and the scene stays dark.
		if (m_ignore_units.Count <= 0)
		{
			ResetColorUnits();

			foreach (var renderer in BattleCamera.Instance.GetComponentsInChildren<MeshRenderer>()) {
				renderer.material.SetColor("_TintColor", new Color(0.5f, 0.5f, 0.5f));
			}

			List<Unit> list = UnitManager.i.GetListFromTag("Guardian", false);
			foreach (Unit unit in list) {
				if(unit != null)
					ResumeUnit(unit, is_new_action);
			}

			list = UnitManager.i.GetListFromTag("Monster", false);
			foreach (Unit unit in list) {
				if(unit != null)
					ResumeUnit(unit, is_new_action);
			}

			ResumeObjects ();
			
			m_is_pause = false;
		}
	}
	
	/// <summary>
	/// Returns true when the given unit should be held, which means a pause is active and the unit
	/// is not in the ignore list.
	/// </summary>
	public bool IsPauseIgnoreUnit(Unit unit_ignore) {
		if(IS_PAUSE)
		{
			for(int i=0; i<m_ignore_units.Count; i++) {
				if(m_ignore_units[i] == unit_ignore) {
					return false;
				}
			}
			return true;
		}
		
		return false;
	}
	
	public IEnumerator WaitPause(Unit ignoreUnit) {
		
		while(IsPauseIgnoreUnit(ignoreUnit)) {
			yield return new WaitForFixedUpdate();
		}
		
		yield break;
	}
	
	/// <summary>
	/// Time counts down only after each wait for the pause to clear, by one frame's deltaTime per
	/// loop. A 1 s wait broken by a 0.5 s pause therefore ends after about 1.5 s.
	/// </summary>
	public IEnumerator WaitPauseTime(Unit ignoreUnit, float waitTime) {
		while(waitTime > 0) {
			yield return StartCoroutine(WaitPause(ignoreUnit));
			yield return null;
			waitTime -= Time.deltaTime;
		}
		yield break;
	}

	/// <summary>
	/// Does not consult the ignore list: any active pause stops the countdown, even for the casting
	/// unit.
	/// </summary>
	public IEnumerator WaitPauseTime(float waitTime) {
		while (waitTime > 0) {
			yield return null;
			if(!IS_PAUSE)
				waitTime -= Time.deltaTime;
		}
		yield break;
	}
	
	public void PauseUnit(Unit unit) {
		// This check also keeps PauseBattle from pausing units that are still in the ignore list.
		if (!m_ignore_units.Contains (unit)) {
			unit.PauseAnimation();
		}
	}
	
	void PauseObjects() {
		String tag;
		
		// bullet
		tag = "Bullet";
		var list = GameObject.FindGameObjectsWithTag(tag);
		foreach(var obj in list) {
			iTween.Pause (obj);
		}

		tag = "SkillPoint";
		var skillList = GameObject.FindGameObjectsWithTag(tag);
		foreach(var obj in skillList) {
			iTween.Pause (obj);
			obj.renderer.enabled = false;
			// Expects every SkillPoint object to have at least one child; GetChild(0) throws
			// otherwise.
			obj.transform.GetChild (0).renderer.enabled = false;
		}
	}

	void ResumeUnit(Unit unit, bool new_action_start = true) {
		unit.ResumeAnimation();
	}

	void ResumeObjects() {
		String tag;
		tag = "Bullet";
		var list = GameObject.FindGameObjectsWithTag (tag);
		foreach (var obj in list) {
			iTween.Resume (obj);
		}

		tag = "SkillPoint";
		var skillList = GameObject.FindGameObjectsWithTag(tag);
		foreach(var obj in skillList) {
			iTween.Resume (obj);
			obj.renderer.enabled = true;
			obj.transform.GetChild (0).renderer.enabled = true;
		}
	}

	public void PauseBattle()
	{
		m_isForcePause = true;
		m_is_pause = true;
		
		List<Unit> list = UnitManager.i.GetListFromTag("Guardian", false);
		foreach (Unit unit in list) {
			PauseUnit(unit);
		}
		
		list = UnitManager.i.GetListFromTag("Monster", false);
		foreach (Unit unit in list) {
			PauseUnit(unit);
		}

		PauseObjects();

		iTween.Pause (Camera.main.gameObject, "shake");
	}

	/// <summary>
	/// Resumes every guardian and monster without checking the ignore list, and leaves that list
	/// and the unit colours unchanged.
	/// </summary>
	public void ResumeBattle()
	{
		m_isForcePause = false;
		iTween.Resume (Camera.main.gameObject, "shake");
		
		List<Unit> list = UnitManager.i.GetListFromTag("Guardian", false);
		foreach (Unit unit in list) {
			ResumeUnit(unit);
		}
		
		list = UnitManager.i.GetListFromTag("Monster", false);
		foreach (Unit unit in list) {
			ResumeUnit(unit);
		}

		ResumeObjects ();
		m_is_pause = false;
	}
}
