/*
 * Assigns fixed numeric identifiers of type Nettention.Proud.RmiID to named remote calls and
 * gathers them in one array. Each public constant ties one message name to one number, counting up
 * by one from 15001 to 15265 with no gaps and no repeats. The static RmiIDList array then holds
 * the same 265 values once each, in declaration order, for code that needs to walk the whole set.
 * No logic runs here: the class is only a table, so any two programs that exchange these IDs need
 * identical copies of it to agree on what each number means.
 */
namespace TorriRa
{
	/// <summary>
	/// Has only static members, so it is reached through the type name and no instance is needed.
	/// The class itself is not marked static, so `new Common()` still compiles, but such an object
	/// would carry no state of its own.
	/// </summary>
	public class Common
	{
		/// <summary>
		/// Start of the numbering. Each later constant is exactly one above the one declared before
		/// it, so the Nth constant has the value 15000 + N; for example, the sixth,
		/// CG_RequestOwnMoneyInfo, is 15006. The explicit cast is needed on every line because the
		/// literal is an int while the field's type is RmiID, and the cast accepts whatever number
		/// is written.
		/// </summary>
		public const Nettention.Proud.RmiID CG_Login = (Nettention.Proud.RmiID)15001;
		/// <summary>
		/// Because these are const fields, the compiler copies each value into every assembly that
		/// uses it at build time. If a number here changes, another assembly keeps the old number
		/// until it is rebuilt, so renumbering only takes effect where both sides are recompiled
		/// against the same table.
		/// </summary>
		public const Nettention.Proud.RmiID CG_LoginInstantly = (Nettention.Proud.RmiID)15002;
		public const Nettention.Proud.RmiID CG_RequestPacketRetry = (Nettention.Proud.RmiID)15003;
		public const Nettention.Proud.RmiID CG_Logout = (Nettention.Proud.RmiID)15004;
		/// <summary>
		/// CG_Heartbeat, at 15005, closes the first row of RmiIDList, which covers indexes 0 to 4.
		/// Since the array follows declaration order with no gaps, index i there holds 15001 + i,
		/// so index 4 is 15005.
		/// </summary>
		public const Nettention.Proud.RmiID CG_Heartbeat = (Nettention.Proud.RmiID)15005;
		public const Nettention.Proud.RmiID CG_RequestOwnMoneyInfo = (Nettention.Proud.RmiID)15006;
		/// <summary>
		/// CG_RegisterUser (15007) and CG_RegisterNickname (15008) sit next to each other. Every
		/// value is written out literally, so inserting a new line between them would not shift any
		/// neighbour; a new ID has to take a number nobody uses yet rather than renumbering
		/// existing ones.
		/// </summary>
		public const Nettention.Proud.RmiID CG_RegisterUser = (Nettention.Proud.RmiID)15007;
		public const Nettention.Proud.RmiID CG_RegisterNickname = (Nettention.Proud.RmiID)15008;
		/// <summary>
		/// The stage constants come in triples of list, start and clear: Story is 15009–15011,
		/// Explorer 15012–15014, Week 15015–15017 and Unity 15018–15020. The InfiniteTower info,
		/// start and clear IDs follow at 15021–15023, so the stride between matching members of
		/// each triple is three.
		/// </summary>
		public const Nettention.Proud.RmiID CG_RequestOwnStoryStageList = (Nettention.Proud.RmiID)15009;
		public const Nettention.Proud.RmiID CG_RequestStoryStageStart = (Nettention.Proud.RmiID)15010;
		public const Nettention.Proud.RmiID CG_RequestStoryStageClear = (Nettention.Proud.RmiID)15011;
		public const Nettention.Proud.RmiID CG_RequestOwnExplorerStageList = (Nettention.Proud.RmiID)15012;
		public const Nettention.Proud.RmiID CG_RequestExplorerStageStart = (Nettention.Proud.RmiID)15013;
		public const Nettention.Proud.RmiID CG_RequestExplorerStageClear = (Nettention.Proud.RmiID)15014;
		public const Nettention.Proud.RmiID CG_RequestOwnWeekStageList = (Nettention.Proud.RmiID)15015;
		public const Nettention.Proud.RmiID CG_RequestWeekStageStart = (Nettention.Proud.RmiID)15016;
		public const Nettention.Proud.RmiID CG_RequestWeekStageClear = (Nettention.Proud.RmiID)15017;
		public const Nettention.Proud.RmiID CG_RequestOwnUnityStageList = (Nettention.Proud.RmiID)15018;
		public const Nettention.Proud.RmiID CG_RequestUnityStageStart = (Nettention.Proud.RmiID)15019;
		public const Nettention.Proud.RmiID CG_RequestUnityStageClear = (Nettention.Proud.RmiID)15020;
		public const Nettention.Proud.RmiID CG_RequestOwnInfiniteTowerInfo = (Nettention.Proud.RmiID)15021;
		public const Nettention.Proud.RmiID CG_RequestInfiniteTowerStart = (Nettention.Proud.RmiID)15022;
		public const Nettention.Proud.RmiID CG_RequestInfiniteTowerClear = (Nettention.Proud.RmiID)15023;
		/// <summary>
		/// Opens a run of eleven consecutive IDs, 15024 through 15034, whose names share the
		/// GameUnit or ActiveSkill wording. It ends with CG_RequestGameUnitActiveSkillEnhanceMax at
		/// 15034. The run is contiguous only because the lines were declared in this order; the
		/// number does not encode the grouping.
		/// </summary>
		public const Nettention.Proud.RmiID CG_RequestInsertTestGameUnit = (Nettention.Proud.RmiID)15024;
		public const Nettention.Proud.RmiID CG_RequestOwnGameUnitList = (Nettention.Proud.RmiID)15025;
		public const Nettention.Proud.RmiID CG_RequestGameUnitSafeLockToggle = (Nettention.Proud.RmiID)15026;
		public const Nettention.Proud.RmiID CG_RequestGameUnitEnhance = (Nettention.Proud.RmiID)15027;
		public const Nettention.Proud.RmiID CG_RequestGameUnitEvolve = (Nettention.Proud.RmiID)15028;
		public const Nettention.Proud.RmiID CG_RequestGameUnitPromote = (Nettention.Proud.RmiID)15029;
		public const Nettention.Proud.RmiID CG_RequestGameUnitCombine = (Nettention.Proud.RmiID)15030;
		public const Nettention.Proud.RmiID CG_RequestGameUnitPassiveSkillMerge = (Nettention.Proud.RmiID)15031;
		public const Nettention.Proud.RmiID CG_RequestGameUnitPassiveSkillReset = (Nettention.Proud.RmiID)15032;
		public const Nettention.Proud.RmiID CG_RequestGameUnitActiveSkillEnhance = (Nettention.Proud.RmiID)15033;
		public const Nettention.Proud.RmiID CG_RequestGameUnitActiveSkillEnhanceMax = (Nettention.Proud.RmiID)15034;
		/// <summary>
		/// The seven Equipment-named IDs run from 15035 to 15041. CG_RequestAutoEnhancEquipment, at
		/// 15041, is the last of them and must be referenced by that exact spelling.
		/// </summary>
		public const Nettention.Proud.RmiID CG_RequestOwnEquipmentList = (Nettention.Proud.RmiID)15035;
		public const Nettention.Proud.RmiID CG_RequestInstallEquipment = (Nettention.Proud.RmiID)15036;
		public const Nettention.Proud.RmiID CG_RequestUninstallEquipment = (Nettention.Proud.RmiID)15037;
		public const Nettention.Proud.RmiID CG_RequestEnhanceEquipment = (Nettention.Proud.RmiID)15038;
		public const Nettention.Proud.RmiID CG_RequestSmeltingEquipment = (Nettention.Proud.RmiID)15039;
		public const Nettention.Proud.RmiID CG_RequestPromotionEquipment = (Nettention.Proud.RmiID)15040;
		public const Nettention.Proud.RmiID CG_RequestAutoEnhancEquipment = (Nettention.Proud.RmiID)15041;
		public const Nettention.Proud.RmiID CG_RequestOwnGameItemList = (Nettention.Proud.RmiID)15042;
		/// <summary>
		/// The Buy-named constants from CG_BuyJewel (15043) to CG_BuyPremiumService (15052) are ten
		/// consecutive values. The four Sell-named constants follow at 15053–15056, so the purchase
		/// and sale names share one unbroken span of 14 numbers.
		/// </summary>
		public const Nettention.Proud.RmiID CG_BuyJewel = (Nettention.Proud.RmiID)15043;
		public const Nettention.Proud.RmiID CG_BuyGold = (Nettention.Proud.RmiID)15044;
		public const Nettention.Proud.RmiID CG_BuyRandomUnit = (Nettention.Proud.RmiID)15045;
		public const Nettention.Proud.RmiID CG_BuyStamina = (Nettention.Proud.RmiID)15046;
		public const Nettention.Proud.RmiID CG_BuyRandomEquipment = (Nettention.Proud.RmiID)15047;
		public const Nettention.Proud.RmiID CG_BuyGameUnitSlot = (Nettention.Proud.RmiID)15048;
		public const Nettention.Proud.RmiID CG_BuyEquipmentSlot = (Nettention.Proud.RmiID)15049;
		public const Nettention.Proud.RmiID CG_BuyNormalProduct = (Nettention.Proud.RmiID)15050;
		public const Nettention.Proud.RmiID CG_BuyUnitSkillPoint = (Nettention.Proud.RmiID)15051;
		public const Nettention.Proud.RmiID CG_BuyPremiumService = (Nettention.Proud.RmiID)15052;
		public const Nettention.Proud.RmiID CG_SellUnit = (Nettention.Proud.RmiID)15053;
		public const Nettention.Proud.RmiID CG_SellEquipment = (Nettention.Proud.RmiID)15054;
		public const Nettention.Proud.RmiID CG_SellItem = (Nettention.Proud.RmiID)15055;
		public const Nettention.Proud.RmiID CG_SellGameItem = (Nettention.Proud.RmiID)15056;
		/// <summary>
		/// The five MainQuest IDs are 15057–15061. CG_ForceMainQuestResetForTestUse, at 15061, is
		/// declared and listed in RmiIDList like every other entry, so nothing here separates it
		/// from the rest of the table.
		/// </summary>
		public const Nettention.Proud.RmiID CG_RequestMainQuestInfo = (Nettention.Proud.RmiID)15057;
		public const Nettention.Proud.RmiID CG_RequestMainQuestAccept = (Nettention.Proud.RmiID)15058;
		public const Nettention.Proud.RmiID CG_RequestMainQuestStatusUpdate = (Nettention.Proud.RmiID)15059;
		public const Nettention.Proud.RmiID CG_RequestMainQuestReward = (Nettention.Proud.RmiID)15060;
		public const Nettention.Proud.RmiID CG_ForceMainQuestResetForTestUse = (Nettention.Proud.RmiID)15061;
		public const Nettention.Proud.RmiID CG_RequestUnitGuideBookInfo = (Nettention.Proud.RmiID)15062;
		/// <summary>
		/// The four Mail IDs occupy 15063–15066. CG_RequestUnitGuideBookInfo, just above at 15062,
		/// is a single ID between the MainQuest and Mail runs.
		/// </summary>
		public const Nettention.Proud.RmiID CG_RequestMailList = (Nettention.Proud.RmiID)15063;
		public const Nettention.Proud.RmiID CG_RequestMailConfirm = (Nettention.Proud.RmiID)15064;
		public const Nettention.Proud.RmiID CG_RequestMailCheck = (Nettention.Proud.RmiID)15065;
		public const Nettention.Proud.RmiID CG_RequestMailConfirmAll = (Nettention.Proud.RmiID)15066;
		/// <summary>
		/// Hero-named IDs run from 15067 to 15075: three for the hero list, equip and current hero,
		/// four for the current hero quest (15070–15073) and two for hero stages (15074–15075).
		/// </summary>
		public const Nettention.Proud.RmiID CG_RequestOwnHeroList = (Nettention.Proud.RmiID)15067;
		public const Nettention.Proud.RmiID CG_RequestHeroEquip = (Nettention.Proud.RmiID)15068;
		public const Nettention.Proud.RmiID CG_RequestCurrentEquippedHero = (Nettention.Proud.RmiID)15069;
		public const Nettention.Proud.RmiID CG_RequestCurrentHeroQuestInfo = (Nettention.Proud.RmiID)15070;
		public const Nettention.Proud.RmiID CG_RequestCurrentHeroQuestAccept = (Nettention.Proud.RmiID)15071;
		public const Nettention.Proud.RmiID CG_RequestCurrentHeroQuestStatusUpdate = (Nettention.Proud.RmiID)15072;
		public const Nettention.Proud.RmiID CG_RequestCurrentHeroQuestReward = (Nettention.Proud.RmiID)15073;
		public const Nettention.Proud.RmiID CG_RequestHeroStageStart = (Nettention.Proud.RmiID)15074;
		public const Nettention.Proud.RmiID CG_RequestHeroStageClear = (Nettention.Proud.RmiID)15075;
		/// <summary>
		/// The four soul-piece and build-soul IDs are 15076–15079. The next number, 15080, starts
		/// the arena block, so any addition to this group would have to go at the end of the table
		/// instead.
		/// </summary>
		public const Nettention.Proud.RmiID CG_RequestOwnSoulPieceInfo = (Nettention.Proud.RmiID)15076;
		public const Nettention.Proud.RmiID CG_RequestBuildSoulWithPiece = (Nettention.Proud.RmiID)15077;
		public const Nettention.Proud.RmiID CG_RequestBuildSoulCondition = (Nettention.Proud.RmiID)15078;
		public const Nettention.Proud.RmiID CG_RequestBuildSoulCompleteWithArcaneStone = (Nettention.Proud.RmiID)15079;
		/// <summary>
		/// The ten Arena-named IDs span 15080 to 15089, from CG_RequestArenaInfo to
		/// CG_RequestArenaOpponentDetailInfo. That is 15080 + 9 for the tenth.
		/// </summary>
		public const Nettention.Proud.RmiID CG_RequestArenaInfo = (Nettention.Proud.RmiID)15080;
		public const Nettention.Proud.RmiID CG_RequestArenaRandomOpponentList = (Nettention.Proud.RmiID)15081;
		public const Nettention.Proud.RmiID CG_RequestArenaOpponentInfo = (Nettention.Proud.RmiID)15082;
		public const Nettention.Proud.RmiID CG_RequestArenaMatchStart = (Nettention.Proud.RmiID)15083;
		public const Nettention.Proud.RmiID CG_RequestArenaMatchClear = (Nettention.Proud.RmiID)15084;
		public const Nettention.Proud.RmiID CG_RequestArenaTopRankerList = (Nettention.Proud.RmiID)15085;
		public const Nettention.Proud.RmiID CG_RequestArenaMatchRecordList = (Nettention.Proud.RmiID)15086;
		public const Nettention.Proud.RmiID CG_RequestArenaResetPlayableTime = (Nettention.Proud.RmiID)15087;
		public const Nettention.Proud.RmiID CG_RequestArenaPlayCountRefill = (Nettention.Proud.RmiID)15088;
		public const Nettention.Proud.RmiID CG_RequestArenaOpponentDetailInfo = (Nettention.Proud.RmiID)15089;
		/// <summary>
		/// The rank, league and PvP history names take 15090–15094. CG_RequestLeagueJoin (15094)
		/// and CG_RequestLeagueJoinDummy (15160) are distinct values 66 apart, so they can never be
		/// mistaken for one another.
		/// </summary>
		public const Nettention.Proud.RmiID CG_RequestOwnRank = (Nettention.Proud.RmiID)15090;
		public const Nettention.Proud.RmiID CG_RequestOwnLeagueRank = (Nettention.Proud.RmiID)15091;
		public const Nettention.Proud.RmiID CG_RequestPvpHistory = (Nettention.Proud.RmiID)15092;
		public const Nettention.Proud.RmiID CG_RequestRandomOpponent = (Nettention.Proud.RmiID)15093;
		public const Nettention.Proud.RmiID CG_RequestLeagueJoin = (Nettention.Proud.RmiID)15094;
		/// <summary>
		/// Eight tower-related IDs run from CG_RequestOwnGameTowerList at 15095 to
		/// CG_RequestTowerEvolve at 15102. They are followed by the two CurrentRandomMatch IDs at
		/// 15103 and 15104.
		/// </summary>
		public const Nettention.Proud.RmiID CG_RequestOwnGameTowerList = (Nettention.Proud.RmiID)15095;
		public const Nettention.Proud.RmiID CG_RequestOwnGameTeamTowerInfo = (Nettention.Proud.RmiID)15096;
		public const Nettention.Proud.RmiID CG_RequestDeployTowerUnit = (Nettention.Proud.RmiID)15097;
		public const Nettention.Proud.RmiID CG_RequestRetireTowerUnit = (Nettention.Proud.RmiID)15098;
		public const Nettention.Proud.RmiID CG_RequestChangeTowerUnitDeployment = (Nettention.Proud.RmiID)15099;
		public const Nettention.Proud.RmiID CG_RequestGameTowerSell = (Nettention.Proud.RmiID)15100;
		public const Nettention.Proud.RmiID CG_RequestTowerEnhance = (Nettention.Proud.RmiID)15101;
		public const Nettention.Proud.RmiID CG_RequestTowerEvolve = (Nettention.Proud.RmiID)15102;
		public const Nettention.Proud.RmiID CG_RequestCurrentRandomMatchStart = (Nettention.Proud.RmiID)15103;
		public const Nettention.Proud.RmiID CG_RequestCurrentRandomMatchClear = (Nettention.Proud.RmiID)15104;
		/// <summary>
		/// The attendance, daily mission and achievement constants pair an info ID with a reward
		/// ID: 15105/15106, 15107/15108 and 15109/15110. The reward value is always one above its
		/// info value.
		/// </summary>
		public const Nettention.Proud.RmiID CG_RequestDailyAttendanceInfo = (Nettention.Proud.RmiID)15105;
		public const Nettention.Proud.RmiID CG_RequestDailyAttendanceReward = (Nettention.Proud.RmiID)15106;
		public const Nettention.Proud.RmiID CG_RequestDailyMissionInfo = (Nettention.Proud.RmiID)15107;
		public const Nettention.Proud.RmiID CG_RequestDailyMissionReward = (Nettention.Proud.RmiID)15108;
		public const Nettention.Proud.RmiID CG_RequestAchievementInfo = (Nettention.Proud.RmiID)15109;
		public const Nettention.Proud.RmiID CG_RequestAchievementReward = (Nettention.Proud.RmiID)15110;
		public const Nettention.Proud.RmiID CG_RequestEquipmentMissionInfo = (Nettention.Proud.RmiID)15111;
		public const Nettention.Proud.RmiID CG_RequestEquipmentMissionReward = (Nettention.Proud.RmiID)15112;
		/// <summary>
		/// The three EquipmentMission IDs are 15111–15113. This one,
		/// CG_RequestEquipmentMissionNotifiy, has to be referenced with that spelling wherever it
		/// is used.
		/// </summary>
		public const Nettention.Proud.RmiID CG_RequestEquipmentMissionNotifiy = (Nettention.Proud.RmiID)15113;
		/// <summary>
		/// IDs are numbered in declaration order, not by name. This story-stage ID is 15114, far
		/// from the story triple at 15009–15011, so a name's prefix says nothing about where its
		/// number lies.
		/// </summary>
		public const Nettention.Proud.RmiID CG_RequestStoryStageClearByClearTicket = (Nettention.Proud.RmiID)15114;
		public const Nettention.Proud.RmiID CG_RequestCurrentHeroQuestCheatClear = (Nettention.Proud.RmiID)15115;
		/// <summary>
		/// The four PvP-named IDs 15116–15119 follow the same number line as the earlier
		/// CG_RequestPvpHistory at 15092. There is no separate range reserved for one kind of name.
		/// </summary>
		public const Nettention.Proud.RmiID CG_RequestPvpOpponentVisit = (Nettention.Proud.RmiID)15116;
		public const Nettention.Proud.RmiID CG_RequestPvpHistoryReward = (Nettention.Proud.RmiID)15117;
		public const Nettention.Proud.RmiID CG_RequestPvpRevengeMatchStart = (Nettention.Proud.RmiID)15118;
		public const Nettention.Proud.RmiID CG_RequestPvpRevengeMatchClear = (Nettention.Proud.RmiID)15119;
		/// <summary>
		/// Four shops each take four consecutive IDs in the order list, refresh, slot unlock and
		/// buy: Normal 15120–15123, Secret 15124–15127, Arena 15128–15131 and Ruby 15132–15135.
		/// Within each shop, buy is therefore its list ID plus 3, for example 15120 + 3 = 15123.
		/// </summary>
		public const Nettention.Proud.RmiID CG_RequestNormalShopList = (Nettention.Proud.RmiID)15120;
		public const Nettention.Proud.RmiID CG_RequestNormalShopRefreshByJewel = (Nettention.Proud.RmiID)15121;
		public const Nettention.Proud.RmiID CG_RequestNormalShopSlotUnlock = (Nettention.Proud.RmiID)15122;
		public const Nettention.Proud.RmiID CG_BuyNormalShopProduct = (Nettention.Proud.RmiID)15123;
		public const Nettention.Proud.RmiID CG_RequestSecretShopList = (Nettention.Proud.RmiID)15124;
		public const Nettention.Proud.RmiID CG_RequestSecretShopRefreshByJewel = (Nettention.Proud.RmiID)15125;
		public const Nettention.Proud.RmiID CG_RequestSecretShopSlotUnlock = (Nettention.Proud.RmiID)15126;
		public const Nettention.Proud.RmiID CG_BuySecretShopProduct = (Nettention.Proud.RmiID)15127;
		public const Nettention.Proud.RmiID CG_RequestArenaShopList = (Nettention.Proud.RmiID)15128;
		public const Nettention.Proud.RmiID CG_RequestArenaShopRefreshByTopaz = (Nettention.Proud.RmiID)15129;
		public const Nettention.Proud.RmiID CG_RequestArenaShopSlotUnlock = (Nettention.Proud.RmiID)15130;
		public const Nettention.Proud.RmiID CG_BuyArenaShopProduct = (Nettention.Proud.RmiID)15131;
		public const Nettention.Proud.RmiID CG_RequestRubyShopList = (Nettention.Proud.RmiID)15132;
		public const Nettention.Proud.RmiID CG_RequestRubyShopRefreshByRuby = (Nettention.Proud.RmiID)15133;
		/// <summary>
		/// The five tutorial IDs are 15139–15143. The tutorial soul-list pair declared much later,
		/// at 15253–15254, carries on the same numbering rather than reusing these values.
		/// </summary>
		public const Nettention.Proud.RmiID CG_RequestRubyShopSlotUnlock = (Nettention.Proud.RmiID)15134;
		public const Nettention.Proud.RmiID CG_BuyRubyShopProduct = (Nettention.Proud.RmiID)15135;
		public const Nettention.Proud.RmiID CG_RequestRandomSoulFreeCouponInfo = (Nettention.Proud.RmiID)15136;
		public const Nettention.Proud.RmiID CG_RequestOtherUserGameUnitList = (Nettention.Proud.RmiID)15137;
		public const Nettention.Proud.RmiID CG_RequestOpponentVisit = (Nettention.Proud.RmiID)15138;
		public const Nettention.Proud.RmiID CG_RequestTutorialSequence = (Nettention.Proud.RmiID)15139;
		public const Nettention.Proud.RmiID CG_RequestTutorialSequenceUpdate = (Nettention.Proud.RmiID)15140;
		public const Nettention.Proud.RmiID CG_RequestBattleTutorialSkip = (Nettention.Proud.RmiID)15141;
		public const Nettention.Proud.RmiID CG_RequestBattleTutorialComplete = (Nettention.Proud.RmiID)15142;
		public const Nettention.Proud.RmiID CG_RequestBattleTutorialRewind = (Nettention.Proud.RmiID)15143;
		public const Nettention.Proud.RmiID CG_RequestSoulCombineStart = (Nettention.Proud.RmiID)15144;
		public const Nettention.Proud.RmiID CG_RequestCurrentGameTeamInfo = (Nettention.Proud.RmiID)15145;
		public const Nettention.Proud.RmiID CG_RequestCurrentGameTeamUpdate = (Nettention.Proud.RmiID)15146;
		/// <summary>
		/// First constant with the GG_ prefix, at 15147. GG_ constants are mixed into the same
		/// counting sequence as the CG_ ones (15147–15150, 15209–15212 and 15232) and are listed in
		/// RmiIDList along with them. The prefix therefore marks no separate number range.
		/// </summary>
		public const Nettention.Proud.RmiID GG_NotifyAuthResult = (Nettention.Proud.RmiID)15147;
		public const Nettention.Proud.RmiID GG_NotifyAdoAuthSelectResult = (Nettention.Proud.RmiID)15148;
		public const Nettention.Proud.RmiID GG_NotifyAdoAuthInsertResult = (Nettention.Proud.RmiID)15149;
		public const Nettention.Proud.RmiID GG_NotifyAdoAuthDeleteResult = (Nettention.Proud.RmiID)15150;
		public const Nettention.Proud.RmiID CG_RequestFenretoAuth = (Nettention.Proud.RmiID)15151;
		/// <summary>
		/// Billing initialize and verify, coupon verify and drop-out take 15152–15155. Their GG_
		/// notify counterparts sit 57 places later at 15209–15212, so a request and its GG_ notify
		/// have no fixed numeric offset beyond what this table records.
		/// </summary>
		public const Nettention.Proud.RmiID CG_RequestBillingInitialize = (Nettention.Proud.RmiID)15152;
		public const Nettention.Proud.RmiID CG_RequestBillingVerify = (Nettention.Proud.RmiID)15153;
		public const Nettention.Proud.RmiID CG_RequestCouponVerify = (Nettention.Proud.RmiID)15154;
		public const Nettention.Proud.RmiID CG_RequestDropOut = (Nettention.Proud.RmiID)15155;
		public const Nettention.Proud.RmiID CG_RequestLeftTopMenuStatus = (Nettention.Proud.RmiID)15156;
		public const Nettention.Proud.RmiID CG_RequestGatherInfo = (Nettention.Proud.RmiID)15157;
		public const Nettention.Proud.RmiID CG_RequestGatherStart = (Nettention.Proud.RmiID)15158;
		public const Nettention.Proud.RmiID CG_RequestGatherLevelUp = (Nettention.Proud.RmiID)15159;
		public const Nettention.Proud.RmiID CG_RequestLeagueJoinDummy = (Nettention.Proud.RmiID)15160;
		/// <summary>
		/// The event list, expansion event list and expansion event reward IDs are 15161–15163.
		/// CG_RequestNoticeList at 15164 follows directly after them.
		/// </summary>
		public const Nettention.Proud.RmiID CG_RequestEventList = (Nettention.Proud.RmiID)15161;
		public const Nettention.Proud.RmiID CG_RequestExpansionEventList = (Nettention.Proud.RmiID)15162;
		public const Nettention.Proud.RmiID CG_RequestExpansionEventReward = (Nettention.Proud.RmiID)15163;
		public const Nettention.Proud.RmiID CG_RequestNoticeList = (Nettention.Proud.RmiID)15164;
		public const Nettention.Proud.RmiID CG_RequestMainQuestReplay = (Nettention.Proud.RmiID)15165;
		public const Nettention.Proud.RmiID CG_RequestHeroQuestReplay = (Nettention.Proud.RmiID)15166;
		public const Nettention.Proud.RmiID CG_RequestSpecialSummonSoulInfo = (Nettention.Proud.RmiID)15167;
		public const Nettention.Proud.RmiID CG_RequestSpecialSummonSoulReset = (Nettention.Proud.RmiID)15168;
		public const Nettention.Proud.RmiID CG_BuySpecialSummonSoul = (Nettention.Proud.RmiID)15169;
		public const Nettention.Proud.RmiID CG_BuyPackage = (Nettention.Proud.RmiID)15170;
		public const Nettention.Proud.RmiID CG_RequestLastSentPacketRetry = (Nettention.Proud.RmiID)15171;
		/// <summary>
		/// Newbie, Comeback and FacebookPosting each have an info ID (15172–15174) and a reward ID
		/// (15175–15177). Each reward value is its info value plus 3.
		/// </summary>
		public const Nettention.Proud.RmiID CG_RequestNewbieInfo = (Nettention.Proud.RmiID)15172;
		public const Nettention.Proud.RmiID CG_RequestComebackInfo = (Nettention.Proud.RmiID)15173;
		public const Nettention.Proud.RmiID CG_RequestFacebookPostingInfo = (Nettention.Proud.RmiID)15174;
		public const Nettention.Proud.RmiID CG_RequestNewbieReward = (Nettention.Proud.RmiID)15175;
		public const Nettention.Proud.RmiID CG_RequestComebackReward = (Nettention.Proud.RmiID)15176;
		public const Nettention.Proud.RmiID CG_RequestFacebookPostingReward = (Nettention.Proud.RmiID)15177;
		/// <summary>
		/// The Guild-named IDs run without a break from 15178 to 15196, nineteen values. The
		/// GuideBoard IDs then take 15197–15200; the similar prefixes have no bearing on their
		/// numbers.
		/// </summary>
		public const Nettention.Proud.RmiID CG_RequestGuildOwnUserInfo = (Nettention.Proud.RmiID)15178;
		public const Nettention.Proud.RmiID CG_RequestGuildInfo = (Nettention.Proud.RmiID)15179;
		public const Nettention.Proud.RmiID CG_RequestGuildPreview = (Nettention.Proud.RmiID)15180;
		public const Nettention.Proud.RmiID CG_RequestGuildRecommendedList = (Nettention.Proud.RmiID)15181;
		public const Nettention.Proud.RmiID CG_RequestGuildMemberList = (Nettention.Proud.RmiID)15182;
		public const Nettention.Proud.RmiID CG_RequestGuildApplicantList = (Nettention.Proud.RmiID)15183;
		public const Nettention.Proud.RmiID CG_RequestGuildSearchByName = (Nettention.Proud.RmiID)15184;
		public const Nettention.Proud.RmiID CG_RequestGuildCreate = (Nettention.Proud.RmiID)15185;
		public const Nettention.Proud.RmiID CG_RequestGuildDisband = (Nettention.Proud.RmiID)15186;
		public const Nettention.Proud.RmiID CG_RequestGuildJoin = (Nettention.Proud.RmiID)15187;
		public const Nettention.Proud.RmiID CG_RequestGuildMemberManage = (Nettention.Proud.RmiID)15188;
		public const Nettention.Proud.RmiID CG_RequestGuildChangeSetupInfo = (Nettention.Proud.RmiID)15189;
		public const Nettention.Proud.RmiID CG_RequestGuildContribute = (Nettention.Proud.RmiID)15190;
		public const Nettention.Proud.RmiID CG_RequestGuildAttendance = (Nettention.Proud.RmiID)15191;
		public const Nettention.Proud.RmiID CG_RequestGuildCheerUp = (Nettention.Proud.RmiID)15192;
		public const Nettention.Proud.RmiID CG_RequestGuildCheerUpReset = (Nettention.Proud.RmiID)15193;
		public const Nettention.Proud.RmiID CG_RequestGuildChatEnter = (Nettention.Proud.RmiID)15194;
		public const Nettention.Proud.RmiID CG_RequestGuildChatList = (Nettention.Proud.RmiID)15195;
		public const Nettention.Proud.RmiID CG_RequestGuildShopBuy = (Nettention.Proud.RmiID)15196;
		public const Nettention.Proud.RmiID CG_RequestGuideBoardWrite = (Nettention.Proud.RmiID)15197;
		public const Nettention.Proud.RmiID CG_RequestGuideBoardGood = (Nettention.Proud.RmiID)15198;
		public const Nettention.Proud.RmiID CG_RequestGuideBoardDelete = (Nettention.Proud.RmiID)15199;
		public const Nettention.Proud.RmiID CG_RequestGuideBoardList = (Nettention.Proud.RmiID)15200;
		public const Nettention.Proud.RmiID CG_RequestLobbyRedDot = (Nettention.Proud.RmiID)15201;
		/// <summary>
		/// The three RefillByJewel IDs for Week, Unity and Explorer stages are 15202–15204. Their
		/// order differs from the stage triples near the top (Explorer, Week, Unity), which matters
		/// only to anyone pairing them up by position.
		/// </summary>
		public const Nettention.Proud.RmiID CG_RequestWeekStagePlayCountRefillByJewel = (Nettention.Proud.RmiID)15202;
		public const Nettention.Proud.RmiID CG_RequestUnityStagePlayCountRefillByJewel = (Nettention.Proud.RmiID)15203;
		public const Nettention.Proud.RmiID CG_RequestExplorerStagePlayCountRefillByJewel = (Nettention.Proud.RmiID)15204;
		
