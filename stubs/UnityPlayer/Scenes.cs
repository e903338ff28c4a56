// Stand-in for the Unity project's scenes and build settings: which root components each scene's objects carry,
// registered with the engine stand-in. Patch is built by PatchSceneObjects, which wires its objects as the scene file does.
using System;
using UnityEngine;

namespace UnityPlayer
{
	public static class Scenes
	{
		/// <summary>The managers every battle scene carries besides its IngameBase subclass.</summary>
		static readonly Type[] Battle =
		{
			typeof(UICameras), typeof(BattleCameras), typeof(BattleUIObjects), typeof(BattleTalkManager), typeof(UnitManager), typeof(WaveSystemManager), typeof(ZoneManager), typeof(BattleCamera), typeof(IngameUIMain),
			typeof(SkillTimeScaler), typeof(ParticlePlayer), typeof(AutoPlaySkillSystem), typeof(MonsterCostManager), typeof(SoulChangeButton),
			typeof(IngameUISub), typeof(IngameStatistics), typeof(ItemDropEffecter), typeof(IngameLooting),
			// what the stop panel's setting page asks about recording
			typeof(EveryplayController),
		};

		public static void Register()
		{
			Register(SCENE_STATE.Patch.ToString(), typeof(UICameras), typeof(PatchSceneObjects));
			Register(SCENE_STATE.Login.ToString(), typeof(UICameras), typeof(LoginScene));
			Register("Loading", typeof(Loading));
			Register(SCENE_STATE.Lobby.ToString(), typeof(UICameras), typeof(LobbyCameras),
				typeof(sgs_PanelManager), typeof(LobbyHero), typeof(AutoShowScreen), typeof(LobbyScreen), typeof(EveryplayController), typeof(UnitAniForNGUI));
			Register(SCENE_STATE.Game_Adventure.ToString(), With(Battle, typeof(GameField)));
			Register(SCENE_STATE.Game_PVP.ToString(), With(Battle, typeof(GamePVP)));
			// No class of its own: boss raids run in the adventure field, IngameBase takes the BOSS_RAID branches.
			Register(SCENE_STATE.Game_Boss.ToString(), With(Battle, typeof(GameField)));
			Register(SCENE_STATE.CutScene_Tutorial1.ToString(), typeof(UICameras), typeof(ZoneManager), typeof(BattleCamera), typeof(CutSceneTutorial1), typeof(CutSceneTutorialObjects));
			Register(SCENE_STATE.CutScene.ToString(), typeof(UICameras), typeof(CutScene));
			Register(SCENE_STATE.CutScene_Ending.ToString(), typeof(UICameras), typeof(CutSceneEnding));
			Register(SCENE_STATE.Game_Tutorial.ToString(), With(Battle, typeof(GameTutorial), typeof(TutorialObjects)));
			Register(SCENE_STATE.Game_TrainingGround.ToString(), With(Battle, typeof(GameTrainingGround), typeof(TrainingGroundObjects)));
			Register(SCENE_STATE.Game_GuildWar.ToString(), With(Battle, typeof(GameGuildWar)));
			Register("Game_BattleTest", With(Battle, typeof(BattleTestObjects), typeof(GameBattleTest)));
			Register("_Launcher_BattleTest", typeof(GameTrainingLauncher));
		}

		/// <summary>Every scene has its Main Camera (popups open under Camera.main).</summary>
		static void Register(string name, params Type[] roots)
		{
			EngineHost.RegisterScene(name, With(new[] { typeof(Camera) }, roots));
		}

		static Type[] With(Type[] first, params Type[] more)
		{
			Type[] all = new Type[first.Length + more.Length];
			first.CopyTo(all, 0);
			more.CopyTo(all, first.Length);
			return all;
		}
	}

