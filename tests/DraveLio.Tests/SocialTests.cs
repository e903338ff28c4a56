using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The arena, the PvP league and its towers, guilds, guild chat and guild war, friends, mercenaries, friend visits and
// Facebook, each started from its lobby button, against the game-server stand-in with other
// users it holds.
[Collection("Engine")]
public class SocialTests
{
	// the user at level 15 (arena, league and guild are open) with one guardian, in the lobby after a log-in
	static GameServer.Server EnterLobby(Action<GameServer.Account> setup = null)
	{
		return StagesTests.EnterLobby(a =>
		{
			a.exp = 10500;
			if (setup != null) setup(a);
		});
	}

	static GameServer.Account Me(GameServer.Server server) { return StagesTests.Account(server); }

	// another user the stand-in holds, with one weak unit
	static GameServer.Account Other(GameServer.Server server, string name, Action<GameServer.Account> setup = null)
	{
		GameServer.Account other = server.CreateAccount(Guid.NewGuid());
		other.nickname = name;
		other.exp = 10500;
		other.units.Add(StagesTests.Unit(5010));
		if (setup != null) setup(other);
		return other;
	}

	// the account's first unit defends its guild in wars
	static void Defends(GameServer.Account account)
	{
		account.teams.Add(new GameTeamInfoData { teamType = GameTeamDBType.Guild_Defensive, leaderUnit = account.units[0].uuid, teamUnitList = new List<Guid> { account.units[0].uuid } });
	}

	static void Befriend(GameServer.Account a, GameServer.Account b)
	{
		a.friends.Add(new FriendInfo { friendUUID = b.uuid, friendNickname = b.nickname, friendFenretoID = "" });
		b.friends.Add(new FriendInfo { friendUUID = a.uuid, friendNickname = a.nickname, friendFenretoID = "" });
	}

	// frames until a request sent past the queue (the guild war's) has its answer shown
	static void Until(Func<bool> shown)
	{
		Harness.Pump(shown);
		StagesTests.Frames();
	}

	static void Ok()
	{
		Util.GetPanelComponent<PageReport>("Report2").OnOK();
		StagesTests.Frames();
	}

	static T Row<T>(GridManager grid, Func<T, bool> which = null) where T : Component
	{
		return grid.ITEMS.Select(item => item.GetComponent<T>()).First(row => which == null || which(row));
	}

	// the arena lists the nearest-ranked users; beating a better-ranked one by frames takes its rank and pays its
	// rank's topaz, and the arena log shows the match
	[Fact]
	public void AnArenaWinOverABetterRankedUserTakesItsRank()
	{
		using var server = EnterLobby();
		GameServer.Account ann = Other(server, "Ann", a => a.arenaRank = 1);
		Other(server, "Bob", a => a.arenaRank = 2);
		Lobby.Instance.OnClickArena();
		StagesTests.Frames();
		PageArena arena = PageArena.Instance;
		Assert.Equal("3", arena.m_ranking.text);
		Assert.Equal(new[] { "Ann", "Bob" }, arena.m_arenaEnemy.Where(e => e.gameObject.activeSelf).Select(e => e.m_name.text).OrderBy(n => n));

		arena.m_arenaEnemy.Single(e => e.m_name.text == "Ann").OnClickFight();
		StagesTests.Frames();
		StagesTests.StartWithFirstUnit();
		IngameResult result = StagesTests.Fight(SCENE_STATE.Game_PVP);
		Assert.True(result.IsCleared);
		Assert.Equal(1, result.m_clearInfoColosseum.currentRank);
		Assert.Equal(Tables("DB_reward_arena", 1, 3), result.m_clearInfoColosseum.topaz);
		Assert.Equal((1, 3), (Me(server).arenaRank, ann.arenaRank));
		Assert.Equal(Tables("DB_reward_arena", 1, 3), Me(server).topaz);

		StagesTests.BackToLobby(result.OnClickClearGameToStageSelect);
		PageArena.Instance.OnClickArenaLog();
		StagesTests.Frames();
		ItemArenaLog log = Row<ItemArenaLog>(Util.GetPanelComponent<PageArenaLog>("ArenaLog").m_gridPanel.GetComponentInChildren<GridManager>());
		Assert.Equal("Ann", log.m_userName.text);
		Assert.True(log.m_win.gameObject.activeSelf);
		Harness.End();
	}

