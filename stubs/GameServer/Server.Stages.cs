// Stand-in for the game server: stages and battles (story, explorer, week, unity stone, hero, infinite tower), the
// arena, the PvP league with its defence towers, and the perfect-clear info. A battle's clear is taken only
// after its start; what a start costs and a clear pays comes from the stage's rows of the game's tables.
using System;
using System.Collections.Generic;
using System.Linq;
using Nettention.Proud;

namespace GameServer
{
	public partial class Server
	{
		const PacketError StaminaLow = (PacketError)110;
		const PacketError StageLocked = (PacketError)111;
		const PacketError NoOpponent = (PacketError)112;
		const PacketError NotEnoughJewel = (PacketError)114;
		const PacketError BadSlot = (PacketError)115;
		const PacketError NotEnoughGold = (PacketError)116;
		const PacketError NotEnoughStones = (PacketError)118;

		/// <summary>Keys a special stage or the infinite tower takes (PageStoryStage/Util.GetRequireStamina ask for 3).</summary>
		const short SpecialKeyCost = 3;
		const int TicketJewel = 10;
		const int PvpPoint = 10;
		const int ArenaHonor = 10;

		partial void InitStages()
		{
			m_stub.CG_RequestStoryStageStart = CG_RequestStoryStageStart;
			m_stub.CG_RequestStoryStageClear = CG_RequestStoryStageClear;
			m_stub.CG_RequestStoryStageClearByClearTicket = CG_RequestStoryStageClearByClearTicket;
			m_stub.CG_RequestPerfectClearInfo = CG_RequestPerfectClearInfo;
			m_stub.CG_RequestOwnExplorerStageList = CG_RequestOwnExplorerStageList;
			m_stub.CG_RequestExplorerStageStart = CG_RequestExplorerStageStart;
			m_stub.CG_RequestExplorerStageClear = CG_RequestExplorerStageClear;
			m_stub.CG_RequestExplorerStageClearByClearTicket = CG_RequestExplorerStageClearByClearTicket;
			m_stub.CG_RequestExplorerStagePlayCountRefillByJewel = CG_RequestExplorerStagePlayCountRefillByJewel;
			m_stub.CG_RequestOwnWeekStageList = CG_RequestOwnWeekStageList;
			m_stub.CG_RequestWeekStageStart = CG_RequestWeekStageStart;
			m_stub.CG_RequestWeekStageClear = CG_RequestWeekStageClear;
			m_stub.CG_RequestWeekStagePlayCountRefillByJewel = CG_RequestWeekStagePlayCountRefillByJewel;
			m_stub.CG_RequestOwnUnityStageList = CG_RequestOwnUnityStageList;
			m_stub.CG_RequestUnityStageStart = CG_RequestUnityStageStart;
			m_stub.CG_RequestUnityStageClear = CG_RequestUnityStageClear;
			m_stub.CG_RequestUnityStagePlayCountRefillByJewel = CG_RequestUnityStagePlayCountRefillByJewel;
			m_stub.CG_RequestHeroStageStart = CG_RequestHeroStageStart;
			m_stub.CG_RequestHeroStageClear = CG_RequestHeroStageClear;
			m_stub.CG_RequestOwnInfiniteTowerInfo = CG_RequestOwnInfiniteTowerInfo;
			m_stub.CG_RequestInfiniteTowerStart = CG_RequestInfiniteTowerStart;
			m_stub.CG_RequestInfiniteTowerClear = CG_RequestInfiniteTowerClear;

			m_stub.CG_RequestOwnRank = CG_RequestOwnRank;
			m_stub.CG_RequestOwnLeagueRank = CG_RequestOwnLeagueRank;
			m_stub.CG_RequestPvpHistory = CG_RequestPvpHistory;
			m_stub.CG_RequestRandomOpponent = CG_RequestRandomOpponent;
			m_stub.CG_RequestLeagueJoin = CG_RequestLeagueJoin;
			m_stub.CG_RequestLeagueJoinDummy = CG_RequestLeagueJoinDummy;
			m_stub.CG_RequestCurrentRandomMatchStart = CG_RequestCurrentRandomMatchStart;
			m_stub.CG_RequestCurrentRandomMatchClear = CG_RequestCurrentRandomMatchClear;
			m_stub.CG_RequestPvpOpponentVisit = CG_RequestPvpOpponentVisit;
			m_stub.CG_RequestOpponentVisit = CG_RequestOpponentVisit;
			m_stub.CG_RequestPvpRevengeMatchStart = CG_RequestPvpRevengeMatchStart;
			m_stub.CG_RequestPvpRevengeMatchClear = CG_RequestPvpRevengeMatchClear;
			m_stub.CG_RequestOtherUserGameUnitList = CG_RequestOtherUserGameUnitList;

			m_stub.CG_RequestOwnGameTowerList = CG_RequestOwnGameTowerList;
			m_stub.CG_RequestOwnGameTeamTowerInfo = CG_RequestOwnGameTeamTowerInfo;
			m_stub.CG_RequestDeployTowerUnit = CG_RequestDeployTowerUnit;
			m_stub.CG_RequestRetireTowerUnit = CG_RequestRetireTowerUnit;
			m_stub.CG_RequestChangeTowerUnitDeployment = CG_RequestChangeTowerUnitDeployment;
			m_stub.CG_RequestTowerEnhance = CG_RequestTowerEnhance;
			m_stub.CG_RequestTowerEvolve = CG_RequestTowerEvolve;
			m_stub.CG_RequestGameTowerSell = CG_RequestGameTowerSell;

			m_stub.CG_RequestArenaInfo = CG_RequestArenaInfo;
			m_stub.CG_RequestArenaRandomOpponentList = CG_RequestArenaRandomOpponentList;
			m_stub.CG_RequestArenaOpponentInfo = CG_RequestArenaOpponentInfo;
			m_stub.CG_RequestArenaOpponentDetailInfo = CG_RequestArenaOpponentDetailInfo;
			m_stub.CG_RequestArenaMatchStart = CG_RequestArenaMatchStart;
			m_stub.CG_RequestArenaMatchClear = CG_RequestArenaMatchClear;
			m_stub.CG_RequestArenaTopRankerList = CG_RequestArenaTopRankerList;
			m_stub.CG_RequestArenaMatchRecordList = CG_RequestArenaMatchRecordList;
			m_stub.CG_RequestArenaResetPlayableTime = CG_RequestArenaResetPlayableTime;
			m_stub.CG_RequestArenaPlayCountRefill = CG_RequestArenaPlayCountRefill;
		}

		#region Shared steps
		void BeginBattle(Account account, string battle, int area, int stage, BattleStageLevel level, Guid opponent = default(Guid), List<Guid> team = null)
		{
			account.battleTeam = team != null ? new List<Guid>(team) : new List<Guid>();
			account.battle = battle;
			account.battleArea = area;
			account.battleStage = stage;
			account.battleLevel = level;
			account.battleOpponent = opponent;
			if (battle != null)
				Log(account.nickname + " starts " + battle + " " + area + "-" + stage + (level != BattleStageLevel.None ? " " + level : ""));
		}

		/// <summary>Ends the running battle if it is the one named (and on these numbers, when given).</summary>
		static bool EndBattle(Account account, string battle, int area = -1, int stage = -1, BattleStageLevel level = BattleStageLevel.None)
		{
			if (account.battle != battle || (area >= 0 && (account.battleArea != area || account.battleStage != stage))
				|| (level != BattleStageLevel.None && account.battleLevel != level))
				return false;
			account.battle = null;
			return true;
		}

		/// <summary>The columns of a stage result table row (DB_stage_columns_result) the answers read.</summary>
		const int QuestColumn = 0, AreaColumn = 1, StageColumn = 2, FirstClearColumn = 6, UserExpColumn = 7, UnitExpColumn = 8, GoldColumn = 9, GoldRangeColumn = 10, ResultListColumn = 11;

		/// <summary>The result table of a family's stages on a level: story ep1_1..3, explorer, week and unity 1..6.</summary>
		static string ResultTable(string family, BattleStageLevel level)
		{
			return family == "story" ? "DB_stage_story_ep1_" + ((int)level + 1) + "_result" : "DB_stage_special_" + family + "_" + ((int)level + 1) + "_result";
		}

		/// <summary>
		/// The stage's row of a result table, as the client picks it (Util.IsMatchStageCondition): the row of the account's
		/// current main quest first, else the plain one; null when the table has neither.
		/// </summary>
		static string[] StageRow(Account account, string table, int area, int stage)
		{
			string[] plain = null;
			foreach (string[] row in Tables.Rows(table).Values)
			{
				if (Tables.Int(row, AreaColumn) != area || Tables.Int(row, StageColumn) != stage)
					continue;
				if (row[QuestColumn] == null)
					plain = plain ?? row;
				else if (Tables.Int(row, QuestColumn) == account.mainQuest.questIndex)
					return row;
			}
			return plain;
		}

		/// <summary>The gold a battle of the row drops: its ingame money plus up to its range more.</summary>
		static int RollGold(string[] row)
		{
			return Tables.Int(row, GoldColumn) + Random.Shared.Next(Tables.Int(row, GoldRangeColumn) + 1);
		}

