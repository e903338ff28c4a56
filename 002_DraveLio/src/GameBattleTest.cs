/*
 * Drives a battle test scene built from eight slots of unit id, promotion and level labels, which
 * are loaded from and saved to the training-mode store. Slots 0–3 become Guardian units and slots
 * 4–7 become Monster units, and they fight under the inherited IngameBase battle state. Start
 * fills the labels, and Play spawns the units, saves the labels and runs RunBattle. RunBattle
 * enables enemy controllers, turns AI on, applies the toggles and waits for the wave to end. Stop
 * tears down both teams and reloads the launcher scene.
 */
using DF;
using System;
using System.Collections;
using UnityEngine;

public class GameBattleTest : IngameBase
{
	public UIToggle m_toggle_immortal_mode;	// 무적모드
	public UIToggle m_toggleEnemyAutoSkill;	// 적 자동스킬
	public UILabel m_lbl_play_btn;// 플레이 버튼 상태

	public GameObject m_training_ui; // 파일 불러오기 UI

	public UILabel[] m_lbl_unit_id;
	public UILabel[] m_lbl_unit_level;
	public UILabel[] m_lbl_unit_promotion;

	private bool m_is_playing = false;
	
	private IEnumerator Start()
	{
		// 토글 설정
		m_toggle_immortal_mode.value = true;
		m_toggleEnemyAutoSkill.value = false;

		// 기본 임시 세팅
		App.Instance.SCENE = SCENE_STATE.Game_PVP;

		PrivateDBManager.Instance.m_training_mode.Load();
		// Saved keys index the label arrays directly, so every stored slot key has to be below the
		// label array length.
		foreach(int key in PrivateDBManager.Instance.m_training_mode.m_seqs.Keys)
		{
			m_lbl_unit_id[key].text = PrivateDBManager.Instance.m_training_mode.m_seqs[key].ToString();
			m_lbl_unit_promotion[key].text = PrivateDBManager.Instance.m_training_mode.m_promos[key].ToString();
			m_lbl_unit_level[key].text = PrivateDBManager.Instance.m_training_mode.m_levels[key].ToString();


			// 촉진 0입력이면 고정 잠금
			if (m_lbl_unit_promotion[key].text == "0")
				m_lbl_unit_promotion[key].text = "1";

			// 레벨 0입력이면 고정 잠금
			if (m_lbl_unit_level[key].text == "0")
				m_lbl_unit_level[key].text = "1";
		}

		// 풀매니저 프리로딩
		var gamePool = GamePoolManager.Instance;
		gamePool.PreloadStatResultTextPool();
		
		yield break;
	}
	
	
	// 테스트용
	public void TogglePlay()
	{
		// m_is_playing decides whether the single button plays or stops. Play and Stop each set it
		// and the button caption.
		if (m_is_playing)
		{
			Stop ();			
		}
		else
		{
			Play();
		}
	}

	public void Play()
	{
		m_is_playing = true;
		m_lbl_play_btn.text = "STOP";
		
		CreateUnits();
		
		AutoPlaySkillCommon.Instance.ResetGuardiansSkillCheckList();
		AutoPlaySkillCommon.Instance.ResetMonstersSkillCheckList();
		m_training_ui.SetActive(false);
		// 전투시작
		this.m_total_wave_time = 0f;
		StartCoroutine( RunBattle() );

		/// 테스트룸 정보 저장
		PrivateDBManager.Instance.m_training_mode.Clear();

		// Saving replaces the whole stored set: after Clear, only slots that pass this check are
		// re-added before Save.
		for (int i = 0; i < m_lbl_unit_id.Length; ++i)
		{
			if (m_lbl_unit_id[i].text != string.Empty && m_lbl_unit_promotion[i].text != string.Empty && m_lbl_unit_level[i].text != string.Empty)
			{
				// Convert.ToInt32 throws on non-numeric text, so slots with an empty label are
				// not saved.
				int unit = Convert.ToInt32(m_lbl_unit_id[i].text);
				int promo = Convert.ToInt32(m_lbl_unit_promotion[i].text);
				int level = Convert.ToInt32(m_lbl_unit_level[i].text);
				PrivateDBManager.Instance.m_training_mode.Add(i, unit, promo, level);
			}
		}

		PrivateDBManager.Instance.m_training_mode.Save();
	}

	public void Stop()
	{
		AutoPlaySkillSystem.Instance.StopAutoSkill("Guardian");
		AutoPlaySkillSystem.Instance.StopAutoSkill("Monster");
		m_is_playing = false;
		m_lbl_play_btn.text = "PLAY";
		// Both teams are destroyed and UnitManager's unit and death lists are cleared. Assets are
		// then unloaded and the launcher scene reloaded, so the next Play starts from a freshly
		// loaded scene.
		UnitManager.i.DestroyAllTeam("Guardian");
		UnitManager.i.DestroyAllTeam("Monster");
		m_training_ui.SetActive(true);
		StopCoroutine( RunBattle() );
		UnitManager.i.m_cards_monster_wave_death.Clear();
		UnitManager.i.m_cards_myteam_death.Clear();
		UnitManager.i.m_units_monster.Clear();
		UnitManager.i.m_units_myteam.Clear();

		GC.Collect();
        Resources.UnloadUnusedAssets();
		
		Application.LoadLevel("_Launcher_BattleTest");
	}