	static int Tables(string table, int row, int column) { return GameServer.Tables.Int(table, row, column); }

	// the week's end pays each ranked user its DB_reward_arena row and the arena shows last week's rank once; the
	// play-time reset is refused outside the week's closing minutes
	[Fact]
	public void TheArenaWeeksEndPaysTheRanksRewardAndShowsIt()
	{
		using var server = EnterLobby(a => { a.arenaRank = 2; a.jewel = 100; });
		Other(server, "Ann", a => a.arenaRank = 1);
		server.EndSeason();
		Lobby.Instance.OnClickArena();
		StagesTests.Frames();
		PageArenaResult week = Util.GetPanelComponent<PageArenaResult>("ArenaResult");
		Assert.True(week.gameObject.activeInHierarchy);
		Assert.Equal("2", week.m_lastWeekRank.text);
		Assert.Equal(Tables("DB_reward_arena", 2, 3), Me(server).topaz);
		Assert.Equal(100 + Tables("DB_reward_arena", 2, 5), Me(server).jewel);

		PageArena.Instance.RequestWaitPlayTimeReset();
		StagesTests.Frames();
		Assert.Equal(100 + Tables("DB_reward_arena", 2, 5), Me(server).jewel);
		Harness.End();
	}

	// the league finds the nearest opponent for gold, a won match by frames moves ranking points, pays the league's
	// game gold and logs the loss in the defender's history
	[Fact]
	public void ALeagueMatchAgainstTheNearestOpponentIsWon()
	{
		using var server = EnterLobby(a => { a.league = LeagueType.Bronze; a.rankingPoint = 30; a.gold = 500; a.staminaSword = 2; });
		GameServer.Account ann = Other(server, "Ann", a => { a.league = LeagueType.Bronze; a.rankingPoint = 40; });
		Other(server, "Bob", a => { a.league = LeagueType.Bronze; a.rankingPoint = 90; });
		Lobby.Instance.OnClickPvp();
		StagesTests.Frames();
		Assert.Equal("30", PagePvp.Instance.m_pvpScore.text);
		PagePvp.Instance.FindRandomUser();
		StagesTests.Frames();
		PagePvpPlayerInfo opponent = Util.GetPanelComponent<PagePvpPlayerInfo>("PVPPlayerInfo");
		Assert.Equal("Ann", opponent.m_userName.text);
		// the search costs the Bronze league's DB_reward_pvp cost, which the top bar shows
		int gold = 500 - Tables("DB_reward_pvp", 1, 3);
		Assert.Equal(gold.ToString(), opponent.m_topInfo.m_money.text);

		opponent.StartPvp();
		StagesTests.Frames();
		StagesTests.StartWithFirstUnit();
		Assert.True(StagesTests.Fight(SCENE_STATE.Game_PVP).IsCleared);
		Assert.Equal((40, 30), (Me(server).rankingPoint, ann.rankingPoint));
		Assert.Equal(gold + Tables("DB_reward_pvp", 1, 5), Me(server).gold);
		Assert.Equal(PvpResultType.Lose, Assert.Single(ann.pvpHistory).isWin);
		Harness.End();
	}

	// a defence lost to another user is avenged from the battle log; the win pays the league's revenge gold
	[Fact]
	public void ALostDefenceIsAvengedFromTheLog()
	{
		GameServer.Account ann = null;
		using var server = EnterLobby(a => a.league = LeagueType.Bronze);
		ann = Other(server, "Ann", a => { a.league = LeagueType.Bronze; a.rankingPoint = 40; });
		Me(server).pvpHistory.Add(new PvpHistoryInfo { uuid = Guid.NewGuid(), loginID = ann.uuid, nickname = "Ann", isWin = PvpResultType.Lose, rankingPoint = 40 });
		Lobby.Instance.OnClickPvp();
		StagesTests.Frames();
		PagePvp.Instance.OnClickOpenLeagueInfo();
		StagesTests.Frames();
		Util.GetPanelComponent<PagePvpLeagueInfo>("PVPLeagueInfo").OpenPvpLog();
		StagesTests.Frames();
		ItemPvpLog log = UnityEngine.Object.FindObjectOfType<ItemPvpLog>();
		Assert.True(log.m_revenge.activeSelf);
		log.OnClickRevenge();
		StagesTests.Frames();
		StagesTests.StartWithFirstUnit();
		Assert.True(StagesTests.Fight(SCENE_STATE.Game_PVP).IsCleared);
		Assert.Equal(PvpResultType.RevengeWin, Me(server).pvpHistory[0].isWin);
		Assert.Equal(Tables("DB_reward_pvp", 1, 7), Me(server).gold);
		Assert.Equal(PvpResultType.Lose, Assert.Single(ann.pvpHistory).isWin);
		Harness.End();
	}