		/// <summary>
		/// The blank line above breaks nothing: numbering carries on at 15205, one above 15204.
		/// Blank lines and spacing here are purely visual.
		/// </summary>
		public const Nettention.Proud.RmiID CG_RequestOwnSpecialStageInfos = (Nettention.Proud.RmiID)15205;
		public const Nettention.Proud.RmiID CG_RequestTutorialBattleStageComplete = (Nettention.Proud.RmiID)15206;
		public const Nettention.Proud.RmiID CG_RequestTutorialBattleStageCompleteStatus = (Nettention.Proud.RmiID)15207;
		public const Nettention.Proud.RmiID CG_RequestUserUUIDByNickname = (Nettention.Proud.RmiID)15208;
		/// <summary>
		/// The four GG_ billing notify IDs occupy 15209–15212, between CG_RequestUserUUIDByNickname
		/// (15208) and the GuildBattle block starting at 15213.
		/// </summary>
		public const Nettention.Proud.RmiID GG_NotifyBillingInitializeResult = (Nettention.Proud.RmiID)15209;
		public const Nettention.Proud.RmiID GG_NotifyBillingVerifyResult = (Nettention.Proud.RmiID)15210;
		public const Nettention.Proud.RmiID GG_NotifyBillingConsumeResult = (Nettention.Proud.RmiID)15211;
		public const Nettention.Proud.RmiID GG_NotifyBillingCouponVerifyResult = (Nettention.Proud.RmiID)15212;

