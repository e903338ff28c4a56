// Stand-in for the Unity project's lobby screen prefabs (ui/prefabs/Lobby/Screen/<name>), which sgs_PanelManager and
// PopupManager load by name: each is a root named after the screen with its sgs_Screen, one object per panel with its
// UIPanel, sgs_Panel (calling the panel's own page) and page component, and the sub-views the page's code reaches on its
// jobs' paths, in their plainest form. Engine and plug-in fields the engine stand-in fills with blank objects by itself.
// Each group of screens is laid out in its own partial file (Screens.Units.cs, Screens.Stages.cs, ...).
using System;
using UnityEngine;

namespace UnityPlayer
{
	public static partial class Screens
	{
		public const string Path = "ui/prefabs/Lobby/Screen/";

		public static void Register()
		{
			Screen("Report", Panel<PageReport>("Report"));
			Screen("Report2", Panel<PageReport>("Report2"));
			// what the lobby shows by itself after a level-up or a find
			Screen("UserLevelUP", Panel<PageUserLevelUp>("UserLevelUP"));
			// the content a level-up opens: the lobby scrolls by the content's distance to its button, whose click opens the
			// content with the content's guide over it (the button's screen switcher)
			Screen("ContentsOpenLobby", Panel<PageContentsOpenLobby>("ContentsOpenLobby", page =>
			{
				page.m_shopPosX = page.m_soulSpringPosX = page.m_specialWeekPosX = page.m_specialUnityStonePosX = page.m_goldMinePosX
					= page.m_arenaPosX = page.m_guildPosX = page.m_soulPiecePosX = page.m_specialExplorerPosX
					= page.m_specialInfinitePosX = page.m_soulGamblePosX = page.m_restaurantPosX = -300f;
				page.m_shopBtn = GuideButton(page.gameObject, "ContentsOpen_Shop_Normal");
				page.m_specialWeekBtn = GuideButton(page.gameObject, "ContentsOpen_Special_Week");
				page.m_specialUnityStoneBtn = GuideButton(page.gameObject, "ContentsOpen_Special_UnityStone");
				page.m_arenaBtn = GuideButton(page.gameObject, "ContentsOpen_Arena");
				page.m_guildBtn = GuideButton(page.gameObject, "ContentsOpen_Guild");
				page.m_soulPieceBtn = GuideButton(page.gameObject, "ContentsOpen_SoulStone");
				page.m_specialExplorerBtn = GuideButton(page.gameObject, "ContentsOpen_Special_explore");
				page.m_specialInfiniteBtn = GuideButton(page.gameObject, "ContentsOpen_InfinityTower");
				page.m_soulGambleBtn = GuideButton(page.gameObject, "ContentsOpen_SoulGamble");
				page.m_restaurantBtn = GuideButton(page.gameObject, "ContentsOpen_Restaurang");
				// the soul spring's and gold mine's clicks show their guides by name; their reveal's end shows the lobby's
				// building again, which the guide hid
				page.m_soulSpringBtn = Add<Animation>(page.gameObject, "SoulSpring").gameObject.AddComponent<UIButton>();
				page.m_goldMineBtn = Add<Animation>(page.gameObject, "GoldMine").gameObject.AddComponent<UIButton>();
				page.gameObject.AddComponent<ContentsOpenButtons>();
			}));
			// the guides those buttons show (the unity stone's and explorer's with the special stages)
			Screen("ContentsOpen_Shop_Normal", Panel<PageContentsOpen_Shop>("ContentsOpen_Shop_Normal"));
			Screen("ContentsOpen_Soulspring", Panel<PageContentsOpen_SoulSpring>("ContentsOpen_Soulspring"));
			Screen("ContentsOpen_Goldmine", Panel<PageContentsOpen_GoldMine>("ContentsOpen_Goldmine"));
			Screen("ContentsOpen_Special_Week", Panel<PageContentsOpen_Week>("ContentsOpen_Special_Week"));
			Screen("ContentsOpen_Arena", Panel<PageContentsOpen_Arena>("ContentsOpen_Arena"));
			Screen("ContentsOpen_Guild", Panel<PageContentsOpen_Guild>("ContentsOpen_Guild"));
			Screen("ContentsOpen_SoulStone", Panel<PageContentsOpen_SoulPiece>("ContentsOpen_SoulStone"));
			Screen("ContentsOpen_InfinityTower", Panel<PageContentsOpen_InfinityTower>("ContentsOpen_InfinityTower"));
			Screen("ContentsOpen_SoulGamble", Panel<PageContentsOpen_SoulGamble>("ContentsOpen_SoulGamble"));
			Screen("ContentsOpen_Restaurang", Panel<PageContentsOpen_Restaurant>("ContentsOpen_Restaurang"));
			Screen("ContentsOpenAlarm", Panel<PageContentsOpen>("ContentsOpenAlarm"));
			RegisterAccount();
			RegisterUnits();
			RegisterStages();
			RegisterSocial();
			RegisterShops();
			RegisterTutorial();
		}

