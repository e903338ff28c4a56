/*
 * Runs the end-of-battle presentation as chains of coroutines: a clear sequence and a failed
 * sequence, each started by a caller and yielding on its steps strictly in order. The clear path
 * stops the AI, shows a victory banner, moves surviving or recreated team units onto reward spots,
 * animates exp gain and level-ups, then swaps to the reward panel and runs a mode-specific reward
 * step before setting up buttons. The failed path shows a mode-specific failure prefab, can attach
 * a guide popup, and wires its buttons to IngameResult handlers. Reward items must be queued
 * through AddRewardItem before the reward step runs. The exp display objects built in StepExpUp
 * are shared with the level-up coroutines through a list and a matching array of completion flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;


using DF;
using HelperExtensions;

/// <summary>
/// Holds the result UI references and the reward and exp state that the sequence steps hand to one
/// another. It relies on being a MonoBehaviour because every step is run through its own
/// StartCoroutine.
/// </summary>
public class IngameResultActions : MonoBehaviour
{
	#region // SerializeField //

	/// <summary>
	/// Victory banner created in StepVictoryUI and hidden again in StepStartRewardUI, so the clear
	/// sequence must run those two steps in that order.
	/// </summary>
	private GameObject m_uiObjectVictory;
	/// <summary>
	/// Component of the failure prefab created in StepFailedUI; SetResultFailedTextInfo and
	/// StepFailedButtons both read it, so they only work after that prefab exists.
	/// </summary>
	private IngameUIFailed m_uiFailedLinks;
	/// <summary>
	/// The clear panel is never created here, only nulled in OnDestroy, so it has to be assigned
	/// from outside before StepStartRewardUI activates it.
	/// </summary>
	public IngameUIClearLinks m_uiClearLinks;


	#endregion

	/// <summary>
	/// Lets callers poll for the end of either sequence; it turns true right after the button step
	/// is started, not after that step has finished.
	/// </summary>
	public bool m_isFinishedActions  { get; private set; }
	/// <summary>
	/// Rewards queued by AddRewardItem; in StepRewardItem index i of this list lines up with reward
	/// card i and star animation i.
	/// </summary>
	private List<ItemResultInfo> m_rewardInfoItems = new List<ItemResultInfo>();
	/// <summary>
	/// Filled by StepExpUp with one display object per alive, non-mercenary team member;
	/// RunUnitsLevelUpAnimation finds each member's entry by card UUID.
	/// </summary>
	private List<IngameUILevelUpObject> m_unitsExpLevelUpObject = new List<IngameUILevelUpObject>();
	/// <summary>
	/// One flag per entry of m_unitsExpLevelUpObject at the same index, set by
	/// RunUnitLevelUpAnimation; the waiting loop ends once every flag is true, and at once when the
	/// array is empty.
	/// </summary>
	private bool [] m_isCompleteUnitLevelUpAnimation;

	void Start()
	{
		m_isFinishedActions = false;
	}

	/// <summary>
	/// Drops the UI references and empties both lists; the instantiated objects themselves are not
	/// destroyed here.
	/// </summary>
	void OnDestroy()
	{
		m_uiObjectVictory	= null;
		m_uiFailedLinks	= null;
		m_uiClearLinks		= null;

		m_rewardInfoItems.Clear();
		m_unitsExpLevelUpObject.Clear();
	}

	/// <summary>
	/// Each step is yielded, so the next one starts only after the previous coroutine has ended.
	/// Modes missing from the switch below, such as PVP or BOSS_RAID, skip the reward step but
	/// still reach the buttons.
	/// </summary>
	public IEnumerator StartClearActions()
	{
		yield return StartCoroutine(StepBattleFinishAction());

		yield return StartCoroutine(StepVictoryUI());

		//유닛 승리 포즈, 체력바 없애기
		yield return StartCoroutine(StepMoveToHonorPlatform());

		yield return StartCoroutine(StepExpUp());

		yield return new WaitForSeconds(1.0f);

		yield return StartCoroutine(StepStartRewardUI());

		switch (App.Instance.GameMode)
		{
			case GAME_MODE.UNITY_STONE:
			case GAME_MODE.WEEK:
			case GAME_MODE.EXPLORER:
			case GAME_MODE.STORY_EP1:
			case GAME_MODE.INFINITE_TOWER:
				yield return StartCoroutine(StepRewardItem());
				break;
			case GAME_MODE.ARENA:
				yield return StartCoroutine(StepArena());
				break;
			case GAME_MODE.GUILDWAR:
				yield return StartCoroutine(StepGuildWar());
				break;
			case GAME_MODE.HERO_STORY:
				yield return StartCoroutine(StepHero());
				break;
		}

		// StepClearButtons has no yield before its end, so its whole body runs inside this
		// StartCoroutine call and the buttons are ready when the flag is set.
		StartCoroutine(StepClearButtons());
		m_isFinishedActions = true;
	}

	/// <summary>
	/// No units are moved and no rewards are shown on failure; the camera stops following only
	/// after the failed buttons have been wired.
	/// </summary>
	public IEnumerator StartFailedActions()
	{
		yield return StartCoroutine(StepBattleFinishAction());

		yield return StartCoroutine(StepFailedUI());

		StartCoroutine(StepFailedButtons());

		BattleCamera.Instance.StopFollow();
		m_isFinishedActions = true;
	}

	/// <summary>
	/// On a failed battle the monsters play their victory pose. The cross duration is raised to 3
	/// only around StopMusic and is reset to 0 at the end, so the longer setting stays within this
	/// step.
	/// </summary>
	IEnumerator StepBattleFinishAction()
	{
		if (IngameResult.i.IsCleared == false)
			PlayVictoryAnimation("Monster");
		
		SoundManager.SetCrossDuration(3.0f);
		SoundManager.StopMusic();

		yield return new WaitForSeconds(2.0f);

		// AI for both groups is switched off only after the 2-second wait, so units keep acting
		// during it.
		IngameBase.i.SetAI("monster",	false, false, false);
		IngameBase.i.SetAI("guardian",	false, false, false);

		SoundManager.SetCrossDuration(0);
	}

	/// <summary>
	/// Hides the main in-game panel and the soul change button, then places the banner under the UI
	/// root at local position (1, 1, 1) with unit scale; it finishes in the same frame.
	/// </summary>
	IEnumerator StepVictoryUI()
	{
		IngameUIMain.Instance.GetComponent<UIPanel>().enabled = false;
		
		SoulChangeButton.i.gameObject.SetActive(false);

		//승리 사운드
		SoundManager.PlaySFX(Util.LoadAudioClip("BGM_in_games_victory", "Sounds/bgm"), false, 0f, float.MaxValue, float.MaxValue, new Vector3(), null, SoundDuckingSetting.DoNotDuck);

		m_uiObjectVictory = Util.InstPrefab("Ingame_Clear_Victory", "ui/prefabs/Ingame/");
		m_uiObjectVictory.transform.parent = IngameUIMain.Instance.m_ui_root.transform;
		m_uiObjectVictory.transform.localPosition = Vector3.one;
		m_uiObjectVictory.transform.localScale  = Vector3.one;

		yield break;
	}

	IEnumerator StepFailedUI()
	{
		IngameUIMain.Instance.GetComponent<UIPanel>().enabled = false;
		
		SoulChangeButton.i.gameObject.SetActive(false);

		// 패배 사운드
		SoundManager.PlaySFX( Util.LoadAudioClip("ui_lose", "Sounds/UISound"), false, 0f, float.MaxValue, float.MaxValue, new Vector3(), null, SoundDuckingSetting.DoNotDuck);

		// ARENA and FRIEND_BATTLE share the PVP prefab and GUILDWAR has its own; every other mode
		// uses the default.
		string failedPrefabName = "Finish_Failed";
		switch (App.Instance.GameMode)
		{
			case GAME_MODE.GUILDWAR:
				failedPrefabName = "Finish_Failed_GuildWar";
				break;
			case GAME_MODE.FRIEND_BATTLE:
			case GAME_MODE.ARENA:
				failedPrefabName = "Finish_Failed_PVP";
				break;
		}

		// The path is the folder plus the chosen name, so ARENA loads
		// "ui/prefabs/Ingame/Finish_Failed_PVP".
		GameObject prefab = Resources.Load("ui/prefabs/Ingame/"+ failedPrefabName, typeof(GameObject)) as GameObject;
		GameObject result = GameObject.Instantiate(prefab) as GameObject;
		m_uiFailedLinks = result.GetComponent<IngameUIFailed>();

		// The failure UI is parented under the object tagged Camera_EffectSpace rather than the UI
		// root used by the victory banner.
		Transform transformEffectCamera = GameObject.FindGameObjectWithTag("Camera_EffectSpace").transform;
		m_uiFailedLinks.transform.parent = transformEffectCamera;
		m_uiFailedLinks.transform.localPosition = Vector3.one;
		m_uiFailedLinks.transform.localScale  = Vector3.one;

		//아군 승패 정보를 쓴다.
		SetResultFailedTextInfo();
		// The guide popup is only built when the failure prefab has a position object for it; its
		// prefab name comes from the reserved screen type through GetGridItemName.
		if (m_uiFailedLinks.m_failedGuidePosObject != null)
		{
			//설명서가 팝업으로 보여진다.
			string guideFileName = Util.GetGridItemName("FailGuide", (int)App.Instance.m_reserveScreenType);
			GameObject guideUIObject = Util.InstPrefab(guideFileName, "ui/prefabs/Ingame/FailGuide/");
			// Each lookup failure logs and ends the step early, which also skips the FRIEND_BATTLE
			// honor hiding further down.
			if (guideUIObject == null)
			{
				Debug.LogError("GuideUI를 찾을 수 없습니다 : " + App.Instance.m_reserveScreenType);
				yield break;			
			}
			UIButton guideButton = guideUIObject.transform.FindChild("Button_Guide").GetComponent<UIButton>();
			if (guideButton == null)
			{
				Debug.LogError("GuideButton을 찾을 수 없습니다 : " + App.Instance.m_reserveScreenType);
				yield break;			
			}
			UIButton shortCutButton = guideUIObject.transform.FindChild("Button_Continue").GetComponent<UIButton>();
			if (shortCutButton == null)
			{
				Debug.LogError("ShortCutButton을 찾을 수 없습니다 : " + App.Instance.m_reserveScreenType);
				yield break;			
			}
			
			// Both guide buttons call IngameResult handlers; the guide is then placed under the
			// position object with a zeroed local position and rotation.
			guideButton.onClick.Add(new EventDelegate(IngameResult.i.OnClickShowGrowGuide));
			shortCutButton.onClick.Add(new EventDelegate(IngameResult.i.OnClickShortCutGrowGuideUI));
			guideUIObject.transform.parent = m_uiFailedLinks.m_failedGuidePosObject;
			guideUIObject.transform.localPosition = Vector3.zero;
			guideUIObject.transform.localScale  = Vector3.one;
			guideUIObject.transform.localRotation = Quaternion.identity;
		}

		// FRIEND_BATTLE uses the PVP prefab, and its honor object is switched off here.
		if (App.Instance.GameMode == GAME_MODE.FRIEND_BATTLE)
		{
			m_uiFailedLinks.m_failedPvpHonor.gameObject.SetActive(false);
		}

		yield break;
	}

	/// <summary>
	/// Runs in stages: it stops the skills of living guardians, removes dependent units, lays out
	/// the reward spots around the camera, collects the units to show, sorts them and assigns their
	/// slots. It then tweens them to the spots and waits until every move has ended before the
	/// guardians play their victory pose.
	/// </summary>
	IEnumerator StepMoveToHonorPlatform()
	{
		foreach (Unit unit in UnitManager.i.GetListFromTag("Guardian", false))
		{
			if (Util.IsAlive(unit))
				unit.m_skill_mgr.Stop(true, false);
		}

		// 소멸하는 유닛들
		yield return new WaitForFixedUpdate();
		foreach (Unit unit in UnitManager.i.GetListAllInOne())
		{
			if (unit.m_isDependentUnit ==	true)
			{
				ParticlePlayer.i.PlayPrefabWorld("fx_hit_boom", "Hit", unit.transform.position, 0);
				Destroy(unit.gameObject);
			}
		}

		// 대기장소
		Vector3 posCenter = Camera.main.transform.position;
		// The spots run right to left, 2 units apart, starting 3 right of the camera: with the
		// camera at x = 10 they sit at 13, 11, 9, 7 and 5. Only x changes, and m_zoneReward needs
		// at least five entries.
		float posFirst = posCenter.x + 3;

		for (int i=0; i<5; ++i)
		{
			Vector3 pos = ZoneManager.Instance.m_zoneReward[i].position;
			pos.x = posFirst - i*2;
			ZoneManager.Instance.m_zoneReward[i].position = pos;
		}

		// 이동 유닛
		List<Unit> units = new List<Unit>();

		GameTeamManager teamUnits = App.Instance.GetCurrentTeam();
		// With no current team the step ends here, so no unit moves and no guardian victory pose
		// is played.
		if (teamUnits == null)
		{
			Debug.Log("팀 정보가 null입니다.");
			yield break;
		}
		// Event-type guardians are collected first, whether or not they belong to the team.
		foreach (Unit unit in UnitManager.i.GetListFromTag("Guardian", false))
		{
			if (unit.m_cd.m_isEventTypeUnit)
				units.Add(unit);
		}

		int length = teamUnits.Length;
		
		// For each team slot the card comes from the friend system for a mercenary, otherwise from
		// the game unit list. A matching alive guardian is kept, a dead one is destroyed, and when
		// nothing alive matched a new unit is created 10 units left of the camera at ally slot i's
		// height, with one physics step waited per created unit.
		for (int i = 0; i < length; i++)
		{
			GameTeamManager.TeamUnit memberUnit = teamUnits.GetUnit(i);
			
			if (memberUnit == null) continue;
			
			CardData cd = null;

			if (memberUnit.IsFriendMercenary)
			{
				cd = App.Instance.m_friendSystem.GetFriendMercenaryUnit(memberUnit.CardData.UUID);
			}
			else
			{
				cd = App.Instance.m_gameUnitList[memberUnit.CardData.UUID];
			}
			
			Unit unitAlive = null;
			
			foreach (Unit unit in UnitManager.i.GetListFromTag("Guardian", false))
			{
				if (cd.UUID.Equals(unit.m_cd.UUID))
				{
					if (Util.IsAlive(unit))
					{
						units.Add(unit);
						unitAlive = unit;
					}
					else
					{
						UnitManager.i.Destroy(unit);
					}
					break;
				}
			}
			
			if(unitAlive == null)
			{
				Unit unitNew = UnitManager.i.CreateUnit(cd, false, "Guardian");
				if (unitNew != null)
				{
					units.Add(unitNew);
					unitNew.StartingZone = ZoneManager.Instance.Ally(i);
					
					Vector3 posBorn = unitNew.StartingZone.position;
					posBorn.x = Camera.main.transform.position.x - 10;
					
					unitNew.transform.position = posBorn;
					
					yield return new WaitForFixedUpdate();
				}
			}
		}

		// Sorts ascending by unit_priority in DB_soul_base; a null entry counts as 100000 and so
		// goes after the others. With priorities 3 and 1, the unit with priority 1 comes first.
		units.Sort
		(
			delegate(Unit cmp1, Unit cmp2)
			{
				int ret_1 = 100000;

				if (cmp1 != null)
					ret_1 = DB.GetInt(TABLE.DB_soul_base, DB_soul_base.unit_priority, cmp1.BASE_ID);

				int ret_2 = 100000;

				if (cmp2 != null)
					ret_2 = DB.GetInt(TABLE.DB_soul_base, DB_soul_base.unit_priority, cmp2.BASE_ID);

				return ret_1.CompareTo(ret_2);
			}
		);

		// After sorting, unit i takes ally slot i; a unit whose BASE_ID is not above 0 keeps the
		// zone it already had.
		for (int i=0; i<units.Count; ++i)
		{
			if (units[i].BASE_ID > 0)
				units[i].StartingZone = ZoneManager.Instance.Ally(i);
		}

		// Ally slot i maps to reward spot i. Each matching alive unit runs there over 1 second
		// with linear easing, and iTween calls OnCompleteUnitMove on this object with the unit's
		// GameObject when it arrives.
		for (int i=0; i<ZoneManager.Instance.m_zone_ally.Length; ++i)
		{
			foreach (Unit unit in units)
			{
				if (Util.IsAlive(unit) && unit.StartingZone == ZoneManager.Instance.m_zone_ally[i])
				{
					Hashtable ht = new Hashtable();
					ht.Add("time", 1);
					ht.Add("easetype", iTween.EaseType.linear);
					ht.Add("position", ZoneManager.Instance.m_zoneReward[i].position);
					ht.Add("oncomplete", "OnCompleteUnitMove");
					ht.Add("oncompleteparams", unit.gameObject);
					ht.Add("oncompletetarget", gameObject);
					iTween.MoveTo(unit.gameObject, ht);

					unit.m_characterAnimation.SetSpeed("run", 2.0f);
					unit.m_characterAnimation.Play("run", true);
					unit.LookTargetAni(ZoneManager.Instance.m_zoneReward[i].position);
				}
			}
		}

		yield return new WaitForFixedUpdate();

		BattleCamera.Instance.ResetFollowCameraTargets();

		// iTween removes its component when a tween ends, so the loop polls every physics step
		// until no collected unit carries one.
		while (true)
		{
			yield return new WaitForFixedUpdate();
			
			bool isRunning = false;
			foreach (Unit unit in units)
			{
				if (unit.GetComponent<iTween>() != null)
				{
					isRunning = true;
					break;
				}
			}
			if (isRunning == false)
				break;
		}

		PlayVictoryAnimation("Guardian");

		yield return new WaitForSeconds(0.5f);

		yield break;
	}

	/// <summary>
	/// Exp comes from the clear info of the current mode; other modes give 0, which skips the
	/// display objects and the level-up animation but still waits 1.5 s.
	/// </summary>
	IEnumerator StepExpUp()
	{
		int exp = 0;

		switch (App.Instance.GameMode)
		{
			case GAME_MODE.STORY_EP1:
				exp = IngameResult.i.m_clearInfoStory.getStageExp;
				break;
			case GAME_MODE.WEEK:
				exp = IngameResult.i.m_clearInfoWeek.getStageExp;
				break;
			case GAME_MODE.EXPLORER:
				exp = IngameResult.i.m_clearInfoExplorer.getStageExp;
				break;
			case GAME_MODE.UNITY_STONE:
				exp = IngameResult.i.m_clearInfoUnityStage.getStageExp;
				break;
			case GAME_MODE.INFINITE_TOWER:
				exp = IngameResult.i.m_clearInfoInfiniteTower.getStageExp;
				break;
		}

		if (exp > 0)
		{
			GameTeamManager teamUnits = App.Instance.GetCurrentTeam();
			if (teamUnits == null)
			{
				Debug.Log("팀 정보가 null입니다.");
				yield break;
			}
			
			int length = teamUnits.Length;
			
			for (int i = 0; i < length; i++)
			{
				GameTeamManager.TeamUnit memberUnit = teamUnits.GetUnit(i);
				
				if (memberUnit == null) continue;
				
				if (memberUnit.IsFriendMercenary) continue;
				
				CardData cd = App.Instance.m_gameUnitList[memberUnit.CardData.UUID];
				IngameUILevelUpObject expObject = null;
				
				// Only a living guardian with the member's card UUID gets a display object, placed
				// on the unit's transform at z = -10 and scaled to 0.013.
				foreach (Unit unit in UnitManager.i.GetListFromTag("Guardian", false))
				{
					if (Util.IsAlive(unit) && cd.UUID.Equals(unit.m_cd.UUID))
					{
						expObject = Util.InstPrefab("UnitExpGet", "ui/prefabs/Ingame/").GetComponent<IngameUILevelUpObject>();
						expObject.m_unit = unit;
						break;
					}
				}
				
				if (expObject == null) continue;
				
				m_unitsExpLevelUpObject.Add(expObject);
				expObject.transform.parent = expObject.m_unit.m_unitTransform;
				expObject.transform.localPosition	= new Vector3(0, 0, -10);
				expObject.transform.localScale = new Vector3(0.013f, 0.013f, 0.013f);
			}
			
			// Besides animating, RunUnitsLevelUpAnimation adds the exp to the card data, so the
			// exp is only applied when exp is above 0.
			yield return StartCoroutine(RunUnitsLevelUpAnimation(exp));
		}

		yield return new WaitForSeconds(1.5f);

		yield break;
	}

	/// <summary>
	/// Swaps the victory banner for the clear panel and sets the currency icon by mode; modes not
	/// listed keep the prefab's sprite, and HERO_STORY hides the unit setting button instead.
	/// </summary>
	IEnumerator StepStartRewardUI()
	{
		//보상 UI 패널로 전환
		m_uiObjectVictory.SetActive(false);
		m_uiClearLinks.gameObject.SetActive(true);
		m_uiClearLinks.m_animationVictory.gameObject.SetActive(true);
		m_uiClearLinks.m_animationClear.gameObject.SetActive(true);
	
		switch ( App.Instance.GameMode )
		{
			case GAME_MODE.UNITY_STONE:
				m_uiClearLinks.m_storyGoldSprite.spriteName = "ruby";
				break;
			case GAME_MODE.EXPLORER:
				m_uiClearLinks.m_storyGoldSprite.spriteName = "soulstoneIcon";
				break;
			case GAME_MODE.ARENA:
				m_uiClearLinks.m_storyGoldSprite.spriteName = "topazIcon";
				break;
			case GAME_MODE.PVP:
			case GAME_MODE.PVP_REVENGE:
				m_uiClearLinks.m_storyGoldSprite.spriteName = "Ingame_GoldIcon";
				break;
			case GAME_MODE.STORY_EP1:
				m_uiClearLinks.m_storyGoldSprite.spriteName = "Ingame_GoldIcon";
				break;
			case GAME_MODE.WEEK:
				m_uiClearLinks.m_storyGoldSprite.spriteName = "Ingame_GoldIcon";
				break;

			case GAME_MODE.HERO_STORY:
				m_uiClearLinks.m_buttonUnitSettingPage.gameObject.SetActive(false);
				break;
		}

		SetResultClearTextInfo();

		yield break;
	}

	/// <summary>
	/// Hides the resource row for INFINITE_TOWER, then polls every physics step until the step
	/// animation stops. It then runs three passes over the rewards: build the cards, fill them,
	/// play their drops. With no rewards it only waits for the animation and 0.5 s.
	/// </summary>
	IEnumerator StepRewardItem()
	{
		switch (App.Instance.GameMode)
		{
			case GAME_MODE.INFINITE_TOWER:
				m_uiClearLinks.m_storyResourceParent.SetActive(false);
				break;
			default:
				m_uiClearLinks.m_storyResourceParent.SetActive(true);
				break;
		}


		List<IngameRewardCardObject> rewardCardObjects = new List<IngameRewardCardObject>();

		m_uiClearLinks.m_storyStepAnimation.gameObject.SetActive(true);

		while (m_uiClearLinks.m_storyStepAnimation.animation.isPlaying)
		{
			yield return new WaitForFixedUpdate();
		}

		for (int i = 0; i < m_rewardInfoItems.Count; i++ )
		{
			// The reward_chest value picks the card prefab, so a value of 2 loads
			// "renderer_reward_item_level_2"; each card is added to the grid at unit scale.
			int itemLevel			= TableExtensions.GetInt(TABLE.DB_item_info, DB_item_info.reward_chest, m_rewardInfoItems[i].itemId);
			IngameRewardCardObject rewardCardObject =  Util.InstPrefab(("renderer_reward_item_level_" + itemLevel), "ui/prefabs/Ingame/").GetComponent<IngameRewardCardObject>();

			rewardCardObjects.Add(rewardCardObject);
			m_uiClearLinks.m_storyRewardItemGrid.AddChild(	rewardCardObject.transform);
			rewardCardObject.transform.localScale = new Vector3(1, 1, 1);
		}

		for (int i = 0; i < m_rewardInfoItems.Count; i++ )
		{
			IngameRewardCardObject item = rewardCardObjects[i];
			ItemResultInfo card	= m_rewardInfoItems[i];
			
			item.m_itemInfoID = card.itemId;
			item.m_type = card.type;
			item.m_animation.Stop();
			item.m_image.mainTexture = Util.LoadItemInfoIcon(card.itemId);

			switch ( card.type )
			{
				case ItemType.Gold:
				case ItemType.Ruby:
				case ItemType.Item:
				case ItemType.PlayPoint:
				case ItemType.EventPopMore:
				case ItemType.Gamble_Soul:
				case ItemType.FreeGold:
				case ItemType.Topaz:
					// Counts are grouped by thousands, so 1234567 shows as "1,234,567", with the
					// separator taken from the current culture.
					item.ShowText(card.itemCount.ToString("#,##0"));
					item.m_star.gameObject.SetActive(false);
					break;
				// 유닛은 별 크기만큼 해준다.
				case ItemType.Soul:
					// Soul rewards show stars for their rating level instead of a count; types not
					// listed in this switch only get their id, type and icon.
					item.ShowStar((int)card.ratingLevel);
					break;
				
				// 장비 뽑기해서 나오는것.
				case ItemType.Equipment:
				
					// Builds equipment from the reward's uuid and content with seven random
					// options, so both option arrays need entries at indices 0 to 6. The rating in
					// DB_equipment drives both the stars and the frame.
					item.m_equipData = new EquipmentData(	card.uuid.ToString(),
															card.content,
															0,
															0,
															card.defaultEquipmentOption,
															new EquipmentData.RandomOptionInfo[]
															{
																new EquipmentData.RandomOptionInfo(card.addEquipmentPassiveSKillID[0], card.addEquipmentOption[0]),
																new EquipmentData.RandomOptionInfo(card.addEquipmentPassiveSKillID[1], card.addEquipmentOption[1]),
																new EquipmentData.RandomOptionInfo(card.addEquipmentPassiveSKillID[2], card.addEquipmentOption[2]),
																new EquipmentData.RandomOptionInfo(card.addEquipmentPassiveSKillID[3], card.addEquipmentOption[3]),
																new EquipmentData.RandomOptionInfo(card.addEquipmentPassiveSKillID[4], card.addEquipmentOption[4]),
																new EquipmentData.RandomOptionInfo(card.addEquipmentPassiveSKillID[5], card.addEquipmentOption[5]),
																new EquipmentData.RandomOptionInfo(card.addEquipmentPassiveSKillID[6], card.addEquipmentOption[6])
															},
															true);
					
					int rating = DB.GetInt(TABLE.DB_equipment, DB_equipment.rating, card.content);
					item.ShowStar(rating);
					item.ShowRatingFrame(rating);
					
					break;
			}
			
			Debug.Log("보상아이탬 타입" + card.type + "아이탬 아이디 : " + card.itemId);
		}
		
		// Drops start 0.2 s apart, in list order.
		for (int i = 0; i < m_rewardInfoItems.Count; i++ )
		{
			rewardCardObjects[i].m_animation.Play("RewardDrop");
			yield return new WaitForSeconds(0.2f);
		}
		
		yield return new WaitForSeconds(0.5f);

		
		// Each reward opens 0.7 s after the previous one, after its star animation at the same
		// index, which is skipped for INFINITE_TOWER; so m_storyStarAnimations needs at least as
		// many entries as there are rewards.
		for (int i = 0; i < m_rewardInfoItems.Count; i++ )
		{
			ItemResultInfo card	= m_rewardInfoItems[i];
			switch (App.Instance.GameMode)
			{
	
				case GAME_MODE.INFINITE_TOWER:
					break;
				default:
					m_uiClearLinks.m_storyStarAnimations[i].gameObject.SetActive(true);
					break;
			}


			yield return new WaitForSeconds(0.2f);
			
			rewardCardObjects[i].gameObject.SetActive(true);
			rewardCardObjects[i].animation.Play("RewardOpen");
			
			yield return new WaitForSeconds(0.5f);
		}

		yield break;
	}

	/// <summary>
	/// The arena, guild war and hero steps only switch on their step animation and return in the
	/// same frame without waiting for it.
	/// </summary>
	IEnumerator StepArena()
	{
		m_uiClearLinks.m_arenaStepAnimation.gameObject.SetActive(true);

		yield break;
	}

	IEnumerator StepGuildWar()
	{
		m_uiClearLinks.m_guildwarStepAnimation.gameObject.SetActive(true);
		
		yield break;
	}

	IEnumerator StepHero()
	{
		m_uiClearLinks.m_heroStepAnimation.gameObject.SetActive(true);
		
		yield break;
	}

	/// <summary>
	/// A button is hidden if any of three rules applies: a tutorial or main quest battle, one of
	/// the four modes listed below, or a team with a friend mercenary, which loses only the replay
	/// button. Later checks only hide, so nothing hidden earlier comes back before the button
	/// parent is shown.
	/// </summary>
	IEnumerator StepClearButtons()
	{
		//튜토리얼 또는 신규유저 가이드 퀘스트이면 로비나 다시하기버튼을 표시하거나 누르지 못하게 해야 한다.
		if (App.Instance.m_userData.IsPlayingTutorial() || App.Instance.IsMatchMainQuestPlayingIngame() == true)
		{
			if (m_uiClearLinks.m_buttonLobby != null)
			{
				m_uiClearLinks.m_buttonLobby.gameObject.SetActive(false);
			}

			if (m_uiClearLinks.m_buttonReGame != null)
			{
				m_uiClearLinks.m_buttonReGame.gameObject.SetActive(false);
			}

			//2015/06/15 전투가 신규유저 가이드전투일 경우 유닛편성화면에 들어가면 안된다.
			if (m_uiClearLinks.m_buttonUnitSettingPage != null)
			{
				m_uiClearLinks.m_buttonUnitSettingPage.gameObject.SetActive(false);
			}
		}

		switch (App.Instance.GameMode)
		{
			case GAME_MODE.GUILDWAR:
			case GAME_MODE.FRIEND_BATTLE:
			case GAME_MODE.HERO_STORY:
			case GAME_MODE.ARENA:

				if (m_uiClearLinks.m_buttonLobby != null)
				{
					m_uiClearLinks.m_buttonLobby.gameObject.SetActive(false);
				}
				
				if (m_uiClearLinks.m_buttonReGame != null)
				{
					m_uiClearLinks.m_buttonReGame.gameObject.SetActive(false);
				}
				
				if (m_uiClearLinks.m_buttonUnitSettingPage != null)
				{
					m_uiClearLinks.m_buttonUnitSettingPage.gameObject.SetActive(false);
				}

				break;
		}


		// 이벤트 유닛 전투에서는 다시하기 붙어있으면 클릭했을 때 일반 유닛 선택화면으로 나온다..
		// ㅠㅠ 당황하지 말아야 하는데..
		if (App.Instance.GetCurrentTeam().GetFriendMercenaryUUID().Equals(System.Guid.Empty) == false)
		{
			if (m_uiClearLinks.m_buttonReGame != null)
			{
				m_uiClearLinks.m_buttonReGame.gameObject.SetActive(false);
			}
		}
		
		m_uiClearLinks.m_parentButtons.SetActive(true);
		

		yield break;
	}

	/// <summary>
	/// Handlers are attached before the mode checks, so buttons hidden afterwards still keep their
	/// handlers; HERO_STORY also wires its stage select button.
	/// </summary>
	IEnumerator StepFailedButtons()
	{

		if (m_uiFailedLinks.m_buttonLobby != null)
		{
			m_uiFailedLinks.m_buttonLobby.onClick.Add(new EventDelegate(IngameResult.i.OnClickFailedToLobby));
		}

		if (m_uiFailedLinks.m_buttonReGame != null)
		{
			m_uiFailedLinks.m_buttonReGame.onClick.Add(new EventDelegate(IngameResult.i.OnClickReGame));
		}

		if (m_uiFailedLinks.m_buttonUnitSettingPage != null)
		{
			m_uiFailedLinks.m_buttonUnitSettingPage.onClick.Add(new EventDelegate(IngameResult.i.OnClickFailedToLobbyUnitScreen));
		}
		
		switch (App.Instance.GameMode)
		{
			case GAME_MODE.HERO_STORY:
				if (m_uiFailedLinks.m_buttonStageSelect != null)
				{
					m_uiFailedLinks.m_buttonStageSelect.onClick.Add(new EventDelegate(IngameResult.i.OnClickLobbyHero));
				}
				break;

			case GAME_MODE.GUILDWAR:
			case GAME_MODE.FRIEND_BATTLE:
			case GAME_MODE.ARENA:

				if (m_uiFailedLinks.m_buttonLobby != null)
				{
					m_uiFailedLinks.m_buttonLobby.gameObject.SetActive(false);
				}
				
				if (m_uiFailedLinks.m_buttonReGame != null)
				{
					m_uiFailedLinks.m_buttonReGame.gameObject.SetActive(false);
				}
				
				if (m_uiFailedLinks.m_buttonUnitSettingPage != null)
				{
					m_uiFailedLinks.m_buttonUnitSettingPage.gameObject.SetActive(false);
				}
				
				break;
		}
		
        // 이벤트 유닛 전투에서는 다시하기 붙어있으면 클릭했을 때 일반 유닛 선택화면으로 나온다..
        // ㅠㅠ 당황하지 말아야 하는데..
        if (App.Instance.GetCurrentTeam().GetFriendMercenaryUUID().Equals(System.Guid.Empty) == false)
        {
			if (m_uiFailedLinks.m_buttonReGame != null)
			{
				m_uiFailedLinks.m_buttonReGame.gameObject.SetActive(false);
			}
        }

		yield break;
	}
	/// <summary>
	/// For each non-mercenary member it applies the exp once and clears the reserve flag, then sets
	/// up its display object. It then starts one coroutine per display object, all at once, and
	/// polls their flags every physics step until all have finished.
	/// </summary>
	private IEnumerator RunUnitsLevelUpAnimation(int exp)
	{
		GameTeamManager teamUnits = App.Instance.GetCurrentTeam();
		if (teamUnits == null)
		{
			Debug.Log("팀 정보가 null입니다.");
			yield break;
		}
		
		int length = teamUnits.Length;
		
		// 경험치 계산.
		for (int i = 0; i < length; i++)
		{
			GameTeamManager.TeamUnit memberUnit = teamUnits.GetUnit(i);
			
			if (memberUnit == null) continue;
			int index_grid	= i;
			CardData cd		= null;

			if (memberUnit.IsFriendMercenary)
			{
				continue;
			}
			else
			{
				cd = App.Instance.m_gameUnitList[memberUnit.CardData.UUID];
			}
			
			IngameUILevelUpObject obj = null;

			// obj stays null if this member got no exp object in StepExpUp, for example a dead
			// unit. Its display setup is then skipped below.
			foreach (IngameUILevelUpObject expObject in m_unitsExpLevelUpObject)
			{
				if (cd.UUID.Equals(expObject.m_unit.m_cd.UUID))
				{
					obj = expObject;
					break;
				}
			}

			// When m_reserveLevelUpAtGame is set, exp is not added here; either way the flag is
			// cleared.
			if (cd.m_reserveLevelUpAtGame == false)
			{
				cd.AddExp(exp);
				// Assigning Level to itself runs its setter with the current value.
				cd.Level = cd.Level;
			}

			cd.m_reserveLevelUpAtGame = false;

			if (obj == null) continue;

			// The display starts from the old level and exp and targets the new level and exp read
			// back from the card.
			obj.m_lbl_lv.text = "Lv." + cd.m_level_old.ToString();
			obj.m_level_now		= cd.m_level_old;
			obj.m_exp_old		= cd.m_exp_old;
			obj.m_level_max		= cd.Level;
			obj.m_exp_max		= cd.Exp;

			// Fill is progress within the old level's band, where GetUnitLevelExp gives a level's
			// upper threshold. With level 1 ending at 100 and level 2 at 250, a level-2 unit at
			// 175 exp has band 150 and progress 75, so fill is 0.5 and the label reads "50.0%".
			float exp_max_level_before = 0;
			if (obj.m_level_now >	1)
			{
				exp_max_level_before = Util.GetUnitLevelExp(obj.m_level_now - 1);
			}
			
			float exp_max_level				= Util.GetUnitLevelExp(obj.m_level_now);

			float len						= exp_max_level - exp_max_level_before;
			float exp_now					= obj.m_exp_old - exp_max_level_before;
			obj.m_spr_exp.fillAmount		= exp_now / len;
			obj.m_lbl_exp.text				= (obj.m_spr_exp.fillAmount * 100).ToString("N1") + "%";
		}

		// The array is sized after the list is complete, and the coroutines are started without
		// yielding, so they all run in parallel.
		m_isCompleteUnitLevelUpAnimation = new bool[m_unitsExpLevelUpObject.Count];

		for (int i = 0; i < m_unitsExpLevelUpObject.Count; i++)
		{
			StartCoroutine(RunUnitLevelUpAnimation(m_unitsExpLevelUpObject[i], i));
		}

		while (true)
		{
			bool isNotYet = false;

			//완료 체크
			foreach (bool isComplete in m_isCompleteUnitLevelUpAnimation)
			{
				if (isComplete == true)
					continue;
				else
				{
					isNotYet = true;
					break;
				}
			}

			if (isNotYet == false)
			{
				yield break;
			}

			yield return new WaitForFixedUpdate();
		}
	}
	/// <summary>
	/// Splits the gain into one segment per level from the old level to the new, each giving start
	/// and end fractions of that level's band, and sums their spans. With bands 100–250 and
	/// 250–450, going from 175 to 350 gives 0.5→1.0 and then 0→0.5, for a total of 1.0.
	/// </summary>
	private IEnumerator RunUnitLevelUpAnimation(IngameUILevelUpObject expUpObject, int count)
	{
		List<ExpObject> expObjects = new List<ExpObject>();

		float addExpPercent = 0;
		
		for (int level = expUpObject.m_level_now; level <= expUpObject.m_level_max; level++)
		{
			float dbExpBeforeLevel = 0;
			if (level > 1)
			{
				dbExpBeforeLevel = Util.GetUnitLevelExp(level - 1);
			}
			float dbExpNextLevel			= Util.GetUnitLevelExp(level);
			// The end of a segment is capped at the level's threshold, so only the last level
			// stops partway.
			float expUpLast					= expUpObject.m_exp_max < dbExpNextLevel ? expUpObject.m_exp_max : dbExpNextLevel;
			
			float expLenNowLevel			= dbExpNextLevel - dbExpBeforeLevel;
			float per_from					= 0;

			if (dbExpBeforeLevel < expUpObject.m_exp_old)
			{
				per_from = (expUpObject.m_exp_old - dbExpBeforeLevel) / expLenNowLevel;
			}
			else
			{
				per_from = 0;
			}
			float per_to					= (expUpLast - dbExpBeforeLevel) / expLenNowLevel;
			
			expObjects.Add(new ExpObject
			               {
				m_expPerFrom	= per_from,
				m_expPerTo		= per_to,
				m_level			= level
			});
			
			addExpPercent += per_to - per_from;
		}
		
		int limit_level = expUpObject.m_unit.m_cd.LimitLevel;
		
		// A unit already at its limit level hides the gain label; otherwise the gain shows as
		// "(EXP +n)" with n truncated to an int, and only when n is above 0.
		if (expUpObject.m_level_now == limit_level)
		{
			expUpObject.m_lbl_exp_now.enabled = false;
		}
		else
		{
			int expUp = (int)(expUpObject.m_exp_max - expUpObject.m_exp_old);

			if (expUp > 0)
			{
				expUpObject.m_lbl_exp_now.text = "(EXP +" + expUp + ")";
				expUpObject.m_lbl_exp_now.enabled = true;
			}
		}
		
		// Segments play in order. Reaching the limit level fills the bar, shows "MAX" and stops,
		// and a total of 0 skips every animation. After each segment below the new level, the
		// level label moves up by one.
		foreach (ExpObject expObject in expObjects)
		{
			if (expObject.m_level == limit_level)
			{
				expUpObject.m_spr_exp.fillAmount = 1;
				expUpObject.m_lbl_exp.text = "MAX";
				break;
			}
			
			if (addExpPercent == 0)
				continue;
			
			Debug.Log(expUpObject.m_unit + "from=" + expObject.m_expPerFrom + ", to=" + expObject.m_expPerTo + ", total=" + addExpPercent);
			
			yield return StartCoroutine(RunUnitExpUpAnimation(expUpObject.m_spr_exp, expUpObject.m_lbl_exp, 
			                                                  expObject.m_expPerFrom, expObject.m_expPerTo, addExpPercent));
			
			if (expObject.m_level < expUpObject.m_level_max)
			{
				expUpObject.m_lbl_lv.text = "Lv." + (expObject.m_level + 1);
			}
		}

		// The level-up effect and sound only play when the level rose; the effect is destroyed 3 s
		// later.
		if (expUpObject.m_level_now < expUpObject.m_level_max)
		{
			//레벨업 이펙트도 해줌.
			GameObject levelUpEffect		= Util.InstPrefab("fx_character_level_up", "ui/prefabs/Ingame/");
			levelUpEffect.transform.position	= expUpObject.transform.position;
			StartCoroutine(RemoveEffect(levelUpEffect, 3.0f));
			SoundManager.PlaySFX( Util.LoadAudioClip("levelup03", "Sounds/UISound"), false, 0f, float.MaxValue, float.MaxValue, new Vector3(), null, SoundDuckingSetting.DoNotDuck);
		}

		// This flag is what lets the waiting loop in RunUnitsLevelUpAnimation finish.
		m_isCompleteUnitLevelUpAnimation[count] = true;
		
		yield break;
	}
	private IEnumerator RemoveEffect(GameObject go, float time)
	{
		yield return new WaitForSeconds(time);
		Destroy(go);
	}
	
	/// <summary>
	/// Fill starts at min and grows by fixedDeltaTime × rateTime each physics step, clamped at max.
	/// Since rateTime is the summed span of all segments, a unit's whole bar animation takes about
	/// one second of fixed time: with a total of 1.0 and a step of 0.02, each step adds 0.02. If
	/// min is not below max, it ends after one step.
	/// </summary>
	private IEnumerator RunUnitExpUpAnimation(UISprite spr, UILabel lbl, float min, float max, float rateTime)
	{
		spr.fillAmount = min;
		
		while (true)
		{
			yield return new WaitForFixedUpdate();
			
			if (spr.fillAmount < max)
			{
				spr.fillAmount += Time.fixedDeltaTime * rateTime;
				
				if (spr.fillAmount > max)
					spr.fillAmount = max;
				
				lbl.text = (spr.fillAmount * 100).ToString("#0.0") + "%";
				continue;
			}
			else
			{
				yield break;
			}
		}
	}
	
	/// <summary>
	/// For each living unit in the group it hides the life bar and plays its victory voice. A unit
	/// with a victory clip plays it, then five queued stand/victory pairs and a final stand; a unit
	/// without one just plays stand.
	/// </summary>
	void PlayVictoryAnimation(string groupTag)
	{
		foreach (Unit unit in UnitManager.i.GetListFromTag(groupTag, false))
		{
			if (Util.IsAlive(unit) == false)
				continue;
			
			if (unit.m_lifeBarObject != null)
				unit.m_lifeBarObject.gameObject.SetActive(false);
			
			if (unit.m_characterAnimation.IsExistClip("victory"))
			{
				unit.m_characterAnimation.SetSpeed("victory", 1.0f);
				unit.m_characterAnimation.SetSpeed("stand", 1.0f);
				unit.m_characterAnimation.Play("victory");
				
				for (int i = 0; i < 5; i++)
				{
					unit.m_characterAnimation.PlayQueued("stand");
					unit.m_characterAnimation.PlayQueued("victory");
				}
				
				unit.m_characterAnimation.PlayQueued("stand", true);
			}
			else
			{
				unit.m_characterAnimation.SetSpeed("stand", 1.0f);
				unit.m_characterAnimation.Play("stand", true);
			}
			
			Util.PlayVoiceAudioClip(unit.BASE_ID, SFX_VOICE_TYPE.VICTORY, 1, true);
		}
	}

	/// <summary>
	/// Every reward is passed on to App for processing, but only typed ones are kept for display,
	/// so this must be called before StepRewardItem.
	/// </summary>
	public void AddRewardItem(ItemResultInfo info)
	{
		App.Instance.ProcessItemResultInfo(info);

		if (info.type != ItemType.None)
		{
			m_rewardInfoItems.Add(info);
		}
	}

	private bool IsItemRewardGameMode()
	{
		if (m_rewardInfoItems.Count > 0)
			return true;
		else
			return false;
	}

	/// <summary>
	/// Fills the clear panel labels by mode; modes listed with an empty case leave the labels as
	/// they are.
	/// </summary>
	private void SetResultClearTextInfo()
	{
		switch (App.Instance.GameMode)
		{
			case GAME_MODE.UNITY_STONE:
			case GAME_MODE.WEEK:
			case GAME_MODE.EXPLORER:
			case GAME_MODE.STORY_EP1:
				int stageExp = DB.GetInt(App.Instance.GetStageTable(), DB_stage_columns_result.user_exp, App.Instance.GetStageSeq(App.Instance.GetStageTable()));
				m_uiClearLinks.m_storyUserExp.text = stageExp.ToString();
				m_uiClearLinks.m_storyGoldLabel.text = App.Instance.m_ingame_result_drop_money.ToString();
				break;
			case GAME_MODE.GUILDWAR:
				// The guild war wave label shows the total over itself, so a 5-wave map reads "5 /
				// 5".
				m_uiClearLinks.m_guildwarWaveLabel.text = WaveSystemManager.i.m_waveGroups.Count + " / " + WaveSystemManager.i.m_waveGroups.Count;
				m_uiClearLinks.m_guildwarWinpointLabel.text = IngameResult.i.m_clearInfoGuildWarWinPoint.ToString();
				break;
			case GAME_MODE.ARENA:
				// Honor is the new arena exp minus the stored honor point: 1250 and 1200 show as
				// "50".
				m_uiClearLinks.m_arenaHonorLabel.text = (IngameResult.i.m_clearInfoColosseum.arenaExp - App.Instance.m_colosseumHonorPoint).ToString();
				m_uiClearLinks.m_arenaRankLabel.text = IngameResult.i.m_clearInfoColosseum.currentRank.ToString();
				m_uiClearLinks.m_arenaRankUpLabel.text = IngameResult.i.m_clearInfoColosseum.currentRankUp.ToString();
				m_uiClearLinks.m_arenaTopazLabel.text = IngameResult.i.m_clearInfoColosseum.topaz.ToString();
				break;
			case GAME_MODE.BOSS_RAID:
				break;
			case GAME_MODE.PVP:
			case GAME_MODE.PVP_REVENGE:
				break;

            case GAME_MODE.HERO_STORY:
			case GAME_MODE.TRAINING_GROUND:
			case GAME_MODE.INFINITE_TOWER:
				break;
		}
	}

	private void SetResultFailedTextInfo()
	{
		switch (App.Instance.GameMode)
		{
			case GAME_MODE.BATTLE_TEST: break;
			case GAME_MODE.ARENA: 
				// The bool cast uses Unity's object conversion, which is false for a missing or
				// destroyed button.
				if ((bool)m_uiFailedLinks.m_buttonStatistic)
					m_uiFailedLinks.m_buttonStatistic.gameObject.SetActive(true);	
				m_uiFailedLinks.m_failedPvpHonor.gameObject.SetActive(true);
				break;
			case GAME_MODE.PVP:
			case GAME_MODE.PVP_REVENGE:
				if ((bool)m_uiFailedLinks.m_buttonStatistic)
					m_uiFailedLinks.m_buttonStatistic.gameObject.SetActive(true);	
				m_uiFailedLinks.m_failedPvpHonor.gameObject.SetActive(true);
				break;
			case GAME_MODE.GUILDWAR: 
				if ((bool)m_uiFailedLinks.m_buttonStatistic)
					m_uiFailedLinks.m_buttonStatistic.gameObject.SetActive(true);	
				// One is taken off the wave counter, so a counter of 3 on a 5-wave map shows "2 /
				// 5".
				m_uiFailedLinks.m_failedGuildWarWave.text = (WaveSystemManager.i.m_wave_count - 1) + " / " + WaveSystemManager.i.m_waveGroups.Count;
				break;
			default: break;
		}
    }

	/// <summary>
	/// Called by iTween by name through the oncomplete entry set in StepMoveToHonorPlatform,
	/// turning the arrived runner to its stand pose.
	/// </summary>
	private void OnCompleteUnitMove(GameObject unitObject)
	{
		Unit unit = unitObject.GetComponent<Unit>();
		
		unit.m_characterAnimation.SetSpeed("stand", 1.0f);
		unit.m_characterAnimation.Play("stand");
	}

	/// <summary>
	/// One level's segment of the exp bar, with start and end as fractions from 0 to 1 of that
	/// level's band.
	/// </summary>
	private struct ExpObject
	{
		public float	m_expPerFrom;
		public float	m_expPerTo;
		public int		m_level;
	}
}
