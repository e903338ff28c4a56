// Stand-in for the Unity project's prefabs: the components a prefab carries where its file name is not its class
// name (class-named prefabs the engine stand-in fills by itself); the lobby's screens are laid out in Screens.cs.
using UnityEngine;

namespace UnityPlayer
{
	public static class Prefabs
	{
		public static void Register()
		{
			Screens.Register();
			EngineHost.RegisterPrefab("ui/prefabs/Login/AccessTerms", typeof(AccessTermsPopup));
			EngineHost.RegisterPrefab("ui/prefabs/Login/PatchSimpleMessagePopup", typeof(SimpleMessagePopup));
			EngineHost.RegisterPrefab("ui/prefabs/Login/PatchStoryScreen", typeof(PatchStoryScene));
			// the world choice: a toggle in one group, with a label for the world's name, for each of up to three worlds
			EngineHost.RegisterPrefab("ui/prefabs/Lobby/Common/SelectServer", root =>
			{
				SelectServerPopup popup = root.AddComponent<SelectServerPopup>();
				popup.m_tglSevers = new UIToggle[3];
				for (int i = 0; i < popup.m_tglSevers.Length; ++i)
				{
					GameObject toggle = new GameObject("World" + i);
					toggle.transform.parent = root.transform;
					new GameObject("Label", typeof(UILabel)).transform.parent = toggle.transform;
					popup.m_tglSevers[i] = toggle.AddComponent<UIToggle>();
					popup.m_tglSevers[i].group = 1;
				}
			});
			EngineHost.RegisterPrefab("ui/prefabs/Lobby/Common/Everyplay", typeof(EveryplayManager));
			EngineHost.RegisterPrefab("ui/prefabs/Lobby/Common/ReconnectionBlockPopup", typeof(UIPanel), typeof(ReconnectionBlockPopup));
			EngineHost.RegisterPrefab("ui/prefabs/Lobby/Common/ReconnectionBlockPopup2", typeof(UIPanel), typeof(ReconnectionBlockPopup));
			EngineHost.RegisterPrefab("ui/prefabs/Lobby/Common/InputBlockPopup", typeof(UIPanel));
			EngineHost.RegisterPrefab("ui/prefabs/Lobby/Common/SellBlockPopup", typeof(UIPanel));
			EngineHost.RegisterPrefab("ui/prefabs/Lobby/Common/FriendshipPointInOutlBlockPopup", typeof(UIPanel));
			EngineHost.RegisterPrefab("ui/prefabs/Lobby/Common/UnitCheckMark", typeof(UISprite));
			EngineHost.RegisterPrefab("ui/prefabs/Lobby/Common/UnitUseMark", typeof(UISprite));
			EngineHost.RegisterPrefab("ui/prefabs/Ingame/DefaultExplainPopupIngame", typeof(DefaultExplainPopup));
			EngineHost.RegisterPrefab("ui/prefabs/Ingame/ItemExplainPopupIngame", typeof(ItemExplainPopup));
			EngineHost.RegisterPrefab("ui/prefabs/Ingame/SkillExplainPopupIngameV2", typeof(SkillExplainPopup));
			EngineHost.RegisterPrefab("ui/prefabs/Ingame/Ingame_Clear", typeof(IngameUIClearLinks));
			EngineHost.RegisterPrefab("ui/prefabs/Ingame/UnitExpGet", typeof(IngameUILevelUpObject));
			EngineHost.RegisterPrefab("ui/prefabs/Ingame/IngameUnitBuffGrid", typeof(UIGrid));
			EngineHost.RegisterPrefab("ui/prefabs/Ingame/IngameUnitBuffIcon", typeof(tk2dSprite));
			EngineHost.RegisterPrefab("ui/prefabs/Ingame/skill_time_gauge", typeof(UISprite));
			EngineHost.RegisterPrefab("ui/prefabs/Ingame/UnitLifeBar_2d", typeof(LifeBar));
			EngineHost.RegisterPrefab("ui/prefabs/Ingame/IngameSkillBtns", typeof(SkillButtons));
			EngineHost.RegisterPrefab("ui/prefabs/Ingame/Dialogue_BattleTalk", root => Screens.Talk(root.AddComponent<PageDialogue>()));
			foreach (string bubble in new[] { "SkillTextBubble", "SkillTextBubble_Enemy" })
				EngineHost.RegisterPrefab("ui/prefabs/Ingame/" + bubble, typeof(UILabel));
			foreach (string failed in new[] { "Finish_Failed", "Finish_Failed_GuildWar", "Finish_Failed_PVP" })
				EngineHost.RegisterPrefab("ui/prefabs/Ingame/" + failed, typeof(IngameUIFailed));
			for (int guide = 0; guide < 40; ++guide)
				EngineHost.RegisterPrefab("ui/prefabs/Ingame/FailGuide/" + Util.GetGridItemName("FailGuide", guide), typeof(FailGuide));
			foreach (string text in new[] { "BuffText", "HealText", "DamageText", "DamageText_Critical", "SkillDamageText", "SkillDamageText_Critical", "AttributeDamageText", "AttributeDamageText_Critical" })
				EngineHost.RegisterPrefab("Prefabs/IngameCustom/" + text, typeof(tk2dTextMesh), typeof(StatText));
			foreach (string title in new[] { "", "_infinitytower", "_pvp", "_soulquest", "_week", "_special" })
				EngineHost.RegisterPrefab("ui/prefabs/Ingame/ingame_stage_title" + title, typeof(Animation));
			foreach (string field in new[] { "Field_Arena", "Field_BrightAbbey", "Field_Campsite", "Field_Forest", "Field_OutCastle", "Field_Volcano", "guildbattle_west_ally" })
				EngineHost.RegisterPrefab("BackGrounds/Prefabs/" + field, typeof(Background));
			// the units of the battle tables' rows and the tutorial scenes': a Spine skeleton (Resources Spine/unit.json)
			foreach (string unit in new[] { "White/unit_4010", "Dark/unit_5010", "Green/unit_5020", "Blue/unit_6010", "White/unit_7010",
				"Blue/unit_6210", "Blue/unit_6310", "Blue/unit_6450", "Blue/unit_6330", "Dark/unit_2230", "Dark/unit_2270", "Dark/unit_2310", "Dark/unit_2320", "npc/cn_moruk", "npc/cn_girl",
				"White/unit_6210", "White/unit_2130", "White/unit_1130", "White/unit_5320",
				"White/unit_6440", "White/unit_5220", "White/unit_2210", "White/unit_4210", "White/unit_3250" })
				EngineHost.RegisterPrefab("SpinePrefabs/" + unit, typeof(UnitSkeleton), typeof(MeshRenderer));
			foreach (string bubble in new[] { "TalkTextBubble", "TalkTextBubble_Enermy", "SkillTextBubble", "SkillTextBubble_Enemy", "CenterTextBubble_Enemy", "TalkTextBubble_Goddess" })
				EngineHost.RegisterPrefab("ui/prefabs/ingame/" + bubble, typeof(UILabel));
			foreach (string zone in new[] { "zone_pvp", "zone_infinity_tower", "zone_guildwar", "zone_tutorial", "zone_adventure", "zone_tutorial_cutscene", "zone_cutscene" })
				EngineHost.RegisterPrefab("Prefabs/IngameCustom/" + zone, typeof(Zone));
		}
	}

