/*
 * Sets up and runs one unit's active skill from rows in the skill tables. Reset must come first.
 * It reads the skill row by the active skill key and the effect row by the unique id, and it
 * builds one shared FightObject plus up to two buff FightObjects. It then lays out the skill's
 * steps, either from table columns or from a per-skill script picked by unique id. Play applies
 * start-of-skill options and starts the RunActiveSkill coroutine. Shoot plays the shot effect,
 * creates one BulletObject per chosen target through ShootFight, applies fire-time options and
 * plays the fire sound.
 */
#define ENABLE_DEBUG_LOG

using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;
using System;
using DF;
using HelperExtensions;

/// <summary>
/// Extends UnitAction. The members used here but not declared in this class (m_unit, m_fight,
/// m_target, SKILL_LEVEL, the Func step methods and others) come from that base type.
/// </summary>
public class ActiveSkillObject : UnitAction
{

	/// <summary>
	/// A new manager is created and reset with the skill key on every Reset, so options never carry
	/// over from an earlier skill; it is read by ActiveOptionAtSkillStarting and
	/// ActiveOptionAtSkillFire.
	/// </summary>
	public ActiveSkillOptionManager m_optionManager;

	public MonsterSkillOverload m_monsterSkillOverload;

	/// <summary>
	/// Taken from the unit for this skill key at the end of Reset; POWER and MANA pick the
	/// auto-play group, and any other value leaves AutoPlaySkillGroupType as it was.
	/// </summary>
	public SKILL_COST_TYPE COST_TYPE { get; private set; }

