// Stand-in for the game server: session upkeep, tutorial, attendance, missions, events, platform sign-in and billing,
// and the test-only cheats, answered from the account.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using Nettention.Proud;

namespace GameServer
{
	public partial class Server
	{
		const PacketError AlreadyRewarded = (PacketError)103;
		const PacketError NotFound = (PacketError)104;
		const PacketError DuplicateLogin = (PacketError)105;
		const PacketError TestPacketRefused = (PacketError)106;

		/// <summary>What the billing service's receipt check answers for a store purchase (CG_RequestBillingVerify); it stands in unpaid unless set.</summary>
		public bool BillingPaid = false;
		/// <summary>The application the billing service knows this game as, and its answer for a product it does not sell.</summary>
		public string BillingApplicationId = "soulking";
		const int UnknownProduct = 2;
		long m_lastBillingTransaction;
		/// <summary>The transactions the billing service opened: the account and the product each is for, and whether its goods were given.</summary>
		readonly Dictionary<long, (Guid uuid, string productId, bool given)> m_billingTransactions = new Dictionary<long, (Guid, string, bool)>();
		/// <summary>A development server (DRAVELIO_TEST_PACKETS=1) takes the test-only requests (cheat console, quest clear); a live one refuses them.</summary>
		public bool AcceptTestPackets = Environment.GetEnvironmentVariable("DRAVELIO_TEST_PACKETS") == "1";

		partial void InitAccount()
		{
			// A log-in of an account already in use ends the other session first.
			TorriRa.Stub.CG_LoginDelegate login = m_stub.CG_Login;
			m_stub.CG_Login = (remote, ctx, loginID, version, country, language, device, cdn) =>
			{
				EndOtherSession(remote, loginID);
				return login(remote, ctx, loginID, version, country, language, device, cdn);
			};
			TorriRa.Stub.CG_LoginInstantlyDelegate loginInstantly = m_stub.CG_LoginInstantly;
			m_stub.CG_LoginInstantly = (remote, ctx, loginID, version, country, language, device, cdn) =>
			{
				EndOtherSession(remote, loginID);
				return loginInstantly(remote, ctx, loginID, version, country, language, device, cdn);
			};
			// The account's events replace Server.Login's empty lists.
			m_stub.CG_RequestExpansionEventList = AccountExpansionEventList;
			m_stub.CG_RequestCouponVerify = CG_RequestCouponVerify;
			LoadEvents(Environment.GetEnvironmentVariable("DRAVELIO_EVENTS"));
			m_stub.CG_RequestExpansionEventReward = CG_RequestExpansionEventReward;
			m_stub.CG_RequestTutorialSequence = CG_RequestTutorialSequence;
			m_stub.CG_RequestBattleTutorialSkip = CG_RequestBattleTutorialSkip;
			m_stub.CG_RequestBattleTutorialComplete = CG_RequestBattleTutorialComplete;
			m_stub.CG_RequestBattleTutorialRewind = CG_RequestBattleTutorialRewind;
			m_stub.CG_RequestTutorialBattleStageComplete = CG_RequestTutorialBattleStageComplete;
			m_stub.CG_RequestTutorialBattleStageCompleteStatus = CG_RequestTutorialBattleStageCompleteStatus;
			m_stub.CG_RequestDailyAttendanceInfo = CG_RequestDailyAttendanceInfo;
			m_stub.CG_RequestDailyAttendanceReward = CG_RequestDailyAttendanceReward;
			m_stub.CG_RequestDailyMissionInfo = CG_RequestDailyMissionInfo;
			m_stub.CG_RequestDailyMissionReward = CG_RequestDailyMissionReward;
			m_stub.CG_RequestAchievementReward = CG_RequestAchievementReward;
			m_stub.CG_RequestEquipmentMissionInfo = CG_RequestEquipmentMissionInfo;
			m_stub.CG_RequestEquipmentMissionReward = CG_RequestEquipmentMissionReward;
			m_stub.CG_RequestEquipmentMissionNotifiy = CG_RequestEquipmentMissionNotifiy;
			m_stub.CG_RequestNewbieInfo = CG_RequestNewbieInfo;
			m_stub.CG_RequestNewbieReward = CG_RequestNewbieReward;
			m_stub.CG_RequestComebackInfo = CG_RequestComebackInfo;
			m_stub.CG_RequestComebackReward = CG_RequestComebackReward;
			m_stub.CG_RequestFacebookPostingReward = CG_RequestFacebookPostingReward;
			m_stub.CG_RequestInsertTestGameUnit = CG_RequestInsertTestGameUnit;
			m_stub.CG_RequestCurrentHeroQuestCheatClear = CG_RequestCurrentHeroQuestCheatClear;
			m_stub.CG_ForceMainQuestResetForTestUse = CG_ForceMainQuestResetForTestUse;
			m_stub.CG_RequestFenretoAuth = CG_RequestFenretoAuth;
			m_stub.CG_RequestBillingInitialize = CG_RequestBillingInitialize;
			m_stub.CG_RequestBillingVerify = CG_RequestBillingVerify;
			m_stub.CG_ReuqestChannelUserList = CG_ReuqestChannelUserList;
			m_stub.CG_RequestLeftTopMenuStatus = CG_RequestLeftTopMenuStatus;
		}

		void EndOtherSession(HostID remote, Guid loginID)
		{
			List<HostID> others = new List<HostID>();
			lock (m_accounts)
			{
				foreach (KeyValuePair<HostID, Account> session in m_sessions)
					if (session.Key != remote && session.Value.uuid == loginID)
						others.Add(session.Key);
				foreach (HostID other in others)
					m_sessions.Remove(other);
			}
			foreach (HostID other in others)
			{
				Log("session " + other + " ended by a new log-in of " + loginID);
				m_proxy.GC_ForceLogout(other, m_reply, DuplicateLogin);
			}
		}

		/// <summary>
		/// The host setting DRAVELIO_NEW_ACCOUNT gives every new account a starting state for trying jobs in the player: "1" a
		/// name and the tutorial skipped (the client's TUTORIAL_SEQ_PLAY.DevelopmentFullSkip), and account fields by name, e.g.
		/// "1 exp=6600 gold=100000 jewel=5000 created=2024-01-01", but none of the PurchaseRecords.
		/// </summary>
		static void NewAccountSetting(Account account, string setting)
		{
			foreach (string pair in (setting ?? "").Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] nameValue = pair.Split('=');
				System.Reflection.FieldInfo field = typeof(Account).GetField(nameValue[0]);
				if (pair == "1")
				{
					account.nickname = "player" + account.uuid.ToString("N").Substring(0, 6);
					account.tutorialSeq = (short)1000;
				}
				else if (field != null && Array.IndexOf(PurchaseRecords, field.Name) >= 0)
					Log("DRAVELIO_NEW_ACCOUNT: " + field.Name + " comes only from a paid purchase");
				else if (field != null && nameValue.Length == 2)
					field.SetValue(account, Convert.ChangeType(nameValue[1], field.FieldType));
			}
		}

		/// <summary>The account fields only a paid store purchase gives (GiveBillingProduct): the VIP exp and the monthly service's days.</summary>
		static readonly string[] PurchaseRecords = { nameof(Account.vipExp), nameof(Account.premiumDays) };

