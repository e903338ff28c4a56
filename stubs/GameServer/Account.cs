// Stand-in for the game server's user record: one player's state, kept in memory by the game-server stand-in.
using System;
using System.Collections.Generic;

namespace GameServer
{
	public class Account
	{
		public Guid uuid;
		public string nickname = "";
		public string timezoneName = "";
		public int utcOffset;
		public string country = "";
		public DateTime lastLogin;

		public int exp;
		public int arenaExp;
		public int vipExp;
		public long gold;
		public int jewel;
		public int topaz;
		public int ruby;
		public int multiPiece;
		public int clearTicket;
		public int friendPoint;

		public short stamina = 30;
		public short staminaKey = 3;
		public short staminaSword = 1;
		public short staminaLimit = 30;
		public short staminaKeyLimit = 3;
		public short staminaSwordLimit = 1;

		public short tutorialSeq;
		public BattleTutorialStatus battleTutorialStatus = BattleTutorialStatus.None;
		public DailyContentsUseInfo contentsUse;

		public short unitLimit = 50;
		public short equipmentLimit = 100;
		public List<GameUnitInfo> units = new List<GameUnitInfo>();
		public List<EquipmentInfo> equipment = new List<EquipmentInfo>();
		public List<GameItemInfo> items = new List<GameItemInfo>();
		public List<GameTeamInfoData> teams = new List<GameTeamInfoData>();
		/// <summary>The story stages reached (a new account has reached the first).</summary>
		public List<StoryStageInfo> storyStages = new List<StoryStageInfo> { new StoryStageInfo { area_index = 1, stage_index = 1 } };
		public List<AchievementData> achievements = new List<AchievementData>();
		public List<EtcMissionData> postingMissions = new List<EtcMissionData>();
		public List<FriendInfo> friends = new List<FriendInfo>();

		public Account(Guid uuid)
		{
			this.uuid = uuid;
		}

		public StaminaInfo StaminaInfo()
		{
			StaminaInfo info = new StaminaInfo();
			info.stamina = stamina;
			info.stamina_key = staminaKey;
			info.stamina_sword = staminaSword;
			info.stamina_Limit = staminaLimit;
			info.stamina_key_Limit = staminaKeyLimit;
			info.stamina_sword_Limit = staminaSwordLimit;
			info.leftTimeToNextStamina = SecondsToGrow(0, stamina, staminaLimit);
			info.leftTimeToNextStaminaKey = SecondsToGrow(1, staminaKey, staminaKeyLimit);
			info.leftTimetoNextStaminaSword = SecondsToGrow(2, staminaSword, staminaSwordLimit);
			return info;
		}

		// stages: stamina, keys and swords grow a point each 300, 1800 and 3600 s while under their limit, as PageTopInfo counts
		static readonly int[] GrowSeconds = { 300, 1800, 3600 };
		/// <summary>Since when each has been growing: the last point grown, or the last time it was seen full.</summary>
		public DateTime[] growingSince = { DateTime.UtcNow, DateTime.UtcNow, DateTime.UtcNow };

		/// <summary>Adds the points grown since they were last counted (the server calls it before each request is answered).</summary>
		public void Grow()
		{
			stamina = Grow(0, stamina, staminaLimit);
			staminaKey = Grow(1, staminaKey, staminaKeyLimit);
			staminaSword = Grow(2, staminaSword, staminaSwordLimit);
		}

		short Grow(int n, short value, short limit)
		{
			DateTime now = DateTime.UtcNow;
			if (value >= limit)
			{
				growingSince[n] = now;
				return value;
			}
			int points = (int)((now - growingSince[n]).TotalSeconds / GrowSeconds[n]);
			growingSince[n] = growingSince[n].AddSeconds(points * GrowSeconds[n]);
			return (short)Math.Min(limit, value + points);
		}

		int SecondsToGrow(int n, short value, short limit)
		{
			return value >= limit ? 0 : GrowSeconds[n] - (int)(DateTime.UtcNow - growingSince[n]).TotalSeconds;
		}

		public GameLoginInfo LoginInfo()
		{
			GameLoginInfo info = new GameLoginInfo();
			info.loginID = uuid;
			info.nickName = nickname;
			info.exp = exp;
			info.arenaExp = arenaExp;
			info.vipExp = vipExp;
			info.ownedMoney = gold;
			info.ownedJewel = jewel;
			info.ownedTopaz = topaz;
			info.ownedRuby = ruby;
			info.ownedMultiPiece = multiPiece;
			info.clearTicket = clearTicket;
			info.premiumServiceRemainDays = premiumDays;
			info.staminaInfo = StaminaInfo();
			info.contentsUseInfo = contentsUse;
			info.battleTutorialStatus = battleTutorialStatus;
			info.tutorialSeq = tutorialSeq;
			info.soulListTutorialSeq = (byte)soulListTutorialSeq;
			info.ownFriendPoint = friendPoint;
			return info;
		}