		/// <summary>
		/// The GuildBattle-named IDs run 15213–15226, fourteen values.
		/// CG_RequestGuildBattleMatchStartDumy, declared separately at 15228, belongs to the same
		/// name family but sits outside that span.
		/// </summary>
		public const Nettention.Proud.RmiID CG_RequestGuildBattleLobbyInfo = (Nettention.Proud.RmiID)15213;
		public const Nettention.Proud.RmiID CG_RequestGuildBattleHistory = (Nettention.Proud.RmiID)15214;
		public const Nettention.Proud.RmiID CG_RequestGuildBattleTopRankerList = (Nettention.Proud.RmiID)15215;
		public const Nettention.Proud.RmiID CG_RequestGuildBattleReadyInfo = (Nettention.Proud.RmiID)15216;
		public const Nettention.Proud.RmiID CG_RequestGuildBattleBuyBuff = (Nettention.Proud.RmiID)15217;
		public const Nettention.Proud.RmiID CG_RequestGuildBattleOpenSlot = (Nettention.Proud.RmiID)15218;
		public const Nettention.Proud.RmiID CG_RequestGuildBattleMemberUnitInfo = (Nettention.Proud.RmiID)15219;
		public const Nettention.Proud.RmiID CG_RequestGuildBattleJoin = (Nettention.Proud.RmiID)15220;
		public const Nettention.Proud.RmiID CG_RequestGuildBattleDefenseInfo = (Nettention.Proud.RmiID)15221;
		public const Nettention.Proud.RmiID CG_RequestGuildBattleDefenseRoughInfo = (Nettention.Proud.RmiID)15222;
		public const Nettention.Proud.RmiID CG_RequestGuildBattleMatchStart = (Nettention.Proud.RmiID)15223;
		public const Nettention.Proud.RmiID CG_RequestGuildBattleMatchClear = (Nettention.Proud.RmiID)15224;
		public const Nettention.Proud.RmiID CG_RequestGuildBattleContribute = (Nettention.Proud.RmiID)15225;
		public const Nettention.Proud.RmiID CG_RequestGuildBattleJoinAccept = (Nettention.Proud.RmiID)15226;
	