		static partial void RegisterAccount();
		static partial void RegisterUnits();
		static partial void RegisterStages();
		static partial void RegisterSocial();
		static partial void RegisterShops();
		static partial void RegisterTutorial();

		/// <summary>A screen prefab: its root with the sgs_Screen named name and the panels laid out under it.</summary>
		static void Screen(string name, params Action<GameObject>[] panels)
		{
			EngineHost.RegisterPrefab(Path + name, root =>
			{
				root.AddComponent<sgs_Screen>().m_screenName = name;
				foreach (Action<GameObject> panel in panels)
					panel(root);
			});
		}

		/// <summary>A panel named name carrying the page T, which its sgs_Panel calls; wire lays out the page's sub-views.</summary>
		static Action<GameObject> Panel<T>(string name, Action<T> wire = null) where T : MonoBehaviour
		{
			return screen =>
			{
				GameObject go = Child(screen, name);
				go.AddComponent<UIPanel>();
				go.AddComponent<sgs_Panel>().m_callTarget = go;
				go.AddComponent<ShownPanel>();
				T page = go.AddComponent<T>();
				if (wire != null) wire(page);
			};
		}

		/// <summary>A content-open button of the lobby's guide under parent, whose screen switcher shows guide over the content.</summary>
		static UIButton GuideButton(GameObject parent, string guide)
		{
			UIButton button = Add<UIButton>(parent, guide);
			sgs_ScreenSwitcher switcher = button.gameObject.AddComponent<sgs_ScreenSwitcher>();
			switcher.m_screenName = guide;
			switcher.m_panelName = "all";
			switcher.m_isAdditionally = true;
			return button;
		}

		/// <summary>A child object named name under parent.</summary>
		static GameObject Child(GameObject parent, string name)
		{
			GameObject child = new GameObject(name);
			child.transform.parent = parent.transform;
			return child;
		}

		/// <summary>A child object named name under parent carrying T.</summary>
		static T Add<T>(GameObject parent, string name) where T : Component
		{
			return Child(parent, name).AddComponent<T>();
		}

		/// <summary>A grid under parent whose rows are copies of a row carrying TRow (wired by row); a row's click calls callback.</summary>
		static GridManager Grid<TRow>(GameObject parent, string name, GameObject callback = null, Action<TRow> row = null) where TRow : Component
		{
			GridManager grid = Add<GridManager>(parent, name);
			grid.m_callback_object = callback;
			grid.m_prefab = new GameObject(typeof(TRow).Name);
			TRow item = grid.m_prefab.AddComponent<TRow>();
			if (row != null) row(item);
			return grid;
		}
	}

	/// <summary>The content-open guide's buttons call the page's click, then their screen switcher if any (the prefab's click wiring).</summary>
	public class ContentsOpenButtons : MonoBehaviour
	{
		void Awake()
		{
			PageContentsOpenLobby page = GetComponent<PageContentsOpenLobby>();
			Wire(page.m_shopBtn, page.OnClickNormalShop);
			Wire(page.m_soulSpringBtn, page.OnClickSoulSpring);
			Wire(page.m_specialWeekBtn, page.OnClickSpecialWeek);
			Wire(page.m_specialUnityStoneBtn, page.OnClickSpecialUnityStone);
			Wire(page.m_goldMineBtn, page.OnClickGoldmine);
			Wire(page.m_arenaBtn, page.OnClickArena);
			Wire(page.m_guildBtn, page.OnClickGuild);
			Wire(page.m_soulPieceBtn, page.OnClickSoulStone);
			Wire(page.m_specialExplorerBtn, page.OnClickSpecialExplorer);
			Wire(page.m_specialInfiniteBtn, page.OnClickSpecialInfinite);
			Wire(page.m_soulGambleBtn, page.OnClickSoulGamble);
			Wire(page.m_restaurantBtn, page.OnClickRestaurant);
		}

		static void Wire(UIButton button, EventDelegate.Callback click)
		{
			button.onClick.Add(new EventDelegate(click));
			sgs_ScreenSwitcher switcher = button.GetComponent<sgs_ScreenSwitcher>();
			if (switcher != null)
				button.onClick.Add(new EventDelegate(switcher, "OnClick"));
		}
	}

	/// <summary>Logs each panel as it shows, so the player's log tells which screen the next input line clicks on.</summary>
	public class ShownPanel : MonoBehaviour
	{
		void OnShow()
		{
			sgs_Screen screen = GetComponentInParent<sgs_Screen>();
			EngineHost.Log("[UnityPlayer] shows " + (screen != null ? screen.m_screenName + "/" : "") + name);
		}
	}
}