		// account
		public string fenretoPlayerID = "";
		public DateTime created = DateTime.UtcNow;
		public bool[] trainingCleared = new bool[3];
		public short attendanceDays;
		public short attendanceContinueDays;
		public DateTime lastAttendance;
		public bool attendanceVipGiven;
		public List<MissionData> missions = new List<MissionData>();
		/// <summary>The day the daily missions were last started again.</summary>
		public DateTime missionDay;
		public List<EtcMissionData> newbieMissions = new List<EtcMissionData>();
		public List<EtcMissionData> comebackMissions = new List<EtcMissionData>();
		/// <summary>When the account last came back from being away (the comeback missions open a day from it).</summary>
		public DateTime returned;
		public List<CommonExpansionEventData> expansionEvents = new List<CommonExpansionEventData>();
		public List<LevelArrivalEventData> levelArrivalEvents = new List<LevelArrivalEventData>();
		/// <summary>The day the daily event rewards were last taken again.</summary>
		public DateTime eventDay;
		public LobbyRedDot_EquipmentMissionInfo equipmentMission;
		public int heroQuestIndex;
		// shops
		/// <summary>What one shop slot or catalog entry sells: count of item (type, id) for price of priceType.</summary>
		public class Goods
		{
			public ItemType type;
			public int itemId;
			public int count = 1;
			public PriceType priceType;
			public int price;
			public bool soldOut;
			public int vipLevel;
		}
		public class GoodsShop
		{
			public List<Goods> products = new List<Goods>();
			public int unlockCount;
		}
		/// <summary>The goods shops' stock (this server's; the client's tables have none): slots past unlockCount are locked.</summary>
		public Dictionary<string, GoodsShop> goodsShops = new Dictionary<string, GoodsShop>
		{
			{ "Normal", new GoodsShop { unlockCount = 2, products = new List<Goods>
			{
				new Goods { type = ItemType.Item, itemId = 301, count = 1, priceType = PriceType.Gold, price = 6000 },
				new Goods { type = ItemType.Item, itemId = 502, count = 5, priceType = PriceType.Gold, price = 2000 },
				new Goods { type = ItemType.Item, itemId = 301, count = 10, priceType = PriceType.Jewel, price = 50 },
			} } },
			{ "Secret", new GoodsShop { unlockCount = 2, products = new List<Goods>
			{
				new Goods { type = ItemType.Item, itemId = 302, count = 1, priceType = PriceType.Gold, price = 15000 },
				new Goods { type = ItemType.Item, itemId = 503, count = 2, priceType = PriceType.Jewel, price = 30 },
				new Goods { type = ItemType.Item, itemId = 504, count = 1, priceType = PriceType.Jewel, price = 60 },
			} } },
			{ "Arena", new GoodsShop { unlockCount = 2, products = new List<Goods>
			{
				new Goods { type = ItemType.Item, itemId = 102, count = 3, priceType = PriceType.Topaz, price = 100 },
				new Goods { type = ItemType.Item, itemId = 103, count = 1, priceType = PriceType.Topaz, price = 200 },
				new Goods { type = ItemType.Item, itemId = 505, count = 1, priceType = PriceType.Topaz, price = 500 },
			} } },
			{ "Ruby", new GoodsShop { unlockCount = 2, products = new List<Goods>
			{
				new Goods { type = ItemType.Item, itemId = 401, count = 5, priceType = PriceType.Ruby, price = 50 },
				new Goods { type = ItemType.Item, itemId = 302, count = 1, priceType = PriceType.Ruby, price = 100 },
				new Goods { type = ItemType.Item, itemId = 505, count = 2, priceType = PriceType.Ruby, price = 300 },
			} } },
		};
		public DateTime secretShopCloses;
		public short premiumDays;
		/// <summary>The decorations bought (DB_item_decorate keys) and when each runs out.</summary>
		public Dictionary<int, DateTime> decorations = new Dictionary<int, DateTime>();
		public short freeCoupons, freePremiumCoupons;
		public DateTime freeCouponAt, freePremiumCouponAt, freeCouponDay;
		/// <summary>The soul stones building (DB_soul_piece keys) and when each is ready.</summary>
		public Dictionary<int, DateTime> soulBuildsReady = new Dictionary<int, DateTime>();
		public SpecialSummonInfo specialSummon;
		public List<Goods> specialSummonRewards = new List<Goods>();
		public int specialSummonResetCost = 500;
		public Dictionary<ItemType, short> gatherLevels = new Dictionary<ItemType, short>();
		public Dictionary<ItemType, DateTime> gatherSince = new Dictionary<ItemType, DateTime>();
		public short[] roulette = { -1, -1, -1 };
		public short rouletteSkulls;
		public short skillPoints;
		/// <summary>The refills and resets bought that DailyContentsUseInfo has no count of, by DB_contents_cost column.</summary>
		public Dictionary<int, int> refills = new Dictionary<int, int>();
		/// <summary>The day the day's counts (contentsUse, refills) were last cleared and premiumDays last counted down.</summary>
		public DateTime contentsDay = DateTime.Now.Date;

