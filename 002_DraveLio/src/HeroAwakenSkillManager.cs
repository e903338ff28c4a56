/*
 * Gathers one side's passive bonuses into m_passiveSkills and applies them to that side's units
 * and to shared counters. Reset fills the dictionary from active hero awakening slots and the
 * arena honour level, either for the "Guardian" side (the current team leader and the user's own
 * honour level) or the "Monster" side (the PvP or arena enemy). RunSetStartGame then zeroes and
 * re-sums the rate fields and scales unit stats, while RunWaveStart applies the per-wave effects.
 * Each PASSIVE_EFFECT_TYPE is handled by only one of the two, and a keyword with no matching case
 * does nothing. Reset must run before either, and most stored values are percents.
 */
using UnityEngine;
using System.Collections.Generic;
using TORRALOR;
using HelperExtensions;

public class HeroAwakenSkillManager
{
	public string m_playerTag;
	/// <summary>
	/// The float properties wrap TorraLorFloat fields; the private-set ones change only in
	/// RunSetStartGame. The damage and overload fields receive fractions there (a table value of 15
	/// becomes 0.15), while the CHARGE_*_SEC_ADD fields receive raw table values.
	/// </summary>
	TorraLorFloat _ALLY_INCREASE_SKILL_DAMAGE = new TorraLorFloat();
	public float ALLY_INCREASE_SKILL_DAMAGE { set { _ALLY_INCREASE_SKILL_DAMAGE.set(value); } get { return _ALLY_INCREASE_SKILL_DAMAGE.get(); } }
	TorraLorFloat _INCREASE_DAMAGE_TO_TROUBLE_ENEMY = new TorraLorFloat();
	public float INCREASE_DAMAGE_TO_TROUBLE_ENEMY { set { _INCREASE_DAMAGE_TO_TROUBLE_ENEMY.set(value); } get { return _INCREASE_DAMAGE_TO_TROUBLE_ENEMY.get(); } }
	TorraLorFloat _DECREASE_OVERLOAD_TIME = new TorraLorFloat();
	public float DECREASE_OVERLOAD_TIME { set { _DECREASE_OVERLOAD_TIME.set(value); } get { return _DECREASE_OVERLOAD_TIME.get(); } }
	TorraLorFloat _ALLY_DECREASE_DAMAGE_PERCENT_AT_LOW_HP = new TorraLorFloat();
	public float ALLY_DECREASE_DAMAGE_PERCENT_AT_LOW_HP { set { _ALLY_DECREASE_DAMAGE_PERCENT_AT_LOW_HP.set(value); } get { return _ALLY_DECREASE_DAMAGE_PERCENT_AT_LOW_HP.get(); } }
	TorraLorFloat _ALLY_DECREASE_DAMAGE_PERCENT = new TorraLorFloat();
	public float ALLY_DECREASE_DAMAGE_PERCENT { set { _ALLY_DECREASE_DAMAGE_PERCENT.set(value); } get { return _ALLY_DECREASE_DAMAGE_PERCENT.get(); } }
	TorraLorFloat _ALLY_DECREASE_DAMAGE_PERCENT_JOB_DEFENDER = new TorraLorFloat();
	public float ALLY_DECREASE_DAMAGE_PERCENT_JOB_DEFENDER { set { _ALLY_DECREASE_DAMAGE_PERCENT_JOB_DEFENDER.set(value); } get { return _ALLY_DECREASE_DAMAGE_PERCENT_JOB_DEFENDER.get(); } }
	TorraLorFloat _ALLY_DECREASE_DAMAGE_PERCENT_JOB_ATTACKER = new TorraLorFloat();
	public float ALLY_DECREASE_DAMAGE_PERCENT_JOB_ATTACKER { set { _ALLY_DECREASE_DAMAGE_PERCENT_JOB_ATTACKER.set(value); } get { return _ALLY_DECREASE_DAMAGE_PERCENT_JOB_ATTACKER.get(); } }
	TorraLorFloat _ALLY_DECREASE_DAMAGE_PERCENT_JOB_SUPPORTER = new TorraLorFloat();
	public float ALLY_DECREASE_DAMAGE_PERCENT_JOB_SUPPORTER { set { _ALLY_DECREASE_DAMAGE_PERCENT_JOB_SUPPORTER.set(value); } get { return _ALLY_DECREASE_DAMAGE_PERCENT_JOB_SUPPORTER.get(); } }
	TorraLorFloat _DAMAGE_ADD_RATE = new TorraLorFloat();
	public float DAMAGE_ADD_RATE { get { return _DAMAGE_ADD_RATE.get(); } private set { _DAMAGE_ADD_RATE.set(value); } }
	TorraLorFloat _CHARGE_POWER_SEC_ADD = new TorraLorFloat();
	public float CHARGE_POWER_SEC_ADD { get { return _CHARGE_POWER_SEC_ADD.get(); } private set { _CHARGE_POWER_SEC_ADD.set(value); } }
	TorraLorFloat _CHARGE_MANA_SEC_ADD = new TorraLorFloat();
	public float CHARGE_MANA_SEC_ADD { get { return _CHARGE_MANA_SEC_ADD.get(); } private set { _CHARGE_MANA_SEC_ADD.set(value); } }
	TorraLorFloat _CHARGE_ALL_SEC_ADD = new TorraLorFloat();
	public float CHARGE_ALL_SEC_ADD { get { return _CHARGE_ALL_SEC_ADD.get(); } private set { _CHARGE_ALL_SEC_ADD.set(value); } }
	/// <summary>
	/// Maps a passive keyword to its table value. The first value added for a keyword stays, so a
	/// later slot or honour row with the same keyword is dropped and does not stack.
	/// </summary>
	public Dictionary<string, float> m_passiveSkills = new Dictionary<string, float>();