	// the league period's end pays the league's weekly gems and the place's DB_reward_rank gems, moves each member to
	// the league its points reach and tells the user, whose PvP page shows it
	[Fact]
	public void TheLeaguePeriodsEndPaysAndMovesTheLeague()
	{
		using var server = EnterLobby(a => { a.league = LeagueType.Bronze; a.rankingPoint = 150; });
		Other(server, "Ann", a => { a.league = LeagueType.Bronze; a.rankingPoint = 40; });
		Lobby.Instance.OnClickPvp();
		StagesTests.Frames();
		server.EndSeason();
		Harness.Pump(() => PagePvp.Instance.m_pvpRatingName.text.StartsWith(Util.GetLeagueName(LeagueType.Silver)));
		Assert.Equal(LeagueType.Silver, Me(server).league);
		Assert.Equal(Tables("DB_reward_pvp", 1, 9) + Tables("DB_reward_rank", 1, 2), Me(server).jewel);
		Harness.End();
	}

	static GameTowerInfo Tower(int soul)
	{
		return new GameTowerInfo { uuid = Guid.NewGuid(), referenceIndex = soul, unitRating = (RatingLevel)1, unitPromotion = (PromotionLevel)1, activeSkillLevel = new short[3] };
	}

	// the PvP page knows the user's towers; they deploy into a slot and move, evolve for DB_soul_rating_info's stones
	// (refused where DB_tower_evolution has no next rating) and sell for its gold
	[Fact]
	public void DefenceTowersDeployMoveEvolveAndSell()
	{
		using var server = EnterLobby(a => { a.multiPiece = 30; a.towers.Add(Tower(1130)); a.towers.Add(Tower(2130)); });
		Lobby.Instance.OnClickPvp();
		StagesTests.Frames();
		PagePvp.Instance.OnClickTowerEdit();
		StagesTests.Frames();
		PagePvpTowerEdit edit = PagePvp.Instance.m_pagePvpTowerEdit;
		Assert.Equal(2, edit.m_gridPanel.GetComponentInChildren<GridManager>().Count);
		Row<ItemTower>(edit.m_gridPanel.GetComponentInChildren<GridManager>(), t => t.TowerData.BaseID == 1130).SelectItem();
		edit.OnClickJoin();
		edit.m_equipedTowerList[4].SelectItem();
		StagesTests.Frames();
		edit.OnClickMove();
		edit.m_equipedTowerList[0].SelectItem();
		StagesTests.Frames();
		GameServer.Account me = Me(server);
		Assert.Equal(me.towers[0].uuid, me.towerSlots[0]);
		Assert.Equal(Guid.Empty, me.towerSlots[4]);
		edit.OnClickExit();
		StagesTests.Frames();

		edit.OnClickEvolution();
		StagesTests.Frames();
		Util.GetPanelComponent<PagePvpTowerEvolution>("TowerEvolution").RequestEvolutionTower();
		StagesTests.Frames();
		Assert.Equal((RatingLevel)2, me.towers[0].unitRating);
		// the stones its page shows, on the server and the client
		int stones = 30 - Tables("DB_soul_rating_info", 2, 9);
		Assert.Equal((stones, stones), (me.multiPiece, App.Instance.m_userData.ArcaneStone));
		Row<ItemTower>(edit.m_gridPanel.GetComponentInChildren<GridManager>(), t => t.TowerData.BaseID == 2130).SelectItem();
		edit.OnClickEvolution();
		StagesTests.Frames();
		Util.GetPanelComponent<PagePvpTowerEvolution>("TowerEvolution").RequestEvolutionTower();
		StagesTests.Frames();
		Assert.Equal((RatingLevel)1, me.towers[1].unitRating);

		edit.OnClickSell();
		StagesTests.Frames();
		Ok();
		Assert.Single(me.towers);
		Assert.Equal(Tables("DB_soul_rating_info", 1, 10), me.gold);
		Assert.Equal(me.towers[0].uuid.ToString(), Row<ItemTower>(edit.m_gridPanel.GetComponentInChildren<GridManager>()).TowerData.Inst);
		Harness.End();
	}

