/*
 * Builds an active skill as a queue of coroutine steps and plays them in order. The Func methods
 * pack their arguments into object arrays and append RunAction delegates to m_action_queue.
 * RunActiveSkill walks that queue: it raises the waiting flag before each step and waits until the
 * flag drops. Each Run step records its ACTION_INDEX with Set and drops the flag through Pass,
 * either itself or, for moves, dashes and similar steps, through a Pass call from elsewhere. Steps
 * share m_target, m_target_cd, m_target_position and m_effect_loop, so a target step must come
 * before the steps that read them. Stop and WaitToStop undo the skill's leftovers.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using TORRALOR;
using DF;

/// <summary>
/// Base component for a skill. Subclasses override Shoot to supply the hit itself. A subclass may
/// extend Awake, but it must still run the base Awake so the two effect lists exist before
/// AddExtraEffectTransform or AddParticleEffectForColorChange is called.
/// </summary>
public class UnitAction : MonoBehaviour
{
    /// <summary>
    /// Shape every queued step must have. It receives the object array its Func method built.
    /// RunActiveSkill runs it as a nested coroutine and resumes only after the returned enumerator
    /// finishes.
    /// </summary>
    public delegate IEnumerator RunAction(object[] objs);

    /// <summary>
    /// Shared fight data for this skill. Stop reads m_super_on_active. The steps read the buff
    /// type, buff rate and runtime, the multi-target list and the pull effect names from here.
    /// </summary>
    public FightObject m_fight = null;
    public Unit m_unit = null;
    /// <summary>
    /// Card of a dead unit picked for revival by the LAST_DEAD target conditions. RunRebirth
    /// consumes it and sets it to null. If it is still set when WaitToStop runs under those
    /// conditions, WaitToStop puts it back on the death list.
    /// </summary>
    public CardData m_target_cd = null;
    public IngameSkillButton m_skill_btn_link = null;
    /// <summary>
    /// Ground point used instead of m_target when m_is_area_target is true. The CENTER and
    /// AREA_FRONT conditions fill it, and NowGlobalSkillEffect, RunDash and RunShootAccumTheSkill
    /// read it.
    /// </summary>
    public Vector3 m_target_position;
    public Unit m_target = null;
    public Transform m_effect_loop = null;
    public bool m_is_area_target = false;
    /// <summary>
    /// When true, WaitToStop strips m_fight.m_buffType from the enemy or the allied side as the
    /// skill ends. The field below chooses which side.
    /// </summary>
    public bool m_reserve_remove_this_buff = false;
    public bool m_reserve_remove_this_buff_is_enemy;
    public bool m_is_heal_type = false;
    /// <summary>
    /// Every Stop clears it. While it is true, RunPullTarget skips the pull.
    /// </summary>
    public bool m_ineffective = false;
    /// <summary>
    /// RunActiveSkill sets it and Stop clears it. StopImmediately halts tweens and the coroutine
    /// only while it is true, and RunGuard leaves its loop once it turns false.
    /// </summary>
    public bool m_is_playing = false;
    public string m_skill_name;

    protected UNIT_TARGET_CONDITION m_targetCondition;
    protected UNIT_TARGET_TEAM m_targetTeam;
    /// <summary>
    /// Starting zone and death position of the card picked by target selection. RunRebirth uses
    /// them to place the revived unit, and WaitToStop uses them to restore the death lists.
    /// </summary>
    protected Transform m_startingZone = null;
    protected Vector3 m_deathPosition = Vector3.zero;

    /// <summary>
    /// Each numeric property below reads and writes through a private TorraLorInt or TorraLorFloat
    /// field instead of a plain value. The skill level and multi type count start at 1; the rest
    /// start at the wrapper's default.
    /// </summary>
    private TorraLorInt m_skillLevel = new TorraLorInt(1);
    public int SKILL_LEVEL
    {
        get { return m_skillLevel.get(); }
        set { m_skillLevel.set(value); }
    }
    private TorraLorInt m_active_skill_key = new TorraLorInt();
    public int ACTIVE_SKILL_KEY
    {
        get { return m_active_skill_key.get(); }
        set { m_active_skill_key.set(value); }
    }
    private TorraLorInt m_unique_id = new TorraLorInt();
    public int UNIQUE_ID
    {
        get { return m_unique_id.get(); }
        set { m_unique_id.set(value); }
    }
    private TorraLorInt m_skill_number = new TorraLorInt();
    public int SKILL_NUMBER
    {
        get { return m_skill_number.get(); }
        set { m_skill_number.set(value); }
    }
    private TorraLorInt m_skillAnimationNumber = new TorraLorInt();
    public int SKILL_ANIM_NUMBER
    {
        get { return m_skillAnimationNumber.get(); }
        set { m_skillAnimationNumber.set(value); }
    }
    private TorraLorInt m_multi_type_count = new TorraLorInt(1);
    public int MULTI_TYPE_COUNT
    {
        get { return m_multi_type_count.get(); }
        set { m_multi_type_count.set(value); }
    }
    private TorraLorFloat m_overload_cooltime = new TorraLorFloat();
    public float OVERLOAD_COOLTIME
    {
        get { return m_overload_cooltime.get(); }
        set { m_overload_cooltime.set(value); }
    }
    private TorraLorFloat m_time_value = new TorraLorFloat();
    protected float TIME_VALUE
    {
        get { return m_time_value.get(); }
        set { m_time_value.set(value); }
    }
    private TorraLorFloat m_skillRange = new TorraLorFloat();
    protected float SKILL_RANGE
    {
        get { return m_skillRange.get(); }
        set { m_skillRange.set(value); }
    }

    /// <summary>
    /// Creates the effect lists used by the extra effect and particle color helpers. A subclass
    /// overriding Awake must call this base version, or those helpers will work on null lists.
    /// </summary>
    protected virtual void Awake()
    {
        extra_eff_list = new List<Transform>();
        particle_eff_list = new List<ParticleSystem>();
    }

    public bool m_isFireSFXOnce { get; set; }
    public AUTO_PLAY_SKILL_GROUP_TYPE AutoPlaySkillGroupType { get; set; }
    protected bool m_isLockFireSound { get; set; }
    protected bool m_hasFunctionMove { get; set; }
    /// <summary>
    /// Gate between queued steps: RunActiveSkill sets it before each step and loops until it is
    /// false again. Clearing it also unlocks the unit's state manager. RunMove and
    /// RunMoveToTargetBehind lock that state manager while the unit runs, so the unit's own state
    /// logic resumes only once the move step is passed.
    /// </summary>
    protected bool IS_WAITING
    {
        get { return m_is_waiting; }
        set
        {
            m_is_waiting = value;

            if (false == m_is_waiting)
                m_unit.m_state_manager.IS_LOCKED = false; // 모든 콜백 완료시 스테이트 잠금을 풀어준다.
        }
    }
    public ACTION_INDEX ActionIndex { get { return m_action_index; } }
    /// <summary>
    /// One queued step: the delegate to run plus the argument array built by its Func method. Add
    /// fills only these two members, so m_action_id stays at its default.
    /// </summary>
    public class ActionObject
    {
        public ACTION_INDEX m_action_id;
        public RunAction RunFunc;
        public object[] m_obj;
    }
    public class CallbackObject
    {
        public int m_index;
        public object m_obj;
    }
    /// <summary>
    /// Steps in play order. Add appends to it and RunActiveSkill walks it with foreach, so adding a
    /// step while a skill is playing would make that foreach throw.
    /// </summary>
    public List<ActionObject> m_action_queue = new List<ActionObject>();  // 스킬 액션 리스트

    private bool m_is_waiting;
    /// <summary>
    /// Index of the step now waiting for its Pass. Pass compares against it and resets it to None
    /// on a match.
    /// </summary>
    private ACTION_INDEX m_action_index;  // 현재 대기중인 액션 타입
    /// <summary>
    /// Buff type that RunGuard put on the caster. WaitToStop removes that buff with RUNTIME_ENDED
    /// and then resets this field to NONE.
    /// </summary>
    private BUFF_EFFECT_TYPE m_stateBuffType = BUFF_EFFECT_TYPE.NONE;

    public List<Transform> extra_eff_list;    // 스킬 콜라이더 – 스킬의 콜라이더를 붙이는 범위를 늘림
    public List<ParticleSystem> particle_eff_list;  // 스킬 콜라이더

    /// <summary>
    /// A write that does not change the value returns early. So the unit's skill time gauge starts
    /// once when holding begins and ends once when holding stops, however many steps write the same
    /// value.
    /// </summary>
    public bool IS_SKILL_HOLDING
    {
        get { return m_isSkillHolding; }
        set 
        { 
            if (m_isSkillHolding == value)
                return;

            if (value == true)
                m_unit.StartSkillTimeGauge();
            else
                m_unit.EndSkillTimeGauge();
            
            m_isSkillHolding = value; 
        }
    }
    private bool m_isSkillHolding = false;
    /// <summary>
    /// Number of parade objects still moving. RunParade sets it to the spawn count and
    /// OnFinishParade counts it down, passing the step at zero.
    /// </summary>
    private int m_paradeCount;

    /// <summary>
    /// Level for summoned units: unit level plus 6 per skill level, minus 5. With LEVEL 10 and
    /// SKILL_LEVEL 3 this is 10 + 15 + (3 - 5) = 23. At SKILL_LEVEL 1 it is LEVEL + 1.
    /// </summary>
    public int CREATURE_LEVEL { get { return m_unit.LEVEL + SKILL_LEVEL * 5 + (SKILL_LEVEL - 5); } }

    /// <summary>
    /// Appends one step to the queue. Nothing runs until RunActiveSkill starts, so Func calls only
    /// describe the skill in order.
    /// </summary>
    protected void Add(RunAction func, object[] objs)
    {
        ActionObject ao = new ActionObject();
        ao.RunFunc = func;
        ao.m_obj = objs;
        m_action_queue.Add(ao);
    }
    // 스킬 콜라이더 – 스킬의 콜라이더를 붙이는 범위를 늘림
    public void AddExtraEffectTransform(Transform tr)
    {
        // Null transforms are dropped so the list holds only real effects. This list also receives
        // effects spawned with remove_on_cancel and the pull beam from RunReadyPull.
        if (tr == null)
            return;

        extra_eff_list.Add(tr);
    }

    // 스킬 콜라이더
    public void AddParticleEffectForColorChange(Transform tr) // Electronic Grid Faint, Electronic Grid Stun 에서만 사용됩니다.
    {
        if (tr == null)
            return;

        // Only transforms that carry a ParticleSystem themselves are kept, because
        // SetAllParticleEffectColor sets the start color of exactly these systems.
        ParticleSystem p_sys = tr.GetComponent<ParticleSystem>();

        if (p_sys == null)
            return;

        particle_eff_list.Add(p_sys);
    }

    // 스킬 콜라이더
    public void SetAllParticleEffectColor(Color color)
    {
        // A null list counts as zero entries, so the call then does nothing. Null entries in the
        // list are skipped one by one.
        int size = particle_eff_list != null ? particle_eff_list.Count : 0;
        for (int i = 0; i < size; ++i)
        {
            ParticleSystem p_sys = particle_eff_list[i];

            if (p_sys == null)
                continue;

            p_sys.startColor = color;
        }
    }

    // 실제 스킬 수행
    protected IEnumerator RunActiveSkill()
    {
        // Plays the queue. For each step it waits while the previous step still waits, marks the
        // new step waiting, and runs SkillTimeScaler's WaitPause for the unit. It then runs the
        // step and waits for that coroutine to finish. A step that ends without Pass, such as
        // RunMove, keeps the next step waiting until an outside Pass or a stop clears the flag.
        m_is_playing = true;

        foreach (ActionObject ao in m_action_queue)
        {
            while (IS_WAITING)
                yield return new WaitForFixedUpdate();                                                   // 이전 스킬이 끝나기를 기다린다

            IS_WAITING = true;                                                                      // 현재 스킬 액션을 대기중으로 표시

            yield return StartCoroutine(SkillTimeScaler.i.WaitPause(m_unit));

            yield return StartCoroutine(ao.RunFunc.Invoke(ao.m_obj));                               // 작성된 스킬 액션 수행
        }

        // After the last step it also waits for that step's Pass. It then ends the skill through
        // Stop with continueSearch set, so the unit looks for a new state.
        while (IS_WAITING)
            yield return new WaitForFixedUpdate();

        Stop(true);
    }

    /// <summary>
    /// Hard stop. While playing, it stops iTween motion on this object and asks Unity to stop the
    /// coroutine named RunActiveSkill, then runs the regular Stop.
    /// </summary>
    public void StopImmediately(bool continueSearch = false)
    {
        if (m_is_playing)
        {
            iTween.Stop(gameObject);
            StopCoroutine("RunActiveSkill");
        }

        Stop(continueSearch);
    }

    // 강제로 실행 종료
    public void Stop(bool continueSearch = false)
    {
        // Resets the per-run flags at once. The heavier cleanup runs in WaitToStop one fixed step
        // later.
        m_is_playing = false;
        m_ineffective = false; // DB별로 성공 실패 체크

        // LeaderSkill이 아니므로 괜찮지만 중첩을 조심해야 한다. 이 부분을 고려하지 않았다.
        if (m_fight.m_super_on_active)
            m_unit.SUPER_ON_ACTIVE = false;

        // A never-die flag set by RunSetUnitNeverDie does not outlive the skill.
        if (m_unit.NEVER_DIE)
            m_unit.NEVER_DIE = false;

        StartCoroutine(WaitToStop(continueSearch));

        this.m_isFireSFXOnce = false;
    }

    /// <summary>
    /// Extra cleanup for skills whose active skill table row has use_script set to 1, chosen by
    /// UNIQUE_ID. Other ids fall through the switch and do nothing.
    /// </summary>
    private void CheckEndProcess()
    {
        // 특수 스킬 PostProcess로 막대에 따로 만든다
        if (DB.GetInt(TABLE.DB_skill_active, DB_skill_active.use_script, ACTIVE_SKILL_KEY) != 1)
            return;

        switch (UNIQUE_ID)
        {
            case 1073: SetVisiableSelfEffect(true); break;   // 세계도 봉인 해제
            case 1065: // 방해의 마법진 제네릭한 방법이 생각나지 않아서 이런식으로 해결함.
                // For this id, the fight's buff is dispelled from the target, and a deactivated
                // target is made active again and asked to search. This matches the cleanup
                // RunBiteTarget does.
                if (m_target)
                {
                    if(m_fight.m_buffType != BUFF_EFFECT_TYPE.NONE)
                        m_target.RemoveBuff(m_fight.m_buffType, BUFF_END_TYPE.DISPELL);

                    if (false == m_target.m_state_manager.ACTIVE)
                    {
                        m_target.m_state_manager.ACTIVE = true;
                        m_target.m_state_manager.TryStateSearch();
                    }
                }
                break;
        }
    }

    IEnumerator WaitToStop(bool continueSearch)
    {
        // Cleanup runs one fixed step after Stop. A step that is still waiting is treated as
        // cancelled and its flag is cleared, which also unlocks the unit's state manager.
        yield return new WaitForFixedUpdate();

        if(IS_WAITING)
        {
            Debug.Log("스킬 취소: " + m_unit);
            IS_WAITING = false;
        }

        if (m_unit != null)
        {
            m_unit.UnitSkillColliderComp.Finish();
        }

        // local 등으로 이미 Spawn상태라 중지했던 effect를 다시 사용하지 못하는 문제
        if (m_effect_loop != null)
        {
            // Returns the loop effect to the pool so a later spawn can reuse it.
            ParticlePlayer.i.ResetSpawn(m_effect_loop);
        }

        if (m_skill_btn_link)
            m_skill_btn_link.SetMoreInputMode(false);

        // Holding is ended through the property, so the skill time gauge closes even when a
        // holding step was cut short.
        IS_SKILL_HOLDING = false;

        if (m_reserve_remove_this_buff)
        {
            RemoveBuff(m_reserve_remove_this_buff_is_enemy, m_fight.m_buffType, BUFF_END_TYPE.DISPELL);
        }

        // Removes the buff that RunGuard recorded on the caster, if there is one.
        if(m_stateBuffType != BUFF_EFFECT_TYPE.NONE && m_unit)
        {
            m_unit.UnitBuffManagerComp.Remove(m_stateBuffType, BUFF_END_TYPE.RUNTIME_ENDED);
        }

        m_stateBuffType = BUFF_EFFECT_TYPE.NONE;

        if (m_unit.m_transformLastSkillBubbleText != null)
        {
            ParticlePlayer.i.ResetSpawn(m_unit.m_transformLastSkillBubbleText);
        }
        // Extra effects on the unit are cleared before the unique-id cleanup and the death list
        // restore run.
        IngameUtil.RemoveExtraEffect(m_unit);

        CheckEndProcess();

        // For revive target modes, a card that was picked but never revived is put back on the
        // death list once, with no duplicate, along with its death position and starting zone,
        // so a later skill can pick it again.
        if (m_fight.m_userscript_target_condition == UNIT_TARGET_CONDITION.LAST_DEAD_CARDDATA || m_fight.m_userscript_target_condition == UNIT_TARGET_CONDITION.LAST_DEAD_BODY)
        {
            // add list if no
            if (m_target_cd != null)
            {
                // Guardians use the team death lists, which include starting zones. All other
                // units use the monster wave lists, which have no zone list, so only positions are
                // restored for them.
                List<CardData> death_cards = null;
                List<Vector3> death_positions = null;
                List<Transform> death_zones = null;
                if (m_unit.CompareTag("Guardian"))
                {
                    death_cards = UnitManager.i.m_cards_myteam_death;
                    death_positions = UnitManager.i.m_myTeamDeathPositions;
                    death_zones = UnitManager.i.m_myTeamDeathStartingZones;
                }
                else
                {
                    death_cards = UnitManager.i.m_cards_monster_wave_death;
                    death_positions = UnitManager.i.m_monsterWaveDeathPositions;
                }

                // Contains prevents the same card from being added twice. The position is appended
                // with the card. The zone is appended too, but only when both a zone list and a
                // zone exist.
                if (false == death_cards.Contains(m_target_cd))
                {
                    death_cards.Add(m_target_cd);
                    death_positions.Add(m_deathPosition);
                    if (death_zones != null && m_startingZone != null)
                        death_zones.Add(m_startingZone);
                }
            }

            // 아직 예약상태라면 다시 취소시켜준다.
            if (m_target != null && m_target.m_isReservedRebirth)
            {
                // A target still reserved for rebirth was never revived. Its reservation is
                // dropped and CallDie is run on it.
                m_target.m_isReservedRebirth = false;
                IngameBase.i.CallDie(m_target);
            }
        }
        // These final steps run on every stop, in this order: default scale, time scaler resumed
        // for the unit, then the optional state search.
        m_unit.m_characterAnimation.SetDefaultScale();
        SkillTimeScaler.i.Resume(m_unit, true);
        if (continueSearch)
            m_unit.m_state_manager.TryStateSearch();
    }

    // 액션 시작 인덱스 설정
    public void Set(ACTION_INDEX action_index)
    {
        // Records which step is now waiting. Every Run step calls this first, so the matching Pass
        // can clear the wait.
        m_action_index = action_index;
    }

    // 액션 종료 확인. 스킬이 액션 인덱스에 맞는지 확인하고 대기플래그를 푼다.
    public bool Pass(ACTION_INDEX action_index, bool is_timeover = false)
    {
        // Only a Pass with the waiting index counts. A passed Move step plays the skill start
        // sound and effect at this point, when the run ends rather than when it starts. A mismatch
        // changes nothing, logs a warning only if a step is waiting, and returns false.
        if (m_action_index == action_index)
        {
            switch (action_index)
            {
                case ACTION_INDEX.Move:
                    {
                        PlayStartEffect();
                        break;
                    }
                default:
                    {
                        break;
                    }
            }

            IS_WAITING = false;
            m_action_index = ACTION_INDEX.None;

            return true;
        }
        else
        {
            if (IS_WAITING)
                Debug.LogWarning("스킬 콜백 메세지 순서가 잘못되었습니다. 참고만 하세요. wait = " + m_action_index + "\nnow = " + action_index);
        }

        return false;
    }
    /// <summary>
    /// Hook for the hit itself. The base version does nothing, so a queued FuncShoot has an effect
    /// only when a subclass overrides this.
    /// </summary>
    public virtual void Shoot()
    {
    }

    /// <summary>
    /// Plays the start sound keyed by ACTIVE_SKILL_KEY and the start effect keyed by UNIQUE_ID.
    /// Either one is skipped when its table entry is null or empty. The effect is attached at the
    /// unit's fx_spawn_center point.
    /// </summary>
    protected void PlayStartEffect()
    {
        // Active 스킬의 공격음 출력
        string sfx_attack_sound = HelperExtensions.TableExtensions.GetString(TABLE.DB_skill_active, DB_skill_active.sfx_skill_start, ACTIVE_SKILL_KEY, true);
        if (false == string.IsNullOrEmpty(sfx_attack_sound))
        {
            AudioClip attackSfx = Util.LoadAudioClip(sfx_attack_sound, "Sounds/SFX_ActiveSkill");
            SoundManager.PlaySFX(attackSfx);
        }

        // Active 스킬의 시작 이펙트 출력
        string fileName = DB.GetString(TABLE.DB_skill_active_fx, DB_skill_active_fx.effect_skill_at_activate, UNIQUE_ID, true);
        if (false == string.IsNullOrEmpty(fileName))
        {
            string effectSkillAtActivatePath = DB.GetString(TABLE.DB_skill_active_fx, DB_skill_active_fx.effect_skill_at_activate_path, UNIQUE_ID, true);
            Transform attachedEffect = ParticlePlayer.i.PlayPrefabLocal(fileName, effectSkillAtActivatePath, m_unit.m_unitTransform, Vector3.zero);
            IngameUtil.AttachObjectToUnit(m_unit, fileName, attachedEffect, "fx_spawn_center"); // 유닛에 종속되게 한다
        }
    }

    IEnumerator RunShoot(object[] objs)
    {
        Set(ACTION_INDEX.Shoot);

        Shoot();

        Pass(ACTION_INDEX.Shoot);

        yield break;
    }

    /// <summary>
    /// Fires repeatCount shots. Each cycle of Set, Shoot, WaitPauseTime and Pass uses the same
    /// index, so with 3 and 0.2 there are three Shoot calls, each followed by a 0.2 second wait.
    /// </summary>
    IEnumerator RunShootRepeatedly(object[] objs)
    {
        int repeatCount = (int)objs[0];
        float delaySeconds = (float)objs[1];

        for(int i = 0; i < repeatCount; ++i)
        {
            Set(ACTION_INDEX.Shoot);

            Shoot();
            yield return StartCoroutine(SkillTimeScaler.i.WaitPauseTime(m_unit, delaySeconds));
            
            Pass(ACTION_INDEX.Shoot);
        }
    }

    // Helper for UnitSkillCollidr
    IEnumerator RunEnableUnitCollider(object[] objs)
    {
        // Argument order comes from FuncEnableUnitCollider: max hit count, wait time, then box
        // size x, y and z.
        Set(ACTION_INDEX.EnableUnitCollider);       // 스킬 오브젝트 active 여부에 상관없이 실행되도록...
        float x = (float)objs[2];
        float y = (float)objs[3];
        float z = (float)objs[4];

        m_unit.UnitSkillColliderComp.Reset(m_fight, (int)objs[0], (float)objs[1], x, y, z);

        Pass(ACTION_INDEX.EnableUnitCollider);

        yield break;
    }
    /// <summary>
    /// Shuts the unit's skill collider. It reuses the EnableUnitCollider index, so its own Set and
    /// Pass still match each other.
    /// </summary>
    IEnumerator RunDisableUnitCollider(object[] objs)
    {
        Set(ACTION_INDEX.EnableUnitCollider);
        m_unit.UnitSkillColliderComp.Finish();

        Pass(ACTION_INDEX.EnableUnitCollider);

        yield break;
    }

    /// <summary>
    /// Picks the skill target from objs[0] (team) and objs[1] (condition) and turns the unit toward
    /// it. Single-target conditions fill m_target. Area conditions fill m_target_position and
    /// m_is_area_target. The two LAST_DEAD conditions fill m_target_cd plus the death position and
    /// zone.
    /// </summary>
    IEnumerator RunSelectSkillTarget(object[] objs)
    {
        Set(ACTION_INDEX.SelectSkillTarget);

        // 타겟 설정
        m_targetTeam = (UNIT_TARGET_TEAM)objs[0];
        m_targetCondition = (UNIT_TARGET_CONDITION)objs[1];
        List<CardData> cards = null;
        List<Transform> startingZones = null;
        List<Vector3> deathPositions = null;

        switch (m_targetCondition)
        {
            // The target finder searches within SKILL_RANGE. The unit turns only when a target was
            // found.
            case UNIT_TARGET_CONDITION.NEAR:
                m_target = m_unit.UnitTargetFinderComp.FindNearTarget(m_targetTeam, SKILL_RANGE);

                if (m_target)
                    m_unit.LookTargetAni(m_target.m_unitTransform.position);

                break;
            case UNIT_TARGET_CONDITION.SELF:
                m_target = m_unit;
                break;
            case UNIT_TARGET_CONDITION.RANDOM:
                m_target = m_unit.UnitTargetFinderComp.FindRandomTarget(m_targetTeam, SKILL_RANGE);


                if (m_target)
                    m_unit.LookTargetAni(m_target.m_unitTransform.position);
                break;
            case UNIT_TARGET_CONDITION.FAR:
                m_target = m_unit.UnitTargetFinderComp.FindFarTarget(m_targetTeam, SKILL_RANGE);


                if (m_target)
                    m_unit.LookTargetAni(m_target.m_unitTransform.position);
                break;
            case UNIT_TARGET_CONDITION.HP_MIN:
                m_target = m_unit.UnitTargetFinderComp.FindLowHPTarget(m_targetTeam, SKILL_RANGE);

                if (m_target)
                    m_unit.LookTargetAni(m_target.m_unitTransform.position);
                break;
            case UNIT_TARGET_CONDITION.HP_MAX:
                m_target = m_unit.UnitTargetFinderComp.FindHighHPTarget(m_targetTeam, SKILL_RANGE);

                if (m_target)
                    m_unit.LookTargetAni(m_target.m_unitTransform.position);
                break;
            // Copies the relevant death lists into fresh local lists chosen by team. ALL and
            // ALL_IGNORE_SELF use both sides; ALLY and ENEMY use one side, relative to the
            // caster's tag. The monster lists add no starting zones.
            case UNIT_TARGET_CONDITION.LAST_DEAD_BODY:
                {
                    cards = new List<CardData>();
                    startingZones = new List<Transform>();
                    deathPositions = new List<Vector3>();

                    Action guardianCards = delegate()
                    {
                        if (UnitManager.i.m_cards_myteam_death.Count > 0)
                            cards.AddRange(UnitManager.i.m_cards_myteam_death);
                        if (UnitManager.i.m_myTeamDeathStartingZones.Count > 0)
                            startingZones.AddRange(UnitManager.i.m_myTeamDeathStartingZones);
                        if (UnitManager.i.m_myTeamDeathPositions.Count > 0)
                            deathPositions.AddRange(UnitManager.i.m_myTeamDeathPositions);
                    };

                    Action monsterCards = delegate()
                    {
                        if (UnitManager.i.m_cards_monster_wave_death.Count > 0)
                            cards.AddRange(UnitManager.i.m_cards_monster_wave_death);
                        if (UnitManager.i.m_monsterWaveDeathPositions.Count > 0)
                            deathPositions.AddRange(UnitManager.i.m_monsterWaveDeathPositions);
                    };

                    // Team values without a case here leave all three lists empty, so no card is
                    // picked.
                    switch (m_targetTeam)
                    {
                        case UNIT_TARGET_TEAM.ALL:
                        case UNIT_TARGET_TEAM.ALL_IGNORE_SELF:
                            {
                                guardianCards();
                                monsterCards();
                                break;
                            }
                        case UNIT_TARGET_TEAM.ALLY:
                        case UNIT_TARGET_TEAM.ALLY_IGNORE_SELF:
                            {
                                if (m_unit.CompareTag("Guardian"))
                                    guardianCards();
                                else
                                    monsterCards();
                                break;
                            }
                        case UNIT_TARGET_TEAM.ENEMY:
                            {
                                if (m_unit.CompareTag("Guardian"))
                                    monsterCards();
                                else
                                    guardianCards();
                                break;
                            }
                    }

                    m_target = null;
                    m_target_cd = null;
                    m_startingZone = null;
                    {
                        // Starts from the first card and moves the pick to any card with a later
                        // death time. counter counts how many times the pick moved, and it is then
                        // used as the index into the zone and position lists.
                        int counter = 0;
                        if (cards.Count > 0)
                        {
                            m_target_cd = cards[0];
                            foreach (CardData card in cards)
                            {
                                if (m_target_cd.m_death_time < card.m_death_time)
                                {
                                    m_target_cd = card;
                                    counter++;
                                }
                            }

                            // A starting zone is taken only for ally teams. For other teams
                            // m_startingZone stays null, and RunRebirth then falls back to the
                            // caster's zone.
                            if ((m_targetTeam == UNIT_TARGET_TEAM.ALLY) || (m_targetTeam == UNIT_TARGET_TEAM.ALLY_IGNORE_SELF))
                            {
                                if ( startingZones != null && startingZones.Count > 0 )
                                    m_startingZone = startingZones[counter];
                            }
                            m_deathPosition = deathPositions[counter];
                            // Searches every unit for a dead one whose original or current card is
                            // the picked card. That body becomes m_target.
                            List<Unit> unitsAll = UnitManager.i.GetListAllInOne();
                            foreach (Unit unit in unitsAll)
                            {
                                if (unit.DEATH)
                                {
                                    if (unit.m_origin_cd == m_target_cd || unit.m_cd == m_target_cd)
                                    {
                                        m_target = unit;
                                        break;
                                    }
                                }
                            }
                        }   // of if ( cards.count > 0 )

                    }

                    // If no body matches, the pick is dropped. Otherwise the card, position and
                    // zone are removed from the death lists: the team lists if the card is there,
                    // the monster lists if not. This keeps a second skill from picking the same
                    // entry.
                    if (m_target == null)
                    {
                        m_target_cd = null;
                    }
                    else if (UnitManager.i.m_cards_myteam_death.Contains(m_target_cd))
                    {
                        UnitManager.i.m_cards_myteam_death.Remove(m_target_cd);
                        UnitManager.i.m_myTeamDeathPositions.Remove(m_deathPosition);
                        UnitManager.i.m_myTeamDeathStartingZones.Remove(m_startingZone);
                    }
                    else
                    {
                        UnitManager.i.m_cards_monster_wave_death.Remove(m_target_cd);
                        UnitManager.i.m_monsterWaveDeathPositions.Remove(m_deathPosition);
                    }

                    // The body is reserved for rebirth and faded out over half a second.
                    // WaitToStop undoes the reservation if no revive follows.
                    if (m_target != null && null != m_target.UnitAnimationComp)
                    {
                        m_target.m_isReservedRebirth = true;

                        m_target.UnitAnimationComp.FadeOut(0.5f);
                    }

                    break;
                }
            // Unlike LAST_DEAD_BODY, this case works on the caster's own death lists directly
            // rather than on copies, and removes the picked entries at once. m_target ends null,
            // so only m_target_cd carries the pick.
            case UNIT_TARGET_CONDITION.LAST_DEAD_CARDDATA:
                {
                    m_target_cd = null;
                    cards = null;
                    startingZones = null;
                    deathPositions = null;
                    m_startingZone = null;
                    {
                        int counter = 0;
                        if (m_unit.CompareTag("Guardian"))
                        {
                            cards = UnitManager.i.m_cards_myteam_death;
                            startingZones = UnitManager.i.m_myTeamDeathStartingZones;
                            deathPositions = UnitManager.i.m_myTeamDeathPositions;
                        }
                        else
                        {
                            cards = UnitManager.i.m_cards_monster_wave_death;
                            deathPositions = UnitManager.i.m_monsterWaveDeathPositions;
                        }
                        if (cards.Count > 0)
                        {
                            m_target_cd = cards[0];
                            foreach (CardData card in cards)
                            {
                                if (m_target_cd.m_death_time < card.m_death_time)
                                {
                                    m_target_cd = card;
                                    counter++;
                                }
                            }
                            cards.Remove(m_target_cd);
                            m_deathPosition = deathPositions[counter];
                            deathPositions.Remove(m_deathPosition);
                        }

                        if (startingZones != null && startingZones.Count > 0)
                        {
                            m_startingZone = startingZones[counter];
                            startingZones.Remove(m_startingZone);
                        }
                    }
                    // The first dead body of the caster's tag that holds the picked card is
                    // reserved and faded out. It is not kept as the target.
                    List<Unit> units = UnitManager.i.GetListFromTag(m_unit.tag, false);
                    foreach (Unit unit in units)
                    {

                        if (unit.DEATH && m_target_cd != null)
                        {
                            if (unit.m_origin_cd == m_target_cd || unit.m_cd == m_target_cd)
                            {
                                if (null != unit.UnitAnimationComp)
                                {
                                    unit.m_isReservedRebirth = true;

                                    unit.UnitAnimationComp.FadeOut(0.5f);
                                }
                                break;
                            }
                        }
                    }
                    m_target = null;
                    break;
                }
            // Area conditions clear m_target and aim at a centre point. GetCenterPosUnits uses 0
            // for all units, 1 for the caster's tag and 2 for the opposing tag.
            case UNIT_TARGET_CONDITION.CENTER_ALL:
                m_target = null;
                m_is_area_target = true;

                m_target_position = GetCenterPosUnits(0);
                m_unit.LookTargetAni(m_target_position);
                break;
            case UNIT_TARGET_CONDITION.CENTER_ALLY:
                {
                    m_target = null;
                    m_is_area_target = true;

                    m_target_position = GetCenterPosUnits(1);

                    m_unit.LookTargetAni(m_target_position);
                    break;
                }
            case UNIT_TARGET_CONDITION.CENTER_ENEMY:
                {
                    m_target = null;
                    m_is_area_target = true;

                    m_target_position = GetCenterPosUnits(2);

                    m_unit.LookTargetAni(m_target_position);
                    break;
                }
            case UNIT_TARGET_CONDITION.GLOBAL:
                m_target = m_unit;
                break;
            // A fixed point three units in front of the caster along x, on the side it is facing.
            case UNIT_TARGET_CONDITION.AREA_FRONT:
                m_target = null;
                m_is_area_target = true;

                Vector3 posArea = m_unit.m_unitTransform.position;
                if (m_unit.IsLookLeft())
                    posArea.x -= 3.0f;
                else
                    posArea.x += 3.0f;

                m_target_position = posArea;
                m_unit.LookTargetAni(m_target_position);
                break;
            case UNIT_TARGET_CONDITION.ATK_HIGH:
                m_target = m_unit.UnitTargetFinderComp.FindHighATKTarget(m_targetTeam, SKILL_RANGE);

                if (m_target)
                    m_unit.LookTargetAni(m_target.m_unitTransform.position);
                break;
            // The main target is the nearest unit in range. Up to two more opposing units are then
            // stored in m_fight.m_listMultiTargets, sorted by distance from that target. Sorting
            // is skipped for two or fewer units, because every valid one is taken then anyway.
            case UNIT_TARGET_CONDITION.FAR_MULTIPLE:
                m_target = m_unit.UnitTargetFinderComp.FindNearTarget(m_targetTeam, SKILL_RANGE);

                if (m_target)
                {
                    m_fight.m_listMultiTargets.Clear();

                    m_unit.LookTargetAni(m_target.m_unitTransform.position);

                    List<Unit> unitlists = UnitManager.i.GetListFromTag(m_unit.CompareTag("Guardian") ? "Monster" : "Guardian", false);
                    if (unitlists.Count > 2)
                    {
                        unitlists.Sort((Unit a, Unit b) =>
                        {
                            float am = Vector3.Distance(m_target.m_unitTransform.position, a.m_unitTransform.position);
                            float bm = Vector3.Distance(m_target.m_unitTransform.position, b.m_unitTransform.position);
                            if (am > bm) return 1;
                            else if (am < bm) return -1;
                            else return 0;
                        });
                    }

                    foreach (Unit unit in unitlists)
                    {
                        // 첫번째 타겟이 아니면서 맞게 될 유닛 리스트에 있지 않으면 추가합니다.
                        if (m_target != unit && m_unit.UnitTargetFinderComp.isValidTarget(unit))
                        {
                            // The list was cleared above, so it holds at most two units besides
                            // m_target.
                            if (m_fight.m_listMultiTargets.Count < 2)
                                m_fight.m_listMultiTargets.Add(new UnitWeakRef(unit));
                            else
                                break;
                        }
                    }
                }

                break;
        }

        // Nothing was found. HP_MIN then falls back to the first living unit of the caster's own
        // tag, walking the side's starting zones in order. Monsters use the enemy zone list.
        if (m_target == null && false == m_is_area_target && m_target_cd == null)             // 스킬을 적용할 대상이 없는경우
        {
            // HP_MIN이면 아군 시작지점 순서대로 살아있는 유닛을 대상으로 한다.
            if(m_targetCondition == UNIT_TARGET_CONDITION.HP_MIN)
            {
                Transform[] zoneList = ZoneManager.Instance.m_zone_ally;
                if(m_unit.CompareTag("Monster"))
                {
                    zoneList = ZoneManager.Instance.m_zone_enemy;
                }

                foreach(Transform zone in zoneList)
                {
                    bool isExist = false;
                    List<Unit> units = UnitManager.i.GetListFromTag(m_unit.tag, false);
                    foreach(Unit unit in units)
                    {
                        if(Util.IsAlive(unit) && unit.StartingZone != null && zone == unit.StartingZone )
                        {
                            m_target = unit;
                            isExist = true;
                            break;
                        }
                    }

                    if(isExist)
                    {
                        break;
                    }
                }
            }
            else
            {
                // Every other condition aborts the whole skill: the step is passed, the skill is
                // stopped without a search, and a state search is then requested directly.
                Debug.Log("****************************************************");
                Debug.Log("스킬 대상이 없습니다. " + m_unit + "-" + this.SKILL_NUMBER);
                Debug.Log("****************************************************");

                Pass(ACTION_INDEX.SelectSkillTarget);
                StopImmediately(false);
                m_unit.m_state_manager.TryStateSearch();
                yield break;
            }
        }

        // Reached only when the HP_MIN fallback also found nobody. This branch only logs, and the
        // skill goes on without a target.
        if (m_target == null && false == m_is_area_target && m_target_cd == null)             // 스킬을 적용할 대상이 없는경우
        {
            Debug.Log("****************************************************");
            Debug.Log("스킬 대상이 없습니다. " + m_unit + "-" + this.SKILL_NUMBER);
            Debug.Log("****************************************************");
        }

        Pass(ACTION_INDEX.SelectSkillTarget);

        yield break;
    }

    /// <summary>
    /// Returns the centre of the bounding box around the living units of the chosen group. For
    /// units at (0,0,0) and (4,2,0), min is (0,0,0), max is (4,2,0), and the result is (2,1,0).
    /// </summary>
    private Vector3 GetCenterPosUnits(int type)
    {
        List<Unit> listUnit = null;

        switch (type)
        {
            case 0 : // 0:전체
                listUnit = UnitManager.i.GetListAllInOne();
                break;
            case 1 : // 1:아군
                listUnit = UnitManager.i.GetListFromTag(m_unit.tag, false);
                break;
            case 2 : // 2:적군
                listUnit = UnitManager.i.GetListFromTag(((m_unit.CompareTag("Guardian")) ? "Monster" : "Guardian"), false);
                break;
        }

        // Dead units are removed from the returned list first. The loop walks backwards, so each
        // removal does not shift entries not yet visited.
        for (int i = listUnit.Count - 1; 0 <= i; --i)
        {
            if( false == Util.IsAlive(listUnit[i]))
                listUnit.Remove(listUnit[i]);
        }
        
        Vector3 min = listUnit[0].transform.position;
        Vector3 max = listUnit[0].transform.position;
        Vector3 cp = listUnit[0].transform.position;
        foreach (Unit unit in listUnit)
        {
            if (unit.m_unitTransform.position.x < min.x) min.x = unit.m_unitTransform.position.x;
            if (unit.m_unitTransform.position.y > max.y) max.y = unit.m_unitTransform.position.y;
            if (unit.m_unitTransform.position.z > max.z) max.z = unit.m_unitTransform.position.z;
            if (unit.m_unitTransform.position.x > max.x) max.x = unit.m_unitTransform.position.x;
            if (unit.m_unitTransform.position.y < min.y) min.y = unit.m_unitTransform.position.y;
            if (unit.m_unitTransform.position.z < min.z) min.z = unit.m_unitTransform.position.z;

            // The centre is recomputed after each unit. When min equals max, as with a single
            // unit, that position itself is used.
            if (min != max)
            {
                cp = min + ((max - min) / 2);
            }
            else
            {
                cp = min;
            }
        }

        return cp;
    }

    /// <summary>
    /// Plays a plain animation at the given speed. With stand set, the looping stand animation is
    /// requested after it. With is_wait_finish, the step waits the clip's length through
    /// SkillTimeScaler's WaitPauseTime before passing.
    /// </summary>
    IEnumerator RunAniamtion(object[] objs)                   // 단순 에니메이션 수행
    {
        Set(ACTION_INDEX.Animation);

        // 에니메니션 설정
        TYPE_ANI_ACTION type_ani = (TYPE_ANI_ACTION)objs[0];
        bool stand = (bool)objs[1];
        bool is_wait_finish = (bool)objs[2];
        float speed = (float)objs[3];
        m_unit.RunAnimation(type_ani, speed, false);

        if (stand)
            m_unit.RunAnimation(TYPE_ANI_ACTION.stand, 1.0f, true);

        if (is_wait_finish)
        {
            float animationWaitTime = m_unit.m_characterAnimation.GetTime(type_ani.ToString());
            yield return StartCoroutine(SkillTimeScaler.i.WaitPauseTime(m_unit, animationWaitTime));
        }

        Debug.Log("Action Animation Pass!");
        Pass(ACTION_INDEX.Animation);
        yield break;
    }
    /// <summary>
    /// Plays a numbered skill animation, optionally looping. The wait below ends only when the clip
    /// time has counted down and the clip is no longer playing.
    /// </summary>
    IEnumerator RunAniamtionSkill(object[] objs)                   // 단순 에니메이션 수행
    {
        Set(ACTION_INDEX.AnimationSkill);

        // 에니메니션 설정
        TYPE_ANI_ACTION_SKILL_DEFAULT type_ani = (TYPE_ANI_ACTION_SKILL_DEFAULT)objs[0];
        int animationNumber = (int)objs[1];
        bool stand = (bool)objs[2];
        bool is_wait_finish = (bool)objs[3];
        bool animLoop = (bool)objs[4];

        string animationName = Util.GetSkillAnimationName(type_ani, animationNumber);
        m_unit.RunAnimation(animationName, 1, false, animLoop);
        float animTime = m_unit.m_characterAnimation.GetTime(animationName);

        if (stand)
            m_unit.RunAnimation(TYPE_ANI_ACTION.stand, 1.0f, true);

        bool bSetFxPause = false;
        // Pauses or resumes every particle system and sprite animator under the unit's
        // UsedFxObject, including inactive children. It does nothing when no UsedFxObject is set.
        Action<bool> FxPause = delegate(bool bPause)
        {
            if (null != m_unit.UsedFxObject)
            {
                Transform[] childFxs = m_unit.UsedFxObject.GetComponentsInChildren<Transform>(true);
                foreach (Transform child in childFxs)
                {
                    ParticleSystem particle = child.GetComponent<ParticleSystem>();
                    if (null != particle)
                    {
                        if (bPause)
                            particle.Pause(true);
                        else
                            particle.Play(true);
                    }
                }

                tk2dSpriteAnimator[] tk2ds = m_unit.UsedFxObject.GetComponentsInChildren<tk2dSpriteAnimator>(true);
                foreach(tk2dSpriteAnimator tk in tk2ds)
                {
                    if (bPause)
                        tk.Pause();
                    else
                        tk.Resume();
                }
            }
        };

        if (is_wait_finish)
        {
            while (animTime > 0.0f || m_unit.m_characterAnimation.IsPlaying(animationName))
            {
                yield return new WaitForFixedUpdate();
                // Time counts down only while this unit is not paused. The first paused step
                // pauses the effects once; they resume only after the wait loop ends.
                if(false == SkillTimeScaler.i.IsPauseIgnoreUnit(m_unit))
                {
                    animTime -= Time.fixedDeltaTime;
                }
                else if(false == bSetFxPause)
                {
                    FxPause(true);
                    bSetFxPause = true;
                }
            }
        }

        if (bSetFxPause)
        {
            FxPause(false);
            bSetFxPause = false;
        }

        Pass(ACTION_INDEX.AnimationSkill);
        yield break;
    }
    IEnumerator RunHideBubbleText(object[] objs)
    {
        Set(ACTION_INDEX.HideBubbleText);
        if (m_unit.m_transformLastSkillBubbleText != null)
        {
            ParticlePlayer.i.ResetSpawn(m_unit.m_transformLastSkillBubbleText);
        }
        Pass(ACTION_INDEX.HideBubbleText);
        yield break;
    }
    /// <summary>
    /// Shows a speech bubble with the skill name above the unit. Monsters use the bubble prefab
    /// with the _Enemy suffix. An empty objs[0] shows the table skill name; any other text replaces
    /// it. Any earlier bubble of this unit goes back to the pool first, so only one bubble is
    /// shown.
    /// </summary>
    IEnumerator RunShowBubbleText(object[] objs)                      // 캐릭터의 머리위에 스킬 이름을 표시해준다
    {
        Set(ACTION_INDEX.ShowBubbleText);

        string bubble_name = "SkillTextBubble";
        if (m_unit.CompareTag("Monster"))
            bubble_name += "_Enemy";

        // 스킬 이름 가져오기
        string skill_name = HelperExtensions.TableExtensions.GetString(TABLE.DB_skill_active, DB_skill_active.skill_name, ACTIVE_SKILL_KEY, true);

        // 이전에 표시했던 스킬 이펙트가 있다면 지운다
        if (m_unit.m_transformLastSkillBubbleText != null)
        {
            ParticlePlayer.i.ResetSpawn(m_unit.m_transformLastSkillBubbleText); // 가장 최근에 사용한 스킬 이펙트의 Spawn을 해제해 풀로 돌려보냅니다
        }

        m_unit.m_transformLastSkillBubbleText = ParticlePlayer.i.PlayPrefabWorld(bubble_name, string.Empty, Vector3.zero, 1.5f, false, true);
        if ((string)objs[0] == string.Empty)
        {
            m_unit.m_transformLastSkillBubbleText.GetComponentInChildren<UILabel>().text = skill_name;
        }
        else
        {
            m_unit.m_transformLastSkillBubbleText.GetComponentInChildren<UILabel>().text = (string)objs[0];
        }

        // 말풍선 머리위에 뜨게 하기
        if (false == IngameUtil.AttachObjectToUnitBone(m_unit, "fx_spawn_top", m_unit.m_transformLastSkillBubbleText))
            m_unit.m_transformLastSkillBubbleText.position = new Vector3(0.0f, 2.8f, 0.1f);

        m_unit.m_transformLastSkillBubbleText.localScale = new Vector3(0.01f, 0.01f, 0.01f);

        // Active 스킬 사용시 음성 출력 
        Util.PlayVoiceAudioClip(m_unit.BASE_ID, SFX_VOICE_TYPE.SKILL, 1, true, SKILL_NUMBER);

        Pass(ACTION_INDEX.ShowBubbleText);
        yield break;
    }

    /// <summary>
    /// For each child of the unit's bone transform that has children of its own, sets that child
    /// active or inactive. Children with no children are left as they are, and a unit without a
    /// bone child is skipped.
    /// </summary>
    private void SetVisiableSelfEffect(bool flag)
    {
        Transform bone = m_unit.m_unitTransform.Find("bone");
        if (null != bone)
        {
            foreach (Transform child in bone)
            {
                foreach (Transform effect in child)
                {
                    if (child.gameObject.activeSelf == flag)
                        continue;
                    
                    child.gameObject.SetActive(flag);
                }
            }
        }
    }

    IEnumerator RunSetVisiableSelfEffect(object[] objs)
    {
        Set(ACTION_INDEX.SetVisiableSelfEffect);

        bool flag = (bool)objs[0];
        SetVisiableSelfEffect(flag);
      
        Pass(ACTION_INDEX.SetVisiableSelfEffect);
        yield break;
    }

    /// <summary>
    /// Starts running toward the target and locks the state manager if the run began. This step
    /// never calls Pass. The Pass for Move comes from outside; it plays the start effect and,
    /// through IS_WAITING, unlocks the state manager.
    /// </summary>
    IEnumerator RunMove(object[] objs)                        // 유닛 이동
    {
        Set(ACTION_INDEX.Move);

        // 이동 설정
        float speed = (float)objs[0];
        float aniSpeed = (float)objs[1];
        TYPE_ANI_ACTION type = (TYPE_ANI_ACTION)objs[2];
        if (m_unit.m_state_manager.TryStateRunToTarget(speed, aniSpeed, type))
            m_unit.m_state_manager.IS_LOCKED = true;

        yield break;
    }

    IEnumerator RunMoveToTargetBehind(object[] objs)
    {
        Set(ACTION_INDEX.Move);

        if (m_unit.m_state_manager.TryStateRunToTargetBehind((float)objs[0], (string)objs[1], (bool)objs[2]))
            m_unit.m_state_manager.IS_LOCKED = true;
        yield break;
    }
    /// <summary>
    /// Dashes to the area point, or to the target, or, failing both, to the nearest enemy in range.
    /// With no enemy the step ends with no target and no Pass. isDirect keeps this object's y and
    /// z, so the dash moves only along x. The Pass for Dash is left to other code.
    /// </summary>
    IEnumerator RunDash(object[] objs)                        // 특정위치로 특정시간에 간다.
    {
        Set(ACTION_INDEX.Dash);

        // 대쉬 설정
        float time = (float)objs[0];
        float speed = (float)objs[1];
        DASH_POS_TYPE posType = (DASH_POS_TYPE)objs[2];
        iTween.EaseType easeType = (iTween.EaseType)objs[3];
        bool isDirect = (bool)objs[4];

        // 대쉬 실행
        yield return new WaitForEndOfFrame();

        Vector3 target_pos;
        if (m_is_area_target)
        {
            target_pos = m_target_position;
        }
        else if (m_target != null)
        {
            target_pos = m_target.m_unitTransform.position;
        }
        else
        {
            m_target = m_unit.UnitTargetFinderComp.FindNearTarget(UNIT_TARGET_TEAM.ENEMY, SKILL_RANGE);
            if (m_target != null)
                target_pos = m_target.m_unitTransform.position;
            else
                yield break;
        }

        if (isDirect == true)
        {
            target_pos.y = this.transform.position.y;
            target_pos.z = this.transform.position.z;
        }

        m_unit.UnitControllerComp.StartDash(target_pos, m_target, time, speed, posType, easeType);
    }

    /// <summary>
    /// objs[0] is used as the jump time. With isWait, the step passes after half of that time
    /// through WaitPauseTime. Otherwise the Pass for Jump must come from outside.
    /// </summary>
    IEnumerator RunJump(object[] objs)                      // 해당 위치까지 간다음 다시 원래 위치로
    {
        Set(ACTION_INDEX.Jump);

        float waitTime = (float)objs[0];
        bool isWait = (bool)objs[3];
        m_unit.UnitControllerComp.StartJump(m_target, waitTime, (DASH_POS_TYPE)objs[1], (iTween.EaseType)objs[2]);

        if (isWait)
        {
            yield return StartCoroutine(SkillTimeScaler.i.WaitPauseTime(m_unit, waitTime * 0.5f));
            Pass(ACTION_INDEX.Jump);
        }
    }

    // 2016-01-15 뱀파이어의 Active 스킬 텔레포트 시스템으로 위치가 변경된 유닛을 스킬사용전 위치로 되돌리기 위한 Teleport
    IEnumerator RunTeleport(object[] objs)
    {
        Set(ACTION_INDEX.Teleport);
        // teleport back
        bool isBackCachedPos = (bool)objs[0];

        // Without a cached return, a dead target is first replaced by the nearest unit of the
        // target team. The caster is then placed one unit from the target, on the caster's side:
        // caster at x 5 and target at x 2 puts the caster at x 3.
        if (false == isBackCachedPos)
        {
            if (false == Util.IsAlive(m_target))
            {
                // 타겟이 없어서 가까운 유닛으로 새로 검색 할 때에 타겟을 뱀파이어의 앞에 있는 몬스터에서 뱀파이어 기준으로 가장 가까운 몬스터로 타겟을 재설정
                m_target = m_unit.UnitTargetFinderComp.FindNearTarget(m_targetTeam, 0.0f);
                Debug.Log(m_unit.name + ": 순간이동 스킬 발동중에 대상이 없어서 가까운대상으로 다시 검색합니다");
            }

            if (Util.IsAlive(m_target))
            {
                bool dir_left = m_target.m_unitTransform.position.x < m_unit.m_unitTransform.position.x;
                Vector3 pos = m_target.m_unitTransform.position;
                pos.x += (dir_left) ? +1.0f : -1.0f;
                m_unit.m_unitTransform.position = pos;
            }
        }
        else
        {
            // Returns the caster to m_cached_pos, which RunPosCache must have stored earlier in
            // the queue.
            m_unit.m_unitTransform.position = m_unit.UnitControllerComp.m_cached_pos;
        }

        Pass(ACTION_INDEX.Teleport);

        yield break;
    }

    IEnumerator RunTeleportBackdown(object[] objs)
    {
        Set(ACTION_INDEX.TeleportBackdown);
        // Moves three units along x: Guardians go to lower x, all other units to higher x.
        bool dir_left = m_unit.CompareTag("Guardian");
        Vector3 pos = m_unit.m_unitTransform.position;
        pos.x += (dir_left) ? -3.0f : +3.0f;
        m_unit.m_unitTransform.position = pos;
        Pass(ACTION_INDEX.TeleportBackdown);
        yield break;
    }
    IEnumerator RunBackdown(object[] objs)
    {
        Set(ACTION_INDEX.Backdown);
        m_unit.UnitControllerComp.StartBackdown((float)objs[0], (bool)objs[1], (bool)objs[2]);
        yield break;
    }

    /// <summary>
    /// Moves the unit to where its root bone ended up in the animation. The bone's x is mirrored
    /// when the unit does not face left. The point is converted to world space and lifted by 0.1,
    /// and the position is written after the end of the frame.
    /// </summary>
    IEnumerator RunSetPosFromAnimation(object[] objs)                                // 애니매이션 움직임
    {
        Set(ACTION_INDEX.SetPosFromAnimation);

        bool finishToStand = (bool)objs[0];

        Spine.Bone bone = m_unit.m_characterAnimation.FindSpineBone("root");

        Vector3 pos = new Vector3(bone.WorldX, bone.WorldY, 0f);
        if (false == m_unit.IsLookLeft())
        {
            pos.x *= -1f;
        }

        Vector3 result = m_unit.m_unitTransform.TransformPoint(pos);
        result.y += 0.1f;

        if (finishToStand)
        {
            m_unit.RunAnimation(TYPE_ANI_ACTION.stand, 1.0f, false);
        }

        //구조가 변경에 의한 position 은 매프레임 해당 위치로 돌아 가서 해결해야 한다 unit 보다 transform이 먼저 불러서 딜레이할 시간이 필요하다
        yield return new WaitForEndOfFrame();

        m_unit.m_unitTransform.position = result;

        Pass(ACTION_INDEX.SetPosFromAnimation);

        yield break;
    }

    IEnumerator RunFly(object[] objs)
    {
        Set(ACTION_INDEX.Fly);
        m_unit.UnitControllerComp.StartFly((float)objs[0], (float)objs[1], true);
        yield break;
    }

    IEnumerator RunPosCache(object[] objs)                                // 현재 위치 캐싱 후 해당 방향으로 이동
    {
        Set(ACTION_INDEX.PosCache);
        m_unit.UnitControllerComp.m_cached_pos = m_unit.m_unitTransform.position;
        Pass(ACTION_INDEX.PosCache);
        yield break;
    }


    /// <summary>
    /// Argument order comes from FuncGlobalSkillEffect: position type, file name, sub path, loop,
    /// remove on cancel, looking direction.
    /// </summary>
    IEnumerator RunGlobalSkillEffect(object[] objs)             // 해당 위치에 이펙트 생성
    {
        Set(ACTION_INDEX.GlobalSkillEffect);

        SKILL_EFFECT_POS_TYPE type = (SKILL_EFFECT_POS_TYPE)objs[0];
        string filename = (string)objs[1];
        string sub_path = (string)objs[2];
        bool loop = (bool)objs[3];
        bool remove_on_cancel = (bool)objs[4];
        bool isLookingDir = (bool)objs[5];

        NowGlobalSkillEffect(type, filename, sub_path, loop, remove_on_cancel, isLookingDir);

        Pass(ACTION_INDEX.GlobalSkillEffect);
        yield break;
    }
    /// <summary>
    /// Spawns a skill effect and returns it, or null. An area target overrides the type: the effect
    /// plays in world space at m_target_position. Otherwise the type chooses the caster, the screen
    /// centre, the target (attached or at its position) or the fire point. Target types return null
    /// when there is no target, and so does an unhandled type.
    /// </summary>
    public Transform NowGlobalSkillEffect(SKILL_EFFECT_POS_TYPE type, string filename, string sub_path, bool loop = false, bool remove_on_cancel = false, bool is_looking_direction = true)
    {
        Transform eff = null;

        if (m_is_area_target)
        {
            eff = ParticlePlayer.i.PlayPrefabWorld(filename, sub_path, m_target_position);
        }
        else
        {
            switch (type)
            {
                case SKILL_EFFECT_POS_TYPE.SELF_ZERO_POINT:                 // 나의 위치에 이펙트 생성
                    eff = ParticlePlayer.i.PlayPrefabLocal(filename, sub_path, m_unit.m_unitTransform);
                    IngameUtil.AttachObjectToUnit(m_unit, filename, eff); // 유닛에 종속되게 한다(내가 공격하는 이펙트)
                    // A caster effect is turned 180 degrees around y when the unit's bone has a
                    // positive x scale.
                    if (m_unit.BONE.localScale.x > 0)
                    {
                        eff.eulerAngles = new Vector3(0, 180.0f, 0);
                    }
                    break;
                case SKILL_EFFECT_POS_TYPE.SCREEN_CENTER:                   // 화면 정중앙에 이펙트 생성

                    {
                        Vector3 pos = Camera.main.transform.position;
                        // x and y follow the camera, while z is fixed at -5.
                        pos.z = -5.0f;
                        eff = ParticlePlayer.i.PlayPrefabWorld(filename, sub_path, pos);
                    }
                    break;
                case SKILL_EFFECT_POS_TYPE.TARGET_ZERO_POINT:               // 지정된 타겟의 위치에 이펙트 생성
                    if (null != m_target)
                    {
                        eff = ParticlePlayer.i.PlayPrefabLocal(filename, sub_path, m_target.m_unitTransform);
                        IngameUtil.AttachObjectToUnit(m_target, filename, eff); // 유닛에 종속되게 한다 ( 상대에게 공격당하는 이펙트 )
                    }
                    break;
                case SKILL_EFFECT_POS_TYPE.TARGET_AREA:                     // 지정된 타겟의 위치에 이펙트 생성( Spawn 시에만 적용됨 )
                    if (null != m_target)
                    {
                        Vector3 point = m_target.m_unitTransform.position;
                        eff = ParticlePlayer.i.PlayPrefabWorld(filename, sub_path, point);
                    }
                    break;
                case SKILL_EFFECT_POS_TYPE.FIRE_POINT:
                    {
                        Vector3 pos = Vector3.zero;
                        m_unit.m_characterAnimation.GetFirePoint(ref pos);

                        eff = ParticlePlayer.i.PlayPrefabWorld(filename, sub_path, pos);
                    }
                    break;
            }
        }

        // Any EffectCallback in the effect is handed this object's ActiveSkillObject. A looping
        // effect replaces m_effect_loop, which stop steps and WaitToStop later return to the pool.
        // With remove_on_cancel, the effect also joins the extra effect list.
        if (null != eff)
        {
            var cb = eff.GetComponentInChildren<EffectCallback>();
            if (null != cb)
            {
                cb.Reset(this.GetComponent<ActiveSkillObject>());
            }

            Util.SetEffectDir(m_unit, eff, is_looking_direction);

            if (loop)
            {
                m_effect_loop = eff;
            }

            if (remove_on_cancel)
            {
                AddExtraEffectTransform(eff); // 스킬 콜라이더
            }
        }

        return eff;
    }

    IEnumerator RunStopLoopEffect(object[] objs)                // 등록된 루프 이펙트 삭제
    {
        Set(ACTION_INDEX.StopGlobalSkillEffect);

        if (m_effect_loop)
        {
            // The effect is unparented before pooling, because it may be attached to a unit.
            m_effect_loop.parent = null;
            ParticlePlayer.i.ResetSpawn(m_effect_loop);
            m_effect_loop = null;
        }

        Pass(ACTION_INDEX.StopGlobalSkillEffect);
        yield break;
    }
    /// <summary>
    /// Fires a beam effect toward the target's x. It starts one unit in front of the caster, one
    /// unit above its position. A dead caster ends the step before Set. Both ends share the
    /// caster's y plus 1, so the direction is horizontal.
    /// </summary>
    IEnumerator RunUniqueSkillLazer(object[] objs)              // 월드에 있는 해당 파티클을 타겟 방향으로 회전 시켜 원거리 공격
    {
        if (m_unit.DEATH)
            yield break;
        Set(ACTION_INDEX.UniqueSkillLazer);

        Vector3 target_pos = this.transform.position;
        target_pos.x = m_target.m_unitTransform.position.x;

        string filename = (string)objs[1];
        string sub_path = (string)objs[2];
        float life_time = (float)objs[3];

        target_pos.y += 1.0f;


        Vector3 start_pos = this.transform.position;
        start_pos.y += 1.0f;
        start_pos.x += (m_unit.IsLookLeft()) ? -1.0f : +1.0f;

        Transform effect = ParticlePlayer.i.PlayPrefabWorld(filename, sub_path, start_pos, life_time, false, false, true);

        /// 타겟과 만나는 각도로 이펙트를 회전시킨다.
        /// 비트 2레이져(Bit 2 Laser) 용
        Vector3 pos_from = Vector3.left;
        Vector3 pos_to = target_pos - start_pos;
        pos_to.z = 0;
        pos_to.Normalize();

        // Vector3.Angle is unsigned (0 to 180), so the sign of the cross product's z picks the
        // side, giving a full turn measured from the left. A target to the right gives direction
        // (1,0,0), angle 180 and rotation z -180. A target to the left gives angle 0 and no
        // rotation.
        float angle = Vector3.Angle(pos_from, pos_to);
        Vector3 cross = Vector3.Cross(pos_from, pos_to);
        if (cross.z > 0)
            angle = 360.0f - angle;

        effect.transform.eulerAngles = new Vector3(0, 0, -angle);

        // Moves the beam 5 units back on its local z, which is world z after a rotation around z
        // only.
        effect.Translate(new Vector3(0, 0, -5)); // BG 보다 앞에 출력되게 한다.

        // Stored as UsedFxObject so RunAniamtionSkill can pause and resume it together with the
        // unit.
        m_unit.UsedFxObject = effect;

        Pass(ACTION_INDEX.UniqueSkillLazer);
        yield break;
    }

    /// <summary>
    /// Puts a buff from the active skill table on the caster and holds the skill while the buff
    /// lasts. It shows the remaining time on the gauge and turns on the button's extra input mode.
    /// The buff keyword is upper-cased and parsed into BUFF_EFFECT_TYPE; Enum.Parse throws when the
    /// keyword names no member.
    /// </summary>
    IEnumerator RunGuard(object[] objs)
    {
        Set(ACTION_INDEX.Guard);

        IS_SKILL_HOLDING = true;

        if (m_skill_btn_link != null)
            m_skill_btn_link.SetMoreInputMode(true);

        int buff_id = DB.GetInt(TABLE.DB_skill_active, DB_skill_active.buff_id, ACTIVE_SKILL_KEY);

        // 실드 또는 가드 상태거나 무아지경 콤보 상태 이어야 한다.
        string keyword = DB.GetString(TABLE.DB_skill_buff, DB_skill_buff.keyword, buff_id, true);

        m_stateBuffType = (BUFF_EFFECT_TYPE)Enum.Parse(typeof(BUFF_EFFECT_TYPE), keyword.ToUpper());

        UnitBuffManager buffMgr = m_unit.UnitBuffManagerComp;
        if (buffMgr)
        {
            BuffObject buffObj = buffMgr.AddFromActiveSkill(m_unit, buff_id, m_fight.BUFF_RATE, m_fight.BUFF_RUNTIME);
            if (buffObj != null)
            {
                // 실드를 달아준다
                buffObj.RunBuff();

                // The gauge shows remaining runtime over starting runtime, so 4 of 10 seconds left
                // shows 0.4. With a runtime of zero or less, the loop is skipped.
                float max_runtime = buffObj.BUFF_RUNTIME; // 시간게이지의 기준치가 된다.

                if (max_runtime > 0.0f) // 버프가 영구 지속인 경우가 있을 수 있다.
                {
                    // The loop ends when the buff runs out, holding is released, the skill stops
                    // playing, or the game or wave finishes. The buff is then removed with
                    // RUNTIME_ENDED.
                    while (buffObj != null && buffObj.BUFF_RUNTIME > 0 && IS_SKILL_HOLDING && m_is_playing)
                    {
                        yield return StartCoroutine(SkillTimeScaler.i.WaitPause(m_unit));

                        if (buffObj == null) // 시스템 로직 : 위에서 딜레이중에 버프가 파괴되는 경우가 있을 수 있다.
                            break;

                        m_unit.UpdateSkillTimeGauge(buffObj.BUFF_RUNTIME / max_runtime);

                        bool stopped = IngameBase.i.IsFinishedGame || IngameBase.i.IsAnnihilationEnemyWaveNotExplorer;
                        if (stopped)
                            break;
                    }
                }

                // 시스템 로직 : 위에서 딜레이중에 버프가 파괴되는 경우가 있을 수 있다.
                if (buffObj != null)
                    buffObj.Remove(BUFF_END_TYPE.RUNTIME_ENDED);
            }
        }

        if (m_skill_btn_link != null)
            m_skill_btn_link.SetMoreInputMode(false);

        IS_SKILL_HOLDING = false;

        Pass(ACTION_INDEX.Guard);
        yield break;
    }

    /// <summary>
    /// Holds the target still. Its state manager is deactivated, a short bounce tween shakes it
    /// 0.03 to the left, and the hit effect plays on it until the time runs out. objs[0] is the
    /// time and objs[1] the target-living flag.
    /// </summary>
    IEnumerator RunBiteTarget(object[] objs)                  // 유닛이 살아 있는동안 CC상태를 유지한다.
    {
        Set(ACTION_INDEX.Holding);

        // while_target_living true : 대상이 살아있는 동안 , false : 무조건 시간만큼
        float remainTime = (float)objs[0];
        bool while_target_living = (bool)objs[1];

        if (m_target != null)
        {
            m_target.m_state_manager.ACTIVE = false;

            Vector3 targetPos = m_target.m_unitTransform.position;
            Vector3 currentPos = this.transform.position;
            Vector3 toUnitPos = currentPos - targetPos;

            // 타겟 정지
            TweenPosition currentTween = TweenPosition.Begin(m_target.gameObject, 0.08f, (new Vector3(targetPos.x - 0.03f, targetPos.y, targetPos.z)));
            currentTween.method = UITweener.Method.BounceIn;
            currentTween.style = UITweener.Style.PingPong;

            string fxName = HelperExtensions.TableExtensions.GetString(TABLE.DB_skill_active_fx, DB_skill_active_fx.effect_hit, UNIQUE_ID, true);
            string fxPath = HelperExtensions.TableExtensions.GetString(TABLE.DB_skill_active_fx, DB_skill_active_fx.effect_hit_path, UNIQUE_ID, true);
            Transform fx = ParticlePlayer.i.PlayPrefabLocal(fxName, fxPath, m_target.m_unitTransform, Vector3.zero, 0.0f, false, true, true);

            // Paused time is not counted. With while_target_living, a target flagged DEATH ends
            // the loop. The IsAlive check on both units ends it in either mode, and so does the
            // game or wave finishing.
            while (remainTime > 0.0f)
            {
                if (while_target_living == true)
                {
                    if (m_target.DEATH == true)
                        break;
                }

                if (false == Util.IsAlive(m_unit) || false == Util.IsAlive(m_target))
                    break;

                yield return new WaitForFixedUpdate();
                if (false == SkillTimeScaler.i.IsPauseIgnoreUnit(m_unit))
                {
                    remainTime -= Time.fixedDeltaTime;
                }

                bool stopped = IngameBase.i.IsFinishedGame || IngameBase.i.IsAnnihilationEnemyWaveNotExplorer;
                if (stopped)
                    break;
            }

            // Effect인 경우 유아지경, 위대한존재
            ParticlePlayer.i.ResetSpawn(fx);
            fx = null;

            // Afterwards the fight's buff is dispelled from the target, and a deactivated target
            // is reactivated and asked to search.
            if (m_target != null)
            {
                if(m_fight.m_buffType != BUFF_EFFECT_TYPE.NONE)
                    m_target.RemoveBuff(m_fight.m_buffType, BUFF_END_TYPE.DISPELL);

                if (m_target.m_state_manager.ACTIVE == false)
                {
                    //knockback도 계속 해제된 상태이니 활성화를 현재 가능한 상태로 변경
                    m_target.m_state_manager.ACTIVE = true;

                    //바로 전투상태로 변경할 가능성이 있으니 검색까지 요청해본다
                    m_target.m_state_manager.TryStateSearch();

                }
            }

            Destroy(currentTween);  // 대기 시간을 늘렸다가 줄었다가 하는 누적 현상 해결
        }

        Pass(ACTION_INDEX.Holding);
    }

    /// <summary>
    /// Holds the skill for a time shown on the gauge, as long as holding stays on. objs[0] is the
    /// time; objs[1] uses the fight's buff runtime instead; objs[2] also ends the hold when the
    /// target is missing or not alive.
    /// </summary>
    IEnumerator RunHolding(object[] objs)                    // 타겟의 상태를 침묵이나 운휴 상태로 만든 후 일정시간 멈춘다
    {
        Set(ACTION_INDEX.Holding);

        float remainTime = (float)objs[0];

        // while_target_living true : 대상이 살아있는 동안 , false : 무조건 시간만큼
        bool useBuffTime = (bool)objs[1];
        bool while_target_living = (bool)objs[2];

        float maxTime = remainTime;
        if (useBuffTime)
            maxTime = remainTime = m_fight.BUFF_RUNTIME;

        IS_SKILL_HOLDING = true;

        if (m_skill_btn_link != null)
            m_skill_btn_link.SetMoreInputMode(true);

        TIME_VALUE = 0.0f;

        // Setting IS_SKILL_HOLDING to false elsewhere, as WaitToStop does, ends this loop early.
        while (remainTime > 0.0f && IS_SKILL_HOLDING == true)
        {
            if (while_target_living == true)
            {
                if (m_target != null)
                {
                    if (false == Util.IsAlive(m_target))
                    {
                        break;
                    }
                }
                else
                {
                    break;
                }
            }

            yield return new WaitForFixedUpdate();
            if(false == SkillTimeScaler.i.IsPauseIgnoreUnit(m_unit))
            {
                remainTime -= Time.fixedDeltaTime;
                // While not paused, the gauge shows remaining time over total time: 3 of 5 seconds
                // left gives 0.6. A dead caster also drops its loop effect here.
                m_unit.UpdateSkillTimeGauge(remainTime / maxTime);

                if (m_unit.DEATH && null != m_effect_loop)
                {
                    ParticlePlayer.i.ResetSpawn(m_effect_loop);
                    m_effect_loop = null;
                }

                // 시간 게이지 121215 (시간 누적)
                TIME_VALUE += Time.fixedDeltaTime;

                // TIME_VALUE counts the time held, capped at the total.
                if (TIME_VALUE > maxTime)
                    TIME_VALUE = maxTime;
            }

            bool stopped = IngameBase.i.IsFinishedGame || IngameBase.i.IsAnnihilationEnemyWaveNotExplorer;
            if (stopped)
                break;
        }

        // 시간 게이지 121215 (시간 초과)
        if (TIME_VALUE > remainTime)
            TIME_VALUE = maxTime - remainTime;

        // The button's extra input mode and holding are both released on every exit from the loop.
        if (m_skill_btn_link != null)
            m_skill_btn_link.SetMoreInputMode(false);

        IS_SKILL_HOLDING = false;
        Pass(ACTION_INDEX.Holding);
    }

    IEnumerator RunRemoveBuff(object[] objs)
    {
        Set(ACTION_INDEX.RemoveBuff);

        bool target_is_enemy = (bool)objs[0];
        BUFF_EFFECT_TYPE buffType = (BUFF_EFFECT_TYPE)objs[1];
        BUFF_END_TYPE buff_end_type = (BUFF_END_TYPE)objs[2];

        RemoveBuff(target_is_enemy, buffType, buff_end_type);

        Pass(ACTION_INDEX.RemoveBuff);

        yield break;
    }

    /// <summary>
    /// Removes one buff type from every unit on the caster's side or on the opposing side. Both
    /// branches below replace the initial tag value.
    /// </summary>
    private void RemoveBuff(bool target_is_enemy, BUFF_EFFECT_TYPE buffType, BUFF_END_TYPE buff_end_type)
    {
        string tag = "Gaurdian";
        if (target_is_enemy)
            tag = m_unit.CompareTag("Guardian") ? "Monster" : "Guardian";
        else
            tag = m_unit.CompareTag("Guardian") ? "Guardian" : "Monster";

        List<Unit> units = UnitManager.i.GetListFromTag(tag, false);
        foreach (Unit unit in units)
        {
            //전투 중인 유닛만
            unit.UnitBuffManagerComp.Remove(buffType, buff_end_type);
        }
    }

    IEnumerator RunSetHP(object[] objs)
    {
        Set(ACTION_INDEX.SetHP);

        float hp_rate = (float)objs[0];
        // Sets HP as a share of max HP: rate 0.5 with HP_MAX 1000 gives 500.
        m_unit.HP = m_unit.HP_MAX * hp_rate;

        Pass(ACTION_INDEX.SetHP);
        yield break;
    }

    /// <summary>
    /// Revives the unit picked by target selection by creating a fresh unit from m_target_cd. It
    /// passes early when the game or wave is over or the caster is dead, and, with needBody, when
    /// no body was found. objs[0] sets HP from attack and objs[1] requires a body.
    /// </summary>
    IEnumerator RunRebirth(object[] objs)
    {
        Set(ACTION_INDEX.Rebirth);

        // 결국은 부활못한 처지이니 결판까지 끝났음.
        bool bNeverRebirth = IngameBase.i.IsFinishedGame || m_unit.DEATH || IngameBase.i.IsAnnihilationEnemyWaveNotExplorer;
        if (bNeverRebirth)
        {
            Pass(ACTION_INDEX.Rebirth);
            yield break;
        }

        int currentWave = WaveSystemManager.i.m_wave_count; // 현재 웨이브를 기억했다.
        bool is_hp_per_ap = (bool)objs[0];
        bool needBody = (bool)objs[1];
     
        if (m_target == null && needBody)
        {
            Pass(ACTION_INDEX.Rebirth);
            yield break;
        }

        // The default spot is the recorded death position and zone. With a body, the body's
        // current position and zone are used instead. Without a body, a death position left of the
        // caster's starting zone puts the new unit one unit in front of the caster.
        Vector3 positionRebirth = m_deathPosition;
        Transform zone = m_startingZone == null ? m_unit.StartingZone : m_startingZone;

        if (needBody)
        {
            positionRebirth = m_target.m_unitTransform.position;
            zone = m_target.StartingZone;
        }
        else if (m_deathPosition.x < m_unit.StartingZone.position.x)
        {
            Vector3 posNew = m_unit.m_unitTransform.position;
            posNew.x += m_unit.IsLookLeft() ? -1.0f : 1.0f;
            positionRebirth = posNew;
        }
        
        if (m_target_cd != null)
        {
            Unit unit_new = UnitManager.i.CreateUnit(m_target_cd, m_unit.m_isLeader, m_unit.tag);
            // Clearing the card here keeps WaitToStop from returning it to the death list once a
            // unit has been created.
            m_target_cd = null;

            if (unit_new == null)      // 몬스터 웨이브에서 몬스터는 유닛이 사망하면 재생산이 안된다기에 null에 대한 예외 처리 추가
            {
                Pass(ACTION_INDEX.Rebirth);
                yield break;
            }

            unit_new.IS_REBIRTHED = true;
            m_target = unit_new;

            // 유닛이 생성되고 적당한 시간기총이 필요하다
            yield return new WaitForFixedUpdate();

            // After one fixed step, a Guardian whose new UUID has no skill button is destroyed
            // again. The revive is also undone if the game ended, the wave was cleared, the caster
            // died, or the wave count changed during the wait.
            bool isNotRecallUnit = true;
            if (m_unit.CompareTag("Guardian"))
            {
                // 시스템 로직: A라는 유닛이 죽었고 부활이 되었다. 이후에 조종으로 스킬 버튼을 누르게 되면 이미 바뀐
                // 유닛이 새로 만들어진다. 이때 old 유닛 포인터가 남아있으면 제대로 되지 않는 불상사가 발생.
                if (null == IngameUIMain.Instance.GetSkillButtons(unit_new.UUID))
                {
                    isNotRecallUnit = false;
                    UnitManager.i.Destroy(m_target);
                    m_target = null;
                }

                AutoPlaySkillCommon.Instance.ResetGuardiansSkillCheckList();
            }
            else
            {
                AutoPlaySkillCommon.Instance.ResetMonstersSkillCheckList();
            }

            // 시전중에 웨이브 변경 또는 있을 수 있다.
            bNeverRebirth = IngameBase.i.IsFinishedGame || m_unit.DEATH || IngameBase.i.IsAnnihilationEnemyWaveNotExplorer;
            bool bDiffWave = !(currentWave == WaveSystemManager.i.m_wave_count);
            if (bNeverRebirth || bDiffWave)
            {
                isNotRecallUnit = false;
                UnitManager.i.Destroy(m_target);
                m_target = null;
            }

            // A kept unit is marked alive and unreserved, placed, activated and told to search,
            // and the rebirth effect is requested on it as m_target. Guardian skill buttons are
            // reset to the new unit. With is_hp_per_ap, HP becomes attack times ACTIVE_SKILL_PER,
            // for example 200 × 1.5 = 300.
            if (isNotRecallUnit == true)
            {
                //위치 변경후 스킬 실행이 필요
                unit_new.DEATH = false;
                unit_new.m_isReservedRebirth = false;
                unit_new.transform.position = positionRebirth;
                unit_new.StartingZone = zone;

                //모션의 변경 보다는 계속 진행 가능한 상태로 변경
                unit_new.m_state_manager.ACTIVE = true;
                //벡터로 목표를 찾아갈 준비가 되었다면 전투로 변경 + 좌표를 이미 돌린상태의 현재 모습으로 맞춘다
                unit_new.m_state_manager.TryStateSearch();

                NowGlobalSkillEffect(SKILL_EFFECT_POS_TYPE.TARGET_ZERO_POINT, "fx_target_skill_rebirth", "Skill", false, false);

                if (m_unit.CompareTag("Guardian"))
                {
                    //부활된 모습의 UUID로 재정비하고 체력을 최대까지 채워지게 한다.
                    IngameUIMain.Instance.GetSkillButtons(unit_new.UUID).ResetOverloading();
                    IngameUIMain.Instance.GetSkillButtons(unit_new.UUID).Reset(unit_new);
                }

                if (is_hp_per_ap)
                {
                    unit_new.SetHP(m_unit.AttackPoint * m_fight.ACTIVE_SKILL_PER);
                }
            }
            

            // Active 스킬의 공격 효과음 출력
            string attackSound = HelperExtensions.TableExtensions.GetString(TABLE.DB_skill_active, DB_skill_active.sfx_skill_hit, ACTIVE_SKILL_KEY, true);
            // The hit sound plays whenever a unit was created, even if that unit was destroyed
            // again above.
            if (false == string.IsNullOrEmpty(attackSound))
            {
                AudioClip attackSfx = Util.LoadAudioClip(attackSound, "Sounds/SFX_ActiveSkill");
                SoundManager.PlaySFX(attackSfx);
            }
        }

        Pass(ACTION_INDEX.Rebirth);
        yield break;
    }

    /// <summary>
    /// Summons a unit built from a promotion id. With removeTarget, the target body is consumed and
    /// the summon takes its place. Without it, the summon appears 1 to 2 units in front of the
    /// caster.
    /// </summary>
    IEnumerator RunCreature(object[] objs)
    {
        Set(ACTION_INDEX.Creature);

        if (IngameBase.i.IsFinishedGame || m_unit.DEATH)
        {
            Pass(ACTION_INDEX.Creature);
            yield break;
        }

        if (IngameBase.i.IsAnnihilationEnemyWaveNotExplorer)
        {
            Pass(ACTION_INDEX.Creature);
            yield break;
        }

        float hp_per = (float)objs[0];
        int promotion_id_creature = (int)objs[1];
        bool removeTarget = (bool)objs[2];

        if (removeTarget)
        {
            if (m_target == null)
            {
                // With no body to consume, a note bubble is shown instead. The bubble coroutine
                // runs to its end at once, and its own Pass clears the wait, so the Pass for
                // Creature that follows finds no match.
                object[] backup = { LocalizationManager.Instance.GetString("corpse_note_exist") };
                StartCoroutine(RunShowBubbleText(backup));

                Pass(ACTION_INDEX.Creature);
                yield break;
            }
        }
        else
        {
            m_target = null;
        }

        float addValue = UnityEngine.Random.Range(1.0f, 2.0f);

        Vector3 pos = m_unit.m_unitTransform.position;
        pos.x += m_unit.IsLookLeft() ? -addValue : addValue;

        // The zone defaults to the caster's transform until it is replaced. CreateStartingZone
        // makes a new zone object copied from the caster's starting zone and shifted by the same
        // random offset.
        Transform zone = m_unit.m_unitTransform;

        Action CreateStartingZone = delegate()
        {
            //강제로 만들어낸 더미의 시작지점 //무시할 수 있으나 안전을 위하여 추가
            GameObject dummyZone = new GameObject("RecallStartingZone");
            zone = dummyZone.transform;

            //현재 지점을 복사하여 이동되게 한다.

            StoreTransform saveZone = TransformExtension.SaveWorld(m_unit.StartingZone);
            saveZone.position.x += m_unit.IsLookLeft() ? -addValue : addValue;
            zone.LoadWorld(saveZone);

            //그래도 지역안에 유닛을 배치하고 싶다면 배치될 화면
            zone.transform.parent = ZoneManager.Instance.m_parent;
        };

        //구조가 변경 unit 정보 확인하여 사용중이 아니라면 기존 유닛을 삭제한다.
        if (m_target)
        {
            // A body of the caster's tag lends its own starting zone; a body from the other side
            // gets a fresh zone. Position and zone are read before the body is destroyed.
            pos = m_target.m_unitTransform.position;
            if (m_target.CompareTag(m_unit.tag))
            {
                zone = m_target.StartingZone;
            }
            else
            { 
                CreateStartingZone();
            }
        }
        else
        {
            CreateStartingZone();
        }

        if(removeTarget)
            UnitManager.i.Destroy(m_target);

        CardData.PLAYER_TYPE player_type = CardData.PLAYER_TYPE.CURRENT_PLAYER;
        if (m_unit.CompareTag("Monster"))
            player_type = CardData.PLAYER_TYPE.ENEMY_AI;
            
        // The promotion id is offset by the caster's promotion rating, so 300 with rating 2
        // becomes 302. The summon also uses CREATURE_LEVEL and the caster's evolution rating.
        promotion_id_creature += m_unit.m_cd.PromotionRating;

        CardData cd = CardData.CreateIngameEnemy(player_type, promotion_id_creature, CREATURE_LEVEL, null, m_unit.m_cd.EvolutionRating);
        Unit unit_new = UnitManager.i.CreateUnit(cd, m_unit.m_isLeader, m_unit.tag);

        if (unit_new == null)      // 몬스터 웨이브에서 몬스터는 유닛이 사망하면 재생산이 안된다기에 null에 대한 예외 처리 추가
        {
            Pass(ACTION_INDEX.Creature);
            yield break;
        }

        // Marked as dependent and added to the caster's dependent unit list.
        unit_new.m_isDependentUnit = true;
        m_unit.m_dependentUnit_list.Add(unit_new);

        m_target = unit_new;

        // 유닛이 생성되고 적당한 시간기총이 필요하다
        yield return new WaitForFixedUpdate();

        // One fixed step after creation, the auto-play skill check list of the caster's side is
        // reset.
        if(m_unit.tag.Equals("Guardian"))
        {
            AutoPlaySkillCommon.Instance.ResetGuardiansSkillCheckList();
        }
        else
        {
            AutoPlaySkillCommon.Instance.ResetMonstersSkillCheckList();
        }

        // A mirrored caster mirrors the summon too, while its attachment bones are kept from
        // flipping.
        if (m_unit.m_characterAnimation.transform.localScale.x < 0)     // m_unit 이 뒤집혀 있으면
        {
            Vector3 newScale = unit_new.m_characterAnimation.transform.localScale;
            newScale.x *= (-1);
            unit_new.m_characterAnimation.transform.localScale = newScale;
            unit_new.m_characterAnimation.DonotFlipAttachmentBons((newScale.x < 0) ? -1.0f : 1.0f);
        }

        if (zone == null)
        {
            zone = m_unit.StartingZone;
        }

        unit_new.transform.position = pos;
        unit_new.StartingZone = zone;

        //모션의 변경 보다는 계속 진행 가능한 상태로 변경
        unit_new.m_state_manager.ACTIVE = true;
        //벡터로 목표를 찾아갈 준비가 되었다면 전투로 변경 + 좌표를 이미 돌린상태의 현재 모습으로 맞춘다
        unit_new.m_state_manager.TryStateSearch();


        Pass(ACTION_INDEX.Creature);
        yield break;
    }

    /// <summary>
    /// Spawns an effect, waits three seconds through WaitPauseTime, then calls Shoot before
    /// passing.
    /// </summary>
    IEnumerator RunHorseGroupEffect(object[] objs)                   // 해당 위치에 이펙트 생성
    {
        Set(ACTION_INDEX.HorseGroupEffect);

        SKILL_EFFECT_POS_TYPE type = (SKILL_EFFECT_POS_TYPE)objs[0];
        string filename = (string)objs[1];
        string sub_path = (string)objs[2];
        bool loop = (bool)objs[3];
        Transform effect = NowGlobalSkillEffect(type, filename, sub_path, loop, false);

        yield return StartCoroutine(SkillTimeScaler.i.WaitPauseTime(m_unit, 3.0f));
        Shoot();

        Pass(ACTION_INDEX.HorseGroupEffect);
        yield break;
    }

    IEnumerator RunSignOfBlood(object[] objs)
    {
        Set(ACTION_INDEX.SignOfBlood);

        List<Unit> units = UnitManager.i.GetListAllInOne();

        foreach (Unit unit in units)
        {
            if (unit.DEATH)
                continue;

            if (m_unit == unit)
                continue;

            // Each living unit other than the caster loses 10% of its current HP: 850 HP loses 85.
            // The damage text rounds up, so 85.5 shows as 86.
            float damage = unit.HP * 0.1f;
            unit.HP -= damage;
            ParticlePlayer.i.DamageEffect(Mathf.CeilToInt(damage), unit.gameObject, DAMAGE_TEXT_TYPE.SkillDamageText);
            ParticlePlayer.i.PlayPrefabLocal("fx_target_eff_critical", "Hit", unit.m_unitTransform);

            // Units of the other side, or units under MINDCONTROL, also get buff 137. Its runtime
            // is the buff_runtime_add column for the fight's active skill key.
            if (m_unit.CompareTag(unit.tag) == false || unit.UnitBuffManagerComp.Get(BUFF_EFFECT_TYPE.MINDCONTROL) != null)            // 리더 스킬로 조종당하는 적이었다면, 내팀으로 바뀌면 다시 리더 스킬로 조작하지 못하도록 바뀐다. 그런것을 최대한 방지.
            {
                float runtime = DB.GetFloat(TABLE.DB_skill_active, DB_skill_active.buff_runtime_add, m_fight.m_activeSkillObject.ACTIVE_SKILL_KEY);
                BuffObject buffObj = unit.UnitBuffManagerComp.AddFromActiveSkill(m_unit, 137, 0.0f, runtime);
                if (buffObj != null)
                    buffObj.RunBuff();
            }
        }

        Pass(ACTION_INDEX.SignOfBlood);
        yield break;
    }

    /// <summary>
    /// Sends objs[2] copies of a prefab across the battlefield as hitting objects. Each copy starts
    /// on one of the side's zone rows, 10 units from the camera's x on the caster's rear side, and
    /// moves 30 units forward with iTween at objs[3] speed. Spawns are objs[4] seconds apart.
    /// </summary>
    IEnumerator RunParade(object[] objs)
    {
        Set(ACTION_INDEX.Parade);

        m_paradeCount = (int)objs[2];
        float createTurm = (float)objs[4];

        List<Vector3> createPositions = new List<Vector3>();
        if (m_unit.CompareTag("Guardian"))
        {
            foreach (Transform zone in ZoneManager.Instance.m_zone_ally)
                createPositions.Add(zone.transform.position);
        }
        else if(m_unit.CompareTag("Monster"))
        {
            foreach (Transform zone in ZoneManager.Instance.m_zone_enemy)
                createPositions.Add(zone.transform.position);
        }


        for (int i = 0; i < createPositions.Count; ++i)
        {
            Vector3 _pos = createPositions[i];
            _pos.x = Camera.main.transform.position.x;

            if (m_unit.CompareTag("Guardian"))
            {
                _pos.x -= 10;
            }
            else
            {
                _pos.x += 10;
            }

            createPositions[i] = _pos;
        }

        BattleCamera.Instance.Shaking(0.3f, 1.0f, true);

        for (int i = 0; i < (int)objs[2]; ++i)
        {
            int randomNumber = UnityEngine.Random.Range(0, createPositions.Count);

            GameObject prefab = Util.LoadObject((string)objs[0], typeof(GameObject), (string)objs[1]) as GameObject;
            GameObject instantEffect = Instantiate(prefab) as GameObject;
            instantEffect.transform.position = createPositions[randomNumber];

            // Each copy hits through its own UnitSkillCollider set to one hit, plus a 3 × 3 × 5
            // trigger box.
            var skillCollider = instantEffect.AddComponent<UnitSkillCollider>();
            skillCollider.Reset(m_fight, 1, 0.0f, 1.0f, 2.0f, 1.0f);    // 해머를 비뚤어지고 건 만큼 맞지 않도록 수정

            instantEffect.AddComponent<BoxCollider>().size = new Vector3(3, 3, 5);
            instantEffect.collider.isTrigger = true;

            if (m_unit.CompareTag("Monster"))
            {
                Vector3 scale = instantEffect.transform.localScale;
                scale.x *= -1;
                instantEffect.transform.localScale = scale;
            }

            Vector3 posTarget = instantEffect.transform.position;
            if (m_unit.CompareTag("Guardian"))
            {
                posTarget.x += 30;
            }
            else
            {
                posTarget.x -= 30;
            }

            // On arrival, iTween calls OnFinishParade on this object with the copy, which destroys
            // the copy and counts it off.
            Hashtable ht = new Hashtable();
            ht.Add("position", posTarget);
            ht.Add("easetype", iTween.EaseType.linear);
            ht.Add("speed", (float)objs[3]);
            ht.Add("oncomplete", "OnFinishParade");
            ht.Add("oncompletetarget", gameObject);
            ht.Add("oncompleteparams", instantEffect);

            iTween.MoveTo(instantEffect, ht);

            // 스팻의 간격을 조정
            yield return StartCoroutine(SkillTimeScaler.i.WaitPauseTime(m_unit, createTurm));
        }
    }

    private void OnFinishParade(GameObject instantEffect)
    {
        Destroy(instantEffect);

        // The step passes only when the last copy arrives, not when spawning ends.
        if (--m_paradeCount <= 0)
        {
            Debug.Log("행군 종료");

            Pass(ACTION_INDEX.Parade);
        }
    }

    /// <summary>
    /// Charges an effect placed above the caster, one unit toward its back, while holding is on.
    /// Its scale grows from 1 to 2 over the charge time: after 1 of 2 seconds, t is 0.5 and the
    /// scale is 1.5. Releasing the hold ends the charge early at the size reached.
    /// </summary>
    IEnumerator RunAccumulateTheSkill(object[] objs)
    {
        Set(ACTION_INDEX.AccumulateTheSkill);

        float accumTime = (float)objs[0];
        string fileName = (string)objs[1];
        string subPath = (string)objs[2];

        Vector3 startPos = this.transform.position;
        startPos.y += 2.0f;
        startPos.x += (m_unit.IsLookLeft()) ? 1.0f : -1.0f;

        Transform fx = ParticlePlayer.i.PlayPrefabWorld(fileName, subPath, startPos, 0.0f, true);
        IS_SKILL_HOLDING = true;

        if (m_skill_btn_link != null)
            m_skill_btn_link.SetMoreInputMode(true);

        float maxAccumTime = accumTime;
        TIME_VALUE = 0.0f;

        Vector3 scale = new Vector3(1.0f, 1.0f, 1.0f);
        Vector3 scale2x = new Vector3(2.0f, 2.0f, 2.0f);

        // VFX 스팩이다.. 시작사이즈에서 배율의 2배사이즈 까지 VFX 크기조절
        while (accumTime > 0.0f && IS_SKILL_HOLDING == true)
        {
            yield return new WaitForFixedUpdate();
            accumTime -= Time.fixedDeltaTime;

            // 시간 게이지 121215 (시간 누적)
            TIME_VALUE += Time.fixedDeltaTime;

            if (TIME_VALUE > maxAccumTime)
                TIME_VALUE = maxAccumTime;

            float t = TIME_VALUE / maxAccumTime;
            fx.localScale = (1.0f - t) * scale + t * scale2x;
        }

        if (m_skill_btn_link != null)
            m_skill_btn_link.SetMoreInputMode(false);

        IS_SKILL_HOLDING = false;
        // The charged effect becomes m_effect_loop so RunShootAccumTheSkill can launch it.
        m_effect_loop = fx;

        Pass(ACTION_INDEX.AccumulateTheSkill);
    }

    /// <summary>
    /// Launches m_effect_loop from the charge step toward m_target_position's x at objs[0] units
    /// per second, keeping its height and depth. It stops once it is more than twice the speed away
    /// from the caster's x (at speed 5, 10 units, about 2 seconds), and is then pooled.
    /// </summary>
    IEnumerator RunShootAccumTheSkill(object[] objs)
    {
        Set(ACTION_INDEX.ShootAccumTheSkill);

        float speed = (float)objs[0];

        Vector3 targetPos = this.transform.position;
        targetPos.x = m_target_position.x;

        Vector3 startPos = this.transform.position;
        Vector3 dir = targetPos - startPos;

        float dist = speed * 2;

        while (Mathf.Abs(m_effect_loop.transform.position.x - startPos.x) <= dist)
        {
            yield return new WaitForFixedUpdate();
            Vector3 pos = m_effect_loop.transform.position;

            float saveY = pos.y;
            float saveZ = pos.z;
            pos += dir.normalized * (speed * Time.fixedDeltaTime);
            pos.y = saveY;
            pos.z = saveZ;

            m_effect_loop.transform.position = pos;
        }

        ParticlePlayer.i.ResetSpawn(m_effect_loop);

        Pass(ACTION_INDEX.ShootAccumTheSkill);
    }

    /// <summary>
    /// Transforms the caster into the unit with base id objs[0]. Unless objs[2] makes it endless,
    /// the duration is the table runtime plus runtime_add per skill level above 1: 10, 2 and level
    /// 3 give 14. An endless conversion passes duration 0. objs[1] adds the shot effect.
    /// </summary>
    IEnumerator RunConversion(object[] objs)
    {
        Set(ACTION_INDEX.Conversion);

        if (IngameBase.i.IsFinishedGame || m_unit.DEATH)
        {
            Pass(ACTION_INDEX.Conversion);
            yield break;
        }

        if (IngameBase.i.IsAnnihilationEnemyWaveNotExplorer)
        {
            Pass(ACTION_INDEX.Conversion);
            yield break;
        }

        int baseId = (int)objs[0];
        bool run_conversion_fx = (bool)objs[1];
        bool is_infinitive = (bool)objs[2];
        string effectName = run_conversion_fx ? HelperExtensions.TableExtensions.GetString(TABLE.DB_skill_active_fx, DB_skill_active_fx.effect_skill_at_shot, UNIQUE_ID, true) : null;
        string effectNamePath = run_conversion_fx ? HelperExtensions.TableExtensions.GetString(TABLE.DB_skill_active_fx, DB_skill_active_fx.effect_skill_at_shot_path, UNIQUE_ID, true) : null;

        float duration = 0.0f;
        if (false == is_infinitive)
        { 
            int multipleValue = SKILL_LEVEL > 1 ? SKILL_LEVEL - 1 : 0;  // 치형 레벨에 따라 하수인 변신 지속시간이 증가

            float runtime = HelperExtensions.TableExtensions.GetFloat(TABLE.DB_skill_active, DB_skill_active.buff_runtime, ACTIVE_SKILL_KEY);
            float runtimeAdd = HelperExtensions.TableExtensions.GetFloat(TABLE.DB_skill_active, DB_skill_active.buff_runtime_add, ACTIVE_SKILL_KEY);
            duration = runtime + (runtimeAdd * multipleValue);
        }

        m_unit.RunConversion(baseId, duration, effectName, effectNamePath); // 스킬을 쏜 몬스터가 변신( 하수인에게 스킬을 시전한 몬스터가 변신하는 스킬도 일부 있음 )

        Pass(ACTION_INDEX.Conversion);

        yield break;
    }

    /// <summary>
    /// Spawns a copy of the caster 2 to 4 units in front of it, with its own shifted starting zone.
    /// The copy has the caster's promotion id, evolution rating and full max HP.
    /// </summary>
    IEnumerator RunCloneSelfUnit(object[] objs)
    {
        Set(ACTION_INDEX.CloneSelfUnit);

        if (IngameBase.i.IsFinishedGame || m_unit.DEATH)
        {
            Pass(ACTION_INDEX.CloneSelfUnit);
            yield break;
        }

        if (IngameBase.i.IsAnnihilationEnemyWaveNotExplorer)
        {
            Pass(ACTION_INDEX.CloneSelfUnit);
            yield break;
        }

        float addValue = UnityEngine.Random.Range(2.0f, 4.0f);

        Vector3 pos = m_unit.m_unitTransform.position;
        pos.x += m_unit.IsLookLeft() ? -addValue : addValue;

        GameObject goZone = new GameObject("RecallStartingZone");
        Transform startingZone = goZone.transform;

        StoreTransform saveZone = TransformExtension.SaveWorld(m_unit.StartingZone);
        saveZone.position.x += m_unit.IsLookLeft() ? -addValue : addValue;
        startingZone.LoadWorld(saveZone);

        startingZone.transform.parent = ZoneManager.Instance.m_parent;
        CardData.PLAYER_TYPE playerType = CardData.PLAYER_TYPE.TEMP;

        if (m_unit.CompareTag("Guardian"))
            playerType = CardData.PLAYER_TYPE.CURRENT_PLAYER;
        else if (m_unit.CompareTag("Monster"))
            playerType = CardData.PLAYER_TYPE.ENEMY_AI;

        int EVOLUTION_RANK = m_unit.EVOLUTION_RATING;

        CardData cardData = CardData.CreateIngameEnemy(playerType, m_unit.PROMOTION_ID, CREATURE_LEVEL, null, EVOLUTION_RANK);
        Unit newUnit = UnitManager.i.CreateUnit(cardData, m_unit.m_isLeader, m_unit.tag);

        if (newUnit == null)      // 몬스터 웨이브에서 몬스터는 유닛이 사망하면 재생산이 안된다기에 null에 대한 예외 처리 추가
        {
            Pass(ACTION_INDEX.CloneSelfUnit);
            yield break;
        }

        //모션의 변경 보다는 계속 진행 가능한 상태로 변경
        newUnit.m_state_manager.ACTIVE = true;
        /// 실제 이동
        newUnit.m_unitTransform.position = pos;
        newUnit.StartingZone = startingZone;
        newUnit.SetHP(m_unit.HP_MAX);

        //벡터로 목표를 찾아갈 준비가 되었다면 전투로 변경 + 좌표를 이미 돌린상태의 현재 모습으로 맞춘다
        newUnit.m_state_manager.TryStateSearch();

        NowGlobalSkillEffect(SKILL_EFFECT_POS_TYPE.TARGET_ZERO_POINT, "fx_target_skill_summon", "Skill", false, false);

        float runTime = HelperExtensions.TableExtensions.GetFloat(TABLE.DB_skill_active, DB_skill_active.buff_runtime, ACTIVE_SKILL_KEY);
        float runTimeAdd = HelperExtensions.TableExtensions.GetFloat(TABLE.DB_skill_active, DB_skill_active.buff_runtime_add, ACTIVE_SKILL_KEY);
        // The copy is dependent and lasts the table runtime plus runtime_add per skill level above
        // 1: 20, 5 and level 3 give 30.
        runTime += (runTimeAdd * (SKILL_LEVEL - 1));
        m_unit.m_dependentUnit_list.Add(newUnit);
        newUnit.RunDependentUnit(runTime);
        m_target = newUnit;


        // After one fixed step, the auto-play check list of the caster's side is reset, as for
        // summons.
        yield return new WaitForFixedUpdate();

        if (m_unit.tag.Equals("Guardian"))
        {
            AutoPlaySkillCommon.Instance.ResetGuardiansSkillCheckList();
        }
        else
        {
            AutoPlaySkillCommon.Instance.ResetMonstersSkillCheckList();
        }

        Pass(ACTION_INDEX.CloneSelfUnit);
    }

    /// <summary>
    /// Hides the life bar and makes the unit fully transparent, then passes after objs[0] seconds
    /// through WaitPauseTime. RunEndTransparentUnit reverses both.
    /// </summary>
    IEnumerator RunStartTransparentUnit(object[] objs)
    {
        Set(ACTION_INDEX.StartTransparentUnit);

        float delayTime = (float)objs[0]; // 투명해지는 시간

        if (m_unit.m_lifeBarObject != null)
        {
            m_unit.m_lifeBarObject.gameObject.SetActive(false);
        }
        m_unit.UnitAnimationComp.UpdateAlpha(0.0f);

        yield return StartCoroutine(SkillTimeScaler.i.WaitPauseTime(m_unit, delayTime));

        Pass(ACTION_INDEX.StartTransparentUnit);
    }

    IEnumerator RunEndTransparentUnit(object[] objs)
    {
        Set(ACTION_INDEX.EndTransparentUnit);

        if (m_unit.m_lifeBarObject != null)
        {
            m_unit.m_lifeBarObject.gameObject.SetActive(true);
        }
        m_unit.UnitAnimationComp.UpdateAlpha(1.0f);

        Pass(ACTION_INDEX.EndTransparentUnit);
        yield break;
    }

    IEnumerator RunSetUnitNeverDie(object[] objs)
    {
        Set(ACTION_INDEX.SetUnitNeverDie);

        bool never = (bool)objs[0];
        // Stop clears this flag again, so it lasts at most until the skill ends.
        m_unit.NEVER_DIE = never;
        Pass(ACTION_INDEX.SetUnitNeverDie);
        yield break;
    }

    /// <summary>
    /// Plays the effect_skill_at_first effect as a holding effect at one of three spots relative to
    /// the caster. It becomes m_effect_loop and is parented to the unit. Any other position type
    /// spawns nothing.
    /// </summary>
    IEnumerator RunPlayHoldingEffect(object[] objs)              // 홀딩 이펙트 발생
    {
        Set(ACTION_INDEX.PlayHoldingEffect);

        SKILL_EFFECT_POS_TYPE type = (SKILL_EFFECT_POS_TYPE)objs[0];
        // 스킬 이펙트

        string effectSkillAtFirst = DB.GetString(TABLE.DB_skill_active_fx, DB_skill_active_fx.effect_skill_at_first, UNIQUE_ID, true);
        string effectSkillAtFirstPath = DB.GetString(TABLE.DB_skill_active_fx, DB_skill_active_fx.effect_skill_at_first_path, UNIQUE_ID, true);
        if (!effectSkillAtFirst.Equals(String.Empty))
        {
            Transform fx = null;

            switch (type)
            {
                case SKILL_EFFECT_POS_TYPE.SELF_HOLD_FORWARD_POINT:                 // 나의 위치에 이펙트 생성(월드의 전진방향)
                    Vector3 pos = m_unit.m_unitTransform.position;
                    pos.x += m_unit.IsLookLeft() ? -1.0f : 1.0f;

                    fx = ParticlePlayer.i.PlayPrefabWorld(effectSkillAtFirst, effectSkillAtFirstPath, pos, 0.0f, true);

                    break;
                case SKILL_EFFECT_POS_TYPE.SELF_HOLD_UP_BACK_POINT:                 // 나의 위치에 이펙트 생성(월드의 위치에 해당 이펙트의 뒷방향의 위 만큼 이동)

                    pos = m_unit.m_unitTransform.position;
                    fx = ParticlePlayer.i.PlayPrefabWorld(effectSkillAtFirst, effectSkillAtFirstPath, pos, 0.0f, true);

                    break;
                case SKILL_EFFECT_POS_TYPE.SELF_HOLD_UP_POINT:                 // 나의 위치에 이펙트 생성(월드에 위 방향으로 이동)
                    pos = m_unit.m_unitTransform.position;
                    pos.y += 1.0f;
                    fx = ParticlePlayer.i.PlayPrefabWorld(effectSkillAtFirst, effectSkillAtFirstPath, pos, 0.0f, true);
                    break;
            }

            if (null != fx)
            {
                var cb = fx.GetComponentInChildren<EffectCallback>();
                if (null != cb)
                {
                    cb.Reset(this.GetComponent<ActiveSkillObject>());
                }

                Util.SetEffectDir(m_unit, fx, true);

                // 방향에 상관없이 부모의 관계가 필요함. 체력바로 인해 플립되는 현상문제 때문에 부모관계 갱신이 필요함
                m_effect_loop = fx;
                fx.parent = m_unit.m_unitTransform;
            }
        }

        Pass(ACTION_INDEX.PlayHoldingEffect);
        yield break;
    }

    IEnumerator RunShowShadow(object[] objs)
    {
        Set(ACTION_INDEX.ShowShadow);

        bool isShow = (bool)objs[0]; // Show:True, Hide:False

        m_unit.m_shadow.SetActive(isShow);

        Pass(ACTION_INDEX.ShowShadow);
        yield break;
    }

    IEnumerator RunBeginMoveTarget(object[] objs)
    {
        Set(ACTION_INDEX.BeginMoveTarget);
        if (null != m_unit)
        {
            // Stores a weak reference to the current target and sets a flag. RunEndMoveTarget
            // clears both.
            m_unit.m_moveTargetUnit = new UnitWeakRef(m_target);
            m_unit.m_useSkill2Rogue = true;

        }
        Pass(ACTION_INDEX.BeginMoveTarget);
        yield break;
    }

    IEnumerator RunEndMoveTarget(object[] objs)
    {
        Set(ACTION_INDEX.EndMoveTarget);
        if (null != m_unit)
        {
            m_unit.m_moveTargetUnit = null;
            m_unit.m_useSkill2Rogue = false;
        }
        Pass(ACTION_INDEX.EndMoveTarget);
        yield break;
    }

    /// <summary>
    /// Tweens the caster two units forward over 0.3 seconds and passes at once. The push follows on
    /// its own coroutine half a second later, so later steps do not wait for it.
    /// </summary>
    IEnumerator RunArmadilloSkillMove(object[] objs)
    {
        Set(ACTION_INDEX.ArmadilloSkillMove);
        float time = 0.3f;

        Vector3 posTarget = m_unit.m_unitTransform.position;
        posTarget.x += m_unit.IsLookLeft() ? -2.0f : +2.0f;

        Hashtable ht = new Hashtable();
        ht.Add("position", posTarget);
        ht.Add("easetype", iTween.EaseType.easeInCubic);
        ht.Add("time", time);
        iTween.MoveTo(m_unit.gameObject, ht);

        StartCoroutine(ArmadiloWaitPush(0.5f));

        Pass(ACTION_INDEX.ArmadilloSkillMove);
        yield break;
    }

    /// <summary>
    /// Waits with Unity's WaitForSeconds rather than SkillTimeScaler. It then stores the knockback
    /// distance on the fight and spawns a splash object that applies crowd control at the caster's
    /// target unit position.
    /// </summary>
    IEnumerator ArmadiloWaitPush(float time)
    {
        yield return new WaitForSeconds(time);

        int direction = m_unit.IsLookLeft() ? -1 : +1;
        m_fight.DIST_SPLASH_KNOCKBACK = m_fight.CalcCCValue();
        GameObject splashGO = new GameObject("splash_" + m_unit.name);
        var fightpost = splashGO.AddComponent<SkillSplashObject>();
        fightpost.ResetCCOnly(m_unit.m_target_unit.m_unitTransform.position, m_fight, null);

        BattleCamera.Instance.Shaking(0.3f, 0.3f, true);
    }

    /// <summary>
    /// With a target, plays the fight's sub hit effect as a pull beam from the unit's
    /// fx_spawn_follow bone, or at the unit's position if that bone is missing. The beam is added
    /// to the extra effect list.
    /// </summary>
    IEnumerator RunReadyPull(object[] objs)
    {
        Set(ACTION_INDEX.ReadyPull);

        if (m_target != null)
        {
            Transform pull_effect;
            pull_effect = ParticlePlayer.i.PlayPrefabWorld(m_fight.m_effect_hit_sub, m_fight.m_effect_hit_sub_path, Vector3.zero, 0.0f, true);

            if (null != pull_effect)
            {
                if (IngameUtil.AttachObjectToUnitBone(m_unit, "fx_spawn_follow", pull_effect))
                {
                    pull_effect.transform.localScale = Vector3.one;
                    pull_effect.transform.localRotation = Quaternion.identity;
                }
                else
                {
                    pull_effect.position = m_unit.m_unitTransform.position;
                }
                extra_eff_list.Add(pull_effect);

                fx_laserbeam_2 comp = pull_effect.GetComponent<fx_laserbeam_2>();
                if (null != comp)
                {
                    comp.m_targetPoint = m_target.gameObject;

                    // One frame passes after the beam gets its target, before its bullet child is
                    // looked up.
                    yield return null;
                }

                Transform bullet_eff = pull_effect.Find("fx_target_skill_hook_bullet_01(Clone)");
                if (null != bullet_eff)
                {
                    Util.SetEffectDir(m_unit, bullet_eff, true);

                    // The hook's particle system is registered so SetAllParticleEffectColor can
                    // recolor it.
                    Transform hook_eff = bullet_eff.Find("hook");
                    if (null != hook_eff)
                        AddParticleEffectForColorChange(hook_eff);// 스킬 콜라이더
                }
            }
        }

        Pass(ACTION_INDEX.ReadyPull);
        yield break;
    }

    IEnumerator RunPullTarget(object[] objs)
    {
        Set(ACTION_INDEX.PullTarget);

        // The pull toward the caster runs only when a target exists and the skill was not marked
        // ineffective.
        if (m_target != null && m_ineffective == false)
        {
            m_target.UnitControllerComp.StartPullTarget(m_unit, m_fight.MOVEMENT_SPEED_DEFAULT, 0.5f, 1.0f);
            BattleCamera.Instance.Shaking(0.3f, 0.3f, true);
        }

        Pass(ACTION_INDEX.PullTarget);
        yield break;
    }

    IEnumerator RunHidePullEffect(object[] objs)
    {
        Set(ACTION_INDEX.HidePullEffect);

        IngameUtil.RemoveExtraEffect(m_unit);

        Pass(ACTION_INDEX.HidePullEffect);
        yield break;
    }

    IEnumerator RunPlaySFX(object[] objs)
    {
        Set(ACTION_INDEX.PlaySFX);

        string filename = (string)objs[0];
        string path = (string)objs[1];

        SoundManager.PlaySFX(Util.LoadAudioClip(filename, path));

        Pass(ACTION_INDEX.PlaySFX);
        yield break;
    }

    #region FUNC

    /// <summary>
    /// Func methods only enqueue steps. Each array's order must match the casts in its Run method.
    /// Target selection defaults to NEAR.
    /// </summary>
    public void FuncSelectSkillTarget(UNIT_TARGET_TEAM type, UNIT_TARGET_CONDITION target_contidition = UNIT_TARGET_CONDITION.NEAR)
    {
        object[] objs = { type, target_contidition };
        Add(RunSelectSkillTarget, objs);
    }

    public void FuncAnimation(TYPE_ANI_ACTION animationType, bool finish_to_stand = true, bool is_wait_finish = true, float speed = 1)
    {
        object[] objs = { animationType, finish_to_stand, is_wait_finish, speed };
        Add(RunAniamtion, objs);
    }

    public void FuncAnimationSkill(TYPE_ANI_ACTION_SKILL_DEFAULT ani_skill, int animationNumber, bool finish_to_stand = true, bool is_wait_finish = true, bool loop = false)
    {
        object[] objs = { ani_skill, animationNumber, finish_to_stand, is_wait_finish, loop };
        Add(RunAniamtionSkill, objs);
    }

    public void FuncEnableUnitCollider(int max_hit, float wait_time = 0.0f, float boxSizeX = 1.0f, float boxSizeY = 2.0f, float boxSizeZ = 1.0f)    // 캐릭터 스킬 변수 설정(최대 타격수, 타격 대상 탐색 주기)
    {
        object[] objs = { max_hit, wait_time, boxSizeX, boxSizeY, boxSizeZ};
        Add(RunEnableUnitCollider, objs);
    }

    public void FuncDisableUnitCollider()
    {
        object[] objs = { };
        Add(RunDisableUnitCollider, objs);
    }

    /// <summary>
    /// An empty text makes the bubble show the table skill name.
    /// </summary>
    public void FuncShowBubbleText(string temp_text = "")
    {
        object[] objs = { temp_text };
        Add(RunShowBubbleText, objs);
    }

    public void FuncHideBubbleText()
    {
        Add(RunHideBubbleText, null);
    }

    public void FuncSetVisiableSelfEffect(bool show_flag = true)
    {
        object[] objs = { show_flag };
        Add(RunSetVisiableSelfEffect, objs);
    }

    /// <summary>
    /// Also records that this skill contains a move step.
    /// </summary>
    public void FuncRun(float speed = 1, float aniSpeed = 1, TYPE_ANI_ACTION type_ani = TYPE_ANI_ACTION.run)
    {
        m_hasFunctionMove = true;
        object[] objs = { speed , aniSpeed, type_ani };
        Add(RunMove, objs);
    }

    public void FuncRunTargetBehind(float speed = 4, string animationName = "run", bool loop = false)
    {
        object[] objs = { speed, animationName, loop };
        Add(RunMoveToTargetBehind, objs);
    }

    public void FuncDash(float time = 0, float speed = 4, DASH_POS_TYPE pos_type = DASH_POS_TYPE.TARGET_CENTER, iTween.EaseType ease_type = iTween.EaseType.linear, bool isStraight = false)
    {
        object[] objs = { time, speed, pos_type, ease_type, isStraight };
        Add(RunDash, objs);
    }

    /// <summary>
    /// speed is stored first in the array and is read as the jump time.
    /// </summary>
    public void FuncJump(float speed = 0.5f, DASH_POS_TYPE pos_type = DASH_POS_TYPE.TARGET_CENTER, iTween.EaseType ease_type = iTween.EaseType.linear, bool isWait = false)
    {
        object[] objs = { speed, pos_type, ease_type, isWait };
        Add(RunJump, objs);
    }

    public void FuncTeleport(bool isBackCachedPos = false)
    {
        object[] objs = { isBackCachedPos };
        Add(RunTeleport, objs);
    }

    public void FuncBackdown(float distance = 3.0f, bool is_cached = false, bool isLookTarget = false)
    {
        object[] objs = { distance, is_cached, isLookTarget };
        Add(RunBackdown, objs);
    }

    public void FuncTeleportBackdown()
    {
        object[] objs = {  };
        Add(RunTeleportBackdown, objs);
    }

    public void FuncFly(float height = 3.0f, float time = 2)     // 해당 높이로 올라간 다음 해당 시간 동안 유캐 후 원래 자리로 내려간다
    {
        object[] objs = { height, time };
        Add(RunFly, objs);
    }

    public void FuncSetPosFromAnimation(bool finishToStand = false)
    {
        object[] objs = { finishToStand };
        Add(RunSetPosFromAnimation, objs);
    }

    public void FuncPosCache()                      // 현재 좌표 캐싱 후 이후 좌표 처리
    {
        object[] objs = { };
        Add(RunPosCache, objs);
    }

    public void FuncGlobalSkillEffect(SKILL_EFFECT_POS_TYPE type, string filename, string sub_path, bool loop = false, bool remove_on_cancel = false, bool is_looking_direction = true)            // 특수 스킬 이펙트 사후 처리를 한다
    {
        object[] objs = { type, filename, sub_path, loop, remove_on_cancel, is_looking_direction };
        Add(RunGlobalSkillEffect, objs);
    }

    public void FuncStopLoopEffect()
    {
        Add(RunStopLoopEffect, null);
    }

    /// 월드에 있는 해당 파티클을 타겟 방향으로 회전 시켜 원거리 공격 
    public void FuncUniqueSkillLazer(SKILL_LAZER_TYPE type, string filename, string sub_path, float life_time = 5.0f)
    {
        object[] objs = { type, filename, sub_path, life_time };
        Add(RunUniqueSkillLazer, objs);
    }

    public void FuncShoot()                         // 발사 최종적으로 대상을 맞게 될 이펙트 또는 물리 연산에 의해 타격처리
    {
        object[] objs = { };
        Add(RunShoot, objs);
    }

    public void FuncShootRepeatedly(int repeatCount, float delaySeconds)                         // 발사 최종적으로 대상을 맞게 될 이펙트 또는 물리 연산에 의해 타격처리
    {
        object[] objs = { repeatCount, delaySeconds };
        Add(RunShootRepeatedly, objs);
    }

    public void FuncGuard()
    {
        Add(RunGuard, null);
    }

    public void FuncBiteTarget(float wait_time_max, bool while_target_living)
    {
        object[] objs = { wait_time_max, while_target_living };
        Add(RunBiteTarget, objs);
    }

    public void FuncHolding(float wait_time_max, bool is_buff_time = false, bool while_target_living = false)
    {
        object[] objs = { wait_time_max, is_buff_time, while_target_living };
        Add(RunHolding, objs);
    }

    public void FuncRemoveBuff(bool target_is_enemy, BUFF_EFFECT_TYPE buffType, BUFF_END_TYPE buff_end_type)
    {
        object[] objs = { target_is_enemy, buffType, buff_end_type };
        Add(RunRemoveBuff, objs);
    }

    public void FuncSetHP(float rate)
    {
        object[] objs = { rate };
        Add(RunSetHP, objs);
    }

    public void FuncRebirth(bool is_hp_per_ap = false, bool needBody = true)
    {
        object[] objs = { is_hp_per_ap, needBody };
        Add(RunRebirth, objs);
    }

    public void FuncCreature(float hp_per, int promotion_id_creature, bool removeTarget = true)
    {
        object[] objs = { hp_per, promotion_id_creature, removeTarget };
        Add(RunCreature, objs);
    }

    public void FuncSignOfBlood()
    {
        object[] objs = { };
        Add(RunSignOfBlood, objs);
    }

    /// <summary>
    /// amount is both the spawn count and the count OnFinishParade waits for.
    /// </summary>
    public void FuncParade(string effectName, string path, int amount, float speed, float turm)
    {
        object[] objs = { effectName, path, amount, speed, turm };
        Add(RunParade, objs);
    }

    public void FuncHorseGroupEffect(SKILL_EFFECT_POS_TYPE type, string filename, string sub_path, bool loop = false)            // 특수 스킬 이펙트 사후 처리를 한다
    {
        object[] objs = { type, filename, sub_path, loop };
        Add(RunHorseGroupEffect, objs);
    }

    public void FuncAccumulateTheSkill(float time, string fileName, string sub_path)
    {
        object[] objs = { time, fileName, sub_path };
        Add(RunAccumulateTheSkill, objs);
    }

    public void FuncShootAccumTheSkill(float speed)
    {
        object[] objs = { speed };
        Add(RunShootAccumTheSkill, objs);
    }

    // 스킬 이펙트 FIRST 재생
    public void FuncPlaytHoldingEffect(SKILL_EFFECT_POS_TYPE posType)
    {
        object[] objs = { posType };
        Add(RunPlayHoldingEffect, objs);
    }

    public void FuncConversion(int baseId, bool run_conversion_fx, bool is_infinitive)
    {
        object[] objs = { baseId, run_conversion_fx, is_infinitive };
        Add(RunConversion, objs);
    }

    public void FuncCloneSelfUnit()
    {
        object[] objs = { };
        Add(RunCloneSelfUnit, objs);
    }

    public void FuncStartTransparentUnit(float delayTime)
    {
        object[] objs = { delayTime };
        Add(RunStartTransparentUnit, objs);
    }

    public void FuncEndTransparentUnit()
    {
        Add(RunEndTransparentUnit, null);
    }

    public void FuncSetUnitNeverDie(bool isNeverDie)
    {
        object[] objs = { isNeverDie };
        Add(RunSetUnitNeverDie, objs);
    }

    public void FuncShowShadow(bool isShow)
    {
        object[] objs = { isShow };
        Add(RunShowShadow, objs);
    }

    public void FuncBeginMoveTarget()
    {
        object[] objs = { };
        Add(RunBeginMoveTarget, objs);
    }

    public void FuncEndMoveTarget()
    {
        object[] objs = { };
        Add(RunEndMoveTarget, objs);
    }

    public void FuncArmadilloSkillMove()
    {
        object[] objs = {};
        Add(RunArmadilloSkillMove, objs);
    }

    public void FuncReadyPull()
    {
        object[] objs = { };
        Add(RunReadyPull, objs);
    }

    public void FuncPullTarget()
    {
        object[] objs = { };
        Add(RunPullTarget, objs);
    }

    public void FuncHidePullEffect()
    {
        Add(RunHidePullEffect, null);
    }

    public void FuncPlaySFX(string filename, string path)
    {
        object[] objs = { filename, path };
        Add(RunPlaySFX, objs);
    }

    #endregion
}