		/// <summary>
		/// 15227 lies between the GuildBattle run ending at 15226 and 15228. The later channel IDs
		/// at 15239–15241 do not adjoin it, so channel-named constants are not one contiguous
		/// block.
		/// </summary>
		public const Nettention.Proud.RmiID CG_ReuqestChannelUserList = (Nettention.Proud.RmiID)15227;
		public const Nettention.Proud.RmiID CG_RequestGuildBattleMatchStartDumy = (Nettention.Proud.RmiID)15228;
		public const Nettention.Proud.RmiID CG_RequestRouletteInfo = (Nettention.Proud.RmiID)15229;
		public const Nettention.Proud.RmiID CG_RequestRoulettePlay = (Nettention.Proud.RmiID)15230;
	
		/// <summary>
		/// CG_RequestCrossPromotion at 15231 and GG_NotifyCrossPromotionResult at 15232 are
		/// adjacent, unlike the billing requests and notifies, whose numbers are far apart.
		/// </summary>
		public const Nettention.Proud.RmiID CG_RequestCrossPromotion = (Nettention.Proud.RmiID)15231;
		public const Nettention.Proud.RmiID GG_NotifyCrossPromotionResult = (Nettention.Proud.RmiID)15232;
		public const Nettention.Proud.RmiID CG_RequestOpenContentSave = (Nettention.Proud.RmiID)15233;

