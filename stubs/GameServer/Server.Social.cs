// Stand-in for the game server: the arena week and the league period, guilds, guild chat and guild war, the guide
// board, friends and friendship points, mercenaries, lobby visits, the restaurant and food, the lobby's red dot and
// special stage infos, and the other users a host setting seeds. Guilds, chat and
// the guide board are shared by every account of this server.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using Nettention.Proud;

namespace GameServer
{
	public partial class Server
	{
		const PacketError NotAllowed = (PacketError)111;
		const PacketError NameTaken = (PacketError)112;
		const PacketError AlreadyDone = (PacketError)113;
		const PacketError NotEnoughMoney = (PacketError)114;

		// The client's own amounts (GuildCreateAndChangeView, LobbyValues FRIEND_*, GuildInfoView's 30 members).
		const long GuildCreateGold = 300000;
		const int GuildMaxMembers = 30;
		const int FriendMax = 50;
		const int FriendPointSend = 1;
		const int FriendPointReward = 2;
		const int FriendPointResendSec = 86400;
		const int MercenaryUsePoint = 10;
		const int MercenaryReuseSec = 43200;

		class Guild
		{
			public GuildInfo info;
			public DateTime cheerUpEnds;
			public readonly List<GuildChat> chat = new List<GuildChat>();
			public GuildBattleMatchStatus battleStatus;
			public GuildWar war;
			public int battlePoint, wins, losses, draws;
			public readonly List<GuildBattleHistoryInfo> history = new List<GuildBattleHistoryInfo>();
			public readonly List<int> attackBuffs = new List<int>();
			public readonly List<int> defenceBuffs = new List<int>();
			public readonly List<short> openSlots = new List<short>();
		}

		readonly Dictionary<Guid, Guild> m_guilds = new Dictionary<Guid, Guild>();
		readonly List<GuideBoardData> m_guideBoard = new List<GuideBoardData>();
		long m_chatSeq;

		partial void InitSocial()
		{
			InitSeason();
			int others;
			int.TryParse(Environment.GetEnvironmentVariable("DRAVELIO_OTHER_USERS"), out others);
			SeedOtherUsers(others);
			m_stub.CG_RequestGuildOwnUserInfo = CG_RequestGuildOwnUserInfo_Social;
			m_stub.CG_RequestGuildInfo = (remote, ctx, uuid) => GuildInfoReply(remote, uuid, false);
			m_stub.CG_RequestGuildPreview = (remote, ctx, uuid) => GuildInfoReply(remote, uuid, true);
			m_stub.CG_RequestGuildRecommendedList = CG_RequestGuildRecommendedList;
			m_stub.CG_RequestGuildSearchByName = CG_RequestGuildSearchByName;
			m_stub.CG_RequestGuildMemberList = CG_RequestGuildMemberList;
			m_stub.CG_RequestGuildApplicantList = CG_RequestGuildApplicantList;
			m_stub.CG_RequestGuildCreate = CG_RequestGuildCreate;
			m_stub.CG_RequestGuildDisband = CG_RequestGuildDisband;
			m_stub.CG_RequestGuildJoin = CG_RequestGuildJoin;
			m_stub.CG_RequestGuildMemberManage = CG_RequestGuildMemberManage;
			m_stub.CG_RequestGuildChangeSetupInfo = CG_RequestGuildChangeSetupInfo;
			m_stub.CG_RequestGuildContribute = CG_RequestGuildContribute;
			m_stub.CG_RequestGuildAttendance = CG_RequestGuildAttendance;
			m_stub.CG_RequestGuildCheerUp = CG_RequestGuildCheerUp;
			m_stub.CG_RequestGuildCheerUpReset = CG_RequestGuildCheerUpReset;
			m_stub.CG_RequestGuildChatEnter = CG_RequestGuildChatEnter;
			m_stub.CG_RequestGuildChatList = CG_RequestGuildChatList;
			m_stub.CG_RequestGuideBoardList = CG_RequestGuideBoardList;
			m_stub.CG_RequestGuideBoardWrite = CG_RequestGuideBoardWrite;
			m_stub.CG_RequestGuideBoardGood = CG_RequestGuideBoardGood;
			m_stub.CG_RequestGuideBoardDelete = CG_RequestGuideBoardDelete;
			m_stub.CG_RequestLobbyRedDot = CG_RequestLobbyRedDot;
			m_stub.CG_RequestOwnSpecialStageInfos = CG_RequestOwnSpecialStageInfos;

			m_stub.CG_RequestGuildBattleLobbyInfo = CG_RequestGuildBattleLobbyInfo;
			m_stub.CG_RequestGuildBattleHistory = CG_RequestGuildBattleHistory;
			m_stub.CG_RequestGuildBattleTopRankerList = CG_RequestGuildBattleTopRankerList;
			m_stub.CG_RequestGuildBattleReadyInfo = CG_RequestGuildBattleReadyInfo;
			m_stub.CG_RequestGuildBattleBuyBuff = CG_RequestGuildBattleBuyBuff;
			m_stub.CG_RequestGuildBattleOpenSlot = CG_RequestGuildBattleOpenSlot;
			m_stub.CG_RequestGuildBattleMemberUnitInfo = CG_RequestGuildBattleMemberUnitInfo;
			m_stub.CG_RequestGuildBattleJoin = CG_RequestGuildBattleJoin;
			m_stub.CG_RequestGuildBattleDefenseInfo = CG_RequestGuildBattleDefenseInfo;
			m_stub.CG_RequestGuildBattleDefenseRoughInfo = CG_RequestGuildBattleDefenseRoughInfo;
			m_stub.CG_RequestGuildBattleMatchStart = CG_RequestGuildBattleMatchStart;
			m_stub.CG_RequestGuildBattleMatchClear = CG_RequestGuildBattleMatchClear;
			m_stub.CG_RequestGuildBattleContribute = CG_RequestGuildBattleContribute;

			m_stub.CG_RequestCrossPromotion = (remote, ctx, pid, code) => Own(remote) == null
				? m_proxy.CG_RequestCrossPromotionCancel(remote, m_reply, NotLoggedIn) : m_proxy.CG_RequestCrossPromotionOK(remote, m_reply, pid, code);
			m_stub.CG_RequestOpenContentSave = CG_RequestOpenContentSave;
			m_stub.CG_RequestRestaurantInfo = CG_RequestRestaurantInfo;
			m_stub.CG_RequestRestaurantMake = CG_RequestRestaurantMake;
			m_stub.CG_RequestRestaurantReward = (remote, ctx, index) => RestaurantReward(remote, index, false);
			m_stub.CG_RequestRestaurantImmediatelyReward = (remote, ctx, index) => RestaurantReward(remote, index, true);
			m_stub.CG_RequestVisitLobbyInfo = CG_RequestVisitLobbyInfo;
			m_stub.CG_RequestMercenarySubmit = CG_RequestMercenarySubmit;
			m_stub.CG_RequestMercenaryUse = CG_RequestMercenaryUse;
			m_stub.CG_RequestMercenaryInfo = CG_RequestMercenaryInfo;
			m_stub.CG_RequestMercenaryRelease = CG_RequestMercenaryRelease;

			m_stub.CG_RequestFriendRecommendList = CG_RequestFriendRecommendList;
			m_stub.CG_RequestFriendSearchName = CG_RequestFriendSearchName;
			m_stub.CG_RequestFriendApply = CG_RequestFriendApply;
			// No account of this server is linked to a Facebook PID (the platform stand-in never signs in to Facebook).
			m_stub.CG_RequestFriendFacebookApply = (remote, ctx, pid) => m_proxy.CG_RequestFriendFacebookApplyCancel(remote, m_reply, Own(remote) == null ? NotLoggedIn : NotFound);
			m_stub.CG_RequestFriendApprove = (remote, ctx, uuid) => FriendAnswer(remote, uuid, true);
			m_stub.CG_RequestFriendRefuse = (remote, ctx, uuid) => FriendAnswer(remote, uuid, false);
			m_stub.CG_RequestFriendRemove = CG_RequestFriendRemove;
			m_stub.CG_RequestFriendPointSend = CG_RequestFriendPointSend;
			m_stub.CG_RequestFriendPointReward = CG_RequestFriendPointReward;
			m_stub.CG_RequestTutorialSoulListSequcence = CG_RequestTutorialSoulListSequcence;
			m_stub.CG_RequestTutorialSoulListSequcenceUpdate = CG_RequestTutorialSoulListSequcenceUpdate;
		}

		#region Season: the arena week and the league period
		/// <summary>When the running arena week and league period end: the next Monday 00:00 UTC, or every DRAVELIO_SEASON_SECONDS.</summary>
		DateTime m_seasonEnds;
		TimeSpan m_seasonLength;
		System.Threading.Timer m_seasonTimer;

		void InitSeason()
		{
			int seconds;
			int.TryParse(Environment.GetEnvironmentVariable("DRAVELIO_SEASON_SECONDS"), out seconds);
			m_seasonLength = TimeSpan.FromSeconds(seconds);
			DateTime now = DateTime.UtcNow;
			m_seasonEnds = seconds > 0 ? now + m_seasonLength : now.Date.AddDays(((int)DayOfWeek.Monday - (int)now.DayOfWeek + 7) % 7);
			if (m_seasonEnds <= now) m_seasonEnds = m_seasonEnds.AddDays(7);
			// a period ends on its own while users wait on their pages
			m_seasonTimer = new System.Threading.Timer(_ => CheckSeason(), null, 1000, 1000);
		}

		int SeasonSecondsLeft()
		{
			return Math.Max(0, (int)Math.Ceiling((m_seasonEnds - DateTime.UtcNow).TotalSeconds));
		}

		void CheckSeason()
		{
			if (DateTime.UtcNow >= m_seasonEnds) EndSeason();
		}

