/*
 * Runs a wave-based battle for the player's team. Start spawns the team, then RunGame loops once
 * per wave group, from m_firstWaveCount up to the group count. Each wave advances the flag slider,
 * shifts the zone right, spawns that wave's monsters and walks the guardians back to their
 * starting zones. It then runs the ready coroutines, enables AI and starts a wave timer before
 * waiting in WaitBattle. The coroutines coordinate through flags shared with IngameBase:
 * m_annihilation_enemy_wave, m_annihilation_aliance and m_isMonsterIncoming. When the timer runs
 * out it sets m_annihilation_aliance and calls StartFinishAction(false).
 */
#define ENABLE_DEBUG_LOG

using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class GameGuildWar : IngameBase
{
	[HideInInspector]
    public Unit m_unit_boss;
    /// <summary>
    /// Progress bar that FlagFillAnimationStart tweens through UpdateFlagUI, one step per wave.
    /// </summary>
    public UISlider m_sld_flag = null;
  
    private float m_star_timer = 0f;
    /// <summary>
    /// Handle of the running UpdateWaveTimer coroutine, kept so the next wave can stop it before
    /// starting its own.
    /// </summary>
    private Coroutine m_waveTimerRoutine = null;

	// Use this for initialization
	IEnumerator Start()
	{
        m_star_timer = DB.GetFloat(DF.TABLE.DB_system_game, DF.DB_system_game.f_time_star_story, 1);
        PlayBGM();
        
        GamePoolManager gamePool = GamePoolManager.Instance;
        gamePool.PreloadStatResultTextPool();

        // Guardians are created before the fixed-update wait, so they exist when the skill check
        // list and the Guardian awaken object are reset.
        RunCreateUnits();

        yield return new WaitForFixedUpdate();
        AutoPlaySkillCommon.Instance.ResetGuardiansSkillCheckList();

        IngameBase.i.GetAwaken("Guardian").RunSetStartGame();

        WaveSystemManager.i.m_wave_count = 1;
        // After RunGame returns (all waves done or the game finished), AI for both sides is
        // switched off.
        yield return StartCoroutine(RunGame());
        SetAI("Guardian", false, false, false );
        SetAI( "Monster", false, false, false);
    }
	
    private IEnumerator RunGame()
    {
        YieldInstruction WaitEndOfframe = new WaitForEndOfFrame();


        // Wave numbers are used directly as m_waveGroups keys; with m_firstWaveCount 1 and three
        // groups, waves 1, 2 and 3 run, and the loop ends once the count passes the group count.
        WaveSystemManager.i.m_wave_count = WaveSystemManager.i.m_firstWaveCount;
      
        while( WaveSystemManager.i.m_wave_count <=  WaveSystemManager.i.m_waveGroups.Count)
        {
                // The finished check is made only at the top of each wave, so a game that ends
                // mid-wave still completes the rest of that iteration.
                if( IsFinishedGame )
                {
                    yield break;
                }
                
                FlagFillAnimationStart();
              

              
                STATE = GAME_STATE.RUN;

                // The first wave moves the zone parent 11 units right and later waves 22, which
                // places the next fight; the camera goal below is taken from the moved position.
                if (WaveSystemManager.i.IsFirstWave)
                {                   
                    ZoneManager.Instance.m_parent.Translate(Vector3.right * 11.0f);
                }
                else
                {
                    ZoneManager.Instance.m_parent.Translate(Vector3.right * 22.0f);
                }
               
                SetAI("Guardian", false, false, false);
                SetAI("Monster", false, false, false);
                CreateMonsters();

                // Waits one end of frame so the monsters just created exist before their
                // animations are reset.
                yield return WaitEndOfframe;

                ResetAllAnimation("Monster");

                // Cleared before the fight so WaitBattle and the wave timer do not react to the
                // previous wave's clear.
                m_annihilation_enemy_wave = false;
                
                BattleCamera.Instance.ResetFollowCameraTargets();


                BattleCamera.Instance.FOLLOW_TYPE = BATTLE_CAM_FOLLOW_TYPE.RUN;

                Vector3 pos_cam_finish = ZoneManager.Instance.m_parent.position;
                // The camera aims one unit left of the zone parent. The first wave always pans;
                // later waves pan only when m_isMonsterIncoming is false.
                pos_cam_finish.x -= 1;

                if (WaveSystemManager.i.IsFirstWave)
                {
                    BattleCamera.Instance.ForceMove(pos_cam_finish, 2.5f, 1.5f, -1.0f);
                }
                else if (!m_isMonsterIncoming)
                {
                    BattleCamera.Instance.ForceMove(pos_cam_finish, 3.0f, 0.7f, -1.0f );
                }

                // Returns only when every living unit's AI state is back to NONE.
                yield return StartCoroutine( MoveNextWaveStartingPoint());

                STATE = GAME_STATE.EVENT;
 
                BattleCamera.Instance.FOLLOW_TYPE = BATTLE_CAM_FOLLOW_TYPE.NORMAL;
                BattleCamera.Instance.TARGET = ZoneManager.Instance.m_zone_center.transform;;

                // The half-second pause happens only when the wave actually spawned monsters.
                if (UnitManager.i.GetListFromTag("Monster", false).Count > 0)
                {
                    yield return new WaitForSeconds(0.5f);
                }


                IngameUIMain.Instance.SetCurrentTimeScale();

                IngameBase.i.GetAwaken("Guardian").RunWaveStart();

                // RunReadyEnemy is started without waiting, while RunReady is awaited, so the
                // enemy's ready step runs alongside and may still be running when battle starts.
                StartCoroutine(RunReadyEnemy()); 
                yield return StartCoroutine(RunReady());

                // Character controllers are enabled only after the ready phase; null list entries
                // are skipped.
                foreach (Unit unit_mob in UnitManager.i.GetListFromTag("Monster", false))
                {
                    if (unit_mob != null)
                    {
                        unit_mob.m_characterController.enabled = true;
                    }
                }



                STATE = GAME_STATE.BATTLE_FIELD;

                // Both sides get the same AI arguments; in this file the second argument is true
                // only for the battle phase.
                SetAI("Monster", true, true, false);
                SetAI("Guardian", true, true, false);

                BattleCamera.Instance.FOLLOW_TYPE = BATTLE_CAM_FOLLOW_TYPE.BATTLE;

                // Target cycling and follow start only when monsters are present, so an empty wave
                // keeps the camera on the zone centre.
                if (UnitManager.i.GetListFromTag("Monster", false).Count > 0)
                {
                    BattleCamera.Instance.NextTarget();
                    BattleCamera.Instance.StartFollow(true);
                }
                
                // Each wave starts a new timer coroutine. The previous wave's timer is stopped
                // first so only one timer runs at a time.
                if (m_waveTimerRoutine != null)
                {
                    StopCoroutine(m_waveTimerRoutine);
                }
                m_waveTimerRoutine = StartCoroutine( UpdateWaveTimer());

                IngameUIMain.Instance.CheckAvailAllSkillBtns();

                // Auto charge for both gauges runs only between these calls and the matching
                // EndAutoCharge calls after WaitBattle.
                SoulChangeButton.i.StartAutoCharge();
                MonsterCostManager.Instance.StartAutoCharge();

                yield return StartCoroutine( WaitBattle());

                SoulChangeButton.i.EndAutoCharge();
                MonsterCostManager.Instance.EndAutoCharge();
                STATE = GAME_STATE.RUN;

                // Guardians are checked one after another, polling every 0.5 s until each one's
                // skill stops, so the next wave never starts mid-skill.
                foreach (Unit unitAlly in UnitManager.i.GetListFromTag("Guardian", false))
                {
                    while (unitAlly.m_skill_mgr.IsPlaying())
                    {
                        yield return new WaitForSeconds(0.5f);
                    }
                }

                // A cleared wave gets an extra two-second pause before the time scale is restored.
                if (m_annihilation_enemy_wave)
                    yield return new WaitForSeconds(2.0f);


                IngameUIMain.Instance.SetCurrentTimeScale();
                SkillTimeScaler.i.Resume(null,true);

                // Battle info is kept when the wave ended because m_isMonsterIncoming was set.
                if (!m_isMonsterIncoming)
                {
                    ClearBattleInfo();
                }
				
				WaveSystemManager.i.m_wave_count++;
        }

    }

    /// <summary>
    /// Each team slot i is placed at ally zone i. A null slot is skipped but still uses up its
    /// index, so its zone stays empty. Each unit starts 5 units left of its zone, and
    /// MoveNextWaveStartingPoint later walks it into place.
    /// </summary>
    private void RunCreateUnits()
    {
        GameTeamManager myTeam = App.Instance.GetCurrentTeam();

        if( myTeam == null )
        {
            Debug.Log("팀 정보가 null입니다." );
            return;
        }


        int teamCount = myTeam.Length;
        for( int i =0; i< teamCount; i++)
        {
            GameTeamManager.TeamUnit teamUnit = myTeam.GetUnit(i);
            if( teamUnit == null )
            {
                continue;
            }

            Unit new_unit = UnitManager.i.CreateUnit( teamUnit.CardData, teamUnit.IsLeader, "Guardian" );

            if( new_unit == null )
                continue;

            new_unit.StartingZone = ZoneManager.Instance.Ally(i);
            new_unit.m_unitTransform.position = new_unit.StartingZone.position;

            new_unit.m_unitTransform.Translate( Vector3.left * 5.0f );

            new_unit.LookTargetAni(new Vector3(100, 0, 0));
		}

        IngameUIMain.Instance.Reset();

        // Guardian AI is enabled with the non-battle arguments so the units can respond to move
        // events before the first wave.
        SetAI("Guardian", true, false, false);
    }
    

    /// <summary>
    /// Spawns the current wave's cards as monsters and scales their HP. For example, HP_MAX 10000
    /// with m_monster_hp_per 200 gives 20000; a card at m_GuildEnemyHealthPercent 40 then spawns
    /// with HP 8000 of HP_MAX 20000.
    /// </summary>
    private void CreateMonsters()
    {
        // The per-wave death list is cleared before any monster of the new wave exists.
        UnitManager.i.m_cards_monster_wave_death.Clear();

        WaveSystemManager.WaveGroup currentWaveGroup = WaveSystemManager.i.m_waveGroups[ WaveSystemManager.i.m_wave_count ];
        for (int i = 0; i < WaveSystemManager.i.GetListCurCards().Count; i++)
        {
            CardData cardData = WaveSystemManager.i.GetListCurCards()[i];
            // Cards at 0 percent health are not spawned, but the loop index still advances, so
            // their enemy zone stays empty.
            if (cardData.m_GuildEnemyHealthPercent == 0)
                continue;
            Unit new_unit = UnitManager.i.CreateUnit(cardData, false, "Monster");
			if( new_unit == null )
                continue;

            // Card index, not spawn count, chooses the enemy zone.
            var index = i;
            if (cardData.m_ingame_monster_type == MONSTER_TYPE.BOSS || cardData.m_ingame_monster_type == MONSTER_TYPE.BIG_BOSS)
            {
                int hp_per = currentWaveGroup.m_field_all_type_boss_hp_per;
                if (hp_per > 0)
                {
                    // Bosses use the group's boss percentage instead: HP_MAX 50000 with hp_per 150
                    // becomes 75000, and HP is refilled to match. A value of 0 or less leaves
                    // HP_MAX unchanged.
                    new_unit.HP_MAX = new_unit.HP_MAX * ((float)hp_per * 0.01f);
                    new_unit.HP = new_unit.HP_MAX;
                }

                if (App.Instance.m_is_retry_game_boss)
                {
                    // A boss retry overrides HP with the stored value; the health percentage below
                    // still scales it afterwards.
                    new_unit.HP = App.Instance.m_retry_game_boss_hp;
                }
            }
            else
            {
                float defense_per = currentWaveGroup.m_monster_hp_per;
                if (defense_per > 0)
                {
                    new_unit.HP_MAX = new_unit.HP_MAX * (defense_per * 0.01f);
                    new_unit.HP = new_unit.HP_MAX;
                }
            }
            // Only current HP is scaled here, so HP_MAX stays at the wave-adjusted maximum and the
            // health bar shows the saved remainder.
            new_unit.HP *= new_unit.m_cd.m_GuildEnemyHealthPercent * 0.01f;

            new_unit.StartingZone = ZoneManager.Instance.Enemy(index);
            new_unit.m_target_unit = null;
            new_unit.m_unitTransform.position = new_unit.StartingZone.position;
            if (App.Instance.GameMode == GAME_MODE.BOSS_RAID && new_unit.CompareTag("Monster"))// Boss Raid Only
            {
                ParticlePlayer.i.PlayPrefabWorld("fx_target_skill_rebirth", "Skill", new_unit.m_unitTransform.position, 0.0f, false, false, true);
            }
		}


        // Marks this wave group as spawned once all of its cards have been processed.
        currentWaveGroup.m_isCreated = true;

    }

    /// <summary>
    /// Called by name from iTween's onupdate with each interpolated value.
    /// </summary>
    void UpdateFlagUI(float val)
    {
        m_sld_flag.value = val;
    }

    void FlagFillAnimationStart()
    {
        Hashtable param = new Hashtable();
        // The bar moves from the previous wave's share to this wave's share; wave 2 of 4 animates
        // from 0.25 to 0.5 over one second.
        float from = (float)(WaveSystemManager.i.m_wave_count-1) / (float)WaveSystemManager.i.m_waveGroups.Count;
        float to = (float)WaveSystemManager.i.m_wave_count / (float)WaveSystemManager.i.m_waveGroups.Count;
        
        Debug.Log("flag from=" + from + ",to=" + to);

        param.Add("from", from);
        param.Add("to", to);
        param.Add("time", 1.0f);
        param.Add("onupdate", "UpdateFlagUI");
        param.Add("oncompletetarget", gameObject);

        iTween.ValueTo(gameObject, param);
    }

    /// <summary>
    /// Living guardians drop their target, attack and skill, then move to their own StartingZone.
    /// The loop waits at least one physics step and checks every living unit, monsters included,
    /// until none has an AI state other than NONE.
    /// </summary>
    IEnumerator MoveNextWaveStartingPoint()
    {
        SetAI("Guardian", true, false, false);
        foreach (Unit unitAlly in UnitManager.i.GetListFromTag("Guardian", false))
        {
            if (Util.IsAlive(unitAlly))
            {
                unitAlly.m_target_unit = null;
                unitAlly.UnitBasicAttackComp.StopAttack(true );
                unitAlly.m_skill_mgr.Stop(false, false);

                unitAlly.m_state_manager.MoveEvent(unitAlly.StartingZone, 6f);
            }
        }

        bool wait_arrive = true;
        while( wait_arrive ){
            yield return new WaitForFixedUpdate();
            wait_arrive = false;
            foreach (Unit unit in UnitManager.i.GetListAllInOne())
            {
                if( Util.IsAlive(unit) ) {
                    if (unit.m_state_manager.STATE != UNIT_AI_STATE.NONE)
                    {
                        wait_arrive = true;
                        break;
                    }
                }
            }
        }
    }


    IEnumerator UpdateWaveTimer()
    {
        WaveSystemManager.WaveGroup wg = null;
        // When the wave count has no group, which can happen after the final increment, the
        // previous wave's group is used.
        if (WaveSystemManager.i.m_waveGroups.ContainsKey(WaveSystemManager.i.m_wave_count ) == false)
        {
            wg = WaveSystemManager.i.m_waveGroups[WaveSystemManager.i.m_wave_count - 1];
        }
        else
            wg = WaveSystemManager.i.m_waveGroups[WaveSystemManager.i.m_wave_count];

        // Explorer mode takes its limit from the wave group; every other mode uses the shared
        // f_time_wave value.
        if (App.Instance.GameMode != GAME_MODE.EXPLORER)
        {
            m_waveTimer = DB.GetFloat(DF.TABLE.DB_system_game, DF.DB_system_game.f_time_wave, 1);
        }
        else
        {
            m_waveTimer = wg.m_wave_time_max;
        }

        IngameUIMain.Instance.ResetTimerWarning();
        while( true )
        {
            yield return new WaitForFixedUpdate();
            // Each physics step lowers the countdown and adds the same step to the total wave
            // time.
            m_waveTimer -= Time.deltaTime;
            m_total_wave_time += Time.deltaTime;
            if( !m_annihilation_aliance )
            {
                // On timeout the label shows a localized message, every unit's state manager is
                // deactivated, the game finishes as a loss and the timer stops.
                if( m_waveTimer < 0f )
                {
                    IngameUIMain.Instance.m_lbl_playtime.text = LocalizationManager.Instance.GetString("SYS_game_time_01");
                    m_annihilation_aliance = true;

                    foreach( Unit unit in UnitManager.i.GetListAllInOne() )
                    {
                        unit.m_state_manager.ACTIVE = false;
                    }

                    StartFinishAction(false);
                    yield break;

                }

                // For example, 95.7 s left gives min 1 and sec 35, shown as "01 : 35".
                int min = (int)(m_waveTimer/60.0f);
                int sec = (int)(m_waveTimer%60.0f);
                
                IngameUIMain.Instance.m_lbl_playtime.text = min.ToString("00")+" : "+ sec.ToString("00");
                IngameUIMain.Instance.CheckTimerWarning(m_waveTimer);
            }

            // While the wave is cleared, each loop also waits a second but subtracts only one
            // step's delta, so the countdown barely moves until the coroutine is stopped.
            if (m_annihilation_enemy_wave)
            {
                yield return new WaitForSeconds(1.0f);
            }

        }
    }

    /// <summary>
    /// Clears m_isMonsterIncoming, then polls every physics step. It returns when the enemy wave is
    /// annihilated, or when m_isMonsterIncoming is set while the alliance is not annihilated.
    /// </summary>
    IEnumerator WaitBattle()
    {
        m_isMonsterIncoming = false;
        while (true)
        {
            yield return new WaitForFixedUpdate();
            if( m_annihilation_enemy_wave )
                break;

            if( !m_annihilation_aliance && m_isMonsterIncoming)
                break;
        }
    }

}
