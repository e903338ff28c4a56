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

		// account
		public string fenretoPlayerID = "";
		public DateTime created = DateTime.UtcNow;
		public bool[] trainingCleared = new bool[3];
		public short attendanceDays;
		public short attendanceContinueDays;
		public DateTime lastAttendance;
		public bool attendanceVipGiven;
		public List<MissionData> missions = new List<MissionData>();
		public List<EtcMissionData> newbieMissions = new List<EtcMissionData>();
		public List<EtcMissionData> comebackMissions = new List<EtcMissionData>();
		public List<CommonExpansionEventData> expansionEvents = new List<CommonExpansionEventData>();
		public List<LevelArrivalEventData> levelArrivalEvents = new List<LevelArrivalEventData>();
		public LobbyRedDot_EquipmentMissionInfo equipmentMission;
		public int heroQuestIndex;
	}
}
