/*
 * Holds the message-name strings that Proxy keeps as constants, on top of the Nettention.Proud
 * RmiProxy base, one string per remote call name. Each value repeats its own identifier with the
 * RmiName_ prefix removed, so RmiName_CG_LoginOK holds "CG_LoginOK". Names starting GC_ stand
 * alone. Names starting CG_ come as an OK name directly followed by the Cancel name for the same
 * request, except CG_LogoutCancel and CG_RequestLastSentPacketRetryCancel. There are no methods
 * and no mutable state, so no call order applies; the constants can be read at any time.
 */
namespace PrireNia
{
	public partial class Proxy : Nettention.Proud.RmiProxy
	{
		/// <summary>
		/// This is the first entry, and one of the GC_ names with no OK or Cancel partner.
		/// RmiName_First at the end of the list repeats this text as a separate literal, so editing
		/// this string leaves that one unchanged.
		/// </summary>
		const string RmiName_GC_ForceLogout = "GC_ForceLogout";
		/// <summary>
		/// The login pair begins here, and it shows the shape of nearly the whole list: the OK name
		/// comes first and its Cancel name follows on the next line. Swapping the trailing OK for
		/// Cancel gives the partner, e.g. CG_LoginOK becomes CG_LoginCancel.
		/// </summary>
		const string RmiName_CG_LoginOK = "CG_LoginOK";
		const string RmiName_CG_LoginCancel = "CG_LoginCancel";
		/// <summary>
		/// CG_LoginInstantlyOK starts with the same CG_Login text as the pair above. A test like
		/// StartsWith("CG_Login") therefore matches four values here, and only a full,
		/// case-sensitive comparison separates CG_LoginOK from CG_LoginInstantlyOK.
		/// </summary>
		const string RmiName_CG_LoginInstantlyOK = "CG_LoginInstantlyOK";
		const string RmiName_CG_LoginInstantlyCancel = "CG_LoginInstantlyCancel";
		/// <summary>
		/// This is one of the two CG_ names with no OK partner. Swapping Cancel for OK here yields
		/// CG_LogoutOK, and no constant in the list holds that string.
		/// </summary>
		const string RmiName_CG_LogoutCancel = "CG_LogoutCancel";
		/// <summary>
		/// The heartbeat pair, like the login and register names, has no Request word after CG_.
		/// Many names further down begin CG_Request, CG_Buy or CG_Sell instead.
		/// </summary>
		const string RmiName_CG_HeartbeatOK = "CG_HeartbeatOK";
		const string RmiName_CG_HeartbeatCancel = "CG_HeartbeatCancel";
		/// <summary>
		/// CG_RegisterUserOK and CG_RegisterNicknameOK differ only after CG_Register, so a lookup
		/// keyed on that shared start cannot tell the two pairs apart.
		/// </summary>
		const string RmiName_CG_RegisterUserOK = "CG_RegisterUserOK";
		const string RmiName_CG_RegisterUserCancel = "CG_RegisterUserCancel";
		const string RmiName_CG_RegisterNicknameOK = "CG_RegisterNicknameOK";
		const string RmiName_CG_RegisterNicknameCancel = "CG_RegisterNicknameCancel";
		/// <summary>
		/// This is the first name in the list to start with CG_Request. From here most request
		/// names follow CG_Request, then a subject, then OK or Cancel.
		/// </summary>
		const string RmiName_CG_RequestOwnMoneyInfoOK = "CG_RequestOwnMoneyInfoOK";
		const string RmiName_CG_RequestOwnMoneyInfoCancel = "CG_RequestOwnMoneyInfoCancel";
		/// <summary>
		/// These are three GC_ names in a row, none with an OK or Cancel form. They break the
		/// steady OK/Cancel alternation, so an OK name's position no longer indicates whether its
		/// neighbours are its partners; the suffix does.
		/// </summary>
		const string RmiName_GC_NotifyUserExpUpdate = "GC_NotifyUserExpUpdate";
		const string RmiName_GC_NotifyUserLevelUp = "GC_NotifyUserLevelUp";
		const string RmiName_GC_NotifyUserVIPExpUpdate = "GC_NotifyUserVIPExpUpdate";
		/// <summary>
		/// The story stage names cover list, start and clear, each as an OK/Cancel pair. The
		/// explorer, week and unity stage blocks that follow repeat the same three steps in the
		/// same order, so CG_RequestStoryStageStartOK maps to CG_RequestWeekStageStartOK by
		/// swapping Story for Week.
		/// </summary>
		const string RmiName_CG_RequestOwnStoryStageListOK = "CG_RequestOwnStoryStageListOK";
		const string RmiName_CG_RequestOwnStoryStageListCancel = "CG_RequestOwnStoryStageListCancel";
		const string RmiName_CG_RequestStoryStageStartOK = "CG_RequestStoryStageStartOK";
		const string RmiName_CG_RequestStoryStageStartCancel = "CG_RequestStoryStageStartCancel";
		const string RmiName_CG_RequestStoryStageClearOK = "CG_RequestStoryStageClearOK";
		const string RmiName_CG_RequestStoryStageClearCancel = "CG_RequestStoryStageClearCancel";
		/// <summary>
		/// The explorer stage block has the same shape as the story block. The explorer
		/// clear-by-ticket pair is declared much later, not beside these names.
		/// </summary>
		const string RmiName_CG_RequestOwnExplorerStageListOK = "CG_RequestOwnExplorerStageListOK";
		const string RmiName_CG_RequestOwnExplorerStageListCancel = "CG_RequestOwnExplorerStageListCancel";
		const string RmiName_CG_RequestExplorerStageStartOK = "CG_RequestExplorerStageStartOK";
		const string RmiName_CG_RequestExplorerStageStartCancel = "CG_RequestExplorerStageStartCancel";
		const string RmiName_CG_RequestExplorerStageClearOK = "CG_RequestExplorerStageClearOK";
		const string RmiName_CG_RequestExplorerStageClearCancel = "CG_RequestExplorerStageClearCancel";
		/// <summary>
		/// The week stage block has the same three pairs. Its play-count refill pair sits further
		/// down, grouped with the unity and explorer refill pairs.
		/// </summary>
		const string RmiName_CG_RequestOwnWeekStageListOK = "CG_RequestOwnWeekStageListOK";
		const string RmiName_CG_RequestOwnWeekStageListCancel = "CG_RequestOwnWeekStageListCancel";
		const string RmiName_CG_RequestWeekStageStartOK = "CG_RequestWeekStageStartOK";
		const string RmiName_CG_RequestWeekStageStartCancel = "CG_RequestWeekStageStartCancel";
		const string RmiName_CG_RequestWeekStageClearOK = "CG_RequestWeekStageClearOK";
		const string RmiName_CG_RequestWeekStageClearCancel = "CG_RequestWeekStageClearCancel";
		/// <summary>
		/// The unity stage block closes a run of four stage families with list, start and clear
		/// pairs each: twenty-four constants from the story list OK name through this block's clear
		/// Cancel name.
		/// </summary>
		const string RmiName_CG_RequestOwnUnityStageListOK = "CG_RequestOwnUnityStageListOK";
		const string RmiName_CG_RequestOwnUnityStageListCancel = "CG_RequestOwnUnityStageListCancel";
		const string RmiName_CG_RequestUnityStageStartOK = "CG_RequestUnityStageStartOK";
		const string RmiName_CG_RequestUnityStageStartCancel = "CG_RequestUnityStageStartCancel";
		const string RmiName_CG_RequestUnityStageClearOK = "CG_RequestUnityStageClearOK";
		const string RmiName_CG_RequestUnityStageClearCancel = "CG_RequestUnityStageClearCancel";
		/// <summary>
		/// The insert-test-unit pair heads the game unit names as a pair of its own. The unit list
		/// pair follows it, and the unit level-up notification breaks the pairing right after.
		/// </summary>
		const string RmiName_CG_RequestInsertTestGameUnitOK = "CG_RequestInsertTestGameUnitOK";
		const string RmiName_CG_RequestInsertTestGameUnitCancel = "CG_RequestInsertTestGameUnitCancel";
		const string RmiName_CG_RequestOwnGameUnitListOK = "CG_RequestOwnGameUnitListOK";
		const string RmiName_CG_RequestOwnGameUnitListCancel = "CG_RequestOwnGameUnitListCancel";
		/// <summary>
		/// This lone GC_ name sits inside the game unit block, between the list pair and the
		/// safe-lock pair.
		/// </summary>
		const string RmiName_GC_NotifyGameUnitLevelUp = "GC_NotifyGameUnitLevelUp";
		/// <summary>
		/// These are the game unit action pairs: safe lock, enhance, evolve, promote, combine,
		/// passive skill merge and reset, active skill enhance and enhance-max.
		/// CG_RequestGameUnitActiveSkillEnhanceOK and CG_RequestGameUnitActiveSkillEnhanceMaxOK
		/// share everything up to Enhance and differ only by Max before the suffix, so only a
		/// whole-string match keeps them apart.
		/// </summary>
		const string RmiName_CG_RequestGameUnitSafeLockToggleOK = "CG_RequestGameUnitSafeLockToggleOK";
		const string RmiName_CG_RequestGameUnitSafeLockToggleCancel = "CG_RequestGameUnitSafeLockToggleCancel";
		const string RmiName_CG_RequestGameUnitEnhanceOK = "CG_RequestGameUnitEnhanceOK";
		const string RmiName_CG_RequestGameUnitEnhanceCancel = "CG_RequestGameUnitEnhanceCancel";
		const string RmiName_CG_RequestGameUnitEvolveOK = "CG_RequestGameUnitEvolveOK";
		const string RmiName_CG_RequestGameUnitEvolveCancel = "CG_RequestGameUnitEvolveCancel";
		const string RmiName_CG_RequestGameUnitPromoteOK = "CG_RequestGameUnitPromoteOK";
		const string RmiName_CG_RequestGameUnitPromoteCancel = "CG_RequestGameUnitPromoteCancel";
		const string RmiName_CG_RequestGameUnitCombineOK = "CG_RequestGameUnitCombineOK";
		const string RmiName_CG_RequestGameUnitCombineCancel = "CG_RequestGameUnitCombineCancel";
		const string RmiName_CG_RequestGameUnitPassiveSkillMergeOK = "CG_RequestGameUnitPassiveSkillMergeOK";
		const string RmiName_CG_RequestGameUnitPassiveSkillMergeCancel = "CG_RequestGameUnitPassiveSkillMergeCancel";
		const string RmiName_CG_RequestGameUnitPassiveSkillResetOK = "CG_RequestGameUnitPassiveSkillResetOK";
		const string RmiName_CG_RequestGameUnitPassiveSkillResetCancel = "CG_RequestGameUnitPassiveSkillResetCancel";
		const string RmiName_CG_RequestGameUnitActiveSkillEnhanceOK = "CG_RequestGameUnitActiveSkillEnhanceOK";
		const string RmiName_CG_RequestGameUnitActiveSkillEnhanceCancel = "CG_RequestGameUnitActiveSkillEnhanceCancel";
		const string RmiName_CG_RequestGameUnitActiveSkillEnhanceMaxOK = "CG_RequestGameUnitActiveSkillEnhanceMaxOK";
		const string RmiName_CG_RequestGameUnitActiveSkillEnhanceMaxCancel = "CG_RequestGameUnitActiveSkillEnhanceMaxCancel";
		/// <summary>
		/// These are the equipment pairs: own list, install, uninstall, enhance, smelting,
		/// promotion and auto-enhance. The auto-enhance strings read AutoEnhancEquipment, exactly
		/// as their identifiers do, so any string written by hand to match them must use that
		/// spelling.
		/// </summary>
		const string RmiName_CG_RequestOwnEquipmentListOK = "CG_RequestOwnEquipmentListOK";
		const string RmiName_CG_RequestOwnEquipmentListCancel = "CG_RequestOwnEquipmentListCancel";
		const string RmiName_CG_RequestInstallEquipmentOK = "CG_RequestInstallEquipmentOK";
		const string RmiName_CG_RequestInstallEquipmentCancel = "CG_RequestInstallEquipmentCancel";
		const string RmiName_CG_RequestUninstallEquipmentOK = "CG_RequestUninstallEquipmentOK";
		const string RmiName_CG_RequestUninstallEquipmentCancel = "CG_RequestUninstallEquipmentCancel";
		const string RmiName_CG_RequestEnhanceEquipmentOK = "CG_RequestEnhanceEquipmentOK";
		const string RmiName_CG_RequestEnhanceEquipmentCancel = "CG_RequestEnhanceEquipmentCancel";
		const string RmiName_CG_RequestSmeltingEquipmentOK = "CG_RequestSmeltingEquipmentOK";
		const string RmiName_CG_RequestSmeltingEquipmentCancel = "CG_RequestSmeltingEquipmentCancel";
		const string RmiName_CG_RequestPromotionEquipmentOK = "CG_RequestPromotionEquipmentOK";
		const string RmiName_CG_RequestPromotionEquipmentCancel = "CG_RequestPromotionEquipmentCancel";
		const string RmiName_CG_RequestAutoEnhancEquipmentOK = "CG_RequestAutoEnhancEquipmentOK";
		const string RmiName_CG_RequestAutoEnhancEquipmentCancel = "CG_RequestAutoEnhancEquipmentCancel";
		const string RmiName_CG_RequestOwnGameItemListOK = "CG_RequestOwnGameItemListOK";
		const string RmiName_CG_RequestOwnGameItemListCancel = "CG_RequestOwnGameItemListCancel";
		/// <summary>
		/// These purchase pairs use the CG_Buy prefix with no Request word: jewel, gold, random
		/// unit, stamina, random equipment, unit slot, equipment slot, normal product, unit skill
		/// point and premium service. More CG_Buy names appear later for the shops, the special
		/// summon, packages and shop items, so the Buy family is not contiguous.
		/// </summary>
		const string RmiName_CG_BuyJewelOK = "CG_BuyJewelOK";
		const string RmiName_CG_BuyJewelCancel = "CG_BuyJewelCancel";
		const string RmiName_CG_BuyGoldOK = "CG_BuyGoldOK";
		const string RmiName_CG_BuyGoldCancel = "CG_BuyGoldCancel";
		const string RmiName_CG_BuyRandomUnitOK = "CG_BuyRandomUnitOK";
		const string RmiName_CG_BuyRandomUnitCancel = "CG_BuyRandomUnitCancel";
		const string RmiName_CG_BuyStaminaOK = "CG_BuyStaminaOK";
		const string RmiName_CG_BuyStaminaCancel = "CG_BuyStaminaCancel";
		const string RmiName_CG_BuyRandomEquipmentOK = "CG_BuyRandomEquipmentOK";
		const string RmiName_CG_BuyRandomEquipmentCancel = "CG_BuyRandomEquipmentCancel";
		const string RmiName_CG_BuyGameUnitSlotOK = "CG_BuyGameUnitSlotOK";
		const string RmiName_CG_BuyGameUnitSlotCancel = "CG_BuyGameUnitSlotCancel";
		const string RmiName_CG_BuyEquipmentSlotOK = "CG_BuyEquipmentSlotOK";
		const string RmiName_CG_BuyEquipmentSlotCancel = "CG_BuyEquipmentSlotCancel";
		const string RmiName_CG_BuyNormalProductOK = "CG_BuyNormalProductOK";
		const string RmiName_CG_BuyNormalProductCancel = "CG_BuyNormalProductCancel";
		const string RmiName_CG_BuyUnitSkillPointOK = "CG_BuyUnitSkillPointOK";
		const string RmiName_CG_BuyUnitSkillPointCancel = "CG_BuyUnitSkillPointCancel";
		const string RmiName_CG_BuyPremiumServiceOK = "CG_BuyPremiumServiceOK";
		const string RmiName_CG_BuyPremiumServiceCancel = "CG_BuyPremiumServiceCancel";
		/// <summary>
		/// These are the sell pairs for unit, equipment, item and game item. CG_SellItemOK and
		/// CG_SellGameItemOK are distinct strings even though both end in Item plus the suffix, so
		/// neither can stand in for the other.
		/// </summary>
		const string RmiName_CG_SellUnitOK = "CG_SellUnitOK";
		const string RmiName_CG_SellUnitCancel = "CG_SellUnitCancel";
		const string RmiName_CG_SellEquipmentOK = "CG_SellEquipmentOK";
		const string RmiName_CG_SellEquipmentCancel = "CG_SellEquipmentCancel";
		const string RmiName_CG_SellItemOK = "CG_SellItemOK";
		const string RmiName_CG_SellItemCancel = "CG_SellItemCancel";
		const string RmiName_CG_SellGameItemOK = "CG_SellGameItemOK";
		const string RmiName_CG_SellGameItemCancel = "CG_SellGameItemCancel";
		/// <summary>
		/// The main quest pairs run info, accept, status update, then reward. The hero quest names
		/// further down use the same four steps in the same order under CG_RequestCurrentHeroQuest.
		/// </summary>
		const string RmiName_CG_RequestMainQuestInfoOK = "CG_RequestMainQuestInfoOK";
		const string RmiName_CG_RequestMainQuestInfoCancel = "CG_RequestMainQuestInfoCancel";
		const string RmiName_CG_RequestMainQuestAcceptOK = "CG_RequestMainQuestAcceptOK";
		const string RmiName_CG_RequestMainQuestAcceptCancel = "CG_RequestMainQuestAcceptCancel";
		const string RmiName_CG_RequestMainQuestStatusUpdateOK = "CG_RequestMainQuestStatusUpdateOK";
		const string RmiName_CG_RequestMainQuestStatusUpdateCancel = "CG_RequestMainQuestStatusUpdateCancel";
		const string RmiName_CG_RequestMainQuestRewardOK = "CG_RequestMainQuestRewardOK";
		const string RmiName_CG_RequestMainQuestRewardCancel = "CG_RequestMainQuestRewardCancel";
		/// <summary>
		/// Both values of this reset pair carry the ForTestUse words. The pair starts with CG_Force
		/// rather than CG_Request, so a search for CG_Request skips it.
		/// </summary>
		const string RmiName_CG_ForceMainQuestResetForTestUseOK = "CG_ForceMainQuestResetForTestUseOK";
		const string RmiName_CG_ForceMainQuestResetForTestUseCancel = "CG_ForceMainQuestResetForTestUseCancel";
		const string RmiName_CG_RequestUnitGuideBookInfoOK = "CG_RequestUnitGuideBookInfoOK";
		const string RmiName_CG_RequestUnitGuideBookInfoCancel = "CG_RequestUnitGuideBookInfoCancel";
		/// <summary>
		/// These are the mail pairs: list, confirm, check and confirm-all. CG_RequestMailConfirmOK
		/// and CG_RequestMailConfirmAllOK share the text up to Confirm, so
		/// StartsWith("CG_RequestMailConfirm") matches four values.
		/// </summary>
		const string RmiName_CG_RequestMailListOK = "CG_RequestMailListOK";
		const string RmiName_CG_RequestMailListCancel = "CG_RequestMailListCancel";
		const string RmiName_CG_RequestMailConfirmOK = "CG_RequestMailConfirmOK";
		const string RmiName_CG_RequestMailConfirmCancel = "CG_RequestMailConfirmCancel";
		const string RmiName_CG_RequestMailCheckOK = "CG_RequestMailCheckOK";
		const string RmiName_CG_RequestMailCheckCancel = "CG_RequestMailCheckCancel";
		const string RmiName_CG_RequestMailConfirmAllOK = "CG_RequestMailConfirmAllOK";
		const string RmiName_CG_RequestMailConfirmAllCancel = "CG_RequestMailConfirmAllCancel";
		/// <summary>
		/// The hero pairs start with the hero list, hero equip and currently equipped hero. The
		/// four-step hero quest block and the hero stage start and clear pairs follow.
		/// </summary>
		const string RmiName_CG_RequestOwnHeroListOK = "CG_RequestOwnHeroListOK";
		const string RmiName_CG_RequestOwnHeroListCancel = "CG_RequestOwnHeroListCancel";
		const string RmiName_CG_RequestHeroEquipOK = "CG_RequestHeroEquipOK";
		const string RmiName_CG_RequestHeroEquipCancel = "CG_RequestHeroEquipCancel";
		const string RmiName_CG_RequestCurrentEquippedHeroOK = "CG_RequestCurrentEquippedHeroOK";
		const string RmiName_CG_RequestCurrentEquippedHeroCancel = "CG_RequestCurrentEquippedHeroCancel";
		const string RmiName_CG_RequestCurrentHeroQuestInfoOK = "CG_RequestCurrentHeroQuestInfoOK";
		const string RmiName_CG_RequestCurrentHeroQuestInfoCancel = "CG_RequestCurrentHeroQuestInfoCancel";
		const string RmiName_CG_RequestCurrentHeroQuestAcceptOK = "CG_RequestCurrentHeroQuestAcceptOK";
		const string RmiName_CG_RequestCurrentHeroQuestAcceptCancel = "CG_RequestCurrentHeroQuestAcceptCancel";
		const string RmiName_CG_RequestCurrentHeroQuestStatusUpdateOK = "CG_RequestCurrentHeroQuestStatusUpdateOK";
		const string RmiName_CG_RequestCurrentHeroQuestStatusUpdateCancel = "CG_RequestCurrentHeroQuestStatusUpdateCancel";
		const string RmiName_CG_RequestCurrentHeroQuestRewardOK = "CG_RequestCurrentHeroQuestRewardOK";
		const string RmiName_CG_RequestCurrentHeroQuestRewardCancel = "CG_RequestCurrentHeroQuestRewardCancel";
		const string RmiName_CG_RequestHeroStageStartOK = "CG_RequestHeroStageStartOK";
		const string RmiName_CG_RequestHeroStageStartCancel = "CG_RequestHeroStageStartCancel";
		const string RmiName_CG_RequestHeroStageClearOK = "CG_RequestHeroStageClearOK";
		const string RmiName_CG_RequestHeroStageClearCancel = "CG_RequestHeroStageClearCancel";
		/// <summary>
		/// These are the soul building pairs: piece info, build with piece, build condition, and
		/// completion with arcane stone. The later soul combine start pair uses a separate name
		/// family.
		/// </summary>
		const string RmiName_CG_RequestOwnSoulPieceInfoOK = "CG_RequestOwnSoulPieceInfoOK";
		const string RmiName_CG_RequestOwnSoulPieceInfoCancel = "CG_RequestOwnSoulPieceInfoCancel";
		const string RmiName_CG_RequestBuildSoulWithPieceOK = "CG_RequestBuildSoulWithPieceOK";
		const string RmiName_CG_RequestBuildSoulWithPieceCancel = "CG_RequestBuildSoulWithPieceCancel";
		const string RmiName_CG_RequestBuildSoulConditionOK = "CG_RequestBuildSoulConditionOK";
		const string RmiName_CG_RequestBuildSoulConditionCancel = "CG_RequestBuildSoulConditionCancel";
		const string RmiName_CG_RequestBuildSoulCompleteWithArcaneStoneOK = "CG_RequestBuildSoulCompleteWithArcaneStoneOK";
		const string RmiName_CG_RequestBuildSoulCompleteWithArcaneStoneCancel = "CG_RequestBuildSoulCompleteWithArcaneStoneCancel";
		/// <summary>
		/// The arena pairs run from info through opponent detail info: ten pairs, twenty constants.
		/// CG_RequestArenaOpponentInfoOK and CG_RequestArenaOpponentDetailInfoOK both start with
		/// CG_RequestArenaOpponent, so a prefix test on that text hits both.
		/// </summary>
		const string RmiName_CG_RequestArenaInfoOK = "CG_RequestArenaInfoOK";
		const string RmiName_CG_RequestArenaInfoCancel = "CG_RequestArenaInfoCancel";
		const string RmiName_CG_RequestArenaRandomOpponentListOK = "CG_RequestArenaRandomOpponentListOK";
		const string RmiName_CG_RequestArenaRandomOpponentListCancel = "CG_RequestArenaRandomOpponentListCancel";
		const string RmiName_CG_RequestArenaOpponentInfoOK = "CG_RequestArenaOpponentInfoOK";
		const string RmiName_CG_RequestArenaOpponentInfoCancel = "CG_RequestArenaOpponentInfoCancel";
		const string RmiName_CG_RequestArenaMatchStartOK = "CG_RequestArenaMatchStartOK";
		const string RmiName_CG_RequestArenaMatchStartCancel = "CG_RequestArenaMatchStartCancel";
		const string RmiName_CG_RequestArenaMatchClearOK = "CG_RequestArenaMatchClearOK";
		const string RmiName_CG_RequestArenaMatchClearCancel = "CG_RequestArenaMatchClearCancel";
		const string RmiName_CG_RequestArenaTopRankerListOK = "CG_RequestArenaTopRankerListOK";
		const string RmiName_CG_RequestArenaTopRankerListCancel = "CG_RequestArenaTopRankerListCancel";
		const string RmiName_CG_RequestArenaMatchRecordListOK = "CG_RequestArenaMatchRecordListOK";
		const string RmiName_CG_RequestArenaMatchRecordListCancel = "CG_RequestArenaMatchRecordListCancel";
		const string RmiName_CG_RequestArenaResetPlayableTimeOK = "CG_RequestArenaResetPlayableTimeOK";
		const string RmiName_CG_RequestArenaResetPlayableTimeCancel = "CG_RequestArenaResetPlayableTimeCancel";
		const string RmiName_CG_RequestArenaPlayCountRefillOK = "CG_RequestArenaPlayCountRefillOK";
		const string RmiName_CG_RequestArenaPlayCountRefillCancel = "CG_RequestArenaPlayCountRefillCancel";
		const string RmiName_CG_RequestArenaOpponentDetailInfoOK = "CG_RequestArenaOpponentDetailInfoOK";
		const string RmiName_CG_RequestArenaOpponentDetailInfoCancel = "CG_RequestArenaOpponentDetailInfoCancel";
		/// <summary>
		/// These are the rank, random opponent, PvP history and league join pairs. The league join
		/// name recurs later with a Dummy suffix. The PvP history name recurs as the start of the
		/// history reward pair, so StartsWith("CG_RequestPvpHistory") matches four values.
		/// </summary>
		const string RmiName_CG_RequestOwnRankOK = "CG_RequestOwnRankOK";
		const string RmiName_CG_RequestOwnRankCancel = "CG_RequestOwnRankCancel";
		const string RmiName_CG_RequestOwnLeagueRankOK = "CG_RequestOwnLeagueRankOK";
		const string RmiName_CG_RequestOwnLeagueRankCancel = "CG_RequestOwnLeagueRankCancel";
		const string RmiName_CG_RequestRandomOpponentOK = "CG_RequestRandomOpponentOK";
		const string RmiName_CG_RequestRandomOpponentCancel = "CG_RequestRandomOpponentCancel";
		const string RmiName_CG_RequestPvpHistoryOK = "CG_RequestPvpHistoryOK";
		const string RmiName_CG_RequestPvpHistoryCancel = "CG_RequestPvpHistoryCancel";
		const string RmiName_CG_RequestLeagueJoinOK = "CG_RequestLeagueJoinOK";
		const string RmiName_CG_RequestLeagueJoinCancel = "CG_RequestLeagueJoinCancel";
		/// <summary>
		/// These are the game tower pairs: list, team tower info, deploy, retire, change
		/// deployment, sell, enhance and evolve. The infinite tower names near the end form a
		/// separate block with their own info, start and clear pairs.
		/// </summary>
		const string RmiName_CG_RequestOwnGameTowerListOK = "CG_RequestOwnGameTowerListOK";
		const string RmiName_CG_RequestOwnGameTowerListCancel = "CG_RequestOwnGameTowerListCancel";
		const string RmiName_CG_RequestOwnGameTeamTowerInfoOK = "CG_RequestOwnGameTeamTowerInfoOK";
		const string RmiName_CG_RequestOwnGameTeamTowerInfoCancel = "CG_RequestOwnGameTeamTowerInfoCancel";
		const string RmiName_CG_RequestDeployTowerUnitOK = "CG_RequestDeployTowerUnitOK";
		const string RmiName_CG_RequestDeployTowerUnitCancel = "CG_RequestDeployTowerUnitCancel";
		const string RmiName_CG_RequestRetireTowerUnitOK = "CG_RequestRetireTowerUnitOK";
		const string RmiName_CG_RequestRetireTowerUnitCancel = "CG_RequestRetireTowerUnitCancel";
		const string RmiName_CG_RequestChangeTowerUnitDeploymentOK = "CG_RequestChangeTowerUnitDeploymentOK";
		const string RmiName_CG_RequestChangeTowerUnitDeploymentCancel = "CG_RequestChangeTowerUnitDeploymentCancel";
		const string RmiName_CG_RequestGameTowerSellOK = "CG_RequestGameTowerSellOK";
		const string RmiName_CG_RequestGameTowerSellCancel = "CG_RequestGameTowerSellCancel";
		const string RmiName_CG_RequestTowerEnhanceOK = "CG_RequestTowerEnhanceOK";
		const string RmiName_CG_RequestTowerEnhanceCancel = "CG_RequestTowerEnhanceCancel";
		const string RmiName_CG_RequestTowerEvolveOK = "CG_RequestTowerEvolveOK";
		const string RmiName_CG_RequestTowerEvolveCancel = "CG_RequestTowerEvolveCancel";
		/// <summary>
		/// The random match pairs follow the same order as the stage and arena families, with start
		/// declared before clear.
		/// </summary>
		const string RmiName_CG_RequestCurrentRandomMatchStartOK = "CG_RequestCurrentRandomMatchStartOK";
		const string RmiName_CG_RequestCurrentRandomMatchStartCancel = "CG_RequestCurrentRandomMatchStartCancel";
		const string RmiName_CG_RequestCurrentRandomMatchClearOK = "CG_RequestCurrentRandomMatchClearOK";
		const string RmiName_CG_RequestCurrentRandomMatchClearCancel = "CG_RequestCurrentRandomMatchClearCancel";
		/// <summary>
		/// The daily attendance, daily mission, achievement and equipment mission pairs each
		/// declare info before reward. The equipment mission adds a third pair spelled Notifiy, and
		/// value and identifier match letter for letter.
		/// </summary>
		const string RmiName_CG_RequestDailyAttendanceInfoOK = "CG_RequestDailyAttendanceInfoOK";
		const string RmiName_CG_RequestDailyAttendanceInfoCancel = "CG_RequestDailyAttendanceInfoCancel";
		const string RmiName_CG_RequestDailyAttendanceRewardOK = "CG_RequestDailyAttendanceRewardOK";
		const string RmiName_CG_RequestDailyAttendanceRewardCancel = "CG_RequestDailyAttendanceRewardCancel";
		const string RmiName_CG_RequestDailyMissionInfoOK = "CG_RequestDailyMissionInfoOK";
		const string RmiName_CG_RequestDailyMissionInfoCancel = "CG_RequestDailyMissionInfoCancel";
		const string RmiName_CG_RequestDailyMissionRewardOK = "CG_RequestDailyMissionRewardOK";
		const string RmiName_CG_RequestDailyMissionRewardCancel = "CG_RequestDailyMissionRewardCancel";
		const string RmiName_CG_RequestAchievementInfoOK = "CG_RequestAchievementInfoOK";
		const string RmiName_CG_RequestAchievementInfoCancel = "CG_RequestAchievementInfoCancel";
		const string RmiName_CG_RequestAchievementRewardOK = "CG_RequestAchievementRewardOK";
		const string RmiName_CG_RequestAchievementRewardCancel = "CG_RequestAchievementRewardCancel";
		const string RmiName_CG_RequestEquipmentMissionInfoOK = "CG_RequestEquipmentMissionInfoOK";
		const string RmiName_CG_RequestEquipmentMissionInfoCancel = "CG_RequestEquipmentMissionInfoCancel";
		const string RmiName_CG_RequestEquipmentMissionRewardOK = "CG_RequestEquipmentMissionRewardOK";
		const string RmiName_CG_RequestEquipmentMissionRewardCancel = "CG_RequestEquipmentMissionRewardCancel";
		const string RmiName_CG_RequestEquipmentMissionNotifiyOK = "CG_RequestEquipmentMissionNotifiyOK";
		const string RmiName_CG_RequestEquipmentMissionNotifiyCancel = "CG_RequestEquipmentMissionNotifiyCancel";
		/// <summary>
		/// The clear-by-ticket value keeps the text CG_RequestStoryStageClear followed by
		/// ByClearTicket. It therefore shares that start with the plain story clear names, and only
		/// the whole string separates them.
		/// </summary>
		const string RmiName_CG_RequestStoryStageClearByClearTicketOK = "CG_RequestStoryStageClearByClearTicketOK";
		const string RmiName_CG_RequestStoryStageClearByClearTicketCancel = "CG_RequestStoryStageClearByClearTicketCancel";
		/// <summary>
		/// This is a fifth hero quest pair, declared apart from the four-step hero quest block.
		/// </summary>
		const string RmiName_CG_RequestCurrentHeroQuestCheatClearOK = "CG_RequestCurrentHeroQuestCheatClearOK";
		const string RmiName_CG_RequestCurrentHeroQuestCheatClearCancel = "CG_RequestCurrentHeroQuestCheatClearCancel";
		/// <summary>
		/// The PvP visit, history reward and revenge match pairs extend the PvP names declared
		/// earlier. The revenge names, like other match names, put start before clear.
		/// </summary>
		const string RmiName_CG_RequestPvpOpponentVisitOK = "CG_RequestPvpOpponentVisitOK";
		const string RmiName_CG_RequestPvpOpponentVisitCancel = "CG_RequestPvpOpponentVisitCancel";
		const string RmiName_CG_RequestPvpHistoryRewardOK = "CG_RequestPvpHistoryRewardOK";
		const string RmiName_CG_RequestPvpHistoryRewardCancel = "CG_RequestPvpHistoryRewardCancel";
		const string RmiName_CG_RequestPvpRevengeMatchStartOK = "CG_RequestPvpRevengeMatchStartOK";
		const string RmiName_CG_RequestPvpRevengeMatchStartCancel = "CG_RequestPvpRevengeMatchStartCancel";
		const string RmiName_CG_RequestPvpRevengeMatchClearOK = "CG_RequestPvpRevengeMatchClearOK";
		const string RmiName_CG_RequestPvpRevengeMatchClearCancel = "CG_RequestPvpRevengeMatchClearCancel";
		/// <summary>
		/// Each shop family follows one shape: list, refresh, slot unlock, then a
		/// CG_Buy...ShopProduct pair. The refresh names carry a currency word: jewel for the normal
		/// and secret shops, topaz for the arena shop, ruby for the ruby shop.
		/// </summary>
		const string RmiName_CG_RequestNormalShopListOK = "CG_RequestNormalShopListOK";
		const string RmiName_CG_RequestNormalShopListCancel = "CG_RequestNormalShopListCancel";
		const string RmiName_CG_RequestNormalShopRefreshByJewelOK = "CG_RequestNormalShopRefreshByJewelOK";
		const string RmiName_CG_RequestNormalShopRefreshByJewelCancel = "CG_RequestNormalShopRefreshByJewelCancel";
		const string RmiName_CG_RequestNormalShopSlotUnlockOK = "CG_RequestNormalShopSlotUnlockOK";
		const string RmiName_CG_RequestNormalShopSlotUnlockCancel = "CG_RequestNormalShopSlotUnlockCancel";
		const string RmiName_CG_BuyNormalShopProductOK = "CG_BuyNormalShopProductOK";
		const string RmiName_CG_BuyNormalShopProductCancel = "CG_BuyNormalShopProductCancel";
		const string RmiName_CG_RequestSecretShopListOK = "CG_RequestSecretShopListOK";
		const string RmiName_CG_RequestSecretShopListCancel = "CG_RequestSecretShopListCancel";
		const string RmiName_CG_RequestSecretShopRefreshByJewelOK = "CG_RequestSecretShopRefreshByJewelOK";
		const string RmiName_CG_RequestSecretShopRefreshByJewelCancel = "CG_RequestSecretShopRefreshByJewelCancel";
		const string RmiName_CG_RequestSecretShopSlotUnlockOK = "CG_RequestSecretShopSlotUnlockOK";
		const string RmiName_CG_RequestSecretShopSlotUnlockCancel = "CG_RequestSecretShopSlotUnlockCancel";
		const string RmiName_CG_BuySecretShopProductOK = "CG_BuySecretShopProductOK";
		const string RmiName_CG_BuySecretShopProductCancel = "CG_BuySecretShopProductCancel";
		/// <summary>
		/// This lone GC_ name sits between the secret shop pairs and the arena shop pairs,
		/// splitting the four-pair shop pattern into two runs.
		/// </summary>
		const string RmiName_GC_NotifySecretShopAppear = "GC_NotifySecretShopAppear";
		const string RmiName_CG_RequestArenaShopListOK = "CG_RequestArenaShopListOK";
		const string RmiName_CG_RequestArenaShopListCancel = "CG_RequestArenaShopListCancel";
		const string RmiName_CG_RequestArenaShopRefreshByTopazOK = "CG_RequestArenaShopRefreshByTopazOK";
		const string RmiName_CG_RequestArenaShopRefreshByTopazCancel = "CG_RequestArenaShopRefreshByTopazCancel";
		const string RmiName_CG_RequestArenaShopSlotUnlockOK = "CG_RequestArenaShopSlotUnlockOK";
		const string RmiName_CG_RequestArenaShopSlotUnlockCancel = "CG_RequestArenaShopSlotUnlockCancel";
		const string RmiName_CG_BuyArenaShopProductOK = "CG_BuyArenaShopProductOK";
		const string RmiName_CG_BuyArenaShopProductCancel = "CG_BuyArenaShopProductCancel";
		const string RmiName_CG_RequestRubyShopListOK = "CG_RequestRubyShopListOK";
		const string RmiName_CG_RequestRubyShopListCancel = "CG_RequestRubyShopListCancel";
		const string RmiName_CG_RequestRubyShopRefreshByRubyOK = "CG_RequestRubyShopRefreshByRubyOK";
		const string RmiName_CG_RequestRubyShopRefreshByRubyCancel = "CG_RequestRubyShopRefreshByRubyCancel";
		const string RmiName_CG_RequestRubyShopSlotUnlockOK = "CG_RequestRubyShopSlotUnlockOK";
		const string RmiName_CG_RequestRubyShopSlotUnlockCancel = "CG_RequestRubyShopSlotUnlockCancel";
		const string RmiName_CG_BuyRubyShopProductOK = "CG_BuyRubyShopProductOK";
		const string RmiName_CG_BuyRubyShopProductCancel = "CG_BuyRubyShopProductCancel";
		/// <summary>
		/// CG_RequestOpponentVisitOK and the earlier CG_RequestPvpOpponentVisitOK are separate
		/// strings. Neither is a prefix of the other, because the second one has Pvp before
		/// Opponent.
		/// </summary>
		const string RmiName_CG_RequestRandomSoulFreeCouponInfoOK = "CG_RequestRandomSoulFreeCouponInfoOK";
		const string RmiName_CG_RequestRandomSoulFreeCouponInfoCancel = "CG_RequestRandomSoulFreeCouponInfoCancel";
		const string RmiName_CG_RequestOtherUserGameUnitListOK = "CG_RequestOtherUserGameUnitListOK";
		const string RmiName_CG_RequestOtherUserGameUnitListCancel = "CG_RequestOtherUserGameUnitListCancel";
		const string RmiName_CG_RequestOpponentVisitOK = "CG_RequestOpponentVisitOK";
		const string RmiName_CG_RequestOpponentVisitCancel = "CG_RequestOpponentVisitCancel";
		/// <summary>
		/// This lone GC_ name sits between the opponent visit pair and the tutorial pairs.
		/// </summary>
		const string RmiName_GC_NotifyAchievementComplete = "GC_NotifyAchievementComplete";
		/// <summary>
		/// These are the tutorial pairs: sequence and sequence update, then battle tutorial skip,
		/// complete and rewind. CG_RequestTutorialSequenceOK shares its start with
		/// CG_RequestTutorialSequenceUpdateOK. The later soul list tutorial names are spelled
		/// Sequcence and start CG_RequestTutorialSoul, so a prefix test on
		/// CG_RequestTutorialSequence does not reach them.
		/// </summary>
		const string RmiName_CG_RequestTutorialSequenceOK = "CG_RequestTutorialSequenceOK";
		const string RmiName_CG_RequestTutorialSequenceCancel = "CG_RequestTutorialSequenceCancel";
		const string RmiName_CG_RequestTutorialSequenceUpdateOK = "CG_RequestTutorialSequenceUpdateOK";
		const string RmiName_CG_RequestTutorialSequenceUpdateCancel = "CG_RequestTutorialSequenceUpdateCancel";
		const string RmiName_CG_RequestBattleTutorialSkipOK = "CG_RequestBattleTutorialSkipOK";
		const string RmiName_CG_RequestBattleTutorialSkipCancel = "CG_RequestBattleTutorialSkipCancel";
		const string RmiName_CG_RequestBattleTutorialCompleteOK = "CG_RequestBattleTutorialCompleteOK";
		const string RmiName_CG_RequestBattleTutorialCompleteCancel = "CG_RequestBattleTutorialCompleteCancel";
		const string RmiName_CG_RequestBattleTutorialRewindOK = "CG_RequestBattleTutorialRewindOK";
		const string RmiName_CG_RequestBattleTutorialRewindCancel = "CG_RequestBattleTutorialRewindCancel";
		/// <summary>
		/// These are the soul combine start pair and the current team info and update pairs. The
		/// all-team info pair further down is a separate name, not a prefix match of these.
		/// </summary>
		const string RmiName_CG_RequestSoulCombineStartOK = "CG_RequestSoulCombineStartOK";
		const string RmiName_CG_RequestSoulCombineStartCancel = "CG_RequestSoulCombineStartCancel";
		const string RmiName_CG_RequestCurrentGameTeamInfoOK = "CG_RequestCurrentGameTeamInfoOK";
		const string RmiName_CG_RequestCurrentGameTeamInfoCancel = "CG_RequestCurrentGameTeamInfoCancel";
		const string RmiName_CG_RequestCurrentGameTeamUpdateOK = "CG_RequestCurrentGameTeamUpdateOK";
		const string RmiName_CG_RequestCurrentGameTeamUpdateCancel = "CG_RequestCurrentGameTeamUpdateCancel";
		const string RmiName_CG_RequestFenretoAuthOK = "CG_RequestFenretoAuthOK";
		const string RmiName_CG_RequestFenretoAuthCancel = "CG_RequestFenretoAuthCancel";
		/// <summary>
		/// This lone GC_ name separates the auth pair from the billing pairs.
		/// </summary>
		const string RmiName_GC_NotifyLeagueReward = "GC_NotifyLeagueReward";
		/// <summary>
		/// These are the billing initialize and verify pairs, then coupon verify. The two verify
		/// names differ only by their subject word, Billing or Coupon, so both end in VerifyOK and
		/// VerifyCancel.
		/// </summary>
		const string RmiName_CG_RequestBillingInitializeOK = "CG_RequestBillingInitializeOK";
		const string RmiName_CG_RequestBillingInitializeCancel = "CG_RequestBillingInitializeCancel";
		const string RmiName_CG_RequestBillingVerifyOK = "CG_RequestBillingVerifyOK";
		const string RmiName_CG_RequestBillingVerifyCancel = "CG_RequestBillingVerifyCancel";
		const string RmiName_CG_RequestCouponVerifyOK = "CG_RequestCouponVerifyOK";
		const string RmiName_CG_RequestCouponVerifyCancel = "CG_RequestCouponVerifyCancel";
		/// <summary>
		/// These are the drop-out, top-left menu status and gather pairs. Gather has info, start
		/// and level-up, with info first as in the other feature blocks.
		/// </summary>
		const string RmiName_CG_RequestDropOutOK = "CG_RequestDropOutOK";
		const string RmiName_CG_RequestDropOutCancel = "CG_RequestDropOutCancel";
		const string RmiName_CG_RequestLeftTopMenuStatusOK = "CG_RequestLeftTopMenuStatusOK";
		const string RmiName_CG_RequestLeftTopMenuStatusCancel = "CG_RequestLeftTopMenuStatusCancel";
		const string RmiName_CG_RequestGatherInfoOK = "CG_RequestGatherInfoOK";
		const string RmiName_CG_RequestGatherInfoCancel = "CG_RequestGatherInfoCancel";
		const string RmiName_CG_RequestGatherStartOK = "CG_RequestGatherStartOK";
		const string RmiName_CG_RequestGatherStartCancel = "CG_RequestGatherStartCancel";
		const string RmiName_CG_RequestGatherLevelUpOK = "CG_RequestGatherLevelUpOK";
		const string RmiName_CG_RequestGatherLevelUpCancel = "CG_RequestGatherLevelUpCancel";
		/// <summary>
		/// The dummy league join value is CG_RequestLeagueJoinDummyOK, so it shares
		/// CG_RequestLeagueJoin with the earlier league join pair, and a prefix test on that text
		/// matches four values.
		/// </summary>
		const string RmiName_CG_RequestLeagueJoinDummyOK = "CG_RequestLeagueJoinDummyOK";
		const string RmiName_CG_RequestLeagueJoinDummyCancel = "CG_RequestLeagueJoinDummyCancel";
		/// <summary>
		/// These are the event list, expansion event list and reward, and notice list pairs.
		/// CG_RequestEventListOK is not a prefix of CG_RequestExpansionEventListOK, because the
		/// Expansion word comes before Event.
		/// </summary>
		const string RmiName_CG_RequestEventListOK = "CG_RequestEventListOK";
		const string RmiName_CG_RequestEventListCancel = "CG_RequestEventListCancel";
		const string RmiName_CG_RequestExpansionEventListOK = "CG_RequestExpansionEventListOK";
		const string RmiName_CG_RequestExpansionEventListCancel = "CG_RequestExpansionEventListCancel";
		const string RmiName_CG_RequestExpansionEventRewardOK = "CG_RequestExpansionEventRewardOK";
		const string RmiName_CG_RequestExpansionEventRewardCancel = "CG_RequestExpansionEventRewardCancel";
		const string RmiName_CG_RequestNoticeListOK = "CG_RequestNoticeListOK";
		const string RmiName_CG_RequestNoticeListCancel = "CG_RequestNoticeListCancel";
		/// <summary>
		/// These replay pairs for main quest and hero quest sit apart from the quest blocks they
		/// relate to by name.
		/// </summary>
		const string RmiName_CG_RequestMainQuestReplayOK = "CG_RequestMainQuestReplayOK";
		const string RmiName_CG_RequestMainQuestReplayCancel = "CG_RequestMainQuestReplayCancel";
		const string RmiName_CG_RequestHeroQuestReplayOK = "CG_RequestHeroQuestReplayOK";
		const string RmiName_CG_RequestHeroQuestReplayCancel = "CG_RequestHeroQuestReplayCancel";
		/// <summary>
		/// These are the special summon pairs: info and reset under CG_Request, buying under
		/// CG_Buy, then the package buy pair.
		/// </summary>
		const string RmiName_CG_RequestSpecialSummonSoulInfoOK = "CG_RequestSpecialSummonSoulInfoOK";
		const string RmiName_CG_RequestSpecialSummonSoulInfoCancel = "CG_RequestSpecialSummonSoulInfoCancel";
		const string RmiName_CG_RequestSpecialSummonSoulResetOK = "CG_RequestSpecialSummonSoulResetOK";
		const string RmiName_CG_RequestSpecialSummonSoulResetCancel = "CG_RequestSpecialSummonSoulResetCancel";
		const string RmiName_CG_BuySpecialSummonSoulOK = "CG_BuySpecialSummonSoulOK";
		const string RmiName_CG_BuySpecialSummonSoulCancel = "CG_BuySpecialSummonSoulCancel";
		const string RmiName_CG_BuyPackageOK = "CG_BuyPackageOK";
		const string RmiName_CG_BuyPackageCancel = "CG_BuyPackageCancel";
		/// <summary>
		/// This is the second CG_ name with no OK partner. No constant ending in RetryOK is
		/// declared anywhere in the list, so this line is not one half of an adjacent pair as its
		/// neighbours are.
		/// </summary>
		const string RmiName_CG_RequestLastSentPacketRetryCancel = "CG_RequestLastSentPacketRetryCancel";
		/// <summary>
		/// The newbie, comeback and posting info pairs come first, followed by the three reward
		/// pairs in the same order.
		/// </summary>
		const string RmiName_CG_RequestNewbieInfoOK = "CG_RequestNewbieInfoOK";
		const string RmiName_CG_RequestNewbieInfoCancel = "CG_RequestNewbieInfoCancel";
		const string RmiName_CG_RequestComebackInfoOK = "CG_RequestComebackInfoOK";
		const string RmiName_CG_RequestComebackInfoCancel = "CG_RequestComebackInfoCancel";
		const string RmiName_CG_RequestFacebookPostingInfoOK = "CG_RequestFacebookPostingInfoOK";
		const string RmiName_CG_RequestFacebookPostingInfoCancel = "CG_RequestFacebookPostingInfoCancel";
		const string RmiName_CG_RequestNewbieRewardOK = "CG_RequestNewbieRewardOK";
		const string RmiName_CG_RequestNewbieRewardCancel = "CG_RequestNewbieRewardCancel";
		const string RmiName_CG_RequestComebackRewardOK = "CG_RequestComebackRewardOK";
		const string RmiName_CG_RequestComebackRewardCancel = "CG_RequestComebackRewardCancel";
		const string RmiName_CG_RequestFacebookPostingRewardOK = "CG_RequestFacebookPostingRewardOK";
		const string RmiName_CG_RequestFacebookPostingRewardCancel = "CG_RequestFacebookPostingRewardCancel";
		/// <summary>
		/// These are the guild pairs, nineteen of them: own user info, guild info, preview,
		/// recommended list, member list, applicant list, name search, create, disband, join,
		/// member manage, setup change, contribute, attendance, cheer up, cheer up reset, chat
		/// enter, chat list and shop buy. CG_RequestGuildCheerUpOK shares its start with the reset
		/// pair.
		/// </summary>
		const string RmiName_CG_RequestGuildOwnUserInfoOK = "CG_RequestGuildOwnUserInfoOK";
		const string RmiName_CG_RequestGuildOwnUserInfoCancel = "CG_RequestGuildOwnUserInfoCancel";
		const string RmiName_CG_RequestGuildInfoOK = "CG_RequestGuildInfoOK";
		const string RmiName_CG_RequestGuildInfoCancel = "CG_RequestGuildInfoCancel";
		const string RmiName_CG_RequestGuildPreviewOK = "CG_RequestGuildPreviewOK";
		const string RmiName_CG_RequestGuildPreviewCancel = "CG_RequestGuildPreviewCancel";
		const string RmiName_CG_RequestGuildRecommendedListOK = "CG_RequestGuildRecommendedListOK";
		const string RmiName_CG_RequestGuildRecommendedListCancel = "CG_RequestGuildRecommendedListCancel";
		const string RmiName_CG_RequestGuildMemberListOK = "CG_RequestGuildMemberListOK";
		const string RmiName_CG_RequestGuildMemberListCancel = "CG_RequestGuildMemberListCancel";
		const string RmiName_CG_RequestGuildApplicantListOK = "CG_RequestGuildApplicantListOK";
		const string RmiName_CG_RequestGuildApplicantListCancel = "CG_RequestGuildApplicantListCancel";
		const string RmiName_CG_RequestGuildSearchByNameOK = "CG_RequestGuildSearchByNameOK";
		const string RmiName_CG_RequestGuildSearchByNameCancel = "CG_RequestGuildSearchByNameCancel";
		const string RmiName_CG_RequestGuildCreateOK = "CG_RequestGuildCreateOK";
		const string RmiName_CG_RequestGuildCreateCancel = "CG_RequestGuildCreateCancel";
		const string RmiName_CG_RequestGuildDisbandOK = "CG_RequestGuildDisbandOK";
		const string RmiName_CG_RequestGuildDisbandCancel = "CG_RequestGuildDisbandCancel";
		const string RmiName_CG_RequestGuildJoinOK = "CG_RequestGuildJoinOK";
		const string RmiName_CG_RequestGuildJoinCancel = "CG_RequestGuildJoinCancel";
		const string RmiName_CG_RequestGuildMemberManageOK = "CG_RequestGuildMemberManageOK";
		const string RmiName_CG_RequestGuildMemberManageCancel = "CG_RequestGuildMemberManageCancel";
		const string RmiName_CG_RequestGuildChangeSetupInfoOK = "CG_RequestGuildChangeSetupInfoOK";
		const string RmiName_CG_RequestGuildChangeSetupInfoCancel = "CG_RequestGuildChangeSetupInfoCancel";
		const string RmiName_CG_RequestGuildContributeOK = "CG_RequestGuildContributeOK";
		const string RmiName_CG_RequestGuildContributeCancel = "CG_RequestGuildContributeCancel";
		const string RmiName_CG_RequestGuildAttendanceOK = "CG_RequestGuildAttendanceOK";
		const string RmiName_CG_RequestGuildAttendanceCancel = "CG_RequestGuildAttendanceCancel";
		const string RmiName_CG_RequestGuildCheerUpOK = "CG_RequestGuildCheerUpOK";
		const string RmiName_CG_RequestGuildCheerUpCancel = "CG_RequestGuildCheerUpCancel";
		const string RmiName_CG_RequestGuildCheerUpResetOK = "CG_RequestGuildCheerUpResetOK";
		const string RmiName_CG_RequestGuildCheerUpResetCancel = "CG_RequestGuildCheerUpResetCancel";
		const string RmiName_CG_RequestGuildChatEnterOK = "CG_RequestGuildChatEnterOK";
		const string RmiName_CG_RequestGuildChatEnterCancel = "CG_RequestGuildChatEnterCancel";
		const string RmiName_CG_RequestGuildChatListOK = "CG_RequestGuildChatListOK";
		const string RmiName_CG_RequestGuildChatListCancel = "CG_RequestGuildChatListCancel";
		const string RmiName_CG_RequestGuildShopBuyOK = "CG_RequestGuildShopBuyOK";
		const string RmiName_CG_RequestGuildShopBuyCancel = "CG_RequestGuildShopBuyCancel";
		/// <summary>
		/// The guide board pairs are write, good, delete and list. They begin CG_RequestGuideBoard,
		/// which shares CG_RequestGuid with every guild and guild battle name, so a prefix test on
		/// CG_RequestGuid matches all three families.
		/// </summary>
		const string RmiName_CG_RequestGuideBoardWriteOK = "CG_RequestGuideBoardWriteOK";
		const string RmiName_CG_RequestGuideBoardWriteCancel = "CG_RequestGuideBoardWriteCancel";
		const string RmiName_CG_RequestGuideBoardGoodOK = "CG_RequestGuideBoardGoodOK";
		const string RmiName_CG_RequestGuideBoardGoodCancel = "CG_RequestGuideBoardGoodCancel";
		const string RmiName_CG_RequestGuideBoardDeleteOK = "CG_RequestGuideBoardDeleteOK";
		const string RmiName_CG_RequestGuideBoardDeleteCancel = "CG_RequestGuideBoardDeleteCancel";
		const string RmiName_CG_RequestGuideBoardListOK = "CG_RequestGuideBoardListOK";
		const string RmiName_CG_RequestGuideBoardListCancel = "CG_RequestGuideBoardListCancel";
		/// <summary>
		/// The lobby red dot pair is a single request with its own OK and Cancel names.
		/// </summary>
		const string RmiName_CG_RequestLobbyRedDotOK = "CG_RequestLobbyRedDotOK";
		const string RmiName_CG_RequestLobbyRedDotCancel = "CG_RequestLobbyRedDotCancel";
		/// <summary>
		/// These play-count refill pairs cover the week, unity and explorer stages, in that order,
		/// and each carries ByJewel in its value.
		/// </summary>
		const string RmiName_CG_RequestWeekStagePlayCountRefillByJewelOK = "CG_RequestWeekStagePlayCountRefillByJewelOK";
		const string RmiName_CG_RequestWeekStagePlayCountRefillByJewelCancel = "CG_RequestWeekStagePlayCountRefillByJewelCancel";
		const string RmiName_CG_RequestUnityStagePlayCountRefillByJewelOK = "CG_RequestUnityStagePlayCountRefillByJewelOK";
		const string RmiName_CG_RequestUnityStagePlayCountRefillByJewelCancel = "CG_RequestUnityStagePlayCountRefillByJewelCancel";
		const string RmiName_CG_RequestExplorerStagePlayCountRefillByJewelOK = "CG_RequestExplorerStagePlayCountRefillByJewelOK";
		const string RmiName_CG_RequestExplorerStagePlayCountRefillByJewelCancel = "CG_RequestExplorerStagePlayCountRefillByJewelCancel";
		/// <summary>
		/// These are the special stage infos, tutorial battle stage complete and complete-status,
		/// and user UUID by nickname pairs. CG_RequestTutorialBattleStageCompleteOK shares its
		/// start with the status pair.
		/// </summary>
		const string RmiName_CG_RequestOwnSpecialStageInfosOK = "CG_RequestOwnSpecialStageInfosOK";
		const string RmiName_CG_RequestOwnSpecialStageInfosCancel = "CG_RequestOwnSpecialStageInfosCancel";
		const string RmiName_CG_RequestTutorialBattleStageCompleteOK = "CG_RequestTutorialBattleStageCompleteOK";
		const string RmiName_CG_RequestTutorialBattleStageCompleteCancel = "CG_RequestTutorialBattleStageCompleteCancel";
		const string RmiName_CG_RequestTutorialBattleStageCompleteStatusOK = "CG_RequestTutorialBattleStageCompleteStatusOK";
		const string RmiName_CG_RequestTutorialBattleStageCompleteStatusCancel = "CG_RequestTutorialBattleStageCompleteStatusCancel";
		const string RmiName_CG_RequestUserUUIDByNicknameOK = "CG_RequestUserUUIDByNicknameOK";
		const string RmiName_CG_RequestUserUUIDByNicknameCancel = "CG_RequestUserUUIDByNicknameCancel";
		/// <summary>
		/// These guild battle pairs run from lobby info through join accept: fourteen pairs,
		/// twenty-eight constants. All of them start CG_RequestGuildBattle, which also begins with
		/// CG_RequestGuild, so a prefix test on CG_RequestGuild matches guild battle names as well
		/// as guild names.
		/// </summary>
		const string RmiName_CG_RequestGuildBattleLobbyInfoOK = "CG_RequestGuildBattleLobbyInfoOK";
		const string RmiName_CG_RequestGuildBattleLobbyInfoCancel = "CG_RequestGuildBattleLobbyInfoCancel";
		const string RmiName_CG_RequestGuildBattleHistoryOK = "CG_RequestGuildBattleHistoryOK";
		const string RmiName_CG_RequestGuildBattleHistoryCancel = "CG_RequestGuildBattleHistoryCancel";
		const string RmiName_CG_RequestGuildBattleTopRankerListOK = "CG_RequestGuildBattleTopRankerListOK";
		const string RmiName_CG_RequestGuildBattleTopRankerListCancel = "CG_RequestGuildBattleTopRankerListCancel";
		const string RmiName_CG_RequestGuildBattleReadyInfoOK = "CG_RequestGuildBattleReadyInfoOK";
		const string RmiName_CG_RequestGuildBattleReadyInfoCancel = "CG_RequestGuildBattleReadyInfoCancel";
		const string RmiName_CG_RequestGuildBattleBuyBuffOK = "CG_RequestGuildBattleBuyBuffOK";
		const string RmiName_CG_RequestGuildBattleBuyBuffCancel = "CG_RequestGuildBattleBuyBuffCancel";
		const string RmiName_CG_RequestGuildBattleOpenSlotOK = "CG_RequestGuildBattleOpenSlotOK";
		const string RmiName_CG_RequestGuildBattleOpenSlotCancel = "CG_RequestGuildBattleOpenSlotCancel";
		const string RmiName_CG_RequestGuildBattleMemberUnitInfoOK = "CG_RequestGuildBattleMemberUnitInfoOK";
		const string RmiName_CG_RequestGuildBattleMemberUnitInfoCancel = "CG_RequestGuildBattleMemberUnitInfoCancel";
		const string RmiName_CG_RequestGuildBattleJoinOK = "CG_RequestGuildBattleJoinOK";
		const string RmiName_CG_RequestGuildBattleJoinCancel = "CG_RequestGuildBattleJoinCancel";
		const string RmiName_CG_RequestGuildBattleDefenseInfoOK = "CG_RequestGuildBattleDefenseInfoOK";
		const string RmiName_CG_RequestGuildBattleDefenseInfoCancel = "CG_RequestGuildBattleDefenseInfoCancel";
		const string RmiName_CG_RequestGuildBattleDefenseRoughInfoOK = "CG_RequestGuildBattleDefenseRoughInfoOK";
		const string RmiName_CG_RequestGuildBattleDefenseRoughInfoCancel = "CG_RequestGuildBattleDefenseRoughInfoCancel";
		const string RmiName_CG_RequestGuildBattleMatchStartOK = "CG_RequestGuildBattleMatchStartOK";
		const string RmiName_CG_RequestGuildBattleMatchStartCancel = "CG_RequestGuildBattleMatchStartCancel";
		const string RmiName_CG_RequestGuildBattleMatchClearOK = "CG_RequestGuildBattleMatchClearOK";
		const string RmiName_CG_RequestGuildBattleMatchClearCancel = "CG_RequestGuildBattleMatchClearCancel";
		const string RmiName_CG_RequestGuildBattleContributeOK = "CG_RequestGuildBattleContributeOK";
		const string RmiName_CG_RequestGuildBattleContributeCancel = "CG_RequestGuildBattleContributeCancel";
		const string RmiName_CG_RequestGuildBattleJoinAcceptOK = "CG_RequestGuildBattleJoinAcceptOK";
		const string RmiName_CG_RequestGuildBattleJoinAcceptCancel = "CG_RequestGuildBattleJoinAcceptCancel";
		/// <summary>
		/// Both the identifier and the value of this channel user list pair are spelled Reuqest, so
		/// a search or prefix test for CG_Request does not find it.
		/// </summary>
		const string RmiName_CG_ReuqestChannelUserListOK = "CG_ReuqestChannelUserListOK";
		const string RmiName_CG_ReuqestChannelUserListCancel = "CG_ReuqestChannelUserListCancel";
		/// <summary>
		/// The match start pair with the Dumy suffix shares CG_RequestGuildBattleMatchStart with
		/// the earlier match start names. Its spelling differs from the Dummy in the league join
		/// pair, so a single pattern for both suffixes does not match.
		/// </summary>
		const string RmiName_CG_RequestGuildBattleMatchStartDumyOK = "CG_RequestGuildBattleMatchStartDumyOK";
		const string RmiName_CG_RequestGuildBattleMatchStartDumyCancel = "CG_RequestGuildBattleMatchStartDumyCancel";
		/// <summary>
		/// These are the infinite tower pairs: own info, start and clear. They are separate from
		/// the game tower block declared earlier.
		/// </summary>
		const string RmiName_CG_RequestOwnInfiniteTowerInfoOK = "CG_RequestOwnInfiniteTowerInfoOK";
		const string RmiName_CG_RequestOwnInfiniteTowerInfoCancel = "CG_RequestOwnInfiniteTowerInfoCancel";
		const string RmiName_CG_RequestInfiniteTowerStartOK = "CG_RequestInfiniteTowerStartOK";
		const string RmiName_CG_RequestInfiniteTowerStartCancel = "CG_RequestInfiniteTowerStartCancel";
		const string RmiName_CG_RequestInfiniteTowerClearOK = "CG_RequestInfiniteTowerClearOK";
		const string RmiName_CG_RequestInfiniteTowerClearCancel = "CG_RequestInfiniteTowerClearCancel";
		/// <summary>
		/// These are the roulette info and play pairs, followed by the cross promotion, open
		/// content save and shop item buy pairs.
		/// </summary>
		const string RmiName_CG_RequestRouletteInfoOK = "CG_RequestRouletteInfoOK";
		const string RmiName_CG_RequestRouletteInfoCancel = "CG_RequestRouletteInfoCancel";
		const string RmiName_CG_RequestRoulettePlayOK = "CG_RequestRoulettePlayOK";
		const string RmiName_CG_RequestRoulettePlayCancel = "CG_RequestRoulettePlayCancel";
		const string RmiName_CG_RequestCrossPromotionOK = "CG_RequestCrossPromotionOK";
		const string RmiName_CG_RequestCrossPromotionCancel = "CG_RequestCrossPromotionCancel";
		const string RmiName_CG_RequestOpenContentSaveOK = "CG_RequestOpenContentSaveOK";
		const string RmiName_CG_RequestOpenContentSaveCancel = "CG_RequestOpenContentSaveCancel";
		const string RmiName_CG_BuyShopItemOK = "CG_BuyShopItemOK";
		const string RmiName_CG_BuyShopItemCancel = "CG_BuyShopItemCancel";
		/// <summary>
		/// This explorer clear-by-ticket pair is declared far from both the story clear-by-ticket
		/// pair and the explorer stage block. Like its story counterpart, it shares the plain clear
		/// name's start text.
		/// </summary>
		const string RmiName_CG_RequestExplorerStageClearByClearTicketOK = "CG_RequestExplorerStageClearByClearTicketOK";
		const string RmiName_CG_RequestExplorerStageClearByClearTicketCancel = "CG_RequestExplorerStageClearByClearTicketCancel";
		/// <summary>
		/// These are the food eating, all-team info and premium service reward pairs. The premium
		/// reward name differs from CG_BuyPremiumServiceOK by verb and prefix.
		/// </summary>
		const string RmiName_CG_RequestFoodEatingOK = "CG_RequestFoodEatingOK";
		const string RmiName_CG_RequestFoodEatingCancel = "CG_RequestFoodEatingCancel";
		const string RmiName_CG_RequestAllGameTeamInfoOK = "CG_RequestAllGameTeamInfoOK";
		const string RmiName_CG_RequestAllGameTeamInfoCancel = "CG_RequestAllGameTeamInfoCancel";
		const string RmiName_CG_RequestPremiumServiceRewardOK = "CG_RequestPremiumServiceRewardOK";
		const string RmiName_CG_RequestPremiumServiceRewardCancel = "CG_RequestPremiumServiceRewardCancel";
		/// <summary>
		/// These channel join, chat enter and chat list names are spelled Request, so a prefix test
		/// on CG_RequestChannel finds these three pairs but not the channel user list pair.
		/// </summary>
		const string RmiName_CG_RequestChannelJoinOK = "CG_RequestChannelJoinOK";
		const string RmiName_CG_RequestChannelJoinCancel = "CG_RequestChannelJoinCancel";
		const string RmiName_CG_RequestChannelChatEnterOK = "CG_RequestChannelChatEnterOK";
		const string RmiName_CG_RequestChannelChatEnterCancel = "CG_RequestChannelChatEnterCancel";
		const string RmiName_CG_RequestChannelChatListOK = "CG_RequestChannelChatListOK";
		const string RmiName_CG_RequestChannelChatListCancel = "CG_RequestChannelChatListCancel";
		/// <summary>
		/// These are the restaurant pairs: info, make, reward and immediate reward.
		/// CG_RequestRestaurantRewardOK is not a prefix of the immediate one, because Immediately
		/// comes before Reward.
		/// </summary>
		const string RmiName_CG_RequestRestaurantInfoOK = "CG_RequestRestaurantInfoOK";
		const string RmiName_CG_RequestRestaurantInfoCancel = "CG_RequestRestaurantInfoCancel";
		const string RmiName_CG_RequestRestaurantMakeOK = "CG_RequestRestaurantMakeOK";
		const string RmiName_CG_RequestRestaurantMakeCancel = "CG_RequestRestaurantMakeCancel";
		const string RmiName_CG_RequestRestaurantRewardOK = "CG_RequestRestaurantRewardOK";
		const string RmiName_CG_RequestRestaurantRewardCancel = "CG_RequestRestaurantRewardCancel";
		const string RmiName_CG_RequestRestaurantImmediatelyRewardOK = "CG_RequestRestaurantImmediatelyRewardOK";
		const string RmiName_CG_RequestRestaurantImmediatelyRewardCancel = "CG_RequestRestaurantImmediatelyRewardCancel";
		/// <summary>
		/// These are the mercenary pairs: submit, use, info and release.
		/// </summary>
		const string RmiName_CG_RequestMercenarySubmitOK = "CG_RequestMercenarySubmitOK";
		const string RmiName_CG_RequestMercenarySubmitCancel = "CG_RequestMercenarySubmitCancel";
		const string RmiName_CG_RequestMercenaryUseOK = "CG_RequestMercenaryUseOK";
		const string RmiName_CG_RequestMercenaryUseCancel = "CG_RequestMercenaryUseCancel";
		const string RmiName_CG_RequestMercenaryInfoOK = "CG_RequestMercenaryInfoOK";
		const string RmiName_CG_RequestMercenaryInfoCancel = "CG_RequestMercenaryInfoCancel";
		const string RmiName_CG_RequestMercenaryReleaseOK = "CG_RequestMercenaryReleaseOK";
		const string RmiName_CG_RequestMercenaryReleaseCancel = "CG_RequestMercenaryReleaseCancel";
		/// <summary>
		/// These are the decoration info, material combine and visit lobby info pairs.
		/// </summary>
		const string RmiName_CG_RequestDecorationInfoOK = "CG_RequestDecorationInfoOK";
		const string RmiName_CG_RequestDecorationInfoCancel = "CG_RequestDecorationInfoCancel";
		const string RmiName_CG_RequestMaterialCombineOK = "CG_RequestMaterialCombineOK";
		const string RmiName_CG_RequestMaterialCombineCancel = "CG_RequestMaterialCombineCancel";
		const string RmiName_CG_RequestVisitLobbyInfoOK = "CG_RequestVisitLobbyInfoOK";
		const string RmiName_CG_RequestVisitLobbyInfoCancel = "CG_RequestVisitLobbyInfoCancel";
		/// <summary>
		/// The soul list tutorial pairs keep the Sequcence spelling in both identifier and value.
		/// CG_RequestTutorialSoulListSequcenceOK shares its start with the update pair.
		/// </summary>
		const string RmiName_CG_RequestTutorialSoulListSequcenceOK = "CG_RequestTutorialSoulListSequcenceOK";
		const string RmiName_CG_RequestTutorialSoulListSequcenceCancel = "CG_RequestTutorialSoulListSequcenceCancel";
		const string RmiName_CG_RequestTutorialSoulListSequcenceUpdateOK = "CG_RequestTutorialSoulListSequcenceUpdateOK";
		const string RmiName_CG_RequestTutorialSoulListSequcenceUpdateCancel = "CG_RequestTutorialSoulListSequcenceUpdateCancel";
		/// <summary>
		/// These friend pairs run from list through point reward: ten pairs, twenty constants.
		/// CG_RequestFriendApplyOK is not a prefix of the second apply variant, because an extra
		/// word sits between Friend and Apply in that name.
		/// </summary>
		const string RmiName_CG_RequestFriendListOK = "CG_RequestFriendListOK";
		const string RmiName_CG_RequestFriendListCancel = "CG_RequestFriendListCancel";
		const string RmiName_CG_RequestFriendRecommendListOK = "CG_RequestFriendRecommendListOK";
		const string RmiName_CG_RequestFriendRecommendListCancel = "CG_RequestFriendRecommendListCancel";
		const string RmiName_CG_RequestFriendSearchNameOK = "CG_RequestFriendSearchNameOK";
		const string RmiName_CG_RequestFriendSearchNameCancel = "CG_RequestFriendSearchNameCancel";
		const string RmiName_CG_RequestFriendApplyOK = "CG_RequestFriendApplyOK";
		const string RmiName_CG_RequestFriendApplyCancel = "CG_RequestFriendApplyCancel";
		const string RmiName_CG_RequestFriendFacebookApplyOK = "CG_RequestFriendFacebookApplyOK";
		const string RmiName_CG_RequestFriendFacebookApplyCancel = "CG_RequestFriendFacebookApplyCancel";
		const string RmiName_CG_RequestFriendApproveOK = "CG_RequestFriendApproveOK";
		const string RmiName_CG_RequestFriendApproveCancel = "CG_RequestFriendApproveCancel";
		const string RmiName_CG_RequestFriendRefuseOK = "CG_RequestFriendRefuseOK";
		const string RmiName_CG_RequestFriendRefuseCancel = "CG_RequestFriendRefuseCancel";
		const string RmiName_CG_RequestFriendRemoveOK = "CG_RequestFriendRemoveOK";
		const string RmiName_CG_RequestFriendRemoveCancel = "CG_RequestFriendRemoveCancel";
		const string RmiName_CG_RequestFriendPointSendOK = "CG_RequestFriendPointSendOK";
		const string RmiName_CG_RequestFriendPointSendCancel = "CG_RequestFriendPointSendCancel";
		const string RmiName_CG_RequestFriendPointRewardOK = "CG_RequestFriendPointRewardOK";
		const string RmiName_CG_RequestFriendPointRewardCancel = "CG_RequestFriendPointRewardCancel";
		/// <summary>
		/// The perfect clear info pair is the last OK/Cancel pair before RmiName_First.
		/// </summary>
		const string RmiName_CG_RequestPerfectClearInfoOK = "CG_RequestPerfectClearInfoOK";
		const string RmiName_CG_RequestPerfectClearInfoCancel = "CG_RequestPerfectClearInfoCancel";
		/// <summary>
		/// This value equals that of RmiName_GC_ForceLogout, the first constant declared, and
		/// string equality treats the two as the same. It is written as its own literal rather than
		/// as a reference to that constant, so reordering the list or editing the first entry does
		/// not update it.
		/// </summary>
		const string RmiName_First = "GC_ForceLogout";
	}
}
