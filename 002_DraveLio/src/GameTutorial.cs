/*
 * Runs the scripted tutorial battle. Start loads three dialogue illustrations, builds the first
 * scene from the inspector list m_tutorifal_units with AI off, and opens the enemy dialogue at
 * battleSeq 2. OnClickTutorialTalk is a state machine over battleSeq: each click shows the next
 * speaker. At 11 it spawns the allied non-heroes, turns on AI and auto skills and restarts
 * RunBattle, and at 12 it loads the lobby. RunBattle calls OnClickTutorialTalk when the fight
 * ends, so reaching 12 leads back to the lobby.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// m_promotion_id packs both parts: its last two digits are the unit index and the rest is the
/// promotion. m_zone_id indexes the ally or enemy zone array, chosen by m_is_enemy.
/// </summary>
[System.Serializable]
public class TutorialUnitInfo
{
	public bool		is_hero;
	public int		m_promotion_id;
	public int		m_level;
	public bool		m_is_enemy;
	public int		m_zone_id;
}

//! 튜토리얼 게임
public class GameTutorial : IngameBase
{
	public int					m_soul_charge_multiple = 10;

	/// <summary>
	/// Entries 0 and 1 sit under the hero dialogue panel and are swapped to change the allied
	/// speaker; entry 2 sits under the enemy panel.
	/// </summary>
	private GameObject[] npcillusts = new GameObject[3];
	public GameObject m_tutorialScene;
	public UILabel	  m_tutorialLabel;

	public GameObject m_tutorialBattle;
	public GameObject m_tutorialBattleHero;
	public GameObject m_tutorialBattleEnemy;
	public UILabel	  m_tutorialBattleNameLable;
	public UILabel	  m_tutorialBattleTalkLable;

	public GameObject m_tutorialingSkillNoneClick;
	public GameObject m_tutorialingSkillNoneClickGuid1;

	public GameObject m_tutorialSkill;
	public GameObject m_tutorialSkillTooltip0;
	public GameObject m_tutorialSkillTooltip1;
	public GameObject m_tutorialButton1;
	public GameObject m_tutorialSkillTooltip2;
	public GameObject m_tutorialButton2;
	public UILabel	  m_tutorialSkillToolTip;
	public GameObject m_gameToolTip;

	public List<TutorialUnitInfo> m_tutorifal_units = new List<TutorialUnitInfo>();

	IEnumerator Start()
	{
		App.Instance.m_isBlockedEscapeKey = true;
		App.Instance.m_userData.m_ingameStart = true;
		m_gameToolTip.SetActive(false);
		PlayBGM();

		var gamePool = GamePoolManager.Instance;
		gamePool.PreloadStatResultTextPool();

		npcillusts[0] = Util.LoadHeroIllust("illust_ch_hero_01", "ui/prefabs/DialogueCharacter/");
		npcillusts[1] = Util.LoadHeroIllust("illust_ch_rocksly_01", "ui/prefabs/DialogueCharacter/");
		Util.AttachToParent(npcillusts[0].transform, m_tutorialBattleHero.transform);
		Util.AttachToParent(npcillusts[1].transform, m_tutorialBattleHero.transform);
		npcillusts[2] = Util.LoadHeroIllust("illust_cd_skullrich_01", "ui/prefabs/DialogueCharacter/");
		Util.AttachToParent(npcillusts[2].transform, m_tutorialBattleEnemy.transform);


		App.Instance.SCENE = SCENE_STATE.Game_Tutorial;

		// Must run after the illustrations are loaded, because it ends in OnEndStartAni, which
		// activates npcillusts[2].
		CreateFirstScene();
		m_tutorialLabel.text = LocalizationManager.Instance.GetString("SYS_cinematic_tutorialtitle_01");


		SoulChangeButton.i.PowerSet = 5;
		SoulChangeButton.i.ManaSet  = 5;

		yield break;
	}

	public void Play()
	{
		m_total_wave_time = 0.0f;	// time initialize;
		StartCoroutine("RunBattle");
	}

	public void Stop()
	{
		StopCoroutine("RunBattle");
	}

	public void Pause()
	{
		Time.timeScale = 0f;
	}

	public void Resume()
	{
		Time.timeScale = 1.0f;
	}

	bool is_pause = false;
	void Update()
	{
		if(Input.GetKeyUp(KeyCode.Space))
		{
			if(is_pause == true)
				Resume();
			else
				Pause();
			is_pause = !is_pause;
		}
	}

	/// <summary>
	/// Spawns every enemy and only the allied heroes; allied non-heroes are held back for
	/// CreateSecondScene. AI is off for both sides. The opening panels are hidden and OnEndStartAni
	/// is called directly, which still proceeds because m_tutorialScene is hidden, not null.
	/// </summary>
	void CreateFirstScene()
	{
		foreach (TutorialUnitInfo info in m_tutorifal_units) {
			if (info.m_is_enemy == false) {
				if (info.is_hero) {
					CreateUnit(info);
				}
			}
			else {
				CreateUnit(info);
			}
		}

		// AI 셋팅
		SetAI("Guardian", false, false); // guardian_ai_on는 false다, 당연히 가디언은 움직일 필요가 없다.
		SetAI("Monster", false, false);

		m_tutorialScene.SetActive(false);
		m_tutorialBattle.SetActive(false);
		m_tutorialingSkillNoneClickGuid1.SetActive(false);
		OnEndStartAni();
	}

	/// <summary>
	/// Adds the allied non-heroes, enables AI, starts auto skills for both tags when the system
	/// exists, and shows the tooltip for four seconds.
	/// </summary>
	void CreateSecondScene()
	{
		foreach (TutorialUnitInfo info in m_tutorifal_units) {
			if (info.m_is_enemy == false) {
				if (info.is_hero == false) {
					CreateUnit(info);
				}
			}
		}
		// AI 셋팅
		SetAI("Guardian", true, false);
		SetAI("Monster", true, false);

		var autoSkill = AutoPlaySkillSystem.Instance;
		if (autoSkill) {
			autoSkill.StartAutoSkill("Guardian");
			autoSkill.StartAutoSkill("Monster");
		}

		m_gameToolTip.SetActive(true);
		StartCoroutine("HiedToolTip");
	}

	IEnumerator HiedToolTip()
	{
		// WaitForSeconds uses scaled time, so while Time.timeScale is 0 the tooltip stays visible.
		yield return new WaitForSeconds(4f);
		m_gameToolTip.SetActive(false);
		yield break;
	}

	void CreateUnit(TutorialUnitInfo info)
	{
		// Splits the id and sums it back: 1203 gives promotion 1200 and index 3, and 1200 + 3
		// passes 1203 on unchanged, as for any int.
		int unitPromotion = info.m_promotion_id - (info.m_promotion_id % 100);
		int unitIndex	  = info.m_promotion_id % 100;
		int level		  = info.m_level;
		bool is_enemy	  = info.m_is_enemy;
		int zone_id		  = info.m_zone_id;

		CardData cardData = CardData.CreateIngameEnemy(CardData.PLAYER_TYPE.CURRENT_PLAYER, unitIndex + unitPromotion, level);

		// create unit OBJ
		string unitTag;
		if (is_enemy == false)
		{
			unitTag = "Guardian";
		}
		else
		{
			unitTag = "Monster";
		}

		Unit unit = UnitManager.i.CreateUnit(cardData, false, unitTag);
		if (unit == null)
			return;

		if (unitTag == "Guardian") {
			// zone_id must be within m_zone_ally here and within m_zone_enemy in the other branch.
			unit.StartingZone				= ZoneManager.Instance.m_zone_ally[zone_id].transform;
			unit.m_unitTransform.position	= ZoneManager.Instance.m_zone_ally[zone_id].transform.position;
			unit.LookTargetAni (new Vector3 (100, 0, 0));
		}
		else {
			unit.StartingZone				= ZoneManager.Instance.m_zone_enemy[zone_id].transform;
			unit.m_unitTransform.position	= ZoneManager.Instance.m_zone_enemy[zone_id].transform.position;
			unit.LookTargetAni (new Vector3 (-100, 0, 0));
		}
	}

	IEnumerator RunBattle()
	{
		// Clears the in-game UI, waits one scaled second and resets it before the battle setup,
		// which matches the training-ground version.
		IngameUIMain.Instance.Clear();
		yield return new WaitForSeconds(1.0f);
		IngameUIMain.Instance.Reset();

		yield return new WaitForFixedUpdate();

		// 배율 적용
		IngameUIMain.Instance.SetCurrentTimeScale();

		BattleCamera.Instance.StartFollow( true );
		BattleCamera.Instance.ResetFollowCameraTargets();
		BattleCamera.Instance.FOLLOW_TYPE = BATTLE_CAM_FOLLOW_TYPE.BATTLE;
		IngameUIMain.Instance.CheckAvailAllSkillBtns();

		// enable char controller.
		foreach (Unit unit_mob in UnitManager.i.GetListFromTag("Monster")) {
			if( unit_mob != null) {
				unit_mob.m_characterController.enabled = true;
			}
		}

		STATE = GAME_STATE.BATTLE_FIELD;
		SetAI("Monster", true, true
				, false // 소환 영웅들은 AI false 로
			);
		SetAI("Guardian", true, true
				, false // 소환 영웅들은 AI false 로
			);

		// AI Check
		while(true == m_isMonsterIncoming == false && m_annihilation_enemy_wave == false)
		{
			yield return new WaitForFixedUpdate();
		}

		// reset before battle vars.
		ClearBattleInfo();
		OnClickTutorialTalk();
		yield break;
	}

	/// <summary>
	/// Polls at each frame end until the Animation under m_tutorialScene stops, then opens the
	/// dialogue; logs an error and exits if no Animation exists.
	/// </summary>
	IEnumerator CheckTutorialStart()
	{
		if (m_tutorialScene != null) {
			while(true)
			{
				yield return new WaitForEndOfFrame();
				var ani = m_tutorialScene.GetComponentInChildren<Animation>();
				if(ani == null)
				{
					Debug.LogError("CheckTutorialStart에 Animation이 없습니다.");
					yield break;
				}
				if(ani.isPlaying == false)
				{
					OnEndStartAni();
					break;
				}
			}
		}
		yield break;
	}

	/// <summary>
	/// Does nothing when m_tutorialScene is null. Otherwise it shows the enemy speaker and sets
	/// battleSeq to 2, so the next click closes the dialogue.
	/// </summary>
	public void OnEndStartAni()
	{
		if(m_tutorialScene != null)
		{
			m_tutorialScene.SetActive(false);
			m_tutorialBattle.SetActive(true);
			m_tutorialBattleHero.SetActive(false);
			m_tutorialBattleEnemy.gameObject.SetActive(true);
			npcillusts[2].SetActive(true);
			m_tutorialBattleNameLable.text = LocalizationManager.Instance.GetString("SYS_cinematic_tutorialname_01");
			m_tutorialBattleTalkLable.text = LocalizationManager.Instance.GetString("Ingame_Tutorial_2");
			battleSeq = 2;
		}
	}

	/// <summary>
	/// Branches exist for 1, 2, 9, 10, 11 and 12; a click at any other value, such as 0 or 3, does
	/// nothing.
	/// </summary>
	int battleSeq = 0;
	public void OnClickTutorialTalk()
	{
		if (battleSeq == 1) {
			m_tutorialBattleHero.SetActive (true);
			npcillusts[0].SetActive (true);
			npcillusts[1].SetActive (false);
			m_tutorialBattleEnemy.SetActive (false);
			m_tutorialBattleNameLable.text = LocalizationManager.Instance.GetString("UI_soullist_01");
			m_tutorialBattleTalkLable.text = LocalizationManager.Instance.GetString("Ingame_Tutorial_3");
			battleSeq = 2;
		}
		else if (battleSeq == 2) {
			m_tutorialBattle.SetActive (false);
			battleSeq = 3;
			// Skill1 runs synchronously up to its first yield, so this click goes straight on to
			// the battleSeq 9 dialogue and ends at 10.
			StartCoroutine ("Skill1");
		}
		else if(battleSeq == 9)
		{
			m_tutorialBattle.SetActive (true);
			m_tutorialBattleHero.SetActive (true);
			npcillusts[0].SetActive (false);
			npcillusts[1].SetActive (true);
			m_tutorialBattleEnemy.SetActive (false);
			m_tutorialBattleNameLable.text = LocalizationManager.Instance.GetString("UI_soullist_02");
			m_tutorialBattleTalkLable.text = LocalizationManager.Instance.GetString("Ingame_Tutorial_4");
			battleSeq = 10;
		}
		else if(battleSeq == 10)
		{
			m_tutorialBattle.SetActive (true);
			m_tutorialBattleHero.SetActive (true);
			npcillusts[0].SetActive (true);
			npcillusts[1].SetActive (false);
			m_tutorialBattleEnemy.SetActive (false);
			m_tutorialBattleNameLable.text = LocalizationManager.Instance.GetString("UI_soullist_01");
			m_tutorialBattleTalkLable.text = LocalizationManager.Instance.GetString("Ingame_Tutorial_5");
			battleSeq = 11;
		}
		else if(battleSeq == 11)
		{
			CreateSecondScene();
			m_tutorialingSkillNoneClick.SetActive(false);
			// Stop comes before Play so that only one RunBattle runs. Resume restores timeScale 1
			// even if Space had paused the game, but it does not reset is_pause.
			Stop();
			Play();
			Resume();
			m_tutorialBattle.SetActive(false);
			battleSeq = 12;
		}
		else if(battleSeq == 12)
		{
			App.Instance.LoadLevel(SCENE_STATE.Lobby);
		}
	}

	/// <summary>
	/// Sets 9 and advances at once, so the first allied dialogue shows in the same frame. It then
	/// blocks skill clicks with m_tutorialingSkillNoneClick, which the battleSeq 11 branch hides
	/// again.
	/// </summary>
	IEnumerator Skill1()
	{
		battleSeq = 9;
		OnClickTutorialTalk();
		m_tutorialingSkillNoneClick.SetActive(true);
		yield break;
	}


	public void OnClickGuidTalk()
	{
	}

	public void MaxPowerCallback()
	{
	}

	public void MaxManaCallback()
	{
	}

	public void MaxFuryCallback()
	{
	}
}
