/*
 * Defines the message identifiers of an RMI protocol built on Nettention.Proud as 516 constants of
 * its RmiID type, numbered 17001 through 17516 with no gaps. Most identifiers come in an OK/Cancel
 * pair in which the Cancel value is the OK value plus one. Ten stand alone: the GC_-prefixed
 * entries, CG_LogoutCancel and CG_RequestLastSentPacketRetryCancel. RmiIDList repeats every
 * constant by name in declaration order, so an identifier's position in that array equals its
 * value minus 17001. Nothing ties the array to the declarations automatically, so both must be
 * edited together.
 */
using Nettention.Proud;

namespace PrireNia
{
    /// <summary>
    /// Holds only compile-time constants and one static array and has no instance members, so
    /// callers read everything through the type name. Creating an instance gives access to nothing
    /// extra. The constants are plain RmiID values with no behaviour attached, so any dispatch on
    /// them happens in the code that reads this class.
    /// </summary>
    public class Common
	{
		/// <summary>
		/// The block starts at 17001, and every following constant is exactly one higher than the
		/// one before it. Any identifier's value is therefore 17001 plus its zero-based declaration
		/// position. For example, the twentieth declaration, at position 19, is 17020. RmiID can
		/// appear in a const declaration only because the language allows const for enum types, so
		/// each cast turns an integer literal into an enum value at compile time. Because these are
		/// consts, their numbers are copied into every assembly that uses them, and a changed value
		/// reaches another assembly only when that assembly is rebuilt.
		/// </summary>
		public const RmiID GC_ForceLogout = (RmiID)17001;
		/// <summary>
		/// The first OK/Cancel pair is 17002 and 17003, and the next pair is 17004 and 17005.
		/// Within every pair in the block the Cancel member is OK + 1. Both ends of a connection
		/// must use the same numbers, so a value cannot be renumbered on one side only.
		/// </summary>
		public const RmiID CG_LoginOK = (RmiID)17002;
		public const RmiID CG_LoginCancel = (RmiID)17003;
		public const RmiID CG_LoginInstantlyOK = (RmiID)17004;
		public const RmiID CG_LoginInstantlyCancel = (RmiID)17005;
		/// <summary>
		/// CG_LogoutCancel at 17006 has no OK partner in this class. It shifts the pairs after it
		/// by one, so from 17007 the OK members fall on odd values. Even or odd therefore cannot be
		/// used to tell OK from Cancel across the whole range.
		/// </summary>
		public const RmiID CG_LogoutCancel = (RmiID)17006;
		/// <summary>
		/// Four pairs run from 17007 through 17014: heartbeat, user registration, nickname
		/// registration and own money info. Each OK is odd here because of the unpaired identifier
		/// at 17006.
		/// </summary>
		public const RmiID CG_HeartbeatOK = (RmiID)17007;
		public const RmiID CG_HeartbeatCancel = (RmiID)17008;
		public const RmiID CG_RegisterUserOK = (RmiID)17009;
		public const RmiID CG_RegisterUserCancel = (RmiID)17010;
		public const RmiID CG_RegisterNicknameOK = (RmiID)17011;
		public const RmiID CG_RegisterNicknameCancel = (RmiID)17012;
		public const RmiID CG_RequestOwnMoneyInfoOK = (RmiID)17013;
		public const RmiID CG_RequestOwnMoneyInfoCancel = (RmiID)17014;
		/// <summary>
		/// Three unpaired GC_ identifiers sit at 17015, 17016 and 17017, at positions 14 to 16 of
		/// RmiIDList. An odd number of single identifiers flips the parity again, so the next OK,
		/// at 17018, is even.
		/// </summary>
		public const RmiID GC_NotifyUserExpUpdate = (RmiID)17015;
		public const RmiID GC_NotifyUserLevelUp = (RmiID)17016;
		public const RmiID GC_NotifyUserVIPExpUpdate = (RmiID)17017;
		/// <summary>
		/// Four blocks of six follow, each made of list, start and clear pairs: story at
		/// 17018–17023, explorer at 17024–17029, week at 17030–17035 and unity at 17036–17041.
		/// Corresponding members sit six apart. For example, CG_RequestStoryStageStartOK at 17020
		/// plus 6 gives CG_RequestExplorerStageStartOK at 17026, and plus another 6 gives the week
		/// one at 17032.
		/// </summary>
		public const RmiID CG_RequestOwnStoryStageListOK = (RmiID)17018;
		public const RmiID CG_RequestOwnStoryStageListCancel = (RmiID)17019;
		public const RmiID CG_RequestStoryStageStartOK = (RmiID)17020;
		public const RmiID CG_RequestStoryStageStartCancel = (RmiID)17021;
		public const RmiID CG_RequestStoryStageClearOK = (RmiID)17022;
		public const RmiID CG_RequestStoryStageClearCancel = (RmiID)17023;
		public const RmiID CG_RequestOwnExplorerStageListOK = (RmiID)17024;
		public const RmiID CG_RequestOwnExplorerStageListCancel = (RmiID)17025;
		public const RmiID CG_RequestExplorerStageStartOK = (RmiID)17026;
		public const RmiID CG_RequestExplorerStageStartCancel = (RmiID)17027;
		public const RmiID CG_RequestExplorerStageClearOK = (RmiID)17028;
		public const RmiID CG_RequestExplorerStageClearCancel = (RmiID)17029;
		public const RmiID CG_RequestOwnWeekStageListOK = (RmiID)17030;
		public const RmiID CG_RequestOwnWeekStageListCancel = (RmiID)17031;
		public const RmiID CG_RequestWeekStageStartOK = (RmiID)17032;
		public const RmiID CG_RequestWeekStageStartCancel = (RmiID)17033;
		public const RmiID CG_RequestWeekStageClearOK = (RmiID)17034;
		public const RmiID CG_RequestWeekStageClearCancel = (RmiID)17035;
		public const RmiID CG_RequestOwnUnityStageListOK = (RmiID)17036;
		public const RmiID CG_RequestOwnUnityStageListCancel = (RmiID)17037;
		public const RmiID CG_RequestUnityStageStartOK = (RmiID)17038;
		public const RmiID CG_RequestUnityStageStartCancel = (RmiID)17039;
		public const RmiID CG_RequestUnityStageClearOK = (RmiID)17040;
		public const RmiID CG_RequestUnityStageClearCancel = (RmiID)17041;
		/// <summary>
		/// The test-unit insert pair, 17042 and 17043, is followed by the own game unit list pair
		/// at 17044 and 17045. Both keep the even-OK layout set at 17018.
		/// </summary>
		public const RmiID CG_RequestInsertTestGameUnitOK = (RmiID)17042;
		public const RmiID CG_RequestInsertTestGameUnitCancel = (RmiID)17043;
		public const RmiID CG_RequestOwnGameUnitListOK = (RmiID)17044;
		public const RmiID CG_RequestOwnGameUnitListCancel = (RmiID)17045;
		/// <summary>
		/// GC_NotifyGameUnitLevelUp, at 17046 and RmiIDList position 45, is unpaired. From 17047
		/// the OK members are odd again, until the next single identifier at 17251.
		/// </summary>
		public const RmiID GC_NotifyGameUnitLevelUp = (RmiID)17046;
		/// <summary>
		/// Nine game unit pairs run from 17047 through 17064: safe lock toggle, enhance, evolve,
		/// promote, combine, passive skill merge, passive skill reset, active skill enhance and its
		/// Max variant. The Max variant is a separate pair, 17063 and 17064, not a flag on 17061.
		/// </summary>
		public const RmiID CG_RequestGameUnitSafeLockToggleOK = (RmiID)17047;
		public const RmiID CG_RequestGameUnitSafeLockToggleCancel = (RmiID)17048;
		public const RmiID CG_RequestGameUnitEnhanceOK = (RmiID)17049;
		public const RmiID CG_RequestGameUnitEnhanceCancel = (RmiID)17050;
		public const RmiID CG_RequestGameUnitEvolveOK = (RmiID)17051;
		public const RmiID CG_RequestGameUnitEvolveCancel = (RmiID)17052;
		public const RmiID CG_RequestGameUnitPromoteOK = (RmiID)17053;
		public const RmiID CG_RequestGameUnitPromoteCancel = (RmiID)17054;
		public const RmiID CG_RequestGameUnitCombineOK = (RmiID)17055;
		public const RmiID CG_RequestGameUnitCombineCancel = (RmiID)17056;
		public const RmiID CG_RequestGameUnitPassiveSkillMergeOK = (RmiID)17057;
		public const RmiID CG_RequestGameUnitPassiveSkillMergeCancel = (RmiID)17058;
		public const RmiID CG_RequestGameUnitPassiveSkillResetOK = (RmiID)17059;
		public const RmiID CG_RequestGameUnitPassiveSkillResetCancel = (RmiID)17060;
		public const RmiID CG_RequestGameUnitActiveSkillEnhanceOK = (RmiID)17061;
		public const RmiID CG_RequestGameUnitActiveSkillEnhanceCancel = (RmiID)17062;
		public const RmiID CG_RequestGameUnitActiveSkillEnhanceMaxOK = (RmiID)17063;
		public const RmiID CG_RequestGameUnitActiveSkillEnhanceMaxCancel = (RmiID)17064;
		/// <summary>
		/// Seven equipment pairs take 17065 through 17078: list, install, uninstall, enhance,
		/// smelting, promotion and auto enhance. The last pair's names are used as they stand. Any
		/// code that looks them up must use these exact identifiers.
		/// </summary>
		public const RmiID CG_RequestOwnEquipmentListOK = (RmiID)17065;
		public const RmiID CG_RequestOwnEquipmentListCancel = (RmiID)17066;
		public const RmiID CG_RequestInstallEquipmentOK = (RmiID)17067;
		public const RmiID CG_RequestInstallEquipmentCancel = (RmiID)17068;
		public const RmiID CG_RequestUninstallEquipmentOK = (RmiID)17069;
		public const RmiID CG_RequestUninstallEquipmentCancel = (RmiID)17070;
		public const RmiID CG_RequestEnhanceEquipmentOK = (RmiID)17071;
		public const RmiID CG_RequestEnhanceEquipmentCancel = (RmiID)17072;
		public const RmiID CG_RequestSmeltingEquipmentOK = (RmiID)17073;
		public const RmiID CG_RequestSmeltingEquipmentCancel = (RmiID)17074;
		public const RmiID CG_RequestPromotionEquipmentOK = (RmiID)17075;
		public const RmiID CG_RequestPromotionEquipmentCancel = (RmiID)17076;
		public const RmiID CG_RequestAutoEnhancEquipmentOK = (RmiID)17077;
		public const RmiID CG_RequestAutoEnhancEquipmentCancel = (RmiID)17078;
		/// <summary>
		/// The own game item list pair is 17079 and 17080. It is the last pair before the Buy block
		/// begins at 17081.
		/// </summary>
		public const RmiID CG_RequestOwnGameItemListOK = (RmiID)17079;
		public const RmiID CG_RequestOwnGameItemListCancel = (RmiID)17080;
		/// <summary>
		/// Ten Buy pairs run from 17081 through 17100, in this order: jewel, gold, random unit,
		/// stamina, random equipment, game unit slot, equipment slot, normal product, unit skill
		/// point and premium service. The OK member of the k-th pair, counting from zero, is 17081
		/// + 2k. For example, k = 3 gives 17087, which is CG_BuyStaminaOK.
		/// </summary>
		public const RmiID CG_BuyJewelOK = (RmiID)17081;
		public const RmiID CG_BuyJewelCancel = (RmiID)17082;
		public const RmiID CG_BuyGoldOK = (RmiID)17083;
		public const RmiID CG_BuyGoldCancel = (RmiID)17084;
		public const RmiID CG_BuyRandomUnitOK = (RmiID)17085;
		public const RmiID CG_BuyRandomUnitCancel = (RmiID)17086;
		public const RmiID CG_BuyStaminaOK = (RmiID)17087;
		public const RmiID CG_BuyStaminaCancel = (RmiID)17088;
		public const RmiID CG_BuyRandomEquipmentOK = (RmiID)17089;
		public const RmiID CG_BuyRandomEquipmentCancel = (RmiID)17090;
		public const RmiID CG_BuyGameUnitSlotOK = (RmiID)17091;
		public const RmiID CG_BuyGameUnitSlotCancel = (RmiID)17092;
		public const RmiID CG_BuyEquipmentSlotOK = (RmiID)17093;
		public const RmiID CG_BuyEquipmentSlotCancel = (RmiID)17094;
		public const RmiID CG_BuyNormalProductOK = (RmiID)17095;
		public const RmiID CG_BuyNormalProductCancel = (RmiID)17096;
		public const RmiID CG_BuyUnitSkillPointOK = (RmiID)17097;
		public const RmiID CG_BuyUnitSkillPointCancel = (RmiID)17098;
		public const RmiID CG_BuyPremiumServiceOK = (RmiID)17099;
		public const RmiID CG_BuyPremiumServiceCancel = (RmiID)17100;
		/// <summary>
		/// Four Sell pairs take 17101 through 17108. CG_SellItem and CG_SellGameItem are separate
		/// pairs with different values, 17105 and 17107, so they are distinct identifiers even
		/// though their names are close.
		/// </summary>
		public const RmiID CG_SellUnitOK = (RmiID)17101;
		public const RmiID CG_SellUnitCancel = (RmiID)17102;
		public const RmiID CG_SellEquipmentOK = (RmiID)17103;
		public const RmiID CG_SellEquipmentCancel = (RmiID)17104;
		public const RmiID CG_SellItemOK = (RmiID)17105;
		public const RmiID CG_SellItemCancel = (RmiID)17106;
		public const RmiID CG_SellGameItemOK = (RmiID)17107;
		public const RmiID CG_SellGameItemCancel = (RmiID)17108;
		/// <summary>
		/// Five main quest pairs run from 17109 through 17118: info, accept, status update, reward
		/// and the test-use reset. The test reset pair, 17117 and 17118, is numbered in the same
		/// sequence as the rest and takes up space in RmiIDList like any other entry.
		/// </summary>
		public const RmiID CG_RequestMainQuestInfoOK = (RmiID)17109;
		public const RmiID CG_RequestMainQuestInfoCancel = (RmiID)17110;
		public const RmiID CG_RequestMainQuestAcceptOK = (RmiID)17111;
		public const RmiID CG_RequestMainQuestAcceptCancel = (RmiID)17112;
		public const RmiID CG_RequestMainQuestStatusUpdateOK = (RmiID)17113;
		public const RmiID CG_RequestMainQuestStatusUpdateCancel = (RmiID)17114;
		public const RmiID CG_RequestMainQuestRewardOK = (RmiID)17115;
		public const RmiID CG_RequestMainQuestRewardCancel = (RmiID)17116;
		public const RmiID CG_ForceMainQuestResetForTestUseOK = (RmiID)17117;
		public const RmiID CG_ForceMainQuestResetForTestUseCancel = (RmiID)17118;
		/// <summary>
		/// The unit guide book pair is 17119 and 17120. Four mail pairs follow at 17121–17128:
		/// list, confirm, check and confirm all.
		/// </summary>
		public const RmiID CG_RequestUnitGuideBookInfoOK = (RmiID)17119;
		public const RmiID CG_RequestUnitGuideBookInfoCancel = (RmiID)17120;
		public const RmiID CG_RequestMailListOK = (RmiID)17121;
		public const RmiID CG_RequestMailListCancel = (RmiID)17122;
		public const RmiID CG_RequestMailConfirmOK = (RmiID)17123;
		public const RmiID CG_RequestMailConfirmCancel = (RmiID)17124;
		public const RmiID CG_RequestMailCheckOK = (RmiID)17125;
		public const RmiID CG_RequestMailCheckCancel = (RmiID)17126;
		public const RmiID CG_RequestMailConfirmAllOK = (RmiID)17127;
		public const RmiID CG_RequestMailConfirmAllCancel = (RmiID)17128;
		/// <summary>
		/// Nine hero pairs fill 17129 through 17146: own list, equip, current equipped hero, four
		/// current hero quest steps (info, accept, status update and reward), then stage start and
		/// clear. The replay pair for hero quests is not here; it is at 17322 and 17323, far from
		/// this block.
		/// </summary>
		public const RmiID CG_RequestOwnHeroListOK = (RmiID)17129;
		public const RmiID CG_RequestOwnHeroListCancel = (RmiID)17130;
		public const RmiID CG_RequestHeroEquipOK = (RmiID)17131;
		public const RmiID CG_RequestHeroEquipCancel = (RmiID)17132;
		public const RmiID CG_RequestCurrentEquippedHeroOK = (RmiID)17133;
		public const RmiID CG_RequestCurrentEquippedHeroCancel = (RmiID)17134;
		public const RmiID CG_RequestCurrentHeroQuestInfoOK = (RmiID)17135;
		public const RmiID CG_RequestCurrentHeroQuestInfoCancel = (RmiID)17136;
		public const RmiID CG_RequestCurrentHeroQuestAcceptOK = (RmiID)17137;
		public const RmiID CG_RequestCurrentHeroQuestAcceptCancel = (RmiID)17138;
		public const RmiID CG_RequestCurrentHeroQuestStatusUpdateOK = (RmiID)17139;
		public const RmiID CG_RequestCurrentHeroQuestStatusUpdateCancel = (RmiID)17140;
		public const RmiID CG_RequestCurrentHeroQuestRewardOK = (RmiID)17141;
		public const RmiID CG_RequestCurrentHeroQuestRewardCancel = (RmiID)17142;
		public const RmiID CG_RequestHeroStageStartOK = (RmiID)17143;
		public const RmiID CG_RequestHeroStageStartCancel = (RmiID)17144;
		public const RmiID CG_RequestHeroStageClearOK = (RmiID)17145;
		public const RmiID CG_RequestHeroStageClearCancel = (RmiID)17146;
		/// <summary>
		/// Four soul pairs take 17147 through 17154. Their OK members are 17147, 17149, 17151 and
		/// 17153, all odd, as in every pair between 17047 and 17250.
		/// </summary>
		public const RmiID CG_RequestOwnSoulPieceInfoOK = (RmiID)17147;
		public const RmiID CG_RequestOwnSoulPieceInfoCancel = (RmiID)17148;
		public const RmiID CG_RequestBuildSoulWithPieceOK = (RmiID)17149;
		public const RmiID CG_RequestBuildSoulWithPieceCancel = (RmiID)17150;
		public const RmiID CG_RequestBuildSoulConditionOK = (RmiID)17151;
		public const RmiID CG_RequestBuildSoulConditionCancel = (RmiID)17152;
		public const RmiID CG_RequestBuildSoulCompleteWithArcaneStoneOK = (RmiID)17153;
		public const RmiID CG_RequestBuildSoulCompleteWithArcaneStoneCancel = (RmiID)17154;
		/// <summary>
		/// Ten arena pairs run from 17155 through 17174, from info to opponent detail info. The
		/// arena shop, at 17252–17259, is a separate block numbered later, so the arena identifiers
		/// are not one contiguous range.
		/// </summary>
		public const RmiID CG_RequestArenaInfoOK = (RmiID)17155;
		public const RmiID CG_RequestArenaInfoCancel = (RmiID)17156;
		public const RmiID CG_RequestArenaRandomOpponentListOK = (RmiID)17157;
		public const RmiID CG_RequestArenaRandomOpponentListCancel = (RmiID)17158;
		public const RmiID CG_RequestArenaOpponentInfoOK = (RmiID)17159;
		public const RmiID CG_RequestArenaOpponentInfoCancel = (RmiID)17160;
		public const RmiID CG_RequestArenaMatchStartOK = (RmiID)17161;
		public const RmiID CG_RequestArenaMatchStartCancel = (RmiID)17162;
		public const RmiID CG_RequestArenaMatchClearOK = (RmiID)17163;
		public const RmiID CG_RequestArenaMatchClearCancel = (RmiID)17164;
		public const RmiID CG_RequestArenaTopRankerListOK = (RmiID)17165;
		public const RmiID CG_RequestArenaTopRankerListCancel = (RmiID)17166;
		public const RmiID CG_RequestArenaMatchRecordListOK = (RmiID)17167;
		public const RmiID CG_RequestArenaMatchRecordListCancel = (RmiID)17168;
		public const RmiID CG_RequestArenaResetPlayableTimeOK = (RmiID)17169;
		public const RmiID CG_RequestArenaResetPlayableTimeCancel = (RmiID)17170;
		public const RmiID CG_RequestArenaPlayCountRefillOK = (RmiID)17171;
		public const RmiID CG_RequestArenaPlayCountRefillCancel = (RmiID)17172;
		public const RmiID CG_RequestArenaOpponentDetailInfoOK = (RmiID)17173;
		public const RmiID CG_RequestArenaOpponentDetailInfoCancel = (RmiID)17174;
		/// <summary>
		/// Five pairs at 17175–17184 cover own rank, own league rank, random opponent, PvP history
		/// and league join. The league join dummy pair is declared much later, at 17310 and 17311.
		/// </summary>
		public const RmiID CG_RequestOwnRankOK = (RmiID)17175;
		public const RmiID CG_RequestOwnRankCancel = (RmiID)17176;
		public const RmiID CG_RequestOwnLeagueRankOK = (RmiID)17177;
		public const RmiID CG_RequestOwnLeagueRankCancel = (RmiID)17178;
		public const RmiID CG_RequestRandomOpponentOK = (RmiID)17179;
		public const RmiID CG_RequestRandomOpponentCancel = (RmiID)17180;
		public const RmiID CG_RequestPvpHistoryOK = (RmiID)17181;
		public const RmiID CG_RequestPvpHistoryCancel = (RmiID)17182;
		public const RmiID CG_RequestLeagueJoinOK = (RmiID)17183;
		public const RmiID CG_RequestLeagueJoinCancel = (RmiID)17184;
		/// <summary>
		/// Eight tower pairs take 17185 through 17200: own tower list, own team tower info, deploy,
		/// retire, change deployment, sell, enhance and evolve. These are unrelated to the infinite
		/// tower identifiers at 17439–17444.
		/// </summary>
		public const RmiID CG_RequestOwnGameTowerListOK = (RmiID)17185;
		public const RmiID CG_RequestOwnGameTowerListCancel = (RmiID)17186;
		public const RmiID CG_RequestOwnGameTeamTowerInfoOK = (RmiID)17187;
		public const RmiID CG_RequestOwnGameTeamTowerInfoCancel = (RmiID)17188;
		public const RmiID CG_RequestDeployTowerUnitOK = (RmiID)17189;
		public const RmiID CG_RequestDeployTowerUnitCancel = (RmiID)17190;
		public const RmiID CG_RequestRetireTowerUnitOK = (RmiID)17191;
		public const RmiID CG_RequestRetireTowerUnitCancel = (RmiID)17192;
		public const RmiID CG_RequestChangeTowerUnitDeploymentOK = (RmiID)17193;
		public const RmiID CG_RequestChangeTowerUnitDeploymentCancel = (RmiID)17194;
		public const RmiID CG_RequestGameTowerSellOK = (RmiID)17195;
		public const RmiID CG_RequestGameTowerSellCancel = (RmiID)17196;
		public const RmiID CG_RequestTowerEnhanceOK = (RmiID)17197;
		public const RmiID CG_RequestTowerEnhanceCancel = (RmiID)17198;
		public const RmiID CG_RequestTowerEvolveOK = (RmiID)17199;
		public const RmiID CG_RequestTowerEvolveCancel = (RmiID)17200;
		/// <summary>
		/// Two current random match pairs, start and clear, take 17201 through 17204.
		/// </summary>
		public const RmiID CG_RequestCurrentRandomMatchStartOK = (RmiID)17201;
		public const RmiID CG_RequestCurrentRandomMatchStartCancel = (RmiID)17202;
		public const RmiID CG_RequestCurrentRandomMatchClearOK = (RmiID)17203;
		public const RmiID CG_RequestCurrentRandomMatchClearCancel = (RmiID)17204;
		/// <summary>
		/// Nine pairs at 17205–17222 cover daily attendance, daily mission, achievement and
		/// equipment mission, each split into info and reward, plus an equipment mission pair. Info
		/// and reward for the same feature sit two apart. For example, CG_RequestDailyMissionInfoOK
		/// at 17209 plus 2 gives CG_RequestDailyMissionRewardOK at 17211.
		/// </summary>
		public const RmiID CG_RequestDailyAttendanceInfoOK = (RmiID)17205;
		public const RmiID CG_RequestDailyAttendanceInfoCancel = (RmiID)17206;
		public const RmiID CG_RequestDailyAttendanceRewardOK = (RmiID)17207;
		public const RmiID CG_RequestDailyAttendanceRewardCancel = (RmiID)17208;
		public const RmiID CG_RequestDailyMissionInfoOK = (RmiID)17209;
		public const RmiID CG_RequestDailyMissionInfoCancel = (RmiID)17210;
		public const RmiID CG_RequestDailyMissionRewardOK = (RmiID)17211;
		public const RmiID CG_RequestDailyMissionRewardCancel = (RmiID)17212;
		public const RmiID CG_RequestAchievementInfoOK = (RmiID)17213;
		public const RmiID CG_RequestAchievementInfoCancel = (RmiID)17214;
		public const RmiID CG_RequestAchievementRewardOK = (RmiID)17215;
		public const RmiID CG_RequestAchievementRewardCancel = (RmiID)17216;
		public const RmiID CG_RequestEquipmentMissionInfoOK = (RmiID)17217;
		public const RmiID CG_RequestEquipmentMissionInfoCancel = (RmiID)17218;
		public const RmiID CG_RequestEquipmentMissionRewardOK = (RmiID)17219;
		public const RmiID CG_RequestEquipmentMissionRewardCancel = (RmiID)17220;
		public const RmiID CG_RequestEquipmentMissionNotifiyOK = (RmiID)17221;
		public const RmiID CG_RequestEquipmentMissionNotifiyCancel = (RmiID)17222;
		/// <summary>
		/// Six pairs run from 17223 through 17234: story stage clear by clear ticket, the hero
		/// quest cheat clear, PvP opponent visit, PvP history reward, and PvP revenge match start
		/// and clear. The explorer clear-ticket pair is declared much later, at 17455 and 17456.
		/// </summary>
		public const RmiID CG_RequestStoryStageClearByClearTicketOK = (RmiID)17223;
		public const RmiID CG_RequestStoryStageClearByClearTicketCancel = (RmiID)17224;
		public const RmiID CG_RequestCurrentHeroQuestCheatClearOK = (RmiID)17225;
		public const RmiID CG_RequestCurrentHeroQuestCheatClearCancel = (RmiID)17226;
		public const RmiID CG_RequestPvpOpponentVisitOK = (RmiID)17227;
		public const RmiID CG_RequestPvpOpponentVisitCancel = (RmiID)17228;
		public const RmiID CG_RequestPvpHistoryRewardOK = (RmiID)17229;
		public const RmiID CG_RequestPvpHistoryRewardCancel = (RmiID)17230;
		public const RmiID CG_RequestPvpRevengeMatchStartOK = (RmiID)17231;
		public const RmiID CG_RequestPvpRevengeMatchStartCancel = (RmiID)17232;
		public const RmiID CG_RequestPvpRevengeMatchClearOK = (RmiID)17233;
		public const RmiID CG_RequestPvpRevengeMatchClearCancel = (RmiID)17234;
		/// <summary>
		/// Two shop blocks of eight follow, each with list, refresh, slot unlock and buy pairs:
		/// normal shop at 17235–17242 and secret shop at 17243–17250. Matching members are eight
		/// apart; for example, 17237 + 8 = 17245 is the secret shop refresh OK.
		/// </summary>
		public const RmiID CG_RequestNormalShopListOK = (RmiID)17235;
		public const RmiID CG_RequestNormalShopListCancel = (RmiID)17236;
		public const RmiID CG_RequestNormalShopRefreshByJewelOK = (RmiID)17237;
		public const RmiID CG_RequestNormalShopRefreshByJewelCancel = (RmiID)17238;
		public const RmiID CG_RequestNormalShopSlotUnlockOK = (RmiID)17239;
		public const RmiID CG_RequestNormalShopSlotUnlockCancel = (RmiID)17240;
		public const RmiID CG_BuyNormalShopProductOK = (RmiID)17241;
		public const RmiID CG_BuyNormalShopProductCancel = (RmiID)17242;
		public const RmiID CG_RequestSecretShopListOK = (RmiID)17243;
		public const RmiID CG_RequestSecretShopListCancel = (RmiID)17244;
		public const RmiID CG_RequestSecretShopRefreshByJewelOK = (RmiID)17245;
		public const RmiID CG_RequestSecretShopRefreshByJewelCancel = (RmiID)17246;
		public const RmiID CG_RequestSecretShopSlotUnlockOK = (RmiID)17247;
		public const RmiID CG_RequestSecretShopSlotUnlockCancel = (RmiID)17248;
		public const RmiID CG_BuySecretShopProductOK = (RmiID)17249;
		public const RmiID CG_BuySecretShopProductCancel = (RmiID)17250;
		/// <summary>
		/// GC_NotifySecretShopAppear, at 17251 and RmiIDList position 250, is unpaired. It sits
		/// between the secret shop and arena shop blocks, so the arena shop is 17252–17259 rather
		/// than starting at 17251. After this single identifier the OK members become even again.
		/// </summary>
		public const RmiID GC_NotifySecretShopAppear = (RmiID)17251;
		/// <summary>
		/// The arena shop block, 17252–17259, and the ruby shop block, 17260–17267, use the same
		/// four-pair layout as the normal and secret shops. The refresh pairs are named after
		/// different currencies, ByTopaz and ByRuby, where the other two shops use ByJewel, so a
		/// refresh identifier cannot be derived from another shop's name by prefix alone.
		/// </summary>
		public const RmiID CG_RequestArenaShopListOK = (RmiID)17252;
		public const RmiID CG_RequestArenaShopListCancel = (RmiID)17253;
		public const RmiID CG_RequestArenaShopRefreshByTopazOK = (RmiID)17254;
		public const RmiID CG_RequestArenaShopRefreshByTopazCancel = (RmiID)17255;
		public const RmiID CG_RequestArenaShopSlotUnlockOK = (RmiID)17256;
		public const RmiID CG_RequestArenaShopSlotUnlockCancel = (RmiID)17257;
		public const RmiID CG_BuyArenaShopProductOK = (RmiID)17258;
		public const RmiID CG_BuyArenaShopProductCancel = (RmiID)17259;
		public const RmiID CG_RequestRubyShopListOK = (RmiID)17260;
		public const RmiID CG_RequestRubyShopListCancel = (RmiID)17261;
		public const RmiID CG_RequestRubyShopRefreshByRubyOK = (RmiID)17262;
		public const RmiID CG_RequestRubyShopRefreshByRubyCancel = (RmiID)17263;
		public const RmiID CG_RequestRubyShopSlotUnlockOK = (RmiID)17264;
		public const RmiID CG_RequestRubyShopSlotUnlockCancel = (RmiID)17265;
		public const RmiID CG_BuyRubyShopProductOK = (RmiID)17266;
		public const RmiID CG_BuyRubyShopProductCancel = (RmiID)17267;
		/// <summary>
		/// Three pairs, 17268 through 17273, cover the random soul free coupon info, another user's
		/// game unit list, and opponent visit. CG_RequestOpponentVisit at 17272 is a different
		/// identifier from CG_RequestPvpOpponentVisit at 17227.
		/// </summary>
		public const RmiID CG_RequestRandomSoulFreeCouponInfoOK = (RmiID)17268;
		public const RmiID CG_RequestRandomSoulFreeCouponInfoCancel = (RmiID)17269;
		public const RmiID CG_RequestOtherUserGameUnitListOK = (RmiID)17270;
		public const RmiID CG_RequestOtherUserGameUnitListCancel = (RmiID)17271;
		public const RmiID CG_RequestOpponentVisitOK = (RmiID)17272;
		public const RmiID CG_RequestOpponentVisitCancel = (RmiID)17273;
		/// <summary>
		/// GC_NotifyAchievementComplete, at 17274 and RmiIDList position 273, is unpaired and puts
		/// the OK members back on odd values from 17275. The achievement info and reward pairs it
		/// relates to by name are at 17213–17216.
		/// </summary>
		public const RmiID GC_NotifyAchievementComplete = (RmiID)17274;
		/// <summary>
		/// Nine pairs take 17275 through 17292: tutorial sequence and its update, battle tutorial
		/// skip, complete and rewind, soul combine start, current game team info and update, and
		/// the auth pair at 17291 and 17292.
		/// </summary>
		public const RmiID CG_RequestTutorialSequenceOK = (RmiID)17275;
		public const RmiID CG_RequestTutorialSequenceCancel = (RmiID)17276;
		public const RmiID CG_RequestTutorialSequenceUpdateOK = (RmiID)17277;
		public const RmiID CG_RequestTutorialSequenceUpdateCancel = (RmiID)17278;
		public const RmiID CG_RequestBattleTutorialSkipOK = (RmiID)17279;
		public const RmiID CG_RequestBattleTutorialSkipCancel = (RmiID)17280;
		public const RmiID CG_RequestBattleTutorialCompleteOK = (RmiID)17281;
		public const RmiID CG_RequestBattleTutorialCompleteCancel = (RmiID)17282;
		public const RmiID CG_RequestBattleTutorialRewindOK = (RmiID)17283;
		public const RmiID CG_RequestBattleTutorialRewindCancel = (RmiID)17284;
		public const RmiID CG_RequestSoulCombineStartOK = (RmiID)17285;
		public const RmiID CG_RequestSoulCombineStartCancel = (RmiID)17286;
		public const RmiID CG_RequestCurrentGameTeamInfoOK = (RmiID)17287;
		public const RmiID CG_RequestCurrentGameTeamInfoCancel = (RmiID)17288;
		public const RmiID CG_RequestCurrentGameTeamUpdateOK = (RmiID)17289;
		public const RmiID CG_RequestCurrentGameTeamUpdateCancel = (RmiID)17290;
		public const RmiID CG_RequestFenretoAuthOK = (RmiID)17291;
		public const RmiID CG_RequestFenretoAuthCancel = (RmiID)17292;
		/// <summary>
		/// GC_NotifyLeagueReward, at 17293 and RmiIDList position 292, is unpaired, so the OK
		/// members become even again from 17294 until the next single identifier.
		/// </summary>
		public const RmiID GC_NotifyLeagueReward = (RmiID)17293;
		/// <summary>
		/// Nineteen pairs fill 17294 through 17331: billing, coupon, drop-out, menu status, gather,
		/// the league join dummy, events, notices, quest replays, special summon soul and package
		/// purchase. The last pair is CG_BuyPackage at 17330 and 17331, immediately before the
		/// unpaired retry identifier.
		/// </summary>
		public const RmiID CG_RequestBillingInitializeOK = (RmiID)17294;
		public const RmiID CG_RequestBillingInitializeCancel = (RmiID)17295;
		public const RmiID CG_RequestBillingVerifyOK = (RmiID)17296;
		public const RmiID CG_RequestBillingVerifyCancel = (RmiID)17297;
		public const RmiID CG_RequestCouponVerifyOK = (RmiID)17298;
		public const RmiID CG_RequestCouponVerifyCancel = (RmiID)17299;
		public const RmiID CG_RequestDropOutOK = (RmiID)17300;
		public const RmiID CG_RequestDropOutCancel = (RmiID)17301;
		public const RmiID CG_RequestLeftTopMenuStatusOK = (RmiID)17302;
		public const RmiID CG_RequestLeftTopMenuStatusCancel = (RmiID)17303;
		public const RmiID CG_RequestGatherInfoOK = (RmiID)17304;
		public const RmiID CG_RequestGatherInfoCancel = (RmiID)17305;
		public const RmiID CG_RequestGatherStartOK = (RmiID)17306;
		public const RmiID CG_RequestGatherStartCancel = (RmiID)17307;
		public const RmiID CG_RequestGatherLevelUpOK = (RmiID)17308;
		public const RmiID CG_RequestGatherLevelUpCancel = (RmiID)17309;
		public const RmiID CG_RequestLeagueJoinDummyOK = (RmiID)17310;
		public const RmiID CG_RequestLeagueJoinDummyCancel = (RmiID)17311;
		public const RmiID CG_RequestEventListOK = (RmiID)17312;
		public const RmiID CG_RequestEventListCancel = (RmiID)17313;
		public const RmiID CG_RequestExpansionEventListOK = (RmiID)17314;
		public const RmiID CG_RequestExpansionEventListCancel = (RmiID)17315;
		public const RmiID CG_RequestExpansionEventRewardOK = (RmiID)17316;
		public const RmiID CG_RequestExpansionEventRewardCancel = (RmiID)17317;
		public const RmiID CG_RequestNoticeListOK = (RmiID)17318;
		public const RmiID CG_RequestNoticeListCancel = (RmiID)17319;
		public const RmiID CG_RequestMainQuestReplayOK = (RmiID)17320;
		public const RmiID CG_RequestMainQuestReplayCancel = (RmiID)17321;
		public const RmiID CG_RequestHeroQuestReplayOK = (RmiID)17322;
		public const RmiID CG_RequestHeroQuestReplayCancel = (RmiID)17323;
		public const RmiID CG_RequestSpecialSummonSoulInfoOK = (RmiID)17324;
		public const RmiID CG_RequestSpecialSummonSoulInfoCancel = (RmiID)17325;
		public const RmiID CG_RequestSpecialSummonSoulResetOK = (RmiID)17326;
		public const RmiID CG_RequestSpecialSummonSoulResetCancel = (RmiID)17327;
		public const RmiID CG_BuySpecialSummonSoulOK = (RmiID)17328;
		public const RmiID CG_BuySpecialSummonSoulCancel = (RmiID)17329;
		public const RmiID CG_BuyPackageOK = (RmiID)17330;
		public const RmiID CG_BuyPackageCancel = (RmiID)17331;
		/// <summary>
		/// CG_RequestLastSentPacketRetryCancel, at 17332 and RmiIDList position 331, is the only
		/// Cancel in the later part of the range with no OK partner. It shifts every later pair by
		/// one, so from 17333 through the end every OK is odd and every Cancel is even.
		/// </summary>
		public const RmiID CG_RequestLastSentPacketRetryCancel = (RmiID)17332;
		/// <summary>
		/// Six pairs take 17333 through 17344: newbie, comeback and posting info at 17333–17338,
		/// then their reward pairs in the same order at 17339–17344. Each reward OK is the matching
		/// info OK plus 6; for example, 17333 + 6 = 17339.
		/// </summary>
		public const RmiID CG_RequestNewbieInfoOK = (RmiID)17333;
		public const RmiID CG_RequestNewbieInfoCancel = (RmiID)17334;
		public const RmiID CG_RequestComebackInfoOK = (RmiID)17335;
		public const RmiID CG_RequestComebackInfoCancel = (RmiID)17336;
		public const RmiID CG_RequestFacebookPostingInfoOK = (RmiID)17337;
		public const RmiID CG_RequestFacebookPostingInfoCancel = (RmiID)17338;
		public const RmiID CG_RequestNewbieRewardOK = (RmiID)17339;
		public const RmiID CG_RequestNewbieRewardCancel = (RmiID)17340;
		public const RmiID CG_RequestComebackRewardOK = (RmiID)17341;
		public const RmiID CG_RequestComebackRewardCancel = (RmiID)17342;
		public const RmiID CG_RequestFacebookPostingRewardOK = (RmiID)17343;
		public const RmiID CG_RequestFacebookPostingRewardCancel = (RmiID)17344;
		/// <summary>
		/// Nineteen guild pairs run from 17345 through 17382, starting with own user info and
		/// ending with shop buy. The guild battle identifiers are a separate block at 17407–17434,
		/// so a range check over 17345–17382 covers only these non-battle guild identifiers.
		/// </summary>
		public const RmiID CG_RequestGuildOwnUserInfoOK = (RmiID)17345;
		public const RmiID CG_RequestGuildOwnUserInfoCancel = (RmiID)17346;
		public const RmiID CG_RequestGuildInfoOK = (RmiID)17347;
		public const RmiID CG_RequestGuildInfoCancel = (RmiID)17348;
		public const RmiID CG_RequestGuildPreviewOK = (RmiID)17349;
		public const RmiID CG_RequestGuildPreviewCancel = (RmiID)17350;
		public const RmiID CG_RequestGuildRecommendedListOK = (RmiID)17351;
		public const RmiID CG_RequestGuildRecommendedListCancel = (RmiID)17352;
		public const RmiID CG_RequestGuildMemberListOK = (RmiID)17353;
		public const RmiID CG_RequestGuildMemberListCancel = (RmiID)17354;
		public const RmiID CG_RequestGuildApplicantListOK = (RmiID)17355;
		public const RmiID CG_RequestGuildApplicantListCancel = (RmiID)17356;
		public const RmiID CG_RequestGuildSearchByNameOK = (RmiID)17357;
		public const RmiID CG_RequestGuildSearchByNameCancel = (RmiID)17358;
		public const RmiID CG_RequestGuildCreateOK = (RmiID)17359;
		public const RmiID CG_RequestGuildCreateCancel = (RmiID)17360;
		public const RmiID CG_RequestGuildDisbandOK = (RmiID)17361;
		public const RmiID CG_RequestGuildDisbandCancel = (RmiID)17362;
		public const RmiID CG_RequestGuildJoinOK = (RmiID)17363;
		public const RmiID CG_RequestGuildJoinCancel = (RmiID)17364;
		public const RmiID CG_RequestGuildMemberManageOK = (RmiID)17365;
		public const RmiID CG_RequestGuildMemberManageCancel = (RmiID)17366;
		public const RmiID CG_RequestGuildChangeSetupInfoOK = (RmiID)17367;
		public const RmiID CG_RequestGuildChangeSetupInfoCancel = (RmiID)17368;
		public const RmiID CG_RequestGuildContributeOK = (RmiID)17369;
		public const RmiID CG_RequestGuildContributeCancel = (RmiID)17370;
		public const RmiID CG_RequestGuildAttendanceOK = (RmiID)17371;
		public const RmiID CG_RequestGuildAttendanceCancel = (RmiID)17372;
		public const RmiID CG_RequestGuildCheerUpOK = (RmiID)17373;
		public const RmiID CG_RequestGuildCheerUpCancel = (RmiID)17374;
		public const RmiID CG_RequestGuildCheerUpResetOK = (RmiID)17375;
		public const RmiID CG_RequestGuildCheerUpResetCancel = (RmiID)17376;
		public const RmiID CG_RequestGuildChatEnterOK = (RmiID)17377;
		public const RmiID CG_RequestGuildChatEnterCancel = (RmiID)17378;
		public const RmiID CG_RequestGuildChatListOK = (RmiID)17379;
		public const RmiID CG_RequestGuildChatListCancel = (RmiID)17380;
		public const RmiID CG_RequestGuildShopBuyOK = (RmiID)17381;
		public const RmiID CG_RequestGuildShopBuyCancel = (RmiID)17382;
		/// <summary>
		/// Four guide board pairs, write, good, delete and list, take 17383 through 17390. The
		/// lobby red dot pair follows at 17391 and 17392.
		/// </summary>
		public const RmiID CG_RequestGuideBoardWriteOK = (RmiID)17383;
		public const RmiID CG_RequestGuideBoardWriteCancel = (RmiID)17384;
		public const RmiID CG_RequestGuideBoardGoodOK = (RmiID)17385;
		public const RmiID CG_RequestGuideBoardGoodCancel = (RmiID)17386;
		public const RmiID CG_RequestGuideBoardDeleteOK = (RmiID)17387;
		public const RmiID CG_RequestGuideBoardDeleteCancel = (RmiID)17388;
		public const RmiID CG_RequestGuideBoardListOK = (RmiID)17389;
		public const RmiID CG_RequestGuideBoardListCancel = (RmiID)17390;
		public const RmiID CG_RequestLobbyRedDotOK = (RmiID)17391;
		public const RmiID CG_RequestLobbyRedDotCancel = (RmiID)17392;
		/// <summary>
		/// Three play-count refill-by-jewel pairs, for week, unity and explorer stages, take 17393
		/// through 17398. They are numbered in a different order from the stage blocks at
		/// 17018–17041, where explorer comes before week and unity.
		/// </summary>
		public const RmiID CG_RequestWeekStagePlayCountRefillByJewelOK = (RmiID)17393;
		public const RmiID CG_RequestWeekStagePlayCountRefillByJewelCancel = (RmiID)17394;
		public const RmiID CG_RequestUnityStagePlayCountRefillByJewelOK = (RmiID)17395;
		public const RmiID CG_RequestUnityStagePlayCountRefillByJewelCancel = (RmiID)17396;
		public const RmiID CG_RequestExplorerStagePlayCountRefillByJewelOK = (RmiID)17397;
		public const RmiID CG_RequestExplorerStagePlayCountRefillByJewelCancel = (RmiID)17398;
		/// <summary>
		/// Four pairs take 17399 through 17406: own special stage infos, tutorial battle stage
		/// complete, its status, and the user UUID lookup by nickname.
		/// </summary>
		public const RmiID CG_RequestOwnSpecialStageInfosOK = (RmiID)17399;
		public const RmiID CG_RequestOwnSpecialStageInfosCancel = (RmiID)17400;
		public const RmiID CG_RequestTutorialBattleStageCompleteOK = (RmiID)17401;
		public const RmiID CG_RequestTutorialBattleStageCompleteCancel = (RmiID)17402;
		public const RmiID CG_RequestTutorialBattleStageCompleteStatusOK = (RmiID)17403;
		public const RmiID CG_RequestTutorialBattleStageCompleteStatusCancel = (RmiID)17404;
		public const RmiID CG_RequestUserUUIDByNicknameOK = (RmiID)17405;
		public const RmiID CG_RequestUserUUIDByNicknameCancel = (RmiID)17406;
		/// <summary>
		/// Fourteen guild battle pairs fill 17407 through 17434, from lobby info to join accept.
		/// The match start Dumy variant, at 17437 and 17438, sits after an unrelated channel pair,
		/// so the guild battle identifiers are not one contiguous range.
		/// </summary>
		public const RmiID CG_RequestGuildBattleLobbyInfoOK = (RmiID)17407;
		public const RmiID CG_RequestGuildBattleLobbyInfoCancel = (RmiID)17408;
		public const RmiID CG_RequestGuildBattleHistoryOK = (RmiID)17409;
		public const RmiID CG_RequestGuildBattleHistoryCancel = (RmiID)17410;
		public const RmiID CG_RequestGuildBattleTopRankerListOK = (RmiID)17411;
		public const RmiID CG_RequestGuildBattleTopRankerListCancel = (RmiID)17412;
		public const RmiID CG_RequestGuildBattleReadyInfoOK = (RmiID)17413;
		public const RmiID CG_RequestGuildBattleReadyInfoCancel = (RmiID)17414;
		public const RmiID CG_RequestGuildBattleBuyBuffOK = (RmiID)17415;
		public const RmiID CG_RequestGuildBattleBuyBuffCancel = (RmiID)17416;
		public const RmiID CG_RequestGuildBattleOpenSlotOK = (RmiID)17417;
		public const RmiID CG_RequestGuildBattleOpenSlotCancel = (RmiID)17418;
		public const RmiID CG_RequestGuildBattleMemberUnitInfoOK = (RmiID)17419;
		public const RmiID CG_RequestGuildBattleMemberUnitInfoCancel = (RmiID)17420;
		public const RmiID CG_RequestGuildBattleJoinOK = (RmiID)17421;
		public const RmiID CG_RequestGuildBattleJoinCancel = (RmiID)17422;
		public const RmiID CG_RequestGuildBattleDefenseInfoOK = (RmiID)17423;
		public const RmiID CG_RequestGuildBattleDefenseInfoCancel = (RmiID)17424;
		public const RmiID CG_RequestGuildBattleDefenseRoughInfoOK = (RmiID)17425;
		public const RmiID CG_RequestGuildBattleDefenseRoughInfoCancel = (RmiID)17426;
		public const RmiID CG_RequestGuildBattleMatchStartOK = (RmiID)17427;
		public const RmiID CG_RequestGuildBattleMatchStartCancel = (RmiID)17428;
		public const RmiID CG_RequestGuildBattleMatchClearOK = (RmiID)17429;
		public const RmiID CG_RequestGuildBattleMatchClearCancel = (RmiID)17430;
		public const RmiID CG_RequestGuildBattleContributeOK = (RmiID)17431;
		public const RmiID CG_RequestGuildBattleContributeCancel = (RmiID)17432;
		public const RmiID CG_RequestGuildBattleJoinAcceptOK = (RmiID)17433;
		public const RmiID CG_RequestGuildBattleJoinAcceptCancel = (RmiID)17434;
		/// <summary>
		/// The channel user list pair at 17435 and 17436 keeps its names as they stand. Other
		/// channel pairs, join, chat enter and chat list, are at 17463–17468, so the channel
		/// identifiers are split across two places.
		/// </summary>
		public const RmiID CG_ReuqestChannelUserListOK = (RmiID)17435;
		public const RmiID CG_ReuqestChannelUserListCancel = (RmiID)17436;
		public const RmiID CG_RequestGuildBattleMatchStartDumyOK = (RmiID)17437;
		public const RmiID CG_RequestGuildBattleMatchStartDumyCancel = (RmiID)17438;
		/// <summary>
		/// Three infinite tower pairs, own info, start and clear, take 17439 through 17444.
		/// Roulette info and play follow at 17445–17448.
		/// </summary>
		public const RmiID CG_RequestOwnInfiniteTowerInfoOK = (RmiID)17439;
		public const RmiID CG_RequestOwnInfiniteTowerInfoCancel = (RmiID)17440;
		public const RmiID CG_RequestInfiniteTowerStartOK = (RmiID)17441;
		public const RmiID CG_RequestInfiniteTowerStartCancel = (RmiID)17442;
		public const RmiID CG_RequestInfiniteTowerClearOK = (RmiID)17443;
		public const RmiID CG_RequestInfiniteTowerClearCancel = (RmiID)17444;
		public const RmiID CG_RequestRouletteInfoOK = (RmiID)17445;
		public const RmiID CG_RequestRouletteInfoCancel = (RmiID)17446;
		public const RmiID CG_RequestRoulettePlayOK = (RmiID)17447;
		public const RmiID CG_RequestRoulettePlayCancel = (RmiID)17448;
		/// <summary>
		/// Five pairs take 17449 through 17458: cross promotion, open content save, shop item
		/// purchase, explorer stage clear by clear ticket, and food eating.
		/// </summary>
		public const RmiID CG_RequestCrossPromotionOK = (RmiID)17449;
		public const RmiID CG_RequestCrossPromotionCancel = (RmiID)17450;
		public const RmiID CG_RequestOpenContentSaveOK = (RmiID)17451;
		public const RmiID CG_RequestOpenContentSaveCancel = (RmiID)17452;
		public const RmiID CG_BuyShopItemOK = (RmiID)17453;
		public const RmiID CG_BuyShopItemCancel = (RmiID)17454;
		public const RmiID CG_RequestExplorerStageClearByClearTicketOK = (RmiID)17455;
		public const RmiID CG_RequestExplorerStageClearByClearTicketCancel = (RmiID)17456;
		public const RmiID CG_RequestFoodEatingOK = (RmiID)17457;
		public const RmiID CG_RequestFoodEatingCancel = (RmiID)17458;
		/// <summary>
		/// Three pairs at 17459–17464 cover all game team info, the premium service reward and
		/// channel join. The premium service purchase pair is much earlier, at 17099 and 17100.
		/// </summary>
		public const RmiID CG_RequestAllGameTeamInfoOK = (RmiID)17459;
		public const RmiID CG_RequestAllGameTeamInfoCancel = (RmiID)17460;
		public const RmiID CG_RequestPremiumServiceRewardOK = (RmiID)17461;
		public const RmiID CG_RequestPremiumServiceRewardCancel = (RmiID)17462;
		public const RmiID CG_RequestChannelJoinOK = (RmiID)17463;
		public const RmiID CG_RequestChannelJoinCancel = (RmiID)17464;
		public const RmiID CG_RequestChannelChatEnterOK = (RmiID)17465;
		public const RmiID CG_RequestChannelChatEnterCancel = (RmiID)17466;
		public const RmiID CG_RequestChannelChatListOK = (RmiID)17467;
		public const RmiID CG_RequestChannelChatListCancel = (RmiID)17468;
		/// <summary>
		/// Four restaurant pairs, info, make, reward and immediately reward, take 17469 through
		/// 17476. Four mercenary pairs follow at 17477–17484.
		/// </summary>
		public const RmiID CG_RequestRestaurantInfoOK = (RmiID)17469;
		public const RmiID CG_RequestRestaurantInfoCancel = (RmiID)17470;
		public const RmiID CG_RequestRestaurantMakeOK = (RmiID)17471;
		public const RmiID CG_RequestRestaurantMakeCancel = (RmiID)17472;
		public const RmiID CG_RequestRestaurantRewardOK = (RmiID)17473;
		public const RmiID CG_RequestRestaurantRewardCancel = (RmiID)17474;
		public const RmiID CG_RequestRestaurantImmediatelyRewardOK = (RmiID)17475;
		public const RmiID CG_RequestRestaurantImmediatelyRewardCancel = (RmiID)17476;
		public const RmiID CG_RequestMercenarySubmitOK = (RmiID)17477;
		public const RmiID CG_RequestMercenarySubmitCancel = (RmiID)17478;
		public const RmiID CG_RequestMercenaryUseOK = (RmiID)17479;
		public const RmiID CG_RequestMercenaryUseCancel = (RmiID)17480;
		public const RmiID CG_RequestMercenaryInfoOK = (RmiID)17481;
		public const RmiID CG_RequestMercenaryInfoCancel = (RmiID)17482;
		public const RmiID CG_RequestMercenaryReleaseOK = (RmiID)17483;
		public const RmiID CG_RequestMercenaryReleaseCancel = (RmiID)17484;
		/// <summary>
		/// Five pairs fill 17485 through 17494: decoration info, material combine, visit lobby
		/// info, and the two tutorial soul list pairs, whose names are used as they stand.
		/// </summary>
		public const RmiID CG_RequestDecorationInfoOK = (RmiID)17485;
		public const RmiID CG_RequestDecorationInfoCancel = (RmiID)17486;
		public const RmiID CG_RequestMaterialCombineOK = (RmiID)17487;
		public const RmiID CG_RequestMaterialCombineCancel = (RmiID)17488;
		public const RmiID CG_RequestVisitLobbyInfoOK = (RmiID)17489;
		public const RmiID CG_RequestVisitLobbyInfoCancel = (RmiID)17490;
		public const RmiID CG_RequestTutorialSoulListSequcenceOK = (RmiID)17491;
		public const RmiID CG_RequestTutorialSoulListSequcenceCancel = (RmiID)17492;
		public const RmiID CG_RequestTutorialSoulListSequcenceUpdateOK = (RmiID)17493;
		public const RmiID CG_RequestTutorialSoulListSequcenceUpdateCancel = (RmiID)17494;
		/// <summary>
		/// Ten friend pairs take 17495 through 17514, from list to point reward. The k-th OK,
		/// counting from zero, is 17495 + 2k. For example, k = 5 gives 17505, which is
		/// CG_RequestFriendApproveOK.
		/// </summary>
		public const RmiID CG_RequestFriendListOK = (RmiID)17495;
		public const RmiID CG_RequestFriendListCancel = (RmiID)17496;
		public const RmiID CG_RequestFriendRecommendListOK = (RmiID)17497;
		public const RmiID CG_RequestFriendRecommendListCancel = (RmiID)17498;
		public const RmiID CG_RequestFriendSearchNameOK = (RmiID)17499;
		public const RmiID CG_RequestFriendSearchNameCancel = (RmiID)17500;
		public const RmiID CG_RequestFriendApplyOK = (RmiID)17501;
		public const RmiID CG_RequestFriendApplyCancel = (RmiID)17502;
		public const RmiID CG_RequestFriendFacebookApplyOK = (RmiID)17503;
		public const RmiID CG_RequestFriendFacebookApplyCancel = (RmiID)17504;
		public const RmiID CG_RequestFriendApproveOK = (RmiID)17505;
		public const RmiID CG_RequestFriendApproveCancel = (RmiID)17506;
		public const RmiID CG_RequestFriendRefuseOK = (RmiID)17507;
		public const RmiID CG_RequestFriendRefuseCancel = (RmiID)17508;
		public const RmiID CG_RequestFriendRemoveOK = (RmiID)17509;
		public const RmiID CG_RequestFriendRemoveCancel = (RmiID)17510;
		public const RmiID CG_RequestFriendPointSendOK = (RmiID)17511;
		public const RmiID CG_RequestFriendPointSendCancel = (RmiID)17512;
		public const RmiID CG_RequestFriendPointRewardOK = (RmiID)17513;
		public const RmiID CG_RequestFriendPointRewardCancel = (RmiID)17514;
		/// <summary>
		/// The last pair is 17515 and 17516, so a new identifier appended here without breaking the
		/// sequence would be 17517. A value placed anywhere else, or a gap, would break the rule
		/// that RmiIDList position equals value minus 17001.
		/// </summary>
		public const RmiID CG_RequestPerfectClearInfoOK = (RmiID)17515;
		public const RmiID CG_RequestPerfectClearInfoCancel = (RmiID)17516;

