/*
 * Reads the two option slots of one active skill's table row and answers queries about the options
 * it found. An option is kept only when its option id is positive and that option's keyword is
 * non-empty. The keyword becomes an enum type, and the slot's value is stored unchanged. Lookups
 * scan the list and use the first option of a matching type. Reset must run before any lookup
 * gives results.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActiveSkillOptionManager
{
	/// <summary>
	/// One option parsed from the table: its enum type and the slot's value, read as an int and
	/// stored as a float.
	/// </summary>
	public class ActiveSkillOption
	{
		public ACTIVE_SKILL_OPTION_TYPE	m_type;
		public float					m_value = 0;
	}

	/// <summary>
	/// Holds zero to two entries and is rebuilt by each Reset.
	/// </summary>
	private List<ActiveSkillOption> m_skillOptions = new List<ActiveSkillOption>();

	public ActiveSkillOptionManager()
	{
	}

	/// <summary>
	/// The list is cleared first so options from a previously loaded skill cannot remain. An id of
	/// zero or below marks an empty slot. If both slots share a type, both are kept and lookups
	/// return option1's value.
	/// </summary>
	public void Reset(int activeSeq)
	{
		m_skillOptions.Clear();

		// option1
		int option_id = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.option1_id, activeSeq);
		if (option_id > 0)
		{
			string keyword = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_skill_active_option, DF.DB_skill_active_option.keyword, option_id, false);
			if (!string.IsNullOrEmpty(keyword))
			{
				ActiveSkillOption option = new ActiveSkillOption();
				option.m_type = Util.GetEnumType<ACTIVE_SKILL_OPTION_TYPE>(keyword);
				option.m_value = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.option1_value, activeSeq);

				m_skillOptions.Add(option);
			}
		}

		// option2
		option_id = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.option2_id, activeSeq);
		if (option_id > 0)
		{
			string keyword = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_skill_active_option, DF.DB_skill_active_option.keyword, option_id, false);
			if (!string.IsNullOrEmpty(keyword))
			{
				ActiveSkillOption option = new ActiveSkillOption();
				option.m_type = Util.GetEnumType<ACTIVE_SKILL_OPTION_TYPE>(keyword);
				option.m_value = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.option2_value, activeSeq);
				
				m_skillOptions.Add(option);
			}
		}
	}

	public bool IsExist( ACTIVE_SKILL_OPTION_TYPE type )
	{
		foreach (ActiveSkillOption option in m_skillOptions)
		{
			if (option.m_type == type)
				return true;
		}
		
		return false;
	}

	/// <summary>
	/// Returns 0 when the type is absent, so a stored zero looks the same as a missing option
	/// unless the caller checks IsExist.
	/// </summary>
	public float GetValue(ACTIVE_SKILL_OPTION_TYPE type)
	{
		foreach (ActiveSkillOption option in m_skillOptions)
		{
			if (option.m_type == type)
				return option.m_value;
		}
		
		return 0;
	}

	/// <summary>
	/// Treats the stored value as a percentage: a value of 25 returns 0.25, and a missing type
	/// returns 0.
	/// </summary>
	public float GetRateValue(ACTIVE_SKILL_OPTION_TYPE type)
	{
		foreach (ActiveSkillOption option in m_skillOptions)
		{
			if (option.m_type == type)
			{
				float rate = option.m_value * 0.01f;
				return rate;
			}
		}
		
		return 0;
	}
}