	/// <summary>A battle background prefab whose layers are blank: no scrolling layers and no materials.</summary>
	public class Background : ParallaxScroller
	{
		public Background()
		{
			m_backgrounds = new BackgroundObject[0];
			m_mats = new Material[0];
		}
	}

	/// <summary>A unit's Spine skeleton: the bones, clips and hit/skill events every unit of the tables shares.</summary>
	public class UnitSkeleton : SkeletonAnimation
	{
		public override void Awake()
		{
			if (skeletonJSON == null) skeletonJSON = Resources.Load<TextAsset>("Spine/unit");
			base.Awake();
		}
	}

	/// <summary>A unit's life bar: each bar's sliced sprite is the bar object itself.</summary>
	public class LifeBar : UnitLifeBar
	{
		void Awake()
		{
			foreach (tk2dUIProgressBar bar in new[] { m_lifeBar, m_damageBar, m_shieldBar })
				if (bar != null && bar.slicedSpriteBar == null) bar.slicedSpriteBar = bar.gameObject.AddComponent<tk2dSlicedSprite>();
		}
	}

	/// <summary>A battle zone: the spawn points ZoneManager finds by name, allies on the left of the centre, enemies on the right.</summary>
	public class Zone : MonoBehaviour
	{
		void Awake()
		{
			Ground(gameObject);
			Point("zone_center", 0f);
			for (int i = 0; i < 8; ++i)
			{
				Point("zone_ally_" + i, -2f - 1.5f * i);
				Point("zone_ally_expansion_" + i, -3f - 1.5f * i);
				Point("zone_enemy_" + i, 2f + 1.5f * i);
				Point("zone_enemy_expansion_" + i, 3f + 1.5f * i);
				Point("zone_reward_" + i, 1f * i);
			}
		}

