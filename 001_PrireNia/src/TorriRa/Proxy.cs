/*
 * Packs outgoing remote calls for the Nettention.Proud RMI layer. Each public method writes a
 * numeric RMI ID and then its arguments into a new Nettention.Proud.Message, and hands that
 * message, a target host list and a name string to RmiSend inherited from RmiProxy. Each call
 * comes as a pair of overloads, one for a single HostID and one for a HostID array; the
 * single-host form wraps its target in a one-element array so both reach the same RmiSend
 * signature. The message mode is read from the base class's core before any field is written. The
 * ID written into the message must equal the ID given to RmiSend for the same call.
 */
namespace TorriRa
{
	public partial class Proxy : Nettention.Proud.RmiProxy
	{
		/// <summary>
		/// Name table for the calls of this proxy. Each constant holds the exact text of its own
		/// suffix, so RmiName_CG_Login holds "CG_Login". The login methods below pass
		/// RmiName_CG_Login and RmiName_CG_LoginInstantly as the name argument of RmiSend. They
		/// write only the numeric ID into the message, not this text, so editing a value changes
		/// the name a send reports but not the ID the message carries.
		/// </summary>
		private const string RmiName_CG_Login = "CG_Login";
        private const string RmiName_CG_LoginInstantly = "CG_LoginInstantly";
        private const string RmiName_CG_RequestPacketRetry = "CG_RequestPacketRetry";
        private const string RmiName_CG_Logout = "CG_Logout";
        private const string RmiName_CG_Heartbeat = "CG_Heartbeat";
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
        private const string RmiName_CG_RequestWeekStageClear = "CG_RequestWeekStageClear";
        private const string RmiName_CG_RequestOwnUnityStageList = "CG_RequestOwnUnityStageList";
        private const string RmiName_CG_RequestUnityStageStart = "CG_RequestUnityStageStart";
        private const string RmiName_CG_RequestUnityStageClear = "CG_RequestUnityStageClear";
        private const string RmiName_CG_RequestOwnInfiniteTowerInfo = "CG_RequestOwnInfiniteTowerInfo";
        private const string RmiName_CG_RequestInfiniteTowerStart = "CG_RequestInfiniteTowerStart";
        private const string RmiName_CG_RequestInfiniteTowerClear = "CG_RequestInfiniteTowerClear";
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
        /// The table mixes names prefixed GG_ in among the CG_ names, here and again further down.
        /// They follow the same rule: each value equals the constant's suffix.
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
        /// <summary>
        /// Another run of GG_ names inside the table. As everywhere else, each string matches its
        /// constant's suffix character for character, including any spelling the suffix uses.
        /// </summary>
        private const string RmiName_GG_NotifyBillingInitializeResult = "GG_NotifyBillingInitializeResult";
        private const string RmiName_GG_NotifyBillingVerifyResult = "GG_NotifyBillingVerifyResult";
        private const string RmiName_GG_NotifyBillingConsumeResult = "GG_NotifyBillingConsumeResult";
        private const string RmiName_GG_NotifyBillingCouponVerifyResult = "GG_NotifyBillingCouponVerifyResult";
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
        /// <summary>
        /// A single GG_ entry sits between CG_ entries. Its position in this list has no bearing on
        /// any numeric ID, because the IDs are literals inside the sending methods rather than
        /// being derived from the order of these constants.
        /// </summary>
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
        private const string RmiName_CG_RequestPerfectClearInfo = "CG_RequestPerfectClearInfo";
        /// <summary>
        /// RmiName_First repeats the text of the table's first entry, "CG_Login", whose sending
        /// method writes RMI ID 15001. It is a separate literal rather than a reference to
        /// RmiName_CG_Login, so it does not change when that constant or the table's order changes.
        /// </summary>
        private const string RmiName_First = "CG_Login";

