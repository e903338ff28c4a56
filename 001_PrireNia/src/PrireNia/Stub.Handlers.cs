using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Nettention.Proud;

#pragma warning disable 1591

namespace PrireNia
{
	public partial class Stub : RmiStub
	{
		/// <summary>
		/// Called after a reply's handler has run. The default is an empty lambda, so a caller can
		/// invoke it without a null check. Assign a new lambda rather than null, or every
		/// invocation site would throw.
		/// </summary>
		public RmiStub.AfterRmiInvocationDelegate AfterRmiInvocation = (summary) => {};
		/// <summary>
		/// Called before a reply's handler runs. As with the after-hook, it defaults to an empty
		/// lambda so it is never null unless the game sets it that way.
		/// </summary>
		public RmiStub.BeforeRmiInvocationDelegate BeforeRmiInvocation = (summary) => {};

		/// <summary>
		/// Every handler delegate in this class returns bool. Returning false reports the reply as
		/// unhandled, and the game's replacement should return true once it has consumed the reply.
		/// </summary>
		public delegate bool GC_ForceLogoutDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		/// <summary>
		/// Server-initiated notice, not a reply to a request: names starting with GC_ are pushed by
		/// the server, while names starting with CG_ answer a client request. This one carries only
		/// the error, so any session cleanup is up to the handler the game assigns.
		/// </summary>
		public GC_ForceLogoutDelegate GC_ForceLogout = (remote, rmiContext, error) =>
		{
			// Every default body in this class returns false and reads none of its arguments.
			// Reading the result of a field the game never assigned therefore always yields false.
			return false;
		};

		/// <summary>
		/// Login succeeded. The openContentValue is a long, so a handler that stores it in an int
		/// will truncate values above int.MaxValue.
		/// </summary>
		public delegate bool CG_LoginOKDelegate(HostID remote,RmiContext rmiContext,GameLoginInfo loginInfo,LoginUserType userType,long openContentValue);	

		/// <summary>
		/// Like every default in this class, this ignores all arguments and returns false. Until
		/// the game assigns its own lambda, a successful login goes unhandled.
		/// </summary>
		public CG_LoginOKDelegate CG_LoginOK = (remote, rmiContext, loginInfo, userType, openContentValue) =>
		{
			return false;
		};

		/// <summary>
		/// Each request has a paired OK and Cancel delegate. The Cancel form always has the same
		/// shape (remote, rmiContext, PacketError), so one generic error handler can be written
		/// once and assigned to many Cancel fields.
		/// </summary>
		public delegate bool CG_LoginCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		/// <summary>
		/// These fields are delegates, so += appends to the default instead of replacing it. Both
		/// then run, and the caller gets only the last handler's return value. Use = to take over a
		/// reply.
		/// </summary>
		public CG_LoginCancelDelegate CG_LoginCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Same payload as CG_LoginOK except that openContentValue is not sent. A handler shared
		/// between the two must not expect that value here.
		/// </summary>
		public delegate bool CG_LoginInstantlyOKDelegate(HostID remote,RmiContext rmiContext,GameLoginInfo loginInfo,LoginUserType userType);	

		/// <summary>
		/// These fields are instance members, so handlers set on one Stub stay with that object. A
		/// second Stub starts again from the defaults.
		/// </summary>
		public CG_LoginInstantlyOKDelegate CG_LoginInstantlyOK = (remote, rmiContext, loginInfo, userType) =>
		{
			return false;
		};

		/// <summary>
		/// A lambda or a method group can go in any Cancel field. A variable already typed as one
		/// Cancel delegate cannot be stored directly in another Cancel field, because distinct
		/// delegate types never convert to each other, even when their parameters match.
		/// </summary>
		public delegate bool CG_LoginInstantlyCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_LoginInstantlyCancelDelegate CG_LoginInstantlyCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Only a Cancel form is declared for logout; no CG_LogoutOK delegate appears in this
		/// class.
		/// </summary>
		public delegate bool CG_LogoutCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_LogoutCancelDelegate CG_LogoutCancel = (remote, rmiContext, error) =>
		{
			// Setting a field like this to null makes any direct call through it throw
			// NullReferenceException. Restore a lambda rather than clearing the field.
			return false;
		};

		/// <summary>
		/// Heartbeat replies carry the current StaminaInfo, so a handler can refresh stamina on
		/// each beat without a separate request.
		/// </summary>
		public delegate bool CG_HeartbeatOKDelegate(HostID remote,RmiContext rmiContext,StaminaInfo staminaInfo);	

		/// <summary>
		/// The same StaminaInfo type arrives with heartbeat, level-up, VIP update, stage start and
		/// clear, ticket clear, arena, stamina purchase, random match and infinite tower replies,
		/// so one update routine can serve all of them.
		/// </summary>
		public CG_HeartbeatOKDelegate CG_HeartbeatOK = (remote, rmiContext, staminaInfo) =>
		{
			return false;
		};

		public delegate bool CG_HeartbeatCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_HeartbeatCancelDelegate CG_HeartbeatCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Successful registration returns an AuthUserInfo, the same type as
		/// CG_RequestFenretoAuthOK, so both can feed one account-setup path.
		/// </summary>
		public delegate bool CG_RegisterUserOKDelegate(HostID remote,RmiContext rmiContext,AuthUserInfo user);	

		public CG_RegisterUserOKDelegate CG_RegisterUserOK = (remote, rmiContext, user) =>
		{
			return false;
		};

		public delegate bool CG_RegisterUserCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RegisterUserCancelDelegate CG_RegisterUserCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Nickname success carries no data beyond the context. The client must keep the nickname
		/// it sent if it needs to show it.
		/// </summary>
		public delegate bool CG_RegisterNicknameOKDelegate(HostID remote,RmiContext rmiContext);	

		public CG_RegisterNicknameOKDelegate CG_RegisterNicknameOK = (remote, rmiContext) =>
		{
			return false;
		};

		public delegate bool CG_RegisterNicknameCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RegisterNicknameCancelDelegate CG_RegisterNicknameCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Gold is a long while jewel, topaz and ruby are int. Mixing them into one numeric field
		/// would lose range for gold above int.MaxValue (2,147,483,647).
		/// </summary>
		public delegate bool CG_RequestOwnMoneyInfoOKDelegate(HostID remote,RmiContext rmiContext,long ownGold,int ownJewel,int ownTopaz,int ownRuby);	

		/// <summary>
		/// Putting ownGold into an int with an unchecked cast wraps. For example, 3,000,000,000
		/// becomes -1,294,967,296. The three int currencies need no such care.
		/// </summary>
		public CG_RequestOwnMoneyInfoOKDelegate CG_RequestOwnMoneyInfoOK = (remote, rmiContext, ownGold, ownJewel, ownTopaz, ownRuby) =>
		{
			return false;
		};

		public delegate bool CG_RequestOwnMoneyInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestOwnMoneyInfoCancelDelegate CG_RequestOwnMoneyInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Carries the absolute current experience, not a delta. Assign it rather than adding it to
		/// a stored value, or the total is counted twice.
		/// </summary>
		public delegate bool GC_NotifyUserExpUpdateDelegate(HostID remote,RmiContext rmiContext,int currentExp);	

		/// <summary>
		/// currentExp is an int. A level change is reported through the separate level-up notice,
		/// so this update alone does not say whether the level moved.
		/// </summary>
		public GC_NotifyUserExpUpdateDelegate GC_NotifyUserExpUpdate = (remote, rmiContext, currentExp) =>
		{
			return false;
		};

		/// <summary>
		/// Level-up notices also carry StaminaInfo, because stamina may change on level-up. A
		/// handler that ignores the second argument leaves the stamina display stale.
		/// </summary>
		public delegate bool GC_NotifyUserLevelUpDelegate(HostID remote,RmiContext rmiContext,UserLevelUpInfo levelUpInfo,StaminaInfo staminaInfo);	

		public GC_NotifyUserLevelUpDelegate GC_NotifyUserLevelUp = (remote, rmiContext, levelUpInfo, staminaInfo) =>
		{
			return false;
		};

		/// <summary>
		/// vipExp is absolute. levelUp marks whether the VIP level changed on this update, and
		/// StaminaInfo comes along as with the normal level-up.
		/// </summary>
		public delegate bool GC_NotifyUserVIPExpUpdateDelegate(HostID remote,RmiContext rmiContext,int vipExp,bool levelUp,StaminaInfo staminaInfo);	

		/// <summary>
		/// The VIP flag is a plain bool, unlike the UserLevelUpInfo object the normal level-up
		/// notice sends.
		/// </summary>
		public GC_NotifyUserVIPExpUpdateDelegate GC_NotifyUserVIPExpUpdate = (remote, rmiContext, vipExp, levelUp, staminaInfo) =>
		{
			return false;
		};

		/// <summary>
		/// The stage list may be empty for a new account. Handlers should not assume a first
		/// element exists.
		/// </summary>
		public delegate bool CG_RequestOwnStoryStageListOKDelegate(HostID remote,RmiContext rmiContext,List<StoryStageInfo> stageInfo);	

