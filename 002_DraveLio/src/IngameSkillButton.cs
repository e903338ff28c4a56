/*
 * Drives one unit's active-skill button. Reset binds it to a skill, loads its icon and cost, and
 * starts a half-second poll that tints the icon through CheckAvail and BlindEffect. A short press
 * calls Run, which must pass IsAvail; Run then spends mana or power points, puts the unit into its
 * skill state, raises the overload surcharge and starts the local cooldown on the linked buttons
 * of skills 1 to 3. iTween drives the cooldown fill and then calls CompleteCool. After that,
 * Update counts the overload time down and clears the surcharge. A press held past half a second
 * opens the skill info popup instead.
 */
#define ENABLE_DEBUG_LOG

using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using TORRALOR;
using HelperExtensions;

// 스킬버튼 동작부 + 리소스 시뮬레이션

public class IngameSkillButton : MonoBehaviour
{
    /// <summary>
    /// Assigned in Reset, which also writes this button into the skill's m_skill_btn_link so that
    /// Run can reach the buttons of the unit's other skills.
    /// </summary>
    [HideInInspector]
    public ActiveSkillObject m_skill_obj_link;
    [HideInInspector]
    public Unit m_unit;

    public UISprite m_spr_cool;
    public UITexture m_tex_skill;
    public Material m_tex_material; // IconMat/Prefab/IconMat.prefab 마테리얼을 동적 생성함!
    public UISprite m_spr_type_color;
    public UISprite m_spr_type_color_ball;
    public UILabel m_lbl_skill_req_point;
    public GameObject m_effect_active;
    public GameObject m_effect_click;
    public GameObject m_overloadObjectYellow;
    public GameObject m_overloadObjectBlue;
    public Animation m_souldChargeStartAnimation;
    public GameObject m_enable_more_input_effect;
    public GameObject m_reservation;

    public SKILL_COST_TYPE m_soul_skill_type;   // 스킬버튼 타입(파워,마나)

    /// <summary>
    /// One-based skill slot that Reset uses to fetch the skill from the unit's skill manager; it
    /// defaults to 1, and ShowInfo subtracts one for the level lookup.
    /// </summary>
    public int UNIT_SKILL_NUMBER { get { return m_unit_skill_number.get(); } set { m_unit_skill_number.set(value); } }
    private TorraLorInt m_unit_skill_number = new TorraLorInt(1);
    int SKILL_COST { get { return m_skill_cost.get(); } set { m_skill_cost.set(value); } }
    private TorraLorInt m_skill_cost = new TorraLorInt();
    /// <summary>
    /// Surcharge that SetOverCost adds after each use, capped at 2; COST sums it with SKILL_COST,
    /// so a base cost of 3 with a surcharge of 2 charges 5 points.
    /// </summary>
    public int COST_OVERLOAD { get { return m_costOverload.get(); } private set { m_costOverload.set(value); } }
    private TorraLorInt m_costOverload = new TorraLorInt();

    /// <summary>
    /// Set when a global or local cooldown starts and cleared only in CompleteCool; while it is
    /// set, IsAvail refuses and CheckAvail leaves the button dimmed.
    /// </summary>
    public bool IS_COOLING { get { return m_cooling; } }
    bool m_cooling;
    /// <summary>
    /// Length of the cooldown in progress, in seconds; UpdateLocalCool divides the tweened value by
    /// it to get the fill ratio.
    /// </summary>
    float COOLTIME_OLD { get { return m_cooltime_old.get(); } set { m_cooltime_old.set(value); } }
    private TorraLorFloat m_cooltime_old = new TorraLorFloat();

    public int COST { get { return SKILL_COST + COST_OVERLOAD; } }

    /// <summary>
    /// Remaining overload time, counted down in Update from OVERLOAD_COOLTIME_MAX; the overload
    /// slider shows NOW divided by MAX.
    /// </summary>
    private float OVERLOAD_COOLTIME_NOW { get { return m_overloadCoolTimeNow.get(); } set { m_overloadCoolTimeNow.set(value); } }
    private TorraLorFloat m_overloadCoolTimeNow = new TorraLorFloat();
    private float OVERLOAD_COOLTIME_MAX { get { return m_overloadCoolTimeMax.get(); } set { m_overloadCoolTimeMax.set(value); } }
    private TorraLorFloat m_overloadCoolTimeMax = new TorraLorFloat();
    public bool IsTrainingGroundSkillDisabled { get; set; } // 수련장 스킬 버튼 비활성화 상태

    /// <summary>
    /// The unit's skill group; while IsPlaying reports true, IsAvail and CheckAvail block every
    /// button of the group.
    /// </summary>
    IngameSkillBtns m_skillBtns;

    /// <summary>
    /// Yellow or blue indicator chosen in Reset from the cost type; Die, StopOverload and Update
    /// dereference it, so they rely on Reset having run first.
    /// </summary>
    GameObject m_overloadObject;
    UISlider m_sld_overload_cooltime = null;

    /// <summary>
    /// Set by StartLocalCooltime and cleared by CompleteCool and ResetOverloadCooltime; while it is
    /// set, Run ignores the button and Update holds the overload countdown.
    /// </summary>
    bool m_is_wait_cool_for_overload = false; // 누르면 기본적으로 간단한 쿨타임 시간만큼 대기한 후부터 과부화 쿨타임이 계산되야 함

    /// <summary>
    /// Start this instance.
    /// </summary>
    void Start()
    {
        // Starts with an empty cooldown fill and with the hold and reservation markers hidden.
        m_spr_cool.fillAmount = 0.0f;
        m_enable_more_input_effect.SetActive(false);
        m_reservation.SetActive(false);

        RefreshOverloadCooltime();
    }