        /// <summary>
        /// Sends a CG_Login call to one host. Arguments go out in declaration order: loginID,
        /// versionNumber, country_code, language_code, deviceType, cdnVersion. The receiving side
        /// must read them back in that same order and with the same types. Swapping two of the int
        /// writes would still send without error, but each value would land in the wrong parameter.
        /// The method returns the bool that RmiSend yields, and it has no exception handling, so
        /// anything RmiSend throws reaches the caller.
        /// </summary>
        public bool CG_Login(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid loginID, int versionNumber, int country_code, int language_code, int deviceType, int cdnVersion)
        {
            // Each call builds its own Message, so no buffer content carries over from one send to
            // the next through this method.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            // The mode comes from the core held by RmiProxy and is set before the first Write. The
            // route ID and every argument are therefore written under one consistent setting.
            // Moving this line below the writes would let them be written under whatever mode a
            // new Message starts with.
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            // The literal 15001 identifies CG_Login in the message and is cast from int to the
            // RmiID type. The same literal is repeated in the RmiSend call at the end of this
            // method and in the array overload. If those copies disagreed, the message body and
            // the send arguments would name different calls.
            Nettention.Proud.RmiID __routeId = (Nettention.Proud.RmiID)(15001);
            // The route ID is the first value in the message, ahead of every argument, so a reader
            // can choose the handler before decoding any parameter.
            __msg.Write(__routeId);
            // The Guid is written first through Marshaler.Write's Guid overload. The five ints
            // that follow use its int overload, which C# picks from each argument's static type.
            // For example, CG_Login(h, ctx, id, 7, 82, 1, 2, 30) yields a message holding 15001,
            // id, 7, 82, 1, 2, 30 in that order.
            Nettention.Proud.Marshaler.Write(__msg, loginID);
            // versionNumber and the following ints are written as given, with no range check here.
            // Zero, negative or very large values all go out unchanged, and any validation is left
            // to the receiver.
            Nettention.Proud.Marshaler.Write(__msg, versionNumber);
            Nettention.Proud.Marshaler.Write(__msg, country_code);
            Nettention.Proud.Marshaler.Write(__msg, language_code);
            Nettention.Proud.Marshaler.Write(__msg, deviceType);
            Nettention.Proud.Marshaler.Write(__msg, cdnVersion);
            // RmiSend takes an array of targets, so the single remote is wrapped in a new
            // one-element array. Calling CG_Login(h, ...) therefore does the same as calling the
            // array overload with new[] { h }.
            Nettention.Proud.HostID[] __remoteArray = new Nettention.Proud.HostID[1];
            __remoteArray[0] = remote;
            // The name constant and the ID travel to RmiSend beside the message. The ID here
            // repeats the one already written at the head of the message body.
            return this.RmiSend(__remoteArray, rmiContext, __msg, RmiName_CG_Login, (Nettention.Proud.RmiID)15001);
        }
        /// <summary>
        /// Multi-host CG_Login: the payload is the same as in the single-host overload and is built
        /// the same way. The remotes array is passed to RmiSend as given, with no null or length
        /// check here. Whatever happens with a null or empty array is therefore decided by RmiSend.
        /// </summary>
        public bool CG_Login(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Guid loginID, int versionNumber, int country_code, int language_code, int deviceType, int cdnVersion)
        {
            // This overload also builds its own Message and sets its mode from the core before
            // writing, in the same order as the single-host form.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __routeId = (Nettention.Proud.RmiID)(15001);
            // The same ID, 15001, is written first here too, so the receiver cannot tell which
            // overload produced a message.
            __msg.Write(__routeId);
            // The field order must match the single-host overload exactly. A change made to one
            // overload but not mirrored in the other would make the receiver decode the two
            // variants differently.
            Nettention.Proud.Marshaler.Write(__msg, loginID);
            Nettention.Proud.Marshaler.Write(__msg, versionNumber);
            Nettention.Proud.Marshaler.Write(__msg, country_code);
            Nettention.Proud.Marshaler.Write(__msg, language_code);
            Nettention.Proud.Marshaler.Write(__msg, deviceType);
            Nettention.Proud.Marshaler.Write(__msg, cdnVersion);
            // No wrapping is needed here because remotes is already the array form RmiSend
            // expects. The bool result is returned unchanged.
            return this.RmiSend(remotes, rmiContext, __msg, RmiName_CG_Login, (Nettention.Proud.RmiID)15001);
        }
        /// <summary>
        /// CG_LoginInstantly sends exactly the same six arguments in the same order as CG_Login.
        /// The only differences are the RMI ID, 15002 instead of 15001, and the name constant. The
        /// receiver can tell the two calls apart only by that ID.
        /// </summary>
        public bool CG_LoginInstantly(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid loginID, int versionNumber, int country_code, int language_code, int deviceType, int cdnVersion)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            // 15002 is written here and repeated in the RmiSend call below. This ID, not the
            // argument list, is what separates this call from CG_Login.
            Nettention.Proud.RmiID __routeId = (Nettention.Proud.RmiID)(15002);
            __msg.Write(__routeId);
            // Same layout as CG_Login: loginID first, then versionNumber, country_code,
            // language_code, deviceType and cdnVersion last. For example, with versionNumber 7 the
            // second field of the body is 7, right after the loginID.
            Nettention.Proud.Marshaler.Write(__msg, loginID);
            Nettention.Proud.Marshaler.Write(__msg, versionNumber);
            Nettention.Proud.Marshaler.Write(__msg, country_code);
            Nettention.Proud.Marshaler.Write(__msg, language_code);
            Nettention.Proud.Marshaler.Write(__msg, deviceType);
            Nettention.Proud.Marshaler.Write(__msg, cdnVersion);
            // Same one-element wrapping as in CG_Login, so both overloads of this call reach the
            // array form of RmiSend.
            Nettention.Proud.HostID[] __remoteArray = new Nettention.Proud.HostID[1];
            __remoteArray[0] = remote;
            // The name RmiName_CG_LoginInstantly goes with ID 15002. Pairing it with the CG_Login
            // name or ID would report or route the send as the other call.
            return this.RmiSend(__remoteArray, rmiContext, __msg, RmiName_CG_LoginInstantly, (Nettention.Proud.RmiID)15002);
        }

        /// <summary>
        /// Array overload of CG_LoginInstantly. It mirrors the single-host version field for field
        /// and passes remotes straight through to RmiSend without checks.
        /// </summary>
        public bool CG_LoginInstantly(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Guid loginID, int versionNumber, int country_code, int language_code, int deviceType, int cdnVersion)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            // The ID must stay 15002 to match both the single-host overload and the literal given
            // to RmiSend below.
            Nettention.Proud.RmiID __routeId = (Nettention.Proud.RmiID)(15002);
            __msg.Write(__routeId);
            // Writes follow the same order as every other login overload. Keeping all four methods
            // in step is what lets one receiver layout decode them.
            Nettention.Proud.Marshaler.Write(__msg, loginID);
            Nettention.Proud.Marshaler.Write(__msg, versionNumber);
            Nettention.Proud.Marshaler.Write(__msg, country_code);
            Nettention.Proud.Marshaler.Write(__msg, language_code);
            Nettention.Proud.Marshaler.Write(__msg, deviceType);
            Nettention.Proud.Marshaler.Write(__msg, cdnVersion);
            // Returns RmiSend's bool directly; nothing here retries or inspects the result.
            return this.RmiSend(remotes, rmiContext, __msg, RmiName_CG_LoginInstantly, (Nettention.Proud.RmiID)15002);
        }
	}
}
