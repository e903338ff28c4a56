/*
 * Runs a field battle scene. Start spawns the player's team, then runs the waves either step by
 * step (RunGame) or as a horde (RunGameHorde), according to WaveSystemManager's wave type, and
 * turns all AI off when they finish. Each wave spawns its monsters, places the spawn zones ahead
 * of the camera, gathers allies at their zones, plays any boss talk and starts the fight with AI
 * on and a wave timer. It then waits in WaitBattle. UpdateWaveTimer and WaitBattle coordinate
 * through the inherited flags m_annihilation_enemy_wave, m_annihilation_aliance and
 * m_isMonsterIncoming.
 */
using DF;
using System;
using System.Collections;
using UnityEngine;

public class GameField : IngameBase{
	public UISlider m_sld_flag;
	float m_star_timer;

	private IEnumerator Start() {
		m_star_timer = DB.GetFloat(TABLE.DB_system_game, DB_system_game.f_time_star_story ,    1);
		
		PlayBGM();
		
		// 오브젝트 풀 프리로딩
		GamePoolManager gamePool = GamePoolManager.Instance;
		gamePool.PreloadStatResultTextPool();
		
		// 각 게임씬에 따른 배틀 이벤트 초기화
		if(App.Instance.GameMode == GAME_MODE.STORY_EP1 || App.Instance.GameMode == GAME_MODE.HERO_STORY)
		{
			BattleTalkManager.Inatance.Reset();
		}
		
		
		RunCreateUnits();
		yield return new WaitForFixedUpdate(); //유닛생성후 대기
		
		AutoPlaySkillCommon.Instance.ResetGuardiansSkillCheckList();
		HeroAwakenSkillManager startAwaken = IngameBase.i.GetAwaken("Guardian");
		if(startAwaken != null)
		{
			startAwaken.RunSetStartGame();
		}
		
		// 웨이브 초기화
		WaveSystemManager.i.m_wave_count = 1;
		
		// m_wave_count is set to 1 before either loop. Both loops run while it is at most
		// m_waveGroups.Count, so wave groups are looked up from key 1 upward.
		switch(WaveSystemManager.i.m_waveType)
		{
		case INGAME_WAVE_TYPE.STEP_BY_STEP:
			yield return StartCoroutine( RunGame() );
			break;
		case INGAME_WAVE_TYPE.HORDE:
			yield return StartCoroutine( RunGameHorde() );
			break;
		}

		// AI for both teams is switched off once the wave coroutine ends, whether by running out
		// of waves or through IsFinishedGame.
		SetAI("Guardian", false, false, false);
		SetAI("Monster", false, false, false);
	}
	