	// the guild page recommends the guilds there are; a free join makes the user a member of the guild it shows,
	// whose attendance pays DB_guild_attendance_reward (one made before the last 05:00, where the day starts, leaves the
	// day's to take, a second that day nothing), and a leave goes back to the list; a new guild costs its price and
	// makes the user its master, whose free cheer-up gives the members DB_guild_cheerup_reward's stamina, and donation
	// turns gold and jewels into guild money
	[Fact]
	public void AGuildCreatedFromTheGuildPageIsRunByItsMaster()
	{
		using var server = EnterLobby(a => { a.gold = 350000; a.jewel = 100; a.guildAttendance = DateTime.Now.AddHours(-5).Date.AddHours(5).AddMinutes(-1).ToUniversalTime(); });
		GameServer.Account ann = Other(server, "Ann");
		server.CreateGuild(ann, new GuildSetupInfo { guildName = "Knights", description = "", noticeMessage = "" });
		Lobby.Instance.OnClickGuild();
		StagesTests.Frames();
		PageGuild page = PageGuild.Instance;
		ItemGuildInfoRecommend knights = Row<ItemGuildInfoRecommend>(page.m_searchGuild.m_gridPanel.GetComponentInChildren<GridManager>());
		Assert.Equal("Knights", knights.m_guildName.text);

		GameServer.Account me = Me(server);
		knights.OnClickPreviewGuild();
		StagesTests.Frames();
		page.m_guildInfo.OnClickGuildJoin();
		StagesTests.Frames();
		Ok();
		Assert.Equal(("2", 2), (page.m_guildInfo.m_curMemberCount.text, (int)App.Instance.m_ownGuildInfo.memberCount));
		page.m_guildInfo.OnClickAttendance();
		StagesTests.Frames();
		Assert.Equal("1 EXP", page.m_guildInfo.m_guildExp.text);
		int item = Tables("DB_guild_attendance_reward", 1, 2), count = Tables("DB_guild_attendance_reward", 1, 3);
		Assert.Equal((count, count), (me.items.Single(i => i.referenceIndex == item).itemCount, App.Instance.GetItemData(item).ItemCount));
		// before 05:00 the page sends again (the last attendance then lies before the day's 05:00): the stand-in refuses it
		App.Instance.m_ownGuildMemberInfo.lastAttendanceMinAgo = 1440;
		page.m_guildInfo.OnClickAttendance();
		StagesTests.Frames();
		Assert.Equal("1 EXP", page.m_guildInfo.m_guildExp.text);
		Assert.Equal((count, count), (me.items.Single(i => i.referenceIndex == item).itemCount, App.Instance.GetItemData(item).ItemCount));
		page.m_guildInfo.OnClickGuildOut();
		StagesTests.Frames();
		Ok();
		Assert.True(page.m_searchGuild.gameObject.activeInHierarchy);

		page.OnClickCreateGuild();
		page.m_createAndChangeGuild.m_guildName.value = "Rangers";
		page.m_createAndChangeGuild.OnClickCreateGuild();
		StagesTests.Frames();
		Assert.Equal(50000, me.gold);
		Assert.Equal(GuildMemberGrade.Master, me.guildGrade);
		Assert.Equal("Rangers", page.m_guildInfo.m_guildName.text);

		int stamina = me.stamina + Tables("DB_guild_cheerup_reward", 1, 2);
		page.m_guildInfo.OnClickCheerUp();
		StagesTests.Frames();
		Ok();
		Assert.Equal((stamina, stamina), (me.stamina, App.Instance.m_userData.Stamina));
		Assert.True(App.Instance.m_ownGuildInfo.cheerUpRemainSec > 0);

		page.m_guildInfo.OnClickDonation();
		StagesTests.Frames();
		PageGuildDonation donation = Util.GetPanelComponent<PageGuildDonation>("GuildDonation");
		donation.OnClickIncreaseJewel();
		donation.OnClickIncreaseGold();
		donation.OnClickDonation();
		StagesTests.Frames();
		Ok();
		Assert.Equal((90, 49000L), (me.jewel, me.gold));
		Assert.Equal("6", page.m_guildInfo.m_guildMoney.text);
		Harness.End();
	}