	/// <summary>
	/// Adds to m_passiveSkills without removing entries from earlier calls. A tag other than
	/// "Guardian" or "Monster" only stores the tag and leaves the dictionary unchanged.
	/// </summary>
	public void Reset(string playerTag)
	{
		m_playerTag = playerTag;

		// Column i of these arrays belongs to slot i, so a slot count above five would index past
		// them.
		System.Enum[] buffId = { DF.DB_hero.buff_id1, DF.DB_hero.buff_id2, DF.DB_hero.buff_id3, DF.DB_hero.buff_id4, DF.DB_hero.buff_id5 };
		System.Enum[] buffValue = { DF.DB_hero.buff_val_1, DF.DB_hero.buff_val_2, DF.DB_hero.buff_val_3, DF.DB_hero.buff_val_4, DF.DB_hero.buff_val_5 };

		if (playerTag == "Guardian")
		{
			// Guardian bonuses come from the current team's leader hero. A leader with no HeroData
			// adds no slot bonuses, but the honour bonus below still applies.
			HeroData heroData = App.Instance.GetHeroInfo(App.Instance.GetCurrentTeam().GetLeaderBaseID());
			if (heroData != null)
			{
				int length = heroData.GetSlotStatusCount();
				for (int i = 0; i < length; i++)
				{
					bool isActivate = heroData.GetSlotStatus(i);
					// Only active slots contribute. The slot's passive id names a DB_skill_passive
					// row, and that row's keyword becomes the dictionary key.
					if (isActivate)
					{
						int activeId = DB.GetInt(DF.TABLE.DB_hero, buffId[i], heroData.HeroBaseID);
						string passiveType = DF.TABLE.DB_skill_passive.GetString(DF.DB_skill_passive.keyword, activeId, true);
						
						float value = DB.GetFloat(DF.TABLE.DB_hero, buffValue[i], heroData.HeroBaseID);
						if (!m_passiveSkills.ContainsKey(passiveType))
						{
							m_passiveSkills.Add(passiveType, value);
						}
					}
				}
			}

			// A level of 0 or below adds nothing, and so does a level whose passive_skill_id is 0
			// or below. The honour value is read as an int and stored as a float.
			if (App.Instance.m_userData.ArenaHonorLevel > 0)
			{
				int passiveSkillId = DF.TABLE.DB_honor.GetInt(DF.DB_honor.passive_skill_id, App.Instance.m_userData.ArenaHonorLevel);
				if (passiveSkillId > 0)
				{
					string passiveType = DF.TABLE.DB_skill_passive.GetString(DF.DB_skill_passive.keyword, passiveSkillId, true);
					int value = DF.TABLE.DB_honor.GetInt(DF.DB_honor.passive_skill_value, App.Instance.m_userData.ArenaHonorLevel);
					
					if (!m_passiveSkills.ContainsKey(passiveType))
					{
						m_passiveSkills.Add(passiveType, value);
					}
				}
			}
		}
		else if (playerTag == "Monster")
		{
			// Enemy slot flags come from m_pvpEnemyInfo. Their columns are read from the row of
			// the enemy's current hero, using the base index of its promotion-including hero
			// index.
			if (App.Instance.m_pvpEnemyInfo != null)
			{
				int length = App.Instance.m_pvpEnemyInfo.CurrentHeroSlotStatusCount;
				for (int i = 0; i < length; i++)
				{
					bool isActivate = App.Instance.m_pvpEnemyInfo.GetCurrentHeroSlotStatus(i);
					if (isActivate)
					{
						// Slot i's passive id and value both come from column i of the enemy
						// hero's row.
						int activeId = DB.GetInt(DF.TABLE.DB_hero, buffId[i], CardData.GetBaseIndex(App.Instance.m_pvpEnemyInfo.m_rankerInfo.currentHeroIndexIncPromotion));
						string passiveType = DF.TABLE.DB_skill_passive.GetString(DF.DB_skill_passive.keyword, activeId, true);
						
						float value = DB.GetFloat(DF.TABLE.DB_hero, buffValue[i], CardData.GetBaseIndex(App.Instance.m_pvpEnemyInfo.m_rankerInfo.currentHeroIndexIncPromotion));
						if (!m_passiveSkills.ContainsKey(passiveType))
						{
							m_passiveSkills.Add(passiveType, value);
						}
					}
				}
			}

			// The enemy's honour level is derived from its arena exp; exp 0 means no rank. Like the PvP enemy above, an
			// arena enemy is there only once one was met (a PvP battle has none).
			if (App.Instance.m_arenaEnemyInfo != null && App.Instance.m_arenaEnemyInfo.m_rankerInfo.arenaExp > 0)
			{
				int level = Util.GetArenaHonorLevel(App.Instance.m_arenaEnemyInfo.m_rankerInfo.arenaExp);
				int passiveSkillId = DF.TABLE.DB_honor.GetInt(DF.DB_honor.passive_skill_id, level);
				if (passiveSkillId > 0)
				{
					string passiveType = DF.TABLE.DB_skill_passive.GetString(DF.DB_skill_passive.keyword, passiveSkillId, true);
					int value = DF.TABLE.DB_honor.GetInt(DF.DB_honor.passive_skill_value, level);

					if (!m_passiveSkills.ContainsKey(passiveType))
					{
						m_passiveSkills.Add(passiveType, value);
					}
				}
			}
		}
	}