    /// <summary>
    /// Drops the surcharge and the cooldown wait, then recomputes the overload duration, which
    /// refills the countdown.
    /// </summary>
    public void ResetOverloadCooltime()
    {
        COST_OVERLOAD = 0;
        m_is_wait_cool_for_overload = false;

        RefreshOverloadCooltime();
    }

    void RefreshOverloadCooltime()
    {
        // Takes the system-wide overload time from row 1 of the game table; a zero or negative
        // value falls back to the skill's own OVERLOAD_COOLTIME.
        float overloadCooltime = DF.TABLE.DB_system_game.GetFloat(DF.DB_system_game.f_time_overload, 1);
        if (overloadCooltime > 0.0f)
        {
            OVERLOAD_COOLTIME_MAX = overloadCooltime;
        }
        else
        {
            // This fallback reads m_skill_obj_link, which only Reset assigns.
            OVERLOAD_COOLTIME_MAX = m_skill_obj_link.OVERLOAD_COOLTIME;
        }

        // 서포트 각성 : 과부하가 걸렸다가 풀리는 시간 감소 적용 시작
        {
            // The awaken bonus and the passive rate below shrink the time multiplicatively: 10 s
            // with a 0.2 awaken bonus becomes 8 s, and a further 0.25 passive rate makes it 6 s.
            OVERLOAD_COOLTIME_MAX -= OVERLOAD_COOLTIME_MAX * IngameBase.i.GetAwaken("Guardian").DECREASE_OVERLOAD_TIME;
        }
        // 서포트 각성 : 과부하가 걸렸다가 풀리는 시간 감소 적용 끝

        if (m_unit != null && m_unit.IsExistPassiveSkill(PASSIVE_EFFECT_TYPE.OVERLOAD_SUB_RATE))
        {
            OVERLOAD_COOLTIME_MAX -= OVERLOAD_COOLTIME_MAX * m_unit.GetRateFromPassiveSkillValue(PASSIVE_EFFECT_TYPE.OVERLOAD_SUB_RATE);
        }

        // Restarts the countdown from the full reduced duration every time the duration is
        // recomputed.
        OVERLOAD_COOLTIME_NOW = OVERLOAD_COOLTIME_MAX;
    }
    /// <summary>
    /// Shows a one-shot sprite effect, rewinds its animation, polls once per frame until the
    /// animation stops, then hides the object again.
    /// </summary>
    IEnumerator PlayEffectAuto(GameObject go_effect)
    {
        go_effect.SetActive(true);
        UISpriteAnimation ani = go_effect.GetComponent<UISpriteAnimation>();
        ani.ResetToBeginning();
        while (ani.isPlaying) // 애니메이션 끝나면 자동으로 비활성화 됨
        {
            yield return new WaitForEndOfFrame();
        }
        go_effect.SetActive(false);
    }

    IEnumerator CheckSkillRange()
    {
        // Runs until the unit dies. Every half second it either dims the button or does a full
        // availability check, so the tint follows targets moving in and out of range.
        while (m_unit.DEATH == false)
        {
            yield return new WaitForSeconds(0.5f);
            // These are the target-related tests from IsAvail. Failing any of them only dims the
            // button; otherwise CheckAvail also weighs points, cooldown and buffs.
            if (m_skill_obj_link.IsPossibleRange() == false || // 사거리 밖
                m_skill_obj_link.IsEnabledSkilllForResurrection() == false || // 죽은 유닛 중 부활 대상 없음
                m_skill_obj_link.IsDeadCardData() == false || // 죽은 유닛 중 소환 대상 없음
                m_skill_obj_link.IsEnableSkillForInvocation() == false || // 소환 스킬 - 죽어있으면 안됨
                m_skill_obj_link.IsOnlyTargetInBreakaway() // 타겟 없이 이탈 스킬인 경우 타겟을 찾지 못하면 쓰지 못하도록 변경
                )
            {
                BlindEffect(false);
            }
            else
            {
                CheckAvail();
            }
        }
    }

    /// <summary>
    /// 스킬 버튼 리소스를 초기화 한다.
    /// </summary>
    public void Reset(Unit unit, IngameSkillBtns skillBtns)
    {
        m_skillBtns = skillBtns;
        m_isDeath = false;
        m_unit = unit;
        // The skill object and this button reference each other from here on; later calls assume
        // the skill exists for UNIT_SKILL_NUMBER.
        m_skill_obj_link = unit.m_skill_mgr.Get(this.UNIT_SKILL_NUMBER);
        m_skill_obj_link.m_skill_btn_link = this;

        // 스킬 아이콘 로딩.
        UnityEngine.Object src_mat = (UnityEngine.Object)Util.LoadObject("IconMat", typeof(Material), "ui/");
        // Each button gets its own material copy, so swapping its shader in BlindEffect or Die
        // does not recolour other icons that share the source material.
        m_tex_material = Instantiate(src_mat) as Material; // 아이콘 색을 바꾸기 위해 마테리얼을 인스턴스화 한다.
        m_tex_skill.material = m_tex_material;
        m_tex_skill.mainTexture = Util.LoadActiveSkillIcon(unit.BASE_ID, m_skill_obj_link.SKILL_NUMBER);

        SKILL_COST = m_unit.GetSkillCost(m_skill_obj_link.ACTIVE_SKILL_KEY); // 스킬 코스트 읽기
        m_soul_skill_type = m_unit.GetSkillCostType(m_skill_obj_link.ACTIVE_SKILL_KEY);
        // The label shows COST, the base cost plus any surcharge still carried over.
        m_lbl_skill_req_point.text = COST.ToString(); // 코스트 보이기

        bool IsYellow = m_soul_skill_type == SKILL_COST_TYPE.POWER;

        m_spr_type_color.spriteName = IsYellow ? "soul_YS" : "soul_BS"; // 파워, 마나 소울
        m_spr_type_color_ball.spriteName = IsYellow ? "soul_Y" : "soul_B"; // 파워, 마나 소울

        // Power skills use the yellow overload slider and mana skills the blue one; both are
        // hidden until an overload actually starts.
        if (IsYellow)
        {
            m_overloadObject = m_overloadObjectYellow;
            m_sld_overload_cooltime = m_overloadObject.GetComponent<UISlider>();
        }
        else
        {
            m_overloadObject = m_overloadObjectBlue;
            m_sld_overload_cooltime = m_overloadObject.GetComponent<UISlider>();
        }

        m_overloadObjectYellow.SetActive(false);
        m_overloadObjectBlue.SetActive(false);

        SetMoreInputMode(false);

        BlindEffect(false);
        // Starts the half-second availability poll for this unit.
        StartCoroutine(CheckSkillRange());
        // Clears any overload countdown and resets the label colour. COST_OVERLOAD itself is left
        // as it is.
        StopOverload();
    }
    