		/// <summary>A new day clears the day's counts and counts the monthly service's days down by the days passed.</summary>
		public void NewDay()
		{
			if (contentsDay == DateTime.Now.Date) return;
			premiumDays = (short)Math.Max(0, premiumDays - (DateTime.Now.Date - contentsDay).Days);
			contentsDay = DateTime.Now.Date;
			contentsUse = new DailyContentsUseInfo();
			refills.Clear();
		}
		// units
		public List<HeroInfo> heroes = new List<HeroInfo>();
		public int currentHero;
		public MainQuestInfo mainQuest;
		public int lastMainQuest;
		public HeroQuestInfo heroQuest;
		public Dictionary<int, int> lastHeroQuest = new Dictionary<int, int>();
		public List<UserMailInfo> mails = new List<UserMailInfo>();
		/// <summary>The notice-board posts this user has recommended (one "good" each).</summary>
		public HashSet<long> guideBoardGoods = new HashSet<long>();
		// stages
		public List<ExplorerStageInfo> explorerStages = new List<ExplorerStageInfo> { new ExplorerStageInfo { area_index = 1, stage_index = 1, clearStarCount = new short[(int)BattleStageLevel.TotalCount] } };
		public List<StageInfo> weekStages = new List<StageInfo>();
		public List<StageInfo> unityStages = new List<StageInfo>();
		public BattleStageLevel explorerLevel = BattleStageLevel.Easy;
		public BattleStageLevel weekLevel = BattleStageLevel.Easy;
		public BattleStageLevel unityLevel = BattleStageLevel.Easy;
		/// <summary>The week and unity stone stages won, each once a level ("week 1-1 Easy"): the clear that first-clears pays its row's first-clear item.</summary>
		public HashSet<string> specialClears = new HashSet<string>();
		/// <summary>The perfect-clear boxes claimed, per area and level (its AchievementType).</summary>
		public Dictionary<AchievementType, int> perfectClearBoxes = new Dictionary<AchievementType, int>();
		public short[] infiniteTowerFloors = new short[(int)InfiniteTowerProperty.Max];
		/// <summary>The battle started and not yet cleared (its start request's name), with what it was started on.</summary>
		public string battle;
		public int battleArea, battleStage;
		public BattleStageLevel battleLevel;
		public Guid battleOpponent;
		/// <summary>The gold (or other money) the battle started drops, rolled from its stage row.</summary>
		public int battleGold;
		public List<Guid> battleTeam = new List<Guid>();
		public LeagueType league = LeagueType.InvalidType;
		public LeagueRating leagueRating;
		public int rankingPoint;
		public Guid pvpOpponent;
		public List<PvpHistoryInfo> pvpHistory = new List<PvpHistoryInfo>();
		public int arenaRank;
		public int arenaWins;
		public Guid arenaOpponent;
		public List<ArenaMatchRecord> arenaRecords = new List<ArenaMatchRecord>();
		public short towerLimit = 30;
		public List<GameTowerInfo> towers = new List<GameTowerInfo>();
		public Dictionary<Guid, short> towerEnhance = new Dictionary<Guid, short>();
		public Guid[] towerSlots = new Guid[9];
		// social
		public Guid guildUUID;
		public GuildMemberGrade guildGrade;
		public int guildContribPoint;
		public int guildAccumMoney;
		public DateTime guildAttendance;
		public List<Guid> friendApplicants = new List<Guid>();
		public Dictionary<Guid, DateTime> friendPointSent = new Dictionary<Guid, DateTime>();
		public Guid mercenaryUUID;
		public short mercenaryUseCount;
		public int mercenaryEarnedGold;
		public Dictionary<Guid, DateTime> mercenaryUsed = new Dictionary<Guid, DateTime>();
		public Dictionary<int, DateTime> restaurantReady = new Dictionary<int, DateTime>();
		// social (arena, league): the arena rank the last week ended on, shown once; paid to play in the week's closing minutes
		public int arenaLastWeekRank;
		public bool arenaPlaytimeReset;
		// social (guild war): the attacks made and the castles taken in the running war
		public short guildBattleAttacks;
		public int guildBattleCastles;
		/// <summary>A seeded other user (DRAVELIO_OTHER_USERS): the users it has asked to be friends.</summary>
		public HashSet<Guid> befriendAsked;
		public long openContentValue;
		public sbyte soulListTutorialSeq;
	}
}