	private IEnumerator RunGame()
	{
		// Each pass handles one full wave and ends by advancing m_wave_count; IsFinishedGame is
		// checked only at the top of a pass.
		while(WaveSystemManager.i.m_wave_count <= WaveSystemManager.i.m_waveGroups.Count)
		{
			if(IsFinishedGame)
			{
				yield break;
			}
			
			FlagFillAnimationStart();
			
			STATE = GAME_STATE.RUN;
			
			/// 2-1. 다음웨이브 펌핑, AI off
			if(WaveSystemManager.i.IsFirstWave)
			{
				// On the first wave the zone parent shifts 11 units right of its scene position.
				// Later waves place it 22 units ahead of the camera's x, e.g. a camera at x=40
				// puts the zones at x=62.
				ZoneManager.Instance.m_parent.Translate(Vector3.right * 11f);
			}
			else
			{
				Vector3 pos = ZoneManager.Instance.m_parent.position;
				// 유닛들의 끝자락으로 보면서 출격
				pos.x = BattleCamera.Instance.transform.position.x + 22f;
				
				ZoneManager.Instance.m_parent.position = pos;
			}
			
			// Both teams' AI stays off while monsters spawn and allies regroup.
			SetAI("Guardian", false, false, false);
			SetAI("Monster", false, false, false);
			
			/// 2-2. 몬스터 생성
			CreateMonsters();
			// One frame passes after spawning before the monster skill check list and animations
			// are reset.
			yield return new WaitForEndOfFrame();
			
			AutoPlaySkillCommon.Instance.ResetMonstersSkillCheckList();
			
			ResetAllAnimation("Monster");
			
			/// 3-1. 이벤트 초기화
			m_annihilation_enemy_wave = false;
			
			/// 3-2. 카메라 세팅
			BattleCamera.Instance.ResetFollowCameraTargets();
			BattleCamera.Instance.FOLLOW_TYPE = BATTLE_CAM_FOLLOW_TYPE.RUN;
			
			/// 3-3. 카메라 포커스 이동
			Vector3 pos_cam_finish = ZoneManager.Instance.m_zone_center.position;
			if( App.Instance.GameMode == GAME_MODE.INFINITE_TOWER )
			{
				BattleCamera.Instance.ForceMove(pos_cam_finish , 2.5f , 1.5f, 2f);
			}
			else if(WaveSystemManager.i.IsFirstWave)
			{
				BattleCamera.Instance.ForceMove(pos_cam_finish , 2.5f , 1.5f);
			}
			else
			{
				BattleCamera.Instance.ForceMove(pos_cam_finish , 3f , 0.7f);
			}
			
			/// 4. 아군들 모으기. ( 0<-1, 1<-2, 2<-3 ..) y축 0, 카메라 pan 축동일필요x
			yield return StartCoroutine(MoveNextWaveStartingPoint());
			
			/// 5-1. 보스 등장시퀀스 시작. 게임오버처리, 보스등장 대화전은 카메라가 보스를 비춘다.
			STATE = GAME_STATE.EVENT;
			
			/// 5-2. 다시 카메라 대상을 [보스]로 이동. 보스 대화. 보스 등장시퀀스.
			BattleCamera.Instance.FOLLOW_TYPE = BATTLE_CAM_FOLLOW_TYPE.NORMAL;
			BattleCamera.Instance.TARGET = ZoneManager.Instance.m_zone_center.transform;
			
			if(UnitManager.i.GetListFromTag("Monster").Count > 0)
				yield return new WaitForSeconds(0.5f); // 두 보스 동시 등장 방지. 딜레이
			
			IngameUIMain.Instance.SetCurrentTimeScale(); // 보스 토킹 부드럽게
			yield return StartCoroutine( BattleTalkManager.Inatance.TryTalk() ); // 보스 대화
			
			///6-1. 보스 등장 연출. Annihilation Ally 체크. AI off
			StartTopInfoUI();
			
			///6-2. Start Scene의 Skill 처리.
			HeroAwakenSkillManager awaken = IngameBase.i.GetAwaken("Guardian");
			if(awaken != null)
			{
				awaken.RunWaveStart();
			}
			
			///7. 준비 호출.
			bool isExistBoss = EnemyLeaderReady();
			
			// 웨이브에 따른 준비 카운트다운
			if(WaveSystemManager.i.IsFirstWave)
			{
				// 첫 웨이브에는 적 LDR READY && READY
				StartCoroutine( RunReadyEnemy() );
				// RunReadyEnemy is started without being waited on, so it runs alongside RunReady;
				// only RunReady holds the loop.
				yield return StartCoroutine( RunReady() );			
			}
			else if(isExistBoss)
			{
				// 첫 웨이브가 아니지만 이펙트 이후 딜레이
				yield return new WaitForSeconds(1.5f);
			}
			
			// On the first wave, a further one-second wait follows the countdown whenever any
			// monster exists.
			if(WaveSystemManager.i.IsFirstWave)
			{
				if( 0 < UnitManager.i.GetListFromTag("Monster").Count )
					yield return new WaitForSeconds(1f);						
			}
			
			/// 8. 캐릭터 컨트롤러 활성화.
			foreach(Unit unit_mob in UnitManager.i.GetListFromTag("Monster"))
			{
				if(unit_mob != null)
				{
					unit_mob.m_characterController.enabled = true;
				}
			}
			
			/// 9. 실제 전투 개시.
			STATE = GAME_STATE.BATTLE_FIELD;
			SetAI("Monster", true, true, true);
			SetAI("Guardian", true, true, false);
			
			/// 10. 카메라 설정. 가장 앞에 있는 몬스터 따라다니기.
			BattleCamera.Instance.FOLLOW_TYPE = BATTLE_CAM_FOLLOW_TYPE.BATTLE;
			// The camera picks a follow target only when monsters exist, so an empty wave leaves
			// it in battle mode without a target change.
			if(UnitManager.i.GetListFromTag("Monster").Count > 0)
			{
				BattleCamera.Instance.NextTarget();
				BattleCamera.Instance.StartFollow(true);
			}
			
			/// 11. 웨이브시간 체크 시작.
			StartCoroutine( UpdateWaveTimer() );
			
			IngameUIMain.Instance.CheckAvailAllSkillBtns();
			
			SoulChangeButton.i.StartAutoCharge();
			MonsterCostManager.Instance.StartAutoCharge();

			// Soul and monster cost auto-charge run only while WaitBattle holds the loop.
			yield return StartCoroutine( WaitBattle() );
			
			SoulChangeButton.i.EndAutoCharge();
			MonsterCostManager.Instance.EndAutoCharge();
			
			STATE = GAME_STATE.RUN;
			

			/// 11.5 시간 늦추기 1.5관 스킬 사용시 딜 스킬이 끊기는 것 방지를 위해 최대 5초 기다리기.
			float remainWaitTime = 5f;
			// Each living Guardian with a playing skill is waited on in turn, and all of them
			// share one 5-second budget. If the first ally's skill takes 3.2 s, the next gets
			// about 1.8 s. Once the budget is spent, each later busy ally is waited on for only
			// one fixed step.
			foreach (Unit unitAlly in UnitManager.i.GetListFromTag ("Guardian")) {
				while( Util.IsAlive(unitAlly) && unitAlly.m_skill_mgr.IsPlaying() ) { 
					yield return new WaitForFixedUpdate();
					
					remainWaitTime -= Time.fixedDeltaTime;
					if( 0 > remainWaitTime )
					{
						break;
					}	
				}
			}
			
			/// 11.5 slot skill 사용시 딜 스킬이 끊기는 것 방지를 위해 2초 기다리기.
			if (m_annihilation_enemy_wave) {
				yield return new WaitForSeconds( 2f );
			}


			
			/// 12. Slow 모드 푼다.
			IngameUIMain.Instance.SetCurrentTimeScale();
			SkillTimeScaler.i.Resume();
			
			// Step-by-step waves call ClearBattleInfo after every wave; the horde loop does not.
			ClearBattleInfo();
			
			WaveSystemManager.i.m_wave_count++;
		}
	}
	
