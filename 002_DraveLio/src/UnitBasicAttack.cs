/*
 * Drives a unit's basic attack. Init builds the attack entries from table rows, RunSearch picks a
 * target, and PlayAttack starts the Attacking coroutine. Attacking waits out the cooldown and any
 * running skill, turns toward the target, plays the attack animation scaled by attack speed and
 * then starts the next cooldown. Shoot delivers the hit through Shot as a bullet, a splash or a
 * direct fight, on one or several targets. The cooldown ticks in FixedUpdate and is frozen while
 * the attack animation plays, while skills pause time and outside normal play; target selection
 * also switches the unit's AI state to SEARCH.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UnitBasicAttack : MonoBehaviour
{
	public Unit m_unit;
	/// <summary>
	/// Target set by PlayAttack or picked again inside Attacking; Shoot reuses it and replaces it
	/// when it is no longer alive.
	/// </summary>
	Unit m_target_cache;
	/// <summary>
	/// Seconds left before the next basic attack; UpdateCoolTime counts it down until it settles
	/// just below zero.
	/// </summary>
	float m_remainCoolTime;

	/// <summary>
	/// Attack entries appended by ResetFightInfo, one per existing table row; every lookup in this
	/// class uses the entry at PLAYING_ATTACK_KEY.
	/// </summary>
	public List<FightObject> m_fights = new List<FightObject>();

	TORRALOR.TorraLorInt m_playingAttackKey = new TORRALOR.TorraLorInt();	// 플레이 중인 공격 KEY(기본공격만 사용하므로 항상 고정값인 0을 리턴)
	public int PLAYING_ATTACK_KEY { get { return m_playingAttackKey.get(); } set { m_playingAttackKey.set(value); } }

	/// <summary>
	/// Binds the unit and loads its attack entries; this must run before RunSearch, Attacking or
	/// Shoot index m_fights.
	/// </summary>
	public void Init(Unit unit)
	{
		m_unit = unit;
		ResetFightInfo();

		PLAYING_ATTACK_KEY = 0;
	}

	/// <summary>
	/// Returns the target for the current entry. When the entry heals and selection fell back to
	/// the unit itself, a unit above half health looks for the farthest ally instead. For example,
	/// HP 60 of HP_MAX 100 gives 60 &gt; 50, so a far ally is picked, while HP 40 keeps the unit
	/// itself as the target.
	/// </summary>
	public Unit RunSearch()
	{
		// An empty list means no rows were loaded; loading is tried again and this call returns no
		// target.
		if (m_fights == null || m_fights.Count == 0)
		{
			Debug.LogError("Fatal Error : Invalid Fight Count");
			Init(m_unit);
			return null;
		}

		Unit target = RunSearchSelectTarget(m_fights[PLAYING_ATTACK_KEY].m_target_team, m_fights[PLAYING_ATTACK_KEY].m_target_condition);

		if (target == m_unit && m_fights[PLAYING_ATTACK_KEY].m_attack_or_heal == ATTACK_OR_HEAL.HEAL)
		{
			// 힐러의 경우, 힐 대상이 없다면 가까운 아군 중 Far 리턴
			if (m_unit.HP > (m_unit.HP_MAX * 0.5f))
			{
				target = RunSearchSelectTarget(UNIT_TARGET_TEAM.ALLY, UNIT_TARGET_CONDITION.FAR);
			}
		}

		return target;
	}

	/// <summary>
	/// Stops any iTween running on this object so a tween does not move the unit during the attack,
	/// then restarts the attack cycle for the given target.
	/// </summary>
	public void PlayAttack(Unit target)
	{
		IS_ATTACK_ANIMATION_PLAYING = false;
		m_target_cache = target;

		iTween.Stop(gameObject);
		StartCoroutine("Attacking");
	}
	/// <summary>
	/// Ends the attack cycle; the stand pose is skipped while a skill is playing so the skill's
	/// animation is not replaced.
	/// </summary>
	public void StopAttack(bool standing = true)
	{
		IS_ATTACK_ANIMATION_PLAYING = false;
        StopCoroutine("Attacking");

        if (standing && !m_unit.m_skill_mgr.IsPlaying())
			m_unit.RunAnimation(TYPE_ANI_ACTION.stand);
    }

	/// <summary>
	/// One attack cycle. Losing the target, or the target leaving attack range, ends the coroutine
	/// after asking the state manager to search again.
	/// </summary>
	IEnumerator Attacking()
	{
		// Shows the stand pose during the wait, unless a skill owns the animation.
		if ((REMAINING_COOLTIME > 0.0f == true) || (m_unit.UnitBuffManagerComp.IsDisBasicAttack == true))
		{
			if (!m_unit.m_skill_mgr.IsPlaying())
				m_unit.RunAnimation(TYPE_ANI_ACTION.stand);
		}

		// Polls each physics step until the cooldown has run out, no skill is playing and no buff
		// disables basic attacks.
		while( REMAINING_COOLTIME > 0.0f || m_unit.m_skill_mgr.IsPlaying() || m_unit.UnitBuffManagerComp.IsDisBasicAttack == true )
		{
			yield return new WaitForFixedUpdate();
		}

		// The target may have died or moved out of range during the wait, so both are checked
		// again before the attack.
		if (!Util.IsAlive(m_target_cache))
		{
			m_unit.m_state_manager.TryStateSearch();
			yield break;
		}
		float dist_to_target = m_unit.UnitTargetFinderComp.GetDistance(m_unit.m_unitTransform.position, m_target_cache.m_unitTransform.position);

		if (!m_unit.m_state_manager.IsAttackDist(dist_to_target, false))
		{
			m_unit.m_state_manager.TryStateSearch();
			yield break;
		}

		// check target
		if (m_target_cache == null || m_fights[PLAYING_ATTACK_KEY].m_attack_or_heal == ATTACK_OR_HEAL.HEAL)
		{
			// change target
			m_target_cache = RunSearchSelectTarget(m_fights[PLAYING_ATTACK_KEY].m_target_team, m_fights[PLAYING_ATTACK_KEY].m_target_condition);
			if (m_target_cache == null)
			{
				// if no target, run searching.
				m_unit.m_state_manager.TryStateSearch();
				yield break;
			}
		}

		Vector3 lookTargetPosition = m_target_cache.transform.position;

		// 대상이 나일 경우 진행방향 쪽으로 회전
		if (m_target_cache == m_unit)
		{
			float x = lookTargetPosition.x;
			// Guardian-tagged units shift the look point +2 on x and all others shift it -2, so a
			// unit that targets itself has a point to face other than its own position.
			float addPosition = m_unit.CompareTag("Guardian") ? 2.0f : -2.0f;
			lookTargetPosition.x = x + addPosition;
		}
		m_unit.LookTargetAni(lookTargetPosition);

		// get skill previous info
#region animation variables setting

		// attack animation
		PLAYING_ATTACK_KEY = 0;


		// A table value of 1 selects attack and 2 selects attack2; any other number keeps the
		// default attack animation.
		int aniNumber = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_basic_attack, DF.DB_basic_attack.animation_number, m_fights[PLAYING_ATTACK_KEY].BASIC_ATTACK_KEY);
		TYPE_ANI_ACTION animationAttackType = TYPE_ANI_ACTION.attack;

		switch (aniNumber)
		{
			case 1:
				animationAttackType = TYPE_ANI_ACTION.attack;
				break;
			case 2:
				animationAttackType = TYPE_ANI_ACTION.attack2;
				break;
		}

		// The base interval comes from the unit's soul row. The cooldown is base × AttackSpeed,
		// and the animation speed reduces to 1 / AttackSpeed. For example, base 2 and AttackSpeed
		// 0.5 give speed 2, so a 1 s clip waits 0.5 s, and the cooldown is 1 s.
		float attackTimeBase = HelperExtensions.TableExtensions.GetFloat(DF.TABLE.DB_soul_base, DF.DB_soul_base.passive_cooltime, m_unit.m_cd.BaseID);
		float animationSpeed = attackTimeBase / (attackTimeBase * m_unit.AttackSpeed);

		m_unit.RunAnimation(animationAttackType, animationSpeed, false);
		m_unit.RunAnimation(TYPE_ANI_ACTION.stand, 1f, true);
		float animationBaseTime = m_unit.m_characterAnimation.GetTime(animationAttackType.ToString());
		// Clip length divided by playback speed gives the real time to wait.
		float animationWaitTime = animationBaseTime / animationSpeed;
#endregion
		// While this flag is true UpdateCoolTime does not tick, so the new cooldown only counts
		// down once the animation ends.
		IS_ATTACK_ANIMATION_PLAYING = true;
		while (animationWaitTime > 0.0f)
		{
			yield return new WaitForFixedUpdate();
			// The remaining time only shrinks while the skill time scaler is not pausing this
			// unit, so a paused attack resumes with the time it had left.
			if (!SkillTimeScaler.i.IsPauseIgnoreUnit(m_unit) )
			{
				animationWaitTime -= Time.fixedDeltaTime;

				// 공격 도중 사거리 짧아졌을 때, 뒷걸음질.
				if (m_target_cache != null && m_target_cache.m_unitTransform != null)
				{
					float dist = Vector3.Distance(m_target_cache.m_unitTransform.position, m_unit.m_unitTransform.position);

					// The unit steps back while the target is closer than three quarters of
					// AttackRange; with AttackRange 4 the threshold is 3. The move goes opposite
					// to the side the unit faces, at 0.2 units per second.
					if (dist < m_unit.AttackRange * 3f / 4f)
					{
						Vector3 dir = (m_unit.IsLookLeft() == true) ? Vector3.right : Vector3.left;
						m_unit.m_characterController.Move(dir * Time.fixedDeltaTime * 0.2f);
					}
				}
			}
		}
		// The flag is cleared before StartCoolTime so the new cooldown can tick from the next
		// physics step.
		IS_ATTACK_ANIMATION_PLAYING = false;

		// cool time
		StartCoolTime(attackTimeBase * m_unit.AttackSpeed);

		// Buff에 의해 기본공격이 유지된 경우 바로 다음 상태로 넘어 가지 않도록.
		if ( !m_unit.m_skill_mgr.IsPlaying() && m_unit.UnitBuffManagerComp != null && !m_unit.UnitBuffManagerComp.IsDisBasicAttack )
		{
			m_unit.m_state_manager.TryStateSearch();
		}

		yield break;
	}

	/// <summary>
	/// Picks one target by the given condition and turns the unit toward it; SELF and GLOBAL both
	/// return the unit itself. Any null result falls back to the nearest target of the team, and
	/// for ALLY finally to the unit itself, so null comes back only for teams other than ALLY.
	/// </summary>
	Unit RunSearchSelectTarget(UNIT_TARGET_TEAM targetType, UNIT_TARGET_CONDITION targetCondition)
	{
		// Every caller gets this SEARCH state change, including the new pick inside Attacking.
		m_unit.m_state_manager.STATE = UNIT_AI_STATE.SEARCH;

		Unit target = null;

		switch (targetCondition)
		{
		case UNIT_TARGET_CONDITION.NEAR:
			target = m_unit.UnitTargetFinderComp.FindNearTarget(targetType, 0.0f);
			if (target)
				m_unit.LookTargetAni(target.transform.position);
			break;

		case UNIT_TARGET_CONDITION.SELF:
			target = m_unit;
			break;

		case UNIT_TARGET_CONDITION.RANDOM:
			target = m_unit.UnitTargetFinderComp.FindRandomTarget(targetType, 0.0f);
			if (target)
				m_unit.LookTargetAni(target.transform.position);
			break;

		case UNIT_TARGET_CONDITION.FAR:
			target = m_unit.UnitTargetFinderComp.FindFarTarget(targetType, 0.0f);
			if (target)
				m_unit.LookTargetAni(target.transform.position);
			break;

		case UNIT_TARGET_CONDITION.HP_MIN:
			target = m_unit.UnitTargetFinderComp.FindLowHPTarget(targetType, 0.0f);
			if (target)
			{
				Vector3 lookTargetPosition = target.transform.position;
				// A self result under HP_MIN gets the same ±2 x offset used in Attacking, so the
				// unit does not face its own position.
				if (target == m_unit)
				{
					float addPosition = m_unit.CompareTag("Guardian") ? 2.0f : -2.0f;
					lookTargetPosition.x += addPosition;
				}
				m_unit.LookTargetAni(lookTargetPosition);
			}
			break;

		case UNIT_TARGET_CONDITION.HP_MAX:
			target = m_unit.UnitTargetFinderComp.FindHighHPTarget(targetType, 0.0f);
			if (target)
				m_unit.LookTargetAni(target.transform.position);
			break;

		case UNIT_TARGET_CONDITION.GLOBAL:
			target = m_unit;
			break;

		case UNIT_TARGET_CONDITION.ATK_HIGH:
			target = m_unit.UnitTargetFinderComp.FindHighATKTarget(targetType, 0.0f);
			if (target)
				m_unit.LookTargetAni(target.transform.position);
			break;

		}

		// if no target info..
		if (target == null)
		{
			target = m_unit.UnitTargetFinderComp.FindNearTarget(targetType, 0.0f);
			if (target)
				m_unit.LookTargetAni(target.transform.position);

			// if no target info..
			if (target == null && targetType == UNIT_TARGET_TEAM.ALLY)
				target = m_unit;
		}

		return target;
	}

	/// <summary>
	/// Delivers the hit for the current entry. In step-by-step waves nothing fires during the READY
	/// or EVENT states. A dead cached target is swapped for one supplied by the state manager, and
	/// if no target is left nothing fires.
	/// </summary>
	public void Shoot()
	{
		if (WaveSystemManager.i.m_waveType == INGAME_WAVE_TYPE.STEP_BY_STEP)
		{
			if (IngameBase.i.STATE == GAME_STATE.READY || IngameBase.i.STATE == GAME_STATE.EVENT)
			{	
			    Debug.Log("이벤트중 공격시도로 취소");
			    return;
			}
		}
		if (!Util.IsAlive(m_target_cache))
		{
			m_target_cache = m_unit.m_state_manager.TryStateAttackAtLostTarget(m_fights[PLAYING_ATTACK_KEY].m_target_team);
		}

		if (m_target_cache == null)
		{
		}
		else
		{
			// The multi column sets how many units one basic attack hits, and 1 or less hits only
			// the cached target. For example, multi 3 against five living enemies hits the first
			// three in list order, which need not include the cached target.
			int number = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_basic_attack, DF.DB_basic_attack.multi, m_fights[PLAYING_ATTACK_KEY].BASIC_ATTACK_KEY);
			
			// Multi attack
			if (number > 1)
			{
				List<Unit> target = null;

				switch( m_fights[PLAYING_ATTACK_KEY].m_target_team)
				{
					case UNIT_TARGET_TEAM.ALLY:
						{
							target = UnitManager.i.GetListFromTag( m_unit.tag );
						}
						break;
					case UNIT_TARGET_TEAM.ENEMY:
						{
							// The enemy list uses the opposite tag: Guardian units hit Monster
							// units, and any other unit hits Guardian units.
							target = UnitManager.i.GetListFromTag( m_unit.CompareTag("Guardian") ? "Monster" : "Guardian" );
						}
						break;
					case UNIT_TARGET_TEAM.ALL:
						{
							target = UnitManager.i.GetListAllInOne();
						}
						break;
					case UNIT_TARGET_TEAM.ALL_IGNORE_SELF:
						{
							target = UnitManager.i.GetListAllInOne();
							target.Remove(m_unit);
						}
						break;
				}
				// Only living units are counted, so dead units do not use up any of the `number`
				// slots.
				int shotCount = 0;
				for (int i=0; i<target.Count; i++)
				{
					if (Util.IsAlive(target[i]))
					{
						if (shotCount < number)
						{
							Shot(target[i]);
							shotCount++;
						}
					}
				}
			}
			else
			{
				Shot(m_target_cache);
			}
			
		}
	}

	/// <summary>
	/// Ranged units always fire a bullet object. Melee units with SPLASH spawn an area object at
	/// the target's position, using the target's tag. Other melee attacks apply the fight directly
	/// to the target.
	/// </summary>
	void Shot(Unit target)
	{
		if (m_unit.IsRangeType == true)
		{
			GameObject obj = new GameObject("Bullet_BasicAttack");
			BulletObject bullet = obj.AddComponent<BulletObject>();
			bullet.Reset(m_unit, m_fights[PLAYING_ATTACK_KEY], target);
			bullet.tag = "Bullet";
		}
		else
		{
			if (m_fights[PLAYING_ATTACK_KEY].m_shooting_type == SKILL_SHOOTING_TYPE.SPLASH)
			{
				if (target != null)
				{
					GameObject obj = new GameObject("splash");

					SkillSplashObject script = obj.AddComponent<SkillSplashObject>();
					script.Reset(target.transform.position, m_unit, m_fights[PLAYING_ATTACK_KEY], target.tag);
				}
			}
			else
			{
				m_fights[PLAYING_ATTACK_KEY].StartFight(target, 0, true);
			}
		}
	}

	/// <summary>
	/// Appends up to two entries from basic attack rows BASE_ID+1 and BASE_ID+2 and skips missing
	/// rows. For example, BASE_ID 1000 reads rows 1001 and 1002, and if only 1002 exists it becomes
	/// entry 0. Each entry copies its stats and effect names and parses its enum settings from
	/// table strings.
	/// </summary>
	void ResetFightInfo()
	{
		if (m_unit == null)
		{
			Debug.LogError("Fatal Error : Unit is NULL");
			return ;
		}

		// for fight info count
		for (int i=1; i<3; ++i)
		{
			// initialize fight info
			int keyNum = m_unit.BASE_ID + i;

			if (DB.IsExistRow(DF.TABLE.DB_basic_attack, keyNum) == true)
			{
				FightObject fight = new FightObject();

				fight.m_hit_type = HIT_TYPE.BASIC_ATTACK;
				fight.BASIC_ATTACK_KEY = keyNum;
				fight.m_unit = m_unit;
				fight.BASIC_ATTACK_PER = HelperExtensions.TableExtensions.GetFloat(DF.TABLE.DB_basic_attack, DF.DB_basic_attack.ap_per, keyNum);
				fight.m_hit_time_type = SKILL_HIT_TIME_TYPE.RIGHT_NOW;
				fight.m_effect_hit = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_basic_attack_fx, DF.DB_basic_attack_fx.effect_hit, keyNum, true);
				fight.m_effect_hit_path = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_basic_attack_fx, DF.DB_basic_attack_fx.effect_hit_path, keyNum, true);
				fight.m_bullet_effect = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_basic_attack_fx, DF.DB_basic_attack_fx.effect_bullet, keyNum, true);
				fight.m_bullet_effect_path = HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_basic_attack_fx, DF.DB_basic_attack_fx.effect_bullet_path, keyNum, true);

                fight.BULLET_SPEED = HelperExtensions.TableExtensions.GetFloat(DF.TABLE.DB_basic_attack, DF.DB_basic_attack.bullet_speed, keyNum);
				fight.BOX_SIZE = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_basic_attack, DF.DB_basic_attack.box_per_unit, keyNum);

				fight.m_target_condition = Util.GetEnumType<UNIT_TARGET_CONDITION>(HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_basic_attack, DF.DB_basic_attack.target, keyNum, true), true);
				fight.m_target_team = Util.GetEnumType<UNIT_TARGET_TEAM>(HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_basic_attack, DF.DB_basic_attack.target_team, keyNum, true), true);
				fight.m_shooting_type = Util.GetEnumType<SKILL_SHOOTING_TYPE>(HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_basic_attack, DF.DB_basic_attack.shooting_type, keyNum, true), true);
				fight.m_attack_or_heal = Util.GetEnumType<ATTACK_OR_HEAL>(HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_basic_attack, DF.DB_basic_attack.attack_or_heal, keyNum, true), true);

				fight.m_ball_controll_type = Util.GetEnumType<UNIT_BALL_CONTROLL>(HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_basic_attack, DF.DB_basic_attack.ball_controll_type, keyNum, true), true);

				m_fights.Add(fight);
			}
		}
	}

	// 일반공격 애니메이션 중
	public bool IS_ATTACK_ANIMATION_PLAYING
	{
		get; private set;
	}

	public float REMAINING_COOLTIME
	{
		get { return m_remainCoolTime; }
	}
	// 쿨타임 돌림
	void StartCoolTime(float coolTimeMax)
	{
		// A running cooldown is never extended or restarted; a new value applies only after the
		// previous one has run out.
		if (m_remainCoolTime <= 0.0f)
		{
			m_remainCoolTime = coolTimeMax;
		}
	}
	void UpdateCoolTime()
	{
		// Ticking stops during the attack animation, a skill pause, the READY and EVENT states,
		// after the game finishes, and once the value is below zero.
		if (IS_ATTACK_ANIMATION_PLAYING || m_remainCoolTime < 0.0f || SkillTimeScaler.i.IS_PAUSE ||
			IngameBase.i.STATE == GAME_STATE.READY || IngameBase.i.STATE == GAME_STATE.EVENT || IngameBase.i.IsFinishedGame == true)
			return;
		
		if (m_remainCoolTime >= 0.0f)
			m_remainCoolTime -= Time.fixedDeltaTime;
	}

	void FixedUpdate()
	{
		UpdateCoolTime();
	}
}