		/// <summary>
		/// Ends the arena week, the league period and the guild wars (tests end it early): every ranked arena account gets its rank's
		/// DB_reward_arena row and sees that rank once; every league member gets its league's weekly_reward_gem
		/// (DB_reward_pvp) and its place's gems in its league's DB_reward_rank column, moves to the league whose
		/// score_min..score_max holds its ranking points, and is told (GC_NotifyLeagueReward) if logged in.
		/// </summary>
		public void EndSeason()
		{
			Log("the arena week, the league period and the guild wars end");
			List<KeyValuePair<HostID, Account>> sessions;
			lock (m_accounts)
			{
				m_seasonEnds = m_seasonLength > TimeSpan.Zero ? DateTime.UtcNow + m_seasonLength : m_seasonEnds.AddDays(7);
				foreach (Account account in m_accounts.Values.Where(a => a.arenaRank > 0))
				{
					string[] row = ArenaReward(account.arenaRank);
					account.arenaLastWeekRank = account.arenaRank;
					account.arenaPlaytimeReset = false;
					for (int i = 2; row != null && i <= 4; i += 2)
						AddReward(account, new ItemResultInfo { type = Tables.Cell(row, i) == "topaz" ? ItemType.Topaz : ItemType.Jewel, itemCount = Tables.Int(row, i + 1) });
				}
				foreach (IGrouping<LeagueType, Account> league in m_accounts.Values.Where(a => a.league != LeagueType.InvalidType).GroupBy(a => a.league).ToList())
				{
					int place = 0;
					foreach (Account account in league.OrderByDescending(a => a.rankingPoint))
					{
						++place;
						string[] rank = Tables.Rows("DB_reward_rank").Values.FirstOrDefault(r => place >= Tables.Int(r, 0) && (Tables.Int(r, 1) == 0 || place <= Tables.Int(r, 1)));
						account.jewel += Tables.Int("DB_reward_pvp", (int)account.league + 1, 9) + Tables.Int(rank, 2 + (int)account.league);
						foreach (KeyValuePair<int, string[]> next in Tables.Rows("DB_reward_pvp"))
							if (account.rankingPoint >= Tables.Int(next.Value, 10) && account.rankingPoint <= Tables.Int(next.Value, 11))
								account.league = (LeagueType)(next.Key - 1);
					}
				}
				sessions = m_sessions.Where(s => s.Value.league != LeagueType.InvalidType).ToList();
			}
			foreach (KeyValuePair<HostID, Account> session in sessions)
				m_proxy.GC_NotifyLeagueReward(session.Key, m_reply);
			EndWars();
		}
		#endregion

		#region Other users for the player
		/// <summary>
		/// DRAVELIO_OTHER_USERS=n: n other users User1..Usern for the player to meet: each at level 15 with two units (the
		/// stronger registered as its mercenary, the weaker defending its guild), in the Bronze league with ranking points and an arena rank,
		/// asking every user who looks at friend requests to be friends; User1 masters the guild Guild1 (free to join) with
		/// User2, and User3 masters Guild2 with User4, which waits for a guild war with them defending its first castles.
		/// </summary>
		void SeedOtherUsers(int count)
		{
			List<Account> users = new List<Account>();
			for (int i = 1; i <= count; ++i)
			{
				Account user = CreateAccount(Guid.NewGuid());
				user.nickname = "User" + i;
				user.exp = Tables.Int("DB_exp", 14, 1);
				user.units.Add(NewUnit(i % 2 == 0 ? 1130 : 2130, 1, 1, 650));
				user.units.Add(NewUnit(5010));
				user.mercenaryUUID = user.units[0].uuid;
				user.teams.Add(new GameTeamInfoData { teamType = GameTeamDBType.Guild_Defensive, leaderUnit = user.units[1].uuid, teamUnitList = new List<Guid> { user.units[1].uuid } });
				user.league = LeagueType.Bronze;
				user.rankingPoint = 20 * i;
				user.arenaRank = i;
				user.befriendAsked = new HashSet<Guid>();
				users.Add(user);
			}
			for (int g = 0; g + 1 < users.Count && g < 4; g += 2)
			{
				Guid guild = CreateGuild(users[g], new GuildSetupInfo { guildName = "Guild" + (g / 2 + 1), description = "", noticeMessage = "" });
				users[g + 1].guildUUID = guild;
				users[g + 1].guildGrade = GuildMemberGrade.NormalMember;
				if (g == 2)
					JoinWar(guild, new List<GuildBattleDefenseUserData> { new GuildBattleDefenseUserData { stageIndex = 0, userUUID = users[2].uuid },
						new GuildBattleDefenseUserData { stageIndex = 1, userUUID = users[3].uuid } });
			}
		}
		#endregion

		#region Guild
		Guild GuildOf(Account account)
		{
			Guild guild;
			return account.guildUUID != Guid.Empty && m_guilds.TryGetValue(account.guildUUID, out guild) ? guild : null;
		}

		static bool IsManager(Account account) { return account.guildGrade == GuildMemberGrade.Master || account.guildGrade == GuildMemberGrade.SubMaster; }

		static GuildMemberInfo Member(Account account)
		{
			GuildMemberInfo member = new GuildMemberInfo();
			member.guildUUID = account.guildUUID;
			member.userUUID = account.uuid;
			member.userName = account.nickname;
			member.userGrade = account.guildGrade;
			member.userExp = account.exp;
			member.contribPoint = account.guildContribPoint;
			member.accumGuildMoney = account.guildAccumMoney;
			member.battleAttackCount = account.guildBattleAttacks;
			member.battleContriPoint = account.guildBattleCastles;
			// Never attended reads as a day ago.
			member.lastAttendanceMinAgo = account.guildAttendance == default(DateTime) ? 1440 : (int)(DateTime.UtcNow - account.guildAttendance).TotalMinutes;
			return member;
		}

		/// <summary>The guild's members (or applicants): the accounts that name it, by their grade.</summary>
		List<Account> Members(Guild guild, bool applicants = false)
		{
			lock (m_accounts)
				return m_accounts.Values.Where(a => a.guildUUID == guild.info.guildUUID
					&& (applicants ? a.guildGrade == GuildMemberGrade.Applicant : a.guildGrade >= GuildMemberGrade.NormalMember)).ToList();
		}

		GuildInfo Info(Guild guild)
		{
			GuildInfo info = guild.info;
			List<Account> members = Members(guild);
			Account master = members.FirstOrDefault(m => m.guildGrade == GuildMemberGrade.Master);
			info.guildMasterName = master != null ? master.nickname : "";
			info.memberCount = (short)members.Count;
			info.applicantCount = (short)Members(guild, true).Count;
			info.cheerUpRemainSec = Math.Max(0, (int)Math.Ceiling((guild.cheerUpEnds - DateTime.UtcNow).TotalSeconds));
			return info;
		}

		static void Leave(Account account)
		{
			account.guildUUID = Guid.Empty;
			account.guildGrade = GuildMemberGrade.None;
		}

		bool CG_RequestGuildOwnUserInfo_Social(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestGuildOwnUserInfoCancel(remote, m_reply, NotLoggedIn);
			lock (m_guilds) return m_proxy.CG_RequestGuildOwnUserInfoOK(remote, m_reply, Member(account));
		}

		bool GuildInfoReply(HostID remote, Guid guildUUID, bool preview)
		{
			Account account = Own(remote);
			Guild guild;
			lock (m_guilds)
			{
				if (account == null || !m_guilds.TryGetValue(guildUUID, out guild))
					return preview ? m_proxy.CG_RequestGuildPreviewCancel(remote, m_reply, account == null ? NotLoggedIn : NotFound)
						: m_proxy.CG_RequestGuildInfoCancel(remote, m_reply, account == null ? NotLoggedIn : NotFound);
				return preview ? m_proxy.CG_RequestGuildPreviewOK(remote, m_reply, Info(guild)) : m_proxy.CG_RequestGuildInfoOK(remote, m_reply, Info(guild));
			}
		}

		bool CG_RequestGuildRecommendedList(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestGuildRecommendedListCancel(remote, m_reply, NotLoggedIn);
			lock (m_guilds)
				return m_proxy.CG_RequestGuildRecommendedListOK(remote, m_reply,
					m_guilds.Values.Where(g => Members(g).Count < GuildMaxMembers && g.info.guildUUID != account.guildUUID).Take(10).Select(Info).ToList());
		}

		bool CG_RequestGuildSearchByName(HostID remote, RmiContext rmiContext, string guildName)
		{
			if (Own(remote) == null)
				return m_proxy.CG_RequestGuildSearchByNameCancel(remote, m_reply, NotLoggedIn);
			lock (m_guilds)
			{
				Guild guild = m_guilds.Values.FirstOrDefault(g => string.Equals(g.info.guildName, guildName, StringComparison.OrdinalIgnoreCase));
				return guild == null ? m_proxy.CG_RequestGuildSearchByNameCancel(remote, m_reply, NotFound) : m_proxy.CG_RequestGuildSearchByNameOK(remote, m_reply, Info(guild));
			}
		}

		bool CG_RequestGuildMemberList(HostID remote, RmiContext rmiContext, Guid guildUUID)
		{
			Account account = Own(remote);
			Guild guild;
			lock (m_guilds)
			{
				if (account == null || !m_guilds.TryGetValue(guildUUID, out guild))
					return m_proxy.CG_RequestGuildMemberListCancel(remote, m_reply, account == null ? NotLoggedIn : NotFound);
				return m_proxy.CG_RequestGuildMemberListOK(remote, m_reply, Members(guild).Select(Member).ToList());
			}
		}

		bool CG_RequestGuildApplicantList(HostID remote, RmiContext rmiContext, Guid guildUUID)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestGuildApplicantListCancel(remote, m_reply, NotLoggedIn);
			lock (m_guilds)
			{
				Guild guild = GuildOf(account);
				if (guild == null || guild.info.guildUUID != guildUUID || !IsManager(account))
					return m_proxy.CG_RequestGuildApplicantListCancel(remote, m_reply, NotAllowed);
				return m_proxy.CG_RequestGuildApplicantListOK(remote, m_reply, Members(guild, true).Select(Member).ToList());
			}
		}