	private IEnumerator RunGameHorde()
	{
		// Horde waves can overlap. When the timer has flagged m_isMonsterIncoming, the next wave
		// spawns while the current fight goes on. In that case zone regrouping, ally gathering,
		// the event state and the Guardian AI reset are all skipped.
		while(WaveSystemManager.i.m_wave_count <= WaveSystemManager.i.m_waveGroups.Count)
		{
			if(IsFinishedGame)
			{
				yield break;
			}
			
			FlagFillAnimationStart();

			/// 1. 다음웨이브 펌핑, AI 제어권 자울.
			if(false == m_isMonsterIncoming)
			{
				if( WaveSystemManager.i.IsFirstWave )
				{
					ZoneManager.Instance.m_parent.Translate(Vector3.right * 11f);
				}
				else
				{
					Vector3 pos = ZoneManager.Instance.m_parent.position;
					// 유닛들의 끝자락으로 보면서 출격
					pos.x = BattleCamera.Instance.transform.position.x + 22f;
					
					ZoneManager.Instance.m_parent.position = pos;
				}
				
				SetAI("Guardian", false, false, false);
				SetAI("Monster", false, false, false);
			}
			else
			{
				// An incoming wave spawns 6 units ahead of the camera instead of 22, close to the
				// fight in progress.
				Vector3 pos = ZoneManager.Instance.m_parent.position;
				pos.x = BattleCamera.Instance.transform.position.x + 6f;
				ZoneManager.Instance.m_parent.position = pos;
			}

			/// 2. 몬스터 생성
			// 잔여몹 확인후 다음웨이브 생성
			CreateMonsters();
			// One frame passes after spawning before the monster skill check list is reset.
			yield return new WaitForEndOfFrame();

			AutoPlaySkillCommon.Instance.ResetMonstersSkillCheckList();

			/// 3-1. 이벤트 초기화
			m_annihilation_enemy_wave = false;
			
			/// 3-2. 카메라 세팅
			BattleCamera.Instance.ResetFollowCameraTargets();
			if(false == m_isMonsterIncoming)
			{
				BattleCamera.Instance.FOLLOW_TYPE = BATTLE_CAM_FOLLOW_TYPE.RUN;
			}
			
			/// 3-3. 카메라 포커스 이동
			Vector3 pos_cam_finish = ZoneManager.Instance.m_zone_center.position;
			// The first wave always gets the slower camera move; later waves move the camera only
			// when not incoming.
			if(WaveSystemManager.i.IsFirstWave)
			{
				BattleCamera.Instance.ForceMove(pos_cam_finish , 2.5f , 1.5f);
			}
			else if(false == m_isMonsterIncoming)
			{
				BattleCamera.Instance.ForceMove(pos_cam_finish , 3f , 0.7f);
			}
			
			/// 4. 아군들 모으기. ( 0<-1, 1<-2, 2<-3 ..) y축 0, 카메라 pan 축동일필요x
			if(false == m_isMonsterIncoming)
			{
				yield return StartCoroutine(MoveNextWaveStartingPoint());
				
				/// 5-1. 보스 등장시퀀스 시작. 게임오버처리, 보스등장 대화전은 카메라가 보스를 비춘다.
				STATE = GAME_STATE.EVENT;
				
				/// 5-2. 다시 카메라 대상을 [보스]로 이동. 보스 대화. 보스 등장시퀀스.
				BattleCamera.Instance.FOLLOW_TYPE = BATTLE_CAM_FOLLOW_TYPE.NORMAL;
				BattleCamera.Instance.TARGET = ZoneManager.Instance.m_zone_center.transform;
			}
			
			if(UnitManager.i.GetListFromTag("Monster").Count > 0)
				yield return new WaitForSeconds(0.5f); // 두 보스 동시 등장 방지. 딜레이
			
			IngameUIMain.Instance.SetCurrentTimeScale();
			yield return StartCoroutine( BattleTalkManager.Inatance.TryTalk() ); // 보스 대화
			
			/// 6-1. 보스 등장 연출. Annihilation Ally 체크. AI off
			StartTopInfoUI();
			
			/// 6-2. Start Scene의 Skill 처리.
			if(WaveSystemManager.i.IsFirstWave)
			{
				// The awaken wave-start skill fires only on the first horde wave, whereas RunGame
				// fires it every wave.
				HeroAwakenSkillManager awaken = IngameBase.i.GetAwaken("Guardian");
				if(awaken != null)
				{
					awaken.RunWaveStart();
				}
			}
			
			/// 7. 준비 호출.
			if(WaveSystemManager.i.IsFirstWave)
			{
				// The ready countdown runs only on the first horde wave.
				yield return StartCoroutine( RunReady() );	
			}
			
			if(false == m_isMonsterIncoming)
			{
				if( WaveSystemManager.i.IsFirstWave )
				{
					if( 0 < UnitManager.i.GetListFromTag("Monster").Count )
						yield return new WaitForSeconds(1f);						
				}
			}
			
			/// 8. 캐릭터 컨트롤러 활성화.
			foreach(Unit unit_mob in UnitManager.i.GetListFromTag("Monster"))
			{
				if(unit_mob != null)
				{
					unit_mob.m_characterController.enabled = true;
				}
			}
			
			/// 9. 실제 전투 개시.
			STATE = GAME_STATE.BATTLE_FIELD;
			// Monster AI is turned on for every wave, but Guardian AI only for a fresh wave.
			// During an incoming wave, the allies keep the AI they already had.
			SetAI("Monster", true, true, true);
			if(false == m_isMonsterIncoming)
			{
				SetAI("Guardian", true, true, false);
			}
			
			/// 10. 카메라 설정. 가장 앞에 있는 몬스터 따라다니기.
			BattleCamera.Instance.FOLLOW_TYPE = BATTLE_CAM_FOLLOW_TYPE.BATTLE;
			if(UnitManager.i.GetListFromTag("Monster").Count > 0)
			{
				BattleCamera.Instance.NextTarget();
				BattleCamera.Instance.StartFollow(true);
			}
			
			/// 11. 웨이브시간 체크 시작.
			StartCoroutine( UpdateWaveTimer() );
			
			IngameUIMain.Instance.CheckAvailAllSkillBtns();
			
			SoulChangeButton.i.StartAutoCharge();
			MonsterCostManager.Instance.StartAutoCharge();
			
			yield return StartCoroutine( WaitBattle() );
			
			SoulChangeButton.i.EndAutoCharge();
			MonsterCostManager.Instance.EndAutoCharge();

			/// 12. Slow 모드 푼다.
			IngameUIMain.Instance.SetCurrentTimeScale();
			SkillTimeScaler.i.Resume();
			
			// The count advances even when the wave was cut short by an incoming flag, so the next
			// pass spawns the following group.
			WaveSystemManager.i.m_wave_count++;
		}		
	}

