/*
 * Holds the lookup data for remote method calls in one part of the partial Stub class, which
 * derives from RmiStub in the Nettention.Proud library. There is one private string constant per
 * remote method, and its text is the method's own identifier. There is also one private static
 * field per method, typed with a delegate named after that method. Both lists run in the same
 * order, and each field carries the same CG_ or GG_ suffix as its constant, so cachedCG_Logout
 * goes with RmiName_CG_Logout. Two more static fields, for before and after invocation, have no
 * matching constant, and every delegate field starts out null and is shared by all Stub objects.
 */
using Nettention.Proud;

namespace TorriRa
{
	public partial class Stub : RmiStub // C2S
	{
		/// <summary>
		/// Each method constant holds its own identifier with the eight-character prefix RmiName_
		/// removed. RmiName_CG_Login is 16 characters long and holds CG_Login, its last 8. Every
		/// method constant in this block follows that rule, so its text can be read off its name,
		/// and the constant for a given text is found by putting the prefix back. The compiler does
		/// not check the rule, so a new entry that breaks it would go unnoticed.
		/// </summary>
		private const string RmiName_CG_Login = "CG_Login";
		/// <summary>
		/// As const members, these values are fixed at compile time and cannot change while the
		/// program runs. The compiler writes the literal itself into each place that reads the
		/// constant. Because they are private, all those places are inside Stub, so editing a value
		/// only needs this assembly rebuilt. A const string can never be null, so code that reads
		/// one never needs a null check.
		/// </summary>
		private const string RmiName_CG_LoginInstantly = "CG_LoginInstantly";
		private const string RmiName_CG_RequestPacketRetry = "CG_RequestPacketRetry";
		private const string RmiName_CG_Logout = "CG_Logout";
		/// <summary>
		/// All parts of the partial class Stub compile into one type. These private constants and
		/// the private fields below can be reached from every part of Stub, whichever source file
		/// declares it. No other type can reach them, and that includes classes derived from Stub.
		/// Moving a member from one part of the partial class to another changes nothing about who
		/// can see it; only changing the access modifier does.
		/// </summary>
		private const string RmiName_CG_Heartbeat = "CG_Heartbeat";
		/// <summary>
		/// Default .NET string equality is ordinal and case-sensitive. Under it,
		/// CG_RequestOwnMoneyInfo and cg_requestownmoneyinfo are different strings, so any match
		/// against these values has to use the exact letter case written here. A comparison that
		/// ignores case would still find only one constant per name, because no two identifiers in
		/// this block differ only in case.
		/// </summary>
		private const string RmiName_CG_RequestOwnMoneyInfo = "CG_RequestOwnMoneyInfo";
		private const string RmiName_CG_RegisterUser = "CG_RegisterUser";
		private const string RmiName_CG_RegisterNickname = "CG_RegisterNickname";
		private const string RmiName_CG_RequestOwnStoryStageList = "CG_RequestOwnStoryStageList";
		private const string RmiName_CG_RequestStoryStageStart = "CG_RequestStoryStageStart";
		private const string RmiName_CG_RequestStoryStageClear = "CG_RequestStoryStageClear";
		private const string RmiName_CG_RequestOwnExplorerStageList = "CG_RequestOwnExplorerStageList";
		private const string RmiName_CG_RequestExplorerStageStart = "CG_RequestExplorerStageStart";
		private const string RmiName_CG_RequestExplorerStageClear = "CG_RequestExplorerStageClear";
		private const string RmiName_CG_RequestOwnWeekStageList = "CG_RequestOwnWeekStageList";
		private const string RmiName_CG_RequestWeekStageStart = "CG_RequestWeekStageStart";
		/// <summary>
		/// Names often share a long stem and differ only near the end. CG_RequestWeekStageStart and
		/// CG_RequestWeekStageClear agree on their first 19 characters, CG_RequestWeekStage, and
		/// first differ at index 19, with S against C. A key match on the full string keeps such
		/// pairs apart. Cutting the keys to any fixed length of 19 or less would merge the two.
		/// </summary>
		private const string RmiName_CG_RequestWeekStageClear = "CG_RequestWeekStageClear";
		private const string RmiName_CG_RequestOwnUnityStageList = "CG_RequestOwnUnityStageList";
		private const string RmiName_CG_RequestUnityStageStart = "CG_RequestUnityStageStart";
		private const string RmiName_CG_RequestUnityStageClear = "CG_RequestUnityStageClear";
		private const string RmiName_CG_RequestOwnInfiniteTowerInfo = "CG_RequestOwnInfiniteTowerInfo";
		private const string RmiName_CG_RequestInfiniteTowerStart = "CG_RequestInfiniteTowerStart";
		private const string RmiName_CG_RequestInfiniteTowerClear = "CG_RequestInfiniteTowerClear";
		/// <summary>
		/// Each name is written twice, once as the identifier and once inside the quotes, and the
		/// compiler does not link the two. A rename tool that changes
		/// RmiName_CG_RequestInsertTestGameUnit leaves its text as it was, and changing only the
		/// text breaks the prefix rule without any error. An edit here should change both halves at
		/// once, along with the field below whose name is cached followed by the same suffix.
		/// </summary>
		private const string RmiName_CG_RequestInsertTestGameUnit = "CG_RequestInsertTestGameUnit";
		private const string RmiName_CG_RequestOwnGameUnitList = "CG_RequestOwnGameUnitList";
		private const string RmiName_CG_RequestGameUnitSafeLockToggle = "CG_RequestGameUnitSafeLockToggle";
		private const string RmiName_CG_RequestGameUnitEnhance = "CG_RequestGameUnitEnhance";
		private const string RmiName_CG_RequestGameUnitEvolve = "CG_RequestGameUnitEvolve";
		private const string RmiName_CG_RequestGameUnitPromote = "CG_RequestGameUnitPromote";
		private const string RmiName_CG_RequestGameUnitCombine = "CG_RequestGameUnitCombine";
		private const string RmiName_CG_RequestGameUnitPassiveSkillMerge = "CG_RequestGameUnitPassiveSkillMerge";
		private const string RmiName_CG_RequestGameUnitPassiveSkillReset = "CG_RequestGameUnitPassiveSkillReset";
		private const string RmiName_CG_RequestGameUnitActiveSkillEnhance = "CG_RequestGameUnitActiveSkillEnhance";
		private const string RmiName_CG_RequestGameUnitActiveSkillEnhanceMax = "CG_RequestGameUnitActiveSkillEnhanceMax";
		private const string RmiName_CG_RequestOwnEquipmentList = "CG_RequestOwnEquipmentList";
		private const string RmiName_CG_RequestInstallEquipment = "CG_RequestInstallEquipment";
		private const string RmiName_CG_RequestUninstallEquipment = "CG_RequestUninstallEquipment";
		private const string RmiName_CG_RequestEnhanceEquipment = "CG_RequestEnhanceEquipment";
		private const string RmiName_CG_RequestSmeltingEquipment = "CG_RequestSmeltingEquipment";
		private const string RmiName_CG_RequestPromotionEquipment = "CG_RequestPromotionEquipment";
		private const string RmiName_CG_RequestAutoEnhancEquipment = "CG_RequestAutoEnhancEquipment";
		private const string RmiName_CG_RequestOwnGameItemList = "CG_RequestOwnGameItemList";
		/// <summary>
		/// The constants that begin with CG_Buy start here, and the CG_Sell ones follow them. This
		/// grouping only helps reading: no value depends on where a const line sits, so moving
		/// lines within this block changes no constant. Position does matter for the static fields
		/// below, which follow this same order. Pairing a field with its constant therefore comes
		/// down to matching positions in the two lists.
		/// </summary>
		private const string RmiName_CG_BuyJewel = "CG_BuyJewel";
		private const string RmiName_CG_BuyGold = "CG_BuyGold";
		private const string RmiName_CG_BuyRandomUnit = "CG_BuyRandomUnit";
		private const string RmiName_CG_BuyStamina = "CG_BuyStamina";
		private const string RmiName_CG_BuyRandomEquipment = "CG_BuyRandomEquipment";
		private const string RmiName_CG_BuyGameUnitSlot = "CG_BuyGameUnitSlot";
		private const string RmiName_CG_BuyEquipmentSlot = "CG_BuyEquipmentSlot";
		private const string RmiName_CG_BuyNormalProduct = "CG_BuyNormalProduct";
		private const string RmiName_CG_BuyUnitSkillPoint = "CG_BuyUnitSkillPoint";
		private const string RmiName_CG_BuyPremiumService = "CG_BuyPremiumService";
		/// <summary>
		/// The prefix rule allows quick checks. RmiName_CG_SellUnit minus RmiName_ leaves
		/// CG_SellUnit, 11 characters, and RmiName_CG_SellGameItem leaves CG_SellGameItem, 15
		/// characters. Each method constant's text is exactly eight characters shorter than its
		/// identifier. A constant whose text fails that length test has left the pattern.
		/// </summary>
		private const string RmiName_CG_SellUnit = "CG_SellUnit";
		private const string RmiName_CG_SellEquipment = "CG_SellEquipment";
		private const string RmiName_CG_SellItem = "CG_SellItem";
		private const string RmiName_CG_SellGameItem = "CG_SellGameItem";
		private const string RmiName_CG_RequestMainQuestInfo = "CG_RequestMainQuestInfo";
		private const string RmiName_CG_RequestMainQuestAccept = "CG_RequestMainQuestAccept";
		private const string RmiName_CG_RequestMainQuestStatusUpdate = "CG_RequestMainQuestStatusUpdate";
		private const string RmiName_CG_RequestMainQuestReward = "CG_RequestMainQuestReward";
		private const string RmiName_CG_ForceMainQuestResetForTestUse = "CG_ForceMainQuestResetForTestUse";
		private const string RmiName_CG_RequestUnitGuideBookInfo = "CG_RequestUnitGuideBookInfo";
		private const string RmiName_CG_RequestMailList = "CG_RequestMailList";
		private const string RmiName_CG_RequestMailConfirm = "CG_RequestMailConfirm";
		private const string RmiName_CG_RequestMailCheck = "CG_RequestMailCheck";
		private const string RmiName_CG_RequestMailConfirmAll = "CG_RequestMailConfirmAll";
		private const string RmiName_CG_RequestOwnHeroList = "CG_RequestOwnHeroList";
		private const string RmiName_CG_RequestHeroEquip = "CG_RequestHeroEquip";
		private const string RmiName_CG_RequestCurrentEquippedHero = "CG_RequestCurrentEquippedHero";
		private const string RmiName_CG_RequestCurrentHeroQuestInfo = "CG_RequestCurrentHeroQuestInfo";
		private const string RmiName_CG_RequestCurrentHeroQuestAccept = "CG_RequestCurrentHeroQuestAccept";
		private const string RmiName_CG_RequestCurrentHeroQuestStatusUpdate = "CG_RequestCurrentHeroQuestStatusUpdate";
		private const string RmiName_CG_RequestCurrentHeroQuestReward = "CG_RequestCurrentHeroQuestReward";
		private const string RmiName_CG_RequestHeroStageStart = "CG_RequestHeroStageStart";
		private const string RmiName_CG_RequestHeroStageClear = "CG_RequestHeroStageClear";
		private const string RmiName_CG_RequestOwnSoulPieceInfo = "CG_RequestOwnSoulPieceInfo";
		private const string RmiName_CG_RequestBuildSoulWithPiece = "CG_RequestBuildSoulWithPiece";
		private const string RmiName_CG_RequestBuildSoulCondition = "CG_RequestBuildSoulCondition";
		private const string RmiName_CG_RequestBuildSoulCompleteWithArcaneStone = "CG_RequestBuildSoulCompleteWithArcaneStone";
		private const string RmiName_CG_RequestArenaInfo = "CG_RequestArenaInfo";
		private const string RmiName_CG_RequestArenaRandomOpponentList = "CG_RequestArenaRandomOpponentList";
		private const string RmiName_CG_RequestArenaOpponentInfo = "CG_RequestArenaOpponentInfo";
		private const string RmiName_CG_RequestArenaMatchStart = "CG_RequestArenaMatchStart";
		private const string RmiName_CG_RequestArenaMatchClear = "CG_RequestArenaMatchClear";
		private const string RmiName_CG_RequestArenaTopRankerList = "CG_RequestArenaTopRankerList";
		private const string RmiName_CG_RequestArenaMatchRecordList = "CG_RequestArenaMatchRecordList";
		private const string RmiName_CG_RequestArenaResetPlayableTime = "CG_RequestArenaResetPlayableTime";
		private const string RmiName_CG_RequestArenaPlayCountRefill = "CG_RequestArenaPlayCountRefill";
		private const string RmiName_CG_RequestArenaOpponentDetailInfo = "CG_RequestArenaOpponentDetailInfo";
		private const string RmiName_CG_RequestOwnRank = "CG_RequestOwnRank";
		private const string RmiName_CG_RequestOwnLeagueRank = "CG_RequestOwnLeagueRank";
		/// <summary>
		/// CG_RequestPvpHistory is the leading part of CG_RequestPvpHistoryReward, which appears
		/// further down. The same holds for CG_Login and CG_LoginInstantly, CG_RequestLeagueJoin
		/// and CG_RequestLeagueJoinDummy, and CG_RequestMailConfirm and CG_RequestMailConfirmAll. A
		/// full-length comparison tells each pair apart. A test such as StartsWith with the shorter
		/// name would also accept the longer one.
		/// </summary>
		private const string RmiName_CG_RequestPvpHistory = "CG_RequestPvpHistory";
		private const string RmiName_CG_RequestRandomOpponent = "CG_RequestRandomOpponent";
		private const string RmiName_CG_RequestLeagueJoin = "CG_RequestLeagueJoin";
		private const string RmiName_CG_RequestOwnGameTowerList = "CG_RequestOwnGameTowerList";
		private const string RmiName_CG_RequestOwnGameTeamTowerInfo = "CG_RequestOwnGameTeamTowerInfo";
		private const string RmiName_CG_RequestDeployTowerUnit = "CG_RequestDeployTowerUnit";
		private const string RmiName_CG_RequestRetireTowerUnit = "CG_RequestRetireTowerUnit";
		private const string RmiName_CG_RequestChangeTowerUnitDeployment = "CG_RequestChangeTowerUnitDeployment";
		private const string RmiName_CG_RequestGameTowerSell = "CG_RequestGameTowerSell";
		private const string RmiName_CG_RequestTowerEnhance = "CG_RequestTowerEnhance";
		private const string RmiName_CG_RequestTowerEvolve = "CG_RequestTowerEvolve";
		/// <summary>
		/// Many names come in Start and Clear pairs that share a stem, such as
		/// CG_RequestCurrentRandomMatchStart and CG_RequestCurrentRandomMatchClear. Each side of a
		/// pair is its own constant and has its own cached field below. Setting the field for Start
		/// leaves the field for Clear null, and the reverse is also true.
		/// </summary>
		private const string RmiName_CG_RequestCurrentRandomMatchStart = "CG_RequestCurrentRandomMatchStart";
		private const string RmiName_CG_RequestCurrentRandomMatchClear = "CG_RequestCurrentRandomMatchClear";
		private const string RmiName_CG_RequestDailyAttendanceInfo = "CG_RequestDailyAttendanceInfo";
		private const string RmiName_CG_RequestDailyAttendanceReward = "CG_RequestDailyAttendanceReward";
		private const string RmiName_CG_RequestDailyMissionInfo = "CG_RequestDailyMissionInfo";
		private const string RmiName_CG_RequestDailyMissionReward = "CG_RequestDailyMissionReward";
		private const string RmiName_CG_RequestAchievementInfo = "CG_RequestAchievementInfo";
		private const string RmiName_CG_RequestAchievementReward = "CG_RequestAchievementReward";
		private const string RmiName_CG_RequestEquipmentMissionInfo = "CG_RequestEquipmentMissionInfo";
		private const string RmiName_CG_RequestEquipmentMissionReward = "CG_RequestEquipmentMissionReward";
		private const string RmiName_CG_RequestEquipmentMissionNotifiy = "CG_RequestEquipmentMissionNotifiy";
		private const string RmiName_CG_RequestStoryStageClearByClearTicket = "CG_RequestStoryStageClearByClearTicket";
		private const string RmiName_CG_RequestCurrentHeroQuestCheatClear = "CG_RequestCurrentHeroQuestCheatClear";
		private const string RmiName_CG_RequestPvpOpponentVisit = "CG_RequestPvpOpponentVisit";
		private const string RmiName_CG_RequestPvpHistoryReward = "CG_RequestPvpHistoryReward";
		private const string RmiName_CG_RequestPvpRevengeMatchStart = "CG_RequestPvpRevengeMatchStart";
		private const string RmiName_CG_RequestPvpRevengeMatchClear = "CG_RequestPvpRevengeMatchClear";
		private const string RmiName_CG_RequestNormalShopList = "CG_RequestNormalShopList";
		private const string RmiName_CG_RequestNormalShopRefreshByJewel = "CG_RequestNormalShopRefreshByJewel";
		private const string RmiName_CG_RequestNormalShopSlotUnlock = "CG_RequestNormalShopSlotUnlock";
		private const string RmiName_CG_BuyNormalShopProduct = "CG_BuyNormalShopProduct";
		private const string RmiName_CG_RequestSecretShopList = "CG_RequestSecretShopList";
		private const string RmiName_CG_RequestSecretShopRefreshByJewel = "CG_RequestSecretShopRefreshByJewel";
		private const string RmiName_CG_RequestSecretShopSlotUnlock = "CG_RequestSecretShopSlotUnlock";
		private const string RmiName_CG_BuySecretShopProduct = "CG_BuySecretShopProduct";
		private const string RmiName_CG_RequestArenaShopList = "CG_RequestArenaShopList";
		private const string RmiName_CG_RequestArenaShopRefreshByTopaz = "CG_RequestArenaShopRefreshByTopaz";
		private const string RmiName_CG_RequestArenaShopSlotUnlock = "CG_RequestArenaShopSlotUnlock";
		private const string RmiName_CG_BuyArenaShopProduct = "CG_BuyArenaShopProduct";
		private const string RmiName_CG_RequestRubyShopList = "CG_RequestRubyShopList";
		private const string RmiName_CG_RequestRubyShopRefreshByRuby = "CG_RequestRubyShopRefreshByRuby";
		private const string RmiName_CG_RequestRubyShopSlotUnlock = "CG_RequestRubyShopSlotUnlock";
		private const string RmiName_CG_BuyRubyShopProduct = "CG_BuyRubyShopProduct";
		private const string RmiName_CG_RequestRandomSoulFreeCouponInfo = "CG_RequestRandomSoulFreeCouponInfo";
		private const string RmiName_CG_RequestOtherUserGameUnitList = "CG_RequestOtherUserGameUnitList";
		private const string RmiName_CG_RequestOpponentVisit = "CG_RequestOpponentVisit";
		private const string RmiName_CG_RequestTutorialSequence = "CG_RequestTutorialSequence";
		private const string RmiName_CG_RequestTutorialSequenceUpdate = "CG_RequestTutorialSequenceUpdate";
		private const string RmiName_CG_RequestBattleTutorialSkip = "CG_RequestBattleTutorialSkip";
		private const string RmiName_CG_RequestBattleTutorialComplete = "CG_RequestBattleTutorialComplete";
		private const string RmiName_CG_RequestBattleTutorialRewind = "CG_RequestBattleTutorialRewind";
		private const string RmiName_CG_RequestSoulCombineStart = "CG_RequestSoulCombineStart";
		private const string RmiName_CG_RequestCurrentGameTeamInfo = "CG_RequestCurrentGameTeamInfo";
		private const string RmiName_CG_RequestCurrentGameTeamUpdate = "CG_RequestCurrentGameTeamUpdate";
		/// <summary>
		/// The prefix switches here from CG_ to GG_ and back again a few entries later. The prefix
		/// is part of the string value, so CG_ and GG_ names share one set of keys.
		/// GG_NotifyCrossPromotionResult and CG_RequestCrossPromotion both contain CrossPromotion
		/// but are still distinct strings. No two values in this block can be equal: the compiler
		/// requires every identifier to be unique, and each value is its identifier minus the same
		/// prefix.
		/// </summary>
		private const string RmiName_GG_NotifyAuthResult = "GG_NotifyAuthResult";
		private const string RmiName_GG_NotifyAdoAuthSelectResult = "GG_NotifyAdoAuthSelectResult";
		private const string RmiName_GG_NotifyAdoAuthInsertResult = "GG_NotifyAdoAuthInsertResult";
		private const string RmiName_GG_NotifyAdoAuthDeleteResult = "GG_NotifyAdoAuthDeleteResult";
		private const string RmiName_CG_RequestFenretoAuth = "CG_RequestFenretoAuth";
		private const string RmiName_CG_RequestBillingInitialize = "CG_RequestBillingInitialize";
		private const string RmiName_CG_RequestBillingVerify = "CG_RequestBillingVerify";
		private const string RmiName_CG_RequestCouponVerify = "CG_RequestCouponVerify";
		private const string RmiName_CG_RequestDropOut = "CG_RequestDropOut";
		private const string RmiName_CG_RequestLeftTopMenuStatus = "CG_RequestLeftTopMenuStatus";
		private const string RmiName_CG_RequestGatherInfo = "CG_RequestGatherInfo";
		private const string RmiName_CG_RequestGatherStart = "CG_RequestGatherStart";
		private const string RmiName_CG_RequestGatherLevelUp = "CG_RequestGatherLevelUp";
		private const string RmiName_CG_RequestLeagueJoinDummy = "CG_RequestLeagueJoinDummy";
		private const string RmiName_CG_RequestEventList = "CG_RequestEventList";
		private const string RmiName_CG_RequestExpansionEventList = "CG_RequestExpansionEventList";
		private const string RmiName_CG_RequestExpansionEventReward = "CG_RequestExpansionEventReward";
		private const string RmiName_CG_RequestNoticeList = "CG_RequestNoticeList";
		private const string RmiName_CG_RequestMainQuestReplay = "CG_RequestMainQuestReplay";
		private const string RmiName_CG_RequestHeroQuestReplay = "CG_RequestHeroQuestReplay";
		private const string RmiName_CG_RequestSpecialSummonSoulInfo = "CG_RequestSpecialSummonSoulInfo";
		private const string RmiName_CG_RequestSpecialSummonSoulReset = "CG_RequestSpecialSummonSoulReset";
		private const string RmiName_CG_BuySpecialSummonSoul = "CG_BuySpecialSummonSoul";
		private const string RmiName_CG_BuyPackage = "CG_BuyPackage";
		private const string RmiName_CG_RequestLastSentPacketRetry = "CG_RequestLastSentPacketRetry";
		private const string RmiName_CG_RequestNewbieInfo = "CG_RequestNewbieInfo";
		private const string RmiName_CG_RequestComebackInfo = "CG_RequestComebackInfo";
		private const string RmiName_CG_RequestFacebookPostingInfo = "CG_RequestFacebookPostingInfo";
		private const string RmiName_CG_RequestNewbieReward = "CG_RequestNewbieReward";
		private const string RmiName_CG_RequestComebackReward = "CG_RequestComebackReward";
		private const string RmiName_CG_RequestFacebookPostingReward = "CG_RequestFacebookPostingReward";
		private const string RmiName_CG_RequestGuildOwnUserInfo = "CG_RequestGuildOwnUserInfo";
		private const string RmiName_CG_RequestGuildInfo = "CG_RequestGuildInfo";
		private const string RmiName_CG_RequestGuildPreview = "CG_RequestGuildPreview";
		private const string RmiName_CG_RequestGuildRecommendedList = "CG_RequestGuildRecommendedList";
		private const string RmiName_CG_RequestGuildMemberList = "CG_RequestGuildMemberList";
		private const string RmiName_CG_RequestGuildApplicantList = "CG_RequestGuildApplicantList";
		private const string RmiName_CG_RequestGuildSearchByName = "CG_RequestGuildSearchByName";
		private const string RmiName_CG_RequestGuildCreate = "CG_RequestGuildCreate";
		private const string RmiName_CG_RequestGuildDisband = "CG_RequestGuildDisband";
		private const string RmiName_CG_RequestGuildJoin = "CG_RequestGuildJoin";
		private const string RmiName_CG_RequestGuildMemberManage = "CG_RequestGuildMemberManage";
		private const string RmiName_CG_RequestGuildChangeSetupInfo = "CG_RequestGuildChangeSetupInfo";
		private const string RmiName_CG_RequestGuildContribute = "CG_RequestGuildContribute";
		private const string RmiName_CG_RequestGuildAttendance = "CG_RequestGuildAttendance";
		private const string RmiName_CG_RequestGuildCheerUp = "CG_RequestGuildCheerUp";
		private const string RmiName_CG_RequestGuildCheerUpReset = "CG_RequestGuildCheerUpReset";
		private const string RmiName_CG_RequestGuildChatEnter = "CG_RequestGuildChatEnter";
		private const string RmiName_CG_RequestGuildChatList = "CG_RequestGuildChatList";
		private const string RmiName_CG_RequestGuildShopBuy = "CG_RequestGuildShopBuy";
		private const string RmiName_CG_RequestGuideBoardWrite = "CG_RequestGuideBoardWrite";
		private const string RmiName_CG_RequestGuideBoardGood = "CG_RequestGuideBoardGood";
		private const string RmiName_CG_RequestGuideBoardDelete = "CG_RequestGuideBoardDelete";
		private const string RmiName_CG_RequestGuideBoardList = "CG_RequestGuideBoardList";
		private const string RmiName_CG_RequestLobbyRedDot = "CG_RequestLobbyRedDot";
		private const string RmiName_CG_RequestWeekStagePlayCountRefillByJewel = "CG_RequestWeekStagePlayCountRefillByJewel";
		private const string RmiName_CG_RequestUnityStagePlayCountRefillByJewel = "CG_RequestUnityStagePlayCountRefillByJewel";
		private const string RmiName_CG_RequestExplorerStagePlayCountRefillByJewel = "CG_RequestExplorerStagePlayCountRefillByJewel";
		private const string RmiName_CG_RequestOwnSpecialStageInfos = "CG_RequestOwnSpecialStageInfos";
		private const string RmiName_CG_RequestTutorialBattleStageComplete = "CG_RequestTutorialBattleStageComplete";
		private const string RmiName_CG_RequestTutorialBattleStageCompleteStatus = "CG_RequestTutorialBattleStageCompleteStatus";
		private const string RmiName_CG_RequestUserUUIDByNickname = "CG_RequestUserUUIDByNickname";
		private const string RmiName_GG_NotifyBillingInitializeResult = "GG_NotifyBillingInitializeResult";
		private const string RmiName_GG_NotifyBillingVerifyResult = "GG_NotifyBillingVerifyResult";
		private const string RmiName_GG_NotifyBillingConsumeResult = "GG_NotifyBillingConsumeResult";
		private const string RmiName_GG_NotifyBillingCouponVerifyResult = "GG_NotifyBillingCouponVerifyResult";
		/// <summary>
		/// The guild battle names add Battle to the CG_RequestGuild stem. A filter on the leading
		/// text CG_RequestGuild therefore matches both the guild entries and the guild battle
		/// entries. Separating the two groups needs the longer CG_RequestGuildBattle prefix, or a
		/// full-string match.
		/// </summary>
		private const string RmiName_CG_RequestGuildBattleLobbyInfo = "CG_RequestGuildBattleLobbyInfo";
		private const string RmiName_CG_RequestGuildBattleHistory = "CG_RequestGuildBattleHistory";
		private const string RmiName_CG_RequestGuildBattleTopRankerList = "CG_RequestGuildBattleTopRankerList";
		private const string RmiName_CG_RequestGuildBattleReadyInfo = "CG_RequestGuildBattleReadyInfo";
		private const string RmiName_CG_RequestGuildBattleBuyBuff = "CG_RequestGuildBattleBuyBuff";
		private const string RmiName_CG_RequestGuildBattleOpenSlot = "CG_RequestGuildBattleOpenSlot";
		private const string RmiName_CG_RequestGuildBattleMemberUnitInfo = "CG_RequestGuildBattleMemberUnitInfo";
		private const string RmiName_CG_RequestGuildBattleJoin = "CG_RequestGuildBattleJoin";
		private const string RmiName_CG_RequestGuildBattleDefenseInfo = "CG_RequestGuildBattleDefenseInfo";
		private const string RmiName_CG_RequestGuildBattleDefenseRoughInfo = "CG_RequestGuildBattleDefenseRoughInfo";
		private const string RmiName_CG_RequestGuildBattleMatchStart = "CG_RequestGuildBattleMatchStart";
		private const string RmiName_CG_RequestGuildBattleMatchClear = "CG_RequestGuildBattleMatchClear";
		private const string RmiName_CG_RequestGuildBattleContribute = "CG_RequestGuildBattleContribute";
		private const string RmiName_CG_RequestGuildBattleJoinAccept = "CG_RequestGuildBattleJoinAccept";
		private const string RmiName_CG_ReuqestChannelUserList = "CG_ReuqestChannelUserList";
		private const string RmiName_CG_RequestGuildBattleMatchStartDumy = "CG_RequestGuildBattleMatchStartDumy";
		private const string RmiName_CG_RequestRouletteInfo = "CG_RequestRouletteInfo";
		private const string RmiName_CG_RequestRoulettePlay = "CG_RequestRoulettePlay";
		private const string RmiName_CG_RequestCrossPromotion = "CG_RequestCrossPromotion";
		private const string RmiName_GG_NotifyCrossPromotionResult = "GG_NotifyCrossPromotionResult";
		private const string RmiName_CG_RequestOpenContentSave = "CG_RequestOpenContentSave";
		private const string RmiName_CG_BuyShopItem = "CG_BuyShopItem";
		private const string RmiName_CG_RequestExplorerStageClearByClearTicket = "CG_RequestExplorerStageClearByClearTicket";
		private const string RmiName_CG_RequestFoodEating = "CG_RequestFoodEating";
		private const string RmiName_CG_RequestAllGameTeamInfo = "CG_RequestAllGameTeamInfo";
		private const string RmiName_CG_RequestPremiumServiceReward = "CG_RequestPremiumServiceReward";
		private const string RmiName_CG_RequestChannelJoin = "CG_RequestChannelJoin";
		private const string RmiName_CG_RequestChannelChatEnter = "CG_RequestChannelChatEnter";
		private const string RmiName_CG_RequestChannelChatList = "CG_RequestChannelChatList";
		private const string RmiName_CG_RequestRestaurantInfo = "CG_RequestRestaurantInfo";
		private const string RmiName_CG_RequestRestaurantMake = "CG_RequestRestaurantMake";
		private const string RmiName_CG_RequestRestaurantReward = "CG_RequestRestaurantReward";
		private const string RmiName_CG_RequestRestaurantImmediatelyReward = "CG_RequestRestaurantImmediatelyReward";
		private const string RmiName_CG_RequestMercenarySubmit = "CG_RequestMercenarySubmit";
		private const string RmiName_CG_RequestMercenaryUse = "CG_RequestMercenaryUse";
		private const string RmiName_CG_RequestMercenaryInfo = "CG_RequestMercenaryInfo";
		private const string RmiName_CG_RequestMercenaryRelease = "CG_RequestMercenaryRelease";
		private const string RmiName_CG_RequestDecorationInfo = "CG_RequestDecorationInfo";
		private const string RmiName_CG_RequestMaterialCombine = "CG_RequestMaterialCombine";
		private const string RmiName_CG_RequestVisitLobbyInfo = "CG_RequestVisitLobbyInfo";
		private const string RmiName_CG_RequestTutorialSoulListSequcence = "CG_RequestTutorialSoulListSequcence";
		private const string RmiName_CG_RequestTutorialSoulListSequcenceUpdate = "CG_RequestTutorialSoulListSequcenceUpdate";
		private const string RmiName_CG_RequestFriendList = "CG_RequestFriendList";
		private const string RmiName_CG_RequestFriendRecommendList = "CG_RequestFriendRecommendList";
		private const string RmiName_CG_RequestFriendSearchName = "CG_RequestFriendSearchName";
		private const string RmiName_CG_RequestFriendApply = "CG_RequestFriendApply";
		private const string RmiName_CG_RequestFriendFacebookApply = "CG_RequestFriendFacebookApply";
		private const string RmiName_CG_RequestFriendApprove = "CG_RequestFriendApprove";
		private const string RmiName_CG_RequestFriendRefuse = "CG_RequestFriendRefuse";
		private const string RmiName_CG_RequestFriendRemove = "CG_RequestFriendRemove";
		private const string RmiName_CG_RequestFriendPointSend = "CG_RequestFriendPointSend";
		private const string RmiName_CG_RequestFriendPointReward = "CG_RequestFriendPointReward";
		/// <summary>
		/// A new remote method needs three things kept in step. First, a constant here whose text
		/// is its identifier without RmiName_. Second, a static field at the matching position
		/// below, named cached followed by the same suffix. Third, that field's delegate type,
		/// named with the suffix followed by Delegate. If the constant is placed last, just above
		/// RmiName_First, its field goes after the current last field.
		/// </summary>
		private const string RmiName_CG_RequestPerfectClearInfo = "CG_RequestPerfectClearInfo";
		/// <summary>
		/// RmiName_First holds the literal CG_Login instead of referring to RmiName_CG_Login. It
		/// matches the first constant in the list only while the two literals stay the same; moving
		/// another name to the top or editing CG_Login leaves it unchanged. It is the one constant
		/// whose value does not follow the prefix rule. Identical string literals in one assembly
		/// are interned, so the two constants hold the same string object and are equal by
		/// reference as well as by value.
		/// </summary>
		private const string RmiName_First = "CG_Login";

