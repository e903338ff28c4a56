/*
 * Exercises the generated RMI layer without sockets. Wire hands each message a proxy sends
 * directly to the opposite stub, so a request, the handler's replies and their arrival at the
 * client all happen inside one proxy call. The tests check that field values survive that trip.
 * They also check that the EvvaTec marshaler round-trips lists, enums and UTC times in a layout
 * the test reads byte by byte, and that a stub returns false for RMI ids outside its own protocol.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;
using Xunit;

public class ProtocolTests
{
	// hands what a proxy sends straight to the other side's stub, as from the given remote
	sealed class Wire : IRmiHost
	{
		readonly RmiStub m_to;
		readonly HostID m_from;
		public Wire(RmiStub to, HostID from) { m_to = to; m_from = from; }
		public bool IsSimplePacketMode() { return false; }
		/// <summary>
		/// Ignores the remotes and the context, copies the bytes into a new Message so the
		/// receiving stub reads from the start, and reports m_from as the sender.
		/// </summary>
		public bool Send(HostID[] remotes, RmiContext rmiContext, Message msg) { return m_to.ProcessReceivedMessage(new ReceivedMessage(m_from, new Message(msg.ToArray())), null); }
	}

	[Fact]
	public void RequestsAndRepliesCrossTheGeneratedProxiesAndStubs()
	{
		var serverStub = new TorriRa.Stub();
		var clientStub = new PrireNia.Stub { enableStubProfiling = true };
		// Client calls reach the server stub as host 1000 and server calls reach the client stub
		// as HostID_Server, the ids the assertions below expect.
		var clientProxy = new TorriRa.Proxy { core = new Wire(serverStub, (HostID)1000) };
		var serverProxy = new PrireNia.Proxy { core = new Wire(clientStub, HostID.HostID_Server) };

		object[] login = null;
		// A non-ASCII nickname and a money value of 2^40 check multi-byte strings and values past
		// 32 bits.
		var info = new GameLoginInfo { loginID = Guid.NewGuid(), nickName = "닉네임", exp = 1200, ownedMoney = 1L << 40, hasPurchasedGem = 1 };
		info.staminaInfo = new StaminaInfo { stamina = 30, stamina_Limit = 60, leftTimeToNextStamina = 299 };
		info.contentsUseInfo = new DailyContentsUseInfo { roulettePlayCount = 2 };
		info.battleTutorialStatus = (BattleTutorialStatus)1;
		// Replies from inside the handler, so both replies have been delivered before
		// clientProxy.CG_Login returns, and the asserts need no waiting.
		serverStub.CG_Login = (remote, ctx, loginID, versionNumber, country, language, device, cdn) =>
		{
			login = new object[] { remote, loginID, versionNumber, country, language, device, cdn };
			serverProxy.CG_LoginOK(remote, RmiContext.ReliableSend, info, LoginUserType.Comeback, 77L);
			// This reply uses the overload that takes an array of remotes.
			serverProxy.CG_BuyJewelCancel(new[] { remote }, RmiContext.ReliableSend, PacketError.StaminaKeyLow);
			return true;
		};

		GameLoginInfo got = default;
		LoginUserType gotType = LoginUserType.Error;
		long gotOpen = 0;
		PacketError cancel = PacketError.None;
		var names = new List<string>();
		clientStub.CG_LoginOK = (remote, ctx, li, type, open) => { got = li; gotType = type; gotOpen = open; return true; };
		clientStub.CG_BuyJewelCancel = (remote, ctx, error) => { cancel = error; return true; };
		// Runs after each handled call and records its name and sender in arrival order.
		clientStub.AfterRmiInvocation = s => names.Add(s.rmiName + "@" + s.hostID);

		var uuid = Guid.NewGuid();
		// The positional values 105, 82, 1, 7 and 3 must reach the server in the same order.
		Assert.True(clientProxy.CG_Login(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, uuid, 105, 82, 1, 7, 3));

		Assert.Equal(new object[] { (HostID)1000, uuid, 105, 82, 1, 7, 3 }, login);
		Assert.Equal(info.loginID, got.loginID);
		Assert.Equal("닉네임", got.nickName);
		Assert.Equal(1L << 40, got.ownedMoney);
		Assert.Equal(299, got.staminaInfo.leftTimeToNextStamina);
		Assert.Equal(60, got.staminaInfo.stamina_Limit);
		Assert.Equal(2, got.contentsUseInfo.roulettePlayCount);
		Assert.Equal((BattleTutorialStatus)1, got.battleTutorialStatus);
		Assert.Equal(LoginUserType.Comeback, gotType);
		Assert.Equal(77L, gotOpen);
		Assert.Equal(PacketError.StaminaKeyLow, cancel);
		// Both replies arrived, in the order the handler sent them.
		Assert.Equal(new[] { "CG_LoginOK@HostID_Server", "CG_BuyJewelCancel@HostID_Server" }, names);
	}

	[Fact]
	public void MarshalerRoundTripsListsAndShiftedEnums()
	{
		var team = new GuildBattleMemberDefenceTeamInfo { memberUUID = Guid.NewGuid(), unitTeamInfos = new List<GuildBattleMemberDefenceTeamData>() };
		team.unitTeamInfos.Add(new GuildBattleMemberDefenceTeamData { isLeader = true, unitRefIndex = 1101, unitExp = 5000, unitRating = (RatingLevel)3, unitPromotion = (PromotionLevel)1, unitHealthPercent = 80 });
		team.unitTeamInfos.Add(new GuildBattleMemberDefenceTeamData { unitRefIndex = 2202, unitRating = (RatingLevel)1, unitPromotion = (PromotionLevel)6 });
		var msg = new Message();
		EvvaTec.Marshaler.Write(msg, team);
		// Written between the team and the time so it sits at a known offset; the raw read below
		// shows it goes out as 0.
		EvvaTec.Marshaler.Write(msg, (RatingLevel)1);
		var when = new DateTime(2015, 3, 4, 5, 6, 7, DateTimeKind.Utc);
		EvvaTec.Marshaler.Write(msg, when);

		var back = new Message(msg.ToArray());
		GuildBattleMemberDefenceTeamInfo r;
		RatingLevel rating;
		DateTime whenBack;
		EvvaTec.Marshaler.Read(back, out r);
		// Reads the enum's raw 4-byte value to expose the shift: (RatingLevel)1 is stored as 0.
		back.Read(out uint wire);
		EvvaTec.Marshaler.Read(back, out whenBack);
		Assert.Equal(0u, wire);
		Assert.Equal(team.memberUUID, r.memberUUID);
		Assert.Equal(team.unitTeamInfos, r.unitTeamInfos);
		Assert.Equal(when, whenBack);
		Assert.Equal(DateTimeKind.Utc, whenBack.Kind);
		// Steps back over the DateTime, which the test takes to fill the last 4 × 7 = 28 bytes,
		// and the 4-byte enum before it, so the enum can be read again through the marshaler.
		back.ReadOffset = msg.Length - 4 * 7 - 4;
		EvvaTec.Marshaler.Read(back, out rating);
		Assert.Equal((RatingLevel)1, rating);
		// The marshaled enum read consumed exactly 4 bytes, leaving the offset at the start of the
		// DateTime.
		Assert.Equal(msg.Length - 4 * 7, back.ReadOffset);
	}

	[Fact]
	public void StubsRefuseIdsThatAreNotTheirs()
	{
		var stub = new PrireNia.Stub();
		var msg = new Message();
		// An id that no PrireNia call uses.
		msg.Write((RmiID)9999);
		Assert.False(stub.ProcessReceivedMessage(new ReceivedMessage(HostID.HostID_Server, msg), null));
		Assert.Equal(0, msg.ReadOffset);

		msg = new Message();
		// CG_Heartbeat is a TorriRa id, one the client sends to the server, so the client-side
		// PrireNia stub must refuse it.
		msg.Write(TorriRa.Common.CG_Heartbeat);
		Assert.False(stub.ProcessReceivedMessage(new ReceivedMessage(HostID.HostID_Server, msg), null));
		// The same bytes, copied so that reading starts over, are accepted by a TorriRa stub.
		Assert.True(new TorriRa.Stub().ProcessReceivedMessage(new ReceivedMessage((HostID)1000, new Message(msg.ToArray())), null));
	}
}