	/// <summary>
	/// Spawns each non-null team slot as a Guardian, with slot i placed 5 units left of ally zone i
	/// and facing +x. Skipped slots keep their index, so zones stay tied to team positions. A null
	/// team logs and returns before the UI reset and SetAI.
	/// </summary>
	private void RunCreateUnits()
	{
		GameTeamManager team = App.Instance.GetCurrentTeam();
		
		if(team == null)
		{
			Debug.Log("팀 정보가 null입니다.");
			return;
		}
		
		int nUnitCnt = team.Length;
		
		for(int i = 0; i < nUnitCnt; i++)
		{
			GameTeamManager.TeamUnit tu = team.GetUnit(i);
			
			if(tu == null)
			{
				continue;
			}

			Unit u = UnitManager.i.CreateUnit(tu.CardData, tu.IsLeader, "Guardian");

			if(u == null) continue;
			u.StartingZone = ZoneManager.Instance.Ally(i);
			u.m_unitTransform.position = u.StartingZone.position;
			u.m_unitTransform.Translate( Vector3.left * 5f );
			u.LookTargetAni(new Vector3(100f, 0f, 0f));
		}

		IngameUIMain.Instance.Reset();
		
		SetAI("Guardian", true, false, false);
	}

	private void CreateMonsters()
	{
		UnitManager.i.m_cards_monster_wave_death.Clear();
		
		// The group is looked up by the current wave count, so m_waveGroups must contain that key
		// or this throws.
		WaveSystemManager.WaveGroup group = WaveSystemManager.i.m_waveGroups[WaveSystemManager.i.m_wave_count];
		for(int i = 0; i < WaveSystemManager.i.GetListCurCards().Count; i++)
		{
			CardData d = WaveSystemManager.i.GetListCurCards()[i];
			
			Unit u = UnitManager.i.CreateUnit(d, false, "Monster");
			
			if(u == null) continue;
			
			int nIndex = i;
			
			// 보스인지 여부
			if(d.m_ingame_monster_type == MONSTER_TYPE.BOSS)
			{
				// 전체보스 체력% 상승 값 추가
				int boss_hp_percent = group.m_field_all_type_boss_hp_per;
				
				// A boss HP percent of 150 turns 2000 max HP into 3000, and current HP is set to
				// match; zero or less leaves HP unchanged. On a boss retry, current HP is then
				// replaced by the stored retry value while HP_MAX stays scaled.
				if(boss_hp_percent > 0)
				{
					u.HP = u.HP_MAX = u.HP_MAX * ( (float)boss_hp_percent * 0.01f );
				}
				
				if ( App.Instance.m_is_retry_game_boss )
				{
					u.HP = App.Instance.m_retry_game_boss_hp;
				}
			}
			else
			{
				//보스가 아닐 경우 체력 조절 제일 기초
				float monster_hp_percent = group.m_monster_hp_per;
				
				// 테이블 데이터를 실제 스탯에 반영
				if(monster_hp_percent > 0f)
				{
					// Non-boss monsters use the group's float percent the same way, e.g. 80 turns
					// 1000 HP into 800.
					u.HP = u.HP_MAX = u.HP_MAX * ( monster_hp_percent * 0.01f );
				}
			}
			
			// Monster i stands at enemy zone i with no target.
			u.StartingZone = ZoneManager.Instance.Enemy(nIndex);
			u.m_target_unit = null;
			
			u.transform.position = u.StartingZone.position;
			
			// etherian extension loop animation
			u.m_characterAnimation.Play("stand", true);
		}
		
		// The group is marked created after the loop, even if some units failed to spawn.
		group.m_isCreated = true;
	}