	// a guild asking for approval takes the joiner as an applicant; its master approves the applicant from the
	// request list, raises a member's grade and kicks another out
	[Fact]
	public void AMasterApprovesAnApplicantAndManagesMembers()
	{
		using var server = EnterLobby();
		GameServer.Account me = Me(server);
		Guid guild = server.CreateGuild(me, new GuildSetupInfo { guildName = "Knights", description = "", noticeMessage = "", joiningApprovalType = GuildJoiningApprovalType.Request });
		GameServer.Account ann = Other(server, "Ann", a => { a.guildUUID = guild; a.guildGrade = GuildMemberGrade.Applicant; });
		GameServer.Account bob = Other(server, "Bob", a => { a.guildUUID = guild; a.guildGrade = GuildMemberGrade.NormalMember; });
		Lobby.Instance.OnClickGuild();
		StagesTests.Frames();
		PageGuild page = PageGuild.Instance;
		page.OnClickGuildJoinRequestListView();
		StagesTests.Frames();
		ItemGuildJoinRequestMember applicant = Row<ItemGuildJoinRequestMember>(page.m_guildJoinRequestListView.m_gridPanel.GetComponentInChildren<GridManager>());
		Assert.Equal("Ann", applicant.m_nickname.text);
		applicant.OnClickJoinAccept();
		StagesTests.Frames();
		Assert.Equal(GuildMemberGrade.NormalMember, ann.guildGrade);

		page.OnClickGuildMemberList();
		StagesTests.Frames();
		GridManager members = page.m_guildMemberList.m_gridPanel.GetComponentInChildren<GridManager>();
		Assert.Equal(3, members.Count);
		Row<ItemGuildMemberInfo>(members, m => m.m_nickname.text == "Ann").OnSelect();
		page.m_guildMemberList.OnClickGradeUp();
		StagesTests.Frames();
		Assert.Equal(GuildMemberGrade.SubMaster, ann.guildGrade);
		Row<ItemGuildMemberInfo>(members, m => m.m_nickname.text == "Bob").OnSelect();
		page.m_guildMemberList.OnClickKickOut();
		StagesTests.Frames();
		Assert.Equal(Guid.Empty, bob.guildUUID);
		Harness.End();
	}

	// the guild page's chat box sends a line, and the chat list brings it back with the sender's level and name
	[Fact]
	public void AGuildChatLineComesBackIntoTheChat()
	{
		using var server = EnterLobby(a => a.nickname = "Me");
		server.CreateGuild(Me(server), new GuildSetupInfo { guildName = "Knights", description = "", noticeMessage = "" });
		Lobby.Instance.OnClickGuild();
		StagesTests.Frames();
		ChatView chat = PageChatting.Instance.m_chatView;
		chat.OpenChat();
		chat.m_messageInput.value = "hello \"all\"";
		chat.OnClickSendMessage();
		StagesTests.Frames();
		ItemChat line = Row<ItemChat>(chat.m_gridPanel.GetComponentInChildren<GridManager>());
		Assert.Equal(("Me", "hello all", "Lv.15"), (line.m_name.text, line.m_message.text, line.m_level.text));
		Harness.End();
	}