		/// <summary>
		/// Pays a won battle from its stage row: the gold its start rolled (or the money it pays instead), the row's user exp, its
		/// unit exp to each unit of the team (told to the client), and the drops of its result list, the first clear's
		/// reward first; the drops are the clear's cards.
		/// </summary>
		ItemResultInfo[] PayClear(HostID remote, Account account, string[] row, bool firstClear, int resultList, ItemType money = ItemType.Gold)
		{
			AddReward(account, new ItemResultInfo { type = money, itemCount = account.battleGold });
			if (Tables.Int(row, UserExpColumn) > 0)
				AddExp(account, Tables.Int(row, UserExpColumn));
			int unitExp = Tables.Int(row, UnitExpColumn);
			if (unitExp > 0)
			{
				List<GameUnitLevelUpInfo> grown = new List<GameUnitLevelUpInfo>();
				for (int i = 0; i < account.units.Count; ++i)
				{
					if (!account.battleTeam.Contains(account.units[i].uuid))
						continue;
					GameUnitInfo unit = account.units[i];
					unit.unitExp += unitExp;
					account.units[i] = unit;
					grown.Add(new GameUnitLevelUpInfo { unitUUID = unit.uuid, resultUnitExp = unit.unitExp });
				}
				m_proxy.GC_NotifyGameUnitLevelUp(remote, m_reply, grown);
			}
			List<ItemResultInfo> drops = new List<ItemResultInfo>();
			if (firstClear && Tables.Int(row, FirstClearColumn) > 0)
				drops.Add(InfoReward(Tables.Int(row, FirstClearColumn), 1));
			drops.AddRange(Drops(resultList));
			ItemResultInfo[] cards = Cards(account, drops);
			Log(account.nickname + " is paid " + account.battleGold + " " + money + ", " + Tables.Int(row, UserExpColumn) + " exp, " + unitExp + " exp to each of " + account.battleTeam.Count + " units, cards "
				+ string.Join(" ", cards.Where(c => c.type != ItemType.None).Select(c => c.itemId + "x" + c.itemCount)));
			return cards;
		}

		/// <summary>What a DB_result_list row drops: each of its nine items (id, count, chance in percent) by its chance.</summary>
		static List<ItemResultInfo> Drops(int resultList)
		{
			string[] row = Tables.Row("DB_result_list", resultList);
			List<ItemResultInfo> drops = new List<ItemResultInfo>();
			for (int i = 0; i < 9; ++i)
			{
				int itemInfo = Tables.Int(row, 3 * i);
				if (itemInfo > 0 && Random.Shared.Next(100) < Tables.Int(row, 3 * i + 2))
					drops.Add(InfoReward(itemInfo, Tables.Int(row, 3 * i + 1)));
			}
			return drops;
		}

		/// <summary>The kinds of DB_item_info's item_type (the client's ITEM_INFO_TYPE) a reward can pay.</summary>
		static readonly Dictionary<string, ItemType> s_infoTypes = new Dictionary<string, ItemType>
		{
			{ "GOLD", ItemType.Gold }, { "GEM", ItemType.Jewel }, { "RUBY", ItemType.Ruby }, { "TOPAZ", ItemType.Topaz }, { "TICKET", ItemType.ClearTicket },
			{ "STAMINA", ItemType.PlayPoint }, { "STAMINA_KEY", ItemType.Stamina_Key }, { "STAMINA_SWORD", ItemType.Stamina_Sword },
			{ "SOULPIECE", ItemType.SoulPiece }, { "ITEM", ItemType.Item }, { "ARCANESTONE", ItemType.ArcaneStone }, { "SOUL", ItemType.Soul },
		};

		/// <summary>count of an item of DB_item_info as a reward, of the kind its item_type names.</summary>
		static ItemResultInfo InfoReward(int itemInfo, int count)
		{
			ItemType type;
			s_infoTypes.TryGetValue(Tables.Cell("DB_item_info", itemInfo, 4) ?? "", out type);
			ItemResultInfo card = Card(new ItemResultInfo { type = type, itemId = itemInfo, content = Tables.Int("DB_item_info", itemInfo, 5), itemCount = count });
			// a soul's content is its soul and rating (6211: soul 6210, rating 1); the unit it becomes takes the card's uuid
			if (type == ItemType.Soul)
			{
				card.uuid = Guid.NewGuid();
				card.ratingLevel = (RatingLevel)(card.content % 10);
			}
			return card;
		}

		/// <summary>
		/// The result cards of a clear, always StageLotteryCard_TotalCount (the unused ones of type None): the first rewards,
		/// which are paid; the others are not won.
		/// </summary>
		static ItemResultInfo[] Cards(Account account, IEnumerable<ItemResultInfo> rewards)
		{
			List<ItemResultInfo> cards = rewards.Take(EvvaTec.Marshaler.StageLotteryCard_TotalCount).ToList();
			foreach (ItemResultInfo card in cards)
				AddReward(account, card);
			while (cards.Count < EvvaTec.Marshaler.StageLotteryCard_TotalCount)
				cards.Add(Card(new ItemResultInfo { type = ItemType.None }));
			return cards.ToArray();
		}

		/// <summary>A reward card as the marshaler sends it (no null arrays).</summary>
		static ItemResultInfo Card(ItemResultInfo card)
		{
			card.addEquipmentPassiveSKillID = card.addEquipmentPassiveSKillID ?? new short[EvvaTec.Marshaler.MAX_EQUIPMENT_OPTION];
			card.addEquipmentOption = card.addEquipmentOption ?? new short[EvvaTec.Marshaler.MAX_EQUIPMENT_OPTION];
			return card;
		}

		static void AddReward(Account account, ItemResultInfo reward)
		{
			switch (reward.type)
			{
			case ItemType.Gold: account.gold += reward.itemCount; break;
			case ItemType.Jewel: account.jewel += reward.itemCount; break;
			case ItemType.Ruby: account.ruby += reward.itemCount; break;
			case ItemType.Topaz: account.topaz += reward.itemCount; break;
			case ItemType.ArcaneStone: account.multiPiece += reward.itemCount; break;
			case ItemType.ClearTicket: account.clearTicket += reward.itemCount; break;
			case ItemType.PlayPoint: account.stamina += (short)reward.itemCount; break;
			case ItemType.Stamina_Key: account.staminaKey += (short)reward.itemCount; break;
			case ItemType.Stamina_Sword: account.staminaSword += (short)reward.itemCount; break;
			case ItemType.Soul:
				{
					GameUnitInfo unit = NewUnit(reward.content / 10 * 10, (int)reward.ratingLevel);
					unit.uuid = reward.uuid;
					account.units.Add(unit);
					break;
				}
			case ItemType.Item:
			case ItemType.SoulPiece:
				{
					int n = account.items.FindIndex(i => i.referenceIndex == reward.itemId);
					GameItemInfo item = n >= 0 ? account.items[n] : new GameItemInfo { uuid = Guid.NewGuid(), referenceIndex = reward.itemId, itemType = reward.type };
					item.itemCount += reward.itemCount;
					if (n >= 0) account.items[n] = item; else account.items.Add(item);
					break;
				}
			}
		}

		/// <summary>Stars of a won battle: three, one fewer for each unit lost, at least one.</summary>
		static short Stars(int lost)
		{
			return (short)Math.Max(1, 3 - lost);
		}

		Account FindOther(Account account, Guid uuid)
		{
			return uuid == account.uuid ? null : FindAccount(uuid);
		}

		List<Account> Others(Account account)
		{
			lock (m_accounts) return m_accounts.Values.Where(a => a != account).ToList();
		}

		static RankerInfo Ranker(Account account)
		{
			return new RankerInfo
			{
				loginID = account.uuid, nickName = account.nickname, rankingPoint = account.rankingPoint, userExp = account.exp,
				arenaExp = account.arenaExp, currentLeague = account.league, currentLeagueRating = account.leagueRating,
			};
		}

		/// <summary>The account as an opponent sees it: its units, led by the first.</summary>
		static OpponentInfo Opponent(Account account)
		{
			OpponentInfo info = new OpponentInfo();
			info.rankerInfo = Ranker(account);
			info.gameUnitInfoList = new List<GameUnitInfo>(account.units);
			info.leaderUnitUUID = account.units.Count > 0 ? account.units[0].uuid : Guid.Empty;
			info.currentHeroSlotStatus = new List<bool>();
			return info;
		}

		#endregion

		#region Story
		/// <summary>
		/// Takes the tickets of ticketCount clears on the level (one per clear on easy, two on normal, three on hard, as
		/// PageStoryStage counts them); missing tickets are paid in jewels at its price.
		/// </summary>
		static bool TakeTickets(Account account, int ticketCount, BattleStageLevel level)
		{
			int need = ticketCount * Math.Max(1, (int)level + 1);
			int missing = Math.Max(0, need - account.clearTicket);
			if (account.jewel < missing * TicketJewel)
				return false;
			account.jewel -= missing * TicketJewel;
			account.clearTicket -= need - missing;
			return true;
		}

		/// <summary>The DB_VIP_Service columns that open the sweeps: explorer_clear_ticket_1_usable, clear_ticket_10_usable, clear_ticket_1_usable.</summary>
		const int ExplorerTicketColumn = 17, TenTicketsColumn = 18, OneTicketColumn = 19;

		/// <summary>The account's VIP level opens the sweep of the column.</summary>
		static bool VipOpens(Account account, int column)
		{
			return Tables.Int("DB_VIP_Service", VipLevel(account.vipExp), column) >= 1;
		}

		static int StoryIndex(Account account, int area, int stage)
		{
			return account.storyStages.FindIndex(s => s.area_index == area && s.stage_index == stage);
		}

		/// <summary>A stage is open on a level once its record reaches the level.</summary>
		static bool IsStoryOpen(Account account, int area, int stage, BattleStageLevel level)
		{
			int n = StoryIndex(account, area, stage);
			return n >= 0 && account.storyStages[n].stageLevel >= (short)level;
		}

		static int StoryStars(StoryStageInfo info, BattleStageLevel level)
		{
			return level == BattleStageLevel.Hard ? info.clearStarCount_hard : level == BattleStageLevel.Normal ? info.clearStarCount_normal : info.clearStarCount;
		}

