/*
 * Runs one training-ground stage scene. Start registers the static instance, sets up the skip and
 * pause buttons according to the tutorial state, and hands control to
 * TrainingGroundUserScript.StartMain for the step stored in App.Instance.TrainingGroundStep. When
 * that coroutine ends, Start sends a completion request for steps one to three.
 * AckClearOKTrainingGround then fills the reward slots and shows the completion screen, and
 * OnFinishTraining advances the tutorial sequence and returns to the lobby. PlayBattle and
 * StopBattle start and stop the RunBattle coroutine by name, and Space toggles Time.timeScale
 * between 0 and 1.
 */
#define ENABLE_DEBUG_LOG

using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//! 수련장 게임
public class GameTrainingGround : IngameBase
{
	/// <summary>
	/// Set in Start and cleared in OnDestroy, so InstanceChild returns null before this scene's
	/// Start runs and after it is destroyed.
	/// </summary>
	private static GameTrainingGround	m_this;
	public static GameTrainingGround InstanceChild
	{
		get { return m_this; }
	}
	public bool m_isEnabledSkillButton { get; set; }

	public bool m_isWaitSpinePauseTrigger { get; set; }
	public bool m_isStealSkillButtonClick { get; set; }
	public bool m_isWaitPropertyButtonClick { get; set; }

	private TrainingGroundUserScript	m_script;
	public GameObject		m_completeScreen;
	private string			m_getSoulUUID;
	private string			m_getEquipUUID;

	private ItemResultInfo	m_rewardInfo1;				// 서버에서 받은 보상 아이템 정보 1
	private ItemResultInfo	m_rewardInfo2;				// 서버에서 받은 보상 아이템 정보 2

	public UILabel m_title;				// 타이틀
	public ItemRewardInfo[] m_rewardItems;				// 보상 항목
	public GameObject		m_skipObject;				// 훈련장 3.1 스킵

	IEnumerator Start()
	{
		m_this = this;

		m_skipObject.SetActive(false);
		// Players still in training steps 1 to 3 cannot skip. Everyone else gets the skip label,
		// padded with a space on each side, and has the battle pause button hidden.
		if(IsTutorialTrainingState() == true)
		{
			IngameUIMain.Instance.m_buttonSkipTrainingGround.SetActive(false);//!< 스킵 비활성(초보자는 훈련장 스킵 불가)
		}
		else
		{
			IngameUIMain.Instance.m_buttonSkipTrainingGround.SetActive(true);
			UILabel labelSkip = IngameUIMain.Instance.m_buttonSkipTrainingGround.GetComponent<UILabel>();
			labelSkip.text = " " + LocalizationManager.Instance.GetString("SYS_training_skip_01") + " ";

			IngameUIMain.Instance.m_stopButton.gameObject.SetActive(false);				//!< 인게임 전투일시 정지 비활성
		}


		// Escape stays blocked for the whole scene; in this class only the default branch of
		// OnFinishTraining unblocks it.
		App.Instance.m_isBlockedEscapeKey = true;
		PlayBGM();

		var   gamePool = GamePoolManager.Instance;
		gamePool.PreloadStatResultTextPool();

		App.Instance.SCENE = SCENE_STATE.Game_TrainingGround;

		
		//게이지 가득 마나 안차있게
		SoulChangeButton.i.PowerSet = 0;
		SoulChangeButton.i.ManaSet = 0;

		//게임시작-------------
		m_script = GetComponent<TrainingGroundUserScript>();
		// Waits for the whole scripted step to finish before reporting completion; a step value
		// outside the three cases below sends no request.
		yield return StartCoroutine(m_script.StartMain(App.Instance.TrainingGroundStep));

		switch (App.Instance.TrainingGroundStep) {
		case TRAINING_GROUND_STEP.FIRST :
			PacketManager.Instance.gameClient.RequestTutorialBattleStageComplete(1001, PacketSpecialtyType.TrainingSucceeded, 4);
			break;
		case TRAINING_GROUND_STEP.SECOND :
			PacketManager.Instance.gameClient.RequestTutorialBattleStageComplete(1002, PacketSpecialtyType.TrainingSucceeded, 13);
			break;
		case TRAINING_GROUND_STEP.THIRD :
			PacketManager.Instance.gameClient.RequestTutorialBattleStageComplete(1003, PacketSpecialtyType.TrainingSucceeded, 15);
			break;
		}
	}

	/// <summary>
	/// Hides the first five reward slots, then shows one slot per card in list order: with three
	/// cards, slots 0 to 2 are shown and 3 to 4 stay hidden. m_rewardItems needs at least five
	/// entries and at least cards.Count entries. A null list still opens the completion screen with
	/// no rewards.
	/// </summary>
	public void AckClearOKTrainingGround(List<ItemResultInfo> cards)
	{
		// 보상 아이템
		for(var i = 0; i < 5; i++){
			this.m_rewardItems[i].gameObject.SetActive(false);
		}

		// Setting information reward item
		if(cards != null){
			for(var i=0; i<cards.Count; i++){
				var card = cards[i];
				this.m_rewardItems[i].Set(card.itemId, card.itemCount);
				this.m_rewardItems[i].gameObject.SetActive(true);
			}
		}

		this.m_completeScreen.SetActive(true);

		SoundManager.PlaySFX(Util.LoadAudioClip("success01", "Sounds/UISound"));
	}