	private void UpdateFlagUI(float val)
	{
		m_sld_flag.value = val;
	}

	private void FlagFillAnimationStart()
	{
		Hashtable ht = new Hashtable();
		
		// The flag slider tweens over one second from the previous wave's share to the current
		// one; with 4 groups, wave 2 animates from 0.25 to 0.5. iTween calls UpdateFlagUI by name
		// on this object at each step.
		float from = (float)(WaveSystemManager.i.m_wave_count - 1) / (float)WaveSystemManager.i.m_waveGroups.Count;
		float to = (float)(WaveSystemManager.i.m_wave_count) / (float)WaveSystemManager.i.m_waveGroups.Count;
		
		Debug.Log("flag from="+from + ",to="+to);
		ht.Add("from", from);
		ht.Add("to", to);
		ht.Add("time", 1f);
		ht.Add("onupdate", "UpdateFlagUI");
		ht.Add("oncompletetarget", gameObject);
		iTween.ValueTo(gameObject, ht);
	}

	/// <summary>
	/// Sends every living Guardian back to its starting zone, after dropping its target, basic
	/// attack and skill. It then polls each fixed step until no living unit on either team has a
	/// state other than NONE.
	/// </summary>
	private IEnumerator MoveNextWaveStartingPoint() 
	{
		SetAI("Guardian", true, false, false);
		
		// 기본 공격 현재 하고 있는 행동 멈추기
		foreach(Unit u in UnitManager.i.GetListFromTag("Guardian"))
		{
			if(Util.IsAlive(u))
			{
				u.m_target_unit = null;
				u.UnitBasicAttackComp.StopAttack(true);
				u.m_skill_mgr.Stop( false, false );
				u.m_state_manager.MoveEvent(u.StartingZone, 6f);
			}
		}
		
		bool wait_arrive = true;
		while(wait_arrive)
		{
			yield return new WaitForFixedUpdate();
			// The flag is cleared each step and set again by the first living unit still busy, so
			// one moving unit keeps the wait going. If all units are dead, the loop ends after one
			// step.
			wait_arrive = false;
			
			foreach(Unit u in UnitManager.i.GetListAllInOne())
			{
				if(Util.IsAlive( u ) && u.m_state_manager.STATE != UNIT_AI_STATE.NONE)
				{
					wait_arrive = true;
					break;
				}
			}
		}
	}

