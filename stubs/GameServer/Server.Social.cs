// Stand-in for the game server: guilds, guild chat and guild war, the guide board, friends and friendship points,
// mercenaries, lobby visits, the restaurant and food, and the lobby's red dot and special stage infos (jobs J13, J27-J31,
// J46, J50-J52). Guilds, chat and the guide board are shared by every account of this server.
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
			public readonly List<GuildChat> chat = new List<GuildChat>();
			public GuildBattleMatchStatus battleStatus;
			public readonly List<int> attackBuffs = new List<int>();
			public readonly List<int> defenceBuffs = new List<int>();
			public readonly List<short> openSlots = new List<short>();
		}

		readonly Dictionary<Guid, Guild> m_guilds = new Dictionary<Guid, Guild>();
		readonly List<GuideBoardData> m_guideBoard = new List<GuideBoardData>();
		long m_chatSeq;

		partial void InitSocial()
		{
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
					return m_proxy.CG_RequestGuildCreateCancel(remote, m_reply, NotAllowed);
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
					return m_proxy.CG_RequestGuildJoinCancel(remote, m_reply, NotAllowed);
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

		bool CG_RequestGuildAttendance(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestGuildAttendanceCancel(remote, m_reply, NotLoggedIn);
			lock (m_guilds)
			{
				Guild guild = GuildOf(account);
				if (guild == null || account.guildGrade < GuildMemberGrade.NormalMember)
					return m_proxy.CG_RequestGuildAttendanceCancel(remote, m_reply, NotAllowed);
				if (account.guildAttendance.Date == DateTime.UtcNow.Date)
					return m_proxy.CG_RequestGuildAttendanceCancel(remote, m_reply, AlreadyDone);
				account.guildAttendance = DateTime.UtcNow;
				guild.info.exp += 1;
				return m_proxy.CG_RequestGuildAttendanceOK(remote, m_reply, 0, guild.info.exp);
			}
		}

		/// <summary>A cheer-up lasts a day; only a manager starts or resets it, and the guild's money is not spent on a free one.</summary>
		bool CG_RequestGuildCheerUp(HostID remote, RmiContext rmiContext, bool useFree)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestGuildCheerUpCancel(remote, m_reply, NotLoggedIn);
			lock (m_guilds)
			{
				Guild guild = GuildOf(account);
				if (guild == null || !IsManager(account) || guild.info.cheerUpRemainSec > 0)
					return m_proxy.CG_RequestGuildCheerUpCancel(remote, m_reply, NotAllowed);
				int cost = useFree ? 0 : Members(guild).Count;
				if (guild.info.guildMoney < cost)
					return m_proxy.CG_RequestGuildCheerUpCancel(remote, m_reply, PacketError.DoNotEnoughtGuildAssets);
				guild.info.guildMoney -= cost;
				guild.info.cheerUpRemainSec = 86400;
				return m_proxy.CG_RequestGuildCheerUpOK(remote, m_reply, guild.info.cheerUpRemainSec, guild.info.guildMoney);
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
				guild.info.cheerUpRemainSec = 0;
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
					return m_proxy.CG_RequestGuildChatListCancel(remote, m_reply, NotAllowed);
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
			if (Own(remote) == null)
				return m_proxy.CG_RequestGuideBoardGoodCancel(remote, m_reply, NotLoggedIn);
			lock (m_guideBoard)
			{
				int i = m_guideBoard.FindIndex(b => b.boardIndex == boardIndex);
				if (i < 0)
					return m_proxy.CG_RequestGuideBoardGoodCancel(remote, m_reply, NotFound);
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
		/// <summary>This server matches no guilds, so a joined war waits for an opponent that never comes.</summary>
		GuildBattleBaseInfo BattleBase(Guild guild)
		{
			GuildBattleBaseInfo info = new GuildBattleBaseInfo();
			info.guildUUID = guild.info.guildUUID;
			info.guildName = guild.info.guildName;
			info.guildExp = guild.info.exp;
			info.guildUserCount = Members(guild).Count;
			info.guildUserMaxCount = GuildMaxMembers;
			info.emblem = guild.info.emblemIdx;
			info.buffInfo.attackBuffList = new List<int>(guild.attackBuffs);
			info.buffInfo.defenceBuffList = new List<int>(guild.defenceBuffs);
			return info;
		}

		GuildBattleLobbyInfo BattleLobby(Guild guild)
		{
			GuildBattleLobbyInfo lobby = new GuildBattleLobbyInfo();
			lobby.myGuildBaseInfo = BattleBase(guild);
			lobby.targetGuildBaseinfo.guildName = "";
			lobby.targetGuildBaseinfo.buffInfo.attackBuffList = new List<int>();
			lobby.targetGuildBaseinfo.buffInfo.defenceBuffList = new List<int>();
			lobby.battleStatus = guild.battleStatus;
			return lobby;
		}

		/// <summary>The caller's guild when it is the one asked about, else null.</summary>
		Guild OwnGuild(Account account, Guid guildUUID)
		{
			Guild guild = account == null ? null : GuildOf(account);
			return guild != null && guild.info.guildUUID == guildUUID && account.guildGrade >= GuildMemberGrade.NormalMember ? guild : null;
		}

		bool CG_RequestGuildBattleLobbyInfo(HostID remote, RmiContext rmiContext, Guid guildUUID)
		{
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
				return OwnGuild(Own(remote), guildUUID) == null ? m_proxy.CG_RequestGuildBattleHistoryCancel(remote, m_reply, PacketError.NotExistGuildWarInfo)
					: m_proxy.CG_RequestGuildBattleHistoryOK(remote, m_reply, new List<GuildBattleHistoryInfo>());
			}
		}

		bool CG_RequestGuildBattleTopRankerList(HostID remote, RmiContext rmiContext, bool isTop)
		{
			if (Own(remote) == null)
				return m_proxy.CG_RequestGuildBattleTopRankerListCancel(remote, m_reply, NotLoggedIn);
			lock (m_guilds)
			{
				List<GuildBattleRankInfo> ranks = m_guilds.Values.OrderByDescending(g => g.info.exp).Select((g, i) => new GuildBattleRankInfo
				{
					guildEmblem = g.info.emblemIdx, guildName = g.info.guildName, guildMemberCount = Members(g).Count,
					guildMaxMemberCount = GuildMaxMembers, guildExp = g.info.exp, ranking = i + 1
				}).ToList();
				return m_proxy.CG_RequestGuildBattleTopRankerListOK(remote, m_reply, isTop, ranks);
			}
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
				ready.defenseReadyInfos = guild.openSlots.Select(s => new GuildBattleDefenseReadyInfo { stageIndex = s }).ToList();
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

		bool CG_RequestGuildBattleOpenSlot(HostID remote, RmiContext rmiContext, Guid guildUUID, short stageIndex)
		{
			Account account = Own(remote);
			lock (m_guilds)
			{
				Guild guild = OwnGuild(account, guildUUID);
				if (guild == null || !IsManager(account) || guild.openSlots.Contains(stageIndex))
					return m_proxy.CG_RequestGuildBattleOpenSlotCancel(remote, m_reply, NotAllowed);
				guild.openSlots.Add(stageIndex);
				return m_proxy.CG_RequestGuildBattleOpenSlotOK(remote, m_reply, stageIndex, 0, guild.info.guildMoney);
			}
		}

		/// <summary>A member's defence team is its Guild_Defensive team.</summary>
		bool CG_RequestGuildBattleMemberUnitInfo(HostID remote, RmiContext rmiContext, Guid guildUUID, Guid memberUUID)
		{
			lock (m_guilds)
			{
				Guild guild = OwnGuild(Own(remote), guildUUID);
				Account member = guild == null ? null : Members(guild).FirstOrDefault(m => m.uuid == memberUUID);
				if (member == null)
					return m_proxy.CG_RequestGuildBattleMemberUnitInfoCancel(remote, m_reply, NotFound);
				GuildBattleMemberDefenceTeamInfo team = new GuildBattleMemberDefenceTeamInfo();
				team.memberUUID = memberUUID;
				team.unitTeamInfos = new List<GuildBattleMemberDefenceTeamData>();
				foreach (GameTeamInfoData data in member.teams.Where(t => t.teamType == GameTeamDBType.Guild_Defensive))
					foreach (Guid unitUUID in data.teamUnitList ?? new List<Guid>())
						foreach (GameUnitInfo unit in member.units.Where(u => u.uuid == unitUUID))
							team.unitTeamInfos.Add(new GuildBattleMemberDefenceTeamData { isLeader = unitUUID == data.leaderUnit, unitRefIndex = unit.referenceIndex,
								unitExp = unit.unitExp, unitRating = unit.unitRating, unitPromotion = unit.unitPromotion, unitHealthPercent = 100 });
				return m_proxy.CG_RequestGuildBattleMemberUnitInfoOK(remote, m_reply, memberUUID, team);
			}
		}

		bool CG_RequestGuildBattleJoin(HostID remote, RmiContext rmiContext, Guid guildUUID, List<GuildBattleDefenseUserData> defenseUsers)
		{
			Account account = Own(remote);
			lock (m_guilds)
			{
				Guild guild = OwnGuild(account, guildUUID);
				if (guild == null || !IsManager(account) || guild.battleStatus == GuildBattleMatchStatus.Join || guild.battleStatus == GuildBattleMatchStatus.Battle)
					return m_proxy.CG_RequestGuildBattleJoinCancel(remote, m_reply, NotAllowed);
				if (defenseUsers.Count == 0 || defenseUsers.Any(d => !Members(guild).Any(m => m.uuid == d.userUUID)))
					return m_proxy.CG_RequestGuildBattleJoinCancel(remote, m_reply, PacketError.GuildNotEnough_GuildMember);
				guild.battleStatus = GuildBattleMatchStatus.Join;
				return m_proxy.CG_RequestGuildBattleJoinOK(remote, m_reply, guild.battleStatus, BattleLobby(guild));
			}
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
					userName = m.nickname, userGrade = m.guildGrade, userExp = m.exp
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
			info.gatherGoldLevel = 1;
			info.gatherJewelLevel = 1;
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
