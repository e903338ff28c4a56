/*
 * Declares the delegate signatures for the RMI stub class Stub, which derives from the ProudNet
 * RmiStub base. Almost every request name appears twice, as an OK signature carrying result data
 * and a Cancel signature carrying a PacketError. Every signature returns bool and starts with the
 * sending HostID and the RmiContext, followed by that message's own fields in a fixed order. The
 * requests cover shops, login and registration, arena play, tutorials, billing, soul building,
 * chat channels, quests, attendance, missions and events. GetRmiIDList ties the stub to the
 * message ID table kept in Common.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;
namespace PrireNia
{
public partial class Stub : RmiStub
{
	/// <summary>
	/// The getter hands back Common.RmiIDList as it is and builds no list of its own. The message
	/// IDs this stub reports therefore follow that shared table, and any change to the table
	/// changes what the stub advertises without any edit to this class.
	/// </summary>
	public override RmiID[] GetRmiIDList { get { return Common.RmiIDList; }}
	/// <summary>
	/// OK signatures list the success payload after the two fixed leading parameters. A handler
	/// bound to one must declare the same parameter types in the same order. Reordering or adding a
	/// field here changes the delegate type, and every method assigned to it then fails to compile
	/// until it is updated to match.
	/// </summary>
	public delegate bool CG_BuyArenaShopProductOKDelegate(HostID remote, RmiContext rmiContext, ItemResultInfo itemResultInfo, int slotIdx, int ownTopaz);
	/// <summary>
	/// Every Cancel signature shown has the same shape: remote, context and one PacketError. They
	/// are still distinct delegate types, though. One method can be bound to several of them, but
	/// an instance of one Cancel delegate cannot be stored in a variable of another without
	/// wrapping it.
	/// </summary>
	public delegate bool CG_BuyArenaShopProductCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	/// <summary>
	/// The slot counts are short, so each holds at most 32767. A handler that wants the number of
	/// slots added subtracts prevSlotCount from currentSlotCount, for example 25 minus 20 gives 5.
	/// The jewel balance is a separate int.
	/// </summary>
	public delegate bool CG_BuyEquipmentSlotOKDelegate(HostID remote, RmiContext rmiContext, short prevSlotCount, short currentSlotCount, int ownJewel);
	public delegate bool CG_BuyEquipmentSlotCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_BuyGameUnitSlotOKDelegate(HostID remote, RmiContext rmiContext, short prevSlotCount, short currentSlotCount, int ownJewel);
	public delegate bool CG_BuyGameUnitSlotCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	/// <summary>
	/// Gold is carried as a 64-bit long while the jewel balance is a 32-bit int. Code that copies
	/// ownGold into an int needs an explicit cast, and any value above 2147483647 is then
	/// truncated.
	/// </summary>
	public delegate bool CG_BuyGoldOKDelegate(HostID remote, RmiContext rmiContext, long ownGold, int ownJewel);
	public delegate bool CG_BuyGoldCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	/// <summary>
	/// hasPurchasedGem is a byte, not a bool, so a handler receives a number from 0 to 255. C# has
	/// no implicit conversion from byte to bool, so testing it needs a comparison such as against
	/// zero.
	/// </summary>
	public delegate bool CG_BuyJewelOKDelegate(HostID remote, RmiContext rmiContext, int ownJewel, byte hasPurchasedGem);
	public delegate bool CG_BuyJewelCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_BuyNormalProductOKDelegate(HostID remote, RmiContext rmiContext, int boughtProductID);
	public delegate bool CG_BuyNormalProductCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_BuyNormalShopProductOKDelegate(HostID remote, RmiContext rmiContext, ItemResultInfo itemResultInfo, int slotIdx, int ownJewel, long ownGold);
	public delegate bool CG_BuyNormalShopProductCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	/// <summary>
	/// The package result arrives as a list of ItemResultInfo. Nothing in the signature promises at
	/// least one entry, so code that reads the first element should check Count beforehand.
	/// </summary>
	public delegate bool CG_BuyPackageOKDelegate(HostID remote, RmiContext rmiContext, List<ItemResultInfo> itemResultInfoList);
	public delegate bool CG_BuyPackageCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_BuyPremiumServiceOKDelegate(HostID remote, RmiContext rmiContext, short remainDays, int ownJewel);
	public delegate bool CG_BuyPremiumServiceCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_BuyRandomEquipmentOKDelegate(HostID remote, RmiContext rmiContext, EquipmentInfo newEquipment);
	public delegate bool CG_BuyRandomEquipmentCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	/// <summary>
	/// This is the longest purchase signature. The two counts are both short and the two
	/// remaining-seconds values are both int, so swapping freeCount with freePremiumCount, or
	/// freeRemainSec with freePremiumRemainSec, still compiles while silently mixing up the values.
	/// Gold is long here and jewel is int, matching the other purchase results.
	/// </summary>
	public delegate bool CG_BuyRandomUnitOKDelegate(HostID remote, RmiContext rmiContext, List<GameUnitInfo> unitInfoList, long ownGold, int ownJewel, short freeCount, int freeRemainSec, short freePremiumCount, int freePremiumRemainSec, int rareUnitCount);
	public delegate bool CG_BuyRandomUnitCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_BuyRubyShopProductOKDelegate(HostID remote, RmiContext rmiContext, ItemResultInfo itemResultInfo, int slotIdx, int ownRuby);
	public delegate bool CG_BuyRubyShopProductCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_BuySecretShopProductOKDelegate(HostID remote, RmiContext rmiContext, ItemResultInfo itemResultInfo, int slotIdx, int ownJewel, long ownGold);
	public delegate bool CG_BuySecretShopProductCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	/// <summary>
	/// Besides the item result, this OK returns the buyId it refers to, a short bonusMultiplyValue,
	/// and two int balances. ownJewel and ownFriendPoint share a type, so their order is the only
	/// thing that tells them apart.
	/// </summary>
	public delegate bool CG_BuyShopItemOKDelegate(HostID remote, RmiContext rmiContext, int buyId, ItemResultInfo resultInfo, short bonusMultiplyValue, int ownJewel, int ownFriendPoint);
	public delegate bool CG_BuyShopItemCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	/// <summary>
	/// The arcane stone balance is an int, while pickIndex is a short placed last. A handler reads
	/// both after the ItemResultInfo and the SpecialSummonInfo.
	/// </summary>
	public delegate bool CG_BuySpecialSummonSoulOKDelegate(HostID remote, RmiContext rmiContext, ItemResultInfo itemResultInfo, SpecialSummonInfo info, int ownArcaneStone, short pickIndex);
	public delegate bool CG_BuySpecialSummonSoulCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_BuyStaminaOKDelegate(HostID remote, RmiContext rmiContext, StaminaInfo staminaInfo, int ownJewel);
	public delegate bool CG_BuyStaminaCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_BuyUnitSkillPointOKDelegate(HostID remote, RmiContext rmiContext, short skillPoint, int ownJewel);
	public delegate bool CG_BuyUnitSkillPointCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_ForceMainQuestResetForTestUseOKDelegate(HostID remote, RmiContext rmiContext, MainQuestInfo mainQuestInfo);
	public delegate bool CG_ForceMainQuestResetForTestUseCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_HeartbeatOKDelegate(HostID remote, RmiContext rmiContext, StaminaInfo staminaInfo);
	public delegate bool CG_HeartbeatCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	/// <summary>
	/// The plain login OK carries a long openContentValue after the user type. The instant login OK
	/// on the next line pair does not, so one method cannot be bound to both OK delegates, although
	/// their Cancel delegates share a shape.
	/// </summary>
	public delegate bool CG_LoginOKDelegate(HostID remote, RmiContext rmiContext, GameLoginInfo loginInfo, LoginUserType userType, long openContentValue);
	public delegate bool CG_LoginCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_LoginInstantlyOKDelegate(HostID remote, RmiContext rmiContext, GameLoginInfo loginInfo, LoginUserType userType);
	public delegate bool CG_LoginInstantlyCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_LogoutCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	/// <summary>
	/// The nickname OK has no payload beyond the remote and the context, so arrival of the message
	/// is the whole result. The drop-out OK further down has the same empty shape.
	/// </summary>
	public delegate bool CG_RegisterNicknameOKDelegate(HostID remote, RmiContext rmiContext);
	public delegate bool CG_RegisterNicknameCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RegisterUserOKDelegate(HostID remote, RmiContext rmiContext, AuthUserInfo user);
	public delegate bool CG_RegisterUserCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestAchievementInfoOKDelegate(HostID remote, RmiContext rmiContext, List<AchievementData> infos);
	public delegate bool CG_RequestAchievementInfoCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	/// <summary>
	/// The reward OK mixes a bool flag with an int perfectClearAchievement and an AchievementData
	/// record. The flag and the counter are distinct types, so they cannot be confused at compile
	/// time.
	/// </summary>
	public delegate bool CG_RequestAchievementRewardOKDelegate(HostID remote, RmiContext rmiContext, ItemResultInfo itemResultInfo, AchievementData data, bool bAchievement, int perfectClearAchievement);
	public delegate bool CG_RequestAchievementRewardCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestAllGameTeamInfoOKDelegate(HostID remote, RmiContext rmiContext, List<GameTeamInfoData> allGameTeamInfoList);
	public delegate bool CG_RequestAllGameTeamInfoCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestArenaInfoOKDelegate(HostID remote, RmiContext rmiContext, ArenaUserSimpleInfo ownArenaUserInfo, int lastWeekRank, StaminaInfo staminaInfo, int remainSecToLeague);
	public delegate bool CG_RequestArenaInfoCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	/// <summary>
	/// Arena clear results give the rank as an int and the outcome as the bool youWin. These are
	/// followed by two int rewards whose order alone separates ingameMoney from arenaExp.
	/// </summary>
	public delegate bool CG_RequestArenaMatchClearOKDelegate(HostID remote, RmiContext rmiContext, int rank, bool youWin, int ingameMoney, int arenaExp);
	public delegate bool CG_RequestArenaMatchClearCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestArenaMatchRecordListOKDelegate(HostID remote, RmiContext rmiContext, List<ArenaMatchRecord> recordList);
	public delegate bool CG_RequestArenaMatchRecordListCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestArenaMatchStartOKDelegate(HostID remote, RmiContext rmiContext, int ingameMoney, StaminaInfo staminaInfo);
	public delegate bool CG_RequestArenaMatchStartCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestArenaOpponentDetailInfoOKDelegate(HostID remote, RmiContext rmiContext, OpponentInfo oppInfo);
	public delegate bool CG_RequestArenaOpponentDetailInfoCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestArenaOpponentInfoOKDelegate(HostID remote, RmiContext rmiContext, OpponentInfo oppInfo);
	public delegate bool CG_RequestArenaOpponentInfoCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestArenaPlayCountRefillOKDelegate(HostID remote, RmiContext rmiContext, int remainPlayCount, int ownJewel);
	public delegate bool CG_RequestArenaPlayCountRefillCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestArenaRandomOpponentListOKDelegate(HostID remote, RmiContext rmiContext, int ownRank, List<ArenaUserSimpleInfo> oppUserInfoList);
	public delegate bool CG_RequestArenaRandomOpponentListCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestArenaResetPlayableTimeOKDelegate(HostID remote, RmiContext rmiContext, int remainSecToPlay, int ownJewel);
	public delegate bool CG_RequestArenaResetPlayableTimeCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestArenaShopListOKDelegate(HostID remote, RmiContext rmiContext, ShopInfo shopInfo);
	public delegate bool CG_RequestArenaShopListCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestArenaShopRefreshByTopazOKDelegate(HostID remote, RmiContext rmiContext, ShopInfo shopInfo, int ownTopaz);
	public delegate bool CG_RequestArenaShopRefreshByTopazCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestArenaShopSlotUnlockOKDelegate(HostID remote, RmiContext rmiContext, short unlockCount, int ownJewel);
	public delegate bool CG_RequestArenaShopSlotUnlockCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestArenaTopRankerListOKDelegate(HostID remote, RmiContext rmiContext, List<ArenaUserSimpleInfo> topRankerList);
	public delegate bool CG_RequestArenaTopRankerListCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	/// <summary>
	/// The auto-enhance OK identifies the equipment by Guid and reports two long gold values,
	/// ownGold and then useGold. Three int values follow, so the positions of enchanceCount,
	/// itemIdx and itemCount must match the sender exactly.
	/// </summary>
	public delegate bool CG_RequestAutoEnhancEquipmentOKDelegate(HostID remote, RmiContext rmiContext, Guid enhancedEquipUUID, EquipmentInfo equipInfo, long ownGold, long useGold, int enchanceCount, int itemIdx, int itemCount);
	public delegate bool CG_RequestAutoEnhancEquipmentCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestBattleTutorialCompleteOKDelegate(HostID remote, RmiContext rmiContext, BattleTutorialStatus battleTutorialStatus, int rewardJewelCount);
	public delegate bool CG_RequestBattleTutorialCompleteCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestBattleTutorialRewindOKDelegate(HostID remote, RmiContext rmiContext, BattleTutorialStatus battleTutorialStatus);
	public delegate bool CG_RequestBattleTutorialRewindCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestBattleTutorialSkipOKDelegate(HostID remote, RmiContext rmiContext, BattleTutorialStatus battleTutorialStatus);
	public delegate bool CG_RequestBattleTutorialSkipCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestBillingInitializeOKDelegate(HostID remote, RmiContext rmiContext, BillingInitializeResult result);
	public delegate bool CG_RequestBillingInitializeCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestBillingVerifyOKDelegate(HostID remote, RmiContext rmiContext, BillingVerifyResult result);
	public delegate bool CG_RequestBillingVerifyCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestBuildSoulCompleteWithArcaneStoneOKDelegate(HostID remote, RmiContext rmiContext, SoulPieceInfo currentPieceInfo, GameUnitInfo newGameUnit, int ownArcaneStone);
	public delegate bool CG_RequestBuildSoulCompleteWithArcaneStoneCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestBuildSoulConditionOKDelegate(HostID remote, RmiContext rmiContext, SoulPieceInfo currentPieceInfo, GameUnitInfo newGameUnit);
	public delegate bool CG_RequestBuildSoulConditionCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestBuildSoulWithPieceOKDelegate(HostID remote, RmiContext rmiContext, SoulPieceInfo currentPieceInfo);
	public delegate bool CG_RequestBuildSoulWithPieceCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	/// <summary>
	/// Slot positions and unit identifiers alternate: a short, then a Guid, then a short, then a
	/// Guid. Pairing prevSlotPosition with movedUnitUUID instead of swappedUnitUUID still compiles,
	/// so the position order here is what links each unit to its slot.
	/// </summary>
	public delegate bool CG_RequestChangeTowerUnitDeploymentOKDelegate(HostID remote, RmiContext rmiContext, short prevSlotPosition, Guid swappedUnitUUID, short newSlotPosition, Guid movedUnitUUID);
	public delegate bool CG_RequestChangeTowerUnitDeploymentCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestChannelChatEnterOKDelegate(HostID remote, RmiContext rmiContext, List<ChannelChatInfo> chatList);
	public delegate bool CG_RequestChannelChatEnterCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestChannelChatListOKDelegate(HostID remote, RmiContext rmiContext, List<ChannelChatInfo> chatList);
	public delegate bool CG_RequestChannelChatListCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestChannelJoinOKDelegate(HostID remote, RmiContext rmiContext, short channel);
	public delegate bool CG_RequestChannelJoinCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestComebackInfoOKDelegate(HostID remote, RmiContext rmiContext, short comebackDayCount, short comebackClearCount, List<EtcMissionData> missionDatas, int comebackProgressDay);
	public delegate bool CG_RequestComebackInfoCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestComebackRewardOKDelegate(HostID remote, RmiContext rmiContext, int missionID, short comebackDayCount, short comebackClearCount, List<EtcMissionData> missionDatas);
	public delegate bool CG_RequestComebackRewardCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestCouponVerifyOKDelegate(HostID remote, RmiContext rmiContext, CouponVerifyResult result);
	public delegate bool CG_RequestCouponVerifyCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	/// <summary>
	/// Both fields are string, a reference type. A handler cannot rely on the type system to
	/// exclude null for targetPID or achievementCode.
	/// </summary>
	public delegate bool CG_RequestCrossPromotionOKDelegate(HostID remote, RmiContext rmiContext, string targetPID, string achievementCode);
	public delegate bool CG_RequestCrossPromotionCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestCurrentEquippedHeroOKDelegate(HostID remote, RmiContext rmiContext, HeroInfo currentHeroInfo);
	public delegate bool CG_RequestCurrentEquippedHeroCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	/// <summary>
	/// The team is described by a GameTeamDBType, a single leader Guid and a List of member Guids.
	/// The leader is passed separately from the list.
	/// </summary>
	public delegate bool CG_RequestCurrentGameTeamInfoOKDelegate(HostID remote, RmiContext rmiContext, GameTeamDBType gameTeamType, Guid leaderUnit, List<Guid> teamUnitList);
	public delegate bool CG_RequestCurrentGameTeamInfoCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	/// <summary>
	/// This is the only OK signature shown that also carries a PacketError. For this request an
	/// outcome code reaches the handler inside the OK payload, in addition to the separate Cancel
	/// path.
	/// </summary>
	public delegate bool CG_RequestCurrentGameTeamUpdateOKDelegate(HostID remote, RmiContext rmiContext, GameTeamDBType gameTeamType, PacketError result);
	public delegate bool CG_RequestCurrentGameTeamUpdateCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestCurrentHeroQuestAcceptOKDelegate(HostID remote, RmiContext rmiContext, int questIndex);
	public delegate bool CG_RequestCurrentHeroQuestAcceptCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	/// <summary>
	/// Awaken slots arrive as a List of sbyte, a signed byte whose range is -128 to 127. Widening
	/// each element to int is implicit if the handler needs it.
	/// </summary>
	public delegate bool CG_RequestCurrentHeroQuestCheatClearOKDelegate(HostID remote, RmiContext rmiContext, int nextQuestIndex, bool isAwaken, List<sbyte> awakenSlotList);
	public delegate bool CG_RequestCurrentHeroQuestCheatClearCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestCurrentHeroQuestInfoOKDelegate(HostID remote, RmiContext rmiContext, HeroQuestInfo heroQuestInfo);
	public delegate bool CG_RequestCurrentHeroQuestInfoCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	/// <summary>
	/// The reward OK holds two bool flags, the sbyte slot list and two separate ItemResultInfo
	/// values, iteminfo1 and iteminfo2. The item results are fixed parameters rather than a list.
	/// </summary>
	public delegate bool CG_RequestCurrentHeroQuestRewardOKDelegate(HostID remote, RmiContext rmiContext, bool isRewarded, bool isAwaken, List<sbyte> awakenSlotList, ItemResultInfo iteminfo1, ItemResultInfo iteminfo2);
	public delegate bool CG_RequestCurrentHeroQuestRewardCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	/// <summary>
	/// Quest progress returns the quest index and two int condition values followed by isCleared.
	/// The two condition values have the same type, so only their order distinguishes them.
	/// </summary>
	public delegate bool CG_RequestCurrentHeroQuestStatusUpdateOKDelegate(HostID remote, RmiContext rmiContext, int questIndex, int conditionValue1, int conditionValue2, bool isCleared);
	public delegate bool CG_RequestCurrentHeroQuestStatusUpdateCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestCurrentRandomMatchClearOKDelegate(HostID remote, RmiContext rmiContext, PVPStageClearResult clearResult);
	public delegate bool CG_RequestCurrentRandomMatchClearCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestCurrentRandomMatchStartOKDelegate(HostID remote, RmiContext rmiContext, StaminaInfo staminaInfo);
	public delegate bool CG_RequestCurrentRandomMatchStartCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	/// <summary>
	/// Attendance values are short, and month shares that type with the day counters. The two
	/// leading bools come before the three shorts, which must be read in their declared order.
	/// </summary>
	public delegate bool CG_RequestDailyAttendanceInfoOKDelegate(HostID remote, RmiContext rmiContext, bool firstAttendToday, bool givenVipReward, short month, short attendanceDays, short continueDays);
	public delegate bool CG_RequestDailyAttendanceInfoCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestDailyAttendanceRewardOKDelegate(HostID remote, RmiContext rmiContext, short attendanceDay, bool firstAttendToday, bool givenVipReward);
	public delegate bool CG_RequestDailyAttendanceRewardCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestDailyMissionInfoOKDelegate(HostID remote, RmiContext rmiContext, MissionStatus status, List<MissionData> missionDataList);
	public delegate bool CG_RequestDailyMissionInfoCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	/// <summary>
	/// Four bool flags follow the MissionReward in fixed order: daily, weekly, monthly, then
	/// changeAllClearMissionStatus. Swapping any two of them still compiles.
	/// </summary>
	public delegate bool CG_RequestDailyMissionRewardOKDelegate(HostID remote, RmiContext rmiContext, MissionReward reward, bool bDailyMission, bool bWeeklyMission, bool bMonthlyMission, bool changeAllClearMissionStatus);
	public delegate bool CG_RequestDailyMissionRewardCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestDecorationInfoOKDelegate(HostID remote, RmiContext rmiContext, List<DecorationInfo> decoration);
	public delegate bool CG_RequestDecorationInfoCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestDeployTowerUnitOKDelegate(HostID remote, RmiContext rmiContext, Guid unitUUID, short slotPosition);
	public delegate bool CG_RequestDeployTowerUnitCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestDropOutOKDelegate(HostID remote, RmiContext rmiContext);
	public delegate bool CG_RequestDropOutCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	/// <summary>
	/// The manual enhance OK reports success as a bool next to a short enhanceValue and a long gold
	/// balance. The int item fields and two short passive and option values follow, and each
	/// position must line up with the sender.
	/// </summary>
	public delegate bool CG_RequestEnhanceEquipmentOKDelegate(HostID remote, RmiContext rmiContext, Guid enhancedEquipUUID, bool isSuccess, short enhanceValue, long ownGold, int itemID, int itemCount, short newPassiveID, short newOptionValue);
	public delegate bool CG_RequestEnhanceEquipmentCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestEquipmentMissionInfoOKDelegate(HostID remote, RmiContext rmiContext, int equipmentMissionID, int equipmentCollection);
	public delegate bool CG_RequestEquipmentMissionInfoCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	/// <summary>
	/// The notify and reward OKs both carry a LobbyRedDot_EquipmentMissionInfo. The reward form
	/// adds the mission ID before it and an ItemResultInfo after it.
	/// </summary>
	public delegate bool CG_RequestEquipmentMissionNotifiyOKDelegate(HostID remote, RmiContext rmiContext, LobbyRedDot_EquipmentMissionInfo equipmentMissionInfo);
	public delegate bool CG_RequestEquipmentMissionNotifiyCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestEquipmentMissionRewardOKDelegate(HostID remote, RmiContext rmiContext, int equipmentMissionID, LobbyRedDot_EquipmentMissionInfo equipmentMissionInfo, ItemResultInfo itemResultInfo);
	public delegate bool CG_RequestEquipmentMissionRewardCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	public delegate bool CG_RequestEventListOKDelegate(HostID remote, RmiContext rmiContext, List<EventData> eventDataList);
	public delegate bool CG_RequestEventListCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	/// <summary>
	/// Two lists of different element types arrive together, so the compiler catches a swapped
	/// argument here. Either list can still have no entries.
	/// </summary>
	public delegate bool CG_RequestExpansionEventListOKDelegate(HostID remote, RmiContext rmiContext, List<CommonExpansionEventData> promotionDataList, List<LevelArrivalEventData> levelArrivalList);
	public delegate bool CG_RequestExpansionEventListCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
	/// <summary>
	/// Like the other Cancel forms, this one carries only the PacketError after remote and context.
	/// </summary>
	public delegate bool CG_RequestExpansionEventRewardCancelDelegate(HostID remote, RmiContext rmiContext, PacketError error);
}
}