		bool CG_RequestGuildCreate(HostID remote, RmiContext rmiContext, GuildSetupInfo setupInfo)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestGuildCreateCancel(remote, m_reply, NotLoggedIn);
			lock (m_guilds)
			{
				if (account.guildGrade >= GuildMemberGrade.NormalMember)
					return m_proxy.CG_RequestGuildCreateCancel(remote, m_reply, PacketError.GuildNotEnough_GuildCreate);
				if (account.gold < GuildCreateGold)
					return m_proxy.CG_RequestGuildCreateCancel(remote, m_reply, PacketError.GuildNotEnough_GuildCreate);
				if (string.IsNullOrEmpty(setupInfo.guildName) || m_guilds.Values.Any(g => string.Equals(g.info.guildName, setupInfo.guildName, StringComparison.OrdinalIgnoreCase)))
					return m_proxy.CG_RequestGuildCreateCancel(remote, m_reply, NameTaken);

				account.gold -= GuildCreateGold;
				Guild guild = m_guilds[CreateGuild(account, setupInfo)];
				return m_proxy.CG_RequestGuildCreateOK(remote, m_reply, Info(guild), Member(account), account.gold);
			}
		}

		/// <summary>A new guild with this account as its master (what CG_RequestGuildCreate makes); tests may make one before logging in.</summary>
		public Guid CreateGuild(Account master, GuildSetupInfo setupInfo)
		{
			lock (m_guilds)
			{
				Guild applied = GuildOf(master);
				if (applied != null) Leave(master);
				Guild guild = new Guild();
				guild.info.guildUUID = Guid.NewGuid();
				guild.info.guildName = setupInfo.guildName;
				Setup(guild, setupInfo);
				m_guilds[guild.info.guildUUID] = guild;
				master.guildUUID = guild.info.guildUUID;
				master.guildGrade = GuildMemberGrade.Master;
				return guild.info.guildUUID;
			}
		}

		static void Setup(Guild guild, GuildSetupInfo setupInfo)
		{
			guild.info.description = setupInfo.description ?? "";
			guild.info.noticeMessage = setupInfo.noticeMessage ?? "";
			guild.info.emblemIdx = setupInfo.emblemIdx;
			guild.info.joiningLevelCondition = (short)setupInfo.joiningLevelCondition;
			guild.info.joiningApprovalType = setupInfo.joiningApprovalType;
		}

		bool CG_RequestGuildDisband(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestGuildDisbandCancel(remote, m_reply, NotLoggedIn);
			lock (m_guilds)
			{
				Guild guild = GuildOf(account);
				if (guild == null || account.guildGrade != GuildMemberGrade.Master)
					return m_proxy.CG_RequestGuildDisbandCancel(remote, m_reply, NotAllowed);
				foreach (Account member in Members(guild).Concat(Members(guild, true)))
					Leave(member);
				m_guilds.Remove(guild.info.guildUUID);
				return m_proxy.CG_RequestGuildDisbandOK(remote, m_reply, Member(account));
			}
		}

		/// <summary>A guild with free joining takes the account in at once; one asking for approval lists it as an applicant.</summary>
		bool CG_RequestGuildJoin(HostID remote, RmiContext rmiContext, Guid guildUUID)
		{
			Account account = Own(remote);
			Guild guild;
			lock (m_guilds)
			{
				if (account == null || !m_guilds.TryGetValue(guildUUID, out guild))
					return m_proxy.CG_RequestGuildJoinCancel(remote, m_reply, account == null ? NotLoggedIn : NotFound);
				if (account.guildUUID != Guid.Empty)
					return m_proxy.CG_RequestGuildJoinCancel(remote, m_reply, PacketError.GuildNotEnough_GuildJoin);
				if (Members(guild).Count >= GuildMaxMembers)
					return m_proxy.CG_RequestGuildJoinCancel(remote, m_reply, PacketError.GuildNotEnough_GuildJoin);
				account.guildUUID = guildUUID;
				account.guildGrade = guild.info.joiningApprovalType == GuildJoiningApprovalType.Free ? GuildMemberGrade.NormalMember : GuildMemberGrade.Applicant;
					return m_proxy.CG_RequestGuildJoinOK(remote, m_reply, Member(account));
			}
		}

		bool CG_RequestGuildMemberManage(HostID remote, RmiContext rmiContext, GuildMemberManageAction action, Guid destMemberUUID)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestGuildMemberManageCancel(remote, m_reply, NotLoggedIn);
			lock (m_guilds)
			{
				Guild guild = GuildOf(account);
				Account dest = guild == null ? null : Members(guild).Concat(Members(guild, true)).FirstOrDefault(m => m.uuid == destMemberUUID);
				if (dest == null || !Manage(guild, account, action, dest))
					return m_proxy.CG_RequestGuildMemberManageCancel(remote, m_reply, NotAllowed);
				return m_proxy.CG_RequestGuildMemberManageOK(remote, m_reply, action, Member(account), Member(dest));
			}
		}

		bool Manage(Guild guild, Account own, GuildMemberManageAction action, Account dest)
		{
			bool isApplicant = dest.guildGrade == GuildMemberGrade.Applicant;
			switch (action)
			{
			case GuildMemberManageAction.Leave:
				if (dest != own || isApplicant || own.guildGrade == GuildMemberGrade.Master) return false;
				Leave(own);
				return true;
			case GuildMemberManageAction.JoinRequestCancel:
				if (dest != own || !isApplicant) return false;
				Leave(own);
				return true;
			case GuildMemberManageAction.JoinRequestApprove:
				if (!IsManager(own) || !isApplicant || Members(guild).Count >= GuildMaxMembers) return false;
				dest.guildGrade = GuildMemberGrade.NormalMember;
				return true;
			case GuildMemberManageAction.JoinRequestRefuse:
				if (!IsManager(own) || !isApplicant) return false;
				Leave(dest);
				return true;
			case GuildMemberManageAction.KickOut:
				if (!IsManager(own) || isApplicant || dest.guildGrade >= own.guildGrade) return false;
				Leave(dest);
				return true;
			case GuildMemberManageAction.GradeUp:
				if (own.guildGrade != GuildMemberGrade.Master || dest.guildGrade != GuildMemberGrade.NormalMember) return false;
				dest.guildGrade = GuildMemberGrade.SubMaster;
				return true;
			case GuildMemberManageAction.GradeDown:
				if (own.guildGrade != GuildMemberGrade.Master || dest.guildGrade != GuildMemberGrade.SubMaster) return false;
				dest.guildGrade = GuildMemberGrade.NormalMember;
				return true;
			case GuildMemberManageAction.GuildMasterAppoint:
				if (own.guildGrade != GuildMemberGrade.Master || dest == own || isApplicant) return false;
				dest.guildGrade = GuildMemberGrade.Master;
				own.guildGrade = GuildMemberGrade.SubMaster;
				return true;
			}
			return false;
		}

		bool CG_RequestGuildChangeSetupInfo(HostID remote, RmiContext rmiContext, GuildSetupInfo setupInfo)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestGuildChangeSetupInfoCancel(remote, m_reply, NotLoggedIn);
			lock (m_guilds)
			{
				Guild guild = GuildOf(account);
				if (guild == null || !IsManager(account))
					return m_proxy.CG_RequestGuildChangeSetupInfoCancel(remote, m_reply, NotAllowed);
				Setup(guild, setupInfo);
				return m_proxy.CG_RequestGuildChangeSetupInfoOK(remote, m_reply, Info(guild));
			}
		}

		/// <summary>Guild money and exp grow by half the jewels plus one per 1000 gold (PageGuildDonation's sum).</summary>
		bool CG_RequestGuildContribute(HostID remote, RmiContext rmiContext, int contribGold, int contribJewel)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestGuildContributeCancel(remote, m_reply, NotLoggedIn);
			lock (m_guilds)
			{
				Guild guild = GuildOf(account);
				if (guild == null || account.guildGrade < GuildMemberGrade.NormalMember || contribGold < 0 || contribJewel < 0)
					return m_proxy.CG_RequestGuildContributeCancel(remote, m_reply, NotAllowed);
				if (account.gold < contribGold || account.jewel < contribJewel)
					return m_proxy.CG_RequestGuildContributeCancel(remote, m_reply, NotEnoughMoney);
				int money = contribJewel / 2 + contribGold / 1000;
				account.gold -= contribGold;
				account.jewel -= contribJewel;
				account.guildContribPoint += money;
				account.guildAccumMoney += money;
				guild.info.guildMoney += money;
				guild.info.exp += money;
				return m_proxy.CG_RequestGuildContributeOK(remote, m_reply, account.gold, account.jewel, Info(guild), Member(account));
			}
		}

		/// <summary>An attendance adds one to the guild's exp and gives the member the DB_guild_attendance_reward item of its contribution points' range.</summary>
		bool CG_RequestGuildAttendance(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestGuildAttendanceCancel(remote, m_reply, NotLoggedIn);
			lock (m_guilds)
			{
				Guild guild = GuildOf(account);
				if (guild == null || account.guildGrade < GuildMemberGrade.NormalMember)
					return m_proxy.CG_RequestGuildAttendanceCancel(remote, m_reply, PacketError.GuildNotEnough_GuildMember);
				// once a day, counted from the last 05:00 (before 05:00 yesterday's: GuildInfoView leaves that refusal to the server)
				if (account.guildAttendance > DateTime.Now.AddHours(-5).Date.AddHours(5).ToUniversalTime())
					return m_proxy.CG_RequestGuildAttendanceCancel(remote, m_reply, AlreadyDone);
				account.guildAttendance = DateTime.UtcNow;
				guild.info.exp += 1;
				string[] reward = Tables.Rows("DB_guild_attendance_reward").Values.FirstOrDefault(r => account.guildContribPoint >= Tables.Int(r, 0)
					&& (Tables.Int(r, 1) < 0 || account.guildContribPoint <= Tables.Int(r, 1)));
				if (reward != null)
					AddItem(account, Tables.Int(reward, 2), Tables.Int(reward, 3));
				// the reply has no item: the client learns it from its item list
				CG_RequestOwnGameItemList(remote, rmiContext);
				return m_proxy.CG_RequestGuildAttendanceOK(remote, m_reply, 0, guild.info.exp);
			}
		}

		/// <summary>The guild's level: the first DB_exp level whose guild_exp is above its exp (Util.CalculateGuildLevel).</summary>
		static int GuildLevel(int exp)
		{
			for (int level = 1; level <= 100; ++level)
				if (exp < Tables.Int("DB_exp", level, 5)) return level;
			return 100;
		}

		/// <summary>
		/// A manager's cheer-up lasts a day and gives every member the stamina and keys of the guild level's
		/// DB_guild_cheerup_reward row: the first of a day is free, another while one runs costs the guild 200 money per
		/// five members (GuildInfoView's price).
		/// </summary>
		bool CG_RequestGuildCheerUp(HostID remote, RmiContext rmiContext, bool useFree)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestGuildCheerUpCancel(remote, m_reply, NotLoggedIn);
			lock (m_guilds)
			{
				Guild guild = GuildOf(account);
				bool running = guild != null && guild.cheerUpEnds > DateTime.UtcNow;
				if (guild == null || !IsManager(account) || useFree == running)
					return m_proxy.CG_RequestGuildCheerUpCancel(remote, m_reply, NotAllowed);
				List<Account> members = Members(guild);
				int cost = useFree || members.Count > GuildMaxMembers ? 0 : 200 * ((members.Count + 4) / 5);
				if (guild.info.guildMoney < cost)
					return m_proxy.CG_RequestGuildCheerUpCancel(remote, m_reply, PacketError.DoNotEnoughtGuildAssets);
				guild.info.guildMoney -= cost;
				guild.cheerUpEnds = DateTime.UtcNow.AddDays(1);
				int level = GuildLevel(guild.info.exp);
				string[] reward = Tables.Rows("DB_guild_cheerup_reward").Values.FirstOrDefault(r => level >= Tables.Int(r, 0) && level <= Tables.Int(r, 1));
				foreach (Account member in members)
				{
					member.stamina += (short)Tables.Int(reward, 2);
					member.staminaKey += (short)Tables.Int(reward, 3);
					// the reply has no stamina: each member logged in learns it from the VIP exp notice's stamina info
					foreach (HostID session in Sessions(member))
						m_proxy.GC_NotifyUserVIPExpUpdate(session, m_reply, member.vipExp, false, member.StaminaInfo());
				}
				return m_proxy.CG_RequestGuildCheerUpOK(remote, m_reply, Info(guild).cheerUpRemainSec, guild.info.guildMoney);
			}
		}

		bool CG_RequestGuildCheerUpReset(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestGuildCheerUpResetCancel(remote, m_reply, NotLoggedIn);
			lock (m_guilds)
			{
				Guild guild = GuildOf(account);
				if (guild == null || !IsManager(account))
					return m_proxy.CG_RequestGuildCheerUpResetCancel(remote, m_reply, NotAllowed);
				guild.cheerUpEnds = DateTime.UtcNow;
				return m_proxy.CG_RequestGuildCheerUpResetOK(remote, m_reply, guild.info.guildMoney, 0);
			}
		}

		bool CG_RequestGuildChatEnter(HostID remote, RmiContext rmiContext, string message)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestGuildChatEnterCancel(remote, m_reply, NotLoggedIn);
			lock (m_guilds)
			{
				Guild guild = GuildOf(account);
				if (guild == null || account.guildGrade < GuildMemberGrade.NormalMember || string.IsNullOrEmpty(message))
					return m_proxy.CG_RequestGuildChatEnterCancel(remote, m_reply, NotAllowed);
				GuildChat chat = new GuildChat();
				chat.seq = ++m_chatSeq;
				chat.chatType = GuildChatType.Chat;
				chat.senderUUID = account.uuid;
				// ItemChat reads a chat line as a JSON object of the sender's level, name, grade and message.
				chat.message = JsonSerializer.Serialize(new Dictionary<string, object> {
					{ "lv", UserLevel(account.exp) }, { "name", account.nickname }, { "grade", (int)account.guildGrade }, { "msg", message } });
				chat.chatUTCTime = DateTime.UtcNow;
				guild.chat.Add(chat);
				return m_proxy.CG_RequestGuildChatEnterOK(remote, m_reply, chat);
			}
		}

		bool CG_RequestGuildChatList(HostID remote, RmiContext rmiContext, long lastSeq)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestGuildChatListCancel(remote, m_reply, NotLoggedIn);
			lock (m_guilds)
			{
				Guild guild = GuildOf(account);
				if (guild == null || account.guildGrade < GuildMemberGrade.NormalMember)
					return m_proxy.CG_RequestGuildChatListCancel(remote, m_reply, PacketError.GuildNotEnough_GuildMember);
				return m_proxy.CG_RequestGuildChatListOK(remote, m_reply, guild.chat.Where(c => c.seq > lastSeq).TakeLast(100).ToList());
			}
		}
		#endregion

		#region Guide board
		bool CG_RequestGuideBoardList(HostID remote, RmiContext rmiContext, int referenceIndex, long boardIndex)
		{
			if (Own(remote) == null)
				return m_proxy.CG_RequestGuideBoardListCancel(remote, m_reply, NotLoggedIn);
			lock (m_guideBoard)
				return m_proxy.CG_RequestGuideBoardListOK(remote, m_reply, referenceIndex,
					m_guideBoard.Where(b => b.referenceIndex == referenceIndex && (boardIndex == 0 || b.boardIndex < boardIndex)).OrderByDescending(b => b.boardIndex).Take(20).ToList(), 0);
		}

		bool CG_RequestGuideBoardWrite(HostID remote, RmiContext rmiContext, int referenceIndex, string boardText)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestGuideBoardWriteCancel(remote, m_reply, NotLoggedIn);
			if (string.IsNullOrEmpty(boardText))
				return m_proxy.CG_RequestGuideBoardWriteCancel(remote, m_reply, NotAllowed);
			lock (m_guideBoard)
			{
				GuideBoardData data = new GuideBoardData();
				data.boardIndex = m_guideBoard.Count == 0 ? 1 : m_guideBoard.Max(b => b.boardIndex) + 1;
				data.referenceIndex = referenceIndex;
				data.userUUID = account.uuid;
				data.userName = account.nickname;
				data.boardText = boardText;
				m_guideBoard.Add(data);
				return m_proxy.CG_RequestGuideBoardWriteOK(remote, m_reply, data);
			}
		}

		bool CG_RequestGuideBoardGood(HostID remote, RmiContext rmiContext, long boardIndex, int referenceIndex)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestGuideBoardGoodCancel(remote, m_reply, NotLoggedIn);
			lock (m_guideBoard)
			{
				int i = m_guideBoard.FindIndex(b => b.boardIndex == boardIndex);
				if (i < 0)
					return m_proxy.CG_RequestGuideBoardGoodCancel(remote, m_reply, NotFound);
				if (!account.guideBoardGoods.Add(boardIndex))
					return m_proxy.CG_RequestGuideBoardGoodCancel(remote, m_reply, AlreadyDone);
				GuideBoardData data = m_guideBoard[i];
				data.goodCount++;
				m_guideBoard[i] = data;
				return m_proxy.CG_RequestGuideBoardGoodOK(remote, m_reply, boardIndex, referenceIndex, (short)data.goodCount);
			}
		}

		bool CG_RequestGuideBoardDelete(HostID remote, RmiContext rmiContext, long boardIndex, int referenceIndex)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestGuideBoardDeleteCancel(remote, m_reply, NotLoggedIn);
			lock (m_guideBoard)
			{
				if (m_guideBoard.RemoveAll(b => b.boardIndex == boardIndex && b.userUUID == account.uuid) == 0)
					return m_proxy.CG_RequestGuideBoardDeleteCancel(remote, m_reply, NotAllowed);
				return m_proxy.CG_RequestGuideBoardDeleteOK(remote, m_reply, boardIndex, referenceIndex);
			}
		}
		#endregion

		#region Lobby state
		bool CG_RequestLobbyRedDot(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestLobbyRedDotCancel(remote, m_reply, NotLoggedIn);
			LobbyRedDotData data = LobbyRedDot(account);
			data.openContentValue = account.openContentValue;
			data.restaurantReward = account.restaurantReady.Values.Any(t => t <= DateTime.UtcNow);
			return m_proxy.CG_RequestLobbyRedDotOK(remote, m_reply, data);
		}

		/// <summary>The three special stage lists at once, from the progress the stage answers keep.</summary>
		bool CG_RequestOwnSpecialStageInfos(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestOwnSpecialStageInfosCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestOwnSpecialStageInfosOK(remote, m_reply, OpenStages("week", account.weekStages), account.weekLevel, TotalPlays(account.weekStages),
				OpenStages("unity", account.unityStages), account.unityLevel, TotalPlays(account.unityStages), new List<ExplorerStageInfo>(account.explorerStages), account.explorerLevel, 0);
		}

		bool CG_RequestOpenContentSave(HostID remote, RmiContext rmiContext, long openContentValue)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestOpenContentSaveCancel(remote, m_reply, NotLoggedIn);
			account.openContentValue = openContentValue;
			return m_proxy.CG_RequestOpenContentSaveOK(remote, m_reply);
		}

		bool CG_RequestTutorialSoulListSequcence(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestTutorialSoulListSequcenceCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestTutorialSoulListSequcenceOK(remote, m_reply, account.soulListTutorialSeq);
		}

		bool CG_RequestTutorialSoulListSequcenceUpdate(HostID remote, RmiContext rmiContext, sbyte sequenceIndex)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestTutorialSoulListSequcenceUpdateCancel(remote, m_reply, NotLoggedIn);
			account.soulListTutorialSeq = sequenceIndex;
			return m_proxy.CG_RequestTutorialSoulListSequcenceUpdateOK(remote, m_reply);
		}
		#endregion

		#region Guild war
		/// <summary>
		/// The war map (the client's GuildWarSetting_Map1/GuildWar_Map1): territories of three castles each, the first
		/// territory open, the others opened with guild money (DB_guild_battle_contents_cost's Extand_3 row). A castle is
		/// worth its territory's number in points.
		/// </summary>
		const int WarTerritories = 2;
		const int WarCastlesPerTerritory = 3;
		const int WarContentsExtand3 = 11;
		const int WarAttacks = 2;

		/// <summary>A guild's war: its castles' defenders, the enemy guild, the castles taken from it and the points.</summary>
		class GuildWar
		{
			public readonly Dictionary<short, Guid> defenders = new Dictionary<short, Guid>();
			public Guid enemy;
			public readonly HashSet<short> lost = new HashSet<short>();
			public readonly HashSet<int> attacked = new HashSet<int>();
			public int points;
		}

		static int Territory(int castle) { return castle / WarCastlesPerTerritory; }

		GuildBattleBaseInfo BattleBase(Guild guild)
		{
			GuildBattleBaseInfo info = new GuildBattleBaseInfo();
			info.guildUUID = guild.info.guildUUID;
			info.guildName = guild.info.guildName;
			info.guildExp = guild.info.exp;
			info.guildUserCount = Members(guild).Count;
			info.guildUserMaxCount = GuildMaxMembers;
			info.emblem = guild.info.emblemIdx;
			info.battlePoint = guild.battlePoint;
			info.winCount = guild.wins;
			info.loseCount = guild.losses;
			info.drawCount = guild.draws;
			info.buffInfo.attackBuffList = new List<int>(guild.attackBuffs);
			info.buffInfo.defenceBuffList = new List<int>(guild.defenceBuffs);
			return info;
		}

		GuildBattleLobbyInfo BattleLobby(Guild guild)
		{
			GuildBattleLobbyInfo lobby = new GuildBattleLobbyInfo();
			lobby.myGuildBaseInfo = BattleBase(guild);
			Guild enemy;
			if (guild.war != null && m_guilds.TryGetValue(guild.war.enemy, out enemy))
				lobby.targetGuildBaseinfo = BattleBase(enemy);
			else
			{
				lobby.targetGuildBaseinfo.guildName = "";
				lobby.targetGuildBaseinfo.buffInfo.attackBuffList = new List<int>();
				lobby.targetGuildBaseinfo.buffInfo.defenceBuffList = new List<int>();
			}
			lobby.battleStatus = guild.battleStatus;
			lobby.battleRemainTime = guild.battleStatus == GuildBattleMatchStatus.Battle ? SeasonSecondsLeft() : 0;
			return lobby;
		}

		/// <summary>The caller's guild when it is the one asked about, else null.</summary>
		Guild OwnGuild(Account account, Guid guildUUID)
		{
			Guild guild = account == null ? null : GuildOf(account);
			return guild != null && guild.info.guildUUID == guildUUID && account.guildGrade >= GuildMemberGrade.NormalMember ? guild : null;
		}

		/// <summary>The caller's guild and, when the other guild asked about is its war's enemy (or itself), that one.</summary>
		Guild WarGuild(Account account, Guid guildUUID, out Guild own)
		{
			own = account == null ? null : GuildOf(account);
			if (own == null || account.guildGrade < GuildMemberGrade.NormalMember)
				return null;
			if (guildUUID == own.info.guildUUID)
				return own;
			Guild other;
			return own.war != null && own.war.enemy == guildUUID && m_guilds.TryGetValue(guildUUID, out other) ? other : null;
		}

		bool CG_RequestGuildBattleLobbyInfo(HostID remote, RmiContext rmiContext, Guid guildUUID)
		{
			CheckSeason();
			lock (m_guilds)
			{
				Guild guild = OwnGuild(Own(remote), guildUUID);
				return guild == null ? m_proxy.CG_RequestGuildBattleLobbyInfoCancel(remote, m_reply, PacketError.NotExistGuildWarInfo)
					: m_proxy.CG_RequestGuildBattleLobbyInfoOK(remote, m_reply, BattleLobby(guild));
			}
		}

		bool CG_RequestGuildBattleHistory(HostID remote, RmiContext rmiContext, Guid guildUUID)
		{
			lock (m_guilds)
			{
				Guild guild = OwnGuild(Own(remote), guildUUID);
				return guild == null ? m_proxy.CG_RequestGuildBattleHistoryCancel(remote, m_reply, PacketError.NotExistGuildWarInfo)
					: m_proxy.CG_RequestGuildBattleHistoryOK(remote, m_reply, new List<GuildBattleHistoryInfo>(guild.history));
			}
		}

		bool CG_RequestGuildBattleTopRankerList(HostID remote, RmiContext rmiContext, bool isTop)
		{
			if (Own(remote) == null)
				return m_proxy.CG_RequestGuildBattleTopRankerListCancel(remote, m_reply, NotLoggedIn);
			lock (m_guilds)
			{
				List<GuildBattleRankInfo> ranks = m_guilds.Values.OrderByDescending(g => g.battlePoint).ThenByDescending(g => g.info.exp).Select((g, i) => new GuildBattleRankInfo
				{
					guildEmblem = g.info.emblemIdx, guildName = g.info.guildName, guildMemberCount = Members(g).Count, guildMaxMemberCount = GuildMaxMembers,
					guildExp = g.info.exp, guildBattlePoint = g.battlePoint, guildBattleWinCount = g.wins, guildBattleLoseCount = g.losses, guildBattleDrawCount = g.draws, ranking = i + 1
				}).ToList();
				return m_proxy.CG_RequestGuildBattleTopRankerListOK(remote, m_reply, isTop, ranks);
			}
		}

		bool CastleLocked(Guild guild, short castle)
		{
			return Territory(castle) > 0 && !guild.openSlots.Contains(castle);
		}

		bool CG_RequestGuildBattleReadyInfo(HostID remote, RmiContext rmiContext, Guid guildUUID)
		{
			lock (m_guilds)
			{
				Guild guild = OwnGuild(Own(remote), guildUUID);
				if (guild == null)
					return m_proxy.CG_RequestGuildBattleReadyInfoCancel(remote, m_reply, PacketError.NotExistGuildWarInfo);
				GuildBattleReadyInfo ready = new GuildBattleReadyInfo();
				ready.guildBuff = BattleBase(guild).buffInfo;
				ready.defenseReadyInfos = Enumerable.Range(0, WarTerritories * WarCastlesPerTerritory).Select(c => new GuildBattleDefenseReadyInfo
				{
					stageIndex = (short)c, stageSlot = (short)Territory(c), isVision = true, isLock = CastleLocked(guild, (short)c)
				}).ToList();
				return m_proxy.CG_RequestGuildBattleReadyInfoOK(remote, m_reply, ready);
			}
		}

		/// <summary>A buff costs the guild what the client shows it costs (DB_guild_battle_sell_skill's price); a known buff is bought once.</summary>
		bool CG_RequestGuildBattleBuyBuff(HostID remote, RmiContext rmiContext, Guid guildUUID, int guildBattleBuffIndex)
		{
			Account account = Own(remote);
			lock (m_guilds)
			{
				Guild guild = OwnGuild(account, guildUUID);
				string[] row = Tables.Row("DB_guild_battle_sell_skill", guildBattleBuffIndex);
				if (guild == null || !IsManager(account) || row == null)
					return m_proxy.CG_RequestGuildBattleBuyBuffCancel(remote, m_reply, NotAllowed);
				List<int> buffs = row[0] == "Attack" ? guild.attackBuffs : guild.defenceBuffs;
				int price = Tables.Int(row, 3);
				if (buffs.Contains(guildBattleBuffIndex) || buffs.Count >= 3)
					return m_proxy.CG_RequestGuildBattleBuyBuffCancel(remote, m_reply, AlreadyDone);
				if (guild.info.guildMoney < price)
					return m_proxy.CG_RequestGuildBattleBuyBuffCancel(remote, m_reply, PacketError.DoNotEnoughtGuildAssets);
				guild.info.guildMoney -= price;
				buffs.Add(guildBattleBuffIndex);
				return m_proxy.CG_RequestGuildBattleBuyBuffOK(remote, m_reply, guildBattleBuffIndex, price, guild.info.guildMoney);
			}
		}

		/// <summary>A locked castle opens for its territory size's DB_guild_battle_contents_cost price in guild money.</summary>
		bool CG_RequestGuildBattleOpenSlot(HostID remote, RmiContext rmiContext, Guid guildUUID, short stageIndex)
		{
			Account account = Own(remote);
			lock (m_guilds)
			{
				Guild guild = OwnGuild(account, guildUUID);
				if (guild == null || !IsManager(account) || stageIndex < 0 || stageIndex >= WarTerritories * WarCastlesPerTerritory || !CastleLocked(guild, stageIndex))
					return m_proxy.CG_RequestGuildBattleOpenSlotCancel(remote, m_reply, NotAllowed);
				int price = Tables.Int("DB_guild_battle_contents_cost", WarContentsExtand3 + WarCastlesPerTerritory - 3, 1);
				if (guild.info.guildMoney < price)
					return m_proxy.CG_RequestGuildBattleOpenSlotCancel(remote, m_reply, PacketError.DoNotEnoughtGuildAssets);
				guild.info.guildMoney -= price;
				guild.openSlots.Add(stageIndex);
				return m_proxy.CG_RequestGuildBattleOpenSlotOK(remote, m_reply, stageIndex, price, guild.info.guildMoney);
			}
		}

		/// <summary>A member's defence team: its Guild_Defensive team's units.</summary>
		static List<GameUnitInfo> DefenceUnits(Account member, out Guid leader)
		{
			GameTeamInfoData team = member.teams.FirstOrDefault(t => t.teamType == GameTeamDBType.Guild_Defensive);
			leader = team.leaderUnit;
			List<Guid> uuids = team.teamUnitList ?? new List<Guid>();
			return member.units.Where(u => uuids.Contains(u.uuid)).ToList();
		}

		static int TeamPower(List<GameUnitInfo> units)
		{
			return units.Sum(u => Tables.Int("DB_soul_evolution", u.referenceIndex + (int)u.unitRating, 2) + Tables.Int("DB_soul_evolution", u.referenceIndex + (int)u.unitRating, 5) / 10);
		}

		bool CG_RequestGuildBattleMemberUnitInfo(HostID remote, RmiContext rmiContext, Guid guildUUID, Guid memberUUID)
		{
			lock (m_guilds)
			{
				Guild own;
				Guild guild = WarGuild(Own(remote), guildUUID, out own);
				Account member = guild == null ? null : Members(guild).FirstOrDefault(m => m.uuid == memberUUID);
				if (member == null)
					return m_proxy.CG_RequestGuildBattleMemberUnitInfoCancel(remote, m_reply, NotFound);
				GuildBattleMemberDefenceTeamInfo team = new GuildBattleMemberDefenceTeamInfo();
				team.memberUUID = memberUUID;
				Guid leader;
				team.unitTeamInfos = DefenceUnits(member, out leader).Select(unit => new GuildBattleMemberDefenceTeamData
				{
					isLeader = unit.uuid == leader, unitRefIndex = unit.referenceIndex, unitExp = unit.unitExp, unitRating = unit.unitRating,
					unitPromotion = unit.unitPromotion, unitHealthPercent = 100
				}).ToList();
				return m_proxy.CG_RequestGuildBattleMemberUnitInfoOK(remote, m_reply, memberUUID, team);
			}
		}

		/// <summary>The guild joins with its castles' defenders and is matched with another guild that waits.</summary>
		bool CG_RequestGuildBattleJoin(HostID remote, RmiContext rmiContext, Guid guildUUID, List<GuildBattleDefenseUserData> defenseUsers)
		{
			Account account = Own(remote);
			lock (m_guilds)
			{
				Guild guild = OwnGuild(account, guildUUID);
				if (guild == null || !IsManager(account) || guild.battleStatus == GuildBattleMatchStatus.Join || guild.battleStatus == GuildBattleMatchStatus.Battle)
					return m_proxy.CG_RequestGuildBattleJoinCancel(remote, m_reply, NotAllowed);
				if (defenseUsers.Count == 0 || defenseUsers.Any(d => !Members(guild).Any(m => m.uuid == d.userUUID) || CastleLocked(guild, d.stageIndex)))
					return m_proxy.CG_RequestGuildBattleJoinCancel(remote, m_reply, PacketError.GuildNotEnough_GuildMember);
				JoinWar(guild, defenseUsers);
				return m_proxy.CG_RequestGuildBattleJoinOK(remote, m_reply, guild.battleStatus, BattleLobby(guild));
			}
		}

		/// <summary>Puts the guild's defenders in their castles and matches it with the first other guild waiting; tests and seeded guilds join here.</summary>
		public void JoinWar(Guid guildUUID, List<GuildBattleDefenseUserData> defenseUsers)
		{
			lock (m_guilds) JoinWar(m_guilds[guildUUID], defenseUsers);
		}

		void JoinWar(Guild guild, List<GuildBattleDefenseUserData> defenseUsers)
		{
			guild.war = new GuildWar();
			foreach (GuildBattleDefenseUserData defender in defenseUsers)
				guild.war.defenders[defender.stageIndex] = defender.userUUID;
			foreach (Account member in Members(guild))
				{ member.guildBattleAttacks = 0; member.guildBattleCastles = 0; }
			guild.battleStatus = GuildBattleMatchStatus.Join;
			Guild enemy = m_guilds.Values.FirstOrDefault(g => g != guild && g.battleStatus == GuildBattleMatchStatus.Join);
			if (enemy == null)
				return;
			guild.war.enemy = enemy.info.guildUUID;
			enemy.war.enemy = guild.info.guildUUID;
			guild.battleStatus = enemy.battleStatus = GuildBattleMatchStatus.Battle;
		}

		/// <summary>The castles of view's map as a guild at war with it sees them.</summary>
		List<GuildBattleDefenseStageInfo> Castles(Guild view)
		{
			List<GuildBattleDefenseStageInfo> castles = new List<GuildBattleDefenseStageInfo>();
			for (short c = 0; c < WarTerritories * WarCastlesPerTerritory; ++c)
			{
				GuildBattleDefenseStageInfo castle = new GuildBattleDefenseStageInfo();
				castle.guildStage_Index = c;
				castle.guildStage_Slot = (short)Territory(c);
				castle.isLock = CastleLocked(view, c);
				castle.point = (short)(Territory(c) + 1);
				castle.vision = true;
				castle.defenceUserName = castle.attack_Nickname = "";
				Guid uuid;
				Account defender = view.war != null && view.war.defenders.TryGetValue(c, out uuid) ? Other(uuid) : null;
				if (defender != null)
				{
					Guid leader;
					castle.defenceUserUUID = defender.uuid;
					castle.defenceUserName = defender.nickname;
					castle.DefenceExp = defender.exp;
					castle.DefenceTeamPower = TeamPower(DefenceUnits(defender, out leader));
				}
				castle.clear_status = view.war != null && view.war.lost.Contains(c);
				castle.attack_Condition = (short)(view.war != null && view.war.attacked.Contains(Territory(c)) ? 1 : 0);
				castles.Add(castle);
			}
			return castles;
		}

		bool CG_RequestGuildBattleDefenseInfo(HostID remote, RmiContext rmiContext, Guid myGuildUUID, Guid viewGuilddUUID)
		{
			lock (m_guilds)
			{
				Guild own;
				Guild view = WarGuild(Own(remote), viewGuilddUUID, out own);
				if (view == null || own.info.guildUUID != myGuildUUID || own.war == null)
					return m_proxy.CG_RequestGuildBattleDefenseInfoCancel(remote, m_reply, PacketError.NotExistGuildWarInfo);
				GuildBattleDefenseInfo info = new GuildBattleDefenseInfo();
				info.guildUUID = view.info.guildUUID;
				info.defenseInfos = Castles(view);
				Guild enemy;
				info.bulletinData.myGuildPoint = own.war.points;
				info.bulletinData.targetGuildPoint = m_guilds.TryGetValue(own.war.enemy, out enemy) && enemy.war != null ? enemy.war.points : 0;
				info.bulletinData.remainTime = SeasonSecondsLeft();
				return m_proxy.CG_RequestGuildBattleDefenseInfoOK(remote, m_reply, info);
			}
		}

		bool CG_RequestGuildBattleDefenseRoughInfo(HostID remote, RmiContext rmiContext, Guid viewGuilddUUID)
		{
			lock (m_guilds)
			{
				Guild own;
				Guild view = WarGuild(Own(remote), viewGuilddUUID, out own);
				if (view == null || view.war == null)
					return m_proxy.CG_RequestGuildBattleDefenseRoughInfoCancel(remote, m_reply, PacketError.NotExistGuildWarInfo);
				GuildBattleRoughStatusInfo rough = new GuildBattleRoughStatusInfo();
				foreach (GuildBattleDefenseStageInfo castle in Castles(view))
				{
					if (castle.clear_status) rough.clear_status |= (short)(1 << castle.guildStage_Index);
					if (castle.attack_Condition > 0) rough.attack_status |= (short)(1 << castle.guildStage_Index);
				}
				return m_proxy.CG_RequestGuildBattleDefenseRoughInfoOK(remote, m_reply, rough);
			}
		}

		/// <summary>An attack on a territory of the enemy fights every defender of its castles not yet taken; a member attacks twice a war.</summary>
		bool CG_RequestGuildBattleMatchStart(HostID remote, RmiContext rmiContext, Guid guildUUID, Guid oppGuildUUID, short oppStageSlot, int attackTeamPower)
		{
			Account account = Own(remote);
			lock (m_guilds)
			{
				Guild own;
				Guild enemy = WarGuild(account, oppGuildUUID, out own);
				if (enemy == null || enemy == own || own.info.guildUUID != guildUUID || own.battleStatus != GuildBattleMatchStatus.Battle)
					return m_proxy.CG_RequestGuildBattleMatchStartCancel(remote, m_reply, PacketError.NotExistGuildWarInfo);
				List<short> castles = Enumerable.Range(oppStageSlot * WarCastlesPerTerritory, WarCastlesPerTerritory).Select(c => (short)c)
					.Where(c => enemy.war.defenders.ContainsKey(c) && !enemy.war.lost.Contains(c)).ToList();
				if (account.guildBattleAttacks >= WarAttacks || castles.Count == 0 || enemy.war.attacked.Contains(oppStageSlot))
					return m_proxy.CG_RequestGuildBattleMatchStartCancel(remote, m_reply, NotAllowed);
				account.guildBattleAttacks++;
				enemy.war.attacked.Add(oppStageSlot);
				BeginBattle(account, "guildwar", oppStageSlot, 0, BattleStageLevel.None, enemy.info.guildUUID);
				List<GuildBattleOpponentInfo> teams = castles.Select(c =>
				{
					Guid leader;
					List<GameUnitInfo> units = DefenceUnits(Other(enemy.war.defenders[c]), out leader);
					return new GuildBattleOpponentInfo
					{
						index = c, slot = oppStageSlot, unit_1_HealthPercent = 100, unit_2_HealthPercent = 100, unit_3_HealthPercent = 100, unit_4_HealthPercent = 100,
						LeaderUnitUUID = leader, gameUnitInfoList = units, currentHeroSlotStatus = new List<bool>()
					};
				}).ToList();
				return m_proxy.CG_RequestGuildBattleMatchStartOK(remote, m_reply, teams);
			}
		}

		/// <summary>A won attack takes the territory's castles: their points go to the guild and the castles to the attacker's contribution.</summary>
		bool CG_RequestGuildBattleMatchClear(HostID remote, RmiContext rmiContext, bool youWin, Guid guildUUID, short stageIndex, short unit1_alive, short unit2_alive, short unit3_alive, short unit4_alive)
		{
			Account account = Own(remote);
			lock (m_guilds)
			{
				Guild own = account == null ? null : GuildOf(account);
				Guild enemy = null;
				if (own == null || own.info.guildUUID != guildUUID || account.battle != "guildwar" || account.battleArea != stageIndex
					|| !m_guilds.TryGetValue(account.battleOpponent, out enemy) || enemy.war == null)
					return m_proxy.CG_RequestGuildBattleMatchClearCancel(remote, m_reply, PacketError.CannotBattleAlreadyEnd);
				EndBattle(account, "guildwar");
				enemy.war.attacked.Remove(stageIndex);
				short point = 0;
				if (youWin)
				{
					foreach (short castle in Enumerable.Range(stageIndex * WarCastlesPerTerritory, WarCastlesPerTerritory).Select(c => (short)c)
						.Where(c => enemy.war.defenders.ContainsKey(c) && enemy.war.lost.Add(c)).ToList())
					{
						point += (short)(Territory(castle) + 1);
						account.guildBattleCastles++;
					}
					own.war.points += point;
				}
				return m_proxy.CG_RequestGuildBattleMatchClearOK(remote, m_reply, point);
			}
		}

		/// <summary>
		/// The war ends with the season: the guild with more points wins; each guild gets its score's DB_reward_guild_battle_victory
		/// guild money and battle points, each member the DB_reward_guild_battle_contribution gold of the castles it took.
		/// </summary>
		void EndWars()
		{
			lock (m_guilds)
			{
				foreach (Guild guild in m_guilds.Values.Where(g => g.battleStatus == GuildBattleMatchStatus.Battle).ToList())
				{
					Guild enemy = m_guilds[guild.war.enemy];
					int mine = guild.war.points, theirs = enemy.war.points;
					guild.battleStatus = mine > theirs ? GuildBattleMatchStatus.Win : mine < theirs ? GuildBattleMatchStatus.Lose : GuildBattleMatchStatus.Draw;
					if (guild.battleStatus == GuildBattleMatchStatus.Win) guild.wins++; else if (guild.battleStatus == GuildBattleMatchStatus.Lose) guild.losses++; else guild.draws++;
					string[] victory = Tables.Rows("DB_reward_guild_battle_victory").Values.FirstOrDefault(r => mine >= Tables.Int(r, 0) && mine <= Tables.Int(r, 1));
					int money = Tables.Int(victory, 2);
					guild.info.guildMoney += money;
					guild.battlePoint += mine;
					foreach (Account member in Members(guild))
					{
						member.gold += Tables.Int("DB_reward_guild_battle_contribution", member.guildBattleCastles, 0);
						member.guildBattleAttacks = 0;
						// no war reply carries them: a member logged in learns the gold from its money info, the guild money from its guild's info
						foreach (HostID session in Sessions(member))
						{
							CG_RequestOwnMoneyInfo(session, m_reply);
							m_proxy.CG_RequestGuildInfoOK(session, m_reply, Info(guild));
						}
					}
					guild.history.Insert(0, new GuildBattleHistoryInfo
					{
						guildBattleHistorySeq = guild.history.Count + 1, rewardBattlePoint = mine, rewardGuildMoney = money,
						myGuildData = History(guild, enemy), targetGuildData = History(enemy, guild)
					});
				}
				foreach (Guild guild in m_guilds.Values.Where(g => g.battleStatus >= GuildBattleMatchStatus.Win))
					guild.war = null;
			}
		}

		GuildBattleHistoryData History(Guild guild, Guild enemy)
		{
			GuildBattleHistoryData data = new GuildBattleHistoryData();
			data.guildUUID = guild.info.guildUUID;
			data.guildName = guild.info.guildName;
			data.guildExp = guild.info.exp;
			data.guildMemberCount = Members(guild).Count;
			data.guildMemberMaxCount = GuildMaxMembers;
			data.guildEmblem = guild.info.emblemIdx;
			data.guildBattleStatus = guild.battleStatus;
			data.guildGetBattlePoint = guild.war.points;
			data.guildGetStageCount = enemy.war.lost.Count;
			data.guildMaxStageCount = enemy.war.defenders.Count;
			data.guildAttackUserCount = Members(guild).Count(m => m.guildBattleCastles > 0);
			return data;
		}

		bool CG_RequestGuildBattleContribute(HostID remote, RmiContext rmiContext, Guid guildUUID)
		{
			lock (m_guilds)
			{
				Guild guild = OwnGuild(Own(remote), guildUUID);
				if (guild == null)
					return m_proxy.CG_RequestGuildBattleContributeCancel(remote, m_reply, PacketError.NotExistGuildWarInfo);
				return m_proxy.CG_RequestGuildBattleContributeOK(remote, m_reply, guildUUID, Members(guild).Select(m => new GuildBattleMemberContributeData
				{
					userName = m.nickname, userGrade = m.guildGrade, userExp = m.exp, battleContriPoint = m.guildBattleCastles, battleCurrentContirPoint = m.guildBattleCastles
				}).ToList());
			}
		}
		#endregion

		#region Restaurant and food
		bool CG_RequestRestaurantInfo(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestRestaurantInfoCancel(remote, m_reply, NotLoggedIn);
			DateTime now = DateTime.UtcNow;
			return m_proxy.CG_RequestRestaurantInfoOK(remote, m_reply, account.restaurantReady.Select(r => new RestaurantInfo
			{
				ItemIndex = r.Key, isReward = r.Value <= now, remainTimeToComplete = Math.Max(0, (int)Math.Ceiling((r.Value - now).TotalSeconds))
			}).ToList());
		}

		/// <summary>A dish takes its recipe's complete_time (DB_restaurant) and cooks one at a time per recipe.</summary>
		bool CG_RequestRestaurantMake(HostID remote, RmiContext rmiContext, int itemID)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestRestaurantMakeCancel(remote, m_reply, NotLoggedIn);
			string[] recipe = Tables.Row("DB_restaurant", itemID);
			if (recipe == null || account.restaurantReady.ContainsKey(itemID))
				return m_proxy.CG_RequestRestaurantMakeCancel(remote, m_reply, NotAllowed);
			account.restaurantReady[itemID] = DateTime.UtcNow.AddSeconds(Tables.Int(recipe, 3));
			return m_proxy.CG_RequestRestaurantMakeOK(remote, m_reply);
		}

		/// <summary>A finished dish gives its food item (item_min of them); finishing early costs sec_per_dia jewels per started unit of time left.</summary>
		bool RestaurantReward(HostID remote, int itemID, bool immediately)
		{
			Account account = Own(remote);
			if (account == null)
				return immediately ? m_proxy.CG_RequestRestaurantImmediatelyRewardCancel(remote, m_reply, NotLoggedIn) : m_proxy.CG_RequestRestaurantRewardCancel(remote, m_reply, NotLoggedIn);
			string[] recipe = Tables.Row("DB_restaurant", itemID);
			DateTime ready;
			int jewels = 0;
			bool allowed = recipe != null && account.restaurantReady.TryGetValue(itemID, out ready);
			if (allowed)
			{
				double left = (account.restaurantReady[itemID] - DateTime.UtcNow).TotalSeconds;
				if (left > 0 && !immediately) allowed = false;
				else if (left > 0) jewels = (int)Math.Ceiling(left / Math.Max(1, Tables.Int(recipe, 4)));
			}
			if (!allowed || account.jewel < jewels)
				return immediately ? m_proxy.CG_RequestRestaurantImmediatelyRewardCancel(remote, m_reply, allowed ? NotEnoughMoney : NotAllowed)
					: m_proxy.CG_RequestRestaurantRewardCancel(remote, m_reply, NotAllowed);

			account.jewel -= jewels;
			account.restaurantReady.Remove(itemID);
			ItemResultInfo result = ItemResult(ItemType.Item, Tables.Int(recipe, 5), Math.Max(1, Tables.Int(recipe, 6)));
			AddItem(account, result.itemId, result.itemCount);
			return immediately ? m_proxy.CG_RequestRestaurantImmediatelyRewardOK(remote, m_reply, result, account.jewel) : m_proxy.CG_RequestRestaurantRewardOK(remote, m_reply, result);
		}

		static int AddItem(Account account, int itemID, int count)
		{
			int i = account.items.FindIndex(it => it.referenceIndex == itemID);
			GameItemInfo item = i < 0 ? new GameItemInfo { uuid = Guid.NewGuid(), referenceIndex = itemID, itemType = ItemType.Item } : account.items[i];
			item.itemCount += count;
			if (i < 0) account.items.Add(item); else account.items[i] = item;
			if (item.itemCount <= 0) account.items.Remove(item);
			return item.itemCount;
		}

		#endregion

		#region Friends, mercenaries and visits
		Account Other(Guid uuid)
		{
			lock (m_accounts)
			{
				Account other;
				return m_accounts.TryGetValue(uuid, out other) ? other : null;
			}
		}

		/// <summary>How a friend or candidate looks to the viewer; sent is when the viewer last sent it a point.</summary>
		FriendInfo FriendOf(Account other, Account viewer)
		{
			FriendInfo info = new FriendInfo();
			info.friendUUID = other.uuid;
			info.friendFenretoID = "";
			info.friendNickname = other.nickname;
			info.friendExp = other.exp;
			info.friendVipExp = other.vipExp;
			info.friendLastLoginTimeMinutes = other.lastLogin == default(DateTime) ? 0 : (int)(DateTime.UtcNow - other.lastLogin).TotalMinutes;
			DateTime sent;
			if (viewer.friendPointSent.TryGetValue(other.uuid, out sent))
				info.friendRemainTimeSecond = Math.Max(0, FriendPointResendSec - (int)(DateTime.UtcNow - sent).TotalSeconds);
			info.mercenary = Mercenary(other);
			DateTime used;
			if (viewer.mercenaryUsed.TryGetValue(other.uuid, out used))
				info.mercenary.lastUseTime = used;
			return info;
		}

		static MercenaryInfo Mercenary(Account account)
		{
			MercenaryInfo info = new MercenaryInfo();
			int i = account.units.FindIndex(u => u.uuid == account.mercenaryUUID);
			if (account.mercenaryUUID == Guid.Empty || i < 0)
				return info;
			GameUnitInfo unit = account.units[i];
			info.uuid = unit.uuid;
			info.index = unit.referenceIndex;
			info.rating = unit.unitRating;
			info.promoation = unit.unitPromotion;
			info.exp = unit.unitExp;
			info.inheritedSoulEvoIutionID_1 = unit.inheritedSoulEvoIutionID_1;
			info.inheritedSoulEvoIutionID_2 = unit.inheritedSoulEvoIutionID_2;
			if (unit.activeSkillLevel != null && unit.activeSkillLevel.Length >= 2)
			{
				info.activeSkillLevel1 = unit.activeSkillLevel[0];
				info.activeSkillLevel2 = unit.activeSkillLevel[1];
			}
			info.count = account.mercenaryUseCount;
			return info;
		}

		/// <summary>A stored friend as the friend's account stands now (level, last log-in, mercenary), keeping whether a point waits.</summary>
		FriendInfo CurrentFriend(Account viewer, FriendInfo stored)
		{
			Account other = Other(stored.friendUUID);
			if (other == null) return stored;
			FriendInfo current = FriendOf(other, viewer);
			current.friendReceived = stored.friendReceived;
			return current;
		}

		static int FriendIndex(Account account, Guid uuid) { return account.friends.FindIndex(f => f.friendUUID == uuid); }

		static void AddFriend(Account account, FriendInfo friend)
		{
			int i = FriendIndex(account, friend.friendUUID);
			if (i < 0) account.friends.Add(friend); else account.friends[i] = friend;
		}

		bool CG_RequestFriendRecommendList(HostID remote, RmiContext rmiContext, bool requestFriend)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestFriendRecommendListCancel(remote, m_reply, NotLoggedIn);
			List<Account> others;
			lock (m_accounts) others = m_accounts.Values.ToList();
			// the seeded users ask once to be friends
			foreach (Account asker in others.Where(o => o.befriendAsked != null && o.befriendAsked.Add(account.uuid) && FriendIndex(account, o.uuid) < 0 && !account.friendApplicants.Contains(o.uuid)))
				account.friendApplicants.Add(asker.uuid);
			List<FriendInfo> requested = requestFriend ? account.friendApplicants.Select(Other).Where(o => o != null).Select(o => FriendOf(o, account)).ToList() : new List<FriendInfo>();
			List<FriendInfo> recommended = others.Where(o => o != account && o.nickname.Length > 0 && FriendIndex(account, o.uuid) < 0
				&& !account.friendApplicants.Contains(o.uuid) && !o.friendApplicants.Contains(account.uuid)).Take(10).Select(o => FriendOf(o, account)).ToList();
			return m_proxy.CG_RequestFriendRecommendListOK(remote, m_reply, requested, recommended);
		}

		bool CG_RequestFriendSearchName(HostID remote, RmiContext rmiContext, string targetNickName)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestFriendSearchNameCancel(remote, m_reply, NotLoggedIn);
			List<Account> others;
			lock (m_accounts) others = m_accounts.Values.ToList();
			return m_proxy.CG_RequestFriendSearchNameOK(remote, m_reply, others.Where(o => o != account && o.nickname.Length > 0
				&& o.nickname.IndexOf(targetNickName ?? "", StringComparison.OrdinalIgnoreCase) >= 0).Take(10).Select(o => FriendOf(o, account)).ToList());
		}

		bool CG_RequestFriendApply(HostID remote, RmiContext rmiContext, Guid targetUUID)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestFriendApplyCancel(remote, m_reply, NotLoggedIn);
			Account target = Other(targetUUID);
			if (target == null || target == account || FriendIndex(account, targetUUID) >= 0 || target.friendApplicants.Contains(account.uuid))
				return m_proxy.CG_RequestFriendApplyCancel(remote, m_reply, NotAllowed);
			target.friendApplicants.Add(account.uuid);
			return m_proxy.CG_RequestFriendApplyOK(remote, m_reply, targetUUID);
		}

		bool FriendAnswer(HostID remote, Guid targetUUID, bool approve)
		{
			Account account = Own(remote);
			if (account == null)
				return approve ? m_proxy.CG_RequestFriendApproveCancel(remote, m_reply, NotLoggedIn) : m_proxy.CG_RequestFriendRefuseCancel(remote, m_reply, NotLoggedIn);
			Account target = Other(targetUUID);
			bool allowed = target != null && account.friendApplicants.Contains(targetUUID)
				&& (!approve || (account.friends.Count < FriendMax && target.friends.Count < FriendMax));
			if (!allowed)
				return approve ? m_proxy.CG_RequestFriendApproveCancel(remote, m_reply, NotAllowed) : m_proxy.CG_RequestFriendRefuseCancel(remote, m_reply, NotAllowed);
			account.friendApplicants.Remove(targetUUID);
			if (!approve)
				return m_proxy.CG_RequestFriendRefuseOK(remote, m_reply, targetUUID);
			AddFriend(account, FriendOf(target, account));
			AddFriend(target, FriendOf(account, target));
			return m_proxy.CG_RequestFriendApproveOK(remote, m_reply, targetUUID);
		}

		bool CG_RequestFriendRemove(HostID remote, RmiContext rmiContext, Guid targetUUID)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestFriendRemoveCancel(remote, m_reply, NotLoggedIn);
			if (account.friends.RemoveAll(f => f.friendUUID == targetUUID) == 0)
				return m_proxy.CG_RequestFriendRemoveCancel(remote, m_reply, NotFound);
			Account target = Other(targetUUID);
			if (target != null) target.friends.RemoveAll(f => f.friendUUID == account.uuid);
			return m_proxy.CG_RequestFriendRemoveOK(remote, m_reply, targetUUID);
		}

		/// <summary>Sending gives the sender a point and lets the friend receive two; once a day per friend.</summary>
		bool CG_RequestFriendPointSend(HostID remote, RmiContext rmiContext, Guid targetUUID)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestFriendPointSendCancel(remote, m_reply, NotLoggedIn);
			int i = FriendIndex(account, targetUUID);
			DateTime sent;
			if (i < 0 || (account.friendPointSent.TryGetValue(targetUUID, out sent) && (DateTime.UtcNow - sent).TotalSeconds < FriendPointResendSec))
				return m_proxy.CG_RequestFriendPointSendCancel(remote, m_reply, NotAllowed);
			account.friendPointSent[targetUUID] = DateTime.UtcNow;
			FriendInfo friend = account.friends[i];
			friend.friendRemainTimeSecond = FriendPointResendSec;
			account.friends[i] = friend;
			account.friendPoint += FriendPointSend;
			Account target = Other(targetUUID);
			int j = target == null ? -1 : FriendIndex(target, account.uuid);
			if (j >= 0)
			{
				FriendInfo me = target.friends[j];
				me.friendReceived = true;
				target.friends[j] = me;
			}
			return m_proxy.CG_RequestFriendPointSendOK(remote, m_reply, targetUUID, FriendPointSend, account.friendPoint);
		}

		bool CG_RequestFriendPointReward(HostID remote, RmiContext rmiContext, Guid targetUUID)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestFriendPointRewardCancel(remote, m_reply, NotLoggedIn);
			int i = FriendIndex(account, targetUUID);
			if (i < 0 || !account.friends[i].friendReceived)
				return m_proxy.CG_RequestFriendPointRewardCancel(remote, m_reply, NotAllowed);
			FriendInfo friend = account.friends[i];
			friend.friendReceived = false;
			account.friends[i] = friend;
			account.friendPoint += FriendPointReward;
			return m_proxy.CG_RequestFriendPointRewardOK(remote, m_reply, targetUUID, FriendPointReward, account.friendPoint);
		}

		bool CG_RequestVisitLobbyInfo(HostID remote, RmiContext rmiContext, Guid targetUUID)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestVisitLobbyInfoCancel(remote, m_reply, NotLoggedIn);
			Account target = Other(targetUUID);
			if (target == null || target == account)
				return m_proxy.CG_RequestVisitLobbyInfoCancel(remote, m_reply, NotFound);
			VisitLobbyInfo info = new VisitLobbyInfo();
			info.UUID = target.uuid;
			info.Nickname = target.nickname;
			info.Exp = target.exp;
			info.VipExp = target.vipExp;
			info.decoration = new List<DecorationInfo>();
			short level;
			info.gatherGoldLevel = target.gatherLevels.TryGetValue(ItemType.Gold, out level) ? level : 1;
			info.gatherJewelLevel = target.gatherLevels.TryGetValue(ItemType.Jewel, out level) ? level : 1;
			return m_proxy.CG_RequestVisitLobbyInfoOK(remote, m_reply, info);
		}

		/// <summary>Registering a unit (or releasing it) pays out the gold the last one earned by being used.</summary>
		bool CG_RequestMercenarySubmit(HostID remote, RmiContext rmiContext, Guid targetUUID)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestMercenarySubmitCancel(remote, m_reply, NotLoggedIn);
			if (!account.units.Any(u => u.uuid == targetUUID))
				return m_proxy.CG_RequestMercenarySubmitCancel(remote, m_reply, NotFound);
			int earned = SettleMercenary(account);
			account.mercenaryUUID = targetUUID;
			return m_proxy.CG_RequestMercenarySubmitOK(remote, m_reply, targetUUID, earned);
		}

		static int SettleMercenary(Account account)
		{
			int earned = account.mercenaryEarnedGold;
			account.gold += earned;
			account.mercenaryEarnedGold = 0;
			account.mercenaryUseCount = 0;
			return earned;
		}

		bool CG_RequestMercenaryRelease(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestMercenaryReleaseCancel(remote, m_reply, NotLoggedIn);
			if (account.mercenaryUUID == Guid.Empty)
				return m_proxy.CG_RequestMercenaryReleaseCancel(remote, m_reply, NotFound);
			account.mercenaryUUID = Guid.Empty;
			return m_proxy.CG_RequestMercenaryReleaseOK(remote, m_reply, SettleMercenary(account));
		}

		bool CG_RequestMercenaryInfo(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestMercenaryInfoCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestMercenaryInfoOK(remote, m_reply, Mercenary(account));
		}

		/// <summary>Using a friend's mercenary costs friendship points and is allowed once per half day per friend; its owner earns the same in gold.</summary>
		bool CG_RequestMercenaryUse(HostID remote, RmiContext rmiContext, Guid friendUUID, Guid targetUUID)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestMercenaryUseCancel(remote, m_reply, NotLoggedIn);
			int i = FriendIndex(account, friendUUID);
			Account friend = Other(friendUUID);
			MercenaryInfo mercenary = friend != null ? Mercenary(friend) : i >= 0 ? account.friends[i].mercenary : new MercenaryInfo();
			DateTime used;
			bool reused = account.mercenaryUsed.TryGetValue(friendUUID, out used) && (DateTime.UtcNow - used).TotalSeconds < MercenaryReuseSec;
			if (i < 0 || mercenary.uuid != targetUUID || targetUUID == Guid.Empty || reused)
				return m_proxy.CG_RequestMercenaryUseCancel(remote, m_reply, NotAllowed);
			if (account.friendPoint < MercenaryUsePoint)
				return m_proxy.CG_RequestMercenaryUseCancel(remote, m_reply, NotEnoughMoney);
			account.friendPoint -= MercenaryUsePoint;
			account.mercenaryUsed[friendUUID] = DateTime.UtcNow;
			if (friend != null)
			{
				friend.mercenaryUseCount++;
				friend.mercenaryEarnedGold += MercenaryUsePoint;
			}
			return m_proxy.CG_RequestMercenaryUseOK(remote, m_reply, account.friendPoint);
		}
		#endregion
	}
}
