/*
 * Declares the delegate types for the handlers of a ProudNet RMI stub: one signature per remote
 * message that this partial Stub class can receive. Every delegate returns bool and takes the
 * sender's HostID and the RmiContext first, followed by the message's own arguments in wire order.
 * The CG_ group carries requests with identifiers, counts and stage coordinates. The GG_ group
 * carries result objects such as AdoAuthResult, AuthUserInfo and BillingManagerQueueData. A
 * handler bound to one of these types must match its parameter list exactly, so adding, removing
 * or reordering a message argument changes the delegate and breaks every handler bound to it.
 */
using System;
using Nettention.Proud;

namespace TorriRa
{

 public partial class Stub : RmiStub 
{
    /// <summary>
    /// The shared prefix is remote, the HostID of the peer that sent the message, and rmiContext,
    /// the library's per-call context. Delegates like this one declare nothing beyond that prefix,
    /// so a handler can learn who is asking only by resolving remote to its own session state.
    /// </summary>
    public delegate bool CG_RequestMercenaryInfoDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestMercenaryReleaseDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestMercenarySubmitDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid TargetUUID );
    /// <summary>
    /// FriendUUID and TargetUUID are both Guid, so passing them in swapped order still compiles;
    /// only the position tells them apart.
    /// </summary>
    public delegate bool CG_RequestMercenaryUseDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid FriendUUID, System.Guid TargetUUID );
    /// <summary>
    /// Both arguments are strings in the same positions, so the compiler cannot catch an accidental
    /// swap between the player ID and the token.
    /// </summary>
    public delegate bool CG_RequestFenretoAuthDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string fenretoPlayerID, string gameToken );
    public delegate bool CG_RequestNewbieInfoDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestNewbieRewardDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int missionID );
    public delegate bool CG_RequestNormalShopListDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestNormalShopRefreshByJewelDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestNormalShopSlotUnlockDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    /// <summary>
    /// country_code and language_code are both plain int with no enum type, so any int value fits
    /// the signature, including out-of-range ones.
    /// </summary>
    public delegate bool CG_RequestNoticeListDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int country_code, int language_code );
    public delegate bool CG_RequestOpenContentSaveDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long openContentValue );
    public delegate bool CG_RequestOpponentVisitDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid opponentLoginID );
    public delegate bool CG_RequestOtherUserGameUnitListDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid otherUserUUID );
    public delegate bool CG_RequestOwnEquipmentListDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestOwnExplorerStageListDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestOwnGameItemListDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestOwnGameTeamTowerInfoDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestOwnGameTowerListDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestOwnGameUnitListDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestOwnHeroListDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestOwnInfiniteTowerInfoDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestOwnLeagueRankDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestOwnMoneyInfoDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestOwnRankDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestOwnSoulPieceInfoDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestOwnSpecialStageInfosDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestOwnStoryStageListDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestOwnUnityStageListDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestOwnWeekStageListDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestPacketRetryDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestPerfectClearInfoDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestPremiumServiceRewardDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    /// <summary>
    /// The Guid, bool, Guid, bool order must be kept exactly. Each Guid and each bool can be
    /// exchanged with its twin without a type error, for example bPremium with isEquiped.
    /// </summary>
    public delegate bool CG_RequestPromotionEquipmentDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid equipmentUUID, bool bPremium, System.Guid targetUnitUUID, bool isEquiped );
    public delegate bool CG_RequestPvpHistoryDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestPvpHistoryRewardDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid logUUID );
    public delegate bool CG_RequestPvpOpponentVisitDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid logUUID );
    /// <summary>
    /// The revenge result carries only the win flag and a short die count. A short limits
    /// dieUnitCnt to -32768 through 32767, and the signature does not rule out negative values.
    /// </summary>
    public delegate bool CG_RequestPvpRevengeMatchClearDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, bool youWin, short dieUnitCnt );
    public delegate bool CG_RequestPvpRevengeMatchStartDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid logUUID );
    public delegate bool CG_RequestRandomOpponentDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestRandomSoulFreeCouponInfoDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestRestaurantImmediatelyRewardDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int itemID );
    public delegate bool CG_RequestRestaurantInfoDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestRestaurantMakeDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int itemID );
    public delegate bool CG_RequestRestaurantRewardDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int itemID );
    /// <summary>
    /// The slot is a short position with no range implied by the type, so a handler must check it
    /// against the slots that actually exist.
    /// </summary>
    public delegate bool CG_RequestRetireTowerUnitDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, short slotPosition );
    public delegate bool CG_RequestRouletteInfoDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestRoulettePlayDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestRubyShopListDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestRubyShopRefreshByRubyDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestRubyShopSlotUnlockDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestSecretShopListDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestSecretShopRefreshByJewelDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestSecretShopSlotUnlockDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    /// <summary>
    /// matrialUnitList is a List&lt;Guid&gt;. Nothing in the signature excludes a null list, an
    /// empty list or the same unit Guid appearing twice.
    /// </summary>
    public delegate bool CG_RequestSmeltingEquipmentDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid equipmentUUID, System.Collections.Generic. List<System.Guid> matrialUnitList, System.Guid targetUnitUUID, bool isEquiped );
    /// <summary>
    /// baseid is an int while materialList holds Guids, so the base and the materials are
    /// identified by different kinds of keys in the same call.
    /// </summary>
    public delegate bool CG_RequestSoulCombineStartDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int baseid, System.Collections.Generic. List<System.Guid> materialList );
    public delegate bool CG_RequestSpecialSummonSoulInfoDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestSpecialSummonSoulResetDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    /// <summary>
    /// The area, stage and stageLevel triple identifies a story stage here and in the Clear and
    /// Start delegates below it. ticketCount is a short, so one request can ask for at most 32767
    /// tickets.
    /// </summary>
    public delegate bool CG_RequestStoryStageClearByClearTicketDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, short area, short stage, BattleStageLevel stageLevel, short ticketCount );
    /// <summary>
    /// Story clear is the widest stage-result signature: besides win, die and kill counts it adds
    /// specialtyType and specialtyValue. The unity and week clear delegates further down omit those
    /// two fields.
    /// </summary>
    public delegate bool CG_RequestStoryStageClearDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, short area, short stage, BattleStageLevel stageLevel, bool isClear, short dieUnitCnt, int killMonsterCount, PacketSpecialtyType specialtyType, int specialtyValue );
    /// <summary>
    /// The team is sent as a list of unit Guids alongside the stage triple; its size and contents
    /// are not constrained by the type.
    /// </summary>
    public delegate bool CG_RequestStoryStageStartDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, short area, short stage, BattleStageLevel stageLevel, System.Collections.Generic. List<System.Guid> teamUnitList );
    public delegate bool CG_RequestTowerEnhanceDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid targetUUID );
    public delegate bool CG_RequestTowerEvolveDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid targetUUID );
    /// <summary>
    /// The tutorial battle is identified by a single int stageIndex rather than the area, stage and
    /// level triple, but it carries the same specialty pair as the story clear.
    /// </summary>
    public delegate bool CG_RequestTutorialBattleStageCompleteDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int stageIndex, PacketSpecialtyType specialtyType, int specialtyValue );
    public delegate bool CG_RequestTutorialBattleStageCompleteStatusDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestTutorialSequenceDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    /// <summary>
    /// Tutorial sequenceIndex is a short here, while the soul-list sequence update below uses
    /// sbyte. Values above 127 therefore cannot be sent on that second message.
    /// </summary>
    public delegate bool CG_RequestTutorialSequenceUpdateDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, short sequenceIndex );
    public delegate bool CG_RequestTutorialSoulListSequcenceDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    /// <summary>
    /// sbyte limits sequenceIndex to -128 through 127.
    /// </summary>
    public delegate bool CG_RequestTutorialSoulListSequcenceUpdateDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, sbyte sequenceIndex );
    public delegate bool CG_RequestUninstallEquipmentDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid equipmentUUID, System.Guid targetUnitUUID );
    /// <summary>
    /// The guide book request is keyed by a SoulProperty value rather than by a unit Guid.
    /// </summary>
    public delegate bool CG_RequestUnitGuideBookInfoDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, SoulProperty unitProperty );
    /// <summary>
    /// Unity clear shares the story clear layout up to killMonsterCount and stops there. It carries
    /// no specialty fields, so handlers shared between stage kinds cannot use one delegate type.
    /// </summary>
    public delegate bool CG_RequestUnityStageClearDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, short area, short stage, BattleStageLevel stageLevel, bool isClear, short dieUnitCnt, int killMonsterCount  );
    public delegate bool CG_RequestUnityStagePlayCountRefillByJewelDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestUnityStageStartDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, short area, short stage, BattleStageLevel stageLevel, System.Collections.Generic. List<System.Guid> teamUnitList );
    public delegate bool CG_RequestUserUUIDByNicknameDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string Nickname );
    public delegate bool CG_RequestVisitLobbyInfoDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid TargetUUID );
    /// <summary>
    /// Week clear has exactly the same parameter list as unity clear. The two are still distinct
    /// delegate types, and C# gives no implicit conversion between them, so a method group binds to
    /// either while a delegate instance of one cannot be assigned to the other.
    /// </summary>
    public delegate bool CG_RequestWeekStageClearDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, short area, short stage, BattleStageLevel stageLevel, bool isClear, short dieUnitCnt, int killMonsterCount  );
    public delegate bool CG_RequestWeekStagePlayCountRefillByJewelDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
    public delegate bool CG_RequestWeekStageStartDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, short area, short stage, BattleStageLevel stageLevel, System.Collections.Generic. List<System.Guid> teamUnitList );
    public delegate bool CG_ReuqestChannelUserListDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string fenretoPlayerID );
    /// <summary>
    /// Equipment is sold by a list of Guids in one call, while units are sold one Guid at a time
    /// below. Game items are sold by an int referenceIndex with a count.
    /// </summary>
    public delegate bool CG_SellEquipmentDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic. List<System.Guid> equipmentList );
    /// <summary>
    /// referenceIndex and count are both int; the type allows zero or negative counts, so any lower
    /// bound must be enforced by the handler.
    /// </summary>
    public delegate bool CG_SellGameItemDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int referenceIndex, int count );
    /// <summary>
    /// Items go as a list of SellItemInfo records, so each entry can carry its own data rather than
    /// just an identifier.
    /// </summary>
    public delegate bool CG_SellItemDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic. List<SellItemInfo> itemList );
    public delegate bool CG_SellUnitDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid unitUUID );
    /// <summary>
    /// The three AdoAuth result delegates that begin here share the parameter list AdoAuthResult
    /// plus AuthUserInfo. They differ only by type name, which is what lets the stub route delete,
    /// insert and select results to separate handlers.
    /// </summary>
    public delegate bool GG_NotifyAdoAuthDeleteResultDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, AdoAuthResult resultData, AuthUserInfo userinfo );
    public delegate bool GG_NotifyAdoAuthInsertResultDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, AdoAuthResult resultData, AuthUserInfo userinfo );
    public delegate bool GG_NotifyAdoAuthSelectResultDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, AdoAuthResult resultData, AuthUserInfo userinfo );
    /// <summary>
    /// Two HostIDs arrive: remote is the sender of this message, while userRemote is a separate
    /// host passed as data. The result and selectResult flags are both bool, so their order is the
    /// only thing that distinguishes them.
    /// </summary>
    public delegate bool GG_NotifyAuthResultDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string fenretoPlayerID, Nettention.Proud.HostID userRemote, bool result, bool selectResult, AuthUserInfo authUserInfo  );
    /// <summary>
    /// The billing result delegates all take a BillingManagerQueueData. Consume, initialize and
    /// cross-promotion take nothing else, so those three have identical signatures.
    /// </summary>
    public delegate bool GG_NotifyBillingConsumeResultDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, BillingManagerQueueData resultData );
    /// <summary>
    /// Coupon verify adds checkTransactionID after the queue data. Billing verify below has the
    /// same shape, so the two bind to the same methods but remain separate delegate types.
    /// </summary>
    public delegate bool GG_NotifyBillingCouponVerifyResultDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, BillingManagerQueueData resultData, bool checkTransactionID );
    public delegate bool GG_NotifyBillingInitializeResultDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, BillingManagerQueueData resultData );
    public delegate bool GG_NotifyBillingVerifyResultDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, BillingManagerQueueData resultData, bool checkTransactionID );
    /// <summary>
    /// Cross-promotion results reuse BillingManagerQueueData rather than a type of their own, so
    /// any change to that class affects this message and every billing result delegate above.
    /// </summary>
    public delegate bool GG_NotifyCrossPromotionResultDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, BillingManagerQueueData resultData );
}
}