	/// <summary>
	/// skill_number is 1-based, so the unit's level lookup uses skill_number - 1. The order of the
	/// steps matters: SKILL_LEVEL, ACTIVE_SKILL_KEY and UNIQUE_ID must be set before SetFightDB,
	/// because the damage and buff percentages and all effect names are read through them. Both
	/// script builders must run after SetFightDB, because they read the target team and conditions
	/// that SetFightDB fills in.
	/// </summary>
	public void Reset(Unit unit, int activeSkillIndex, int skill_number)
	{
		// Replaced rather than reused, so options of a skill from an earlier Reset do not leak
		// into this one.
		m_optionManager = new ActiveSkillOptionManager();
		m_optionManager.Reset(activeSkillIndex);

		m_unit = unit;
		// Cards take the level they store for this skill slot; monsters and bosses overwrite it
		// just below.
		SKILL_LEVEL = unit.m_cd.GetActiveSkillLevel(skill_number - 1);

		if (m_unit.CompareTag("Monster"))
		{
			if (m_unit.m_cd.m_ingame_monster_type == MONSTER_TYPE.MONSTER || m_unit.m_cd.m_ingame_monster_type == MONSTER_TYPE.BOSS)
			{
				// Monster skill level follows the unit level in steps of ten: level 37 gives 3.7,
				// truncated to 3, plus 1 = 4; any level from 0 to 9 gives level 1.
				SKILL_LEVEL = (int)System.Math.Truncate(m_unit.m_cd.Level * 0.1f) + 1;
			}
		}
		
		ACTIVE_SKILL_KEY = activeSkillIndex;
        // The skill table is keyed by ACTIVE_SKILL_KEY, while the effect table and the user-script
        // switch are keyed by this UNIQUE_ID; the two keys are used side by side throughout.
        UNIQUE_ID = DB.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.unique_id, activeSkillIndex);
		SKILL_NUMBER = skill_number;
		SKILL_ANIM_NUMBER = DB.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.animation_number, activeSkillIndex);
		OVERLOAD_COOLTIME = DB.GetFloat(DF.TABLE.DB_skill_active, DF.DB_skill_active.overload_cooltime, activeSkillIndex);
		SKILL_RANGE = DB.GetFloat(DF.TABLE.DB_skill_active, DF.DB_skill_active.skill_range, activeSkillIndex);

		// This one FightObject is shared by every bullet the skill creates, and the script steps
		// also change its fields directly.
		m_fight = new FightObject();
		m_fight.m_activeSkillObject = this;
		m_fight.m_hit_type = HIT_TYPE.SKILL;

		// A buff id above zero adds one buff FightObject, and a second one when that buff's row
		// has a keyword_sub above zero. The list therefore holds zero, one or two entries.
		int buff_id = DB.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.buff_id, activeSkillIndex);
		if (buff_id > 0)
		{
			FightObject fightBuff = new FightObject();
			fightBuff.m_activeSkillObject = this;
			fightBuff.m_hit_type = HIT_TYPE.BUFF;
			m_fight.m_fightBuffList.Add(fightBuff);

			// Read from the buff table by buff_id, not from the skill table.
			int varKeywordSub = DB.GetInt(DF.TABLE.DB_skill_buff, DF.DB_skill_buff.keyword_sub, buff_id);
			if (varKeywordSub > 0)
			{
				// BUFF는
				FightObject fightBuffSub = new FightObject();
				fightBuffSub.m_activeSkillObject = this;
				fightBuffSub.m_hit_type = HIT_TYPE.BUFF; // 버프를 추가하고,
				m_fight.m_fightBuffList.Add(fightBuffSub);
			}
		}
		
		// Every buff FightObject gets the same table setup as the main one, because SetFightDB
		// reads by ACTIVE_SKILL_KEY. Their hit type stays BUFF, since SetFightDB does not touch
		// m_hit_type.
		SetFightDB(m_fight);
		foreach (FightObject fightObject in m_fight.m_fightBuffList)
		{
			SetFightDB(fightObject);
		}

        // A use_script value of exactly 1 hands the steps to the per-skill script picked by
        // UNIQUE_ID. Any other value builds the steps from table columns.
        if (DB.GetInt(DF.TABLE.DB_skill_active, DB_skill_active.use_script, ACTIVE_SKILL_KEY) == 1)
        {
            BuildUserScript();
        }
        else
        {
            BuildDBScript(m_fight);
        }

		// The Guardian tag splits each cost type into a guardian group and a monster group. A unit
		// with any other tag falls into the monster group.
		COST_TYPE = m_unit.GetSkillCostType(ACTIVE_SKILL_KEY);
		if (COST_TYPE == SKILL_COST_TYPE.POWER)
		{
			if (m_unit.CompareTag("Guardian"))
			{
				AutoPlaySkillGroupType = AUTO_PLAY_SKILL_GROUP_TYPE.PHYSICAL_GUARDIAN_TYPE;
			}
			else
			{
				AutoPlaySkillGroupType = AUTO_PLAY_SKILL_GROUP_TYPE.PHYSICAL_MONSTER_TYPE;
			}
		}
		else if (COST_TYPE == SKILL_COST_TYPE.MANA)
		{
			if (m_unit.CompareTag("Guardian"))
			{
				AutoPlaySkillGroupType = AUTO_PLAY_SKILL_GROUP_TYPE.MAGICAL_GUARDIAN_TYPE;
			}
			else
			{
				AutoPlaySkillGroupType = AUTO_PLAY_SKILL_GROUP_TYPE.MAGICAL_MONSTER_TYPE;
			}
		}
	}

	/// <summary>
	/// Starts one use of the skill. The order is: clear a stale wait, unlock the fire sound, apply
	/// start options, start the coroutine, then lift the move restriction and pause time where that
	/// applies.
	/// </summary>
	public void Play()
	{
		// A use still marked as waiting is logged as an error and cleared instead of blocking, so
		// this new use always starts.
		if (IS_WAITING == true)
		{
			Debug.LogError("이전 스킬이 아직 실행중입니다. 강제로 재실행합니다.");
			IS_WAITING = false;
		}

		// Unlocks PlaySfxFire for this use; a triggered call during the earlier use may have
		// locked it.
		m_isLockFireSound = false;

		// Runs before the coroutine starts, so the stat bonuses and buff changes are in place
		// before any step executes. Each Play adds the bonuses again, and nothing in this class
		// subtracts them.
		ActiveOptionAtSkillStarting();

		// Only a true flag is copied to the unit; a false one leaves SUPER_ON_ACTIVE as it was.
		if (m_fight.m_super_on_active == true)
		{
			m_unit.SUPER_ON_ACTIVE = true;
		}
		// Starts the coroutine by its name, so the coroutine method must be named RunActiveSkill
		// exactly.
		StartCoroutine("RunActiveSkill");


		// Units without a buff manager skip the removal.
		UnitBuffManager ubm = m_unit.UnitBuffManagerComp;
		if (ubm != null)
		{
			ubm.RemoveDisMoveByUseSkill();
		}

		// Guardians slow time for their skill everywhere except the player-versus-player style
		// modes listed. Monsters never do.
		if (m_unit.CompareTag(UnitData.TAG_GUARDIAN))
		{
			switch (App.Instance.GameMode)
			{
				case GAME_MODE.PVP:
				case GAME_MODE.PVP_REVENGE:
				case GAME_MODE.ARENA:
				case GAME_MODE.GUILDWAR:
				case GAME_MODE.FRIEND_BATTLE:
					break;
				default:
					// 힘조절.
					SkillTimeScaler.i.PauseAndAmbientTime(this);
					break;
			}
		}

		// The start effect plays here only when m_hasFunctionMove is false.
		if (!m_hasFunctionMove)
		{
			PlayStartEffect();
		}
	}

	/// <summary>
	/// Fires the skill's hit: shot effect, damage bullets (unless an effect callback handles them),
	/// fire-time options, then the fire sound without locking it.
	/// </summary>
	public override void Shoot()
	{
		// Only step-by-step waves cancel a shot during READY or EVENT; other wave types fire in
		// any game state.
		if (WaveSystemManager.i.m_waveType == INGAME_WAVE_TYPE.STEP_BY_STEP)
		{
			if (IngameBase.i.STATE == GAME_STATE.READY ||
				IngameBase.i.STATE == GAME_STATE.EVENT)
			{
				Debug.Log("이벤트중 공격시도로 취소: " + m_unit.name + ", GameState = " + IngameBase.i.STATE);
				return;
			}
		}

		// A lost target is replaced by asking the state manager for an enemy. The result can still
		// be null, which the later branches pass on as is.
		if (m_target == null)
		{
			m_target = m_unit.m_state_manager.TryStateAttackAtLostTarget(UNIT_TARGET_TEAM.ENEMY);
		}

		// 스킬 타격시 이펙트(무기발사, 소환, 어떠한것 포함)
		string varAtShotEffectPositionNormal = DF.TABLE.DB_skill_active_fx.GetString(DF.DB_skill_active_fx.effect_skill_at_shot_pos, UNIQUE_ID, true);
		string varAtShotEffectNormal = DF.TABLE.DB_skill_active_fx.GetString(DF.DB_skill_active_fx.effect_skill_at_shot, UNIQUE_ID, true);
		string varAtShotEffectPathNormal = DF.TABLE.DB_skill_active_fx.GetString(DF.DB_skill_active_fx.effect_skill_at_shot_path, UNIQUE_ID, true);

		// The shot effect plays only when its name is non-empty; its position type is parsed from
		// the position column.
		if (varAtShotEffectNormal != string.Empty)
		{
			SKILL_EFFECT_POS_TYPE varAtShotEffectPositionTypeNormal = Util.GetEnumType<SKILL_EFFECT_POS_TYPE>(varAtShotEffectPositionNormal, true);
			NowGlobalSkillEffect(varAtShotEffectPositionTypeNormal, varAtShotEffectNormal, varAtShotEffectPathNormal, false, false, true);
		}

		// The time value is copied into the shared fight object before any bullet is created from
		// it.
		m_fight.TimeValue = TIME_VALUE;
		// When check_effect_callback is 1 in the effect table, no bullets are created here, and
		// ShootFight must be called from somewhere else.
		if (m_fight.m_is_effect_callback == false)
		{
			ShootFight();
		}

		// The HP cost option is applied after the bullets, so it follows the damage step.
		ActiveOptionAtSkillFire();

		// Passes false, so this call never locks the fire sound for later calls.
		PlaySfxFire(false);
	}

	/// <summary>
	/// Plays the fire sound, called from Shoot with false and from elsewhere with a trigger flag. A
	/// call with isTrigger true sets the lock, and after that every call returns at once until Play
	/// clears it. Calls with false leave the lock off, so several shots can each play a sound. Once
	/// the play-once sound has played, m_isFireSFXOnce is true and neither sound plays from here
	/// again.
	/// </summary>
	public void PlaySfxFire(bool isTrigger)
	{
		#region
		if (m_isLockFireSound == true) { return; } // 더이상 실행하지 않음.

		// 블럭이 되면 Lock 을 걸지 않는다. (중복의 가능성 열어두기).
		if (m_isLockFireSound == false) { m_isLockFireSound = isTrigger; }


		// 발생 시점 : 스킬 시전 효과로 호출 된 경우.
		// 이중 사용 발생(왼쪽) 방지 처리.
		string varSFxFire = DF.TABLE.DB_skill_active.GetString(DF.DB_skill_active.sfx_skill_fire, ACTIVE_SKILL_KEY, true);
		string varSFxFireOnce = DF.TABLE.DB_skill_active.GetString(DF.DB_skill_active.sfx_skill_fire_once, ACTIVE_SKILL_KEY, true);

		// The play-once sound wins over the normal one when both are set. A skill with no once
		// sound plays its normal fire sound on every unlocked call.
		if (m_isFireSFXOnce == false)
		{
			if (String.IsNullOrEmpty(varSFxFireOnce) == false)
			{
				// 한번만 출력 시키는 경우.
				SoundManager.PlaySFX(Util.LoadAudioClip(varSFxFireOnce, "Sounds/SFX_ActiveSkill", false), false);
				m_isFireSFXOnce = true;
			}
			else
			{
				if (String.IsNullOrEmpty(varSFxFire) == false)
				{
					SoundManager.PlaySFX(Util.LoadAudioClip(varSFxFire, "Sounds/SFX_ActiveSkill", false), false);
				}
			}
		}
		#endregion
	}

	/// <summary>
	/// Picks targets and creates one bullet per target, all sharing m_fight. The branches are
	/// checked in this order: GLOBAL condition, then a multi count above 1, then an area target,
	/// then RANDOM, then any other condition except NONE. NONE with none of the earlier cases
	/// creates no bullet.
	/// </summary>
	public void ShootFight()
	{
		// GLOBAL builds a team list and fires at every living unit in it, whatever
		// MULTI_TYPE_COUNT says.
		if (m_fight.m_target_condition == UNIT_TARGET_CONDITION.GLOBAL)
		{
			// case 1 : 전체에게 모두 타격필요할 경우
			List<Unit> m_list = null;

			switch (m_fight.m_target_team)
			{
				case UNIT_TARGET_TEAM.ALLY:
					m_list = UnitManager.i.GetListFromTag(m_unit.tag);
					break;
				case UNIT_TARGET_TEAM.ENEMY:
					// A PROVOCATION skill aimed at enemies first goes through the caster's own
					// side. Each unit there that has MINDCONTROL gets the buff with id 137 from
					// this caster, using this skill's rate and runtime, and the buff starts at
					// once. A unit without a buff manager would fail on Get, since only a null
					// unit is skipped.
					if (m_fight.m_buffType == BUFF_EFFECT_TYPE.PROVOCATION)
					{
						List<Unit> list = UnitManager.i.GetListFromTag(m_unit.tag);

						foreach (Unit unit in list)
						{
							if (unit == null) { continue; }

							UnitBuffManager ubm = unit.UnitBuffManagerComp;
							if (ubm.Get(BUFF_EFFECT_TYPE.MINDCONTROL) != null)
							{
								BuffObject buff = ubm.AddFromActiveSkill(m_unit, 137, m_fight.BUFF_RATE, m_fight.BUFF_RUNTIME);
								if (buff != null)
								{
									buff.RunBuff();
								}
							}
						}
					}
					// The enemy side is the opposite tag. A caster that is not a Guardian always
					// targets Guardians here.
					m_list = UnitManager.i.GetListFromTag(m_unit.CompareTag("Guardian") ? UnitData.TAG_MONSTER : UnitData.TAG_GUARDIAN);
					break;
				case UNIT_TARGET_TEAM.ALL:
					m_list = UnitManager.i.GetListAllInOne();
					break;
				case UNIT_TARGET_TEAM.ALL_IGNORE_SELF:
					m_list = UnitManager.i.GetListAllInOne();
					m_list.Remove(m_unit);
					break;
				case UNIT_TARGET_TEAM.ALLY_IGNORE_SELF:
					m_list = UnitManager.i.GetListFromTag(m_unit.tag);
					m_list.Remove(m_unit);
					break;
				case UNIT_TARGET_TEAM.ALL_IGNORE_MY_KIND:
					m_list = UnitManager.i.GetListAllInOne();
					RemoveMyKind(m_list);
					break;
			}

			// Dead units stay in the list and are skipped here, so each living unit receives
			// exactly one bullet.
			for (int i = 0; i < m_list.Count; i++)
			{
				if (Util.IsAlive(m_list[i]))
				{
					StartBulletFire(m_list[i]);
				}
			}
		}

		else if (MULTI_TYPE_COUNT > 1)
		{
			// case 2: 멀티타겟 필요할 경우
			if (m_fight.m_target_condition == UNIT_TARGET_CONDITION.RANDOM)
			{
				// 랜덤하게 타겟 잡기
				List<Unit> findUnitArray = m_unit.UnitTargetFinderComp.FindRandomTargets(m_fight.m_target_team, MULTI_TYPE_COUNT, SKILL_RANGE);
				// Random multi-targeting asks the target finder for up to MULTI_TYPE_COUNT units
				// within SKILL_RANGE. An empty result fires nothing.
				if (findUnitArray.Count > 0)
				{
					for (int i = 0; i < findUnitArray.Count; i++)
					{
						StartBulletFire(findUnitArray[i]);
					}
				}
			}
			else
			{
				List<Unit> m_list = null;

				// A target team with no case here leaves m_list null and the loop below throws.
				switch (m_fight.m_target_team)
				{
					case UNIT_TARGET_TEAM.ALLY:
						m_list = UnitManager.i.GetListFromTag(m_unit.tag);
						break;
					case UNIT_TARGET_TEAM.ENEMY:
						m_list = UnitManager.i.GetListFromTag(m_unit.CompareTag("Guardian") ? UnitData.TAG_MONSTER : UnitData.TAG_GUARDIAN);
						break;
					case UNIT_TARGET_TEAM.ALL:
						m_list = UnitManager.i.GetListAllInOne();
						break;
					case UNIT_TARGET_TEAM.ALL_IGNORE_SELF:
						m_list = UnitManager.i.GetListAllInOne();
						m_list.Remove(m_unit);
						break;
					case UNIT_TARGET_TEAM.ALLY_IGNORE_SELF:
						m_list = UnitManager.i.GetListFromTag(m_unit.tag);
						m_list.Remove(m_unit);
						break;
					case UNIT_TARGET_TEAM.ALL_IGNORE_MY_KIND:
						m_list = UnitManager.i.GetListAllInOne();
						RemoveMyKind(m_list);
						break;
				}
				// case 2: 멀티타검 필요한 경우...
				int hitCount = 0;
				// Targets are taken in list order, with no sorting by distance: with
				// MULTI_TYPE_COUNT 2 and living units A, B, C in that order, only A and B get
				// bullets. The loop keeps running after the cap but fires nothing more.
				for (int i = 0; i < m_list.Count; i++)
				{
					if (Util.IsAlive(m_list[i]))
					{
						// The cap counts hits on live units, so dead units do not take up
						// any of the MULTI_TYPE_COUNT slots.
						if (hitCount < MULTI_TYPE_COUNT)
						{
							StartBulletFire(m_list[i]);
							hitCount++;
						}
					}
				}
			}
		}
		else if (m_is_area_target == true)
		{
			// An area skill sends one bullet at m_target_position instead of at a unit.
			GameObject gob = new GameObject("Bullet_Skill(ShootFight)");
			BulletObject bulletObject = gob.AddComponent<BulletObject>();
			bulletObject.Reset(m_unit, m_fight, m_target_position);
		}
		else if (m_fight.m_target_condition == UNIT_TARGET_CONDITION.RANDOM)
		{
			// case 3: 1마리에게 타격 필요할 경우

			// 랜덤타겟
			m_target = m_unit.UnitTargetFinderComp.FindRandomTarget(m_fight.m_target_team, 0f);
			// A single random target is picked with a range of 0, and the result replaces m_target
			// for the rest of this use.
			StartBulletFire(m_target);
		}
		else if (m_fight.m_target_condition != UNIT_TARGET_CONDITION.NONE)
		{
			// 가까운 또는 먼 타겟
			StartBulletFire(m_target);
		}
	}

	// Takes the living units of the caster's kind out of the list. The loop runs backwards so
	// RemoveAt does not skip the next element. Dead units are kept and are filtered out by the
	// fire loops.
	private void RemoveMyKind(List<Unit> list)
	{
		for (int i = list.Count - 1; i >= 0; i--)
		{
			Unit unit = list[i];
			if (Util.IsAlive(unit))
			{
				// The kind comes from the soul base table by BASE_ID. The caster itself is alive
				// and of its own kind, so it is removed too.
				int unitKind1 = DB.GetInt(DF.TABLE.DB_soul_base, DB_soul_base.kind, unit.BASE_ID);
				int unitKind2 = DB.GetInt(DF.TABLE.DB_soul_base, DB_soul_base.kind, m_unit.BASE_ID);
				if (unitKind1 == unitKind2)
				{
					list.RemoveAt(i);
				}
			}
		}
	}

	/// <summary>
	/// Each call creates a new scene object carrying its own BulletObject, which gets the caster,
	/// the shared fight object and the target.
	/// </summary>
	private void StartBulletFire(Unit target)
	{
		GameObject gob = new GameObject("Bullet_Skill(StartBulletFire)");
		BulletObject bulletObject = gob.AddComponent<BulletObject>();
		bulletObject.Reset(m_unit, m_fight, target);
	}

	/// <summary>
	/// Fills one FightObject from the skill row (by ACTIVE_SKILL_KEY), the buff row and the effect
	/// row (by UNIQUE_ID). It also writes two fields of this skill object, MULTI_TYPE_COUNT and
	/// m_is_heal_type, so calling it for each buff object rewrites them with the same values.
	/// </summary>
	private void SetFightDB(FightObject fightObject)
	{
		fightObject.m_unit = m_unit;
		fightObject.ACTIVE_SKILL_KEY = ACTIVE_SKILL_KEY;
		fightObject.UNIQUE_ID_ACTIVE_SKILL = UNIQUE_ID;
		fightObject.ACTIVE_SKILL_PER = GetActiveSkillAPPercentValue(this);
		fightObject.BULLET_SPEED = DB.GetFloat(DF.TABLE.DB_skill_active, DF.DB_skill_active.bullet_speed, ACTIVE_SKILL_KEY);
		// A zero or missing bullet speed falls back to 8; a column value of 3 stays 3.
		if (fightObject.BULLET_SPEED == 0)
		{
			fightObject.BULLET_SPEED = 8f;
		}
		fightObject.MOVEMENT_SPEED_DEFAULT = DB.GetFloat(DF.TABLE.DB_skill_active, DF.DB_skill_active.movement_speed, ACTIVE_SKILL_KEY);
		// A zero movement speed falls back to 4. BuildDBScript's dash uses this value as its
		// speed.
		if (fightObject.MOVEMENT_SPEED_DEFAULT == 0)
		{
			fightObject.MOVEMENT_SPEED_DEFAULT = 4f;
		}
		string varTargetTeam = DB.GetString(DF.TABLE.DB_skill_active, DF.DB_skill_active.target_team, ACTIVE_SKILL_KEY, true);
		fightObject.m_target_team = Util.GetEnumType<UNIT_TARGET_TEAM>(varTargetTeam, true);
		// A count of 0 or 1 means single-target in ShootFight, which only enters the multi-target
		// branch when the count is above 1.
		MULTI_TYPE_COUNT = DB.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.multi, ACTIVE_SKILL_KEY);

		// 공격 OR 회복 타입
		string varAttackOrHeal = DB.GetString(DF.TABLE.DB_skill_active, DF.DB_skill_active.attack_or_heal, ACTIVE_SKILL_KEY, true);
		fightObject.m_attack_or_heal = Util.GetEnumType<ATTACK_OR_HEAL>(varAttackOrHeal, true);
		// Only ever set to true here; a non-heal skill leaves the flag as it was.
		if (fightObject.m_attack_or_heal == ATTACK_OR_HEAL.HEAL)
		{
			m_is_heal_type = true;
		}

		string varCCtype = DB.GetString(DF.TABLE.DB_skill_active, DF.DB_skill_active.CC, ACTIVE_SKILL_KEY, true);
		// Every skill starts with a CC time of 0.5. skill_G_FireFox_2 later lowers it to 0.2,
		// which works because the scripts run after this method.
		fightObject.CC_TIME = 0.5f;
		fightObject.m_cc_type = Util.GetEnumType<CC_TYPE>(varCCtype, true);

		fightObject.CC_COLLIDER = DF.TABLE.DB_skill_active.GetFloat(DB_skill_active.cc_collider, ACTIVE_SKILL_KEY);
		fightObject.BOX_SIZE = DF.TABLE.DB_skill_active.GetFloat(DB_skill_active.box_per_unit, ACTIVE_SKILL_KEY);
		// 탄의 이동 컨트롤 방식
		string varBallControllType = DB.GetString(DF.TABLE.DB_skill_active, DF.DB_skill_active.ball_controll_type, ACTIVE_SKILL_KEY, true);
		fightObject.m_ball_controll_type = Util.GetEnumType<UNIT_BALL_CONTROLL>(varBallControllType, true);

		// 스킬 발사 타입
		string varShootingType = DB.GetString(DF.TABLE.DB_skill_active, DF.DB_skill_active.shooting_type, ACTIVE_SKILL_KEY, true);
		fightObject.m_shooting_type = Util.GetEnumType<SKILL_SHOOTING_TYPE>(varShootingType, true);

		string varUserScriptTarget = DB.GetString(DF.TABLE.DB_skill_active, DF.DB_skill_active.userscript_target, ACTIVE_SKILL_KEY, true);
		fightObject.m_userscript_target_condition = Util.GetEnumType<UNIT_TARGET_CONDITION>(varUserScriptTarget, true);

		// 스킬 타입 - 어쩌면 타격방식보단 타겟의 선택방식 [ 예: 소환스킬은 타격형태가 아니다 등 ]
		string varTargetCondition = DB.GetString(DF.TABLE.DB_skill_active, DF.DB_skill_active.target, ACTIVE_SKILL_KEY, true);
		fightObject.m_target_condition = Util.GetEnumType<UNIT_TARGET_CONDITION>(varTargetCondition, true);

		int varSuperOnActive = DB.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.super_on_active, ACTIVE_SKILL_KEY);
		fightObject.m_super_on_active = (varSuperOnActive == 0 ? false : true);

		// The buff name, buff type, rate and runtime are filled only when the skill has a buff.
		// The buff type drives the PROVOCATION check in ShootFight and the removal in
		// skill_D_Ghost_2.
		int varSkillBuffID = DB.GetInt(DF.TABLE.DB_skill_active, DF.DB_skill_active.buff_id, ACTIVE_SKILL_KEY);
		if (varSkillBuffID > 0)
		{
			fightObject.m_buff_skill_name_lang = DB.GetString(DF.TABLE.DB_skill_buff, DB_skill_buff.status_name, varSkillBuffID, true);
			string varBuffType = DB.GetString(DF.TABLE.DB_skill_buff, DB_skill_buff.keyword, varSkillBuffID, false);
			fightObject.m_buffType = Util.GetEnumType<BUFF_EFFECT_TYPE>(varBuffType, true);
			fightObject.BUFF_RATE = GetBuffRateInActiveSkill(this);
			fightObject.BUFF_RUNTIME = GetBuffRuntimeValueInActiveSkill(this);
		}

		// Hit, sub-hit and bullet effect names and paths are read by UNIQUE_ID from the effect
		// table and stored as given, empty values included.
		fightObject.m_effect_hit = DB.GetString(DF.TABLE.DB_skill_active_fx, DB_skill_active_fx.effect_hit, UNIQUE_ID, true);
		fightObject.m_effect_hit_path = DB.GetString(DF.TABLE.DB_skill_active_fx, DB_skill_active_fx.effect_hit_path, UNIQUE_ID, true);
        
        fightObject.m_effect_hit_sub = DB.GetString(DF.TABLE.DB_skill_active_fx, DB_skill_active_fx.effect_hit_sub, UNIQUE_ID, true);
        fightObject.m_effect_hit_sub_path = DB.GetString(DF.TABLE.DB_skill_active_fx, DB_skill_active_fx.effect_hit_sub_path, UNIQUE_ID, true);

		// Only a value of exactly 1 turns on the callback mode that stops Shoot from creating
		// bullets itself.
		fightObject.m_is_effect_callback = DB.GetInt(DF.TABLE.DB_skill_active_fx, DB_skill_active_fx.check_effect_callback, UNIQUE_ID) == 1;

		fightObject.m_bullet_effect = DB.GetString(DF.TABLE.DB_skill_active_fx, DB_skill_active_fx.effect_bullet, UNIQUE_ID, true);
		fightObject.m_bullet_effect_path = DB.GetString(DF.TABLE.DB_skill_active_fx, DB_skill_active_fx.effect_bullet_path, UNIQUE_ID, true);
	}

	/// <summary>
	/// Builds the step sequence from table columns in this order: target selection, bubble text,
	/// first effect, movement, then the skill animation.
	/// </summary>
	private void BuildDBScript(FightObject fightObject)
	{
		// 스킬발동 스크립트를 DB로 자동조립

		// DB에서 스킬이름 불러오기
		string varActiveSkillName = DB.GetString(DF.TABLE.DB_skill_active, DF.DB_skill_active.skill_name, ACTIVE_SKILL_KEY, true);

		// 1. 스킬 대상 선택
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_target_condition);

		// 2. 시전시작 효과 출력 - 포지션 설정
		if (!string.IsNullOrEmpty(varActiveSkillName))
		{
			// The skill name only decides whether the bubble appears. The text passed is always
			// empty.
			FuncShowBubbleText(string.Empty);
		}

		// 3. 시전시작 효과 출력 - 이펙트 실행
		string varAtFirstEffectOrder = DB.GetString(DF.TABLE.DB_skill_active_fx, DF.DB_skill_active_fx.effect_skill_at_first, UNIQUE_ID, true);

		if (!string.IsNullOrEmpty(varAtFirstEffectOrder))
		{
			string varAtFirstEffectPosition = DB.GetString(DF.TABLE.DB_skill_active_fx, DF.DB_skill_active_fx.effect_skill_at_first_pos, UNIQUE_ID, true);
			SKILL_EFFECT_POS_TYPE varAtFirstEffectPositionType = Util.GetEnumType<SKILL_EFFECT_POS_TYPE>(varAtFirstEffectPosition, true);
			string varShootingType = DB.GetString(DF.TABLE.DB_skill_active, DF.DB_skill_active.shooting_type, ACTIVE_SKILL_KEY, true);
			string varAtFirstEffectPath = DB.GetString(DF.TABLE.DB_skill_active_fx, DF.DB_skill_active_fx.effect_skill_at_first_path, UNIQUE_ID, true);

			// The exact string "lazer" in shooting_type sends the first effect through the laser
			// step with THROUGH_ONCE and 5.0. No other value does.
			if (varShootingType == "lazer")
			{
				// MyAction에 약속되어있음
				FuncUniqueSkillLazer(SKILL_LAZER_TYPE.THROUGH_ONCE, varAtFirstEffectOrder, varAtFirstEffectPath, 5.0f);
			}
			else
			{
				string varSkillAtRemoveOnCancel = DB.GetString(DF.TABLE.DB_skill_active_fx, DF.DB_skill_active_fx.remove_on_cancel, UNIQUE_ID, true);
				// The remove_on_cancel column must equal "remove", ignoring case, for the first
				// effect to be removed when the skill is cancelled.
				bool varSkillAtIsRemove = varSkillAtRemoveOnCancel.Equals("remove", System.StringComparison.OrdinalIgnoreCase);
				string varEffectDirection = DB.GetString(DF.TABLE.DB_skill_active_fx, DF.DB_skill_active_fx.effect_direction, UNIQUE_ID, true);
				// The effect follows the unit's direction unless effect_direction equals
				// "team_side", ignoring case. An empty value therefore means following.
				bool varSkillAtFirstEffectFollowingDirection = varEffectDirection.Equals("team_side", System.StringComparison.OrdinalIgnoreCase) == false;

				bool isRemove = varSkillAtIsRemove;
				FuncGlobalSkillEffect(varAtFirstEffectPositionType,
					varAtFirstEffectOrder,
					varAtFirstEffectPath,
					false,
					isRemove,
					varSkillAtFirstEffectFollowingDirection);
			}
		}

		// 스킬 이동타입
		string varMovementType = DB.GetString(DF.TABLE.DB_skill_active, DF.DB_skill_active.movement, ACTIVE_SKILL_KEY, true);

		// "stand" and any value not listed add no movement step.
		switch (varMovementType)
		{
			case "stand":
				break;

			case "move":
				// 일반 이동
				FuncRun(4f, 2f, TYPE_ANI_ACTION.run);
				break;

			case "dash":
				// 대쉬 이동속도는 빠름
				float varSkillDashSpeed = fightObject.MOVEMENT_SPEED_DEFAULT;
				// The dash speed is MOVEMENT_SPEED_DEFAULT, so a zero movement_speed column gives
				// a dash at speed 4.
				FuncDash(0f, varSkillDashSpeed, DASH_POS_TYPE.TARGET_CENTER, iTween.EaseType.linear, false);
				break;

			case "backdown":
				FuncBackdown(3f, false, false);
				break;

			case "fly":
				// 날기(공중 고정) - 기존대로
				FuncFly(3f, 2f);
				break;
		}

		// 케릭터 공통 로직.
		FuncAnimationSkill(
			TYPE_ANI_ACTION_SKILL_DEFAULT.skill,
			SKILL_ANIM_NUMBER,
			true,
			true,
			false);
	}

	/// <summary>
	/// Reports whether a unit the skill can reach is closer than SKILL_RANGE. ALLY and ALL always
	/// pass, with no distance check. ENEMY measures to living units of the opposite tag only. The
	/// ignore-self and my-kind teams measure to every living unit. Any other team value returns
	/// false.
	/// </summary>
	public bool IsPossibleRange()
	{
		if (m_unit == null) return false;

		if (m_fight == null) return false;

		switch (m_fight.m_target_team)
		{
			case UNIT_TARGET_TEAM.ALLY:
			case UNIT_TARGET_TEAM.ALL:
				return true;

			case UNIT_TARGET_TEAM.ALL_IGNORE_SELF:
			case UNIT_TARGET_TEAM.ALLY_IGNORE_SELF:
			case UNIT_TARGET_TEAM.ALL_IGNORE_MY_KIND:
				List<Unit> findUnitArray = UnitManager.i.GetListAllInOne();
				for (int i = 0; i < findUnitArray.Count; i++)
				{
					if (Util.IsAlive(findUnitArray[i]))
					{
						if (Vector3.Distance(m_unit.m_unitTransform.position, findUnitArray[i].transform.position) < SKILL_RANGE)
						{
							return true;
						}
					}
				}
				break;
			case UNIT_TARGET_TEAM.ENEMY:
				// The opposite side is picked by the Guardian tag, the same way as in ShootFight.
				string varOpKind = m_unit.CompareTag("Guardian") ? "Monster" : "Guardian";
				List<Unit> varEnemyUnitArray = UnitManager.i.GetListFromTag(varOpKind);
				for (int i = 0; i < varEnemyUnitArray.Count; i++)
				{
					if (Util.IsAlive(varEnemyUnitArray[i]))
					{
						// The comparison is strict: with SKILL_RANGE 5 an enemy exactly 5.0 away
						// does not count, but one at 4.99 does.
						if (Vector3.Distance(m_unit.m_unitTransform.position, varEnemyUnitArray[i].transform.position) < SKILL_RANGE)
						{
							return true;
						}
					}
				}
				break;
		}
		return false;
	}

	/// <summary>
	/// Checks only the distance from the caster to the point, with the same strict comparison as
	/// the overload above.
	/// </summary>
	public bool IsPossibleRange(Vector3 target_position)
	{
		if (Vector3.Distance(m_unit.m_unitTransform.position, target_position) < SKILL_RANGE)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Skills that are not in the resurrection list always pass. Listed skills fail once the game
	/// is finished. UNIQUE_ID 1136 then passes without a scope check; any other listed skill passes
	/// only if some other unit in its scope is dead.
	/// </summary>
	public bool IsEnabledSkilllForResurrection()
	{
		#region 부활 시 예외처리

		bool flag = true;

		// 예외 스킬 아이디는 return true
		ReadOnlyCollection<int> list = UnitExceptSkillList.ResurrectionSkillList();
		// The loop does not stop at a match; a match only clears the flag.
		foreach (int id in list)
		{
			if (id == UNIQUE_ID) flag = false;
		}
		if (flag) return true;


		// 이미 진 경우 return false
		if (IngameBase.i.IsFinishedGame) return false;


		// Checked after the game-finished test, so this id still fails once the game is over.
		if (UNIQUE_ID == 1136)
		{
			//진니의 경우, 부활 조건에서 갇혀있어도 부활
			return true;
		}


		List<Unit> target_list = new List<Unit>();

		// 대상 설정에 따른 scope 설정
		switch (m_fight.m_target_team)
		{
			// ALL and ALL_IGNORE_SELF scan every unit. ALLY, ENEMY and ALLY_IGNORE_SELF all read
			// the list for the caster's own tag. Any other team leaves the list empty, so the
			// method returns false.
			case UNIT_TARGET_TEAM.ALL:
			case UNIT_TARGET_TEAM.ALL_IGNORE_SELF:
				target_list = UnitManager.i.GetListAllInOne();
				break;

			case UNIT_TARGET_TEAM.ALLY:
			case UNIT_TARGET_TEAM.ENEMY:
			case UNIT_TARGET_TEAM.ALLY_IGNORE_SELF:
				target_list = UnitManager.i.GetListFromTag(m_unit.tag);
				break;
		}

		// The caster itself is skipped, so a listed skill never passes because of its own death.
		foreach (Unit u in target_list)
		{
			// 예외처리 대상이 아닌경우
			if (m_unit != u && u != null && u.DEATH)
			{
				return true;
			}
		}

		#endregion

		return false;
	}

	/// <summary>
	/// True only when every living opposing unit that has a buff manager carries BREAKAWAY. The
	/// first such unit without it returns false at once. A dead caster, or no living opposing unit
	/// with a buff manager, also gives false.
	/// </summary>
	public bool IsOnlyTargetInBreakaway()
	{
		if (!Util.IsAlive(m_unit))
		{
			return false;
		}

		bool flag = false;

		string tag = (m_unit.CompareTag("Guardian") ? "Monster" : "Guardian");


		List<Unit> target_list = UnitManager.i.GetListFromTag(tag);

		// Units without a buff manager neither set the flag nor stop the loop.
		foreach (Unit u in target_list)
		{
			if (u == null || u.DEATH)
			{
				continue;
			}
			UnitBuffManager buffManager = u.UnitBuffManagerComp;
			if (buffManager != null)
			{
				if (buffManager.Get(BUFF_EFFECT_TYPE.BREAKAWAY) != null)
				{
					flag = true;
				}
				else
				{
					// 불가능 우선
					return false;
				}
			}
		}
		// Three living enemies, all with BREAKAWAY, give true; if the second lacks it, the result
		// is false before the third is looked at.
		return flag;
	}

	/// <summary>
	/// Uses the same resurrection-list gate: skills not in the list return true. A listed skill
	/// returns true only when its scope has at least one dead card.
	/// </summary>
	public bool IsDeadCardData()
	{
        #region 부활 시 예외처리
        bool flag = true;

        // 예외 스킬 아이디는 return true
        ReadOnlyCollection<int> list = UnitExceptSkillList.ResurrectionSkillList();
        foreach (int id in list)
        {
            if (id == UNIQUE_ID) flag = false;
        }
        if (flag) return true;
        #endregion

        // ALL and ALL_IGNORE_SELF combine both dead-card lists into a new list. The other cases
        // point at one of the manager's lists directly, and this method only reads it.
        List<CardData> card_list = new List<CardData>();

        // 대상 설정에 따른 scope 설정
        switch (m_fight.m_target_team)
        {
            case UNIT_TARGET_TEAM.ALL:
            case UNIT_TARGET_TEAM.ALL_IGNORE_SELF:
                card_list.AddRange(UnitManager.i.m_cards_myteam_death);
                card_list.AddRange(UnitManager.i.m_cards_monster_wave_death);
                break;

            case UNIT_TARGET_TEAM.ALLY:
            case UNIT_TARGET_TEAM.ALLY_IGNORE_SELF:
                if (m_unit.CompareTag("Guardian"))
                {
                    // ALLY means the caster's own side: Guardians read the team's dead cards, and
                    // all other casters read the monster wave's dead cards.
                    card_list = UnitManager.i.m_cards_myteam_death;
                }
                else
                {
                    card_list = UnitManager.i.m_cards_monster_wave_death;
                }
                break;
            case UNIT_TARGET_TEAM.ENEMY:
                if (m_unit.CompareTag("Guardian"))
                {
                    card_list = UnitManager.i.m_cards_monster_wave_death;
                }
                else
                {
                    card_list = UnitManager.i.m_cards_myteam_death;
                }
                break;
        }

        // ALL_IGNORE_MY_KIND and any other team value keep the empty list, so the result is false.
        if (card_list.Count > 0) return true;

        return false;
    }


	/// <summary>
	/// Skills not in the invocation list always pass. Listed skills need a running game, an enemy
	/// wave that is not wiped out, and a living caster.
	/// </summary>
	public bool IsEnableSkillForInvocation()
	{
		bool flag = true;

		// 예외 스킬 아이디는 return true
		ReadOnlyCollection<int> list = UnitExceptSkillList.InvocationSkillList();
		foreach (int id in list)
		{
			if (id == UNIQUE_ID) flag = false;
		}
		if (flag) return true;


		bool canInvoke = !IngameBase.i.IsFinishedGame && !IngameBase.i.IsAnnihilationEnemyWave && Util.IsAlive(m_unit);

		if (canInvoke) return true;

		return false;
	}

	/// <summary>
	/// Applies the skill's start-of-skill options in a fixed order: stat bonuses on the caster
	/// first, then buff removal and buff-time changes on whole sides.
	/// </summary>
	private void ActiveOptionAtSkillStarting()
	{
		// The physical attack bonus applies only to a physical attacker, and the magical one only
		// to a magical attacker. Both defence bonuses apply to every caster.
		if (m_optionManager.IsExist(ACTIVE_SKILL_OPTION_TYPE.SKILL_PHYSICAL_ATTACK_STAT_ADD_RATE_SELF))
		{
			if (m_unit.m_cd.AttackType == SOUL_DAMAGE_TYPE.PHYSICAL)
			{
				// The bonus is a share of the card's total stat: a total attack of 200 and a rate
				// of 0.1 add 20 to AttackPoint.
				m_unit.AttackPoint += m_unit.m_cd.GetTotalStat(CardData.Status.Attack)
					* m_optionManager.GetRateValue(ACTIVE_SKILL_OPTION_TYPE.SKILL_PHYSICAL_ATTACK_STAT_ADD_RATE_SELF);
			}
		}

		if (m_optionManager.IsExist(ACTIVE_SKILL_OPTION_TYPE.SKILL_PHYSICAL_DEFENSE_STAT_ADD_RATE_SELF))
		{
			m_unit.PhysicalDP += m_unit.m_cd.GetTotalStat(CardData.Status.PhysicalDefence)
				* m_optionManager.GetRateValue(ACTIVE_SKILL_OPTION_TYPE.SKILL_PHYSICAL_DEFENSE_STAT_ADD_RATE_SELF);
		}

		if (m_optionManager.IsExist(ACTIVE_SKILL_OPTION_TYPE.SKILL_MAGICAL_ATTACK_STAT_ADD_RATE_SELF))
		{
			if (m_unit.m_cd.AttackType == SOUL_DAMAGE_TYPE.MAGICAL)
			{
				m_unit.AttackPoint += m_unit.m_cd.GetTotalStat(CardData.Status.Attack)
					* m_optionManager.GetRateValue(ACTIVE_SKILL_OPTION_TYPE.SKILL_MAGICAL_ATTACK_STAT_ADD_RATE_SELF);
			}
		}

		if (m_optionManager.IsExist(ACTIVE_SKILL_OPTION_TYPE.SKILL_MAGICAL_DEFENSE_STAT_ADD_RATE_SELF))
		{
			m_unit.MagicalDP += m_unit.m_cd.GetTotalStat(CardData.Status.MagicalDefence)
				* m_optionManager.GetRateValue(ACTIVE_SKILL_OPTION_TYPE.SKILL_MAGICAL_DEFENSE_STAT_ADD_RATE_SELF);
		}

		if (m_optionManager.IsExist(ACTIVE_SKILL_OPTION_TYPE.SKILL_ATTACK_SPEED_STAT_ADD_RATE_SELF))
		{
			float addValue = m_unit.m_cd.GetTotalStat(CardData.Status.AttackSpeed)
				* m_optionManager.GetRateValue(ACTIVE_SKILL_OPTION_TYPE.SKILL_ATTACK_SPEED_STAT_ADD_RATE_SELF);
			// The attack speed bonus is added to the current attack speed through its get and set
			// pair: a total of 1.2 with a rate of 0.25 adds 0.3.
			m_unit.m_attack_speed.set(m_unit.m_attack_speed.get() + addValue);
		}

		string tag = m_unit.tag;
		// The opposing side is the opposite tag, compared with ==. Any caster not tagged Guardian
		// has Guardians as its opposing side.
		string opKind = (m_unit.tag == UnitData.TAG_GUARDIAN) ? UnitData.TAG_MONSTER : UnitData.TAG_GUARDIAN;


		if (m_optionManager.IsExist(ACTIVE_SKILL_OPTION_TYPE.SKILL_REMOVE_BUFF))
		{
			List<Unit> target_list = UnitManager.i.GetListFromTag(opKind);
			foreach (Unit u in target_list)
			{
				u.RemoveBuffAll(BUFF_GOB_TYPE.GOOD, BUFF_END_TYPE.DISPELL);
			}
		}

		if (m_optionManager.IsExist(ACTIVE_SKILL_OPTION_TYPE.SKILL_REMOVE_DEBUFF))
		{
			List<Unit> target_list = UnitManager.i.GetListFromTag(tag);
			foreach (Unit u in target_list)
			{
				u.RemoveBuffAll(BUFF_GOB_TYPE.BAD, BUFF_END_TYPE.DISPELL);
			}
		}

		// Scales the remaining time of harmful buffs on the caster's own side by 1 minus the rate:
		// a rate of 0.3 gives a multiple of 0.7. A rate of 0 or less changes nothing.
		if (m_optionManager.IsExist(ACTIVE_SKILL_OPTION_TYPE.SKILL_DEBUFF_TIME_SUB_RATE))
		{
			List<Unit> target_list = UnitManager.i.GetListFromTag(tag);
			foreach (Unit u in target_list)
			{
				float value = m_optionManager.GetRateValue(ACTIVE_SKILL_OPTION_TYPE.SKILL_DEBUFF_TIME_SUB_RATE);
				if (value > 0f && u.UnitBuffManagerComp != null)
				{
					foreach (BuffObject buff in u.UnitBuffManagerComp.GetList(BUFF_GOB_TYPE.BAD))
					{
						buff.SetRunTimeMultiple(1f - value);
					}
				}
			}
		}

		// Scales the time of harmful buffs on the opposing side by 1 plus the rate: a rate of 0.3
		// gives 1.3. Units without a buff manager are skipped.
		if (m_optionManager.IsExist(ACTIVE_SKILL_OPTION_TYPE.SKILL_DEBUFF_ADD_RATE))
		{
			List<Unit> target_list = UnitManager.i.GetListFromTag(opKind);
			foreach (Unit u in target_list)
			{
				float value = m_optionManager.GetRateValue(ACTIVE_SKILL_OPTION_TYPE.SKILL_DEBUFF_ADD_RATE);
				if (value > 0f && u.UnitBuffManagerComp != null)
				{
					foreach (BuffObject buff in u.UnitBuffManagerComp.GetList(BUFF_GOB_TYPE.BAD))
					{
						buff.SetRunTimeMultiple(1f + value);
					}
				}
			}
		}
	}

	/// <summary>
	/// Runs after the bullets are created in Shoot. The only option handled here is the caster's HP
	/// cost.
	/// </summary>
	private void ActiveOptionAtSkillFire()
	{
		if (m_optionManager.IsExist(ACTIVE_SKILL_OPTION_TYPE.SKILL_HP_SUB_RATE_SELF))
		{
			// The cost is a share of current HP, not maximum HP: HP 1000 at a rate of 0.05 loses
			// 50. The number shown is rounded up, so a loss of 12.3 shows 13.
			float value = m_unit.HP * m_optionManager.GetRateValue(ACTIVE_SKILL_OPTION_TYPE.SKILL_HP_SUB_RATE_SELF);
			m_unit.HP -= value;
			ParticlePlayer.i.DamageEffect(Mathf.CeilToInt(value), gameObject, DAMAGE_TEXT_TYPE.SkillDamageText);
		}
	}

	/// <summary>
	/// The damage percentage grows linearly with levels above 1. Level 1 or lower adds nothing. At
	/// level 4, with ap_per 120 and ap_per_add 10, the result is (120 + 10 × 3) × 0.01 = 1.5.
	/// </summary>
	private float GetActiveSkillAPPercentValue(ActiveSkillObject skillObject)
	{
		int skill_level = skillObject.SKILL_LEVEL > 1 ? (skillObject.SKILL_LEVEL - 1) : 0;

		float varValueBegin = DF.TABLE.DB_skill_active.GetFloat(DF.DB_skill_active.ap_per, skillObject.ACTIVE_SKILL_KEY);
		float varValueAdd = DF.TABLE.DB_skill_active.GetFloat(DF.DB_skill_active.ap_per_add, skillObject.ACTIVE_SKILL_KEY);

		return (varValueBegin + (varValueAdd * skill_level)) * 0.01f;// 반드시나눠줘야합니다.
	}

	/// <summary>
	/// Follows the same level rule as the damage percentage: at level 3 with buff_per 20 and
	/// buff_per_add 5, the rate is (20 + 10) × 0.01 = 0.3.
	/// </summary>
	private float GetBuffRateInActiveSkill(ActiveSkillObject skillObject)
	{
		int skill_level = skillObject.SKILL_LEVEL > 1 ? (skillObject.SKILL_LEVEL - 1) : 0;

		float varValueBegin = DF.TABLE.DB_skill_active.GetFloat(DF.DB_skill_active.buff_per, skillObject.ACTIVE_SKILL_KEY);
		float varValueAdd = DF.TABLE.DB_skill_active.GetFloat(DF.DB_skill_active.buff_per_add, skillObject.ACTIVE_SKILL_KEY);
		return (varValueBegin + (varValueAdd * skill_level)) * 0.01f; // 반드시나눠줘야합니다.
	}

	/// <summary>
	/// The runtime is not scaled by 0.01: at level 3, with buff_runtime 3 and buff_runtime_add 0.5,
	/// it returns 3 + 0.5 × 2 = 4.
	/// </summary>
	private float GetBuffRuntimeValueInActiveSkill(ActiveSkillObject skillObject)
	{
		int skill_level = skillObject.SKILL_LEVEL > 1 ? (skillObject.SKILL_LEVEL - 1) : 0;

		float varValueBegin = DF.TABLE.DB_skill_active.GetFloat(DF.DB_skill_active.buff_runtime, skillObject.ACTIVE_SKILL_KEY);
		float varValueAdd = DF.TABLE.DB_skill_active.GetFloat(DF.DB_skill_active.buff_runtime_add, skillObject.ACTIVE_SKILL_KEY);
		return varValueBegin + (varValueAdd * skill_level);
	}

	/// <summary>
	/// Picks the step script by UNIQUE_ID. Several ids share one script, as the grouped cases below
	/// show. An id with no case logs an error, and the table-driven builder is not used in its
	/// place.
	/// </summary>
	private void BuildUserScript()
	{
		// DB를 벗어나는 조건 (ActiveSkillObject 클래스에서 함수 하나로 뽑아낸거)
		switch (UNIQUE_ID)
		{
			case 1012: skill_W_CrossBow_2(); break; // 석궁 수도사 2성
			case 1018: skill_W_Shield_2(); break; // 창병 2성
			case 1019: skill_W_Griffin_1(); break; // 그리핀
			case 1038: skill_D_SkullSoldier2_2(); break; // 해골부대장2성
			case 1041: skill_D_Hound_1(); break; // 지옥의 번견
			case 1049: skill_D_Ghost_1(); break; // 유령
			case 1050: skill_D_Ghost_2(); break; // 원혼정화
			case 1055: skill_D_Warrior_1(); break; // 전사
			case 1064: skill_D_Rich_2(); break; // 좀비
			case 1065: skill_D_HellHound_1(); break; // 헬하운드
			case 1072: skill_D_DarkKnight_2(); break; // 다크 나이트
			case 1073: skill_D_Vampire_1(); break; // 네크로맨서
			case 1076: skill_G_Armadillo_2(); break; // 아르마딜로
			case 1080: skill_G_Spirit_2(); break; // 정령
			case 1090: skill_G_Elf_2(); break; // 점술사
			case 1094: skill_G_Horse_2(); break; // 캥캥이
			case 1097: skill_G_Druid_1(); break; // 드루이드
			case 1101: skill_G_FireFox_2(); break; // 미호
			case 1107: skill_G_WolfThief_1(); break; // 늑대도적
			case 1108: skill_G_WolfThief_2(); break; // 늑대도적 2성
			case 1110: skill_G_WolfMagician_2(); break; // 늑대마법사 2성
			// These three ids all run the same script.
			case 1077:
			case 1111:
			case 1300: skill_G_WolfRaider_1(); break; // 늑대궁수
			case 1114: skill_B_Marine_2(); break; // 해병 2성
			case 1132: skill_B_Freinture_2(); break; // 불의 정령
			case 1136: skill_B_Jinni_2(); break; // 물의 정령
			case 1139:
			case 1141: skill_B_Bear_1(); break; // 곰돌이
			case 1148: skill_R_Harpy_2(); break; // 하피
			case 1149: skill_R_Rogue_1(); break; // 로그
			case 1150: skill_R_Rogue_2(); break; // 로그 2성
			case 1161: skill_R_Sword_2(); break; // 마검사
			case 1168: skill_R_Ifrit_2(); break; // 이프리트
			case 1180: skill_R_StoneGolem_1(); break; // 스톤 골렘
			case 1184:
			case 1186:
			case 1188:
			case 1190:
			case 1192:
			case 1194: skill_G_Slime_2(); break; // 슬라임
			case 1212: skill_CH_Abel_1(); break; // 아벨
			case 1213: skill_H_Siegfried_1(); break; // 지크프리트
			case 1214: skill_H_Siegfried_2(); break; // 지크프리트 2성
			case 1218: skill_H_Joan_2(); break; // 잔 다르크
			case 1219: skill_H_Hekate_1(); break; // 헤카테

			default:
                Debug.LogError("해당 유저스크립트가 존재하지 않습니다. 유니크 번호: " + UNIQUE_ID);
				break;
		}
	}

	/// <summary>
	/// Turns off ball control, selects a target with the user-script condition, flies, then dashes
	/// to the target centre at speed 20. It fires at the target before the end animation and the
	/// backdown step.
	/// </summary>
	private void skill_W_Griffin_1()
	{
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_start, SKILL_ANIM_NUMBER, false, false, false);
		FuncFly(2f, 0.5f);
		FuncShowBubbleText(string.Empty);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_move, SKILL_ANIM_NUMBER, false, false, true);
		FuncDash(0f, 20f, DASH_POS_TYPE.TARGET_CENTER, iTween.EaseType.linear, false);
		FuncShoot();
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_end, SKILL_ANIM_NUMBER, true, false, false);
		FuncBackdown(3f, false, true);
	}

	public void skill_W_CrossBow_2()
	{
		FuncShowBubbleText(String.Empty);
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
		// The hold lasts 5 and its looping effect is stopped right after it, before the end
		// animation.
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_start, SKILL_ANIM_NUMBER, false);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_move, SKILL_ANIM_NUMBER, false, false, false);
		FuncPlaytHoldingEffect(SKILL_EFFECT_POS_TYPE.SELF_HOLD_FORWARD_POINT);
		FuncHolding(5f, false, false);
		FuncStopLoopEffect();
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_end, SKILL_ANIM_NUMBER, true);
	}

	public void skill_W_Shield_2()
	{
		FuncShowBubbleText(String.Empty);
		FuncRun(3f, 2f, TYPE_ANI_ACTION.run);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_start, SKILL_ANIM_NUMBER, false);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_move, SKILL_ANIM_NUMBER, false, false, true);
		FuncGuard();
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_end, SKILL_ANIM_NUMBER, true);
	}

	public void skill_W_Lancer_2()
	{
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
		FuncShowBubbleText(String.Empty);
		FuncHorseGroupEffect(SKILL_EFFECT_POS_TYPE.SCREEN_CENTER, "fx_target_skill_knightRush", "Skill", false);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill, SKILL_ANIM_NUMBER, true);
	}

	public void skill_D_Ghost_1()
	{
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
		FuncRun(2f, 2f, TYPE_ANI_ACTION.run);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_start, SKILL_ANIM_NUMBER, false);
		FuncShowBubbleText(String.Empty);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_move, SKILL_ANIM_NUMBER, false, false, false);
		// The effect is the fight's own hit effect, read from the effect table in SetFightDB.
		FuncGlobalSkillEffect(SKILL_EFFECT_POS_TYPE.TARGET_ZERO_POINT, m_fight.m_effect_hit, m_fight.m_effect_hit_path);
		FuncRebirth(true, true);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_end, SKILL_ANIM_NUMBER, true);
	}

	/// <summary>
	/// Marks this buff for removal on the caster's own side before any step runs. FuncRemoveBuff
	/// later removes the buff type read from the buff table.
	/// </summary>
	public void skill_D_Ghost_2()
	{
		m_reserve_remove_this_buff = true;
		m_reserve_remove_this_buff_is_enemy = false;

		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
		FuncShowBubbleText(String.Empty);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_start, SKILL_ANIM_NUMBER, false, true, false);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_move, SKILL_ANIM_NUMBER, false, false, false);
		FuncShoot();
		FuncHolding(0, true, true);
		FuncRemoveBuff(false, m_fight.m_buffType, BUFF_END_TYPE.DISPELL);
		FuncStopLoopEffect();
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_end, SKILL_ANIM_NUMBER, true);
	}

	public void skill_D_Warrior_1()
	{
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
		FuncShowBubbleText(String.Empty);
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_start, SKILL_ANIM_NUMBER, false);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_move, SKILL_ANIM_NUMBER, false, false, false);
		// Jumps to the front of the target in 0.5 between the move and end animations.
		FuncJump(0.5f, DASH_POS_TYPE.TARGET_FRONT, iTween.EaseType.linear, true);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_end, SKILL_ANIM_NUMBER, true);
	}

	public void skill_D_Rich_2()
	{
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
		FuncShowBubbleText(String.Empty);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill, SKILL_ANIM_NUMBER, true);
        // Summons the creature with id 2170; the summon effect plays after it.
        FuncCreature(100f, 2170, true);
        FuncGlobalSkillEffect(SKILL_EFFECT_POS_TYPE.TARGET_ZERO_POINT, "fx_target_skill_rebirth", "Skill");
    }

	public void skill_D_HellHound_1()
	{
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
		FuncRun(2f, 2f, TYPE_ANI_ACTION.run);
		FuncShowBubbleText(String.Empty);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_start, SKILL_ANIM_NUMBER, false);
		FuncShoot();
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_move, SKILL_ANIM_NUMBER, false, false, true);
		// The bite lasts BUFF_RUNTIME, so it follows the buff runtime columns and the skill level.
		FuncBiteTarget(m_fight.BUFF_RUNTIME, true);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_end, SKILL_ANIM_NUMBER, true);
	}

	public void skill_D_DarkKnight_2()
	{
		// QA 옵션
		FuncShowBubbleText(String.Empty);
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill, SKILL_ANIM_NUMBER, true);
		FuncSignOfBlood();
	}

	public void skill_D_Vampire_1()
	{
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
		// The position is cached before the two teleports. The self effect is hidden around each
		// teleport and shown again after it.
		FuncPosCache();

		FuncShowBubbleText(String.Empty);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_start, SKILL_ANIM_NUMBER, false);
		FuncSetVisiableSelfEffect(false);
		FuncTeleport(false);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_end, SKILL_ANIM_NUMBER, false);

		FuncSetVisiableSelfEffect(true);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_move, SKILL_ANIM_NUMBER, false);
		FuncHideBubbleText();

		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_start, SKILL_ANIM_NUMBER, false);
		FuncSetVisiableSelfEffect(false);
		FuncTeleport(true);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_end, SKILL_ANIM_NUMBER, false);
		FuncSetVisiableSelfEffect(true);
	}

	public void skill_D_SkullSoldier2_2()
	{
		// QA
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
		FuncShowBubbleText(String.Empty);
		FuncShoot();
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill, SKILL_ANIM_NUMBER, true);
		// Sets HP with 1.0 before converting with id 2130.
		FuncSetHP(1.0f);
		FuncConversion(2130, false, true);
	}

	public void skill_G_Armadillo_2()
	{
		// QA
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
		FuncShowBubbleText(String.Empty);
		FuncRun(3f, 2f, TYPE_ANI_ACTION.run);
		FuncArmadilloSkillMove();
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_start, SKILL_ANIM_NUMBER, false);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_move, SKILL_ANIM_NUMBER, false, false, true);
		FuncGuard();
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_end, SKILL_ANIM_NUMBER, true);
	}

	public void skill_G_Slime_2()
	{
		// QA
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
		FuncShowBubbleText(String.Empty);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill, SKILL_ANIM_NUMBER, true);
		// Unlike the other scripts, this one selects its target after the animation step.
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
		FuncRebirth(true, true);
	}

	public void skill_G_Spirit_2()
	{
		// QA
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
		FuncShowBubbleText(String.Empty);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill, SKILL_ANIM_NUMBER, true);
		FuncRebirth(true, true);
	}

	public void skill_G_Elf_2()
	{
		// The only script that sets ball control to LINEAR; most of the others set NONE.
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.LINEAR;

		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
		FuncShowBubbleText(String.Empty);
		FuncShowShadow(false);

		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill, SKILL_ANIM_NUMBER, false);
		FuncSetPosFromAnimation(true);
		FuncShowShadow(true);
	}

	public void skill_G_Horse_2()
	{
		// QA
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
		FuncTeleportBackdown();

		FuncShowBubbleText(String.Empty);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill, SKILL_ANIM_NUMBER, false);
	}

    public void skill_G_Horse_1()
    {
        m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
        FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
        FuncShowBubbleText(String.Empty);
        FuncEnableUnitCollider(10, 0f, 1f, 2f, 5f);
        FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill, SKILL_ANIM_NUMBER, true, false, false);
        FuncDash(1f, 4f, DASH_POS_TYPE.TARGET_BACK, iTween.EaseType.easeOutBack, true);
    }

    public void skill_G_Druid_1()
	{
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;

		FuncShowBubbleText(String.Empty);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill, SKILL_ANIM_NUMBER, true);
		FuncParade("fx_bullet_skill_wolfrundust", "prefabs/Effects/Bullet/", 10, 15f, 0.15f);
	}

	public void skill_G_FireFox_2()
	{
		// QA
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
		// Overrides the 0.5 CC time that SetFightDB set, because this script runs after it.
		m_fight.CC_TIME = 0.2f;
		FuncPosCache();
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
		FuncShowBubbleText(String.Empty);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_start, SKILL_ANIM_NUMBER, false);
		FuncTeleport(false);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_move, SKILL_ANIM_NUMBER, false);
		FuncTeleport(true);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_end, SKILL_ANIM_NUMBER, false);
	}

	public void skill_B_Marine_2()
	{
		// QA 옵션
		FuncShowBubbleText(String.Empty);
		FuncRun(3f, 2f, TYPE_ANI_ACTION.run);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_start, SKILL_ANIM_NUMBER, false);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_move, SKILL_ANIM_NUMBER, false, false, true);
		FuncGuard();
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_end, SKILL_ANIM_NUMBER, true);
	}

	/// <summary>
	/// Clears m_target before the summon, so the effect and summon steps start with no unit target.
	/// </summary>
	public void skill_B_Freinture_2()
	{
		// QA
		m_target = null;
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
		FuncShowBubbleText(String.Empty);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill, SKILL_ANIM_NUMBER, true);
		FuncCreature(100f, 4240, false);
		FuncGlobalSkillEffect(SKILL_EFFECT_POS_TYPE.TARGET_ZERO_POINT, "fx_target_skill_summon", "Skill");
	}

	public void skill_B_Jinni_2()
	{
		// QA
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
		FuncShowBubbleText(String.Empty);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill, SKILL_ANIM_NUMBER, true);
		FuncRebirth(true, false);
	}

	public void skill_B_Bear_1()
	{
		// QA
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
		FuncShowBubbleText(String.Empty);
		FuncEnableUnitCollider(10, 0f, 1f, 2f, 5f);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill, SKILL_ANIM_NUMBER, true, false, false);
		FuncDash(2f, 4f, DASH_POS_TYPE.TARGET_BACK, iTween.EaseType.easeOutBack, true);
	}

	public void skill_R_Harpy_2()
	{
		// QA
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_start, SKILL_ANIM_NUMBER, false, false, false);
		FuncFly(2f, 0.2f);
		FuncShowBubbleText(String.Empty);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_move, SKILL_ANIM_NUMBER, false, false, true);
		FuncDash(0, 20f, DASH_POS_TYPE.TARGET_CENTER, iTween.EaseType.linear);
		FuncShoot();
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_end, SKILL_ANIM_NUMBER, true, false, false);
		FuncBackdown(3f, false, true);
	}

	public void skill_R_Rogue_1()
	{
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
		FuncShowBubbleText(String.Empty);
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_start, SKILL_ANIM_NUMBER, false);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_move, SKILL_ANIM_NUMBER, false, false, false);
		FuncEnableUnitCollider(10, 0f, 1f, 2f, 5f);
		FuncDash(1f, 4f, DASH_POS_TYPE.TARGET_BACK, iTween.EaseType.easeOutBack, true);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_end, SKILL_ANIM_NUMBER, true);
	}

	public void skill_R_Rogue_2()
	{
		// QA
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
		// Makes the unit unable to die before the run behind the target. FuncBeginMoveTarget and
		// FuncEndMoveTarget bracket that run.
		FuncSetUnitNeverDie(true);
		FuncShowBubbleText(String.Empty);
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_start, SKILL_ANIM_NUMBER, false);
		FuncBeginMoveTarget();
		FuncRunTargetBehind(2f, Util.GetSkillAnimationName(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_move, SKILL_ANIM_NUMBER), true);
		FuncEndMoveTarget();
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_end, SKILL_ANIM_NUMBER, true);
	}

	public void skill_R_Sword_2()
	{
		// QA
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
		FuncShowBubbleText(String.Empty);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill, SKILL_ANIM_NUMBER, true);
		FuncParade("fx_target_skill_donkey", "prefabs/Effects/Skill/", 10, 10f, 0.15f);
	}

	public void skill_R_Ifrit_2()
	{
		// QA
		m_target = null;
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
		FuncShowBubbleText(String.Empty);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill, SKILL_ANIM_NUMBER, true);
		FuncCreature(100f, 5240, false);
		FuncGlobalSkillEffect(SKILL_EFFECT_POS_TYPE.TARGET_ZERO_POINT, "fx_target_skill_summon", "Skill");
	}

	public void skill_R_StoneGolem_1()
	{
		FuncShowBubbleText(String.Empty);
		FuncRun(3f, 2f, TYPE_ANI_ACTION.run);
		// Uses the fixed skill1 animation actions instead of the SKILL_ANIM_NUMBER-based ones.
		FuncAnimation(TYPE_ANI_ACTION.skill1_start, false, true);
		FuncAnimation(TYPE_ANI_ACTION.skill1_move, false, false);
		FuncGuard();
		FuncAnimation(TYPE_ANI_ACTION.skill1_end, true, true);
	}

	/// <summary>
	/// Targets the nearest enemy directly, instead of the table's team and user-script condition.
	/// </summary>
	public void skill_H_Joan_1()
	{
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
		// QA
		FuncSelectSkillTarget(UNIT_TARGET_TEAM.ENEMY, UNIT_TARGET_CONDITION.NEAR);
		FuncShowBubbleText(String.Empty);
		FuncRun(3f, 2f, TYPE_ANI_ACTION.run);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill, SKILL_ANIM_NUMBER, true);
	}

	public void skill_H_Joan_2()
	{
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
		// QA
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
		FuncShowBubbleText(String.Empty);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_start, SKILL_ANIM_NUMBER, false);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_move, SKILL_ANIM_NUMBER, false, false, true);

		// Dashes to the target centre with 0.3 and 0 and an elastic ease, between the move and end
		// animations.
		FuncDash(0.3f, 0f, DASH_POS_TYPE.TARGET_CENTER, iTween.EaseType.easeInElastic, true);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_end, SKILL_ANIM_NUMBER, true);
	}

	public void skill_H_Siegfried_1()
	{
		// QA
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
		FuncShowBubbleText(String.Empty);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_start, SKILL_ANIM_NUMBER, false);

		FuncTeleport(false);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_move, SKILL_ANIM_NUMBER, false);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_end, SKILL_ANIM_NUMBER, true);
	}

	public void skill_H_Siegfried_2()
	{
		// QA
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
		FuncShowBubbleText(String.Empty);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill, SKILL_ANIM_NUMBER, true);
		FuncConversion(6990, true, false);
	}

	public void skill_H_Hekate_1()
	{
		// QA
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);

		FuncShowBubbleText(String.Empty);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_start, SKILL_ANIM_NUMBER, false);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_move, SKILL_ANIM_NUMBER, false, false, true);
        FuncPlaytHoldingEffect(SKILL_EFFECT_POS_TYPE.SELF_HOLD_UP_BACK_POINT);
        FuncHolding(5f, false, false);
        FuncStopLoopEffect();
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_end, SKILL_ANIM_NUMBER, true);
	}

    #region Boss
    public void skill_Boss_W_Griffin_1()
    {
    }

    public void skill_Boss_G_Treant_1()
    {
    }

    public void skill_Boss_D_Vampire_2()
    {
    }
    #endregion

    public void skill_G_WolfThief_1()
	{
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
		FuncShowBubbleText(String.Empty);
		FuncAnimation(TYPE_ANI_ACTION.run, true, false, 1.0f);
		// The unit is transparent for the dash behind the target, and opacity returns before the
		// skill animation.
		FuncStartTransparentUnit(0.1f);
		FuncDash(0.3f, 0f, DASH_POS_TYPE.TARGET_BACK, iTween.EaseType.linear, true);
		FuncEndTransparentUnit();
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill, SKILL_ANIM_NUMBER, true);
	}

	public void skill_G_WolfThief_2()
	{
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
		FuncShowBubbleText(String.Empty);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill, SKILL_ANIM_NUMBER, true);
		// Each call makes one clone, so this script creates two.
		FuncCloneSelfUnit();
		FuncCloneSelfUnit();
	}


	public void skill_G_WolfMagician_2()
	{
		// QA
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
		FuncShowBubbleText(String.Empty);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill, SKILL_ANIM_NUMBER, true);
		FuncConversion(3490, true, false);
	}

    public void skill_G_WolfRaider_1()
    {
        m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
        FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
        FuncShowBubbleText(String.Empty);
        // The same collider step as the bear and rogue scripts, except that the last argument is 1
        // instead of 5.
        FuncEnableUnitCollider(10, 0f, 1f, 2f, 1f);
        FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill, SKILL_ANIM_NUMBER, true);
    }

    public void skill_D_Hound_1()
	{
		m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
		FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);
		FuncRun(2f, 2f, TYPE_ANI_ACTION.run);
		FuncShowBubbleText(String.Empty);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_start, SKILL_ANIM_NUMBER, false);
		FuncShoot();
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_move, SKILL_ANIM_NUMBER, false, false, true);
		// Same step sequence as skill_D_HellHound_1; the bite length is BUFF_RUNTIME.
		FuncBiteTarget(m_fight.BUFF_RUNTIME, true);
		FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_end, SKILL_ANIM_NUMBER, true);
	}
    #region 두붓의 켜편들
    public void skill_CH_Abel_1()
    {
        FuncSelectSkillTarget(m_fight.m_target_team, m_fight.m_userscript_target_condition);

        FuncShowBubbleText(String.Empty);
        FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_start, SKILL_ANIM_NUMBER, false);
        // The pull is set up before the move animation, pulled after it, and its effect is hidden
        // before the end animation.
        FuncReadyPull();
        FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_move, SKILL_ANIM_NUMBER, false, true, false);
        FuncPullTarget();
        FuncHidePullEffect();
        FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill_end, SKILL_ANIM_NUMBER, true);


    }
    #endregion
    public void skill_B_QueenBee_1()
    {
        m_fight.m_ball_controll_type = UNIT_BALL_CONTROLL.NONE;
 
        FuncShowBubbleText(String.Empty);
        FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT.skill, SKILL_ANIM_NUMBER, true);
        // The parade uses the fight's bullet effect, with its path wrapped as "prefabs/Effects/" +
        // path + "/": a path of Bullet gives "prefabs/Effects/Bullet/".
        FuncParade(m_fight.m_bullet_effect, "prefabs/Effects/" + m_fight.m_bullet_effect_path + "/", 1, 10f, 0.15f);
    }
}