		/// <summary>
		/// CG_BuyShopItem takes 15234. The single constants around it (15233, 15235–15238) each use
		/// the next free number in turn, as the rest of the table does.
		/// </summary>
		public const Nettention.Proud.RmiID CG_BuyShopItem = (Nettention.Proud.RmiID)15234;

		public const Nettention.Proud.RmiID CG_RequestExplorerStageClearByClearTicket = (Nettention.Proud.RmiID)15235;
		public const Nettention.Proud.RmiID CG_RequestFoodEating = (Nettention.Proud.RmiID)15236;
		public const Nettention.Proud.RmiID CG_RequestAllGameTeamInfo = (Nettention.Proud.RmiID)15237;

		public const Nettention.Proud.RmiID CG_RequestPremiumServiceReward = (Nettention.Proud.RmiID)15238;

		/// <summary>
		/// The channel join, chat enter and chat list IDs are 15239, 15240 and 15241. The blank
		/// lines between them do not skip any numbers.
		/// </summary>
		public const Nettention.Proud.RmiID CG_RequestChannelJoin = (Nettention.Proud.RmiID)15239;

		public const Nettention.Proud.RmiID CG_RequestChannelChatEnter = (Nettention.Proud.RmiID)15240;

		public const Nettention.Proud.RmiID CG_RequestChannelChatList = (Nettention.Proud.RmiID)15241;

