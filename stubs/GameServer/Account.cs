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
		public List<StoryStageInfo> storyStages = new List<StoryStageInfo>();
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
			return info;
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
			info.staminaInfo = StaminaInfo();
			info.contentsUseInfo = contentsUse;
			info.battleTutorialStatus = battleTutorialStatus;
			info.tutorialSeq = tutorialSeq;
			info.ownFriendPoint = friendPoint;
			return info;
		}

		// stages
		/// <summary>What this server's stage data gives: a story start's stamina, and each clear's gold, exp and reward cards.</summary>
		public short storyStaminaCost;
		public int stageGold;
		public int stageExp;
		public List<ItemResultInfo> stageRewards = new List<ItemResultInfo>();
		public List<ExplorerStageInfo> explorerStages = new List<ExplorerStageInfo>();
		public List<StageInfo> weekStages = new List<StageInfo>();
		public List<StageInfo> unityStages = new List<StageInfo>();
		public BattleStageLevel explorerLevel = BattleStageLevel.Easy;
		public BattleStageLevel weekLevel = BattleStageLevel.Easy;
		public BattleStageLevel unityLevel = BattleStageLevel.Easy;
		public List<PerfectClearInfo> perfectClears = new List<PerfectClearInfo>();
		public short[] infiniteTowerFloors = new short[(int)InfiniteTowerProperty.Max];
		/// <summary>The battle started and not yet cleared (its start request's name), with what it was started on.</summary>
		public string battle;
		public int battleArea, battleStage;
		public BattleStageLevel battleLevel;
		public Guid battleOpponent;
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
	}
}