		/// <summary>
		/// Keeps the best stars of the stage on the level and opens the next stage (ten to an area) on it; a stage's first
		/// clear on easy or normal also opens it on the level above.
		/// </summary>
		static List<StoryStageInfo> ClearStory(Account account, int area, int stage, BattleStageLevel level, short stars)
		{
			int n = StoryIndex(account, area, stage);
			StoryStageInfo info = n >= 0 ? account.storyStages[n] : new StoryStageInfo { area_index = (short)area, stage_index = (short)stage };
			if (level < BattleStageLevel.Hard && StoryStars(info, level) == 0)
				info.stageLevel = Math.Max(info.stageLevel, (short)(level + 1));
			if (level == BattleStageLevel.Hard) info.clearStarCount_hard = Math.Max(info.clearStarCount_hard, stars);
			else if (level == BattleStageLevel.Normal) info.clearStarCount_normal = Math.Max(info.clearStarCount_normal, stars);
			else info.clearStarCount = Math.Max(info.clearStarCount, stars);
			if (n >= 0) account.storyStages[n] = info; else account.storyStages.Add(info);
			List<StoryStageInfo> changed = new List<StoryStageInfo> { info };

			int nextArea = stage >= 10 ? area + 1 : area;
			int nextStage = stage >= 10 ? 1 : stage + 1;
			if (StageRow(account, ResultTable("story", level), nextArea, nextStage) == null)
				return changed;
			int m = StoryIndex(account, nextArea, nextStage);
			StoryStageInfo next = m >= 0 ? account.storyStages[m] : new StoryStageInfo { area_index = (short)nextArea, stage_index = (short)nextStage, stageLevel = (short)level };
			next.stageLevel = Math.Max(next.stageLevel, (short)level);
			if (m >= 0) account.storyStages[m] = next; else account.storyStages.Add(next);
			changed.Add(next);
			return changed;
		}

		/// <summary>An open stage of the tables starts for its stamina (the result row's user exp column, which Util.GetRequireStamina reads).</summary>
		bool CG_RequestStoryStageStart(HostID remote, RmiContext rmiContext, short area, short stage, BattleStageLevel stageLevel, List<Guid> teamUnitList)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestStoryStageStartCancel(remote, m_reply, NotLoggedIn);
			string[] row = StageRow(account, ResultTable("story", stageLevel), area, stage);
			if (row == null || !IsStoryOpen(account, area, stage, stageLevel))
				return m_proxy.CG_RequestStoryStageStartCancel(remote, m_reply, StageLocked);
			if (account.stamina < Tables.Int(row, UserExpColumn))
				return m_proxy.CG_RequestStoryStageStartCancel(remote, m_reply, StaminaLow);
			account.stamina -= (short)Tables.Int(row, UserExpColumn);
			BeginBattle(account, "story", area, stage, stageLevel, default(Guid), teamUnitList);
			account.battleGold = RollGold(row);
			return m_proxy.CG_RequestStoryStageStartOK(remote, m_reply, area, stage, stageLevel, account.battleGold, account.StaminaInfo());
		}

