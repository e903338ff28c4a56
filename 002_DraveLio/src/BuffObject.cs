/*
 * Runs one timed buff or debuff on a unit as its own GameObject. A caller first configures it
 * through one of the SetBuff overloads: one reads status name and good/bad type from the skill
 * buff table, the other takes them as arguments. Both end in Init, which works out runtime, tick
 * behaviour, damage type and effect names. RunBuff then applies the start-of-buff change, sets the
 * unit buff manager's restriction flags, registers itself and starts RunBuffCR. The coroutine
 * counts the runtime down and calls Remove, which undoes the changes, unregisters the buff and
 * destroys the GameObject.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using TORRALOR;
using DF;
using HelperExtensions;

public class BuffObject : MonoBehaviour
{
	/// <summary>
	/// Seconds of remaining runtime below which the icon flicker starts; for example, a 10 second
	/// buff starts flickering after about 7 seconds.
	/// </summary>
	private const float FLICKERING_START_TIME = 3.0f;


	public string m_status_name = string.Empty;

	/// <summary>
	/// Effect names, positions and paths are filled from DB_skill_buff_fx in Init only when BUFF_ID
	/// is above zero. A position of "world" spawns the effect at this object's position; any other
	/// value attaches it to the unit.
	/// </summary>
	public string m_effect_start_first_name = string.Empty;
	public string m_effect_start_first_name_pos = string.Empty;
	public string m_effect_start_first_name_path = string.Empty;

	public string m_effect_start_second_name = string.Empty;
	public string m_effect_start_second_name_pos = string.Empty;
	public string m_effect_start_second_name_path = string.Empty;

	public string m_effect_end_name = string.Empty;
	public string m_effect_end_name_path = string.Empty;

	public string m_effect_tick_name = string.Empty;
	public string m_effect_tick_name_path = string.Empty;

	public string m_effect_splash_hit_name = string.Empty;
	public string m_effect_splash_hit_name_path = string.Empty;

	/// <summary>
	/// Read by RunTick for the active skill object, by RunTimeBomb as the splash's fight data, and
	/// by CalcBuffValue for TIMEBOMB's skill percentage.
	/// </summary>
	public FightObject m_fight;
	public bool m_is_tick_type;
	/// <summary>
	/// Copied from the source unit only for tick types; it picks which immunity check applies and
	/// the damage type of tick damage.
	/// </summary>
	public SOUL_DAMAGE_TYPE m_soulDamage_type;

	public Unit m_from_unit = null;
    /// <summary>
    /// Passed with each tick's damage or heal.
    /// </summary>
    public string m_from_unit_uuid;
	public Unit m_unit = null;
	/// <summary>
	/// Run once when remaining runtime drops below FLICKERING_START_TIME; when it is null, no
	/// flicker happens.
	/// </summary>
	public BuffIconFlicker m_flicker = null;

	/// <summary>
	/// These values are only read and written through get and set, via the properties below.
	/// </summary>
	private TorraLorInt m_buff_id = new TorraLorInt();
	private TorraLorInt m_skill_id = new TorraLorInt();
	private TorraLorInt m_from_unit_seq = new TorraLorInt();
	private TorraLorFloat m_buff_rate = new TorraLorFloat();
	private TorraLorFloat m_from_unit_ap = new TorraLorFloat();

	private TorraLorFloat m_last_damage = new TorraLorFloat();
	private TorraLorFloat m_calc_value = new TorraLorFloat();
	private TorraLorFloat m_buff_runtime = new TorraLorFloat();

	public BUFF_EFFECT_TYPE m_buff_type;
	public BUFF_GOB_TYPE m_buff_gob_type;

	/// <summary>
	/// Set true only after RunBuff has applied its start-of-buff change. It blocks a second run,
	/// and Remove reverses HP scaling and breakaway only when it is set, so a buff that never
	/// started undoes nothing.
	/// </summary>
	private bool m_is_running = false;
	private bool m_keep_on_death = false;
	public bool KEEP_ON_DEATH { get { return m_keep_on_death; } }

	public Transform m_effect_start_first_transform;
	public Transform m_effect_start_second_transform;
	public Transform m_effect_end_transform;


	public int BUFF_ID
	{
		get { return m_buff_id.get(); }
		set { m_buff_id.set( value ); }
	}

	public int SKILL_ID
	{
		get { return m_skill_id.get(); }
		set { m_skill_id.set( value ); }		
	}

	public float BUFF_RATE
	{
		get { return m_buff_rate.get(); }
		set { m_buff_rate.set( value ); }
	}

	public float LAST_DAMAGE
	{
		get { return m_last_damage.get(); }
		set { m_last_damage.set( value ); }
	}	

	public float CALC_VALUE
	{
		get { return m_calc_value.get(); }
		set { m_calc_value.set( value ); }
	}			
	
	/// <summary>
	/// Set once in Init, decremented by RunBuffCR each counted step, and scaled by
	/// SetRunTimeMultiple.
	/// </summary>
	public float BUFF_RUNTIME
	{
		get { return m_buff_runtime.get(); }
		private set { m_buff_runtime.set( value ); }
	}
	
	/// <summary>
	/// Built in Init only for buff types IngameUtil counts as damage buffs; RunTimeBomb hands it to
	/// m_fight.
	/// </summary>
	public UnitAttackData m_attack_data;
	
	/// <summary>
	/// Table-driven setup. m_fight, m_from_unit and LAST_DAMAGE must be in place before
	/// CalcBuffValue runs, which is why they are assigned first. last_damage is stored only when
	/// from_unit is given. A null unit or a bad type logs an error, destroys the GameObject and
	/// skips Init.
	/// </summary>
	public void SetBuff(Unit from_unit, Unit unit, BUFF_EFFECT_TYPE buff_type, int buff_id, float buff_rate, float buff_runtime, float last_damage = 0.0f, FightObject fight = null)
	{
		if (unit == null)
		{
			Debug.LogError("Fatal Error : Unit is NULL");
			UnityEngine.Object.Destroy(this.gameObject);
			return;
		}

		m_buff_type = buff_type;
		BUFF_RATE = buff_rate;
		m_fight = fight;

		m_unit = unit;
		if (from_unit != null)
		{
			m_from_unit = from_unit;
            m_from_unit_uuid = m_from_unit.UUID;
			LAST_DAMAGE = last_damage;
		}

		CALC_VALUE = CalcBuffValue();

		m_status_name = TABLE.DB_skill_buff.GetString( DB_skill_buff.status_name, buff_id );
		BUFF_ID = buff_id;
		m_buff_gob_type = Util.GetEnumType<BUFF_GOB_TYPE>( TABLE.DB_skill_buff.GetString( DB_skill_buff.gob, buff_id ) );
		// Only BAD and GOOD are accepted; any other value read from the table, such as ALL,
		// rejects the buff.
		if (m_buff_gob_type != BUFF_GOB_TYPE.BAD && m_buff_gob_type != BUFF_GOB_TYPE.GOOD)
		{
			Debug.LogError("Fatal Error : Invalid Buff GOB Type : " + m_buff_gob_type);
			UnityEngine.Object.Destroy(this.gameObject);
			return;
		}

		Init(buff_runtime);


	}

	/// <summary>
	/// Setup from caller-supplied type and status name. Unlike the other overload, a null unit here
	/// only logs and returns, leaving the GameObject in place. m_fight is not assigned here, so
	/// TIMEBOMB's value uses a skill percentage of 0 unless m_fight was set on the object
	/// beforehand.
	/// </summary>
	public void SetBuff(Unit from_unit, Unit unit, BUFF_EFFECT_TYPE buff_type, int buff_id, float buff_rate, float buff_runtime, BUFF_GOB_TYPE buff_gob_type, string status_name)
	{
		if (unit == null)
		{
			Debug.LogError("Fatal Error : Unit is NULL");
			return;
		}

		if (buff_gob_type != BUFF_GOB_TYPE.BAD && buff_gob_type != BUFF_GOB_TYPE.GOOD)
		{
			Debug.LogError("Fatal Error : Invalid Buff Info - GOB Type Error : " + buff_gob_type);
			UnityEngine.Object.Destroy(this.gameObject);
			return;
		}

		m_unit = unit;

		
		if (from_unit != null)
		{
			m_from_unit = from_unit;
            m_from_unit_uuid = m_from_unit.UUID;
		}

		m_buff_gob_type = buff_gob_type;
		m_status_name = status_name == null ? string.Empty : status_name;
		m_buff_type = buff_type;
		BUFF_ID = buff_id;
		BUFF_RATE = buff_rate;

		// CalcBuffValue reads m_buff_type and BUFF_RATE, so they must be assigned before this line.
		CALC_VALUE = CalcBuffValue();

		Init(buff_runtime);
	}

	/// <summary>
	/// Needs m_unit, m_buff_type and m_buff_gob_type set, which both SetBuff overloads guarantee.
	/// keep_on_death is read from the table only for a positive BUFF_ID. The raw runtime goes
	/// through the unit buff manager, which can adjust it by type and good/bad type.
	/// </summary>
	private void Init(float buff_run_time)
	{
		if (BUFF_ID > 0)
		{
			m_keep_on_death = ( TABLE.DB_skill_buff.GetInt( DB_skill_buff.keep_on_death, BUFF_ID ) > 0 );
		}

		BUFF_RUNTIME = m_unit.UnitBuffManagerComp.CalcBuffRunTime( m_buff_type, m_buff_gob_type, buff_run_time );
		
		m_is_tick_type = IsTickType(m_buff_type);

		// 기본공격 데미지 타입 추출 공식
		if ( m_from_unit != null && m_is_tick_type == true )
		{
			m_soulDamage_type = m_from_unit.SoulDamageType;
		}

		// This calls CalcBuffValue again instead of reading CALC_VALUE; the inputs have not
		// changed since SetBuff, so the value is the same.
		if ( IngameUtil.CalcDamageFuncBuff( m_buff_type ) == true )
		{
			m_attack_data = UnitAttackData.Create( CalcBuffValue(), m_from_unit, m_unit, HIT_TYPE.BUFF );
		}

		// Buffs with an id of 0 or below keep whatever effect names were written onto the fields.
		// The CRAZY follow-up stun in Remove relies on this by setting its start effect before
		// RunBuff.
		if ( BUFF_ID > 0 )
		{
			m_effect_start_first_name = TABLE.DB_skill_buff_fx.GetString( DB_skill_buff_fx.effect_start_first, BUFF_ID );
			m_effect_start_first_name_pos = TABLE.DB_skill_buff_fx.GetString( DB_skill_buff_fx.effect_start_first_pos, BUFF_ID );
			m_effect_start_first_name_path = TABLE.DB_skill_buff_fx.GetString( DB_skill_buff_fx.effect_start_first_path, BUFF_ID );

			m_effect_start_second_name = TABLE.DB_skill_buff_fx.GetString( DB_skill_buff_fx.effect_start_second, BUFF_ID );
			m_effect_start_second_name_pos = TABLE.DB_skill_buff_fx.GetString( DB_skill_buff_fx.effect_start_second_pos, BUFF_ID );
			m_effect_start_second_name_path = TABLE.DB_skill_buff_fx.GetString( DB_skill_buff_fx.effect_start_second_path, BUFF_ID );

			m_effect_end_name = TABLE.DB_skill_buff_fx.GetString( DB_skill_buff_fx.effect_end, BUFF_ID );
			m_effect_end_name_path = TABLE.DB_skill_buff_fx.GetString( DB_skill_buff_fx.effect_end_path, BUFF_ID );

			m_effect_tick_name = TABLE.DB_skill_buff_fx.GetString( DB_skill_buff_fx.effect_tick, BUFF_ID );
			m_effect_tick_name_path = TABLE.DB_skill_buff_fx.GetString( DB_skill_buff_fx.effect_tick_path, BUFF_ID );

			m_effect_splash_hit_name = TABLE.DB_skill_buff_fx.GetString( DB_skill_buff_fx.effect_splash_hit, BUFF_ID );
			m_effect_splash_hit_name_path = TABLE.DB_skill_buff_fx.GetString( DB_skill_buff_fx.effect_splash_hit_path, BUFF_ID );
		}
	}

	/// <summary>
	/// Does nothing if already running. A dead unit, a missing buff manager or a runtime of zero or
	/// less ends the buff with ERROR. That end type skips the state re-search in Remove, and
	/// because m_is_running is still false, no reversal happens either.
	/// </summary>
	public void RunBuff() 
	{
		if (m_is_running == true)
			return;

		if ( Util.IsAlive( m_unit ) == false ||
			 m_unit.UnitBuffManagerComp == null ||
			 BUFF_RUNTIME <= 0 )
		{
			Remove(BUFF_END_TYPE.ERROR);
			return;
		}


		#region 버프,디버프별 적용 (일시적 시작부분)
		switch(m_buff_type)
		{
			case BUFF_EFFECT_TYPE.SHIELD:
				m_unit.InitShield( CALC_VALUE );
				break;
			
			case BUFF_EFFECT_TYPE.DIS_SKILL:
				IngameSkillBtns btns = IngameUIMain.Instance.GetSkillButtons( m_unit.UUID );
				if ( btns != null)
					btns.CheckAvail();
				break;

			case BUFF_EFFECT_TYPE.FEAR:
				RunBuffObjectFear();
				break;

			case BUFF_EFFECT_TYPE.UNDEAD:
				m_unit.m_usedUndead = true;
				m_unit.HP = 0; // 체력을 0으로 해주면 Unit.SetHP 에서 죽음 처리가 된다
				break;

			// Scales both maximum and current HP by 1 + rate, and Remove divides by the same
			// factor. With rate 0.2, HP_MAX 1000 becomes 1200 and HP 500 becomes 600. If HP then
			// falls to 300, removal gives HP_MAX 1000 and HP 250.
			case BUFF_EFFECT_TYPE.ABILITY_UP:
				{
					float mulVal = 1f + BUFF_RATE;
					m_unit.HP_MAX *= mulVal;
					m_unit.SetHP(m_unit.HP * mulVal);
					break;
				}

			// Remove divides by 1 - BUFF_RATE, so the rate has to stay under 1 for the change to
			// be reversible. With rate 0.3, HP_MAX 1000 becomes 700, and removal multiplies by
			// 1/0.7 to get back to 1000.
			case BUFF_EFFECT_TYPE.ABILITY_DOWN:
            case BUFF_EFFECT_TYPE.GROGGY:
				{
					float mulVal = 1f - BUFF_RATE;
					m_unit.HP_MAX *= mulVal;
					m_unit.SetHP(m_unit.HP * mulVal);
					break;
				}
			
			// Every other buff is dispelled before this one is added to the manager's list at the
			// end of RunBuff, so it does not remove itself. The state manager stays inactive and
			// the unit flies for the whole runtime until Remove restores both.
			case BUFF_EFFECT_TYPE.BREAKAWAY:
				m_unit.UnitBuffManagerComp.RemoveBuffAll(BUFF_GOB_TYPE.ALL, BUFF_END_TYPE.DISPELL);
				IngameUtil.RemoveBuffByUnit(BUFF_GOB_TYPE.ALL, m_unit);
				m_unit.m_state_manager.ACTIVE = false;
				m_unit.UnitControllerComp.StartFly(2.5f, BUFF_RUNTIME, false);
				break;
				
			case BUFF_EFFECT_TYPE.PROVOCATION:
				// 지배 유발 도발을 해제
				if (m_from_unit != null && !m_from_unit.CompareTag(m_unit.tag) && m_unit.UnitBuffManagerComp.Get(BUFF_EFFECT_TYPE.MINDCONTROL) != null)
				{
					Remove(BUFF_END_TYPE.DISPELL);
					return;
				}

                // Stopping the basic attack and re-searching state makes the unit pick a new
                // target, unless a skill is mid-play.
                if ( m_unit.m_skill_mgr.IsPlaying() == false )
                {
                    m_unit.UnitBasicAttackComp.StopAttack( true );
                    m_unit.m_state_manager.TryStateSearch();
                }

				break;
				
			case BUFF_EFFECT_TYPE.MINDCONTROL:
				// 도발해제
				BuffObject theObj = m_unit.UnitBuffManagerComp.Get(BUFF_EFFECT_TYPE.PROVOCATION);
				// Any provocation on the unit is dispelled, whatever its source. Remove of
				// MINDCONTROL later dispels only a provocation whose source shares the unit's tag.
				if (theObj != null)
					theObj.Remove(BUFF_END_TYPE.DISPELL);

                if ( m_unit.m_skill_mgr.IsPlaying() == false )
                {
                    m_unit.UnitBasicAttackComp.StopAttack( true );
                    m_unit.m_state_manager.TryStateSearch();
                }

                break;
		}
		#endregion


		m_is_running = true;

		UnitBuffManager manager = m_unit.UnitBuffManagerComp;

		// The flags are only set here. Remove does not clear them and instead asks the manager to
		// recheck them once this buff has left its list.
		if ( IsDisSkillBuff() == true )
		{
			manager.IsDisSkill = true;
			if( m_unit.m_skill_mgr.IsPlaying() == true )
			{
				m_unit.m_skill_mgr.Stop( true, true );
			}
		}

		// A playing skill is interrupted only when its target is out of the skill's range; with no
		// skill playing, the unit is put into its stand animation.
		if ( IsDisMoveBuff() == true )
		{
			manager.IsDisMove = true;
			if( m_unit.m_skill_mgr.IsPlaying() == true )
			{
				ActiveSkillObject activeSkill = m_unit.m_skill_mgr.m_activated_skill;
				if ( activeSkill.m_target != null && activeSkill.IsPossibleRange(activeSkill.m_target.transform.position) == false )
				{
					m_unit.m_skill_mgr.Stop( true, true );
				}
			}
			else
			{
				m_unit.RunAnimation(TYPE_ANI_ACTION.stand, 1f, false);
			}
		}

		if ( IsDisBasicAttackBuff() == true )
		{
			manager.IsDisBasicAttack = true;
			m_unit.UnitBasicAttackComp.StopAttack( true );
		}
		
        m_unit.UnitBuffManagerComp.AddBuffObjectToList( this );
        m_unit.UnitBuffManagerComp.AddIcon( this );

        // Outside play mode the buff registers and shows its icon, but no effects play and the
        // coroutine never starts, so it does not count down.
        if ( Application.isPlaying )
        {
            bool resumeOnPause = ( IngameUtil.PauseEffectWhenPause( m_buff_type ) == false );

            if ( m_effect_start_first_name.Length > 0 )
            {
                if ( m_effect_start_first_name_pos.Equals( "world", System.StringComparison.OrdinalIgnoreCase ) == true )
                {
                    m_effect_start_first_transform = ParticlePlayer.i.PlayPrefabWorld( m_effect_start_first_name, m_effect_start_first_name_path, transform.position, 0f, true, false, resumeOnPause );
                }
                else
                {
                    m_effect_start_first_transform = ParticlePlayer.i.PlayPrefabLocal( m_effect_start_first_name, m_effect_start_first_name_path, m_unit.m_unitTransform, Vector3.zero, 0, false, false, resumeOnPause );
                    IngameUtil.AttachObjectToUnit( m_unit, m_effect_start_first_name, m_effect_start_first_transform );
                }
            }

            if ( m_effect_start_second_name.Length > 0 )
            {
                if ( m_effect_start_second_name_pos.Equals( "world", System.StringComparison.OrdinalIgnoreCase ) == true )
                {
                    m_effect_start_second_transform = ParticlePlayer.i.PlayPrefabWorld( m_effect_start_second_name, m_effect_start_second_name_path, transform.position, 0f, true, false, resumeOnPause );
                }
                else
                {
                    m_effect_start_second_transform = ParticlePlayer.i.PlayPrefabLocal( m_effect_start_second_name, m_effect_start_second_name_path, m_unit.m_unitTransform, Vector3.zero, 0, false, false, resumeOnPause );
                    IngameUtil.AttachObjectToUnit( m_unit, m_effect_start_second_name, m_effect_start_second_transform );
                }
            }

		// The coroutine is started by name because Remove stops it by name, and Unity's
		// StopCoroutine with a string only stops coroutines started that way.
		StartCoroutine("RunBuffCR");
        }

	}

	/// <summary>
	/// Each counted step is one fixed update. The alive check sits before the yield, so a unit that
	/// dies ends the buff with DISPELL on the next pass.
	/// </summary>
	IEnumerator RunBuffCR()
	{
		float tick_count = 0;
		float m_tick_time = 2.0f;	/// 도트데미지 주기
		
		while(BUFF_RUNTIME > 0)
		{
			if ( Util.IsAlive( m_unit ) == false )
			{
				Remove(BUFF_END_TYPE.DISPELL);
				yield break;
			}
			
			yield return new WaitForFixedUpdate();
						
			// While paused, or during TIMEOVER or EVENT states, neither the runtime nor the tick
			// counter advances.
			if ( SkillTimeScaler.i.IS_PAUSE == true )
				continue;
			
			bool bEvent = IngameBase.i.STATE == GAME_STATE.TIMEOVER || IngameBase.i.STATE == GAME_STATE.EVENT;
			if (bEvent)
				continue;
			
			float diff = Time.fixedDeltaTime;

			BUFF_RUNTIME -= diff;
			tick_count += diff;

			// The check is strictly greater than, and the counter resets to 0, dropping the
			// overshoot. With 0.02 second steps, a tick fires about every 2.02 seconds, so a 5
			// second poison ticks twice.
			if ( m_is_tick_type == true && tick_count > m_tick_time)
			{
				RunTick();
				tick_count = 0;
			}

			if ( BUFF_RUNTIME < BuffObject.FLICKERING_START_TIME && m_flicker != null  && m_flicker.IsRunning == false)
			{
				// Buff 아이템 아이콘 깜빡깜빡
				m_flicker.Run();
			}
		}

		// Reached only when the runtime runs out; other ends go through Remove directly and stop
		// this coroutine.
		Remove(BUFF_END_TYPE.RUNTIME_ENDED);
	}
	
	/// <summary>
	/// Returns true and shows floating text when the unit is super-active, has SUPER, UNDEAD or
	/// BREAKAWAY, or is immune to this buff's damage type. If the unit lacks its animation or buff
	/// manager component, it returns false and the tick goes ahead.
	/// </summary>
	bool IsImmuneCurrentTick()
	{
		UnitAnimation unitAni = m_unit.UnitAnimationComp;
        UnitBuffManager manager = m_unit.UnitBuffManagerComp;

        if ( unitAni == null || manager == null )
			return false;

        if ( m_unit.SUPER_ON_ACTIVE == true || manager.Get( BUFF_EFFECT_TYPE.SUPER ) != null || manager.Get( BUFF_EFFECT_TYPE.UNDEAD ) != null )
        {
            ParticlePlayer.i.DamageEffect( 0, m_unit.gameObject, DAMAGE_TEXT_TYPE.BuffText, LocalizationManager.Instance.GetString("SYS_ingame_effects_099"), false );
            return true;
        }

        if ( manager.Get( BUFF_EFFECT_TYPE.BREAKAWAY ) != null )
        {
            ParticlePlayer.i.DamageEffect( 0, m_unit.gameObject, DAMAGE_TEXT_TYPE.BuffText, LocalizationManager.Instance.GetString("SYS_ingame_effects_107"), false );
            return true;
        }

		// Only PHYSICAL and MAGICAL have immunity checks; other damage types are never blocked
		// here.
		if ( m_soulDamage_type == SOUL_DAMAGE_TYPE.PHYSICAL )
		{
			if ( m_unit.IsExistPassiveSkill( PASSIVE_EFFECT_TYPE.IMMUNE_PHYSICAL_ALL_ATTACK ) == true ||
				 manager.Get( BUFF_EFFECT_TYPE.IMMUNE_PHYSICAL_ATTACK ) != null )
			{
				ParticlePlayer.i.DamageEffect( 0, m_unit.gameObject, DAMAGE_TEXT_TYPE.BuffText, LocalizationManager.Instance.GetString("SYS_ingame_effects_030"), false );
				return true;
			}
		}
		else if ( m_soulDamage_type == SOUL_DAMAGE_TYPE.MAGICAL )
		{
			if ( m_unit.IsExistPassiveSkill( PASSIVE_EFFECT_TYPE.IMMUNE_MAGICAL_ALL_ATTACK ) == true ||
				 manager.Get( BUFF_EFFECT_TYPE.IMMUNE_MAGICAL_ATTACK ) != null )
			{
				ParticlePlayer.i.DamageEffect( 0, m_unit.gameObject, DAMAGE_TEXT_TYPE.BuffText, LocalizationManager.Instance.GetString("SYS_ingame_effects_028"), false );
				return true;
			}
		}

		return false;
		
	}
	
	
	/// <summary>
	/// The immunity check runs before the per-type switch, so it also suppresses HEAL and FEAR
	/// ticks, not only damage.
	/// </summary>
	void RunTick()
	{
		if ( m_is_tick_type == false )
			return;

		if ( IsImmuneCurrentTick() == true )
		{
			return;
		}
		
		// tick effect
		if (string.IsNullOrEmpty(m_effect_tick_name) == false)
		{
			Transform effectTr = ParticlePlayer.i.PlayPrefabLocal(m_effect_tick_name, m_effect_tick_name_path, m_unit.m_unitTransform);
			IngameUtil.AttachObjectToUnit( m_unit, m_effect_tick_name, effectTr );
            Util.SetEffectDir( m_unit, effectTr, true );
		}

		switch(m_buff_type)
		{

			// Each tick deals CALC_VALUE; with rate 0.1 and last damage 500, that is 50 per tick.
			case BUFF_EFFECT_TYPE.POISONING:		// 중독
			case BUFF_EFFECT_TYPE.BLEEDING:			// 출혈
                m_unit.Fight(CALC_VALUE, m_soulDamage_type, SKILL_COST_TYPE.NONE, null, HIT_TYPE.BUFF, m_fight.m_activeSkillObject, null, m_from_unit_uuid);
                break;
			
			// Each fear tick picks a new random spot, so the unit keeps wandering.
			case BUFF_EFFECT_TYPE.FEAR:
				RunBuffObjectFear();
				break;

            case BUFF_EFFECT_TYPE.HEAL:
                m_unit.Heal(CALC_VALUE, null, HEAL_TYPE.BUFF, m_fight.m_activeSkillObject, m_from_unit_uuid);
                break;

		}
	}

    /// <summary>
    /// Called on a natural end, or on REFRESH of a TIMEBOMB. The end effect is attached to the unit
    /// and always resumes after a pause.
    /// </summary>
    void RunEndEffect()
    {
        if ( string.IsNullOrEmpty( m_effect_end_name ) == true )
            return;

        m_effect_end_transform = ParticlePlayer.i.PlayPrefabLocal( m_effect_end_name, m_effect_end_name_path, m_unit.m_unitTransform, Vector3.zero, 0, false, false, true );
        IngameUtil.AttachObjectToUnit( m_unit, m_effect_end_name, m_effect_end_transform );
        Util.SetEffectDir( m_unit, m_effect_end_transform, true );
    }

	/// <summary>
	/// Stopping the coroutine first keeps it from calling Remove a second time. REFRESH keeps the
	/// icon in place and skips shield clearing and state re-search.
	/// </summary>
	public void Remove(BUFF_END_TYPE buff_end_type = BUFF_END_TYPE.RUNTIME_ENDED)
	{
        if ( Application.isPlaying )
		StopCoroutine("RunBuffCR");

		if ( m_unit != null && m_unit.UnitBuffManagerComp != null )
		{
			m_unit.UnitBuffManagerComp.RemoveBuffObjectFromList(this);

            if ( buff_end_type != BUFF_END_TYPE.REFRESH )
            {
			    m_unit.UnitBuffManagerComp.RemoveIcon(this);
            }
		}

        // The start effects are handed back to the particle player whatever the end type.
        if ( m_effect_start_first_transform != null )
		{
			ParticlePlayer.i.ResetSpawn(m_effect_start_first_transform);
		} 
        if ( m_effect_start_second_transform != null )
		{
			ParticlePlayer.i.ResetSpawn(m_effect_start_second_transform);
		}

        if ( m_effect_end_transform != null )
        {
            ParticlePlayer.i.ResetSpawn( m_effect_end_transform );
        }


        // On a natural end, TIMEBOMB detonates and CRAZY turns into a 2 second stun with a stun
        // top effect.
        if ( buff_end_type == BUFF_END_TYPE.RUNTIME_ENDED )
        {
		RunEndEffect();
			switch(m_buff_type)
	        {
	            case BUFF_EFFECT_TYPE.TIMEBOMB:
	                RunTimeBomb();
	                break;
	
	            case BUFF_EFFECT_TYPE.CRAZY:
	                BuffObject obj = m_unit.UnitBuffManagerComp.AddCustom(m_unit, BUFF_EFFECT_TYPE.STUN, BUFF_GOB_TYPE.BAD, 0, 2.0f, 0, LocalizationManager.Instance.GetString("SYS_ingame_debuff_02"));
	                if (obj != null)
	                {
	                    obj.m_effect_start_first_name = "fx_target_buff_stun_top";
	                    obj.m_effect_start_first_name_path = "Buff";
	                    obj.RunBuff();
	                }
	                break;
			}
        }
        else if ( buff_end_type == BUFF_END_TYPE.REFRESH )
        {
	        switch(m_buff_type)
	        {
	            case BUFF_EFFECT_TYPE.TIMEBOMB:
					RunEndEffect();
	                RunTimeBomb();
	                break;
            }
        }




		if ( buff_end_type != BUFF_END_TYPE.REFRESH )
		{
			switch (m_buff_type)
			{
				case BUFF_EFFECT_TYPE.SHIELD:
					if ( m_unit != null )
						m_unit.SetShield( 0.0f );
					break;
			}
		}

		// The unit's state is re-searched only on deliberate ends; REFRESH, SYSTEM and ERROR skip
		// it.
		if ( buff_end_type != BUFF_END_TYPE.REFRESH && buff_end_type != BUFF_END_TYPE.SYSTEM && buff_end_type != BUFF_END_TYPE.ERROR )
		{
			switch (m_buff_type)
			{
				case BUFF_EFFECT_TYPE.STUN:
				case BUFF_EFFECT_TYPE.DIS_MOVE:
				case BUFF_EFFECT_TYPE.DIS_BASIC_ATTACK:
                    if ( m_unit != null && m_unit.m_skill_mgr.IsPlaying() == false )
                    {
                        m_unit.m_state_manager.TryStateSearch();
                    }
					break;
					
				case BUFF_EFFECT_TYPE.FEAR:
					if ( m_unit != null )
					{
						// The fear buff locked the state manager so the unit kept fleeing; it has
						// to be unlocked before the state search can take effect.
						m_unit.m_state_manager.IS_LOCKED = false;
						m_unit.m_state_manager.TryStateSearch();
					}
					break;

				case BUFF_EFFECT_TYPE.UNDEAD:
					if ( m_unit != null )
					{
						m_unit.StartCoroutine( m_unit.RunDie() );	// 랭킹 리워드와 연관된 킬카운팅이 제대로 동작하지 않아서 일단 그냥 죽도록 처리 !!
					}
					break;

				case BUFF_EFFECT_TYPE.MINDCONTROL:
					BuffObject theObj = m_unit.UnitBuffManagerComp.Get(BUFF_EFFECT_TYPE.PROVOCATION);
					if (theObj != null && theObj.m_from_unit != null && theObj.m_from_unit.CompareTag(m_unit.tag))
						theObj.Remove(BUFF_END_TYPE.DISPELL);
					break;
					
			}
		}

		// Reverses the start-of-buff change with the inverse factor and brings a breakaway unit
		// back to ground and active state.
		if (m_is_running == true)
		{
			switch (m_buff_type)
			{
				case BUFF_EFFECT_TYPE.ABILITY_UP:
				{
                    if ( m_unit != null )
                    {
					float mulVal = 1f / (1f + BUFF_RATE);
					m_unit.HP_MAX *= mulVal;
					m_unit.SetHP(m_unit.HP * mulVal);
					}
					
					break;
				}
				
				case BUFF_EFFECT_TYPE.ABILITY_DOWN:
                case BUFF_EFFECT_TYPE.GROGGY:
				{
                    if ( m_unit != null )
                    {
					float mulVal = 1f / (1f - BUFF_RATE);
					m_unit.HP_MAX *= mulVal;
					m_unit.SetHP(m_unit.HP * mulVal);
					}

					break;
				}
				
				case BUFF_EFFECT_TYPE.BREAKAWAY:
				{
                    if ( m_unit != null )
                    {
					iTween.Stop( m_unit.gameObject );
					m_unit.UnitControllerComp.SetStartAirBorne( true );
					m_unit.m_state_manager.ACTIVE = true;
					m_unit.m_state_manager.TryStateSearch();
					}

					break;
				}
			}
		}

		// Runs after this buff has left the manager's list, so the recheck counts only the buffs
		// that remain.
		if ( m_unit != null && m_unit.UnitBuffManagerComp != null)
		{
			UnitBuffManager manager = m_unit.UnitBuffManagerComp;
			if ( IsDisSkillBuff() == true )
			{
				manager.CheckDisSkill();
			}
			if ( IsDisMoveBuff() == true )
			{
				manager.CheckDisMove();
			}
			if ( IsDisBasicAttackBuff() == true )
			{
				manager.CheckDisBasicAttack();
			}
		}

		UnityEngine.Object.Destroy(this.gameObject);
	}

	/// <summary>
	/// Moves the unit to a random point up to 3 units away on x and 0.3 on z, then locks its state
	/// manager so normal state searches do not override the move.
	/// </summary>
	void RunBuffObjectFear()
	{
		Vector3 pos = m_unit.m_unitTransform.position;
		pos.x += Random.Range(-3.0f, 3.0f);
		pos.z += Random.Range(-0.3f, 0.3f);
		
		m_unit.m_state_manager.m_targetPosition = pos;
		m_unit.m_state_manager.TryStateMoveToPosition(2.0f);
		m_unit.m_state_manager.IS_LOCKED = true;
	}


	/// <summary>
	/// Writes into the shared fight object, marking it as an attack with the data built in Init. It
	/// then spawns a splash at the unit's position carrying the source unit and the unit's tag.
	/// </summary>
	void RunTimeBomb()
	{
		m_fight.m_attack_or_heal = ATTACK_OR_HEAL.ATTACK;
		m_fight.m_attack_data = m_attack_data;
		
		GameObject splash = new GameObject("splash");
		splash.AddComponent<SkillSplashObject>().Reset(m_unit.m_unitTransform.position, m_from_unit, m_fight, m_unit.tag);
	}


	bool IsTickType(BUFF_EFFECT_TYPE buff_type)
	{
		switch(buff_type)
		{
			case BUFF_EFFECT_TYPE.POISONING:		// 중독
			case BUFF_EFFECT_TYPE.HEAL:				// 치유
			case BUFF_EFFECT_TYPE.BLEEDING:			// 출혈
			case BUFF_EFFECT_TYPE.FEAR:
				return true;
				
			// 기타 : Tick 계산 없음
			default:
				return false;
		}
	}
	
	/// <summary>
	/// Examples: SHIELD with rate 0.5 and attack 200 gives 100. HEAL with rate 0.3, attack 200 and
	/// HealAdd 120 gives 0.3 × 200 × 1.2 = 72. TIMEBOMB ignores the rate and multiplies attack by
	/// the fight's skill percentage. A missing source or fight contributes 0.
	/// </summary>
	float CalcBuffValue()
	{
		switch(m_buff_type)
		{
			case BUFF_EFFECT_TYPE.SHIELD:
				return (BUFF_RATE * ((m_from_unit != null) ? m_from_unit.AttackPoint : 0f) );
				
			case BUFF_EFFECT_TYPE.HEAL:				// 치유
				return BUFF_RATE*((m_from_unit != null) ? m_from_unit.AttackPoint*m_from_unit.HealAdd*0.01f : 0f);
				
			case BUFF_EFFECT_TYPE.POISONING:		// 중독
			case BUFF_EFFECT_TYPE.BLEEDING:			// 출혈
				return (BUFF_RATE * LAST_DAMAGE );
				
            case BUFF_EFFECT_TYPE.TIMEBOMB:         // 데미지 고정
                float ap = ((m_from_unit != null) ? m_from_unit.AttackPoint : 0f);
                float per = (m_fight != null) ? m_fight.ACTIVE_SKILL_PER : 0f;
                return ( ap * per );

			default:
				return 0f;
		}
	}

	/// <summary>
	/// Scales the remaining runtime, so it works mid-run because the coroutine rereads BUFF_RUNTIME
	/// each step; 6 seconds left with rate 0.5 becomes 3. Types with a constant runtime are left
	/// alone.
	/// </summary>
	public void SetRunTimeMultiple( float rate )
	{
		if ( IngameUtil.HasConstRunTime( m_buff_type ) == true )
			return;

		BUFF_RUNTIME *= rate;

	}


	/// <summary>
	/// These three predicates decide which manager flags RunBuff sets and which ones Remove
	/// rechecks. STUN and BREAKAWAY block all three actions. FEAR blocks skills and basic attacks
	/// but not movement, since fear moves the unit itself.
	/// </summary>
	public bool IsDisBasicAttackBuff()
	{
		switch ( m_buff_type )
		{
			case BUFF_EFFECT_TYPE.STUN:
			case BUFF_EFFECT_TYPE.DIS_BASIC_ATTACK:
			case BUFF_EFFECT_TYPE.BREAKAWAY:
			case BUFF_EFFECT_TYPE.FEAR:
				return true;
		}

		return false;
	}

	public bool IsDisMoveBuff()
	{
		switch ( m_buff_type )
		{
			case BUFF_EFFECT_TYPE.STUN:
			case BUFF_EFFECT_TYPE.DIS_MOVE:
			case BUFF_EFFECT_TYPE.BREAKAWAY:
				return true;
		}
		
		return false;
	}

	/// <summary>
	/// MINDCONTROL and GROGGY appear only here, so they block skills but leave movement and basic
	/// attacks alone.
	/// </summary>
	public bool IsDisSkillBuff()
	{
		switch ( m_buff_type )
		{
			case BUFF_EFFECT_TYPE.FEAR:
            case BUFF_EFFECT_TYPE.MINDCONTROL:
			case BUFF_EFFECT_TYPE.STUN:
			case BUFF_EFFECT_TYPE.DIS_SKILL:
			case BUFF_EFFECT_TYPE.BREAKAWAY:
            case BUFF_EFFECT_TYPE.GROGGY:
				return true;
		}

		return false;
	}
}