		/// <summary>
		/// These two fields have no name constant, and their delegate types carry no CG_ or GG_
		/// part. Like every field in this block they are private, static and not readonly. Each
		/// holds null until something assigns it. A single value is shared by all Stub objects, and
		/// a later assignment replaces the earlier one for all of them at once.
		/// </summary>
		private static AfterRmiInvocationDelegate cachedAfterRmiInvocation;
		/// <summary>
		/// cachedBeforeRmiInvocation is set separately from cachedAfterRmiInvocation, so assigning
		/// one leaves the other null. Code that reads both has to handle either one being set
		/// alone. Invoking a delegate field while it is null throws NullReferenceException. Each of
		/// the two therefore needs its own null test, or the ?. operator with Invoke, before it is
		/// called.
		/// </summary>
		private static BeforeRmiInvocationDelegate cachedBeforeRmiInvocation;

		/// <summary>
		/// From here on there is one field per method constant, in the same order as the constants.
		/// Each field name is cached followed by its constant's suffix. This field goes with
		/// RmiName_CG_Login and has the type CG_LoginDelegate, which is the suffix followed by
		/// Delegate. A plain text search for the suffix therefore finds all three parts of an
		/// entry: constant, field and delegate type.
		/// </summary>
		private static CG_LoginDelegate cachedCG_Login;
		private static CG_LoginInstantlyDelegate cachedCG_LoginInstantly;
		/// <summary>
		/// Because these fields are static, there is one copy for the type rather than one per Stub
		/// object. Two stubs in the same process read and write the same
		/// cachedCG_RequestPacketRetry. Static storage also outlives every instance, so a value
		/// assigned through one stub stays in place after that stub is gone. No member in this
		/// block ever resets it to null.
		/// </summary>
		private static CG_RequestPacketRetryDelegate cachedCG_RequestPacketRetry;
		private static CG_LogoutDelegate cachedCG_Logout;
		/// <summary>
		/// Plain static fields give no ordering between threads. Suppose a thread reads
		/// cachedCG_Heartbeat once for a null test and again to call it. If another thread assigns
		/// the field in between, the two reads can return different values, including null on the
		/// second. Copying the field into a local first makes the test and the call use the same
		/// value. Delegate references are read and written atomically, so a reader always sees a
		/// whole old or new delegate.
		/// </summary>
		private static CG_HeartbeatDelegate cachedCG_Heartbeat;
		private static CG_RequestOwnMoneyInfoDelegate cachedCG_RequestOwnMoneyInfo;
		private static CG_RegisterUserDelegate cachedCG_RegisterUser;
		private static CG_RegisterNicknameDelegate cachedCG_RegisterNickname;
		private static CG_RequestOwnStoryStageListDelegate cachedCG_RequestOwnStoryStageList;
		private static CG_RequestStoryStageStartDelegate cachedCG_RequestStoryStageStart;
		private static CG_RequestStoryStageClearDelegate cachedCG_RequestStoryStageClear;
		private static CG_RequestOwnExplorerStageListDelegate cachedCG_RequestOwnExplorerStageList;
		private static CG_RequestExplorerStageStartDelegate cachedCG_RequestExplorerStageStart;
		private static CG_RequestExplorerStageClearDelegate cachedCG_RequestExplorerStageClear;
		private static CG_RequestOwnWeekStageListDelegate cachedCG_RequestOwnWeekStageList;
		private static CG_RequestWeekStageStartDelegate cachedCG_RequestWeekStageStart;
		private static CG_RequestWeekStageClearDelegate cachedCG_RequestWeekStageClear;
		private static CG_RequestOwnUnityStageListDelegate cachedCG_RequestOwnUnityStageList;
		private static CG_RequestUnityStageStartDelegate cachedCG_RequestUnityStageStart;
		private static CG_RequestUnityStageClearDelegate cachedCG_RequestUnityStageClear;
		private static CG_RequestOwnInfiniteTowerInfoDelegate cachedCG_RequestOwnInfiniteTowerInfo;
		private static CG_RequestInfiniteTowerStartDelegate cachedCG_RequestInfiniteTowerStart;
		private static CG_RequestInfiniteTowerClearDelegate cachedCG_RequestInfiniteTowerClear;
		/// <summary>
		/// A C# delegate can carry an invocation list of several methods. Combining with += appends
		/// to the list already stored, while = discards that list and keeps only the new target.
		/// Removing with -= takes out the last matching entry and leaves null once the list is
		/// empty. After removals, a field can be null again even though it was set earlier.
		/// </summary>
		private static CG_RequestInsertTestGameUnitDelegate cachedCG_RequestInsertTestGameUnit;
		private static CG_RequestOwnGameUnitListDelegate cachedCG_RequestOwnGameUnitList;
		private static CG_RequestGameUnitSafeLockToggleDelegate cachedCG_RequestGameUnitSafeLockToggle;
		private static CG_RequestGameUnitEnhanceDelegate cachedCG_RequestGameUnitEnhance;
		private static CG_RequestGameUnitEvolveDelegate cachedCG_RequestGameUnitEvolve;
		private static CG_RequestGameUnitPromoteDelegate cachedCG_RequestGameUnitPromote;
		private static CG_RequestGameUnitCombineDelegate cachedCG_RequestGameUnitCombine;
		private static CG_RequestGameUnitPassiveSkillMergeDelegate cachedCG_RequestGameUnitPassiveSkillMerge;
		private static CG_RequestGameUnitPassiveSkillResetDelegate cachedCG_RequestGameUnitPassiveSkillReset;
		private static CG_RequestGameUnitActiveSkillEnhanceDelegate cachedCG_RequestGameUnitActiveSkillEnhance;
		private static CG_RequestGameUnitActiveSkillEnhanceMaxDelegate cachedCG_RequestGameUnitActiveSkillEnhanceMax;
		private static CG_RequestOwnEquipmentListDelegate cachedCG_RequestOwnEquipmentList;
		private static CG_RequestInstallEquipmentDelegate cachedCG_RequestInstallEquipment;
		private static CG_RequestUninstallEquipmentDelegate cachedCG_RequestUninstallEquipment;
		private static CG_RequestEnhanceEquipmentDelegate cachedCG_RequestEnhanceEquipment;
		private static CG_RequestSmeltingEquipmentDelegate cachedCG_RequestSmeltingEquipment;
		private static CG_RequestPromotionEquipmentDelegate cachedCG_RequestPromotionEquipment;
		/// <summary>
		/// Each method has its own delegate type, so each field accepts only methods whose
		/// parameters and return type fit that delegate, and this is checked at compile time. Two
		/// delegate types with the same signature are still different types in C#. A
		/// CG_RequestAutoEnhancEquipmentDelegate value cannot be stored in the
		/// CG_RequestOwnGameItemListDelegate field next to it without building a new delegate, even
		/// if the parameter lists match.
		/// </summary>
		private static CG_RequestAutoEnhancEquipmentDelegate cachedCG_RequestAutoEnhancEquipment;
		private static CG_RequestOwnGameItemListDelegate cachedCG_RequestOwnGameItemList;
		private static CG_BuyJewelDelegate cachedCG_BuyJewel;
		private static CG_BuyGoldDelegate cachedCG_BuyGold;
		private static CG_BuyRandomUnitDelegate cachedCG_BuyRandomUnit;
		private static CG_BuyStaminaDelegate cachedCG_BuyStamina;
		private static CG_BuyRandomEquipmentDelegate cachedCG_BuyRandomEquipment;
		private static CG_BuyGameUnitSlotDelegate cachedCG_BuyGameUnitSlot;
		private static CG_BuyEquipmentSlotDelegate cachedCG_BuyEquipmentSlot;
		private static CG_BuyNormalProductDelegate cachedCG_BuyNormalProduct;
		private static CG_BuyUnitSkillPointDelegate cachedCG_BuyUnitSkillPoint;
		private static CG_BuyPremiumServiceDelegate cachedCG_BuyPremiumService;
		private static CG_SellUnitDelegate cachedCG_SellUnit;
		private static CG_SellEquipmentDelegate cachedCG_SellEquipment;
		private static CG_SellItemDelegate cachedCG_SellItem;
		private static CG_SellGameItemDelegate cachedCG_SellGameItem;
		private static CG_RequestMainQuestInfoDelegate cachedCG_RequestMainQuestInfo;
		private static CG_RequestMainQuestAcceptDelegate cachedCG_RequestMainQuestAccept;
		private static CG_RequestMainQuestStatusUpdateDelegate cachedCG_RequestMainQuestStatusUpdate;
		private static CG_RequestMainQuestRewardDelegate cachedCG_RequestMainQuestReward;
		/// <summary>
		/// None of the fields in this block has an initializer. The runtime sets each one to null
		/// when it prepares the type's static storage, before any code can read it. These
		/// declarations therefore add no static constructor work, and no field depends on another.
		/// Assigning cachedCG_ForceMainQuestResetForTestUse, or any other field, never requires a
		/// different field to be set first.
		/// </summary>
		private static CG_ForceMainQuestResetForTestUseDelegate cachedCG_ForceMainQuestResetForTestUse;
		private static CG_RequestUnitGuideBookInfoDelegate cachedCG_RequestUnitGuideBookInfo;
		private static CG_RequestMailListDelegate cachedCG_RequestMailList;
		private static CG_RequestMailConfirmDelegate cachedCG_RequestMailConfirm;
		private static CG_RequestMailCheckDelegate cachedCG_RequestMailCheck;
		private static CG_RequestMailConfirmAllDelegate cachedCG_RequestMailConfirmAll;
		private static CG_RequestOwnHeroListDelegate cachedCG_RequestOwnHeroList;
		private static CG_RequestHeroEquipDelegate cachedCG_RequestHeroEquip;
		private static CG_RequestCurrentEquippedHeroDelegate cachedCG_RequestCurrentEquippedHero;
		private static CG_RequestCurrentHeroQuestInfoDelegate cachedCG_RequestCurrentHeroQuestInfo;
		private static CG_RequestCurrentHeroQuestAcceptDelegate cachedCG_RequestCurrentHeroQuestAccept;
		private static CG_RequestCurrentHeroQuestStatusUpdateDelegate cachedCG_RequestCurrentHeroQuestStatusUpdate;
		private static CG_RequestCurrentHeroQuestRewardDelegate cachedCG_RequestCurrentHeroQuestReward;
		private static CG_RequestHeroStageStartDelegate cachedCG_RequestHeroStageStart;
		private static CG_RequestHeroStageClearDelegate cachedCG_RequestHeroStageClear;
		private static CG_RequestOwnSoulPieceInfoDelegate cachedCG_RequestOwnSoulPieceInfo;
		private static CG_RequestBuildSoulWithPieceDelegate cachedCG_RequestBuildSoulWithPiece;
		private static CG_RequestBuildSoulConditionDelegate cachedCG_RequestBuildSoulCondition;
		private static CG_RequestBuildSoulCompleteWithArcaneStoneDelegate cachedCG_RequestBuildSoulCompleteWithArcaneStone;
		private static CG_RequestArenaInfoDelegate cachedCG_RequestArenaInfo;
		private static CG_RequestArenaRandomOpponentListDelegate cachedCG_RequestArenaRandomOpponentList;
		private static CG_RequestArenaOpponentInfoDelegate cachedCG_RequestArenaOpponentInfo;
		private static CG_RequestArenaMatchStartDelegate cachedCG_RequestArenaMatchStart;
		private static CG_RequestArenaMatchClearDelegate cachedCG_RequestArenaMatchClear;
		private static CG_RequestArenaTopRankerListDelegate cachedCG_RequestArenaTopRankerList;
		private static CG_RequestArenaMatchRecordListDelegate cachedCG_RequestArenaMatchRecordList;
		private static CG_RequestArenaResetPlayableTimeDelegate cachedCG_RequestArenaResetPlayableTime;
		private static CG_RequestArenaPlayCountRefillDelegate cachedCG_RequestArenaPlayCountRefill;
		private static CG_RequestArenaOpponentDetailInfoDelegate cachedCG_RequestArenaOpponentDetailInfo;
		private static CG_RequestOwnRankDelegate cachedCG_RequestOwnRank;
		private static CG_RequestOwnLeagueRankDelegate cachedCG_RequestOwnLeagueRank;
		private static CG_RequestPvpHistoryDelegate cachedCG_RequestPvpHistory;
		private static CG_RequestRandomOpponentDelegate cachedCG_RequestRandomOpponent;
		private static CG_RequestLeagueJoinDelegate cachedCG_RequestLeagueJoin;
		private static CG_RequestOwnGameTowerListDelegate cachedCG_RequestOwnGameTowerList;
		private static CG_RequestOwnGameTeamTowerInfoDelegate cachedCG_RequestOwnGameTeamTowerInfo;
		private static CG_RequestDeployTowerUnitDelegate cachedCG_RequestDeployTowerUnit;
		private static CG_RequestRetireTowerUnitDelegate cachedCG_RequestRetireTowerUnit;
		private static CG_RequestChangeTowerUnitDeploymentDelegate cachedCG_RequestChangeTowerUnitDeployment;
		private static CG_RequestGameTowerSellDelegate cachedCG_RequestGameTowerSell;
		private static CG_RequestTowerEnhanceDelegate cachedCG_RequestTowerEnhance;
		private static CG_RequestTowerEvolveDelegate cachedCG_RequestTowerEvolve;
		private static CG_RequestCurrentRandomMatchStartDelegate cachedCG_RequestCurrentRandomMatchStart;
		private static CG_RequestCurrentRandomMatchClearDelegate cachedCG_RequestCurrentRandomMatchClear;
		private static CG_RequestDailyAttendanceInfoDelegate cachedCG_RequestDailyAttendanceInfo;
		private static CG_RequestDailyAttendanceRewardDelegate cachedCG_RequestDailyAttendanceReward;
		private static CG_RequestDailyMissionInfoDelegate cachedCG_RequestDailyMissionInfo;
		private static CG_RequestDailyMissionRewardDelegate cachedCG_RequestDailyMissionReward;
		private static CG_RequestAchievementInfoDelegate cachedCG_RequestAchievementInfo;
		private static CG_RequestAchievementRewardDelegate cachedCG_RequestAchievementReward;
		private static CG_RequestEquipmentMissionInfoDelegate cachedCG_RequestEquipmentMissionInfo;
		private static CG_RequestEquipmentMissionRewardDelegate cachedCG_RequestEquipmentMissionReward;
		private static CG_RequestEquipmentMissionNotifiyDelegate cachedCG_RequestEquipmentMissionNotifiy;
		private static CG_RequestStoryStageClearByClearTicketDelegate cachedCG_RequestStoryStageClearByClearTicket;
		private static CG_RequestCurrentHeroQuestCheatClearDelegate cachedCG_RequestCurrentHeroQuestCheatClear;
		private static CG_RequestPvpOpponentVisitDelegate cachedCG_RequestPvpOpponentVisit;
		private static CG_RequestPvpHistoryRewardDelegate cachedCG_RequestPvpHistoryReward;
		private static CG_RequestPvpRevengeMatchStartDelegate cachedCG_RequestPvpRevengeMatchStart;
		private static CG_RequestPvpRevengeMatchClearDelegate cachedCG_RequestPvpRevengeMatchClear;
		/// <summary>
		/// The shop entries come in runs of four per shop: a list request, a refresh, a slot unlock
		/// and a buy. The run repeats for the Normal, Secret, Arena and Ruby names, and the word
		/// after By in the refresh name changes from shop to shop. Adding a field to one run also
		/// needs a constant added at the matching place in the constant list, or every later field
		/// loses its positional pair.
		/// </summary>
		private static CG_RequestNormalShopListDelegate cachedCG_RequestNormalShopList;
		private static CG_RequestNormalShopRefreshByJewelDelegate cachedCG_RequestNormalShopRefreshByJewel;
		private static CG_RequestNormalShopSlotUnlockDelegate cachedCG_RequestNormalShopSlotUnlock;
		private static CG_BuyNormalShopProductDelegate cachedCG_BuyNormalShopProduct;
		private static CG_RequestSecretShopListDelegate cachedCG_RequestSecretShopList;
		private static CG_RequestSecretShopRefreshByJewelDelegate cachedCG_RequestSecretShopRefreshByJewel;
		private static CG_RequestSecretShopSlotUnlockDelegate cachedCG_RequestSecretShopSlotUnlock;
		private static CG_BuySecretShopProductDelegate cachedCG_BuySecretShopProduct;
		private static CG_RequestArenaShopListDelegate cachedCG_RequestArenaShopList;
		private static CG_RequestArenaShopRefreshByTopazDelegate cachedCG_RequestArenaShopRefreshByTopaz;
		private static CG_RequestArenaShopSlotUnlockDelegate cachedCG_RequestArenaShopSlotUnlock;
		private static CG_BuyArenaShopProductDelegate cachedCG_BuyArenaShopProduct;
		private static CG_RequestRubyShopListDelegate cachedCG_RequestRubyShopList;
		private static CG_RequestRubyShopRefreshByRubyDelegate cachedCG_RequestRubyShopRefreshByRuby;
		private static CG_RequestRubyShopSlotUnlockDelegate cachedCG_RequestRubyShopSlotUnlock;
		private static CG_BuyRubyShopProductDelegate cachedCG_BuyRubyShopProduct;
		private static CG_RequestRandomSoulFreeCouponInfoDelegate cachedCG_RequestRandomSoulFreeCouponInfo;
		private static CG_RequestOtherUserGameUnitListDelegate cachedCG_RequestOtherUserGameUnitList;
		private static CG_RequestOpponentVisitDelegate cachedCG_RequestOpponentVisit;
		private static CG_RequestTutorialSequenceDelegate cachedCG_RequestTutorialSequence;
		private static CG_RequestTutorialSequenceUpdateDelegate cachedCG_RequestTutorialSequenceUpdate;
		private static CG_RequestBattleTutorialSkipDelegate cachedCG_RequestBattleTutorialSkip;
		private static CG_RequestBattleTutorialCompleteDelegate cachedCG_RequestBattleTutorialComplete;
		private static CG_RequestBattleTutorialRewindDelegate cachedCG_RequestBattleTutorialRewind;
		private static CG_RequestSoulCombineStartDelegate cachedCG_RequestSoulCombineStart;
		private static CG_RequestCurrentGameTeamInfoDelegate cachedCG_RequestCurrentGameTeamInfo;
		private static CG_RequestCurrentGameTeamUpdateDelegate cachedCG_RequestCurrentGameTeamUpdate;
		/// <summary>
		/// The GG_ entries sit among the CG_ ones at the same positions in both lists.
		/// cachedGG_NotifyAuthResult follows cachedCG_RequestCurrentGameTeamUpdate, just as its
		/// constant follows RmiName_CG_RequestCurrentGameTeamUpdate. The field name keeps the GG_
		/// prefix, so a search for GG_NotifyAuthResult finds the constant, this field and its
		/// delegate type together.
		/// </summary>
		private static GG_NotifyAuthResultDelegate cachedGG_NotifyAuthResult;
		private static GG_NotifyAdoAuthSelectResultDelegate cachedGG_NotifyAdoAuthSelectResult;
		private static GG_NotifyAdoAuthInsertResultDelegate cachedGG_NotifyAdoAuthInsertResult;
		private static GG_NotifyAdoAuthDeleteResultDelegate cachedGG_NotifyAdoAuthDeleteResult;
		private static CG_RequestFenretoAuthDelegate cachedCG_RequestFenretoAuth;
		private static CG_RequestBillingInitializeDelegate cachedCG_RequestBillingInitialize;
		private static CG_RequestBillingVerifyDelegate cachedCG_RequestBillingVerify;
		private static CG_RequestCouponVerifyDelegate cachedCG_RequestCouponVerify;
		private static CG_RequestDropOutDelegate cachedCG_RequestDropOut;
		private static CG_RequestLeftTopMenuStatusDelegate cachedCG_RequestLeftTopMenuStatus;
		private static CG_RequestGatherInfoDelegate cachedCG_RequestGatherInfo;
		private static CG_RequestGatherStartDelegate cachedCG_RequestGatherStart;
		private static CG_RequestGatherLevelUpDelegate cachedCG_RequestGatherLevelUp;
		private static CG_RequestLeagueJoinDummyDelegate cachedCG_RequestLeagueJoinDummy;
		private static CG_RequestEventListDelegate cachedCG_RequestEventList;
		private static CG_RequestExpansionEventListDelegate cachedCG_RequestExpansionEventList;
		private static CG_RequestExpansionEventRewardDelegate cachedCG_RequestExpansionEventReward;
		private static CG_RequestNoticeListDelegate cachedCG_RequestNoticeList;
		private static CG_RequestMainQuestReplayDelegate cachedCG_RequestMainQuestReplay;
		private static CG_RequestHeroQuestReplayDelegate cachedCG_RequestHeroQuestReplay;
		private static CG_RequestSpecialSummonSoulInfoDelegate cachedCG_RequestSpecialSummonSoulInfo;
		private static CG_RequestSpecialSummonSoulResetDelegate cachedCG_RequestSpecialSummonSoulReset;
		private static CG_BuySpecialSummonSoulDelegate cachedCG_BuySpecialSummonSoul;
		private static CG_BuyPackageDelegate cachedCG_BuyPackage;
		private static CG_RequestLastSentPacketRetryDelegate cachedCG_RequestLastSentPacketRetry;
		private static CG_RequestNewbieInfoDelegate cachedCG_RequestNewbieInfo;
		private static CG_RequestComebackInfoDelegate cachedCG_RequestComebackInfo;
		private static CG_RequestFacebookPostingInfoDelegate cachedCG_RequestFacebookPostingInfo;
		private static CG_RequestNewbieRewardDelegate cachedCG_RequestNewbieReward;
		private static CG_RequestComebackRewardDelegate cachedCG_RequestComebackReward;
		private static CG_RequestFacebookPostingRewardDelegate cachedCG_RequestFacebookPostingReward;
		private static CG_RequestGuildOwnUserInfoDelegate cachedCG_RequestGuildOwnUserInfo;
		private static CG_RequestGuildInfoDelegate cachedCG_RequestGuildInfo;
		private static CG_RequestGuildPreviewDelegate cachedCG_RequestGuildPreview;
		private static CG_RequestGuildRecommendedListDelegate cachedCG_RequestGuildRecommendedList;
		private static CG_RequestGuildMemberListDelegate cachedCG_RequestGuildMemberList;
		private static CG_RequestGuildApplicantListDelegate cachedCG_RequestGuildApplicantList;
		private static CG_RequestGuildSearchByNameDelegate cachedCG_RequestGuildSearchByName;
		private static CG_RequestGuildCreateDelegate cachedCG_RequestGuildCreate;
		private static CG_RequestGuildDisbandDelegate cachedCG_RequestGuildDisband;
		private static CG_RequestGuildJoinDelegate cachedCG_RequestGuildJoin;
		private static CG_RequestGuildMemberManageDelegate cachedCG_RequestGuildMemberManage;
		private static CG_RequestGuildChangeSetupInfoDelegate cachedCG_RequestGuildChangeSetupInfo;
		private static CG_RequestGuildContributeDelegate cachedCG_RequestGuildContribute;
		private static CG_RequestGuildAttendanceDelegate cachedCG_RequestGuildAttendance;
		private static CG_RequestGuildCheerUpDelegate cachedCG_RequestGuildCheerUp;
		private static CG_RequestGuildCheerUpResetDelegate cachedCG_RequestGuildCheerUpReset;
		private static CG_RequestGuildChatEnterDelegate cachedCG_RequestGuildChatEnter;
		private static CG_RequestGuildChatListDelegate cachedCG_RequestGuildChatList;
		private static CG_RequestGuildShopBuyDelegate cachedCG_RequestGuildShopBuy;
		/// <summary>
		/// The CG_RequestGuideBoard names and the CG_RequestGuild names share their first 13
		/// characters, CG_RequestGui. They split at index 13, where Guide has d and Guild has l. A
		/// filter on CG_RequestGuild therefore does not pick up these GuideBoard fields, but a
		/// filter on CG_RequestGui picks up both groups.
		/// </summary>
		private static CG_RequestGuideBoardWriteDelegate cachedCG_RequestGuideBoardWrite;
		private static CG_RequestGuideBoardGoodDelegate cachedCG_RequestGuideBoardGood;
		private static CG_RequestGuideBoardDeleteDelegate cachedCG_RequestGuideBoardDelete;
		private static CG_RequestGuideBoardListDelegate cachedCG_RequestGuideBoardList;
		private static CG_RequestLobbyRedDotDelegate cachedCG_RequestLobbyRedDot;
		private static CG_RequestWeekStagePlayCountRefillByJewelDelegate cachedCG_RequestWeekStagePlayCountRefillByJewel;
		private static CG_RequestUnityStagePlayCountRefillByJewelDelegate cachedCG_RequestUnityStagePlayCountRefillByJewel;
		private static CG_RequestExplorerStagePlayCountRefillByJewelDelegate cachedCG_RequestExplorerStagePlayCountRefillByJewel;
		private static CG_RequestOwnSpecialStageInfosDelegate cachedCG_RequestOwnSpecialStageInfos;
		private static CG_RequestTutorialBattleStageCompleteDelegate cachedCG_RequestTutorialBattleStageComplete;
		private static CG_RequestTutorialBattleStageCompleteStatusDelegate cachedCG_RequestTutorialBattleStageCompleteStatus;
		private static CG_RequestUserUUIDByNicknameDelegate cachedCG_RequestUserUUIDByNickname;
		/// <summary>
		/// Removing a method means deleting its constant and its field together. A field left
		/// without a constant, or a constant without a field, still compiles, because nothing here
		/// links them. Only the positional pairing between the two lists shows the gap. Deleting
		/// only RmiName_GG_NotifyBillingVerifyResult, for example, would leave every later constant
		/// one place ahead of its field.
		/// </summary>
		private static GG_NotifyBillingInitializeResultDelegate cachedGG_NotifyBillingInitializeResult;
		private static GG_NotifyBillingVerifyResultDelegate cachedGG_NotifyBillingVerifyResult;
		private static GG_NotifyBillingConsumeResultDelegate cachedGG_NotifyBillingConsumeResult;
		private static GG_NotifyBillingCouponVerifyResultDelegate cachedGG_NotifyBillingCouponVerifyResult;
		private static CG_RequestGuildBattleLobbyInfoDelegate cachedCG_RequestGuildBattleLobbyInfo;
		private static CG_RequestGuildBattleHistoryDelegate cachedCG_RequestGuildBattleHistory;
		private static CG_RequestGuildBattleTopRankerListDelegate cachedCG_RequestGuildBattleTopRankerList;
		private static CG_RequestGuildBattleReadyInfoDelegate cachedCG_RequestGuildBattleReadyInfo;
		private static CG_RequestGuildBattleBuyBuffDelegate cachedCG_RequestGuildBattleBuyBuff;
		private static CG_RequestGuildBattleOpenSlotDelegate cachedCG_RequestGuildBattleOpenSlot;
		private static CG_RequestGuildBattleMemberUnitInfoDelegate cachedCG_RequestGuildBattleMemberUnitInfo;
		private static CG_RequestGuildBattleJoinDelegate cachedCG_RequestGuildBattleJoin;
		private static CG_RequestGuildBattleDefenseInfoDelegate cachedCG_RequestGuildBattleDefenseInfo;
		private static CG_RequestGuildBattleDefenseRoughInfoDelegate cachedCG_RequestGuildBattleDefenseRoughInfo;
		private static CG_RequestGuildBattleMatchStartDelegate cachedCG_RequestGuildBattleMatchStart;
		private static CG_RequestGuildBattleMatchClearDelegate cachedCG_RequestGuildBattleMatchClear;
		private static CG_RequestGuildBattleContributeDelegate cachedCG_RequestGuildBattleContribute;
		private static CG_RequestGuildBattleJoinAcceptDelegate cachedCG_RequestGuildBattleJoinAccept;
		private static CG_ReuqestChannelUserListDelegate cachedCG_ReuqestChannelUserList;
		private static CG_RequestGuildBattleMatchStartDumyDelegate cachedCG_RequestGuildBattleMatchStartDumy;
		private static CG_RequestRouletteInfoDelegate cachedCG_RequestRouletteInfo;
		private static CG_RequestRoulettePlayDelegate cachedCG_RequestRoulettePlay;
		private static CG_RequestCrossPromotionDelegate cachedCG_RequestCrossPromotion;
		private static GG_NotifyCrossPromotionResultDelegate cachedGG_NotifyCrossPromotionResult;
		private static CG_RequestOpenContentSaveDelegate cachedCG_RequestOpenContentSave;
		private static CG_BuyShopItemDelegate cachedCG_BuyShopItem;
		private static CG_RequestExplorerStageClearByClearTicketDelegate cachedCG_RequestExplorerStageClearByClearTicket;
		private static CG_RequestFoodEatingDelegate cachedCG_RequestFoodEating;
		private static CG_RequestAllGameTeamInfoDelegate cachedCG_RequestAllGameTeamInfo;
		private static CG_RequestPremiumServiceRewardDelegate cachedCG_RequestPremiumServiceReward;
		/// <summary>
		/// A delegate stored in a static field keeps its target object reachable for as long as the
		/// field holds it. If cachedCG_RequestChannelJoin points at an instance method, that
		/// instance stays alive until the field is reassigned or set to null, even after every
		/// other reference to it is gone. Since static storage lasts as long as the type, such an
		/// object can stay in memory for the life of the process.
		/// </summary>
		private static CG_RequestChannelJoinDelegate cachedCG_RequestChannelJoin;
		private static CG_RequestChannelChatEnterDelegate cachedCG_RequestChannelChatEnter;
		private static CG_RequestChannelChatListDelegate cachedCG_RequestChannelChatList;
		private static CG_RequestRestaurantInfoDelegate cachedCG_RequestRestaurantInfo;
		private static CG_RequestRestaurantMakeDelegate cachedCG_RequestRestaurantMake;
		private static CG_RequestRestaurantRewardDelegate cachedCG_RequestRestaurantReward;
		private static CG_RequestRestaurantImmediatelyRewardDelegate cachedCG_RequestRestaurantImmediatelyReward;
		private static CG_RequestMercenarySubmitDelegate cachedCG_RequestMercenarySubmit;
		private static CG_RequestMercenaryUseDelegate cachedCG_RequestMercenaryUse;
		private static CG_RequestMercenaryInfoDelegate cachedCG_RequestMercenaryInfo;
		private static CG_RequestMercenaryReleaseDelegate cachedCG_RequestMercenaryRelease;
		private static CG_RequestDecorationInfoDelegate cachedCG_RequestDecorationInfo;
		private static CG_RequestMaterialCombineDelegate cachedCG_RequestMaterialCombine;
		private static CG_RequestVisitLobbyInfoDelegate cachedCG_RequestVisitLobbyInfo;
		private static CG_RequestTutorialSoulListSequcenceDelegate cachedCG_RequestTutorialSoulListSequcence;
		private static CG_RequestTutorialSoulListSequcenceUpdateDelegate cachedCG_RequestTutorialSoulListSequcenceUpdate;
		/// <summary>
		/// The compiler checks field and constant names for uniqueness across every partial part of
		/// Stub, not just within this file. A second declaration of cachedCG_RequestFriendList in
		/// another part would fail to build. The same applies to a second
		/// RmiName_CG_RequestFriendList, which is why these names, and the strings that follow from
		/// them, cannot be duplicated.
		/// </summary>
		private static CG_RequestFriendListDelegate cachedCG_RequestFriendList;
		private static CG_RequestFriendRecommendListDelegate cachedCG_RequestFriendRecommendList;
		private static CG_RequestFriendSearchNameDelegate cachedCG_RequestFriendSearchName;
		private static CG_RequestFriendApplyDelegate cachedCG_RequestFriendApply;
		private static CG_RequestFriendFacebookApplyDelegate cachedCG_RequestFriendFacebookApply;
		private static CG_RequestFriendApproveDelegate cachedCG_RequestFriendApprove;
		private static CG_RequestFriendRefuseDelegate cachedCG_RequestFriendRefuse;
		private static CG_RequestFriendRemoveDelegate cachedCG_RequestFriendRemove;
		private static CG_RequestFriendPointSendDelegate cachedCG_RequestFriendPointSend;
		private static CG_RequestFriendPointRewardDelegate cachedCG_RequestFriendPointReward;
		/// <summary>
		/// This last per-method field matches the last method constant,
		/// RmiName_CG_RequestPerfectClearInfo. RmiName_First has no field of its own, so the field
		/// list is one entry shorter than the constant list. The two extra fields at the top of the
		/// list, for before and after invocation, are not counted in this pairing.
		/// </summary>
		private static CG_RequestPerfectClearInfoDelegate cachedCG_RequestPerfectClearInfo;
	}
}
