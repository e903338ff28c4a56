/*
 * Holds one piece of equipment: its table index, enhancement level, experience, a base option
 * value and a set of random passive options, each value kept in a TORRALOR wrapper and read back
 * through properties. Data comes in through UpdateData from an EquipmentInfo or through the long
 * constructor, and both paths end in Create. Create adds the enhancement bonus from the
 * DB_equipment table on top of the raw values. UpdateEnhanceData later changes the level and may
 * add an option, scaling values by the change in level. Static helpers look up slot, attack type,
 * rating and set id for any item id.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class EquipmentData : ICloneable
{
	private TORRALOR.TorraLorInt m_referenceIndex = new TORRALOR.TorraLorInt();
	private TORRALOR.TorraLorInt m_enhance = new TORRALOR.TorraLorInt();
	private TORRALOR.TorraLorInt m_exp = new TORRALOR.TorraLorInt();
	private TORRALOR.TorraLorFloat m_defaultOptionValue = new TORRALOR.TorraLorFloat();
	private string m_uuid;
	/// <summary>
	/// Enhancement level before the latest change. CalculateEnhancedOptionValue uses Enhance minus
	/// this value as its step, so Create resets it to 0 and UpdateEnhanceData captures it before
	/// Enhance changes.
	/// </summary>
	private int m_prevEnhance;
	/// <summary>
	/// Random option slots. UpdateData fills seven of them, and a slot whose PassiveID is 0 or less
	/// counts as empty, so UpdateEnhanceData can put a new option there.
	/// </summary>
	private RandomOptionInfo[] m_randomOptions;

	/// <summary>
	/// Set from the constructor or UpdateData argument and carried over by Clone; nothing in this
	/// class reads it.
	/// </summary>
	public bool m_isNewArrival;

	//--------------------------------------------------------------------------------------
	public EquipmentData() { }
	public EquipmentData(EquipmentInfo equipInfo, bool isNewArrival = false)
	{
		UpdateData(equipInfo, isNewArrival);
	}

	/// <summary>
	/// The randomOptions array is kept by reference as the item's own option array; it is not
	/// copied.
	/// </summary>
	public EquipmentData(string inst, int referenceIndex, int enhance, int exp,
		float defaultOptionValue, RandomOptionInfo[] randomOptions, bool isNewArrival = false)
	{
		Create(inst, referenceIndex, enhance, exp, defaultOptionValue, randomOptions, isNewArrival);
	}

	//--------------------------------------------------------------------------------------
	public string UUID { get { return m_uuid; } }
	public int ReferenceIndex { get { return m_referenceIndex.get(); } private set { m_referenceIndex.set(value); } }
	public int Enhance { get { return m_enhance.get(); } set { m_enhance.set(value); } }
	public int Exp { get { return m_exp.get(); } set { m_exp.set(value); } }
	public float DefaultOptionValue { get { return m_defaultOptionValue.get(); } set { m_defaultOptionValue.set(value); } }

	//--------------------------------------------------------------------------------------
	public object Clone()
	{
		// Copies every field into a fresh instance through the wrappers' get and set, so the clone
		// does not share wrapper objects with this item.
		EquipmentData clone = new EquipmentData();
		clone.m_referenceIndex.set(m_referenceIndex.get());
		clone.m_enhance.set(m_enhance.get());
		clone.m_exp.set(m_exp.get());
		clone.m_defaultOptionValue.set(m_defaultOptionValue.get());
		clone.m_uuid = m_uuid;
		clone.m_prevEnhance = m_prevEnhance;
		clone.m_isNewArrival = m_isNewArrival;

		// Builds exactly seven new option objects, matching the seven slots UpdateData creates, so
		// changing the clone's options leaves the original untouched.
		RandomOptionInfo[] cloneOptions = new RandomOptionInfo[7];
		for ( int i = 0; i < cloneOptions.Length; ++i )
		{
			cloneOptions[i] = new RandomOptionInfo(m_randomOptions[i].PassiveID, m_randomOptions[i].OptionValue);
		}
		// Option values are copied as they are; they already include every enhancement step.
		clone.m_randomOptions = cloneOptions;
		return clone;
	}

	//--------------------------------------------------------------------------------------
	private void Create(string inst, int referenceIndex, int enhance, int exp,
		float defaultOptionValue, RandomOptionInfo[] randomOptions, bool isNewArrival)
	{
		m_uuid = inst;
		ReferenceIndex = referenceIndex;
		Enhance = enhance;
		Exp = exp;
		// Resetting to 0 makes CalculateEnhancedOptionValue treat the whole level as new: enhance
		// 3, option_add1 1.5 and defaultOptionValue 10 end with DefaultOptionValue 14.5.
		m_prevEnhance = 0;
		m_isNewArrival = isNewArrival;
		DefaultOptionValue = defaultOptionValue;
		// Must run last, because it reads the ReferenceIndex, Enhance and m_prevEnhance values set
		// above.
		CalculateEnhancedOptionValue(randomOptions);
	}

	public void UpdateData(EquipmentInfo equipInfo, bool isNewArrival = false)
	{
		// Maps the seven addPassiveID/addOptionValue pairs to slots 0 to 6, so both arrays in
		// equipInfo need at least seven entries.
		RandomOptionInfo[] randomOptions = new RandomOptionInfo[]
		{
			new RandomOptionInfo(equipInfo.addPassiveID[0], equipInfo.addOptionValue[0]),
			new RandomOptionInfo(equipInfo.addPassiveID[1], equipInfo.addOptionValue[1]),
			new RandomOptionInfo(equipInfo.addPassiveID[2], equipInfo.addOptionValue[2]),
			new RandomOptionInfo(equipInfo.addPassiveID[3], equipInfo.addOptionValue[3]),
			new RandomOptionInfo(equipInfo.addPassiveID[4], equipInfo.addOptionValue[4]),
			new RandomOptionInfo(equipInfo.addPassiveID[5], equipInfo.addOptionValue[5]),
			new RandomOptionInfo(equipInfo.addPassiveID[6], equipInfo.addOptionValue[6])
		};

		// requiredExp becomes Exp, and the uuid is stored as its string form.
		Create(equipInfo.uuid.ToString(), equipInfo.referenceIndex,
			equipInfo.enhanceValue, equipInfo.requiredExp, equipInfo.defaultOptionValue, randomOptions, isNewArrival);
	}

	//--------------------------------------------------------------------------------------
	public static EquipmentSlot GetEquipSlotByItemId(int itemId)
	{
		// Ids of 0 or below return EquipmentSlot.None without reading the table; an empty or
		// missing part string does the same.
		if (itemId > 0)
		{
			var enumType = DB.GetString(DF.TABLE.DB_equipment, DF.DB_equipment.part, itemId);
			if (!string.IsNullOrEmpty(enumType))
			{
				return Util.GetEnumType<EquipmentSlot>(enumType);
			}
		}
		return EquipmentSlot.None;
	}

	public static SOUL_DAMAGE_TYPE GetEquipTypeByItemId(int itemId)
	{
		if (itemId > 0)
		{
			// A negative type value from the table maps to NONE; any other value is cast straight
			// to SOUL_DAMAGE_TYPE.
			int enumType = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.type, itemId);
			if (enumType >= 0)
			{
				return (SOUL_DAMAGE_TYPE)enumType;
			}
		}
		return SOUL_DAMAGE_TYPE.NONE;
	}

	//--------------------------------------------------------------------------------------
	public static int GetRatingByItemId(int itemId)
	{
		// Ids of 0 or below return 0 without a table read; GetSetIdByItemId uses the same guard.
		if (itemId > 0)
		{
			return DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, itemId);
		}
		return 0;
	}

	//--------------------------------------------------------------------------------------
	public static int GetSetIdByItemId(int itemId)
	{
		if (itemId > 0)
		{
			return DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.set_id, itemId);
		}
		return 0;
	}

	//--------------------------------------------------------------------------------------
	public EquipmentSlot GetEquipSlot()
	{
		return GetEquipSlotByItemId(ReferenceIndex);
	}
	//--------------------------------------------------------------------------------------
	public SOUL_DAMAGE_TYPE GetEquipAttackType()
	{
		return GetEquipTypeByItemId(ReferenceIndex);
	}

	//--------------------------------------------------------------------------------------
	//--------------------------------------------------------------------------------------
	public void UpdateEnhanceData(int enhance, int passiveID, int optionValue)
	{
		// The old level must be saved before Enhance changes, since both the new option and
		// CalculateEnhancedOptionValue use it.
		m_prevEnhance = Enhance;
		Enhance = enhance;
		if (passiveID > 0)
		{
			int itemCount = m_randomOptions.Length;
			for (int i = 0; i < itemCount; ++i)
			{
				// The new option goes into the first empty slot only; if every slot is filled,
				// passiveID and optionValue are not stored.
				if (m_randomOptions[i].PassiveID <= 0)
				{
					m_randomOptions[i].PassiveID = passiveID;
					m_randomOptions[i].OptionValue = optionValue;
					// Scales the new option by the previous level, and the step below then adds
					// the part for the levels just gained. With prev 2, new 3, table value 5 and
					// optionValue 10, this gives 10 + 5×2 = 20, and the step below gives 20 + 5×1
					// = 25.
					m_randomOptions[i].CalculateOptionValue(DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.r_option_id, ReferenceIndex),
						m_prevEnhance);
					break;
				}
			}
		}
		// Applies Enhance minus m_prevEnhance to DefaultOptionValue and to each filled option; a
		// lower new level gives a negative step and lowers the values.
		CalculateEnhancedOptionValue(m_randomOptions);
	}

	//--------------------------------------------------------------------------------------
	//--------------------------------------------------------------------------------------
	public Dictionary<int, float> GetRandomOptionList()
	{
		// Sums values per PassiveID, so two slots with the same passive add together (3 and 4.5
		// give one entry of 7.5); empty slots and a null array give no entries.
		Dictionary<int, float> optionList = new Dictionary<int, float>();

		int itemCount = (m_randomOptions == null) ? 0 : m_randomOptions.Length;
		for (int i = 0; i < itemCount; ++i)
		{
			if (m_randomOptions[i].PassiveID > 0)
			{
				if (optionList.ContainsKey(m_randomOptions[i].PassiveID))
				{
					optionList[m_randomOptions[i].PassiveID] += m_randomOptions[i].OptionValue;
				}
				else
				{
					optionList.Add(m_randomOptions[i].PassiveID, m_randomOptions[i].OptionValue);
				}
			}
		}

		return optionList;
	}

	//--------------------------------------------------------------------------------------
	//--------------------------------------------------------------------------------------
	private void CalculateEnhancedOptionValue(RandomOptionInfo[] randomOptions)
	{
		// Values are cumulative: each call adds the table value times this level change to the
		// current value instead of recomputing from a base.
		float diffEnhance = Enhance - m_prevEnhance;

		//------------------------------------------------------------------------------
		float optionAdd = DB.GetFloat(DF.TABLE.DB_equipment, DF.DB_equipment.option_add1, ReferenceIndex);
		DefaultOptionValue = (optionAdd * diffEnhance) + DefaultOptionValue;

		//------------------------------------------------------------------------------
		m_randomOptions = randomOptions;

		// All options use this item's single r_option_id row; an id of 0 makes
		// CalculateOptionValue leave every option unchanged.
		int optionId = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.r_option_id, ReferenceIndex);
		int itemCount = (m_randomOptions == null) ? 0 : m_randomOptions.Length;
		for (int i = 0; i < itemCount; ++i)
		{
			if (m_randomOptions[i].PassiveID > 0)
			{
				m_randomOptions[i].CalculateOptionValue(optionId, diffEnhance);
			}
		}
	}

	//--------------------------------------------------------------------------------------
	public class RandomOptionInfo
	{
		/// <summary>
		/// One passive id with its value, both held in TORRALOR wrapper fields.
		/// </summary>
		public RandomOptionInfo(int passiveID, float passiveValue)
		{
			PassiveID = passiveID;
			OptionValue = passiveValue;
		}

		private TORRALOR.TorraLorInt m_passiveID = new TORRALOR.TorraLorInt();
		private TORRALOR.TorraLorFloat m_optionValue = new TORRALOR.TorraLorFloat();

		public int PassiveID
		{
			get { return m_passiveID.get(); }
			set { m_passiveID.set(value); }
		}

		public float OptionValue
		{
			get { return m_optionValue.get(); }
			set { m_optionValue.set(value); }
		}
		
		public void CalculateOptionValue(int optionID, float multipleValue)
		{
			// With no option row there is nothing to look up, so the value stays as given.
			if (optionID == 0)
				return;

			//------------------------------------------------------------------------------
			List<object> option_info = DB.GetRow(DF.TABLE.DB_equipment_option, optionID);
			// The row is read in groups of four columns, with the passive id first and its
			// per-level value three columns later. i takes the values 0, 4, 8, 12 and 16, so five
			// groups are checked.
			const int OPT_CNT_PER_LINE = 4;
			const int OPV_OFFSET_VALUE = 3;

			for (int i = 0; i < 19; i += OPT_CNT_PER_LINE)
			{
				int passiveId = DB.GetDecryptionValue<int>(option_info[i]);
				// Only the first group whose passive id matches is applied; with no match the
				// value stays unchanged.
				if (PassiveID == passiveId)
				{
					float optionValue = DB.GetDecryptionValue<float>(option_info[i + OPV_OFFSET_VALUE]);
					// For example, a per-level value of 2.5 with multipleValue 4 adds 10 to
					// OptionValue.
					OptionValue = (optionValue * multipleValue) + OptionValue;
					break;
				}
			}
		}
	}
}