	/// <summary>
	/// The Patch scene's content: the objects that live through every scene (saved data, logs, push, the native bridge, the
	/// crash and install trackers) and the patch
	/// screen, whose PatchScene finds PatchSystem and ConnectionCheckWrapper on its own object.
	/// </summary>
	public class PatchSceneObjects : MonoBehaviour
	{
		void Awake()
		{
			if (PrivateDBManager.Instance == null)
			{
				GameObject saved = new GameObject("PrivateDBManager");
				saved.AddComponent<PrivateDBManager>();
				new GameObject("SoulkingLogAPI").AddComponent<SoulkingLogAPI>();
				// it keeps itself through no scene load: it lives under the saved data's object, which does
				new GameObject("PushNotificationManager").AddComponent<PushNotificationManager>().transform.parent = saved.transform;
				new GameObject("NativeUtil").AddComponent<NativeUtil>();
				new GameObject("ThirdPartySDK").AddComponent<ThirdPartySDK>();
			}

			GameObject screen = new GameObject("PatchScene");
			screen.SetActive(false);

			PatchLocalization localization = screen.AddComponent<PatchLocalization>();
			PatchSubScreen subScreen = screen.AddComponent<PatchSubScreen>();
			subScreen.m_patchLocalization = localization;

			screen.AddComponent<PatchSystem>();
			ConnectionCheckWrapper checker = screen.AddComponent<ConnectionCheckWrapper>();
			checker.useWWWForCheckConnection = true;
			checker.connectRetriesMax = 3;

			PatchScene patch = screen.AddComponent<PatchScene>();
			patch.m_patchLocalization = localization;
			patch.m_patchSubScreen = subScreen;
			patch.m_patchFailedMaxTimes = 3;
			patch.m_decompressStateChangeRate = 0.5f;
			patch.m_bundleNameToUsePatch = new string[] { "patch" };
			GameObject splash = new GameObject("SplashAnimation");
			splash.transform.parent = patch.m_goSplash.transform;
			splash.AddComponent<UISpriteAnimation>();

			screen.SetActive(true);
		}
	}

	/// <summary>The tagged cameras and roots a scene's scripts look up by tag or name.</summary>
	public abstract class SceneObjects : MonoBehaviour
	{
		protected static GameObject Tagged(string tag, params Type[] components)
		{
			GameObject go = new GameObject(tag, components);
			go.tag = tag;
			return go;
		}
	}

	/// <summary>Every UI scene's effect-space camera, under which popups and effects open.</summary>
	public class UICameras : SceneObjects
	{
		void Awake() { Tagged("Camera_EffectSpace", typeof(Camera)); }
	}

	/// <summary>The lobby's unit-space camera with its units' root.</summary>
	public class LobbyCameras : SceneObjects
	{
		void Awake()
		{
			// the units the lobby's pages show stand under its CharacterAnimations
			GameObject unitSpace = Tagged("Camera_UnitSpace", typeof(Camera));
			new GameObject("CharacterAnimations").transform.parent = unitSpace.transform;
		}
	}

	/// <summary>
	/// The lobby's main screen "Lobby" under the main camera, whose panels "Lobby" and "PageTopInfo" carry the Lobby page and
	/// the top-info bar: the panel manager shows them first and sends each OnShow and AfterShow.
	/// </summary>
	public class LobbyScreen : SceneObjects
	{
		void Awake()
		{
			GameObject screen = new GameObject("Lobby");
			screen.transform.parent = Camera.main.transform;
			sgs_Screen main = screen.AddComponent<sgs_Screen>();
			main.m_screenName = "Lobby";
			main.m_isMainScreen = true;
			foreach (Type page in new[] { typeof(Lobby), typeof(PageTopInfo) })
			{
				GameObject panel = new GameObject(page.Name, typeof(UIPanel), page, typeof(sgs_Panel));
				panel.transform.parent = screen.transform;
				panel.GetComponent<sgs_Panel>().m_callTarget = panel;
			}
			// the lobby's scroll over its layers (child "0" the front one), which a content-open guide moves
			Lobby lobby = screen.GetComponentInChildren<Lobby>();
			MultiLayerItem front = new GameObject("0").AddComponent<MultiLayerItem>();
			front.m_isFrontLayer = true;
			front.transform.parent = lobby.transform;
			lobby.gameObject.AddComponent<MultiLayerScrollView>().multiLayerList = new[] { front };
			// the equipped hero standing in the lobby plays its stand clip
			FindObjectOfType<LobbyUnitConteManager>().m_playedAniList = new[] { TYPE_ANI_ACTION.stand };
		}
	}

