using System;
using System.Collections.Generic;
using System.Net.Sockets;
using Nettention.Proud;

namespace TorriRa
{
		public partial class Stub : Nettention.Proud.RmiStub
		{
		/// <summary>
		/// Runs after a received message has been dispatched. The default does nothing, so a stub
		/// with no hooks assigned still dispatches normally. Replace this field rather than leave
		/// it null if the dispatch code invokes it without a null check.
		/// </summary>
		public RmiStub.AfterRmiInvocationDelegate AfterRmiInvocation = delegate(AfterRmiSummary summary){ return; };
		/// <summary>
		/// Runs before a received message reaches its handler. Like the after-hook, the default is
		/// an empty body, so assigning a handler is optional.
		/// </summary>
		public RmiStub.BeforeRmiInvocationDelegate BeforeRmiInvocation = delegate(BeforeRmiSummary summary){ return; };
		/// <summary>
		/// Every handler field below follows one rule: the default returns false, which reports the
		/// message as unhandled, until the game assigns its own delegate. A replacement should
		/// return true only once it has actually processed the message, or unhandled traffic
		/// becomes invisible. Each field is public and holds a single delegate, so a later
		/// assignment silently replaces an earlier one instead of adding to it.
		/// </summary>
		public CG_LoginDelegate CG_Login = delegate (HostID remote, RmiContext rmiContext, System.Guid loginID, int versionNumber, int country_code, int language_code, int deviceType, int cdnVersion) { return false; };
		/// <summary>
		/// Shares its parameter list with the normal login handler, so the two are told apart only
		/// by which field the incoming message is routed to.
		/// </summary>
		public CG_LoginInstantlyDelegate CG_LoginInstantly = delegate (HostID remote, RmiContext rmiContext, System.Guid loginID, int versionNumber, int country_code, int language_code, int deviceType, int cdnVersion) { return false; };
		/// <summary>
		/// Carries no arguments beyond the sender and context, so a handler has to work out what to
		/// resend from its own per-remote state.
		/// </summary>
		public CG_RequestPacketRetryDelegate CG_RequestPacketRetry = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_LogoutDelegate CG_Logout = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_HeartbeatDelegate CG_Heartbeat = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestOwnMoneyInfoDelegate CG_RequestOwnMoneyInfo = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RegisterUserDelegate CG_RegisterUser = delegate (HostID remote, RmiContext rmiContext, string timezoneName, int utcOffset, string country) { return false; };
		public CG_RegisterNicknameDelegate CG_RegisterNickname = delegate (HostID remote, RmiContext rmiContext, string Nickname) { return false; };
		public CG_RequestOwnStoryStageListDelegate CG_RequestOwnStoryStageList = delegate (HostID remote, RmiContext rmiContext) { return false; };
		/// <summary>
		/// The four stage kinds (story, explorer, week, unity) share the same start parameters.
		/// teamUnitList may arrive empty or with repeated ids, and nothing here checks either case.
		/// </summary>
		public CG_RequestStoryStageStartDelegate CG_RequestStoryStageStart = delegate (HostID remote, RmiContext rmiContext, short area, short stage, BattleStageLevel stageLevel, System.Collections.Generic.List<System.Guid> teamUnitList) { return false; };
		/// <summary>
		/// Only the story-stage clear also carries a specialty type and value. The explorer, week
		/// and unity clear handlers take the shorter list, so one delegate cannot be reused for all
		/// four.
		/// </summary>
		public CG_RequestStoryStageClearDelegate CG_RequestStoryStageClear = delegate (HostID remote, RmiContext rmiContext, short area, short stage, BattleStageLevel stageLevel, bool isClear, short dieUnitCnt, int killMonsterCount, PacketSpecialtyType specialtyType, int specialtyValue) { return false; };
		public CG_RequestOwnExplorerStageListDelegate CG_RequestOwnExplorerStageList = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestExplorerStageStartDelegate CG_RequestExplorerStageStart = delegate (HostID remote, RmiContext rmiContext, short area, short stage, BattleStageLevel stageLevel, System.Collections.Generic.List<System.Guid> teamUnitList) { return false; };
		public CG_RequestExplorerStageClearDelegate CG_RequestExplorerStageClear = delegate (HostID remote, RmiContext rmiContext, short area, short stage, BattleStageLevel stageLevel, bool isClear, short dieUnitCnt, int killMonsterCount) { return false; };
		public CG_RequestOwnWeekStageListDelegate CG_RequestOwnWeekStageList = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestWeekStageStartDelegate CG_RequestWeekStageStart = delegate (HostID remote, RmiContext rmiContext, short area, short stage, BattleStageLevel stageLevel, System.Collections.Generic.List<System.Guid> teamUnitList) { return false; };
		public CG_RequestWeekStageClearDelegate CG_RequestWeekStageClear = delegate (HostID remote, RmiContext rmiContext, short area, short stage, BattleStageLevel stageLevel, bool isClear, short dieUnitCnt, int killMonsterCount) { return false; };
		public CG_RequestOwnUnityStageListDelegate CG_RequestOwnUnityStageList = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestUnityStageStartDelegate CG_RequestUnityStageStart = delegate (HostID remote, RmiContext rmiContext, short area, short stage, BattleStageLevel stageLevel, System.Collections.Generic.List<System.Guid> teamUnitList) { return false; };
		public CG_RequestUnityStageClearDelegate CG_RequestUnityStageClear = delegate (HostID remote, RmiContext rmiContext, short area, short stage, BattleStageLevel stageLevel, bool isClear, short dieUnitCnt, int killMonsterCount) { return false; };
		public CG_RequestOwnInfiniteTowerInfoDelegate CG_RequestOwnInfiniteTowerInfo = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestInfiniteTowerStartDelegate CG_RequestInfiniteTowerStart = delegate (HostID remote, RmiContext rmiContext, InfiniteTowerProperty prop, short stage, System.Collections.Generic.List<System.Guid> teamUnitList) { return false; };
		public CG_RequestInfiniteTowerClearDelegate CG_RequestInfiniteTowerClear = delegate (HostID remote, RmiContext rmiContext, InfiniteTowerProperty prop, short stage, bool isClear, short dieUnitCnt, int killMonsterCount) { return false; };
		/// <summary>
		/// The default returns false like every other handler, so this message stays unhandled
		/// unless a handler is assigned for it.
		/// </summary>
		public CG_RequestInsertTestGameUnitDelegate CG_RequestInsertTestGameUnit = delegate (HostID remote, RmiContext rmiContext, int cheatType, int unitReferenceIndex, int rating, int promotion, int unitLevel) { return false; };
		public CG_RequestOwnGameUnitListDelegate CG_RequestOwnGameUnitList = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestGameUnitSafeLockToggleDelegate CG_RequestGameUnitSafeLockToggle = delegate (HostID remote, RmiContext rmiContext, System.Guid unitUUID) { return false; };
		/// <summary>
		/// materialList is passed through as received, and its length is not bounded here.
		/// </summary>
		public CG_RequestGameUnitEnhanceDelegate CG_RequestGameUnitEnhance = delegate (HostID remote, RmiContext rmiContext, System.Guid targetUUID, System.Collections.Generic.List<System.Guid> materialList, PacketSpecialtyType specialtyType, int specialtyValue) { return false; };
		public CG_RequestGameUnitEvolveDelegate CG_RequestGameUnitEvolve = delegate (HostID remote, RmiContext rmiContext, System.Guid targetUUID, System.Collections.Generic.List<System.Guid> materialList) { return false; };
		public CG_RequestGameUnitPromoteDelegate CG_RequestGameUnitPromote = delegate (HostID remote, RmiContext rmiContext, System.Guid targetUUID, PacketSpecialtyType specialtyType, int specialtyValue) { return false; };
		public CG_RequestGameUnitCombineDelegate CG_RequestGameUnitCombine = delegate (HostID remote, RmiContext rmiContext, System.Guid materialUUID1, System.Guid materialUUID2) { return false; };
		public CG_RequestGameUnitPassiveSkillMergeDelegate CG_RequestGameUnitPassiveSkillMerge = delegate (HostID remote, RmiContext rmiContext, System.Guid baseUnitUUID, System.Guid materialUnitUUID) { return false; };
		public CG_RequestGameUnitPassiveSkillResetDelegate CG_RequestGameUnitPassiveSkillReset = delegate (HostID remote, RmiContext rmiContext, System.Guid unitUUID, Soul_PassiveSkill_Pos unitSkillPosition) { return false; };
		public CG_RequestGameUnitActiveSkillEnhanceDelegate CG_RequestGameUnitActiveSkillEnhance = delegate (HostID remote, RmiContext rmiContext, System.Guid unitUUID, Soul_ActiveSkill_Pos unitSkillPosition, PacketSpecialtyType specialtyType, int specialtyValue) { return false; };
		public CG_RequestGameUnitActiveSkillEnhanceMaxDelegate CG_RequestGameUnitActiveSkillEnhanceMax = delegate (HostID remote, RmiContext rmiContext, System.Guid unitUUID, Soul_ActiveSkill_Pos unitSkillPosition) { return false; };
		public CG_RequestOwnEquipmentListDelegate CG_RequestOwnEquipmentList = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestInstallEquipmentDelegate CG_RequestInstallEquipment = delegate (HostID remote, RmiContext rmiContext, System.Guid equipmentUUID, System.Guid targetUnitUUID, PacketSpecialtyType specialtyType, int specialtyValue) { return false; };
		public CG_RequestUninstallEquipmentDelegate CG_RequestUninstallEquipment = delegate (HostID remote, RmiContext rmiContext, System.Guid equipmentUUID, System.Guid targetUnitUUID) { return false; };
		public CG_RequestEnhanceEquipmentDelegate CG_RequestEnhanceEquipment = delegate (HostID remote, RmiContext rmiContext, System.Guid equipmentUUID, System.Guid targetUnitUUID, bool isEquiped, int itemIdx) { return false; };
		/// <summary>
		/// The parameter is spelled matrialUnitList in the delegate signature. Keep that spelling
		/// when writing a matching handler.
		/// </summary>
		public CG_RequestSmeltingEquipmentDelegate CG_RequestSmeltingEquipment = delegate (HostID remote, RmiContext rmiContext, System.Guid equipmentUUID, System.Collections.Generic.List<System.Guid> matrialUnitList, System.Guid targetUnitUUID, bool isEquiped) { return false; };
		public CG_RequestPromotionEquipmentDelegate CG_RequestPromotionEquipment = delegate (HostID remote, RmiContext rmiContext, System.Guid equipmentUUID, bool bPremium, System.Guid targetUnitUUID, bool isEquiped) { return false; };
		/// <summary>
		/// enhanceCount arrives as a plain int, so zero or a negative count reaches the handler
		/// unchanged.
		/// </summary>
		public CG_RequestAutoEnhancEquipmentDelegate CG_RequestAutoEnhancEquipment = delegate (HostID remote, RmiContext rmiContext, System.Guid equipmentUUID, System.Guid targetUnitUUID, bool isEquiped, int enhanceCount, int itemIdx) { return false; };
		public CG_RequestOwnGameItemListDelegate CG_RequestOwnGameItemList = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_BuyJewelDelegate CG_BuyJewel = delegate (HostID remote, RmiContext rmiContext, int buyID) { return false; };
		public CG_BuyGoldDelegate CG_BuyGold = delegate (HostID remote, RmiContext rmiContext, int buyID) { return false; };
		public CG_BuyRandomUnitDelegate CG_BuyRandomUnit = delegate (HostID remote, RmiContext rmiContext, int buyID, bool useFree, PacketSpecialtyType specialtyType, int specialtyValue) { return false; };
		public CG_BuyStaminaDelegate CG_BuyStamina = delegate (HostID remote, RmiContext rmiContext, int buyID) { return false; };
		public CG_BuyRandomEquipmentDelegate CG_BuyRandomEquipment = delegate (HostID remote, RmiContext rmiContext, int buyID) { return false; };
		public CG_BuyGameUnitSlotDelegate CG_BuyGameUnitSlot = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_BuyEquipmentSlotDelegate CG_BuyEquipmentSlot = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_BuyNormalProductDelegate CG_BuyNormalProduct = delegate (HostID remote, RmiContext rmiContext, int buyID) { return false; };
		public CG_BuyUnitSkillPointDelegate CG_BuyUnitSkillPoint = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_BuyPremiumServiceDelegate CG_BuyPremiumService = delegate (HostID remote, RmiContext rmiContext, int buyID) { return false; };
		public CG_SellUnitDelegate CG_SellUnit = delegate (HostID remote, RmiContext rmiContext, System.Guid unitUUID) { return false; };
		/// <summary>
		/// The three sell handlers take a list of ids, a list of SellItemInfo entries, or a
		/// reference index with a count. They are separate fields, so each must be assigned on its
		/// own.
		/// </summary>
		public CG_SellEquipmentDelegate CG_SellEquipment = delegate (HostID remote, RmiContext rmiContext, System.Collections.Generic.List<System.Guid> equipmentList) { return false; };
		public CG_SellItemDelegate CG_SellItem = delegate (HostID remote, RmiContext rmiContext, System.Collections.Generic.List<SellItemInfo> itemList) { return false; };
		public CG_SellGameItemDelegate CG_SellGameItem = delegate (HostID remote, RmiContext rmiContext, int referenceIndex, int count) { return false; };
		public CG_RequestMainQuestInfoDelegate CG_RequestMainQuestInfo = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestMainQuestAcceptDelegate CG_RequestMainQuestAccept = delegate (HostID remote, RmiContext rmiContext, int questIndex, bool isAccept) { return false; };
		public CG_RequestMainQuestStatusUpdateDelegate CG_RequestMainQuestStatusUpdate = delegate (HostID remote, RmiContext rmiContext, int questIndex, int conditionValue1, int conditionValue2) { return false; };
		public CG_RequestMainQuestRewardDelegate CG_RequestMainQuestReward = delegate (HostID remote, RmiContext rmiContext, int questIndex, PacketSpecialtyType specialtyType, int specialtyValue) { return false; };
		/// <summary>
		/// The default returns false, so this message is reported as unhandled when no handler is
		/// assigned.
		/// </summary>
		public CG_ForceMainQuestResetForTestUseDelegate CG_ForceMainQuestResetForTestUse = delegate (HostID remote, RmiContext rmiContext, int questIndex) { return false; };
		public CG_RequestUnitGuideBookInfoDelegate CG_RequestUnitGuideBookInfo = delegate (HostID remote, RmiContext rmiContext, SoulProperty unitProperty) { return false; };
		public CG_RequestMailListDelegate CG_RequestMailList = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestMailConfirmDelegate CG_RequestMailConfirm = delegate (HostID remote, RmiContext rmiContext, System.Guid mailUUID) { return false; };
		public CG_RequestMailCheckDelegate CG_RequestMailCheck = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestMailConfirmAllDelegate CG_RequestMailConfirmAll = delegate (HostID remote, RmiContext rmiContext, MailCategoryType type) { return false; };
		public CG_RequestOwnHeroListDelegate CG_RequestOwnHeroList = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestHeroEquipDelegate CG_RequestHeroEquip = delegate (HostID remote, RmiContext rmiContext, int heroRepIndex) { return false; };
		public CG_RequestCurrentEquippedHeroDelegate CG_RequestCurrentEquippedHero = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestCurrentHeroQuestInfoDelegate CG_RequestCurrentHeroQuestInfo = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestCurrentHeroQuestAcceptDelegate CG_RequestCurrentHeroQuestAccept = delegate (HostID remote, RmiContext rmiContext, int questIndex) { return false; };
		public CG_RequestCurrentHeroQuestStatusUpdateDelegate CG_RequestCurrentHeroQuestStatusUpdate = delegate (HostID remote, RmiContext rmiContext, int questIndex, int conditionValue1, int conditionValue2) { return false; };
		public CG_RequestCurrentHeroQuestRewardDelegate CG_RequestCurrentHeroQuestReward = delegate (HostID remote, RmiContext rmiContext, int questIndex) { return false; };
		public CG_RequestHeroStageStartDelegate CG_RequestHeroStageStart = delegate (HostID remote, RmiContext rmiContext, short area, short stage, System.Collections.Generic.List<System.Guid> teamUnitList) { return false; };
		public CG_RequestHeroStageClearDelegate CG_RequestHeroStageClear = delegate (HostID remote, RmiContext rmiContext, short area, short stage, bool isClear, int killMonsterCount) { return false; };
		public CG_RequestOwnSoulPieceInfoDelegate CG_RequestOwnSoulPieceInfo = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestBuildSoulWithPieceDelegate CG_RequestBuildSoulWithPiece = delegate (HostID remote, RmiContext rmiContext, int pieceIndex) { return false; };
		public CG_RequestBuildSoulConditionDelegate CG_RequestBuildSoulCondition = delegate (HostID remote, RmiContext rmiContext, int pieceIndex) { return false; };
		public CG_RequestBuildSoulCompleteWithArcaneStoneDelegate CG_RequestBuildSoulCompleteWithArcaneStone = delegate (HostID remote, RmiContext rmiContext, int pieceIndex) { return false; };
		public CG_RequestArenaInfoDelegate CG_RequestArenaInfo = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestArenaRandomOpponentListDelegate CG_RequestArenaRandomOpponentList = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestArenaOpponentInfoDelegate CG_RequestArenaOpponentInfo = delegate (HostID remote, RmiContext rmiContext, System.Guid oppUserUUID) { return false; };
		public CG_RequestArenaMatchStartDelegate CG_RequestArenaMatchStart = delegate (HostID remote, RmiContext rmiContext, System.Guid oppUserUUID) { return false; };
		public CG_RequestArenaMatchClearDelegate CG_RequestArenaMatchClear = delegate (HostID remote, RmiContext rmiContext, bool youWin) { return false; };
		public CG_RequestArenaTopRankerListDelegate CG_RequestArenaTopRankerList = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestArenaMatchRecordListDelegate CG_RequestArenaMatchRecordList = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestArenaResetPlayableTimeDelegate CG_RequestArenaResetPlayableTime = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestArenaPlayCountRefillDelegate CG_RequestArenaPlayCountRefill = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestArenaOpponentDetailInfoDelegate CG_RequestArenaOpponentDetailInfo = delegate (HostID remote, RmiContext rmiContext, System.Guid oppUserUUID) { return false; };
		public CG_RequestOwnRankDelegate CG_RequestOwnRank = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestOwnLeagueRankDelegate CG_RequestOwnLeagueRank = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestPvpHistoryDelegate CG_RequestPvpHistory = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestRandomOpponentDelegate CG_RequestRandomOpponent = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestLeagueJoinDelegate CG_RequestLeagueJoin = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestOwnGameTowerListDelegate CG_RequestOwnGameTowerList = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestOwnGameTeamTowerInfoDelegate CG_RequestOwnGameTeamTowerInfo = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestDeployTowerUnitDelegate CG_RequestDeployTowerUnit = delegate (HostID remote, RmiContext rmiContext, System.Guid towerUUID, short slotPosition) { return false; };
		public CG_RequestRetireTowerUnitDelegate CG_RequestRetireTowerUnit = delegate (HostID remote, RmiContext rmiContext, short slotPosition) { return false; };
		public CG_RequestChangeTowerUnitDeploymentDelegate CG_RequestChangeTowerUnitDeployment = delegate (HostID remote, RmiContext rmiContext, short prevSlotPosition, short newSlotPosition) { return false; };
		public CG_RequestGameTowerSellDelegate CG_RequestGameTowerSell = delegate (HostID remote, RmiContext rmiContext, System.Guid towerUUID) { return false; };
		public CG_RequestTowerEnhanceDelegate CG_RequestTowerEnhance = delegate (HostID remote, RmiContext rmiContext, System.Guid targetUUID) { return false; };
		public CG_RequestTowerEvolveDelegate CG_RequestTowerEvolve = delegate (HostID remote, RmiContext rmiContext, System.Guid targetUUID) { return false; };
		public CG_RequestCurrentRandomMatchStartDelegate CG_RequestCurrentRandomMatchStart = delegate (HostID remote, RmiContext rmiContext, System.Guid currentOpponent) { return false; };
		public CG_RequestCurrentRandomMatchClearDelegate CG_RequestCurrentRandomMatchClear = delegate (HostID remote, RmiContext rmiContext, bool youWin, short dieUnitCnt) { return false; };
		public CG_RequestDailyAttendanceInfoDelegate CG_RequestDailyAttendanceInfo = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestDailyAttendanceRewardDelegate CG_RequestDailyAttendanceReward = delegate (HostID remote, RmiContext rmiContext, short attendanceDay, PacketSpecialtyType specialtyType, int specialtyValue) { return false; };
		public CG_RequestDailyMissionInfoDelegate CG_RequestDailyMissionInfo = delegate (HostID remote, RmiContext rmiContext, MissionStatus status) { return false; };
		public CG_RequestDailyMissionRewardDelegate CG_RequestDailyMissionReward = delegate (HostID remote, RmiContext rmiContext, MissionType type, MissionStatus status) { return false; };
		public CG_RequestAchievementInfoDelegate CG_RequestAchievementInfo = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestAchievementRewardDelegate CG_RequestAchievementReward = delegate (HostID remote, RmiContext rmiContext, AchievementType type) { return false; };
		public CG_RequestEquipmentMissionInfoDelegate CG_RequestEquipmentMissionInfo = delegate (HostID remote, RmiContext rmiContext, int equipmentMissionID) { return false; };
		public CG_RequestEquipmentMissionRewardDelegate CG_RequestEquipmentMissionReward = delegate (HostID remote, RmiContext rmiContext, int equipmentMissionID) { return false; };
		public CG_RequestEquipmentMissionNotifiyDelegate CG_RequestEquipmentMissionNotifiy = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestStoryStageClearByClearTicketDelegate CG_RequestStoryStageClearByClearTicket = delegate (HostID remote, RmiContext rmiContext, short area, short stage, BattleStageLevel stageLevel, short ticketCount) { return false; };
		public CG_RequestCurrentHeroQuestCheatClearDelegate CG_RequestCurrentHeroQuestCheatClear = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestPvpOpponentVisitDelegate CG_RequestPvpOpponentVisit = delegate (HostID remote, RmiContext rmiContext, System.Guid logUUID) { return false; };
		public CG_RequestPvpHistoryRewardDelegate CG_RequestPvpHistoryReward = delegate (HostID remote, RmiContext rmiContext, System.Guid logUUID) { return false; };
		public CG_RequestPvpRevengeMatchStartDelegate CG_RequestPvpRevengeMatchStart = delegate (HostID remote, RmiContext rmiContext, System.Guid logUUID) { return false; };
		public CG_RequestPvpRevengeMatchClearDelegate CG_RequestPvpRevengeMatchClear = delegate (HostID remote, RmiContext rmiContext, bool youWin, short dieUnitCnt) { return false; };
		public CG_RequestNormalShopListDelegate CG_RequestNormalShopList = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestNormalShopRefreshByJewelDelegate CG_RequestNormalShopRefreshByJewel = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestNormalShopSlotUnlockDelegate CG_RequestNormalShopSlotUnlock = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_BuyNormalShopProductDelegate CG_BuyNormalShopProduct = delegate (HostID remote, RmiContext rmiContext, int slotIndex) { return false; };
		public CG_RequestSecretShopListDelegate CG_RequestSecretShopList = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestSecretShopRefreshByJewelDelegate CG_RequestSecretShopRefreshByJewel = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestSecretShopSlotUnlockDelegate CG_RequestSecretShopSlotUnlock = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_BuySecretShopProductDelegate CG_BuySecretShopProduct = delegate (HostID remote, RmiContext rmiContext, int slotIndex) { return false; };
		public CG_RequestArenaShopListDelegate CG_RequestArenaShopList = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestArenaShopRefreshByTopazDelegate CG_RequestArenaShopRefreshByTopaz = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestArenaShopSlotUnlockDelegate CG_RequestArenaShopSlotUnlock = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_BuyArenaShopProductDelegate CG_BuyArenaShopProduct = delegate (HostID remote, RmiContext rmiContext, int slotIndex) { return false; };
		public CG_RequestRubyShopListDelegate CG_RequestRubyShopList = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestRubyShopRefreshByRubyDelegate CG_RequestRubyShopRefreshByRuby = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestRubyShopSlotUnlockDelegate CG_RequestRubyShopSlotUnlock = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_BuyRubyShopProductDelegate CG_BuyRubyShopProduct = delegate (HostID remote, RmiContext rmiContext, int slotIndex) { return false; };
		public CG_RequestRandomSoulFreeCouponInfoDelegate CG_RequestRandomSoulFreeCouponInfo = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestOtherUserGameUnitListDelegate CG_RequestOtherUserGameUnitList = delegate (HostID remote, RmiContext rmiContext, System.Guid otherUserUUID) { return false; };
		public CG_RequestOpponentVisitDelegate CG_RequestOpponentVisit = delegate (HostID remote, RmiContext rmiContext, System.Guid opponentLoginID) { return false; };
		public CG_RequestTutorialSequenceDelegate CG_RequestTutorialSequence = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestTutorialSequenceUpdateDelegate CG_RequestTutorialSequenceUpdate = delegate (HostID remote, RmiContext rmiContext, short sequenceIndex) { return false; };
		public CG_RequestBattleTutorialSkipDelegate CG_RequestBattleTutorialSkip = delegate (HostID remote, RmiContext rmiContext, PacketSpecialtyType specialtyType, int specialtyValue) { return false; };
		public CG_RequestBattleTutorialCompleteDelegate CG_RequestBattleTutorialComplete = delegate (HostID remote, RmiContext rmiContext, PacketSpecialtyType specialtyType, int specialtyValue) { return false; };
		public CG_RequestBattleTutorialRewindDelegate CG_RequestBattleTutorialRewind = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestSoulCombineStartDelegate CG_RequestSoulCombineStart = delegate (HostID remote, RmiContext rmiContext, int baseid, System.Collections.Generic.List<System.Guid> materialList) { return false; };
		public CG_RequestCurrentGameTeamInfoDelegate CG_RequestCurrentGameTeamInfo = delegate (HostID remote, RmiContext rmiContext, GameTeamDBType gameTeamType) { return false; };
		public CG_RequestCurrentGameTeamUpdateDelegate CG_RequestCurrentGameTeamUpdate = delegate (HostID remote, RmiContext rmiContext, GameTeamDBType gameTeamType, System.Guid leaderUnit, System.Collections.Generic.List<System.Guid> teamUnitList) { return false; };
		/// <summary>
		/// The GG_ handlers share this stub with the CG_ ones. They are dispatched through the same
		/// class, so their defaults also report the message as unhandled until they are assigned.
		/// </summary>
		public GG_NotifyAuthResultDelegate GG_NotifyAuthResult = delegate (HostID remote, RmiContext rmiContext, string fenretoPlayerID, HostID userRemote, bool result, bool selectResult, AuthUserInfo authUserInfo) { return false; };
		public GG_NotifyAdoAuthSelectResultDelegate GG_NotifyAdoAuthSelectResult = delegate (HostID remote, RmiContext rmiContext, AdoAuthResult resultData, AuthUserInfo userinfo) { return false; };
		public GG_NotifyAdoAuthInsertResultDelegate GG_NotifyAdoAuthInsertResult = delegate (HostID remote, RmiContext rmiContext, AdoAuthResult resultData, AuthUserInfo userinfo) { return false; };
		public GG_NotifyAdoAuthDeleteResultDelegate GG_NotifyAdoAuthDeleteResult = delegate (HostID remote, RmiContext rmiContext, AdoAuthResult resultData, AuthUserInfo userinfo) { return false; };
		public CG_RequestFenretoAuthDelegate CG_RequestFenretoAuth = delegate (HostID remote, RmiContext rmiContext, string fenretoPlayerID, string gameToken) { return false; };
		public CG_RequestBillingInitializeDelegate CG_RequestBillingInitialize = delegate (HostID remote, RmiContext rmiContext, BillingInitializeData initData) { return false; };
		public CG_RequestBillingVerifyDelegate CG_RequestBillingVerify = delegate (HostID remote, RmiContext rmiContext, BillingVerifyData verifyData) { return false; };
		public CG_RequestCouponVerifyDelegate CG_RequestCouponVerify = delegate (HostID remote, RmiContext rmiContext, CouponVerifyData couponData) { return false; };
		public CG_RequestDropOutDelegate CG_RequestDropOut = delegate (HostID remote, RmiContext rmiContext, string fenretoPlayerID) { return false; };
		public CG_RequestLeftTopMenuStatusDelegate CG_RequestLeftTopMenuStatus = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestGatherInfoDelegate CG_RequestGatherInfo = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestGatherStartDelegate CG_RequestGatherStart = delegate (HostID remote, RmiContext rmiContext, ItemType type) { return false; };
		public CG_RequestGatherLevelUpDelegate CG_RequestGatherLevelUp = delegate (HostID remote, RmiContext rmiContext, ItemType type) { return false; };
		public CG_RequestLeagueJoinDummyDelegate CG_RequestLeagueJoinDummy = delegate (HostID remote, RmiContext rmiContext, int rankingPoint) { return false; };
		public CG_RequestEventListDelegate CG_RequestEventList = delegate (HostID remote, RmiContext rmiContext, int country_code, int language_code) { return false; };
		public CG_RequestExpansionEventListDelegate CG_RequestExpansionEventList = delegate (HostID remote, RmiContext rmiContext, int country_code, int language_code) { return false; };
		public CG_RequestExpansionEventRewardDelegate CG_RequestExpansionEventReward = delegate (HostID remote, RmiContext rmiContext, int country_code, int language_code, ExpansionEventType eventType, short rewardIndex) { return false; };
		public CG_RequestNoticeListDelegate CG_RequestNoticeList = delegate (HostID remote, RmiContext rmiContext, int country_code, int language_code) { return false; };
		public CG_RequestMainQuestReplayDelegate CG_RequestMainQuestReplay = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestHeroQuestReplayDelegate CG_RequestHeroQuestReplay = delegate (HostID remote, RmiContext rmiContext, int heroRefIndex) { return false; };
		public CG_RequestSpecialSummonSoulInfoDelegate CG_RequestSpecialSummonSoulInfo = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestSpecialSummonSoulResetDelegate CG_RequestSpecialSummonSoulReset = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_BuySpecialSummonSoulDelegate CG_BuySpecialSummonSoul = delegate (HostID remote, RmiContext rmiContext, short pickIndex) { return false; };
		public CG_BuyPackageDelegate CG_BuyPackage = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestLastSentPacketRetryDelegate CG_RequestLastSentPacketRetry = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestNewbieInfoDelegate CG_RequestNewbieInfo = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestComebackInfoDelegate CG_RequestComebackInfo = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestFacebookPostingInfoDelegate CG_RequestFacebookPostingInfo = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestNewbieRewardDelegate CG_RequestNewbieReward = delegate (HostID remote, RmiContext rmiContext, int missionID) { return false; };
		public CG_RequestComebackRewardDelegate CG_RequestComebackReward = delegate (HostID remote, RmiContext rmiContext, int missionID) { return false; };
		public CG_RequestFacebookPostingRewardDelegate CG_RequestFacebookPostingReward = delegate (HostID remote, RmiContext rmiContext, int missionID) { return false; };
		public CG_RequestGuildOwnUserInfoDelegate CG_RequestGuildOwnUserInfo = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestGuildInfoDelegate CG_RequestGuildInfo = delegate (HostID remote, RmiContext rmiContext, System.Guid guildUUID) { return false; };
		public CG_RequestGuildPreviewDelegate CG_RequestGuildPreview = delegate (HostID remote, RmiContext rmiContext, System.Guid guildUUID) { return false; };
		public CG_RequestGuildRecommendedListDelegate CG_RequestGuildRecommendedList = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestGuildMemberListDelegate CG_RequestGuildMemberList = delegate (HostID remote, RmiContext rmiContext, System.Guid guildUUID) { return false; };
		public CG_RequestGuildApplicantListDelegate CG_RequestGuildApplicantList = delegate (HostID remote, RmiContext rmiContext, System.Guid guildUUID) { return false; };
		public CG_RequestGuildSearchByNameDelegate CG_RequestGuildSearchByName = delegate (HostID remote, RmiContext rmiContext, string guildName) { return false; };
		public CG_RequestGuildCreateDelegate CG_RequestGuildCreate = delegate (HostID remote, RmiContext rmiContext, GuildSetupInfo setupInfo) { return false; };
		public CG_RequestGuildDisbandDelegate CG_RequestGuildDisband = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestGuildJoinDelegate CG_RequestGuildJoin = delegate (HostID remote, RmiContext rmiContext, System.Guid guildUUID) { return false; };
		public CG_RequestGuildMemberManageDelegate CG_RequestGuildMemberManage = delegate (HostID remote, RmiContext rmiContext, GuildMemberManageAction action, System.Guid destMemberUUID) { return false; };
		public CG_RequestGuildChangeSetupInfoDelegate CG_RequestGuildChangeSetupInfo = delegate (HostID remote, RmiContext rmiContext, GuildSetupInfo setupInfo) { return false; };
		public CG_RequestGuildContributeDelegate CG_RequestGuildContribute = delegate (HostID remote, RmiContext rmiContext, int contribGold, int contribJewel) { return false; };
		public CG_RequestGuildAttendanceDelegate CG_RequestGuildAttendance = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestGuildCheerUpDelegate CG_RequestGuildCheerUp = delegate (HostID remote, RmiContext rmiContext, bool useFree) { return false; };
		public CG_RequestGuildCheerUpResetDelegate CG_RequestGuildCheerUpReset = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestGuildChatEnterDelegate CG_RequestGuildChatEnter = delegate (HostID remote, RmiContext rmiContext, string message) { return false; };
		public CG_RequestGuildChatListDelegate CG_RequestGuildChatList = delegate (HostID remote, RmiContext rmiContext, long lastSeq) { return false; };
		public CG_RequestGuildShopBuyDelegate CG_RequestGuildShopBuy = delegate (HostID remote, RmiContext rmiContext, int productId) { return false; };
		public CG_RequestGuideBoardWriteDelegate CG_RequestGuideBoardWrite = delegate (HostID remote, RmiContext rmiContext, int referenceIndex, string boardText) { return false; };
		public CG_RequestGuideBoardGoodDelegate CG_RequestGuideBoardGood = delegate (HostID remote, RmiContext rmiContext, long boardIndex, int referenceIndex) { return false; };
		public CG_RequestGuideBoardDeleteDelegate CG_RequestGuideBoardDelete = delegate (HostID remote, RmiContext rmiContext, long boardIndex, int referenceIndex) { return false; };
		public CG_RequestGuideBoardListDelegate CG_RequestGuideBoardList = delegate (HostID remote, RmiContext rmiContext, int referenceIndex, long boardIndex) { return false; };
		public CG_RequestLobbyRedDotDelegate CG_RequestLobbyRedDot = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestWeekStagePlayCountRefillByJewelDelegate CG_RequestWeekStagePlayCountRefillByJewel = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestUnityStagePlayCountRefillByJewelDelegate CG_RequestUnityStagePlayCountRefillByJewel = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestExplorerStagePlayCountRefillByJewelDelegate CG_RequestExplorerStagePlayCountRefillByJewel = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestOwnSpecialStageInfosDelegate CG_RequestOwnSpecialStageInfos = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestTutorialBattleStageCompleteDelegate CG_RequestTutorialBattleStageComplete = delegate (HostID remote, RmiContext rmiContext, int stageIndex, PacketSpecialtyType specialtyType, int specialtyValue) { return false; };
		public CG_RequestTutorialBattleStageCompleteStatusDelegate CG_RequestTutorialBattleStageCompleteStatus = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestUserUUIDByNicknameDelegate CG_RequestUserUUIDByNickname = delegate (HostID remote, RmiContext rmiContext, string Nickname) { return false; };
		public GG_NotifyBillingInitializeResultDelegate GG_NotifyBillingInitializeResult = delegate (HostID remote, RmiContext rmiContext, BillingManagerQueueData resultData) { return false; };
		/// <summary>
		/// checkTransactionID is passed to the handler as received. Whether it is honoured depends
		/// entirely on the assigned handler.
		/// </summary>
		public GG_NotifyBillingVerifyResultDelegate GG_NotifyBillingVerifyResult = delegate (HostID remote, RmiContext rmiContext, BillingManagerQueueData resultData, bool checkTransactionID) { return false; };
		public GG_NotifyBillingConsumeResultDelegate GG_NotifyBillingConsumeResult = delegate (HostID remote, RmiContext rmiContext, BillingManagerQueueData resultData) { return false; };
		public GG_NotifyBillingCouponVerifyResultDelegate GG_NotifyBillingCouponVerifyResult = delegate (HostID remote, RmiContext rmiContext, BillingManagerQueueData resultData, bool checkTransactionID) { return false; };
		public CG_RequestGuildBattleLobbyInfoDelegate CG_RequestGuildBattleLobbyInfo = delegate (HostID remote, RmiContext rmiContext, System.Guid guildUUID) { return false; };
		public CG_RequestGuildBattleHistoryDelegate CG_RequestGuildBattleHistory = delegate (HostID remote, RmiContext rmiContext, System.Guid guildUUID) { return false; };
		public CG_RequestGuildBattleTopRankerListDelegate CG_RequestGuildBattleTopRankerList = delegate (HostID remote, RmiContext rmiContext, bool isTop) { return false; };
		public CG_RequestGuildBattleReadyInfoDelegate CG_RequestGuildBattleReadyInfo = delegate (HostID remote, RmiContext rmiContext, System.Guid guildUUID) { return false; };
		public CG_RequestGuildBattleBuyBuffDelegate CG_RequestGuildBattleBuyBuff = delegate (HostID remote, RmiContext rmiContext, System.Guid guildUUID, int guildBattleBuffIndex) { return false; };
		public CG_RequestGuildBattleOpenSlotDelegate CG_RequestGuildBattleOpenSlot = delegate (HostID remote, RmiContext rmiContext, System.Guid guildUUID, short stageIndex) { return false; };
		public CG_RequestGuildBattleMemberUnitInfoDelegate CG_RequestGuildBattleMemberUnitInfo = delegate (HostID remote, RmiContext rmiContext, System.Guid guildUUID, System.Guid memberUUID) { return false; };
		public CG_RequestGuildBattleJoinDelegate CG_RequestGuildBattleJoin = delegate (HostID remote, RmiContext rmiContext, System.Guid guildUUID, System.Collections.Generic.List<GuildBattleDefenseUserData> defenseUsers) { return false; };
		public CG_RequestGuildBattleDefenseInfoDelegate CG_RequestGuildBattleDefenseInfo = delegate (HostID remote, RmiContext rmiContext, System.Guid myGuildUUID, System.Guid viewGuilddUUID) { return false; };
		public CG_RequestGuildBattleDefenseRoughInfoDelegate CG_RequestGuildBattleDefenseRoughInfo = delegate (HostID remote, RmiContext rmiContext, System.Guid viewGuilddUUID) { return false; };
		public CG_RequestGuildBattleMatchStartDelegate CG_RequestGuildBattleMatchStart = delegate (HostID remote, RmiContext rmiContext, System.Guid guildUUID, System.Guid oppGuildUUID, short oppStageSlot, int attackTeamPower) { return false; };
		/// <summary>
		/// The four survivor counts arrive as separate shorts rather than a list, so the handler
		/// signature fixes the team size at four.
		/// </summary>
		public CG_RequestGuildBattleMatchClearDelegate CG_RequestGuildBattleMatchClear = delegate (HostID remote, RmiContext rmiContext, bool youWin, System.Guid guildUUID, short stageIndex, short unit1_alive, short unit2_alive, short unit3_alive, short unit4_alive) { return false; };
		public CG_RequestGuildBattleContributeDelegate CG_RequestGuildBattleContribute = delegate (HostID remote, RmiContext rmiContext, System.Guid guildUUID) { return false; };
		public CG_RequestGuildBattleJoinAcceptDelegate CG_RequestGuildBattleJoinAccept = delegate (HostID remote, RmiContext rmiContext, bool isAccept) { return false; };
		/// <summary>
		/// Reuqest is spelled this way in both the field and the delegate type name. Renaming
		/// either one breaks the pairing with the dispatch code.
		/// </summary>
		public CG_ReuqestChannelUserListDelegate CG_ReuqestChannelUserList = delegate (HostID remote, RmiContext rmiContext, string fenretoPlayerID) { return false; };
		/// <summary>
		/// Dumy is part of the field name as it stands. This handler takes the same arguments as
		/// the match-start handler minus attackTeamPower.
		/// </summary>
		public CG_RequestGuildBattleMatchStartDumyDelegate CG_RequestGuildBattleMatchStartDumy = delegate (HostID remote, RmiContext rmiContext, System.Guid guildUUID, System.Guid oppGuildUUID, short oppStageSlot) { return false; };
		public CG_RequestRouletteInfoDelegate CG_RequestRouletteInfo = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestRoulettePlayDelegate CG_RequestRoulettePlay = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestCrossPromotionDelegate CG_RequestCrossPromotion = delegate (HostID remote, RmiContext rmiContext, string targetPID, string achievementCode) { return false; };
		public GG_NotifyCrossPromotionResultDelegate GG_NotifyCrossPromotionResult = delegate (HostID remote, RmiContext rmiContext, BillingManagerQueueData resultData) { return false; };
		public CG_RequestOpenContentSaveDelegate CG_RequestOpenContentSave = delegate (HostID remote, RmiContext rmiContext, long openContentValue) { return false; };
		public CG_BuyShopItemDelegate CG_BuyShopItem = delegate (HostID remote, RmiContext rmiContext, int buyID, short buyCount) { return false; };
		public CG_RequestExplorerStageClearByClearTicketDelegate CG_RequestExplorerStageClearByClearTicket = delegate (HostID remote, RmiContext rmiContext, short area, short stage, BattleStageLevel stageLevel, short ticketCount) { return false; };
		public CG_RequestFoodEatingDelegate CG_RequestFoodEating = delegate (HostID remote, RmiContext rmiContext, System.Guid targetUnitUUID, System.Collections.Generic.List<FoodEatingInfo> eatingList, PacketSpecialtyType specialtyType, int specialtyValue) { return false; };
		public CG_RequestAllGameTeamInfoDelegate CG_RequestAllGameTeamInfo = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestPremiumServiceRewardDelegate CG_RequestPremiumServiceReward = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestChannelJoinDelegate CG_RequestChannelJoin = delegate (HostID remote, RmiContext rmiContext, short channel) { return false; };
		public CG_RequestChannelChatEnterDelegate CG_RequestChannelChatEnter = delegate (HostID remote, RmiContext rmiContext, string message) { return false; };
		public CG_RequestChannelChatListDelegate CG_RequestChannelChatList = delegate (HostID remote, RmiContext rmiContext, long lastSeq) { return false; };
		public CG_RequestRestaurantInfoDelegate CG_RequestRestaurantInfo = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestRestaurantMakeDelegate CG_RequestRestaurantMake = delegate (HostID remote, RmiContext rmiContext, int itemID) { return false; };
		public CG_RequestRestaurantRewardDelegate CG_RequestRestaurantReward = delegate (HostID remote, RmiContext rmiContext, int itemID) { return false; };
		public CG_RequestRestaurantImmediatelyRewardDelegate CG_RequestRestaurantImmediatelyReward = delegate (HostID remote, RmiContext rmiContext, int itemID) { return false; };
		public CG_RequestMercenarySubmitDelegate CG_RequestMercenarySubmit = delegate (HostID remote, RmiContext rmiContext, System.Guid TargetUUID) { return false; };
		public CG_RequestMercenaryUseDelegate CG_RequestMercenaryUse = delegate (HostID remote, RmiContext rmiContext, System.Guid FriendUUID, System.Guid TargetUUID) { return false; };
		public CG_RequestMercenaryInfoDelegate CG_RequestMercenaryInfo = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestMercenaryReleaseDelegate CG_RequestMercenaryRelease = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestDecorationInfoDelegate CG_RequestDecorationInfo = delegate (HostID remote, RmiContext rmiContext, System.Guid TargetUUID) { return false; };
		public CG_RequestMaterialCombineDelegate CG_RequestMaterialCombine = delegate (HostID remote, RmiContext rmiContext, int itemID) { return false; };
		public CG_RequestVisitLobbyInfoDelegate CG_RequestVisitLobbyInfo = delegate (HostID remote, RmiContext rmiContext, System.Guid TargetUUID) { return false; };
		public CG_RequestTutorialSoulListSequcenceDelegate CG_RequestTutorialSoulListSequcence = delegate (HostID remote, RmiContext rmiContext) { return false; };
		/// <summary>
		/// sequenceIndex is an sbyte here, while the other tutorial sequence update uses a short.
		/// Handlers for the two cannot share one signature.
		/// </summary>
		public CG_RequestTutorialSoulListSequcenceUpdateDelegate CG_RequestTutorialSoulListSequcenceUpdate = delegate (HostID remote, RmiContext rmiContext, sbyte sequenceIndex) { return false; };
		public CG_RequestFriendListDelegate CG_RequestFriendList = delegate (HostID remote, RmiContext rmiContext) { return false; };
		public CG_RequestFriendRecommendListDelegate CG_RequestFriendRecommendList = delegate (HostID remote, RmiContext rmiContext, bool requestFriend) { return false; };
		public CG_RequestFriendSearchNameDelegate CG_RequestFriendSearchName = delegate (HostID remote, RmiContext rmiContext, string targetNickName) { return false; };
		public CG_RequestFriendApplyDelegate CG_RequestFriendApply = delegate (HostID remote, RmiContext rmiContext, System.Guid targetUUID) { return false; };
		public CG_RequestFriendFacebookApplyDelegate CG_RequestFriendFacebookApply = delegate (HostID remote, RmiContext rmiContext, string fenretoPID) { return false; };
		public CG_RequestFriendApproveDelegate CG_RequestFriendApprove = delegate (HostID remote, RmiContext rmiContext, System.Guid targetUUID) { return false; };
		public CG_RequestFriendRefuseDelegate CG_RequestFriendRefuse = delegate (HostID remote, RmiContext rmiContext, System.Guid targetUUID) { return false; };
		public CG_RequestFriendRemoveDelegate CG_RequestFriendRemove = delegate (HostID remote, RmiContext rmiContext, System.Guid targetUUID) { return false; };
		public CG_RequestFriendPointSendDelegate CG_RequestFriendPointSend = delegate (HostID remote, RmiContext rmiContext, System.Guid targetUUID) { return false; };
		public CG_RequestFriendPointRewardDelegate CG_RequestFriendPointReward = delegate (HostID remote, RmiContext rmiContext, System.Guid targetUUID) { return false; };
		public CG_RequestPerfectClearInfoDelegate CG_RequestPerfectClearInfo = delegate (HostID remote, RmiContext rmiContext) { return false; };
		}
}
