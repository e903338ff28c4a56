using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Guilds, friends, mercenaries, lobby visits and the restaurant against the game-server stand-in (J13, J27-J31, J46, J50-J52).
[Collection("Engine")]
public class SocialTests
{
	static T Add<T>(string name = null) where T : Component { return new GameObject(name ?? typeof(T).Name).AddComponent<T>(); }

	// The lobby scene's camera, which popups and the panel manager hang under.
	static void Camera() { Add<UnityEngine.Camera>("Main Camera").tag = "MainCamera"; }

	// Bob, another player of the same server, is already the user's friend on both sides.
	static GameServer.Account Befriend(GameServer.Server server, GameServer.Account me)
	{
		if (PrivateDBManager.Instance == null) Add<PrivateDBManager>();
		GameServer.Account bob = server.CreateAccount(Guid.NewGuid());
		bob.nickname = "Bob";
		me.friends.Add(new FriendInfo { friendUUID = bob.uuid, friendNickname = "Bob", friendFenretoID = "" });
		bob.friends.Add(new FriendInfo { friendUUID = me.uuid, friendNickname = me.nickname, friendFenretoID = "" });
		App.Instance.m_friendSystem.RequestGameFriendList();
		Harness.Settle();
		return bob;
	}

	// A grid whose rows are copies of a prefab carrying TItem, under the view's grid panel.
	static GridManager Grid<TItem>(GameObject panel) where TItem : Component
	{
		var grid = new GameObject("Grid").AddComponent<GridManager>();
		grid.transform.parent = panel.transform;
		grid.m_prefab = new GameObject(typeof(TItem).Name);
		grid.m_prefab.AddComponent<TItem>();
		return grid;
	}

	// The guild screen with its sub views, as the Guild prefab wires them.
	static PageGuild GuildPage()
	{
		Camera();
		var page = Add<PageGuild>();
		page.m_searchGuild = Add<GuildSearchView>();
		page.m_createAndChangeGuild = Add<GuildCreateAndChangeView>();
		page.m_createAndChangeGuild.m_guildDescription.gameObject.AddComponent<UILabel>();
		page.m_createAndChangeGuild.m_guildNotice.gameObject.AddComponent<UILabel>();
		page.m_guildInfo = Add<GuildInfoView>();
		page.m_guildMemberList = Add<GuildMemberListView>();
		page.m_guildJoinRequestListView = Add<GuildJoinRequestListView>();
		return page;
	}

	static Guid MakeGuild(GameServer.Server server, GameServer.Account master, GuildJoiningApprovalType approval = GuildJoiningApprovalType.Free)
	{
		return server.CreateGuild(master, new GuildSetupInfo { guildName = "Knights", description = "", noticeMessage = "", joiningApprovalType = approval });
	}

	static void Done()
	{
		Assert.Empty(EngineHost.Exceptions);
		PacketManager.Instance.DisConnect(true);
	}

	[Fact]
	public void SendingAFriendshipPointEarnsOneAndLetsTheFriendReceiveTwo()
	{
		GameServer.Account me = null;
		using var server = Harness.LogIn(a => { me = a; a.nickname = "Me"; });
		GameServer.Account bob = Befriend(server, me);
		GameFriendData friend = App.Instance.m_friendSystem.GameFriends[bob.uuid.ToString()];

		var item = Add<ItemFriend>();
		item.Set(0, friend);
		item.OnClickSendFriendshipPoint();
		Harness.Settle();

		Assert.Equal(1, App.Instance.m_userData.FriendshipPoint);
		Assert.Equal(1, me.friendPoint);
		Assert.True(friend.FriendshipPointResend > DateTime.UtcNow.AddHours(23));
		Assert.True(bob.friends[0].friendReceived);
		Done();
	}

	[Fact]
	public void ASecondPointTheSameDayIsRefusedAndLeavesThePointsAlone()
	{
		GameServer.Account me = null;
		using var server = Harness.LogIn(a => { me = a; a.nickname = "Me"; });
		GameServer.Account bob = Befriend(server, me);
		me.friendPointSent[bob.uuid] = DateTime.UtcNow;

		App.Instance.m_friendSystem.RequestSendFriendshipPoint(bob.uuid, "Bob", 0);
		Harness.Settle();

		Assert.Equal(0, me.friendPoint);
		Assert.Equal(0, App.Instance.m_userData.FriendshipPoint);
		Assert.False(App.Instance.m_friendSystem.RequestStatusWait);
		Assert.False(bob.friends[0].friendReceived);
		Done();
	}