	/**
	 * 튜토리얼 종료.
	 */
	public void OnFinishTraining()
	{
		// Only step 1 also moves TrainingGroundStep to SECOND, and only step 3 saves the
		// property-guide setting before leaving. The default branch handles players outside the
		// tutorial.
		switch(App.Instance.m_userData.m_tutorialSeqPlay) {
		case TUTORIAL_SEQ_PLAY.StartTrainingGroundStep1:
			App.Instance.m_userData.m_tutorialSeqPlay = TUTORIAL_SEQ_PLAY.EndTrainingGroundStep1;
			App.Instance.TrainingGroundStep = TRAINING_GROUND_STEP.SECOND;
			App.Instance.LoadLevel(SCENE_STATE.Lobby);
			break;
		case TUTORIAL_SEQ_PLAY.StartTrainingGroundStep2:
			App.Instance.m_userData.m_tutorialSeqPlay = TUTORIAL_SEQ_PLAY.EndTrainingGroundStep2;
			App.Instance.LoadLevel(SCENE_STATE.Lobby);
			break;
		case TUTORIAL_SEQ_PLAY.StartTrainingGroundStep3:
			PrivateDBManager.Instance.m_gameSetting.m_isOnPropertyGuide = true;
			PrivateDBManager.Instance.m_gameSetting.Save();
			App.Instance.m_userData.m_tutorialSeqPlay = TUTORIAL_SEQ_PLAY.EndTrainingGroundStep3;
			App.Instance.LoadLevel(SCENE_STATE.Lobby);
			break;
		default:
			App.Instance.m_isReserveScreenHeroTrainingGround = true;	// 튜토리얼이 끝났으니 훈련장 화면을 다시 표시해준다.
			App.Instance.m_isBlockedEscapeKey = false;
			App.Instance.LoadLevel(SCENE_STATE.Lobby);
			break;
		}
	}

	void OnDestroy()
	{
		m_this = null;
	}

	public void PlayBattle()
	{
		i.SetTrainingGroundFinishSetting( false );
		m_total_wave_time = 0.0f;	// time initialize;
		// Started by string name because StopCoroutine("RunBattle") in StopBattle can only stop
		// coroutines that were started by name.
		StartCoroutine("RunBattle");
	}

	public void StopBattle()
	{
		StopCoroutine("RunBattle");
	}

	public void PauseBattle()
	{
		Time.timeScale = 0f;
	}

	public void ResumeBattle()
	{
		Time.timeScale = 1.0f;
	}

	/// <summary>
	/// Flipped only by the Space handler below, so it tracks the toggle and not calls to
	/// PauseBattle or ResumeBattle made elsewhere.
	/// </summary>
	bool is_pause = false;
	void Update()
	{
		if(Input.GetKeyUp(KeyCode.Space))
		{
			if(is_pause == true)
				ResumeBattle();
			else
				PauseBattle();
			is_pause = !is_pause;
		}
	}

	/// <summary>
	/// The card is built from unitIndex + unitPromotion, and UnitManager may return null, which is
	/// passed back. HP_MAX is scaled and HP is set to match: HP_MAX 500 with multipleHP 2 gives HP
	/// = HP_MAX = 1000. Guardians face +x and monsters face -x; any other tag keeps its default
	/// facing.
	/// </summary>
	public Unit	CreateUnit(int unitIndex, int unitPromotion, int level, string unitTag, Transform zoneTransform, float multipleHP = 1)
	{
		CardData cardData = CardData.CreateIngameEnemy(CardData.PLAYER_TYPE.CURRENT_PLAYER, unitIndex+unitPromotion, level);

		Unit unit = UnitManager.i.CreateUnit(cardData, false, unitTag);
		if (unit == null)
		{
			return null;
		}
		unit.StartingZone				= zoneTransform;
		unit.m_unitTransform.position	= zoneTransform.position;
		unit.HP = unit.HP_MAX = unit.HP_MAX * multipleHP;
		if (unitTag == "Guardian") {
			unit.LookTargetAni (new Vector3 (100, 0, 0));
		} else if (unitTag == "Monster") {
			unit.LookTargetAni (new Vector3 (-100, 0, 0));
		}
		return unit;
	}

	/// <summary>
	/// Waits one fixed step, then sets the time scale and camera, enables monster character
	/// controllers, switches to BATTLE_FIELD and turns AI on for both sides.
	/// </summary>
	IEnumerator RunBattle()
	{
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

		
	/// <summary>
	/// Only a press of the skill the script reserved releases the script's wait; any other skill
	/// press is ignored.
	/// </summary>
	public void OnPressSkill (ActiveSkillObject skillObject)
	{
		if( skillObject == GetComponent<TrainingGroundUserScript> ().m_reservedActiveSkill ) {
			GetComponent<TrainingGroundUserScript> ().m_isWaitPressSkill = true;
		}
	}

	/// <summary>
	/// During the tutorial this only shows the skip object and does not finish the training.
	/// </summary>
	public void OnClickSkip()
	{
		if (IsTutorialTrainingState () == true) {
			m_skipObject.SetActive (true);
		} else {
			OnFinishTraining ();
		}
	}

	/// <summary>
	/// True only for the three StartTrainingGroundStep values; the matching End values count as
	/// outside the tutorial.
	/// </summary>
	public bool IsTutorialTrainingState()
	{
		return App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.StartTrainingGroundStep1
			|| App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.StartTrainingGroundStep2
			|| App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.StartTrainingGroundStep3;
	}
}
