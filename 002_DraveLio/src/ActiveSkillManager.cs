/*
 * Builds a unit's active skills as child components and routes play, stop and lookup calls to them
 * by slot number. Init must run first, because every other method walks the m_skills list it
 * fills. Play refuses to start a skill while any listed skill is playing.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActiveSkillManager : MonoBehaviour
{
	private Unit m_unit;

	/// <summary>
	/// Set by Init and by a successful Play; a Play that fails leaves it unchanged.
	/// </summary>
	public ActiveSkillObject m_activated_skill;
	private List<ActiveSkillObject> m_skills = new List<ActiveSkillObject>();
	public List<ActiveSkillObject> Skills { get { return m_skills; } }

	public void Awake()
	{
		Init();
	}

	/// <summary>
	/// Destroys any existing skill children and rebuilds the list. m_skills[0] is used as the
	/// default, or null when the unit's table has no skill rows.
	/// </summary>
	public void Init()
	{
		m_unit = GetComponent<UnitObject>();
		
		m_skills.Clear();

		if (GetComponentsInChildren<ActiveSkillObject>() != null)
		{
			foreach (ActiveSkillObject skillOb in GetComponentsInChildren<ActiveSkillObject>())
			{
				Destroy(skillOb.gameObject);
			}
		}

		// Slots 1 to 3 read rows BASE_ID+1 to BASE_ID+3. A Guardian below level 10 skips slot 2,
		// and a missing row skips its slot, so SKILL_NUMBER values can have gaps.
		for (int i = 1; i < 4; i++)
		{
			if (i == 2 && m_unit.LEVEL < 10 && m_unit.CompareTag("Guardian"))
			{
				continue;
			}
			else if (!DB.IsExistRow(DF.TABLE.DB_skill_active, m_unit.BASE_ID + i))
			{
				continue;
			}

			GameObject GO = new GameObject("ActiveSkillObject_" + m_unit.BASE_ID + i);
			GO.transform.parent = this.transform;

			ActiveSkillObject act_skill_object = GO.AddComponent<ActiveSkillObject>();
			m_skills.Add(act_skill_object);
			act_skill_object.Reset(m_unit, m_unit.BASE_ID + i, i);

			// Monster-tagged units also get a MonsterSkillOverload on the skill's GameObject, set
			// up after the skill's own Reset.
			if (m_unit.CompareTag("Monster"))
			{
				act_skill_object.m_monsterSkillOverload = GO.AddComponent<MonsterSkillOverload>();
				act_skill_object.m_monsterSkillOverload.Reset(act_skill_object);
			}
		}

		m_activated_skill = m_skills.Count > 0 ? m_skills[0] : null;
	}

	/// <summary>
	/// No matching slot, such as a skipped slot 2, logs an error and returns 0.
	/// </summary>
	public int GetActiveSkillKey(int skill_number)
	{
		foreach (ActiveSkillObject skillOb in m_skills)
		{
			if (skillOb.SKILL_NUMBER == skill_number) { return skillOb.ACTIVE_SKILL_KEY; }
		}
		Debug.LogError("Fatal Error : Invalid skill number > " + skill_number);
		return 0;
	}

	public bool Play(int skill_number)
	{
		foreach (ActiveSkillObject skillOb in m_skills)
		{
			if (skillOb.m_is_playing) { return false; }
		}

		foreach (ActiveSkillObject skillOb in m_skills)
		{
			if (skillOb.SKILL_NUMBER == skill_number)
			{
				skillOb.Play();
				m_activated_skill = skillOb;
				return true;
			}
		}
		return false;
	}

	public void Stop(bool immediately = false, bool continueSearch = false)
	{
		foreach (ActiveSkillObject skillOb in m_skills)
		{
			if (immediately) { skillOb.StopImmediately(continueSearch); }
			else { skillOb.Stop(continueSearch); }
		}
	}

	public ActiveSkillObject Get(int skill_number)
	{
		// Slot 2 of a Guardian whose m_cd.Level is below 10 yields null, except in the
		// training-ground mode, where the list is searched as usual.
		if (skill_number == 2 && m_unit.m_cd.Level < 10 && m_unit.tag == "Guardian" && App.Instance.GameMode != GAME_MODE.TRAINING_GROUND) { return null; }

		foreach (ActiveSkillObject skillOb in m_skills)
		{
			if (skillOb.SKILL_NUMBER == skill_number) { return skillOb; }
		}
		return null;
	}

	public ActiveSkillObject GetPlayingSkill()
	{
		foreach (ActiveSkillObject skillOb in m_skills)
		{
			// The first playing skill in list order wins.
			if (skillOb != null && skillOb.m_is_playing) { return skillOb; }
		}

		return null;
	}

	public bool IsPlaying()
	{
		foreach (ActiveSkillObject skillOb in m_skills)
		{
			if (skillOb.m_is_playing) { return true; }
		}
		return false;
	}

	public List<ActiveSkillObject> GetList() { return m_skills; }
}
