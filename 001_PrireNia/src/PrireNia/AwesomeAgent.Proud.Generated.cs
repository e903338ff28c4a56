/*
 * Declares, inside the partial Stub class built on ProudNet's RmiStub, the delegate types that
 * client handlers must match to receive each server reply. Most requests get a pair: an OK
 * delegate whose parameters carry the reply data, and a Cancel delegate whose only payload is a
 * PacketError. Every delegate takes the sending HostID and the RmiContext first and returns bool,
 * so all handlers share one calling shape. These lines hold no state and impose no call order;
 * they only fix the parameter order and wire types each reply must be handled with.
 */
using Nettention.Proud;
using System;
using System.Collections.Generic;


#pragma warning disable 1591

namespace PrireNia 
{
	
	// 서버에서 호출될 클라이언트 RMI 스텁
	public partial class Stub : RmiStub
	{
		
		/// <summary>
		/// The equipment limit is an Int16, so it ranges from -32768 to 32767. Comparing it with
		/// equipmentList.Count, an int, widens the short without loss, so no cast is needed on that
		/// side.
		/// </summary>
		public delegate bool CG_RequestOwnEquipmentListOKDelegate(HostID remote, RmiContext rmiContext,List<EquipmentInfo> equipmentList,System.Int16 equipmentLimitCount);
		/// <summary>
		/// Every Cancel delegate here has the same shape: sender, context and one PacketError. One
		/// handler method with these parameters can therefore be bound to any of the Cancel types
		/// through C# method group conversion, without writing a separate method per request.
		/// </summary>
		public delegate bool CG_RequestOwnEquipmentListCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// This is a distinct delegate type even though its signature matches every other Cancel
		/// delegate. C# will not convert an existing instance of one delegate type into another
		/// with the same signature. A delegate object must be rewrapped, for example new
		/// CG_RequestUninstallEquipmentCancelDelegate(other.Invoke), while a plain method group
		/// converts directly.
		/// </summary>
		public delegate bool CG_RequestUninstallEquipmentCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// ownerGold is 64-bit, so a gold total such as 3,000,000,000, which is past Int32's
		/// 2,147,483,647, still arrives intact. resultExp stays 32-bit. The material Guids arrive
		/// as a list, so their order is whatever the sender wrote.
		/// </summary>
		public delegate bool CG_RequestSmeltingEquipmentOKDelegate(HostID remote, RmiContext rmiContext,System.Guid equipmentUUID,List<System.Guid> matrialUnitList,System.Int64 ownerGold,System.Int32 resultExp);
		public delegate bool CG_RequestSmeltingEquipmentCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// Promotion reports both currencies after the change: gold as Int64 and jewel as Int32,
		/// plus the bPremium flag. The refreshed equipInfo arrives alongside equipmentUUID, so a
		/// handler can match the entry by Guid and replace it.
		/// </summary>
		public delegate bool CG_RequestPromotionEquipmentOKDelegate(HostID remote, RmiContext rmiContext,System.Guid equipmentUUID,EquipmentInfo equipInfo,System.Boolean bPremium,System.Int64 ownerGold,System.Int32 ownerJewel);
		public delegate bool CG_RequestPromotionEquipmentCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// The combined unit arrives as a full GameUnitInfo. The consumed materials arrive only as
		/// Guids, so removing them means matching those Guids against units already held.
		/// </summary>
		public delegate bool CG_RequestSoulCombineStartOKDelegate(HostID remote, RmiContext rmiContext,GameUnitInfo newUnitInfo,List<System.Guid> materialList,System.Int64 ownGold);
		public delegate bool CG_RequestSoulCombineStartCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// tutorialSeq is an Int16, a wider range than the SByte index that the soul-list tutorial
		/// replies carry.
		/// </summary>
		public delegate bool CG_RequestTutorialSequenceOKDelegate(HostID remote, RmiContext rmiContext,BattleTutorialStatus battleTutorialStatus,System.Int16 tutorialSeq);
		public delegate bool CG_RequestTutorialSequenceCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// The update reply echoes a single Int16 sequence index and nothing else.
		/// </summary>
		public delegate bool CG_RequestTutorialSequenceUpdateOKDelegate(HostID remote, RmiContext rmiContext,System.Int16 sequenceIndex);
		public delegate bool CG_RequestTutorialSequenceUpdateCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// statusList is a plain List of bool with no keys. Each entry's meaning comes only from
		/// its position, so reordering stages on either side shifts every flag.
		/// </summary>
		public delegate bool CG_RequestTutorialBattleStageCompleteStatusOKDelegate(HostID remote, RmiContext rmiContext,List<System.Boolean> statusList);
		public delegate bool CG_RequestTutorialBattleStageCompleteStatusCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// Completion returns a list of ItemResultInfo, which may hold any number of entries,
		/// including none.
		/// </summary>
		public delegate bool CG_RequestTutorialBattleStageCompleteOKDelegate(HostID remote, RmiContext rmiContext,List<ItemResultInfo> itemResultInfoList);
		public delegate bool CG_RequestTutorialBattleStageCompleteCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// SByte holds only -128 to 127, so an index of 200 cannot be carried here. A value of 128
		/// written as a byte would read back as -128.
		/// </summary>
		public delegate bool CG_RequestTutorialSoulListSequcenceOKDelegate(HostID remote, RmiContext rmiContext,System.SByte sequenceIndex);
		public delegate bool CG_RequestTutorialSoulListSequcenceCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// Success carries no payload. Receiving the call at all is the whole signal, so the
		/// handler's work rests only on the sender and the context.
		/// </summary>
		public delegate bool CG_RequestTutorialSoulListSequcenceUpdateOKDelegate(HostID remote, RmiContext rmiContext);
		public delegate bool CG_RequestTutorialSoulListSequcenceUpdateCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// The day and clear counters are Int16, while newbieProgressDay is an Int32. Although
		/// similar by name, they are different widths and must not be swapped positionally.
		/// </summary>
		public delegate bool CG_RequestNewbieInfoOKDelegate(HostID remote, RmiContext rmiContext,System.Int16 newbieDayCount,System.Int16 newbieClearCount,List<EtcMissionData> missionDatas,System.Int32 newbieProgressDay);
		public delegate bool CG_RequestNewbieInfoCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// The reward reply echoes missionID and sends the refreshed counters and the full mission
		/// list. A handler can therefore replace its whole mission state rather than patch one
		/// entry.
		/// </summary>
		public delegate bool CG_RequestNewbieRewardOKDelegate(HostID remote, RmiContext rmiContext,System.Int32 missionID,System.Int16 newbieDayCount,System.Int16 newbieClearCount,List<EtcMissionData> missionDatas);
		public delegate bool CG_RequestNewbieRewardCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// The start reply returns area and stage as Int32, the chosen BattleStageLevel,
		/// ingameMoney as Int32 and a StaminaInfo, so stamina can be refreshed at stage start.
		/// </summary>
		public delegate bool CG_RequestStoryStageStartOKDelegate(HostID remote, RmiContext rmiContext,System.Int32 area,System.Int32 stage,BattleStageLevel stageLevel,System.Int32 ingameMoney,StaminaInfo staminaInfo);
		public delegate bool CG_RequestStoryStageStartCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// Clear results and stamina arrive together in one call, so both can be applied at once.
		/// </summary>
		public delegate bool CG_RequestStoryStageClearOKDelegate(HostID remote, RmiContext rmiContext,StoryStageClearInfo clearInfo,StaminaInfo staminaInfo);
		public delegate bool CG_RequestStoryStageClearCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// Ticket clears return one StoryStageClearByTicketInfo per clear in a list, followed by
		/// the current stage info and the remaining ticket and jewel counts as Int32.
		/// </summary>
		public delegate bool CG_RequestStoryStageClearByClearTicketOKDelegate(HostID remote, RmiContext rmiContext,List<StoryStageClearByTicketInfo> clearInfoList,StoryStageInfo currentStageInfo,System.Int32 ownClearTicketCount,System.Int32 ownJewelCount,StaminaInfo staminaInfo);
		public delegate bool CG_RequestStoryStageClearByClearTicketCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// The owned story stages arrive as a single list of StoryStageInfo.
		/// </summary>
		public delegate bool CG_RequestOwnStoryStageListOKDelegate(HostID remote, RmiContext rmiContext,List<StoryStageInfo> stageInfo);
		public delegate bool CG_RequestOwnStoryStageListCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// The week-stage reply has exactly the same parameter list as the unity-stage reply below,
		/// yet the two delegates are separate, non-interchangeable types.
		/// </summary>
		public delegate bool CG_RequestOwnWeekStageListOKDelegate(HostID remote, RmiContext rmiContext,List<StageInfo> stageInfoList,BattleStageLevel currentStageLevel,System.Int16 totalPlayCount);
		public delegate bool CG_RequestOwnWeekStageListCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		public delegate bool CG_RequestOwnUnityStageListOKDelegate(HostID remote, RmiContext rmiContext,List<StageInfo> stageInfoList,BattleStageLevel currentStageLevel,System.Int16 totalPlayCount);
		public delegate bool CG_RequestOwnUnityStageListCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// Explorer stages use ExplorerStageInfo and, unlike the week and unity replies, carry no
		/// total play count.
		/// </summary>
		public delegate bool CG_RequestOwnExplorerStageListOKDelegate(HostID remote, RmiContext rmiContext,List<ExplorerStageInfo> stageInfoList,BattleStageLevel currentStageLevel);
		public delegate bool CG_RequestOwnExplorerStageListCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// Nine payload values arrive in three groups of list, level and play count. Because
		/// BattleStageLevel and Int16 each repeat three times, and List&lt;StageInfo&gt; twice, the
		/// compiler cannot catch a swapped argument. For example, passing unitytotalPlayCount in
		/// the week slot still compiles.
		/// </summary>
		public delegate bool CG_RequestOwnSpecialStageInfosOKDelegate(HostID remote, RmiContext rmiContext,List<StageInfo> weekStageList,BattleStageLevel weekStageLevel,System.Int16 weektotalPlayCount,List<StageInfo> unityStageList,BattleStageLevel unityStageLevel,System.Int16 unitytotalPlayCount,List<ExplorerStageInfo> explorerStageList,BattleStageLevel explorerStageLevel,System.Int16 explorertotalPlayCount);
		public delegate bool CG_RequestOwnSpecialStageInfosCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// The shop list reply carries only the SecretShopInfo.
		/// </summary>
		public delegate bool CG_RequestSecretShopListOKDelegate(HostID remote, RmiContext rmiContext,SecretShopInfo shopInfo);
		public delegate bool CG_RequestSecretShopListCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// A jewel refresh returns the new shop contents together with the jewel balance, so the
		/// balance need not be requested separately.
		/// </summary>
		public delegate bool CG_RequestSecretShopRefreshByJewelOKDelegate(HostID remote, RmiContext rmiContext,SecretShopInfo shopInfo,System.Int32 ownJewel);
		public delegate bool CG_RequestSecretShopRefreshByJewelCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// unlockCount is an Int16, and the remaining jewels arrive as an Int32.
		/// </summary>
		public delegate bool CG_RequestSecretShopSlotUnlockOKDelegate(HostID remote, RmiContext rmiContext,System.Int16 unlockCount,System.Int32 ownJewel);
		public delegate bool CG_RequestSecretShopSlotUnlockCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// The four counters come as two pairs of Int16 count and Int32 remaining value, one for
		/// normal and one for premium coupons, followed by two booleans. Neighbouring values of
		/// equal type can be transposed without any compile error.
		/// </summary>
		public delegate bool CG_RequestRandomSoulFreeCouponInfoOKDelegate(HostID remote, RmiContext rmiContext,System.Int16 freeCouponCount,System.Int32 remainCouponSec,System.Int16 freePremiumCouponCount,System.Int32 remainPremiumCouponSec,System.Boolean heroGamble1_Advantage,System.Boolean heroGamble10_Advantage);
		public delegate bool CG_RequestRandomSoulFreeCouponInfoCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// Two Int32 condition values and an isCleared flag come with the quest index.
		/// </summary>
		public delegate bool CG_RequestMainQuestStatusUpdateOKDelegate(HostID remote, RmiContext rmiContext,System.Int32 questIndex,System.Int32 conditionValue1,System.Int32 conditionValue2,System.Boolean isCleared);
		public delegate bool CG_RequestMainQuestStatusUpdateCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// The accept reply echoes questIndex alongside the isAccept flag.
		/// </summary>
		public delegate bool CG_RequestMainQuestAcceptOKDelegate(HostID remote, RmiContext rmiContext,System.Int32 questIndex,System.Boolean isAccept);
		public delegate bool CG_RequestMainQuestAcceptCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// Two separate ItemResultInfo values arrive, plus the next quest index as an Int32.
		/// </summary>
		public delegate bool CG_RequestMainQuestRewardOKDelegate(HostID remote, RmiContext rmiContext,System.Int32 nextQuestIndex,ItemResultInfo resultInfo,ItemResultInfo resultInfo2);
		public delegate bool CG_RequestMainQuestRewardCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// The replay reply carries the last completed quest index as a single Int32.
		/// </summary>
		public delegate bool CG_RequestMainQuestReplayOKDelegate(HostID remote, RmiContext rmiContext,System.Int32 lastCompleteQuestIndex);
		public delegate bool CG_RequestMainQuestReplayCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		public delegate bool CG_RequestMainQuestInfoOKDelegate(HostID remote, RmiContext rmiContext,MainQuestInfo mainQuestInfo);
		public delegate bool CG_RequestMainQuestInfoCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// Soul piece data arrives as a single list of SoulPieceInfo.
		/// </summary>
		public delegate bool CG_RequestOwnSoulPieceInfoOKDelegate(HostID remote, RmiContext rmiContext,List<SoulPieceInfo> soulPieceInfoList);
		public delegate bool CG_RequestOwnSoulPieceInfoCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// unitLimitCount is an Int16, the same width as the equipment and tower limits.
		/// </summary>
		public delegate bool CG_RequestOwnGameUnitListOKDelegate(HostID remote, RmiContext rmiContext,List<GameUnitInfo> unitList,System.Int16 unitLimitCount);
		public delegate bool CG_RequestOwnGameUnitListCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// The tower list parameter is named unitList but is typed List&lt;GameTowerInfo&gt;, so
		/// the type rather than the name defines its contents.
		/// </summary>
		public delegate bool CG_RequestOwnGameTowerListOKDelegate(HostID remote, RmiContext rmiContext,List<GameTowerInfo> unitList,System.Int16 towerLimitCount);
		public delegate bool CG_RequestOwnGameTowerListCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		public delegate bool CG_RequestOwnGameItemListOKDelegate(HostID remote, RmiContext rmiContext,List<GameItemInfo> gameitemList);
		public delegate bool CG_RequestOwnGameItemListCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		public delegate bool CG_RequestOwnGameTeamTowerInfoOKDelegate(HostID remote, RmiContext rmiContext,List<GameTeamSlotInfo> towerList);
		public delegate bool CG_RequestOwnGameTeamTowerInfoCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// The hero list comes with currentHeroRepIndex as an Int32.
		/// </summary>
		public delegate bool CG_RequestOwnHeroListOKDelegate(HostID remote, RmiContext rmiContext,List<HeroInfo> heroInfoList,System.Int32 currentHeroRepIndex);
		public delegate bool CG_RequestOwnHeroListCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// Evolution returns the new unit plus prevTowerUUID, giving the Guid of the entry that the
		/// result replaces.
		/// </summary>
		public delegate bool CG_RequestTowerEvolveOKDelegate(HostID remote, RmiContext rmiContext,GameUnitInfo evolutionTowerInfo,System.Guid prevTowerUUID);
		public delegate bool CG_RequestTowerEvolveCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// The enhance level is an Int16, paired with the Guid of the enhanced entry.
		/// </summary>
		public delegate bool CG_RequestTowerEnhanceOKDelegate(HostID remote, RmiContext rmiContext,System.Guid enhancedUUID,System.Int16 enhance);
		public delegate bool CG_RequestTowerEnhanceCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// Retiring reports only the Int16 slot position.
		/// </summary>
		public delegate bool CG_RequestRetireTowerUnitOKDelegate(HostID remote, RmiContext rmiContext,System.Int16 slotPosition);
		public delegate bool CG_RequestRetireTowerUnitCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// Gold is Int64, while jewel, topaz and ruby are Int32. Storing gold in an int would cut
		/// values above 2,147,483,647.
		/// </summary>
		public delegate bool CG_RequestOwnMoneyInfoOKDelegate(HostID remote, RmiContext rmiContext,System.Int64 ownGold,System.Int32 ownJewel,System.Int32 ownTopaz,System.Int32 ownRuby);
		public delegate bool CG_RequestOwnMoneyInfoCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		public delegate bool CG_RequestRouletteInfoOKDelegate(HostID remote, RmiContext rmiContext,RouletteInfo rouletteInfo);
		public delegate bool CG_RequestRouletteInfoCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// The roulette reply returns the sequence as an Int16, the refreshed RouletteInfo and gold
		/// as an Int64.
		/// </summary>
		public delegate bool CG_RequestRoulettePlayOKDelegate(HostID remote, RmiContext rmiContext,System.Int16 rouletteSeq,RouletteInfo rouletteInfo,System.Int64 ownGold);
		public delegate bool CG_RequestRoulettePlayCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		public delegate bool CG_RequestPvpHistoryOKDelegate(HostID remote, RmiContext rmiContext,List<PvpHistoryInfo> pvpHistoryInfoList);
		public delegate bool CG_RequestPvpHistoryCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// The parameter PvpHistoryInfo shares its type's name. C# allows this, resolving member
		/// access on that name to the parameter when its type matches. The reward values are Int32,
		/// and ownedGold is Int64.
		/// </summary>
		public delegate bool CG_RequestPvpHistoryRewardOKDelegate(HostID remote, RmiContext rmiContext,System.Int32 rewardGold,System.Int64 ownedGold,System.Int32 rewardJewel,System.Int32 ownedJewel,PvpHistoryInfo PvpHistoryInfo);
		public delegate bool CG_RequestPvpHistoryRewardCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		public delegate bool CG_RequestOwnLeagueRankOKDelegate(HostID remote, RmiContext rmiContext,List<RankerInfo> leagueRankerList);
		public delegate bool CG_RequestOwnLeagueRankCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// Rank data arrives as two enums followed by two Int32 values, rankingPoint and resettime.
		/// </summary>
		public delegate bool CG_RequestOwnRankOKDelegate(HostID remote, RmiContext rmiContext,LeagueType currentLeague,LeagueRating currentLeagueRating,System.Int32 rankingPoint,System.Int32 resettime);
		public delegate bool CG_RequestOwnRankCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// A random opponent reply also carries gold as an Int64.
		/// </summary>
		public delegate bool CG_RequestRandomOpponentOKDelegate(HostID remote, RmiContext rmiContext,OpponentInfo oppInfo,System.Int64 gold);
		public delegate bool CG_RequestRandomOpponentCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// Opponent visit, revenge start and PVP visit all deliver a single OpponentInfo, yet each
		/// is its own delegate type.
		/// </summary>
		public delegate bool CG_RequestOpponentVisitOKDelegate(HostID remote, RmiContext rmiContext,OpponentInfo oppInfo);
		public delegate bool CG_RequestOpponentVisitCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		public delegate bool CG_RequestPvpRevengeMatchStartOKDelegate(HostID remote, RmiContext rmiContext,OpponentInfo oppInfo);
		public delegate bool CG_RequestPvpRevengeMatchStartCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// The revenge clear outcome is bundled entirely in a PVPStageClearResult.
		/// </summary>
		public delegate bool CG_RequestPvpRevengeMatchClearOKDelegate(HostID remote, RmiContext rmiContext,PVPStageClearResult clearResult);
		public delegate bool CG_RequestPvpRevengeMatchClearCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		public delegate bool CG_RequestPvpOpponentVisitOKDelegate(HostID remote, RmiContext rmiContext,OpponentInfo oppInfo);
		public delegate bool CG_RequestPvpOpponentVisitCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		
		/// <summary>
		/// Authentication success yields an AuthUserInfo as its only payload.
		/// </summary>
		public delegate bool CG_RequestFenretoAuthOKDelegate(HostID remote, RmiContext rmiContext,AuthUserInfo user);
		public delegate bool CG_RequestFenretoAuthCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// Like the other empty OK delegates, success here carries no data beyond sender and
		/// context.
		/// </summary>
		public delegate bool CG_RequestOpenContentSaveOKDelegate(HostID remote, RmiContext rmiContext);
		public delegate bool CG_RequestOpenContentSaveCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		public delegate bool CG_RequestSpecialSummonSoulInfoOKDelegate(HostID remote, RmiContext rmiContext,SpecialSummonInfo info);
		public delegate bool CG_RequestSpecialSummonSoulInfoCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// The reset returns the new SpecialSummonInfo and ownArcaneStone as an Int32.
		/// </summary>
		public delegate bool CG_RequestSpecialSummonSoulResetOKDelegate(HostID remote, RmiContext rmiContext,SpecialSummonInfo info,System.Int32 ownArcaneStone);
		public delegate bool CG_RequestSpecialSummonSoulResetCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// The tower info arrives together with a StaminaInfo, so stamina refreshes on the same
		/// call.
		/// </summary>
		public delegate bool CG_RequestOwnInfiniteTowerInfoOKDelegate(HostID remote, RmiContext rmiContext,InfiniteTowerStageInfo info,StaminaInfo staminaInfo);
		public delegate bool CG_RequestOwnInfiniteTowerInfoCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		public delegate bool CG_RequestPerfectClearInfoOKDelegate(HostID remote, RmiContext rmiContext,List<PerfectClearInfo> perfectClearInfoList);
		public delegate bool CG_RequestPerfectClearInfoCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// Restaurant data is a list, so there can be any number of restaurant entries.
		/// </summary>
		public delegate bool CG_RequestRestaurantInfoOKDelegate(HostID remote, RmiContext rmiContext,List<RestaurantInfo> restaurantInfoList);
		public delegate bool CG_RequestRestaurantInfoCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// The make reply has no payload, so nothing beyond success itself is returned.
		/// </summary>
		public delegate bool CG_RequestRestaurantMakeOKDelegate(HostID remote, RmiContext rmiContext);
		public delegate bool CG_RequestRestaurantMakeCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// The immediate reward includes the jewel balance, while the regular reward on the next
		/// pair does not.
		/// </summary>
		public delegate bool CG_RequestRestaurantImmediatelyRewardOKDelegate(HostID remote, RmiContext rmiContext,ItemResultInfo itemResultInfo,System.Int32 ownJewel);
		public delegate bool CG_RequestRestaurantImmediatelyRewardCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		public delegate bool CG_RequestRestaurantRewardOKDelegate(HostID remote, RmiContext rmiContext,ItemResultInfo itemResultInfo);
		public delegate bool CG_RequestRestaurantRewardCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// The parameter NoticeInfoList is capitalised like a type name but is a parameter of
		/// List&lt;NoticeInfo&gt;.
		/// </summary>
		public delegate bool CG_RequestNoticeListOKDelegate(HostID remote, RmiContext rmiContext,List<NoticeInfo> NoticeInfoList);
		public delegate bool CG_RequestNoticeListCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		public delegate bool CG_RequestNormalShopListOKDelegate(HostID remote, RmiContext rmiContext,ShopInfo shopInfo);
		public delegate bool CG_RequestNormalShopListCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// The normal shop jewel refresh has the same shape as the secret shop's but uses ShopInfo.
		/// </summary>
		public delegate bool CG_RequestNormalShopRefreshByJewelOKDelegate(HostID remote, RmiContext rmiContext,ShopInfo shopInfo,System.Int32 ownJewel);
		public delegate bool CG_RequestNormalShopRefreshByJewelCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		public delegate bool CG_RequestNormalShopSlotUnlockOKDelegate(HostID remote, RmiContext rmiContext,System.Int16 unlockCount,System.Int32 ownJewel);
		public delegate bool CG_RequestNormalShopSlotUnlockCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		public delegate bool CG_RequestRubyShopListOKDelegate(HostID remote, RmiContext rmiContext,ShopInfo shopInfo);
		public delegate bool CG_RequestRubyShopListCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// The ruby refresh reports ownRuby as an Int32.
		/// </summary>
		public delegate bool CG_RequestRubyShopRefreshByRubyOKDelegate(HostID remote, RmiContext rmiContext,ShopInfo shopInfo,System.Int32 ownRuby);
		public delegate bool CG_RequestRubyShopRefreshByRubyCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		public delegate bool CG_RequestRubyShopSlotUnlockOKDelegate(HostID remote, RmiContext rmiContext,System.Int16 unlockCount,System.Int32 ownJewel);
		public delegate bool CG_RequestRubyShopSlotUnlockCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// The premium reward reports only the resulting jewel balance.
		/// </summary>
		public delegate bool CG_RequestPremiumServiceRewardOKDelegate(HostID remote, RmiContext rmiContext,System.Int32 ownJewel);
		public delegate bool CG_RequestPremiumServiceRewardCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// Four Int32 values come as two item-and-count pairs, then the ItemType and ownMoney as an
		/// Int32. Mixing up an item id with its count would still compile.
		/// </summary>
		public delegate bool CG_RequestMaterialCombineOKDelegate(HostID remote, RmiContext rmiContext,System.Int32 combineItem,System.Int32 combineItem_Count,System.Int32 rewardItem,System.Int32 rewardItem_Count,ItemType type,System.Int32 ownMoney);
		public delegate bool CG_RequestMaterialCombineCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		public delegate bool CG_RequestMercenaryInfoOKDelegate(HostID remote, RmiContext rmiContext,MercenaryInfo info);
		public delegate bool CG_RequestMercenaryInfoCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// The release reply carries only rewardGold as an Int32.
		/// </summary>
		public delegate bool CG_RequestMercenaryReleaseOKDelegate(HostID remote, RmiContext rmiContext,System.Int32 rewardGold);
		public delegate bool CG_RequestMercenaryReleaseCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// Submit returns the mercenary Guid and rewardGold as an Int32.
		/// </summary>
		public delegate bool CG_RequestMercenarySubmitOKDelegate(HostID remote, RmiContext rmiContext,System.Guid MercenaryUUID,System.Int32 rewardGold);
		public delegate bool CG_RequestMercenarySubmitCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// Use reports the friend point balance as an Int32.
		/// </summary>
		public delegate bool CG_RequestMercenaryUseOKDelegate(HostID remote, RmiContext rmiContext,System.Int32 ownFriendPoint);
		public delegate bool CG_RequestMercenaryUseCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// The mail list arrives as List&lt;UserMailInfo&gt;.
		/// </summary>
		public delegate bool CG_RequestMailListOKDelegate(HostID remote, RmiContext rmiContext,List<UserMailInfo> mailList);
		public delegate bool CG_RequestMailListCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// A single confirm returns the confirmed mail's Guid with its ItemResultInfo.
		/// </summary>
		public delegate bool CG_RequestMailConfirmOKDelegate(HostID remote, RmiContext rmiContext,System.Guid confirmedMailUUID,ItemResultInfo resultInfo);
		public delegate bool CG_RequestMailConfirmCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// Confirm-all lists every removed mail Guid and bundles the results in one
		/// MailConfirmAllData.
		/// </summary>
		public delegate bool CG_RequestMailConfirmAllOKDelegate(HostID remote, RmiContext rmiContext,List<System.Guid> deleteUUIDList,MailConfirmAllData allData);
		public delegate bool CG_RequestMailConfirmAllCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// The red dot state arrives as a single LobbyRedDotData object.
		/// </summary>
		public delegate bool CG_RequestLobbyRedDotOKDelegate(HostID remote, RmiContext rmiContext,LobbyRedDotData lobbyRedDotData);
		public delegate bool CG_RequestLobbyRedDotCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// The mail check returns only totalMailCount as an Int32.
		/// </summary>
		public delegate bool CG_RequestMailCheckOKDelegate(HostID remote, RmiContext rmiContext,System.Int32 totalMailCount);
		public delegate bool CG_RequestMailCheckCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
		
		/// <summary>
		/// Another user's units arrive without a limit count, unlike the own-unit list reply.
		/// </summary>
		public delegate bool CG_RequestOtherUserGameUnitListOKDelegate(HostID remote, RmiContext rmiContext,List<GameUnitInfo> gameUnitInfoList);
		public delegate bool CG_RequestOtherUserGameUnitListCancelDelegate(HostID remote, RmiContext rmiContext,PacketError error);
	}
}
#pragma warning restore 1591