		/// <summary>The ground the units stand on: a solid box whose top is the object's height.</summary>
		public static void Ground(GameObject go)
		{
			if (go.GetComponent<BoxCollider>() != null) return;
			BoxCollider ground = go.AddComponent<BoxCollider>();
			ground.center = new Vector3(0f, -0.5f, 0f);
			ground.size = new Vector3(1000f, 1f, 10f);
		}

		void Point(string name, float x)
		{
			if (transform.FindChild(name) != null) return;
			Transform point = new GameObject(name).transform;
			point.parent = transform;
			point.localPosition = new Vector3(x, 0f, 0f);
		}
	}

	/// <summary>A guardian's face and its two skill buttons (each with its overload sliders) in the battle's skill grid.</summary>
	public class SkillButtons : IngameSkillBtns
	{
		void Awake()
		{
			if (m_skills != null) return;
			m_skills = new System.Collections.Generic.List<IngameSkillButton>();
			for (int i = 0; i < 2; ++i)
			{
				GameObject button = new GameObject("skill" + (i + 1));
				button.transform.parent = transform;
				IngameSkillButton skill = button.AddComponent<IngameSkillButton>();
				skill.m_overloadObjectYellow.AddComponent<UISlider>();
				skill.m_overloadObjectBlue.AddComponent<UISlider>();
				skill.m_effect_click.AddComponent<UISpriteAnimation>();
				m_skills.Add(skill);
			}
		}
	}

	/// <summary>A damage/heal/buff number: its text and the half-second clips that float it.</summary>
	public class StatText : MonoBehaviour
	{
		void Awake()
		{
			if (GetComponent<Animation>() != null) return;
			Animation animation = gameObject.AddComponent<Animation>();
			animation.clip = new AnimationClip { name = "DamageText_2d", length = 0.5f };
			foreach (string clip in new[] { "DamageText_2d", "DamageText_Skill_2d", "DamageText_attribute" })
				animation.AddClip(animation.clip, clip);
		}
	}

	/// <summary>A defeat screen's growth guide: its guide and shortcut buttons.</summary>
	public class FailGuide : MonoBehaviour
	{
		void Awake()
		{
			foreach (string name in new[] { "Button_Guide", "Button_Continue" })
			{
				if (transform.FindChild(name) != null) continue;
				GameObject button = new GameObject(name);
				button.transform.parent = transform;
				button.AddComponent<UIButton>();
			}
		}
	}
}