		/// <summary>Adds experience to an account, as a clear or a reward does, and tells its client if it is logged in.</summary>
		public void GiveExp(Guid uuid, int exp)
		{
			Account account = FindAccount(uuid);
			if (account != null)
				AddExp(account, exp);
		}

		/// <summary>
		/// Every exp the account gains comes here. A DB_exp level crossed pays each reached level's stamina, keys and swords,
		/// sets the limits to the new level's (plus the VIP level's DB_VIP_Service bonus) and reaches the client as a
		/// level-up notice; other gains as an exp update.
		/// </summary>
		void AddExp(Account account, int exp)
		{
			int before = UserLevel(account.exp);
			account.exp += exp;
			int level = UserLevel(account.exp);
			UserLevelUpInfo levelUp = null;
			if (level > before)
			{
				short limit = account.staminaLimit;
				int stamina = 0;
				for (int reached = before + 1; reached <= level; ++reached)
				{
					string[] row = Tables.Row("DB_exp", reached);
					stamina += Tables.Int(row, 3);
					account.staminaKey += (short)Tables.Int(row, 7);
					account.staminaSword += (short)Tables.Int(row, 9);
				}
				account.stamina += (short)stamina;
				SetStaminaLimits(account);
				levelUp = new UserLevelUpInfo { userLevel = level, expIncrement = exp, resultExp = account.exp, rewardStamina = stamina,
					staminaLimitIncrement = account.staminaLimit - limit, currentStaminaLimit = account.staminaLimit };
			}
			List<HostID> sessions = new List<HostID>();
			lock (m_accounts)
			{
				foreach (KeyValuePair<HostID, Account> session in m_sessions)
					if (session.Value == account)
						sessions.Add(session.Key);
			}
			foreach (HostID session in sessions)
			{
				if (levelUp != null)
					m_proxy.GC_NotifyUserLevelUp(session, m_reply, levelUp, account.StaminaInfo());
				else
					m_proxy.GC_NotifyUserExpUpdate(session, m_reply, account.exp);
			}
		}

		/// <summary>Sets the stamina, key and sword limits to the user level's DB_exp row plus the VIP level's DB_VIP_Service bonus.</summary>
		static void SetStaminaLimits(Account account)
		{
			string[] levelRow = Tables.Row("DB_exp", UserLevel(account.exp)), vip = Tables.Row("DB_VIP_Service", VipLevel(account.vipExp));
			account.staminaLimit = (short)(Tables.Int(levelRow, 2) + Tables.Int(vip, 20));
			account.staminaKeyLimit = (short)(Tables.Int(levelRow, 6) + Tables.Int(vip, 21));
			account.staminaSwordLimit = (short)(Tables.Int(levelRow, 8) + Tables.Int(vip, 22));
		}

		/// <summary>The user level DB_exp gives this exp: the first level whose user_exp is above it (the last level past them all).</summary>
		static int UserLevel(int exp)
		{
			int level = 1;
			for (string[] row; (row = Tables.Row("DB_exp", level)) != null; level++)
				if (exp < Tables.Int(row, 1)) return level;
			return Math.Max(1, level - 1);
		}

		/// <summary>The VIP level DB_VIP_Service gives this VIP exp: the last one whose exp it reaches.</summary>
		static int VipLevel(int vipExp)
		{
			int level = 0;
			foreach (KeyValuePair<int, string[]> row in Tables.Rows("DB_VIP_Service"))
				if (vipExp >= Tables.Int(row.Value, 0))
					level = row.Key;
			return level;
		}

		// ---- events ----

		/// <summary>
		/// The events this server runs (hot-time buffs, seasonal and package events), its update notices and its expansion events
		/// (golden time, payback, with their items): a host setting (DRAVELIO_EVENTS, a JSON file with these three lists) or a
		/// test fills them.
		/// </summary>
		public List<EventData> Events = new List<EventData>();
		public List<NoticeInfo> Notices = new List<NoticeInfo>();
		public List<CommonExpansionEventData> ExpansionEvents = new List<CommonExpansionEventData>();
		/// <summary>The coupon rewards (item, count) the platform's coupon view has redeemed for a player id, given at the next verify.</summary>
		public Dictionary<string, List<GameItemInfo>> Coupons = new Dictionary<string, List<GameItemInfo>>();

		class EventSchedule
		{
			public List<EventData> Events = new List<EventData>();
			public List<NoticeInfo> Notices = new List<NoticeInfo>();
			public List<CommonExpansionEventData> ExpansionEvents = new List<CommonExpansionEventData>();
		}

		void LoadEvents(string file)
		{
			if (string.IsNullOrEmpty(file)) return;
			JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
			options.Converters.Add(new System.Text.Json.Serialization.JsonStringEnumConverter());
			EventSchedule schedule = JsonSerializer.Deserialize<EventSchedule>(System.IO.File.ReadAllText(file), options);
			Events = schedule.Events;
			Notices = schedule.Notices;
			ExpansionEvents = schedule.ExpansionEvents;
		}

