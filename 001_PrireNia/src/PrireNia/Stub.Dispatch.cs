// Generated in the style of the proxies: the receiving half of PrireNia.Stub. Switch on the RmiID,
// read the arguments in the order the matching Proxy method writes them, call the handler field.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Nettention.Proud;

namespace PrireNia
{
	public partial class Stub
	{
		public override RmiID[] GetRmiIDList { get { return Common.RmiIDList; }}

		/// <summary>
		/// Reads one received message and calls its handler; false (the read offset left as it was) when the
		/// message's RmiID is not one of this stub's.
		/// </summary>
		public override bool ProcessReceivedMessage(ReceivedMessage pa, object hostTag)
		{
			// The sender's HostID is taken once and passed as the first argument of every handler
			// below. hostTag, by contrast, reaches only __Call and the profiling summaries built
			// there; no handler in this switch receives it, so a handler that needs it would need
			// a new parameter on both sides.
			HostID __remote = pa.RemoteHostID;
			Message __msg = pa.GetReadOnlyMessage();
			// Saved before the RmiID is consumed, so the default branch can rewind to it. A
			// matched case never restores it: after a handled message the offset is left wherever
			// that case's last field read ended, which is the end of the payload only if the
			// sender wrote nothing extra.
			int __orgReadOffset = __msg.ReadOffset;
			// This one context value goes to every handler; nothing in the method derives it from
			// the received message. Editing it here changes what all handlers are told, and no
			// case can pass a different one without its own local.
			RmiContext __ctx = RmiContext.ReliableSend;
			RmiID __rmiID;
			// The RmiID is the first field of every message this stub accepts. Each case's reads
			// begin right after it, so the first Read in a case takes the sender's first argument,
			// the second Read its second argument, and so on.
			__msg.Read(out __rmiID);
			// Case labels must be distinct constants, so each Common RmiID can appear only once.
			// Each case body sits in its own braces; without them all sections of a switch share
			// one scope, and the repeated declarations of error, ownGold, staminaInfo and the rest
			// would not compile.
			switch (__rmiID)
			{
			case Common.GC_ForceLogout:
			{
				// A lone PacketError with nothing after it. No read in this switch depends on a
				// value read earlier, and nothing after the last field is checked, so a field a
				// sender appended here would stay unread at the end of the message without any
				// error.
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				// The lambda captures the locals just read, and __Call runs it at once on this
				// thread, so the handler sees exactly those values. The string is only the name
				// handed to the profiling summaries and plays no part in picking the handler. The
				// handler's bool result is discarded, so this case returns true whatever the
				// handler reports.
				__Call(__rmiID, "GC_ForceLogout", __remote, hostTag, () => GC_ForceLogout(__remote, __ctx, error));
			}
			break;
			// Differs from CG_LoginInstantlyOK only by the trailing openContentValue. Both start
			// with a GameLoginInfo and a LoginUserType, so a message sent under the wrong one of
			// these two RmiIDs would either leave a long unread or try to read a long that was
			// never written.
			case Common.CG_LoginOK:
			{
				GameLoginInfo loginInfo; EvvaTec.Marshaler.Read(__msg, out loginInfo);
				LoginUserType userType; EvvaTec.Marshaler.Read(__msg, out userType);
				// The two game types above go through EvvaTec.Marshaler while this long goes
				// through the Proud marshaler. For each field the reading marshaler and type have
				// to match what the writer used, or every later read in the message starts at the
				// wrong position.
				long openContentValue; Nettention.Proud.Marshaler.Read(__msg, out openContentValue);
				__Call(__rmiID, "CG_LoginOK", __remote, hostTag, () => CG_LoginOK(__remote, __ctx, loginInfo, userType, openContentValue));
			}
			break;
			case Common.CG_LoginCancel:
			{
				// Cancel layout: one PacketError read through EvvaTec.Marshaler and a handler
				// taking (remote, ctx, error). Every other *Cancel case in this switch repeats
				// this exact shape; only the RmiID, the name string and the handler change, so a
				// new Cancel can be copied from any of them.
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_LoginCancel", __remote, hostTag, () => CG_LoginCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_LoginInstantlyOK:
			{
				// Same first two fields as CG_LoginOK but no openContentValue; reading stops after
				// userType, so this handler has one argument fewer than its CG_LoginOK
				// counterpart.
				GameLoginInfo loginInfo; EvvaTec.Marshaler.Read(__msg, out loginInfo);
				LoginUserType userType; EvvaTec.Marshaler.Read(__msg, out userType);
				__Call(__rmiID, "CG_LoginInstantlyOK", __remote, hostTag, () => CG_LoginInstantlyOK(__remote, __ctx, loginInfo, userType));
			}
			break;
			case Common.CG_LoginInstantlyCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_LoginInstantlyCancel", __remote, hostTag, () => CG_LoginInstantlyCancel(__remote, __ctx, error));
			}
			break;
			// No CG_LogoutOK case exists in this switch, so this refusal is the only
			// logout-related reply that this stub will dispatch; a success reply for logout would
			// fall through to the default branch and return false.
			case Common.CG_LogoutCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_LogoutCancel", __remote, hostTag, () => CG_LogoutCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_HeartbeatOK:
			{
				// Carries only a StaminaInfo. Many replies below carry one too, most often as
				// their last field, though CG_BuyStaminaOK reads it first and
				// CG_RequestArenaInfoOK and CG_RequestExplorerStageClearByClearTicketOK read
				// further fields after it.
				StaminaInfo staminaInfo; EvvaTec.Marshaler.Read(__msg, out staminaInfo);
				__Call(__rmiID, "CG_HeartbeatOK", __remote, hostTag, () => CG_HeartbeatOK(__remote, __ctx, staminaInfo));
			}
			break;
			case Common.CG_HeartbeatCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_HeartbeatCancel", __remote, hostTag, () => CG_HeartbeatCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RegisterUserOK:
			{
				// One AuthUserInfo and nothing else. The auth reply that sits near the billing
				// cases reads the same single AuthUserInfo, so both handlers receive the same type
				// with the same layout.
				AuthUserInfo user; EvvaTec.Marshaler.Read(__msg, out user);
				__Call(__rmiID, "CG_RegisterUserOK", __remote, hostTag, () => CG_RegisterUserOK(__remote, __ctx, user));
			}
			break;
			case Common.CG_RegisterUserCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RegisterUserCancel", __remote, hostTag, () => CG_RegisterUserCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RegisterNicknameOK:
			{
				// Nothing follows the RmiID, so no read happens and the offset ends right after
				// it; the handler is called with only the sender and context. The other field-less
				// cases further down behave the same way.
				__Call(__rmiID, "CG_RegisterNicknameOK", __remote, hostTag, () => CG_RegisterNicknameOK(__remote, __ctx));
			}
			break;
			case Common.CG_RegisterNicknameCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RegisterNicknameCancel", __remote, hostTag, () => CG_RegisterNicknameCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestOwnMoneyInfoOK:
			{
				// Gold is a 64-bit long and the other three 32-bit ints, in the order gold, jewel,
				// topaz, ruby. That is not PriceType's order (Gold, Jewel, Ruby, Topaz); a sender
				// following the enum would put ruby third and the handler would silently receive
				// topaz and ruby swapped, since both are ints.
				long ownGold; Nettention.Proud.Marshaler.Read(__msg, out ownGold);
				int ownJewel; Nettention.Proud.Marshaler.Read(__msg, out ownJewel);
				int ownTopaz; Nettention.Proud.Marshaler.Read(__msg, out ownTopaz);
				int ownRuby; Nettention.Proud.Marshaler.Read(__msg, out ownRuby);
				__Call(__rmiID, "CG_RequestOwnMoneyInfoOK", __remote, hostTag, () => CG_RequestOwnMoneyInfoOK(__remote, __ctx, ownGold, ownJewel, ownTopaz, ownRuby));
			}
			break;
			case Common.CG_RequestOwnMoneyInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestOwnMoneyInfoCancel", __remote, hostTag, () => CG_RequestOwnMoneyInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.GC_NotifyUserExpUpdate:
			{
				// A single int and nothing else; this case carries no level, which arrives
				// separately through GC_NotifyUserLevelUp together with a UserLevelUpInfo and a
				// StaminaInfo.
				int currentExp; Nettention.Proud.Marshaler.Read(__msg, out currentExp);
				__Call(__rmiID, "GC_NotifyUserExpUpdate", __remote, hostTag, () => GC_NotifyUserExpUpdate(__remote, __ctx, currentExp));
			}
			break;
			case Common.GC_NotifyUserLevelUp:
			{
				// The level-up record is read before the StaminaInfo; both are game types, so both
				// go through EvvaTec.Marshaler, and their order is the only thing that separates
				// them on the wire.
				UserLevelUpInfo levelUpInfo; EvvaTec.Marshaler.Read(__msg, out levelUpInfo);
				StaminaInfo staminaInfo; EvvaTec.Marshaler.Read(__msg, out staminaInfo);
				__Call(__rmiID, "GC_NotifyUserLevelUp", __remote, hostTag, () => GC_NotifyUserLevelUp(__remote, __ctx, levelUpInfo, staminaInfo));
			}
			break;
			case Common.GC_NotifyUserVIPExpUpdate:
			{
				int vipExp; Nettention.Proud.Marshaler.Read(__msg, out vipExp);
				// The bool goes through the Proud marshaler and, like every field here, is read
				// unconditionally: the StaminaInfo after it is read whether levelUp is true or
				// false, so the sender has to write a StaminaInfo in both cases.
				bool levelUp; Nettention.Proud.Marshaler.Read(__msg, out levelUp);
				StaminaInfo staminaInfo; EvvaTec.Marshaler.Read(__msg, out staminaInfo);
				__Call(__rmiID, "GC_NotifyUserVIPExpUpdate", __remote, hostTag, () => GC_NotifyUserVIPExpUpdate(__remote, __ctx, vipExp, levelUp, staminaInfo));
			}
			break;
			case Common.CG_RequestOwnStoryStageListOK:
			{
				// The list is read whole by EvvaTec.Marshaler, which handles how many elements
				// follow. Nothing here checks it for null or for zero elements before the handler
				// gets it.
				System.Collections.Generic.List<StoryStageInfo> stageInfo; EvvaTec.Marshaler.Read(__msg, out stageInfo);
				__Call(__rmiID, "CG_RequestOwnStoryStageListOK", __remote, hostTag, () => CG_RequestOwnStoryStageListOK(__remote, __ctx, stageInfo));
			}
			break;
			case Common.CG_RequestOwnStoryStageListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestOwnStoryStageListCancel", __remote, hostTag, () => CG_RequestOwnStoryStageListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestStoryStageStartOK:
			{
				// area and stage are 32-bit ints here, as in the week and unity start replies, but
				// 16-bit shorts in CG_RequestExplorerStageStartOK. Each reply's widths must match
				// its own sender, or stageLevel, ingameMoney and staminaInfo are read from the
				// wrong offset.
				int area; Nettention.Proud.Marshaler.Read(__msg, out area);
				int stage; Nettention.Proud.Marshaler.Read(__msg, out stage);
				BattleStageLevel stageLevel; EvvaTec.Marshaler.Read(__msg, out stageLevel);
				int ingameMoney; Nettention.Proud.Marshaler.Read(__msg, out ingameMoney);
				StaminaInfo staminaInfo; EvvaTec.Marshaler.Read(__msg, out staminaInfo);
				__Call(__rmiID, "CG_RequestStoryStageStartOK", __remote, hostTag, () => CG_RequestStoryStageStartOK(__remote, __ctx, area, stage, stageLevel, ingameMoney, staminaInfo));
			}
			break;
			case Common.CG_RequestStoryStageStartCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestStoryStageStartCancel", __remote, hostTag, () => CG_RequestStoryStageStartCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestStoryStageClearOK:
			{
				// Clear replies for story, explorer, week and unity all use this two-field form: a
				// mode-specific clear info followed by a StaminaInfo. Only the type of the first
				// field differs between them.
				StoryStageClearInfo clearInfo; EvvaTec.Marshaler.Read(__msg, out clearInfo);
				StaminaInfo staminaInfo; EvvaTec.Marshaler.Read(__msg, out staminaInfo);
				__Call(__rmiID, "CG_RequestStoryStageClearOK", __remote, hostTag, () => CG_RequestStoryStageClearOK(__remote, __ctx, clearInfo, staminaInfo));
			}
			break;
			case Common.CG_RequestStoryStageClearCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestStoryStageClearCancel", __remote, hostTag, () => CG_RequestStoryStageClearCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestOwnExplorerStageListOK:
			{
				System.Collections.Generic.List<ExplorerStageInfo> stageInfoList; EvvaTec.Marshaler.Read(__msg, out stageInfoList);
				// The list is followed by the current BattleStageLevel, but unlike the week and
				// unity list replies no totalPlayCount comes after it, so this handler has one
				// argument fewer.
				BattleStageLevel currentStageLevel; EvvaTec.Marshaler.Read(__msg, out currentStageLevel);
				__Call(__rmiID, "CG_RequestOwnExplorerStageListOK", __remote, hostTag, () => CG_RequestOwnExplorerStageListOK(__remote, __ctx, stageInfoList, currentStageLevel));
			}
			break;
			case Common.CG_RequestOwnExplorerStageListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestOwnExplorerStageListCancel", __remote, hostTag, () => CG_RequestOwnExplorerStageListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestExplorerStageStartOK:
			{
				// Shorts, unlike the int area and stage of the story, week and unity start
				// replies; the rest of the layout, level, ingameMoney and stamina, is the same as
				// theirs.
				short area; Nettention.Proud.Marshaler.Read(__msg, out area);
				short stage; Nettention.Proud.Marshaler.Read(__msg, out stage);
				BattleStageLevel stageLevel; EvvaTec.Marshaler.Read(__msg, out stageLevel);
				int ingameMoney; Nettention.Proud.Marshaler.Read(__msg, out ingameMoney);
				StaminaInfo staminaInfo; EvvaTec.Marshaler.Read(__msg, out staminaInfo);
				__Call(__rmiID, "CG_RequestExplorerStageStartOK", __remote, hostTag, () => CG_RequestExplorerStageStartOK(__remote, __ctx, area, stage, stageLevel, ingameMoney, staminaInfo));
			}
			break;
			case Common.CG_RequestExplorerStageStartCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestExplorerStageStartCancel", __remote, hostTag, () => CG_RequestExplorerStageStartCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestExplorerStageClearOK:
			{
				ExplorerStageClearInfo clearInfo; EvvaTec.Marshaler.Read(__msg, out clearInfo);
				StaminaInfo staminaInfo; EvvaTec.Marshaler.Read(__msg, out staminaInfo);
				__Call(__rmiID, "CG_RequestExplorerStageClearOK", __remote, hostTag, () => CG_RequestExplorerStageClearOK(__remote, __ctx, clearInfo, staminaInfo));
			}
			break;
			case Common.CG_RequestExplorerStageClearCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestExplorerStageClearCancel", __remote, hostTag, () => CG_RequestExplorerStageClearCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestOwnWeekStageListOK:
			{
				System.Collections.Generic.List<StageInfo> stageInfoList; EvvaTec.Marshaler.Read(__msg, out stageInfoList);
				BattleStageLevel currentStageLevel; EvvaTec.Marshaler.Read(__msg, out currentStageLevel);
				// A third field after the list and level, the play count as a 16-bit short. The
				// unity list reply has the identical three-field layout with the same StageInfo
				// element type.
				short totalPlayCount; Nettention.Proud.Marshaler.Read(__msg, out totalPlayCount);
				__Call(__rmiID, "CG_RequestOwnWeekStageListOK", __remote, hostTag, () => CG_RequestOwnWeekStageListOK(__remote, __ctx, stageInfoList, currentStageLevel, totalPlayCount));
			}
			break;
			case Common.CG_RequestOwnWeekStageListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestOwnWeekStageListCancel", __remote, hostTag, () => CG_RequestOwnWeekStageListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestWeekStageStartOK:
			{
				// Same five fields and widths as the story start reply: int area, int stage,
				// level, int ingameMoney and stamina, in that order.
				int area; Nettention.Proud.Marshaler.Read(__msg, out area);
				int stage; Nettention.Proud.Marshaler.Read(__msg, out stage);
				BattleStageLevel stageLevel; EvvaTec.Marshaler.Read(__msg, out stageLevel);
				int ingameMoney; Nettention.Proud.Marshaler.Read(__msg, out ingameMoney);
				StaminaInfo staminaInfo; EvvaTec.Marshaler.Read(__msg, out staminaInfo);
				__Call(__rmiID, "CG_RequestWeekStageStartOK", __remote, hostTag, () => CG_RequestWeekStageStartOK(__remote, __ctx, area, stage, stageLevel, ingameMoney, staminaInfo));
			}
			break;
			case Common.CG_RequestWeekStageStartCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestWeekStageStartCancel", __remote, hostTag, () => CG_RequestWeekStageStartCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestWeekStageClearOK:
			{
				WeekStageClearInfo clearInfo; EvvaTec.Marshaler.Read(__msg, out clearInfo);
				StaminaInfo staminaInfo; EvvaTec.Marshaler.Read(__msg, out staminaInfo);
				__Call(__rmiID, "CG_RequestWeekStageClearOK", __remote, hostTag, () => CG_RequestWeekStageClearOK(__remote, __ctx, clearInfo, staminaInfo));
			}
			break;
			case Common.CG_RequestWeekStageClearCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestWeekStageClearCancel", __remote, hostTag, () => CG_RequestWeekStageClearCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestOwnUnityStageListOK:
			{
				// Same element type, order and widths as the week list reply; the two RmiIDs are
				// the only thing that tells these payloads apart, since either case could read the
				// other's bytes without failing.
				System.Collections.Generic.List<StageInfo> stageInfoList; EvvaTec.Marshaler.Read(__msg, out stageInfoList);
				BattleStageLevel currentStageLevel; EvvaTec.Marshaler.Read(__msg, out currentStageLevel);
				short totalPlayCount; Nettention.Proud.Marshaler.Read(__msg, out totalPlayCount);
				__Call(__rmiID, "CG_RequestOwnUnityStageListOK", __remote, hostTag, () => CG_RequestOwnUnityStageListOK(__remote, __ctx, stageInfoList, currentStageLevel, totalPlayCount));
			}
			break;
			case Common.CG_RequestOwnUnityStageListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestOwnUnityStageListCancel", __remote, hostTag, () => CG_RequestOwnUnityStageListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestUnityStageStartOK:
			{
				int area; Nettention.Proud.Marshaler.Read(__msg, out area);
				int stage; Nettention.Proud.Marshaler.Read(__msg, out stage);
				BattleStageLevel stageLevel; EvvaTec.Marshaler.Read(__msg, out stageLevel);
				int ingameMoney; Nettention.Proud.Marshaler.Read(__msg, out ingameMoney);
				StaminaInfo staminaInfo; EvvaTec.Marshaler.Read(__msg, out staminaInfo);
				__Call(__rmiID, "CG_RequestUnityStageStartOK", __remote, hostTag, () => CG_RequestUnityStageStartOK(__remote, __ctx, area, stage, stageLevel, ingameMoney, staminaInfo));
			}
			break;
			case Common.CG_RequestUnityStageStartCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestUnityStageStartCancel", __remote, hostTag, () => CG_RequestUnityStageStartCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestUnityStageClearOK:
			{
				// The unity clear info type is specific to this mode, but the StaminaInfo after it
				// follows the same pattern as the story, explorer and week clears above.
				UnityStageClearInfo clearInfo; EvvaTec.Marshaler.Read(__msg, out clearInfo);
				StaminaInfo staminaInfo; EvvaTec.Marshaler.Read(__msg, out staminaInfo);
				__Call(__rmiID, "CG_RequestUnityStageClearOK", __remote, hostTag, () => CG_RequestUnityStageClearOK(__remote, __ctx, clearInfo, staminaInfo));
			}
			break;
			case Common.CG_RequestUnityStageClearCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestUnityStageClearCancel", __remote, hostTag, () => CG_RequestUnityStageClearCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestInsertTestGameUnitOK:
			{
				// A GameUnitInfo holds two arrays, activeSkillLevel and equipmentList, yet it is
				// read here as one value by EvvaTec.Marshaler, which therefore has to know its
				// inner layout. The ItemResultInfo after it starts wherever that read ends.
				GameUnitInfo newGameUnit; EvvaTec.Marshaler.Read(__msg, out newGameUnit);
				ItemResultInfo itemResultInfo; EvvaTec.Marshaler.Read(__msg, out itemResultInfo);
				__Call(__rmiID, "CG_RequestInsertTestGameUnitOK", __remote, hostTag, () => CG_RequestInsertTestGameUnitOK(__remote, __ctx, newGameUnit, itemResultInfo));
			}
			break;
			case Common.CG_RequestInsertTestGameUnitCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestInsertTestGameUnitCancel", __remote, hostTag, () => CG_RequestInsertTestGameUnitCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestOwnGameUnitListOK:
			{
				System.Collections.Generic.List<GameUnitInfo> unitList; EvvaTec.Marshaler.Read(__msg, out unitList);
				// The limit is a 16-bit value read after the list. System.Int16 here is the same
				// type as the short spelled in other cases, so the spelling makes no difference to
				// what is read.
				System.Int16 unitLimitCount; Nettention.Proud.Marshaler.Read(__msg, out unitLimitCount);
				__Call(__rmiID, "CG_RequestOwnGameUnitListOK", __remote, hostTag, () => CG_RequestOwnGameUnitListOK(__remote, __ctx, unitList, unitLimitCount));
			}
			break;
			case Common.CG_RequestOwnGameUnitListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestOwnGameUnitListCancel", __remote, hostTag, () => CG_RequestOwnGameUnitListCancel(__remote, __ctx, error));
			}
			break;
			case Common.GC_NotifyGameUnitLevelUp:
			{
				// The only field is a list of unit level-up records; the user's own level change
				// arrives through GC_NotifyUserLevelUp instead, with a different record type.
				System.Collections.Generic.List<GameUnitLevelUpInfo> levelUpUnitList; EvvaTec.Marshaler.Read(__msg, out levelUpUnitList);
				__Call(__rmiID, "GC_NotifyGameUnitLevelUp", __remote, hostTag, () => GC_NotifyGameUnitLevelUp(__remote, __ctx, levelUpUnitList));
			}
			break;
			case Common.CG_RequestGameUnitSafeLockToggleOK:
			{
				// Guid and Boolean both go through the Proud marshaler. The reply repeats the
				// unit's uuid next to the new lock state, so the handler receives both together in
				// one call.
				System.Guid unitUUID; Nettention.Proud.Marshaler.Read(__msg, out unitUUID);
				System.Boolean isSafeLocked; Nettention.Proud.Marshaler.Read(__msg, out isSafeLocked);
				__Call(__rmiID, "CG_RequestGameUnitSafeLockToggleOK", __remote, hostTag, () => CG_RequestGameUnitSafeLockToggleOK(__remote, __ctx, unitUUID, isSafeLocked));
			}
			break;
			case Common.CG_RequestGameUnitSafeLockToggleCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGameUnitSafeLockToggleCancel", __remote, hostTag, () => CG_RequestGameUnitSafeLockToggleCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGameUnitEnhanceOK:
			{
				// Six fields in three widths. The two skill levels arrive as Int32 although
				// GameUnitInfo stores activeSkillLevel as short entries, so a handler copying them
				// there has to narrow them; bonusMultiplyValue closes the message as an Int16.
				GameUnitLevelUpInfo unitLevelUpInfo; EvvaTec.Marshaler.Read(__msg, out unitLevelUpInfo);
				System.Collections.Generic.List<System.Guid> materialList; EvvaTec.Marshaler.Read(__msg, out materialList);
				System.Int64 ownGold; Nettention.Proud.Marshaler.Read(__msg, out ownGold);
				System.Int32 currentFirstSkillLevel; Nettention.Proud.Marshaler.Read(__msg, out currentFirstSkillLevel);
				System.Int32 currentSecondSkillLevel; Nettention.Proud.Marshaler.Read(__msg, out currentSecondSkillLevel);
				System.Int16 bonusMultiplyValue; Nettention.Proud.Marshaler.Read(__msg, out bonusMultiplyValue);
				__Call(__rmiID, "CG_RequestGameUnitEnhanceOK", __remote, hostTag, () => CG_RequestGameUnitEnhanceOK(__remote, __ctx, unitLevelUpInfo, materialList, ownGold, currentFirstSkillLevel, currentSecondSkillLevel, bonusMultiplyValue));
			}
			break;
			case Common.CG_RequestGameUnitEnhanceCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGameUnitEnhanceCancel", __remote, hostTag, () => CG_RequestGameUnitEnhanceCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGameUnitEvolveOK:
			{
				// Evolve returns the whole unit, the consumed material uuids as a list and the
				// gold total. The local is spelled ownerGold here, but it is an Int64 exactly like
				// ownGold in other replies.
				GameUnitInfo evolvedUnit; EvvaTec.Marshaler.Read(__msg, out evolvedUnit);
				System.Collections.Generic.List<System.Guid> materialList; EvvaTec.Marshaler.Read(__msg, out materialList);
				System.Int64 ownerGold; Nettention.Proud.Marshaler.Read(__msg, out ownerGold);
				__Call(__rmiID, "CG_RequestGameUnitEvolveOK", __remote, hostTag, () => CG_RequestGameUnitEvolveOK(__remote, __ctx, evolvedUnit, materialList, ownerGold));
			}
			break;
			case Common.CG_RequestGameUnitEvolveCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGameUnitEvolveCancel", __remote, hostTag, () => CG_RequestGameUnitEvolveCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGameUnitPromoteOK:
			{
				// PromotionID on the unit read here is not carried on the wire; it is computed
				// from referenceIndex plus the numeric unitPromotion, so a unit with
				// referenceIndex 1230 and a promotion whose value is 2 yields 1232.
				GameUnitInfo promotedUnit; EvvaTec.Marshaler.Read(__msg, out promotedUnit);
				System.Int64 ownGold; Nettention.Proud.Marshaler.Read(__msg, out ownGold);
				System.Int32 ownArcaneStone; Nettention.Proud.Marshaler.Read(__msg, out ownArcaneStone);
				// The result data comes last, after the Int64 gold and Int32 arcane-stone totals;
				// SoulPromotionResultData goes through EvvaTec.Marshaler like the unit at the
				// start.
				SoulPromotionResultData resultData; EvvaTec.Marshaler.Read(__msg, out resultData);
				__Call(__rmiID, "CG_RequestGameUnitPromoteOK", __remote, hostTag, () => CG_RequestGameUnitPromoteOK(__remote, __ctx, promotedUnit, ownGold, ownArcaneStone, resultData));
			}
			break;
			case Common.CG_RequestGameUnitPromoteCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGameUnitPromoteCancel", __remote, hostTag, () => CG_RequestGameUnitPromoteCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGameUnitCombineOK:
			{
				GameUnitInfo newGameUnit; EvvaTec.Marshaler.Read(__msg, out newGameUnit);
				// Unlike evolve and enhance, combine names its materials as two separate Guids
				// instead of a list, so exactly two are read every time, never more or fewer.
				System.Guid materialUUID1; Nettention.Proud.Marshaler.Read(__msg, out materialUUID1);
				System.Guid materialUUID2; Nettention.Proud.Marshaler.Read(__msg, out materialUUID2);
				System.Int64 ownGold; Nettention.Proud.Marshaler.Read(__msg, out ownGold);
				__Call(__rmiID, "CG_RequestGameUnitCombineOK", __remote, hostTag, () => CG_RequestGameUnitCombineOK(__remote, __ctx, newGameUnit, materialUUID1, materialUUID2, ownGold));
			}
			break;
			case Common.CG_RequestGameUnitCombineCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGameUnitCombineCancel", __remote, hostTag, () => CG_RequestGameUnitCombineCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGameUnitPassiveSkillMergeOK:
			{
				System.Guid baseUnitUUID; Nettention.Proud.Marshaler.Read(__msg, out baseUnitUUID);
				System.Guid materialUnitUUID; Nettention.Proud.Marshaler.Read(__msg, out materialUnitUUID);
				// The passive slots arrive as Int16 rather than as PassiveSkillIndex. Casting 0 to
				// that enum gives Null, its first member, so a slot sent as 0 becomes Null if a
				// handler converts it.
				System.Int16 passiveSkill2; Nettention.Proud.Marshaler.Read(__msg, out passiveSkill2);
				System.Int16 passiveSkill3; Nettention.Proud.Marshaler.Read(__msg, out passiveSkill3);
				System.Int64 ownGold; Nettention.Proud.Marshaler.Read(__msg, out ownGold);
				__Call(__rmiID, "CG_RequestGameUnitPassiveSkillMergeOK", __remote, hostTag, () => CG_RequestGameUnitPassiveSkillMergeOK(__remote, __ctx, baseUnitUUID, materialUnitUUID, passiveSkill2, passiveSkill3, ownGold));
			}
			break;
			case Common.CG_RequestGameUnitPassiveSkillMergeCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGameUnitPassiveSkillMergeCancel", __remote, hostTag, () => CG_RequestGameUnitPassiveSkillMergeCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGameUnitPassiveSkillResetOK:
			{
				System.Guid baseUnitUUID; Nettention.Proud.Marshaler.Read(__msg, out baseUnitUUID);
				// Reset sends ownJewel second, before the passives, while merge sends Int64 gold
				// last. The two replies cannot share a reader even though both carry passiveSkill2
				// and passiveSkill3.
				System.Int32 ownJewel; Nettention.Proud.Marshaler.Read(__msg, out ownJewel);
				System.Int16 passiveSkill2; Nettention.Proud.Marshaler.Read(__msg, out passiveSkill2);
				System.Int16 passiveSkill3; Nettention.Proud.Marshaler.Read(__msg, out passiveSkill3);
				__Call(__rmiID, "CG_RequestGameUnitPassiveSkillResetOK", __remote, hostTag, () => CG_RequestGameUnitPassiveSkillResetOK(__remote, __ctx, baseUnitUUID, ownJewel, passiveSkill2, passiveSkill3));
			}
			break;
			case Common.CG_RequestGameUnitPassiveSkillResetCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGameUnitPassiveSkillResetCancel", __remote, hostTag, () => CG_RequestGameUnitPassiveSkillResetCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGameUnitActiveSkillEnhanceOK:
			{
				System.Guid unitUUID; Nettention.Proud.Marshaler.Read(__msg, out unitUUID);
				// The slot position is an enum, so it goes through EvvaTec.Marshaler while the
				// Guid before it and the four numbers after it go through the Proud marshaler;
				// reading it with the wrong one would misalign every field that follows.
				Soul_ActiveSkill_Pos unitSkillPosition; EvvaTec.Marshaler.Read(__msg, out unitSkillPosition);
				System.Int16 unitSkillLevel; Nettention.Proud.Marshaler.Read(__msg, out unitSkillLevel);
				System.Int64 ownGold; Nettention.Proud.Marshaler.Read(__msg, out ownGold);
				// Two trailing Int16 values, the remaining skill points and the field named
				// leftTimeUnitSkillPoint, follow the Int64 gold; all four numbers must be written
				// in this order.
				System.Int16 unitSkillPoint; Nettention.Proud.Marshaler.Read(__msg, out unitSkillPoint);
				System.Int16 leftTimeUnitSkillPoint; Nettention.Proud.Marshaler.Read(__msg, out leftTimeUnitSkillPoint);
				__Call(__rmiID, "CG_RequestGameUnitActiveSkillEnhanceOK", __remote, hostTag, () => CG_RequestGameUnitActiveSkillEnhanceOK(__remote, __ctx, unitUUID, unitSkillPosition, unitSkillLevel, ownGold, unitSkillPoint, leftTimeUnitSkillPoint));
			}
			break;
			case Common.CG_RequestGameUnitActiveSkillEnhanceCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGameUnitActiveSkillEnhanceCancel", __remote, hostTag, () => CG_RequestGameUnitActiveSkillEnhanceCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGameUnitActiveSkillEnhanceMaxOK:
			{
				System.Guid unitUUID; Nettention.Proud.Marshaler.Read(__msg, out unitUUID);
				Soul_ActiveSkill_Pos unitSkillPosition; EvvaTec.Marshaler.Read(__msg, out unitSkillPosition);
				System.Int16 unitSkillLevel; Nettention.Proud.Marshaler.Read(__msg, out unitSkillLevel);
				// The currency here is Int64, where every other ownJewel in this switch is a
				// 32-bit int; the sender has to write 64 bits for this one RmiID or the message
				// ends early.
				System.Int64 ownJewel; Nettention.Proud.Marshaler.Read(__msg, out ownJewel);
				__Call(__rmiID, "CG_RequestGameUnitActiveSkillEnhanceMaxOK", __remote, hostTag, () => CG_RequestGameUnitActiveSkillEnhanceMaxOK(__remote, __ctx, unitUUID, unitSkillPosition, unitSkillLevel, ownJewel));
			}
			break;
			case Common.CG_RequestGameUnitActiveSkillEnhanceMaxCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGameUnitActiveSkillEnhanceMaxCancel", __remote, hostTag, () => CG_RequestGameUnitActiveSkillEnhanceMaxCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestOwnEquipmentListOK:
			{
				// List<EquipmentInfo> is spelled without the namespace thanks to the using
				// directive; it is the same generic List type as the fully spelled lists in other
				// cases.
				List<EquipmentInfo> equipmentList; EvvaTec.Marshaler.Read(__msg, out equipmentList);
				System.Int16 equipmentLimitCount; Nettention.Proud.Marshaler.Read(__msg, out equipmentLimitCount);
				__Call(__rmiID, "CG_RequestOwnEquipmentListOK", __remote, hostTag, () => CG_RequestOwnEquipmentListOK(__remote, __ctx, equipmentList, equipmentLimitCount));
			}
			break;
			case Common.CG_RequestOwnEquipmentListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestOwnEquipmentListCancel", __remote, hostTag, () => CG_RequestOwnEquipmentListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestInstallEquipmentOK:
			{
				System.Guid equipmentUUID; Nettention.Proud.Marshaler.Read(__msg, out equipmentUUID);
				System.Guid installedUnitUUID; Nettention.Proud.Marshaler.Read(__msg, out installedUnitUUID);
				// Install replies with the equipment and unit ids and a 16-bit equipmentCount, not
				// with full records, so the handler gets no EquipmentInfo to copy.
				System.Int16 equipmentCount; Nettention.Proud.Marshaler.Read(__msg, out equipmentCount);
				__Call(__rmiID, "CG_RequestInstallEquipmentOK", __remote, hostTag, () => CG_RequestInstallEquipmentOK(__remote, __ctx, equipmentUUID, installedUnitUUID, equipmentCount));
			}
			break;
			case Common.CG_RequestInstallEquipmentCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestInstallEquipmentCancel", __remote, hostTag, () => CG_RequestInstallEquipmentCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestUninstallEquipmentOK:
			{
				// Uninstall, unlike install, returns the full EquipmentInfo of the removed piece
				// and adds the Int64 gold total after the count.
				EquipmentInfo uninstalledEquipment; EvvaTec.Marshaler.Read(__msg, out uninstalledEquipment);
				System.Guid uninstalledUnitUUID; Nettention.Proud.Marshaler.Read(__msg, out uninstalledUnitUUID);
				System.Int16 equipmentCount; Nettention.Proud.Marshaler.Read(__msg, out equipmentCount);
				System.Int64 ownGold; Nettention.Proud.Marshaler.Read(__msg, out ownGold);
				__Call(__rmiID, "CG_RequestUninstallEquipmentOK", __remote, hostTag, () => CG_RequestUninstallEquipmentOK(__remote, __ctx, uninstalledEquipment, uninstalledUnitUUID, equipmentCount, ownGold));
			}
			break;
			case Common.CG_RequestUninstallEquipmentCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestUninstallEquipmentCancel", __remote, hostTag, () => CG_RequestUninstallEquipmentCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestEnhanceEquipmentOK:
			{
				System.Guid enhancedEquipUUID; Nettention.Proud.Marshaler.Read(__msg, out enhancedEquipUUID);
				// isSuccess comes second, but every field after it is read in both outcomes: a
				// failed enhance still carries enhanceValue, gold, item id and count, and the new
				// passive id and option value, eight fields in all.
				System.Boolean isSuccess; Nettention.Proud.Marshaler.Read(__msg, out isSuccess);
				System.Int16 enhanceValue; Nettention.Proud.Marshaler.Read(__msg, out enhanceValue);
				System.Int64 ownGold; Nettention.Proud.Marshaler.Read(__msg, out ownGold);
				System.Int32 itemID; Nettention.Proud.Marshaler.Read(__msg, out itemID);
				System.Int32 itemCount; Nettention.Proud.Marshaler.Read(__msg, out itemCount);
				System.Int16 newPassiveID; Nettention.Proud.Marshaler.Read(__msg, out newPassiveID);
				System.Int16 newOptionValue; Nettention.Proud.Marshaler.Read(__msg, out newOptionValue);
				__Call(__rmiID, "CG_RequestEnhanceEquipmentOK", __remote, hostTag, () => CG_RequestEnhanceEquipmentOK(__remote, __ctx, enhancedEquipUUID, isSuccess, enhanceValue, ownGold, itemID, itemCount, newPassiveID, newOptionValue));
			}
			break;
			case Common.CG_RequestEnhanceEquipmentCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestEnhanceEquipmentCancel", __remote, hostTag, () => CG_RequestEnhanceEquipmentCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestSmeltingEquipmentOK:
			{
				System.Guid equipmentUUID; Nettention.Proud.Marshaler.Read(__msg, out equipmentUUID);
				// The local name matrialUnitList is kept as declared; it is a List of Guid read by
				// EvvaTec.Marshaler, followed by the Int64 gold and the Int32 resultExp.
				List<System.Guid> matrialUnitList; EvvaTec.Marshaler.Read(__msg, out matrialUnitList);
				System.Int64 ownerGold; Nettention.Proud.Marshaler.Read(__msg, out ownerGold);
				System.Int32 resultExp; Nettention.Proud.Marshaler.Read(__msg, out resultExp);
				__Call(__rmiID, "CG_RequestSmeltingEquipmentOK", __remote, hostTag, () => CG_RequestSmeltingEquipmentOK(__remote, __ctx, equipmentUUID, matrialUnitList, ownerGold, resultExp));
			}
			break;
			case Common.CG_RequestSmeltingEquipmentCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestSmeltingEquipmentCancel", __remote, hostTag, () => CG_RequestSmeltingEquipmentCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestPromotionEquipmentOK:
			{
				System.Guid equipmentUUID; Nettention.Proud.Marshaler.Read(__msg, out equipmentUUID);
				EquipmentInfo equipInfo; EvvaTec.Marshaler.Read(__msg, out equipInfo);
				// The premium flag sits between the equipment record and the two currency totals;
				// both totals are read whatever its value, gold as Int64 and jewel as Int32.
				System.Boolean bPremium; Nettention.Proud.Marshaler.Read(__msg, out bPremium);
				System.Int64 ownerGold; Nettention.Proud.Marshaler.Read(__msg, out ownerGold);
				System.Int32 ownerJewel; Nettention.Proud.Marshaler.Read(__msg, out ownerJewel);
				__Call(__rmiID, "CG_RequestPromotionEquipmentOK", __remote, hostTag, () => CG_RequestPromotionEquipmentOK(__remote, __ctx, equipmentUUID, equipInfo, bPremium, ownerGold, ownerJewel));
			}
			break;
			case Common.CG_RequestPromotionEquipmentCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestPromotionEquipmentCancel", __remote, hostTag, () => CG_RequestPromotionEquipmentCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestAutoEnhancEquipmentOK:
			{
				System.Guid enhancedEquipUUID; Nettention.Proud.Marshaler.Read(__msg, out enhancedEquipUUID);
				EquipmentInfo equipInfo; EvvaTec.Marshaler.Read(__msg, out equipInfo);
				System.Int64 ownGold; Nettention.Proud.Marshaler.Read(__msg, out ownGold);
				// Two Int64 gold values in a row, the remaining total and then the amount used.
				// Because they share a type, a sender writing them the other way round would swap
				// them with no error at read time.
				System.Int64 useGold; Nettention.Proud.Marshaler.Read(__msg, out useGold);
				System.Int32 enchanceCount; Nettention.Proud.Marshaler.Read(__msg, out enchanceCount);
				System.Int32 itemIdx; Nettention.Proud.Marshaler.Read(__msg, out itemIdx);
				System.Int32 itemCount; Nettention.Proud.Marshaler.Read(__msg, out itemCount);
				__Call(__rmiID, "CG_RequestAutoEnhancEquipmentOK", __remote, hostTag, () => CG_RequestAutoEnhancEquipmentOK(__remote, __ctx, enhancedEquipUUID, equipInfo, ownGold, useGold, enchanceCount, itemIdx, itemCount));
			}
			break;
			case Common.CG_RequestAutoEnhancEquipmentCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestAutoEnhancEquipmentCancel", __remote, hostTag, () => CG_RequestAutoEnhancEquipmentCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestOwnGameItemListOK:
			{
				List<GameItemInfo> gameitemList; EvvaTec.Marshaler.Read(__msg, out gameitemList);
				__Call(__rmiID, "CG_RequestOwnGameItemListOK", __remote, hostTag, () => CG_RequestOwnGameItemListOK(__remote, __ctx, gameitemList));
			}
			break;
			case Common.CG_RequestOwnGameItemListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestOwnGameItemListCancel", __remote, hostTag, () => CG_RequestOwnGameItemListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_BuyJewelOK:
			{
				System.Int32 ownJewel; Nettention.Proud.Marshaler.Read(__msg, out ownJewel);
				// The purchase marker is a single Byte, not a Boolean, so it can carry any value
				// from 0 to 255; a handler has to compare the number rather than treat it as a
				// flag.
				System.Byte hasPurchasedGem; Nettention.Proud.Marshaler.Read(__msg, out hasPurchasedGem);
				__Call(__rmiID, "CG_BuyJewelOK", __remote, hostTag, () => CG_BuyJewelOK(__remote, __ctx, ownJewel, hasPurchasedGem));
			}
			break;
			case Common.CG_BuyJewelCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_BuyJewelCancel", __remote, hostTag, () => CG_BuyJewelCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_BuyGoldOK:
			{
				// Gold first as long, jewel second as int: the same pair and order that
				// CG_RequestGuildContributeOK starts with.
				long ownGold; Nettention.Proud.Marshaler.Read(__msg, out ownGold);
				int ownJewel; Nettention.Proud.Marshaler.Read(__msg, out ownJewel);
				__Call(__rmiID, "CG_BuyGoldOK", __remote, hostTag, () => CG_BuyGoldOK(__remote, __ctx, ownGold, ownJewel));
			}
			break;
			case Common.CG_BuyGoldCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_BuyGoldCancel", __remote, hostTag, () => CG_BuyGoldCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_BuyRandomUnitOK:
			{
				// Eight fields: the units, the two currency totals, then two count-and-seconds
				// pairs for free and premium pulls, each a short count followed by int seconds,
				// and finally rareUnitCount as an int.
				List<GameUnitInfo> unitInfoList; EvvaTec.Marshaler.Read(__msg, out unitInfoList);
				long ownGold; Nettention.Proud.Marshaler.Read(__msg, out ownGold);
				int ownJewel; Nettention.Proud.Marshaler.Read(__msg, out ownJewel);
				short freeCount; Nettention.Proud.Marshaler.Read(__msg, out freeCount);
				int freeRemainSec; Nettention.Proud.Marshaler.Read(__msg, out freeRemainSec);
				short freePremiumCount; Nettention.Proud.Marshaler.Read(__msg, out freePremiumCount);
				int freePremiumRemainSec; Nettention.Proud.Marshaler.Read(__msg, out freePremiumRemainSec);
				int rareUnitCount; Nettention.Proud.Marshaler.Read(__msg, out rareUnitCount);
				__Call(__rmiID, "CG_BuyRandomUnitOK", __remote, hostTag, () => CG_BuyRandomUnitOK(__remote, __ctx, unitInfoList, ownGold, ownJewel, freeCount, freeRemainSec, freePremiumCount, freePremiumRemainSec, rareUnitCount));
			}
			break;
			case Common.CG_BuyRandomUnitCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_BuyRandomUnitCancel", __remote, hostTag, () => CG_BuyRandomUnitCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_BuyStaminaOK:
			{
				// Stamina comes first here, then jewel, the reverse of the many replies where
				// StaminaInfo closes the message.
				StaminaInfo staminaInfo; EvvaTec.Marshaler.Read(__msg, out staminaInfo);
				int ownJewel; Nettention.Proud.Marshaler.Read(__msg, out ownJewel);
				__Call(__rmiID, "CG_BuyStaminaOK", __remote, hostTag, () => CG_BuyStaminaOK(__remote, __ctx, staminaInfo, ownJewel));
			}
			break;
			case Common.CG_BuyStaminaCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_BuyStaminaCancel", __remote, hostTag, () => CG_BuyStaminaCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_BuyRandomEquipmentOK:
			{
				EquipmentInfo newEquipment; EvvaTec.Marshaler.Read(__msg, out newEquipment);
				__Call(__rmiID, "CG_BuyRandomEquipmentOK", __remote, hostTag, () => CG_BuyRandomEquipmentOK(__remote, __ctx, newEquipment));
			}
			break;
			case Common.CG_BuyRandomEquipmentCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_BuyRandomEquipmentCancel", __remote, hostTag, () => CG_BuyRandomEquipmentCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_BuyGameUnitSlotOK:
			{
				// Slot purchases send the counts before and after as shorts, then jewel; the
				// equipment slot purchase uses the same three fields. With prevSlotCount 50 and
				// currentSlotCount 55, the difference, 5, is the number of slots gained.
				short prevSlotCount; Nettention.Proud.Marshaler.Read(__msg, out prevSlotCount);
				short currentSlotCount; Nettention.Proud.Marshaler.Read(__msg, out currentSlotCount);
				int ownJewel; Nettention.Proud.Marshaler.Read(__msg, out ownJewel);
				__Call(__rmiID, "CG_BuyGameUnitSlotOK", __remote, hostTag, () => CG_BuyGameUnitSlotOK(__remote, __ctx, prevSlotCount, currentSlotCount, ownJewel));
			}
			break;
			case Common.CG_BuyGameUnitSlotCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_BuyGameUnitSlotCancel", __remote, hostTag, () => CG_BuyGameUnitSlotCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_BuyEquipmentSlotOK:
			{
				short prevSlotCount; Nettention.Proud.Marshaler.Read(__msg, out prevSlotCount);
				short currentSlotCount; Nettention.Proud.Marshaler.Read(__msg, out currentSlotCount);
				int ownJewel; Nettention.Proud.Marshaler.Read(__msg, out ownJewel);
				__Call(__rmiID, "CG_BuyEquipmentSlotOK", __remote, hostTag, () => CG_BuyEquipmentSlotOK(__remote, __ctx, prevSlotCount, currentSlotCount, ownJewel));
			}
			break;
			case Common.CG_BuyEquipmentSlotCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_BuyEquipmentSlotCancel", __remote, hostTag, () => CG_BuyEquipmentSlotCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_BuyNormalProductOK:
			{
				// Only the product id comes back; no currency total is read in this reply.
				int boughtProductID; Nettention.Proud.Marshaler.Read(__msg, out boughtProductID);
				__Call(__rmiID, "CG_BuyNormalProductOK", __remote, hostTag, () => CG_BuyNormalProductOK(__remote, __ctx, boughtProductID));
			}
			break;
			case Common.CG_BuyNormalProductCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_BuyNormalProductCancel", __remote, hostTag, () => CG_BuyNormalProductCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_BuyUnitSkillPointOK:
			{
				// skillPoint is a short and ownJewel an int; the premium service purchase below
				// has the same short-then-int shape with remainDays in the first position.
				short skillPoint; Nettention.Proud.Marshaler.Read(__msg, out skillPoint);
				int ownJewel; Nettention.Proud.Marshaler.Read(__msg, out ownJewel);
				__Call(__rmiID, "CG_BuyUnitSkillPointOK", __remote, hostTag, () => CG_BuyUnitSkillPointOK(__remote, __ctx, skillPoint, ownJewel));
			}
			break;
			case Common.CG_BuyUnitSkillPointCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_BuyUnitSkillPointCancel", __remote, hostTag, () => CG_BuyUnitSkillPointCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_BuyPremiumServiceOK:
			{
				short remainDays; Nettention.Proud.Marshaler.Read(__msg, out remainDays);
				int ownJewel; Nettention.Proud.Marshaler.Read(__msg, out ownJewel);
				__Call(__rmiID, "CG_BuyPremiumServiceOK", __remote, hostTag, () => CG_BuyPremiumServiceOK(__remote, __ctx, remainDays, ownJewel));
			}
			break;
			case Common.CG_BuyPremiumServiceCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_BuyPremiumServiceCancel", __remote, hostTag, () => CG_BuyPremiumServiceCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_SellUnitOK:
			{
				// soldGold is a 32-bit Int32 here while the gold total after it is a long, and
				// CG_SellEquipmentOK reads its soldGold as a long; each reply's widths have to
				// match its own sender.
				System.Guid unitUUID; Nettention.Proud.Marshaler.Read(__msg, out unitUUID);
				Int32 soldGold; Nettention.Proud.Marshaler.Read(__msg, out soldGold);
				long ownGold; Nettention.Proud.Marshaler.Read(__msg, out ownGold);
				// The last field, ownMultipiece, is an int total read after the gold, so a unit
				// sale reports two separate balances.
				int ownMultipiece; Nettention.Proud.Marshaler.Read(__msg, out ownMultipiece);
				__Call(__rmiID, "CG_SellUnitOK", __remote, hostTag, () => CG_SellUnitOK(__remote, __ctx, unitUUID, soldGold, ownGold, ownMultipiece));
			}
			break;
			case Common.CG_SellUnitCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_SellUnitCancel", __remote, hostTag, () => CG_SellUnitCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_SellEquipmentOK:
			{
				// The sold equipment comes first as a list of Guids, followed by the long amount
				// earned and the long gold total.
				List<Guid> soldEquipmentList; EvvaTec.Marshaler.Read(__msg, out soldEquipmentList);
				long soldGold; Nettention.Proud.Marshaler.Read(__msg, out soldGold);
				long ownGold; Nettention.Proud.Marshaler.Read(__msg, out ownGold);
				__Call(__rmiID, "CG_SellEquipmentOK", __remote, hostTag, () => CG_SellEquipmentOK(__remote, __ctx, soldEquipmentList, soldGold, ownGold));
			}
			break;
			case Common.CG_SellEquipmentCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_SellEquipmentCancel", __remote, hostTag, () => CG_SellEquipmentCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_SellItemOK:
			{
				System.Int64 soldGold; Nettention.Proud.Marshaler.Read(__msg, out soldGold);
				System.Int64 ownGold; Nettention.Proud.Marshaler.Read(__msg, out ownGold);
				// This list of Int32 item ids comes last, after both Int64 amounts, the reverse of
				// the equipment sale, where the list leads.
				System.Collections.Generic.List<System.Int32> soldItemList; EvvaTec.Marshaler.Read(__msg, out soldItemList);
				__Call(__rmiID, "CG_SellItemOK", __remote, hostTag, () => CG_SellItemOK(__remote, __ctx, soldGold, ownGold, soldItemList));
			}
			break;
			case Common.CG_SellItemCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_SellItemCancel", __remote, hostTag, () => CG_SellItemCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_SellGameItemOK:
			{
				System.Int64 ownGold; Nettention.Proud.Marshaler.Read(__msg, out ownGold);
				// A single item kind, identified by referenceIndex, and the Int32 count sold
				// follow the gold total; no list is involved.
				System.Int32 referenceIndex; Nettention.Proud.Marshaler.Read(__msg, out referenceIndex);
				System.Int32 count; Nettention.Proud.Marshaler.Read(__msg, out count);
				__Call(__rmiID, "CG_SellGameItemOK", __remote, hostTag, () => CG_SellGameItemOK(__remote, __ctx, ownGold, referenceIndex, count));
			}
			break;
			case Common.CG_SellGameItemCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_SellGameItemCancel", __remote, hostTag, () => CG_SellGameItemCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestMainQuestInfoOK:
			{
				// The whole main quest state comes in one MainQuestInfo;
				// CG_ForceMainQuestResetForTestUseOK carries exactly the same single field.
				MainQuestInfo mainQuestInfo; EvvaTec.Marshaler.Read(__msg, out mainQuestInfo);
				__Call(__rmiID, "CG_RequestMainQuestInfoOK", __remote, hostTag, () => CG_RequestMainQuestInfoOK(__remote, __ctx, mainQuestInfo));
			}
			break;
			case Common.CG_RequestMainQuestInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestMainQuestInfoCancel", __remote, hostTag, () => CG_RequestMainQuestInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestMainQuestAcceptOK:
			{
				System.Int32 questIndex; Nettention.Proud.Marshaler.Read(__msg, out questIndex);
				// A quest index and a Boolean, both through the Proud marshaler; the bool is the
				// last field, so nothing depends on its encoded size.
				System.Boolean isAccept; Nettention.Proud.Marshaler.Read(__msg, out isAccept);
				__Call(__rmiID, "CG_RequestMainQuestAcceptOK", __remote, hostTag, () => CG_RequestMainQuestAcceptOK(__remote, __ctx, questIndex, isAccept));
			}
			break;
			case Common.CG_RequestMainQuestAcceptCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestMainQuestAcceptCancel", __remote, hostTag, () => CG_RequestMainQuestAcceptCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestMainQuestStatusUpdateOK:
			{
				System.Int32 questIndex; Nettention.Proud.Marshaler.Read(__msg, out questIndex);
				// Two condition values then the cleared flag; the hero quest status update further
				// down reads the same four fields in the same order and widths.
				System.Int32 conditionValue1; Nettention.Proud.Marshaler.Read(__msg, out conditionValue1);
				System.Int32 conditionValue2; Nettention.Proud.Marshaler.Read(__msg, out conditionValue2);
				System.Boolean isCleared; Nettention.Proud.Marshaler.Read(__msg, out isCleared);
				__Call(__rmiID, "CG_RequestMainQuestStatusUpdateOK", __remote, hostTag, () => CG_RequestMainQuestStatusUpdateOK(__remote, __ctx, questIndex, conditionValue1, conditionValue2, isCleared));
			}
			break;
			case Common.CG_RequestMainQuestStatusUpdateCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestMainQuestStatusUpdateCancel", __remote, hostTag, () => CG_RequestMainQuestStatusUpdateCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestMainQuestRewardOK:
			{
				// Two ItemResultInfo values follow the next quest index. They are two separate
				// fields read one after the other, not a list, so exactly two arrive every time.
				System.Int32 nextQuestIndex; Nettention.Proud.Marshaler.Read(__msg, out nextQuestIndex);
				ItemResultInfo resultInfo; EvvaTec.Marshaler.Read(__msg, out resultInfo);
				ItemResultInfo resultInfo2; EvvaTec.Marshaler.Read(__msg, out resultInfo2);
				__Call(__rmiID, "CG_RequestMainQuestRewardOK", __remote, hostTag, () => CG_RequestMainQuestRewardOK(__remote, __ctx, nextQuestIndex, resultInfo, resultInfo2));
			}
			break;
			case Common.CG_RequestMainQuestRewardCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestMainQuestRewardCancel", __remote, hostTag, () => CG_RequestMainQuestRewardCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_ForceMainQuestResetForTestUseOK:
			{
				MainQuestInfo mainQuestInfo; EvvaTec.Marshaler.Read(__msg, out mainQuestInfo);
				__Call(__rmiID, "CG_ForceMainQuestResetForTestUseOK", __remote, hostTag, () => CG_ForceMainQuestResetForTestUseOK(__remote, __ctx, mainQuestInfo));
			}
			break;
			case Common.CG_ForceMainQuestResetForTestUseCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_ForceMainQuestResetForTestUseCancel", __remote, hostTag, () => CG_ForceMainQuestResetForTestUseCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestUnitGuideBookInfoOK:
			{
				System.Collections.Generic.List<UnitGuideItemInfo> guideItemList; EvvaTec.Marshaler.Read(__msg, out guideItemList);
				// A list of guide entries followed by an Int32 total; nothing here compares that
				// total with the number of entries in the list.
				System.Int32 itemTotalCount; Nettention.Proud.Marshaler.Read(__msg, out itemTotalCount);
				__Call(__rmiID, "CG_RequestUnitGuideBookInfoOK", __remote, hostTag, () => CG_RequestUnitGuideBookInfoOK(__remote, __ctx, guideItemList, itemTotalCount));
			}
			break;
			case Common.CG_RequestUnitGuideBookInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestUnitGuideBookInfoCancel", __remote, hostTag, () => CG_RequestUnitGuideBookInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestMailListOK:
			{
				System.Collections.Generic.List<UserMailInfo> mailList; EvvaTec.Marshaler.Read(__msg, out mailList);
				__Call(__rmiID, "CG_RequestMailListOK", __remote, hostTag, () => CG_RequestMailListOK(__remote, __ctx, mailList));
			}
			break;
			case Common.CG_RequestMailListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestMailListCancel", __remote, hostTag, () => CG_RequestMailListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestMailConfirmOK:
			{
				// Confirm returns the mail's uuid and one ItemResultInfo; the confirm-all reply
				// instead returns a uuid list and one combined record.
				System.Guid confirmedMailUUID; Nettention.Proud.Marshaler.Read(__msg, out confirmedMailUUID);
				ItemResultInfo resultInfo; EvvaTec.Marshaler.Read(__msg, out resultInfo);
				__Call(__rmiID, "CG_RequestMailConfirmOK", __remote, hostTag, () => CG_RequestMailConfirmOK(__remote, __ctx, confirmedMailUUID, resultInfo));
			}
			break;
			case Common.CG_RequestMailConfirmCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestMailConfirmCancel", __remote, hostTag, () => CG_RequestMailConfirmCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestMailCheckOK:
			{
				// Only a count comes back from the mail check, as Int32, with no mail records.
				System.Int32 totalMailCount; Nettention.Proud.Marshaler.Read(__msg, out totalMailCount);
				__Call(__rmiID, "CG_RequestMailCheckOK", __remote, hostTag, () => CG_RequestMailCheckOK(__remote, __ctx, totalMailCount));
			}
			break;
			case Common.CG_RequestMailCheckCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestMailCheckCancel", __remote, hostTag, () => CG_RequestMailCheckCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestMailConfirmAllOK:
			{
				// The ids are read as a list first and the combined MailConfirmAllData second;
				// their order cannot be swapped, since both go through EvvaTec.Marshaler as
				// different types.
				List<Guid> deleteUUIDList; EvvaTec.Marshaler.Read(__msg, out deleteUUIDList);
				MailConfirmAllData allData; EvvaTec.Marshaler.Read(__msg, out allData);
				__Call(__rmiID, "CG_RequestMailConfirmAllOK", __remote, hostTag, () => CG_RequestMailConfirmAllOK(__remote, __ctx, deleteUUIDList, allData));
			}
			break;
			case Common.CG_RequestMailConfirmAllCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestMailConfirmAllCancel", __remote, hostTag, () => CG_RequestMailConfirmAllCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestOwnHeroListOK:
			{
				List<HeroInfo> heroInfoList; EvvaTec.Marshaler.Read(__msg, out heroInfoList);
				// The hero list is followed by the Int32 representative index;
				// CG_RequestHeroEquipOK returns that index alone.
				Int32 currentHeroRepIndex; Nettention.Proud.Marshaler.Read(__msg, out currentHeroRepIndex);
				__Call(__rmiID, "CG_RequestOwnHeroListOK", __remote, hostTag, () => CG_RequestOwnHeroListOK(__remote, __ctx, heroInfoList, currentHeroRepIndex));
			}
			break;
			case Common.CG_RequestOwnHeroListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestOwnHeroListCancel", __remote, hostTag, () => CG_RequestOwnHeroListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestHeroEquipOK:
			{
				Int32 currentHeroRepIndex; Nettention.Proud.Marshaler.Read(__msg, out currentHeroRepIndex);
				__Call(__rmiID, "CG_RequestHeroEquipOK", __remote, hostTag, () => CG_RequestHeroEquipOK(__remote, __ctx, currentHeroRepIndex));
			}
			break;
			case Common.CG_RequestHeroEquipCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestHeroEquipCancel", __remote, hostTag, () => CG_RequestHeroEquipCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestCurrentEquippedHeroOK:
			{
				// The currently equipped hero arrives as one HeroInfo, the same element type used
				// in the hero list reply.
				HeroInfo currentHeroInfo; EvvaTec.Marshaler.Read(__msg, out currentHeroInfo);
				__Call(__rmiID, "CG_RequestCurrentEquippedHeroOK", __remote, hostTag, () => CG_RequestCurrentEquippedHeroOK(__remote, __ctx, currentHeroInfo));
			}
			break;
			case Common.CG_RequestCurrentEquippedHeroCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestCurrentEquippedHeroCancel", __remote, hostTag, () => CG_RequestCurrentEquippedHeroCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestCurrentHeroQuestInfoOK:
			{
				HeroQuestInfo heroQuestInfo; EvvaTec.Marshaler.Read(__msg, out heroQuestInfo);
				__Call(__rmiID, "CG_RequestCurrentHeroQuestInfoOK", __remote, hostTag, () => CG_RequestCurrentHeroQuestInfoOK(__remote, __ctx, heroQuestInfo));
			}
			break;
			case Common.CG_RequestCurrentHeroQuestInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestCurrentHeroQuestInfoCancel", __remote, hostTag, () => CG_RequestCurrentHeroQuestInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestCurrentHeroQuestAcceptOK:
			{
				// Accepting a hero quest returns only the Int32 index, unlike the main quest
				// accept, which adds a Boolean.
				Int32 questIndex; Nettention.Proud.Marshaler.Read(__msg, out questIndex);
				__Call(__rmiID, "CG_RequestCurrentHeroQuestAcceptOK", __remote, hostTag, () => CG_RequestCurrentHeroQuestAcceptOK(__remote, __ctx, questIndex));
			}
			break;
			case Common.CG_RequestCurrentHeroQuestAcceptCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestCurrentHeroQuestAcceptCancel", __remote, hostTag, () => CG_RequestCurrentHeroQuestAcceptCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestCurrentHeroQuestStatusUpdateOK:
			{
				Int32 questIndex; Nettention.Proud.Marshaler.Read(__msg, out questIndex);
				Int32 conditionValue1; Nettention.Proud.Marshaler.Read(__msg, out conditionValue1);
				Int32 conditionValue2; Nettention.Proud.Marshaler.Read(__msg, out conditionValue2);
				// Same order and types as the main quest status update: index, two condition
				// values, cleared flag.
				Boolean isCleared; Nettention.Proud.Marshaler.Read(__msg, out isCleared);
				__Call(__rmiID, "CG_RequestCurrentHeroQuestStatusUpdateOK", __remote, hostTag, () => CG_RequestCurrentHeroQuestStatusUpdateOK(__remote, __ctx, questIndex, conditionValue1, conditionValue2, isCleared));
			}
			break;
			case Common.CG_RequestCurrentHeroQuestStatusUpdateCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestCurrentHeroQuestStatusUpdateCancel", __remote, hostTag, () => CG_RequestCurrentHeroQuestStatusUpdateCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestCurrentHeroQuestRewardOK:
			{
				// Two Booleans lead, then a List of SByte slot values and two separate
				// ItemResultInfo fields. The list is read even when isAwaken is false, since no
				// read here depends on an earlier value.
				Boolean isRewarded; Nettention.Proud.Marshaler.Read(__msg, out isRewarded);
				Boolean isAwaken; Nettention.Proud.Marshaler.Read(__msg, out isAwaken);
				List<SByte> awakenSlotList; EvvaTec.Marshaler.Read(__msg, out awakenSlotList);
				ItemResultInfo iteminfo1; EvvaTec.Marshaler.Read(__msg, out iteminfo1);
				ItemResultInfo iteminfo2; EvvaTec.Marshaler.Read(__msg, out iteminfo2);
				__Call(__rmiID, "CG_RequestCurrentHeroQuestRewardOK", __remote, hostTag, () => CG_RequestCurrentHeroQuestRewardOK(__remote, __ctx, isRewarded, isAwaken, awakenSlotList, iteminfo1, iteminfo2));
			}
			break;
			case Common.CG_RequestCurrentHeroQuestRewardCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestCurrentHeroQuestRewardCancel", __remote, hostTag, () => CG_RequestCurrentHeroQuestRewardCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestHeroStageStartOK:
			{
				// Hero stage start sends area and stage as Int32 and then stamina, with no
				// BattleStageLevel or ingameMoney, unlike the other stage start replies.
				Int32 area; Nettention.Proud.Marshaler.Read(__msg, out area);
				Int32 stage; Nettention.Proud.Marshaler.Read(__msg, out stage);
				StaminaInfo staminaInfo; EvvaTec.Marshaler.Read(__msg, out staminaInfo);
				__Call(__rmiID, "CG_RequestHeroStageStartOK", __remote, hostTag, () => CG_RequestHeroStageStartOK(__remote, __ctx, area, stage, staminaInfo));
			}
			break;
			case Common.CG_RequestHeroStageStartCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestHeroStageStartCancel", __remote, hostTag, () => CG_RequestHeroStageStartCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestHeroStageClearOK:
			{
				// Clear returns just a Boolean and no StaminaInfo, unlike the story, explorer,
				// week and unity clear replies.
				Boolean isCleared; Nettention.Proud.Marshaler.Read(__msg, out isCleared);
				__Call(__rmiID, "CG_RequestHeroStageClearOK", __remote, hostTag, () => CG_RequestHeroStageClearOK(__remote, __ctx, isCleared));
			}
			break;
			case Common.CG_RequestHeroStageClearCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestHeroStageClearCancel", __remote, hostTag, () => CG_RequestHeroStageClearCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestOwnSoulPieceInfoOK:
			{
				System.Collections.Generic.List<SoulPieceInfo> soulPieceInfoList; EvvaTec.Marshaler.Read(__msg, out soulPieceInfoList);
				__Call(__rmiID, "CG_RequestOwnSoulPieceInfoOK", __remote, hostTag, () => CG_RequestOwnSoulPieceInfoOK(__remote, __ctx, soulPieceInfoList));
			}
			break;
			case Common.CG_RequestOwnSoulPieceInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestOwnSoulPieceInfoCancel", __remote, hostTag, () => CG_RequestOwnSoulPieceInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestBuildSoulWithPieceOK:
			{
				// Building with pieces returns only the updated piece state; the condition variant
				// below adds the new unit, and the arcane-stone variant adds the Int32 stone total
				// after that.
				SoulPieceInfo currentPieceInfo; EvvaTec.Marshaler.Read(__msg, out currentPieceInfo);
				__Call(__rmiID, "CG_RequestBuildSoulWithPieceOK", __remote, hostTag, () => CG_RequestBuildSoulWithPieceOK(__remote, __ctx, currentPieceInfo));
			}
			break;
			case Common.CG_RequestBuildSoulWithPieceCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestBuildSoulWithPieceCancel", __remote, hostTag, () => CG_RequestBuildSoulWithPieceCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestBuildSoulConditionOK:
			{
				SoulPieceInfo currentPieceInfo; EvvaTec.Marshaler.Read(__msg, out currentPieceInfo);
				GameUnitInfo newGameUnit; EvvaTec.Marshaler.Read(__msg, out newGameUnit);
				__Call(__rmiID, "CG_RequestBuildSoulConditionOK", __remote, hostTag, () => CG_RequestBuildSoulConditionOK(__remote, __ctx, currentPieceInfo, newGameUnit));
			}
			break;
			case Common.CG_RequestBuildSoulConditionCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestBuildSoulConditionCancel", __remote, hostTag, () => CG_RequestBuildSoulConditionCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestBuildSoulCompleteWithArcaneStoneOK:
			{
				SoulPieceInfo currentPieceInfo; EvvaTec.Marshaler.Read(__msg, out currentPieceInfo);
				GameUnitInfo newGameUnit; EvvaTec.Marshaler.Read(__msg, out newGameUnit);
				int ownArcaneStone; Nettention.Proud.Marshaler.Read(__msg, out ownArcaneStone);
				__Call(__rmiID, "CG_RequestBuildSoulCompleteWithArcaneStoneOK", __remote, hostTag, () => CG_RequestBuildSoulCompleteWithArcaneStoneOK(__remote, __ctx, currentPieceInfo, newGameUnit, ownArcaneStone));
			}
			break;
			case Common.CG_RequestBuildSoulCompleteWithArcaneStoneCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestBuildSoulCompleteWithArcaneStoneCancel", __remote, hostTag, () => CG_RequestBuildSoulCompleteWithArcaneStoneCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestArenaInfoOK:
			{
				// StaminaInfo is the third of four fields here, between the Int32 last-week rank
				// and the Int32 seconds to league, so it does not close the message.
				ArenaUserSimpleInfo ownArenaUserInfo; EvvaTec.Marshaler.Read(__msg, out ownArenaUserInfo);
				int lastWeekRank; Nettention.Proud.Marshaler.Read(__msg, out lastWeekRank);
				StaminaInfo staminaInfo; EvvaTec.Marshaler.Read(__msg, out staminaInfo);
				int remainSecToLeague; Nettention.Proud.Marshaler.Read(__msg, out remainSecToLeague);
				__Call(__rmiID, "CG_RequestArenaInfoOK", __remote, hostTag, () => CG_RequestArenaInfoOK(__remote, __ctx, ownArenaUserInfo, lastWeekRank, staminaInfo, remainSecToLeague));
			}
			break;
			case Common.CG_RequestArenaInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestArenaInfoCancel", __remote, hostTag, () => CG_RequestArenaInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestArenaRandomOpponentListOK:
			{
				// The caller's own rank is read before the opponents' list, an int through the
				// Proud marshaler followed by a list through EvvaTec.Marshaler.
				int ownRank; Nettention.Proud.Marshaler.Read(__msg, out ownRank);
				System.Collections.Generic.List<ArenaUserSimpleInfo> oppUserInfoList; EvvaTec.Marshaler.Read(__msg, out oppUserInfoList);
				__Call(__rmiID, "CG_RequestArenaRandomOpponentListOK", __remote, hostTag, () => CG_RequestArenaRandomOpponentListOK(__remote, __ctx, ownRank, oppUserInfoList));
			}
			break;
			case Common.CG_RequestArenaRandomOpponentListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestArenaRandomOpponentListCancel", __remote, hostTag, () => CG_RequestArenaRandomOpponentListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestArenaOpponentInfoOK:
			{
				// The opponent is read as one OpponentInfo; the detail, pvp visit, revenge start
				// and opponent visit replies carry the same single OpponentInfo.
				OpponentInfo oppInfo; EvvaTec.Marshaler.Read(__msg, out oppInfo);
				__Call(__rmiID, "CG_RequestArenaOpponentInfoOK", __remote, hostTag, () => CG_RequestArenaOpponentInfoOK(__remote, __ctx, oppInfo));
			}
			break;
			case Common.CG_RequestArenaOpponentInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestArenaOpponentInfoCancel", __remote, hostTag, () => CG_RequestArenaOpponentInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestArenaMatchStartOK:
			{
				// Match start sends ingameMoney then stamina, with no area, stage or level.
				int ingameMoney; Nettention.Proud.Marshaler.Read(__msg, out ingameMoney);
				StaminaInfo staminaInfo; EvvaTec.Marshaler.Read(__msg, out staminaInfo);
				__Call(__rmiID, "CG_RequestArenaMatchStartOK", __remote, hostTag, () => CG_RequestArenaMatchStartOK(__remote, __ctx, ingameMoney, staminaInfo));
			}
			break;
			case Common.CG_RequestArenaMatchStartCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestArenaMatchStartCancel", __remote, hostTag, () => CG_RequestArenaMatchStartCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestArenaMatchClearOK:
			{
				// Four fields: int rank, bool result, then two ints. The bool sits between ints,
				// so where ingameMoney begins depends on how many bytes the Proud marshaler uses
				// for it.
				int rank; Nettention.Proud.Marshaler.Read(__msg, out rank);
				bool youWin; Nettention.Proud.Marshaler.Read(__msg, out youWin);
				int ingameMoney; Nettention.Proud.Marshaler.Read(__msg, out ingameMoney);
				int arenaExp; Nettention.Proud.Marshaler.Read(__msg, out arenaExp);
				__Call(__rmiID, "CG_RequestArenaMatchClearOK", __remote, hostTag, () => CG_RequestArenaMatchClearOK(__remote, __ctx, rank, youWin, ingameMoney, arenaExp));
			}
			break;
			case Common.CG_RequestArenaMatchClearCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestArenaMatchClearCancel", __remote, hostTag, () => CG_RequestArenaMatchClearCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestArenaTopRankerListOK:
			{
				// The ranker list and the record list below are each single-field replies, with
				// ArenaUserSimpleInfo and ArenaMatchRecord elements.
				System.Collections.Generic.List<ArenaUserSimpleInfo> topRankerList; EvvaTec.Marshaler.Read(__msg, out topRankerList);
				__Call(__rmiID, "CG_RequestArenaTopRankerListOK", __remote, hostTag, () => CG_RequestArenaTopRankerListOK(__remote, __ctx, topRankerList));
			}
			break;
			case Common.CG_RequestArenaTopRankerListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestArenaTopRankerListCancel", __remote, hostTag, () => CG_RequestArenaTopRankerListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestArenaMatchRecordListOK:
			{
				System.Collections.Generic.List<ArenaMatchRecord> recordList; EvvaTec.Marshaler.Read(__msg, out recordList);
				__Call(__rmiID, "CG_RequestArenaMatchRecordListOK", __remote, hostTag, () => CG_RequestArenaMatchRecordListOK(__remote, __ctx, recordList));
			}
			break;
			case Common.CG_RequestArenaMatchRecordListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestArenaMatchRecordListCancel", __remote, hostTag, () => CG_RequestArenaMatchRecordListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestArenaResetPlayableTimeOK:
			{
				// Seconds until play then the jewel total, both int; the play-count refill below
				// uses the same shape with a count in the first position.
				int remainSecToPlay; Nettention.Proud.Marshaler.Read(__msg, out remainSecToPlay);
				int ownJewel; Nettention.Proud.Marshaler.Read(__msg, out ownJewel);
				__Call(__rmiID, "CG_RequestArenaResetPlayableTimeOK", __remote, hostTag, () => CG_RequestArenaResetPlayableTimeOK(__remote, __ctx, remainSecToPlay, ownJewel));
			}
			break;
			case Common.CG_RequestArenaResetPlayableTimeCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestArenaResetPlayableTimeCancel", __remote, hostTag, () => CG_RequestArenaResetPlayableTimeCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestArenaPlayCountRefillOK:
			{
				int remainPlayCount; Nettention.Proud.Marshaler.Read(__msg, out remainPlayCount);
				int ownJewel; Nettention.Proud.Marshaler.Read(__msg, out ownJewel);
				__Call(__rmiID, "CG_RequestArenaPlayCountRefillOK", __remote, hostTag, () => CG_RequestArenaPlayCountRefillOK(__remote, __ctx, remainPlayCount, ownJewel));
			}
			break;
			case Common.CG_RequestArenaPlayCountRefillCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestArenaPlayCountRefillCancel", __remote, hostTag, () => CG_RequestArenaPlayCountRefillCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestArenaOpponentDetailInfoOK:
			{
				OpponentInfo oppInfo; EvvaTec.Marshaler.Read(__msg, out oppInfo);
				__Call(__rmiID, "CG_RequestArenaOpponentDetailInfoOK", __remote, hostTag, () => CG_RequestArenaOpponentDetailInfoOK(__remote, __ctx, oppInfo));
			}
			break;
			case Common.CG_RequestArenaOpponentDetailInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestArenaOpponentDetailInfoCancel", __remote, hostTag, () => CG_RequestArenaOpponentDetailInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestOwnRankOK:
			{
				// Two enums through EvvaTec.Marshaler followed by two ints through the Proud
				// marshaler, the ranking points and then the field named resettime.
				LeagueType currentLeague; EvvaTec.Marshaler.Read(__msg, out currentLeague);
				LeagueRating currentLeagueRating; EvvaTec.Marshaler.Read(__msg, out currentLeagueRating);
				int rankingPoint; Nettention.Proud.Marshaler.Read(__msg, out rankingPoint);
				int resettime; Nettention.Proud.Marshaler.Read(__msg, out resettime);
				__Call(__rmiID, "CG_RequestOwnRankOK", __remote, hostTag, () => CG_RequestOwnRankOK(__remote, __ctx, currentLeague, currentLeagueRating, rankingPoint, resettime));
			}
			break;
			case Common.CG_RequestOwnRankCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestOwnRankCancel", __remote, hostTag, () => CG_RequestOwnRankCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestOwnLeagueRankOK:
			{
				System.Collections.Generic.List<RankerInfo> leagueRankerList; EvvaTec.Marshaler.Read(__msg, out leagueRankerList);
				__Call(__rmiID, "CG_RequestOwnLeagueRankOK", __remote, hostTag, () => CG_RequestOwnLeagueRankOK(__remote, __ctx, leagueRankerList));
			}
			break;
			case Common.CG_RequestOwnLeagueRankCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestOwnLeagueRankCancel", __remote, hostTag, () => CG_RequestOwnLeagueRankCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestRandomOpponentOK:
			{
				OpponentInfo oppInfo; EvvaTec.Marshaler.Read(__msg, out oppInfo);
				// An opponent and a long gold total, the only arena-family reply that pairs an
				// OpponentInfo with a currency.
				long gold; Nettention.Proud.Marshaler.Read(__msg, out gold);
				__Call(__rmiID, "CG_RequestRandomOpponentOK", __remote, hostTag, () => CG_RequestRandomOpponentOK(__remote, __ctx, oppInfo, gold));
			}
			break;
			case Common.CG_RequestRandomOpponentCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestRandomOpponentCancel", __remote, hostTag, () => CG_RequestRandomOpponentCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestPvpHistoryOK:
			{
				System.Collections.Generic.List<PvpHistoryInfo> pvpHistoryInfoList; EvvaTec.Marshaler.Read(__msg, out pvpHistoryInfoList);
				__Call(__rmiID, "CG_RequestPvpHistoryOK", __remote, hostTag, () => CG_RequestPvpHistoryOK(__remote, __ctx, pvpHistoryInfoList));
			}
			break;
			case Common.CG_RequestPvpHistoryCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestPvpHistoryCancel", __remote, hostTag, () => CG_RequestPvpHistoryCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestLeagueJoinOK:
			{
				// No fields: the join is acknowledged by the RmiID alone.
				__Call(__rmiID, "CG_RequestLeagueJoinOK", __remote, hostTag, () => CG_RequestLeagueJoinOK(__remote, __ctx));
			}
			break;
			case Common.CG_RequestLeagueJoinCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestLeagueJoinCancel", __remote, hostTag, () => CG_RequestLeagueJoinCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestOwnGameTowerListOK:
			{
				// The local is named unitList though its elements are GameTowerInfo; the name has
				// no effect on what is read, and a short limit count follows.
				System.Collections.Generic.List<GameTowerInfo> unitList; EvvaTec.Marshaler.Read(__msg, out unitList);
				short towerLimitCount; Nettention.Proud.Marshaler.Read(__msg, out towerLimitCount);
				__Call(__rmiID, "CG_RequestOwnGameTowerListOK", __remote, hostTag, () => CG_RequestOwnGameTowerListOK(__remote, __ctx, unitList, towerLimitCount));
			}
			break;
			case Common.CG_RequestOwnGameTowerListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestOwnGameTowerListCancel", __remote, hostTag, () => CG_RequestOwnGameTowerListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestOwnGameTeamTowerInfoOK:
			{
				// Elements are GameTeamSlotInfo though the local is named towerList.
				System.Collections.Generic.List<GameTeamSlotInfo> towerList; EvvaTec.Marshaler.Read(__msg, out towerList);
				__Call(__rmiID, "CG_RequestOwnGameTeamTowerInfoOK", __remote, hostTag, () => CG_RequestOwnGameTeamTowerInfoOK(__remote, __ctx, towerList));
			}
			break;
			case Common.CG_RequestOwnGameTeamTowerInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestOwnGameTeamTowerInfoCancel", __remote, hostTag, () => CG_RequestOwnGameTeamTowerInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestDeployTowerUnitOK:
			{
				System.Guid unitUUID; Nettention.Proud.Marshaler.Read(__msg, out unitUUID);
				// The unit id and a short slot position; retire below sends only the slot
				// position.
				short slotPosition; Nettention.Proud.Marshaler.Read(__msg, out slotPosition);
				__Call(__rmiID, "CG_RequestDeployTowerUnitOK", __remote, hostTag, () => CG_RequestDeployTowerUnitOK(__remote, __ctx, unitUUID, slotPosition));
			}
			break;
			case Common.CG_RequestDeployTowerUnitCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestDeployTowerUnitCancel", __remote, hostTag, () => CG_RequestDeployTowerUnitCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestRetireTowerUnitOK:
			{
				short slotPosition; Nettention.Proud.Marshaler.Read(__msg, out slotPosition);
				__Call(__rmiID, "CG_RequestRetireTowerUnitOK", __remote, hostTag, () => CG_RequestRetireTowerUnitOK(__remote, __ctx, slotPosition));
			}
			break;
			case Common.CG_RequestRetireTowerUnitCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestRetireTowerUnitCancel", __remote, hostTag, () => CG_RequestRetireTowerUnitCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestChangeTowerUnitDeploymentOK:
			{
				// Four fields alternating slot and unit: previous slot, swapped unit, new slot,
				// moved unit. The two slots share a type, as do the two units, so a sender
				// swapping either pair would go unnoticed at read time.
				short prevSlotPosition; Nettention.Proud.Marshaler.Read(__msg, out prevSlotPosition);
				System.Guid swappedUnitUUID; Nettention.Proud.Marshaler.Read(__msg, out swappedUnitUUID);
				short newSlotPosition; Nettention.Proud.Marshaler.Read(__msg, out newSlotPosition);
				System.Guid movedUnitUUID; Nettention.Proud.Marshaler.Read(__msg, out movedUnitUUID);
				__Call(__rmiID, "CG_RequestChangeTowerUnitDeploymentOK", __remote, hostTag, () => CG_RequestChangeTowerUnitDeploymentOK(__remote, __ctx, prevSlotPosition, swappedUnitUUID, newSlotPosition, movedUnitUUID));
			}
			break;
			case Common.CG_RequestChangeTowerUnitDeploymentCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestChangeTowerUnitDeploymentCancel", __remote, hostTag, () => CG_RequestChangeTowerUnitDeploymentCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGameTowerSellOK:
			{
				System.Guid towerUUID; Nettention.Proud.Marshaler.Read(__msg, out towerUUID);
				// Both amounts in a tower sale are long, unlike the unit sale, whose sold amount
				// is an Int32.
				long soldGold; Nettention.Proud.Marshaler.Read(__msg, out soldGold);
				long ownGold; Nettention.Proud.Marshaler.Read(__msg, out ownGold);
				__Call(__rmiID, "CG_RequestGameTowerSellOK", __remote, hostTag, () => CG_RequestGameTowerSellOK(__remote, __ctx, towerUUID, soldGold, ownGold));
			}
			break;
			case Common.CG_RequestGameTowerSellCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGameTowerSellCancel", __remote, hostTag, () => CG_RequestGameTowerSellCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestTowerEnhanceOK:
			{
				System.Guid enhancedUUID; Nettention.Proud.Marshaler.Read(__msg, out enhancedUUID);
				// The enhanced id and a short level.
				short enhance; Nettention.Proud.Marshaler.Read(__msg, out enhance);
				__Call(__rmiID, "CG_RequestTowerEnhanceOK", __remote, hostTag, () => CG_RequestTowerEnhanceOK(__remote, __ctx, enhancedUUID, enhance));
			}
			break;
			case Common.CG_RequestTowerEnhanceCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestTowerEnhanceCancel", __remote, hostTag, () => CG_RequestTowerEnhanceCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestTowerEvolveOK:
			{
				// The evolved tower comes back as a GameUnitInfo, the same type used for souls,
				// followed by the uuid of the tower it replaces.
				GameUnitInfo evolutionTowerInfo; EvvaTec.Marshaler.Read(__msg, out evolutionTowerInfo);
				System.Guid prevTowerUUID; Nettention.Proud.Marshaler.Read(__msg, out prevTowerUUID);
				__Call(__rmiID, "CG_RequestTowerEvolveOK", __remote, hostTag, () => CG_RequestTowerEvolveOK(__remote, __ctx, evolutionTowerInfo, prevTowerUUID));
			}
			break;
			case Common.CG_RequestTowerEvolveCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestTowerEvolveCancel", __remote, hostTag, () => CG_RequestTowerEvolveCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestCurrentRandomMatchStartOK:
			{
				// Random match start sends only stamina; its clear sends one PVPStageClearResult,
				// the same type read by the revenge match clear.
				StaminaInfo staminaInfo; EvvaTec.Marshaler.Read(__msg, out staminaInfo);
				__Call(__rmiID, "CG_RequestCurrentRandomMatchStartOK", __remote, hostTag, () => CG_RequestCurrentRandomMatchStartOK(__remote, __ctx, staminaInfo));
			}
			break;
			case Common.CG_RequestCurrentRandomMatchStartCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestCurrentRandomMatchStartCancel", __remote, hostTag, () => CG_RequestCurrentRandomMatchStartCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestCurrentRandomMatchClearOK:
			{
				PVPStageClearResult clearResult; EvvaTec.Marshaler.Read(__msg, out clearResult);
				__Call(__rmiID, "CG_RequestCurrentRandomMatchClearOK", __remote, hostTag, () => CG_RequestCurrentRandomMatchClearOK(__remote, __ctx, clearResult));
			}
			break;
			case Common.CG_RequestCurrentRandomMatchClearCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestCurrentRandomMatchClearCancel", __remote, hostTag, () => CG_RequestCurrentRandomMatchClearCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestDailyAttendanceInfoOK:
			{
				// Two flags then three shorts: month, attendanceDays, continueDays. The reward
				// reply reads attendanceDay before the same two flags, so their positions differ
				// between the two replies.
				bool firstAttendToday; Nettention.Proud.Marshaler.Read(__msg, out firstAttendToday);
				bool givenVipReward; Nettention.Proud.Marshaler.Read(__msg, out givenVipReward);
				short month; Nettention.Proud.Marshaler.Read(__msg, out month);
				short attendanceDays; Nettention.Proud.Marshaler.Read(__msg, out attendanceDays);
				short continueDays; Nettention.Proud.Marshaler.Read(__msg, out continueDays);
				__Call(__rmiID, "CG_RequestDailyAttendanceInfoOK", __remote, hostTag, () => CG_RequestDailyAttendanceInfoOK(__remote, __ctx, firstAttendToday, givenVipReward, month, attendanceDays, continueDays));
			}
			break;
			case Common.CG_RequestDailyAttendanceInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestDailyAttendanceInfoCancel", __remote, hostTag, () => CG_RequestDailyAttendanceInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestDailyAttendanceRewardOK:
			{
				short attendanceDay; Nettention.Proud.Marshaler.Read(__msg, out attendanceDay);
				bool firstAttendToday; Nettention.Proud.Marshaler.Read(__msg, out firstAttendToday);
				bool givenVipReward; Nettention.Proud.Marshaler.Read(__msg, out givenVipReward);
				__Call(__rmiID, "CG_RequestDailyAttendanceRewardOK", __remote, hostTag, () => CG_RequestDailyAttendanceRewardOK(__remote, __ctx, attendanceDay, firstAttendToday, givenVipReward));
			}
			break;
			case Common.CG_RequestDailyAttendanceRewardCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestDailyAttendanceRewardCancel", __remote, hostTag, () => CG_RequestDailyAttendanceRewardCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestDailyMissionInfoOK:
			{
				// A MissionStatus enum through EvvaTec.Marshaler, then the mission list.
				MissionStatus status; EvvaTec.Marshaler.Read(__msg, out status);
				List<MissionData> missionDataList; EvvaTec.Marshaler.Read(__msg, out missionDataList);
				__Call(__rmiID, "CG_RequestDailyMissionInfoOK", __remote, hostTag, () => CG_RequestDailyMissionInfoOK(__remote, __ctx, status, missionDataList));
			}
			break;
			case Common.CG_RequestDailyMissionInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestDailyMissionInfoCancel", __remote, hostTag, () => CG_RequestDailyMissionInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestDailyMissionRewardOK:
			{
				// The reward is followed by four Booleans in a fixed order, daily, weekly, monthly
				// and changeAllClearMissionStatus; they share a type, so only order tells them
				// apart.
				MissionReward reward; EvvaTec.Marshaler.Read(__msg, out reward);
				bool bDailyMission; Nettention.Proud.Marshaler.Read(__msg, out bDailyMission);
				bool bWeeklyMission; Nettention.Proud.Marshaler.Read(__msg, out bWeeklyMission);
				bool bMonthlyMission; Nettention.Proud.Marshaler.Read(__msg, out bMonthlyMission);
				bool changeAllClearMissionStatus; Nettention.Proud.Marshaler.Read(__msg, out changeAllClearMissionStatus);
				__Call(__rmiID, "CG_RequestDailyMissionRewardOK", __remote, hostTag, () => CG_RequestDailyMissionRewardOK(__remote, __ctx, reward, bDailyMission, bWeeklyMission, bMonthlyMission, changeAllClearMissionStatus));
			}
			break;
			case Common.CG_RequestDailyMissionRewardCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestDailyMissionRewardCancel", __remote, hostTag, () => CG_RequestDailyMissionRewardCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestAchievementInfoOK:
			{
				// Each entry's completeStatus is an AchievementCompleteStatus whose aliases share
				// values: COMPLETE and Clear both equal Complete, so a test for Clear also matches
				// an entry read as COMPLETE.
				System.Collections.Generic.List<AchievementData> infos; EvvaTec.Marshaler.Read(__msg, out infos);
				__Call(__rmiID, "CG_RequestAchievementInfoOK", __remote, hostTag, () => CG_RequestAchievementInfoOK(__remote, __ctx, infos));
			}
			break;
			case Common.CG_RequestAchievementInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestAchievementInfoCancel", __remote, hostTag, () => CG_RequestAchievementInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestAchievementRewardOK:
			{
				ItemResultInfo itemResultInfo; EvvaTec.Marshaler.Read(__msg, out itemResultInfo);
				// One AchievementData, then a Boolean and an int. The int perfectClearAchievement
				// also closes CG_RequestLeftTopMenuStatusOK.
				AchievementData data; EvvaTec.Marshaler.Read(__msg, out data);
				bool bAchievement; Nettention.Proud.Marshaler.Read(__msg, out bAchievement);
				int perfectClearAchievement; Nettention.Proud.Marshaler.Read(__msg, out perfectClearAchievement);
				__Call(__rmiID, "CG_RequestAchievementRewardOK", __remote, hostTag, () => CG_RequestAchievementRewardOK(__remote, __ctx, itemResultInfo, data, bAchievement, perfectClearAchievement));
			}
			break;
			case Common.CG_RequestAchievementRewardCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestAchievementRewardCancel", __remote, hostTag, () => CG_RequestAchievementRewardCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestEquipmentMissionInfoOK:
			{
				// Two ints; the reward reply below reads the id again and then a
				// LobbyRedDot_EquipmentMissionInfo and an ItemResultInfo, while the Notifiy reply
				// carries only that info.
				int equipmentMissionID; Nettention.Proud.Marshaler.Read(__msg, out equipmentMissionID);
				int equipmentCollection; Nettention.Proud.Marshaler.Read(__msg, out equipmentCollection);
				__Call(__rmiID, "CG_RequestEquipmentMissionInfoOK", __remote, hostTag, () => CG_RequestEquipmentMissionInfoOK(__remote, __ctx, equipmentMissionID, equipmentCollection));
			}
			break;
			case Common.CG_RequestEquipmentMissionInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestEquipmentMissionInfoCancel", __remote, hostTag, () => CG_RequestEquipmentMissionInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestEquipmentMissionRewardOK:
			{
				int equipmentMissionID; Nettention.Proud.Marshaler.Read(__msg, out equipmentMissionID);
				LobbyRedDot_EquipmentMissionInfo equipmentMissionInfo; EvvaTec.Marshaler.Read(__msg, out equipmentMissionInfo);
				ItemResultInfo itemResultInfo; EvvaTec.Marshaler.Read(__msg, out itemResultInfo);
				__Call(__rmiID, "CG_RequestEquipmentMissionRewardOK", __remote, hostTag, () => CG_RequestEquipmentMissionRewardOK(__remote, __ctx, equipmentMissionID, equipmentMissionInfo, itemResultInfo));
			}
			break;
			case Common.CG_RequestEquipmentMissionRewardCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestEquipmentMissionRewardCancel", __remote, hostTag, () => CG_RequestEquipmentMissionRewardCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestEquipmentMissionNotifiyOK:
			{
				LobbyRedDot_EquipmentMissionInfo equipmentMissionInfo; EvvaTec.Marshaler.Read(__msg, out equipmentMissionInfo);
				__Call(__rmiID, "CG_RequestEquipmentMissionNotifiyOK", __remote, hostTag, () => CG_RequestEquipmentMissionNotifiyOK(__remote, __ctx, equipmentMissionInfo));
			}
			break;
			case Common.CG_RequestEquipmentMissionNotifiyCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestEquipmentMissionNotifiyCancel", __remote, hostTag, () => CG_RequestEquipmentMissionNotifiyCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestStoryStageClearByClearTicketOK:
			{
				// The per-ticket results come as a list, then the current StoryStageInfo, two int
				// totals, and stamina last; the explorer ticket clear orders its fields
				// differently.
				System.Collections.Generic.List<StoryStageClearByTicketInfo> clearInfoList; EvvaTec.Marshaler.Read(__msg, out clearInfoList);
				StoryStageInfo currentStageInfo; EvvaTec.Marshaler.Read(__msg, out currentStageInfo);
				int ownClearTicketCount; Nettention.Proud.Marshaler.Read(__msg, out ownClearTicketCount);
				int ownJewelCount; Nettention.Proud.Marshaler.Read(__msg, out ownJewelCount);
				StaminaInfo staminaInfo; EvvaTec.Marshaler.Read(__msg, out staminaInfo);
				__Call(__rmiID, "CG_RequestStoryStageClearByClearTicketOK", __remote, hostTag, () => CG_RequestStoryStageClearByClearTicketOK(__remote, __ctx, clearInfoList, currentStageInfo, ownClearTicketCount, ownJewelCount, staminaInfo));
			}
			break;
			case Common.CG_RequestStoryStageClearByClearTicketCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestStoryStageClearByClearTicketCancel", __remote, hostTag, () => CG_RequestStoryStageClearByClearTicketCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestCurrentHeroQuestCheatClearOK:
			{
				int nextQuestIndex; Nettention.Proud.Marshaler.Read(__msg, out nextQuestIndex);
				bool isAwaken; Nettention.Proud.Marshaler.Read(__msg, out isAwaken);
				// Spelled List<sbyte> here and List<SByte> in the hero reward reply; sbyte and
				// SByte are the same type. Unlike that reply there are no item results, only
				// index, flag and slots.
				System.Collections.Generic.List<sbyte> awakenSlotList; EvvaTec.Marshaler.Read(__msg, out awakenSlotList);
				__Call(__rmiID, "CG_RequestCurrentHeroQuestCheatClearOK", __remote, hostTag, () => CG_RequestCurrentHeroQuestCheatClearOK(__remote, __ctx, nextQuestIndex, isAwaken, awakenSlotList));
			}
			break;
			case Common.CG_RequestCurrentHeroQuestCheatClearCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestCurrentHeroQuestCheatClearCancel", __remote, hostTag, () => CG_RequestCurrentHeroQuestCheatClearCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestPvpOpponentVisitOK:
			{
				OpponentInfo oppInfo; EvvaTec.Marshaler.Read(__msg, out oppInfo);
				__Call(__rmiID, "CG_RequestPvpOpponentVisitOK", __remote, hostTag, () => CG_RequestPvpOpponentVisitOK(__remote, __ctx, oppInfo));
			}
			break;
			case Common.CG_RequestPvpOpponentVisitCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestPvpOpponentVisitCancel", __remote, hostTag, () => CG_RequestPvpOpponentVisitCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestPvpHistoryRewardOK:
			{
				int rewardGold; Nettention.Proud.Marshaler.Read(__msg, out rewardGold);
				// Reward gold is an int while the owned gold after it is a long; the jewel reward
				// and owned jewel are both int.
				long ownedGold; Nettention.Proud.Marshaler.Read(__msg, out ownedGold);
				int rewardJewel; Nettention.Proud.Marshaler.Read(__msg, out rewardJewel);
				int ownedJewel; Nettention.Proud.Marshaler.Read(__msg, out ownedJewel);
				// The local has the same name as its type. Inside this block the name in the
				// lambda binds to the variable holding the read value, which C# allows when a name
				// can mean both.
				PvpHistoryInfo PvpHistoryInfo; EvvaTec.Marshaler.Read(__msg, out PvpHistoryInfo);
				__Call(__rmiID, "CG_RequestPvpHistoryRewardOK", __remote, hostTag, () => CG_RequestPvpHistoryRewardOK(__remote, __ctx, rewardGold, ownedGold, rewardJewel, ownedJewel, PvpHistoryInfo));
			}
			break;
			case Common.CG_RequestPvpHistoryRewardCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestPvpHistoryRewardCancel", __remote, hostTag, () => CG_RequestPvpHistoryRewardCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestPvpRevengeMatchStartOK:
			{
				OpponentInfo oppInfo; EvvaTec.Marshaler.Read(__msg, out oppInfo);
				__Call(__rmiID, "CG_RequestPvpRevengeMatchStartOK", __remote, hostTag, () => CG_RequestPvpRevengeMatchStartOK(__remote, __ctx, oppInfo));
			}
			break;
			case Common.CG_RequestPvpRevengeMatchStartCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestPvpRevengeMatchStartCancel", __remote, hostTag, () => CG_RequestPvpRevengeMatchStartCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestPvpRevengeMatchClearOK:
			{
				PVPStageClearResult clearResult; EvvaTec.Marshaler.Read(__msg, out clearResult);
				__Call(__rmiID, "CG_RequestPvpRevengeMatchClearOK", __remote, hostTag, () => CG_RequestPvpRevengeMatchClearOK(__remote, __ctx, clearResult));
			}
			break;
			case Common.CG_RequestPvpRevengeMatchClearCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestPvpRevengeMatchClearCancel", __remote, hostTag, () => CG_RequestPvpRevengeMatchClearCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestNormalShopListOK:
			{
				// The normal shop uses ShopInfo, the same type as the arena and ruby shop lists.
				ShopInfo shopInfo; EvvaTec.Marshaler.Read(__msg, out shopInfo);
				__Call(__rmiID, "CG_RequestNormalShopListOK", __remote, hostTag, () => CG_RequestNormalShopListOK(__remote, __ctx, shopInfo));
			}
			break;
			case Common.CG_RequestNormalShopListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestNormalShopListCancel", __remote, hostTag, () => CG_RequestNormalShopListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestNormalShopRefreshByJewelOK:
			{
				ShopInfo shopInfo; EvvaTec.Marshaler.Read(__msg, out shopInfo);
				int ownJewel; Nettention.Proud.Marshaler.Read(__msg, out ownJewel);
				__Call(__rmiID, "CG_RequestNormalShopRefreshByJewelOK", __remote, hostTag, () => CG_RequestNormalShopRefreshByJewelOK(__remote, __ctx, shopInfo, ownJewel));
			}
			break;
			case Common.CG_RequestNormalShopRefreshByJewelCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestNormalShopRefreshByJewelCancel", __remote, hostTag, () => CG_RequestNormalShopRefreshByJewelCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestNormalShopSlotUnlockOK:
			{
				// An unlock count as short, then a jewel total; the arena and ruby shop unlocks
				// read the same two fields, so they too return jewel rather than topaz or ruby.
				short unlockCount; Nettention.Proud.Marshaler.Read(__msg, out unlockCount);
				int ownJewel; Nettention.Proud.Marshaler.Read(__msg, out ownJewel);
				__Call(__rmiID, "CG_RequestNormalShopSlotUnlockOK", __remote, hostTag, () => CG_RequestNormalShopSlotUnlockOK(__remote, __ctx, unlockCount, ownJewel));
			}
			break;
			case Common.CG_RequestNormalShopSlotUnlockCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestNormalShopSlotUnlockCancel", __remote, hostTag, () => CG_RequestNormalShopSlotUnlockCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_BuyNormalShopProductOK:
			{
				// A normal shop purchase returns item result, slot index, and both jewel (int) and
				// gold (long) totals; the secret shop purchase has the same four fields.
				ItemResultInfo itemResultInfo; EvvaTec.Marshaler.Read(__msg, out itemResultInfo);
				int slotIdx; Nettention.Proud.Marshaler.Read(__msg, out slotIdx);
				int ownJewel; Nettention.Proud.Marshaler.Read(__msg, out ownJewel);
				long ownGold; Nettention.Proud.Marshaler.Read(__msg, out ownGold);
				__Call(__rmiID, "CG_BuyNormalShopProductOK", __remote, hostTag, () => CG_BuyNormalShopProductOK(__remote, __ctx, itemResultInfo, slotIdx, ownJewel, ownGold));
			}
			break;
			case Common.CG_BuyNormalShopProductCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_BuyNormalShopProductCancel", __remote, hostTag, () => CG_BuyNormalShopProductCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestSecretShopListOK:
			{
				// The secret shop uses its own SecretShopInfo rather than ShopInfo, both for the
				// list and the jewel refresh.
				SecretShopInfo shopInfo; EvvaTec.Marshaler.Read(__msg, out shopInfo);
				__Call(__rmiID, "CG_RequestSecretShopListOK", __remote, hostTag, () => CG_RequestSecretShopListOK(__remote, __ctx, shopInfo));
			}
			break;
			case Common.CG_RequestSecretShopListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestSecretShopListCancel", __remote, hostTag, () => CG_RequestSecretShopListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestSecretShopRefreshByJewelOK:
			{
				SecretShopInfo shopInfo; EvvaTec.Marshaler.Read(__msg, out shopInfo);
				int ownJewel; Nettention.Proud.Marshaler.Read(__msg, out ownJewel);
				__Call(__rmiID, "CG_RequestSecretShopRefreshByJewelOK", __remote, hostTag, () => CG_RequestSecretShopRefreshByJewelOK(__remote, __ctx, shopInfo, ownJewel));
			}
			break;
			case Common.CG_RequestSecretShopRefreshByJewelCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestSecretShopRefreshByJewelCancel", __remote, hostTag, () => CG_RequestSecretShopRefreshByJewelCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestSecretShopSlotUnlockOK:
			{
				short unlockCount; Nettention.Proud.Marshaler.Read(__msg, out unlockCount);
				int ownJewel; Nettention.Proud.Marshaler.Read(__msg, out ownJewel);
				__Call(__rmiID, "CG_RequestSecretShopSlotUnlockOK", __remote, hostTag, () => CG_RequestSecretShopSlotUnlockOK(__remote, __ctx, unlockCount, ownJewel));
			}
			break;
			case Common.CG_RequestSecretShopSlotUnlockCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestSecretShopSlotUnlockCancel", __remote, hostTag, () => CG_RequestSecretShopSlotUnlockCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_BuySecretShopProductOK:
			{
				ItemResultInfo itemResultInfo; EvvaTec.Marshaler.Read(__msg, out itemResultInfo);
				int slotIdx; Nettention.Proud.Marshaler.Read(__msg, out slotIdx);
				int ownJewel; Nettention.Proud.Marshaler.Read(__msg, out ownJewel);
				long ownGold; Nettention.Proud.Marshaler.Read(__msg, out ownGold);
				__Call(__rmiID, "CG_BuySecretShopProductOK", __remote, hostTag, () => CG_BuySecretShopProductOK(__remote, __ctx, itemResultInfo, slotIdx, ownJewel, ownGold));
			}
			break;
			case Common.CG_BuySecretShopProductCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_BuySecretShopProductCancel", __remote, hostTag, () => CG_BuySecretShopProductCancel(__remote, __ctx, error));
			}
			break;
			case Common.GC_NotifySecretShopAppear:
			{
				// A Boolean then Int32 seconds, with no shop contents.
				bool firstAppear; Nettention.Proud.Marshaler.Read(__msg, out firstAppear);
				int remainDisappearSec; Nettention.Proud.Marshaler.Read(__msg, out remainDisappearSec);
				__Call(__rmiID, "GC_NotifySecretShopAppear", __remote, hostTag, () => GC_NotifySecretShopAppear(__remote, __ctx, firstAppear, remainDisappearSec));
			}
			break;
			case Common.CG_RequestArenaShopListOK:
			{
				ShopInfo shopInfo; EvvaTec.Marshaler.Read(__msg, out shopInfo);
				__Call(__rmiID, "CG_RequestArenaShopListOK", __remote, hostTag, () => CG_RequestArenaShopListOK(__remote, __ctx, shopInfo));
			}
			break;
			case Common.CG_RequestArenaShopListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestArenaShopListCancel", __remote, hostTag, () => CG_RequestArenaShopListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestArenaShopRefreshByTopazOK:
			{
				ShopInfo shopInfo; EvvaTec.Marshaler.Read(__msg, out shopInfo);
				// Refreshing the arena shop returns the topaz total as an int.
				int ownTopaz; Nettention.Proud.Marshaler.Read(__msg, out ownTopaz);
				__Call(__rmiID, "CG_RequestArenaShopRefreshByTopazOK", __remote, hostTag, () => CG_RequestArenaShopRefreshByTopazOK(__remote, __ctx, shopInfo, ownTopaz));
			}
			break;
			case Common.CG_RequestArenaShopRefreshByTopazCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestArenaShopRefreshByTopazCancel", __remote, hostTag, () => CG_RequestArenaShopRefreshByTopazCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestArenaShopSlotUnlockOK:
			{
				short unlockCount; Nettention.Proud.Marshaler.Read(__msg, out unlockCount);
				int ownJewel; Nettention.Proud.Marshaler.Read(__msg, out ownJewel);
				__Call(__rmiID, "CG_RequestArenaShopSlotUnlockOK", __remote, hostTag, () => CG_RequestArenaShopSlotUnlockOK(__remote, __ctx, unlockCount, ownJewel));
			}
			break;
			case Common.CG_RequestArenaShopSlotUnlockCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestArenaShopSlotUnlockCancel", __remote, hostTag, () => CG_RequestArenaShopSlotUnlockCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_BuyArenaShopProductOK:
			{
				ItemResultInfo itemResultInfo; EvvaTec.Marshaler.Read(__msg, out itemResultInfo);
				int slotIdx; Nettention.Proud.Marshaler.Read(__msg, out slotIdx);
				// The arena purchase returns only the topaz total after the slot, with no jewel or
				// gold; the ruby shop purchase likewise returns only the ruby total.
				int ownTopaz; Nettention.Proud.Marshaler.Read(__msg, out ownTopaz);
				__Call(__rmiID, "CG_BuyArenaShopProductOK", __remote, hostTag, () => CG_BuyArenaShopProductOK(__remote, __ctx, itemResultInfo, slotIdx, ownTopaz));
			}
			break;
			case Common.CG_BuyArenaShopProductCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_BuyArenaShopProductCancel", __remote, hostTag, () => CG_BuyArenaShopProductCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestRubyShopListOK:
			{
				ShopInfo shopInfo; EvvaTec.Marshaler.Read(__msg, out shopInfo);
				__Call(__rmiID, "CG_RequestRubyShopListOK", __remote, hostTag, () => CG_RequestRubyShopListOK(__remote, __ctx, shopInfo));
			}
			break;
			case Common.CG_RequestRubyShopListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestRubyShopListCancel", __remote, hostTag, () => CG_RequestRubyShopListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestRubyShopRefreshByRubyOK:
			{
				ShopInfo shopInfo; EvvaTec.Marshaler.Read(__msg, out shopInfo);
				// The ruby refresh mirrors the arena one, with an int ruby total instead of topaz.
				int ownRuby; Nettention.Proud.Marshaler.Read(__msg, out ownRuby);
				__Call(__rmiID, "CG_RequestRubyShopRefreshByRubyOK", __remote, hostTag, () => CG_RequestRubyShopRefreshByRubyOK(__remote, __ctx, shopInfo, ownRuby));
			}
			break;
			case Common.CG_RequestRubyShopRefreshByRubyCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestRubyShopRefreshByRubyCancel", __remote, hostTag, () => CG_RequestRubyShopRefreshByRubyCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestRubyShopSlotUnlockOK:
			{
				short unlockCount; Nettention.Proud.Marshaler.Read(__msg, out unlockCount);
				int ownJewel; Nettention.Proud.Marshaler.Read(__msg, out ownJewel);
				__Call(__rmiID, "CG_RequestRubyShopSlotUnlockOK", __remote, hostTag, () => CG_RequestRubyShopSlotUnlockOK(__remote, __ctx, unlockCount, ownJewel));
			}
			break;
			case Common.CG_RequestRubyShopSlotUnlockCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestRubyShopSlotUnlockCancel", __remote, hostTag, () => CG_RequestRubyShopSlotUnlockCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_BuyRubyShopProductOK:
			{
				ItemResultInfo itemResultInfo; EvvaTec.Marshaler.Read(__msg, out itemResultInfo);
				int slotIdx; Nettention.Proud.Marshaler.Read(__msg, out slotIdx);
				int ownRuby; Nettention.Proud.Marshaler.Read(__msg, out ownRuby);
				__Call(__rmiID, "CG_BuyRubyShopProductOK", __remote, hostTag, () => CG_BuyRubyShopProductOK(__remote, __ctx, itemResultInfo, slotIdx, ownRuby));
			}
			break;
			case Common.CG_BuyRubyShopProductCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_BuyRubyShopProductCancel", __remote, hostTag, () => CG_BuyRubyShopProductCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestRandomSoulFreeCouponInfoOK:
			{
				// Two count-and-seconds pairs, short then int each, for regular and premium
				// coupons, followed by two Booleans.
				short freeCouponCount; Nettention.Proud.Marshaler.Read(__msg, out freeCouponCount);
				int remainCouponSec; Nettention.Proud.Marshaler.Read(__msg, out remainCouponSec);
				short freePremiumCouponCount; Nettention.Proud.Marshaler.Read(__msg, out freePremiumCouponCount);
				int remainPremiumCouponSec; Nettention.Proud.Marshaler.Read(__msg, out remainPremiumCouponSec);
				bool heroGamble1_Advantage; Nettention.Proud.Marshaler.Read(__msg, out heroGamble1_Advantage);
				bool heroGamble10_Advantage; Nettention.Proud.Marshaler.Read(__msg, out heroGamble10_Advantage);
				__Call(__rmiID, "CG_RequestRandomSoulFreeCouponInfoOK", __remote, hostTag, () => CG_RequestRandomSoulFreeCouponInfoOK(__remote, __ctx, freeCouponCount, remainCouponSec, freePremiumCouponCount, remainPremiumCouponSec, heroGamble1_Advantage, heroGamble10_Advantage));
			}
			break;
			case Common.CG_RequestRandomSoulFreeCouponInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestRandomSoulFreeCouponInfoCancel", __remote, hostTag, () => CG_RequestRandomSoulFreeCouponInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestOtherUserGameUnitListOK:
			{
				// Another user's units arrive as a GameUnitInfo list, the same type as the
				// own-unit list.
				System.Collections.Generic.List<GameUnitInfo> gameUnitInfoList; EvvaTec.Marshaler.Read(__msg, out gameUnitInfoList);
				__Call(__rmiID, "CG_RequestOtherUserGameUnitListOK", __remote, hostTag, () => CG_RequestOtherUserGameUnitListOK(__remote, __ctx, gameUnitInfoList));
			}
			break;
			case Common.CG_RequestOtherUserGameUnitListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestOtherUserGameUnitListCancel", __remote, hostTag, () => CG_RequestOtherUserGameUnitListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestOpponentVisitOK:
			{
				OpponentInfo oppInfo; EvvaTec.Marshaler.Read(__msg, out oppInfo);
				__Call(__rmiID, "CG_RequestOpponentVisitOK", __remote, hostTag, () => CG_RequestOpponentVisitOK(__remote, __ctx, oppInfo));
			}
			break;
			case Common.CG_RequestOpponentVisitCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestOpponentVisitCancel", __remote, hostTag, () => CG_RequestOpponentVisitCancel(__remote, __ctx, error));
			}
			break;
			case Common.GC_NotifyAchievementComplete:
			{
				// Three lists in fixed order: achievements, missions, etc missions. All three are
				// read in every such message.
				System.Collections.Generic.List<AchievementData> completeAchievementList; EvvaTec.Marshaler.Read(__msg, out completeAchievementList);
				System.Collections.Generic.List<MissionData> completeMissionList; EvvaTec.Marshaler.Read(__msg, out completeMissionList);
				System.Collections.Generic.List<EtcMissionData> completeEtcMissionList; EvvaTec.Marshaler.Read(__msg, out completeEtcMissionList);
				__Call(__rmiID, "GC_NotifyAchievementComplete", __remote, hostTag, () => GC_NotifyAchievementComplete(__remote, __ctx, completeAchievementList, completeMissionList, completeEtcMissionList));
			}
			break;
			case Common.CG_RequestTutorialSequenceOK:
			{
				// The tutorial status enum then a short; the update below returns only the short
				// index.
				BattleTutorialStatus battleTutorialStatus; EvvaTec.Marshaler.Read(__msg, out battleTutorialStatus);
				short tutorialSeq; Nettention.Proud.Marshaler.Read(__msg, out tutorialSeq);
				__Call(__rmiID, "CG_RequestTutorialSequenceOK", __remote, hostTag, () => CG_RequestTutorialSequenceOK(__remote, __ctx, battleTutorialStatus, tutorialSeq));
			}
			break;
			case Common.CG_RequestTutorialSequenceCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestTutorialSequenceCancel", __remote, hostTag, () => CG_RequestTutorialSequenceCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestTutorialSequenceUpdateOK:
			{
				short sequenceIndex; Nettention.Proud.Marshaler.Read(__msg, out sequenceIndex);
				__Call(__rmiID, "CG_RequestTutorialSequenceUpdateOK", __remote, hostTag, () => CG_RequestTutorialSequenceUpdateOK(__remote, __ctx, sequenceIndex));
			}
			break;
			case Common.CG_RequestTutorialSequenceUpdateCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestTutorialSequenceUpdateCancel", __remote, hostTag, () => CG_RequestTutorialSequenceUpdateCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestBattleTutorialSkipOK:
			{
				BattleTutorialStatus battleTutorialStatus; EvvaTec.Marshaler.Read(__msg, out battleTutorialStatus);
				__Call(__rmiID, "CG_RequestBattleTutorialSkipOK", __remote, hostTag, () => CG_RequestBattleTutorialSkipOK(__remote, __ctx, battleTutorialStatus));
			}
			break;
			case Common.CG_RequestBattleTutorialSkipCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestBattleTutorialSkipCancel", __remote, hostTag, () => CG_RequestBattleTutorialSkipCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestBattleTutorialCompleteOK:
			{
				BattleTutorialStatus battleTutorialStatus; EvvaTec.Marshaler.Read(__msg, out battleTutorialStatus);
				// Complete returns the status and an int jewel reward; skip and rewind return the
				// status alone.
				int rewardJewelCount; Nettention.Proud.Marshaler.Read(__msg, out rewardJewelCount);
				__Call(__rmiID, "CG_RequestBattleTutorialCompleteOK", __remote, hostTag, () => CG_RequestBattleTutorialCompleteOK(__remote, __ctx, battleTutorialStatus, rewardJewelCount));
			}
			break;
			case Common.CG_RequestBattleTutorialCompleteCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestBattleTutorialCompleteCancel", __remote, hostTag, () => CG_RequestBattleTutorialCompleteCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestBattleTutorialRewindOK:
			{
				BattleTutorialStatus battleTutorialStatus; EvvaTec.Marshaler.Read(__msg, out battleTutorialStatus);
				__Call(__rmiID, "CG_RequestBattleTutorialRewindOK", __remote, hostTag, () => CG_RequestBattleTutorialRewindOK(__remote, __ctx, battleTutorialStatus));
			}
			break;
			case Common.CG_RequestBattleTutorialRewindCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestBattleTutorialRewindCancel", __remote, hostTag, () => CG_RequestBattleTutorialRewindCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestSoulCombineStartOK:
			{
				// The new unit, the consumed uuids as a list and a long gold total, the same
				// three-part shape as evolve.
				GameUnitInfo newUnitInfo; EvvaTec.Marshaler.Read(__msg, out newUnitInfo);
				System.Collections.Generic.List<System.Guid> materialList; EvvaTec.Marshaler.Read(__msg, out materialList);
				long ownGold; Nettention.Proud.Marshaler.Read(__msg, out ownGold);
				__Call(__rmiID, "CG_RequestSoulCombineStartOK", __remote, hostTag, () => CG_RequestSoulCombineStartOK(__remote, __ctx, newUnitInfo, materialList, ownGold));
			}
			break;
			case Common.CG_RequestSoulCombineStartCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestSoulCombineStartCancel", __remote, hostTag, () => CG_RequestSoulCombineStartCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestCurrentGameTeamInfoOK:
			{
				// The team type, then the leader as its own Guid read before the list of team
				// member Guids.
				GameTeamDBType gameTeamType; EvvaTec.Marshaler.Read(__msg, out gameTeamType);
				System.Guid leaderUnit; Nettention.Proud.Marshaler.Read(__msg, out leaderUnit);
				System.Collections.Generic.List<System.Guid> teamUnitList; EvvaTec.Marshaler.Read(__msg, out teamUnitList);
				__Call(__rmiID, "CG_RequestCurrentGameTeamInfoOK", __remote, hostTag, () => CG_RequestCurrentGameTeamInfoOK(__remote, __ctx, gameTeamType, leaderUnit, teamUnitList));
			}
			break;
			case Common.CG_RequestCurrentGameTeamInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestCurrentGameTeamInfoCancel", __remote, hostTag, () => CG_RequestCurrentGameTeamInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestCurrentGameTeamUpdateOK:
			{
				GameTeamDBType gameTeamType; EvvaTec.Marshaler.Read(__msg, out gameTeamType);
				// Though this is an OK reply, its second field is a PacketError, so the handler
				// still gets an error code on the success path.
				PacketError result; EvvaTec.Marshaler.Read(__msg, out result);
				__Call(__rmiID, "CG_RequestCurrentGameTeamUpdateOK", __remote, hostTag, () => CG_RequestCurrentGameTeamUpdateOK(__remote, __ctx, gameTeamType, result));
			}
			break;
			case Common.CG_RequestCurrentGameTeamUpdateCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestCurrentGameTeamUpdateCancel", __remote, hostTag, () => CG_RequestCurrentGameTeamUpdateCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestFenretoAuthOK:
			{
				AuthUserInfo user; EvvaTec.Marshaler.Read(__msg, out user);
				__Call(__rmiID, "CG_RequestFenretoAuthOK", __remote, hostTag, () => CG_RequestFenretoAuthOK(__remote, __ctx, user));
			}
			break;
			case Common.CG_RequestFenretoAuthCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestFenretoAuthCancel", __remote, hostTag, () => CG_RequestFenretoAuthCancel(__remote, __ctx, error));
			}
			break;
			case Common.GC_NotifyLeagueReward:
			{
				// No fields, like the league join reply.
				__Call(__rmiID, "GC_NotifyLeagueReward", __remote, hostTag, () => GC_NotifyLeagueReward(__remote, __ctx));
			}
			break;
			case Common.CG_RequestBillingInitializeOK:
			{
				// Billing initialize, billing verify and coupon verify each carry a single result
				// record of their own type.
				BillingInitializeResult result; EvvaTec.Marshaler.Read(__msg, out result);
				__Call(__rmiID, "CG_RequestBillingInitializeOK", __remote, hostTag, () => CG_RequestBillingInitializeOK(__remote, __ctx, result));
			}
			break;
			case Common.CG_RequestBillingInitializeCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestBillingInitializeCancel", __remote, hostTag, () => CG_RequestBillingInitializeCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestBillingVerifyOK:
			{
				BillingVerifyResult result; EvvaTec.Marshaler.Read(__msg, out result);
				__Call(__rmiID, "CG_RequestBillingVerifyOK", __remote, hostTag, () => CG_RequestBillingVerifyOK(__remote, __ctx, result));
			}
			break;
			case Common.CG_RequestBillingVerifyCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestBillingVerifyCancel", __remote, hostTag, () => CG_RequestBillingVerifyCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestCouponVerifyOK:
			{
				CouponVerifyResult result; EvvaTec.Marshaler.Read(__msg, out result);
				__Call(__rmiID, "CG_RequestCouponVerifyOK", __remote, hostTag, () => CG_RequestCouponVerifyOK(__remote, __ctx, result));
			}
			break;
			case Common.CG_RequestCouponVerifyCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestCouponVerifyCancel", __remote, hostTag, () => CG_RequestCouponVerifyCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestDropOutOK:
			{
				// No fields: the RmiID alone acknowledges the request.
				__Call(__rmiID, "CG_RequestDropOutOK", __remote, hostTag, () => CG_RequestDropOutOK(__remote, __ctx));
			}
			break;
			case Common.CG_RequestDropOutCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestDropOutCancel", __remote, hostTag, () => CG_RequestDropOutCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestLeftTopMenuStatusOK:
			{
				// Four Booleans then two ints; the flags share one type, so only order tells
				// bEvent, bAttendance, bMission and bNewbiOrComeback apart.
				bool bEvent; Nettention.Proud.Marshaler.Read(__msg, out bEvent);
				bool bAttendance; Nettention.Proud.Marshaler.Read(__msg, out bAttendance);
				bool bMission; Nettention.Proud.Marshaler.Read(__msg, out bMission);
				bool bNewbiOrComeback; Nettention.Proud.Marshaler.Read(__msg, out bNewbiOrComeback);
				int equipementOptionAchievementID; Nettention.Proud.Marshaler.Read(__msg, out equipementOptionAchievementID);
				int perfectClearAchievement; Nettention.Proud.Marshaler.Read(__msg, out perfectClearAchievement);
				__Call(__rmiID, "CG_RequestLeftTopMenuStatusOK", __remote, hostTag, () => CG_RequestLeftTopMenuStatusOK(__remote, __ctx, bEvent, bAttendance, bMission, bNewbiOrComeback, equipementOptionAchievementID, perfectClearAchievement));
			}
			break;
			case Common.CG_RequestLeftTopMenuStatusCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestLeftTopMenuStatusCancel", __remote, hostTag, () => CG_RequestLeftTopMenuStatusCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGatherInfoOK:
			{
				List<UserGatherData> gatherList; EvvaTec.Marshaler.Read(__msg, out gatherList);
				__Call(__rmiID, "CG_RequestGatherInfoOK", __remote, hostTag, () => CG_RequestGatherInfoOK(__remote, __ctx, gatherList));
			}
			break;
			case Common.CG_RequestGatherInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGatherInfoCancel", __remote, hostTag, () => CG_RequestGatherInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGatherStartOK:
			{
				// An ItemType enum then an int; the level-up reply below reads the same enum, then
				// a bool, a short level, long gold and int jewel.
				ItemType type; EvvaTec.Marshaler.Read(__msg, out type);
				int nAddValue; Nettention.Proud.Marshaler.Read(__msg, out nAddValue);
				__Call(__rmiID, "CG_RequestGatherStartOK", __remote, hostTag, () => CG_RequestGatherStartOK(__remote, __ctx, type, nAddValue));
			}
			break;
			case Common.CG_RequestGatherStartCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGatherStartCancel", __remote, hostTag, () => CG_RequestGatherStartCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGatherLevelUpOK:
			{
				ItemType type; EvvaTec.Marshaler.Read(__msg, out type);
				bool bRecovery; Nettention.Proud.Marshaler.Read(__msg, out bRecovery);
				short level; Nettention.Proud.Marshaler.Read(__msg, out level);
				long gold; Nettention.Proud.Marshaler.Read(__msg, out gold);
				int jewel; Nettention.Proud.Marshaler.Read(__msg, out jewel);
				__Call(__rmiID, "CG_RequestGatherLevelUpOK", __remote, hostTag, () => CG_RequestGatherLevelUpOK(__remote, __ctx, type, bRecovery, level, gold, jewel));
			}
			break;
			case Common.CG_RequestGatherLevelUpCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGatherLevelUpCancel", __remote, hostTag, () => CG_RequestGatherLevelUpCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestLeagueJoinDummyOK:
			{
				// No fields, like the plain league join.
				__Call(__rmiID, "CG_RequestLeagueJoinDummyOK", __remote, hostTag, () => CG_RequestLeagueJoinDummyOK(__remote, __ctx));
			}
			break;
			case Common.CG_RequestLeagueJoinDummyCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestLeagueJoinDummyCancel", __remote, hostTag, () => CG_RequestLeagueJoinDummyCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestEventListOK:
			{
				List<EventData> eventDataList; EvvaTec.Marshaler.Read(__msg, out eventDataList);
				__Call(__rmiID, "CG_RequestEventListOK", __remote, hostTag, () => CG_RequestEventListOK(__remote, __ctx, eventDataList));
			}
			break;
			case Common.CG_RequestEventListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestEventListCancel", __remote, hostTag, () => CG_RequestEventListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestExpansionEventListOK:
			{
				// Two lists of different element types, the CommonExpansionEventData list first.
				List<CommonExpansionEventData> promotionDataList; EvvaTec.Marshaler.Read(__msg, out promotionDataList);
				List<LevelArrivalEventData> levelArrivalList; EvvaTec.Marshaler.Read(__msg, out levelArrivalList);
				__Call(__rmiID, "CG_RequestExpansionEventListOK", __remote, hostTag, () => CG_RequestExpansionEventListOK(__remote, __ctx, promotionDataList, levelArrivalList));
			}
			break;
			case Common.CG_RequestExpansionEventListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestExpansionEventListCancel", __remote, hostTag, () => CG_RequestExpansionEventListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestExpansionEventRewardOK:
			{
				// An event type, a short index, then a list of ItemResultInfo; rewards here are a
				// list, unlike achievement rewards with one ItemResultInfo.
				ExpansionEventType eventType; EvvaTec.Marshaler.Read(__msg, out eventType);
				short rewardIndex; Nettention.Proud.Marshaler.Read(__msg, out rewardIndex);
				List<ItemResultInfo> rewardList; EvvaTec.Marshaler.Read(__msg, out rewardList);
				__Call(__rmiID, "CG_RequestExpansionEventRewardOK", __remote, hostTag, () => CG_RequestExpansionEventRewardOK(__remote, __ctx, eventType, rewardIndex, rewardList));
			}
			break;
			case Common.CG_RequestExpansionEventRewardCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestExpansionEventRewardCancel", __remote, hostTag, () => CG_RequestExpansionEventRewardCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestNoticeListOK:
			{
				List<NoticeInfo> NoticeInfoList; EvvaTec.Marshaler.Read(__msg, out NoticeInfoList);
				__Call(__rmiID, "CG_RequestNoticeListOK", __remote, hostTag, () => CG_RequestNoticeListOK(__remote, __ctx, NoticeInfoList));
			}
			break;
			case Common.CG_RequestNoticeListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestNoticeListCancel", __remote, hostTag, () => CG_RequestNoticeListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestMainQuestReplayOK:
			{
				// Replay returns the last completed index; hero replay adds the hero index before
				// it.
				Int32 lastCompleteQuestIndex; Nettention.Proud.Marshaler.Read(__msg, out lastCompleteQuestIndex);
				__Call(__rmiID, "CG_RequestMainQuestReplayOK", __remote, hostTag, () => CG_RequestMainQuestReplayOK(__remote, __ctx, lastCompleteQuestIndex));
			}
			break;
			case Common.CG_RequestMainQuestReplayCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestMainQuestReplayCancel", __remote, hostTag, () => CG_RequestMainQuestReplayCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestHeroQuestReplayOK:
			{
				Int32 heroRepIndex; Nettention.Proud.Marshaler.Read(__msg, out heroRepIndex);
				Int32 lastCompleteQuestIndex; Nettention.Proud.Marshaler.Read(__msg, out lastCompleteQuestIndex);
				__Call(__rmiID, "CG_RequestHeroQuestReplayOK", __remote, hostTag, () => CG_RequestHeroQuestReplayOK(__remote, __ctx, heroRepIndex, lastCompleteQuestIndex));
			}
			break;
			case Common.CG_RequestHeroQuestReplayCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestHeroQuestReplayCancel", __remote, hostTag, () => CG_RequestHeroQuestReplayCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestSpecialSummonSoulInfoOK:
			{
				SpecialSummonInfo info; EvvaTec.Marshaler.Read(__msg, out info);
				__Call(__rmiID, "CG_RequestSpecialSummonSoulInfoOK", __remote, hostTag, () => CG_RequestSpecialSummonSoulInfoOK(__remote, __ctx, info));
			}
			break;
			case Common.CG_RequestSpecialSummonSoulInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestSpecialSummonSoulInfoCancel", __remote, hostTag, () => CG_RequestSpecialSummonSoulInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestSpecialSummonSoulResetOK:
			{
				SpecialSummonInfo info; EvvaTec.Marshaler.Read(__msg, out info);
				// A reset returns the summon state and the Int32 arcane-stone total.
				Int32 ownArcaneStone; Nettention.Proud.Marshaler.Read(__msg, out ownArcaneStone);
				__Call(__rmiID, "CG_RequestSpecialSummonSoulResetOK", __remote, hostTag, () => CG_RequestSpecialSummonSoulResetOK(__remote, __ctx, info, ownArcaneStone));
			}
			break;
			case Common.CG_RequestSpecialSummonSoulResetCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestSpecialSummonSoulResetCancel", __remote, hostTag, () => CG_RequestSpecialSummonSoulResetCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_BuySpecialSummonSoulOK:
			{
				ItemResultInfo itemResultInfo; EvvaTec.Marshaler.Read(__msg, out itemResultInfo);
				SpecialSummonInfo info; EvvaTec.Marshaler.Read(__msg, out info);
				Int32 ownArcaneStone; Nettention.Proud.Marshaler.Read(__msg, out ownArcaneStone);
				// The purchase ends with an Int16 pickIndex after the Int32 arcane-stone total.
				Int16 pickIndex; Nettention.Proud.Marshaler.Read(__msg, out pickIndex);
				__Call(__rmiID, "CG_BuySpecialSummonSoulOK", __remote, hostTag, () => CG_BuySpecialSummonSoulOK(__remote, __ctx, itemResultInfo, info, ownArcaneStone, pickIndex));
			}
			break;
			case Common.CG_BuySpecialSummonSoulCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_BuySpecialSummonSoulCancel", __remote, hostTag, () => CG_BuySpecialSummonSoulCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_BuyPackageOK:
			{
				// A package returns a list of item results, one reply for all items.
				System.Collections.Generic.List<ItemResultInfo> itemResultInfoList; EvvaTec.Marshaler.Read(__msg, out itemResultInfoList);
				__Call(__rmiID, "CG_BuyPackageOK", __remote, hostTag, () => CG_BuyPackageOK(__remote, __ctx, itemResultInfoList));
			}
			break;
			case Common.CG_BuyPackageCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_BuyPackageCancel", __remote, hostTag, () => CG_BuyPackageCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestLastSentPacketRetryCancel:
			{
				// This Cancel has no matching OK case in this switch; only a refused retry reaches
				// a handler.
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestLastSentPacketRetryCancel", __remote, hostTag, () => CG_RequestLastSentPacketRetryCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestNewbieInfoOK:
			{
				// Newbie and comeback info share one layout: two Int16 counts, a list of
				// EtcMissionData, then an Int32 progress day.
				Int16 newbieDayCount; Nettention.Proud.Marshaler.Read(__msg, out newbieDayCount);
				Int16 newbieClearCount; Nettention.Proud.Marshaler.Read(__msg, out newbieClearCount);
				System.Collections.Generic.List<EtcMissionData> missionDatas; EvvaTec.Marshaler.Read(__msg, out missionDatas);
				Int32 newbieProgressDay; Nettention.Proud.Marshaler.Read(__msg, out newbieProgressDay);
				__Call(__rmiID, "CG_RequestNewbieInfoOK", __remote, hostTag, () => CG_RequestNewbieInfoOK(__remote, __ctx, newbieDayCount, newbieClearCount, missionDatas, newbieProgressDay));
			}
			break;
			case Common.CG_RequestNewbieInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestNewbieInfoCancel", __remote, hostTag, () => CG_RequestNewbieInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestComebackInfoOK:
			{
				Int16 comebackDayCount; Nettention.Proud.Marshaler.Read(__msg, out comebackDayCount);
				Int16 comebackClearCount; Nettention.Proud.Marshaler.Read(__msg, out comebackClearCount);
				System.Collections.Generic.List<EtcMissionData> missionDatas; EvvaTec.Marshaler.Read(__msg, out missionDatas);
				Int32 comebackProgressDay; Nettention.Proud.Marshaler.Read(__msg, out comebackProgressDay);
				__Call(__rmiID, "CG_RequestComebackInfoOK", __remote, hostTag, () => CG_RequestComebackInfoOK(__remote, __ctx, comebackDayCount, comebackClearCount, missionDatas, comebackProgressDay));
			}
			break;
			case Common.CG_RequestComebackInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestComebackInfoCancel", __remote, hostTag, () => CG_RequestComebackInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestFacebookPostingInfoOK:
			{
				System.Collections.Generic.List<EtcMissionData> missionDatas; EvvaTec.Marshaler.Read(__msg, out missionDatas);
				__Call(__rmiID, "CG_RequestFacebookPostingInfoOK", __remote, hostTag, () => CG_RequestFacebookPostingInfoOK(__remote, __ctx, missionDatas));
			}
			break;
			case Common.CG_RequestFacebookPostingInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestFacebookPostingInfoCancel", __remote, hostTag, () => CG_RequestFacebookPostingInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestNewbieRewardOK:
			{
				// Newbie and comeback rewards share a layout too, but the mission id leads and no
				// progress day follows the list.
				Int32 missionID; Nettention.Proud.Marshaler.Read(__msg, out missionID);
				Int16 newbieDayCount; Nettention.Proud.Marshaler.Read(__msg, out newbieDayCount);
				Int16 newbieClearCount; Nettention.Proud.Marshaler.Read(__msg, out newbieClearCount);
				System.Collections.Generic.List<EtcMissionData> missionDatas; EvvaTec.Marshaler.Read(__msg, out missionDatas);
				__Call(__rmiID, "CG_RequestNewbieRewardOK", __remote, hostTag, () => CG_RequestNewbieRewardOK(__remote, __ctx, missionID, newbieDayCount, newbieClearCount, missionDatas));
			}
			break;
			case Common.CG_RequestNewbieRewardCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestNewbieRewardCancel", __remote, hostTag, () => CG_RequestNewbieRewardCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestComebackRewardOK:
			{
				Int32 missionID; Nettention.Proud.Marshaler.Read(__msg, out missionID);
				Int16 comebackDayCount; Nettention.Proud.Marshaler.Read(__msg, out comebackDayCount);
				Int16 comebackClearCount; Nettention.Proud.Marshaler.Read(__msg, out comebackClearCount);
				List<EtcMissionData> missionDatas; EvvaTec.Marshaler.Read(__msg, out missionDatas);
				__Call(__rmiID, "CG_RequestComebackRewardOK", __remote, hostTag, () => CG_RequestComebackRewardOK(__remote, __ctx, missionID, comebackDayCount, comebackClearCount, missionDatas));
			}
			break;
			case Common.CG_RequestComebackRewardCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestComebackRewardCancel", __remote, hostTag, () => CG_RequestComebackRewardCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestFacebookPostingRewardOK:
			{
				// A posting reward gives the mission id and one item result.
				Int32 missionID; Nettention.Proud.Marshaler.Read(__msg, out missionID);
				ItemResultInfo itemResultInfo; EvvaTec.Marshaler.Read(__msg, out itemResultInfo);
				__Call(__rmiID, "CG_RequestFacebookPostingRewardOK", __remote, hostTag, () => CG_RequestFacebookPostingRewardOK(__remote, __ctx, missionID, itemResultInfo));
			}
			break;
			case Common.CG_RequestFacebookPostingRewardCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestFacebookPostingRewardCancel", __remote, hostTag, () => CG_RequestFacebookPostingRewardCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildOwnUserInfoOK:
			{
				GuildMemberInfo ownGuildMemberInfo; EvvaTec.Marshaler.Read(__msg, out ownGuildMemberInfo);
				__Call(__rmiID, "CG_RequestGuildOwnUserInfoOK", __remote, hostTag, () => CG_RequestGuildOwnUserInfoOK(__remote, __ctx, ownGuildMemberInfo));
			}
			break;
			case Common.CG_RequestGuildOwnUserInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildOwnUserInfoCancel", __remote, hostTag, () => CG_RequestGuildOwnUserInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildInfoOK:
			{
				// Guild info, preview and search by name all read one GuildInfo.
				GuildInfo guildInfo; EvvaTec.Marshaler.Read(__msg, out guildInfo);
				__Call(__rmiID, "CG_RequestGuildInfoOK", __remote, hostTag, () => CG_RequestGuildInfoOK(__remote, __ctx, guildInfo));
			}
			break;
			case Common.CG_RequestGuildInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildInfoCancel", __remote, hostTag, () => CG_RequestGuildInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildPreviewOK:
			{
				GuildInfo guildInfo; EvvaTec.Marshaler.Read(__msg, out guildInfo);
				__Call(__rmiID, "CG_RequestGuildPreviewOK", __remote, hostTag, () => CG_RequestGuildPreviewOK(__remote, __ctx, guildInfo));
			}
			break;
			case Common.CG_RequestGuildPreviewCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildPreviewCancel", __remote, hostTag, () => CG_RequestGuildPreviewCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildRecommendedListOK:
			{
				List<GuildInfo> guildInfoList; EvvaTec.Marshaler.Read(__msg, out guildInfoList);
				__Call(__rmiID, "CG_RequestGuildRecommendedListOK", __remote, hostTag, () => CG_RequestGuildRecommendedListOK(__remote, __ctx, guildInfoList));
			}
			break;
			case Common.CG_RequestGuildRecommendedListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildRecommendedListCancel", __remote, hostTag, () => CG_RequestGuildRecommendedListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildMemberListOK:
			{
				// Member and applicant lists are both List<GuildMemberInfo>.
				List<GuildMemberInfo> guildMemberList; EvvaTec.Marshaler.Read(__msg, out guildMemberList);
				__Call(__rmiID, "CG_RequestGuildMemberListOK", __remote, hostTag, () => CG_RequestGuildMemberListOK(__remote, __ctx, guildMemberList));
			}
			break;
			case Common.CG_RequestGuildMemberListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildMemberListCancel", __remote, hostTag, () => CG_RequestGuildMemberListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildApplicantListOK:
			{
				List<GuildMemberInfo> guildMemberList; EvvaTec.Marshaler.Read(__msg, out guildMemberList);
				__Call(__rmiID, "CG_RequestGuildApplicantListOK", __remote, hostTag, () => CG_RequestGuildApplicantListOK(__remote, __ctx, guildMemberList));
			}
			break;
			case Common.CG_RequestGuildApplicantListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildApplicantListCancel", __remote, hostTag, () => CG_RequestGuildApplicantListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildSearchByNameOK:
			{
				GuildInfo guildInfo; EvvaTec.Marshaler.Read(__msg, out guildInfo);
				__Call(__rmiID, "CG_RequestGuildSearchByNameOK", __remote, hostTag, () => CG_RequestGuildSearchByNameOK(__remote, __ctx, guildInfo));
			}
			break;
			case Common.CG_RequestGuildSearchByNameCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildSearchByNameCancel", __remote, hostTag, () => CG_RequestGuildSearchByNameCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildCreateOK:
			{
				// Creating returns the guild, the creator's membership and the Int64 gold total.
				GuildInfo guildInfo; EvvaTec.Marshaler.Read(__msg, out guildInfo);
				GuildMemberInfo memberInfo; EvvaTec.Marshaler.Read(__msg, out memberInfo);
				Int64 ownGold; Nettention.Proud.Marshaler.Read(__msg, out ownGold);
				__Call(__rmiID, "CG_RequestGuildCreateOK", __remote, hostTag, () => CG_RequestGuildCreateOK(__remote, __ctx, guildInfo, memberInfo, ownGold));
			}
			break;
			case Common.CG_RequestGuildCreateCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildCreateCancel", __remote, hostTag, () => CG_RequestGuildCreateCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildDisbandOK:
			{
				// Disband and join each return one GuildMemberInfo.
				GuildMemberInfo memberInfo; EvvaTec.Marshaler.Read(__msg, out memberInfo);
				__Call(__rmiID, "CG_RequestGuildDisbandOK", __remote, hostTag, () => CG_RequestGuildDisbandOK(__remote, __ctx, memberInfo));
			}
			break;
			case Common.CG_RequestGuildDisbandCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildDisbandCancel", __remote, hostTag, () => CG_RequestGuildDisbandCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildJoinOK:
			{
				GuildMemberInfo memberInfo; EvvaTec.Marshaler.Read(__msg, out memberInfo);
				__Call(__rmiID, "CG_RequestGuildJoinOK", __remote, hostTag, () => CG_RequestGuildJoinOK(__remote, __ctx, memberInfo));
			}
			break;
			case Common.CG_RequestGuildJoinCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildJoinCancel", __remote, hostTag, () => CG_RequestGuildJoinCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildMemberManageOK:
			{
				// The action enum first, then two GuildMemberInfo values, own then target; only
				// order distinguishes them.
				GuildMemberManageAction action; EvvaTec.Marshaler.Read(__msg, out action);
				GuildMemberInfo ownMemberInfo; EvvaTec.Marshaler.Read(__msg, out ownMemberInfo);
				GuildMemberInfo destMemberInfo; EvvaTec.Marshaler.Read(__msg, out destMemberInfo);
				__Call(__rmiID, "CG_RequestGuildMemberManageOK", __remote, hostTag, () => CG_RequestGuildMemberManageOK(__remote, __ctx, action, ownMemberInfo, destMemberInfo));
			}
			break;
			case Common.CG_RequestGuildMemberManageCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildMemberManageCancel", __remote, hostTag, () => CG_RequestGuildMemberManageCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildChangeSetupInfoOK:
			{
				GuildInfo guildInfo; EvvaTec.Marshaler.Read(__msg, out guildInfo);
				__Call(__rmiID, "CG_RequestGuildChangeSetupInfoOK", __remote, hostTag, () => CG_RequestGuildChangeSetupInfoOK(__remote, __ctx, guildInfo));
			}
			break;
			case Common.CG_RequestGuildChangeSetupInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildChangeSetupInfoCancel", __remote, hostTag, () => CG_RequestGuildChangeSetupInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildContributeOK:
			{
				// Gold and jewel lead, then the guild and member records.
				long ownGold; Nettention.Proud.Marshaler.Read(__msg, out ownGold);
				int ownJewel; Nettention.Proud.Marshaler.Read(__msg, out ownJewel);
				GuildInfo guildInfo; EvvaTec.Marshaler.Read(__msg, out guildInfo);
				GuildMemberInfo memberInfo; EvvaTec.Marshaler.Read(__msg, out memberInfo);
				__Call(__rmiID, "CG_RequestGuildContributeOK", __remote, hostTag, () => CG_RequestGuildContributeOK(__remote, __ctx, ownGold, ownJewel, guildInfo, memberInfo));
			}
			break;
			case Common.CG_RequestGuildContributeCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildContributeCancel", __remote, hostTag, () => CG_RequestGuildContributeCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildAttendanceOK:
			{
				// Minutes since last attendance, then guild exp, both int.
				int lastAttendanceMinAgo; Nettention.Proud.Marshaler.Read(__msg, out lastAttendanceMinAgo);
				int guildExp; Nettention.Proud.Marshaler.Read(__msg, out guildExp);
				__Call(__rmiID, "CG_RequestGuildAttendanceOK", __remote, hostTag, () => CG_RequestGuildAttendanceOK(__remote, __ctx, lastAttendanceMinAgo, guildExp));
			}
			break;
			case Common.CG_RequestGuildAttendanceCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildAttendanceCancel", __remote, hostTag, () => CG_RequestGuildAttendanceCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildCheerUpOK:
			{
				int cheerUpRemainSec; Nettention.Proud.Marshaler.Read(__msg, out cheerUpRemainSec);
				int remainGuildMoney; Nettention.Proud.Marshaler.Read(__msg, out remainGuildMoney);
				__Call(__rmiID, "CG_RequestGuildCheerUpOK", __remote, hostTag, () => CG_RequestGuildCheerUpOK(__remote, __ctx, cheerUpRemainSec, remainGuildMoney));
			}
			break;
			case Common.CG_RequestGuildCheerUpCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildCheerUpCancel", __remote, hostTag, () => CG_RequestGuildCheerUpCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildCheerUpResetOK:
			{
				// The same two ints as cheer-up in reverse order, money first then seconds; since
				// both are int, a mix-up would swap values without failing.
				int remainGuildMoney; Nettention.Proud.Marshaler.Read(__msg, out remainGuildMoney);
				int cheerUpRemainSec; Nettention.Proud.Marshaler.Read(__msg, out cheerUpRemainSec);
				__Call(__rmiID, "CG_RequestGuildCheerUpResetOK", __remote, hostTag, () => CG_RequestGuildCheerUpResetOK(__remote, __ctx, remainGuildMoney, cheerUpRemainSec));
			}
			break;
			case Common.CG_RequestGuildCheerUpResetCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildCheerUpResetCancel", __remote, hostTag, () => CG_RequestGuildCheerUpResetCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildChatEnterOK:
			{
				// Entering returns one GuildChat; the list reply returns many.
				GuildChat chat; EvvaTec.Marshaler.Read(__msg, out chat);
				__Call(__rmiID, "CG_RequestGuildChatEnterOK", __remote, hostTag, () => CG_RequestGuildChatEnterOK(__remote, __ctx, chat));
			}
			break;
			case Common.CG_RequestGuildChatEnterCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildChatEnterCancel", __remote, hostTag, () => CG_RequestGuildChatEnterCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildChatListOK:
			{
				System.Collections.Generic.List<GuildChat> chatList; EvvaTec.Marshaler.Read(__msg, out chatList);
				__Call(__rmiID, "CG_RequestGuildChatListOK", __remote, hostTag, () => CG_RequestGuildChatListOK(__remote, __ctx, chatList));
			}
			break;
			case Common.CG_RequestGuildChatListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildChatListCancel", __remote, hostTag, () => CG_RequestGuildChatListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildShopBuyOK:
			{
				// An int product id, an item result and a long gold total.
				int productId; Nettention.Proud.Marshaler.Read(__msg, out productId);
				ItemResultInfo itemResultInfo; EvvaTec.Marshaler.Read(__msg, out itemResultInfo);
				long ownGold; Nettention.Proud.Marshaler.Read(__msg, out ownGold);
				__Call(__rmiID, "CG_RequestGuildShopBuyOK", __remote, hostTag, () => CG_RequestGuildShopBuyOK(__remote, __ctx, productId, itemResultInfo, ownGold));
			}
			break;
			case Common.CG_RequestGuildShopBuyCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildShopBuyCancel", __remote, hostTag, () => CG_RequestGuildShopBuyCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuideBoardWriteOK:
			{
				GuideBoardData boardData; EvvaTec.Marshaler.Read(__msg, out boardData);
				__Call(__rmiID, "CG_RequestGuideBoardWriteOK", __remote, hostTag, () => CG_RequestGuideBoardWriteOK(__remote, __ctx, boardData));
			}
			break;
			case Common.CG_RequestGuideBoardWriteCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuideBoardWriteCancel", __remote, hostTag, () => CG_RequestGuideBoardWriteCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuideBoardGoodOK:
			{
				// The board index is long, the reference index int and the good count short;
				// delete returns the first two.
				long boardIndex; Nettention.Proud.Marshaler.Read(__msg, out boardIndex);
				int referenceIndex; Nettention.Proud.Marshaler.Read(__msg, out referenceIndex);
				short goodCount; Nettention.Proud.Marshaler.Read(__msg, out goodCount);
				__Call(__rmiID, "CG_RequestGuideBoardGoodOK", __remote, hostTag, () => CG_RequestGuideBoardGoodOK(__remote, __ctx, boardIndex, referenceIndex, goodCount));
			}
			break;
			case Common.CG_RequestGuideBoardGoodCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuideBoardGoodCancel", __remote, hostTag, () => CG_RequestGuideBoardGoodCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuideBoardDeleteOK:
			{
				long boardIndex; Nettention.Proud.Marshaler.Read(__msg, out boardIndex);
				int referenceIndex; Nettention.Proud.Marshaler.Read(__msg, out referenceIndex);
				__Call(__rmiID, "CG_RequestGuideBoardDeleteOK", __remote, hostTag, () => CG_RequestGuideBoardDeleteOK(__remote, __ctx, boardIndex, referenceIndex));
			}
			break;
			case Common.CG_RequestGuideBoardDeleteCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuideBoardDeleteCancel", __remote, hostTag, () => CG_RequestGuideBoardDeleteCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuideBoardListOK:
			{
				int referenceIndex; Nettention.Proud.Marshaler.Read(__msg, out referenceIndex);
				List<GuideBoardData> boardDatas; EvvaTec.Marshaler.Read(__msg, out boardDatas);
				short goodCount; Nettention.Proud.Marshaler.Read(__msg, out goodCount);
				__Call(__rmiID, "CG_RequestGuideBoardListOK", __remote, hostTag, () => CG_RequestGuideBoardListOK(__remote, __ctx, referenceIndex, boardDatas, goodCount));
			}
			break;
			case Common.CG_RequestGuideBoardListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuideBoardListCancel", __remote, hostTag, () => CG_RequestGuideBoardListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestLobbyRedDotOK:
			{
				// A single LobbyRedDotData record.
				LobbyRedDotData lobbyRedDotData; EvvaTec.Marshaler.Read(__msg, out lobbyRedDotData);
				__Call(__rmiID, "CG_RequestLobbyRedDotOK", __remote, hostTag, () => CG_RequestLobbyRedDotOK(__remote, __ctx, lobbyRedDotData));
			}
			break;
			case Common.CG_RequestLobbyRedDotCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestLobbyRedDotCancel", __remote, hostTag, () => CG_RequestLobbyRedDotCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestWeekStagePlayCountRefillByJewelOK:
			{
				// Week, unity and explorer refills carry only the Int32 jewel total; no play count
				// is in the message.
				int ownJewel; Nettention.Proud.Marshaler.Read(__msg, out ownJewel);
				__Call(__rmiID, "CG_RequestWeekStagePlayCountRefillByJewelOK", __remote, hostTag, () => CG_RequestWeekStagePlayCountRefillByJewelOK(__remote, __ctx, ownJewel));
			}
			break;
			case Common.CG_RequestWeekStagePlayCountRefillByJewelCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestWeekStagePlayCountRefillByJewelCancel", __remote, hostTag, () => CG_RequestWeekStagePlayCountRefillByJewelCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestUnityStagePlayCountRefillByJewelOK:
			{
				int ownJewel; Nettention.Proud.Marshaler.Read(__msg, out ownJewel);
				__Call(__rmiID, "CG_RequestUnityStagePlayCountRefillByJewelOK", __remote, hostTag, () => CG_RequestUnityStagePlayCountRefillByJewelOK(__remote, __ctx, ownJewel));
			}
			break;
			case Common.CG_RequestUnityStagePlayCountRefillByJewelCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestUnityStagePlayCountRefillByJewelCancel", __remote, hostTag, () => CG_RequestUnityStagePlayCountRefillByJewelCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestExplorerStagePlayCountRefillByJewelOK:
			{
				int ownJewel; Nettention.Proud.Marshaler.Read(__msg, out ownJewel);
				__Call(__rmiID, "CG_RequestExplorerStagePlayCountRefillByJewelOK", __remote, hostTag, () => CG_RequestExplorerStagePlayCountRefillByJewelOK(__remote, __ctx, ownJewel));
			}
			break;
			case Common.CG_RequestExplorerStagePlayCountRefillByJewelCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestExplorerStagePlayCountRefillByJewelCancel", __remote, hostTag, () => CG_RequestExplorerStagePlayCountRefillByJewelCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestOwnSpecialStageInfosOK:
			{
				// Nine fields in three groups, week, unity, explorer, each a list, its level and a
				// short play count; only the explorer list holds ExplorerStageInfo.
				List<StageInfo> weekStageList; EvvaTec.Marshaler.Read(__msg, out weekStageList);
				BattleStageLevel weekStageLevel; EvvaTec.Marshaler.Read(__msg, out weekStageLevel);
				short weektotalPlayCount; Nettention.Proud.Marshaler.Read(__msg, out weektotalPlayCount);
				List<StageInfo> unityStageList; EvvaTec.Marshaler.Read(__msg, out unityStageList);
				BattleStageLevel unityStageLevel; EvvaTec.Marshaler.Read(__msg, out unityStageLevel);
				short unitytotalPlayCount; Nettention.Proud.Marshaler.Read(__msg, out unitytotalPlayCount);
				List<ExplorerStageInfo> explorerStageList; EvvaTec.Marshaler.Read(__msg, out explorerStageList);
				BattleStageLevel explorerStageLevel; EvvaTec.Marshaler.Read(__msg, out explorerStageLevel);
				short explorertotalPlayCount; Nettention.Proud.Marshaler.Read(__msg, out explorertotalPlayCount);
				__Call(__rmiID, "CG_RequestOwnSpecialStageInfosOK", __remote, hostTag, () => CG_RequestOwnSpecialStageInfosOK(__remote, __ctx, weekStageList, weekStageLevel, weektotalPlayCount, unityStageList, unityStageLevel, unitytotalPlayCount, explorerStageList, explorerStageLevel, explorertotalPlayCount));
			}
			break;
			case Common.CG_RequestOwnSpecialStageInfosCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestOwnSpecialStageInfosCancel", __remote, hostTag, () => CG_RequestOwnSpecialStageInfosCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestTutorialBattleStageCompleteOK:
			{
				// A list of item results.
				List<ItemResultInfo> itemResultInfoList; EvvaTec.Marshaler.Read(__msg, out itemResultInfoList);
				__Call(__rmiID, "CG_RequestTutorialBattleStageCompleteOK", __remote, hostTag, () => CG_RequestTutorialBattleStageCompleteOK(__remote, __ctx, itemResultInfoList));
			}
			break;
			case Common.CG_RequestTutorialBattleStageCompleteCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestTutorialBattleStageCompleteCancel", __remote, hostTag, () => CG_RequestTutorialBattleStageCompleteCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestTutorialBattleStageCompleteStatusOK:
			{
				// A List of bool through EvvaTec.Marshaler; single bools elsewhere go through the
				// Proud marshaler.
				List<bool> statusList; EvvaTec.Marshaler.Read(__msg, out statusList);
				__Call(__rmiID, "CG_RequestTutorialBattleStageCompleteStatusOK", __remote, hostTag, () => CG_RequestTutorialBattleStageCompleteStatusOK(__remote, __ctx, statusList));
			}
			break;
			case Common.CG_RequestTutorialBattleStageCompleteStatusCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestTutorialBattleStageCompleteStatusCancel", __remote, hostTag, () => CG_RequestTutorialBattleStageCompleteStatusCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestUserUUIDByNicknameOK:
			{
				// A single Guid through the Proud marshaler.
				Guid uuid; Nettention.Proud.Marshaler.Read(__msg, out uuid);
				__Call(__rmiID, "CG_RequestUserUUIDByNicknameOK", __remote, hostTag, () => CG_RequestUserUUIDByNicknameOK(__remote, __ctx, uuid));
			}
			break;
			case Common.CG_RequestUserUUIDByNicknameCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestUserUUIDByNicknameCancel", __remote, hostTag, () => CG_RequestUserUUIDByNicknameCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildBattleLobbyInfoOK:
			{
				// The lobby info alone; the join reply reads a match status and then the same
				// lobby type.
				GuildBattleLobbyInfo lobbyInfo; EvvaTec.Marshaler.Read(__msg, out lobbyInfo);
				__Call(__rmiID, "CG_RequestGuildBattleLobbyInfoOK", __remote, hostTag, () => CG_RequestGuildBattleLobbyInfoOK(__remote, __ctx, lobbyInfo));
			}
			break;
			case Common.CG_RequestGuildBattleLobbyInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildBattleLobbyInfoCancel", __remote, hostTag, () => CG_RequestGuildBattleLobbyInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildBattleHistoryOK:
			{
				List<GuildBattleHistoryInfo> historyList; EvvaTec.Marshaler.Read(__msg, out historyList);
				__Call(__rmiID, "CG_RequestGuildBattleHistoryOK", __remote, hostTag, () => CG_RequestGuildBattleHistoryOK(__remote, __ctx, historyList));
			}
			break;
			case Common.CG_RequestGuildBattleHistoryCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildBattleHistoryCancel", __remote, hostTag, () => CG_RequestGuildBattleHistoryCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildBattleTopRankerListOK:
			{
				// A Boolean before the ranker list.
				bool isTop; Nettention.Proud.Marshaler.Read(__msg, out isTop);
				List<GuildBattleRankInfo> rankerList; EvvaTec.Marshaler.Read(__msg, out rankerList);
				__Call(__rmiID, "CG_RequestGuildBattleTopRankerListOK", __remote, hostTag, () => CG_RequestGuildBattleTopRankerListOK(__remote, __ctx, isTop, rankerList));
			}
			break;
			case Common.CG_RequestGuildBattleTopRankerListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildBattleTopRankerListCancel", __remote, hostTag, () => CG_RequestGuildBattleTopRankerListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildBattleReadyInfoOK:
			{
				GuildBattleReadyInfo readyInfo; EvvaTec.Marshaler.Read(__msg, out readyInfo);
				__Call(__rmiID, "CG_RequestGuildBattleReadyInfoOK", __remote, hostTag, () => CG_RequestGuildBattleReadyInfoOK(__remote, __ctx, readyInfo));
			}
			break;
			case Common.CG_RequestGuildBattleReadyInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildBattleReadyInfoCancel", __remote, hostTag, () => CG_RequestGuildBattleReadyInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildBattleBuyBuffOK:
			{
				// Three ints: buff index, money used, money left.
				int guildBattleBuffIndex; Nettention.Proud.Marshaler.Read(__msg, out guildBattleBuffIndex);
				int useGuildMoney; Nettention.Proud.Marshaler.Read(__msg, out useGuildMoney);
				int ownerGuildMoney; Nettention.Proud.Marshaler.Read(__msg, out ownerGuildMoney);
				__Call(__rmiID, "CG_RequestGuildBattleBuyBuffOK", __remote, hostTag, () => CG_RequestGuildBattleBuyBuffOK(__remote, __ctx, guildBattleBuffIndex, useGuildMoney, ownerGuildMoney));
			}
			break;
			case Common.CG_RequestGuildBattleBuyBuffCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildBattleBuyBuffCancel", __remote, hostTag, () => CG_RequestGuildBattleBuyBuffCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildBattleOpenSlotOK:
			{
				// A short stage index, then two ints.
				short stageIndex; Nettention.Proud.Marshaler.Read(__msg, out stageIndex);
				int useGuildJewel; Nettention.Proud.Marshaler.Read(__msg, out useGuildJewel);
				int ownerGuildJewel; Nettention.Proud.Marshaler.Read(__msg, out ownerGuildJewel);
				__Call(__rmiID, "CG_RequestGuildBattleOpenSlotOK", __remote, hostTag, () => CG_RequestGuildBattleOpenSlotOK(__remote, __ctx, stageIndex, useGuildJewel, ownerGuildJewel));
			}
			break;
			case Common.CG_RequestGuildBattleOpenSlotCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildBattleOpenSlotCancel", __remote, hostTag, () => CG_RequestGuildBattleOpenSlotCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildBattleMemberUnitInfoOK:
			{
				Guid memberUUID; Nettention.Proud.Marshaler.Read(__msg, out memberUUID);
				// The member's Guid precedes the defence team info.
				GuildBattleMemberDefenceTeamInfo teamInfo; EvvaTec.Marshaler.Read(__msg, out teamInfo);
				__Call(__rmiID, "CG_RequestGuildBattleMemberUnitInfoOK", __remote, hostTag, () => CG_RequestGuildBattleMemberUnitInfoOK(__remote, __ctx, memberUUID, teamInfo));
			}
			break;
			case Common.CG_RequestGuildBattleMemberUnitInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildBattleMemberUnitInfoCancel", __remote, hostTag, () => CG_RequestGuildBattleMemberUnitInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildBattleJoinOK:
			{
				GuildBattleMatchStatus joinStatus; EvvaTec.Marshaler.Read(__msg, out joinStatus);
				GuildBattleLobbyInfo lobbyInfo; EvvaTec.Marshaler.Read(__msg, out lobbyInfo);
				__Call(__rmiID, "CG_RequestGuildBattleJoinOK", __remote, hostTag, () => CG_RequestGuildBattleJoinOK(__remote, __ctx, joinStatus, lobbyInfo));
			}
			break;
			case Common.CG_RequestGuildBattleJoinCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildBattleJoinCancel", __remote, hostTag, () => CG_RequestGuildBattleJoinCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildBattleDefenseInfoOK:
			{
				GuildBattleDefenseInfo defenseInfo; EvvaTec.Marshaler.Read(__msg, out defenseInfo);
				__Call(__rmiID, "CG_RequestGuildBattleDefenseInfoOK", __remote, hostTag, () => CG_RequestGuildBattleDefenseInfoOK(__remote, __ctx, defenseInfo));
			}
			break;
			case Common.CG_RequestGuildBattleDefenseInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildBattleDefenseInfoCancel", __remote, hostTag, () => CG_RequestGuildBattleDefenseInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildBattleDefenseRoughInfoOK:
			{
				// The rough variant reads GuildBattleRoughStatusInfo into a local also named
				// defenseInfo.
				GuildBattleRoughStatusInfo defenseInfo; EvvaTec.Marshaler.Read(__msg, out defenseInfo);
				__Call(__rmiID, "CG_RequestGuildBattleDefenseRoughInfoOK", __remote, hostTag, () => CG_RequestGuildBattleDefenseRoughInfoOK(__remote, __ctx, defenseInfo));
			}
			break;
			case Common.CG_RequestGuildBattleDefenseRoughInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildBattleDefenseRoughInfoCancel", __remote, hostTag, () => CG_RequestGuildBattleDefenseRoughInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildBattleMatchStartOK:
			{
				// The opponent list; the Dumy variant reads the same type.
				List<GuildBattleOpponentInfo> guildBattleOpponentInfoList; EvvaTec.Marshaler.Read(__msg, out guildBattleOpponentInfoList);
				__Call(__rmiID, "CG_RequestGuildBattleMatchStartOK", __remote, hostTag, () => CG_RequestGuildBattleMatchStartOK(__remote, __ctx, guildBattleOpponentInfoList));
			}
			break;
			case Common.CG_RequestGuildBattleMatchStartCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildBattleMatchStartCancel", __remote, hostTag, () => CG_RequestGuildBattleMatchStartCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildBattleMatchClearOK:
			{
				// A single Int16 point.
				System.Int16 point; Nettention.Proud.Marshaler.Read(__msg, out point);
				__Call(__rmiID, "CG_RequestGuildBattleMatchClearOK", __remote, hostTag, () => CG_RequestGuildBattleMatchClearOK(__remote, __ctx, point));
			}
			break;
			case Common.CG_RequestGuildBattleMatchClearCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildBattleMatchClearCancel", __remote, hostTag, () => CG_RequestGuildBattleMatchClearCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildBattleContributeOK:
			{
				// The guild Guid, then the member contribution list.
				System.Guid guildUUID; Nettention.Proud.Marshaler.Read(__msg, out guildUUID);
				System.Collections.Generic.List<GuildBattleMemberContributeData> memberList; EvvaTec.Marshaler.Read(__msg, out memberList);
				__Call(__rmiID, "CG_RequestGuildBattleContributeOK", __remote, hostTag, () => CG_RequestGuildBattleContributeOK(__remote, __ctx, guildUUID, memberList));
			}
			break;
			case Common.CG_RequestGuildBattleContributeCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildBattleContributeCancel", __remote, hostTag, () => CG_RequestGuildBattleContributeCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildBattleJoinAcceptOK:
			{
				// No fields.
				__Call(__rmiID, "CG_RequestGuildBattleJoinAcceptOK", __remote, hostTag, () => CG_RequestGuildBattleJoinAcceptOK(__remote, __ctx));
			}
			break;
			case Common.CG_RequestGuildBattleJoinAcceptCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildBattleJoinAcceptCancel", __remote, hostTag, () => CG_RequestGuildBattleJoinAcceptCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_ReuqestChannelUserListOK:
			{
				// Two strings, a Boolean and an Int32, all through the Proud marshaler; findUser
				// is read before UserName whatever its value.
				System.String fenretoPlayerID; Nettention.Proud.Marshaler.Read(__msg, out fenretoPlayerID);
				System.Boolean findUser; Nettention.Proud.Marshaler.Read(__msg, out findUser);
				System.String UserName; Nettention.Proud.Marshaler.Read(__msg, out UserName);
				System.Int32 userExp; Nettention.Proud.Marshaler.Read(__msg, out userExp);
				__Call(__rmiID, "CG_ReuqestChannelUserListOK", __remote, hostTag, () => CG_ReuqestChannelUserListOK(__remote, __ctx, fenretoPlayerID, findUser, UserName, userExp));
			}
			break;
			case Common.CG_ReuqestChannelUserListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_ReuqestChannelUserListCancel", __remote, hostTag, () => CG_ReuqestChannelUserListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestGuildBattleMatchStartDumyOK:
			{
				System.Collections.Generic.List<GuildBattleOpponentInfo> guildBattleOpponentInfoList; EvvaTec.Marshaler.Read(__msg, out guildBattleOpponentInfoList);
				__Call(__rmiID, "CG_RequestGuildBattleMatchStartDumyOK", __remote, hostTag, () => CG_RequestGuildBattleMatchStartDumyOK(__remote, __ctx, guildBattleOpponentInfoList));
			}
			break;
			case Common.CG_RequestGuildBattleMatchStartDumyCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestGuildBattleMatchStartDumyCancel", __remote, hostTag, () => CG_RequestGuildBattleMatchStartDumyCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestOwnInfiniteTowerInfoOK:
			{
				// The tower info, then stamina.
				InfiniteTowerStageInfo info; EvvaTec.Marshaler.Read(__msg, out info);
				StaminaInfo staminaInfo; EvvaTec.Marshaler.Read(__msg, out staminaInfo);
				__Call(__rmiID, "CG_RequestOwnInfiniteTowerInfoOK", __remote, hostTag, () => CG_RequestOwnInfiniteTowerInfoOK(__remote, __ctx, info, staminaInfo));
			}
			break;
			case Common.CG_RequestOwnInfiniteTowerInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestOwnInfiniteTowerInfoCancel", __remote, hostTag, () => CG_RequestOwnInfiniteTowerInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestInfiniteTowerStartOK:
			{
				// Property, Int16 stage, stamina.
				InfiniteTowerProperty prop; EvvaTec.Marshaler.Read(__msg, out prop);
				System.Int16 stage; Nettention.Proud.Marshaler.Read(__msg, out stage);
				StaminaInfo staminaInfo; EvvaTec.Marshaler.Read(__msg, out staminaInfo);
				__Call(__rmiID, "CG_RequestInfiniteTowerStartOK", __remote, hostTag, () => CG_RequestInfiniteTowerStartOK(__remote, __ctx, prop, stage, staminaInfo));
			}
			break;
			case Common.CG_RequestInfiniteTowerStartCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestInfiniteTowerStartCancel", __remote, hostTag, () => CG_RequestInfiniteTowerStartCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestInfiniteTowerClearOK:
			{
				// The clear info alone, with no stamina.
				InfiniteTowerStageClearInfo clearInfo; EvvaTec.Marshaler.Read(__msg, out clearInfo);
				__Call(__rmiID, "CG_RequestInfiniteTowerClearOK", __remote, hostTag, () => CG_RequestInfiniteTowerClearOK(__remote, __ctx, clearInfo));
			}
			break;
			case Common.CG_RequestInfiniteTowerClearCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestInfiniteTowerClearCancel", __remote, hostTag, () => CG_RequestInfiniteTowerClearCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestRouletteInfoOK:
			{
				RouletteInfo rouletteInfo; EvvaTec.Marshaler.Read(__msg, out rouletteInfo);
				__Call(__rmiID, "CG_RequestRouletteInfoOK", __remote, hostTag, () => CG_RequestRouletteInfoOK(__remote, __ctx, rouletteInfo));
			}
			break;
			case Common.CG_RequestRouletteInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestRouletteInfoCancel", __remote, hostTag, () => CG_RequestRouletteInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestRoulettePlayOK:
			{
				// An Int16 sequence, the info and Int64 gold.
				System.Int16 rouletteSeq; Nettention.Proud.Marshaler.Read(__msg, out rouletteSeq);
				RouletteInfo rouletteInfo; EvvaTec.Marshaler.Read(__msg, out rouletteInfo);
				System.Int64 ownGold; Nettention.Proud.Marshaler.Read(__msg, out ownGold);
				__Call(__rmiID, "CG_RequestRoulettePlayOK", __remote, hostTag, () => CG_RequestRoulettePlayOK(__remote, __ctx, rouletteSeq, rouletteInfo, ownGold));
			}
			break;
			case Common.CG_RequestRoulettePlayCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestRoulettePlayCancel", __remote, hostTag, () => CG_RequestRoulettePlayCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestCrossPromotionOK:
			{
				// Two strings.
				System.String targetPID; Nettention.Proud.Marshaler.Read(__msg, out targetPID);
				System.String achievementCode; Nettention.Proud.Marshaler.Read(__msg, out achievementCode);
				__Call(__rmiID, "CG_RequestCrossPromotionOK", __remote, hostTag, () => CG_RequestCrossPromotionOK(__remote, __ctx, targetPID, achievementCode));
			}
			break;
			case Common.CG_RequestCrossPromotionCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestCrossPromotionCancel", __remote, hostTag, () => CG_RequestCrossPromotionCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestOpenContentSaveOK:
			{
				// No fields.
				__Call(__rmiID, "CG_RequestOpenContentSaveOK", __remote, hostTag, () => CG_RequestOpenContentSaveOK(__remote, __ctx));
			}
			break;
			case Common.CG_RequestOpenContentSaveCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestOpenContentSaveCancel", __remote, hostTag, () => CG_RequestOpenContentSaveCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_BuyShopItemOK:
			{
				// An int buy id, an item result, a short multiplier, then two int totals, jewel
				// then friend points.
				int buyId; Nettention.Proud.Marshaler.Read(__msg, out buyId);
				ItemResultInfo resultInfo; EvvaTec.Marshaler.Read(__msg, out resultInfo);
				short bonusMultiplyValue; Nettention.Proud.Marshaler.Read(__msg, out bonusMultiplyValue);
				int ownJewel; Nettention.Proud.Marshaler.Read(__msg, out ownJewel);
				int ownFriendPoint; Nettention.Proud.Marshaler.Read(__msg, out ownFriendPoint);
				__Call(__rmiID, "CG_BuyShopItemOK", __remote, hostTag, () => CG_BuyShopItemOK(__remote, __ctx, buyId, resultInfo, bonusMultiplyValue, ownJewel, ownFriendPoint));
			}
			break;
			case Common.CG_BuyShopItemCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_BuyShopItemCancel", __remote, hostTag, () => CG_BuyShopItemCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestExplorerStageClearByClearTicketOK:
			{
				// Explorer ticket clears put stamina second, the two int totals after it; the
				// story variant ends with stamina.
				System.Collections.Generic.List<ExplorerStageClearByTicketInfo> clearInfoList; EvvaTec.Marshaler.Read(__msg, out clearInfoList);
				StaminaInfo staminaInfo; EvvaTec.Marshaler.Read(__msg, out staminaInfo);
				int ownClearTicketCount; Nettention.Proud.Marshaler.Read(__msg, out ownClearTicketCount);
				int ownJewel; Nettention.Proud.Marshaler.Read(__msg, out ownJewel);
				__Call(__rmiID, "CG_RequestExplorerStageClearByClearTicketOK", __remote, hostTag, () => CG_RequestExplorerStageClearByClearTicketOK(__remote, __ctx, clearInfoList, staminaInfo, ownClearTicketCount, ownJewel));
			}
			break;
			case Common.CG_RequestExplorerStageClearByClearTicketCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestExplorerStageClearByClearTicketCancel", __remote, hostTag, () => CG_RequestExplorerStageClearByClearTicketCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestFoodEatingOK:
			{
				// Level-up info, then the list of GameItemInfo used.
				GameUnitLevelUpInfo unitLevelUpInfo; EvvaTec.Marshaler.Read(__msg, out unitLevelUpInfo);
				System.Collections.Generic.List<GameItemInfo> useItemList; EvvaTec.Marshaler.Read(__msg, out useItemList);
				__Call(__rmiID, "CG_RequestFoodEatingOK", __remote, hostTag, () => CG_RequestFoodEatingOK(__remote, __ctx, unitLevelUpInfo, useItemList));
			}
			break;
			case Common.CG_RequestFoodEatingCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestFoodEatingCancel", __remote, hostTag, () => CG_RequestFoodEatingCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestAllGameTeamInfoOK:
			{
				// A list of GameTeamInfoData.
				System.Collections.Generic.List<GameTeamInfoData> allGameTeamInfoList; EvvaTec.Marshaler.Read(__msg, out allGameTeamInfoList);
				__Call(__rmiID, "CG_RequestAllGameTeamInfoOK", __remote, hostTag, () => CG_RequestAllGameTeamInfoOK(__remote, __ctx, allGameTeamInfoList));
			}
			break;
			case Common.CG_RequestAllGameTeamInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestAllGameTeamInfoCancel", __remote, hostTag, () => CG_RequestAllGameTeamInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestPremiumServiceRewardOK:
			{
				// One int.
				int ownJewel; Nettention.Proud.Marshaler.Read(__msg, out ownJewel);
				__Call(__rmiID, "CG_RequestPremiumServiceRewardOK", __remote, hostTag, () => CG_RequestPremiumServiceRewardOK(__remote, __ctx, ownJewel));
			}
			break;
			case Common.CG_RequestPremiumServiceRewardCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestPremiumServiceRewardCancel", __remote, hostTag, () => CG_RequestPremiumServiceRewardCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestChannelJoinOK:
			{
				// A short channel number.
				short channel; Nettention.Proud.Marshaler.Read(__msg, out channel);
				__Call(__rmiID, "CG_RequestChannelJoinOK", __remote, hostTag, () => CG_RequestChannelJoinOK(__remote, __ctx, channel));
			}
			break;
			case Common.CG_RequestChannelJoinCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestChannelJoinCancel", __remote, hostTag, () => CG_RequestChannelJoinCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestChannelChatEnterOK:
			{
				// Enter and list both return a ChannelChatInfo list.
				System.Collections.Generic.List<ChannelChatInfo> chatList; EvvaTec.Marshaler.Read(__msg, out chatList);
				__Call(__rmiID, "CG_RequestChannelChatEnterOK", __remote, hostTag, () => CG_RequestChannelChatEnterOK(__remote, __ctx, chatList));
			}
			break;
			case Common.CG_RequestChannelChatEnterCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestChannelChatEnterCancel", __remote, hostTag, () => CG_RequestChannelChatEnterCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestChannelChatListOK:
			{
				System.Collections.Generic.List<ChannelChatInfo> chatList; EvvaTec.Marshaler.Read(__msg, out chatList);
				__Call(__rmiID, "CG_RequestChannelChatListOK", __remote, hostTag, () => CG_RequestChannelChatListOK(__remote, __ctx, chatList));
			}
			break;
			case Common.CG_RequestChannelChatListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestChannelChatListCancel", __remote, hostTag, () => CG_RequestChannelChatListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestRestaurantInfoOK:
			{
				// A list of restaurant info.
				System.Collections.Generic.List<RestaurantInfo> restaurantInfoList; EvvaTec.Marshaler.Read(__msg, out restaurantInfoList);
				__Call(__rmiID, "CG_RequestRestaurantInfoOK", __remote, hostTag, () => CG_RequestRestaurantInfoOK(__remote, __ctx, restaurantInfoList));
			}
			break;
			case Common.CG_RequestRestaurantInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestRestaurantInfoCancel", __remote, hostTag, () => CG_RequestRestaurantInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestRestaurantMakeOK:
			{
				// No fields.
				__Call(__rmiID, "CG_RequestRestaurantMakeOK", __remote, hostTag, () => CG_RequestRestaurantMakeOK(__remote, __ctx));
			}
			break;
			case Common.CG_RequestRestaurantMakeCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestRestaurantMakeCancel", __remote, hostTag, () => CG_RequestRestaurantMakeCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestRestaurantRewardOK:
			{
				// global:: pins the name to the top-level type; unqualified inside PrireNia, a
				// same-named PrireNia type would win.
				global::ItemResultInfo itemResultInfo; EvvaTec.Marshaler.Read(__msg, out itemResultInfo);
				__Call(__rmiID, "CG_RequestRestaurantRewardOK", __remote, hostTag, () => CG_RequestRestaurantRewardOK(__remote, __ctx, itemResultInfo));
			}
			break;
			case Common.CG_RequestRestaurantRewardCancel:
			{
				global::PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestRestaurantRewardCancel", __remote, hostTag, () => CG_RequestRestaurantRewardCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestRestaurantImmediatelyRewardOK:
			{
				global::ItemResultInfo itemResultInfo; EvvaTec.Marshaler.Read(__msg, out itemResultInfo);
				// An item result and an Int32 jewel total.
				System.Int32 ownJewel; Nettention.Proud.Marshaler.Read(__msg, out ownJewel);
				__Call(__rmiID, "CG_RequestRestaurantImmediatelyRewardOK", __remote, hostTag, () => CG_RequestRestaurantImmediatelyRewardOK(__remote, __ctx, itemResultInfo, ownJewel));
			}
			break;
			case Common.CG_RequestRestaurantImmediatelyRewardCancel:
			{
				global::PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestRestaurantImmediatelyRewardCancel", __remote, hostTag, () => CG_RequestRestaurantImmediatelyRewardCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestMercenarySubmitOK:
			{
				// A Guid and an Int32 gold.
				System.Guid MercenaryUUID; Nettention.Proud.Marshaler.Read(__msg, out MercenaryUUID);
				System.Int32 rewardGold; Nettention.Proud.Marshaler.Read(__msg, out rewardGold);
				__Call(__rmiID, "CG_RequestMercenarySubmitOK", __remote, hostTag, () => CG_RequestMercenarySubmitOK(__remote, __ctx, MercenaryUUID, rewardGold));
			}
			break;
			case Common.CG_RequestMercenarySubmitCancel:
			{
				global::PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestMercenarySubmitCancel", __remote, hostTag, () => CG_RequestMercenarySubmitCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestMercenaryUseOK:
			{
				// One int friend-point total.
				System.Int32 ownFriendPoint; Nettention.Proud.Marshaler.Read(__msg, out ownFriendPoint);
				__Call(__rmiID, "CG_RequestMercenaryUseOK", __remote, hostTag, () => CG_RequestMercenaryUseOK(__remote, __ctx, ownFriendPoint));
			}
			break;
			case Common.CG_RequestMercenaryUseCancel:
			{
				global::PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestMercenaryUseCancel", __remote, hostTag, () => CG_RequestMercenaryUseCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestMercenaryInfoOK:
			{
				// One MercenaryInfo.
				global::MercenaryInfo info; EvvaTec.Marshaler.Read(__msg, out info);
				__Call(__rmiID, "CG_RequestMercenaryInfoOK", __remote, hostTag, () => CG_RequestMercenaryInfoOK(__remote, __ctx, info));
			}
			break;
			case Common.CG_RequestMercenaryInfoCancel:
			{
				global::PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestMercenaryInfoCancel", __remote, hostTag, () => CG_RequestMercenaryInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestMercenaryReleaseOK:
			{
				// One Int32 gold.
				System.Int32 rewardGold; Nettention.Proud.Marshaler.Read(__msg, out rewardGold);
				__Call(__rmiID, "CG_RequestMercenaryReleaseOK", __remote, hostTag, () => CG_RequestMercenaryReleaseOK(__remote, __ctx, rewardGold));
			}
			break;
			case Common.CG_RequestMercenaryReleaseCancel:
			{
				global::PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestMercenaryReleaseCancel", __remote, hostTag, () => CG_RequestMercenaryReleaseCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestDecorationInfoOK:
			{
				// A list of DecorationInfo.
				System.Collections.Generic.List<global::DecorationInfo> decoration; EvvaTec.Marshaler.Read(__msg, out decoration);
				__Call(__rmiID, "CG_RequestDecorationInfoOK", __remote, hostTag, () => CG_RequestDecorationInfoOK(__remote, __ctx, decoration));
			}
			break;
			case Common.CG_RequestDecorationInfoCancel:
			{
				global::PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestDecorationInfoCancel", __remote, hostTag, () => CG_RequestDecorationInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestMaterialCombineOK:
			{
				// Four Int32 values, item and count twice, then an ItemType and an Int32 money
				// total; only order separates the ints.
				System.Int32 combineItem; Nettention.Proud.Marshaler.Read(__msg, out combineItem);
				System.Int32 combineItem_Count; Nettention.Proud.Marshaler.Read(__msg, out combineItem_Count);
				System.Int32 rewardItem; Nettention.Proud.Marshaler.Read(__msg, out rewardItem);
				System.Int32 rewardItem_Count; Nettention.Proud.Marshaler.Read(__msg, out rewardItem_Count);
				global::ItemType type; EvvaTec.Marshaler.Read(__msg, out type);
				System.Int32 ownMoney; Nettention.Proud.Marshaler.Read(__msg, out ownMoney);
				__Call(__rmiID, "CG_RequestMaterialCombineOK", __remote, hostTag, () => CG_RequestMaterialCombineOK(__remote, __ctx, combineItem, combineItem_Count, rewardItem, rewardItem_Count, type, ownMoney));
			}
			break;
			case Common.CG_RequestMaterialCombineCancel:
			{
				global::PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestMaterialCombineCancel", __remote, hostTag, () => CG_RequestMaterialCombineCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestVisitLobbyInfoOK:
			{
				// One VisitLobbyInfo.
				global::VisitLobbyInfo lobbyInfo; EvvaTec.Marshaler.Read(__msg, out lobbyInfo);
				__Call(__rmiID, "CG_RequestVisitLobbyInfoOK", __remote, hostTag, () => CG_RequestVisitLobbyInfoOK(__remote, __ctx, lobbyInfo));
			}
			break;
			case Common.CG_RequestVisitLobbyInfoCancel:
			{
				global::PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestVisitLobbyInfoCancel", __remote, hostTag, () => CG_RequestVisitLobbyInfoCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestTutorialSoulListSequcenceOK:
			{
				// A signed byte index, range -128 to 127.
				System.SByte sequenceIndex; Nettention.Proud.Marshaler.Read(__msg, out sequenceIndex);
				__Call(__rmiID, "CG_RequestTutorialSoulListSequcenceOK", __remote, hostTag, () => CG_RequestTutorialSoulListSequcenceOK(__remote, __ctx, sequenceIndex));
			}
			break;
			case Common.CG_RequestTutorialSoulListSequcenceCancel:
			{
				global::PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestTutorialSoulListSequcenceCancel", __remote, hostTag, () => CG_RequestTutorialSoulListSequcenceCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestTutorialSoulListSequcenceUpdateOK:
			{
				// No fields.
				__Call(__rmiID, "CG_RequestTutorialSoulListSequcenceUpdateOK", __remote, hostTag, () => CG_RequestTutorialSoulListSequcenceUpdateOK(__remote, __ctx));
			}
			break;
			case Common.CG_RequestTutorialSoulListSequcenceUpdateCancel:
			{
				global::PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestTutorialSoulListSequcenceUpdateCancel", __remote, hostTag, () => CG_RequestTutorialSoulListSequcenceUpdateCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestFriendListOK:
			{
				// A FriendInfo list.
				System.Collections.Generic.List<FriendInfo> friendInfoList; EvvaTec.Marshaler.Read(__msg, out friendInfoList);
				__Call(__rmiID, "CG_RequestFriendListOK", __remote, hostTag, () => CG_RequestFriendListOK(__remote, __ctx, friendInfoList));
			}
			break;
			case Common.CG_RequestFriendListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestFriendListCancel", __remote, hostTag, () => CG_RequestFriendListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestFriendRecommendListOK:
			{
				// Two lists of one type, requestFriendList first; a swap goes unnoticed.
				System.Collections.Generic.List<FriendInfo> requestFriendList; EvvaTec.Marshaler.Read(__msg, out requestFriendList);
				System.Collections.Generic.List<FriendInfo> recommendFriendList; EvvaTec.Marshaler.Read(__msg, out recommendFriendList);
				__Call(__rmiID, "CG_RequestFriendRecommendListOK", __remote, hostTag, () => CG_RequestFriendRecommendListOK(__remote, __ctx, requestFriendList, recommendFriendList));
			}
			break;
			case Common.CG_RequestFriendRecommendListCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestFriendRecommendListCancel", __remote, hostTag, () => CG_RequestFriendRecommendListCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestFriendSearchNameOK:
			{
				System.Collections.Generic.List<FriendInfo> searchUserList; EvvaTec.Marshaler.Read(__msg, out searchUserList);
				__Call(__rmiID, "CG_RequestFriendSearchNameOK", __remote, hostTag, () => CG_RequestFriendSearchNameOK(__remote, __ctx, searchUserList));
			}
			break;
			case Common.CG_RequestFriendSearchNameCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestFriendSearchNameCancel", __remote, hostTag, () => CG_RequestFriendSearchNameCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestFriendApplyOK:
			{
				// Apply, approve, refuse and remove each carry only the target Guid.
				System.Guid targetUUID; Nettention.Proud.Marshaler.Read(__msg, out targetUUID);
				__Call(__rmiID, "CG_RequestFriendApplyOK", __remote, hostTag, () => CG_RequestFriendApplyOK(__remote, __ctx, targetUUID));
			}
			break;
			case Common.CG_RequestFriendApplyCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestFriendApplyCancel", __remote, hostTag, () => CG_RequestFriendApplyCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestFriendFacebookApplyOK:
			{
				// A string instead of a Guid.
				string fenretoPID; Nettention.Proud.Marshaler.Read(__msg, out fenretoPID);
				__Call(__rmiID, "CG_RequestFriendFacebookApplyOK", __remote, hostTag, () => CG_RequestFriendFacebookApplyOK(__remote, __ctx, fenretoPID));
			}
			break;
			case Common.CG_RequestFriendFacebookApplyCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestFriendFacebookApplyCancel", __remote, hostTag, () => CG_RequestFriendFacebookApplyCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestFriendApproveOK:
			{
				System.Guid targetUUID; Nettention.Proud.Marshaler.Read(__msg, out targetUUID);
				__Call(__rmiID, "CG_RequestFriendApproveOK", __remote, hostTag, () => CG_RequestFriendApproveOK(__remote, __ctx, targetUUID));
			}
			break;
			case Common.CG_RequestFriendApproveCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestFriendApproveCancel", __remote, hostTag, () => CG_RequestFriendApproveCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestFriendRefuseOK:
			{
				System.Guid targetUUID; Nettention.Proud.Marshaler.Read(__msg, out targetUUID);
				__Call(__rmiID, "CG_RequestFriendRefuseOK", __remote, hostTag, () => CG_RequestFriendRefuseOK(__remote, __ctx, targetUUID));
			}
			break;
			case Common.CG_RequestFriendRefuseCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestFriendRefuseCancel", __remote, hostTag, () => CG_RequestFriendRefuseCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestFriendRemoveOK:
			{
				System.Guid targetUUID; Nettention.Proud.Marshaler.Read(__msg, out targetUUID);
				__Call(__rmiID, "CG_RequestFriendRemoveOK", __remote, hostTag, () => CG_RequestFriendRemoveOK(__remote, __ctx, targetUUID));
			}
			break;
			case Common.CG_RequestFriendRemoveCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestFriendRemoveCancel", __remote, hostTag, () => CG_RequestFriendRemoveCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestFriendPointSendOK:
			{
				// Send and reward share one layout: target Guid, int gained, int owned.
				System.Guid targetUUID; Nettention.Proud.Marshaler.Read(__msg, out targetUUID);
				int getPoint; Nettention.Proud.Marshaler.Read(__msg, out getPoint);
				int ownFriendPoint; Nettention.Proud.Marshaler.Read(__msg, out ownFriendPoint);
				__Call(__rmiID, "CG_RequestFriendPointSendOK", __remote, hostTag, () => CG_RequestFriendPointSendOK(__remote, __ctx, targetUUID, getPoint, ownFriendPoint));
			}
			break;
			case Common.CG_RequestFriendPointSendCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestFriendPointSendCancel", __remote, hostTag, () => CG_RequestFriendPointSendCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestFriendPointRewardOK:
			{
				System.Guid targetUUID; Nettention.Proud.Marshaler.Read(__msg, out targetUUID);
				int getPoint; Nettention.Proud.Marshaler.Read(__msg, out getPoint);
				int ownFriendPoint; Nettention.Proud.Marshaler.Read(__msg, out ownFriendPoint);
				__Call(__rmiID, "CG_RequestFriendPointRewardOK", __remote, hostTag, () => CG_RequestFriendPointRewardOK(__remote, __ctx, targetUUID, getPoint, ownFriendPoint));
			}
			break;
			case Common.CG_RequestFriendPointRewardCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestFriendPointRewardCancel", __remote, hostTag, () => CG_RequestFriendPointRewardCancel(__remote, __ctx, error));
			}
			break;
			case Common.CG_RequestPerfectClearInfoOK:
			{
				// A list of PerfectClearInfo, each with area, level and reward level.
				System.Collections.Generic.List<PerfectClearInfo> perfectClearInfoList; EvvaTec.Marshaler.Read(__msg, out perfectClearInfoList);
				__Call(__rmiID, "CG_RequestPerfectClearInfoOK", __remote, hostTag, () => CG_RequestPerfectClearInfoOK(__remote, __ctx, perfectClearInfoList));
			}
			break;
			case Common.CG_RequestPerfectClearInfoCancel:
			{
				PacketError error; EvvaTec.Marshaler.Read(__msg, out error);
				__Call(__rmiID, "CG_RequestPerfectClearInfoCancel", __remote, hostTag, () => CG_RequestPerfectClearInfoCancel(__remote, __ctx, error));
			}
			break;
			default:
				// Rewinding to the offset saved before the RmiID leaves the message as received,
				// RmiID included, so false means nothing was consumed.
				__msg.ReadOffset = __orgReadOffset;
				return false;
			}
			// True for every matched case, even one whose handler returned false.
			return true;
		}

		/// <summary>Calls the handler; while enableStubProfiling is on, the Before/After hooks run around it.</summary>
		void __Call(RmiID id, string name, HostID remote, object hostTag, Func<bool> handler)
		{
			// With profiling off, the handler runs directly and no summaries or timestamps are
			// made.
			if (!enableStubProfiling) { handler(); return; }
			// The before-summary carries id, name, sender and hostTag, but no timing.
			BeforeRmiInvocation(new BeforeRmiSummary { rmiID = id, rmiName = name, hostID = remote, hostTag = hostTag });
			// GetTimestamp reads a tick counter running at Stopwatch.Frequency ticks per second.
			long t0 = Stopwatch.GetTimestamp();
			// If the handler throws, AfterRmiInvocation is skipped, as no try/finally surrounds
			// it.
			handler();
			// Multiplying before dividing keeps precision: at Frequency 10,000,000 and 25,000
			// ticks, 25,000*1000/10,000,000 is 2 (2.5 truncated); dividing first gives 0 under a
			// second.
			long ms = (Stopwatch.GetTimestamp() - t0) * 1000 / Stopwatch.Frequency;
			// elapsedTime is whole milliseconds, so calls under 1 ms report 0.
			AfterRmiInvocation(new AfterRmiSummary { rmiID = id, rmiName = name, hostID = remote, hostTag = hostTag, elapsedTime = ms });
		}
	}
}