	// the master buys a defence buff with donated guild money, sets the defenders on the war map and joins; the guild
	// waiting is matched, the battle map's top bar shows the buff in the defence grid, one of its territories is
	// attacked and won by frames for its castles' points, and the war's end pays the victory and contribution rewards
	[Fact]
	public void AGuildWarIsJoinedFoughtAndWon()
	{
		using var server = EnterLobby(a => { Defends(a); a.jewel = 200; });
		GameServer.Account me = Me(server);
		Guid mine = server.CreateGuild(me, new GuildSetupInfo { guildName = "Knights", description = "", noticeMessage = "" });
		Other(server, "Ann", a => { a.guildUUID = mine; a.guildGrade = GuildMemberGrade.NormalMember; Defends(a); });
		GameServer.Account bob = Other(server, "Bob", Defends), cid = Other(server, "Cid", Defends);
		Guid rangers = server.CreateGuild(bob, new GuildSetupInfo { guildName = "Rangers", description = "", noticeMessage = "" });
		cid.guildUUID = rangers;
		cid.guildGrade = GuildMemberGrade.NormalMember;
		server.JoinWar(rangers, new List<GuildBattleDefenseUserData> { new GuildBattleDefenseUserData { stageIndex = 0, userUUID = bob.uuid }, new GuildBattleDefenseUserData { stageIndex = 1, userUUID = cid.uuid } });
		Lobby.Instance.OnClickGuild();
		StagesTests.Frames();
		PageGuild.Instance.m_guildInfo.OnClickDonation();
		StagesTests.Frames();
		PageGuildDonation donation = Util.GetPanelComponent<PageGuildDonation>("GuildDonation");
		for (int i = 0; i < 20; i++) donation.OnClickIncreaseJewel();
		donation.OnClickDonation();
		StagesTests.Frames();
		Ok();
		PageGuild.Instance.ShowGuildWarLobby();
		StagesTests.Frames();
		PageGuildWarLobby lobby = PageGuildWarLobby.Instance;
		Assert.True(lobby.m_readyMode.activeSelf);

		lobby.OnClickMatching();
		StagesTests.Frames();
		PageGuildWarMemberSetting setting = PageGuildWarMemberSetting.Instance;
		Until(() => setting.m_maxEquipedMemberCount.text == "3");
		setting.OnClickBuyBuff();
		StagesTests.Frames();
		PageGuildWarBuyBuff buffs = Util.GetPanelComponent<PageGuildWarBuyBuff>("Guildwars_BuffBuy");
		buffs.OnClickDefenceBuff();
		Row<ItemGuildWarBuyBuff>(buffs.m_buffGridPanel.GetComponentInChildren<GridManager>()).OnClickBuy();
		StagesTests.Frames();
		Ok();
		buffs.OnEscape();
		StagesTests.Frames();
		setting.OnClickAutoDeploy();
		Assert.Equal("2", setting.m_curEquipedMemberCount.text);
		setting.OnClickStartBattle();
		StagesTests.Frames();
		Ok();
		Until(() => lobby.m_guildWarMode.activeSelf);
		Assert.Equal("Rangers", lobby.m_enemyGuildName.text);

		lobby.OnClickBattleTerritory();
		Until(() => UnityEngine.Object.FindObjectsOfType<ItemGuildWarBattleCastle>().Any(c => c.CastleIndex == 0));
		UnityEngine.Object.FindObjectsOfType<ItemGuildWarBattleCastle>().Single(c => c.CastleIndex == 0).OnClickCastle();
		Until(() => PageGuildWarBattleMap.Instance.m_castleDetailInfoView.activeSelf);
		Assert.Equal((0, 1), (PageGuildWarBattleMap.Instance.m_myGuildAttackBuffGrid.Count, PageGuildWarBattleMap.Instance.m_myGuildDefenceBuffGrid.Count));
		PageGuildWarBattleMap.Instance.OnClickAttack();
		StagesTests.Frames();
		StagesTests.StartWithFirstUnit();
		IngameResult result = StagesTests.Fight(SCENE_STATE.Game_GuildWar);
		Assert.True(result.IsCleared);
		Assert.Equal(2, result.m_clearInfoGuildWarWinPoint);
		Assert.Equal(1, me.guildBattleAttacks);

		// the members logged in learn the contribution gold and the victory guild money at once
		server.EndSeason();
		int gold = Tables("DB_reward_guild_battle_contribution", 2, 0);
		Until(() => App.Instance.m_userData.Gold == gold);
		Assert.Equal((gold, Tables("DB_reward_guild_battle_victory", 2, 2)), ((int)me.gold, App.Instance.m_ownGuildInfo.guildMoney));
		StagesTests.BackToLobby(result.OnClickClearGameToStageSelect);
		Until(() => PageGuildWarLobby.Instance != null && PageGuildWarLobby.Instance.m_win.activeSelf);
		Assert.Equal(Tables("DB_reward_guild_battle_victory", 2, 2), App.Instance.m_ownGuildInfo.guildMoney);
		Harness.End();
	}