	[Fact]
	public void VisitingAFriendsLobbyShowsTheirLobby()
	{
		GameServer.Account me = null;
		using var server = Harness.LogIn(a => { me = a; a.nickname = "Me"; });
		GameServer.Account bob = Befriend(server, me);
		bob.exp = 1234;
		Camera();
		Add<AutoShowScreen>();
		Add<sgs_PanelManager>();

		var item = Add<ItemFriend>();
		item.Set(0, App.Instance.m_friendSystem.GameFriends[bob.uuid.ToString()]);
		item.OnClickVisitFriendLobby();
		Harness.Settle();

		Assert.True(App.Instance.IsVisitFriendLobby);
		Assert.Equal("Bob", App.Instance.m_friendSystem.VisitFriendLobbyInfo.Nickname);
		Assert.Equal(1234, App.Instance.m_friendSystem.VisitFriendLobbyInfo.Exp);
		Done();
	}

	[Fact]
	public void CreatingAGuildMakesTheUserItsMasterForItsPrice()
	{
		GameServer.Account me = null;
		using var server = Harness.LogIn(a => { me = a; a.nickname = "Me"; a.gold = 350000; });
		App.Instance.m_userData.Gold = 350000;
		PageGuild page = GuildPage();

		page.m_createAndChangeGuild.m_guildName.value = "Knights";
		page.m_createAndChangeGuild.m_guildDescription.value = "Brave";
		page.m_createAndChangeGuild.m_guildNotice.value = "Hi";
		page.m_createAndChangeGuild.OnClickCreateGuild();
		Harness.Settle();

		Assert.Equal(50000, me.gold);
		Assert.Equal(50000, App.Instance.m_userData.Gold);
		Assert.Equal(GuildMemberGrade.Master, App.Instance.m_ownGuildMemberInfo.userGrade);
		Assert.Equal(me.guildUUID, App.Instance.m_ownGuildInfo.guildUUID);
		Assert.Equal("Knights", page.m_guildInfo.m_guildName.text);
		Assert.True(page.m_guildInfo.m_guildDisband.gameObject.activeSelf);
		Done();
	}

	[Fact]
	public void JoiningAGuildThatAsksForApprovalShowsItWithTheCancelButton()
	{
		GameServer.Account me = null;
		using var server = Harness.LogIn(a => { me = a; a.nickname = "Me"; });
		GameServer.Account bob = server.CreateAccount(Guid.NewGuid());
		bob.nickname = "Bob";
		Guid guild = MakeGuild(server, bob, GuildJoiningApprovalType.Request);
		PageGuild page = GuildPage();
		page.OnShow();
		Harness.Settle();

		page.m_guildInfo.m_guildInfo = new GuildInfo { guildUUID = guild };
		page.m_guildInfo.RequestGuildJoin();
		Harness.Settle();

		Assert.Equal(GuildMemberGrade.Applicant, me.guildGrade);
		Assert.Equal(GuildMemberGrade.Applicant, App.Instance.m_ownGuildMemberInfo.userGrade);
		Assert.Equal("Bob", page.m_guildInfo.m_guildMasterName.text);
		Assert.True(page.m_guildInfo.m_guildJoinCancel.gameObject.activeSelf);
		Assert.False(page.m_guildInfo.m_guildJoin.gameObject.activeSelf);
		Assert.Equal(Guid.Empty, App.Instance.m_ownGuildInfo.guildUUID);
		Done();
	}

	[Fact]
	public void AttendingTheGuildAddsToItsExp()
	{
		GameServer.Account me = null;
		using var server = Harness.LogIn(a => { me = a; a.nickname = "Me"; });
		MakeGuild(server, me);
		PageGuild page = GuildPage();
		page.OnShow();
		Harness.Settle();

		page.m_guildInfo.OnClickAttendance();
		Harness.Settle();

		Assert.Equal(1, App.Instance.m_ownGuildInfo.exp);
		Assert.Equal("1 EXP", page.m_guildInfo.m_guildExp.text);
		Assert.Equal(0, App.Instance.m_ownGuildMemberInfo.lastAttendanceMinAgo);
		Assert.Equal(DateTime.UtcNow.Date, me.guildAttendance.Date);
		Done();
	}