        /// <summary>
        /// Built when the class is first initialized. It names all 516 constants in the order they
        /// are declared, so its Length is 516. Position 0 is GC_ForceLogout (17001) and position
        /// 515 is CG_RequestPerfectClearInfoCancel (17516). RmiID is an enum, so each element is a
        /// value of its own, not a reference to the constant. Entries are listed by name, so a
        /// changed number in a declaration shows up here on rebuild. A newly declared constant
        /// appears here only if it is also added to this initializer.
        /// </summary>
        public static RmiID[] RmiIDList = new RmiID[]
		{
			GC_ForceLogout,
			CG_LoginOK,
			CG_LoginCancel,
			CG_LoginInstantlyOK,
			CG_LoginInstantlyCancel,
			CG_LogoutCancel,
			CG_HeartbeatOK,
			CG_HeartbeatCancel,
			CG_RegisterUserOK,
			CG_RegisterUserCancel,
			CG_RegisterNicknameOK,
			CG_RegisterNicknameCancel,
			CG_RequestOwnMoneyInfoOK,
			CG_RequestOwnMoneyInfoCancel,
			GC_NotifyUserExpUpdate,
			GC_NotifyUserLevelUp,
			GC_NotifyUserVIPExpUpdate,
			CG_RequestOwnStoryStageListOK,
			CG_RequestOwnStoryStageListCancel,
			CG_RequestStoryStageStartOK,
			CG_RequestStoryStageStartCancel,
			CG_RequestStoryStageClearOK,
			CG_RequestStoryStageClearCancel,
			CG_RequestOwnExplorerStageListOK,
			CG_RequestOwnExplorerStageListCancel,
			CG_RequestExplorerStageStartOK,
			CG_RequestExplorerStageStartCancel,
			CG_RequestExplorerStageClearOK,
			CG_RequestExplorerStageClearCancel,
			CG_RequestOwnWeekStageListOK,
			CG_RequestOwnWeekStageListCancel,
			CG_RequestWeekStageStartOK,
			CG_RequestWeekStageStartCancel,
			CG_RequestWeekStageClearOK,
			CG_RequestWeekStageClearCancel,
			CG_RequestOwnUnityStageListOK,
			CG_RequestOwnUnityStageListCancel,
			CG_RequestUnityStageStartOK,
			CG_RequestUnityStageStartCancel,
			CG_RequestUnityStageClearOK,
			CG_RequestUnityStageClearCancel,
			CG_RequestInsertTestGameUnitOK,
			CG_RequestInsertTestGameUnitCancel,
			CG_RequestOwnGameUnitListOK,
			CG_RequestOwnGameUnitListCancel,
			GC_NotifyGameUnitLevelUp,
			CG_RequestGameUnitSafeLockToggleOK,
			CG_RequestGameUnitSafeLockToggleCancel,
			CG_RequestGameUnitEnhanceOK,
			CG_RequestGameUnitEnhanceCancel,
			CG_RequestGameUnitEvolveOK,
			CG_RequestGameUnitEvolveCancel,
			CG_RequestGameUnitPromoteOK,
			CG_RequestGameUnitPromoteCancel,
			CG_RequestGameUnitCombineOK,
			CG_RequestGameUnitCombineCancel,
			CG_RequestGameUnitPassiveSkillMergeOK,
			CG_RequestGameUnitPassiveSkillMergeCancel,
			CG_RequestGameUnitPassiveSkillResetOK,
			CG_RequestGameUnitPassiveSkillResetCancel,
			CG_RequestGameUnitActiveSkillEnhanceOK,
			CG_RequestGameUnitActiveSkillEnhanceCancel,
			CG_RequestGameUnitActiveSkillEnhanceMaxOK,
			CG_RequestGameUnitActiveSkillEnhanceMaxCancel,
			CG_RequestOwnEquipmentListOK,
			CG_RequestOwnEquipmentListCancel,
			CG_RequestInstallEquipmentOK,
			CG_RequestInstallEquipmentCancel,
			CG_RequestUninstallEquipmentOK,
			CG_RequestUninstallEquipmentCancel,
			CG_RequestEnhanceEquipmentOK,
			CG_RequestEnhanceEquipmentCancel,
			CG_RequestSmeltingEquipmentOK,
			CG_RequestSmeltingEquipmentCancel,
			CG_RequestPromotionEquipmentOK,
			CG_RequestPromotionEquipmentCancel,
			CG_RequestAutoEnhancEquipmentOK,
			CG_RequestAutoEnhancEquipmentCancel,
			CG_RequestOwnGameItemListOK,
			CG_RequestOwnGameItemListCancel,
			CG_BuyJewelOK,
			CG_BuyJewelCancel,
			CG_BuyGoldOK,
			CG_BuyGoldCancel,
			CG_BuyRandomUnitOK,
			CG_BuyRandomUnitCancel,
			CG_BuyStaminaOK,
			CG_BuyStaminaCancel,
			CG_BuyRandomEquipmentOK,
			CG_BuyRandomEquipmentCancel,
			CG_BuyGameUnitSlotOK,
			CG_BuyGameUnitSlotCancel,
			CG_BuyEquipmentSlotOK,
			CG_BuyEquipmentSlotCancel,
			CG_BuyNormalProductOK,
			CG_BuyNormalProductCancel,
			CG_BuyUnitSkillPointOK,
			CG_BuyUnitSkillPointCancel,
			CG_BuyPremiumServiceOK,
			CG_BuyPremiumServiceCancel,
			CG_SellUnitOK,
			CG_SellUnitCancel,
			CG_SellEquipmentOK,
			CG_SellEquipmentCancel,
			CG_SellItemOK,
			CG_SellItemCancel,
			CG_SellGameItemOK,
			CG_SellGameItemCancel,
			CG_RequestMainQuestInfoOK,
			CG_RequestMainQuestInfoCancel,
			CG_RequestMainQuestAcceptOK,
			CG_RequestMainQuestAcceptCancel,
			CG_RequestMainQuestStatusUpdateOK,
			CG_RequestMainQuestStatusUpdateCancel,
			CG_RequestMainQuestRewardOK,
			CG_RequestMainQuestRewardCancel,
			CG_ForceMainQuestResetForTestUseOK,
			CG_ForceMainQuestResetForTestUseCancel,
			CG_RequestUnitGuideBookInfoOK,
			CG_RequestUnitGuideBookInfoCancel,
			CG_RequestMailListOK,
			CG_RequestMailListCancel,
			CG_RequestMailConfirmOK,
			CG_RequestMailConfirmCancel,
			CG_RequestMailCheckOK,
			CG_RequestMailCheckCancel,
			CG_RequestMailConfirmAllOK,
			CG_RequestMailConfirmAllCancel,
			CG_RequestOwnHeroListOK,
			CG_RequestOwnHeroListCancel,
			CG_RequestHeroEquipOK,
			CG_RequestHeroEquipCancel,
			CG_RequestCurrentEquippedHeroOK,
			CG_RequestCurrentEquippedHeroCancel,
			CG_RequestCurrentHeroQuestInfoOK,
			CG_RequestCurrentHeroQuestInfoCancel,
			CG_RequestCurrentHeroQuestAcceptOK,
			CG_RequestCurrentHeroQuestAcceptCancel,
			CG_RequestCurrentHeroQuestStatusUpdateOK,
			CG_RequestCurrentHeroQuestStatusUpdateCancel,
			CG_RequestCurrentHeroQuestRewardOK,
			CG_RequestCurrentHeroQuestRewardCancel,
			CG_RequestHeroStageStartOK,
			CG_RequestHeroStageStartCancel,
			CG_RequestHeroStageClearOK,
			CG_RequestHeroStageClearCancel,
			CG_RequestOwnSoulPieceInfoOK,
			CG_RequestOwnSoulPieceInfoCancel,
			CG_RequestBuildSoulWithPieceOK,
			CG_RequestBuildSoulWithPieceCancel,
			CG_RequestBuildSoulConditionOK,
			CG_RequestBuildSoulConditionCancel,
			CG_RequestBuildSoulCompleteWithArcaneStoneOK,
			CG_RequestBuildSoulCompleteWithArcaneStoneCancel,
			CG_RequestArenaInfoOK,
			CG_RequestArenaInfoCancel,
			CG_RequestArenaRandomOpponentListOK,
			CG_RequestArenaRandomOpponentListCancel,
			CG_RequestArenaOpponentInfoOK,
			CG_RequestArenaOpponentInfoCancel,
			CG_RequestArenaMatchStartOK,
			CG_RequestArenaMatchStartCancel,
			CG_RequestArenaMatchClearOK,
			CG_RequestArenaMatchClearCancel,
			CG_RequestArenaTopRankerListOK,
			CG_RequestArenaTopRankerListCancel,
			CG_RequestArenaMatchRecordListOK,
			CG_RequestArenaMatchRecordListCancel,
			CG_RequestArenaResetPlayableTimeOK,
			CG_RequestArenaResetPlayableTimeCancel,
			CG_RequestArenaPlayCountRefillOK,
			CG_RequestArenaPlayCountRefillCancel,
			CG_RequestArenaOpponentDetailInfoOK,
			CG_RequestArenaOpponentDetailInfoCancel,
			CG_RequestOwnRankOK,
			CG_RequestOwnRankCancel,
			CG_RequestOwnLeagueRankOK,
			CG_RequestOwnLeagueRankCancel,
			CG_RequestRandomOpponentOK,
			CG_RequestRandomOpponentCancel,
			CG_RequestPvpHistoryOK,
			CG_RequestPvpHistoryCancel,
			CG_RequestLeagueJoinOK,
			CG_RequestLeagueJoinCancel,
			CG_RequestOwnGameTowerListOK,
			CG_RequestOwnGameTowerListCancel,
			CG_RequestOwnGameTeamTowerInfoOK,
			CG_RequestOwnGameTeamTowerInfoCancel,
			CG_RequestDeployTowerUnitOK,
			CG_RequestDeployTowerUnitCancel,
			CG_RequestRetireTowerUnitOK,
			CG_RequestRetireTowerUnitCancel,
			CG_RequestChangeTowerUnitDeploymentOK,
			CG_RequestChangeTowerUnitDeploymentCancel,
			CG_RequestGameTowerSellOK,
			CG_RequestGameTowerSellCancel,
			CG_RequestTowerEnhanceOK,
			CG_RequestTowerEnhanceCancel,
			CG_RequestTowerEvolveOK,
			CG_RequestTowerEvolveCancel,
			CG_RequestCurrentRandomMatchStartOK,
			CG_RequestCurrentRandomMatchStartCancel,
			CG_RequestCurrentRandomMatchClearOK,
			CG_RequestCurrentRandomMatchClearCancel,
			CG_RequestDailyAttendanceInfoOK,
			CG_RequestDailyAttendanceInfoCancel,
			CG_RequestDailyAttendanceRewardOK,
			CG_RequestDailyAttendanceRewardCancel,
			CG_RequestDailyMissionInfoOK,
			CG_RequestDailyMissionInfoCancel,
			CG_RequestDailyMissionRewardOK,
			CG_RequestDailyMissionRewardCancel,
			CG_RequestAchievementInfoOK,
			CG_RequestAchievementInfoCancel,
			CG_RequestAchievementRewardOK,
			CG_RequestAchievementRewardCancel,
			CG_RequestEquipmentMissionInfoOK,
			CG_RequestEquipmentMissionInfoCancel,
			CG_RequestEquipmentMissionRewardOK,
			CG_RequestEquipmentMissionRewardCancel,
			CG_RequestEquipmentMissionNotifiyOK,
			CG_RequestEquipmentMissionNotifiyCancel,
			CG_RequestStoryStageClearByClearTicketOK,
			CG_RequestStoryStageClearByClearTicketCancel,
			CG_RequestCurrentHeroQuestCheatClearOK,
			CG_RequestCurrentHeroQuestCheatClearCancel,
			CG_RequestPvpOpponentVisitOK,
			CG_RequestPvpOpponentVisitCancel,
			CG_RequestPvpHistoryRewardOK,
			CG_RequestPvpHistoryRewardCancel,
			CG_RequestPvpRevengeMatchStartOK,
			CG_RequestPvpRevengeMatchStartCancel,
			CG_RequestPvpRevengeMatchClearOK,
			CG_RequestPvpRevengeMatchClearCancel,
			CG_RequestNormalShopListOK,
			CG_RequestNormalShopListCancel,
			CG_RequestNormalShopRefreshByJewelOK,
			CG_RequestNormalShopRefreshByJewelCancel,
			CG_RequestNormalShopSlotUnlockOK,
			CG_RequestNormalShopSlotUnlockCancel,
			CG_BuyNormalShopProductOK,
			CG_BuyNormalShopProductCancel,
			CG_RequestSecretShopListOK,
			CG_RequestSecretShopListCancel,
			CG_RequestSecretShopRefreshByJewelOK,
			CG_RequestSecretShopRefreshByJewelCancel,
			CG_RequestSecretShopSlotUnlockOK,
			CG_RequestSecretShopSlotUnlockCancel,
			CG_BuySecretShopProductOK,
			CG_BuySecretShopProductCancel,
			GC_NotifySecretShopAppear,
			CG_RequestArenaShopListOK,
			CG_RequestArenaShopListCancel,
			CG_RequestArenaShopRefreshByTopazOK,
			CG_RequestArenaShopRefreshByTopazCancel,
			CG_RequestArenaShopSlotUnlockOK,
			CG_RequestArenaShopSlotUnlockCancel,
			CG_BuyArenaShopProductOK,
			CG_BuyArenaShopProductCancel,
			CG_RequestRubyShopListOK,
			CG_RequestRubyShopListCancel,
			CG_RequestRubyShopRefreshByRubyOK,
			CG_RequestRubyShopRefreshByRubyCancel,
			CG_RequestRubyShopSlotUnlockOK,
			CG_RequestRubyShopSlotUnlockCancel,
			CG_BuyRubyShopProductOK,
			CG_BuyRubyShopProductCancel,
			CG_RequestRandomSoulFreeCouponInfoOK,
			CG_RequestRandomSoulFreeCouponInfoCancel,
			CG_RequestOtherUserGameUnitListOK,
			CG_RequestOtherUserGameUnitListCancel,
			CG_RequestOpponentVisitOK,
			CG_RequestOpponentVisitCancel,
			GC_NotifyAchievementComplete,
			CG_RequestTutorialSequenceOK,
			CG_RequestTutorialSequenceCancel,
			CG_RequestTutorialSequenceUpdateOK,
			CG_RequestTutorialSequenceUpdateCancel,
			CG_RequestBattleTutorialSkipOK,
			CG_RequestBattleTutorialSkipCancel,
			CG_RequestBattleTutorialCompleteOK,
			CG_RequestBattleTutorialCompleteCancel,
			CG_RequestBattleTutorialRewindOK,
			CG_RequestBattleTutorialRewindCancel,
			CG_RequestSoulCombineStartOK,
			CG_RequestSoulCombineStartCancel,
			CG_RequestCurrentGameTeamInfoOK,
			CG_RequestCurrentGameTeamInfoCancel,
			CG_RequestCurrentGameTeamUpdateOK,
			CG_RequestCurrentGameTeamUpdateCancel,
			CG_RequestFenretoAuthOK,
			CG_RequestFenretoAuthCancel,
			GC_NotifyLeagueReward,
			CG_RequestBillingInitializeOK,
			CG_RequestBillingInitializeCancel,
			CG_RequestBillingVerifyOK,
			CG_RequestBillingVerifyCancel,
			CG_RequestCouponVerifyOK,
			CG_RequestCouponVerifyCancel,
			CG_RequestDropOutOK,
			CG_RequestDropOutCancel,
			CG_RequestLeftTopMenuStatusOK,
			CG_RequestLeftTopMenuStatusCancel,
			CG_RequestGatherInfoOK,
			CG_RequestGatherInfoCancel,
			CG_RequestGatherStartOK,
			CG_RequestGatherStartCancel,
			CG_RequestGatherLevelUpOK,
			CG_RequestGatherLevelUpCancel,
			CG_RequestLeagueJoinDummyOK,
			CG_RequestLeagueJoinDummyCancel,
			CG_RequestEventListOK,
			CG_RequestEventListCancel,
			CG_RequestExpansionEventListOK,
			CG_RequestExpansionEventListCancel,
			CG_RequestExpansionEventRewardOK,
			CG_RequestExpansionEventRewardCancel,
			CG_RequestNoticeListOK,
			CG_RequestNoticeListCancel,
			CG_RequestMainQuestReplayOK,
			CG_RequestMainQuestReplayCancel,
			CG_RequestHeroQuestReplayOK,
			CG_RequestHeroQuestReplayCancel,
			CG_RequestSpecialSummonSoulInfoOK,
			CG_RequestSpecialSummonSoulInfoCancel,
			CG_RequestSpecialSummonSoulResetOK,
			CG_RequestSpecialSummonSoulResetCancel,
			CG_BuySpecialSummonSoulOK,
			CG_BuySpecialSummonSoulCancel,
			CG_BuyPackageOK,
			CG_BuyPackageCancel,
			CG_RequestLastSentPacketRetryCancel,
			CG_RequestNewbieInfoOK,
			CG_RequestNewbieInfoCancel,
			CG_RequestComebackInfoOK,
			CG_RequestComebackInfoCancel,
			CG_RequestFacebookPostingInfoOK,
			CG_RequestFacebookPostingInfoCancel,
			CG_RequestNewbieRewardOK,
			CG_RequestNewbieRewardCancel,
			CG_RequestComebackRewardOK,
			CG_RequestComebackRewardCancel,
			CG_RequestFacebookPostingRewardOK,
			CG_RequestFacebookPostingRewardCancel,
			CG_RequestGuildOwnUserInfoOK,
			CG_RequestGuildOwnUserInfoCancel,
			CG_RequestGuildInfoOK,
			CG_RequestGuildInfoCancel,
			CG_RequestGuildPreviewOK,
			CG_RequestGuildPreviewCancel,
			CG_RequestGuildRecommendedListOK,
			CG_RequestGuildRecommendedListCancel,
			CG_RequestGuildMemberListOK,
			CG_RequestGuildMemberListCancel,
			CG_RequestGuildApplicantListOK,
			CG_RequestGuildApplicantListCancel,
			CG_RequestGuildSearchByNameOK,
			CG_RequestGuildSearchByNameCancel,
			CG_RequestGuildCreateOK,
			CG_RequestGuildCreateCancel,
			CG_RequestGuildDisbandOK,
			CG_RequestGuildDisbandCancel,
			CG_RequestGuildJoinOK,
			CG_RequestGuildJoinCancel,
			CG_RequestGuildMemberManageOK,
			CG_RequestGuildMemberManageCancel,
			CG_RequestGuildChangeSetupInfoOK,
			CG_RequestGuildChangeSetupInfoCancel,
			CG_RequestGuildContributeOK,
			CG_RequestGuildContributeCancel,
			CG_RequestGuildAttendanceOK,
			CG_RequestGuildAttendanceCancel,
			CG_RequestGuildCheerUpOK,
			CG_RequestGuildCheerUpCancel,
			CG_RequestGuildCheerUpResetOK,
			CG_RequestGuildCheerUpResetCancel,
			CG_RequestGuildChatEnterOK,
			CG_RequestGuildChatEnterCancel,
			CG_RequestGuildChatListOK,
			CG_RequestGuildChatListCancel,
			CG_RequestGuildShopBuyOK,
			CG_RequestGuildShopBuyCancel,
			CG_RequestGuideBoardWriteOK,
			CG_RequestGuideBoardWriteCancel,
			CG_RequestGuideBoardGoodOK,
			CG_RequestGuideBoardGoodCancel,
			CG_RequestGuideBoardDeleteOK,
			CG_RequestGuideBoardDeleteCancel,
			CG_RequestGuideBoardListOK,
			CG_RequestGuideBoardListCancel,
			CG_RequestLobbyRedDotOK,
			CG_RequestLobbyRedDotCancel,
			CG_RequestWeekStagePlayCountRefillByJewelOK,
			CG_RequestWeekStagePlayCountRefillByJewelCancel,
			CG_RequestUnityStagePlayCountRefillByJewelOK,
			CG_RequestUnityStagePlayCountRefillByJewelCancel,
			CG_RequestExplorerStagePlayCountRefillByJewelOK,
			CG_RequestExplorerStagePlayCountRefillByJewelCancel,
			CG_RequestOwnSpecialStageInfosOK,
			CG_RequestOwnSpecialStageInfosCancel,
			CG_RequestTutorialBattleStageCompleteOK,
			CG_RequestTutorialBattleStageCompleteCancel,
			CG_RequestTutorialBattleStageCompleteStatusOK,
			CG_RequestTutorialBattleStageCompleteStatusCancel,
			CG_RequestUserUUIDByNicknameOK,
			CG_RequestUserUUIDByNicknameCancel,
			CG_RequestGuildBattleLobbyInfoOK,
			CG_RequestGuildBattleLobbyInfoCancel,
			CG_RequestGuildBattleHistoryOK,
			CG_RequestGuildBattleHistoryCancel,
			CG_RequestGuildBattleTopRankerListOK,
			CG_RequestGuildBattleTopRankerListCancel,
			CG_RequestGuildBattleReadyInfoOK,
			CG_RequestGuildBattleReadyInfoCancel,
			CG_RequestGuildBattleBuyBuffOK,
			CG_RequestGuildBattleBuyBuffCancel,
			CG_RequestGuildBattleOpenSlotOK,
			CG_RequestGuildBattleOpenSlotCancel,
			CG_RequestGuildBattleMemberUnitInfoOK,
			CG_RequestGuildBattleMemberUnitInfoCancel,
			CG_RequestGuildBattleJoinOK,
			CG_RequestGuildBattleJoinCancel,
			CG_RequestGuildBattleDefenseInfoOK,
			CG_RequestGuildBattleDefenseInfoCancel,
			CG_RequestGuildBattleDefenseRoughInfoOK,
			CG_RequestGuildBattleDefenseRoughInfoCancel,
			CG_RequestGuildBattleMatchStartOK,
			CG_RequestGuildBattleMatchStartCancel,
			CG_RequestGuildBattleMatchClearOK,
			CG_RequestGuildBattleMatchClearCancel,
			CG_RequestGuildBattleContributeOK,
			CG_RequestGuildBattleContributeCancel,
			CG_RequestGuildBattleJoinAcceptOK,
			CG_RequestGuildBattleJoinAcceptCancel,
			CG_ReuqestChannelUserListOK,
			CG_ReuqestChannelUserListCancel,
			CG_RequestGuildBattleMatchStartDumyOK,
			CG_RequestGuildBattleMatchStartDumyCancel,
			CG_RequestOwnInfiniteTowerInfoOK,
			CG_RequestOwnInfiniteTowerInfoCancel,
			CG_RequestInfiniteTowerStartOK,
			CG_RequestInfiniteTowerStartCancel,
			CG_RequestInfiniteTowerClearOK,
			CG_RequestInfiniteTowerClearCancel,
			CG_RequestRouletteInfoOK,
			CG_RequestRouletteInfoCancel,
			CG_RequestRoulettePlayOK,
			CG_RequestRoulettePlayCancel,
			CG_RequestCrossPromotionOK,
			CG_RequestCrossPromotionCancel,
			CG_RequestOpenContentSaveOK,
			CG_RequestOpenContentSaveCancel,
			CG_BuyShopItemOK,
			CG_BuyShopItemCancel,
			CG_RequestExplorerStageClearByClearTicketOK,
			CG_RequestExplorerStageClearByClearTicketCancel,
			CG_RequestFoodEatingOK,
			CG_RequestFoodEatingCancel,
			CG_RequestAllGameTeamInfoOK,
			CG_RequestAllGameTeamInfoCancel,
			CG_RequestPremiumServiceRewardOK,
			CG_RequestPremiumServiceRewardCancel,
			CG_RequestChannelJoinOK,
			CG_RequestChannelJoinCancel,
			CG_RequestChannelChatEnterOK,
			CG_RequestChannelChatEnterCancel,
			CG_RequestChannelChatListOK,
			CG_RequestChannelChatListCancel,
			CG_RequestRestaurantInfoOK,
			CG_RequestRestaurantInfoCancel,
			CG_RequestRestaurantMakeOK,
			CG_RequestRestaurantMakeCancel,
			CG_RequestRestaurantRewardOK,
			CG_RequestRestaurantRewardCancel,
			CG_RequestRestaurantImmediatelyRewardOK,
			CG_RequestRestaurantImmediatelyRewardCancel,
			CG_RequestMercenarySubmitOK,
			CG_RequestMercenarySubmitCancel,
			CG_RequestMercenaryUseOK,
			CG_RequestMercenaryUseCancel,
			CG_RequestMercenaryInfoOK,
			CG_RequestMercenaryInfoCancel,
			CG_RequestMercenaryReleaseOK,
			CG_RequestMercenaryReleaseCancel,
			CG_RequestDecorationInfoOK,
			CG_RequestDecorationInfoCancel,
			CG_RequestMaterialCombineOK,
			CG_RequestMaterialCombineCancel,
			CG_RequestVisitLobbyInfoOK,
			CG_RequestVisitLobbyInfoCancel,
			CG_RequestTutorialSoulListSequcenceOK,
			CG_RequestTutorialSoulListSequcenceCancel,
			CG_RequestTutorialSoulListSequcenceUpdateOK,
			CG_RequestTutorialSoulListSequcenceUpdateCancel,
			CG_RequestFriendListOK,
			CG_RequestFriendListCancel,
			CG_RequestFriendRecommendListOK,
			CG_RequestFriendRecommendListCancel,
			CG_RequestFriendSearchNameOK,
			CG_RequestFriendSearchNameCancel,
			CG_RequestFriendApplyOK,
			CG_RequestFriendApplyCancel,
			CG_RequestFriendFacebookApplyOK,
			CG_RequestFriendFacebookApplyCancel,
			CG_RequestFriendApproveOK,
			CG_RequestFriendApproveCancel,
			CG_RequestFriendRefuseOK,
			CG_RequestFriendRefuseCancel,
			CG_RequestFriendRemoveOK,
			CG_RequestFriendRemoveCancel,
			CG_RequestFriendPointSendOK,
			CG_RequestFriendPointSendCancel,
			CG_RequestFriendPointRewardOK,
			CG_RequestFriendPointRewardCancel,
			CG_RequestPerfectClearInfoOK,
			CG_RequestPerfectClearInfoCancel,
		};
    }
}