    /// <summary>
    /// 스킬버튼 발동
    /// </summary>
    public void Run(bool isPressedButton = false)
    {
        // In the training ground, the scene can lock all skill buttons or this button alone.
        switch (App.Instance.GameMode)
        {
            case GAME_MODE.TRAINING_GROUND:
                {
                    if (GameTrainingGround.InstanceChild.m_isEnabledSkillButton == false)
                    {
                        return;
                    }

                    // 수련장 스킬 버튼 비활성화
                    if (IsTrainingGroundSkillDisabled)
                    {
                        return;
                    }
                }
                break;
        }

        // 과부화 쿨타임 대기하고 있던 스킬이 발동되면 안됨
        if (m_is_wait_cool_for_overload)
        {
            return;
        }

        // A press while the skill is in hold mode only leaves hold mode and clears its effect; the
        // skill does not fire.
        if (m_skill_obj_link.IS_SKILL_HOLDING)
        {
            m_skill_obj_link.IS_SKILL_HOLDING = false;
            SetMoreInputMode(false);
            return;
        }

        // IsAvail shows the refusal message. A manual press on a living unit also toggles its
        // auto-play reservation.
        if (IsAvail(enableSystemMsg: true, isPressedButton: isPressedButton) == false)
        {
            if (isPressedButton && Util.IsAlive(m_unit))
            {
                FailedToCheckAutoPlay(m_soul_skill_type);
            }

            return;
        }

        // Tutorial and training-ground scenes are notified first. An overload surcharge routes the
        // press to the scene's overload handler.
        if (App.Instance.SCENE == SCENE_STATE.Game_Tutorial || App.Instance.SCENE == SCENE_STATE.Game_TrainingGround)
        {
            // 튜토리얼 스킬버튼 눌렀을 때 필살과부하 일때가 있어 조건식 추가함
            if (COST_OVERLOAD > 0)
            {
                IngameBase.i.SendMessage("OnPressOverload");
            }
            else
            {
                GameTrainingGround.InstanceChild.OnPressSkill(m_skill_obj_link);
            }

            if (GameTrainingGround.InstanceChild != null)
            {
                // The scene can claim a press through this flag. The flag is cleared and the skill
                // is not spent.
                if (GameTrainingGround.InstanceChild.m_isStealSkillButtonClick)
                {
                    GameTrainingGround.InstanceChild.m_isStealSkillButtonClick = false;
                    return;
                }
            }
        }

        // A manual press cancels any skill of the same auto-play group that is already waiting to
        // fire. OnPress has already played the click effect in that case, which is why the effect
        // is played here only for presses from auto-play.
        if (isPressedButton)
        {
            // 스킬을 누르면 누르기 직전에 수동으로 예약된 스킬이거나 자동으로 예약된 스킬이거나 발동이 취소되어야 한다!
            if (App.Instance.SCENE != SCENE_STATE.Game_TrainingGround)
            {
                if (AutoPlaySkillSystem.Instance != null)
                {
                    AutoPlaySkillSystem.Instance.SetForeceCancelWaitSkillsNow(m_skill_obj_link.AutoPlaySkillGroupType);
                }
            }
        }
        else
        {
            // 수동으로 누르지 않은 경우에만 이펙트 플레이 시켜준다.
            StartCoroutine(PlayEffectAuto(m_effect_click));
        }

        // Points are spent at the current COST, before SetOverCost raises it. With a base of 3,
        // the first use spends 3 and the next spends 4.
        if (m_soul_skill_type == SKILL_COST_TYPE.MANA)
        {
            SoulChangeButton.i.ManaSet -= COST;
            // Deactivating before activating re-enables the point effect even when it is still
            // active from an earlier use.
            SoulChangeButton.i.m_activeEffectObjectMana.SetActive(false);
            SoulChangeButton.i.m_activeEffectObjectMana.SetActive(true);
        }
        else if (m_soul_skill_type == SKILL_COST_TYPE.POWER)
        {
            SoulChangeButton.i.PowerSet -= COST;
            SoulChangeButton.i.m_activeEffectObjectPower.SetActive(false);
            SoulChangeButton.i.m_activeEffectObjectPower.SetActive(true);
        }

        SoulChangeButton.i.UpdateSetPoint();
        // Spending points can make other buttons unaffordable, so every button is rechecked right
        // away.
        IngameUIMain.Instance.CheckAvailAllSkillBtns();

        UnitManager.i.m_units_myteam[m_unit.UUID].m_state_manager.TryStateSkill(this.UNIT_SKILL_NUMBER);// 쿨타임 동작시작
        // The surcharge is raised and the overload time refilled before the cooldowns start. The
        // local cooldown then sets the wait flag, so the overload countdown begins only after
        // CompleteCool.
        SetOverCost(); // 과부하 상태로 바꿈

        // 같은 유닛의 스킬 버튼 쿨타임 동작시작
        for (int NUM = 1; NUM < 4; ++NUM)
        {
            ActiveSkillObject skill3 = m_unit.m_skill_mgr.Get(NUM);
            if (skill3)
            {
                if (skill3.m_skill_btn_link)
                {
                    skill3.m_skill_btn_link.StartLocalCooltime();
                }
            }
        }
    }