	/// <summary>
	/// 씬에 우닛들을 만듭니다.
	/// </summary>
	private void CreateUnits()
	{
		// 실제 넣어질 출격 리스트 카운트 결정
		int nMaxCnt = 4;

		// Ally Create
		for (int i = 0; i < (nMaxCnt * 2) ; ++i)
		{		
			if (string.IsNullOrEmpty(m_lbl_unit_id[i].text) || string.IsNullOrEmpty(m_lbl_unit_level[i].text) || string.IsNullOrEmpty(m_lbl_unit_promotion[i].text))
			{
				continue;
			}

			int unit = Convert.ToInt32( m_lbl_unit_id[i].text );
			int level = Convert.ToInt32( m_lbl_unit_level[i].text );
			int promotion = Convert.ToInt32( m_lbl_unit_promotion[i].text );

			// Empty or zero slots are skipped; empty labels are skipped before Convert.ToInt32.
			if (unit <= 0 || level < 1)
			{
				continue;
			}

			// The card id is the unit id plus the promotion value, e.g. unit 1000 with promotion 3
			// creates card 1003.
			CardData d = CardData.CreateIngameEnemy(CardData.PLAYER_TYPE.CURRENT_PLAYER, unit + promotion, level, null, 6);

			// With nMaxCnt 4, slot 2 becomes a Guardian in ally zone 2 and slot 6 becomes a
			// Monster in enemy zone 6 − 4 = 2.
			string nTeamTag = (i < nMaxCnt) ? "Guardian" : "Monster";

			// unit 생성
			Unit u = UnitManager.i.CreateUnit(d, false, nTeamTag);

			if(u == null) continue;

			
			// 유닛 위치 할당
			if (nTeamTag == "Guardian")
			{
				// Allies start 5 units left of their zone and face +x, while enemies stand on
				// their zone and face −x, so the teams face each other.
				u.StartingZone = ZoneManager.Instance.m_zone_ally[i].transform;
				u.transform.position = ZoneManager.Instance.m_zone_ally[i].transform.position;
				u.transform.Translate( Vector3.left * 5f );
				u.LookTargetAni(new Vector3(100f, 0f, 0f));
			}
			else
			{
				u.StartingZone = ZoneManager.Instance.m_zone_enemy[i - nMaxCnt].transform;
				u.transform.position = ZoneManager.Instance.m_zone_enemy[i - nMaxCnt].transform.position;
				u.LookTargetAni(new Vector3(-100f, 0f, 0f));
			}
		}

		// Both teams spawn with AI off; RunBattle turns it on after its setup frames.
		SetAI("Guardian", false, false, false);
		SetAI("Monster", false, false, false);
	}

	private IEnumerator RunBattle()
	{
		yield return new WaitForFixedUpdate(); // UI가 활성화 되고 나서 시간을 잰다.
		
		IngameUIMain.Instance.Reset();
		yield return new WaitForFixedUpdate();
		IngameUIMain.Instance.SetCurrentTimeScale();
		IngameUIMain.Instance.CheckAvailAllSkillBtns();
		
		MonsterCostManager.Instance.StartAutoCharge();
		
		// 적의 캐릭터 컨트롤러를 활성화
		foreach(Unit unit_mob in UnitManager.i.GetListFromTag("Monster"))
		{
			if(unit_mob != null)
			{
				unit_mob.m_characterController.enabled = true;
			}
		}
		
		BattleCamera.Instance.StartFollow(true);
		BattleCamera.Instance.ResetFollowCameraTargets();
		BattleCamera.Instance.FOLLOW_TYPE = BATTLE_CAM_FOLLOW_TYPE.BATTLE;
		
		// state_manager를 강제로 활성화	
		STATE = GAME_STATE.BATTLE_FIELD;
		SetAI("Monster", true, true, false);
		SetAI("Guardian", true, true, false);
		
		// 무적모드
		if(true == m_toggle_immortal_mode.value)
		{
			foreach(Unit u in UnitManager.i.GetListAllInOne())
			{
				// Immortal mode sets current and maximum HP of every unit on both teams to
				// 9999999, so fights run on without units dying.
				u.HP = u.HP_MAX = 9999999f;
			}
		}
		
		// 스킬적용-몬스터
		if(true == m_toggleEnemyAutoSkill.value)
		{
			// This toggle starts auto skills for both teams, not only Monster.
			AutoPlaySkillSystem.Instance.StartAutoSkill("Monster");
			AutoPlaySkillSystem.Instance.StartAutoSkill("Guardian");
		}
		
		
		
		// The coroutine idles until the inherited flags show an incoming wave or a wiped-out enemy
		// wave, then clears battle info.
		while( !m_isMonsterIncoming && !m_annihilation_enemy_wave)
		{
			yield return new WaitForFixedUpdate();
		}
		ClearBattleInfo();
	}
}