	/// <summary>A battle scene's UI root, its UI camera and the drop effect's own camera.</summary>
	public class BattleCameras : SceneObjects
	{
		void Awake()
		{
			new GameObject("UI");
			Tagged("Camera_IngameUIMain", typeof(Camera), typeof(CameraAspectSetter));
			ItemDropEffecter drop = FindObjectOfType<ItemDropEffecter>();
			if (drop != null && drop.m_cameraObject.GetComponent<Camera>() == null) drop.m_cameraObject.AddComponent<Camera>();
			// the money counter pops as coins reach it; a dropped coin: its collider and the model ItemDropObject spins (child 0 of child 0)
			IngameUIMain ui = FindObjectOfType<IngameUIMain>();
			if (ui != null && ui.m_userResourceLabel.GetComponent<UITweener>() == null) ui.m_userResourceLabel.gameObject.AddComponent<TweenScale>();
			foreach (GameObject coin in drop != null ? new[] { drop.m_item_gold, drop.m_item_ruby, drop.m_item_topaz } : new GameObject[0])
				if (coin.transform.childCount == 0)
				{
					coin.AddComponent<BoxCollider>();
					GameObject model = new GameObject("Coin");
					model.transform.parent = coin.transform;
					new GameObject("Model").transform.parent = model.transform;
				}
		}
	}

	/// <summary>The battle test room's eight unit slots (four guardians, four monsters): id, level and promotion inputs.</summary>
	public class BattleTestObjects : SceneObjects
	{
		void Awake()
		{
			GameBattleTest room = FindObjectOfType<GameBattleTest>();
			if (room == null || room.m_lbl_unit_id.Length > 0) return;
			room.m_lbl_unit_id = Inputs(room, "unit_id", "0");
			room.m_lbl_unit_level = Inputs(room, "unit_level", "1");
			room.m_lbl_unit_promotion = Inputs(room, "unit_promotion", "1");
		}

		static UILabel[] Inputs(GameBattleTest room, string name, string text)
		{
			UILabel[] labels = new UILabel[8];
			for (int i = 0; i < labels.Length; ++i)
			{
				GameObject input = new GameObject(name + i);
				input.transform.parent = room.m_training_ui.transform;
				labels[i] = input.AddComponent<UILabel>();
				labels[i].text = text;
			}
			return labels;
		}
	}

	/// <summary>
	/// The tutorial cut-scene's title clip (two seconds, played on entry) and its five skill-list slots, each with the unit's
	/// face and two skills (icon, cost, cost sprite).
	/// </summary>
	public class CutSceneTutorialObjects : SceneObjects
	{
		void Awake()
		{
			CutSceneTutorial1 cutScene = FindObjectOfType<CutSceneTutorial1>();
			if (cutScene == null || cutScene.m_SkillList.Length > 0) return;
			GameObject title = Child(cutScene.m_tutorialSceneAni, "Title");
			Animation clip = title.AddComponent<Animation>();
			clip.clip = new AnimationClip { name = "TutorialTitle", length = 2f };
			clip.Play();
			cutScene.m_SkillList = new GameObject[5];
			for (int i = 0; i < cutScene.m_SkillList.Length; ++i)
			{
				GameObject slot = Child(cutScene.gameObject, "SkillList" + i);
				Child(slot, "Texture_Unit").AddComponent<UITexture>();
				foreach (string skill in new[] { "Skill1", "Skill2" })
				{
					GameObject button = Child(slot, skill);
					Child(button, "Texture_Skillicon").AddComponent<UITexture>();
					Child(button, "Label_SoulStack").AddComponent<UILabel>();
					Child(button, "Sprite_SoulYellowS").AddComponent<UISprite>();
				}
				cutScene.m_SkillList[i] = slot;
			}
		}

		static GameObject Child(GameObject parent, string name)
		{
			GameObject child = new GameObject(name);
			child.transform.parent = parent.transform;
			return child;
		}
	}

	/// <summary>
	/// The training ground's script sits on the field's own object, where GameTrainingGround finds it, on the field's
	/// ground, where the units stand at the centre but step 1-2's new hero behind the first one, who fights on in front
	/// (the enemy hits the nearest). The complete screen holds the five reward slots.
	/// </summary>
	public class TrainingGroundObjects : SceneObjects
	{
		void Awake()
		{
			GameTrainingGround field = FindObjectOfType<GameTrainingGround>();
			if (field == null) return;
			TrainingGroundUserScript script = field.GetComponent<TrainingGroundUserScript>();
			if (script == null) script = field.gameObject.AddComponent<TrainingGroundUserScript>();
			Zone.Ground(field.gameObject);
			script.m_zoneS1_2Ally1Player.localPosition = new Vector3(-2f, 0f, 0f);
			if (field.m_rewardItems != null && field.m_rewardItems.Length > 0) return;
			field.m_completeScreen.SetActive(false);
			field.m_rewardItems = new ItemRewardInfo[5];
			for (int i = 0; i < field.m_rewardItems.Length; ++i)
			{
				GameObject slot = new GameObject("reward" + i);
				slot.transform.parent = field.m_completeScreen.transform;
				field.m_rewardItems[i] = slot.AddComponent<ItemRewardInfo>();
			}
		}
	}