	/// <summary>
	/// Handles only the per-wave effects and the last-wave overload cancel; stage effects in the
	/// same dictionary are passed over here.
	/// </summary>
	public void RunWaveStart()
	{
		foreach (KeyValuePair<string, float> kv in m_passiveSkills)
		{
			PASSIVE_EFFECT_TYPE passiveEffentType = Util.GetEnumType<PASSIVE_EFFECT_TYPE>(kv.Key, true);
			switch (passiveEffentType)
			{
				// The Guardian side gets the truncated value times 100 through SoulChangeButton,
				// while the Monster side gets the truncated value itself. For example, 2.5 gives
				// 200 and 2.
				case PASSIVE_EFFECT_TYPE.TRANS_SOUL_POWER_WAVE:
					if (m_playerTag == "Guardian") { SoulChangeButton.i.AddPowerPoint(((int)kv.Value) * 100); }
					else if (m_playerTag == "Monster") { MonsterCostManager.Instance.PowerSet += (int)kv.Value; }
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_SOUL_MANA_WAVE:
					if (m_playerTag == "Guardian") { SoulChangeButton.i.AddManaPoint(((int)kv.Value) * 100); }
					else if (m_playerTag == "Monster") { MonsterCostManager.Instance.ManaSet += (int)kv.Value; }
					break;
				// Heals every unit of the side by a percent of its own max HP; HP_MAX 2000 with
				// value 15 heals 300.
				case PASSIVE_EFFECT_TYPE.TRANS_HP_ADD_RATE_WAVE:
					foreach (Unit unit in UnitManager.i.GetListFromTag(m_playerTag))
					{
						unit.Heal(unit.HP_MAX * kv.Value * 0.01f, null, HEAL_TYPE.AWAKEN, null);
					}
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_HP_ADD_RATE_WAVE_MINHP:
					List<Unit> list = UnitManager.i.GetListFromTag(m_playerTag);
					if (list.Count == 0) { break; }
					// Starts from the first unit only if it is damaged; a list with no units heals
					// nobody. HP 0 counts as "no pick yet", so a unit at exactly 0 HP is
					// passed over when a later damaged unit is found.
					float minValue = list[0].HP_MAX > list[0].HP ? list[0].HP : 0;
					Unit minUnit = minValue > 0 ? list[0] : null;
					foreach (Unit unit in list)
					{
						if (unit.HP_MAX > unit.HP)
						{
							if (minValue == 0)
							{
								minValue = unit.HP;
								minUnit = unit;
							}
							else if (minValue > unit.HP)
							{
								minValue = unit.HP;
								minUnit = unit;
							}
						}
					}
					// Example: with HPs 500/500, 120/400 and 80/300, the first unit is full, so
					// minValue starts at 0. The second unit sets it to 120, and the third lowers
					// it to 80, so the third is healed by 300 times value percent.
					if (minUnit != null)
					{
						minUnit.Heal(minUnit.HP_MAX * kv.Value * 0.01f, null, HEAL_TYPE.AWAKEN, null);
					}
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_CANCEL_OVERLOAD_LAST_WAVE:
					// Acts only when m_wave_count equals the number of wave groups; other waves do
					// nothing here.
					if (WaveSystemManager.i.m_wave_count != WaveSystemManager.i.m_waveGroups.Count) { break; }
					List<Unit> unitList = UnitManager.i.GetListFromTag(m_playerTag);
					foreach (Unit unit in unitList)
					{
						List<ActiveSkillObject> activeSkillList = unit.m_skill_mgr.Skills;
						foreach (ActiveSkillObject activeSkill in activeSkillList)
						{
							// Skills with no linked button are skipped.
							if (activeSkill == null || activeSkill.m_skill_btn_link == null) { continue; }
							activeSkill.m_skill_btn_link.StopOverload();
						}
					}
					break;
			}
		}
	}

