using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Guilds, friends, mercenaries, lobby visits and the restaurant against the game-server stand-in (J13, J27-J31, J46, J50-J52).
[Collection("Engine")]
public class SocialTests
{
	static T Add<T>(string name = null) where T : Component { return new GameObject(name ?? typeof(T).Name).AddComponent<T>(); }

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
		Add<Camera>("Main Camera").tag = "MainCamera";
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
}