	[Fact]
	public void AMasterApprovesAnApplicantFromTheRequestList()
	{
		GameServer.Account me = null;
		using var server = Harness.LogIn(a => { me = a; a.nickname = "Me"; });
		Guid guild = MakeGuild(server, me, GuildJoiningApprovalType.Request);
		GameServer.Account bob = server.CreateAccount(Guid.NewGuid());
		bob.nickname = "Bob";
		bob.guildUUID = guild;
		bob.guildGrade = GuildMemberGrade.Applicant;
		PageGuild page = GuildPage();
		GridManager grid = Grid<ItemGuildJoinRequestMember>(page.m_guildJoinRequestListView.m_gridPanel);
		page.OnShow();
		Harness.Settle();

		page.OnClickGuildJoinRequestListView();
		Harness.Settle();
		var row = grid.ITEMS.Single().GetComponent<ItemGuildJoinRequestMember>();
		Assert.Equal(bob.uuid, row.UserUUID);
		Assert.Equal("Bob", row.m_nickname.text);

		row.OnClickJoinAccept();
		Harness.Settle();

		Assert.Equal(GuildMemberGrade.NormalMember, bob.guildGrade);
		Assert.Equal(0, grid.Count);
		Done();
	}

	[Fact]
	public void AGuildChatMessageComesBackIntoTheChatList()
	{
		GameServer.Account me = null;
		using var server = Harness.LogIn(a => { me = a; a.nickname = "Me"; });
		MakeGuild(server, me);
		PacketManager.Instance.gameClient.RequestGuildOwnUserInfo();
		Harness.Settle();
		Camera();
		var chatting = Add<PageChatting>();
		chatting.m_chatView = Add<ChatView>();
		GridManager grid = Grid<ItemChat>(chatting.m_chatView.m_gridPanel);

		chatting.m_chatView.m_messageInput.value = "hello \"all\"";
		chatting.m_chatView.OnClickSendMessage();
		Harness.Settle();

		ItemChat line = grid.ITEMS.Single().GetComponent<ItemChat>();
		Assert.Equal("Me", line.m_name.text);
		Assert.Equal("hello all", line.m_message.text);
		Assert.Equal("Lv.1", line.m_level.text);
		Done();
	}

	[Fact]
	public void TheGuildWarLobbyShowsTheOwnGuild()
	{
		GameServer.Account me = null;
		using var server = Harness.LogIn(a => { me = a; a.nickname = "Me"; });
		MakeGuild(server, me);
		GameServer.Account bob = server.CreateAccount(Guid.NewGuid());
		bob.guildUUID = me.guildUUID;
		bob.guildGrade = GuildMemberGrade.NormalMember;
		PacketManager.Instance.gameClient.RequestGuildOwnUserInfo();
		Harness.Settle();

		Camera();
		var lobby = Add<PageGuildWarLobby>();
		lobby.OnShow();
		Harness.Settle();

		Assert.Equal(GAME_MODE.GUILDWAR, App.Instance.GameMode);
		Assert.Equal("Knights", lobby.m_myGuildName.text);
		Assert.Equal("2", lobby.m_myGuildCurMemberCount.text);
		Assert.True(lobby.m_readyMode.activeSelf);
		Assert.True(lobby.m_matchingButton.gameObject.activeSelf);
		Done();
	}

	[Fact]
	public void RegisteringAMercenaryLendsThatUnitToFriends()
	{
		GameServer.Account me = null;
		Guid unit = Guid.NewGuid();
		using var server = Harness.LogIn(a => { me = a; a.nickname = "Me"; a.units.Add(new GameUnitInfo { uuid = unit, referenceIndex = 10010, unitExp = 650, unitRating = (RatingLevel)1, unitPromotion = (PromotionLevel)1 }); });
		Camera();
		var popup = Add<PageRegistConfirmMercenaryPopup>();
		popup.SetData(new CardData(CardData.PLAYER_TYPE.CURRENT_PLAYER, unit.ToString(), 10010, 650, 1, 1));

		popup.OnClickRegistOK();
		Harness.Settle();

		Assert.Equal(unit, me.mercenaryUUID);
		Assert.True(App.Instance.m_friendSystem.IsRegisteredMercenaryUnit);
		Assert.Equal(unit.ToString(), App.Instance.m_friendSystem.RegisteredMercenaryUnitUUID);
		Done();
	}

	[Fact]
	public void FacebookInvitesNeedTheFacebookSignIn()
	{
		GameServer.Account me = null;
		using var server = Harness.LogIn(a => { me = a; a.nickname = "Me"; });
		Camera();
		Add<PageFriend>().OnClickFacebookInvite();
		Harness.Settle();

		// a desktop player is signed in to no Facebook account, so no Facebook friend is known to the server
		App.Instance.m_friendSystem.RequestRequestFacebookFriend("1000123", "Ann");
		Harness.Settle();

		Assert.Empty(me.friends);
		Assert.Equal(0, App.Instance.m_friendSystem.GameFriendCount);
		Done();
	}
}