    /// <summary>
    /// 스킬 버튼을 중첩 입력한다. 일단 입력을 받으면 중첩 입력이 가능한 스킬들이 일정 시간 동안
    /// 입력을 기다린다. 입력 받은 스킬만 실행되고 일정 시간이 지나면 중첩 입력 모드가 취소된다.
    /// </summary>
    public void SetMoreInputMode(bool is_enable)
    {
        // Hold mode is shared with the skill object: IsAvail refuses while it is on, and
        // BlindEffect keeps the icon white.
        m_enable_more_input_effect.SetActive(is_enable);
        m_skill_obj_link.IS_SKILL_HOLDING = is_enable;
    }

    /// <summary>
    /// 스킬 전역 쿨타임 시작
    /// </summary>
    public void StartGolbalCooltime()
    {
        // A global cooldown time of 0 in the table turns the global cooldown off, so m_cooling
        // stays false.
        COOLTIME_OLD = DB.GetFloat(DF.TABLE.DB_system_game, DF.DB_system_game.f_time_global_cool, 1);
        if (COOLTIME_OLD == 0.0f)
        {
            ///강제 전역쿨타임 끄기
            return;
        }

        // iTween tweens a value from the duration down to 0 over that many seconds, invokes the
        // update callback on this object each step and calls CompleteCool at the end.
        m_cooling = true;
        Hashtable hash = new Hashtable();
        hash.Add("from", COOLTIME_OLD);
        hash.Add("to", 0.0f);
        hash.Add("time", COOLTIME_OLD);
        hash.Add("onupdate", "UpdateCool");
        hash.Add("oncompletetarget", gameObject);
        hash.Add("oncomplete", "CompleteCool");
        iTween.ValueTo(gameObject, hash);
    }

    void UpdateGlobalCool(float val)
    {
        // Fill is the remaining value over the table duration, which is read again on every step.
        m_spr_cool.fillAmount = val / DB.GetFloat(DF.TABLE.DB_system_game, DF.DB_system_game.f_time_global_cool, 1);
        if (COOLTIME_OLD > val)
        {
            COOLTIME_OLD--;
        }
    }

    /// <summary>
    /// 스킬 고유 쿨타임을 시작한다.
    /// </summary>
    public void StartLocalCooltime()
    {
        // The wait flag is raised along with m_cooling, so Run refuses and the overload countdown
        // is held until CompleteCool.
        m_is_wait_cool_for_overload = true;
        m_cooling = true;
        // Unlike the global cooldown, a zero duration here is not skipped.
        COOLTIME_OLD = DB.GetFloat(DF.TABLE.DB_system_game, DF.DB_system_game.f_time_local_skill_cool, 1);
        Hashtable hash = new Hashtable();
        hash.Add("from", COOLTIME_OLD);
        hash.Add("to", 0.0f);
        hash.Add("time", COOLTIME_OLD);
        hash.Add("onupdate", "UpdateLocalCool");
        hash.Add("oncompletetarget", gameObject);
        hash.Add("oncomplete", "CompleteCool");
        iTween.ValueTo(gameObject, hash);
    }

    void UpdateLocalCool(float val)
    {
        // The tweened value falls from COOLTIME_OLD to 0, so with a 2 s cooldown and 0.5 s left,
        // the fill is 0.25.
        m_spr_cool.fillAmount = val / COOLTIME_OLD;
    }

    /// <summary>
    /// Called by iTween at the end of either cooldown. If a surcharge is pending, the overload
    /// display starts before the button is rechecked.
    /// </summary>
    public void CompleteCool()
    {
        m_is_wait_cool_for_overload = false;

        if (COST_OVERLOAD > 0)
        {
            StartOverload();
        }

        m_cooling = false;
        m_spr_cool.fillAmount = 0.0f;
        CheckAvail();
    }

    /// <summary>
    /// Starts the global cooldown on each button that is active in the hierarchy, across every
    /// unit's skill group in the grid.
    /// </summary>
    void StartAllSkillBtnsGlobalCooltime()
    {
        foreach (GridItem item in IngameUIMain.Instance.m_grid_unit_skills.ITEMS)
        {
            IngameSkillBtns skillBtns = item.GetComponent<IngameSkillBtns>();

            foreach (IngameSkillButton skillBtn in skillBtns.m_skills)
            {
                if (skillBtn.gameObject.activeInHierarchy)
                {
                    skillBtn.StartGolbalCooltime();
                }
            }
        }
    }