		/// <summary>
		/// The four Restaurant IDs are 15242–15245, and the four Mercenary IDs come right after at
		/// 15246–15249.
		/// </summary>
		public const Nettention.Proud.RmiID CG_RequestRestaurantInfo = (Nettention.Proud.RmiID)15242;
		public const Nettention.Proud.RmiID CG_RequestRestaurantMake = (Nettention.Proud.RmiID)15243;
		public const Nettention.Proud.RmiID CG_RequestRestaurantReward = (Nettention.Proud.RmiID)15244;
		public const Nettention.Proud.RmiID CG_RequestRestaurantImmediatelyReward = (Nettention.Proud.RmiID)15245;

		public const Nettention.Proud.RmiID CG_RequestMercenarySubmit = (Nettention.Proud.RmiID)15246;
		public const Nettention.Proud.RmiID CG_RequestMercenaryUse = (Nettention.Proud.RmiID)15247;
		public const Nettention.Proud.RmiID CG_RequestMercenaryInfo = (Nettention.Proud.RmiID)15248;
		public const Nettention.Proud.RmiID CG_RequestMercenaryRelease = (Nettention.Proud.RmiID)15249; 

		/// <summary>
		/// 15250–15252 follow, then the two TutorialSoulListSequcence IDs at 15253–15254. They must
		/// be referenced with that spelling, which differs from the earlier
		/// CG_RequestTutorialSequence.
		/// </summary>
		public const Nettention.Proud.RmiID CG_RequestDecorationInfo = (Nettention.Proud.RmiID)15250;
		public const Nettention.Proud.RmiID CG_RequestMaterialCombine = (Nettention.Proud.RmiID)15251;