	// the friends page lists the friends as their accounts stand; a point sent earns one and lets the friend receive
	// two, a second the same day is refused; a request from the recommend tab is accepted and another user is asked;
	// a friend who removes the user is gone from the list the friends tab asks for again
	[Fact]
	public void FriendsArePointedAcceptedAndAsked()
	{
		using var server = EnterLobby(a => a.nickname = "Me");
		GameServer.Account me = Me(server);
		GameServer.Account ann = Other(server, "Ann"), bob = Other(server, "Bob"), cid = Other(server, "Cid");
		Befriend(me, bob);
		bob.exp = 20000;
		me.friendApplicants.Add(ann.uuid);
		Lobby.Instance.OnClickFriend();
		StagesTests.Frames();
		PageFriend page = PageFriend.Instance;
		ItemFriend friend = Row<ItemFriend>(page.m_gridMgrGameFriends);
		Assert.Equal(("Bob", "Lv. " + UserData.CalculateLevel(20000)), (friend.m_nickName.text, friend.m_level.text));
		friend.OnClickSendFriendshipPoint();
		StagesTests.Frames();
		Assert.Equal(1, me.friendPoint);
		Assert.True(bob.friends[0].friendReceived);
		me.friendPointSent.Clear();
		friend.OnClickSendFriendshipPoint();
		StagesTests.Frames();
		Assert.Equal(1, me.friendPoint);

		page.OpenRecommendFriend();
		StagesTests.Frames();
		Row<ItemFriend>(page.m_gridMgrRequestFriends).OnClickRequestAccept();
		StagesTests.Frames();
		Assert.Contains(me.friends, f => f.friendUUID == ann.uuid);
		Assert.Contains(ann.friends, f => f.friendUUID == me.uuid);
		Row<ItemFriend>(page.m_gridMgrRecommendFriends, f => f.NickName == "Cid").OnClickRequest();
		StagesTests.Frames();
		Assert.Contains(me.uuid, cid.friendApplicants);

		// Bob removes the user on his side: the friends tab asks for the list again and shows Ann alone
		bob.friends.Clear();
		me.friends.RemoveAll(f => f.friendUUID == bob.uuid);
		page.OpenGameFriend();
		StagesTests.Frames();
		Assert.Equal(new[] { "Ann" }, page.m_gridMgrGameFriends.ITEMS.Where(i => i.gameObject.activeSelf).Select(i => i.GetComponent<ItemFriend>().NickName));
		Assert.Equal(1, App.Instance.m_friendSystem.GameFriendCount);
		Harness.End();
	}

	// a unit is chosen and registered as the user's mercenary; registering another settles the gold the first
	// earned and shows it
	[Fact]
	public void AMercenaryIsRegisteredAndItsEarningsSettled()
	{
		using var server = EnterLobby(a => a.units.Add(StagesTests.Unit(1130)));
		GameServer.Account me = Me(server);
		Lobby.Instance.OnClickFriend();
		StagesTests.Frames();
		PageFriend.Instance.OpenRegistMercenary();
		StagesTests.Frames();
		PageFriend.Instance.OnClickRegistMercenary();
		StagesTests.Frames();
		Row<ItemRegistMercenary>(PageRegistMercenaryPopup.Instance.m_gridMgrUnit).OnClickSelect();
		StagesTests.Frames();
		sgs_PanelManager.GetPanel("MercenaryRegistrationPopup", "MercenaryRegistration").GetComponent<PageRegistConfirmMercenaryPopup>().OnClickRegistOK();
		StagesTests.Frames();
		Assert.NotEqual(Guid.Empty, me.mercenaryUUID);
		Assert.True(App.Instance.m_friendSystem.IsRegisteredMercenaryUnit);

		me.mercenaryEarnedGold = 20;
		PageFriend.Instance.OnClickRegistMercenary();
		StagesTests.Frames();
		Assert.Equal(20, me.gold);
		Assert.Equal(Guid.Empty, me.mercenaryUUID);
		Harness.End();
	}

	// a story battle started with a friend's mercenary in the team pays for it in friendship points, and its owner
	// earns as much in gold
	[Fact]
	public void AFriendsMercenaryInAStartedBattleIsPaidFor()
	{
		using var server = EnterLobby(a => a.friendPoint = 30);
		GameServer.Account bob = Other(server, "Bob", a => { a.units[0] = StagesTests.Unit(1130); a.mercenaryUUID = a.units[0].uuid; });
		Befriend(Me(server), bob);
		Lobby.Instance.OnClickFriend();
		StagesTests.Frames();
		PageFriend.Instance.OnEscape();
		StagesTests.Frames();
		Lobby.Instance.OnClickStory();
		StagesTests.Frames();
		StagesTests.StageButton(1).SelectStoryStage();
		StagesTests.Frames();
		StagesTests.Shown<PageStoryStage>().StartClick();
		StagesTests.Frames();
		UnityEngine.Object.FindObjectsOfType<ItemUnitSetting>()[0].SelectItem();
		PageTeamSetting.Instance.OnClickFriendMercenary();
		UnityEngine.Object.FindObjectOfType<ItemFriendMercenaryUnitSetting>().SelectItem();
		PageTeamSetting.Instance.OnClickStart();
		StagesTests.Frames();
		Harness.Pump(() => bob.mercenaryUseCount == 1);
		Assert.Equal(20, Me(server).friendPoint);
		StagesTests.Fight();
		Harness.End();
	}

