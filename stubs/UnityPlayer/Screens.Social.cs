// Stand-in for the Unity project's screen prefabs of the arena, the PvP league and its defence towers, the guild and
// guild war, friends, mercenaries and friend visits (jobs J13, J24-J31, J50-J52), and the popups and rows they load.
using System.Linq;
using UnityEngine;

namespace UnityPlayer
{
	public static partial class Screens
	{
		static partial void RegisterSocial()
		{
			// the arena: three opponents and the five defenders of the own team
			Screen("Arena", Panel<PageArena>("Arena", page =>
			{
				page.m_arenaEnemy = Slots<ItemArenaEnemy>(page.gameObject, "Enemy", 3);
				page.m_arenaTeamUnit = Slots<ItemTeamUnit>(page.gameObject, "Defender", 5);
			}));
			Screen("ArenaLog", Panel<PageArenaLog>("ArenaLog", page => Grid<ItemArenaLog>(page.m_gridPanel, "Grid")));
			Screen("ArenaRanking", Panel<PageArenaRanking>("ArenaRanking", page => Grid<ItemArenaRanking>(page.m_gridPanel, "Grid")));
			Screen("ArenaTitle", Panel<PageArenaTitle>("ArenaTitle", page => Grid<ItemArenaTitle>(page.m_gridPanel, "Grid")));
			Screen("ArenaResult", Panel<PageArenaResult>("ArenaResult"));
			// one line per DB_reward_arena row, found by the names PageArenaReward.Awake looks for
			Screen("ArenaReward", Panel<PageArenaReward>("ArenaReward", page =>
			{
				
				page.m_arenaRankRewardList = new PageArenaReward.RankRewardInfo[DB.GetTable(DF.TABLE.DB_reward_arena).Count];
				for (int i = 0; i < page.m_arenaRankRewardList.Length; ++i)
				{
					page.m_arenaRankRewardList[i] = new PageArenaReward.RankRewardInfo();
					GameObject line = Child(page.m_rankingReward, "Ranking" + (i + 1));
					Add<UILabel>(Add<UILabel>(line, "Label_ranking_min").gameObject, "Label_ranking_max");
					Add<UILabel>(Add<UISprite>(line, "Sprite_diamond").gameObject, "Label_Value");
					Add<UILabel>(Add<UISprite>(line, "Sprite_Topaz").gameObject, "Label_Value");
				}
			}));
			EngineHost.RegisterPrefab("ui/prefabs/Lobby/Common/ArenaEnemyInfoPopup", root => root.AddComponent<ArenaEnemyInfoPopup>().m_unitList = Slots<ItemUnitPortrait>(root, "Unit", 5));

			// the PvP league: its camp with the top bar, the league's ranking and battle log (rows are the renderers), an
			// opponent's camp, the defence towers with their nine slots, and another user's units
			Screen("PVP", Panel<PagePvp>("PVP", page => page.m_topInfo = Add<PagePvpTopInfo>(page.gameObject, "PvpTopInfo")));
			Screen("PVPLeagueInfo", Panel<PagePvpLeagueInfo>("PVPLeagueInfo", page =>
			{
				page.m_toggles = Slots<UIToggle>(page.gameObject, "Tab", 2);
				Add<GridManager>(page.m_gridPanel, "Grid");
			}));
			EngineHost.RegisterPrefab("ui/prefabs/Lobby/Renderer/PVPRankRenderer", typeof(ItemPvpRank));
			EngineHost.RegisterPrefab("ui/prefabs/Lobby/Renderer/PVPLogRenderer", typeof(ItemPvpLog));
			Screen("PVPPlayerInfo", Panel<PagePvpPlayerInfo>("PVPPlayerInfo", page => page.m_topInfo = Add<PagePvpTopInfo>(page.gameObject, "PvpTopInfo")));
			Screen("RewardRecieve", Panel<PagePvpReceiveReward>("RewardRecieve"));
			Screen("PVPTowerEdit", Panel<PagePvpTowerEdit>("PVPTowerEdit", page =>
			{
				Grid<ItemTower>(page.m_gridPanel, "Grid", null, row => row.gameObject.AddComponent<UIToggle>());
				page.m_equipedTowerList = Slots<ItemEquipedTower>(page.gameObject, "Slot", 9);
			}));
			Screen("TowerEvolution", Panel<PagePvpTowerEvolution>("TowerEvolution"));
			Screen("OtherPlayerUnitList", Panel<PageOtherPlayerUnitList>("OtherPlayerUnitList", page =>
			{
				page.m_equipments = Slots<ItemEquipment>(page.gameObject, "Equipment", EvvaTec.Marshaler.EquipmentSlot_TotalCount);
				page.m_unitDetailInfoView = Add<UnitDetailInfoView>(page.gameObject, "DetailInfo");
				page.m_unitDetailInfoView.m_basicStatGridManager = Grid<ItemUnitDetailInfo>(page.m_unitDetailInfoView.gameObject, "BasicStat");
				page.m_unitDetailInfoView.m_specialStatGridManager = Grid<ItemUnitDetailInfo>(page.m_unitDetailInfoView.gameObject, "SpecialStat");
				Grid<ItemPvpUnitInfo>(page.m_gridPanel, "Grid");
			}));

			// the guild: search, create/change, info, members and applicants, with its chat box as a second panel
			Screen("Guild", Panel<PageGuild>("Guild", page =>
			{
				page.m_searchGuild = Add<GuildSearchView>(page.gameObject, "Search");
				Grid<ItemGuildInfoRecommend>(page.m_searchGuild.m_gridPanel, "Grid");
				page.m_createAndChangeGuild = Add<GuildCreateAndChangeView>(page.gameObject, "CreateAndChange");
				page.m_createAndChangeGuild.m_guildName.gameObject.AddComponent<BoxCollider>();
				page.m_createAndChangeGuild.m_guildDescription.gameObject.AddComponent<UILabel>();
				page.m_createAndChangeGuild.m_guildNotice.gameObject.AddComponent<UILabel>();
				page.m_guildInfo = Add<GuildInfoView>(page.gameObject, "Info");
				page.m_guildMemberList = Add<GuildMemberListView>(page.gameObject, "Members");
				Grid<ItemGuildMemberInfo>(page.m_guildMemberList.m_gridPanel, "Grid");
				page.m_guildJoinRequestListView = Add<GuildJoinRequestListView>(page.gameObject, "Applicants");
				Grid<ItemGuildJoinRequestMember>(page.m_guildJoinRequestListView.m_gridPanel, "Grid");
			}), Panel<PageChatting>("Chatting", page =>
			{
				page.m_menuObjects = Enumerable.Range(0, 3).Select(i => Child(page.gameObject, "Menu" + i)).ToArray();
				page.m_toggleMenu = Slots<UIToggle>(page.gameObject, "Tab", 3);
				page.m_chatView = Add<ChatView>(page.gameObject, "Chat");
				Grid<ItemChat>(page.m_chatView.m_gridPanel, "Grid");
				page.m_gridMgrGameFriend = Grid<ItemChatFriend>(page.gameObject, "Friends");
			}));
			Screen("GuildMark", Panel<PageGuildMark>("GuildMark"));
			Screen("GuildDonation", Panel<PageGuildDonation>("GuildDonation"));

			// friends: the Facebook, game, recommend and mercenary tabs (in FRIEND_MENU's order), each list's rows; the
			// friendship point summary, the mercenary choice and its confirmation, a friend's units and the friendly battle
			Screen("FriendSystem", Panel<PageFriend>("FriendSystem", page =>
			{
				page.m_menuObjects = Enumerable.Range(0, 4).Select(i => Child(page.gameObject, "Menu" + i)).ToArray();
				page.m_toggleMenu = Slots<UIToggle>(page.gameObject, "Tab", 4);
				page.m_gridMgrFacebookFriends = Grid<ItemFriend>(page.m_menuObjects[(int)FRIEND_MENU.FACEBOOK], "Friends");
				page.m_gridMgrGameFriends = Grid<ItemFriend>(page.m_menuObjects[(int)FRIEND_MENU.GAME], "Friends");
				page.m_gridMgrRequestFriends = Grid<ItemFriend>(page.m_menuObjects[(int)FRIEND_MENU.RECOMMEND], "Requests");
				page.m_gridMgrRecommendFriends = Grid<ItemFriend>(page.m_menuObjects[(int)FRIEND_MENU.RECOMMEND], "Recommended");
			}));
			Screen("FriendPopup", Panel<PageFriendshipPointInOut>("FriendPopup"));
			Screen("MercenarySelectPopup", Panel<PageRegistMercenaryPopup>("MercenarySelectPopup", page => page.m_gridMgrUnit = Grid<ItemRegistMercenary>(page.gameObject, "Units")));
			Screen("MercenaryRegistrationPopup", Panel<PageRegistConfirmMercenaryPopup>("MercenaryRegistration"), Panel<PageSettlementCostsMercenaryPopup>("MercenarySettlementCosts"));
			Screen("FriendlyBattle", Panel<PageFriendBattle>("FriendlyBattle", page => page.m_unitList = Slots<ItemUnitPortrait>(page.gameObject, "Unit", 5)));
		}

		/// <summary>n children of parent named name0..n-1, each carrying T (a page's fixed slots).</summary>
		static T[] Slots<T>(GameObject parent, string name, int n) where T : Component
		{
			T[] slots = new T[n];
			for (int i = 0; i < n; ++i)
				slots[i] = Add<T>(parent, name + i);
			return slots;
		}
	}
}