		public const Nettention.Proud.RmiID CG_RequestVisitLobbyInfo = (Nettention.Proud.RmiID)15252;

		public const Nettention.Proud.RmiID CG_RequestTutorialSoulListSequcence = (Nettention.Proud.RmiID)15253;
		public const Nettention.Proud.RmiID CG_RequestTutorialSoulListSequcenceUpdate = (Nettention.Proud.RmiID)15254;
	
		/// <summary>
		/// The ten Friend-named IDs span 15255 to 15264, from the list request to the point reward,
		/// with no gaps.
		/// </summary>
		public const Nettention.Proud.RmiID CG_RequestFriendList = (Nettention.Proud.RmiID)15255;
		public const Nettention.Proud.RmiID CG_RequestFriendRecommendList = (Nettention.Proud.RmiID)15256;
		public const Nettention.Proud.RmiID CG_RequestFriendSearchName = (Nettention.Proud.RmiID)15257;
		public const Nettention.Proud.RmiID CG_RequestFriendApply = (Nettention.Proud.RmiID)15258;
		public const Nettention.Proud.RmiID CG_RequestFriendFacebookApply = (Nettention.Proud.RmiID)15259;
		public const Nettention.Proud.RmiID CG_RequestFriendApprove = (Nettention.Proud.RmiID)15260;
		public const Nettention.Proud.RmiID CG_RequestFriendRefuse = (Nettention.Proud.RmiID)15261;
		public const Nettention.Proud.RmiID CG_RequestFriendRemove = (Nettention.Proud.RmiID)15262;
		public const Nettention.Proud.RmiID CG_RequestFriendPointSend = (Nettention.Proud.RmiID)15263;
		public const Nettention.Proud.RmiID CG_RequestFriendPointReward = (Nettention.Proud.RmiID)15264;

		/// <summary>
		/// Highest value in the table, 15265, which makes 265 IDs in total (15265 − 15001 + 1). A
		/// new ID would take 15266 and needs both a new constant here and a new entry in RmiIDList,
		/// because that array is built from names listed by hand rather than collected from the
		/// constants.
		/// </summary>
		public const Nettention.Proud.RmiID CG_RequestPerfectClearInfo = (Nettention.Proud.RmiID)15265;

		

