// Stand-in for the Unity project's screen prefabs of the arena, the PvP league and its defence towers, the guild and
// guild war, friends, mercenaries and friend visits, and the popups and rows they load.
using System;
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
				// the rules, shown by their button only (the page's back closes them first)
				page.m_ruleView.SetActive(false);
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
			Screen("PVP", Panel<PagePvpTopInfo>("PvpTopInfo"), Panel<PagePvp>("PVP", page => page.m_topInfo = page.transform.parent.GetComponentInChildren<PagePvpTopInfo>(true)));
			Screen("PVPLeagueInfo", Panel<PagePvpLeagueInfo>("PVPLeagueInfo", page =>
			{
				page.m_toggles = Slots<UIToggle>(page.gameObject, "Tab", 2);
				Add<GridManager>(page.m_gridPanel, "Grid");
			}));
			EngineHost.RegisterPrefab("ui/prefabs/Lobby/Renderer/PVPRankRenderer", typeof(ItemPvpRank));
			EngineHost.RegisterPrefab("ui/prefabs/Lobby/Renderer/PVPLogRenderer", typeof(ItemPvpLog));
			Screen("PVPPlayerInfo", Panel<PagePvpTopInfo>("PvpTopInfo"), Panel<PagePvpPlayerInfo>("PVPPlayerInfo", page => page.m_topInfo = page.transform.parent.GetComponentInChildren<PagePvpTopInfo>(true)));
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

			// the guild war: its lobby, the defenders' setting on the map, the buffs, the war map, contribution, fight log,
			// ranking and rewards
			Screen("Guildwars_Lobby", Panel<PageGuildWarLobby>("Guildwars_Lobby"));
			Screen("Guildwars_MemberSetting", Panel<PageGuildWarMemberSetting>("Guildwars_MemberSetting", page =>
			{
				page.m_attackBuffGridManager = Grid<ItemGuildWarBuff>(page.gameObject, "AttackBuffs");
				page.m_defenceBuffGridManager = Grid<ItemGuildWarBuff>(page.gameObject, "DefenceBuffs");
				Grid<ItemGuildWarMember>(page.m_memberGridPanel, "Grid");
				page.m_unitList = Slots<ItemUnitPortrait>(page.m_memberDetailInfoView, "Unit", 4);
			}));
			EngineHost.RegisterPrefab("ui/prefabs/Lobby/Renderer/Guild/GuildWarSetting_Map1", root => WarMap<ItemGuildWarSettingMap, ItemGuildWarSettingTerritory>(root,
				(map, n) => map.m_territoryCount = n, (territory, start, n) => { territory.m_startIndex = start; territory.m_castleCount = n; }, castle =>
				{
					castle.AddComponent<UIButton>();
					GameObject user = Child(castle, "Castle_UserInfo");
					Add<UILabel>(Add<UITexture>(user, "Texture_User").gameObject, "Label_Lv");
					Add<UILabel>(user, "Label_Id");
					Child(castle, "Sprite_Arrow");
					Add<UILabel>(Child(castle, "Castle_Lock"), "Label_Price");
					castle.AddComponent<ItemGuildWarSettingCastle>();
				}));
			Screen("Guildwars_BuffBuy", Panel<PageGuildWarBuyBuff>("Guildwars_BuffBuy", page => Grid<ItemGuildWarBuyBuff>(page.m_buffGridPanel, "Grid")));
			Screen("Guildwars_Territory", Panel<PageGuildWarBattleMap>("Guildwars_Territory", page =>
			{
				page.m_myGuildAttackBuffGrid = Grid<ItemGuildWarBuff>(page.gameObject, "MyAttackBuffs");
				page.m_myGuildDefenceBuffGrid = Grid<ItemGuildWarBuff>(page.gameObject, "MyDefenceBuffs");
				page.m_enemyGuildAttackBuffGrid = Grid<ItemGuildWarBuff>(page.gameObject, "EnemyAttackBuffs");
				page.m_enemyGuildDefenceBuffGrid = Grid<ItemGuildWarBuff>(page.gameObject, "EnemyDefenceBuffs");
				page.m_unitList = Slots<ItemUnitPortrait>(page.m_castleDetailInfoView, "Unit", 4);
			}));
			EngineHost.RegisterPrefab("ui/prefabs/Lobby/Renderer/Guild/GuildWar_Map1", root => WarMap<ItemGuildWarBattleMap, ItemGuildWarBattleTerritory>(root,
				(map, n) => map.m_territoryCount = n, (territory, start, n) => { territory.m_startIndex = start; territory.m_castleCount = n; }, castle =>
				{
					GameObject user = Child(castle, "Castle_UserInfo");
					user.AddComponent<UISprite>();
					user.AddComponent<UIButton>();
					Child(user, "Combat_Effect");
					Child(user, "AttackAbleMark");
					GameObject face = Add<UITexture>(user, "Texture_User").gameObject;
					Add<UILabel>(face, "Label_Lv");
					Add<UILabel>(face, "Label_NickName");
					foreach (string state in new[] { "Castle_Lock", "Castle_Hiden", "Castle_Destroy" })
						Child(castle, state);
					castle.AddComponent<ItemGuildWarBattleCastle>();
				}));
			Screen("Guildwars_Contribution", Panel<PageGuildWarContribution>("Guildwars_Contribution", page => Grid<ItemGuildWarContribution>(page.m_gridPanel, "Grid")));
			Screen("Guildwars_FightLog", Panel<PageGuildWarFightLog>("Guildwars_FightLog", page => Grid<ItemGuildWarFightLog>(page.m_gridPanel, "Grid")));
			Screen("Guildwars_Ranking", Panel<PageGuildWarRank>("Guildwars_Ranking", page => Grid<ItemGuildWarRank>(page.m_gridPanel, "Grid")));
			Screen("Guildwars_Reward", Panel<PageGuildWarReward>("Guildwars_Reward", page =>
			{
				Grid<ItemGuildWarPersonalReward>(page.m_personalRewardGridPanel, "Grid", null, row =>
				{
					row.m_contribute = Slots<UILabel>(row.gameObject, "Contribute", 5);
					row.m_reward = Slots<UILabel>(row.gameObject, "Reward", 5);
				});
				Grid<ItemGuildWarWinReward>(page.m_winRewardGridPanel, "Grid", null, row =>
				{
					row.m_scoreRange = Slots<UILabel>(row.gameObject, "Score", 4);
					row.m_rewardMoney = Slots<UILabel>(row.gameObject, "Money", 4);
				});
			}));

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

		/// <summary>
		/// A guild war map: its Texture_Map with two territories of three castles each (the game-server stand-in's map), each
		/// territory carrying TTerritory and its castles laid out by castle.
		/// </summary>
		static void WarMap<TMap, TTerritory>(GameObject root, Action<TMap, int> map, Action<TTerritory, int, int> territory, Action<GameObject> castle)
			where TMap : Component where TTerritory : Component
		{
			GameObject texture = Child(root, "Texture_Map");
			for (int t = 0; t < 2; ++t)
			{
				GameObject area = Child(texture, "Territory_" + (t + 1));
				for (int c = 0; c < 3; ++c)
					castle(Child(area, "Castle_" + (c + 1)));
				territory(area.AddComponent<TTerritory>(), t * 3, 3);
			}
			map(root.AddComponent<TMap>(), 2);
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