	/// <summary>
	/// Call this after Reset has filled m_passiveSkills and the side's units exist. The rate fields
	/// are zeroed first, so a second call re-sums them rather than adding on top. Unit stats
	/// changed below are scaled from their current values and never restored, so a second call
	/// compounds them.
	/// </summary>
	public void RunSetStartGame()
	{
		ALLY_DECREASE_DAMAGE_PERCENT_AT_LOW_HP = 0;
		ALLY_DECREASE_DAMAGE_PERCENT = 0;
		ALLY_DECREASE_DAMAGE_PERCENT_JOB_DEFENDER = 0;
		ALLY_DECREASE_DAMAGE_PERCENT_JOB_ATTACKER = 0;
		ALLY_DECREASE_DAMAGE_PERCENT_JOB_SUPPORTER = 0;
		DAMAGE_ADD_RATE = 0;
		INCREASE_DAMAGE_TO_TROUBLE_ENEMY = 0;
		ALLY_INCREASE_SKILL_DAMAGE = 0;
		DECREASE_OVERLOAD_TIME = 0;

		CHARGE_POWER_SEC_ADD = 0;
		CHARGE_MANA_SEC_ADD = 0;
		CHARGE_ALL_SEC_ADD = 0;

		foreach (KeyValuePair<string, float> kv in m_passiveSkills)
		{
			PASSIVE_EFFECT_TYPE passiveEffentType = Util.GetEnumType<PASSIVE_EFFECT_TYPE>(kv.Key, true);
			float value;
			switch (passiveEffentType)
			{
				case PASSIVE_EFFECT_TYPE.TRANS_SOUL_POWER_STAGE:
					if (m_playerTag == "Guardian") { SoulChangeButton.i.AddPowerPoint(((int)kv.Value) * 100); }
					else if (m_playerTag == "Monster") { MonsterCostManager.Instance.PowerSet += (int)kv.Value; }
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_SOUL_MANA_STAGE:
					if (m_playerTag == "Guardian") { SoulChangeButton.i.AddManaPoint(((int)kv.Value) * 100); }
					else if (m_playerTag == "Monster") { MonsterCostManager.Instance.ManaSet += (int)kv.Value; }
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_ALL_DAMAGE_SUB_RATE:
					// The table percent becomes a fraction added to the field; for example, 12
					// adds 0.12.
					ALLY_DECREASE_DAMAGE_PERCENT += kv.Value * 0.01f;
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_DAMAGE_SUB_RATE_LESS1PER3HP:
					ALLY_DECREASE_DAMAGE_PERCENT_AT_LOW_HP += kv.Value * 0.01f;
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_DAMAGE_ADD_RATE:
					DAMAGE_ADD_RATE += kv.Value * 0.01f;
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_ALL_DAMAGE_ADD_RATE_TARGET_DEBUFF:
					INCREASE_DAMAGE_TO_TROUBLE_ENEMY += kv.Value * 0.01f;
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_SKILL_DAMAGE_ADD_RATE:
					ALLY_INCREASE_SKILL_DAMAGE += kv.Value * 0.01f;
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_OVERLOAD_SUB_RATE:
					DECREASE_OVERLOAD_TIME += kv.Value * 0.01f;
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_ATTACK_SPEED_ADD_RATE:
					foreach (Unit unit in UnitManager.i.GetListFromTag(m_playerTag))
					{
						// Scales the current attack speed, so 1.0 with value 20 becomes 1.2.
						unit.m_attack_speed.set(unit.m_attack_speed.get() * (1 + kv.Value * 0.01f));
					}
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_HP_ADD_RATE:
					// hp is declared in this case, but the whole switch block is its scope, so
					// TRANS_ALL_STAT_ADD_RATE below reuses it. Removing this case would require
					// declaring hp elsewhere.
					float hp;
					foreach (Unit unit in UnitManager.i.GetListFromTag(m_playerTag))
					{
						// Raises max HP by the percent and sets HP to the new max, so units start
						// full: 1000 with value 10 gives HP_MAX and HP of 1100.
						unit.HP_MAX = hp = unit.HP_MAX + (unit.HP_MAX * kv.Value * 0.01f);
						unit.HP = hp;
					}
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_PHYSICAL_ATTACK_ADD_RATE:
					foreach (Unit unit in UnitManager.i.GetListFromTag(m_playerTag))
					{
						// Only units whose SoulDamageType matches get the attack bonus; the
						// all-attack case below skips this test.
						if (unit.SoulDamageType == SOUL_DAMAGE_TYPE.PHYSICAL)
						{
							unit.AttackPoint = unit.AttackPoint + (unit.AttackPoint * kv.Value * 0.01f);
						}
					}
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_MAGICAL_ATTACK_ADD_RATE:
					foreach (Unit unit in UnitManager.i.GetListFromTag(m_playerTag))
					{
						if (unit.SoulDamageType == SOUL_DAMAGE_TYPE.MAGICAL)
						{
							unit.AttackPoint = unit.AttackPoint + (unit.AttackPoint * kv.Value * 0.01f);
						}
					}
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_ALL_ATTACK_ADD_RATE:
					foreach (Unit unit in UnitManager.i.GetListFromTag(m_playerTag))
					{
						unit.AttackPoint = unit.AttackPoint + (unit.AttackPoint * kv.Value * 0.01f);
					}
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_CRITICAL_CHANCE_ADD:
					foreach (Unit unit in UnitManager.i.GetListFromTag(m_playerTag))
					{
						// Critical chance adds the raw table value with no 0.01 scaling, as
						// bloodsucking, ignore-defence and guard chance do below.
						unit.CriticalPercent += kv.Value;
					}
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_PHYSICAL_DEFENSE_ADD_RATE:
					foreach (Unit unit in UnitManager.i.GetListFromTag(m_playerTag))
					{
						unit.PhysicalDP = unit.PhysicalDP + (unit.PhysicalDP * kv.Value * 0.01f);
					}
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_MAGICAL_DEFENSE_ADD_RATE:
					foreach (Unit unit in UnitManager.i.GetListFromTag(m_playerTag))
					{
						unit.MagicalDP = unit.MagicalDP + (unit.MagicalDP * kv.Value * 0.01f);
					}
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_ALL_DEFENSE_ADD_RATE:
					foreach (Unit unit in UnitManager.i.GetListFromTag(m_playerTag))
					{
						unit.PhysicalDP = unit.PhysicalDP + (unit.PhysicalDP * kv.Value * 0.01f);
						unit.MagicalDP = unit.MagicalDP + (unit.MagicalDP * kv.Value * 0.01f);
					}
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_ALL_STAT_ADD_RATE:
					foreach (Unit unit in UnitManager.i.GetListFromTag(m_playerTag))
					{
						// One fraction is applied to attack, both defences and max HP, with HP
						// again set to the new max; value 10 turns attack 200 into 220.
						value = kv.Value * 0.01f;
						unit.AttackPoint = unit.AttackPoint + (unit.AttackPoint * value);
						unit.PhysicalDP = unit.PhysicalDP + (unit.PhysicalDP * value);
						unit.MagicalDP = unit.MagicalDP + (unit.MagicalDP * value);
						unit.HP_MAX = hp = unit.HP_MAX + (unit.HP_MAX * value);
						unit.HP = hp;
					}
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_CHARGE_POWER_SEC_ADD:
					// Charge bonuses are stored unscaled, unlike the rate fields above.
					CHARGE_POWER_SEC_ADD += kv.Value;
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_CHARGE_MANA_SEC_ADD:
					CHARGE_MANA_SEC_ADD += kv.Value;
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_CHARGE_ALL_SEC_ADD:
					CHARGE_ALL_SEC_ADD += kv.Value;
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_BLOODSUCKING_ADD:
					foreach (Unit unit in UnitManager.i.GetListFromTag(m_playerTag))
					{
						unit.BloodsuckingRate += kv.Value;
					}
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_IGNORE_DEFENCE_ADD:
					foreach (Unit unit in UnitManager.i.GetListFromTag(m_playerTag))
					{
						unit.IgnoreDefenceRate += kv.Value;
					}
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_GUARD_CHANCE_ADD_JOB_ALL:
					foreach (Unit unit in UnitManager.i.GetListFromTag(m_playerTag))
					{
						unit.GuardChanceRate += kv.Value;
					}
					break;
				// Attacker covers both the FIGHTER and HUNTER jobs, defender is TANKER, and
				// supporter is SUPPORTER.
				case PASSIVE_EFFECT_TYPE.TRANS_GUARD_CHANCE_ADD_JOB_ATTACKER:
					foreach (Unit unit in UnitManager.i.GetListFromTag(m_playerTag))
					{
						if (unit.m_job == SoulJob.FIGHTER || unit.m_job == SoulJob.HUNTER)
						{
							unit.GuardChanceRate += kv.Value;
						}
					}
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_GUARD_CHANCE_ADD_JOB_DEFENDER:
					foreach (Unit unit in UnitManager.i.GetListFromTag(m_playerTag))
					{
						if (unit.m_job == SoulJob.TANKER)
						{
							unit.GuardChanceRate += kv.Value;
						}
					}
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_GUARD_CHANCE_ADD_JOB_SUPPORTER:
					foreach (Unit unit in UnitManager.i.GetListFromTag(m_playerTag))
					{
						if (unit.m_job == SoulJob.SUPPORTER)
						{
							unit.GuardChanceRate += kv.Value;
						}
					}
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_DAMAGE_SUB_RATE_JOB_DEFENDER:
					// Job-specific damage reductions are only stored here as fractions, and no
					// unit is changed.
					ALLY_DECREASE_DAMAGE_PERCENT_JOB_DEFENDER += kv.Value * 0.01f;
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_DAMAGE_SUB_RATE_JOB_ATTACKER:
					ALLY_DECREASE_DAMAGE_PERCENT_JOB_ATTACKER += kv.Value * 0.01f;
					break;
				case PASSIVE_EFFECT_TYPE.TRANS_DAMAGE_SUB_RATE_JOB_SUPPORTER:
					ALLY_DECREASE_DAMAGE_PERCENT_JOB_SUPPORTER += kv.Value * 0.01f;
					break;
			}
		}
	}
}