		/// <summary>
		/// Holds each of the 265 constants above exactly once, in declaration order, so Length is
		/// 265, RmiIDList[0] is 15001 and RmiIDList[264] is 15265. The static field initializer
		/// fills it when the type is initialized. Every reader gets the same array object, and
		/// since the field is not readonly and its elements can be written, any change made through
		/// it is seen by all of them.
		/// </summary>
		public static Nettention.Proud.RmiID[] RmiIDList = 
		{
			CG_Login, CG_LoginInstantly, CG_RequestPacketRetry, CG_Logout, CG_Heartbeat, 
			CG_RequestOwnMoneyInfo, CG_RegisterUser, CG_RegisterNickname, CG_RequestOwnStoryStageList, CG_RequestStoryStageStart, CG_RequestStoryStageClear, 
			CG_RequestOwnExplorerStageList, CG_RequestExplorerStageStart, CG_RequestExplorerStageClear, CG_RequestOwnWeekStageList, CG_RequestWeekStageStart, CG_RequestWeekStageClear, 
			CG_RequestOwnUnityStageList, CG_RequestUnityStageStart, CG_RequestUnityStageClear, CG_RequestOwnInfiniteTowerInfo, CG_RequestInfiniteTowerStart, CG_RequestInfiniteTowerClear, 
			CG_RequestInsertTestGameUnit, CG_RequestOwnGameUnitList, CG_RequestGameUnitSafeLockToggle, CG_RequestGameUnitEnhance, CG_RequestGameUnitEvolve, 
			CG_RequestGameUnitPromote, CG_RequestGameUnitCombine, CG_RequestGameUnitPassiveSkillMerge, CG_RequestGameUnitPassiveSkillReset, CG_RequestGameUnitActiveSkillEnhance, CG_RequestGameUnitActiveSkillEnhanceMax, 
			CG_RequestOwnEquipmentList, CG_RequestInstallEquipment, CG_RequestUninstallEquipment, CG_RequestEnhanceEquipment, CG_RequestSmeltingEquipment, CG_RequestPromotionEquipment, CG_RequestAutoEnhancEquipment,
			CG_RequestOwnGameItemList, CG_BuyJewel, CG_BuyGold, CG_BuyRandomUnit, CG_BuyStamina, CG_BuyRandomEquipment,
			CG_BuyGameUnitSlot, CG_BuyEquipmentSlot, CG_BuyNormalProduct, CG_BuyUnitSkillPoint, CG_BuyPremiumService,
			CG_SellUnit, CG_SellEquipment, CG_SellItem, CG_SellGameItem,
			CG_RequestMainQuestInfo, CG_RequestMainQuestAccept, CG_RequestMainQuestStatusUpdate, CG_RequestMainQuestReward, CG_ForceMainQuestResetForTestUse,
			CG_RequestUnitGuideBookInfo,
			CG_RequestMailList, CG_RequestMailConfirm, CG_RequestMailCheck, CG_RequestMailConfirmAll,
			CG_RequestOwnHeroList, CG_RequestHeroEquip, CG_RequestCurrentEquippedHero,
			CG_RequestCurrentHeroQuestInfo, CG_RequestCurrentHeroQuestAccept, CG_RequestCurrentHeroQuestStatusUpdate, CG_RequestCurrentHeroQuestReward,
			CG_RequestHeroStageStart, CG_RequestHeroStageClear,
			CG_RequestOwnSoulPieceInfo, CG_RequestBuildSoulWithPiece, CG_RequestBuildSoulCondition, CG_RequestBuildSoulCompleteWithArcaneStone, 
			CG_RequestArenaInfo, CG_RequestArenaRandomOpponentList, CG_RequestArenaOpponentInfo, CG_RequestArenaMatchStart, CG_RequestArenaMatchClear, CG_RequestArenaTopRankerList, 
			CG_RequestArenaMatchRecordList, CG_RequestArenaResetPlayableTime, CG_RequestArenaPlayCountRefill, CG_RequestArenaOpponentDetailInfo, 
			CG_RequestOwnRank, CG_RequestOwnLeagueRank, CG_RequestPvpHistory, CG_RequestRandomOpponent, CG_RequestLeagueJoin, 
			CG_RequestOwnGameTowerList, CG_RequestOwnGameTeamTowerInfo, CG_RequestDeployTowerUnit, CG_RequestRetireTowerUnit, CG_RequestChangeTowerUnitDeployment, CG_RequestGameTowerSell, CG_RequestTowerEnhance, CG_RequestTowerEvolve,
			CG_RequestCurrentRandomMatchStart, CG_RequestCurrentRandomMatchClear,
			CG_RequestDailyAttendanceInfo, CG_RequestDailyAttendanceReward, CG_RequestDailyMissionInfo, CG_RequestDailyMissionReward, CG_RequestAchievementInfo, CG_RequestAchievementReward, 
			CG_RequestEquipmentMissionInfo, CG_RequestEquipmentMissionReward, CG_RequestEquipmentMissionNotifiy,
			CG_RequestStoryStageClearByClearTicket, CG_RequestCurrentHeroQuestCheatClear,
			CG_RequestPvpOpponentVisit, CG_RequestPvpHistoryReward, CG_RequestPvpRevengeMatchStart, CG_RequestPvpRevengeMatchClear,
			CG_RequestNormalShopList, CG_RequestNormalShopRefreshByJewel, CG_RequestNormalShopSlotUnlock, CG_BuyNormalShopProduct,
			CG_RequestSecretShopList, CG_RequestSecretShopRefreshByJewel, CG_RequestSecretShopSlotUnlock, CG_BuySecretShopProduct,
			CG_RequestArenaShopList, CG_RequestArenaShopRefreshByTopaz, CG_RequestArenaShopSlotUnlock, CG_BuyArenaShopProduct,
			CG_RequestRubyShopList, CG_RequestRubyShopRefreshByRuby, CG_RequestRubyShopSlotUnlock, CG_BuyRubyShopProduct,
			CG_RequestRandomSoulFreeCouponInfo,
			CG_RequestOtherUserGameUnitList, CG_RequestOpponentVisit,
			CG_RequestTutorialSequence, CG_RequestTutorialSequenceUpdate, CG_RequestBattleTutorialSkip, CG_RequestBattleTutorialComplete, CG_RequestBattleTutorialRewind,
			CG_RequestSoulCombineStart,
			CG_RequestCurrentGameTeamInfo, CG_RequestCurrentGameTeamUpdate,
			GG_NotifyAuthResult, GG_NotifyAdoAuthSelectResult, GG_NotifyAdoAuthInsertResult, GG_NotifyAdoAuthDeleteResult, CG_RequestFenretoAuth, 
			CG_RequestBillingInitialize, CG_RequestBillingVerify, CG_RequestCouponVerify, CG_RequestDropOut, CG_RequestLeftTopMenuStatus, CG_RequestGatherInfo, 
			CG_RequestGatherStart, CG_RequestGatherLevelUp, CG_RequestLeagueJoinDummy, CG_RequestEventList, CG_RequestExpansionEventList, 
			CG_RequestExpansionEventReward, CG_RequestNoticeList, CG_RequestMainQuestReplay, CG_RequestHeroQuestReplay, CG_RequestSpecialSummonSoulInfo, 
			CG_RequestSpecialSummonSoulReset, CG_BuySpecialSummonSoul, CG_BuyPackage, CG_RequestLastSentPacketRetry, CG_RequestNewbieInfo, CG_RequestComebackInfo, 
			CG_RequestFacebookPostingInfo, CG_RequestNewbieReward, CG_RequestComebackReward, CG_RequestFacebookPostingReward, CG_RequestGuildOwnUserInfo,
			CG_RequestGuildInfo, CG_RequestGuildPreview, CG_RequestGuildRecommendedList, CG_RequestGuildMemberList, CG_RequestGuildApplicantList,
			CG_RequestGuildSearchByName, CG_RequestGuildCreate, CG_RequestGuildDisband, CG_RequestGuildJoin, CG_RequestGuildMemberManage, 
			CG_RequestGuildChangeSetupInfo, CG_RequestGuildContribute, CG_RequestGuildAttendance, CG_RequestGuildCheerUp, CG_RequestGuildCheerUpReset,
			CG_RequestGuildChatEnter, CG_RequestGuildChatList, CG_RequestGuildShopBuy, CG_RequestGuideBoardWrite, CG_RequestGuideBoardGood, CG_RequestGuideBoardDelete, 
			CG_RequestGuideBoardList, CG_RequestLobbyRedDot, CG_RequestWeekStagePlayCountRefillByJewel, CG_RequestUnityStagePlayCountRefillByJewel, CG_RequestExplorerStagePlayCountRefillByJewel,
			CG_RequestOwnSpecialStageInfos, CG_RequestTutorialBattleStageComplete, CG_RequestTutorialBattleStageCompleteStatus, CG_RequestUserUUIDByNickname, GG_NotifyBillingInitializeResult,
			GG_NotifyBillingVerifyResult, GG_NotifyBillingConsumeResult,GG_NotifyBillingCouponVerifyResult,CG_RequestGuildBattleLobbyInfo, CG_RequestGuildBattleHistory,
			CG_RequestGuildBattleTopRankerList, CG_RequestGuildBattleReadyInfo, CG_RequestGuildBattleBuyBuff, CG_RequestGuildBattleOpenSlot, CG_RequestGuildBattleMemberUnitInfo,
			CG_RequestGuildBattleJoin, CG_RequestGuildBattleDefenseInfo, CG_RequestGuildBattleDefenseRoughInfo, CG_RequestGuildBattleMatchStart, CG_RequestGuildBattleMatchClear,
			CG_RequestGuildBattleContribute, CG_RequestGuildBattleJoinAccept,CG_ReuqestChannelUserList,CG_RequestGuildBattleMatchStartDumy,CG_RequestRouletteInfo,
			CG_RequestRoulettePlay, CG_RequestCrossPromotion, GG_NotifyCrossPromotionResult, CG_RequestOpenContentSave, CG_BuyShopItem, 
			CG_RequestExplorerStageClearByClearTicket, CG_RequestFoodEating, CG_RequestAllGameTeamInfo, CG_RequestPremiumServiceReward, CG_RequestChannelJoin, CG_RequestChannelChatEnter,
			CG_RequestChannelChatList, CG_RequestRestaurantInfo, CG_RequestRestaurantMake, CG_RequestRestaurantReward, CG_RequestRestaurantImmediatelyReward,
			CG_RequestMercenarySubmit, CG_RequestMercenaryUse, CG_RequestMercenaryInfo, CG_RequestMercenaryRelease, 
			CG_RequestDecorationInfo, CG_RequestMaterialCombine, CG_RequestVisitLobbyInfo,
			CG_RequestTutorialSoulListSequcence,CG_RequestTutorialSoulListSequcenceUpdate,
			CG_RequestFriendList, CG_RequestFriendRecommendList, CG_RequestFriendSearchName, CG_RequestFriendApply, CG_RequestFriendFacebookApply, CG_RequestFriendApprove,
			CG_RequestFriendRefuse, CG_RequestFriendRemove, CG_RequestFriendPointSend, CG_RequestFriendPointReward,
			
			CG_RequestPerfectClearInfo,
		};

	}
}