		/// <summary>
		/// This list holds StoryStageInfo. The explorer list uses ExplorerStageInfo and the week
		/// and unity lists use StageInfo, so a single list handler needs a separate element type
		/// per mode.
		/// </summary>
		public CG_RequestOwnStoryStageListOKDelegate CG_RequestOwnStoryStageListOK = (remote, rmiContext, stageInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestOwnStoryStageListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestOwnStoryStageListCancelDelegate CG_RequestOwnStoryStageListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Story, week and unity starts send area and stage as int, but the explorer start sends
		/// them as short. One shared handler needs a conversion.
		/// </summary>
		public delegate bool CG_RequestStoryStageStartOKDelegate(HostID remote,RmiContext rmiContext,int area,int stage,BattleStageLevel stageLevel,int ingameMoney,StaminaInfo staminaInfo);	

		/// <summary>
		/// area and stage are adjacent ints, so passing them in the wrong order compiles silently.
		/// The order is area, then stage.
		/// </summary>
		public CG_RequestStoryStageStartOKDelegate CG_RequestStoryStageStartOK = (remote, rmiContext, area, stage, stageLevel, ingameMoney, staminaInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestStoryStageStartCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestStoryStageStartCancelDelegate CG_RequestStoryStageStartCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Clear results arrive with the StaminaInfo after the clear is applied, so stamina should
		/// be taken from here rather than computed on the client.
		/// </summary>
		public delegate bool CG_RequestStoryStageClearOKDelegate(HostID remote,RmiContext rmiContext,StoryStageClearInfo clearInfo,StaminaInfo staminaInfo);	

		/// <summary>
		/// Story, explorer, week and unity clears each use their own clear-info type, always
		/// followed by StaminaInfo, so only the stamina half can share code.
		/// </summary>
		public CG_RequestStoryStageClearOKDelegate CG_RequestStoryStageClearOK = (remote, rmiContext, clearInfo, staminaInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestStoryStageClearCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestStoryStageClearCancelDelegate CG_RequestStoryStageClearCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Besides the list, this sends the current BattleStageLevel for the whole explorer mode,
		/// not per stage.
		/// </summary>
		public delegate bool CG_RequestOwnExplorerStageListOKDelegate(HostID remote,RmiContext rmiContext,List<ExplorerStageInfo> stageInfoList,BattleStageLevel currentStageLevel);	

		/// <summary>
		/// The explorer list reply has no play count, while the week and unity lists add a short
		/// totalPlayCount after the level. The combined special-stage reply does carry an explorer
		/// play count.
		/// </summary>
		public CG_RequestOwnExplorerStageListOKDelegate CG_RequestOwnExplorerStageListOK = (remote, rmiContext, stageInfoList, currentStageLevel) =>
		{
			return false;
		};

		public delegate bool CG_RequestOwnExplorerStageListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestOwnExplorerStageListCancelDelegate CG_RequestOwnExplorerStageListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Here area and stage are short, unlike the int fields in the other stage-start replies.
		/// For example, area 3 and stage 12 arrive as shorts and widen to int without loss.
		/// </summary>
		public delegate bool CG_RequestExplorerStageStartOKDelegate(HostID remote,RmiContext rmiContext,short area,short stage,BattleStageLevel stageLevel,int ingameMoney,StaminaInfo staminaInfo);	

		public CG_RequestExplorerStageStartOKDelegate CG_RequestExplorerStageStartOK = (remote, rmiContext, area, stage, stageLevel, ingameMoney, staminaInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestExplorerStageStartCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestExplorerStageStartCancelDelegate CG_RequestExplorerStageStartCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestExplorerStageClearOKDelegate(HostID remote,RmiContext rmiContext,ExplorerStageClearInfo clearInfo,StaminaInfo staminaInfo);	

		public CG_RequestExplorerStageClearOKDelegate CG_RequestExplorerStageClearOK = (remote, rmiContext, clearInfo, staminaInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestExplorerStageClearCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestExplorerStageClearCancelDelegate CG_RequestExplorerStageClearCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// totalPlayCount is a short that covers all week stages together, not one stage.
		/// </summary>
		public delegate bool CG_RequestOwnWeekStageListOKDelegate(HostID remote,RmiContext rmiContext,List<StageInfo> stageInfoList,BattleStageLevel currentStageLevel,short totalPlayCount);	

		/// <summary>
		/// The short play count stops at 32,767. Adding to it yields an int, and casting 32,767 + 1
		/// back to short in an unchecked context gives -32,768.
		/// </summary>
		public CG_RequestOwnWeekStageListOKDelegate CG_RequestOwnWeekStageListOK = (remote, rmiContext, stageInfoList, currentStageLevel, totalPlayCount) =>
		{
			return false;
		};

		public delegate bool CG_RequestOwnWeekStageListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestOwnWeekStageListCancelDelegate CG_RequestOwnWeekStageListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Same argument layout as the story-stage start, so one handler body can serve story, week
		/// and unity starts.
		/// </summary>
		public delegate bool CG_RequestWeekStageStartOKDelegate(HostID remote,RmiContext rmiContext,int area,int stage,BattleStageLevel stageLevel,int ingameMoney,StaminaInfo staminaInfo);	

		public CG_RequestWeekStageStartOKDelegate CG_RequestWeekStageStartOK = (remote, rmiContext, area, stage, stageLevel, ingameMoney, staminaInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestWeekStageStartCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestWeekStageStartCancelDelegate CG_RequestWeekStageStartCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestWeekStageClearOKDelegate(HostID remote,RmiContext rmiContext,WeekStageClearInfo clearInfo,StaminaInfo staminaInfo);	

		public CG_RequestWeekStageClearOKDelegate CG_RequestWeekStageClearOK = (remote, rmiContext, clearInfo, staminaInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestWeekStageClearCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestWeekStageClearCancelDelegate CG_RequestWeekStageClearCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Unity stage lists share their shape with week stage lists: List&lt;StageInfo&gt;, a
		/// level and a short play count.
		/// </summary>
		public delegate bool CG_RequestOwnUnityStageListOKDelegate(HostID remote,RmiContext rmiContext,List<StageInfo> stageInfoList,BattleStageLevel currentStageLevel,short totalPlayCount);	

		public CG_RequestOwnUnityStageListOKDelegate CG_RequestOwnUnityStageListOK = (remote, rmiContext, stageInfoList, currentStageLevel, totalPlayCount) =>
		{
			return false;
		};

		public delegate bool CG_RequestOwnUnityStageListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestOwnUnityStageListCancelDelegate CG_RequestOwnUnityStageListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestUnityStageStartOKDelegate(HostID remote,RmiContext rmiContext,int area,int stage,BattleStageLevel stageLevel,int ingameMoney,StaminaInfo staminaInfo);	

		/// <summary>
		/// The parameter list matches the story and week start replies exactly. The field the reply
		/// lands in is the only thing that tells the three modes apart.
		/// </summary>
		public CG_RequestUnityStageStartOKDelegate CG_RequestUnityStageStartOK = (remote, rmiContext, area, stage, stageLevel, ingameMoney, staminaInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestUnityStageStartCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestUnityStageStartCancelDelegate CG_RequestUnityStageStartCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestUnityStageClearOKDelegate(HostID remote,RmiContext rmiContext,UnityStageClearInfo clearInfo,StaminaInfo staminaInfo);	

		public CG_RequestUnityStageClearOKDelegate CG_RequestUnityStageClearOK = (remote, rmiContext, clearInfo, staminaInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestUnityStageClearCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestUnityStageClearCancelDelegate CG_RequestUnityStageClearCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Returns both the new unit and an ItemResultInfo. The handler should apply both, or the
		/// inventory and the unit list fall out of step.
		/// </summary>
		public delegate bool CG_RequestInsertTestGameUnitOKDelegate(HostID remote,RmiContext rmiContext,GameUnitInfo newGameUnit,ItemResultInfo itemResultInfo);	

		public CG_RequestInsertTestGameUnitOKDelegate CG_RequestInsertTestGameUnitOK = (remote, rmiContext, newGameUnit, itemResultInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestInsertTestGameUnitCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestInsertTestGameUnitCancelDelegate CG_RequestInsertTestGameUnitCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// unitLimitCount is the slot cap sent with the list. The number of units in the list may
		/// be below it, and nothing here stops it from being above.
		/// </summary>
		public delegate bool CG_RequestOwnGameUnitListOKDelegate(HostID remote,RmiContext rmiContext,List<GameUnitInfo> unitList,short unitLimitCount);	

		public CG_RequestOwnGameUnitListOKDelegate CG_RequestOwnGameUnitListOK = (remote, rmiContext, unitList, unitLimitCount) =>
		{
			return false;
		};

		public delegate bool CG_RequestOwnGameUnitListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestOwnGameUnitListCancelDelegate CG_RequestOwnGameUnitListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// One notice can report several units leveling up at once, and the list can hold any
		/// number of entries, including none.
		/// </summary>
		public delegate bool GC_NotifyGameUnitLevelUpDelegate(HostID remote,RmiContext rmiContext,List<GameUnitLevelUpInfo> levelUpUnitList);	

		/// <summary>
		/// Each entry is a GameUnitLevelUpInfo, the type the enhance and food-eating replies send
		/// for a single unit, so one routine can apply all three.
		/// </summary>
		public GC_NotifyGameUnitLevelUpDelegate GC_NotifyGameUnitLevelUp = (remote, rmiContext, levelUpUnitList) =>
		{
			return false;
		};

		/// <summary>
		/// Carries the resulting lock state, not the toggle action. Assign isSafeLocked directly
		/// instead of flipping the local flag, so repeated replies stay idempotent.
		/// </summary>
		public delegate bool CG_RequestGameUnitSafeLockToggleOKDelegate(HostID remote,RmiContext rmiContext,System.Guid unitUUID,bool isSafeLocked);	

		public CG_RequestGameUnitSafeLockToggleOKDelegate CG_RequestGameUnitSafeLockToggleOK = (remote, rmiContext, unitUUID, isSafeLocked) =>
		{
			return false;
		};

		public delegate bool CG_RequestGameUnitSafeLockToggleCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGameUnitSafeLockToggleCancelDelegate CG_RequestGameUnitSafeLockToggleCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// materialList holds the GUIDs of consumed material units; those units should be removed
		/// from the client's unit list. ownGold is the balance after the cost, not the cost.
		/// bonusMultiplyValue is a short multiplier whose meaning is defined on the server.
		/// </summary>
		public delegate bool CG_RequestGameUnitEnhanceOKDelegate(HostID remote,RmiContext rmiContext,GameUnitLevelUpInfo unitLevelUpInfo,List<System.Guid> materialList,long ownGold,int currentFirstSkillLevel,int currentSecondSkillLevel,short bonusMultiplyValue);	

		/// <summary>
		/// Skill levels are two ints here, while the active-skill enhance replies send a single
		/// short unitSkillLevel for one Soul_ActiveSkill_Pos.
		/// </summary>
		public CG_RequestGameUnitEnhanceOKDelegate CG_RequestGameUnitEnhanceOK = (remote, rmiContext, unitLevelUpInfo, materialList, ownGold, currentFirstSkillLevel, currentSecondSkillLevel, bonusMultiplyValue) =>
		{
			return false;
		};

		public delegate bool CG_RequestGameUnitEnhanceCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGameUnitEnhanceCancelDelegate CG_RequestGameUnitEnhanceCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// The parameter name here is ownerGold, while most replies use ownGold. It is still the
		/// balance after the operation.
		/// </summary>
		public delegate bool CG_RequestGameUnitEvolveOKDelegate(HostID remote,RmiContext rmiContext,GameUnitInfo evolvedUnit,List<System.Guid> materialList,long ownerGold);	

		/// <summary>
		/// Evolve returns a full GameUnitInfo for the result. Enhance returns only a
		/// GameUnitLevelUpInfo.
		/// </summary>
		public CG_RequestGameUnitEvolveOKDelegate CG_RequestGameUnitEvolveOK = (remote, rmiContext, evolvedUnit, materialList, ownerGold) =>
		{
			return false;
		};

		public delegate bool CG_RequestGameUnitEvolveCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGameUnitEvolveCancelDelegate CG_RequestGameUnitEvolveCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Promotion reports both the gold and the arcane stone balances after the cost, plus a
		/// result object.
		/// </summary>
		public delegate bool CG_RequestGameUnitPromoteOKDelegate(HostID remote,RmiContext rmiContext,GameUnitInfo promotedUnit,long ownGold,int ownArcaneStone,SoulPromotionResultData resultData);	

		/// <summary>
		/// ownArcaneStone is an int. The arcane-stone build and the special summon replies report
		/// the same balance under the same name and type.
		/// </summary>
		public CG_RequestGameUnitPromoteOKDelegate CG_RequestGameUnitPromoteOK = (remote, rmiContext, promotedUnit, ownGold, ownArcaneStone, resultData) =>
		{
			return false;
		};

		public delegate bool CG_RequestGameUnitPromoteCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGameUnitPromoteCancelDelegate CG_RequestGameUnitPromoteCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Combining consumes exactly two material units, given by their two GUIDs, and returns the
		/// one new unit.
		/// </summary>
		public delegate bool CG_RequestGameUnitCombineOKDelegate(HostID remote,RmiContext rmiContext,GameUnitInfo newGameUnit,System.Guid materialUUID1,System.Guid materialUUID2,long ownGold);	

		/// <summary>
		/// Both material GUIDs are separate Guid parameters rather than a list, so swapping them
		/// compiles. Removing them from a cached list takes two lookups.
		/// </summary>
		public CG_RequestGameUnitCombineOKDelegate CG_RequestGameUnitCombineOK = (remote, rmiContext, newGameUnit, materialUUID1, materialUUID2, ownGold) =>
		{
			return false;
		};

		public delegate bool CG_RequestGameUnitCombineCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGameUnitCombineCancelDelegate CG_RequestGameUnitCombineCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// The passive-skill values come back as shorts for slots 2 and 3 only. Slot 1 does not
		/// appear in this reply.
		/// </summary>
		public delegate bool CG_RequestGameUnitPassiveSkillMergeOKDelegate(HostID remote,RmiContext rmiContext,System.Guid baseUnitUUID,System.Guid materialUnitUUID,short passiveSkill2,short passiveSkill3,long ownGold);	

		/// <summary>
		/// baseUnitUUID and materialUnitUUID are adjacent Guids, so reversing them in a handler
		/// compiles without complaint. The base unit comes first.
		/// </summary>
		public CG_RequestGameUnitPassiveSkillMergeOKDelegate CG_RequestGameUnitPassiveSkillMergeOK = (remote, rmiContext, baseUnitUUID, materialUnitUUID, passiveSkill2, passiveSkill3, ownGold) =>
		{
			return false;
		};

		public delegate bool CG_RequestGameUnitPassiveSkillMergeCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGameUnitPassiveSkillMergeCancelDelegate CG_RequestGameUnitPassiveSkillMergeCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// A reset charges jewel, not gold, and returns the rerolled passive values for slots 2 and
		/// 3.
		/// </summary>
		public delegate bool CG_RequestGameUnitPassiveSkillResetOKDelegate(HostID remote,RmiContext rmiContext,System.Guid baseUnitUUID,int ownJewel,short passiveSkill2,short passiveSkill3);	

		/// <summary>
		/// Unlike merge, reset carries no material unit, and the jewel balance sits before the two
		/// skill shorts.
		/// </summary>
		public CG_RequestGameUnitPassiveSkillResetOKDelegate CG_RequestGameUnitPassiveSkillResetOK = (remote, rmiContext, baseUnitUUID, ownJewel, passiveSkill2, passiveSkill3) =>
		{
			return false;
		};

		public delegate bool CG_RequestGameUnitPassiveSkillResetCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGameUnitPassiveSkillResetCancelDelegate CG_RequestGameUnitPassiveSkillResetCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// unitSkillPoint is the point balance after spending. leftTimeUnitSkillPoint is another
		/// short; its unit of time is not given here.
		/// </summary>
		public delegate bool CG_RequestGameUnitActiveSkillEnhanceOKDelegate(HostID remote,RmiContext rmiContext,System.Guid unitUUID,Soul_ActiveSkill_Pos unitSkillPosition,short unitSkillLevel,long ownGold,short unitSkillPoint,short leftTimeUnitSkillPoint);	

		/// <summary>
		/// unitSkillPoint and leftTimeUnitSkillPoint are adjacent shorts, so reading them in the
		/// wrong order compiles. unitSkillLevel is also a short but is separated from them by the
		/// long ownGold.
		/// </summary>
		public CG_RequestGameUnitActiveSkillEnhanceOKDelegate CG_RequestGameUnitActiveSkillEnhanceOK = (remote, rmiContext, unitUUID, unitSkillPosition, unitSkillLevel, ownGold, unitSkillPoint, leftTimeUnitSkillPoint) =>
		{
			return false;
		};

		public delegate bool CG_RequestGameUnitActiveSkillEnhanceCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGameUnitActiveSkillEnhanceCancelDelegate CG_RequestGameUnitActiveSkillEnhanceCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// The max-enhance reply sends ownJewel as a long, while most replies send jewel as an int.
		/// Handlers storing jewel as an int must narrow it.
		/// </summary>
		public delegate bool CG_RequestGameUnitActiveSkillEnhanceMaxOKDelegate(HostID remote,RmiContext rmiContext,System.Guid unitUUID,Soul_ActiveSkill_Pos unitSkillPosition,short unitSkillLevel,long ownJewel);	

		/// <summary>
		/// An unchecked (int) cast keeps only the low 32 bits of ownJewel. Values up to
		/// 2,147,483,647 survive unchanged, and larger ones wrap to unrelated numbers.
		/// </summary>
		public CG_RequestGameUnitActiveSkillEnhanceMaxOKDelegate CG_RequestGameUnitActiveSkillEnhanceMaxOK = (remote, rmiContext, unitUUID, unitSkillPosition, unitSkillLevel, ownJewel) =>
		{
			return false;
		};

		public delegate bool CG_RequestGameUnitActiveSkillEnhanceMaxCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGameUnitActiveSkillEnhanceMaxCancelDelegate CG_RequestGameUnitActiveSkillEnhanceMaxCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// equipmentLimitCount works like unitLimitCount: it is a cap, not the size of the list.
		/// </summary>
		public delegate bool CG_RequestOwnEquipmentListOKDelegate(HostID remote,RmiContext rmiContext,List<EquipmentInfo> equipmentList,short equipmentLimitCount);	

		public CG_RequestOwnEquipmentListOKDelegate CG_RequestOwnEquipmentListOK = (remote, rmiContext, equipmentList, equipmentLimitCount) =>
		{
			return false;
		};

		public delegate bool CG_RequestOwnEquipmentListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestOwnEquipmentListCancelDelegate CG_RequestOwnEquipmentListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Gives the equipment GUID, the unit it was fitted to, and the count after the change. A
		/// Guid.Empty unit GUID is not special-cased in this declaration.
		/// </summary>
		public delegate bool CG_RequestInstallEquipmentOKDelegate(HostID remote,RmiContext rmiContext,System.Guid equipmentUUID,System.Guid installedUnitUUID,short equipmentCount);	

		/// <summary>
		/// equipmentUUID and installedUnitUUID are both Guid; the equipment comes first.
		/// equipmentCount is a short, as in the uninstall reply.
		/// </summary>
		public CG_RequestInstallEquipmentOKDelegate CG_RequestInstallEquipmentOK = (remote, rmiContext, equipmentUUID, installedUnitUUID, equipmentCount) =>
		{
			return false;
		};

		public delegate bool CG_RequestInstallEquipmentCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestInstallEquipmentCancelDelegate CG_RequestInstallEquipmentCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Uninstalling may cost gold, so the reply includes ownGold along with the full
		/// EquipmentInfo of the removed item.
		/// </summary>
		public delegate bool CG_RequestUninstallEquipmentOKDelegate(HostID remote,RmiContext rmiContext,EquipmentInfo uninstalledEquipment,System.Guid uninstalledUnitUUID,short equipmentCount,long ownGold);	

		/// <summary>
		/// Uninstall returns the whole EquipmentInfo of the removed item, while install returns
		/// only its GUID.
		/// </summary>
		public CG_RequestUninstallEquipmentOKDelegate CG_RequestUninstallEquipmentOK = (remote, rmiContext, uninstalledEquipment, uninstalledUnitUUID, equipmentCount, ownGold) =>
		{
			return false;
		};

		public delegate bool CG_RequestUninstallEquipmentCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestUninstallEquipmentCancelDelegate CG_RequestUninstallEquipmentCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// isSuccess may be false while the reply is still an OK. The cost (ownGold, itemID,
		/// itemCount) still applies to a failed attempt, so handlers must update money and items in
		/// both cases.
		/// </summary>
		public delegate bool CG_RequestEnhanceEquipmentOKDelegate(HostID remote,RmiContext rmiContext,System.Guid enhancedEquipUUID,bool isSuccess,short enhanceValue,long ownGold,int itemID,int itemCount,short newPassiveID,short newOptionValue);	

		/// <summary>
		/// newPassiveID and newOptionValue are shorts that arrive even when isSuccess is false.
		/// Nothing in this signature marks them as unset on a failed attempt.
		/// </summary>
		public CG_RequestEnhanceEquipmentOKDelegate CG_RequestEnhanceEquipmentOK = (remote, rmiContext, enhancedEquipUUID, isSuccess, enhanceValue, ownGold, itemID, itemCount, newPassiveID, newOptionValue) =>
		{
			return false;
		};

		public delegate bool CG_RequestEnhanceEquipmentCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestEnhanceEquipmentCancelDelegate CG_RequestEnhanceEquipmentCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// The material list parameter is spelled matrialUnitList. resultExp is the equipment
		/// experience after smelting.
		/// </summary>
		public delegate bool CG_RequestSmeltingEquipmentOKDelegate(HostID remote,RmiContext rmiContext,System.Guid equipmentUUID,List<System.Guid> matrialUnitList,long ownerGold,int resultExp);	

		/// <summary>
		/// ownerGold is a long like the other gold balances. resultExp is an int.
		/// </summary>
		public CG_RequestSmeltingEquipmentOKDelegate CG_RequestSmeltingEquipmentOK = (remote, rmiContext, equipmentUUID, matrialUnitList, ownerGold, resultExp) =>
		{
			return false;
		};

		public delegate bool CG_RequestSmeltingEquipmentCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestSmeltingEquipmentCancelDelegate CG_RequestSmeltingEquipmentCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// bPremium tells which price path was used. Both ownerGold and ownerJewel are sent, so
		/// update both whichever path was used.
		/// </summary>
		public delegate bool CG_RequestPromotionEquipmentOKDelegate(HostID remote,RmiContext rmiContext,System.Guid equipmentUUID,EquipmentInfo equipInfo,bool bPremium,long ownerGold,int ownerJewel);	

		/// <summary>
		/// ownerGold is long and ownerJewel is int, matching the types used elsewhere for the two
		/// currencies.
		/// </summary>
		public CG_RequestPromotionEquipmentOKDelegate CG_RequestPromotionEquipmentOK = (remote, rmiContext, equipmentUUID, equipInfo, bPremium, ownerGold, ownerJewel) =>
		{
			return false;
		};

		public delegate bool CG_RequestPromotionEquipmentCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestPromotionEquipmentCancelDelegate CG_RequestPromotionEquipmentCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Auto-enhance reports useGold, the total spent, and enchanceCount, the number of
		/// attempts, alongside the final EquipmentInfo. For example, 5 tries at 1,000 gold each
		/// give useGold 5,000, and ownGold has already dropped by that amount.
		/// </summary>
		public delegate bool CG_RequestAutoEnhancEquipmentOKDelegate(HostID remote,RmiContext rmiContext,System.Guid enhancedEquipUUID,EquipmentInfo equipInfo,long ownGold,long useGold,int enchanceCount,int itemIdx,int itemCount);	

		/// <summary>
		/// itemIdx and itemCount are adjacent ints, so a swap compiles. The single-enhance reply
		/// names the item field itemID instead.
		/// </summary>
		public CG_RequestAutoEnhancEquipmentOKDelegate CG_RequestAutoEnhancEquipmentOK = (remote, rmiContext, enhancedEquipUUID, equipInfo, ownGold, useGold, enchanceCount, itemIdx, itemCount) =>
		{
			return false;
		};

		public delegate bool CG_RequestAutoEnhancEquipmentCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestAutoEnhancEquipmentCancelDelegate CG_RequestAutoEnhancEquipmentCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Returns the whole item inventory. Handlers should replace the cached list rather than
		/// merge into it, or removed items would linger.
		/// </summary>
		public delegate bool CG_RequestOwnGameItemListOKDelegate(HostID remote,RmiContext rmiContext,List<GameItemInfo> gameitemList);	

		public CG_RequestOwnGameItemListOKDelegate CG_RequestOwnGameItemListOK = (remote, rmiContext, gameitemList) =>
		{
			return false;
		};

		public delegate bool CG_RequestOwnGameItemListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestOwnGameItemListCancelDelegate CG_RequestOwnGameItemListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// hasPurchasedGem is a byte, not a bool. Test it against zero rather than comparing it to
		/// 1.
		/// </summary>
		public delegate bool CG_BuyJewelOKDelegate(HostID remote,RmiContext rmiContext,int ownJewel,byte hasPurchasedGem);	

		public CG_BuyJewelOKDelegate CG_BuyJewelOK = (remote, rmiContext, ownJewel, hasPurchasedGem) =>
		{
			return false;
		};

		public delegate bool CG_BuyJewelCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_BuyJewelCancelDelegate CG_BuyJewelCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Buying gold is paid in jewel, so both balances arrive after the trade.
		/// </summary>
		public delegate bool CG_BuyGoldOKDelegate(HostID remote,RmiContext rmiContext,long ownGold,int ownJewel);	

		/// <summary>
		/// Gold comes before jewel here. CG_BuyNormalShopProductOK and the secret shop purchase put
		/// jewel before gold.
		/// </summary>
		public CG_BuyGoldOKDelegate CG_BuyGoldOK = (remote, rmiContext, ownGold, ownJewel) =>
		{
			return false;
		};

		public delegate bool CG_BuyGoldCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_BuyGoldCancelDelegate CG_BuyGoldCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Random-unit purchases return every summoned unit in a list, plus free and premium coupon
		/// counts and the seconds left on their timers. rareUnitCount counts the rare pulls in this
		/// batch.
		/// </summary>
		public delegate bool CG_BuyRandomUnitOKDelegate(HostID remote,RmiContext rmiContext,List<GameUnitInfo> unitInfoList,long ownGold,int ownJewel,short freeCount,int freeRemainSec,short freePremiumCount,int freePremiumRemainSec,int rareUnitCount);	

		/// <summary>
		/// The counts are short and the remaining times are int, in the order count, seconds,
		/// premium count, premium seconds.
		/// </summary>
		public CG_BuyRandomUnitOKDelegate CG_BuyRandomUnitOK = (remote, rmiContext, unitInfoList, ownGold, ownJewel, freeCount, freeRemainSec, freePremiumCount, freePremiumRemainSec, rareUnitCount) =>
		{
			return false;
		};

		public delegate bool CG_BuyRandomUnitCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_BuyRandomUnitCancelDelegate CG_BuyRandomUnitCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Stamina bought with jewel; the jewel balance is after the cost.
		/// </summary>
		public delegate bool CG_BuyStaminaOKDelegate(HostID remote,RmiContext rmiContext,StaminaInfo staminaInfo,int ownJewel);	

		public CG_BuyStaminaOKDelegate CG_BuyStaminaOK = (remote, rmiContext, staminaInfo, ownJewel) =>
		{
			return false;
		};

		public delegate bool CG_BuyStaminaCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_BuyStaminaCancelDelegate CG_BuyStaminaCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Returns only the new equipment. The currency spent is not in this reply, so the balance
		/// needs another source.
		/// </summary>
		public delegate bool CG_BuyRandomEquipmentOKDelegate(HostID remote,RmiContext rmiContext,EquipmentInfo newEquipment);	

		public CG_BuyRandomEquipmentOKDelegate CG_BuyRandomEquipmentOK = (remote, rmiContext, newEquipment) =>
		{
			return false;
		};

		public delegate bool CG_BuyRandomEquipmentCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_BuyRandomEquipmentCancelDelegate CG_BuyRandomEquipmentCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Both the previous and the current slot count are sent. The difference is the number of
		/// slots added, for example 50 then 55 means 5 new slots.
		/// </summary>
		public delegate bool CG_BuyGameUnitSlotOKDelegate(HostID remote,RmiContext rmiContext,short prevSlotCount,short currentSlotCount,int ownJewel);	

		/// <summary>
		/// Subtracting one short from another gives an int in C#, so currentSlotCount -
		/// prevSlotCount needs a cast to be stored back in a short.
		/// </summary>
		public CG_BuyGameUnitSlotOKDelegate CG_BuyGameUnitSlotOK = (remote, rmiContext, prevSlotCount, currentSlotCount, ownJewel) =>
		{
			return false;
		};

		public delegate bool CG_BuyGameUnitSlotCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_BuyGameUnitSlotCancelDelegate CG_BuyGameUnitSlotCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_BuyEquipmentSlotOKDelegate(HostID remote,RmiContext rmiContext,short prevSlotCount,short currentSlotCount,int ownJewel);	

		/// <summary>
		/// Same parameters as the unit-slot reply. A handler serving both cannot tell from its
		/// arguments which slot kind grew.
		/// </summary>
		public CG_BuyEquipmentSlotOKDelegate CG_BuyEquipmentSlotOK = (remote, rmiContext, prevSlotCount, currentSlotCount, ownJewel) =>
		{
			return false;
		};

		public delegate bool CG_BuyEquipmentSlotCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_BuyEquipmentSlotCancelDelegate CG_BuyEquipmentSlotCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Only the product ID comes back. Granting the contents must come from a separate reply or
		/// notice.
		/// </summary>
		public delegate bool CG_BuyNormalProductOKDelegate(HostID remote,RmiContext rmiContext,int boughtProductID);	

		public CG_BuyNormalProductOKDelegate CG_BuyNormalProductOK = (remote, rmiContext, boughtProductID) =>
		{
			return false;
		};

		public delegate bool CG_BuyNormalProductCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_BuyNormalProductCancelDelegate CG_BuyNormalProductCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// skillPoint is the resulting point count, and ownJewel is the jewel left after paying.
		/// </summary>
		public delegate bool CG_BuyUnitSkillPointOKDelegate(HostID remote,RmiContext rmiContext,short skillPoint,int ownJewel);	

		/// <summary>
		/// skillPoint is a short, the same type as unitSkillPoint in the active-skill enhance
		/// reply.
		/// </summary>
		public CG_BuyUnitSkillPointOKDelegate CG_BuyUnitSkillPointOK = (remote, rmiContext, skillPoint, ownJewel) =>
		{
			return false;
		};

		public delegate bool CG_BuyUnitSkillPointCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_BuyUnitSkillPointCancelDelegate CG_BuyUnitSkillPointCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// remainDays is the total days left after this purchase, not the days added.
		/// </summary>
		public delegate bool CG_BuyPremiumServiceOKDelegate(HostID remote,RmiContext rmiContext,short remainDays,int ownJewel);	

		public CG_BuyPremiumServiceOKDelegate CG_BuyPremiumServiceOK = (remote, rmiContext, remainDays, ownJewel) =>
		{
			return false;
		};

		public delegate bool CG_BuyPremiumServiceCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_BuyPremiumServiceCancelDelegate CG_BuyPremiumServiceCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Selling a unit returns the gold earned, the new gold total and the new multipiece
		/// balance.
		/// </summary>
		public delegate bool CG_SellUnitOKDelegate(HostID remote,RmiContext rmiContext,System.Guid unitUUID,int soldGold,long ownGold,int ownMultipiece);	

		/// <summary>
		/// ownMultipiece is an int and appears in no other reply in this class.
		/// </summary>
		public CG_SellUnitOKDelegate CG_SellUnitOK = (remote, rmiContext, unitUUID, soldGold, ownGold, ownMultipiece) =>
		{
			return false;
		};

		public delegate bool CG_SellUnitCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_SellUnitCancelDelegate CG_SellUnitCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// soldGold here is a long, while CG_SellUnitOK sends it as an int.
		/// </summary>
		public delegate bool CG_SellEquipmentOKDelegate(HostID remote,RmiContext rmiContext,List<System.Guid> soldEquipmentList,long soldGold,long ownGold);	

		public CG_SellEquipmentOKDelegate CG_SellEquipmentOK = (remote, rmiContext, soldEquipmentList, soldGold, ownGold) =>
		{
			return false;
		};

		public delegate bool CG_SellEquipmentCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_SellEquipmentCancelDelegate CG_SellEquipmentCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Argument order differs from the other sell replies: soldGold and ownGold come first and
		/// the list comes last.
		/// </summary>
		public delegate bool CG_SellItemOKDelegate(HostID remote,RmiContext rmiContext,long soldGold,long ownGold,List<int> soldItemList);	

		/// <summary>
		/// Sold items are identified by int here, while the unit and equipment sales identify what
		/// was sold by Guid.
		/// </summary>
		public CG_SellItemOKDelegate CG_SellItemOK = (remote, rmiContext, soldGold, ownGold, soldItemList) =>
		{
			return false;
		};

		public delegate bool CG_SellItemCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_SellItemCancelDelegate CG_SellItemCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// referenceIndex names the kind of item sold and count is the number removed.
		/// </summary>
		public delegate bool CG_SellGameItemOKDelegate(HostID remote,RmiContext rmiContext,long ownGold,int referenceIndex,int count);	

		/// <summary>
		/// One referenceIndex and one count replace the list used by CG_SellItemOK.
		/// </summary>
		public CG_SellGameItemOKDelegate CG_SellGameItemOK = (remote, rmiContext, ownGold, referenceIndex, count) =>
		{
			return false;
		};

		public delegate bool CG_SellGameItemCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_SellGameItemCancelDelegate CG_SellGameItemCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestMainQuestInfoOKDelegate(HostID remote,RmiContext rmiContext,MainQuestInfo mainQuestInfo);	

		/// <summary>
		/// MainQuestInfo also arrives whole from the test reset reply, so the same handler can
		/// apply both.
		/// </summary>
		public CG_RequestMainQuestInfoOKDelegate CG_RequestMainQuestInfoOK = (remote, rmiContext, mainQuestInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestMainQuestInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestMainQuestInfoCancelDelegate CG_RequestMainQuestInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// isAccept reports the resulting acceptance state for questIndex.
		/// </summary>
		public delegate bool CG_RequestMainQuestAcceptOKDelegate(HostID remote,RmiContext rmiContext,int questIndex,bool isAccept);	

		public CG_RequestMainQuestAcceptOKDelegate CG_RequestMainQuestAcceptOK = (remote, rmiContext, questIndex, isAccept) =>
		{
			return false;
		};

		public delegate bool CG_RequestMainQuestAcceptCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestMainQuestAcceptCancelDelegate CG_RequestMainQuestAcceptCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// The condition values are absolute progress counts and isCleared marks completion. Set
		/// them on the quest rather than adding them to stored progress.
		/// </summary>
		public delegate bool CG_RequestMainQuestStatusUpdateOKDelegate(HostID remote,RmiContext rmiContext,int questIndex,int conditionValue1,int conditionValue2,bool isCleared);	

		public CG_RequestMainQuestStatusUpdateOKDelegate CG_RequestMainQuestStatusUpdateOK = (remote, rmiContext, questIndex, conditionValue1, conditionValue2, isCleared) =>
		{
			return false;
		};

		public delegate bool CG_RequestMainQuestStatusUpdateCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestMainQuestStatusUpdateCancelDelegate CG_RequestMainQuestStatusUpdateCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Reward replies give the next quest index and up to two ItemResultInfo grants. Both
		/// should be applied.
		/// </summary>
		public delegate bool CG_RequestMainQuestRewardOKDelegate(HostID remote,RmiContext rmiContext,int nextQuestIndex,ItemResultInfo resultInfo,ItemResultInfo resultInfo2);	

		public CG_RequestMainQuestRewardOKDelegate CG_RequestMainQuestRewardOK = (remote, rmiContext, nextQuestIndex, resultInfo, resultInfo2) =>
		{
			return false;
		};

		public delegate bool CG_RequestMainQuestRewardCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestMainQuestRewardCancelDelegate CG_RequestMainQuestRewardCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Test reset that returns the full MainQuestInfo after the reset, so cached quest state
		/// can be replaced wholesale.
		/// </summary>
		public delegate bool CG_ForceMainQuestResetForTestUseOKDelegate(HostID remote,RmiContext rmiContext,MainQuestInfo mainQuestInfo);	

		public CG_ForceMainQuestResetForTestUseOKDelegate CG_ForceMainQuestResetForTestUseOK = (remote, rmiContext, mainQuestInfo) =>
		{
			return false;
		};

		public delegate bool CG_ForceMainQuestResetForTestUseCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_ForceMainQuestResetForTestUseCancelDelegate CG_ForceMainQuestResetForTestUseCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// itemTotalCount is the total number of guide entries, which may exceed the list length.
		/// Use it for completion ratios; for example, 40 listed of 120 total is one third.
		/// </summary>
		public delegate bool CG_RequestUnitGuideBookInfoOKDelegate(HostID remote,RmiContext rmiContext,List<UnitGuideItemInfo> guideItemList,int itemTotalCount);	

		public CG_RequestUnitGuideBookInfoOKDelegate CG_RequestUnitGuideBookInfoOK = (remote, rmiContext, guideItemList, itemTotalCount) =>
		{
			return false;
		};

		public delegate bool CG_RequestUnitGuideBookInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestUnitGuideBookInfoCancelDelegate CG_RequestUnitGuideBookInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestMailListOKDelegate(HostID remote,RmiContext rmiContext,List<UserMailInfo> mailList);	

		public CG_RequestMailListOKDelegate CG_RequestMailListOK = (remote, rmiContext, mailList) =>
		{
			return false;
		};

		public delegate bool CG_RequestMailListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestMailListCancelDelegate CG_RequestMailListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Confirming mail returns its GUID so the client can remove that mail, plus the
		/// ItemResultInfo of any attachment.
		/// </summary>
		public delegate bool CG_RequestMailConfirmOKDelegate(HostID remote,RmiContext rmiContext,System.Guid confirmedMailUUID,ItemResultInfo resultInfo);	

		public CG_RequestMailConfirmOKDelegate CG_RequestMailConfirmOK = (remote, rmiContext, confirmedMailUUID, resultInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestMailConfirmCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestMailConfirmCancelDelegate CG_RequestMailConfirmCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Returns only a count, so a badge can refresh without fetching the whole list.
		/// </summary>
		public delegate bool CG_RequestMailCheckOKDelegate(HostID remote,RmiContext rmiContext,int totalMailCount);	

		public CG_RequestMailCheckOKDelegate CG_RequestMailCheckOK = (remote, rmiContext, totalMailCount) =>
		{
			return false;
		};

		public delegate bool CG_RequestMailCheckCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestMailCheckCancelDelegate CG_RequestMailCheckCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// deleteUUIDList names every mail removed by the bulk confirm. allData carries the
		/// combined result.
		/// </summary>
		public delegate bool CG_RequestMailConfirmAllOKDelegate(HostID remote,RmiContext rmiContext,List<System.Guid> deleteUUIDList,MailConfirmAllData allData);	

		public CG_RequestMailConfirmAllOKDelegate CG_RequestMailConfirmAllOK = (remote, rmiContext, deleteUUIDList, allData) =>
		{
			return false;
		};

		public delegate bool CG_RequestMailConfirmAllCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestMailConfirmAllCancelDelegate CG_RequestMailConfirmAllCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// currentHeroRepIndex tells which hero in the list is equipped.
		/// </summary>
		public delegate bool CG_RequestOwnHeroListOKDelegate(HostID remote,RmiContext rmiContext,List<HeroInfo> heroInfoList,int currentHeroRepIndex);	

		/// <summary>
		/// The equip reply below returns only currentHeroRepIndex, so it changes which hero is
		/// equipped without resending this list.
		/// </summary>
		public CG_RequestOwnHeroListOKDelegate CG_RequestOwnHeroListOK = (remote, rmiContext, heroInfoList, currentHeroRepIndex) =>
		{
			return false;
		};

		public delegate bool CG_RequestOwnHeroListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestOwnHeroListCancelDelegate CG_RequestOwnHeroListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestHeroEquipOKDelegate(HostID remote,RmiContext rmiContext,int currentHeroRepIndex);	

		public CG_RequestHeroEquipOKDelegate CG_RequestHeroEquipOK = (remote, rmiContext, currentHeroRepIndex) =>
		{
			return false;
		};

		public delegate bool CG_RequestHeroEquipCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestHeroEquipCancelDelegate CG_RequestHeroEquipCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestCurrentEquippedHeroOKDelegate(HostID remote,RmiContext rmiContext,HeroInfo currentHeroInfo);	

		public CG_RequestCurrentEquippedHeroOKDelegate CG_RequestCurrentEquippedHeroOK = (remote, rmiContext, currentHeroInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestCurrentEquippedHeroCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestCurrentEquippedHeroCancelDelegate CG_RequestCurrentEquippedHeroCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestCurrentHeroQuestInfoOKDelegate(HostID remote,RmiContext rmiContext,HeroQuestInfo heroQuestInfo);	

		public CG_RequestCurrentHeroQuestInfoOKDelegate CG_RequestCurrentHeroQuestInfoOK = (remote, rmiContext, heroQuestInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestCurrentHeroQuestInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestCurrentHeroQuestInfoCancelDelegate CG_RequestCurrentHeroQuestInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestCurrentHeroQuestAcceptOKDelegate(HostID remote,RmiContext rmiContext,int questIndex);	

		/// <summary>
		/// Only questIndex comes back. The main-quest accept reply also returns an isAccept flag.
		/// </summary>
		public CG_RequestCurrentHeroQuestAcceptOKDelegate CG_RequestCurrentHeroQuestAcceptOK = (remote, rmiContext, questIndex) =>
		{
			return false;
		};

		public delegate bool CG_RequestCurrentHeroQuestAcceptCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestCurrentHeroQuestAcceptCancelDelegate CG_RequestCurrentHeroQuestAcceptCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestCurrentHeroQuestStatusUpdateOKDelegate(HostID remote,RmiContext rmiContext,int questIndex,int conditionValue1,int conditionValue2,bool isCleared);	

		/// <summary>
		/// The parameter list is identical to the main-quest status update, so one body can apply
		/// both if it is told which quest set to update.
		/// </summary>
		public CG_RequestCurrentHeroQuestStatusUpdateOKDelegate CG_RequestCurrentHeroQuestStatusUpdateOK = (remote, rmiContext, questIndex, conditionValue1, conditionValue2, isCleared) =>
		{
			return false;
		};

		public delegate bool CG_RequestCurrentHeroQuestStatusUpdateCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestCurrentHeroQuestStatusUpdateCancelDelegate CG_RequestCurrentHeroQuestStatusUpdateCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// isRewarded and isAwaken are separate. The awakening slots come as sbytes and may be
		/// empty when isAwaken is false.
		/// </summary>
		public delegate bool CG_RequestCurrentHeroQuestRewardOKDelegate(HostID remote,RmiContext rmiContext,bool isRewarded,bool isAwaken,List<sbyte> awakenSlotList,ItemResultInfo iteminfo1,ItemResultInfo iteminfo2);	

		/// <summary>
		/// sbyte entries range from -128 to 127. Widening to int keeps the sign, so a negative
		/// entry stays negative.
		/// </summary>
		public CG_RequestCurrentHeroQuestRewardOKDelegate CG_RequestCurrentHeroQuestRewardOK = (remote, rmiContext, isRewarded, isAwaken, awakenSlotList, iteminfo1, iteminfo2) =>
		{
			return false;
		};

		public delegate bool CG_RequestCurrentHeroQuestRewardCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestCurrentHeroQuestRewardCancelDelegate CG_RequestCurrentHeroQuestRewardCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestHeroStageStartOKDelegate(HostID remote,RmiContext rmiContext,int area,int stage,StaminaInfo staminaInfo);	

		/// <summary>
		/// Hero stage start sends no BattleStageLevel or ingameMoney, unlike the story, week and
		/// unity starts.
		/// </summary>
		public CG_RequestHeroStageStartOKDelegate CG_RequestHeroStageStartOK = (remote, rmiContext, area, stage, staminaInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestHeroStageStartCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestHeroStageStartCancelDelegate CG_RequestHeroStageStartCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Only a clear flag is returned; rewards are not part of this reply.
		/// </summary>
		public delegate bool CG_RequestHeroStageClearOKDelegate(HostID remote,RmiContext rmiContext,bool isCleared);	

		public CG_RequestHeroStageClearOKDelegate CG_RequestHeroStageClearOK = (remote, rmiContext, isCleared) =>
		{
			return false;
		};

		public delegate bool CG_RequestHeroStageClearCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestHeroStageClearCancelDelegate CG_RequestHeroStageClearCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestOwnSoulPieceInfoOKDelegate(HostID remote,RmiContext rmiContext,List<SoulPieceInfo> soulPieceInfoList);	

		public CG_RequestOwnSoulPieceInfoOKDelegate CG_RequestOwnSoulPieceInfoOK = (remote, rmiContext, soulPieceInfoList) =>
		{
			return false;
		};

		public delegate bool CG_RequestOwnSoulPieceInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestOwnSoulPieceInfoCancelDelegate CG_RequestOwnSoulPieceInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestBuildSoulWithPieceOKDelegate(HostID remote,RmiContext rmiContext,SoulPieceInfo currentPieceInfo);	

		/// <summary>
		/// This returns only the piece state. The condition build and the arcane-stone build also
		/// return the new unit.
		/// </summary>
		public CG_RequestBuildSoulWithPieceOKDelegate CG_RequestBuildSoulWithPieceOK = (remote, rmiContext, currentPieceInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestBuildSoulWithPieceCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestBuildSoulWithPieceCancelDelegate CG_RequestBuildSoulWithPieceCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Returns the piece state and a new unit together, so the new unit should be added while
		/// the piece counts are updated.
		/// </summary>
		public delegate bool CG_RequestBuildSoulConditionOKDelegate(HostID remote,RmiContext rmiContext,SoulPieceInfo currentPieceInfo,GameUnitInfo newGameUnit);	

		public CG_RequestBuildSoulConditionOKDelegate CG_RequestBuildSoulConditionOK = (remote, rmiContext, currentPieceInfo, newGameUnit) =>
		{
			return false;
		};

		public delegate bool CG_RequestBuildSoulConditionCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestBuildSoulConditionCancelDelegate CG_RequestBuildSoulConditionCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestBuildSoulCompleteWithArcaneStoneOKDelegate(HostID remote,RmiContext rmiContext,SoulPieceInfo currentPieceInfo,GameUnitInfo newGameUnit,int ownArcaneStone);	

		public CG_RequestBuildSoulCompleteWithArcaneStoneOKDelegate CG_RequestBuildSoulCompleteWithArcaneStoneOK = (remote, rmiContext, currentPieceInfo, newGameUnit, ownArcaneStone) =>
		{
			return false;
		};

		public delegate bool CG_RequestBuildSoulCompleteWithArcaneStoneCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestBuildSoulCompleteWithArcaneStoneCancelDelegate CG_RequestBuildSoulCompleteWithArcaneStoneCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// remainSecToLeague is a count of seconds, for example 3600 for one hour left.
		/// </summary>
		public delegate bool CG_RequestArenaInfoOKDelegate(HostID remote,RmiContext rmiContext,ArenaUserSimpleInfo ownArenaUserInfo,int lastWeekRank,StaminaInfo staminaInfo,int remainSecToLeague);	

		public CG_RequestArenaInfoOKDelegate CG_RequestArenaInfoOK = (remote, rmiContext, ownArenaUserInfo, lastWeekRank, staminaInfo, remainSecToLeague) =>
		{
			return false;
		};

		public delegate bool CG_RequestArenaInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestArenaInfoCancelDelegate CG_RequestArenaInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestArenaRandomOpponentListOKDelegate(HostID remote,RmiContext rmiContext,int ownRank,List<ArenaUserSimpleInfo> oppUserInfoList);	

		/// <summary>
		/// ownRank comes before the opponent list.
		/// </summary>
		public CG_RequestArenaRandomOpponentListOKDelegate CG_RequestArenaRandomOpponentListOK = (remote, rmiContext, ownRank, oppUserInfoList) =>
		{
			return false;
		};

		public delegate bool CG_RequestArenaRandomOpponentListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestArenaRandomOpponentListCancelDelegate CG_RequestArenaRandomOpponentListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestArenaOpponentInfoOKDelegate(HostID remote,RmiContext rmiContext,OpponentInfo oppInfo);	

		public CG_RequestArenaOpponentInfoOKDelegate CG_RequestArenaOpponentInfoOK = (remote, rmiContext, oppInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestArenaOpponentInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestArenaOpponentInfoCancelDelegate CG_RequestArenaOpponentInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestArenaMatchStartOKDelegate(HostID remote,RmiContext rmiContext,int ingameMoney,StaminaInfo staminaInfo);	

		/// <summary>
		/// ingameMoney is the same int the stage start replies send, here with no area or stage.
		/// </summary>
		public CG_RequestArenaMatchStartOKDelegate CG_RequestArenaMatchStartOK = (remote, rmiContext, ingameMoney, staminaInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestArenaMatchStartCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestArenaMatchStartCancelDelegate CG_RequestArenaMatchStartCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// rank is the rank after the match and arenaExp is the resulting arena experience.
		/// </summary>
		public delegate bool CG_RequestArenaMatchClearOKDelegate(HostID remote,RmiContext rmiContext,int rank,bool youWin,int ingameMoney,int arenaExp);	

		/// <summary>
		/// rank, ingameMoney and arenaExp are all int, so reading them out of order compiles.
		/// youWin separates rank from the other two.
		/// </summary>
		public CG_RequestArenaMatchClearOKDelegate CG_RequestArenaMatchClearOK = (remote, rmiContext, rank, youWin, ingameMoney, arenaExp) =>
		{
			return false;
		};

		public delegate bool CG_RequestArenaMatchClearCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestArenaMatchClearCancelDelegate CG_RequestArenaMatchClearCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestArenaTopRankerListOKDelegate(HostID remote,RmiContext rmiContext,List<ArenaUserSimpleInfo> topRankerList);	

		public CG_RequestArenaTopRankerListOKDelegate CG_RequestArenaTopRankerListOK = (remote, rmiContext, topRankerList) =>
		{
			return false;
		};

		public delegate bool CG_RequestArenaTopRankerListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestArenaTopRankerListCancelDelegate CG_RequestArenaTopRankerListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestArenaMatchRecordListOKDelegate(HostID remote,RmiContext rmiContext,List<ArenaMatchRecord> recordList);	

		public CG_RequestArenaMatchRecordListOKDelegate CG_RequestArenaMatchRecordListOK = (remote, rmiContext, recordList) =>
		{
			return false;
		};

		public delegate bool CG_RequestArenaMatchRecordListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestArenaMatchRecordListCancelDelegate CG_RequestArenaMatchRecordListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// remainSecToPlay is in seconds, and jewel is the balance after paying for the reset.
		/// </summary>
		public delegate bool CG_RequestArenaResetPlayableTimeOKDelegate(HostID remote,RmiContext rmiContext,int remainSecToPlay,int ownJewel);	

		/// <summary>
		/// This has the same (int, int) shape as the play-count refill below. Here the first value
		/// is seconds, there it is a count, so a handler shared between them would compile but mix
		/// the two meanings.
		/// </summary>
		public CG_RequestArenaResetPlayableTimeOKDelegate CG_RequestArenaResetPlayableTimeOK = (remote, rmiContext, remainSecToPlay, ownJewel) =>
		{
			return false;
		};

		public delegate bool CG_RequestArenaResetPlayableTimeCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestArenaResetPlayableTimeCancelDelegate CG_RequestArenaResetPlayableTimeCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestArenaPlayCountRefillOKDelegate(HostID remote,RmiContext rmiContext,int remainPlayCount,int ownJewel);	

		/// <summary>
		/// The first int is a play count. The playable-time reset above sends seconds in the same
		/// position.
		/// </summary>
		public CG_RequestArenaPlayCountRefillOKDelegate CG_RequestArenaPlayCountRefillOK = (remote, rmiContext, remainPlayCount, ownJewel) =>
		{
			return false;
		};

		public delegate bool CG_RequestArenaPlayCountRefillCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestArenaPlayCountRefillCancelDelegate CG_RequestArenaPlayCountRefillCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestArenaOpponentDetailInfoOKDelegate(HostID remote,RmiContext rmiContext,OpponentInfo oppInfo);	

		public CG_RequestArenaOpponentDetailInfoOKDelegate CG_RequestArenaOpponentDetailInfoOK = (remote, rmiContext, oppInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestArenaOpponentDetailInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestArenaOpponentDetailInfoCancelDelegate CG_RequestArenaOpponentDetailInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// resettime is an int, and its unit is not declared here.
		/// </summary>
		public delegate bool CG_RequestOwnRankOKDelegate(HostID remote,RmiContext rmiContext,LeagueType currentLeague,LeagueRating currentLeagueRating,int rankingPoint,int resettime);	

		public CG_RequestOwnRankOKDelegate CG_RequestOwnRankOK = (remote, rmiContext, currentLeague, currentLeagueRating, rankingPoint, resettime) =>
		{
			return false;
		};

		public delegate bool CG_RequestOwnRankCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestOwnRankCancelDelegate CG_RequestOwnRankCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestOwnLeagueRankOKDelegate(HostID remote,RmiContext rmiContext,List<RankerInfo> leagueRankerList);	

		public CG_RequestOwnLeagueRankOKDelegate CG_RequestOwnLeagueRankOK = (remote, rmiContext, leagueRankerList) =>
		{
			return false;
		};

		public delegate bool CG_RequestOwnLeagueRankCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestOwnLeagueRankCancelDelegate CG_RequestOwnLeagueRankCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// The random-opponent reply also carries the gold balance as a long.
		/// </summary>
		public delegate bool CG_RequestRandomOpponentOKDelegate(HostID remote,RmiContext rmiContext,OpponentInfo oppInfo,long gold);	

		/// <summary>
		/// The balance is named gold here rather than ownGold, but it is still a long.
		/// </summary>
		public CG_RequestRandomOpponentOKDelegate CG_RequestRandomOpponentOK = (remote, rmiContext, oppInfo, gold) =>
		{
			return false;
		};

		public delegate bool CG_RequestRandomOpponentCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestRandomOpponentCancelDelegate CG_RequestRandomOpponentCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestPvpHistoryOKDelegate(HostID remote,RmiContext rmiContext,List<PvpHistoryInfo> pvpHistoryInfoList);	

		public CG_RequestPvpHistoryOKDelegate CG_RequestPvpHistoryOK = (remote, rmiContext, pvpHistoryInfoList) =>
		{
			return false;
		};

		public delegate bool CG_RequestPvpHistoryCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestPvpHistoryCancelDelegate CG_RequestPvpHistoryCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Joining the league returns no data. A follow-up request such as own rank is needed to
		/// show the result.
		/// </summary>
		public delegate bool CG_RequestLeagueJoinOKDelegate(HostID remote,RmiContext rmiContext);	

		public CG_RequestLeagueJoinOKDelegate CG_RequestLeagueJoinOK = (remote, rmiContext) =>
		{
			return false;
		};

		public delegate bool CG_RequestLeagueJoinCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestLeagueJoinCancelDelegate CG_RequestLeagueJoinCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// The list parameter is named unitList but holds GameTowerInfo. towerLimitCount is the
		/// cap.
		/// </summary>
		public delegate bool CG_RequestOwnGameTowerListOKDelegate(HostID remote,RmiContext rmiContext,List<GameTowerInfo> unitList,short towerLimitCount);	

		public CG_RequestOwnGameTowerListOKDelegate CG_RequestOwnGameTowerListOK = (remote, rmiContext, unitList, towerLimitCount) =>
		{
			return false;
		};

		public delegate bool CG_RequestOwnGameTowerListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestOwnGameTowerListCancelDelegate CG_RequestOwnGameTowerListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestOwnGameTeamTowerInfoOKDelegate(HostID remote,RmiContext rmiContext,List<GameTeamSlotInfo> towerList);	

		/// <summary>
		/// Elements are GameTeamSlotInfo, not the GameTowerInfo used by the tower list.
		/// </summary>
		public CG_RequestOwnGameTeamTowerInfoOKDelegate CG_RequestOwnGameTeamTowerInfoOK = (remote, rmiContext, towerList) =>
		{
			return false;
		};

		public delegate bool CG_RequestOwnGameTeamTowerInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestOwnGameTeamTowerInfoCancelDelegate CG_RequestOwnGameTeamTowerInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestDeployTowerUnitOKDelegate(HostID remote,RmiContext rmiContext,System.Guid unitUUID,short slotPosition);	

		public CG_RequestDeployTowerUnitOKDelegate CG_RequestDeployTowerUnitOK = (remote, rmiContext, unitUUID, slotPosition) =>
		{
			return false;
		};

		public delegate bool CG_RequestDeployTowerUnitCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestDeployTowerUnitCancelDelegate CG_RequestDeployTowerUnitCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestRetireTowerUnitOKDelegate(HostID remote,RmiContext rmiContext,short slotPosition);	

		/// <summary>
		/// Retire carries only the slot. Knowing which unit left depends on the client's own record
		/// of that slot.
		/// </summary>
		public CG_RequestRetireTowerUnitOKDelegate CG_RequestRetireTowerUnitOK = (remote, rmiContext, slotPosition) =>
		{
			return false;
		};

		public delegate bool CG_RequestRetireTowerUnitCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestRetireTowerUnitCancelDelegate CG_RequestRetireTowerUnitCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// A deployment change swaps two units, so both slots and both GUIDs must be updated
		/// together or one unit ends up in two slots.
		/// </summary>
		public delegate bool CG_RequestChangeTowerUnitDeploymentOKDelegate(HostID remote,RmiContext rmiContext,short prevSlotPosition,System.Guid swappedUnitUUID,short newSlotPosition,System.Guid movedUnitUUID);	

		public CG_RequestChangeTowerUnitDeploymentOKDelegate CG_RequestChangeTowerUnitDeploymentOK = (remote, rmiContext, prevSlotPosition, swappedUnitUUID, newSlotPosition, movedUnitUUID) =>
		{
			return false;
		};

		public delegate bool CG_RequestChangeTowerUnitDeploymentCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestChangeTowerUnitDeploymentCancelDelegate CG_RequestChangeTowerUnitDeploymentCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGameTowerSellOKDelegate(HostID remote,RmiContext rmiContext,System.Guid towerUUID,long soldGold,long ownGold);	

		/// <summary>
		/// Same layout as the equipment sale except a single Guid replaces the list. Both gold
		/// values are long.
		/// </summary>
		public CG_RequestGameTowerSellOKDelegate CG_RequestGameTowerSellOK = (remote, rmiContext, towerUUID, soldGold, ownGold) =>
		{
			return false;
		};

		public delegate bool CG_RequestGameTowerSellCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGameTowerSellCancelDelegate CG_RequestGameTowerSellCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestTowerEnhanceOKDelegate(HostID remote,RmiContext rmiContext,System.Guid enhancedUUID,short enhance);	

		/// <summary>
		/// enhance is a short, and this reply carries no currency balance.
		/// </summary>
		public CG_RequestTowerEnhanceOKDelegate CG_RequestTowerEnhanceOK = (remote, rmiContext, enhancedUUID, enhance) =>
		{
			return false;
		};

		public delegate bool CG_RequestTowerEnhanceCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestTowerEnhanceCancelDelegate CG_RequestTowerEnhanceCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Evolution replaces prevTowerUUID with a new unit. Remove the old entry, or it will
		/// appear twice.
		/// </summary>
		public delegate bool CG_RequestTowerEvolveOKDelegate(HostID remote,RmiContext rmiContext,GameUnitInfo evolutionTowerInfo,System.Guid prevTowerUUID);	

		/// <summary>
		/// The evolved tower arrives as GameUnitInfo, not the GameTowerInfo used by the tower list.
		/// </summary>
		public CG_RequestTowerEvolveOKDelegate CG_RequestTowerEvolveOK = (remote, rmiContext, evolutionTowerInfo, prevTowerUUID) =>
		{
			return false;
		};

		public delegate bool CG_RequestTowerEvolveCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestTowerEvolveCancelDelegate CG_RequestTowerEvolveCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestCurrentRandomMatchStartOKDelegate(HostID remote,RmiContext rmiContext,StaminaInfo staminaInfo);	

		public CG_RequestCurrentRandomMatchStartOKDelegate CG_RequestCurrentRandomMatchStartOK = (remote, rmiContext, staminaInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestCurrentRandomMatchStartCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestCurrentRandomMatchStartCancelDelegate CG_RequestCurrentRandomMatchStartCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestCurrentRandomMatchClearOKDelegate(HostID remote,RmiContext rmiContext,PVPStageClearResult clearResult);	

		/// <summary>
		/// PVPStageClearResult is also the whole payload of the revenge-match clear.
		/// </summary>
		public CG_RequestCurrentRandomMatchClearOKDelegate CG_RequestCurrentRandomMatchClearOK = (remote, rmiContext, clearResult) =>
		{
			return false;
		};

		public delegate bool CG_RequestCurrentRandomMatchClearCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestCurrentRandomMatchClearCancelDelegate CG_RequestCurrentRandomMatchClearCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// month and the day counts are shorts. continueDays counts the consecutive attendance
		/// streak.
		/// </summary>
		public delegate bool CG_RequestDailyAttendanceInfoOKDelegate(HostID remote,RmiContext rmiContext,bool firstAttendToday,bool givenVipReward,short month,short attendanceDays,short continueDays);	

		/// <summary>
		/// The info reply puts its two flags before the day counts. The reward reply below puts its
		/// day first and the same two flags after it.
		/// </summary>
		public CG_RequestDailyAttendanceInfoOKDelegate CG_RequestDailyAttendanceInfoOK = (remote, rmiContext, firstAttendToday, givenVipReward, month, attendanceDays, continueDays) =>
		{
			return false;
		};

		public delegate bool CG_RequestDailyAttendanceInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestDailyAttendanceInfoCancelDelegate CG_RequestDailyAttendanceInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestDailyAttendanceRewardOKDelegate(HostID remote,RmiContext rmiContext,short attendanceDay,bool firstAttendToday,bool givenVipReward);	

		/// <summary>
		/// attendanceDay is a single short, distinct from the attendanceDays count in the info
		/// reply.
		/// </summary>
		public CG_RequestDailyAttendanceRewardOKDelegate CG_RequestDailyAttendanceRewardOK = (remote, rmiContext, attendanceDay, firstAttendToday, givenVipReward) =>
		{
			return false;
		};

		public delegate bool CG_RequestDailyAttendanceRewardCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestDailyAttendanceRewardCancelDelegate CG_RequestDailyAttendanceRewardCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestDailyMissionInfoOKDelegate(HostID remote,RmiContext rmiContext,MissionStatus status,List<MissionData> missionDataList);	

		public CG_RequestDailyMissionInfoOKDelegate CG_RequestDailyMissionInfoOK = (remote, rmiContext, status, missionDataList) =>
		{
			return false;
		};

		public delegate bool CG_RequestDailyMissionInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestDailyMissionInfoCancelDelegate CG_RequestDailyMissionInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// The three period flags and changeAllClearMissionStatus report which badges change after
		/// this reward.
		/// </summary>
		public delegate bool CG_RequestDailyMissionRewardOKDelegate(HostID remote,RmiContext rmiContext,MissionReward reward,bool bDailyMission,bool bWeeklyMission,bool bMonthlyMission,bool changeAllClearMissionStatus);	

		public CG_RequestDailyMissionRewardOKDelegate CG_RequestDailyMissionRewardOK = (remote, rmiContext, reward, bDailyMission, bWeeklyMission, bMonthlyMission, changeAllClearMissionStatus) =>
		{
			return false;
		};

		public delegate bool CG_RequestDailyMissionRewardCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestDailyMissionRewardCancelDelegate CG_RequestDailyMissionRewardCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestAchievementInfoOKDelegate(HostID remote,RmiContext rmiContext,List<AchievementData> infos);	

		public CG_RequestAchievementInfoOKDelegate CG_RequestAchievementInfoOK = (remote, rmiContext, infos) =>
		{
			return false;
		};

		public delegate bool CG_RequestAchievementInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestAchievementInfoCancelDelegate CG_RequestAchievementInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// perfectClearAchievement is an int sent with the achievement reward; its meaning is
		/// defined on the server.
		/// </summary>
		public delegate bool CG_RequestAchievementRewardOKDelegate(HostID remote,RmiContext rmiContext,ItemResultInfo itemResultInfo,AchievementData data,bool bAchievement,int perfectClearAchievement);	

		/// <summary>
		/// perfectClearAchievement has the same name and int type as in
		/// CG_RequestLeftTopMenuStatusOK.
		/// </summary>
		public CG_RequestAchievementRewardOKDelegate CG_RequestAchievementRewardOK = (remote, rmiContext, itemResultInfo, data, bAchievement, perfectClearAchievement) =>
		{
			return false;
		};

		public delegate bool CG_RequestAchievementRewardCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestAchievementRewardCancelDelegate CG_RequestAchievementRewardCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestEquipmentMissionInfoOKDelegate(HostID remote,RmiContext rmiContext,int equipmentMissionID,int equipmentCollection);	

		public CG_RequestEquipmentMissionInfoOKDelegate CG_RequestEquipmentMissionInfoOK = (remote, rmiContext, equipmentMissionID, equipmentCollection) =>
		{
			return false;
		};

		public delegate bool CG_RequestEquipmentMissionInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestEquipmentMissionInfoCancelDelegate CG_RequestEquipmentMissionInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestEquipmentMissionRewardOKDelegate(HostID remote,RmiContext rmiContext,int equipmentMissionID,LobbyRedDot_EquipmentMissionInfo equipmentMissionInfo,ItemResultInfo itemResultInfo);	

		/// <summary>
		/// LobbyRedDot_EquipmentMissionInfo is also the entire payload of the notify reply below.
		/// </summary>
		public CG_RequestEquipmentMissionRewardOKDelegate CG_RequestEquipmentMissionRewardOK = (remote, rmiContext, equipmentMissionID, equipmentMissionInfo, itemResultInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestEquipmentMissionRewardCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestEquipmentMissionRewardCancelDelegate CG_RequestEquipmentMissionRewardCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestEquipmentMissionNotifiyOKDelegate(HostID remote,RmiContext rmiContext,LobbyRedDot_EquipmentMissionInfo equipmentMissionInfo);	

		public CG_RequestEquipmentMissionNotifiyOKDelegate CG_RequestEquipmentMissionNotifiyOK = (remote, rmiContext, equipmentMissionInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestEquipmentMissionNotifiyCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestEquipmentMissionNotifiyCancelDelegate CG_RequestEquipmentMissionNotifiyCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Ticket clears return one result per cleared run in clearInfoList, plus the resulting
		/// ticket, jewel and stamina balances.
		/// </summary>
		public delegate bool CG_RequestStoryStageClearByClearTicketOKDelegate(HostID remote,RmiContext rmiContext,List<StoryStageClearByTicketInfo> clearInfoList,StoryStageInfo currentStageInfo,int ownClearTicketCount,int ownJewelCount,StaminaInfo staminaInfo);	

		/// <summary>
		/// The story ticket clear puts currentStageInfo, the ticket count and the jewel count
		/// before StaminaInfo. The explorer ticket clear puts StaminaInfo right after the list and
		/// carries no current stage, so the two cannot share one handler signature.
		/// </summary>
		public CG_RequestStoryStageClearByClearTicketOKDelegate CG_RequestStoryStageClearByClearTicketOK = (remote, rmiContext, clearInfoList, currentStageInfo, ownClearTicketCount, ownJewelCount, staminaInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestStoryStageClearByClearTicketCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestStoryStageClearByClearTicketCancelDelegate CG_RequestStoryStageClearByClearTicketCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestCurrentHeroQuestCheatClearOKDelegate(HostID remote,RmiContext rmiContext,int nextQuestIndex,bool isAwaken,List<sbyte> awakenSlotList);	

		/// <summary>
		/// The awakening list uses sbyte, as in the hero quest reward reply.
		/// </summary>
		public CG_RequestCurrentHeroQuestCheatClearOKDelegate CG_RequestCurrentHeroQuestCheatClearOK = (remote, rmiContext, nextQuestIndex, isAwaken, awakenSlotList) =>
		{
			return false;
		};

		public delegate bool CG_RequestCurrentHeroQuestCheatClearCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestCurrentHeroQuestCheatClearCancelDelegate CG_RequestCurrentHeroQuestCheatClearCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestPvpOpponentVisitOKDelegate(HostID remote,RmiContext rmiContext,OpponentInfo oppInfo);	

		public CG_RequestPvpOpponentVisitOKDelegate CG_RequestPvpOpponentVisitOK = (remote, rmiContext, oppInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestPvpOpponentVisitCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestPvpOpponentVisitCancelDelegate CG_RequestPvpOpponentVisitCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Reward amounts and the resulting balances arrive together. Gold totals are long and the
		/// reward is int.
		/// </summary>
		public delegate bool CG_RequestPvpHistoryRewardOKDelegate(HostID remote,RmiContext rmiContext,int rewardGold,long ownedGold,int rewardJewel,int ownedJewel,PvpHistoryInfo PvpHistoryInfo);	

		public CG_RequestPvpHistoryRewardOKDelegate CG_RequestPvpHistoryRewardOK = (remote, rmiContext, rewardGold, ownedGold, rewardJewel, ownedJewel, PvpHistoryInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestPvpHistoryRewardCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestPvpHistoryRewardCancelDelegate CG_RequestPvpHistoryRewardCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestPvpRevengeMatchStartOKDelegate(HostID remote,RmiContext rmiContext,OpponentInfo oppInfo);	

		public CG_RequestPvpRevengeMatchStartOKDelegate CG_RequestPvpRevengeMatchStartOK = (remote, rmiContext, oppInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestPvpRevengeMatchStartCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestPvpRevengeMatchStartCancelDelegate CG_RequestPvpRevengeMatchStartCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestPvpRevengeMatchClearOKDelegate(HostID remote,RmiContext rmiContext,PVPStageClearResult clearResult);	

		public CG_RequestPvpRevengeMatchClearOKDelegate CG_RequestPvpRevengeMatchClearOK = (remote, rmiContext, clearResult) =>
		{
			return false;
		};

		public delegate bool CG_RequestPvpRevengeMatchClearCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestPvpRevengeMatchClearCancelDelegate CG_RequestPvpRevengeMatchClearCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestNormalShopListOKDelegate(HostID remote,RmiContext rmiContext,ShopInfo shopInfo);	

		public CG_RequestNormalShopListOKDelegate CG_RequestNormalShopListOK = (remote, rmiContext, shopInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestNormalShopListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestNormalShopListCancelDelegate CG_RequestNormalShopListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestNormalShopRefreshByJewelOKDelegate(HostID remote,RmiContext rmiContext,ShopInfo shopInfo,int ownJewel);	

		public CG_RequestNormalShopRefreshByJewelOKDelegate CG_RequestNormalShopRefreshByJewelOK = (remote, rmiContext, shopInfo, ownJewel) =>
		{
			return false;
		};

		public delegate bool CG_RequestNormalShopRefreshByJewelCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestNormalShopRefreshByJewelCancelDelegate CG_RequestNormalShopRefreshByJewelCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestNormalShopSlotUnlockOKDelegate(HostID remote,RmiContext rmiContext,short unlockCount,int ownJewel);	

		/// <summary>
		/// All four shop slot-unlock replies (normal, secret, arena, ruby) share this (short
		/// unlockCount, int ownJewel) shape and report jewel.
		/// </summary>
		public CG_RequestNormalShopSlotUnlockOKDelegate CG_RequestNormalShopSlotUnlockOK = (remote, rmiContext, unlockCount, ownJewel) =>
		{
			return false;
		};

		public delegate bool CG_RequestNormalShopSlotUnlockCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestNormalShopSlotUnlockCancelDelegate CG_RequestNormalShopSlotUnlockCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// slotIdx is the shop slot bought. Both currency balances come after the cost.
		/// </summary>
		public delegate bool CG_BuyNormalShopProductOKDelegate(HostID remote,RmiContext rmiContext,ItemResultInfo itemResultInfo,int slotIdx,int ownJewel,long ownGold);	

		public CG_BuyNormalShopProductOKDelegate CG_BuyNormalShopProductOK = (remote, rmiContext, itemResultInfo, slotIdx, ownJewel, ownGold) =>
		{
			return false;
		};

		public delegate bool CG_BuyNormalShopProductCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_BuyNormalShopProductCancelDelegate CG_BuyNormalShopProductCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestSecretShopListOKDelegate(HostID remote,RmiContext rmiContext,SecretShopInfo shopInfo);	

		/// <summary>
		/// The secret shop uses SecretShopInfo, while the normal, arena and ruby shops use
		/// ShopInfo.
		/// </summary>
		public CG_RequestSecretShopListOKDelegate CG_RequestSecretShopListOK = (remote, rmiContext, shopInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestSecretShopListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestSecretShopListCancelDelegate CG_RequestSecretShopListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestSecretShopRefreshByJewelOKDelegate(HostID remote,RmiContext rmiContext,SecretShopInfo shopInfo,int ownJewel);	

		public CG_RequestSecretShopRefreshByJewelOKDelegate CG_RequestSecretShopRefreshByJewelOK = (remote, rmiContext, shopInfo, ownJewel) =>
		{
			return false;
		};

		public delegate bool CG_RequestSecretShopRefreshByJewelCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestSecretShopRefreshByJewelCancelDelegate CG_RequestSecretShopRefreshByJewelCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestSecretShopSlotUnlockOKDelegate(HostID remote,RmiContext rmiContext,short unlockCount,int ownJewel);	

		public CG_RequestSecretShopSlotUnlockOKDelegate CG_RequestSecretShopSlotUnlockOK = (remote, rmiContext, unlockCount, ownJewel) =>
		{
			return false;
		};

		public delegate bool CG_RequestSecretShopSlotUnlockCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestSecretShopSlotUnlockCancelDelegate CG_RequestSecretShopSlotUnlockCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_BuySecretShopProductOKDelegate(HostID remote,RmiContext rmiContext,ItemResultInfo itemResultInfo,int slotIdx,int ownJewel,long ownGold);	

		public CG_BuySecretShopProductOKDelegate CG_BuySecretShopProductOK = (remote, rmiContext, itemResultInfo, slotIdx, ownJewel, ownGold) =>
		{
			return false;
		};

		public delegate bool CG_BuySecretShopProductCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_BuySecretShopProductCancelDelegate CG_BuySecretShopProductCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Server-pushed notice. remainDisappearSec counts down to the secret shop closing, and
		/// firstAppear marks the first time it shows.
		/// </summary>
		public delegate bool GC_NotifySecretShopAppearDelegate(HostID remote,RmiContext rmiContext,bool firstAppear,int remainDisappearSec);	

		public GC_NotifySecretShopAppearDelegate GC_NotifySecretShopAppear = (remote, rmiContext, firstAppear, remainDisappearSec) =>
		{
			return false;
		};

		public delegate bool CG_RequestArenaShopListOKDelegate(HostID remote,RmiContext rmiContext,ShopInfo shopInfo);	

		public CG_RequestArenaShopListOKDelegate CG_RequestArenaShopListOK = (remote, rmiContext, shopInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestArenaShopListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestArenaShopListCancelDelegate CG_RequestArenaShopListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Arena shop refreshes are paid in topaz, while its slot unlock is paid in jewel.
		/// </summary>
		public delegate bool CG_RequestArenaShopRefreshByTopazOKDelegate(HostID remote,RmiContext rmiContext,ShopInfo shopInfo,int ownTopaz);	

		public CG_RequestArenaShopRefreshByTopazOKDelegate CG_RequestArenaShopRefreshByTopazOK = (remote, rmiContext, shopInfo, ownTopaz) =>
		{
			return false;
		};

		public delegate bool CG_RequestArenaShopRefreshByTopazCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestArenaShopRefreshByTopazCancelDelegate CG_RequestArenaShopRefreshByTopazCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestArenaShopSlotUnlockOKDelegate(HostID remote,RmiContext rmiContext,short unlockCount,int ownJewel);	

		public CG_RequestArenaShopSlotUnlockOKDelegate CG_RequestArenaShopSlotUnlockOK = (remote, rmiContext, unlockCount, ownJewel) =>
		{
			return false;
		};

		public delegate bool CG_RequestArenaShopSlotUnlockCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestArenaShopSlotUnlockCancelDelegate CG_RequestArenaShopSlotUnlockCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_BuyArenaShopProductOKDelegate(HostID remote,RmiContext rmiContext,ItemResultInfo itemResultInfo,int slotIdx,int ownTopaz);	

		/// <summary>
		/// Arena purchases report only the topaz balance.
		/// </summary>
		public CG_BuyArenaShopProductOKDelegate CG_BuyArenaShopProductOK = (remote, rmiContext, itemResultInfo, slotIdx, ownTopaz) =>
		{
			return false;
		};

		public delegate bool CG_BuyArenaShopProductCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_BuyArenaShopProductCancelDelegate CG_BuyArenaShopProductCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestRubyShopListOKDelegate(HostID remote,RmiContext rmiContext,ShopInfo shopInfo);	

		public CG_RequestRubyShopListOKDelegate CG_RequestRubyShopListOK = (remote, rmiContext, shopInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestRubyShopListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestRubyShopListCancelDelegate CG_RequestRubyShopListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestRubyShopRefreshByRubyOKDelegate(HostID remote,RmiContext rmiContext,ShopInfo shopInfo,int ownRuby);	

		public CG_RequestRubyShopRefreshByRubyOKDelegate CG_RequestRubyShopRefreshByRubyOK = (remote, rmiContext, shopInfo, ownRuby) =>
		{
			return false;
		};

		public delegate bool CG_RequestRubyShopRefreshByRubyCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestRubyShopRefreshByRubyCancelDelegate CG_RequestRubyShopRefreshByRubyCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestRubyShopSlotUnlockOKDelegate(HostID remote,RmiContext rmiContext,short unlockCount,int ownJewel);	

		public CG_RequestRubyShopSlotUnlockOKDelegate CG_RequestRubyShopSlotUnlockOK = (remote, rmiContext, unlockCount, ownJewel) =>
		{
			return false;
		};

		public delegate bool CG_RequestRubyShopSlotUnlockCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestRubyShopSlotUnlockCancelDelegate CG_RequestRubyShopSlotUnlockCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_BuyRubyShopProductOKDelegate(HostID remote,RmiContext rmiContext,ItemResultInfo itemResultInfo,int slotIdx,int ownRuby);	

		/// <summary>
		/// Ruby refresh and purchase report ruby, while the ruby shop slot unlock reports jewel.
		/// </summary>
		public CG_BuyRubyShopProductOKDelegate CG_BuyRubyShopProductOK = (remote, rmiContext, itemResultInfo, slotIdx, ownRuby) =>
		{
			return false;
		};

		public delegate bool CG_BuyRubyShopProductCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_BuyRubyShopProductCancelDelegate CG_BuyRubyShopProductCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Coupon timers are in seconds. The two Advantage flags cover single and ten-pull summons
		/// separately.
		/// </summary>
		public delegate bool CG_RequestRandomSoulFreeCouponInfoOKDelegate(HostID remote,RmiContext rmiContext,short freeCouponCount,int remainCouponSec,short freePremiumCouponCount,int remainPremiumCouponSec,bool heroGamble1_Advantage,bool heroGamble10_Advantage);	

		/// <summary>
		/// The counts and timers come in the same count, seconds, premium count, premium seconds
		/// order as in CG_BuyRandomUnitOK.
		/// </summary>
		public CG_RequestRandomSoulFreeCouponInfoOKDelegate CG_RequestRandomSoulFreeCouponInfoOK = (remote, rmiContext, freeCouponCount, remainCouponSec, freePremiumCouponCount, remainPremiumCouponSec, heroGamble1_Advantage, heroGamble10_Advantage) =>
		{
			return false;
		};

		public delegate bool CG_RequestRandomSoulFreeCouponInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestRandomSoulFreeCouponInfoCancelDelegate CG_RequestRandomSoulFreeCouponInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestOtherUserGameUnitListOKDelegate(HostID remote,RmiContext rmiContext,List<GameUnitInfo> gameUnitInfoList);	

		public CG_RequestOtherUserGameUnitListOKDelegate CG_RequestOtherUserGameUnitListOK = (remote, rmiContext, gameUnitInfoList) =>
		{
			return false;
		};

		public delegate bool CG_RequestOtherUserGameUnitListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestOtherUserGameUnitListCancelDelegate CG_RequestOtherUserGameUnitListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestOpponentVisitOKDelegate(HostID remote,RmiContext rmiContext,OpponentInfo oppInfo);	

		public CG_RequestOpponentVisitOKDelegate CG_RequestOpponentVisitOK = (remote, rmiContext, oppInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestOpponentVisitCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestOpponentVisitCancelDelegate CG_RequestOpponentVisitCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// One notice can complete achievements, missions and other missions together. Each list
		/// may be empty.
		/// </summary>
		public delegate bool GC_NotifyAchievementCompleteDelegate(HostID remote,RmiContext rmiContext,List<AchievementData> completeAchievementList,List<MissionData> completeMissionList,List<EtcMissionData> completeEtcMissionList);	

		public GC_NotifyAchievementCompleteDelegate GC_NotifyAchievementComplete = (remote, rmiContext, completeAchievementList, completeMissionList, completeEtcMissionList) =>
		{
			return false;
		};

		public delegate bool CG_RequestTutorialSequenceOKDelegate(HostID remote,RmiContext rmiContext,BattleTutorialStatus battleTutorialStatus,short tutorialSeq);	

		/// <summary>
		/// tutorialSeq is a short, as in the sequence update reply.
		/// </summary>
		public CG_RequestTutorialSequenceOKDelegate CG_RequestTutorialSequenceOK = (remote, rmiContext, battleTutorialStatus, tutorialSeq) =>
		{
			return false;
		};

		public delegate bool CG_RequestTutorialSequenceCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestTutorialSequenceCancelDelegate CG_RequestTutorialSequenceCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestTutorialSequenceUpdateOKDelegate(HostID remote,RmiContext rmiContext,short sequenceIndex);	

		public CG_RequestTutorialSequenceUpdateOKDelegate CG_RequestTutorialSequenceUpdateOK = (remote, rmiContext, sequenceIndex) =>
		{
			return false;
		};

		public delegate bool CG_RequestTutorialSequenceUpdateCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestTutorialSequenceUpdateCancelDelegate CG_RequestTutorialSequenceUpdateCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestBattleTutorialSkipOKDelegate(HostID remote,RmiContext rmiContext,BattleTutorialStatus battleTutorialStatus);	

		public CG_RequestBattleTutorialSkipOKDelegate CG_RequestBattleTutorialSkipOK = (remote, rmiContext, battleTutorialStatus) =>
		{
			return false;
		};

		public delegate bool CG_RequestBattleTutorialSkipCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestBattleTutorialSkipCancelDelegate CG_RequestBattleTutorialSkipCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestBattleTutorialCompleteOKDelegate(HostID remote,RmiContext rmiContext,BattleTutorialStatus battleTutorialStatus,int rewardJewelCount);	

		public CG_RequestBattleTutorialCompleteOKDelegate CG_RequestBattleTutorialCompleteOK = (remote, rmiContext, battleTutorialStatus, rewardJewelCount) =>
		{
			return false;
		};

		public delegate bool CG_RequestBattleTutorialCompleteCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestBattleTutorialCompleteCancelDelegate CG_RequestBattleTutorialCompleteCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestBattleTutorialRewindOKDelegate(HostID remote,RmiContext rmiContext,BattleTutorialStatus battleTutorialStatus);	

		public CG_RequestBattleTutorialRewindOKDelegate CG_RequestBattleTutorialRewindOK = (remote, rmiContext, battleTutorialStatus) =>
		{
			return false;
		};

		public delegate bool CG_RequestBattleTutorialRewindCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestBattleTutorialRewindCancelDelegate CG_RequestBattleTutorialRewindCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestSoulCombineStartOKDelegate(HostID remote,RmiContext rmiContext,GameUnitInfo newUnitInfo,List<System.Guid> materialList,long ownGold);	

		/// <summary>
		/// Same types as the evolve reply: a new GameUnitInfo, a Guid material list and a long gold
		/// balance.
		/// </summary>
		public CG_RequestSoulCombineStartOKDelegate CG_RequestSoulCombineStartOK = (remote, rmiContext, newUnitInfo, materialList, ownGold) =>
		{
			return false;
		};

		public delegate bool CG_RequestSoulCombineStartCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestSoulCombineStartCancelDelegate CG_RequestSoulCombineStartCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestCurrentGameTeamInfoOKDelegate(HostID remote,RmiContext rmiContext,GameTeamDBType gameTeamType,System.Guid leaderUnit,List<System.Guid> teamUnitList);	

		public CG_RequestCurrentGameTeamInfoOKDelegate CG_RequestCurrentGameTeamInfoOK = (remote, rmiContext, gameTeamType, leaderUnit, teamUnitList) =>
		{
			return false;
		};

		public delegate bool CG_RequestCurrentGameTeamInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestCurrentGameTeamInfoCancelDelegate CG_RequestCurrentGameTeamInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// An OK reply that still carries a PacketError result. A handler must check it rather than
		/// treat the reply as a plain success.
		/// </summary>
		public delegate bool CG_RequestCurrentGameTeamUpdateOKDelegate(HostID remote,RmiContext rmiContext,GameTeamDBType gameTeamType,PacketError result);	

		public CG_RequestCurrentGameTeamUpdateOKDelegate CG_RequestCurrentGameTeamUpdateOK = (remote, rmiContext, gameTeamType, result) =>
		{
			return false;
		};

		public delegate bool CG_RequestCurrentGameTeamUpdateCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestCurrentGameTeamUpdateCancelDelegate CG_RequestCurrentGameTeamUpdateCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestFenretoAuthOKDelegate(HostID remote,RmiContext rmiContext,AuthUserInfo user);	

		public CG_RequestFenretoAuthOKDelegate CG_RequestFenretoAuthOK = (remote, rmiContext, user) =>
		{
			return false;
		};

		public delegate bool CG_RequestFenretoAuthCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestFenretoAuthCancelDelegate CG_RequestFenretoAuthCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Server-pushed with no arguments. The reward details must be fetched separately.
		/// </summary>
		public delegate bool GC_NotifyLeagueRewardDelegate(HostID remote,RmiContext rmiContext);	

		public GC_NotifyLeagueRewardDelegate GC_NotifyLeagueReward = (remote, rmiContext) =>
		{
			return false;
		};

		public delegate bool CG_RequestBillingInitializeOKDelegate(HostID remote,RmiContext rmiContext,BillingInitializeResult result);	

		public CG_RequestBillingInitializeOKDelegate CG_RequestBillingInitializeOK = (remote, rmiContext, result) =>
		{
			return false;
		};

		public delegate bool CG_RequestBillingInitializeCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestBillingInitializeCancelDelegate CG_RequestBillingInitializeCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestBillingVerifyOKDelegate(HostID remote,RmiContext rmiContext,BillingVerifyResult result);	

		public CG_RequestBillingVerifyOKDelegate CG_RequestBillingVerifyOK = (remote, rmiContext, result) =>
		{
			return false;
		};

		public delegate bool CG_RequestBillingVerifyCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestBillingVerifyCancelDelegate CG_RequestBillingVerifyCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestCouponVerifyOKDelegate(HostID remote,RmiContext rmiContext,CouponVerifyResult result);	

		public CG_RequestCouponVerifyOKDelegate CG_RequestCouponVerifyOK = (remote, rmiContext, result) =>
		{
			return false;
		};

		public delegate bool CG_RequestCouponVerifyCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestCouponVerifyCancelDelegate CG_RequestCouponVerifyCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestDropOutOKDelegate(HostID remote,RmiContext rmiContext);	

		/// <summary>
		/// Drop-out success carries nothing beyond the context.
		/// </summary>
		public CG_RequestDropOutOKDelegate CG_RequestDropOutOK = (remote, rmiContext) =>
		{
			return false;
		};

		public delegate bool CG_RequestDropOutCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestDropOutCancelDelegate CG_RequestDropOutCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestLeftTopMenuStatusOKDelegate(HostID remote,RmiContext rmiContext,bool bEvent,bool bAttendance,bool bMission,bool bNewbiOrComeback,int equipementOptionAchievementID,int perfectClearAchievement);	

		/// <summary>
		/// Four bools sit side by side (bEvent, bAttendance, bMission, bNewbiOrComeback), so a
		/// handler that reads them out of order still compiles. perfectClearAchievement is the same
		/// int that the achievement reward reply carries.
		/// </summary>
		public CG_RequestLeftTopMenuStatusOKDelegate CG_RequestLeftTopMenuStatusOK = (remote, rmiContext, bEvent, bAttendance, bMission, bNewbiOrComeback, equipementOptionAchievementID, perfectClearAchievement) =>
		{
			return false;
		};

		public delegate bool CG_RequestLeftTopMenuStatusCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestLeftTopMenuStatusCancelDelegate CG_RequestLeftTopMenuStatusCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGatherInfoOKDelegate(HostID remote,RmiContext rmiContext,List<UserGatherData> gatherList);	

		public CG_RequestGatherInfoOKDelegate CG_RequestGatherInfoOK = (remote, rmiContext, gatherList) =>
		{
			return false;
		};

		public delegate bool CG_RequestGatherInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGatherInfoCancelDelegate CG_RequestGatherInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGatherStartOKDelegate(HostID remote,RmiContext rmiContext,ItemType type,int nAddValue);	

		public CG_RequestGatherStartOKDelegate CG_RequestGatherStartOK = (remote, rmiContext, type, nAddValue) =>
		{
			return false;
		};

		public delegate bool CG_RequestGatherStartCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGatherStartCancelDelegate CG_RequestGatherStartCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// bRecovery, level, gold and jewel report the state after the level-up. Gold is long and
		/// jewel is int.
		/// </summary>
		public delegate bool CG_RequestGatherLevelUpOKDelegate(HostID remote,RmiContext rmiContext,ItemType type,bool bRecovery,short level,long gold,int jewel);	

		public CG_RequestGatherLevelUpOKDelegate CG_RequestGatherLevelUpOK = (remote, rmiContext, type, bRecovery, level, gold, jewel) =>
		{
			return false;
		};

		public delegate bool CG_RequestGatherLevelUpCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGatherLevelUpCancelDelegate CG_RequestGatherLevelUpCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestLeagueJoinDummyOKDelegate(HostID remote,RmiContext rmiContext);	

		public CG_RequestLeagueJoinDummyOKDelegate CG_RequestLeagueJoinDummyOK = (remote, rmiContext) =>
		{
			return false;
		};

		public delegate bool CG_RequestLeagueJoinDummyCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestLeagueJoinDummyCancelDelegate CG_RequestLeagueJoinDummyCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestEventListOKDelegate(HostID remote,RmiContext rmiContext,List<EventData> eventDataList);	

		public CG_RequestEventListOKDelegate CG_RequestEventListOK = (remote, rmiContext, eventDataList) =>
		{
			return false;
		};

		public delegate bool CG_RequestEventListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestEventListCancelDelegate CG_RequestEventListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestExpansionEventListOKDelegate(HostID remote,RmiContext rmiContext,List<CommonExpansionEventData> promotionDataList,List<LevelArrivalEventData> levelArrivalList);	

		/// <summary>
		/// The two lists have different element types, so their order cannot be mixed up without a
		/// compile error.
		/// </summary>
		public CG_RequestExpansionEventListOKDelegate CG_RequestExpansionEventListOK = (remote, rmiContext, promotionDataList, levelArrivalList) =>
		{
			return false;
		};

		public delegate bool CG_RequestExpansionEventListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestExpansionEventListCancelDelegate CG_RequestExpansionEventListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// A reward can grant several items at once, one ItemResultInfo per entry.
		/// </summary>
		public delegate bool CG_RequestExpansionEventRewardOKDelegate(HostID remote,RmiContext rmiContext,ExpansionEventType eventType,short rewardIndex,List<ItemResultInfo> rewardList);	

		public CG_RequestExpansionEventRewardOKDelegate CG_RequestExpansionEventRewardOK = (remote, rmiContext, eventType, rewardIndex, rewardList) =>
		{
			return false;
		};

		public delegate bool CG_RequestExpansionEventRewardCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestExpansionEventRewardCancelDelegate CG_RequestExpansionEventRewardCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestNoticeListOKDelegate(HostID remote,RmiContext rmiContext,List<NoticeInfo> NoticeInfoList);	

		public CG_RequestNoticeListOKDelegate CG_RequestNoticeListOK = (remote, rmiContext, NoticeInfoList) =>
		{
			return false;
		};

		public delegate bool CG_RequestNoticeListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestNoticeListCancelDelegate CG_RequestNoticeListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestMainQuestReplayOKDelegate(HostID remote,RmiContext rmiContext,int lastCompleteQuestIndex);	

		public CG_RequestMainQuestReplayOKDelegate CG_RequestMainQuestReplayOK = (remote, rmiContext, lastCompleteQuestIndex) =>
		{
			return false;
		};

		public delegate bool CG_RequestMainQuestReplayCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestMainQuestReplayCancelDelegate CG_RequestMainQuestReplayCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestHeroQuestReplayOKDelegate(HostID remote,RmiContext rmiContext,int heroRepIndex,int lastCompleteQuestIndex);	

		/// <summary>
		/// heroRepIndex and lastCompleteQuestIndex are adjacent ints; the hero index comes first.
		/// </summary>
		public CG_RequestHeroQuestReplayOKDelegate CG_RequestHeroQuestReplayOK = (remote, rmiContext, heroRepIndex, lastCompleteQuestIndex) =>
		{
			return false;
		};

		public delegate bool CG_RequestHeroQuestReplayCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestHeroQuestReplayCancelDelegate CG_RequestHeroQuestReplayCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestSpecialSummonSoulInfoOKDelegate(HostID remote,RmiContext rmiContext,SpecialSummonInfo info);	

		public CG_RequestSpecialSummonSoulInfoOKDelegate CG_RequestSpecialSummonSoulInfoOK = (remote, rmiContext, info) =>
		{
			return false;
		};

		public delegate bool CG_RequestSpecialSummonSoulInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestSpecialSummonSoulInfoCancelDelegate CG_RequestSpecialSummonSoulInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestSpecialSummonSoulResetOKDelegate(HostID remote,RmiContext rmiContext,SpecialSummonInfo info,int ownArcaneStone);	

		public CG_RequestSpecialSummonSoulResetOKDelegate CG_RequestSpecialSummonSoulResetOK = (remote, rmiContext, info, ownArcaneStone) =>
		{
			return false;
		};

		public delegate bool CG_RequestSpecialSummonSoulResetCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestSpecialSummonSoulResetCancelDelegate CG_RequestSpecialSummonSoulResetCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_BuySpecialSummonSoulOKDelegate(HostID remote,RmiContext rmiContext,ItemResultInfo itemResultInfo,SpecialSummonInfo info,int ownArcaneStone,short pickIndex);	

		/// <summary>
		/// pickIndex is a short that comes after the arcane stone balance.
		/// </summary>
		public CG_BuySpecialSummonSoulOKDelegate CG_BuySpecialSummonSoulOK = (remote, rmiContext, itemResultInfo, info, ownArcaneStone, pickIndex) =>
		{
			return false;
		};

		public delegate bool CG_BuySpecialSummonSoulCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_BuySpecialSummonSoulCancelDelegate CG_BuySpecialSummonSoulCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_BuyPackageOKDelegate(HostID remote,RmiContext rmiContext,List<ItemResultInfo> itemResultInfoList);	

		public CG_BuyPackageOKDelegate CG_BuyPackageOK = (remote, rmiContext, itemResultInfoList) =>
		{
			return false;
		};

		public delegate bool CG_BuyPackageCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_BuyPackageCancelDelegate CG_BuyPackageCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Only a Cancel form is declared for the retry request.
		/// </summary>
		public delegate bool CG_RequestLastSentPacketRetryCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestLastSentPacketRetryCancelDelegate CG_RequestLastSentPacketRetryCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestNewbieInfoOKDelegate(HostID remote,RmiContext rmiContext,short newbieDayCount,short newbieClearCount,List<EtcMissionData> missionDatas,int newbieProgressDay);	

		/// <summary>
		/// newbieProgressDay is an int while the day and clear counts are short. The comeback info
		/// reply has the same layout.
		/// </summary>
		public CG_RequestNewbieInfoOKDelegate CG_RequestNewbieInfoOK = (remote, rmiContext, newbieDayCount, newbieClearCount, missionDatas, newbieProgressDay) =>
		{
			return false;
		};

		public delegate bool CG_RequestNewbieInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestNewbieInfoCancelDelegate CG_RequestNewbieInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestComebackInfoOKDelegate(HostID remote,RmiContext rmiContext,short comebackDayCount,short comebackClearCount,List<EtcMissionData> missionDatas,int comebackProgressDay);	

		public CG_RequestComebackInfoOKDelegate CG_RequestComebackInfoOK = (remote, rmiContext, comebackDayCount, comebackClearCount, missionDatas, comebackProgressDay) =>
		{
			return false;
		};

		public delegate bool CG_RequestComebackInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestComebackInfoCancelDelegate CG_RequestComebackInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestFacebookPostingInfoOKDelegate(HostID remote,RmiContext rmiContext,List<EtcMissionData> missionDatas);	

		public CG_RequestFacebookPostingInfoOKDelegate CG_RequestFacebookPostingInfoOK = (remote, rmiContext, missionDatas) =>
		{
			return false;
		};

		public delegate bool CG_RequestFacebookPostingInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestFacebookPostingInfoCancelDelegate CG_RequestFacebookPostingInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestNewbieRewardOKDelegate(HostID remote,RmiContext rmiContext,int missionID,short newbieDayCount,short newbieClearCount,List<EtcMissionData> missionDatas);	

		/// <summary>
		/// The reward reply repeats the counts and the mission list from the info reply, but not
		/// the progress day.
		/// </summary>
		public CG_RequestNewbieRewardOKDelegate CG_RequestNewbieRewardOK = (remote, rmiContext, missionID, newbieDayCount, newbieClearCount, missionDatas) =>
		{
			return false;
		};

		public delegate bool CG_RequestNewbieRewardCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestNewbieRewardCancelDelegate CG_RequestNewbieRewardCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestComebackRewardOKDelegate(HostID remote,RmiContext rmiContext,int missionID,short comebackDayCount,short comebackClearCount,List<EtcMissionData> missionDatas);	

		/// <summary>
		/// Same layout as the newbie reward reply, with comeback counts.
		/// </summary>
		public CG_RequestComebackRewardOKDelegate CG_RequestComebackRewardOK = (remote, rmiContext, missionID, comebackDayCount, comebackClearCount, missionDatas) =>
		{
			return false;
		};

		public delegate bool CG_RequestComebackRewardCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestComebackRewardCancelDelegate CG_RequestComebackRewardCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestFacebookPostingRewardOKDelegate(HostID remote,RmiContext rmiContext,int missionID,ItemResultInfo itemResultInfo);	

		public CG_RequestFacebookPostingRewardOKDelegate CG_RequestFacebookPostingRewardOK = (remote, rmiContext, missionID, itemResultInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestFacebookPostingRewardCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestFacebookPostingRewardCancelDelegate CG_RequestFacebookPostingRewardCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildOwnUserInfoOKDelegate(HostID remote,RmiContext rmiContext,GuildMemberInfo ownGuildMemberInfo);	

		public CG_RequestGuildOwnUserInfoOKDelegate CG_RequestGuildOwnUserInfoOK = (remote, rmiContext, ownGuildMemberInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildOwnUserInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildOwnUserInfoCancelDelegate CG_RequestGuildOwnUserInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildInfoOKDelegate(HostID remote,RmiContext rmiContext,GuildInfo guildInfo);	

		/// <summary>
		/// GuildInfo is also returned by preview, search by name, setup change and create.
		/// </summary>
		public CG_RequestGuildInfoOKDelegate CG_RequestGuildInfoOK = (remote, rmiContext, guildInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildInfoCancelDelegate CG_RequestGuildInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildPreviewOKDelegate(HostID remote,RmiContext rmiContext,GuildInfo guildInfo);	

		public CG_RequestGuildPreviewOKDelegate CG_RequestGuildPreviewOK = (remote, rmiContext, guildInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildPreviewCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildPreviewCancelDelegate CG_RequestGuildPreviewCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildRecommendedListOKDelegate(HostID remote,RmiContext rmiContext,List<GuildInfo> guildInfoList);	

		public CG_RequestGuildRecommendedListOKDelegate CG_RequestGuildRecommendedListOK = (remote, rmiContext, guildInfoList) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildRecommendedListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildRecommendedListCancelDelegate CG_RequestGuildRecommendedListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildMemberListOKDelegate(HostID remote,RmiContext rmiContext,List<GuildMemberInfo> guildMemberList);	

		public CG_RequestGuildMemberListOKDelegate CG_RequestGuildMemberListOK = (remote, rmiContext, guildMemberList) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildMemberListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildMemberListCancelDelegate CG_RequestGuildMemberListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildApplicantListOKDelegate(HostID remote,RmiContext rmiContext,List<GuildMemberInfo> guildMemberList);	

		/// <summary>
		/// Applicants arrive as GuildMemberInfo, the same type as members.
		/// </summary>
		public CG_RequestGuildApplicantListOKDelegate CG_RequestGuildApplicantListOK = (remote, rmiContext, guildMemberList) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildApplicantListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildApplicantListCancelDelegate CG_RequestGuildApplicantListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildSearchByNameOKDelegate(HostID remote,RmiContext rmiContext,GuildInfo guildInfo);	

		/// <summary>
		/// Search by name returns one GuildInfo, not a list.
		/// </summary>
		public CG_RequestGuildSearchByNameOKDelegate CG_RequestGuildSearchByNameOK = (remote, rmiContext, guildInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildSearchByNameCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildSearchByNameCancelDelegate CG_RequestGuildSearchByNameCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildCreateOKDelegate(HostID remote,RmiContext rmiContext,GuildInfo guildInfo,GuildMemberInfo memberInfo,long ownGold);	

		/// <summary>
		/// Create returns the guild, the creator's member record and the gold balance together.
		/// </summary>
		public CG_RequestGuildCreateOKDelegate CG_RequestGuildCreateOK = (remote, rmiContext, guildInfo, memberInfo, ownGold) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildCreateCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildCreateCancelDelegate CG_RequestGuildCreateCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildDisbandOKDelegate(HostID remote,RmiContext rmiContext,GuildMemberInfo memberInfo);	

		/// <summary>
		/// Disband returns only a GuildMemberInfo.
		/// </summary>
		public CG_RequestGuildDisbandOKDelegate CG_RequestGuildDisbandOK = (remote, rmiContext, memberInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildDisbandCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildDisbandCancelDelegate CG_RequestGuildDisbandCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildJoinOKDelegate(HostID remote,RmiContext rmiContext,GuildMemberInfo memberInfo);	

		public CG_RequestGuildJoinOKDelegate CG_RequestGuildJoinOK = (remote, rmiContext, memberInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildJoinCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildJoinCancelDelegate CG_RequestGuildJoinCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildMemberManageOKDelegate(HostID remote,RmiContext rmiContext,GuildMemberManageAction action,GuildMemberInfo ownMemberInfo,GuildMemberInfo destMemberInfo);	

		/// <summary>
		/// Own and destination member records share one type, so swapping them compiles. Own comes
		/// first.
		/// </summary>
		public CG_RequestGuildMemberManageOKDelegate CG_RequestGuildMemberManageOK = (remote, rmiContext, action, ownMemberInfo, destMemberInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildMemberManageCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildMemberManageCancelDelegate CG_RequestGuildMemberManageCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildChangeSetupInfoOKDelegate(HostID remote,RmiContext rmiContext,GuildInfo guildInfo);	

		public CG_RequestGuildChangeSetupInfoOKDelegate CG_RequestGuildChangeSetupInfoOK = (remote, rmiContext, guildInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildChangeSetupInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildChangeSetupInfoCancelDelegate CG_RequestGuildChangeSetupInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildContributeOKDelegate(HostID remote,RmiContext rmiContext,long ownGold,int ownJewel,GuildInfo guildInfo,GuildMemberInfo memberInfo);	

		/// <summary>
		/// The currency balances lead here, while the guild create reply puts ownGold last after
		/// the guild and member records.
		/// </summary>
		public CG_RequestGuildContributeOKDelegate CG_RequestGuildContributeOK = (remote, rmiContext, ownGold, ownJewel, guildInfo, memberInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildContributeCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildContributeCancelDelegate CG_RequestGuildContributeCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildAttendanceOKDelegate(HostID remote,RmiContext rmiContext,int lastAttendanceMinAgo,int guildExp);	

		public CG_RequestGuildAttendanceOKDelegate CG_RequestGuildAttendanceOK = (remote, rmiContext, lastAttendanceMinAgo, guildExp) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildAttendanceCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildAttendanceCancelDelegate CG_RequestGuildAttendanceCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildCheerUpOKDelegate(HostID remote,RmiContext rmiContext,int cheerUpRemainSec,int remainGuildMoney);	

		/// <summary>
		/// Seconds come first and guild money second. The reset reply below sends the same two ints
		/// in the reverse order.
		/// </summary>
		public CG_RequestGuildCheerUpOKDelegate CG_RequestGuildCheerUpOK = (remote, rmiContext, cheerUpRemainSec, remainGuildMoney) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildCheerUpCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildCheerUpCancelDelegate CG_RequestGuildCheerUpCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildCheerUpResetOKDelegate(HostID remote,RmiContext rmiContext,int remainGuildMoney,int cheerUpRemainSec);	

		/// <summary>
		/// The two ints come in the opposite order from CG_RequestGuildCheerUpOK: money first,
		/// seconds second. A handler shared with that reply would swap the values with no compile
		/// error, since both are int.
		/// </summary>
		public CG_RequestGuildCheerUpResetOKDelegate CG_RequestGuildCheerUpResetOK = (remote, rmiContext, remainGuildMoney, cheerUpRemainSec) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildCheerUpResetCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildCheerUpResetCancelDelegate CG_RequestGuildCheerUpResetCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildChatEnterOKDelegate(HostID remote,RmiContext rmiContext,GuildChat chat);	

		public CG_RequestGuildChatEnterOKDelegate CG_RequestGuildChatEnterOK = (remote, rmiContext, chat) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildChatEnterCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildChatEnterCancelDelegate CG_RequestGuildChatEnterCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildChatListOKDelegate(HostID remote,RmiContext rmiContext,List<GuildChat> chatList);	

		public CG_RequestGuildChatListOKDelegate CG_RequestGuildChatListOK = (remote, rmiContext, chatList) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildChatListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildChatListCancelDelegate CG_RequestGuildChatListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildShopBuyOKDelegate(HostID remote,RmiContext rmiContext,int productId,ItemResultInfo itemResultInfo,long ownGold);	

		/// <summary>
		/// productId leads, followed by the grant and the gold balance.
		/// </summary>
		public CG_RequestGuildShopBuyOKDelegate CG_RequestGuildShopBuyOK = (remote, rmiContext, productId, itemResultInfo, ownGold) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildShopBuyCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildShopBuyCancelDelegate CG_RequestGuildShopBuyCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuideBoardWriteOKDelegate(HostID remote,RmiContext rmiContext,GuideBoardData boardData);	

		public CG_RequestGuideBoardWriteOKDelegate CG_RequestGuideBoardWriteOK = (remote, rmiContext, boardData) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuideBoardWriteCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuideBoardWriteCancelDelegate CG_RequestGuideBoardWriteCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuideBoardGoodOKDelegate(HostID remote,RmiContext rmiContext,long boardIndex,int referenceIndex,short goodCount);	

		/// <summary>
		/// boardIndex is a long and comes first here, while the list reply puts referenceIndex
		/// first.
		/// </summary>
		public CG_RequestGuideBoardGoodOKDelegate CG_RequestGuideBoardGoodOK = (remote, rmiContext, boardIndex, referenceIndex, goodCount) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuideBoardGoodCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuideBoardGoodCancelDelegate CG_RequestGuideBoardGoodCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuideBoardDeleteOKDelegate(HostID remote,RmiContext rmiContext,long boardIndex,int referenceIndex);	

		public CG_RequestGuideBoardDeleteOKDelegate CG_RequestGuideBoardDeleteOK = (remote, rmiContext, boardIndex, referenceIndex) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuideBoardDeleteCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuideBoardDeleteCancelDelegate CG_RequestGuideBoardDeleteCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuideBoardListOKDelegate(HostID remote,RmiContext rmiContext,int referenceIndex,List<GuideBoardData> boardDatas,short goodCount);	

		/// <summary>
		/// goodCount is a short, the same type as in the good reply.
		/// </summary>
		public CG_RequestGuideBoardListOKDelegate CG_RequestGuideBoardListOK = (remote, rmiContext, referenceIndex, boardDatas, goodCount) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuideBoardListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuideBoardListCancelDelegate CG_RequestGuideBoardListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestLobbyRedDotOKDelegate(HostID remote,RmiContext rmiContext,LobbyRedDotData lobbyRedDotData);	

		public CG_RequestLobbyRedDotOKDelegate CG_RequestLobbyRedDotOK = (remote, rmiContext, lobbyRedDotData) =>
		{
			return false;
		};

		public delegate bool CG_RequestLobbyRedDotCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestLobbyRedDotCancelDelegate CG_RequestLobbyRedDotCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestWeekStagePlayCountRefillByJewelOKDelegate(HostID remote,RmiContext rmiContext,int ownJewel);	

		/// <summary>
		/// Week, unity and explorer refills send only ownJewel, so a shared handler cannot tell the
		/// modes apart from its arguments.
		/// </summary>
		public CG_RequestWeekStagePlayCountRefillByJewelOKDelegate CG_RequestWeekStagePlayCountRefillByJewelOK = (remote, rmiContext, ownJewel) =>
		{
			return false;
		};

		public delegate bool CG_RequestWeekStagePlayCountRefillByJewelCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestWeekStagePlayCountRefillByJewelCancelDelegate CG_RequestWeekStagePlayCountRefillByJewelCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestUnityStagePlayCountRefillByJewelOKDelegate(HostID remote,RmiContext rmiContext,int ownJewel);	

		public CG_RequestUnityStagePlayCountRefillByJewelOKDelegate CG_RequestUnityStagePlayCountRefillByJewelOK = (remote, rmiContext, ownJewel) =>
		{
			return false;
		};

		public delegate bool CG_RequestUnityStagePlayCountRefillByJewelCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestUnityStagePlayCountRefillByJewelCancelDelegate CG_RequestUnityStagePlayCountRefillByJewelCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestExplorerStagePlayCountRefillByJewelOKDelegate(HostID remote,RmiContext rmiContext,int ownJewel);	

		public CG_RequestExplorerStagePlayCountRefillByJewelOKDelegate CG_RequestExplorerStagePlayCountRefillByJewelOK = (remote, rmiContext, ownJewel) =>
		{
			return false;
		};

		public delegate bool CG_RequestExplorerStagePlayCountRefillByJewelCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestExplorerStagePlayCountRefillByJewelCancelDelegate CG_RequestExplorerStagePlayCountRefillByJewelCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Combines the week, unity and explorer stage lists in one reply. Each level and play
		/// count belongs to the list just before it.
		/// </summary>
		public delegate bool CG_RequestOwnSpecialStageInfosOKDelegate(HostID remote,RmiContext rmiContext,List<StageInfo> weekStageList,BattleStageLevel weekStageLevel,short weektotalPlayCount,List<StageInfo> unityStageList,BattleStageLevel unityStageLevel,short unitytotalPlayCount,List<ExplorerStageInfo> explorerStageList,BattleStageLevel explorerStageLevel,short explorertotalPlayCount);	

		/// <summary>
		/// The nine values form three groups of list, BattleStageLevel and short play count, in
		/// week, unity, explorer order. Since the level and count types repeat, a group read from
		/// the wrong position still compiles. The explorer list holds ExplorerStageInfo, the other
		/// two hold StageInfo.
		/// </summary>
		public CG_RequestOwnSpecialStageInfosOKDelegate CG_RequestOwnSpecialStageInfosOK = (remote, rmiContext, weekStageList, weekStageLevel, weektotalPlayCount, unityStageList, unityStageLevel, unitytotalPlayCount, explorerStageList, explorerStageLevel, explorertotalPlayCount) =>
		{
			return false;
		};

		public delegate bool CG_RequestOwnSpecialStageInfosCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestOwnSpecialStageInfosCancelDelegate CG_RequestOwnSpecialStageInfosCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestTutorialBattleStageCompleteOKDelegate(HostID remote,RmiContext rmiContext,List<ItemResultInfo> itemResultInfoList);	

		public CG_RequestTutorialBattleStageCompleteOKDelegate CG_RequestTutorialBattleStageCompleteOK = (remote, rmiContext, itemResultInfoList) =>
		{
			return false;
		};

		public delegate bool CG_RequestTutorialBattleStageCompleteCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestTutorialBattleStageCompleteCancelDelegate CG_RequestTutorialBattleStageCompleteCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// One bool per tutorial battle stage, in list order.
		/// </summary>
		public delegate bool CG_RequestTutorialBattleStageCompleteStatusOKDelegate(HostID remote,RmiContext rmiContext,List<bool> statusList);	

		public CG_RequestTutorialBattleStageCompleteStatusOKDelegate CG_RequestTutorialBattleStageCompleteStatusOK = (remote, rmiContext, statusList) =>
		{
			return false;
		};

		public delegate bool CG_RequestTutorialBattleStageCompleteStatusCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestTutorialBattleStageCompleteStatusCancelDelegate CG_RequestTutorialBattleStageCompleteStatusCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestUserUUIDByNicknameOKDelegate(HostID remote,RmiContext rmiContext,System.Guid uuid);	

		public CG_RequestUserUUIDByNicknameOKDelegate CG_RequestUserUUIDByNicknameOK = (remote, rmiContext, uuid) =>
		{
			return false;
		};

		public delegate bool CG_RequestUserUUIDByNicknameCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestUserUUIDByNicknameCancelDelegate CG_RequestUserUUIDByNicknameCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleLobbyInfoOKDelegate(HostID remote,RmiContext rmiContext,GuildBattleLobbyInfo lobbyInfo);	

		public CG_RequestGuildBattleLobbyInfoOKDelegate CG_RequestGuildBattleLobbyInfoOK = (remote, rmiContext, lobbyInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleLobbyInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildBattleLobbyInfoCancelDelegate CG_RequestGuildBattleLobbyInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleHistoryOKDelegate(HostID remote,RmiContext rmiContext,List<GuildBattleHistoryInfo> historyList);	

		public CG_RequestGuildBattleHistoryOKDelegate CG_RequestGuildBattleHistoryOK = (remote, rmiContext, historyList) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleHistoryCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildBattleHistoryCancelDelegate CG_RequestGuildBattleHistoryCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleTopRankerListOKDelegate(HostID remote,RmiContext rmiContext,bool isTop,List<GuildBattleRankInfo> rankerList);	

		/// <summary>
		/// isTop precedes the ranker list.
		/// </summary>
		public CG_RequestGuildBattleTopRankerListOKDelegate CG_RequestGuildBattleTopRankerListOK = (remote, rmiContext, isTop, rankerList) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleTopRankerListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildBattleTopRankerListCancelDelegate CG_RequestGuildBattleTopRankerListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleReadyInfoOKDelegate(HostID remote,RmiContext rmiContext,GuildBattleReadyInfo readyInfo);	

		public CG_RequestGuildBattleReadyInfoOKDelegate CG_RequestGuildBattleReadyInfoOK = (remote, rmiContext, readyInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleReadyInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildBattleReadyInfoCancelDelegate CG_RequestGuildBattleReadyInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleBuyBuffOKDelegate(HostID remote,RmiContext rmiContext,int guildBattleBuffIndex,int useGuildMoney,int ownerGuildMoney);	

		/// <summary>
		/// useGuildMoney and ownerGuildMoney are adjacent ints; the amount used comes first.
		/// </summary>
		public CG_RequestGuildBattleBuyBuffOKDelegate CG_RequestGuildBattleBuyBuffOK = (remote, rmiContext, guildBattleBuffIndex, useGuildMoney, ownerGuildMoney) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleBuyBuffCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildBattleBuyBuffCancelDelegate CG_RequestGuildBattleBuyBuffCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleOpenSlotOKDelegate(HostID remote,RmiContext rmiContext,short stageIndex,int useGuildJewel,int ownerGuildJewel);	

		/// <summary>
		/// Same pattern as the buff purchase, with a short stage index first and two jewel ints
		/// after it.
		/// </summary>
		public CG_RequestGuildBattleOpenSlotOKDelegate CG_RequestGuildBattleOpenSlotOK = (remote, rmiContext, stageIndex, useGuildJewel, ownerGuildJewel) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleOpenSlotCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildBattleOpenSlotCancelDelegate CG_RequestGuildBattleOpenSlotCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleMemberUnitInfoOKDelegate(HostID remote,RmiContext rmiContext,System.Guid memberUUID,GuildBattleMemberDefenceTeamInfo teamInfo);	

		public CG_RequestGuildBattleMemberUnitInfoOKDelegate CG_RequestGuildBattleMemberUnitInfoOK = (remote, rmiContext, memberUUID, teamInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleMemberUnitInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildBattleMemberUnitInfoCancelDelegate CG_RequestGuildBattleMemberUnitInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleJoinOKDelegate(HostID remote,RmiContext rmiContext,GuildBattleMatchStatus joinStatus,GuildBattleLobbyInfo lobbyInfo);	

		public CG_RequestGuildBattleJoinOKDelegate CG_RequestGuildBattleJoinOK = (remote, rmiContext, joinStatus, lobbyInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleJoinCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildBattleJoinCancelDelegate CG_RequestGuildBattleJoinCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleDefenseInfoOKDelegate(HostID remote,RmiContext rmiContext,GuildBattleDefenseInfo defenseInfo);	

		public CG_RequestGuildBattleDefenseInfoOKDelegate CG_RequestGuildBattleDefenseInfoOK = (remote, rmiContext, defenseInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleDefenseInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildBattleDefenseInfoCancelDelegate CG_RequestGuildBattleDefenseInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleDefenseRoughInfoOKDelegate(HostID remote,RmiContext rmiContext,GuildBattleRoughStatusInfo defenseInfo);	

		public CG_RequestGuildBattleDefenseRoughInfoOKDelegate CG_RequestGuildBattleDefenseRoughInfoOK = (remote, rmiContext, defenseInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleDefenseRoughInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildBattleDefenseRoughInfoCancelDelegate CG_RequestGuildBattleDefenseRoughInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleMatchStartOKDelegate(HostID remote,RmiContext rmiContext,List<GuildBattleOpponentInfo> guildBattleOpponentInfoList);	

		/// <summary>
		/// The dummy match start below sends the same list type.
		/// </summary>
		public CG_RequestGuildBattleMatchStartOKDelegate CG_RequestGuildBattleMatchStartOK = (remote, rmiContext, guildBattleOpponentInfoList) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleMatchStartCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildBattleMatchStartCancelDelegate CG_RequestGuildBattleMatchStartCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleMatchClearOKDelegate(HostID remote,RmiContext rmiContext,short point);	

		/// <summary>
		/// point is a short.
		/// </summary>
		public CG_RequestGuildBattleMatchClearOKDelegate CG_RequestGuildBattleMatchClearOK = (remote, rmiContext, point) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleMatchClearCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildBattleMatchClearCancelDelegate CG_RequestGuildBattleMatchClearCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleContributeOKDelegate(HostID remote,RmiContext rmiContext,System.Guid guildUUID,List<GuildBattleMemberContributeData> memberList);	

		public CG_RequestGuildBattleContributeOKDelegate CG_RequestGuildBattleContributeOK = (remote, rmiContext, guildUUID, memberList) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleContributeCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildBattleContributeCancelDelegate CG_RequestGuildBattleContributeCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleJoinAcceptOKDelegate(HostID remote,RmiContext rmiContext);	

		public CG_RequestGuildBattleJoinAcceptOKDelegate CG_RequestGuildBattleJoinAcceptOK = (remote, rmiContext) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleJoinAcceptCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildBattleJoinAcceptCancelDelegate CG_RequestGuildBattleJoinAcceptCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// The string arguments may be null or empty. Check findUser before using the name or
		/// experience.
		/// </summary>
		public delegate bool CG_ReuqestChannelUserListOKDelegate(HostID remote,RmiContext rmiContext,string fenretoPlayerID,bool findUser,string UserName,int userExp);	

		public CG_ReuqestChannelUserListOKDelegate CG_ReuqestChannelUserListOK = (remote, rmiContext, fenretoPlayerID, findUser, UserName, userExp) =>
		{
			return false;
		};

		public delegate bool CG_ReuqestChannelUserListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_ReuqestChannelUserListCancelDelegate CG_ReuqestChannelUserListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleMatchStartDumyOKDelegate(HostID remote,RmiContext rmiContext,List<GuildBattleOpponentInfo> guildBattleOpponentInfoList);	

		public CG_RequestGuildBattleMatchStartDumyOKDelegate CG_RequestGuildBattleMatchStartDumyOK = (remote, rmiContext, guildBattleOpponentInfoList) =>
		{
			return false;
		};

		public delegate bool CG_RequestGuildBattleMatchStartDumyCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestGuildBattleMatchStartDumyCancelDelegate CG_RequestGuildBattleMatchStartDumyCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestOwnInfiniteTowerInfoOKDelegate(HostID remote,RmiContext rmiContext,InfiniteTowerStageInfo info,StaminaInfo staminaInfo);	

		public CG_RequestOwnInfiniteTowerInfoOKDelegate CG_RequestOwnInfiniteTowerInfoOK = (remote, rmiContext, info, staminaInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestOwnInfiniteTowerInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestOwnInfiniteTowerInfoCancelDelegate CG_RequestOwnInfiniteTowerInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestInfiniteTowerStartOKDelegate(HostID remote,RmiContext rmiContext,InfiniteTowerProperty prop,short stage,StaminaInfo staminaInfo);	

		/// <summary>
		/// stage is a short here, unlike the int stage in the story start reply.
		/// </summary>
		public CG_RequestInfiniteTowerStartOKDelegate CG_RequestInfiniteTowerStartOK = (remote, rmiContext, prop, stage, staminaInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestInfiniteTowerStartCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestInfiniteTowerStartCancelDelegate CG_RequestInfiniteTowerStartCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestInfiniteTowerClearOKDelegate(HostID remote,RmiContext rmiContext,InfiniteTowerStageClearInfo clearInfo);	

		public CG_RequestInfiniteTowerClearOKDelegate CG_RequestInfiniteTowerClearOK = (remote, rmiContext, clearInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestInfiniteTowerClearCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestInfiniteTowerClearCancelDelegate CG_RequestInfiniteTowerClearCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestRouletteInfoOKDelegate(HostID remote,RmiContext rmiContext,RouletteInfo rouletteInfo);	

		public CG_RequestRouletteInfoOKDelegate CG_RequestRouletteInfoOK = (remote, rmiContext, rouletteInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestRouletteInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestRouletteInfoCancelDelegate CG_RequestRouletteInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestRoulettePlayOKDelegate(HostID remote,RmiContext rmiContext,short rouletteSeq,RouletteInfo rouletteInfo,long ownGold);	

		/// <summary>
		/// rouletteSeq is a short, and gold is the long balance.
		/// </summary>
		public CG_RequestRoulettePlayOKDelegate CG_RequestRoulettePlayOK = (remote, rmiContext, rouletteSeq, rouletteInfo, ownGold) =>
		{
			return false;
		};

		public delegate bool CG_RequestRoulettePlayCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestRoulettePlayCancelDelegate CG_RequestRoulettePlayCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// Both strings come from the server and are passed through unchanged.
		/// </summary>
		public delegate bool CG_RequestCrossPromotionOKDelegate(HostID remote,RmiContext rmiContext,string targetPID,string achievementCode);	

		public CG_RequestCrossPromotionOKDelegate CG_RequestCrossPromotionOK = (remote, rmiContext, targetPID, achievementCode) =>
		{
			return false;
		};

		public delegate bool CG_RequestCrossPromotionCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestCrossPromotionCancelDelegate CG_RequestCrossPromotionCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestOpenContentSaveOKDelegate(HostID remote,RmiContext rmiContext);	

		public CG_RequestOpenContentSaveOKDelegate CG_RequestOpenContentSaveOK = (remote, rmiContext) =>
		{
			return false;
		};

		public delegate bool CG_RequestOpenContentSaveCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestOpenContentSaveCancelDelegate CG_RequestOpenContentSaveCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_BuyShopItemOKDelegate(HostID remote,RmiContext rmiContext,int buyId,ItemResultInfo resultInfo,short bonusMultiplyValue,int ownJewel,int ownFriendPoint);	

		/// <summary>
		/// bonusMultiplyValue is a short as in the unit enhance reply. ownFriendPoint is the same
		/// int the friend-point replies carry.
		/// </summary>
		public CG_BuyShopItemOKDelegate CG_BuyShopItemOK = (remote, rmiContext, buyId, resultInfo, bonusMultiplyValue, ownJewel, ownFriendPoint) =>
		{
			return false;
		};

		public delegate bool CG_BuyShopItemCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_BuyShopItemCancelDelegate CG_BuyShopItemCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestExplorerStageClearByClearTicketOKDelegate(HostID remote,RmiContext rmiContext,List<ExplorerStageClearByTicketInfo> clearInfoList,StaminaInfo staminaInfo,int ownClearTicketCount,int ownJewel);	

		public CG_RequestExplorerStageClearByClearTicketOKDelegate CG_RequestExplorerStageClearByClearTicketOK = (remote, rmiContext, clearInfoList, staminaInfo, ownClearTicketCount, ownJewel) =>
		{
			return false;
		};

		public delegate bool CG_RequestExplorerStageClearByClearTicketCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestExplorerStageClearByClearTicketCancelDelegate CG_RequestExplorerStageClearByClearTicketCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestFoodEatingOKDelegate(HostID remote,RmiContext rmiContext,GameUnitLevelUpInfo unitLevelUpInfo,List<GameItemInfo> useItemList);	

		/// <summary>
		/// Used items come back as GameItemInfo, the type of the item inventory list.
		/// </summary>
		public CG_RequestFoodEatingOKDelegate CG_RequestFoodEatingOK = (remote, rmiContext, unitLevelUpInfo, useItemList) =>
		{
			return false;
		};

		public delegate bool CG_RequestFoodEatingCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestFoodEatingCancelDelegate CG_RequestFoodEatingCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestAllGameTeamInfoOKDelegate(HostID remote,RmiContext rmiContext,List<GameTeamInfoData> allGameTeamInfoList);	

		public CG_RequestAllGameTeamInfoOKDelegate CG_RequestAllGameTeamInfoOK = (remote, rmiContext, allGameTeamInfoList) =>
		{
			return false;
		};

		public delegate bool CG_RequestAllGameTeamInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestAllGameTeamInfoCancelDelegate CG_RequestAllGameTeamInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestPremiumServiceRewardOKDelegate(HostID remote,RmiContext rmiContext,int ownJewel);	

		/// <summary>
		/// Only the jewel balance comes back.
		/// </summary>
		public CG_RequestPremiumServiceRewardOKDelegate CG_RequestPremiumServiceRewardOK = (remote, rmiContext, ownJewel) =>
		{
			return false;
		};

		public delegate bool CG_RequestPremiumServiceRewardCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestPremiumServiceRewardCancelDelegate CG_RequestPremiumServiceRewardCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestChannelJoinOKDelegate(HostID remote,RmiContext rmiContext,short channel);	

		/// <summary>
		/// channel is a short.
		/// </summary>
		public CG_RequestChannelJoinOKDelegate CG_RequestChannelJoinOK = (remote, rmiContext, channel) =>
		{
			return false;
		};

		public delegate bool CG_RequestChannelJoinCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestChannelJoinCancelDelegate CG_RequestChannelJoinCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestChannelChatEnterOKDelegate(HostID remote,RmiContext rmiContext,List<ChannelChatInfo> chatList);	

		public CG_RequestChannelChatEnterOKDelegate CG_RequestChannelChatEnterOK = (remote, rmiContext, chatList) =>
		{
			return false;
		};

		public delegate bool CG_RequestChannelChatEnterCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestChannelChatEnterCancelDelegate CG_RequestChannelChatEnterCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestChannelChatListOKDelegate(HostID remote,RmiContext rmiContext,List<ChannelChatInfo> chatList);	

		/// <summary>
		/// Chat enter and chat list both send List&lt;ChannelChatInfo&gt;.
		/// </summary>
		public CG_RequestChannelChatListOKDelegate CG_RequestChannelChatListOK = (remote, rmiContext, chatList) =>
		{
			return false;
		};

		public delegate bool CG_RequestChannelChatListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestChannelChatListCancelDelegate CG_RequestChannelChatListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestRestaurantInfoOKDelegate(HostID remote,RmiContext rmiContext,List<RestaurantInfo> restaurantInfoList);	

		public CG_RequestRestaurantInfoOKDelegate CG_RequestRestaurantInfoOK = (remote, rmiContext, restaurantInfoList) =>
		{
			return false;
		};

		public delegate bool CG_RequestRestaurantInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestRestaurantInfoCancelDelegate CG_RequestRestaurantInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestRestaurantMakeOKDelegate(HostID remote,RmiContext rmiContext);	

		public CG_RequestRestaurantMakeOKDelegate CG_RequestRestaurantMakeOK = (remote, rmiContext) =>
		{
			return false;
		};

		public delegate bool CG_RequestRestaurantMakeCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestRestaurantMakeCancelDelegate CG_RequestRestaurantMakeCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestRestaurantRewardOKDelegate(HostID remote,RmiContext rmiContext,ItemResultInfo itemResultInfo);	

		public CG_RequestRestaurantRewardOKDelegate CG_RequestRestaurantRewardOK = (remote, rmiContext, itemResultInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestRestaurantRewardCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestRestaurantRewardCancelDelegate CG_RequestRestaurantRewardCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestRestaurantImmediatelyRewardOKDelegate(HostID remote,RmiContext rmiContext,ItemResultInfo itemResultInfo,int ownJewel);	

		/// <summary>
		/// The immediate reward adds the jewel balance to the ItemResultInfo that the normal reward
		/// sends.
		/// </summary>
		public CG_RequestRestaurantImmediatelyRewardOKDelegate CG_RequestRestaurantImmediatelyRewardOK = (remote, rmiContext, itemResultInfo, ownJewel) =>
		{
			return false;
		};

		public delegate bool CG_RequestRestaurantImmediatelyRewardCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestRestaurantImmediatelyRewardCancelDelegate CG_RequestRestaurantImmediatelyRewardCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestMercenarySubmitOKDelegate(HostID remote,RmiContext rmiContext,System.Guid MercenaryUUID,int rewardGold);	

		/// <summary>
		/// rewardGold is an int with no gold balance beside it. The release reply does the same.
		/// </summary>
		public CG_RequestMercenarySubmitOKDelegate CG_RequestMercenarySubmitOK = (remote, rmiContext, MercenaryUUID, rewardGold) =>
		{
			return false;
		};

		public delegate bool CG_RequestMercenarySubmitCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestMercenarySubmitCancelDelegate CG_RequestMercenarySubmitCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestMercenaryUseOKDelegate(HostID remote,RmiContext rmiContext,int ownFriendPoint);	

		/// <summary>
		/// Only the friend-point balance comes back.
		/// </summary>
		public CG_RequestMercenaryUseOKDelegate CG_RequestMercenaryUseOK = (remote, rmiContext, ownFriendPoint) =>
		{
			return false;
		};

		public delegate bool CG_RequestMercenaryUseCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestMercenaryUseCancelDelegate CG_RequestMercenaryUseCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestMercenaryInfoOKDelegate(HostID remote,RmiContext rmiContext,MercenaryInfo info);	

		public CG_RequestMercenaryInfoOKDelegate CG_RequestMercenaryInfoOK = (remote, rmiContext, info) =>
		{
			return false;
		};

		public delegate bool CG_RequestMercenaryInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestMercenaryInfoCancelDelegate CG_RequestMercenaryInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestMercenaryReleaseOKDelegate(HostID remote,RmiContext rmiContext,int rewardGold);	

		public CG_RequestMercenaryReleaseOKDelegate CG_RequestMercenaryReleaseOK = (remote, rmiContext, rewardGold) =>
		{
			return false;
		};

		public delegate bool CG_RequestMercenaryReleaseCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestMercenaryReleaseCancelDelegate CG_RequestMercenaryReleaseCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestDecorationInfoOKDelegate(HostID remote,RmiContext rmiContext,List<DecorationInfo> decoration);	

		public CG_RequestDecorationInfoOKDelegate CG_RequestDecorationInfoOK = (remote, rmiContext, decoration) =>
		{
			return false;
		};

		public delegate bool CG_RequestDecorationInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestDecorationInfoCancelDelegate CG_RequestDecorationInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// ownMoney is an int whose currency depends on type. Route it by the ItemType value rather
		/// than assuming gold.
		/// </summary>
		public delegate bool CG_RequestMaterialCombineOKDelegate(HostID remote,RmiContext rmiContext,int combineItem,int combineItem_Count,int rewardItem,int rewardItem_Count,ItemType type,int ownMoney);	

		public CG_RequestMaterialCombineOKDelegate CG_RequestMaterialCombineOK = (remote, rmiContext, combineItem, combineItem_Count, rewardItem, rewardItem_Count, type, ownMoney) =>
		{
			return false;
		};

		public delegate bool CG_RequestMaterialCombineCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestMaterialCombineCancelDelegate CG_RequestMaterialCombineCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestVisitLobbyInfoOKDelegate(HostID remote,RmiContext rmiContext,VisitLobbyInfo lobbyInfo);	

		public CG_RequestVisitLobbyInfoOKDelegate CG_RequestVisitLobbyInfoOK = (remote, rmiContext, lobbyInfo) =>
		{
			return false;
		};

		public delegate bool CG_RequestVisitLobbyInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestVisitLobbyInfoCancelDelegate CG_RequestVisitLobbyInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// This sequence index is an sbyte, while CG_RequestTutorialSequenceUpdateOK sends a short.
		/// </summary>
		public delegate bool CG_RequestTutorialSoulListSequcenceOKDelegate(HostID remote,RmiContext rmiContext,sbyte sequenceIndex);	

		public CG_RequestTutorialSoulListSequcenceOKDelegate CG_RequestTutorialSoulListSequcenceOK = (remote, rmiContext, sequenceIndex) =>
		{
			return false;
		};

		public delegate bool CG_RequestTutorialSoulListSequcenceCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestTutorialSoulListSequcenceCancelDelegate CG_RequestTutorialSoulListSequcenceCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestTutorialSoulListSequcenceUpdateOKDelegate(HostID remote,RmiContext rmiContext);	

		public CG_RequestTutorialSoulListSequcenceUpdateOKDelegate CG_RequestTutorialSoulListSequcenceUpdateOK = (remote, rmiContext) =>
		{
			return false;
		};

		public delegate bool CG_RequestTutorialSoulListSequcenceUpdateCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestTutorialSoulListSequcenceUpdateCancelDelegate CG_RequestTutorialSoulListSequcenceUpdateCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestFriendListOKDelegate(HostID remote,RmiContext rmiContext,List<FriendInfo> friendInfoList);	

		public CG_RequestFriendListOKDelegate CG_RequestFriendListOK = (remote, rmiContext, friendInfoList) =>
		{
			return false;
		};

		public delegate bool CG_RequestFriendListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestFriendListCancelDelegate CG_RequestFriendListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestFriendRecommendListOKDelegate(HostID remote,RmiContext rmiContext,List<FriendInfo> requestFriendList,List<FriendInfo> recommendFriendList);	

		/// <summary>
		/// Both lists are List&lt;FriendInfo&gt;, so swapping them compiles. Requests come first.
		/// </summary>
		public CG_RequestFriendRecommendListOKDelegate CG_RequestFriendRecommendListOK = (remote, rmiContext, requestFriendList, recommendFriendList) =>
		{
			return false;
		};

		public delegate bool CG_RequestFriendRecommendListCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestFriendRecommendListCancelDelegate CG_RequestFriendRecommendListCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestFriendSearchNameOKDelegate(HostID remote,RmiContext rmiContext,List<FriendInfo> searchUserList);	

		public CG_RequestFriendSearchNameOKDelegate CG_RequestFriendSearchNameOK = (remote, rmiContext, searchUserList) =>
		{
			return false;
		};

		public delegate bool CG_RequestFriendSearchNameCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestFriendSearchNameCancelDelegate CG_RequestFriendSearchNameCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestFriendApplyOKDelegate(HostID remote,RmiContext rmiContext,System.Guid targetUUID);	

		/// <summary>
		/// Apply, approve, refuse and remove all return only targetUUID, with identical parameter
		/// lists.
		/// </summary>
		public CG_RequestFriendApplyOKDelegate CG_RequestFriendApplyOK = (remote, rmiContext, targetUUID) =>
		{
			return false;
		};

		public delegate bool CG_RequestFriendApplyCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestFriendApplyCancelDelegate CG_RequestFriendApplyCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestFriendFacebookApplyOKDelegate(HostID remote,RmiContext rmiContext,string fenretoPID);	

		/// <summary>
		/// This returns a string fenretoPID instead of the Guid the other friend replies use.
		/// </summary>
		public CG_RequestFriendFacebookApplyOKDelegate CG_RequestFriendFacebookApplyOK = (remote, rmiContext, fenretoPID) =>
		{
			return false;
		};

		public delegate bool CG_RequestFriendFacebookApplyCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestFriendFacebookApplyCancelDelegate CG_RequestFriendFacebookApplyCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestFriendApproveOKDelegate(HostID remote,RmiContext rmiContext,System.Guid targetUUID);	

		public CG_RequestFriendApproveOKDelegate CG_RequestFriendApproveOK = (remote, rmiContext, targetUUID) =>
		{
			return false;
		};

		public delegate bool CG_RequestFriendApproveCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestFriendApproveCancelDelegate CG_RequestFriendApproveCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestFriendRefuseOKDelegate(HostID remote,RmiContext rmiContext,System.Guid targetUUID);	

		public CG_RequestFriendRefuseOKDelegate CG_RequestFriendRefuseOK = (remote, rmiContext, targetUUID) =>
		{
			return false;
		};

		public delegate bool CG_RequestFriendRefuseCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestFriendRefuseCancelDelegate CG_RequestFriendRefuseCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestFriendRemoveOKDelegate(HostID remote,RmiContext rmiContext,System.Guid targetUUID);	

		public CG_RequestFriendRemoveOKDelegate CG_RequestFriendRemoveOK = (remote, rmiContext, targetUUID) =>
		{
			return false;
		};

		public delegate bool CG_RequestFriendRemoveCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestFriendRemoveCancelDelegate CG_RequestFriendRemoveCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		/// <summary>
		/// getPoint is the amount gained this time and ownFriendPoint is the total after it.
		/// </summary>
		public delegate bool CG_RequestFriendPointSendOKDelegate(HostID remote,RmiContext rmiContext,System.Guid targetUUID,int getPoint,int ownFriendPoint);	

		public CG_RequestFriendPointSendOKDelegate CG_RequestFriendPointSendOK = (remote, rmiContext, targetUUID, getPoint, ownFriendPoint) =>
		{
			return false;
		};

		public delegate bool CG_RequestFriendPointSendCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestFriendPointSendCancelDelegate CG_RequestFriendPointSendCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestFriendPointRewardOKDelegate(HostID remote,RmiContext rmiContext,System.Guid targetUUID,int getPoint,int ownFriendPoint);	

		/// <summary>
		/// The parameters are identical to the point-send reply above.
		/// </summary>
		public CG_RequestFriendPointRewardOKDelegate CG_RequestFriendPointRewardOK = (remote, rmiContext, targetUUID, getPoint, ownFriendPoint) =>
		{
			return false;
		};

		public delegate bool CG_RequestFriendPointRewardCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestFriendPointRewardCancelDelegate CG_RequestFriendPointRewardCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

		public delegate bool CG_RequestPerfectClearInfoOKDelegate(HostID remote,RmiContext rmiContext,List<PerfectClearInfo> perfectClearInfoList);	

		public CG_RequestPerfectClearInfoOKDelegate CG_RequestPerfectClearInfoOK = (remote, rmiContext, perfectClearInfoList) =>
		{
			return false;
		};

		public delegate bool CG_RequestPerfectClearInfoCancelDelegate(HostID remote,RmiContext rmiContext,PacketError error);	

		public CG_RequestPerfectClearInfoCancelDelegate CG_RequestPerfectClearInfoCancel = (remote, rmiContext, error) =>
		{
			return false;
		};

	}
}