		bool CG_RequestStoryStageClear(HostID remote, RmiContext rmiContext, short area, short stage, BattleStageLevel stageLevel, bool isClear, short dieUnitCnt, int killMonsterCount, PacketSpecialtyType specialtyType, int specialtyValue)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestStoryStageClearCancel(remote, m_reply, NotLoggedIn);
			if (!EndBattle(account, "story", area, stage, stageLevel))
				return m_proxy.CG_RequestStoryStageClearCancel(remote, m_reply, PacketError.CannotBattleAlreadyEnd);
			StoryStageClearInfo info = new StoryStageClearInfo { stageInfoList = new List<StoryStageInfo>(), resultCard = Cards(account, new ItemResultInfo[0]) };
			if (isClear)
			{
				string[] row = StageRow(account, ResultTable("story", stageLevel), area, stage);
				int n = StoryIndex(account, area, stage);
				bool first = n < 0 || StoryStars(account.storyStages[n], stageLevel) == 0;
				// the client sends its surviving units in this field
				info.currentClearStarCount = Stars(account.battleTeam.Count - dieUnitCnt);
				info.stageInfoList = ClearStory(account, area, stage, stageLevel, info.currentClearStarCount);
				info.clearResult = 1;
				info.getStageGold = account.battleGold;
				info.getStageExp = Tables.Int(row, UnitExpColumn);
				info.resultCard = PayClear(remote, account, row, first, Tables.Int(row, ResultListColumn));
				// a story clear counts toward its level's missions (Normal, Challenge, Legend) and the Adventure achievement
				Progress(account, MissionType.Normal + (int)stageLevel, 1, AchievementType.Adventure, 1);
			}
			SaveTutorialStep(account, specialtyType, specialtyValue);
			return m_proxy.CG_RequestStoryStageClearOK(remote, m_reply, info, account.StaminaInfo());
		}

		/// <summary>A stage cleared before is cleared again once per ticket, each taking the start's stamina and paying as a won battle (no team, no unit exp).</summary>
		bool CG_RequestStoryStageClearByClearTicket(HostID remote, RmiContext rmiContext, short area, short stage, BattleStageLevel stageLevel, short ticketCount)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestStoryStageClearByClearTicketCancel(remote, m_reply, NotLoggedIn);
			int n = StoryIndex(account, area, stage);
			string[] row = StageRow(account, ResultTable("story", stageLevel), area, stage);
			if (n < 0 || row == null || StoryStars(account.storyStages[n], stageLevel) == 0 || ticketCount < 1)
				return m_proxy.CG_RequestStoryStageClearByClearTicketCancel(remote, m_reply, StageLocked);
			if (!VipOpens(account, ticketCount > 1 ? TenTicketsColumn : OneTicketColumn))
				return m_proxy.CG_RequestStoryStageClearByClearTicketCancel(remote, m_reply, NotAllowed);
			int stamina = Tables.Int(row, UserExpColumn);
			if (account.stamina < stamina * ticketCount)
				return m_proxy.CG_RequestStoryStageClearByClearTicketCancel(remote, m_reply, StaminaLow);
			if (!TakeTickets(account, ticketCount, stageLevel))
				return m_proxy.CG_RequestStoryStageClearByClearTicketCancel(remote, m_reply, NotEnoughJewel);
			account.stamina -= (short)(stamina * ticketCount);
			List<StoryStageClearByTicketInfo> clears = new List<StoryStageClearByTicketInfo>();
			for (int i = 0; i < ticketCount; ++i)
			{
				BeginBattle(account, null, area, stage, stageLevel);
				account.battleGold = RollGold(row);
				clears.Add(new StoryStageClearByTicketInfo { ingameGold = account.battleGold, userExp = stamina, resultCard = PayClear(remote, account, row, false, Tables.Int(row, ResultListColumn)) });
			}
			return m_proxy.CG_RequestStoryStageClearByClearTicketOK(remote, m_reply, clears, account.storyStages[n], account.clearTicket, account.jewel, account.StaminaInfo());
		}

		/// <summary>The stars at which an area's three perfect-clear boxes open (StoryPerfectClearInfo).</summary>
		static readonly int[] PerfectClearStars = { 15, 21, 30 };

		/// <summary>An area's perfect-clear achievement on a level: PerfectClear_1..10 on hard, 11..20 on easy, 21..30 on normal, as StoryPerfectClearInfo numbers them.</summary>
		static AchievementType PerfectClearType(int area, BattleStageLevel level)
		{
			return AchievementType.PerfectClear_1 + (level == BattleStageLevel.Hard ? 0 : level == BattleStageLevel.Easy ? 10 : 20) + area - 1;
		}

		/// <summary>The next box of the area on the level its stars open, 0 when none waits.</summary>
		static int PerfectClearBox(Account account, int area, BattleStageLevel level)
		{
			int claimed;
			account.perfectClearBoxes.TryGetValue(PerfectClearType(area, level), out claimed);
			int stars = account.storyStages.Where(s => s.area_index == area).Sum(s => StoryStars(s, level));
			return claimed < PerfectClearStars.Length && stars >= PerfectClearStars[claimed] ? claimed + 1 : 0;
		}

		/// <summary>A box's DB_achievement_mission row: three rows an area and level, in the achievement types' order, from the first PerfectClear_1 row.</summary>
		static int PerfectClearRow(AchievementType type, int box)
		{
			int first = Tables.Rows("DB_achievement_mission").First(r => Tables.Cell(r.Value, 1) == AchievementType.PerfectClear_1.ToString()).Key;
			return first + (type - AchievementType.PerfectClear_1) * 3 + box - 1;
		}

		/// <summary>One entry per area and level the account has reached, with the box that waits there.</summary>
		bool CG_RequestPerfectClearInfo(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestPerfectClearInfoCancel(remote, m_reply, NotLoggedIn);
			List<PerfectClearInfo> list = new List<PerfectClearInfo>();
			foreach (StoryStageInfo stage in account.storyStages)
			{
				for (BattleStageLevel level = BattleStageLevel.Easy; level <= (BattleStageLevel)stage.stageLevel; ++level)
				{
					if (!list.Exists(p => p.areaIndex == stage.area_index && p.stageLevel == level))
						list.Add(new PerfectClearInfo { areaIndex = stage.area_index, stageLevel = level, rewardLevel = PerfectClearBox(account, stage.area_index, level) });
				}
			}
			return m_proxy.CG_RequestPerfectClearInfoOK(remote, m_reply, list);
		}

		/// <summary>The achievement reward of a perfect-clear box (CG_RequestAchievementReward of a PerfectClear type): the waiting box pays its row, and its achievement completes the posting missions it is the condition of.</summary>
		bool PerfectClearReward(HostID remote, Account account, AchievementType type)
		{
			int offset = type - AchievementType.PerfectClear_1;
			int box = PerfectClearBox(account, offset % 10 + 1, new[] { BattleStageLevel.Hard, BattleStageLevel.Easy, BattleStageLevel.Normal }[offset / 10]);
			if (box == 0)
				return m_proxy.CG_RequestAchievementRewardCancel(remote, m_reply, NotFound);
			account.perfectClearBoxes[type] = box;
			int row = PerfectClearRow(type, box);
			ItemResultInfo reward = InfoReward(Tables.Int("DB_achievement_mission", row, 8), Tables.Int("DB_achievement_mission", row, 9));
			AddReward(account, reward);
			AchievementData data = new AchievementData { achievementID = row, type = type, completeStatus = AchievementCompleteStatus.Rewarded, achievementLevel = box };
			List<EtcMissionData> postings = CompletePostings(account, type);
			if (postings.Count > 0)
				foreach (HostID session in Sessions(account))
					m_proxy.GC_NotifyAchievementComplete(session, m_reply, new List<AchievementData>(), new List<MissionData>(), postings);
			return m_proxy.CG_RequestAchievementRewardOK(remote, m_reply, reward, data, account.achievements.Exists(a => a.completeStatus == AchievementCompleteStatus.Complete), (int)type);
		}

		/// <summary>
		/// The equipment missions' progress: a DB_equipment_mission row (area, plus 10 per level) is done once the account
		/// owns needCount of the pieces it lists, which sets its area's bit (1 &lt;&lt; area) of its level.
		/// </summary>
		static void EquipmentMissionProgress(Account account, ref LobbyRedDot_EquipmentMissionInfo info)
		{
			int[] progress = new int[3];
			foreach (KeyValuePair<int, string[]> mission in Tables.Rows("DB_equipment_mission"))
			{
				HashSet<int> pieces = new HashSet<int>(Enumerable.Range(10, 10).Select(c => Tables.Int("DB_item_info", Tables.Int(mission.Value, c), 5)).Where(p => p > 0));
				if (account.equipment.Select(e => e.referenceIndex).Where(pieces.Contains).Distinct().Count() >= Tables.Int(mission.Value, 5))
					progress[(mission.Key - 1) / 10] |= 1 << ((mission.Key - 1) % 10 + 1);
			}
			info.progressStageLevel1 = progress[0];
			info.progressStageLevel2 = progress[1];
			info.progressStageLevel3 = progress[2];
		}
		#endregion

		#region Explorer, week and unity stone
		/// <summary>Keys an explorer stage takes on its level (Util.GetRequireStamina: 5, 10, 15).</summary>
		static short ExplorerKeys(BattleStageLevel level)
		{
			return (short)(5 * ((int)level + 1));
		}

		static int ExplorerIndex(Account account, int area, int stage)
		{
			return account.explorerStages.FindIndex(s => s.area_index == area && s.stage_index == stage);
		}

		bool CG_RequestOwnExplorerStageList(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestOwnExplorerStageListCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestOwnExplorerStageListOK(remote, m_reply, new List<ExplorerStageInfo>(account.explorerStages), account.explorerLevel);
		}

		/// <summary>A stage of the tables open on the level (its record reaches it) starts for its keys.</summary>
		bool CG_RequestExplorerStageStart(HostID remote, RmiContext rmiContext, short area, short stage, BattleStageLevel stageLevel, List<Guid> teamUnitList)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestExplorerStageStartCancel(remote, m_reply, NotLoggedIn);
			int n = ExplorerIndex(account, area, stage);
			string[] row = StageRow(account, ResultTable("explorer", stageLevel), area, stage);
			if (row == null || n < 0 || account.explorerStages[n].stageLevel < (short)stageLevel)
				return m_proxy.CG_RequestExplorerStageStartCancel(remote, m_reply, StageLocked);
			if (account.staminaKey < ExplorerKeys(stageLevel))
				return m_proxy.CG_RequestExplorerStageStartCancel(remote, m_reply, PacketError.StaminaKeyLow);
			account.staminaKey -= ExplorerKeys(stageLevel);
			BeginBattle(account, "explorer", area, stage, stageLevel, default(Guid), teamUnitList);
			account.battleGold = RollGold(row);
			return m_proxy.CG_RequestExplorerStageStartOK(remote, m_reply, area, stage, stageLevel, account.battleGold, account.StaminaInfo());
		}

		/// <summary>
		/// Keeps the best stars of the stage on the level and opens the next stage of the tables on it; the last stage's
		/// first clear opens the first stage on the level above.
		/// </summary>
		void ClearExplorer(Account account, ref ExplorerStageClearInfo info, int area, int stage, BattleStageLevel level)
		{
			int n = ExplorerIndex(account, area, stage);
			ExplorerStageInfo cleared = account.explorerStages[n];
			bool first = cleared.clearStarCount[(int)level] == 0;
			cleared.play_count++;
			cleared.clearStarCount[(int)level] = Math.Max(cleared.clearStarCount[(int)level], info.clearStarCount);
			account.explorerStages[n] = cleared;
			info.clearStageInfo = cleared;
			info.nextStageInfo = new ExplorerStageInfo { clearStarCount = new short[(int)BattleStageLevel.TotalCount] };
			int nextStage = stage + 1;
			BattleStageLevel nextLevel = level;
			if (StageRow(account, ResultTable("explorer", level), area, nextStage) == null)
			{
				if (!first || level >= BattleStageLevel.Hard)
					return;
				nextStage = 1;
				nextLevel = level + 1;
				account.explorerLevel = (BattleStageLevel)Math.Max((int)account.explorerLevel, (int)nextLevel);
				info.currentStageLevel = account.explorerLevel;
			}
			int m = ExplorerIndex(account, area, nextStage);
			ExplorerStageInfo next = m >= 0 ? account.explorerStages[m] : new ExplorerStageInfo { area_index = (short)area, stage_index = (short)nextStage, clearStarCount = new short[(int)BattleStageLevel.TotalCount] };
			next.stageLevel = Math.Max(next.stageLevel, (short)nextLevel);
			if (m >= 0) account.explorerStages[m] = next; else account.explorerStages.Add(next);
			info.nextStageInfo = next;
		}

		/// <summary>A won explorer stage pays its gold as arcane stones (multi pieces).</summary>
		bool CG_RequestExplorerStageClear(HostID remote, RmiContext rmiContext, short area, short stage, BattleStageLevel stageLevel, bool isClear, short dieUnitCnt, int killMonsterCount)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestExplorerStageClearCancel(remote, m_reply, NotLoggedIn);
			if (!EndBattle(account, "explorer", area, stage, stageLevel))
				return m_proxy.CG_RequestExplorerStageClearCancel(remote, m_reply, PacketError.CannotBattleAlreadyEnd);
			ExplorerStageInfo none = new ExplorerStageInfo { clearStarCount = new short[(int)BattleStageLevel.TotalCount] };
			ExplorerStageClearInfo info = new ExplorerStageClearInfo
			{
				resultCard = Cards(account, new ItemResultInfo[0]), currentStageLevel = account.explorerLevel, clearStageInfo = none, nextStageInfo = none,
			};
			if (isClear)
			{
				string[] row = StageRow(account, ResultTable("explorer", stageLevel), area, stage);
				bool first = account.explorerStages[ExplorerIndex(account, area, stage)].clearStarCount[(int)stageLevel] == 0;
				info.clearStarCount = Stars(dieUnitCnt);
				ClearExplorer(account, ref info, area, stage, stageLevel);
				info.getStageMultiPiece = account.battleGold;
				info.getStageExp = Tables.Int(row, UnitExpColumn);
				info.resultCard = PayClear(remote, account, row, first, Tables.Int(row, ResultListColumn), ItemType.ArcaneStone);
			}
			return m_proxy.CG_RequestExplorerStageClearOK(remote, m_reply, info, account.StaminaInfo());
		}

		bool CG_RequestExplorerStageClearByClearTicket(HostID remote, RmiContext rmiContext, short area, short stage, BattleStageLevel stageLevel, short ticketCount)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestExplorerStageClearByClearTicketCancel(remote, m_reply, NotLoggedIn);
			int n = ExplorerIndex(account, area, stage);
			string[] row = StageRow(account, ResultTable("explorer", stageLevel), area, stage);
			if (n < 0 || row == null || account.explorerStages[n].clearStarCount[(int)stageLevel] == 0 || ticketCount < 1)
				return m_proxy.CG_RequestExplorerStageClearByClearTicketCancel(remote, m_reply, StageLocked);
			if (!VipOpens(account, ExplorerTicketColumn))
				return m_proxy.CG_RequestExplorerStageClearByClearTicketCancel(remote, m_reply, NotAllowed);
			if (account.staminaKey < ExplorerKeys(stageLevel) * ticketCount)
				return m_proxy.CG_RequestExplorerStageClearByClearTicketCancel(remote, m_reply, PacketError.StaminaKeyLow);
			if (!TakeTickets(account, ticketCount, stageLevel))
				return m_proxy.CG_RequestExplorerStageClearByClearTicketCancel(remote, m_reply, NotEnoughJewel);
			account.staminaKey -= (short)(ExplorerKeys(stageLevel) * ticketCount);
			List<ExplorerStageClearByTicketInfo> clears = new List<ExplorerStageClearByTicketInfo>();
			for (int i = 0; i < ticketCount; ++i)
			{
				BeginBattle(account, null, area, stage, stageLevel);
				account.battleGold = RollGold(row);
				clears.Add(new ExplorerStageClearByTicketInfo { getStageMultiPiece = account.battleGold, resultCard = PayClear(remote, account, row, false, Tables.Int(row, ResultListColumn), ItemType.ArcaneStone) });
			}
			return m_proxy.CG_RequestExplorerStageClearByClearTicketOK(remote, m_reply, clears, account.StaminaInfo(), account.clearTicket, account.jewel);
		}

		bool CG_RequestExplorerStagePlayCountRefillByJewel(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestExplorerStagePlayCountRefillByJewelCancel(remote, m_reply, NotLoggedIn);
			if (!Pay(account, PriceType.Jewel, ContentsCost(Cost.ExplorerPlayRefill, account.contentsUse.explorerStagePlayRefillCount + 1)))
				return m_proxy.CG_RequestExplorerStagePlayCountRefillByJewelCancel(remote, m_reply, NotEnoughJewel);
			account.contentsUse.explorerStagePlayRefillCount++;
			for (int i = 0; i < account.explorerStages.Count; ++i)
			{
				ExplorerStageInfo s = account.explorerStages[i];
				s.play_count = 0;
				account.explorerStages[i] = s;
			}
			return m_proxy.CG_RequestExplorerStagePlayCountRefillByJewelOK(remote, m_reply, account.jewel);
		}

		/// <summary>
		/// The week or unity stages open today: each stage of the family's first result table that its setup table opens on
		/// this day of the week (mon, tus, wed, thu, fri, sat, sun), with the plays counted today.
		/// </summary>
		static List<StageInfo> OpenStages(string family, List<StageInfo> played)
		{
			string today = new[] { "sun", "mon", "tus", "wed", "thu", "fri", "sat" }[(int)DateTime.Now.DayOfWeek];
			HashSet<int> open = new HashSet<int>(Tables.Rows("DB_stage_special_" + family + "_setup").Values.Where(r => Tables.Cell(r, 1) == today).Select(r => Tables.Int(r, 0)));
			List<StageInfo> stages = new List<StageInfo>();
			foreach (string[] row in Tables.Rows(ResultTable(family, BattleStageLevel.Easy)).Values)
			{
				if (!open.Contains(Tables.Int(row, StageColumn)))
					continue;
				StageInfo info = played.Find(s => s.area_index == Tables.Int(row, AreaColumn) && s.stage_index == Tables.Int(row, StageColumn));
				info.area_index = (short)Tables.Int(row, AreaColumn);
				info.stage_index = (short)Tables.Int(row, StageColumn);
				stages.Add(info);
			}
			return stages;
		}

		/// <summary>Counts one more play of a week or unity stage.</summary>
		static void CountPlay(List<StageInfo> stages, int area, int stage)
		{
			int n = stages.FindIndex(s => s.area_index == area && s.stage_index == stage);
			StageInfo info = n >= 0 ? stages[n] : new StageInfo { area_index = (short)area, stage_index = (short)stage };
			info.play_count++;
			if (n >= 0) stages[n] = info; else stages.Add(info);
		}

		static void ResetPlays(List<StageInfo> stages)
		{
			for (int i = 0; i < stages.Count; ++i)
			{
				StageInfo s = stages[i];
				s.play_count = 0;
				stages[i] = s;
			}
		}

		static short TotalPlays(List<StageInfo> stages)
		{
			return (short)stages.Sum(s => s.play_count);
		}

		/// <summary>
		/// A week or unity stage open today starts on a level up to the family's open one for the keys Util.GetRequireStamina
		/// names (3).
		/// </summary>
		bool StartSpecial(Account account, string family, List<StageInfo> played, BattleStageLevel open, int area, int stage, BattleStageLevel level, List<Guid> team, out PacketError error)
		{
			string[] row = StageRow(account, ResultTable(family, level), area, stage);
			error = StageLocked;
			if (row == null || level > open || !OpenStages(family, played).Exists(s => s.area_index == area && s.stage_index == stage))
				return false;
			error = PacketError.StaminaKeyLow;
			if (account.staminaKey < SpecialKeyCost)
				return false;
			account.staminaKey -= SpecialKeyCost;
			BeginBattle(account, family, area, stage, level, default(Guid), team);
			account.battleGold = RollGold(row);
			return true;
		}

		/// <summary>A won week or unity stage counts its play, opens the level above (up to top) and pays its row, its first win on the level its first-clear item.</summary>
		ItemResultInfo[] ClearSpecial(HostID remote, Account account, string family, List<StageInfo> played, ref BattleStageLevel open, BattleStageLevel top, int area, int stage, BattleStageLevel level, ItemType money)
		{
			string[] row = StageRow(account, ResultTable(family, level), area, stage);
			CountPlay(played, area, stage);
			if (level == open && open < top)
				open = level + 1;
			bool first = account.specialClears.Add(family + " " + area + "-" + stage + " " + level);
			return PayClear(remote, account, row, first, Tables.Int(row, ResultListColumn), money);
		}

		bool CG_RequestOwnWeekStageList(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestOwnWeekStageListCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestOwnWeekStageListOK(remote, m_reply, OpenStages("week", account.weekStages), account.weekLevel, TotalPlays(account.weekStages));
		}

		bool CG_RequestWeekStageStart(HostID remote, RmiContext rmiContext, short area, short stage, BattleStageLevel stageLevel, List<Guid> teamUnitList)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestWeekStageStartCancel(remote, m_reply, NotLoggedIn);
			PacketError error;
			if (!StartSpecial(account, "week", account.weekStages, account.weekLevel, area, stage, stageLevel, teamUnitList, out error))
				return m_proxy.CG_RequestWeekStageStartCancel(remote, m_reply, error);
			return m_proxy.CG_RequestWeekStageStartOK(remote, m_reply, area, stage, stageLevel, account.battleGold, account.StaminaInfo());
		}

		bool CG_RequestWeekStageClear(HostID remote, RmiContext rmiContext, short area, short stage, BattleStageLevel stageLevel, bool isClear, short dieUnitCnt, int killMonsterCount)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestWeekStageClearCancel(remote, m_reply, NotLoggedIn);
			if (!EndBattle(account, "week", area, stage, stageLevel))
				return m_proxy.CG_RequestWeekStageClearCancel(remote, m_reply, PacketError.CannotBattleAlreadyEnd);
			WeekStageClearInfo info = new WeekStageClearInfo { resultCard = Cards(account, new ItemResultInfo[0]) };
			if (isClear)
			{
				info.clearStarCount = Stars(dieUnitCnt);
				info.getStageGold = account.battleGold;
				info.getStageExp = Tables.Int(StageRow(account, ResultTable("week", stageLevel), area, stage), UnitExpColumn);
				info.resultCard = ClearSpecial(remote, account, "week", account.weekStages, ref account.weekLevel, BattleStageLevel.Inferno, area, stage, stageLevel, ItemType.Gold);
			}
			return m_proxy.CG_RequestWeekStageClearOK(remote, m_reply, info, account.StaminaInfo());
		}

		bool CG_RequestWeekStagePlayCountRefillByJewel(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestWeekStagePlayCountRefillByJewelCancel(remote, m_reply, NotLoggedIn);
			if (!PayNext(account, Cost.WeekPlayRefill))
				return m_proxy.CG_RequestWeekStagePlayCountRefillByJewelCancel(remote, m_reply, NotEnoughJewel);
			ResetPlays(account.weekStages);
			return m_proxy.CG_RequestWeekStagePlayCountRefillByJewelOK(remote, m_reply, account.jewel);
		}

		bool CG_RequestOwnUnityStageList(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestOwnUnityStageListCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestOwnUnityStageListOK(remote, m_reply, OpenStages("unity", account.unityStages), account.unityLevel, TotalPlays(account.unityStages));
		}

		bool CG_RequestUnityStageStart(HostID remote, RmiContext rmiContext, short area, short stage, BattleStageLevel stageLevel, List<Guid> teamUnitList)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestUnityStageStartCancel(remote, m_reply, NotLoggedIn);
			PacketError error;
			if (!StartSpecial(account, "unity", account.unityStages, account.unityLevel, area, stage, stageLevel, teamUnitList, out error))
				return m_proxy.CG_RequestUnityStageStartCancel(remote, m_reply, error);
			return m_proxy.CG_RequestUnityStageStartOK(remote, m_reply, area, stage, stageLevel, account.battleGold, account.StaminaInfo());
		}

		/// <summary>A unity stone stage pays its gold as ruby; its levels go up to hard (PageSpecialDifficulty opens no more).</summary>
		bool CG_RequestUnityStageClear(HostID remote, RmiContext rmiContext, short area, short stage, BattleStageLevel stageLevel, bool isClear, short dieUnitCnt, int killMonsterCount)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestUnityStageClearCancel(remote, m_reply, NotLoggedIn);
			if (!EndBattle(account, "unity", area, stage, stageLevel))
				return m_proxy.CG_RequestUnityStageClearCancel(remote, m_reply, PacketError.CannotBattleAlreadyEnd);
			UnityStageClearInfo info = new UnityStageClearInfo { resultCard = Cards(account, new ItemResultInfo[0]) };
			if (isClear)
			{
				info.clearStarCount = Stars(dieUnitCnt);
				info.getStageRuby = account.battleGold;
				info.getStageExp = Tables.Int(StageRow(account, ResultTable("unity", stageLevel), area, stage), UnitExpColumn);
				info.resultCard = ClearSpecial(remote, account, "unity", account.unityStages, ref account.unityLevel, BattleStageLevel.Hard, area, stage, stageLevel, ItemType.Ruby);
			}
			return m_proxy.CG_RequestUnityStageClearOK(remote, m_reply, info, account.StaminaInfo());
		}

		bool CG_RequestUnityStagePlayCountRefillByJewel(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestUnityStagePlayCountRefillByJewelCancel(remote, m_reply, NotLoggedIn);
			if (!PayNext(account, Cost.UnityPlayRefill))
				return m_proxy.CG_RequestUnityStagePlayCountRefillByJewelCancel(remote, m_reply, NotEnoughJewel);
			ResetPlays(account.unityStages);
			return m_proxy.CG_RequestUnityStagePlayCountRefillByJewelOK(remote, m_reply, account.jewel);
		}
		#endregion

		#region Hero stages and the infinite tower
		/// <summary>A hero (soul quest) stage of DB_stage_hero_result starts for its stamina, which the team setting page reads from the same column.</summary>
		bool CG_RequestHeroStageStart(HostID remote, RmiContext rmiContext, short area, short stage, List<Guid> teamUnitList)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestHeroStageStartCancel(remote, m_reply, NotLoggedIn);
			string[] row = StageRow(account, "DB_stage_hero_result", area, stage);
			if (row == null)
				return m_proxy.CG_RequestHeroStageStartCancel(remote, m_reply, StageLocked);
			if (account.stamina < Tables.Int(row, UserExpColumn))
				return m_proxy.CG_RequestHeroStageStartCancel(remote, m_reply, StaminaLow);
			account.stamina -= (short)Tables.Int(row, UserExpColumn);
			BeginBattle(account, "hero", area, stage, BattleStageLevel.None, default(Guid), teamUnitList);
			account.battleGold = RollGold(row);
			return m_proxy.CG_RequestHeroStageStartOK(remote, m_reply, area, stage, account.StaminaInfo());
		}

		/// <summary>A won hero stage pays its row as the other stages do; the reply carries only the win, so the client learns the unit and user exp from their notices and the drops at its next log-in.</summary>
		bool CG_RequestHeroStageClear(HostID remote, RmiContext rmiContext, short area, short stage, bool isClear, int killMonsterCount)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestHeroStageClearCancel(remote, m_reply, NotLoggedIn);
			if (!EndBattle(account, "hero", area, stage))
				return m_proxy.CG_RequestHeroStageClearCancel(remote, m_reply, PacketError.CannotBattleAlreadyEnd);
			if (isClear)
			{
				string[] row = StageRow(account, "DB_stage_hero_result", area, stage);
				PayClear(remote, account, row, false, Tables.Int(row, ResultListColumn));
			}
			return m_proxy.CG_RequestHeroStageClearOK(remote, m_reply, isClear);
		}

		bool CG_RequestOwnInfiniteTowerInfo(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestOwnInfiniteTowerInfoCancel(remote, m_reply, NotLoggedIn);
			InfiniteTowerStageInfo info = new InfiniteTowerStageInfo { currentFloor = (short[])account.infiniteTowerFloors.Clone() };
			return m_proxy.CG_RequestOwnInfiniteTowerInfoOK(remote, m_reply, info, account.StaminaInfo());
		}

		/// <summary>A tower's floor (a row of its result table, area the tower) opens one above the highest cleared; it takes the keys Util.GetRequireStamina names (3).</summary>
		bool CG_RequestInfiniteTowerStart(HostID remote, RmiContext rmiContext, InfiniteTowerProperty prop, short stage, List<Guid> teamUnitList)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestInfiniteTowerStartCancel(remote, m_reply, NotLoggedIn);
			if (prop <= InfiniteTowerProperty.None || prop >= InfiniteTowerProperty.Max || stage > account.infiniteTowerFloors[(int)prop] + 1
				|| StageRow(account, "DB_stage_infinite_tower_" + (int)prop + "_result", (int)prop, stage) == null)
				return m_proxy.CG_RequestInfiniteTowerStartCancel(remote, m_reply, StageLocked);
			if (account.staminaKey < SpecialKeyCost)
				return m_proxy.CG_RequestInfiniteTowerStartCancel(remote, m_reply, PacketError.StaminaKeyLow);
			account.staminaKey -= SpecialKeyCost;
			BeginBattle(account, "tower", (int)prop, stage, BattleStageLevel.None, default(Guid), teamUnitList);
			account.battleGold = 0;
			return m_proxy.CG_RequestInfiniteTowerStartOK(remote, m_reply, prop, stage, account.StaminaInfo());
		}

		/// <summary>A won floor pays its row; a floor cleared before drops the first floor's result list, as PageInfiniteTower shows it.</summary>
		bool CG_RequestInfiniteTowerClear(HostID remote, RmiContext rmiContext, InfiniteTowerProperty prop, short stage, bool isClear, short dieUnitCnt, int killMonsterCount)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestInfiniteTowerClearCancel(remote, m_reply, NotLoggedIn);
			if (!EndBattle(account, "tower", (int)prop, stage))
				return m_proxy.CG_RequestInfiniteTowerClearCancel(remote, m_reply, PacketError.CannotBattleAlreadyEnd);
			InfiniteTowerStageClearInfo info = new InfiniteTowerStageClearInfo { resultCard = Cards(account, new ItemResultInfo[0]), clearProperty = prop };
			if (isClear)
			{
				string table = "DB_stage_infinite_tower_" + (int)prop + "_result";
				string[] row = StageRow(account, table, (int)prop, stage);
				bool first = stage > account.infiniteTowerFloors[(int)prop];
				account.infiniteTowerFloors[(int)prop] = Math.Max(account.infiniteTowerFloors[(int)prop], stage);
				info.clearFloor = stage;
				// the client sends its surviving units in this field
				info.clearStarCount = Stars(account.battleTeam.Count - dieUnitCnt);
				info.getStageExp = Tables.Int(row, UnitExpColumn);
				info.resultCard = PayClear(remote, account, row, first, Tables.Int(first ? row : Tables.Row(table, 1), ResultListColumn));
			}
			return m_proxy.CG_RequestInfiniteTowerClearOK(remote, m_reply, info);
		}
		#endregion

		#region PvP league
		bool CG_RequestOwnRank(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestOwnRankCancel(remote, m_reply, NotLoggedIn);
			CheckSeason();
			return m_proxy.CG_RequestOwnRankOK(remote, m_reply, account.league, account.leagueRating, account.rankingPoint, SeasonSecondsLeft());
		}

		/// <summary>The members of the account's league, best ranking points first.</summary>
		bool CG_RequestOwnLeagueRank(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestOwnLeagueRankCancel(remote, m_reply, NotLoggedIn);
			List<Account> members;
			lock (m_accounts) members = m_accounts.Values.Where(a => a.league == account.league && a.league != LeagueType.InvalidType).ToList();
			return m_proxy.CG_RequestOwnLeagueRankOK(remote, m_reply, members.OrderByDescending(a => a.rankingPoint).Select(Ranker).ToList());
		}

		bool CG_RequestPvpHistory(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestPvpHistoryCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestPvpHistoryOK(remote, m_reply, new List<PvpHistoryInfo>(account.pvpHistory));
		}

		bool CG_RequestLeagueJoin(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestLeagueJoinCancel(remote, m_reply, NotLoggedIn);
			if (account.league == LeagueType.InvalidType)
			{
				account.league = LeagueType.Bronze;
				account.leagueRating = LeagueRating._1;
			}
			return m_proxy.CG_RequestLeagueJoinOK(remote, m_reply);
		}

		/// <summary>The test menu's join (DebugCreateUnit): joins with the given ranking points.</summary>
		bool CG_RequestLeagueJoinDummy(HostID remote, RmiContext rmiContext, int rankingPoint)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestLeagueJoinDummyCancel(remote, m_reply, NotLoggedIn);
			if (account.league == LeagueType.InvalidType)
				account.league = LeagueType.Bronze;
			account.rankingPoint = rankingPoint;
			return m_proxy.CG_RequestLeagueJoinDummyOK(remote, m_reply);
		}

		/// <summary>The league member nearest in ranking points; the search costs gold.</summary>
		bool CG_RequestRandomOpponent(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestRandomOpponentCancel(remote, m_reply, NotLoggedIn);
			Account opponent = Others(account).Where(a => a.league != LeagueType.InvalidType && a.units.Count > 0)
				.OrderBy(a => Math.Abs(a.rankingPoint - account.rankingPoint)).FirstOrDefault();
			if (opponent == null)
				return m_proxy.CG_RequestRandomOpponentCancel(remote, m_reply, NoOpponent);
			// the league's DB_reward_pvp cost (the lowest league's before a user's first match)
			int price = Tables.Int("DB_reward_pvp", account.league == LeagueType.InvalidType ? 1 : (int)account.league + 1, 3);
			if (account.gold < price)
				return m_proxy.CG_RequestRandomOpponentCancel(remote, m_reply, NotEnoughGold);
			account.gold -= price;
			account.pvpOpponent = opponent.uuid;
			return m_proxy.CG_RequestRandomOpponentOK(remote, m_reply, Opponent(opponent), account.gold);
		}

		bool CG_RequestCurrentRandomMatchStart(HostID remote, RmiContext rmiContext, Guid currentOpponent)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestCurrentRandomMatchStartCancel(remote, m_reply, NotLoggedIn);
			if (currentOpponent == Guid.Empty || currentOpponent != account.pvpOpponent)
				return m_proxy.CG_RequestCurrentRandomMatchStartCancel(remote, m_reply, NoOpponent);
			if (account.staminaSword < 1)
				return m_proxy.CG_RequestCurrentRandomMatchStartCancel(remote, m_reply, PacketError.StaminaSwordLow);
			account.staminaSword--;
			account.pvpOpponent = Guid.Empty;
			BeginBattle(account, "pvp", 0, 0, BattleStageLevel.None, currentOpponent);
			return m_proxy.CG_RequestCurrentRandomMatchStartOK(remote, m_reply, account.StaminaInfo());
		}

		/// <summary>
		/// Moves ranking points between the two (joining a user to the league with its first match), pays a win the gold and jewels of the league's DB_reward_pvp row (its game
		/// or revenge columns) and logs the match in the defender's history.
		/// </summary>
		PVPStageClearResult SettlePvp(Account account, bool youWin, PvpResultType defenderResult, bool revenge = false)
		{
			Account defender = FindAccount(account.battleOpponent);
			// a user's first league match joins it to the lowest league
			if (account.league == LeagueType.InvalidType)
				account.league = LeagueType.Bronze;
			int points = youWin ? PvpPoint : -Math.Min(PvpPoint, account.rankingPoint);
			account.rankingPoint += points;
			if (youWin)
			{
				account.gold += Tables.Int("DB_reward_pvp", (int)account.league + 1, revenge ? 7 : 5);
				account.jewel += Tables.Int("DB_reward_pvp", (int)account.league + 1, revenge ? 8 : 6);
			}
			if (defender != null)
			{
				defender.rankingPoint = Math.Max(0, defender.rankingPoint - points);
				defender.pvpHistory.Add(new PvpHistoryInfo
				{
					uuid = Guid.NewGuid(), loginID = account.uuid, nickname = account.nickname, isWin = defenderResult,
					rankingPoint = account.rankingPoint, lootedRankingPoint = points, leagueType = account.league, leagueRating = account.leagueRating,
				});
			}
			return new PVPStageClearResult { clearStarCount = (short)(youWin ? 1 : 0), rankingPoint = (short)points, currentGold = account.gold, currentJewel = account.jewel };
		}

		bool CG_RequestCurrentRandomMatchClear(HostID remote, RmiContext rmiContext, bool youWin, short dieUnitCnt)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestCurrentRandomMatchClearCancel(remote, m_reply, NotLoggedIn);
			if (account.battle != "pvp")
				return m_proxy.CG_RequestCurrentRandomMatchClearCancel(remote, m_reply, PacketError.CannotBattleAlreadyEnd);
			PVPStageClearResult result = SettlePvp(account, youWin, youWin ? PvpResultType.Lose : PvpResultType.Win);
			EndBattle(account, "pvp");
			return m_proxy.CG_RequestCurrentRandomMatchClearOK(remote, m_reply, result);
		}

		/// <summary>The attacker of one of the account's history entries.</summary>
		Account Attacker(Account account, Guid logUUID, out int index)
		{
			index = account.pvpHistory.FindIndex(h => h.uuid == logUUID);
			return index >= 0 ? FindOther(account, account.pvpHistory[index].loginID) : null;
		}

		bool CG_RequestPvpOpponentVisit(HostID remote, RmiContext rmiContext, Guid logUUID)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestPvpOpponentVisitCancel(remote, m_reply, NotLoggedIn);
			int index;
			Account attacker = Attacker(account, logUUID, out index);
			if (attacker == null)
				return m_proxy.CG_RequestPvpOpponentVisitCancel(remote, m_reply, NoOpponent);
			return m_proxy.CG_RequestPvpOpponentVisitOK(remote, m_reply, Opponent(attacker));
		}

		bool CG_RequestOpponentVisit(HostID remote, RmiContext rmiContext, Guid opponentLoginID)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestOpponentVisitCancel(remote, m_reply, NotLoggedIn);
			Account other = FindOther(account, opponentLoginID);
			if (other == null)
				return m_proxy.CG_RequestOpponentVisitCancel(remote, m_reply, NoOpponent);
			return m_proxy.CG_RequestOpponentVisitOK(remote, m_reply, Opponent(other));
		}

		/// <summary>A lost defence in the history can be avenged once.</summary>
		bool CG_RequestPvpRevengeMatchStart(HostID remote, RmiContext rmiContext, Guid logUUID)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestPvpRevengeMatchStartCancel(remote, m_reply, NotLoggedIn);
			int index;
			Account attacker = Attacker(account, logUUID, out index);
			if (attacker == null || account.pvpHistory[index].isWin != PvpResultType.Lose)
				return m_proxy.CG_RequestPvpRevengeMatchStartCancel(remote, m_reply, NoOpponent);
			if (account.staminaSword < 1)
				return m_proxy.CG_RequestPvpRevengeMatchStartCancel(remote, m_reply, PacketError.StaminaSwordLow);
			account.staminaSword--;
			BeginBattle(account, "revenge", index, 0, BattleStageLevel.None, attacker.uuid);
			return m_proxy.CG_RequestPvpRevengeMatchStartOK(remote, m_reply, Opponent(attacker));
		}

		bool CG_RequestPvpRevengeMatchClear(HostID remote, RmiContext rmiContext, bool youWin, short dieUnitCnt)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestPvpRevengeMatchClearCancel(remote, m_reply, NotLoggedIn);
			if (account.battle != "revenge")
				return m_proxy.CG_RequestPvpRevengeMatchClearCancel(remote, m_reply, PacketError.CannotBattleAlreadyEnd);
			PvpHistoryInfo log = account.pvpHistory[account.battleArea];
			log.isWin = youWin ? PvpResultType.RevengeWin : PvpResultType.RevengeLose;
			account.pvpHistory[account.battleArea] = log;
			PVPStageClearResult result = SettlePvp(account, youWin, youWin ? PvpResultType.Lose : PvpResultType.Win, true);
			EndBattle(account, "revenge");
			return m_proxy.CG_RequestPvpRevengeMatchClearOK(remote, m_reply, result);
		}

		bool CG_RequestOtherUserGameUnitList(HostID remote, RmiContext rmiContext, Guid otherUserUUID)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestOtherUserGameUnitListCancel(remote, m_reply, NotLoggedIn);
			Account other = FindOther(account, otherUserUUID);
			if (other == null)
				return m_proxy.CG_RequestOtherUserGameUnitListCancel(remote, m_reply, NoOpponent);
			return m_proxy.CG_RequestOtherUserGameUnitListOK(remote, m_reply, new List<GameUnitInfo>(other.units));
		}
		#endregion

		#region PvP defence towers
		static int TowerIndex(Account account, Guid uuid)
		{
			return account.towers.FindIndex(t => t.uuid == uuid);
		}

		/// <summary>Takes arcane stones (the user's multiPiece); false (and nothing taken) when it holds fewer.</summary>
		static bool PayStones(Account account, int stones)
		{
			if (account.multiPiece < stones) return false;
			account.multiPiece -= stones;
			return true;
		}

		static bool IsSlot(int slot)
		{
			return slot >= 0 && slot < 9;
		}

		/// <summary>A new tower of DB_tower_base's id at the rating asked (at least its start rating), what the cheat console's "tower" gives.</summary>
		static ItemResultInfo GiveTower(Account account, int id, int rating)
		{
			GameTowerInfo tower = new GameTowerInfo { uuid = Guid.NewGuid(), referenceIndex = id, unitPromotion = (PromotionLevel)1, activeSkillLevel = new short[EvvaTec.Marshaler.Soul_ActiveSkill_Pos_TotalCount] };
			tower.unitRating = (RatingLevel)Math.Max(rating, Tables.Int("DB_tower_base", id, 2));
			account.towers.Add(tower);
			return ItemResult(ItemType.Tower, id, 1);
		}

		bool CG_RequestOwnGameTowerList(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestOwnGameTowerListCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestOwnGameTowerListOK(remote, m_reply, new List<GameTowerInfo>(account.towers), account.towerLimit);
		}

		bool CG_RequestOwnGameTeamTowerInfo(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestOwnGameTeamTowerInfoCancel(remote, m_reply, NotLoggedIn);
			List<GameTeamSlotInfo> slots = new List<GameTeamSlotInfo>();
			for (short i = 0; i < account.towerSlots.Length; ++i)
				slots.Add(new GameTeamSlotInfo { slotPosition = i, unitUUID = account.towerSlots[i], isDeploy = account.towerSlots[i] != Guid.Empty });
			return m_proxy.CG_RequestOwnGameTeamTowerInfoOK(remote, m_reply, slots);
		}

		bool CG_RequestDeployTowerUnit(HostID remote, RmiContext rmiContext, Guid towerUUID, short slotPosition)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestDeployTowerUnitCancel(remote, m_reply, NotLoggedIn);
			if (!IsSlot(slotPosition) || TowerIndex(account, towerUUID) < 0 || Array.IndexOf(account.towerSlots, towerUUID) >= 0)
				return m_proxy.CG_RequestDeployTowerUnitCancel(remote, m_reply, BadSlot);
			account.towerSlots[slotPosition] = towerUUID;
			return m_proxy.CG_RequestDeployTowerUnitOK(remote, m_reply, towerUUID, slotPosition);
		}

		bool CG_RequestRetireTowerUnit(HostID remote, RmiContext rmiContext, short slotPosition)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestRetireTowerUnitCancel(remote, m_reply, NotLoggedIn);
			if (!IsSlot(slotPosition) || account.towerSlots[slotPosition] == Guid.Empty)
				return m_proxy.CG_RequestRetireTowerUnitCancel(remote, m_reply, BadSlot);
			account.towerSlots[slotPosition] = Guid.Empty;
			return m_proxy.CG_RequestRetireTowerUnitOK(remote, m_reply, slotPosition);
		}

		/// <summary>Moves the tower in prevSlotPosition to newSlotPosition, swapping with whatever stood there.</summary>
		bool CG_RequestChangeTowerUnitDeployment(HostID remote, RmiContext rmiContext, short prevSlotPosition, short newSlotPosition)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestChangeTowerUnitDeploymentCancel(remote, m_reply, NotLoggedIn);
			if (!IsSlot(prevSlotPosition) || !IsSlot(newSlotPosition) || account.towerSlots[prevSlotPosition] == Guid.Empty)
				return m_proxy.CG_RequestChangeTowerUnitDeploymentCancel(remote, m_reply, BadSlot);
			Guid moved = account.towerSlots[prevSlotPosition];
			Guid swapped = account.towerSlots[newSlotPosition];
			account.towerSlots[newSlotPosition] = moved;
			account.towerSlots[prevSlotPosition] = swapped;
			return m_proxy.CG_RequestChangeTowerUnitDeploymentOK(remote, m_reply, prevSlotPosition, swapped, newSlotPosition, moved);
		}

		bool CG_RequestTowerEnhance(HostID remote, RmiContext rmiContext, Guid targetUUID)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestTowerEnhanceCancel(remote, m_reply, NotLoggedIn);
			int n = TowerIndex(account, targetUUID);
			if (n < 0)
				return m_proxy.CG_RequestTowerEnhanceCancel(remote, m_reply, BadSlot);
			if (!PayStones(account, Tables.Int("DB_soul_rating_info", (int)account.towers[n].unitRating, 11)))
				return m_proxy.CG_RequestTowerEnhanceCancel(remote, m_reply, NotEnoughStones);
			short enhance;
			account.towerEnhance.TryGetValue(targetUUID, out enhance);
			account.towerEnhance[targetUUID] = ++enhance;
			return m_proxy.CG_RequestTowerEnhanceOK(remote, m_reply, targetUUID, enhance);
		}

		/// <summary>The tower becomes a new one a rating higher (one DB_tower_evolution has), in the same slot, for the new rating's tower_evolution_stone arcane stones.</summary>
		bool CG_RequestTowerEvolve(HostID remote, RmiContext rmiContext, Guid targetUUID)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestTowerEvolveCancel(remote, m_reply, NotLoggedIn);
			int n = TowerIndex(account, targetUUID);
			if (n < 0 || Tables.Row("DB_tower_evolution", account.towers[n].referenceIndex + (int)account.towers[n].unitRating + 1) == null)
				return m_proxy.CG_RequestTowerEvolveCancel(remote, m_reply, BadSlot);
			if (!PayStones(account, Tables.Int("DB_soul_rating_info", (int)account.towers[n].unitRating + 1, 9)))
				return m_proxy.CG_RequestTowerEvolveCancel(remote, m_reply, NotEnoughStones);
			GameTowerInfo tower = account.towers[n];
			tower.uuid = Guid.NewGuid();
			tower.unitRating++;
			account.towers[n] = tower;
			int slot = Array.IndexOf(account.towerSlots, targetUUID);
			if (slot >= 0) account.towerSlots[slot] = tower.uuid;
			GameUnitInfo unit = new GameUnitInfo
			{
				uuid = tower.uuid, referenceIndex = tower.referenceIndex, unitExp = tower.unitExp, unitRating = tower.unitRating,
				unitPromotion = tower.unitPromotion, activeSkillLevel = tower.activeSkillLevel,
				equipmentList = Enumerable.Range(0, EvvaTec.Marshaler.EquipmentSlot_TotalCount).Select(i => new EquipmentInfo
				{
					addPassiveID = new short[EvvaTec.Marshaler.MAX_EQUIPMENT_OPTION], addOptionValue = new short[EvvaTec.Marshaler.MAX_EQUIPMENT_OPTION],
				}).ToArray(),
			};
			return m_proxy.CG_RequestTowerEvolveOK(remote, m_reply, unit, targetUUID);
		}

		bool CG_RequestGameTowerSell(HostID remote, RmiContext rmiContext, Guid towerUUID)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestGameTowerSellCancel(remote, m_reply, NotLoggedIn);
			int n = TowerIndex(account, towerUUID);
			if (n < 0 || Array.IndexOf(account.towerSlots, towerUUID) >= 0)
				return m_proxy.CG_RequestGameTowerSellCancel(remote, m_reply, BadSlot);
			int gold = Tables.Int("DB_soul_rating_info", (int)account.towers[n].unitRating, 10);
			account.towers.RemoveAt(n);
			account.gold += gold;
			return m_proxy.CG_RequestGameTowerSellOK(remote, m_reply, towerUUID, gold, account.gold);
		}
		#endregion

		#region Arena
		/// <summary>Matches stop in the week's last minutes (PageArena blocks them 300 s before its reset) unless the account paid to play on.</summary>
		const int ArenaClosingSec = 300;
		const PacketError ArenaClosing = (PacketError)117;

		bool ArenaBlocked(Account account)
		{
			return SeasonSecondsLeft() <= ArenaClosingSec && !account.arenaPlaytimeReset;
		}

		/// <summary>The DB_reward_arena row whose rank_min..rank_max (0: no upper end) holds rank.</summary>
		static string[] ArenaReward(int rank)
		{
			return Tables.Rows("DB_reward_arena").Values.FirstOrDefault(r => rank >= Tables.Int(r, 0) && (Tables.Int(r, 1) == 0 || rank <= Tables.Int(r, 1)));
		}

		/// <summary>What a win over an opponent of this rank pays: the topaz of its rank's DB_reward_arena row.</summary>
		static int ArenaTopaz(int rank)
		{
			string[] row = ArenaReward(rank);
			return row == null ? 0 : Tables.Cell(row, 2) == "topaz" ? Tables.Int(row, 3) : Tables.Cell(row, 4) == "topaz" ? Tables.Int(row, 5) : 0;
		}

		/// <summary>The account's arena rank; one joins below every ranked account.</summary>
		int ArenaRank(Account account)
		{
			if (account.arenaRank == 0)
			{
				lock (m_accounts) account.arenaRank = m_accounts.Values.Max(a => a.arenaRank) + 1;
			}
			return account.arenaRank;
		}

		ArenaUserSimpleInfo ArenaUser(Account account)
		{
			return new ArenaUserSimpleInfo
			{
				uuid = account.uuid, nickName = account.nickname, rank = ArenaRank(account), userExp = account.exp,
				winCnt = account.arenaWins, arenaExp = account.arenaExp,
			};
		}

		bool CG_RequestArenaInfo(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestArenaInfoCancel(remote, m_reply, NotLoggedIn);
			CheckSeason();
			// last week's rank shows once, with the reward the week's end paid
			int lastWeekRank = account.arenaLastWeekRank;
			account.arenaLastWeekRank = 0;
			return m_proxy.CG_RequestArenaInfoOK(remote, m_reply, ArenaUser(account), lastWeekRank, account.StaminaInfo(), SeasonSecondsLeft());
		}

		/// <summary>Up to three others with units, nearest in rank.</summary>
		bool CG_RequestArenaRandomOpponentList(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestArenaRandomOpponentListCancel(remote, m_reply, NotLoggedIn);
			int rank = ArenaRank(account);
			List<ArenaUserSimpleInfo> list = Others(account).Where(a => a.units.Count > 0).Select(ArenaUser)
				.OrderBy(a => Math.Abs(a.rank - rank)).Take(3).ToList();
			return m_proxy.CG_RequestArenaRandomOpponentListOK(remote, m_reply, rank, list);
		}

		bool CG_RequestArenaOpponentInfo(HostID remote, RmiContext rmiContext, Guid oppUserUUID)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestArenaOpponentInfoCancel(remote, m_reply, NotLoggedIn);
			Account other = FindOther(account, oppUserUUID);
			if (other == null)
				return m_proxy.CG_RequestArenaOpponentInfoCancel(remote, m_reply, NoOpponent);
			account.arenaOpponent = other.uuid;
			return m_proxy.CG_RequestArenaOpponentInfoOK(remote, m_reply, Opponent(other));
		}

		bool CG_RequestArenaOpponentDetailInfo(HostID remote, RmiContext rmiContext, Guid oppUserUUID)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestArenaOpponentDetailInfoCancel(remote, m_reply, NotLoggedIn);
			Account other = FindOther(account, oppUserUUID);
			if (other == null)
				return m_proxy.CG_RequestArenaOpponentDetailInfoCancel(remote, m_reply, NoOpponent);
			return m_proxy.CG_RequestArenaOpponentDetailInfoOK(remote, m_reply, Opponent(other));
		}

		bool CG_RequestArenaMatchStart(HostID remote, RmiContext rmiContext, Guid oppUserUUID)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestArenaMatchStartCancel(remote, m_reply, NotLoggedIn);
			if (oppUserUUID == Guid.Empty || oppUserUUID != account.arenaOpponent)
				return m_proxy.CG_RequestArenaMatchStartCancel(remote, m_reply, NoOpponent);
			if (account.staminaSword < 1)
				return m_proxy.CG_RequestArenaMatchStartCancel(remote, m_reply, PacketError.StaminaSwordLow);
			if (ArenaBlocked(account))
				return m_proxy.CG_RequestArenaMatchStartCancel(remote, m_reply, ArenaClosing);
			account.staminaSword--;
			BeginBattle(account, "arena", 0, 0, BattleStageLevel.None, oppUserUUID);
			return m_proxy.CG_RequestArenaMatchStartOK(remote, m_reply, ArenaTopaz(ArenaRank(FindAccount(oppUserUUID))), account.StaminaInfo());
		}

		/// <summary>A win over a better-ranked opponent takes its rank; either way the match is logged for both.</summary>
		bool CG_RequestArenaMatchClear(HostID remote, RmiContext rmiContext, bool youWin)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestArenaMatchClearCancel(remote, m_reply, NotLoggedIn);
			Account other = account.battle == "arena" ? FindAccount(account.battleOpponent) : null;
			if (!EndBattle(account, "arena"))
				return m_proxy.CG_RequestArenaMatchClearCancel(remote, m_reply, PacketError.CannotBattleAlreadyEnd);
			int before = ArenaRank(account);
			int topaz = 0;
			if (youWin)
			{
				topaz = other != null ? ArenaTopaz(ArenaRank(other)) : 0;
				account.topaz += topaz;
				account.arenaWins++;
				account.arenaExp += ArenaHonor;
				if (other != null && ArenaRank(other) < before)
				{
					account.arenaRank = other.arenaRank;
					other.arenaRank = before;
				}
			}
			if (other != null)
			{
				account.arenaRecords.Insert(0, new ArenaMatchRecord { oppNickName = other.nickname, oppExp = other.exp, oppArenaExp = other.arenaExp, changedRank = before - account.arenaRank, isWin = youWin });
				other.arenaRecords.Insert(0, new ArenaMatchRecord { oppNickName = account.nickname, oppExp = account.exp, oppArenaExp = account.arenaExp, changedRank = before - other.arenaRank, isWin = !youWin });
			}
			return m_proxy.CG_RequestArenaMatchClearOK(remote, m_reply, account.arenaRank, youWin, topaz, account.arenaExp);
		}

		bool CG_RequestArenaTopRankerList(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestArenaTopRankerListCancel(remote, m_reply, NotLoggedIn);
			List<Account> ranked;
			lock (m_accounts) ranked = m_accounts.Values.Where(a => a.arenaRank > 0).OrderBy(a => a.arenaRank).Take(50).ToList();
			return m_proxy.CG_RequestArenaTopRankerListOK(remote, m_reply, ranked.Select(ArenaUser).ToList());
		}

		bool CG_RequestArenaMatchRecordList(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestArenaMatchRecordListCancel(remote, m_reply, NotLoggedIn);
			return m_proxy.CG_RequestArenaMatchRecordListOK(remote, m_reply, new List<ArenaMatchRecord>(account.arenaRecords));
		}

		bool CG_RequestArenaResetPlayableTime(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestArenaResetPlayableTimeCancel(remote, m_reply, NotLoggedIn);
			if (!ArenaBlocked(account))
				return m_proxy.CG_RequestArenaResetPlayableTimeCancel(remote, m_reply, AlreadyDone);
			if (!PayNext(account, Cost.ArenaPlaytimeReset))
				return m_proxy.CG_RequestArenaResetPlayableTimeCancel(remote, m_reply, NotEnoughJewel);
			account.arenaPlaytimeReset = true;
			return m_proxy.CG_RequestArenaResetPlayableTimeOK(remote, m_reply, SeasonSecondsLeft(), account.jewel);
		}

		/// <summary>Fills the swords an arena match takes.</summary>
		bool CG_RequestArenaPlayCountRefill(HostID remote, RmiContext rmiContext)
		{
			Account account = Own(remote);
			if (account == null)
				return m_proxy.CG_RequestArenaPlayCountRefillCancel(remote, m_reply, NotLoggedIn);
			if (!PayNext(account, Cost.ArenaPlayRefill))
				return m_proxy.CG_RequestArenaPlayCountRefillCancel(remote, m_reply, NotEnoughJewel);
			account.staminaSword = Math.Max(account.staminaSword, account.staminaSwordLimit);
			return m_proxy.CG_RequestArenaPlayCountRefillOK(remote, m_reply, account.staminaSword, account.jewel);
		}
		#endregion
	}
}
