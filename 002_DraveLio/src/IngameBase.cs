/*
 * Sets up and ends an in-game battle scene, and is meant to be subclassed per mode. Awake runs
 * Init, which publishes the static instance, clears the lobby result fields on App, spawns the
 * background chosen for the current GAME_MODE, and resets the awaken-skill managers for the sides
 * that use them. During play, CallDie decides from each death whether a side was wiped or a
 * deciding boss fell, sets the annihilation flags and starts the FinishAction coroutine. That
 * coroutine stops skills, buffs and auto-skill, then hands off to IngameResult. PlayBGM reads the
 * background name that SetBackground stored, so it must run after Init.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class IngameBase : MonoBehaviour
{
    // Game Mode
    public static IngameBase i
    {
        get
        {
            return m_inst;
        }
    }
    /// <summary>
    /// Set true by the first FinishAction run, after which later runs return early; only
    /// SetTrainingGroundFinishSetting sets it from outside.
    /// </summary>
    public bool IsFinishedGame
    {
        private set;
        get;
    }

    /// <summary>
    /// Set only in CallDie, when no guardian is alive or reserved for rebirth; no shown code clears
    /// it.
    /// </summary>
    public bool AnnihilationAliance    // 아군 전멸 여부 
    {
        get
        {
            return m_annihilation_aliance;
        }
    }
    public bool IsAnnihilationEnemyWave
    {
        get
        {
            return m_annihilation_enemy_wave;
        }
    }

    /// <summary>
    /// Same as IsAnnihilationEnemyWave except EXPLORER always reads false; for example, EXPLORER
    /// with the flag set gives false.
    /// </summary>
    public bool IsAnnihilationEnemyWaveNotExplorer
    {
        get
        {
            if(m_annihilation_enemy_wave == false)
            {
                return false;
            }
            else if(App.Instance.GameMode == GAME_MODE.EXPLORER)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }

    /// <summary>
    /// Set true as soon as FinishAction starts and false when its main path reaches the end.
    /// </summary>
    public bool m_isPlayingFinishAction {
        private set;
        get;
    }

    private static IngameBase m_inst;

    protected bool m_annihilation_aliance;
    protected bool m_annihilation_enemy_wave;

    // 게임 스타트
    protected float m_waveTimer;
    protected float m_bossTimer;
    /// <summary>
    /// Copied into App's last play time when a game other than TRAINING_GROUND finishes.
    /// </summary>
    public float m_total_wave_time;
    protected bool m_isMonsterIncoming;
    public int m_temp_friend_seq;

    // 배경
    public string m_background_name;

    // 어빌리티
    HeroAwakenSkillManager m_awaken_player = new HeroAwakenSkillManager();
    /// <summary>
    /// The player manager is reset with the guardian tag except in BATTLE_TEST, TUTORIAL and
    /// TRAINING_GROUND; the enemy one is reset with the monster tag only in the five
    /// player-versus-player modes in Init.
    /// </summary>
    HeroAwakenSkillManager m_awaken_enemy = new HeroAwakenSkillManager();

    // one_per_battle ( 지속 )
    bool m_check_property = true;


    public GAME_STATE STATE
    {
        get;
        set;
    }
    public int m_seqStageTableName
    {
        get;
        set;
    }
    /// <summary>
    /// Defaults to true and is overwritten in Init from App.IsEnablePropertySystem.
    /// </summary>
    public bool CHECK_PROPERTY
    {
        get
        {
            return m_check_property;
        }
    }

    static Dictionary<string, int> bmz;


    /// <summary>
    /// Frame rate and m_inst are set even outside play mode; everything after the isPlaying check
    /// runs only while the game is playing.
    /// </summary>
    public void Init()
    {
        Application.targetFrameRate = Util.GetTargetFrameRate();

        m_inst = this;

        if (Application.isPlaying == false)
            return;

        // 오픈 준비
        {
            // Clears the lobby result fields; FinishAction later writes the play time for this
            // battle.
            App.Instance.m_isContentsOpenPanel = false;
            App.Instance.m_last_battle_result_at_lobby = LAST_BATTLE_RESULT_AT_LOBBY.NONE;
            App.Instance.m_last_battle_playTime_at_lobby = 0.0f;
        }

        m_check_property = App.Instance.IsEnablePropertySystem();

        //! background display
        SetBackground();


        // awaken skill system
        switch (App.Instance.GameMode)
        {
            // These three modes leave m_awaken_player as constructed, with no Reset.
            case GAME_MODE.BATTLE_TEST:
            case GAME_MODE.TUTORIAL:
            case GAME_MODE.TRAINING_GROUND:
                {

                }
                break;
            default:
                {
                    m_awaken_player.Reset(UnitData.TAG_GUARDIAN);
                }
                break;
        }


        // Modes not listed here keep m_awaken_enemy as constructed.
        switch (App.Instance.GameMode)
        {
            case GAME_MODE.PVP:
            case GAME_MODE.PVP_REVENGE:
            case GAME_MODE.ARENA:
            case GAME_MODE.GUILDWAR:
            case GAME_MODE.FRIEND_BATTLE:
                {
                    m_awaken_enemy.Reset(UnitData.TAG_MONSTER);
                    break;
                }
        }

        m_seqStageTableName = Util.GetStageNameTableIndex();
    }

    /// <summary>
    /// Runs Init from Awake so the instance exists before other objects use IngameBase.i in their
    /// Start.
    /// </summary>
    void Awake()
    {
        Init();
    }

    /// <summary>
    /// Drops the static reference so IngameBase.i does not point at a destroyed object.
    /// </summary>
    void OnDestroy()
    {
        m_inst = null;
    }

    //! 배경 그리기
    void SetBackground()
    {
        // The empty string marks "not chosen yet" and is tested in the fallback pass and before
        // the final default.
        m_background_name = string.Empty;

        DF.TABLE stageResultTable = Util.GetStageResultTable(App.Instance.GameMode);
        DF.TABLE stageNameTable = Util.GetStageNameTable(App.Instance.GameMode);

        switch (App.Instance.GameMode)
        {
            // Boss raid reads the map name from the row keyed by the activated boss key, not by
            // stage matching.
            case GAME_MODE.BOSS_RAID:
                {
                    m_background_name = DB.GetString(stageNameTable, DF.DB_stage_columns_name.map_name, (int)App.Instance.m_activatedBossDBKey);
                    break;
                }
            case GAME_MODE.UNITY_STONE:
            case GAME_MODE.WEEK:
            case GAME_MODE.EXPLORER:
            case GAME_MODE.STORY_EP1:
            case GAME_MODE.HERO_STORY:
                {
                    // Uses the first row, in table enumeration order, that matches the stage
                    // condition with true; if none matches, a second pass retries with false.
                    foreach (KeyValuePair<int, object> jt in DB.GetTable(stageResultTable))
                    {
                        List<object> ls = jt.Value as List<object>;

                        if (Util.IsMatchStageCondition(ls, true))
                        {
                            m_background_name = DB.GetString(stageNameTable, DF.DB_stage_columns_name.map_name, jt.Key);
                            break;
                        }
                    }

                    if (m_background_name == string.Empty)
                    {
                        foreach (KeyValuePair<int, object> jt in DB.GetTable(stageResultTable))
                        {
                            List<object> ls = jt.Value as List<object>;

                            if (Util.IsMatchStageCondition(ls, false))
                            {
                                m_background_name = DB.GetString(stageNameTable, DF.DB_stage_columns_name.map_name, jt.Key);
                                break;
                            }
                        }
                    }
                    break;
                }
            case GAME_MODE.BATTLE_TEST:
                {
                    m_background_name = "guildbattle_west_ally";
                    break;
                }
            case GAME_MODE.TUTORIAL:
                {
                    m_background_name = "Field_Volcano";
                    break;
                }
            case GAME_MODE.PVP:
            case GAME_MODE.PVP_REVENGE:
                {
                    m_background_name = "Field_Campsite";
                    break;
                }
            case GAME_MODE.ARENA:
                {
                    m_background_name = "Field_Arena";
                    break;
                }
            case GAME_MODE.TRAINING_GROUND:
                {
                    m_background_name = "Field_OutCastle";
                    break;
                }
            case GAME_MODE.GUILDWAR:
                {
                    m_background_name = "guildbattle_west_ally";
                    break;
                }
            case GAME_MODE.INFINITE_TOWER:
                {
                    m_background_name = "Field_BrightAbbey";
                    break;
                }
        }

        // Covers modes absent from the switch and stage modes where neither pass matched; for
        // example, FRIEND_BATTLE gets Field_Forest.
        if (m_background_name == string.Empty)
        {
            m_background_name = "Field_Forest";
        }

        GameObject obj = Util.InstPrefab(m_background_name, "BackGrounds/Prefabs/", false);
        obj.transform.position = Vector3.zero;

        // Arena scales by 1.26 and all other modes by 1.34; the parallax scroller is then given
        // the resulting x scale, so it must be told after scaling.
        if (App.Instance.GameMode == GAME_MODE.ARENA)
        {
            obj.transform.localScale *= 1.26f;
        }
        else
        {
            obj.transform.localScale *= 1.34f;
        }

        ParallaxScroller.Instance.SetBackgroundScaleValue(obj.transform.localScale.x);
        // Unloads the loaded prefab asset by path and name once the instance has been created.
        AssetManager.Instance.Unload("BackGrounds/Prefabs/", m_background_name);
    }

    //! 게임 재개
    public virtual void ContinueGame()
    {

    }

    //! 보스 웨이브 : 어필
    public virtual void BossAppealAction()
    {
    }

    /// <summary>
    /// Turns the state machine on or off for each living unit of a tag. With isIgnorePlaySkill,
    /// units in the middle of a skill are left unchanged. Only when both active and search are true
    /// does a unit start a target search and lose NEVER_DIE. If the tag has no list, it logs and
    /// does nothing.
    /// </summary>
    public void SetAI(string tag_name, bool active, bool search = false, bool isIgnorePlaySkill = false)
    {
        List<Unit> vt = UnitManager.i.GetListFromTag(tag_name);

        if (vt == null)
        {
            Debug.LogError("해당 팀에게 유닛이 하나도 없습니다. = " + tag_name);
            return;
        }
        for (int i = 0; i < vt.Count; i++)
        {
            Unit vu = vt[i];
            if (Util.IsAlive(vu) == false)
                continue;

            // 스킬 중이면 넘어간다.
            if (vu.m_skill_mgr.IsPlaying() && isIgnorePlaySkill)
            {
                continue;
            }

            vt[i].m_state_manager.ACTIVE = active;

            if (active == true)
            {
                if (search == true)
                {
                    vt[i].m_state_manager.TryStateSearch();
                    vt[i].NEVER_DIE = false;
                }
            }
        }
    }
    
    //! 어빌리티용
    public HeroAwakenSkillManager GetAwaken(string player_tag)
    {
        // Any tag other than the guardian tag, unknown tags included, gets the enemy manager.
        if (player_tag == UnitData.TAG_GUARDIAN)
        {
            return m_awaken_player;
        }
        else
        {
            return m_awaken_enemy;
        }
    }
    //! 어빌리티용
    public HeroAwakenSkillManager GetAwakenEnemy(string player_tag)
    {
        /// Returnning reverse of GetAwaken.

        if (player_tag == UnitData.TAG_GUARDIAN)
        {
            return m_awaken_enemy;
        }
        else
        {
            return m_awaken_player;
        }
    }

    /// <summary>
    /// Entry point for ending a battle; CallDie passes true for a win and false when the allies are
    /// wiped.
    /// </summary>
    public void StartFinishAction(bool is_success = false)
    {
        StartCoroutine(FinishAction(is_success));
    }
    IEnumerator FinishAction(bool is_success)
    {
        m_isPlayingFinishAction = true;

        // Only the first call does the finishing work; later calls end here.
        if (IsFinishedGame == false)
            IsFinishedGame = true;
        else
            yield break;

        // Skills are stopped before buffs are removed. ClearBattleInfo then strips bad buffs again
        // and completes the skill button cooldowns.
        List<Unit> vt = UnitManager.i.GetListAllInOne();
        foreach (Unit wt in vt)
        {
            if (Util.IsAlive(wt))
            {
                if (wt.m_skill_mgr != null)
                {
                    wt.m_skill_mgr.Stop(true);
                }
            }
        }

        List<Unit> unitList = UnitManager.i.GetListAllInOne();

        foreach (Unit unit in unitList)
        {
            if (Util.IsAlive(unit))
            {
                unit.RemoveBuffAll(BUFF_GOB_TYPE.ALL, BUFF_END_TYPE.SYSTEM);
            }
        }

        ClearBattleInfo();

        // The auto-skill system may be absent, so it is null-checked before stopping both sides.
        AutoPlaySkillSystem instSystem = AutoPlaySkillSystem.Instance;
        if (instSystem != null)
        {
            instSystem.StopAutoSkill(UnitData.TAG_GUARDIAN);
            instSystem.StopAutoSkill(UnitData.TAG_MONSTER);
        }

        IngameUISub.Instance.PopPanel(true);

        // Training ground keeps its stop buttons visible.
        if (App.Instance.GameMode != GAME_MODE.TRAINING_GROUND)
        {
            if (IngameUIMain.Instance.m_stopButton != null)
                IngameUIMain.Instance.m_stopButton.gameObject.SetActive(false);

            if (IngameUIMain.Instance.m_stopButtonPVP != null)
                IngameUIMain.Instance.m_stopButtonPVP.gameObject.SetActive(false);
        }

        // TRAINING_GROUND records no play time and shows no result screen; it relies on
        // SetTrainingGroundFinishSetting to reset IsFinishedGame.
        switch (App.Instance.GameMode)
        {
            case GAME_MODE.TRAINING_GROUND:
                {
                    break;
                }
            default:
                {
                    App.Instance.m_last_battle_playTime_at_lobby = m_total_wave_time;
                    IngameResult.i.StartGameResult(is_success);

                    // 졌을 때 전부 멈춘다!
                    if (is_success == false)
                    {
                        // On a loss, units tagged "Monster" have their AI switched off so nothing
                        // keeps acting behind the result screen.
                        SetAI("Monster", false);
                    }
                    break;
                }
        }

        m_isPlayingFinishAction = false;
    }

    #region 사운드
    /// <summary>
    /// Picks music from m_background_name. The three field names map directly and any other name
    /// picks one of them at random; the mode overrides are applied last and win. For example,
    /// ARENA's Field_Arena first draws a random field track, which is then replaced by
    /// BGM_Raid_Boss.
    /// </summary>
    public void PlayBGM()
    {
        SoundManager.SetVolumeMusic(0.6f);
        SoundManager.SetVolumeSFX(1f);

        string bgm_name = "BGM_Field_Lake";
        switch (m_background_name)
        {
            case "Field_Lake":
                {
                    bgm_name = "BGM_Field_Lake";
                    break;
                }
            case "Field_Farm":
                {
                    bgm_name = "BGM_Field_Farm";
                    break;
                }
            case "Field_Forest":
                {
                    bgm_name = "BGM_Field_Forest";
                    break;
                }

            default:
                {
                    // Random.Range with int arguments excludes the upper bound, so rand is 0, 1 or
                    // 2 and one case always matches.
                    int rand = UnityEngine.Random.Range(0, 3);

                    switch (rand)
                    {
                        case 0:
                            bgm_name = "BGM_Field_Lake";
                            break;
                        case 1:
                            bgm_name = "BGM_Field_Farm";
                            break;
                        case 2:
                            bgm_name = "BGM_Field_Forest";
                            break;
                    }
                    break;
                }
        }

        switch (App.Instance.GameMode)
        {
            case GAME_MODE.ARENA:
                bgm_name = "BGM_Raid_Boss";
                break;

            case GAME_MODE.TUTORIAL:
                bgm_name = "BGM_Tutorial";
                break;

            case GAME_MODE.TRAINING_GROUND:
                bgm_name = "BGM_Field_Forest";
                break;
        }

        // Registers the loaded clip under the connection name "Game", then plays that connection.
        SoundManager.AddSoundConnection(
            SoundManager.CreateSoundConnection("Game", Util.LoadAudioClip(bgm_name, "Sounds/bgm"))
            );
        SoundManager.PlayConnection("Game", false, 0);

        // The bgm asset is unloaded after the clip has been handed to SoundManager.
        AssetManager.Instance.Unload("Sounds/bgm/", bgm_name);
    }
    #endregion

    /// <summary>
    /// Removes only bad buffs from living units, then ends every visible skill button's cooldown.
    /// </summary>
    protected void ClearBattleInfo()
    {
        List<Unit> vt = UnitManager.i.GetListAllInOne();
        foreach (Unit wt in vt)
        {
            if (Util.IsAlive(wt))
            {
                wt.RemoveBuffAll(BUFF_GOB_TYPE.BAD, BUFF_END_TYPE.SYSTEM);
            }
        }
        foreach (GridItem it in IngameUIMain.Instance.m_grid_unit_skills.ITEMS)
        {
            IngameSkillBtns btns = it.GetComponent<IngameSkillBtns>();
            foreach (IngameSkillButton tt in btns.m_skills)
            {
                // Inactive buttons are skipped, and the tween is stopped before CompleteCool so a
                // running cooldown animation does not keep going.
                if (tt.gameObject.activeInHierarchy == true)
                {
                    iTween.Stop(tt.gameObject);
                    tt.CompleteCool();
                }
            }
        }
    }

    /// <summary>
    /// Returns the spawned bubble transform so the caller can pass it to HideBubbleText later.
    /// </summary>
    public Transform ShowBubbleText(Unit unit, string speech, bool isAlly)
    {
        string bubbleName = (isAlly == true ? "TalkTextBubble" : "TalkTextBubble_Enermy");

        Transform bubble = ParticlePlayer.i.PlayPrefabWorld(bubbleName, string.Empty, Vector3.zero, 0f, false);
        bubble.localScale = new Vector3(0.01f, 0.01f, 0.01f);
        // The parent is assigned before localPosition, so the offset of 2 up and -10 in z is
        // measured from the unit.
        bubble.parent = unit.m_unitTransform;
        bubble.localPosition = new Vector3(0f, 2f, -10f);
        bubble.GetComponentInChildren<UILabel>().text = speech;

        if (isAlly == true)
        {
            // Translate with no Space argument moves along the bubble's own axes: allies shift 0.5
            // right, enemies 0.5 left.
            bubble.transform.Translate(Vector3.right * 0.5f);
        }
        else
        {
            bubble.transform.Translate(Vector3.right * -0.5f);
        }

        return bubble;
    }

    public void HideBubbleText(Transform bubble)
    {
        ParticlePlayer.i.ResetSpawn(bubble);
    }

    /// <summary>
    /// Only the first living unit with MONSTER_TYPE.BOSS plays "ready", or "attack" when no ready
    /// clip exists, with "stand" queued after it. Returns false when no living boss is found.
    /// </summary>
    protected bool EnemyLeaderReady()
    {
        List<Unit> UnitList = UnitManager.i.GetListFromTag(UnitData.TAG_MONSTER);

        foreach (Unit unit in UnitList)
        {
            if (Util.IsAlive(unit) == false)
                continue;

            if (unit.m_cd.m_ingame_monster_type == MONSTER_TYPE.BOSS)
            {
                string ani_name_ready = "ready";

                if (unit.m_characterAnimation.IsExistClip("ready") == false)
                {
                    ani_name_ready = "attack";
                }

                unit.m_characterAnimation.Play(ani_name_ready);
                unit.m_characterAnimation.PlayQueued("stand", true);

                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Only the first living leader among the guardians is animated. After 0.2 seconds it drops
    /// power and mana soul balls worth twice the soul_base values; for example, power 30 drops 60.
    /// The final 1.5 second wait runs whether or not a leader was found.
    /// </summary>
    protected IEnumerator RunReady()
    {
        List<Unit> UnitList = UnitManager.i.GetListFromTag(UnitData.TAG_GUARDIAN);

        foreach (Unit unit in UnitList)
        {
            if (unit.m_isLeader)
            {
                // A dead leader is skipped and the loop goes on to look for another unit marked as
                // leader.
                if (Util.IsAlive(unit) == false)
                    continue;

                // 리더 캐릭터에 대한 애니메이션 전처리
                {
                    string ani_name_ready = "ready";

                    if (unit.m_characterAnimation.IsExistClip("ready") == false)
                    {
                        ani_name_ready = "attack";
                    }

                    unit.m_characterAnimation.Play(ani_name_ready);
                    unit.m_characterAnimation.PlayQueued("stand", true);
                }

                yield return new WaitForSeconds(0.2f);

                Vector3 pos = unit.m_unitTransform.position;
                pos.y += 1; /// World 좌표를 조정하자.

                int power_set = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.power, unit.BASE_ID);
                int mana_set = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.mana, unit.BASE_ID);

                Vector3 soulCreatePosition = unit.m_unitTransform.position;
                // The balls spawn one unit above the leader's position.
                soulCreatePosition.y += 1;  // Ball이 나올 높이 조정.

                ItemDropEffecter.i.Play(DROP_ITEM_ID_TYPE.SOUL_BALL_POWER_x100, power_set * 2, soulCreatePosition, 0.0f, true, ItemDropEffecter.RESOURCE_TYPE.COMMON);
                ItemDropEffecter.i.Play(DROP_ITEM_ID_TYPE.SOUL_BALL_MANA_x100, mana_set * 2, soulCreatePosition, 0.0f, true, ItemDropEffecter.RESOURCE_TYPE.COMMON);

                Util.PlayVoiceAudioClip(unit.BASE_ID, SFX_VOICE_TYPE.LEADER_ADVANCE, 1);
                break;
            }
        }

        yield return new WaitForSeconds(1.5f);  // Animation Check Time은 보정하지 않았음.
    }

    /// <summary>
    /// Opponent data exists only for PVP, PVP_REVENGE and ARENA, so the other modes just wait 1.5
    /// seconds. The enemy leader is the first monster whose BASE_ID matches the base index of the
    /// ranker's current hero.
    /// </summary>
    protected IEnumerator RunReadyEnemy()
    {
        // Get Current Opponent Data.
        OpponentData currentEnemyInfo = null;

        if (App.Instance.GameMode == GAME_MODE.PVP || App.Instance.GameMode == GAME_MODE.PVP_REVENGE)
        {
            currentEnemyInfo = App.Instance.m_pvpEnemyInfo;
        }
		else if(App.Instance.GameMode == GAME_MODE.ARENA)
		{
			currentEnemyInfo = App.Instance.m_arenaEnemyInfo;
		}

        if (currentEnemyInfo != null)
        {
            int soulBaseID = CardData.GetBaseIndex(currentEnemyInfo.m_rankerInfo.currentHeroIndexIncPromotion);

            List<Unit> UnitList = UnitManager.i.GetListFromTag(UnitData.TAG_MONSTER);

            foreach (Unit unit in UnitList)
            {
                if (unit.BASE_ID == soulBaseID)
                {
                    // 리더 캐릭터에 대한 애니메이션 전처리
                    {
                        string ani_name_ready = "ready";

                        if (unit.m_characterAnimation.IsExistClip("ready") == false)
                        {
                            ani_name_ready = "attack";
                        }

                        unit.m_characterAnimation.Play(ani_name_ready);
                        unit.m_characterAnimation.PlayQueued("stand", true);
                    }

                    yield return new WaitForSeconds(0.2f);

                    Vector3 pos = unit.m_unitTransform.position;
                    pos.y += 1; /// World 좌표를 조정하자.

                    int power_set = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.power, soulBaseID);
                    int mana_set = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.mana, soulBaseID);

                    // The enemy gets the soul_base power and mana undoubled and added straight to
                    // MonsterCostManager, with no drop effect; for example, power 30 adds 30.
                    MonsterCostManager.Instance.PowerSet += power_set;
                    MonsterCostManager.Instance.ManaSet += mana_set;

                    Util.PlayVoiceAudioClip(unit.BASE_ID, SFX_VOICE_TYPE.LEADER_ADVANCE, 1);
                    break;
                }
            }
        }

        yield return new WaitForSeconds(1.5f);  // Animation Check Time은 보정하지 않았음.
    }

    /// <summary>
    /// Plays the stand animation on each unit in the tag's list.
    /// </summary>
    protected void ResetAllAnimation(string unitTag)
    {
        List<Unit> vt = UnitManager.i.GetListFromTag(unitTag);
        foreach (Unit wt in vt)
        {
            wt.RunAnimation(TYPE_ANI_ACTION.stand);
        }
    }

    /// <summary>
    /// Lets training ground set or clear IsFinishedGame, which is also the guard in FinishAction.
    /// </summary>
    public void SetTrainingGroundFinishSetting(bool finish)
    {
        IsFinishedGame = finish;
    }




    /// <summary>
    /// The branches are tested in order: first a full wipe of the dying unit's side, then
    /// horde-wave boss deaths, then boss-raid big boss deaths. A monster wipe ends the game at once
    /// in ARENA, FRIEND_BATTLE and GUILDWAR. Other modes need WaveSystemManager.IsFinishWave;
    /// otherwise only the wave flag is set and play goes on.
    /// </summary>
    public void CallDie(Unit unit)
    {
        if (IsAnnihilation(unit.tag))
        {
            if (unit.tag.Equals(UnitData.TAG_MONSTER))
            {
                m_annihilation_enemy_wave = true;

                if (App.Instance.GameMode == GAME_MODE.ARENA || App.Instance.GameMode == GAME_MODE.FRIEND_BATTLE || App.Instance.GameMode == GAME_MODE.GUILDWAR)
                {
                    StartFinishAction(true);
                }
                else if (WaveSystemManager.i.IsFinishWave())
                {
                    StartFinishAction(true);
                }
            }
            else if (unit.tag.Equals(UnitData.TAG_GUARDIAN))
            {
                m_annihilation_aliance = true;
                StartFinishAction(false);
            }
        }

        else if (WaveSystemManager.i.m_waveType == INGAME_WAVE_TYPE.HORDE)
        {
            // In a horde wave outside EXPLORER, a boss death kills every living monster through
            // RunDie and counts as a win.
            if(App.Instance.GameMode != GAME_MODE.EXPLORER)
            {
                if (unit.m_cd.m_ingame_monster_type == MONSTER_TYPE.BOSS)
                {
                    m_annihilation_enemy_wave = true;

                    List<Unit> UnitList = UnitManager.i.GetListFromTag(UnitData.TAG_MONSTER);
                    foreach (Unit u in UnitList)
                    {
                        if (Util.IsAlive(u))
                        {
                            StartCoroutine(u.RunDie());
                        }
                    }

                    StartFinishAction(true);
                }
            }
        }
        else if (App.Instance.GameMode == GAME_MODE.BOSS_RAID)
        {
            // This branch is reached only when the side is not wiped and the wave is not HORDE.
            if (unit.m_cd.m_ingame_monster_type == MONSTER_TYPE.BIG_BOSS)
            {
                m_annihilation_enemy_wave = true;
                StartFinishAction(true);
            }
        }
    }
    /// <summary>
    /// A unit counts as remaining if it is alive or reserved for rebirth. An empty list returns
    /// true.
    /// </summary>
    bool IsAnnihilation(string unitTag)
    {
        List<Unit> UnitList = UnitManager.i.GetListFromTag(unitTag);

        foreach (Unit unit in UnitList)
        {
            if (Util.IsAlive(unit) || unit.m_isReservedRebirth)
                return false;
        }

        return true;
    }


    /// <summary>
    /// Reads a ten-digit code: 4 digits of base ID, then 1 evolution, 1 promotion, 1 skill flag and
    /// 3 digits of level. For example, "1001321000" gives base 1001, evolution 3, promotion 2,
    /// skill on, and level 0, which becomes the stage unit level. Shorter codes make Substring
    /// throw, and non-digits make Convert.ToInt32 throw.
    /// </summary>
    public IEnumerator CreateEventUnit(string createCode, bool isAlly)
    {
        // MonsterSpawner.OS == 0000000000

        int baseID = Convert.ToInt32(createCode.Substring(0, 4));
        int evolutionValue = Convert.ToInt32(createCode.Substring(4, 1));
        int promotionValue = Convert.ToInt32(createCode.Substring(5, 1));
        int enableSkill = Convert.ToInt32(createCode.Substring(6, 1));
        int level = Convert.ToInt32(createCode.Substring(7, 3));

        if (level == 0)
        {
            level = WaveSystemManager.i.m_stageUnitLevel;
        }

        yield return StartCoroutine(
            CreateEventUnit(
                baseID,
                promotionValue,
                evolutionValue,
                level,
                zoneNumber: 4, // 장군의 자리에서 소환
                isAlly: isAlly,
                enableSkill: enableSkill));
    }

    /// <summary>
    /// The card is always built as an enemy player card; the side comes from the tag passed to
    /// CreateUnit. If CreateUnit returns null, the coroutine ends.
    /// </summary>
    public IEnumerator CreateEventUnit(int baseID, int promotionRating, int evolutionRating, int level, int zoneNumber, bool isAlly, int enableSkill)
    {
        int playerType = (int)CardData.PLAYER_TYPE.ENEMY_PLAYER;

        Unit unitInst;

        CardData newCard = CardData.CreateIngame((CardData.PLAYER_TYPE)playerType, new Guid().ToString(),
            baseID, 0, evolutionRating, promotionRating, level, new short[] { 1, 1, 1 }, 0, 0);

        unitInst = UnitManager.i.CreateUnit(newCard, isLeader: false, unit_tag: (isAlly == true ? UnitData.TAG_GUARDIAN : UnitData.TAG_MONSTER));

        if (unitInst == null)
            yield break;

        BattleCamera.Instance.ResetFollowCameraTargets();

        //! unit 수동 Skill 비활성화
        {
            // An enableSkill of 0 disables auto skill; any other value leaves it enabled.
            unitInst.m_cd.m_isDisableAutoSkill = (enableSkill == 0);
        }

        unitInst.m_cd.m_isEventTypeUnit = true;


        // The unit is placed 5 units outside its zone, left for allies and right for enemies, then
        // tweened linearly onto the zone over 2 seconds while running at double animation speed.
        if (isAlly == true)
        {
            unitInst.StartingZone = ZoneManager.Instance.m_zone_ally[zoneNumber];
            unitInst.m_unitTransform.position = unitInst.StartingZone.position;
            unitInst.m_unitTransform.Translate(Vector3.left * 5f);
        }
        else
        {
            unitInst.StartingZone = ZoneManager.Instance.m_zone_enemy[zoneNumber];
            unitInst.m_unitTransform.position = unitInst.StartingZone.position;
            unitInst.m_unitTransform.Translate(Vector3.right * 5f);
        }

        Hashtable ht = new Hashtable();
        ht.Add("time", 2);
        ht.Add("easetype", iTween.EaseType.linear);
        ht.Add("position", (new Vector3(unitInst.StartingZone.position.x, unitInst.StartingZone.position.y, unitInst.StartingZone.position.z)));

        iTween.MoveTo(unitInst.gameObject, ht);
        unitInst.m_characterAnimation.SetSpeed("run", 2);
        unitInst.m_characterAnimation.Play("run", true);
        unitInst.LookTargetAni(unitInst.StartingZone.position);

        // Waits one fixed step so the iTween component exists. The loop then relies on Unity's
        // overloaded null comparison: once iTween destroys its component after finishing,
        // unitTween compares equal to null.
        yield return new WaitForFixedUpdate();
        iTween unitTween = unitInst.GetComponent<iTween>();

        while (unitTween != null)
        {
            yield return new WaitForFixedUpdate();
        }

        unitInst.m_characterAnimation.SetSpeed("stand", 1);
        unitInst.m_characterAnimation.Play("stand", true);
        unitInst.Look(isAlly == false);


        // Only the side the new unit joined has its auto-skill check list reset.
        if (unitInst.tag.Equals(UnitData.TAG_GUARDIAN))
        {
            AutoPlaySkillCommon.Instance.ResetGuardiansSkillCheckList();
        }
        else
        {
            AutoPlaySkillCommon.Instance.ResetMonstersSkillCheckList();
        }
    }

    //! Ingame top info (title 보여주기)
    protected void StartTopInfoUI()
    {
        // Does nothing unless the top info object exists and is active. In big boss mode it plays
        // the boss title only on the boss wave. Otherwise it plays the battle bar only when the
        // wave object and the boss life bar are both hidden, and it clears the play time label
        // first.
        if (IngameUIMain.Instance.m_field_top_info != null && IngameUIMain.Instance.m_field_top_info.activeSelf)
        {
            Animation ani = IngameUIMain.Instance.m_field_top_info.GetComponent<Animation>();

            // BigBoss Wave or Boss Wave
            if (WaveSystemManager.i.IsBigBossMode == true)
            {
                if (WaveSystemManager.i.IsNowBossWave() == true)
                {
                    ani.Play("ingame_battleboss");
                }
            }
            // AttackOrDefense Wave
            else if (
                IngameUIMain.Instance.m_wave_obj.activeInHierarchy == false &&
                IngameUIMain.Instance.m_boss_life_bar.isActiveAndEnabled == false)
            {
                IngameUIMain.Instance.m_lbl_playtime.text = string.Empty;
                ani.Play("ingame_battlebar");
            }
        }
    }
}
