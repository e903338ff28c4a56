/*
 * Declares the delegate types that handler methods must match to receive remote calls through the
 * partial Stub class, which derives from ProudNet's RmiStub. Every delegate takes the sending
 * host's HostID and the call's RmiContext first, then the message's own values, and returns bool.
 * Most requests come as a pair: a Cancel variant whose only payload is a PacketError, and an OK
 * variant that carries the result values. Nothing here runs or holds state. The types only fix the
 * signatures that a method group must fit before it can be bound as a handler, and they are
 * reached from outside as Stub.X because they are nested.
 */
namespace PrireNia
{
	public partial class Stub : Nettention.Proud.RmiStub
	{
	/// <summary>
	/// The rewards arrive as a list of ItemResultInfo, so a handler has to walk rewardList. By
	/// contrast, the FacebookPostingReward and GuildShopBuy OK signatures below each carry a single
	/// ItemResultInfo.
	/// </summary>
	public delegate bool CG_RequestExpansionEventRewardOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , ExpansionEventType eventType , short rewardIndex , System.Collections.Generic.List<ItemResultInfo> rewardList );
	/// <summary>
	/// Like every Cancel delegate in this file, its only payload is a PacketError. One method
	/// shaped (HostID, RmiContext, PacketError) returning bool can therefore be bound to any Cancel
	/// type through method-group conversion, although the delegate instances themselves stay
	/// distinct types that do not convert into one another.
	/// </summary>
	public delegate bool CG_RequestExplorerStageClearByClearTicketCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// The clear results come as a list of ExplorerStageClearByTicketInfo, unlike the single
	/// ExplorerStageClearInfo of the plain clear OK two lines down. The ticket and jewel counts
	/// that follow are plain int values.
	/// </summary>
	public delegate bool CG_RequestExplorerStageClearByClearTicketOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<ExplorerStageClearByTicketInfo> clearInfoList , StaminaInfo staminaInfo , int ownClearTicketCount , int ownJewel );
	public delegate bool CG_RequestExplorerStageClearCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// This signature shares StaminaInfo with the ticket clear, explorer start, hero start and
	/// infinite tower start OK signatures, so one stamina-update routine can take the value from
	/// any of them.
	/// </summary>
	public delegate bool CG_RequestExplorerStageClearOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , ExplorerStageClearInfo clearInfo , StaminaInfo staminaInfo );
	public delegate bool CG_RequestExplorerStagePlayCountRefillByJewelCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// Only an int jewel total is in this payload; no parameter carries a play count.
	/// </summary>
	public delegate bool CG_RequestExplorerStagePlayCountRefillByJewelOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int ownJewel );
	public delegate bool CG_RequestExplorerStageStartCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// Here area and stage are short, while HeroStageStartOK further down takes them as int. Shared
	/// code that feeds an int into these shorts needs an explicit narrowing cast, which silently
	/// wraps values above 32767 in an unchecked context.
	/// </summary>
	public delegate bool CG_RequestExplorerStageStartOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , short area , short stage , BattleStageLevel stageLevel , int ingameMoney , StaminaInfo staminaInfo );
	public delegate bool CG_RequestFacebookPostingInfoCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// The mission data arrives as a list of EtcMissionData, which may hold any number of entries,
	/// including none.
	/// </summary>
	public delegate bool CG_RequestFacebookPostingInfoOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<EtcMissionData> missionDatas );
	public delegate bool CG_RequestFacebookPostingRewardCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// The reward pairs an int missionID with a single ItemResultInfo, rather than the list that
	/// ExpansionEventRewardOK uses.
	/// </summary>
	public delegate bool CG_RequestFacebookPostingRewardOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int missionID , ItemResultInfo itemResultInfo );
	public delegate bool CG_RequestFoodEatingCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// GameUnitLevelUpInfo is also the first payload of GameUnitEnhanceOK, so level-up handling
	/// written against that type serves both replies. Only this one adds a list of GameItemInfo.
	/// </summary>
	public delegate bool CG_RequestFoodEatingOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , GameUnitLevelUpInfo unitLevelUpInfo , System.Collections.Generic.List<GameItemInfo> useItemList );
	public delegate bool CG_RequestFriendApplyCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// The Apply, Approve, Refuse and Remove OK delegates all have the identical shape (HostID,
	/// RmiContext, Guid). One method could be bound to all four, but nothing in the payload then
	/// tells the outcomes apart.
	/// </summary>
	public delegate bool CG_RequestFriendApplyOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Guid targetUUID );
	public delegate bool CG_RequestFriendApproveCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	public delegate bool CG_RequestFriendApproveOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Guid targetUUID );
	public delegate bool CG_RequestFriendFacebookApplyCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// Unlike the other friend OK signatures, the target here is identified by a string,
	/// fenretoPID, not by a Guid.
	/// </summary>
	public delegate bool CG_RequestFriendFacebookApplyOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string fenretoPID );
	public delegate bool CG_RequestFriendListCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// This has the same shape as FriendSearchNameOK, a single List&lt;FriendInfo&gt;, so one list
	/// handler fits both.
	/// </summary>
	public delegate bool CG_RequestFriendListOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<FriendInfo> friendInfoList );
	public delegate bool CG_RequestFriendPointRewardCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// FriendPointReward and FriendPointSend OK have identical (Guid, int, int) signatures. Because
	/// getPoint and ownFriendPoint are both int, a handler that transposes them still compiles and
	/// just shows the wrong numbers.
	/// </summary>
	public delegate bool CG_RequestFriendPointRewardOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Guid targetUUID , int getPoint , int ownFriendPoint );
	public delegate bool CG_RequestFriendPointSendCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	public delegate bool CG_RequestFriendPointSendOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Guid targetUUID , int getPoint , int ownFriendPoint );
	public delegate bool CG_RequestFriendRecommendListCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// Both lists are List&lt;FriendInfo&gt;, so only position separates requestFriendList from
	/// recommendFriendList. Swapping them in a handler compiles without warning.
	/// </summary>
	public delegate bool CG_RequestFriendRecommendListOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<FriendInfo> requestFriendList , System.Collections.Generic.List<FriendInfo> recommendFriendList );
	public delegate bool CG_RequestFriendRefuseCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	public delegate bool CG_RequestFriendRefuseOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Guid targetUUID );
	public delegate bool CG_RequestFriendRemoveCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	public delegate bool CG_RequestFriendRemoveOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Guid targetUUID );
	public delegate bool CG_RequestFriendSearchNameCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// The search result is a list even for one match, unlike GuildSearchByNameOK, which carries a
	/// single GuildInfo.
	/// </summary>
	public delegate bool CG_RequestFriendSearchNameOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<FriendInfo> searchUserList );
	public delegate bool CG_RequestGameTowerSellCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// Gold values are long in every signature of this file, here both the sold amount and the
	/// owned total. Handlers must not narrow them to int.
	/// </summary>
	public delegate bool CG_RequestGameTowerSellOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Guid towerUUID , long soldGold , long ownGold );
	public delegate bool CG_RequestGameUnitActiveSkillEnhanceCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	public delegate bool CG_RequestGameUnitActiveSkillEnhanceMaxCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// ownJewel is long in this Max variant, while the other signatures here carry jewel as int. A
	/// handler shared with those needs separate parameters or an explicit conversion back to int.
	/// </summary>
	public delegate bool CG_RequestGameUnitActiveSkillEnhanceMaxOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Guid unitUUID , Soul_ActiveSkill_Pos unitSkillPosition , short unitSkillLevel , long ownJewel );
	/// <summary>
	/// The skill level, skill point count and leftTimeUnitSkillPoint are all short, while
	/// GameUnitEnhanceOK reports skill levels as int.
	/// </summary>
	public delegate bool CG_RequestGameUnitActiveSkillEnhanceOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Guid unitUUID , Soul_ActiveSkill_Pos unitSkillPosition , short unitSkillLevel , long ownGold , short unitSkillPoint , short leftTimeUnitSkillPoint );
	public delegate bool CG_RequestGameUnitCombineCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// The two material Guids are the same type, so their order is the only thing that tells them
	/// apart. The new unit comes as a full GameUnitInfo.
	/// </summary>
	public delegate bool CG_RequestGameUnitCombineOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , GameUnitInfo newGameUnit , System.Guid materialUUID1 , System.Guid materialUUID2 , long ownGold );
	public delegate bool CG_RequestGameUnitEnhanceCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// The skill levels are int here but short in the active-skill enhance signatures above.
	/// bonusMultiplyValue is a short.
	/// </summary>
	public delegate bool CG_RequestGameUnitEnhanceOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , GameUnitLevelUpInfo unitLevelUpInfo , System.Collections.Generic.List<System.Guid> materialList , long ownGold , int currentFirstSkillLevel , int currentSecondSkillLevel , short bonusMultiplyValue );
	public delegate bool CG_RequestGameUnitEvolveCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// The gold parameter is named ownerGold here rather than ownGold. Callers that use named
	/// arguments must match this spelling.
	/// </summary>
	public delegate bool CG_RequestGameUnitEvolveOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , GameUnitInfo evolvedUnit , System.Collections.Generic.List<System.Guid> materialList , long ownerGold );
	public delegate bool CG_RequestGameUnitPassiveSkillMergeCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// passiveSkill2 and passiveSkill3 sit between the two unit Guids and ownGold here. In
	/// PassiveSkillResetOK they follow ownJewel instead, so positional handling cannot be reused
	/// between the two as is.
	/// </summary>
	public delegate bool CG_RequestGameUnitPassiveSkillMergeOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Guid baseUnitUUID , System.Guid materialUnitUUID , short passiveSkill2 , short passiveSkill3 , long ownGold );
	public delegate bool CG_RequestGameUnitPassiveSkillResetCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	public delegate bool CG_RequestGameUnitPassiveSkillResetOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Guid baseUnitUUID , int ownJewel , short passiveSkill2 , short passiveSkill3 );
	public delegate bool CG_RequestGameUnitPromoteCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// This reply mixes a long gold total with an int arcane stone count and a
	/// SoulPromotionResultData.
	/// </summary>
	public delegate bool CG_RequestGameUnitPromoteOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , GameUnitInfo promotedUnit , long ownGold , int ownArcaneStone , SoulPromotionResultData resultData );
	public delegate bool CG_RequestGameUnitSafeLockToggleCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// The bool gives the resulting lock state directly, so a handler can set the flag instead of
	/// toggling its local copy.
	/// </summary>
	public delegate bool CG_RequestGameUnitSafeLockToggleOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Guid unitUUID , bool isSafeLocked );
	public delegate bool CG_RequestGatherInfoCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	public delegate bool CG_RequestGatherInfoOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<UserGatherData> gatherList );
	public delegate bool CG_RequestGatherLevelUpCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// The payload pairs an ItemType with a bool, a short level, a long gold total and an int jewel
	/// total. This follows the file's pattern of long gold and int jewel.
	/// </summary>
	public delegate bool CG_RequestGatherLevelUpOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , ItemType type , bool bRecovery , short level , long gold , int jewel );
	public delegate bool CG_RequestGatherStartCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// Only the ItemType and an int nAddValue arrive; the start reply carries no gold or jewel
	/// totals.
	/// </summary>
	public delegate bool CG_RequestGatherStartOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , ItemType type , int nAddValue );
	public delegate bool CG_RequestGuideBoardDeleteCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// Delete and Good OK both open with a long boardIndex followed by an int referenceIndex.
	/// Passing an int index where the long is expected widens implicitly, but the reverse needs a
	/// cast.
	/// </summary>
	public delegate bool CG_RequestGuideBoardDeleteOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , long boardIndex , int referenceIndex );
	public delegate bool CG_RequestGuideBoardGoodCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	public delegate bool CG_RequestGuideBoardGoodOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , long boardIndex , int referenceIndex , short goodCount );
	public delegate bool CG_RequestGuideBoardListCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// The goodCount here is short, the same type as in GuideBoardGoodOK, so a stored count can be
	/// updated from either reply without conversion.
	/// </summary>
	public delegate bool CG_RequestGuideBoardListOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int referenceIndex , System.Collections.Generic.List<GuideBoardData> boardDatas , short goodCount );
	public delegate bool CG_RequestGuideBoardWriteCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// The new entry arrives as a single GuideBoardData, the same element type that
	/// GuideBoardListOK returns in its list.
	/// </summary>
	public delegate bool CG_RequestGuideBoardWriteOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , GuideBoardData boardData );
	public delegate bool CG_RequestGuildApplicantListCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// This has the same shape and parameter name as GuildMemberListOK: a
	/// List&lt;GuildMemberInfo&gt; called guildMemberList.
	/// </summary>
	public delegate bool CG_RequestGuildApplicantListOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<GuildMemberInfo> guildMemberList );
	public delegate bool CG_RequestGuildAttendanceCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// Both values are int, so only position distinguishes lastAttendanceMinAgo from guildExp.
	/// </summary>
	public delegate bool CG_RequestGuildAttendanceOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int lastAttendanceMinAgo , int guildExp );
	public delegate bool CG_RequestGuildBattleBuyBuffCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// All three payload values are int, so a transposed buff index, spend amount or guild money
	/// total would compile unnoticed.
	/// </summary>
	public delegate bool CG_RequestGuildBattleBuyBuffOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int guildBattleBuffIndex , int useGuildMoney , int ownerGuildMoney );
	public delegate bool CG_RequestGuildBattleContributeCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// The contribution data is a guild Guid followed by a
	/// List&lt;GuildBattleMemberContributeData&gt;.
	/// </summary>
	public delegate bool CG_RequestGuildBattleContributeOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Guid guildUUID , System.Collections.Generic.List<GuildBattleMemberContributeData> memberList );
	public delegate bool CG_RequestGuildBattleDefenseInfoCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// DefenseInfoOK and DefenseRoughInfoOK both name their payload defenseInfo, but the types
	/// differ: GuildBattleDefenseInfo here and GuildBattleRoughStatusInfo below. A method cannot
	/// serve both.
	/// </summary>
	public delegate bool CG_RequestGuildBattleDefenseInfoOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , GuildBattleDefenseInfo defenseInfo );
	public delegate bool CG_RequestGuildBattleDefenseRoughInfoCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	public delegate bool CG_RequestGuildBattleDefenseRoughInfoOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , GuildBattleRoughStatusInfo defenseInfo );
	public delegate bool CG_RequestGuildBattleHistoryCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	public delegate bool CG_RequestGuildBattleHistoryOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<GuildBattleHistoryInfo> historyList );
	public delegate bool CG_RequestGuildBattleJoinAcceptCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// Apart from the common HostID and RmiContext, this OK carries no payload, as do both
	/// LeagueJoin OK signatures below. Success is signalled by the call itself.
	/// </summary>
	public delegate bool CG_RequestGuildBattleJoinAcceptOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
	public delegate bool CG_RequestGuildBattleJoinCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// JoinOK adds a GuildBattleMatchStatus ahead of the GuildBattleLobbyInfo that LobbyInfoOK
	/// carries alone.
	/// </summary>
	public delegate bool CG_RequestGuildBattleJoinOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , GuildBattleMatchStatus joinStatus , GuildBattleLobbyInfo lobbyInfo );
	public delegate bool CG_RequestGuildBattleLobbyInfoCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	public delegate bool CG_RequestGuildBattleLobbyInfoOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , GuildBattleLobbyInfo lobbyInfo );
	public delegate bool CG_RequestGuildBattleMatchClearCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// The match clear result is a single short point value.
	/// </summary>
	public delegate bool CG_RequestGuildBattleMatchClearOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , short point );
	public delegate bool CG_RequestGuildBattleMatchStartCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	public delegate bool CG_RequestGuildBattleMatchStartDumyCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// The Dumy and regular MatchStart OK delegates share an identical signature, a
	/// List&lt;GuildBattleOpponentInfo&gt;, so one opponent-list handler can be bound to both.
	/// </summary>
	public delegate bool CG_RequestGuildBattleMatchStartDumyOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<GuildBattleOpponentInfo> guildBattleOpponentInfoList );
	public delegate bool CG_RequestGuildBattleMatchStartOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<GuildBattleOpponentInfo> guildBattleOpponentInfoList );
	public delegate bool CG_RequestGuildBattleMemberUnitInfoCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// The member's Guid comes with a GuildBattleMemberDefenceTeamInfo.
	/// </summary>
	public delegate bool CG_RequestGuildBattleMemberUnitInfoOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Guid memberUUID , GuildBattleMemberDefenceTeamInfo teamInfo );
	public delegate bool CG_RequestGuildBattleOpenSlotCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// stageIndex is short, while both guild jewel values are int.
	/// </summary>
	public delegate bool CG_RequestGuildBattleOpenSlotOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , short stageIndex , int useGuildJewel , int ownerGuildJewel );
	public delegate bool CG_RequestGuildBattleReadyInfoCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	public delegate bool CG_RequestGuildBattleReadyInfoOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , GuildBattleReadyInfo readyInfo );
	public delegate bool CG_RequestGuildBattleTopRankerListCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// The bool isTop precedes the rank list. Both arrive together, so a handler can branch on the
	/// flag before reading rankerList.
	/// </summary>
	public delegate bool CG_RequestGuildBattleTopRankerListOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool isTop , System.Collections.Generic.List<GuildBattleRankInfo> rankerList );
	public delegate bool CG_RequestGuildChangeSetupInfoCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// ChangeSetupInfo, Info, Preview and SearchByName OK all carry just one GuildInfo. One method
	/// can be bound to each, but the payload alone does not say which request it answers.
	/// </summary>
	public delegate bool CG_RequestGuildChangeSetupInfoOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , GuildInfo guildInfo );
	public delegate bool CG_RequestGuildChatEnterCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	public delegate bool CG_RequestGuildChatEnterOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , GuildChat chat );
	public delegate bool CG_RequestGuildChatListCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// The chat history is a List&lt;GuildChat&gt;, while ChatEnterOK carries a single GuildChat.
	/// </summary>
	public delegate bool CG_RequestGuildChatListOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<GuildChat> chatList );
	public delegate bool CG_RequestGuildCheerUpCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// CheerUpOK sends (cheerUpRemainSec, remainGuildMoney), but CheerUpResetOK below sends them in
	/// the reverse order. Both are int, so reusing one handler for both silently swaps seconds and
	/// money.
	/// </summary>
	public delegate bool CG_RequestGuildCheerUpOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int cheerUpRemainSec , int remainGuildMoney );
	public delegate bool CG_RequestGuildCheerUpResetCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	public delegate bool CG_RequestGuildCheerUpResetOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int remainGuildMoney , int cheerUpRemainSec );
	public delegate bool CG_RequestGuildContributeCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// Gold (long) and jewel (int) come first here, followed by GuildInfo and GuildMemberInfo.
	/// GuildCreateOK puts the same kinds of values in a different order, with gold last.
	/// </summary>
	public delegate bool CG_RequestGuildContributeOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , long ownGold , int ownJewel , GuildInfo guildInfo , GuildMemberInfo memberInfo );
	public delegate bool CG_RequestGuildCreateCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	public delegate bool CG_RequestGuildCreateOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , GuildInfo guildInfo , GuildMemberInfo memberInfo , long ownGold );
	public delegate bool CG_RequestGuildDisbandCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// Disband, Join and OwnUserInfo OK each carry only a GuildMemberInfo, so their handlers differ
	/// only by which delegate they are bound through.
	/// </summary>
	public delegate bool CG_RequestGuildDisbandOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , GuildMemberInfo memberInfo );
	public delegate bool CG_RequestGuildInfoCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	public delegate bool CG_RequestGuildInfoOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , GuildInfo guildInfo );
	public delegate bool CG_RequestGuildJoinCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	public delegate bool CG_RequestGuildJoinOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , GuildMemberInfo memberInfo );
	public delegate bool CG_RequestGuildMemberListCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	public delegate bool CG_RequestGuildMemberListOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<GuildMemberInfo> guildMemberList );
	public delegate bool CG_RequestGuildMemberManageCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// ownMemberInfo and destMemberInfo share the type GuildMemberInfo. Their order is the only
	/// distinction, and the GuildMemberManageAction comes first.
	/// </summary>
	public delegate bool CG_RequestGuildMemberManageOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , GuildMemberManageAction action , GuildMemberInfo ownMemberInfo , GuildMemberInfo destMemberInfo );
	public delegate bool CG_RequestGuildOwnUserInfoCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	public delegate bool CG_RequestGuildOwnUserInfoOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , GuildMemberInfo ownGuildMemberInfo );
	public delegate bool CG_RequestGuildPreviewCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	public delegate bool CG_RequestGuildPreviewOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , GuildInfo guildInfo );
	public delegate bool CG_RequestGuildRecommendedListCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// The recommendation result is a List&lt;GuildInfo&gt;, unlike the single GuildInfo of
	/// GuildSearchByNameOK.
	/// </summary>
	public delegate bool CG_RequestGuildRecommendedListOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<GuildInfo> guildInfoList );
	public delegate bool CG_RequestGuildSearchByNameCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	public delegate bool CG_RequestGuildSearchByNameOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , GuildInfo guildInfo );
	public delegate bool CG_RequestGuildShopBuyCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// This reply pairs an int productId with a single ItemResultInfo and a long gold total.
	/// </summary>
	public delegate bool CG_RequestGuildShopBuyOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int productId , ItemResultInfo itemResultInfo , long ownGold );
	public delegate bool CG_RequestHeroEquipCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	public delegate bool CG_RequestHeroEquipOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int currentHeroRepIndex );
	public delegate bool CG_RequestHeroQuestReplayCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// Both values are int indices, so heroRepIndex and lastCompleteQuestIndex are separated only
	/// by position.
	/// </summary>
	public delegate bool CG_RequestHeroQuestReplayOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int heroRepIndex , int lastCompleteQuestIndex );
	public delegate bool CG_RequestHeroStageClearCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// The hero clear reply is a bare bool. It carries none of the clear-info or stamina values
	/// that ExplorerStageClearOK includes.
	/// </summary>
	public delegate bool CG_RequestHeroStageClearOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool isCleared );
	public delegate bool CG_RequestHeroStageStartCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// area and stage are int here but short in ExplorerStageStartOK. StaminaInfo is the shared
	/// stamina type.
	/// </summary>
	public delegate bool CG_RequestHeroStageStartOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int area , int stage , StaminaInfo staminaInfo );
	public delegate bool CG_RequestInfiniteTowerClearCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	public delegate bool CG_RequestInfiniteTowerClearOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , InfiniteTowerStageClearInfo clearInfo );
	public delegate bool CG_RequestInfiniteTowerStartCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// stage is short here, following an InfiniteTowerProperty and preceding StaminaInfo.
	/// </summary>
	public delegate bool CG_RequestInfiniteTowerStartOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , InfiniteTowerProperty prop , short stage , StaminaInfo staminaInfo );
	public delegate bool CG_RequestInsertTestGameUnitCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// The payload opens with GameUnitInfo, as in GameUnitCombineOK, and adds an ItemResultInfo.
	/// </summary>
	public delegate bool CG_RequestInsertTestGameUnitOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , GameUnitInfo newGameUnit , ItemResultInfo itemResultInfo );
	public delegate bool CG_RequestInstallEquipmentCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// equipmentUUID and installedUnitUUID are both Guid, so transposing them compiles.
	/// equipmentCount is a short.
	/// </summary>
	public delegate bool CG_RequestInstallEquipmentOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Guid equipmentUUID , System.Guid installedUnitUUID , short equipmentCount );
	public delegate bool CG_RequestLastSentPacketRetryCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	public delegate bool CG_RequestLeagueJoinCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// The Dummy and regular LeagueJoin variants share identical Cancel and OK shapes, so the same
	/// pair of handlers fits both.
	/// </summary>
	public delegate bool CG_RequestLeagueJoinDummyCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	public delegate bool CG_RequestLeagueJoinDummyOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
	public delegate bool CG_RequestLeagueJoinOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext );
	public delegate bool CG_RequestLeftTopMenuStatusCancelDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error );
	/// <summary>
	/// Four adjacent bools are followed by two ints. Since each group shares one type, any
	/// reordering inside a group compiles silently, so handlers must keep this exact positional
	/// order.
	/// </summary>
	public delegate bool CG_RequestLeftTopMenuStatusOKDelegate (Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool bEvent , bool bAttendance , bool bMission , bool bNewbiOrComeback , int equipementOptionAchievementID , int perfectClearAchievement );
	}
}