		/// <summary>The coupons redeemed for the player come by mail; resCode 0 with the count given.</summary>
		bool CG_RequestCouponVerify(HostID remote, RmiContext rmiContext, CouponVerifyData couponData)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestCouponVerifyCancel(remote, m_reply, NotLoggedIn);
			List<GameItemInfo> coupons;
			lock (Coupons)
				if (Coupons.TryGetValue(couponData.userKey ?? "", out coupons)) Coupons.Remove(couponData.userKey);
			CouponVerifyResult result = new CouponVerifyResult { serverResponse = "" };
			foreach (GameItemInfo coupon in coupons ?? new List<GameItemInfo>())
			{
				Mail(account, MailSenderLogIndex.Coupon, coupon.referenceIndex, coupon.itemCount);
				result.result++;
			}
			return m_proxy.CG_RequestCouponVerifyOK(remote, m_reply, result);
		}

		/// <summary>The reward events the tables hold (their accept bits kept by the account), the daily ones taken again each day.</summary>
		static readonly ExpansionEventType[] TableEvents = { ExpansionEventType.LevelArrival, ExpansionEventType.VIPArrival, ExpansionEventType.VIPDiscount,
			ExpansionEventType.SteminaDaily, ExpansionEventType.ClearTicketDaily, ExpansionEventType.CheeseCountDaily, ExpansionEventType.KeyCountDaily, ExpansionEventType.SwordCountDaily };

		/// <summary>The account's copy of each running expansion event (its items' accept flags its own) and of each table event.</summary>
		void AccountEvents(Account account)
		{
			foreach (CommonExpansionEventData running in ExpansionEvents)
				if (!account.expansionEvents.Exists(e => e.eventType == running.eventType && e.seq == running.seq))
				{
					CommonExpansionEventData copy = running;
					copy.itemList = new List<EventItemInfo>(running.itemList ?? new List<EventItemInfo>());
					account.expansionEvents.Add(copy);
				}
			if (account.eventDay != DateTime.Now.Date)
			{
				account.eventDay = DateTime.Now.Date;
				account.levelArrivalEvents.RemoveAll(e => e.eventType >= ExpansionEventType.SteminaDaily);
			}
			foreach (ExpansionEventType type in TableEvents)
				if (!account.levelArrivalEvents.Exists(e => e.eventType == type))
					account.levelArrivalEvents.Add(new LevelArrivalEventData { eventType = type });
		}

		bool AccountExpansionEventList(HostID remote, RmiContext rmiContext, int country_code, int language_code)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestExpansionEventListOK(remote, m_reply, new List<CommonExpansionEventData>(ExpansionEvents), new List<LevelArrivalEventData>());
			AccountEvents(account);
			return m_proxy.CG_RequestExpansionEventListOK(remote, m_reply, new List<CommonExpansionEventData>(account.expansionEvents), new List<LevelArrivalEventData>(account.levelArrivalEvents));
		}

		/// <summary>
		/// Gives an event's reward once: a listed item of an expansion event (golden time, payback); or the row rewardIndex of a
		/// table event, for a user of its level (DB_level_event), VIP level (DB_level_vipevent) or at its daily hours
		/// (DB_daily_Stamina), or bought at its VIP discount price in jewels (DB_VIP_discount); or the day's free clear
		/// tickets, cheese, keys or swords of the VIP level (DB_VIP_Service).
		/// </summary>
		bool CG_RequestExpansionEventReward(HostID remote, RmiContext rmiContext, int country_code, int language_code, ExpansionEventType eventType, short rewardIndex)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestExpansionEventRewardCancel(remote, m_reply, NotLoggedIn);
			AccountEvents(account);
			List<ItemResultInfo> rewards = new List<ItemResultInfo>();
			int index = account.expansionEvents.FindIndex(e => e.eventType == eventType);
			if (eventType == ExpansionEventType.GoldenTime || eventType == ExpansionEventType.PayBack)
			{
				if (index < 0 || rewardIndex < 0 || rewardIndex >= account.expansionEvents[index].itemList.Count)
					return m_proxy.CG_RequestExpansionEventRewardCancel(remote, m_reply, NotFound);
				List<EventItemInfo> items = account.expansionEvents[index].itemList;
				EventItemInfo item = items[rewardIndex];
				if (item.accept)
					return m_proxy.CG_RequestExpansionEventRewardCancel(remote, m_reply, AlreadyRewarded);
				item.accept = true;
				items[rewardIndex] = item;
				rewards.Add(GiveItemInfo(account, item.referenceIndex, item.itemCount));
				return m_proxy.CG_RequestExpansionEventRewardOK(remote, m_reply, eventType, rewardIndex, rewards);
			}
			int arrival = account.levelArrivalEvents.FindIndex(e => e.eventType == eventType);
			if (arrival < 0 || rewardIndex < 0 || rewardIndex >= 32)
				return m_proxy.CG_RequestExpansionEventRewardCancel(remote, m_reply, NotFound);
			LevelArrivalEventData accepted = account.levelArrivalEvents[arrival];
			if ((accepted.accept & (1 << rewardIndex)) != 0)
				return m_proxy.CG_RequestExpansionEventRewardCancel(remote, m_reply, AlreadyRewarded);
			int vip = VipLevel(account.vipExp);
			string table = eventType == ExpansionEventType.LevelArrival ? "DB_level_event" : eventType == ExpansionEventType.VIPArrival ? "DB_level_vipevent"
				: eventType == ExpansionEventType.VIPDiscount ? "DB_VIP_discount" : eventType == ExpansionEventType.SteminaDaily ? "DB_daily_Stamina" : null;
			string[] row = table != null ? Tables.Row(table, rewardIndex) : null;
			if (table != null)
			{
				int condition = Tables.Int(row, 0);
				bool met = row != null && (eventType == ExpansionEventType.LevelArrival ? UserLevel(account.exp) >= condition : vip >= condition);
				if (!met || (eventType == ExpansionEventType.VIPDiscount && !Pay(account, PriceType.Jewel, Tables.Int(row, 9))))
					return m_proxy.CG_RequestExpansionEventRewardCancel(remote, m_reply, NotFound);
				for (int item = 1; item <= 7; item += 2)
					if (Tables.Int(row, item) > 0) rewards.Add(GiveItemInfo(account, Tables.Int(row, item), Tables.Int(row, item + 1)));
				// the reply carries no money: a bundle's price reaches the client as jewels taken away
				if (eventType == ExpansionEventType.VIPDiscount) rewards.Add(ItemResult(ItemType.Jewel, 0, -Tables.Int(row, 9)));
			}
			else
			{
				// the VIP's daily free goods: the client's GameEvent.VipDailyEventRewardId items, DB_VIP_Service's counts
				int kind = Array.IndexOf(new[] { ExpansionEventType.ClearTicketDaily, ExpansionEventType.CheeseCountDaily, ExpansionEventType.KeyCountDaily, ExpansionEventType.SwordCountDaily }, eventType);
				int count = Tables.Int("DB_VIP_Service", vip, new[] { 1, 2, 3, 4 }[kind]);
				if (count <= 0)
					return m_proxy.CG_RequestExpansionEventRewardCancel(remote, m_reply, NotFound);
				rewards.Add(GiveItemInfo(account, new[] { 40, 500, 21, 22 }[kind], count));
			}
			accepted.accept |= 1 << rewardIndex;
			account.levelArrivalEvents[arrival] = accepted;
			return m_proxy.CG_RequestExpansionEventRewardOK(remote, m_reply, eventType, rewardIndex, rewards);
		}

		bool CG_RequestTutorialSequence(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestTutorialSequenceCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestTutorialSequenceOK(remote, m_reply, account.battleTutorialStatus, account.tutorialSeq);
		}

		bool CG_RequestBattleTutorialSkip(HostID remote, RmiContext rmiContext, PacketSpecialtyType specialtyType, int specialtyValue)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestBattleTutorialSkipCancel(remote, m_reply, NotLoggedIn);
			if (account.battleTutorialStatus == BattleTutorialStatus.None)
				account.battleTutorialStatus = BattleTutorialStatus.Skip;
			return m_proxy.CG_RequestBattleTutorialSkipOK(remote, m_reply, account.battleTutorialStatus);
		}

		/// <summary>The battle tutorial ends once; this server pays no jewels for it.</summary>
		bool CG_RequestBattleTutorialComplete(HostID remote, RmiContext rmiContext, PacketSpecialtyType specialtyType, int specialtyValue)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestBattleTutorialCompleteCancel(remote, m_reply, NotLoggedIn);
			if (account.battleTutorialStatus == BattleTutorialStatus.Complete)
				return m_proxy.CG_RequestBattleTutorialCompleteCancel(remote, m_reply, AlreadyRewarded);
			account.battleTutorialStatus = BattleTutorialStatus.Complete;
			return m_proxy.CG_RequestBattleTutorialCompleteOK(remote, m_reply, account.battleTutorialStatus, 0);
		}

		bool CG_RequestBattleTutorialRewind(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestBattleTutorialRewindCancel(remote, m_reply, NotLoggedIn);
			account.battleTutorialStatus = BattleTutorialStatus.None;
			return m_proxy.CG_RequestBattleTutorialRewindOK(remote, m_reply, account.battleTutorialStatus);
		}

		/// <summary>Training grounds 1001-1003; the first clear of one pays its DB_result_list row (the stage's own number), and it stays cleared; the tutorial step it ends is saved.</summary>
		bool CG_RequestTutorialBattleStageComplete(HostID remote, RmiContext rmiContext, int stageIndex, PacketSpecialtyType specialtyType, int specialtyValue)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestTutorialBattleStageCompleteCancel(remote, m_reply, NotLoggedIn);
			int step = stageIndex - 1001;
			if (step < 0 || step >= account.trainingCleared.Length)
				return m_proxy.CG_RequestTutorialBattleStageCompleteCancel(remote, m_reply, NotFound);
			List<ItemResultInfo> rewards = account.trainingCleared[step] ? new List<ItemResultInfo>() : Drops(stageIndex);
			foreach (ItemResultInfo reward in rewards)
				AddReward(account, reward);
			account.trainingCleared[step] = true;
			SaveTutorialStep(account, specialtyType, specialtyValue);
			return m_proxy.CG_RequestTutorialBattleStageCompleteOK(remote, m_reply, rewards);
		}

		bool CG_RequestTutorialBattleStageCompleteStatus(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestTutorialBattleStageCompleteStatusCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestTutorialBattleStageCompleteStatusOK(remote, m_reply, new List<bool>(account.trainingCleared));
		}

		bool AttendedToday(Account account)
		{
			return account.lastAttendance.Date == DateTime.Now.Date;
		}

		/// <summary>The day to attend is the one after the days attended; attended today, it is today's.</summary>
		bool CG_RequestDailyAttendanceInfo(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestDailyAttendanceInfoCancel(remote, m_reply, NotLoggedIn);
			bool first = !AttendedToday(account);
			short day = (short)(first ? account.attendanceDays + 1 : account.attendanceDays);
			return m_proxy.CG_RequestDailyAttendanceInfoOK(remote, m_reply, first, first ? false : account.attendanceVipGiven, (short)DateTime.Now.Month, day, account.attendanceContinueDays);
		}

		/// <summary>The consecutive-days gold the calendar shows: PageCalendar's m_consecutivelyMoney a day, up to its MAXCONTINUEDAY days.</summary>
		const int ContinueDayGold = 1000, MaxContinueDays = 10;

		/// <summary>
		/// The first claim of the day attends: the day's DB_daily_attendance item (item_id 0: the month's DB_daily_attendance_fix
		/// hero) and the consecutive days' gold come by mail. A second one is the day's VIP reward, vip_bonus of the item, given
		/// once to a VIP level of at least its vip_min_grade.
		/// </summary>
		bool CG_RequestDailyAttendanceReward(HostID remote, RmiContext rmiContext, short attendanceDay, PacketSpecialtyType specialtyType, int specialtyValue)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestDailyAttendanceRewardCancel(remote, m_reply, NotLoggedIn);
			string[] row = Tables.Row("DB_daily_attendance", attendanceDay);
			int item = Tables.Int(row, 0) > 0 ? Tables.Int(row, 0) : Tables.Int("DB_daily_attendance_fix", DateTime.Now.Month, 0);
			if (AttendedToday(account))
			{
				int vipGrade = Tables.Int(row, 2);
				if (attendanceDay != account.attendanceDays || account.attendanceVipGiven)
					return m_proxy.CG_RequestDailyAttendanceRewardCancel(remote, m_reply, AlreadyRewarded);
				if (vipGrade <= 0 || VipLevel(account.vipExp) < vipGrade)
					return m_proxy.CG_RequestDailyAttendanceRewardCancel(remote, m_reply, NotFound);
				account.attendanceVipGiven = true;
				Mail(account, MailSenderLogIndex.DailyAttendance, item, Tables.Int(row, 3));
				return m_proxy.CG_RequestDailyAttendanceRewardOK(remote, m_reply, attendanceDay, false, true);
			}
			if (attendanceDay != account.attendanceDays + 1)
				return m_proxy.CG_RequestDailyAttendanceRewardCancel(remote, m_reply, NotFound);
			account.attendanceContinueDays = (short)(account.lastAttendance.Date == DateTime.Now.Date.AddDays(-1) ? account.attendanceContinueDays + 1 : 1);
			account.attendanceDays = attendanceDay;
			account.lastAttendance = DateTime.Now;
			account.attendanceVipGiven = false;
			if (row != null) Mail(account, MailSenderLogIndex.DailyAttendance, item, Tables.Int(row, 1));
			Mail(account, MailSenderLogIndex.DailyAttendance, GoldItem, Math.Min((int)account.attendanceContinueDays, MaxContinueDays) * ContinueDayGold);
			return m_proxy.CG_RequestDailyAttendanceRewardOK(remote, m_reply, attendanceDay, false, false);
		}

		// Mission ids by period, as the lobby reads them: daily up to 18, weekly up to 30, monthly up to 42.
		static bool IsMissionOf(MissionData mission, MissionStatus status)
		{
			switch (status)
			{
			case MissionStatus.Daily: return mission.missionID <= 18;
			case MissionStatus.Weekly: return mission.missionID > 18 && mission.missionID <= 30;
			case MissionStatus.Monthly: return mission.missionID > 30 && mission.missionID <= 42;
			}
			return false;
		}

		bool HasMissionToReward(Account account, MissionStatus status)
		{
			return account.missions.Exists(m => IsMissionOf(m, status) && m.completeStatus == MissionCompleteStatus.Reward);
		}

		/// <summary>The DB_mission rows of a period, by their mission_cycle (daily, weekly, monthly).</summary>
		static IEnumerable<KeyValuePair<int, string[]>> MissionRows(MissionStatus status)
		{
			return Tables.Rows("DB_mission").Where(r => string.Equals(Tables.Cell(r.Value, 1), status.ToString(), StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>The account's record of the DB_mission row (a new one, not yet started, when it has none); a new day starts the daily ones again.</summary>
		static MissionData Mission(Account account, int missionID)
		{
			if (account.missionDay != DateTime.Now.Date)
			{
				account.missionDay = DateTime.Now.Date;
				account.missions.RemoveAll(m => IsMissionOf(m, MissionStatus.Daily));
			}
			int index = account.missions.FindIndex(m => m.missionID == missionID);
			if (index >= 0) return account.missions[index];
			MissionType type;
			Enum.TryParse(Tables.Cell("DB_mission", missionID, 0), true, out type);
			MissionData mission = new MissionData { missionID = missionID, type = type };
			account.missions.Add(mission);
			return mission;
		}

		static void SetMission(Account account, MissionData mission)
		{
			account.missions[account.missions.FindIndex(m => m.missionID == mission.missionID)] = mission;
		}

		bool CG_RequestDailyMissionInfo(HostID remote, RmiContext rmiContext, MissionStatus status)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestDailyMissionInfoCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestDailyMissionInfoOK(remote, m_reply, status, MissionRows(status).Select(r => Mission(account, r.Key)).ToList());
		}

		/// <summary>
		/// Counts times towards the missions of type (DB_mission's mission_type) and amount towards the achievement; one that
		/// reaches its condition waits for its reward, and the logged-in client hears of it; says whether a mission did.
		/// </summary>
		bool Progress(Account account, MissionType type, int times, AchievementType achievement = AchievementType.None, int amount = 0)
		{
			List<MissionData> done = new List<MissionData>();
			foreach (KeyValuePair<int, string[]> row in Tables.Rows("DB_mission"))
			{
				MissionStatus status;
				if (!string.Equals(Tables.Cell(row.Value, 0), type.ToString(), StringComparison.OrdinalIgnoreCase) || !Enum.TryParse(Tables.Cell(row.Value, 1), true, out status))
					continue;
				MissionData mission = Mission(account, row.Key);
				if (mission.completeStatus != MissionCompleteStatus.Playing) continue;
				mission.progressValue += times;
				if (mission.progressValue >= Tables.Int(row.Value, 6))
				{
					mission.completeStatus = MissionCompleteStatus.Reward;
					done.Add(mission);
				}
				SetMission(account, mission);
			}
			List<AchievementData> achieved = new List<AchievementData>();
			List<EtcMissionData> postings = new List<EtcMissionData>();
			if (achievement != AchievementType.None && AchievementProgress(account, achievement, amount))
			{
				achieved.Add(account.achievements.Find(a => a.type == achievement && a.completeStatus == AchievementCompleteStatus.Complete));
				postings = CompletePostings(account, achievement);
			}
			if (done.Count > 0 || achieved.Count > 0)
				foreach (HostID session in Sessions(account))
					m_proxy.GC_NotifyAchievementComplete(session, m_reply, achieved, done, postings);
			return done.Count > 0;
		}

		/// <summary>
		/// The account's Facebook posting missions, one a DB_facebook_event row: its key the mission id, its type the
		/// row's facebook_N (SocialPost reads row N of type facebook_N).
		/// </summary>
		static List<EtcMissionData> PostingMissions(Account account)
		{
			if (account.postingMissions.Count != Tables.Rows("DB_facebook_event").Count)
				account.postingMissions = Tables.Rows("DB_facebook_event").Keys
					.Select(id => new EtcMissionData { missionID = id, type = EtcMissionType.facebook_1 + id - 1 }).ToList();
			return account.postingMissions;
		}

		/// <summary>Completes the posting missions whose DB_facebook_event condition (column 0, an AchievementType) the achievement met.</summary>
		static List<EtcMissionData> CompletePostings(Account account, AchievementType achievement)
		{
			List<EtcMissionData> missions = PostingMissions(account), completed = new List<EtcMissionData>();
			for (int i = 0; i < missions.Count; ++i)
			{
				EtcMissionData mission = missions[i];
				if (mission.completeStatus != AchievementCompleteStatus.Playing || Tables.Int("DB_facebook_event", mission.missionID, 0) != (int)achievement)
					continue;
				mission.completeStatus = AchievementCompleteStatus.Complete;
				missions[i] = mission;
				completed.Add(mission);
			}
			return completed;
		}

		/// <summary>
		/// Counts amount towards the account's achievement of type: the lowest DB_achievement_mission row of the type not yet
		/// rewarded; true when that reaches its condition.
		/// </summary>
		static bool AchievementProgress(Account account, AchievementType type, int amount)
		{
			int index = account.achievements.FindIndex(a => a.type == type && a.completeStatus == AchievementCompleteStatus.Playing);
			if (index < 0)
			{
				if (account.achievements.Exists(a => a.type == type && a.completeStatus == AchievementCompleteStatus.Complete)) return false;
				foreach (KeyValuePair<int, string[]> row in Tables.Rows("DB_achievement_mission"))
				{
					AchievementType rowType;
					if (Enum.TryParse(Tables.Cell(row.Value, 1), out rowType) && rowType == type && !account.achievements.Exists(a => a.achievementID == row.Key))
					{
						account.achievements.Add(new AchievementData { achievementID = row.Key, type = type, achievementLevel = Tables.Int(row.Value, 2) });
						index = account.achievements.Count - 1;
						break;
					}
				}
				if (index < 0) return false;
			}
			AchievementData data = account.achievements[index];
			data.progressValue += amount;
			if (data.progressValue >= Tables.Int("DB_achievement_mission", data.achievementID, 7))
				data.completeStatus = AchievementCompleteStatus.Complete;
			account.achievements[index] = data;
			return data.completeStatus == AchievementCompleteStatus.Complete;
		}

		/// <summary>The sessions the account is logged in on.</summary>
		List<HostID> Sessions(Account account)
		{
			lock (m_accounts)
				return m_sessions.Where(s => s.Value == account).Select(s => s.Key).ToList();
		}

		/// <summary>
		/// Rewards the period's mission of that type that waits for its reward, which is then complete: its DB_mission items
		/// (item_id to item_id4 with their counts; the reply carries one, so each goes in a reply of its own) and user exp. A
		/// daily one counts towards the day's all-clear mission; the replies say whether the all-clear's status changed.
		/// </summary>
		bool CG_RequestDailyMissionReward(HostID remote, RmiContext rmiContext, MissionType type, MissionStatus status)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestDailyMissionRewardCancel(remote, m_reply, NotLoggedIn);
			int index = account.missions.FindIndex(m => IsMissionOf(m, status) && m.type == type && m.completeStatus == MissionCompleteStatus.Reward);
			if (index < 0)
				return m_proxy.CG_RequestDailyMissionRewardCancel(remote, m_reply, NotFound);
			MissionData mission = account.missions[index];
			mission.completeStatus = MissionCompleteStatus.Complete;
			account.missions[index] = mission;
			string[] row = Tables.Row("DB_mission", mission.missionID);
			MissionReward reward = new MissionReward();
			reward.missionID = mission.missionID;
			reward.type = type;
			reward.status = status;
			List<ItemResultInfo> items = new List<ItemResultInfo> { GiveItemInfo(account, Tables.Int(row, 7), Tables.Int(row, 8)) };
			for (int item = 9; item <= 13; item += 2)
				if (Tables.Int(row, item) > 0) items.Add(GiveItemInfo(account, Tables.Int(row, item), Tables.Int(row, item + 1)));
			if (Tables.Int(row, 15) > 0) AddExp(account, Tables.Int(row, 15));
			bool allClear = type == MissionType.AllClear || status == MissionStatus.Daily && Progress(account, MissionType.AllClear, 1);
			bool sent = true;
			foreach (ItemResultInfo item in items)
			{
				reward.itemResultInfo = item;
				sent &= m_proxy.CG_RequestDailyMissionRewardOK(remote, m_reply, reward, HasMissionToReward(account, MissionStatus.Daily),
					HasMissionToReward(account, MissionStatus.Weekly), HasMissionToReward(account, MissionStatus.Monthly), allClear);
			}
			return sent;
		}

		/// <summary>Rewards a complete achievement of the type with its DB_achievement_mission row's item (item_id, item_count).</summary>
		bool CG_RequestAchievementReward(HostID remote, RmiContext rmiContext, AchievementType type)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestAchievementRewardCancel(remote, m_reply, NotLoggedIn);
			if (type >= AchievementType.PerfectClear_1 && type <= AchievementType.PerfectClear_30)
				return PerfectClearReward(remote, account, type);
			int index = account.achievements.FindIndex(a => a.type == type && a.completeStatus == AchievementCompleteStatus.Complete);
			if (index < 0)
				return m_proxy.CG_RequestAchievementRewardCancel(remote, m_reply, NotFound);
			AchievementData data = account.achievements[index];
			data.completeStatus = AchievementCompleteStatus.Rewarded;
			account.achievements[index] = data;
			bool more = account.achievements.Exists(a => a.completeStatus == AchievementCompleteStatus.Complete);
			string[] row = Tables.Row("DB_achievement_mission", data.achievementID);
			ItemResultInfo reward = GiveItemInfo(account, Tables.Int(row, 8), Tables.Int(row, 9));
			return m_proxy.CG_RequestAchievementRewardOK(remote, m_reply, reward, data, more, 0);
		}

		LobbyRedDot_EquipmentMissionInfo EquipmentMission(Account account)
		{
			if (account.equipmentMission.collectionList == null)
				account.equipmentMission.collectionList = new List<int>();
			EquipmentMissionProgress(account, ref account.equipmentMission);
			return account.equipmentMission;
		}

		bool CG_RequestEquipmentMissionInfo(HostID remote, RmiContext rmiContext, int equipmentMissionID)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestEquipmentMissionInfoCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestEquipmentMissionInfoOK(remote, m_reply, equipmentMissionID, EquipmentMission(account).collectionList.Count);
		}

		/// <summary>An equipment mission (area, plus 10 per difficulty step) pays once its area's progress bit is set.</summary>
		bool CG_RequestEquipmentMissionReward(HostID remote, RmiContext rmiContext, int equipmentMissionID)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestEquipmentMissionRewardCancel(remote, m_reply, NotLoggedIn);
			LobbyRedDot_EquipmentMissionInfo info = EquipmentMission(account);
			int level = (equipmentMissionID - 1) / 10, bit = 1 << ((equipmentMissionID - 1) % 10 + 1);
			int[] progress = { info.progressStageLevel1, info.progressStageLevel2, info.progressStageLevel3 };
			int[] rewarded = { info.rewardStageLevel1, info.rewardStageLevel2, info.rewardStageLevel3 };
			if (equipmentMissionID < 1 || level > 2 || (progress[level] & bit) == 0)
				return m_proxy.CG_RequestEquipmentMissionRewardCancel(remote, m_reply, NotFound);
			if ((rewarded[level] & bit) != 0)
				return m_proxy.CG_RequestEquipmentMissionRewardCancel(remote, m_reply, AlreadyRewarded);
			if (level == 0) info.rewardStageLevel1 |= bit; else if (level == 1) info.rewardStageLevel2 |= bit; else info.rewardStageLevel3 |= bit;
			account.equipmentMission = info;
			ItemResultInfo reward = InfoReward(Tables.Int("DB_equipment_mission", equipmentMissionID, 6), Tables.Int("DB_equipment_mission", equipmentMissionID, 7));
			AddReward(account, reward);
			return m_proxy.CG_RequestEquipmentMissionRewardOK(remote, m_reply, equipmentMissionID, info, reward);
		}

		bool CG_RequestEquipmentMissionNotifiy(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestEquipmentMissionNotifiyCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestEquipmentMissionNotifiyOK(remote, m_reply, EquipmentMission(account));
		}

		// Newbie and comeback missions are DB_mission's rows of those cycles ("newbie", "oldbie"), in order: one opens a day from
		// the account's start (the comeback ones: its return) and is then complete; each complete one is rewarded once, in order, by mail.
		List<EtcMissionData> EtcMissions(Account account, List<EtcMissionData> missions, string cycle)
		{
			List<int> rows = Tables.Rows("DB_mission").Where(r => Tables.Cell(r.Value, 1) == cycle).Select(r => r.Key).ToList();
			if (missions.Count != rows.Count)
			{
				missions.Clear();
				missions.AddRange(rows.Select(id => new EtcMissionData { missionID = id }));
			}
			for (int i = 0; i < OpenDays(account, missions); ++i)
			{
				EtcMissionData mission = missions[i];
				if (mission.completeStatus == AchievementCompleteStatus.Playing) mission.completeStatus = AchievementCompleteStatus.Complete;
				missions[i] = mission;
			}
			return missions;
		}

		short OpenDays(Account account, List<EtcMissionData> missions)
		{
			return (short)Math.Min(missions.Count, (DateTime.UtcNow - (missions == account.comebackMissions ? account.returned : account.created)).Days + 1);
		}

		static short Rewarded(List<EtcMissionData> missions)
		{
			return (short)missions.FindAll(m => m.completeStatus == AchievementCompleteStatus.Rewarded).Count;
		}

		PacketError RewardEtcMission(Account account, List<EtcMissionData> missions, int missionID, MailSenderLogIndex reason)
		{
			int index = missions.FindIndex(m => m.missionID == missionID);
			if (index < 0 || index >= OpenDays(account, missions))
				return NotFound;
			if (missions[index].completeStatus == AchievementCompleteStatus.Rewarded)
				return AlreadyRewarded;
			if (missions[index].completeStatus != AchievementCompleteStatus.Complete || index != Rewarded(missions))
				return NotFound;
			EtcMissionData mission = missions[index];
			mission.completeStatus = AchievementCompleteStatus.Rewarded;
			missions[index] = mission;
			Mail(account, reason, Tables.Int("DB_mission", missionID, 7), Tables.Int("DB_mission", missionID, 8));
			return PacketError.None;
		}

		bool CG_RequestNewbieInfo(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestNewbieInfoCancel(remote, m_reply, NotLoggedIn);
			List<EtcMissionData> missions = EtcMissions(account, account.newbieMissions, "newbie");
			short days = OpenDays(account, missions);
			return m_proxy.CG_RequestNewbieInfoOK(remote, m_reply, days, Rewarded(missions), new List<EtcMissionData>(missions), days);
		}

		bool CG_RequestNewbieReward(HostID remote, RmiContext rmiContext, int missionID)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestNewbieRewardCancel(remote, m_reply, NotLoggedIn);
			List<EtcMissionData> missions = EtcMissions(account, account.newbieMissions, "newbie");
			PacketError error = RewardEtcMission(account, missions, missionID, MailSenderLogIndex.Newbie);
			if (error != PacketError.None)
				return m_proxy.CG_RequestNewbieRewardCancel(remote, m_reply, error);
			return m_proxy.CG_RequestNewbieRewardOK(remote, m_reply, missionID, OpenDays(account, missions), Rewarded(missions), new List<EtcMissionData>(missions));
		}

		bool CG_RequestComebackInfo(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestComebackInfoCancel(remote, m_reply, NotLoggedIn);
			List<EtcMissionData> missions = EtcMissions(account, account.comebackMissions, "oldbie");
			short days = OpenDays(account, missions);
			return m_proxy.CG_RequestComebackInfoOK(remote, m_reply, days, Rewarded(missions), new List<EtcMissionData>(missions), days);
		}

		bool CG_RequestComebackReward(HostID remote, RmiContext rmiContext, int missionID)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestComebackRewardCancel(remote, m_reply, NotLoggedIn);
			List<EtcMissionData> missions = EtcMissions(account, account.comebackMissions, "oldbie");
			PacketError error = RewardEtcMission(account, missions, missionID, MailSenderLogIndex.Comeback);
			if (error != PacketError.None)
				return m_proxy.CG_RequestComebackRewardCancel(remote, m_reply, error);
			return m_proxy.CG_RequestComebackRewardOK(remote, m_reply, missionID, OpenDays(account, missions), Rewarded(missions), new List<EtcMissionData>(missions));
		}

		bool CG_RequestFacebookPostingReward(HostID remote, RmiContext rmiContext, int missionID)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestFacebookPostingRewardCancel(remote, m_reply, NotLoggedIn);
			int index = PostingMissions(account).FindIndex(m => m.missionID == missionID && m.completeStatus == AchievementCompleteStatus.Complete);
			if (index < 0)
				return m_proxy.CG_RequestFacebookPostingRewardCancel(remote, m_reply, NotFound);
			EtcMissionData mission = account.postingMissions[index];
			mission.completeStatus = AchievementCompleteStatus.Rewarded;
			account.postingMissions[index] = mission;
			// the row's reward: item_id and item_count past the client's columns (7, 8)
			return m_proxy.CG_RequestFacebookPostingRewardOK(remote, m_reply, missionID,
				GiveItemInfo(account, Tables.Int("DB_facebook_event", missionID, 7), Tables.Int("DB_facebook_event", missionID, 8)));
		}

		/// <summary>
		/// Test-only (development servers only): the cheat console's commands (DebugCreateUnit) by cheatType: 0 "level N"
		/// raises the user to level N, 2 "uc" adds the unit asked for at its level, 4 "item ID COUNT" and 6 "money TYPE COUNT"
		/// (an ItemType number) give them, 10 "tower ID RATING" a defence tower. The others are not served.
		/// </summary>
		bool CG_RequestInsertTestGameUnit(HostID remote, RmiContext rmiContext, int cheatType, int unitReferenceIndex, int rating, int promotion, int unitLevel)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestInsertTestGameUnitCancel(remote, m_reply, NotLoggedIn);
			if (!AcceptTestPackets)
				return m_proxy.CG_RequestInsertTestGameUnitCancel(remote, m_reply, TestPacketRefused);
			// no unit but the "uc" one's
			GameUnitInfo unit = NewUnit(0);
			unit.uuid = Guid.Empty;
			ItemResultInfo result;
			switch (cheatType)
			{
			case 0:
				AddExp(account, Math.Max(0, ExpForLevel(unitReferenceIndex, 1) - account.exp));
				result = ItemResult(ItemType.None, 0, 0);
				break;
			case 2:
				unit = NewUnit(unitReferenceIndex, rating, promotion, ExpForLevel(unitLevel, 0));
				account.units.Add(unit);
				result = ItemResult(ItemType.Soul, unitReferenceIndex, 1);
				result.uuid = unit.uuid;
				result.ratingLevel = unit.unitRating;
				break;
			case 4:
				result = Tables.Cell("DB_item_info", unitReferenceIndex, 4) == "EQUIPMENT" ? GiveEquipment(account, unitReferenceIndex)
					: Give(account, new Account.Goods { type = ItemType.Item, itemId = unitReferenceIndex, count = rating }, 1);
				break;
			case 6:
				result = Give(account, new Account.Goods { type = (ItemType)unitReferenceIndex, count = rating }, 1);
				break;
			case 10:
				result = GiveTower(account, unitReferenceIndex, rating);
				break;
			default:
				return m_proxy.CG_RequestInsertTestGameUnitCancel(remote, m_reply, NotServed);
			}
			return m_proxy.CG_RequestInsertTestGameUnitOK(remote, m_reply, unit, result);
		}

		/// <summary>The exp DB_exp's column (0 a unit's, 1 a user's) reaches level at.</summary>
		static int ExpForLevel(int level, int column)
		{
			return level > 1 ? Tables.Int("DB_exp", level - 1, column) : 0;
		}

		/// <summary>Test-only: clears the current hero quest and moves to the next (development servers only).</summary>
		bool CG_RequestCurrentHeroQuestCheatClear(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestCurrentHeroQuestCheatClearCancel(remote, m_reply, NotLoggedIn);
			if (!AcceptTestPackets)
				return m_proxy.CG_RequestCurrentHeroQuestCheatClearCancel(remote, m_reply, TestPacketRefused);
			account.heroQuestIndex++;
			return m_proxy.CG_RequestCurrentHeroQuestCheatClearOK(remote, m_reply, account.heroQuestIndex, false, new List<sbyte>());
		}

		/// <summary>Test-only: makes a DB_quest main quest the current one, not yet accepted (development servers only).</summary>
		bool CG_ForceMainQuestResetForTestUse(HostID remote, RmiContext rmiContext, int questIndex)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_ForceMainQuestResetForTestUseCancel(remote, m_reply, NotLoggedIn);
			if (!AcceptTestPackets)
				return m_proxy.CG_ForceMainQuestResetForTestUseCancel(remote, m_reply, TestPacketRefused);
			if (Tables.Cell("DB_quest", questIndex, 0) != "main")
				return m_proxy.CG_ForceMainQuestResetForTestUseCancel(remote, m_reply, NotFound);
			account.mainQuest = new MainQuestInfo { questIndex = questIndex };
			return m_proxy.CG_ForceMainQuestResetForTestUseOK(remote, m_reply, account.mainQuest);
		}

		Account FindAccountByPlayerID(string playerID)
		{
			lock (m_accounts)
			{
				foreach (Account account in m_accounts.Values)
					if (account.fenretoPlayerID.Length > 0 && account.fenretoPlayerID == playerID)
						return account;
			}
			return null;
		}

		/// <summary>Platform sign-in: a player with an account here gets its uuid and this world; a new one world 0.</summary>
		bool CG_RequestFenretoAuth(HostID remote, RmiContext rmiContext, string fenretoPlayerID, string gameToken)
		{
			if (string.IsNullOrEmpty(fenretoPlayerID) || string.IsNullOrEmpty(gameToken))
				return m_proxy.CG_RequestFenretoAuthCancel(remote, m_reply, PacketError.NotMatchPassword);
			lock (m_accounts) m_platformPlayers[remote] = fenretoPlayerID;
			AuthUserInfo user = new AuthUserInfo();
			Account account = FindAccountByPlayerID(fenretoPlayerID);
			Log("platform sign-in " + fenretoPlayerID + (account != null ? ": account " + account.uuid : ": no account yet"));
			if (account != null)
			{
				user.userUUID = account.uuid;
				user.worldID = WorldNumber;
				user.lastLoginTime = account.lastLogin.ToString("yyyy-MM-dd HH:mm:ss");
			}
			else
			{
				user.lastLoginTime = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
			}
			return m_proxy.CG_RequestFenretoAuthOK(remote, m_reply, user);
		}

		bool CG_ReuqestChannelUserList(HostID remote, RmiContext rmiContext, string fenretoPlayerID)
		{
			Account account = FindAccountByPlayerID(fenretoPlayerID ?? "");
			return m_proxy.CG_ReuqestChannelUserListOK(remote, m_reply, fenretoPlayerID ?? "", account != null,
				account != null ? account.nickname : "", account != null ? account.exp : 0);
		}

		// The billing service's answer code: 0 paid, 100 not paid.
		int BillingCode { get { return BillingPaid ? 0 : 100; } }

		/// <summary>The billing service's first step: a transaction for a product DB_shop_money sells (its price, column 9, by product_id, column 11).</summary>
		bool CG_RequestBillingInitialize(HostID remote, RmiContext rmiContext, BillingInitializeData initData)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestBillingInitializeCancel(remote, m_reply, NotLoggedIn);
			BillingInitializeResult result = new BillingInitializeResult();
			result.remote = remote;
			result.userUUID = account.uuid;
			result.serverResponse = "";
			foreach (string[] product in Tables.Rows("DB_shop_money").Values)
			{
				if (product.Length <= 11 || product[11] != initData.itemID) continue;
				long transaction = Interlocked.Increment(ref m_lastBillingTransaction);
				lock (m_billingTransactions) m_billingTransactions[transaction] = (account.uuid, initData.itemID, false);
				result.serverResponse = JsonSerializer.Serialize(new Dictionary<string, object> { { "resCode", 0 }, { "transactionId", transaction },
					{ "applicationId", BillingApplicationId }, { "productId", initData.itemID }, { "amount", int.Parse(product[9]) } });
				break;
			}
			result.resCode = result.serverResponse.Length > 0 ? 0 : UnknownProduct;
			return m_proxy.CG_RequestBillingInitializeOK(remote, m_reply, result);
		}

		bool CG_RequestBillingVerify(HostID remote, RmiContext rmiContext, BillingVerifyData verifyData)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestBillingVerifyCancel(remote, m_reply, NotLoggedIn);
			BillingVerifyResult result = new BillingVerifyResult();
			result.remote = remote;
			result.userUUID = account.uuid;
			result.resCode = BillingCode;
			result.result = BillingCode;
			result.serverResponse = "";
			result.packageID = verifyData.packageID;
			if (BillingPaid)
			{
				// each purchase of the receipt with the result the client consumes it by; one refused refuses the verify
				JsonArray results = new JsonArray();
				int vipExp = account.vipExp;
				foreach (JsonNode purchase in JsonNode.Parse(verifyData.purchases).AsArray())
				{
					long transaction = long.Parse(purchase["transactionId"].ToString());
					int given = GiveBillingProduct(account, transaction, purchase["productId"].ToString());
					results.Add(new JsonObject { ["transactionId"] = transaction, ["result"] = given });
					if (result.result == 0 || given == BillingRefused) result.result = given;
				}
				result.serverResponse = new JsonObject { ["resCode"] = 0, ["results"] = results }.ToJsonString();
				// the client learns its jewels from its money info, its VIP exp (and a VIP level's new stamina limits) from the VIP notice
				CG_RequestOwnMoneyInfo(remote, rmiContext);
				bool vipLevelUp = VipLevel(account.vipExp) > VipLevel(vipExp);
				if (vipLevelUp)
					SetStaminaLimits(account);
				if (account.vipExp != vipExp)
					m_proxy.GC_NotifyUserVIPExpUpdate(remote, m_reply, account.vipExp, vipLevelUp, account.StaminaInfo());
			}
			return m_proxy.CG_RequestBillingVerifyOK(remote, m_reply, result);
		}

		// A purchase's result: 0 its goods given now, 2 given before, 1 no transaction of this account for this product.
		const int BillingGiven = 0, BillingRefused = 1, BillingGivenBefore = 2;

		/// <summary>
		/// Gives a paid transaction's product once: the jewels its DB_shop_money row (product_id, column 11) sells, value_org and
		/// bonus (columns 5, 6), and value_org as VIP exp (as Util.GetVipExp reads it); the monthly gem (the client's
		/// MONTHVIPDAY_ITEM_INDEX row) starts the monthly service's days, or adds them to those left.
		/// </summary>
		int GiveBillingProduct(Account account, long transaction, string productId)
		{
			(Guid uuid, string productId, bool given) opened;
			lock (m_billingTransactions)
			{
				if (!m_billingTransactions.TryGetValue(transaction, out opened) || opened.uuid != account.uuid || opened.productId != productId)
					return BillingRefused;
				if (opened.given)
					return BillingGivenBefore;
				m_billingTransactions[transaction] = (opened.uuid, opened.productId, true);
			}
			foreach (KeyValuePair<int, string[]> product in Tables.Rows("DB_shop_money"))
				if (Tables.Cell(product.Value, 11) == productId)
				{
					account.jewel += Tables.Int(product.Value, 5) + Tables.Int(product.Value, 6);
					account.vipExp += Tables.Int(product.Value, 5);
					if (product.Key == MonthlyService)
						account.premiumDays += PremiumServiceDays;
				}
			return BillingGiven;
		}

		/// <summary>The monthly service's DB_shop_money row and its days (a month: no table holds them).</summary>
		const int MonthlyService = 101;
		const short PremiumServiceDays = 30;

		bool CG_RequestLeftTopMenuStatus(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestLeftTopMenuStatusCancel(remote, m_reply, NotLoggedIn);
			bool eventReward = account.expansionEvents.Exists(e => e.itemList != null && e.itemList.Exists(i => !i.accept));
			LobbyRedDot_LeftTop menu = LeftTopMenu(account);
			bool mission = menu.bDailyMission || menu.bWeeklyMission || menu.bMonthlyMission || menu.bAchievement;
			return m_proxy.CG_RequestLeftTopMenuStatusOK(remote, m_reply, eventReward, menu.bAttendance, mission, menu.bNewbiOrComeback, 0, 0);
		}

		/// <summary>The lobby's left-top red dots: attendance not yet taken today, missions and achievements to claim, newbie or comeback days open.</summary>
		LobbyRedDot_LeftTop LeftTopMenu(Account account)
		{
			LobbyRedDot_LeftTop menu = new LobbyRedDot_LeftTop();
			menu.bAttendance = !AttendedToday(account);
			menu.bDailyMission = HasMissionToReward(account, MissionStatus.Daily);
			menu.bWeeklyMission = HasMissionToReward(account, MissionStatus.Weekly);
			menu.bMonthlyMission = HasMissionToReward(account, MissionStatus.Monthly);
			menu.bAchievement = account.achievements.Exists(a => a.completeStatus == AchievementCompleteStatus.Complete);
			List<EtcMissionData> days = Returning(account) ? EtcMissions(account, account.comebackMissions, "oldbie") : EtcMissions(account, account.newbieMissions, "newbie");
			menu.bNewbiOrComeback = Rewarded(days) < OpenDays(account, days);
			return menu;
		}

		/// <summary>
		/// The lobby's red dots and states (CG_RequestLobbyRedDot): the left-top menu, the day's free draws, the gold mine and
		/// soul spring, the equipment mission, the decorations owned with the seconds each has left, stones built and unread mail.
		/// </summary>
		LobbyRedDotData LobbyRedDot(Account account)
		{
			LobbyRedDotData data = new LobbyRedDotData();
			data.leftTopMenu = LeftTopMenu(account);
			FreeCouponsOfToday(account);
			data.freeCouponInfo = new LobbyRedDot_SoulFreeCouponInfo { free = account.freeCoupons, remainSec = CouponRemainSec(account.freeCouponAt),
				premiumFree = account.freePremiumCoupons, premiumRemainSec = CouponRemainSec(account.freePremiumCouponAt) };
			data.userGatherDatas = Gathers(account);
			data.equipmentMissionInfo = EquipmentMission(account);
			data.decoration = new List<DecorationInfo>();
			foreach (KeyValuePair<int, DateTime> decoration in account.decorations)
				if (decoration.Value > DateTime.UtcNow)
					data.decoration.Add(new DecorationInfo { ItemIndex = decoration.Key, remainTimeToComplete = (int)(decoration.Value - DateTime.UtcNow).TotalSeconds });
			foreach (int pieceIndex in account.soulBuildsReady.Keys)
				if (SoulPiece(account, pieceIndex).remainTimeToComplete <= 0) data.soulBuildCompleteCount++;
			data.mailCount = account.mails.Count;
			return data;
		}
	}
}
