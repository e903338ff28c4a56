/*
 * Runs a single battle between the player's team and an opponent's stored team, with no waves.
 * Start spawns both sides ordered by the unit_priority value, enables the arena screen block only
 * in ARENA mode, and awaits RunBattle. RunBattle readies both sides, enables AI, and waits until
 * m_isMonsterIncoming or m_annihilation_enemy_wave is set. Update counts down from f_time_pvp
 * using m_total_wave_time, which grows only in the BATTLE_FIELD state. Reaching zero ends the game
 * as a loss.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GamePVP : IngameBase {

  

	// Use this for initialization
	IEnumerator Start () 
    {
        // Zeroes the elapsed time that Update's countdown is measured against.
        Reset();
        PlayBGM();

        GamePoolManager gamePool = GamePoolManager.Instance;
        gamePool.PreloadStatResultTextPool();
        
        CreateGuardians();
        CreateMonsters();

        IngameUIMain.Instance.Reset();
        AutoPlaySkillCommon.Instance.ResetGuardiansSkillCheckList();
        AutoPlaySkillCommon.Instance.ResetMonstersSkillCheckList();

        // The block's collider is on only in ARENA mode, and the step is skipped when the child is
        // absent.
        Transform arena_screen_block = IngameUIMain.Instance.m_ui_root.transform.FindChild("ArenaScreenBlock");
        if (arena_screen_block != null)
        {
            arena_screen_block.collider.enabled = (App.Instance.GameMode == GAME_MODE.ARENA);
        }

        IngameBase.i.GetAwaken("Guardian").RunSetStartGame();
        IngameBase.i.GetAwaken("Monster").RunSetStartGame();

        yield return StartCoroutine(RunBattle());

        STATE = GAME_STATE.EVENT;

        SetAI( "Guardian", false, false, false );
        SetAI( "Monster", false, false, false);
	}

	/// <summary>
	/// Because the method is named Reset, the Unity editor also calls it when the component is
	/// reset.
	/// </summary>
	void Reset()
	{
		m_total_wave_time = 0;
	}

    void CreateGuardians()
    {
        GameTeamManager myTeam = App.Instance.GetCurrentTeam();
        if (myTeam == null)
        {
            Debug.Log("팀 정보가 null입니다.");
            return;
        }

        // The leader's card is looked up again after the sort below, so the leader flag follows
        // that card to its new position.
        int leaderIndex = 0;
        CardData leaderCard = null;
        List<CardData> teamData = new List<CardData>();
        int teamCount = myTeam.Length;
        for (int i = 0; i < teamCount; i++)
        {
            if (myTeam.GetUnit(i) != null)
            {
                teamData.Add(myTeam.GetUnit(i).CardData);
                if (myTeam.GetUnit(i).IsLeader)
                    leaderCard = myTeam.GetUnit(i).CardData;
            }
        }

        // Ascending by unit_priority; a null card counts as 100000, so it sorts after any card
        // with a lower priority.
        teamData.Sort(delegate(CardData cmp1, CardData cmp2)
        {
            int v1 = 100000;
            if (cmp1 != null)
            {
                v1 = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.unit_priority, cmp1.BaseID);
            }

            int v2 = 100000;
            if (cmp2 != null)
            {
                v2 = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.unit_priority, cmp2.BaseID);
            }

            return v1.CompareTo(v2);
        });

        if (leaderCard != null)
            leaderIndex = teamData.IndexOf(leaderCard);

        for (int i = 0; i < teamData.Count; i++)
        {
            CardData newCardData = teamData[i];
            // Zone index follows sorted position, so a card with BaseID 0 or less leaves its ally
            // zone empty.
            if (newCardData.BaseID > 0)
            {
                Unit new_unit = UnitManager.i.CreateUnit(newCardData, (leaderIndex == i), "Guardian");
                if (new_unit == null)
                    continue;

                new_unit.StartingZone = ZoneManager.Instance.Ally(i );
                new_unit.m_unitTransform.position = ZoneManager.Instance.Ally(i).position;
                new_unit.LookTargetAni(new Vector3(100, 0, 0));
            }
        }

        SetAI("Guardian", true, false, false);
    }

    void CreateMonsters()
    {
        OpponentData enemyInfo = null;
        // Other game modes leave enemyInfo null, so no monsters are created and monster AI is not
        // set.
        if (App.Instance.GameMode == GAME_MODE.PVP || App.Instance.GameMode == GAME_MODE.PVP_REVENGE)
        {
            enemyInfo = App.Instance.m_pvpEnemyInfo;
        }
        else if (App.Instance.GameMode == GAME_MODE.ARENA || App.Instance.GameMode == GAME_MODE.FRIEND_BATTLE)
        {
			enemyInfo = App.Instance.m_arenaEnemyInfo;
        }
        if (enemyInfo != null)
        {
            // An empty opponent list is only logged; the method continues and creates no units.
            if (enemyInfo.m_gameUnits.Count == 0)
            {
                Debug.LogError("상대방의 유닛정보가 없음. 상대방 이름:" + enemyInfo.m_rankerInfo.nickName);
            }

            // Sorting a copy leaves the order of the opponent's m_gameUnits untouched.
            List<CardData> teamData = new List<CardData>(enemyInfo.m_gameUnits);
            teamData.Sort(delegate(CardData cmp1, CardData cmp2)
            {
                int v1 = 100000;
                if (cmp1 != null)
                {
                    v1 = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.unit_priority, cmp1.BaseID);
                }

                int v2 = 100000;
                if (cmp2 != null)
                {
                    v2 = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.unit_priority, cmp2.BaseID);
                }

                return v1.CompareTo(v2);
            });

            for (int i = 0; i < teamData.Count; i++)
            {
                CardData newCardData = teamData[i];
                if (newCardData.BaseID > 0)
                {
                    Unit new_unit = UnitManager.i.CreateUnit(newCardData, false, "Monster");
					if( new_unit == null )
                        continue;

                    new_unit.StartingZone = ZoneManager.Instance.Enemy(i );
                    new_unit.m_unitTransform.position = ZoneManager.Instance.Enemy(i).position;
                    // Monsters look toward a far -x point, opposite to the guardians' +x.
                    new_unit.LookTargetAni(new Vector3(-100, 0, 0));
                }
            }
            SetAI("Monster", true, false, false);
        }
    }

    /// <summary>
    /// Unlike the wave mode, both ready coroutines are awaited one after the other. They run after
    /// a two-second pause that follows resetting every unit's animation.
    /// </summary>
    IEnumerator RunBattle()
    {
        IngameUIMain.Instance.SetCurrentTimeScale();
        IngameUIMain.Instance.ResetTimerWarning();
        BattleCamera.Instance.StartFollow(true);
        BattleCamera.Instance.ResetFollowCameraTargets();
        BattleCamera.Instance.FOLLOW_TYPE = BATTLE_CAM_FOLLOW_TYPE.BATTLE;
        IngameUIMain.Instance.CheckAvailAllSkillBtns();

        yield return new WaitForFixedUpdate();
        ResetAllAnimation("Guardian");
        ResetAllAnimation("Monster");
        yield return new WaitForSeconds(2.0f);

        yield return StartCoroutine(RunReady());
        yield return StartCoroutine(RunReadyEnemy());

        IngameBase.i.GetAwaken("Guardian").RunWaveStart();
        IngameBase.i.GetAwaken("Monster").RunWaveStart();

        foreach (Unit unit_mob in UnitManager.i.GetListFromTag("Monster", false))
        {
            if (unit_mob != null)
            {
                unit_mob.m_characterController.enabled = true;
            }
        }

        STATE = GAME_STATE.BATTLE_FIELD;
        SetAI("Monster", true, true, false);
        SetAI("Guardian", true, true, false);

        SoulChangeButton.i.StartAutoCharge();
        MonsterCostManager.Instance.StartAutoCharge();
		
		// Polls each physics step until the opponent is wiped out or m_isMonsterIncoming is set; a
		// timeout in Update does not end this loop by itself.
		while(!m_isMonsterIncoming && !m_annihilation_enemy_wave)
		{
			yield return new WaitForFixedUpdate();
		}

        SoulChangeButton.i.EndAutoCharge();
        MonsterCostManager.Instance.EndAutoCharge();
		
		ClearBattleInfo();
		
    }

    /// <summary>
    /// Runs every frame until either side is annihilated. The label and warning update even outside
    /// BATTLE_FIELD, but time accrues only during it. For example, f_time_pvp 180 with 45.5 s
    /// elapsed shows "02 : 14".
    /// </summary>
    void Update()
    {
        if( m_annihilation_aliance == false && m_annihilation_enemy_wave == false )
        {
            if( STATE == GAME_STATE.BATTLE_FIELD )
            {
                m_total_wave_time += Time.deltaTime;
            }

            float totalBattleTime = DB.GetFloat(DF.TABLE.DB_system_game, DF.DB_system_game.f_time_pvp, 1);
            float timeCountdown = totalBattleTime - m_total_wave_time;
            int min = (int)(timeCountdown / 60.0f);
            int sec = (int)(timeCountdown % 60.0f);

            IngameUIMain.Instance.m_lbl_playtime.text = min.ToString( "00" ) + " : " + sec.ToString("00");
            IngameUIMain.Instance.CheckTimerWarning(timeCountdown);
            // Timing out marks the alliance as annihilated, which stops further countdown updates.
            // It also deactivates every unit and finishes the game as a loss.
            if( timeCountdown <= 0 )
            {
                m_annihilation_aliance = true;

                foreach( Unit unit in UnitManager.i.GetListAllInOne() )
                {
                    unit.m_state_manager.ACTIVE = false;
                }

                StartFinishAction(false);
                IngameUIMain.Instance.m_lbl_playtime.text = "0";
            }
        }
    }

}