	private IEnumerator UpdateWaveTimer() 
	{
		WaveSystemManager.WaveGroup group = null;
		// If no group exists for the current count, the previous key's group is used instead.
		if(!WaveSystemManager.i.m_waveGroups.ContainsKey(WaveSystemManager.i.m_wave_count))
		{
			group = WaveSystemManager.i.m_waveGroups[WaveSystemManager.i.m_wave_count - 1];
		}
		else
		{
			group = WaveSystemManager.i.m_waveGroups[WaveSystemManager.i.m_wave_count];
		}	

		// Horde waves take their length from the group, and boss waves also reset the boss timer
		// from the system table. Step waves all use the table's wave time.
		if( WaveSystemManager.i.m_waveType == INGAME_WAVE_TYPE.HORDE)
		{
			m_waveTimer = group.m_wave_time_max;
			
			if(group.m_is_boss_wave)
			{
				m_bossTimer = DB.GetFloat(TABLE.DB_system_game, DB_system_game.f_time_wave ,    1);
			}
		}
		else
		{
			m_waveTimer = DB.GetFloat(TABLE.DB_system_game, DB_system_game.f_time_wave ,    1);
		}
		
		IngameUIMain.Instance.ResetTimerWarning();
		
		while(true)
		{			
			
			yield return new WaitForFixedUpdate();
			
			// All three timers advance by the fixed step; the boss timer is decremented even
			// outside boss waves.
			m_waveTimer -= Time.fixedDeltaTime;
			m_bossTimer -= Time.fixedDeltaTime;
			m_total_wave_time += Time.fixedDeltaTime;
			
			if(WaveSystemManager.i.m_waveType == INGAME_WAVE_TYPE.HORDE)
			{
				// A horde wave is cut short when its timer has run out, it is not the last wave
				// and fewer than 5 monsters remain. The next wave is then flagged incoming and the
				// timer stops, which lets WaitBattle release the loop.
				if(m_waveTimer < 0 && WaveSystemManager.i.m_wave_count < WaveSystemManager.i.m_waveGroups.Count
				   && UnitManager.i.GetListFromTag("Monster").Count < 5)
				{
					m_isMonsterIncoming = true;
					break;
				}
				
				if(WaveSystemManager.i.IsNowBossWave())
				{
					// Once the boss timer passes zero, the allies count as annihilated. Every
					// living unit's state manager is deactivated, and the finish action runs with
					// false.
					if(m_bossTimer < 0)
					{
						// Timeout
						
						//Time up
						IngameUIMain.Instance.m_lbl_playtime.text = LocalizationManager.Instance.GetString("SYS_game_time_01");
						m_annihilation_aliance = true;
						
						foreach(Unit u in UnitManager.i.GetListAllInOne())
						{
							if(Util.IsAlive(u))
							{
								u.m_state_manager.ACTIVE = false;
							}
						}
						
						StartFinishAction(false);
						yield break;
					}
					
					// Minutes and seconds come from truncation, e.g. 125.7 s shows as 02 : 05.
					int trim_min = (int)(m_bossTimer / 60f);
					int trim_sec = (int)(m_bossTimer % 60);
					IngameUIMain.Instance.m_lbl_playtime.text = trim_min.ToString("00") + " : " + trim_sec.ToString("00");
					IngameUIMain.Instance.CheckTimerWarning(m_bossTimer);
				}
			}
			else if(false == m_annihilation_aliance)
			{
				// Timeout
				if( m_waveTimer <= 0f )
				{
					//Time up
					IngameUIMain.Instance.m_lbl_playtime.text = LocalizationManager.Instance.GetString("SYS_game_time_01");
					m_annihilation_aliance = true;
					
					foreach(Unit u in UnitManager.i.GetListAllInOne())
					{
						if(Util.IsAlive(u))
						{
							u.m_state_manager.ACTIVE = false;
						}
					}
					
					StartFinishAction(false);
					yield break;
				}
				
				int trim_min = (int)(m_waveTimer / 60f);
				int trim_sec = (int)(m_waveTimer % 60);
				IngameUIMain.Instance.m_lbl_playtime.text = trim_min.ToString("00") + " : " + trim_sec.ToString("00");
				IngameUIMain.Instance.CheckTimerWarning(m_waveTimer);
			}
			
			// When the enemy wave is wiped out, a horde wave flags the next wave incoming only if
			// that group exists and its wave time is not 999. Step waves pause one second before
			// the timer coroutine ends.
			if(m_annihilation_enemy_wave)
			{
				if(WaveSystemManager.i.m_waveType == INGAME_WAVE_TYPE.HORDE)
				{
					if(WaveSystemManager.i.m_waveGroups.ContainsKey(WaveSystemManager.i.m_wave_count + 1) 
					   && WaveSystemManager.i.m_waveGroups[WaveSystemManager.i.m_wave_count + 1].m_wave_time_max != 999)
					{
						m_isMonsterIncoming = true;
					}
				}
				else
				{
					yield return new WaitForSeconds(1f);
				}
				
				break;
			}
		}
	}
	
	// 전투 대기
	private IEnumerator WaitBattle()
	{
		// Clearing the incoming flag on entry means only a flag set during this fight ends the
		// wait.
		m_isMonsterIncoming = false;
		
		while(true)
		{
			yield return new WaitForFixedUpdate();
			
			if(m_annihilation_enemy_wave)
			{
				break;
			}
			
			// Once the allies are annihilated, an incoming flag no longer ends the wait; only the
			// enemy wave's annihilation does.
			if(false == m_annihilation_aliance)
			{
				if(m_isMonsterIncoming)
				{
					break;
				}
			}
		}
	}
}