	// a friend's lobby is visited from the friends page; its units show, and its fight button leads to a friendly
	// battle against the friend's team, fought by frames
	[Fact]
	public void AFriendsLobbyIsVisitedAndFoughtInAFriendlyBattle()
	{
		using var server = EnterLobby();
		GameServer.Account bob = Other(server, "Bob", a => { a.units[0] = StagesTests.Unit(1130); a.units.Add(StagesTests.Unit(2130)); });
		Befriend(Me(server), bob);
		Lobby.Instance.OnClickFriend();
		StagesTests.Frames();
		Row<ItemFriend>(PageFriend.Instance.m_gridMgrGameFriends).OnClickVisitFriendLobby();
		StagesTests.Frames();
		Assert.Equal("Bob", Lobby.Instance.m_friendName.text);

		Lobby.Instance.OnClickFriendUnitList();
		StagesTests.Frames();
		Assert.Equal(2, Util.GetPanelComponent<PageOtherPlayerUnitList>("OtherPlayerUnitList").m_gridPanel.GetComponentInChildren<GridManager>().Count);
		Lobby.Instance.OnClickFightFriend();
		StagesTests.Frames();
		Util.GetPanelComponent<PageFriendBattle>("FriendlyBattle").OnClickFight();
		StagesTests.Frames();
		StagesTests.StartWithFirstUnit();
		StagesTests.Fight(SCENE_STATE.Game_PVP);
		Assert.Equal(GAME_MODE.FRIEND_BATTLE, App.Instance.GameMode);
		Assert.Equal("Bob", App.Instance.m_arenaEnemyInfo.m_rankerInfo.nickName);
		Harness.End();
	}

	// on a desktop player no Facebook account is signed in: the friends page's Facebook tab offers the connection
	[Fact]
	public void TheFacebookTabOffersTheConnectionWithoutASignIn()
	{
		using var server = EnterLobby();
		Lobby.Instance.OnClickFriend();
		StagesTests.Frames();
		PageFriend.Instance.OpenFacebookFriend();
		PageFriend.Instance.OnClickFacebookInvite();
		StagesTests.Frames();
		Assert.True(PageFriend.Instance.m_btnGoFacebookConnection.gameObject.activeSelf);
		Assert.Equal(0, App.Instance.m_friendSystem.GameFriendCount);
		Harness.End();
	}

	// a posting mission its DB_facebook_event condition completed (row 2) is offered for a post on the lobby a log-in
	// enters; the desktop cannot post and takes the OK as declined, kept on the device, so no post pays the row
	[Fact]
	public void ACompletedPostingMissionIsOfferedOnTheLobbyAndDeclinedOnADesktop()
	{
		using var server = Harness.EnterLobby(a => { a.nickname = "tester"; a.postingMissions = GameServer.Tables.Rows("DB_facebook_event").Keys.Select(id => new EtcMissionData
			{ missionID = id, type = EtcMissionType.facebook_1 + id - 1, completeStatus = id == 2 ? AchievementCompleteStatus.Complete : AchievementCompleteStatus.Playing }).ToList(); });
		Harness.Pump(() => sgs_PanelManager.IsShowedPanel("Report2", "Report2"));
		Assert.Equal("SYS_facebook_notice_01", Util.GetPanelComponent<PageReport>("Report2").m_messageBox.text);
		Ok();
		Assert.Contains((int)EtcMissionType.facebook_2, PrivateDBManager.Instance.m_accountLocalStatus.m_facebookPosts);
		Assert.Equal(AchievementCompleteStatus.Complete, Me(server).postingMissions[1].completeStatus);
		Harness.End();
	}
}
