/*
 * Builds a unit's passive skills from its card data into two tables keyed by the upper-cased skill
 * keyword: additional passives, which also get a birth effect on the unit, and stat passives.
 * Reset clears both tables, fills them and spawns the effects, so it must run before any lookup.
 * Lookups, chance effects and effect removal use only the additional table and look entries up by
 * the name of a PASSIVE_EFFECT_TYPE value.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnitPassiveSkillManager : MonoBehaviour 
{
	Unit m_unit;
	Dictionary<string,PassiveSkillObject> m_statPassiveSkills = new Dictionary<string, PassiveSkillObject>();
	Dictionary<string,PassiveSkillObject> m_additionalPassiveSkills = new Dictionary<string, PassiveSkillObject>();

	/// <summary>
	/// Holds the value and the effect names read from the passive fx table for one passive ID;
	/// m_particleObject keeps the spawned birth effect so RemoveEffects can return it.
	/// </summary>
	public class PassiveSkillObject
	{
		public int m_passiveID;
		public float m_value;
		public string m_effectBorn;
		public string m_effectBornPath;
		public string m_chance_effectBorn;
		public string m_chance_effectBornPath;

		public Transform m_particleObject;

		public PassiveSkillObject(int passive_id, float passive_value)
		{
			m_passiveID = passive_id;
			m_value = passive_value;
			m_effectBorn = DB.GetString(DF.TABLE.DB_skill_passive_fx, DF.DB_skill_passive_fx.effect_born, m_passiveID, false);
			m_effectBornPath = DB.GetString(DF.TABLE.DB_skill_passive_fx, DF.DB_skill_passive_fx.effect_born_path, m_passiveID, false);
			m_chance_effectBorn = DB.GetString(DF.TABLE.DB_skill_passive_fx, DF.DB_skill_passive_fx.chance_effect_born, m_passiveID, false);
			m_chance_effectBornPath = DB.GetString(DF.TABLE.DB_skill_passive_fx, DF.DB_skill_passive_fx.chance_effect_born_path, m_passiveID, false);
		}
	}

	public Dictionary<string,PassiveSkillObject> AdditionalPassiveSkills
	{
		get{return m_additionalPassiveSkills;}
	}

	public Dictionary<string,PassiveSkillObject> StatPassiveSkills
	{
		get{return m_statPassiveSkills;}
	}

	public void Reset(Unit unit)
	{
		m_unit = unit;

		m_statPassiveSkills.Clear();
		m_additionalPassiveSkills.Clear();

		//각성1,5 스킬로 추가되는 패시브 정보는
		Dictionary<int, float> additionalPassiveDic = unit.m_cd.GetTotalAdditionalPassive();
		// Card-level additional passives are read first; a later ID with the same keyword is
		// logged and ignored, so the first one read wins.
		foreach(KeyValuePair<int, float> additionalPassive in additionalPassiveDic)
		{
			string passiveKeyword = DB.GetString(DF.TABLE.DB_skill_passive, DF.DB_skill_passive.keyword, additionalPassive.Key, false);
			if(string.IsNullOrEmpty(passiveKeyword))
			{
				continue;
			}

			// Keys are stored upper-cased, so any lookup must use the upper-case name to match.
			passiveKeyword = passiveKeyword.ToUpper();
			if(m_additionalPassiveSkills.ContainsKey(passiveKeyword) == false)
			{
				m_additionalPassiveSkills.Add(passiveKeyword, new PassiveSkillObject(additionalPassive.Key, additionalPassive.Value ));
			}
			else
			{
				Debug.Log("Duplicated passive skill, unit : " + m_unit.name + " , evolutionID : " + unit.m_cd.EvolutionID + ", keyword : " + passiveKeyword);
			}
		}
		Dictionary<int, float> ingameExtraPassiveDic = unit.m_cd.IngameExtraPassiveSkillDic;
		if (ingameExtraPassiveDic != null && ingameExtraPassiveDic.Count > 0)
		{
			foreach(KeyValuePair<int, float> ingameExtra in ingameExtraPassiveDic)
			{
				string passiveKeyword = DB.GetString(DF.TABLE.DB_skill_passive, DF.DB_skill_passive.keyword, ingameExtra.Key, false);
				if(string.IsNullOrEmpty(passiveKeyword))
				{
					continue;
				}

				passiveKeyword = passiveKeyword.ToUpper();

				Dictionary<string,PassiveSkillObject> targetList = null;
				// Each extra passive goes to the table its ID belongs to, and a keyword already
				// there has its value raised. For example, 10 from the card plus 5 extra gives 15.
				if (CardData.IsAdditionalPassive(ingameExtra.Key))
				{
					targetList = m_additionalPassiveSkills;
				}
				else
				{
					targetList = m_statPassiveSkills;
				}

				if (targetList.ContainsKey(passiveKeyword))
				{
					PassiveSkillObject item = targetList[passiveKeyword];
					if (item == null)
						continue;

					item.m_value += ingameExtra.Value;
				}
				else
				{
					targetList.Add(passiveKeyword, new PassiveSkillObject(ingameExtra.Key, ingameExtra.Value));
				}
			}
		}

		// Birth effects are spawned after both sources are merged, and only for additional
		// passives that have an effect name.
		foreach(KeyValuePair<string,PassiveSkillObject> passiveData in m_additionalPassiveSkills)
		{
			PassiveSkillObject passiveSkill = passiveData.Value;
			if (passiveSkill == null || string.IsNullOrEmpty(passiveSkill.m_effectBorn) == true)
				continue;

			passiveSkill.m_particleObject = ParticlePlayer.i.PlayPrefabLocal(passiveSkill.m_effectBorn, passiveSkill.m_effectBornPath, m_unit.m_unitTransform);
			IngameUtil.AttachObjectToUnit(m_unit, passiveSkill.m_effectBorn, passiveSkill.m_particleObject);
		}
	}

	// 어빌리티에 적용된 스킬은 스폰된 유닛에만 효과가 적용되기에. 유닛이 파괴될때 딕셔너리에서 해제해줄 필요가 있다
	void OnDestroy()
	{
		m_additionalPassiveSkills.Clear();
		m_additionalPassiveSkills = null;
	}

	/// <summary>
	/// Plays the chance effect of the first additional passive whose keyword equals the type name,
	/// ignoring case. The loop stops at that match even when the entry has no chance effect.
	/// </summary>
	public void PlayChanceEffect(PASSIVE_EFFECT_TYPE passive_type)
	{
		foreach(KeyValuePair<string, PassiveSkillObject> passiveData in m_additionalPassiveSkills)
		{
			if (passiveData.Key.Equals(passive_type.ToString(), System.StringComparison.OrdinalIgnoreCase) == false)
				continue;

			if (string.IsNullOrEmpty(passiveData.Value.m_chance_effectBorn) == false)
			{
				Transform particleObject = ParticlePlayer.i.PlayPrefabLocal(passiveData.Value.m_chance_effectBorn, passiveData.Value.m_chance_effectBornPath, m_unit.m_unitTransform);
				IngameUtil.AttachObjectToUnit(m_unit, passiveData.Value.m_chance_effectBorn, particleObject);
			}
			break;
		}
	}

	/// <summary>
	/// Returns each spawned birth effect to the particle player; the entries themselves stay in the
	/// table.
	/// </summary>
	public void RemoveEffects()
	{
		foreach ( KeyValuePair<string,PassiveSkillObject> passiveData in m_additionalPassiveSkills)
		{
			PassiveSkillObject passiveSkill = passiveData.Value;
			if (passiveSkill == null || string.IsNullOrEmpty(passiveSkill.m_effectBorn) == true)
				continue;

			ParticlePlayer.i.ResetSpawn(passiveSkill.m_particleObject);
		}
	}

	/// <summary>
	/// Uses the dictionary's default case-sensitive comparer, so it matches only when the enum name
	/// equals the upper-cased keyword.
	/// </summary>
	public bool IsExistPassiveSkill(PASSIVE_EFFECT_TYPE type)
	{
		if (m_additionalPassiveSkills.ContainsKey(type.ToString()))
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Returns 0 when the additional table has no entry for the type.
	/// </summary>
	public float GetPassiveSkillValue(PASSIVE_EFFECT_TYPE type)
	{
		float final_value = 0;

		if (m_additionalPassiveSkills.ContainsKey(type.ToString()))
		{
			final_value = final_value + m_additionalPassiveSkills[type.ToString()].m_value;
		}

		return final_value;
	}

	/// <summary>
	/// Returns null when the additional table has no entry for the type.
	/// </summary>
	public PassiveSkillObject GetAdditionalPassiveSkillObject(PASSIVE_EFFECT_TYPE type)
	{
		PassiveSkillObject passiveSkill = null;

		if (m_additionalPassiveSkills.ContainsKey(type.ToString()))
		{
			passiveSkill = m_additionalPassiveSkills[type.ToString()];
		}

		return passiveSkill;
	}
}