	/// <summary>The tutorial battle's cast: the hero and an ally of the player's side against one monster.</summary>
	public class TutorialObjects : SceneObjects
	{
		void Awake()
		{
			GameTutorial field = FindObjectOfType<GameTutorial>();
			if (field == null || field.m_tutorifal_units.Count > 0) return;
			field.m_tutorifal_units.Add(new TutorialUnitInfo { is_hero = true, m_promotion_id = 6211, m_level = 10, m_zone_id = 0 });
			field.m_tutorifal_units.Add(new TutorialUnitInfo { m_promotion_id = 4011, m_level = 10, m_zone_id = 1 });
			field.m_tutorifal_units.Add(new TutorialUnitInfo { m_promotion_id = 5011, m_level = 1, m_is_enemy = true, m_zone_id = 0 });
		}
	}

	/// <summary>The components the battle UI's wired objects carry besides the one their field names.</summary>
	public class BattleUIObjects : SceneObjects
	{
		void Awake()
		{
			SoulChangeButton souls = FindObjectOfType<SoulChangeButton>();
			if (souls != null) Add<UIToggle>(souls.gameObject);
			IngameUIMain ui = FindObjectOfType<IngameUIMain>();
			if (ui == null) return;
			Add<UIPanel>(ui.gameObject);
			Add<UILabel>(ui.m_buttonSkipTrainingGround);
			Add<Animation>(ui.m_field_top_info);
			Add<UIPlayAnimation>(ui.m_toggle_auto_play.gameObject);
			Add<UIButton>(ui.m_propertyGuide);
			foreach (UILabel time in new[] { ui.m_lbl_playtime, ui.m_arenaPlayTime })
			{
				Add<TweenColor>(time.gameObject);
				Add<TweenScale>(time.gameObject);
			}
			Add<TweenColor>(ui.m_textSystemMsg.gameObject);
			// the boss bar the stop panel's refresh reads (shown by a big boss); the stop panel IngameUISub pushes, closed, with
			// its hero awaken page (the five awakening slots) and its setting page
			if (ui.m_boss_life_bar == null)
				ui.m_boss_life_bar = Closed<BossLifeBar>(ui.gameObject, "BossLifeBar");
			IngameUISub sub = FindObjectOfType<IngameUISub>();
			if (sub != null && sub.m_panelStop_obj.GetComponent<IngameUIStop>() == null)
			{
				sub.m_panelStop_obj.SetActive(false);
				IngameUIStop stop = sub.m_panelStop_obj.AddComponent<IngameUIStop>();
				stop.m_heroAwaken_page = Closed<IngameUIHeroAwaken>(stop.gameObject, "HeroAwaken");
				stop.m_heroAwaken_page.m_heroAwakenIcon = Screens.Many<UISprite>(stop.m_heroAwaken_page.gameObject, "Icon", 5);
				stop.m_heroAwaken_page.m_heroAwakenLabel = Screens.Many<UILabel>(stop.m_heroAwaken_page.gameObject, "Label", 5);
				stop.m_setting_page = Closed<IngameUISetting>(stop.gameObject, "Setting");
				stop.m_setting_page.m_stop_panel = stop;
			}
			if (ui.m_grid_unit_skills == null)
			{
				GameObject grid = new GameObject("grid_unit_skills");
				grid.transform.parent = ui.transform;
				ui.m_grid_unit_skills = grid.AddComponent<GridManager>();
				ui.m_grid_unit_skills.m_prefab = Resources.Load("ui/prefabs/Ingame/IngameSkillBtns", typeof(GameObject)) as GameObject;
			}
		}

		static void Add<T>(GameObject go) where T : Component
		{
			if (go != null && go.GetComponent<T>() == null) go.AddComponent<T>();
		}

		/// <summary>A closed child object named name under parent carrying T.</summary>
		static T Closed<T>(GameObject parent, string name) where T : Component
		{
			GameObject child = new GameObject(name);
			child.SetActive(false);
			child.transform.parent = parent.transform;
			return child.AddComponent<T>();
		}
	}
}