    /// <summary>
    /// Only in auto-play mode: a failed press toggles the reservation. An existing mark is
    /// cancelled and hidden; otherwise a forced reservation is requested.
    /// </summary>
    void FailedToCheckAutoPlay(SKILL_COST_TYPE costType)
    {
        // 스킬 사용 실패했는데 자동 모드인 경우 예약 상태를 바꿔주기.
        if (IngameUIMain.Instance.IsAutoPlayMode)
        {
            if (m_reservation.activeInHierarchy)
            {
                if (AutoPlaySkillSystem.Instance != null)
                {
                    AutoPlaySkillSystem.Instance.SetForceCancelReservation(m_skill_obj_link);
                }

                m_reservation.SetActive(false);
            }
            else
            {
                if (AutoPlaySkillSystem.Instance != null)
                {
                    AutoPlaySkillSystem.Instance.SetForceReservation(m_skill_obj_link);
                }
            }
        }
    }

    /// <summary>
    /// 스킬버튼을 발동 가능한 상태인지 체크해서 알려준다.
    /// </summary>
    public bool IsAvail(bool enableSystemMsg = false, bool isPressedButton = false)
    {
        // Checks run in a fixed order and the first failure returns false. Its message is shown
        // only when enableSystemMsg is true, which is how Run calls it.
        if (IngameBase.i.IsFinishedGame)
        {
            Debug.Log("게임 종료되었는데 스킬 시도함");
            return false;
        }

        switch (IngameBase.i.STATE)
        {
            case GAME_STATE.READY:
            case GAME_STATE.EVENT:
                {
                    if (enableSystemMsg)
                        IngameUIMain.Instance.SetSystemMsg("SYS_ingame_usingskill_0209");

                    return false;
                }
        }

        // 죽은 동료는 스킬 사용 할 수 없음
        if (UnitManager.i.m_units_myteam.ContainsKey(m_unit.UUID) == false)
        {
            if (enableSystemMsg)
                IngameUIMain.Instance.SetSystemMsg("SYS_ingame_usingskill_0203");
            return false;
        }

        // 쿨타임 중에는 스킬 사용 할 수 없음
        if (m_cooling)
        {
            if (enableSystemMsg)
                IngameUIMain.Instance.SetSystemMsg("SYS_ingame_usingskill_0206");
            return false;
        }

        Unit unit = UnitManager.i.m_units_myteam[m_unit.UUID];

        // 죽은 동료는 스킬 사용 할 수 없음
        if (Util.IsAlive(unit) == false)
        {
            // Refusal has a side effect here: the button is switched to its dead look and its
            // reservation is cancelled.
            Die();
            if (enableSystemMsg)
                IngameUIMain.Instance.SetSystemMsg("SYS_ingame_usingskill_0203");
            return false;
        }

        // 중첩 입력 기능 -
        // 중첩 입력 스킬은 일단 입력을 받으면 중첩 입력 모드라고 입력된 스킬만 발동, 나머지 취소
        // 십여초 동안에 한번 더 입력하면 발동 아니면 취소
        if (m_skill_obj_link.IS_SKILL_HOLDING)
            return false;

        // 동료가 스킬 사용 중 이면 다른 스킬 사용 할 수 없음
        if (m_skillBtns.IsPlaying())
        {
            if (enableSystemMsg)
                IngameUIMain.Instance.SetSystemMsg("SYS_ingame_usingskill_0206");
            return false;
        }

        // Outside boss and field battles, the skill is refused even if everything else holds.
        switch (IngameBase.i.STATE)
        {
            case GAME_STATE.BATTLE_BOSS:
            case GAME_STATE.BATTLE_FIELD:
                break;

            default:
                if (enableSystemMsg) IngameUIMain.Instance.SetSystemMsg("SYS_ingame_usingskill_0208"); // 전투 중에만 사용 가능
                return false;
        }

        // 자신이 쓸 수 있는 스킬 범위안에 타겟이 있는지 판단한다.
        if (m_skill_obj_link.IsPossibleRange() == false)
        {
            if (enableSystemMsg) IngameUIMain.Instance.SetSystemMsg("SYS_ingame_usingskill_0208");
            return false;
        }

        // 부활 스킬은 대상이 될만한 동료가 없으면 사용 할 수 없다.
        if (m_skill_obj_link.IsEnabledSkilllForResurrection() == false)
        {
            if (enableSystemMsg) IngameUIMain.Instance.SetSystemMsg("SYS_ingame_usingskill_0205");
            return false;
        }

        // 소환 스킬은 소환 대상(같은 유닛 Base ID를 가진 던전 안에 유닛을 선택)이 될만한 동료가 없으면 사용 할 수 없다.
        if (m_skill_obj_link.IsDeadCardData() == false)
        {
            if (enableSystemMsg) IngameUIMain.Instance.SetSystemMsg("SYS_ingame_usingskill_0205");
            return false;
        }

        if (m_skill_obj_link.IsEnableSkillForInvocation() == false)
        {
            if (enableSystemMsg) IngameUIMain.Instance.SetSystemMsg("SYS_ingame_usingskill_0205");
            return false;
        }

        if (m_unit.UnitBuffManagerComp.IsDisSkill)
        {
            if (enableSystemMsg) IngameUIMain.Instance.SetSystemMsg("SYS_ingame_usingskill_0204"); // 사용 불가 상태
            return false;
        }

        // Compares COST, including the surcharge, with the matching point pool: 5 required against
        // 4 held fails.
        if (m_soul_skill_type == SKILL_COST_TYPE.MANA)
        {
            if (COST > SoulChangeButton.i.ManaSet)
            {
                if (enableSystemMsg) IngameUIMain.Instance.SetSystemMsg("SYS_ingame_usingskill_0202");
                return false;
            }
        }
        else if (m_soul_skill_type == SKILL_COST_TYPE.POWER)
        {
            if (COST > SoulChangeButton.i.PowerSet)
            {
                if (enableSystemMsg) IngameUIMain.Instance.SetSystemMsg("SYS_ingame_usingskill_0201");
                return false;
            }
        }

        // 타겟 없이 이탈 스킬인 경우 타겟을 찾지 못하면 쓰지 못하도록 변경
        if (m_skill_obj_link.IsOnlyTargetInBreakaway())
        {
            if (enableSystemMsg) IngameUIMain.Instance.SetSystemMsg("SYS_ingame_usingskill_0205");
            return false;
        }

        //리퍼(사망의 낫) 각성 마크 스킬 사용 불가창 추가 (해당 버프 스킬 못쓰도록)
        if ((m_unit != null && m_unit.m_usedSignOfDeath == true) || 
            (m_unit != null && m_unit.UnitBuffManagerComp != null && m_unit.UnitBuffManagerComp.Get(BUFF_EFFECT_TYPE.SIGN_OF_DEATH) != null))
        {
            // While the unit carries the death-mark state or buff, any skill whose buff keyword
            // equals SIGN_OF_DEATH, ignoring case, is refused.
            int buffId = DF.TABLE.DB_skill_active.GetInt(DF.DB_skill_active.buff_id, m_skill_obj_link.ACTIVE_SKILL_KEY);
            if (buffId > 0)
            {
                string keyword = DF.TABLE.DB_skill_buff.GetString(DF.DB_skill_buff.keyword, buffId);
                if (keyword.Equals(BUFF_EFFECT_TYPE.SIGN_OF_DEATH.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    if(enableSystemMsg) IngameUIMain.Instance.SetSystemMsg("SYS_ingame_usingskill_0207");
                    return false;
                }
            }
        } //End of 리퍼(사망의 낫) 각성 마크 스킬 사용 불가창 추가

        //사망의 낙인 각성 마크 스킬 사용 불가창 추가 (해당 버프 스킬 못쓰도록)
        if (m_unit.m_usedUndead == true)
        {
            int buffId = DF.TABLE.DB_skill_active.GetInt(DF.DB_skill_active.buff_id, m_skill_obj_link.ACTIVE_SKILL_KEY);
            if (buffId > 0)
            {
                string keyword = DF.TABLE.DB_skill_buff.GetString(DF.DB_skill_buff.keyword, buffId);
                // Here the keyword must exactly match the lower-cased enum name, unlike the
                // case-insensitive comparison above.
                if (keyword == BUFF_EFFECT_TYPE.UNDEAD.ToString().ToLower())
                {
                    if (enableSystemMsg) IngameUIMain.Instance.SetSystemMsg("SYS_ingame_usingskill_0207");
                    return false;
                }
            }
        } //End of 사망의 낙인 각성 마크 스킬 사용 불가창 추가

        return true;
    }
    
    /// <summary>
    /// 스킬버튼 발동 가능 여부를 체크한다
    /// </summary>
    public void CheckAvail()
    {
        // Repaints the button without messages. It stays false through the whole cooldown, because
        // the point and target tests run only when m_cooling is false.
        bool is_avail = false; // 쿨타임 돌고 있는 것이 아니라면

        // A unit missing from the team or dead switches the button to its dead look, and no tint
        // is computed.
        if (UnitManager.i.m_units_myteam.ContainsKey(m_unit.UUID) == false || UnitManager.i.m_units_myteam[m_unit.UUID].DEATH)
        {
            Die();
            return;
        }

        if (!m_cooling)
        {
            // Buttons of any other cost type never become available here.
            if (m_soul_skill_type == SKILL_COST_TYPE.MANA && SoulChangeButton.i.ManaSet >= COST) // 마나 소울
            {
                is_avail = true;
            }
            else if (m_soul_skill_type == SKILL_COST_TYPE.POWER && SoulChangeButton.i.PowerSet >= COST) // 파워 소울
            {
                is_avail = true;
            }

            if (m_skill_obj_link.IsPossibleRange() == false)
            {
                is_avail = false;
            }

            if (m_skill_obj_link.IsEnabledSkilllForResurrection() == false)
            {
                is_avail = false;
            }

            if (m_skill_obj_link.IsDeadCardData() == false)
            {
                is_avail = false;
            }

            if (m_skill_obj_link.IsEnableSkillForInvocation() == false)
            {
                is_avail = false;
            }

            if (m_skill_obj_link.IS_SKILL_HOLDING)
            {
                is_avail = false;
            }

            if (m_skillBtns.IsPlaying())
            {
                is_avail = false;
            }

            if (m_skill_obj_link.IsOnlyTargetInBreakaway())
            {
                is_avail = false;
            }
        }

        //리퍼(사망의 낫) 각성 마크 스킬 사용 불가창 추가 (해당 버프 스킬 못쓰도록)
        if ((m_unit != null && m_unit.m_usedSignOfDeath == true) || 
            (m_unit != null && m_unit.UnitBuffManagerComp != null && m_unit.UnitBuffManagerComp.Get(BUFF_EFFECT_TYPE.SIGN_OF_DEATH) != null))
        {
            // The death-mark and undead-mark rules and the skill-disable buff apply even during
            // cooldown, though is_avail is already false then.
            int buffId = DF.TABLE.DB_skill_active.GetInt(DF.DB_skill_active.buff_id, m_skill_obj_link.ACTIVE_SKILL_KEY);
            if (buffId > 0)
            {
                string keyword = DF.TABLE.DB_skill_buff.GetString(DF.DB_skill_buff.keyword, buffId);
                if (keyword.Equals(BUFF_EFFECT_TYPE.SIGN_OF_DEATH.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    is_avail = false;
                }
            }
        } //End of 리퍼(사망의 낫) 각성 마크 스킬 사용 불가창 추가

        //사망의 낙인 각성 마크 스킬 사용 불가창 추가 (해당 버프 스킬 못쓰도록)
        if (m_unit.m_usedUndead == true)
        {
            int buffId = DF.TABLE.DB_skill_active.GetInt(DF.DB_skill_active.buff_id, m_skill_obj_link.ACTIVE_SKILL_KEY);
            if (buffId > 0)
            {
                string keyword = DF.TABLE.DB_skill_buff.GetString(DF.DB_skill_buff.keyword, buffId);
                if (keyword == BUFF_EFFECT_TYPE.UNDEAD.ToString().ToLower())
                {
                    is_avail = false;
                }
            }
        } //End of 사망의 낙인 각성 마크 스킬 사용 불가창 추가

        if (m_unit.UnitBuffManagerComp != null && m_unit.UnitBuffManagerComp.IsDisSkill)
        {
            is_avail = false;
        }

        // The result only changes colours; whether Run fires is still decided by IsAvail.
        BlindEffect(is_avail);
    }

    public void BlindEffect(bool isEnableButton)
    {
        Color color = Color.white;
        if (isEnableButton == false) // 발동 불가
        {
            // Unavailable buttons are tinted to 20% grey. Only the available branch swaps in the
            // colour shader, so the shader otherwise stays as last set.
            color = new Color(0.2f, 0.2f, 0.2f, 1.0f);
        }
        else
        {
            m_tex_material.shader = IngameUIMain.Instance.m_color_shader;
        }

        // Hold mode overrides the tint to white, so a held skill never looks disabled.
        if (m_skill_obj_link.IS_SKILL_HOLDING)
        {
            color = Color.white;
        }

        m_spr_type_color.color = color;
        m_tex_skill.color = color;
    }

    bool m_isDeath = false;
    /// <summary>
    /// Sets m_isDeath, which stops all Update processing for this button. The button is kept white
    /// but given the grey shader, so a dead unit's icon differs from a merely unavailable one.
    /// </summary>
    public void Die()
    {
        m_isDeath = true;
        BlindEffect(true);
        m_tex_material.shader = IngameUIMain.Instance.m_gray_shader;
        StopOverload();
        m_overloadObject.SetActive(false);
        m_lbl_skill_req_point.color = Color.white;
        m_reservation.SetActive(false);

        if (AutoPlaySkillSystem.Instance != null)
        {
            AutoPlaySkillSystem.Instance.SetForceCancelReservation(m_skill_obj_link);
        }
    }

    /// <summary>
    /// Skills with an overload time of 0 never gain a surcharge.
    /// </summary>
    public void SetOverCost()
    {
        if (m_skill_obj_link.OVERLOAD_COOLTIME == 0.0f)
        {
            return;
        }

        // Only buttons whose total cost is below 9 are raised, by 1 up to a surcharge of 2. A base
        // of 3 goes to 4 (yellow) and then 5 (red); a base of 8 stops at 9; a base of 9 never
        // rises.
        if (COST < 9)
        {
            if (COST_OVERLOAD < 2)
            {
                COST_OVERLOAD += 1;
            }

            m_lbl_skill_req_point.text = COST.ToString();

            if (COST_OVERLOAD > 1)
            {
                m_lbl_skill_req_point.color = Color.red;
            }
            else
            {
                m_lbl_skill_req_point.color = Color.yellow;
            }

            // Each raise refills the overload countdown to its full length.
            RefreshOverloadCooltime();
        }
    }

    /// <summary>
    /// The charge animation is rewound and played each time, but the overload slider appears only
    /// for skills with an overload time.
    /// </summary>
    public void StartOverload()
    {
        m_souldChargeStartAnimation.enabled = true;
        m_souldChargeStartAnimation.Rewind();
        m_souldChargeStartAnimation.Play();

        if (m_skill_obj_link.OVERLOAD_COOLTIME > 0)
        {
            m_overloadObject.SetActive(true);   
        }
    }

    /// <summary>
    /// Zeroes the remaining time and hides the slider, but the surcharge itself is left in place.
    /// </summary>
    public void StopOverload()
    {
        OVERLOAD_COOLTIME_NOW = 0.0f;
        m_overloadObject.SetActive(false);
        m_lbl_skill_req_point.color = Color.white;
    }

    /// <summary>
    /// Skipped entirely once Die has run.
    /// </summary>
    void Update()
    {
        if (m_isDeath == false)
        {
            // 통합 매니저에 따라 추가함.
            bool isTimeCountStop = true;
            // isTimeCountStop stays true, which lets the countdown run, unless skill time is
            // paused or a battle dialogue is playing.
            if (SkillTimeScaler.i.IS_PAUSE)
            {
                isTimeCountStop = false;
            }

            if (BattleTalkManager.Inatance != null)
            {
                if (BattleTalkManager.Inatance.m_isPlayingDialogue)
                {
                    isTimeCountStop = false;
                }
            }

            // The countdown runs only when a surcharge exists and the local cooldown has ended.
            if (isTimeCountStop && m_is_wait_cool_for_overload == false && COST_OVERLOAD > 0)
            {
                OVERLOAD_COOLTIME_NOW -= Time.deltaTime;
                m_sld_overload_cooltime.value = OVERLOAD_COOLTIME_NOW / OVERLOAD_COOLTIME_MAX;
                
                // Once the time passes zero, the whole surcharge is dropped at once rather than
                // one step, and the label returns to the base cost.
                if (OVERLOAD_COOLTIME_NOW < 0.0f)
                {
                    // 과부하 감소되는 부분 추가
                    COST_OVERLOAD = 0;
                    m_lbl_skill_req_point.text = COST.ToString();

                    if (COST_OVERLOAD > 0)
                    {
                        RefreshOverloadCooltime();
                        m_lbl_skill_req_point.color = Color.red;

                        if (m_skill_obj_link.OVERLOAD_COOLTIME > 0)
                        {
                            m_overloadObject.SetActive(true);
                        }
                    }
                    else
                    {
                        // Hides the slider, restores the white label and rechecks availability,
                        // since the cost just fell.
                        OVERLOAD_COOLTIME_NOW = 0.0f;
                        m_overloadObject.SetActive(false);
                        m_lbl_skill_req_point.color = Color.white;

                        CheckAvail();
                    }
                }
            }

            if (m_is_pressed)
            {
                m_press_time += Time.deltaTime;

                // Holding past half a second ends the press and opens the info popup outside the
                // training ground. m_press_time then stops growing at just over 0.5.
                if (m_press_time > 0.5f)
                {
                    // 팝업 활성화
                    m_is_pressed = false;

                    if (App.Instance.GameMode != GAME_MODE.TRAINING_GROUND)
                    {
                        ShowInfo();
                    }
                }
            }
        }
    }

    bool m_is_pressed = false;
    float m_press_time = 0.0f;
    /// <summary>
    /// Input callback with the press state. A press-down starts the hold timer through
    /// m_is_pressed; the release decides whether the skill fires.
    /// </summary>
    void OnPress(bool isDown)
    {
        m_is_pressed = isDown;

        if (!isDown)
        {
            // A release fires only when the info popup is not open. After a 0.7 s hold outside the
            // training ground, the popup is up and nothing fires; with no popup object assigned,
            // the release fires anyway.
            if (m_press_time < 1.0f)
            {
                bool isCondition = false;

                if (IngameUIMain.Instance.m_skillPopupInfo)
                {
                    if (IngameUIMain.Instance.m_skillPopupInfo.gameObject.activeInHierarchy == false)
                    {
                        isCondition = true;
                    }
                }
                else
                {
                    isCondition = true;
                }

                if (isCondition)
                {
                    StartCoroutine(PlayEffectAuto(m_effect_click));

                    // In PVP, revenge, arena and friend battles, the press only shows a message
                    // and the skill never runs.
                    switch (App.Instance.GameMode)
                    {
                        case GAME_MODE.PVP:
                        case GAME_MODE.PVP_REVENGE:
                        case GAME_MODE.ARENA:
                        case GAME_MODE.FRIEND_BATTLE:
                            IngameUIMain.Instance.SetSystemMsg("SYS_ingame_usingskill_0101"); // PVP에서 스킬 비활성화
                            return;
                    }

                    Run(isPressedButton: true);
                }
            }

            m_press_time = 0.0f;
            m_is_pressed = false;

            // Each release closes the info popup opened by a long press.
            if (IngameUIMain.Instance.m_skillPopupInfo)
            {
                IngameUIMain.Instance.m_skillPopupInfo.gameObject.SetActive(false);
            }
        }
    }

    //////////
    // 리소스 시뮬용 함수
    //////////

    /// <summary>
    /// 스킬 버튼 소모량 즉시 변경. 연출용 함수다. 실제 값은 서버에서 내려 온다.
    /// </summary>
    public void SetCostImmediately(int cost)
    {
        // Changes only the base cost; the label shows it plus the current surcharge.
        this.SKILL_COST = cost;
        m_lbl_skill_req_point.text = COST.ToString(); // 코스트 보이기
    }

    /// <summary>
    /// 예약 상태 구분
    /// </summary>
    public void SetActiveReservation(bool enable)
    {
        // Shows or hides the reservation mark; FailedToCheckAutoPlay and Die also hide it.
        m_reservation.SetActive(enable);
    }

    /// <summary>
    /// 팝업 활성화
    /// </summary>
    void ShowInfo()
    {
        if (IngameUIMain.Instance.m_skillPopupInfo == null)
        {
            return;
        }

        // 스킬 활성화에 따른 효과 설명을 위해 수정
        string skillName = string.Empty;
        string explain = string.Empty;

        // The level lookup takes the zero-based slot index, while the explanation lookup below
        // takes the one-based slot number.
        int activeLevel = m_unit.m_cd.GetActiveSkillLevel(this.UNIT_SKILL_NUMBER - 1);

        skillName = DB.GetString(DF.TABLE.DB_skill_active, DF.DB_skill_active.skill_name, m_skill_obj_link.ACTIVE_SKILL_KEY);
        explain = Util.GetActiveSkillExplain(m_unit.BASE_ID, this.UNIT_SKILL_NUMBER, activeLevel);

        IngameUIMain.Instance.m_skillPopupInfo.gameObject.SetActive(true);

        Vector3 posSkillBtn = this.transform.position;
        // Places the popup 2.5 world units to the left of the button and 0.2 above it.
        posSkillBtn.x -= 2.5f;
        posSkillBtn.y += 0.2f;

        IngameUIMain.Instance.m_skillPopupInfo.SetData(false, posSkillBtn, skillName, explain, activeLevel, false);
    }
}
