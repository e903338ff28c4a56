// Generated in the style of the proxies: the receiving half of TorriRa.Stub. Switch on the RmiID,
// read the arguments in the order the matching Proxy method writes them, call the handler field.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Nettention.Proud;

namespace TorriRa
{
	public partial class Stub
	{
		/// <summary>
		/// Reads one received message and calls its handler; false (the read offset left as it was) when the
		/// message's RmiID is not one of this stub's.
		/// </summary>
		public override bool ProcessReceivedMessage(ReceivedMessage pa, object hostTag)
		{
			// The sender's HostID is taken once, before any reads, and handed to whichever handler
			// runs as its first argument; every lambda below captures this local instead of asking
			// pa again.
			HostID __remote = pa.RemoteHostID;
			// Each Read below, the RmiID read included, advances this message's ReadOffset, so the
			// position where the payload starts has to be noted before the first read.
			Message __msg = pa.GetReadOnlyMessage();
			// The starting offset is kept so the default branch can rewind to it; a caller that
			// then offers the same message to another stub sees it unread, with the RmiID still in
			// front.
			int __orgReadOffset = __msg.ReadOffset;
			// Every handler receives RmiContext.ReliableSend as its context; nothing here inspects
			// how the message actually arrived, so __ctx cannot tell a handler whether the request
			// came reliably or not.
			RmiContext __ctx = RmiContext.ReliableSend;
			RmiID __rmiID;
			// The RmiID is the first field of every message this method reads; each case's
			// argument reads begin right after it and consume the rest of the payload in order.
			__msg.Read(out __rmiID);
			// Each case reads its arguments strictly in the order the sender wrote them, then
			// passes them to __Call. Swapping two reads of one type silently swaps the values;
			// swapping reads of different types shifts every later field. No case checks that the
			// message was fully consumed, so trailing bytes go unnoticed.
			switch (__rmiID)
			{
			case Common.CG_Login:
			{
				// Login payload: the loginID Guid, then five ints in the order versionNumber,
				// country_code, language_code, deviceType, cdnVersion. Because the five share one
				// type, a sender writing them in another order would still parse and simply hand
				// the wrong numbers to CG_Login.
				System.Guid loginID; Nettention.Proud.Marshaler.Read(__msg, out loginID);
				int versionNumber; Nettention.Proud.Marshaler.Read(__msg, out versionNumber);
				int country_code; Nettention.Proud.Marshaler.Read(__msg, out country_code);
				int language_code; Nettention.Proud.Marshaler.Read(__msg, out language_code);
				int deviceType; Nettention.Proud.Marshaler.Read(__msg, out deviceType);
				int cdnVersion; Nettention.Proud.Marshaler.Read(__msg, out cdnVersion);
				// The lambda captures the locals just read; __Call runs it before returning, so
				// the handler sees exactly these values. The bool the handler returns is dropped
				// inside __Call, and this case still ends in a true result from
				// ProcessReceivedMessage.
				__Call(__rmiID, "CG_Login", __remote, hostTag, () => CG_Login(__remote, __ctx, loginID, versionNumber, country_code, language_code, deviceType, cdnVersion));
			}
			break;
			case Common.CG_LoginInstantly:
			{
				// Read field for field like CG_Login; only the handler differs, so a field added
				// to one sender needs its own matching read in this case as well.
				System.Guid loginID; Nettention.Proud.Marshaler.Read(__msg, out loginID);
				int versionNumber; Nettention.Proud.Marshaler.Read(__msg, out versionNumber);
				int country_code; Nettention.Proud.Marshaler.Read(__msg, out country_code);
				int language_code; Nettention.Proud.Marshaler.Read(__msg, out language_code);
				int deviceType; Nettention.Proud.Marshaler.Read(__msg, out deviceType);
				int cdnVersion; Nettention.Proud.Marshaler.Read(__msg, out cdnVersion);
				__Call(__rmiID, "CG_LoginInstantly", __remote, hostTag, () => CG_LoginInstantly(__remote, __ctx, loginID, versionNumber, country_code, language_code, deviceType, cdnVersion));
			}
			break;
			case Common.CG_RequestPacketRetry:
			{
				// No payload follows the RmiID, so the only data the handler gets is the sender's
				// HostID and the fixed context.
				__Call(__rmiID, "CG_RequestPacketRetry", __remote, hostTag, () => CG_RequestPacketRetry(__remote, __ctx));
			}
			break;
			case Common.CG_Logout:
			{
				__Call(__rmiID, "CG_Logout", __remote, hostTag, () => CG_Logout(__remote, __ctx));
			}
			break;
			case Common.CG_Heartbeat:
			{
				// An argument-free message still goes through __Call, so when profiling is on the
				// Before and After hooks see it like any other call.
				__Call(__rmiID, "CG_Heartbeat", __remote, hostTag, () => CG_Heartbeat(__remote, __ctx));
			}
			break;
			case Common.CG_RequestOwnMoneyInfo:
			{
				__Call(__rmiID, "CG_RequestOwnMoneyInfo", __remote, hostTag, () => CG_RequestOwnMoneyInfo(__remote, __ctx));
			}
			break;
			case Common.CG_RegisterUser:
			{
				// Strings, Guids and primitive numbers are read with Nettention.Proud.Marshaler;
				// the game's own enums, lists and structs go through EvvaTec.Marshaler instead,
				// and the pairing must match the writer's.
				String timezoneName; Nettention.Proud.Marshaler.Read(__msg, out timezoneName);
				// utcOffset arrives as a plain Int32 between the two strings; no unit or range is
				// applied here, so its meaning is settled by the handler alone.
				Int32 utcOffset; Nettention.Proud.Marshaler.Read(__msg, out utcOffset);
				String country; Nettention.Proud.Marshaler.Read(__msg, out country);
				__Call(__rmiID, "CG_RegisterUser", __remote, hostTag, () => CG_RegisterUser(__remote, __ctx, timezoneName, utcOffset, country));
			}
			break;
			case Common.CG_RegisterNickname:
			{
				// The nickname is passed on exactly as read; this dispatcher applies no length,
				// content or null check of its own.
				String Nickname; Nettention.Proud.Marshaler.Read(__msg, out Nickname);
				__Call(__rmiID, "CG_RegisterNickname", __remote, hostTag, () => CG_RegisterNickname(__remote, __ctx, Nickname));
			}
			break;
			case Common.CG_RequestOwnStoryStageList:
			{
				__Call(__rmiID, "CG_RequestOwnStoryStageList", __remote, hostTag, () => CG_RequestOwnStoryStageList(__remote, __ctx));
			}
			break;
			case Common.CG_RequestStoryStageStart:
			{
				// Stage-start layout shared by the story, explorer, week and unity starts: area
				// and stage as Int16, then a BattleStageLevel enum, then the team as a list of
				// unit Guids.
				Int16 area; Nettention.Proud.Marshaler.Read(__msg, out area);
				Int16 stage; Nettention.Proud.Marshaler.Read(__msg, out stage);
				// BattleStageLevel is read through EvvaTec.Marshaler, so its width on the wire is
				// whatever that reader uses rather than the Int16 width of the two fields before
				// it.
				BattleStageLevel stageLevel; EvvaTec.Marshaler.Read(__msg, out stageLevel);
				// The handler gets the list object the reader produced; this dispatcher neither
				// counts, bounds nor deduplicates the Guids in it.
				System.Collections.Generic.List<System.Guid> teamUnitList; EvvaTec.Marshaler.Read(__msg, out teamUnitList);
				__Call(__rmiID, "CG_RequestStoryStageStart", __remote, hostTag, () => CG_RequestStoryStageStart(__remote, __ctx, area, stage, stageLevel, teamUnitList));
			}
			break;
			case Common.CG_RequestStoryStageClear:
			{
				// Story clear layout: area, stage, stageLevel, isClear, dieUnitCnt as Int16,
				// killMonsterCount as Int32, then the specialty pair. Only the story variant
				// carries that pair; the explorer, week and unity clears stop after
				// killMonsterCount.
				Int16 area; Nettention.Proud.Marshaler.Read(__msg, out area);
				Int16 stage; Nettention.Proud.Marshaler.Read(__msg, out stage);
				BattleStageLevel stageLevel; EvvaTec.Marshaler.Read(__msg, out stageLevel);
				Boolean isClear; Nettention.Proud.Marshaler.Read(__msg, out isClear);
				Int16 dieUnitCnt; Nettention.Proud.Marshaler.Read(__msg, out dieUnitCnt);
				Int32 killMonsterCount; Nettention.Proud.Marshaler.Read(__msg, out killMonsterCount);
				// Wherever a PacketSpecialtyType followed by an int appears in this switch, the
				// pair forms the last two fields of its message, so adding a field before it
				// shifts only that pair.
				PacketSpecialtyType specialtyType; EvvaTec.Marshaler.Read(__msg, out specialtyType);
				Int32 specialtyValue; Nettention.Proud.Marshaler.Read(__msg, out specialtyValue);
				__Call(__rmiID, "CG_RequestStoryStageClear", __remote, hostTag, () => CG_RequestStoryStageClear(__remote, __ctx, area, stage, stageLevel, isClear, dieUnitCnt, killMonsterCount, specialtyType, specialtyValue));
			}
			break;
			case Common.CG_RequestOwnExplorerStageList:
			{
				// The list request carries no arguments; which player's stages are meant is not in
				// the message beyond the sender's HostID.
				__Call(__rmiID, "CG_RequestOwnExplorerStageList", __remote, hostTag, () => CG_RequestOwnExplorerStageList(__remote, __ctx));
			}
			break;
			case Common.CG_RequestExplorerStageStart:
			{
				// Read identically to CG_RequestStoryStageStart: area, stage, stageLevel, team
				// list. The two messages differ only by RmiID and handler.
				Int16 area; Nettention.Proud.Marshaler.Read(__msg, out area);
				Int16 stage; Nettention.Proud.Marshaler.Read(__msg, out stage);
				BattleStageLevel stageLevel; EvvaTec.Marshaler.Read(__msg, out stageLevel);
				System.Collections.Generic.List<System.Guid> teamUnitList; EvvaTec.Marshaler.Read(__msg, out teamUnitList);
				__Call(__rmiID, "CG_RequestExplorerStageStart", __remote, hostTag, () => CG_RequestExplorerStageStart(__remote, __ctx, area, stage, stageLevel, teamUnitList));
			}
			break;
			case Common.CG_RequestExplorerStageClear:
			{
				// The story clear minus its trailing specialty pair: six reads here against eight
				// there, so the two layouts are not interchangeable.
				Int16 area; Nettention.Proud.Marshaler.Read(__msg, out area);
				Int16 stage; Nettention.Proud.Marshaler.Read(__msg, out stage);
				BattleStageLevel stageLevel; EvvaTec.Marshaler.Read(__msg, out stageLevel);
				Boolean isClear; Nettention.Proud.Marshaler.Read(__msg, out isClear);
				Int16 dieUnitCnt; Nettention.Proud.Marshaler.Read(__msg, out dieUnitCnt);
				Int32 killMonsterCount; Nettention.Proud.Marshaler.Read(__msg, out killMonsterCount);
				__Call(__rmiID, "CG_RequestExplorerStageClear", __remote, hostTag, () => CG_RequestExplorerStageClear(__remote, __ctx, area, stage, stageLevel, isClear, dieUnitCnt, killMonsterCount));
			}
			break;
			case Common.CG_RequestOwnWeekStageList:
			{
				__Call(__rmiID, "CG_RequestOwnWeekStageList", __remote, hostTag, () => CG_RequestOwnWeekStageList(__remote, __ctx));
			}
			break;
			case Common.CG_RequestWeekStageStart:
			{
				// Week starts use the same four-field layout as the story and explorer starts.
				Int16 area; Nettention.Proud.Marshaler.Read(__msg, out area);
				Int16 stage; Nettention.Proud.Marshaler.Read(__msg, out stage);
				BattleStageLevel stageLevel; EvvaTec.Marshaler.Read(__msg, out stageLevel);
				System.Collections.Generic.List<System.Guid> teamUnitList; EvvaTec.Marshaler.Read(__msg, out teamUnitList);
				__Call(__rmiID, "CG_RequestWeekStageStart", __remote, hostTag, () => CG_RequestWeekStageStart(__remote, __ctx, area, stage, stageLevel, teamUnitList));
			}
			break;
			case Common.CG_RequestWeekStageClear:
			{
				// Week clears match the explorer clear field for field, ending at killMonsterCount
				// with no specialty pair.
				Int16 area; Nettention.Proud.Marshaler.Read(__msg, out area);
				Int16 stage; Nettention.Proud.Marshaler.Read(__msg, out stage);
				BattleStageLevel stageLevel; EvvaTec.Marshaler.Read(__msg, out stageLevel);
				Boolean isClear; Nettention.Proud.Marshaler.Read(__msg, out isClear);
				Int16 dieUnitCnt; Nettention.Proud.Marshaler.Read(__msg, out dieUnitCnt);
				Int32 killMonsterCount; Nettention.Proud.Marshaler.Read(__msg, out killMonsterCount);
				__Call(__rmiID, "CG_RequestWeekStageClear", __remote, hostTag, () => CG_RequestWeekStageClear(__remote, __ctx, area, stage, stageLevel, isClear, dieUnitCnt, killMonsterCount));
			}
			break;
			case Common.CG_RequestOwnUnityStageList:
			{
				__Call(__rmiID, "CG_RequestOwnUnityStageList", __remote, hostTag, () => CG_RequestOwnUnityStageList(__remote, __ctx));
			}
			break;
			case Common.CG_RequestUnityStageStart:
			{
				// Unity starts repeat the shared stage-start layout: two Int16 indexes, the level
				// enum, then the team list.
				Int16 area; Nettention.Proud.Marshaler.Read(__msg, out area);
				Int16 stage; Nettention.Proud.Marshaler.Read(__msg, out stage);
				BattleStageLevel stageLevel; EvvaTec.Marshaler.Read(__msg, out stageLevel);
				System.Collections.Generic.List<System.Guid> teamUnitList; EvvaTec.Marshaler.Read(__msg, out teamUnitList);
				__Call(__rmiID, "CG_RequestUnityStageStart", __remote, hostTag, () => CG_RequestUnityStageStart(__remote, __ctx, area, stage, stageLevel, teamUnitList));
			}
			break;
			case Common.CG_RequestUnityStageClear:
			{
				// Unity clears repeat the six-field explorer and week clear layout.
				Int16 area; Nettention.Proud.Marshaler.Read(__msg, out area);
				Int16 stage; Nettention.Proud.Marshaler.Read(__msg, out stage);
				BattleStageLevel stageLevel; EvvaTec.Marshaler.Read(__msg, out stageLevel);
				Boolean isClear; Nettention.Proud.Marshaler.Read(__msg, out isClear);
				Int16 dieUnitCnt; Nettention.Proud.Marshaler.Read(__msg, out dieUnitCnt);
				Int32 killMonsterCount; Nettention.Proud.Marshaler.Read(__msg, out killMonsterCount);
				__Call(__rmiID, "CG_RequestUnityStageClear", __remote, hostTag, () => CG_RequestUnityStageClear(__remote, __ctx, area, stage, stageLevel, isClear, dieUnitCnt, killMonsterCount));
			}
			break;
			case Common.CG_RequestOwnInfiniteTowerInfo:
			{
				__Call(__rmiID, "CG_RequestOwnInfiniteTowerInfo", __remote, hostTag, () => CG_RequestOwnInfiniteTowerInfo(__remote, __ctx));
			}
			break;
			case Common.CG_RequestInfiniteTowerStart:
			{
				// Infinite tower messages lead with an InfiniteTowerProperty in place of an area
				// index and carry no BattleStageLevel at all.
				InfiniteTowerProperty prop; EvvaTec.Marshaler.Read(__msg, out prop);
				Int16 stage; Nettention.Proud.Marshaler.Read(__msg, out stage);
				System.Collections.Generic.List<System.Guid> teamUnitList; EvvaTec.Marshaler.Read(__msg, out teamUnitList);
				__Call(__rmiID, "CG_RequestInfiniteTowerStart", __remote, hostTag, () => CG_RequestInfiniteTowerStart(__remote, __ctx, prop, stage, teamUnitList));
			}
			break;
			case Common.CG_RequestInfiniteTowerClear:
			{
				InfiniteTowerProperty prop; EvvaTec.Marshaler.Read(__msg, out prop);
				// short is Int16 and bool is Boolean, so despite the other spelling this reads the
				// same widths as the stage clears above.
				short stage; Nettention.Proud.Marshaler.Read(__msg, out stage);
				bool isClear; Nettention.Proud.Marshaler.Read(__msg, out isClear);
				short dieUnitCnt; Nettention.Proud.Marshaler.Read(__msg, out dieUnitCnt);
				// The tower clear ends at killMonsterCount with no specialty pair, like the
				// explorer, week and unity clears.
				int killMonsterCount; Nettention.Proud.Marshaler.Read(__msg, out killMonsterCount);
				__Call(__rmiID, "CG_RequestInfiniteTowerClear", __remote, hostTag, () => CG_RequestInfiniteTowerClear(__remote, __ctx, prop, stage, isClear, dieUnitCnt, killMonsterCount));
			}
			break;
			case Common.CG_RequestInsertTestGameUnit:
			{
				// Five ints in a row: cheatType, unitReferenceIndex, rating, promotion, unitLevel.
				// With one shared type, only their order ties each value to its parameter.
				int cheatType; Nettention.Proud.Marshaler.Read(__msg, out cheatType);
				int unitReferenceIndex; Nettention.Proud.Marshaler.Read(__msg, out unitReferenceIndex);
				// rating and promotion travel as raw ints here, not as RatingLevel or
				// PromotionLevel values, so no enum read or conversion takes place on this path.
				int rating; Nettention.Proud.Marshaler.Read(__msg, out rating);
				int promotion; Nettention.Proud.Marshaler.Read(__msg, out promotion);
				int unitLevel; Nettention.Proud.Marshaler.Read(__msg, out unitLevel);
				__Call(__rmiID, "CG_RequestInsertTestGameUnit", __remote, hostTag, () => CG_RequestInsertTestGameUnit(__remote, __ctx, cheatType, unitReferenceIndex, rating, promotion, unitLevel));
			}
			break;
			case Common.CG_RequestOwnGameUnitList:
			{
				__Call(__rmiID, "CG_RequestOwnGameUnitList", __remote, hostTag, () => CG_RequestOwnGameUnitList(__remote, __ctx));
			}
			break;
			case Common.CG_RequestGameUnitSafeLockToggle:
			{
				// One unit Guid is the whole payload; what the toggle changes is left to the
				// handler.
				System.Guid unitUUID; Nettention.Proud.Marshaler.Read(__msg, out unitUUID);
				__Call(__rmiID, "CG_RequestGameUnitSafeLockToggle", __remote, hostTag, () => CG_RequestGameUnitSafeLockToggle(__remote, __ctx, unitUUID));
			}
			break;
			case Common.CG_RequestGameUnitEnhance:
			{
				// Target first, then the material Guid list, then the specialty pair. The target
				// is read separately from the list, so nothing here stops the same Guid from
				// appearing in both.
				System.Guid targetUUID; Nettention.Proud.Marshaler.Read(__msg, out targetUUID);
				System.Collections.Generic.List<System.Guid> materialList; EvvaTec.Marshaler.Read(__msg, out materialList);
				PacketSpecialtyType specialtyType; EvvaTec.Marshaler.Read(__msg, out specialtyType);
				int specialtyValue; Nettention.Proud.Marshaler.Read(__msg, out specialtyValue);
				__Call(__rmiID, "CG_RequestGameUnitEnhance", __remote, hostTag, () => CG_RequestGameUnitEnhance(__remote, __ctx, targetUUID, materialList, specialtyType, specialtyValue));
			}
			break;
			case Common.CG_RequestGameUnitEvolve:
			{
				// Same target-then-materials order as the enhance request, without the specialty
				// pair after the list.
				System.Guid targetUUID; Nettention.Proud.Marshaler.Read(__msg, out targetUUID);
				System.Collections.Generic.List<System.Guid> materialList; EvvaTec.Marshaler.Read(__msg, out materialList);
				__Call(__rmiID, "CG_RequestGameUnitEvolve", __remote, hostTag, () => CG_RequestGameUnitEvolve(__remote, __ctx, targetUUID, materialList));
			}
			break;
			case Common.CG_RequestGameUnitPromote:
			{
				System.Guid targetUUID; Nettention.Proud.Marshaler.Read(__msg, out targetUUID);
				PacketSpecialtyType specialtyType; EvvaTec.Marshaler.Read(__msg, out specialtyType);
				int specialtyValue; Nettention.Proud.Marshaler.Read(__msg, out specialtyValue);
				__Call(__rmiID, "CG_RequestGameUnitPromote", __remote, hostTag, () => CG_RequestGameUnitPromote(__remote, __ctx, targetUUID, specialtyType, specialtyValue));
			}
			break;
			case Common.CG_RequestGameUnitCombine:
			{
				// Two material Guids in order; the handler gets them in the order the sender wrote
				// them, and this dispatcher does not compare them.
				System.Guid materialUUID1; Nettention.Proud.Marshaler.Read(__msg, out materialUUID1);
				System.Guid materialUUID2; Nettention.Proud.Marshaler.Read(__msg, out materialUUID2);
				__Call(__rmiID, "CG_RequestGameUnitCombine", __remote, hostTag, () => CG_RequestGameUnitCombine(__remote, __ctx, materialUUID1, materialUUID2));
			}
			break;
			case Common.CG_RequestGameUnitPassiveSkillMerge:
			{
				// Base unit first, material unit second; a sender that swapped them would swap
				// which unit the handler treats as the base, with no error raised here.
				System.Guid baseUnitUUID; Nettention.Proud.Marshaler.Read(__msg, out baseUnitUUID);
				System.Guid materialUnitUUID; Nettention.Proud.Marshaler.Read(__msg, out materialUnitUUID);
				__Call(__rmiID, "CG_RequestGameUnitPassiveSkillMerge", __remote, hostTag, () => CG_RequestGameUnitPassiveSkillMerge(__remote, __ctx, baseUnitUUID, materialUnitUUID));
			}
			break;
			case Common.CG_RequestGameUnitPassiveSkillReset:
			{
				System.Guid unitUUID; Nettention.Proud.Marshaler.Read(__msg, out unitUUID);
				// The slot index travels as a Soul_PassiveSkill_Pos; its aliases share values with
				// First, Second and Third, so the wire cannot tell FIRST from PASSIVESKILL_POS1.
				Soul_PassiveSkill_Pos unitSkillPosition; EvvaTec.Marshaler.Read(__msg, out unitSkillPosition);
				__Call(__rmiID, "CG_RequestGameUnitPassiveSkillReset", __remote, hostTag, () => CG_RequestGameUnitPassiveSkillReset(__remote, __ctx, unitUUID, unitSkillPosition));
			}
			break;
			case Common.CG_RequestGameUnitActiveSkillEnhance:
			{
				System.Guid unitUUID; Nettention.Proud.Marshaler.Read(__msg, out unitUUID);
				// The active slot is read the same way as the passive one; in this request the
				// specialty pair follows it, while the Max variant below ends at the slot.
				Soul_ActiveSkill_Pos unitSkillPosition; EvvaTec.Marshaler.Read(__msg, out unitSkillPosition);
				PacketSpecialtyType specialtyType; EvvaTec.Marshaler.Read(__msg, out specialtyType);
				int specialtyValue; Nettention.Proud.Marshaler.Read(__msg, out specialtyValue);
				__Call(__rmiID, "CG_RequestGameUnitActiveSkillEnhance", __remote, hostTag, () => CG_RequestGameUnitActiveSkillEnhance(__remote, __ctx, unitUUID, unitSkillPosition, specialtyType, specialtyValue));
			}
			break;
			case Common.CG_RequestGameUnitActiveSkillEnhanceMax:
			{
				// Same unit and slot as the enhance request, but the message stops after the
				// position with no specialty pair.
				System.Guid unitUUID; Nettention.Proud.Marshaler.Read(__msg, out unitUUID);
				Soul_ActiveSkill_Pos unitSkillPosition; EvvaTec.Marshaler.Read(__msg, out unitSkillPosition);
				__Call(__rmiID, "CG_RequestGameUnitActiveSkillEnhanceMax", __remote, hostTag, () => CG_RequestGameUnitActiveSkillEnhanceMax(__remote, __ctx, unitUUID, unitSkillPosition));
			}
			break;
			case Common.CG_RequestOwnEquipmentList:
			{
				__Call(__rmiID, "CG_RequestOwnEquipmentList", __remote, hostTag, () => CG_RequestOwnEquipmentList(__remote, __ctx));
			}
			break;
			case Common.CG_RequestInstallEquipment:
			{
				// Equipment Guid first, then the unit it goes on, then the specialty pair.
				System.Guid equipmentUUID; Nettention.Proud.Marshaler.Read(__msg, out equipmentUUID);
				System.Guid targetUnitUUID; Nettention.Proud.Marshaler.Read(__msg, out targetUnitUUID);
				PacketSpecialtyType specialtyType; EvvaTec.Marshaler.Read(__msg, out specialtyType);
				int specialtyValue; Nettention.Proud.Marshaler.Read(__msg, out specialtyValue);
				__Call(__rmiID, "CG_RequestInstallEquipment", __remote, hostTag, () => CG_RequestInstallEquipment(__remote, __ctx, equipmentUUID, targetUnitUUID, specialtyType, specialtyValue));
			}
			break;
			case Common.CG_RequestUninstallEquipment:
			{
				// The same two Guids as the install request, in the same order, without the
				// specialty pair.
				System.Guid equipmentUUID; Nettention.Proud.Marshaler.Read(__msg, out equipmentUUID);
				System.Guid targetUnitUUID; Nettention.Proud.Marshaler.Read(__msg, out targetUnitUUID);
				__Call(__rmiID, "CG_RequestUninstallEquipment", __remote, hostTag, () => CG_RequestUninstallEquipment(__remote, __ctx, equipmentUUID, targetUnitUUID));
			}
			break;
			case Common.CG_RequestEnhanceEquipment:
			{
				System.Guid equipmentUUID; Nettention.Proud.Marshaler.Read(__msg, out equipmentUUID);
				System.Guid targetUnitUUID; Nettention.Proud.Marshaler.Read(__msg, out targetUnitUUID);
				// isEquiped sits between the target unit Guid and itemIdx; a bool read in the
				// wrong place would shift the int that follows it.
				bool isEquiped; Nettention.Proud.Marshaler.Read(__msg, out isEquiped);
				int itemIdx; Nettention.Proud.Marshaler.Read(__msg, out itemIdx);
				__Call(__rmiID, "CG_RequestEnhanceEquipment", __remote, hostTag, () => CG_RequestEnhanceEquipment(__remote, __ctx, equipmentUUID, targetUnitUUID, isEquiped, itemIdx));
			}
			break;
			case Common.CG_RequestSmeltingEquipment:
			{
				System.Guid equipmentUUID; Nettention.Proud.Marshaler.Read(__msg, out equipmentUUID);
				// Here the material list sits between the equipment Guid and the target unit,
				// unlike the other equipment requests where the target directly follows the
				// equipment.
				System.Collections.Generic.List<System.Guid> matrialUnitList; EvvaTec.Marshaler.Read(__msg, out matrialUnitList);
				System.Guid targetUnitUUID; Nettention.Proud.Marshaler.Read(__msg, out targetUnitUUID);
				bool isEquiped; Nettention.Proud.Marshaler.Read(__msg, out isEquiped);
				__Call(__rmiID, "CG_RequestSmeltingEquipment", __remote, hostTag, () => CG_RequestSmeltingEquipment(__remote, __ctx, equipmentUUID, matrialUnitList, targetUnitUUID, isEquiped));
			}
			break;
			case Common.CG_RequestPromotionEquipment:
			{
				System.Guid equipmentUUID; Nettention.Proud.Marshaler.Read(__msg, out equipmentUUID);
				// bPremium is read before the target unit Guid, so this order differs from the
				// smelting and enhance requests even though the same field names recur.
				bool bPremium; Nettention.Proud.Marshaler.Read(__msg, out bPremium);
				System.Guid targetUnitUUID; Nettention.Proud.Marshaler.Read(__msg, out targetUnitUUID);
				bool isEquiped; Nettention.Proud.Marshaler.Read(__msg, out isEquiped);
				__Call(__rmiID, "CG_RequestPromotionEquipment", __remote, hostTag, () => CG_RequestPromotionEquipment(__remote, __ctx, equipmentUUID, bPremium, targetUnitUUID, isEquiped));
			}
			break;
			case Common.CG_RequestAutoEnhancEquipment:
			{
				System.Guid equipmentUUID; Nettention.Proud.Marshaler.Read(__msg, out equipmentUUID);
				System.Guid targetUnitUUID; Nettention.Proud.Marshaler.Read(__msg, out targetUnitUUID);
				bool isEquiped; Nettention.Proud.Marshaler.Read(__msg, out isEquiped);
				// Auto enhance adds enhanceCount between isEquiped and itemIdx; both are ints, so
				// a sender that swapped them would still parse and hand the count and item index
				// to the wrong parameters.
				int enhanceCount; Nettention.Proud.Marshaler.Read(__msg, out enhanceCount);
				int itemIdx; Nettention.Proud.Marshaler.Read(__msg, out itemIdx);
				__Call(__rmiID, "CG_RequestAutoEnhancEquipment", __remote, hostTag, () => CG_RequestAutoEnhancEquipment(__remote, __ctx, equipmentUUID, targetUnitUUID, isEquiped, enhanceCount, itemIdx));
			}
			break;
			case Common.CG_RequestOwnGameItemList:
			{
				__Call(__rmiID, "CG_RequestOwnGameItemList", __remote, hostTag, () => CG_RequestOwnGameItemList(__remote, __ctx));
			}
			break;
			case Common.CG_BuyJewel:
			{
				// Purchase requests carry an int buyID that is passed on as read; no lookup or
				// range check happens in this dispatcher.
				int buyID; Nettention.Proud.Marshaler.Read(__msg, out buyID);
				__Call(__rmiID, "CG_BuyJewel", __remote, hostTag, () => CG_BuyJewel(__remote, __ctx, buyID));
			}
			break;
			case Common.CG_BuyGold:
			{
				int buyID; Nettention.Proud.Marshaler.Read(__msg, out buyID);
				__Call(__rmiID, "CG_BuyGold", __remote, hostTag, () => CG_BuyGold(__remote, __ctx, buyID));
			}
			break;
			case Common.CG_BuyRandomUnit:
			{
				int buyID; Nettention.Proud.Marshaler.Read(__msg, out buyID);
				// useFree follows buyID and precedes the specialty pair.
				bool useFree; Nettention.Proud.Marshaler.Read(__msg, out useFree);
				PacketSpecialtyType specialtyType; EvvaTec.Marshaler.Read(__msg, out specialtyType);
				int specialtyValue; Nettention.Proud.Marshaler.Read(__msg, out specialtyValue);
				__Call(__rmiID, "CG_BuyRandomUnit", __remote, hostTag, () => CG_BuyRandomUnit(__remote, __ctx, buyID, useFree, specialtyType, specialtyValue));
			}
			break;
			case Common.CG_BuyStamina:
			{
				int buyID; Nettention.Proud.Marshaler.Read(__msg, out buyID);
				__Call(__rmiID, "CG_BuyStamina", __remote, hostTag, () => CG_BuyStamina(__remote, __ctx, buyID));
			}
			break;
			case Common.CG_BuyRandomEquipment:
			{
				int buyID; Nettention.Proud.Marshaler.Read(__msg, out buyID);
				__Call(__rmiID, "CG_BuyRandomEquipment", __remote, hostTag, () => CG_BuyRandomEquipment(__remote, __ctx, buyID));
			}
			break;
			case Common.CG_BuyGameUnitSlot:
			{
				// Slot purchases carry no arguments; the slot count to add is not part of the
				// message.
				__Call(__rmiID, "CG_BuyGameUnitSlot", __remote, hostTag, () => CG_BuyGameUnitSlot(__remote, __ctx));
			}
			break;
			case Common.CG_BuyEquipmentSlot:
			{
				__Call(__rmiID, "CG_BuyEquipmentSlot", __remote, hostTag, () => CG_BuyEquipmentSlot(__remote, __ctx));
			}
			break;
			case Common.CG_BuyNormalProduct:
			{
				// A single buyID, like the jewel, gold and stamina purchases above.
				int buyID; Nettention.Proud.Marshaler.Read(__msg, out buyID);
				__Call(__rmiID, "CG_BuyNormalProduct", __remote, hostTag, () => CG_BuyNormalProduct(__remote, __ctx, buyID));
			}
			break;
			case Common.CG_BuyUnitSkillPoint:
			{
				__Call(__rmiID, "CG_BuyUnitSkillPoint", __remote, hostTag, () => CG_BuyUnitSkillPoint(__remote, __ctx));
			}
			break;
			case Common.CG_BuyPremiumService:
			{
				// Premium service purchase reuses the single-int buyID layout.
				int buyID; Nettention.Proud.Marshaler.Read(__msg, out buyID);
				__Call(__rmiID, "CG_BuyPremiumService", __remote, hostTag, () => CG_BuyPremiumService(__remote, __ctx, buyID));
			}
			break;
			case Common.CG_SellUnit:
			{
				// Units are sold one Guid per message here, while equipment below arrives as a
				// list in one message.
				System.Guid unitUUID; Nettention.Proud.Marshaler.Read(__msg, out unitUUID);
				__Call(__rmiID, "CG_SellUnit", __remote, hostTag, () => CG_SellUnit(__remote, __ctx, unitUUID));
			}
			break;
			case Common.CG_SellEquipment:
			{
				// The equipment to sell arrives as a list of Guids, handed to the handler as the
				// reader produced it.
				System.Collections.Generic.List<System.Guid> equipmentList; EvvaTec.Marshaler.Read(__msg, out equipmentList);
				__Call(__rmiID, "CG_SellEquipment", __remote, hostTag, () => CG_SellEquipment(__remote, __ctx, equipmentList));
			}
			break;
			case Common.CG_SellItem:
			{
				// Item stacks arrive as a List<SellItemInfo>, each element holding referenceIndex
				// and itemCount; CG_SellGameItem below sends that same pair as two loose ints for
				// a single stack.
				System.Collections.Generic.List<SellItemInfo> itemList; EvvaTec.Marshaler.Read(__msg, out itemList);
				__Call(__rmiID, "CG_SellItem", __remote, hostTag, () => CG_SellItem(__remote, __ctx, itemList));
			}
			break;
			case Common.CG_SellGameItem:
			{
				int referenceIndex; Nettention.Proud.Marshaler.Read(__msg, out referenceIndex);
				// count is read as an int straight after referenceIndex, with no sign or zero
				// check here.
				int count; Nettention.Proud.Marshaler.Read(__msg, out count);
				__Call(__rmiID, "CG_SellGameItem", __remote, hostTag, () => CG_SellGameItem(__remote, __ctx, referenceIndex, count));
			}
			break;
			case Common.CG_RequestMainQuestInfo:
			{
				__Call(__rmiID, "CG_RequestMainQuestInfo", __remote, hostTag, () => CG_RequestMainQuestInfo(__remote, __ctx));
			}
			break;
			case Common.CG_RequestMainQuestAccept:
			{
				int questIndex; Nettention.Proud.Marshaler.Read(__msg, out questIndex);
				// questIndex first, then the isAccept flag.
				bool isAccept; Nettention.Proud.Marshaler.Read(__msg, out isAccept);
				__Call(__rmiID, "CG_RequestMainQuestAccept", __remote, hostTag, () => CG_RequestMainQuestAccept(__remote, __ctx, questIndex, isAccept));
			}
			break;
			case Common.CG_RequestMainQuestStatusUpdate:
			{
				int questIndex; Nettention.Proud.Marshaler.Read(__msg, out questIndex);
				// Two condition values follow the quest index; the dispatcher attaches no meaning
				// to either and passes both on in order.
				int conditionValue1; Nettention.Proud.Marshaler.Read(__msg, out conditionValue1);
				int conditionValue2; Nettention.Proud.Marshaler.Read(__msg, out conditionValue2);
				__Call(__rmiID, "CG_RequestMainQuestStatusUpdate", __remote, hostTag, () => CG_RequestMainQuestStatusUpdate(__remote, __ctx, questIndex, conditionValue1, conditionValue2));
			}
			break;
			case Common.CG_RequestMainQuestReward:
			{
				int questIndex; Nettention.Proud.Marshaler.Read(__msg, out questIndex);
				// The main quest reward ends with the specialty pair after the quest index.
				PacketSpecialtyType specialtyType; EvvaTec.Marshaler.Read(__msg, out specialtyType);
				int specialtyValue; Nettention.Proud.Marshaler.Read(__msg, out specialtyValue);
				__Call(__rmiID, "CG_RequestMainQuestReward", __remote, hostTag, () => CG_RequestMainQuestReward(__remote, __ctx, questIndex, specialtyType, specialtyValue));
			}
			break;
			case Common.CG_ForceMainQuestResetForTestUse:
			{
				// Only the quest index is read.
				int questIndex; Nettention.Proud.Marshaler.Read(__msg, out questIndex);
				__Call(__rmiID, "CG_ForceMainQuestResetForTestUse", __remote, hostTag, () => CG_ForceMainQuestResetForTestUse(__remote, __ctx, questIndex));
			}
			break;
			case Common.CG_RequestUnitGuideBookInfo:
			{
				// SoulProperty's own note says it is sent as value-1; this case applies no offset
				// itself, so whatever adjustment exists happens inside EvvaTec.Marshaler's reader.
				SoulProperty unitProperty; EvvaTec.Marshaler.Read(__msg, out unitProperty);
				__Call(__rmiID, "CG_RequestUnitGuideBookInfo", __remote, hostTag, () => CG_RequestUnitGuideBookInfo(__remote, __ctx, unitProperty));
			}
			break;
			case Common.CG_RequestMailList:
			{
				__Call(__rmiID, "CG_RequestMailList", __remote, hostTag, () => CG_RequestMailList(__remote, __ctx));
			}
			break;
			case Common.CG_RequestMailConfirm:
			{
				// One mail Guid identifies the mail to confirm.
				System.Guid mailUUID; Nettention.Proud.Marshaler.Read(__msg, out mailUUID);
				__Call(__rmiID, "CG_RequestMailConfirm", __remote, hostTag, () => CG_RequestMailConfirm(__remote, __ctx, mailUUID));
			}
			break;
			case Common.CG_RequestMailCheck:
			{
				__Call(__rmiID, "CG_RequestMailCheck", __remote, hostTag, () => CG_RequestMailCheck(__remote, __ctx));
			}
			break;
			case Common.CG_RequestMailConfirmAll:
			{
				// A MailCategoryType, read through EvvaTec.Marshaler, is the only argument of the
				// confirm-all request.
				MailCategoryType type; EvvaTec.Marshaler.Read(__msg, out type);
				__Call(__rmiID, "CG_RequestMailConfirmAll", __remote, hostTag, () => CG_RequestMailConfirmAll(__remote, __ctx, type));
			}
			break;
			case Common.CG_RequestOwnHeroList:
			{
				__Call(__rmiID, "CG_RequestOwnHeroList", __remote, hostTag, () => CG_RequestOwnHeroList(__remote, __ctx));
			}
			break;
			case Common.CG_RequestHeroEquip:
			{
				// The hero is named by an int index, not a Guid.
				int heroRepIndex; Nettention.Proud.Marshaler.Read(__msg, out heroRepIndex);
				__Call(__rmiID, "CG_RequestHeroEquip", __remote, hostTag, () => CG_RequestHeroEquip(__remote, __ctx, heroRepIndex));
			}
			break;
			case Common.CG_RequestCurrentEquippedHero:
			{
				__Call(__rmiID, "CG_RequestCurrentEquippedHero", __remote, hostTag, () => CG_RequestCurrentEquippedHero(__remote, __ctx));
			}
			break;
			case Common.CG_RequestCurrentHeroQuestInfo:
			{
				__Call(__rmiID, "CG_RequestCurrentHeroQuestInfo", __remote, hostTag, () => CG_RequestCurrentHeroQuestInfo(__remote, __ctx));
			}
			break;
			case Common.CG_RequestCurrentHeroQuestAccept:
			{
				// The hero quest accept sends only questIndex, unlike the main quest accept, which
				// also carries isAccept.
				int questIndex; Nettention.Proud.Marshaler.Read(__msg, out questIndex);
				__Call(__rmiID, "CG_RequestCurrentHeroQuestAccept", __remote, hostTag, () => CG_RequestCurrentHeroQuestAccept(__remote, __ctx, questIndex));
			}
			break;
			case Common.CG_RequestCurrentHeroQuestStatusUpdate:
			{
				int questIndex; Nettention.Proud.Marshaler.Read(__msg, out questIndex);
				// Same shape as the main quest status update: quest index, then two condition
				// values.
				int conditionValue1; Nettention.Proud.Marshaler.Read(__msg, out conditionValue1);
				int conditionValue2; Nettention.Proud.Marshaler.Read(__msg, out conditionValue2);
				__Call(__rmiID, "CG_RequestCurrentHeroQuestStatusUpdate", __remote, hostTag, () => CG_RequestCurrentHeroQuestStatusUpdate(__remote, __ctx, questIndex, conditionValue1, conditionValue2));
			}
			break;
			case Common.CG_RequestCurrentHeroQuestReward:
			{
				// The hero quest reward carries no specialty pair, unlike the main quest reward.
				int questIndex; Nettention.Proud.Marshaler.Read(__msg, out questIndex);
				__Call(__rmiID, "CG_RequestCurrentHeroQuestReward", __remote, hostTag, () => CG_RequestCurrentHeroQuestReward(__remote, __ctx, questIndex));
			}
			break;
			case Common.CG_RequestHeroStageStart:
			{
				// Hero stages have no BattleStageLevel: area, stage, then the team list.
				short area; Nettention.Proud.Marshaler.Read(__msg, out area);
				short stage; Nettention.Proud.Marshaler.Read(__msg, out stage);
				System.Collections.Generic.List<System.Guid> teamUnitList; EvvaTec.Marshaler.Read(__msg, out teamUnitList);
				__Call(__rmiID, "CG_RequestHeroStageStart", __remote, hostTag, () => CG_RequestHeroStageStart(__remote, __ctx, area, stage, teamUnitList));
			}
			break;
			case Common.CG_RequestHeroStageClear:
			{
				short area; Nettention.Proud.Marshaler.Read(__msg, out area);
				short stage; Nettention.Proud.Marshaler.Read(__msg, out stage);
				// The hero stage clear has no dieUnitCnt either; isClear is followed directly by
				// killMonsterCount.
				bool isClear; Nettention.Proud.Marshaler.Read(__msg, out isClear);
				int killMonsterCount; Nettention.Proud.Marshaler.Read(__msg, out killMonsterCount);
				__Call(__rmiID, "CG_RequestHeroStageClear", __remote, hostTag, () => CG_RequestHeroStageClear(__remote, __ctx, area, stage, isClear, killMonsterCount));
			}
			break;
			case Common.CG_RequestOwnSoulPieceInfo:
			{
				__Call(__rmiID, "CG_RequestOwnSoulPieceInfo", __remote, hostTag, () => CG_RequestOwnSoulPieceInfo(__remote, __ctx));
			}
			break;
			case Common.CG_RequestBuildSoulWithPiece:
			{
				// The three soul-piece build requests share this layout: one int pieceIndex.
				int pieceIndex; Nettention.Proud.Marshaler.Read(__msg, out pieceIndex);
				__Call(__rmiID, "CG_RequestBuildSoulWithPiece", __remote, hostTag, () => CG_RequestBuildSoulWithPiece(__remote, __ctx, pieceIndex));
			}
			break;
			case Common.CG_RequestBuildSoulCondition:
			{
				int pieceIndex; Nettention.Proud.Marshaler.Read(__msg, out pieceIndex);
				__Call(__rmiID, "CG_RequestBuildSoulCondition", __remote, hostTag, () => CG_RequestBuildSoulCondition(__remote, __ctx, pieceIndex));
			}
			break;
			case Common.CG_RequestBuildSoulCompleteWithArcaneStone:
			{
				int pieceIndex; Nettention.Proud.Marshaler.Read(__msg, out pieceIndex);
				__Call(__rmiID, "CG_RequestBuildSoulCompleteWithArcaneStone", __remote, hostTag, () => CG_RequestBuildSoulCompleteWithArcaneStone(__remote, __ctx, pieceIndex));
			}
			break;
			case Common.CG_RequestArenaInfo:
			{
				// Arena info, the random opponent list and the ranker and record lists below carry
				// no payload.
				__Call(__rmiID, "CG_RequestArenaInfo", __remote, hostTag, () => CG_RequestArenaInfo(__remote, __ctx));
			}
			break;
			case Common.CG_RequestArenaRandomOpponentList:
			{
				__Call(__rmiID, "CG_RequestArenaRandomOpponentList", __remote, hostTag, () => CG_RequestArenaRandomOpponentList(__remote, __ctx));
			}
			break;
			case Common.CG_RequestArenaOpponentInfo:
			{
				// The opponent is named by a user Guid.
				System.Guid oppUserUUID; Nettention.Proud.Marshaler.Read(__msg, out oppUserUUID);
				__Call(__rmiID, "CG_RequestArenaOpponentInfo", __remote, hostTag, () => CG_RequestArenaOpponentInfo(__remote, __ctx, oppUserUUID));
			}
			break;
			case Common.CG_RequestArenaMatchStart:
			{
				// Starting an arena match needs only the opponent's Guid.
				System.Guid oppUserUUID; Nettention.Proud.Marshaler.Read(__msg, out oppUserUUID);
				__Call(__rmiID, "CG_RequestArenaMatchStart", __remote, hostTag, () => CG_RequestArenaMatchStart(__remote, __ctx, oppUserUUID));
			}
			break;
			case Common.CG_RequestArenaMatchClear:
			{
				// The arena clear sends just the outcome; the match it ends is not named in the
				// message.
				bool youWin; Nettention.Proud.Marshaler.Read(__msg, out youWin);
				__Call(__rmiID, "CG_RequestArenaMatchClear", __remote, hostTag, () => CG_RequestArenaMatchClear(__remote, __ctx, youWin));
			}
			break;
			case Common.CG_RequestArenaTopRankerList:
			{
				__Call(__rmiID, "CG_RequestArenaTopRankerList", __remote, hostTag, () => CG_RequestArenaTopRankerList(__remote, __ctx));
			}
			break;
			case Common.CG_RequestArenaMatchRecordList:
			{
				__Call(__rmiID, "CG_RequestArenaMatchRecordList", __remote, hostTag, () => CG_RequestArenaMatchRecordList(__remote, __ctx));
			}
			break;
			case Common.CG_RequestArenaResetPlayableTime:
			{
				__Call(__rmiID, "CG_RequestArenaResetPlayableTime", __remote, hostTag, () => CG_RequestArenaResetPlayableTime(__remote, __ctx));
			}
			break;
			// The refill request carries no count; how much is refilled is up to the handler.
			case Common.CG_RequestArenaPlayCountRefill:
			{
				__Call(__rmiID, "CG_RequestArenaPlayCountRefill", __remote, hostTag, () => CG_RequestArenaPlayCountRefill(__remote, __ctx));
			}
			break;
			case Common.CG_RequestArenaOpponentDetailInfo:
			{
				// The detail request uses the same single-Guid layout as the plain opponent
				// request.
				System.Guid oppUserUUID; Nettention.Proud.Marshaler.Read(__msg, out oppUserUUID);
				__Call(__rmiID, "CG_RequestArenaOpponentDetailInfo", __remote, hostTag, () => CG_RequestArenaOpponentDetailInfo(__remote, __ctx, oppUserUUID));
			}
			break;
			case Common.CG_RequestOwnRank:
			{
				// Own rank, own league rank, PvP history and random opponent requests carry no
				// payload.
				__Call(__rmiID, "CG_RequestOwnRank", __remote, hostTag, () => CG_RequestOwnRank(__remote, __ctx));
			}
			break;
			case Common.CG_RequestOwnLeagueRank:
			{
				__Call(__rmiID, "CG_RequestOwnLeagueRank", __remote, hostTag, () => CG_RequestOwnLeagueRank(__remote, __ctx));
			}
			break;
			case Common.CG_RequestPvpHistory:
			{
				__Call(__rmiID, "CG_RequestPvpHistory", __remote, hostTag, () => CG_RequestPvpHistory(__remote, __ctx));
			}
			break;
			case Common.CG_RequestRandomOpponent:
			{
				__Call(__rmiID, "CG_RequestRandomOpponent", __remote, hostTag, () => CG_RequestRandomOpponent(__remote, __ctx));
			}
			break;
			// League join takes no argument; the dummy join further down adds a rankingPoint int.
			case Common.CG_RequestLeagueJoin:
			{
				__Call(__rmiID, "CG_RequestLeagueJoin", __remote, hostTag, () => CG_RequestLeagueJoin(__remote, __ctx));
			}
			break;
			case Common.CG_RequestOwnGameTowerList:
			{
				// Tower list and team tower requests carry no payload.
				__Call(__rmiID, "CG_RequestOwnGameTowerList", __remote, hostTag, () => CG_RequestOwnGameTowerList(__remote, __ctx));
			}
			break;
			case Common.CG_RequestOwnGameTeamTowerInfo:
			{
				__Call(__rmiID, "CG_RequestOwnGameTeamTowerInfo", __remote, hostTag, () => CG_RequestOwnGameTeamTowerInfo(__remote, __ctx));
			}
			break;
			case Common.CG_RequestDeployTowerUnit:
			{
				// towerUUID first, then the slot as a short.
				System.Guid towerUUID; Nettention.Proud.Marshaler.Read(__msg, out towerUUID);
				short slotPosition; Nettention.Proud.Marshaler.Read(__msg, out slotPosition);
				__Call(__rmiID, "CG_RequestDeployTowerUnit", __remote, hostTag, () => CG_RequestDeployTowerUnit(__remote, __ctx, towerUUID, slotPosition));
			}
			break;
			case Common.CG_RequestRetireTowerUnit:
			{
				// Retiring names only the slot, not the tower Guid.
				short slotPosition; Nettention.Proud.Marshaler.Read(__msg, out slotPosition);
				__Call(__rmiID, "CG_RequestRetireTowerUnit", __remote, hostTag, () => CG_RequestRetireTowerUnit(__remote, __ctx, slotPosition));
			}
			break;
			case Common.CG_RequestChangeTowerUnitDeployment:
			{
				// Previous slot first, new slot second; both are shorts, so their order is the
				// only thing telling them apart.
				short prevSlotPosition; Nettention.Proud.Marshaler.Read(__msg, out prevSlotPosition);
				short newSlotPosition; Nettention.Proud.Marshaler.Read(__msg, out newSlotPosition);
				__Call(__rmiID, "CG_RequestChangeTowerUnitDeployment", __remote, hostTag, () => CG_RequestChangeTowerUnitDeployment(__remote, __ctx, prevSlotPosition, newSlotPosition));
			}
			break;
			case Common.CG_RequestGameTowerSell:
			{
				// Selling a tower takes its Guid alone.
				System.Guid towerUUID; Nettention.Proud.Marshaler.Read(__msg, out towerUUID);
				__Call(__rmiID, "CG_RequestGameTowerSell", __remote, hostTag, () => CG_RequestGameTowerSell(__remote, __ctx, towerUUID));
			}
			break;
			case Common.CG_RequestTowerEnhance:
			{
				// Tower enhance and evolve read one target Guid each, with no material list.
				System.Guid targetUUID; Nettention.Proud.Marshaler.Read(__msg, out targetUUID);
				__Call(__rmiID, "CG_RequestTowerEnhance", __remote, hostTag, () => CG_RequestTowerEnhance(__remote, __ctx, targetUUID));
			}
			break;
			case Common.CG_RequestTowerEvolve:
			{
				System.Guid targetUUID; Nettention.Proud.Marshaler.Read(__msg, out targetUUID);
				__Call(__rmiID, "CG_RequestTowerEvolve", __remote, hostTag, () => CG_RequestTowerEvolve(__remote, __ctx, targetUUID));
			}
			break;
			case Common.CG_RequestCurrentRandomMatchStart:
			{
				// The current opponent arrives as one Guid.
				System.Guid currentOpponent; Nettention.Proud.Marshaler.Read(__msg, out currentOpponent);
				__Call(__rmiID, "CG_RequestCurrentRandomMatchStart", __remote, hostTag, () => CG_RequestCurrentRandomMatchStart(__remote, __ctx, currentOpponent));
			}
			break;
			case Common.CG_RequestCurrentRandomMatchClear:
			{
				// System.Boolean and System.Int16 are bool and short; the layout youWin then
				// dieUnitCnt matches CG_RequestPvpRevengeMatchClear below.
				System.Boolean youWin; Nettention.Proud.Marshaler.Read(__msg, out youWin);
				System.Int16 dieUnitCnt; Nettention.Proud.Marshaler.Read(__msg, out dieUnitCnt);
				__Call(__rmiID, "CG_RequestCurrentRandomMatchClear", __remote, hostTag, () => CG_RequestCurrentRandomMatchClear(__remote, __ctx, youWin, dieUnitCnt));
			}
			break;
			case Common.CG_RequestDailyAttendanceInfo:
			{
				// The attendance info request carries no payload.
				__Call(__rmiID, "CG_RequestDailyAttendanceInfo", __remote, hostTag, () => CG_RequestDailyAttendanceInfo(__remote, __ctx));
			}
			break;
			case Common.CG_RequestDailyAttendanceReward:
			{
				// attendanceDay is an Int16, followed by the specialty pair.
				System.Int16 attendanceDay; Nettention.Proud.Marshaler.Read(__msg, out attendanceDay);
				PacketSpecialtyType specialtyType; EvvaTec.Marshaler.Read(__msg, out specialtyType);
				System.Int32 specialtyValue; Nettention.Proud.Marshaler.Read(__msg, out specialtyValue);
				__Call(__rmiID, "CG_RequestDailyAttendanceReward", __remote, hostTag, () => CG_RequestDailyAttendanceReward(__remote, __ctx, attendanceDay, specialtyType, specialtyValue));
			}
			break;
			case Common.CG_RequestDailyMissionInfo:
			{
				// MissionStatus is the whole payload of the info request.
				MissionStatus status; EvvaTec.Marshaler.Read(__msg, out status);
				__Call(__rmiID, "CG_RequestDailyMissionInfo", __remote, hostTag, () => CG_RequestDailyMissionInfo(__remote, __ctx, status));
			}
			break;
			case Common.CG_RequestDailyMissionReward:
			{
				// The mission type comes before the status.
				MissionType type; EvvaTec.Marshaler.Read(__msg, out type);
				MissionStatus status; EvvaTec.Marshaler.Read(__msg, out status);
				__Call(__rmiID, "CG_RequestDailyMissionReward", __remote, hostTag, () => CG_RequestDailyMissionReward(__remote, __ctx, type, status));
			}
			break;
			case Common.CG_RequestAchievementInfo:
			{
				// The achievement info request carries no payload.
				__Call(__rmiID, "CG_RequestAchievementInfo", __remote, hostTag, () => CG_RequestAchievementInfo(__remote, __ctx));
			}
			break;
			case Common.CG_RequestAchievementReward:
			{
				// The reward request names the achievement by its AchievementType only.
				AchievementType type; EvvaTec.Marshaler.Read(__msg, out type);
				__Call(__rmiID, "CG_RequestAchievementReward", __remote, hostTag, () => CG_RequestAchievementReward(__remote, __ctx, type));
			}
			break;
			case Common.CG_RequestEquipmentMissionInfo:
			{
				// System.Int32 is int, so this read matches the int read in the reward case below.
				System.Int32 equipmentMissionID; Nettention.Proud.Marshaler.Read(__msg, out equipmentMissionID);
				__Call(__rmiID, "CG_RequestEquipmentMissionInfo", __remote, hostTag, () => CG_RequestEquipmentMissionInfo(__remote, __ctx, equipmentMissionID));
			}
			break;
			case Common.CG_RequestEquipmentMissionReward:
			{
				int equipmentMissionID; Nettention.Proud.Marshaler.Read(__msg, out equipmentMissionID);
				__Call(__rmiID, "CG_RequestEquipmentMissionReward", __remote, hostTag, () => CG_RequestEquipmentMissionReward(__remote, __ctx, equipmentMissionID));
			}
			break;
			// The notify request carries no payload.
			case Common.CG_RequestEquipmentMissionNotifiy:
			{
				__Call(__rmiID, "CG_RequestEquipmentMissionNotifiy", __remote, hostTag, () => CG_RequestEquipmentMissionNotifiy(__remote, __ctx));
			}
			break;
			case Common.CG_RequestStoryStageClearByClearTicket:
			{
				// Ticket clear: area, stage, stageLevel, then ticketCount as a short;
				// CG_RequestExplorerStageClearByClearTicket further down reads the same four
				// fields.
				short area; Nettention.Proud.Marshaler.Read(__msg, out area);
				short stage; Nettention.Proud.Marshaler.Read(__msg, out stage);
				BattleStageLevel stageLevel; EvvaTec.Marshaler.Read(__msg, out stageLevel);
				short ticketCount; Nettention.Proud.Marshaler.Read(__msg, out ticketCount);
				__Call(__rmiID, "CG_RequestStoryStageClearByClearTicket", __remote, hostTag, () => CG_RequestStoryStageClearByClearTicket(__remote, __ctx, area, stage, stageLevel, ticketCount));
			}
			break;
			// No payload; only the RmiID selects this handler.
			case Common.CG_RequestCurrentHeroQuestCheatClear:
			{
				__Call(__rmiID, "CG_RequestCurrentHeroQuestCheatClear", __remote, hostTag, () => CG_RequestCurrentHeroQuestCheatClear(__remote, __ctx));
			}
			break;
			case Common.CG_RequestPvpOpponentVisit:
			{
				// A logUUID names one history entry; the visit, reward and revenge-start requests
				// all share this single-Guid layout.
				System.Guid logUUID; Nettention.Proud.Marshaler.Read(__msg, out logUUID);
				__Call(__rmiID, "CG_RequestPvpOpponentVisit", __remote, hostTag, () => CG_RequestPvpOpponentVisit(__remote, __ctx, logUUID));
			}
			break;
			case Common.CG_RequestPvpHistoryReward:
			{
				System.Guid logUUID; Nettention.Proud.Marshaler.Read(__msg, out logUUID);
				__Call(__rmiID, "CG_RequestPvpHistoryReward", __remote, hostTag, () => CG_RequestPvpHistoryReward(__remote, __ctx, logUUID));
			}
			break;
			case Common.CG_RequestPvpRevengeMatchStart:
			{
				System.Guid logUUID; Nettention.Proud.Marshaler.Read(__msg, out logUUID);
				__Call(__rmiID, "CG_RequestPvpRevengeMatchStart", __remote, hostTag, () => CG_RequestPvpRevengeMatchStart(__remote, __ctx, logUUID));
			}
			break;
			case Common.CG_RequestPvpRevengeMatchClear:
			{
				// The revenge clear reads youWin then dieUnitCnt, like the random match clear.
				bool youWin; Nettention.Proud.Marshaler.Read(__msg, out youWin);
				short dieUnitCnt; Nettention.Proud.Marshaler.Read(__msg, out dieUnitCnt);
				__Call(__rmiID, "CG_RequestPvpRevengeMatchClear", __remote, hostTag, () => CG_RequestPvpRevengeMatchClear(__remote, __ctx, youWin, dieUnitCnt));
			}
			break;
			// Each shop family, normal, secret, arena and ruby, has a list request, a refresh and
			// a slot unlock with no payload, plus a buy that carries one int slot index.
			case Common.CG_RequestNormalShopList:
			{
				__Call(__rmiID, "CG_RequestNormalShopList", __remote, hostTag, () => CG_RequestNormalShopList(__remote, __ctx));
			}
			break;
			case Common.CG_RequestNormalShopRefreshByJewel:
			{
				__Call(__rmiID, "CG_RequestNormalShopRefreshByJewel", __remote, hostTag, () => CG_RequestNormalShopRefreshByJewel(__remote, __ctx));
			}
			break;
			case Common.CG_RequestNormalShopSlotUnlock:
			{
				__Call(__rmiID, "CG_RequestNormalShopSlotUnlock", __remote, hostTag, () => CG_RequestNormalShopSlotUnlock(__remote, __ctx));
			}
			break;
			case Common.CG_BuyNormalShopProduct:
			{
				// slotIndex reaches the handler as read; ShopInfo.products is sized by
				// Marshaler.SHOP_PRODUCT_MAX, but no bound against it is applied in this
				// dispatcher.
				int slotIndex; Nettention.Proud.Marshaler.Read(__msg, out slotIndex);
				__Call(__rmiID, "CG_BuyNormalShopProduct", __remote, hostTag, () => CG_BuyNormalShopProduct(__remote, __ctx, slotIndex));
			}
			break;
			case Common.CG_RequestSecretShopList:
			{
				__Call(__rmiID, "CG_RequestSecretShopList", __remote, hostTag, () => CG_RequestSecretShopList(__remote, __ctx));
			}
			break;
			case Common.CG_RequestSecretShopRefreshByJewel:
			{
				// The secret shop refresh, like the other refreshes, carries nothing to say what
				// is spent.
				__Call(__rmiID, "CG_RequestSecretShopRefreshByJewel", __remote, hostTag, () => CG_RequestSecretShopRefreshByJewel(__remote, __ctx));
			}
			break;
			case Common.CG_RequestSecretShopSlotUnlock:
			{
				__Call(__rmiID, "CG_RequestSecretShopSlotUnlock", __remote, hostTag, () => CG_RequestSecretShopSlotUnlock(__remote, __ctx));
			}
			break;
			case Common.CG_BuySecretShopProduct:
			{
				// The secret shop buy reads its slot index unchecked, like the normal shop buy.
				int slotIndex; Nettention.Proud.Marshaler.Read(__msg, out slotIndex);
				__Call(__rmiID, "CG_BuySecretShopProduct", __remote, hostTag, () => CG_BuySecretShopProduct(__remote, __ctx, slotIndex));
			}
			break;
			case Common.CG_RequestArenaShopList:
			{
				__Call(__rmiID, "CG_RequestArenaShopList", __remote, hostTag, () => CG_RequestArenaShopList(__remote, __ctx));
			}
			break;
			case Common.CG_RequestArenaShopRefreshByTopaz:
			{
				// The arena refresh is named ByTopaz instead of ByJewel but still carries no
				// payload.
				__Call(__rmiID, "CG_RequestArenaShopRefreshByTopaz", __remote, hostTag, () => CG_RequestArenaShopRefreshByTopaz(__remote, __ctx));
			}
			break;
			case Common.CG_RequestArenaShopSlotUnlock:
			{
				__Call(__rmiID, "CG_RequestArenaShopSlotUnlock", __remote, hostTag, () => CG_RequestArenaShopSlotUnlock(__remote, __ctx));
			}
			break;
			case Common.CG_BuyArenaShopProduct:
			{
				// The arena shop buy uses the same single-int slot layout.
				int slotIndex; Nettention.Proud.Marshaler.Read(__msg, out slotIndex);
				__Call(__rmiID, "CG_BuyArenaShopProduct", __remote, hostTag, () => CG_BuyArenaShopProduct(__remote, __ctx, slotIndex));
			}
			break;
			case Common.CG_RequestRubyShopList:
			{
				__Call(__rmiID, "CG_RequestRubyShopList", __remote, hostTag, () => CG_RequestRubyShopList(__remote, __ctx));
			}
			break;
			case Common.CG_RequestRubyShopRefreshByRuby:
			{
				// The ruby shop refresh carries no payload.
				__Call(__rmiID, "CG_RequestRubyShopRefreshByRuby", __remote, hostTag, () => CG_RequestRubyShopRefreshByRuby(__remote, __ctx));
			}
			break;
			case Common.CG_RequestRubyShopSlotUnlock:
			{
				__Call(__rmiID, "CG_RequestRubyShopSlotUnlock", __remote, hostTag, () => CG_RequestRubyShopSlotUnlock(__remote, __ctx));
			}
			break;
			case Common.CG_BuyRubyShopProduct:
			{
				// The ruby shop buy uses the same single-int slot layout as the other three shops.
				int slotIndex; Nettention.Proud.Marshaler.Read(__msg, out slotIndex);
				__Call(__rmiID, "CG_BuyRubyShopProduct", __remote, hostTag, () => CG_BuyRubyShopProduct(__remote, __ctx, slotIndex));
			}
			break;
			case Common.CG_RequestRandomSoulFreeCouponInfo:
			{
				// The coupon info request carries no payload.
				__Call(__rmiID, "CG_RequestRandomSoulFreeCouponInfo", __remote, hostTag, () => CG_RequestRandomSoulFreeCouponInfo(__remote, __ctx));
			}
			break;
			case Common.CG_RequestOtherUserGameUnitList:
			{
				// Another user's unit list is requested by that user's Guid.
				System.Guid otherUserUUID; Nettention.Proud.Marshaler.Read(__msg, out otherUserUUID);
				__Call(__rmiID, "CG_RequestOtherUserGameUnitList", __remote, hostTag, () => CG_RequestOtherUserGameUnitList(__remote, __ctx, otherUserUUID));
			}
			break;
			case Common.CG_RequestOpponentVisit:
			{
				// The visit target is a login Guid rather than a history log Guid.
				System.Guid opponentLoginID; Nettention.Proud.Marshaler.Read(__msg, out opponentLoginID);
				__Call(__rmiID, "CG_RequestOpponentVisit", __remote, hostTag, () => CG_RequestOpponentVisit(__remote, __ctx, opponentLoginID));
			}
			break;
			case Common.CG_RequestTutorialSequence:
			{
				// The tutorial sequence request carries no payload.
				__Call(__rmiID, "CG_RequestTutorialSequence", __remote, hostTag, () => CG_RequestTutorialSequence(__remote, __ctx));
			}
			break;
			case Common.CG_RequestTutorialSequenceUpdate:
			{
				// The index is a short here; the soul-list tutorial update further down reads its
				// index as an sbyte, one byte wide, so the two layouts are not interchangeable.
				short sequenceIndex; Nettention.Proud.Marshaler.Read(__msg, out sequenceIndex);
				__Call(__rmiID, "CG_RequestTutorialSequenceUpdate", __remote, hostTag, () => CG_RequestTutorialSequenceUpdate(__remote, __ctx, sequenceIndex));
			}
			break;
			case Common.CG_RequestBattleTutorialSkip:
			{
				// The skip and complete requests both carry only the specialty pair.
				PacketSpecialtyType specialtyType; EvvaTec.Marshaler.Read(__msg, out specialtyType);
				int specialtyValue; Nettention.Proud.Marshaler.Read(__msg, out specialtyValue);
				__Call(__rmiID, "CG_RequestBattleTutorialSkip", __remote, hostTag, () => CG_RequestBattleTutorialSkip(__remote, __ctx, specialtyType, specialtyValue));
			}
			break;
			case Common.CG_RequestBattleTutorialComplete:
			{
				PacketSpecialtyType specialtyType; EvvaTec.Marshaler.Read(__msg, out specialtyType);
				int specialtyValue; Nettention.Proud.Marshaler.Read(__msg, out specialtyValue);
				__Call(__rmiID, "CG_RequestBattleTutorialComplete", __remote, hostTag, () => CG_RequestBattleTutorialComplete(__remote, __ctx, specialtyType, specialtyValue));
			}
			break;
			case Common.CG_RequestBattleTutorialRewind:
			{
				// The rewind request carries no payload.
				__Call(__rmiID, "CG_RequestBattleTutorialRewind", __remote, hostTag, () => CG_RequestBattleTutorialRewind(__remote, __ctx));
			}
			break;
			case Common.CG_RequestSoulCombineStart:
			{
				// baseid is an int, not a Guid, while the materials that follow are a list of unit
				// Guids.
				int baseid; Nettention.Proud.Marshaler.Read(__msg, out baseid);
				System.Collections.Generic.List<System.Guid> materialList; EvvaTec.Marshaler.Read(__msg, out materialList);
				__Call(__rmiID, "CG_RequestSoulCombineStart", __remote, hostTag, () => CG_RequestSoulCombineStart(__remote, __ctx, baseid, materialList));
			}
			break;
			case Common.CG_RequestCurrentGameTeamInfo:
			{
				// A GameTeamDBType picks which team is meant.
				GameTeamDBType gameTeamType; EvvaTec.Marshaler.Read(__msg, out gameTeamType);
				__Call(__rmiID, "CG_RequestCurrentGameTeamInfo", __remote, hostTag, () => CG_RequestCurrentGameTeamInfo(__remote, __ctx, gameTeamType));
			}
			break;
			case Common.CG_RequestCurrentGameTeamUpdate:
			{
				GameTeamDBType gameTeamType; EvvaTec.Marshaler.Read(__msg, out gameTeamType);
				// The leader Guid is read apart from the team list; nothing here checks that the
				// leader also appears in teamUnitList.
				System.Guid leaderUnit; Nettention.Proud.Marshaler.Read(__msg, out leaderUnit);
				System.Collections.Generic.List<System.Guid> teamUnitList; EvvaTec.Marshaler.Read(__msg, out teamUnitList);
				__Call(__rmiID, "CG_RequestCurrentGameTeamUpdate", __remote, hostTag, () => CG_RequestCurrentGameTeamUpdate(__remote, __ctx, gameTeamType, leaderUnit, teamUnitList));
			}
			break;
			case Common.GG_NotifyAuthResult:
			{
				// This server-side notice reads a string player id, a HostID, two bools and an
				// AuthUserInfo struct, in that order.
				System.String fenretoPlayerID; Nettention.Proud.Marshaler.Read(__msg, out fenretoPlayerID);
				// userRemote is a HostID carried in the payload, distinct from __remote, the host
				// that sent this message; the handler receives both.
				HostID userRemote; Nettention.Proud.Marshaler.Read(__msg, out userRemote);
				bool result; Nettention.Proud.Marshaler.Read(__msg, out result);
				// result and selectResult are two bools read back to back, so only their order
				// keeps them apart.
				bool selectResult; Nettention.Proud.Marshaler.Read(__msg, out selectResult);
				AuthUserInfo authUserInfo; EvvaTec.Marshaler.Read(__msg, out authUserInfo);
				__Call(__rmiID, "GG_NotifyAuthResult", __remote, hostTag, () => GG_NotifyAuthResult(__remote, __ctx, fenretoPlayerID, userRemote, result, selectResult, authUserInfo));
			}
			break;
			case Common.GG_NotifyAdoAuthSelectResult:
			{
				// The select, insert and delete results share one layout: an AdoAuthResult struct,
				// then AuthUserInfo.
				AdoAuthResult resultData; EvvaTec.Marshaler.Read(__msg, out resultData);
				AuthUserInfo userinfo; EvvaTec.Marshaler.Read(__msg, out userinfo);
				__Call(__rmiID, "GG_NotifyAdoAuthSelectResult", __remote, hostTag, () => GG_NotifyAdoAuthSelectResult(__remote, __ctx, resultData, userinfo));
			}
			break;
			case Common.GG_NotifyAdoAuthInsertResult:
			{
				AdoAuthResult resultData; EvvaTec.Marshaler.Read(__msg, out resultData);
				AuthUserInfo userinfo; EvvaTec.Marshaler.Read(__msg, out userinfo);
				__Call(__rmiID, "GG_NotifyAdoAuthInsertResult", __remote, hostTag, () => GG_NotifyAdoAuthInsertResult(__remote, __ctx, resultData, userinfo));
			}
			break;
			case Common.GG_NotifyAdoAuthDeleteResult:
			{
				AdoAuthResult resultData; EvvaTec.Marshaler.Read(__msg, out resultData);
				AuthUserInfo userinfo; EvvaTec.Marshaler.Read(__msg, out userinfo);
				__Call(__rmiID, "GG_NotifyAdoAuthDeleteResult", __remote, hostTag, () => GG_NotifyAdoAuthDeleteResult(__remote, __ctx, resultData, userinfo));
			}
			break;
			case Common.CG_RequestFenretoAuth:
			{
				// Player id first, then the game token; both are strings and are passed on
				// unchanged.
				System.String fenretoPlayerID; Nettention.Proud.Marshaler.Read(__msg, out fenretoPlayerID);
				System.String gameToken; Nettention.Proud.Marshaler.Read(__msg, out gameToken);
				__Call(__rmiID, "CG_RequestFenretoAuth", __remote, hostTag, () => CG_RequestFenretoAuth(__remote, __ctx, fenretoPlayerID, gameToken));
			}
			break;
			case Common.CG_RequestBillingInitialize:
			{
				// The billing and coupon requests each carry one struct read whole by
				// EvvaTec.Marshaler; its inner field order is set by that reader, not in this
				// case.
				BillingInitializeData initData; EvvaTec.Marshaler.Read(__msg, out initData);
				__Call(__rmiID, "CG_RequestBillingInitialize", __remote, hostTag, () => CG_RequestBillingInitialize(__remote, __ctx, initData));
			}
			break;
			case Common.CG_RequestBillingVerify:
			{
				BillingVerifyData verifyData; EvvaTec.Marshaler.Read(__msg, out verifyData);
				__Call(__rmiID, "CG_RequestBillingVerify", __remote, hostTag, () => CG_RequestBillingVerify(__remote, __ctx, verifyData));
			}
			break;
			case Common.CG_RequestCouponVerify:
			{
				CouponVerifyData couponData; EvvaTec.Marshaler.Read(__msg, out couponData);
				__Call(__rmiID, "CG_RequestCouponVerify", __remote, hostTag, () => CG_RequestCouponVerify(__remote, __ctx, couponData));
			}
			break;
			case Common.CG_RequestDropOut:
			{
				// Drop-out names the player by string id only.
				System.String fenretoPlayerID; Nettention.Proud.Marshaler.Read(__msg, out fenretoPlayerID);
				__Call(__rmiID, "CG_RequestDropOut", __remote, hostTag, () => CG_RequestDropOut(__remote, __ctx, fenretoPlayerID));
			}
			break;
			case Common.CG_RequestLeftTopMenuStatus:
			{
				// The menu status and gather info requests carry no payload.
				__Call(__rmiID, "CG_RequestLeftTopMenuStatus", __remote, hostTag, () => CG_RequestLeftTopMenuStatus(__remote, __ctx));
			}
			break;
			case Common.CG_RequestGatherInfo:
			{
				__Call(__rmiID, "CG_RequestGatherInfo", __remote, hostTag, () => CG_RequestGatherInfo(__remote, __ctx));
			}
			break;
			case Common.CG_RequestGatherStart:
			{
				// An ItemType selects the gather kind; the level-up case below reads the same
				// single enum.
				ItemType type; EvvaTec.Marshaler.Read(__msg, out type);
				__Call(__rmiID, "CG_RequestGatherStart", __remote, hostTag, () => CG_RequestGatherStart(__remote, __ctx, type));
			}
			break;
			case Common.CG_RequestGatherLevelUp:
			{
				ItemType type; EvvaTec.Marshaler.Read(__msg, out type);
				__Call(__rmiID, "CG_RequestGatherLevelUp", __remote, hostTag, () => CG_RequestGatherLevelUp(__remote, __ctx, type));
			}
			break;
			case Common.CG_RequestLeagueJoinDummy:
			{
				// The dummy join carries a rankingPoint int that the plain league join lacks.
				int rankingPoint; Nettention.Proud.Marshaler.Read(__msg, out rankingPoint);
				__Call(__rmiID, "CG_RequestLeagueJoinDummy", __remote, hostTag, () => CG_RequestLeagueJoinDummy(__remote, __ctx, rankingPoint));
			}
			break;
			case Common.CG_RequestEventList:
			{
				// Country code then language code lead the event list, expansion event and notice
				// requests, the same order the login messages use.
				int country_code; Nettention.Proud.Marshaler.Read(__msg, out country_code);
				int language_code; Nettention.Proud.Marshaler.Read(__msg, out language_code);
				__Call(__rmiID, "CG_RequestEventList", __remote, hostTag, () => CG_RequestEventList(__remote, __ctx, country_code, language_code));
			}
			break;
			case Common.CG_RequestExpansionEventList:
			{
				int country_code; Nettention.Proud.Marshaler.Read(__msg, out country_code);
				int language_code; Nettention.Proud.Marshaler.Read(__msg, out language_code);
				__Call(__rmiID, "CG_RequestExpansionEventList", __remote, hostTag, () => CG_RequestExpansionEventList(__remote, __ctx, country_code, language_code));
			}
			break;
			case Common.CG_RequestExpansionEventReward:
			{
				int country_code; Nettention.Proud.Marshaler.Read(__msg, out country_code);
				int language_code; Nettention.Proud.Marshaler.Read(__msg, out language_code);
				// The expansion reward adds an ExpansionEventType and a short rewardIndex after
				// the two codes.
				ExpansionEventType eventType; EvvaTec.Marshaler.Read(__msg, out eventType);
				short rewardIndex; Nettention.Proud.Marshaler.Read(__msg, out rewardIndex);
				__Call(__rmiID, "CG_RequestExpansionEventReward", __remote, hostTag, () => CG_RequestExpansionEventReward(__remote, __ctx, country_code, language_code, eventType, rewardIndex));
			}
			break;
			case Common.CG_RequestNoticeList:
			{
				int country_code; Nettention.Proud.Marshaler.Read(__msg, out country_code);
				int language_code; Nettention.Proud.Marshaler.Read(__msg, out language_code);
				__Call(__rmiID, "CG_RequestNoticeList", __remote, hostTag, () => CG_RequestNoticeList(__remote, __ctx, country_code, language_code));
			}
			break;
			case Common.CG_RequestMainQuestReplay:
			{
				// Main quest replay carries no payload, while hero quest replay below names the
				// hero by an int.
				__Call(__rmiID, "CG_RequestMainQuestReplay", __remote, hostTag, () => CG_RequestMainQuestReplay(__remote, __ctx));
			}
			break;
			case Common.CG_RequestHeroQuestReplay:
			{
				int heroRefIndex; Nettention.Proud.Marshaler.Read(__msg, out heroRefIndex);
				__Call(__rmiID, "CG_RequestHeroQuestReplay", __remote, hostTag, () => CG_RequestHeroQuestReplay(__remote, __ctx, heroRefIndex));
			}
			break;
			case Common.CG_RequestSpecialSummonSoulInfo:
			{
				// The special summon info and reset requests carry no payload.
				__Call(__rmiID, "CG_RequestSpecialSummonSoulInfo", __remote, hostTag, () => CG_RequestSpecialSummonSoulInfo(__remote, __ctx));
			}
			break;
			case Common.CG_RequestSpecialSummonSoulReset:
			{
				__Call(__rmiID, "CG_RequestSpecialSummonSoulReset", __remote, hostTag, () => CG_RequestSpecialSummonSoulReset(__remote, __ctx));
			}
			break;
			case Common.CG_BuySpecialSummonSoul:
			{
				// The pick index is a short, passed on without a range check.
				short pickIndex; Nettention.Proud.Marshaler.Read(__msg, out pickIndex);
				__Call(__rmiID, "CG_BuySpecialSummonSoul", __remote, hostTag, () => CG_BuySpecialSummonSoul(__remote, __ctx, pickIndex));
			}
			break;
			case Common.CG_BuyPackage:
			{
				// The package purchase carries no payload; which package is meant is not in the
				// message.
				__Call(__rmiID, "CG_BuyPackage", __remote, hostTag, () => CG_BuyPackage(__remote, __ctx));
			}
			break;
			case Common.CG_RequestLastSentPacketRetry:
			{
				// No payload; the request is identified by its RmiID alone.
				__Call(__rmiID, "CG_RequestLastSentPacketRetry", __remote, hostTag, () => CG_RequestLastSentPacketRetry(__remote, __ctx));
			}
			break;
			case Common.CG_RequestNewbieInfo:
			{
				// The newbie, comeback and Facebook posting info requests carry no payload.
				__Call(__rmiID, "CG_RequestNewbieInfo", __remote, hostTag, () => CG_RequestNewbieInfo(__remote, __ctx));
			}
			break;
			case Common.CG_RequestComebackInfo:
			{
				__Call(__rmiID, "CG_RequestComebackInfo", __remote, hostTag, () => CG_RequestComebackInfo(__remote, __ctx));
			}
			break;
			case Common.CG_RequestFacebookPostingInfo:
			{
				__Call(__rmiID, "CG_RequestFacebookPostingInfo", __remote, hostTag, () => CG_RequestFacebookPostingInfo(__remote, __ctx));
			}
			break;
			case Common.CG_RequestNewbieReward:
			{
				// The newbie, comeback and Facebook posting rewards share one layout: a single int
				// missionID.
				int missionID; Nettention.Proud.Marshaler.Read(__msg, out missionID);
				__Call(__rmiID, "CG_RequestNewbieReward", __remote, hostTag, () => CG_RequestNewbieReward(__remote, __ctx, missionID));
			}
			break;
			case Common.CG_RequestComebackReward:
			{
				int missionID; Nettention.Proud.Marshaler.Read(__msg, out missionID);
				__Call(__rmiID, "CG_RequestComebackReward", __remote, hostTag, () => CG_RequestComebackReward(__remote, __ctx, missionID));
			}
			break;
			case Common.CG_RequestFacebookPostingReward:
			{
				int missionID; Nettention.Proud.Marshaler.Read(__msg, out missionID);
				__Call(__rmiID, "CG_RequestFacebookPostingReward", __remote, hostTag, () => CG_RequestFacebookPostingReward(__remote, __ctx, missionID));
			}
			break;
			case Common.CG_RequestGuildOwnUserInfo:
			{
				// The own guild user info request carries no payload.
				__Call(__rmiID, "CG_RequestGuildOwnUserInfo", __remote, hostTag, () => CG_RequestGuildOwnUserInfo(__remote, __ctx));
			}
			break;
			case Common.CG_RequestGuildInfo:
			{
				// Guild info, preview, member list and applicant list each read one guild Guid.
				System.Guid guildUUID; Nettention.Proud.Marshaler.Read(__msg, out guildUUID);
				__Call(__rmiID, "CG_RequestGuildInfo", __remote, hostTag, () => CG_RequestGuildInfo(__remote, __ctx, guildUUID));
			}
			break;
			case Common.CG_RequestGuildPreview:
			{
				System.Guid guildUUID; Nettention.Proud.Marshaler.Read(__msg, out guildUUID);
				__Call(__rmiID, "CG_RequestGuildPreview", __remote, hostTag, () => CG_RequestGuildPreview(__remote, __ctx, guildUUID));
			}
			break;
			case Common.CG_RequestGuildRecommendedList:
			{
				__Call(__rmiID, "CG_RequestGuildRecommendedList", __remote, hostTag, () => CG_RequestGuildRecommendedList(__remote, __ctx));
			}
			break;
			case Common.CG_RequestGuildMemberList:
			{
				System.Guid guildUUID; Nettention.Proud.Marshaler.Read(__msg, out guildUUID);
				__Call(__rmiID, "CG_RequestGuildMemberList", __remote, hostTag, () => CG_RequestGuildMemberList(__remote, __ctx, guildUUID));
			}
			break;
			case Common.CG_RequestGuildApplicantList:
			{
				System.Guid guildUUID; Nettention.Proud.Marshaler.Read(__msg, out guildUUID);
				__Call(__rmiID, "CG_RequestGuildApplicantList", __remote, hostTag, () => CG_RequestGuildApplicantList(__remote, __ctx, guildUUID));
			}
			break;
			case Common.CG_RequestGuildSearchByName:
			{
				// The search string is passed on as read.
				string guildName; Nettention.Proud.Marshaler.Read(__msg, out guildName);
				__Call(__rmiID, "CG_RequestGuildSearchByName", __remote, hostTag, () => CG_RequestGuildSearchByName(__remote, __ctx, guildName));
			}
			break;
			case Common.CG_RequestGuildCreate:
			{
				// GuildSetupInfo is read whole; create and change-setup send the same struct.
				GuildSetupInfo setupInfo; EvvaTec.Marshaler.Read(__msg, out setupInfo);
				__Call(__rmiID, "CG_RequestGuildCreate", __remote, hostTag, () => CG_RequestGuildCreate(__remote, __ctx, setupInfo));
			}
			break;
			case Common.CG_RequestGuildDisband:
			{
				// Disbanding names no guild; only the sender identifies it.
				__Call(__rmiID, "CG_RequestGuildDisband", __remote, hostTag, () => CG_RequestGuildDisband(__remote, __ctx));
			}
			break;
			case Common.CG_RequestGuildJoin:
			{
				System.Guid guildUUID; Nettention.Proud.Marshaler.Read(__msg, out guildUUID);
				__Call(__rmiID, "CG_RequestGuildJoin", __remote, hostTag, () => CG_RequestGuildJoin(__remote, __ctx, guildUUID));
			}
			break;
			case Common.CG_RequestGuildMemberManage:
			{
				// The action enum comes before the target member Guid.
				GuildMemberManageAction action; EvvaTec.Marshaler.Read(__msg, out action);
				System.Guid destMemberUUID; Nettention.Proud.Marshaler.Read(__msg, out destMemberUUID);
				__Call(__rmiID, "CG_RequestGuildMemberManage", __remote, hostTag, () => CG_RequestGuildMemberManage(__remote, __ctx, action, destMemberUUID));
			}
			break;
			case Common.CG_RequestGuildChangeSetupInfo:
			{
				GuildSetupInfo setupInfo; EvvaTec.Marshaler.Read(__msg, out setupInfo);
				__Call(__rmiID, "CG_RequestGuildChangeSetupInfo", __remote, hostTag, () => CG_RequestGuildChangeSetupInfo(__remote, __ctx, setupInfo));
			}
			break;
			case Common.CG_RequestGuildContribute:
			{
				// Gold first, then jewel, both ints; their shared type means only order separates
				// them.
				int contribGold; Nettention.Proud.Marshaler.Read(__msg, out contribGold);
				int contribJewel; Nettention.Proud.Marshaler.Read(__msg, out contribJewel);
				__Call(__rmiID, "CG_RequestGuildContribute", __remote, hostTag, () => CG_RequestGuildContribute(__remote, __ctx, contribGold, contribJewel));
			}
			break;
			case Common.CG_RequestGuildAttendance:
			{
				// Attendance and cheer-up reset carry no payload.
				__Call(__rmiID, "CG_RequestGuildAttendance", __remote, hostTag, () => CG_RequestGuildAttendance(__remote, __ctx));
			}
			break;
			case Common.CG_RequestGuildCheerUp:
			{
				// useFree is the only field of the cheer-up request.
				bool useFree; Nettention.Proud.Marshaler.Read(__msg, out useFree);
				__Call(__rmiID, "CG_RequestGuildCheerUp", __remote, hostTag, () => CG_RequestGuildCheerUp(__remote, __ctx, useFree));
			}
			break;
			case Common.CG_RequestGuildCheerUpReset:
			{
				__Call(__rmiID, "CG_RequestGuildCheerUpReset", __remote, hostTag, () => CG_RequestGuildCheerUpReset(__remote, __ctx));
			}
			break;
			case Common.CG_RequestGuildChatEnter:
			{
				// The chat text is passed on as read.
				string message; Nettention.Proud.Marshaler.Read(__msg, out message);
				__Call(__rmiID, "CG_RequestGuildChatEnter", __remote, hostTag, () => CG_RequestGuildChatEnter(__remote, __ctx, message));
			}
			break;
			case Common.CG_RequestGuildChatList:
			{
				// lastSeq is a 64-bit long; the channel chat list further down reads the same long
				// field.
				long lastSeq; Nettention.Proud.Marshaler.Read(__msg, out lastSeq);
				__Call(__rmiID, "CG_RequestGuildChatList", __remote, hostTag, () => CG_RequestGuildChatList(__remote, __ctx, lastSeq));
			}
			break;
			case Common.CG_RequestGuildShopBuy:
			{
				// One int product id.
				int productId; Nettention.Proud.Marshaler.Read(__msg, out productId);
				__Call(__rmiID, "CG_RequestGuildShopBuy", __remote, hostTag, () => CG_RequestGuildShopBuy(__remote, __ctx, productId));
			}
			break;
			case Common.CG_RequestGuideBoardWrite:
			{
				// referenceIndex first, then the board text string.
				int referenceIndex; Nettention.Proud.Marshaler.Read(__msg, out referenceIndex);
				System.String boardText; Nettention.Proud.Marshaler.Read(__msg, out boardText);
				__Call(__rmiID, "CG_RequestGuideBoardWrite", __remote, hostTag, () => CG_RequestGuideBoardWrite(__remote, __ctx, referenceIndex, boardText));
			}
			break;
			case Common.CG_RequestGuideBoardGood:
			{
				// Good and delete send boardIndex as a long before referenceIndex as an int; the
				// list request below sends them the other way round.
				long boardIndex; Nettention.Proud.Marshaler.Read(__msg, out boardIndex);
				int referenceIndex; Nettention.Proud.Marshaler.Read(__msg, out referenceIndex);
				__Call(__rmiID, "CG_RequestGuideBoardGood", __remote, hostTag, () => CG_RequestGuideBoardGood(__remote, __ctx, boardIndex, referenceIndex));
			}
			break;
			case Common.CG_RequestGuideBoardDelete:
			{
				long boardIndex; Nettention.Proud.Marshaler.Read(__msg, out boardIndex);
				int referenceIndex; Nettention.Proud.Marshaler.Read(__msg, out referenceIndex);
				__Call(__rmiID, "CG_RequestGuideBoardDelete", __remote, hostTag, () => CG_RequestGuideBoardDelete(__remote, __ctx, boardIndex, referenceIndex));
			}
			break;
			case Common.CG_RequestGuideBoardList:
			{
				int referenceIndex; Nettention.Proud.Marshaler.Read(__msg, out referenceIndex);
				// Here referenceIndex comes first and boardIndex second; copying the good/delete
				// read order into this case would misalign the int and the long.
				long boardIndex; Nettention.Proud.Marshaler.Read(__msg, out boardIndex);
				__Call(__rmiID, "CG_RequestGuideBoardList", __remote, hostTag, () => CG_RequestGuideBoardList(__remote, __ctx, referenceIndex, boardIndex));
			}
			break;
			case Common.CG_RequestLobbyRedDot:
			{
				// The red-dot request carries no payload.
				__Call(__rmiID, "CG_RequestLobbyRedDot", __remote, hostTag, () => CG_RequestLobbyRedDot(__remote, __ctx));
			}
			break;
			case Common.CG_RequestWeekStagePlayCountRefillByJewel:
			{
				// The week, unity and explorer play-count refills carry no payload.
				__Call(__rmiID, "CG_RequestWeekStagePlayCountRefillByJewel", __remote, hostTag, () => CG_RequestWeekStagePlayCountRefillByJewel(__remote, __ctx));
			}
			break;
			case Common.CG_RequestUnityStagePlayCountRefillByJewel:
			{
				__Call(__rmiID, "CG_RequestUnityStagePlayCountRefillByJewel", __remote, hostTag, () => CG_RequestUnityStagePlayCountRefillByJewel(__remote, __ctx));
			}
			break;
			case Common.CG_RequestExplorerStagePlayCountRefillByJewel:
			{
				__Call(__rmiID, "CG_RequestExplorerStagePlayCountRefillByJewel", __remote, hostTag, () => CG_RequestExplorerStagePlayCountRefillByJewel(__remote, __ctx));
			}
			break;
			case Common.CG_RequestOwnSpecialStageInfos:
			{
				// The special stage info request carries no payload.
				__Call(__rmiID, "CG_RequestOwnSpecialStageInfos", __remote, hostTag, () => CG_RequestOwnSpecialStageInfos(__remote, __ctx));
			}
			break;
			case Common.CG_RequestTutorialBattleStageComplete:
			{
				// stageIndex is an int, followed by the specialty pair.
				int stageIndex; Nettention.Proud.Marshaler.Read(__msg, out stageIndex);
				PacketSpecialtyType specialtyType; EvvaTec.Marshaler.Read(__msg, out specialtyType);
				int specialtyValue; Nettention.Proud.Marshaler.Read(__msg, out specialtyValue);
				__Call(__rmiID, "CG_RequestTutorialBattleStageComplete", __remote, hostTag, () => CG_RequestTutorialBattleStageComplete(__remote, __ctx, stageIndex, specialtyType, specialtyValue));
			}
			break;
			case Common.CG_RequestTutorialBattleStageCompleteStatus:
			{
				// The completion status request carries no payload.
				__Call(__rmiID, "CG_RequestTutorialBattleStageCompleteStatus", __remote, hostTag, () => CG_RequestTutorialBattleStageCompleteStatus(__remote, __ctx));
			}
			break;
			case Common.CG_RequestUserUUIDByNickname:
			{
				// The nickname string is passed on as read.
				string Nickname; Nettention.Proud.Marshaler.Read(__msg, out Nickname);
				__Call(__rmiID, "CG_RequestUserUUIDByNickname", __remote, hostTag, () => CG_RequestUserUUIDByNickname(__remote, __ctx, Nickname));
			}
			break;
			case Common.GG_NotifyBillingInitializeResult:
			{
				// Four billing results share BillingManagerQueueData; verify and coupon verify add
				// a trailing bool checkTransactionID, while initialize and consume end after the
				// struct.
				BillingManagerQueueData resultData; EvvaTec.Marshaler.Read(__msg, out resultData);
				__Call(__rmiID, "GG_NotifyBillingInitializeResult", __remote, hostTag, () => GG_NotifyBillingInitializeResult(__remote, __ctx, resultData));
			}
			break;
			case Common.GG_NotifyBillingVerifyResult:
			{
				BillingManagerQueueData resultData; EvvaTec.Marshaler.Read(__msg, out resultData);
				// The bool follows the struct, so reading it before the struct would misalign
				// both.
				bool checkTransactionID; Nettention.Proud.Marshaler.Read(__msg, out checkTransactionID);
				__Call(__rmiID, "GG_NotifyBillingVerifyResult", __remote, hostTag, () => GG_NotifyBillingVerifyResult(__remote, __ctx, resultData, checkTransactionID));
			}
			break;
			case Common.GG_NotifyBillingConsumeResult:
			{
				BillingManagerQueueData resultData; EvvaTec.Marshaler.Read(__msg, out resultData);
				__Call(__rmiID, "GG_NotifyBillingConsumeResult", __remote, hostTag, () => GG_NotifyBillingConsumeResult(__remote, __ctx, resultData));
			}
			break;
			case Common.GG_NotifyBillingCouponVerifyResult:
			{
				BillingManagerQueueData resultData; EvvaTec.Marshaler.Read(__msg, out resultData);
				bool checkTransactionID; Nettention.Proud.Marshaler.Read(__msg, out checkTransactionID);
				__Call(__rmiID, "GG_NotifyBillingCouponVerifyResult", __remote, hostTag, () => GG_NotifyBillingCouponVerifyResult(__remote, __ctx, resultData, checkTransactionID));
			}
			break;
			case Common.CG_RequestGuildBattleLobbyInfo:
			{
				// Lobby info and history each read one guild Guid.
				System.Guid guildUUID; Nettention.Proud.Marshaler.Read(__msg, out guildUUID);
				__Call(__rmiID, "CG_RequestGuildBattleLobbyInfo", __remote, hostTag, () => CG_RequestGuildBattleLobbyInfo(__remote, __ctx, guildUUID));
			}
			break;
			case Common.CG_RequestGuildBattleHistory:
			{
				System.Guid guildUUID; Nettention.Proud.Marshaler.Read(__msg, out guildUUID);
				__Call(__rmiID, "CG_RequestGuildBattleHistory", __remote, hostTag, () => CG_RequestGuildBattleHistory(__remote, __ctx, guildUUID));
			}
			break;
			case Common.CG_RequestGuildBattleTopRankerList:
			{
				// isTop is the only field.
				bool isTop; Nettention.Proud.Marshaler.Read(__msg, out isTop);
				__Call(__rmiID, "CG_RequestGuildBattleTopRankerList", __remote, hostTag, () => CG_RequestGuildBattleTopRankerList(__remote, __ctx, isTop));
			}
			break;
			case Common.CG_RequestGuildBattleReadyInfo:
			{
				System.Guid guildUUID; Nettention.Proud.Marshaler.Read(__msg, out guildUUID);
				__Call(__rmiID, "CG_RequestGuildBattleReadyInfo", __remote, hostTag, () => CG_RequestGuildBattleReadyInfo(__remote, __ctx, guildUUID));
			}
			break;
			case Common.CG_RequestGuildBattleBuyBuff:
			{
				System.Guid guildUUID; Nettention.Proud.Marshaler.Read(__msg, out guildUUID);
				// Guild Guid first, then the buff index as an int.
				int guildBattleBuffIndex; Nettention.Proud.Marshaler.Read(__msg, out guildBattleBuffIndex);
				__Call(__rmiID, "CG_RequestGuildBattleBuyBuff", __remote, hostTag, () => CG_RequestGuildBattleBuyBuff(__remote, __ctx, guildUUID, guildBattleBuffIndex));
			}
			break;
			case Common.CG_RequestGuildBattleOpenSlot:
			{
				System.Guid guildUUID; Nettention.Proud.Marshaler.Read(__msg, out guildUUID);
				// Opening a slot reads the guild Guid and a short stage index.
				short stageIndex; Nettention.Proud.Marshaler.Read(__msg, out stageIndex);
				__Call(__rmiID, "CG_RequestGuildBattleOpenSlot", __remote, hostTag, () => CG_RequestGuildBattleOpenSlot(__remote, __ctx, guildUUID, stageIndex));
			}
			break;
			case Common.CG_RequestGuildBattleMemberUnitInfo:
			{
				System.Guid guildUUID; Nettention.Proud.Marshaler.Read(__msg, out guildUUID);
				// Guild first, then the member.
				System.Guid memberUUID; Nettention.Proud.Marshaler.Read(__msg, out memberUUID);
				__Call(__rmiID, "CG_RequestGuildBattleMemberUnitInfo", __remote, hostTag, () => CG_RequestGuildBattleMemberUnitInfo(__remote, __ctx, guildUUID, memberUUID));
			}
			break;
			case Common.CG_RequestGuildBattleJoin:
			{
				System.Guid guildUUID; Nettention.Proud.Marshaler.Read(__msg, out guildUUID);
				// The defense users follow the guild as a list of GuildBattleDefenseUserData
				// structs.
				System.Collections.Generic.List<GuildBattleDefenseUserData> defenseUsers; EvvaTec.Marshaler.Read(__msg, out defenseUsers);
				__Call(__rmiID, "CG_RequestGuildBattleJoin", __remote, hostTag, () => CG_RequestGuildBattleJoin(__remote, __ctx, guildUUID, defenseUsers));
			}
			break;
			case Common.CG_RequestGuildBattleDefenseInfo:
			{
				// The requester's guild first, then the viewed guild; both are Guids, so a swapped
				// sender goes unnoticed here. The rough-info request below sends only the viewed
				// guild.
				System.Guid myGuildUUID; Nettention.Proud.Marshaler.Read(__msg, out myGuildUUID);
				System.Guid viewGuilddUUID; Nettention.Proud.Marshaler.Read(__msg, out viewGuilddUUID);
				__Call(__rmiID, "CG_RequestGuildBattleDefenseInfo", __remote, hostTag, () => CG_RequestGuildBattleDefenseInfo(__remote, __ctx, myGuildUUID, viewGuilddUUID));
			}
			break;
			case Common.CG_RequestGuildBattleDefenseRoughInfo:
			{
				System.Guid viewGuilddUUID; Nettention.Proud.Marshaler.Read(__msg, out viewGuilddUUID);
				__Call(__rmiID, "CG_RequestGuildBattleDefenseRoughInfo", __remote, hostTag, () => CG_RequestGuildBattleDefenseRoughInfo(__remote, __ctx, viewGuilddUUID));
			}
			break;
			case Common.CG_RequestGuildBattleMatchStart:
			{
				System.Guid guildUUID; Nettention.Proud.Marshaler.Read(__msg, out guildUUID);
				// Guild, opponent guild, the opponent stage slot as a short, then attackTeamPower
				// as an int.
				System.Guid oppGuildUUID; Nettention.Proud.Marshaler.Read(__msg, out oppGuildUUID);
				short oppStageSlot; Nettention.Proud.Marshaler.Read(__msg, out oppStageSlot);
				int attackTeamPower; Nettention.Proud.Marshaler.Read(__msg, out attackTeamPower);
				__Call(__rmiID, "CG_RequestGuildBattleMatchStart", __remote, hostTag, () => CG_RequestGuildBattleMatchStart(__remote, __ctx, guildUUID, oppGuildUUID, oppStageSlot, attackTeamPower));
			}
			break;
			case Common.CG_RequestGuildBattleMatchClear:
			{
				// The outcome comes first here, before the guild Guid, while the start message
				// leads with the guild.
				bool youWin; Nettention.Proud.Marshaler.Read(__msg, out youWin);
				System.Guid guildUUID; Nettention.Proud.Marshaler.Read(__msg, out guildUUID);
				short stageIndex; Nettention.Proud.Marshaler.Read(__msg, out stageIndex);
				// Four alive counts are read as shorts in order unit1 to unit4; one shared type
				// means their order alone maps each count to its unit.
				short unit1_alive; Nettention.Proud.Marshaler.Read(__msg, out unit1_alive);
				short unit2_alive; Nettention.Proud.Marshaler.Read(__msg, out unit2_alive);
				short unit3_alive; Nettention.Proud.Marshaler.Read(__msg, out unit3_alive);
				short unit4_alive; Nettention.Proud.Marshaler.Read(__msg, out unit4_alive);
				__Call(__rmiID, "CG_RequestGuildBattleMatchClear", __remote, hostTag, () => CG_RequestGuildBattleMatchClear(__remote, __ctx, youWin, guildUUID, stageIndex, unit1_alive, unit2_alive, unit3_alive, unit4_alive));
			}
			break;
			case Common.CG_RequestGuildBattleContribute:
			{
				System.Guid guildUUID; Nettention.Proud.Marshaler.Read(__msg, out guildUUID);
				__Call(__rmiID, "CG_RequestGuildBattleContribute", __remote, hostTag, () => CG_RequestGuildBattleContribute(__remote, __ctx, guildUUID));
			}
			break;
			case Common.CG_RequestGuildBattleJoinAccept:
			{
				// isAccept is the only field.
				bool isAccept; Nettention.Proud.Marshaler.Read(__msg, out isAccept);
				__Call(__rmiID, "CG_RequestGuildBattleJoinAccept", __remote, hostTag, () => CG_RequestGuildBattleJoinAccept(__remote, __ctx, isAccept));
			}
			break;
			case Common.CG_ReuqestChannelUserList:
			{
				// The RmiID and handler names are used as they stand; the payload is one string.
				string fenretoPlayerID; Nettention.Proud.Marshaler.Read(__msg, out fenretoPlayerID);
				__Call(__rmiID, "CG_ReuqestChannelUserList", __remote, hostTag, () => CG_ReuqestChannelUserList(__remote, __ctx, fenretoPlayerID));
			}
			break;
			case Common.CG_RequestGuildBattleMatchStartDumy:
			{
				// Same first three fields as CG_RequestGuildBattleMatchStart but no
				// attackTeamPower, so the two are not interchangeable on the wire.
				System.Guid guildUUID; Nettention.Proud.Marshaler.Read(__msg, out guildUUID);
				System.Guid oppGuildUUID; Nettention.Proud.Marshaler.Read(__msg, out oppGuildUUID);
				short oppStageSlot; Nettention.Proud.Marshaler.Read(__msg, out oppStageSlot);
				__Call(__rmiID, "CG_RequestGuildBattleMatchStartDumy", __remote, hostTag, () => CG_RequestGuildBattleMatchStartDumy(__remote, __ctx, guildUUID, oppGuildUUID, oppStageSlot));
			}
			break;
			case Common.CG_RequestRouletteInfo:
			{
				// Roulette info and play requests carry no payload; the result comes back in a
				// RouletteInfo from elsewhere.
				__Call(__rmiID, "CG_RequestRouletteInfo", __remote, hostTag, () => CG_RequestRouletteInfo(__remote, __ctx));
			}
			break;
			case Common.CG_RequestRoulettePlay:
			{
				__Call(__rmiID, "CG_RequestRoulettePlay", __remote, hostTag, () => CG_RequestRoulettePlay(__remote, __ctx));
			}
			break;
			case Common.CG_RequestCrossPromotion:
			{
				// Two strings in order: target id, then achievement code.
				string targetPID; Nettention.Proud.Marshaler.Read(__msg, out targetPID);
				string achievementCode; Nettention.Proud.Marshaler.Read(__msg, out achievementCode);
				__Call(__rmiID, "CG_RequestCrossPromotion", __remote, hostTag, () => CG_RequestCrossPromotion(__remote, __ctx, targetPID, achievementCode));
			}
			break;
			case Common.GG_NotifyCrossPromotionResult:
			{
				// The cross promotion result reuses BillingManagerQueueData with no trailing bool.
				BillingManagerQueueData resultData; EvvaTec.Marshaler.Read(__msg, out resultData);
				__Call(__rmiID, "GG_NotifyCrossPromotionResult", __remote, hostTag, () => GG_NotifyCrossPromotionResult(__remote, __ctx, resultData));
			}
			break;
			case Common.CG_RequestOpenContentSave:
			{
				// openContentValue is a 64-bit long, passed on as read.
				long openContentValue; Nettention.Proud.Marshaler.Read(__msg, out openContentValue);
				__Call(__rmiID, "CG_RequestOpenContentSave", __remote, hostTag, () => CG_RequestOpenContentSave(__remote, __ctx, openContentValue));
			}
			break;
			case Common.CG_BuyShopItem:
			{
				// buyID is an int but buyCount is a short, so the two fields have different widths
				// on the wire.
				int buyID; Nettention.Proud.Marshaler.Read(__msg, out buyID);
				short buyCount; Nettention.Proud.Marshaler.Read(__msg, out buyCount);
				__Call(__rmiID, "CG_BuyShopItem", __remote, hostTag, () => CG_BuyShopItem(__remote, __ctx, buyID, buyCount));
			}
			break;
			case Common.CG_RequestExplorerStageClearByClearTicket:
			{
				// The same four fields as the story ticket clear: area, stage, stageLevel,
				// ticketCount.
				short area; Nettention.Proud.Marshaler.Read(__msg, out area);
				short stage; Nettention.Proud.Marshaler.Read(__msg, out stage);
				BattleStageLevel stageLevel; EvvaTec.Marshaler.Read(__msg, out stageLevel);
				short ticketCount; Nettention.Proud.Marshaler.Read(__msg, out ticketCount);
				__Call(__rmiID, "CG_RequestExplorerStageClearByClearTicket", __remote, hostTag, () => CG_RequestExplorerStageClearByClearTicket(__remote, __ctx, area, stage, stageLevel, ticketCount));
			}
			break;
			case Common.CG_RequestFoodEating:
			{
				System.Guid targetUnitUUID; Nettention.Proud.Marshaler.Read(__msg, out targetUnitUUID);
				// The eating list of FoodEatingInfo sits between the target Guid and the specialty
				// pair.
				System.Collections.Generic.List<FoodEatingInfo> eatingList; EvvaTec.Marshaler.Read(__msg, out eatingList);
				PacketSpecialtyType specialtyType; EvvaTec.Marshaler.Read(__msg, out specialtyType);
				int specialtyValue; Nettention.Proud.Marshaler.Read(__msg, out specialtyValue);
				__Call(__rmiID, "CG_RequestFoodEating", __remote, hostTag, () => CG_RequestFoodEating(__remote, __ctx, targetUnitUUID, eatingList, specialtyType, specialtyValue));
			}
			break;
			case Common.CG_RequestAllGameTeamInfo:
			{
				// The all-teams and premium reward requests carry no payload.
				__Call(__rmiID, "CG_RequestAllGameTeamInfo", __remote, hostTag, () => CG_RequestAllGameTeamInfo(__remote, __ctx));
			}
			break;
			case Common.CG_RequestPremiumServiceReward:
			{
				__Call(__rmiID, "CG_RequestPremiumServiceReward", __remote, hostTag, () => CG_RequestPremiumServiceReward(__remote, __ctx));
			}
			break;
			case Common.CG_RequestChannelJoin:
			{
				// The channel number is a short.
				short channel; Nettention.Proud.Marshaler.Read(__msg, out channel);
				__Call(__rmiID, "CG_RequestChannelJoin", __remote, hostTag, () => CG_RequestChannelJoin(__remote, __ctx, channel));
			}
			break;
			case Common.CG_RequestChannelChatEnter:
			{
				// The chat text is passed on as read.
				string message; Nettention.Proud.Marshaler.Read(__msg, out message);
				__Call(__rmiID, "CG_RequestChannelChatEnter", __remote, hostTag, () => CG_RequestChannelChatEnter(__remote, __ctx, message));
			}
			break;
			case Common.CG_RequestChannelChatList:
			{
				// The 64-bit lastSeq, like the guild chat list.
				long lastSeq; Nettention.Proud.Marshaler.Read(__msg, out lastSeq);
				__Call(__rmiID, "CG_RequestChannelChatList", __remote, hostTag, () => CG_RequestChannelChatList(__remote, __ctx, lastSeq));
			}
			break;
			case Common.CG_RequestRestaurantInfo:
			{
				__Call(__rmiID, "CG_RequestRestaurantInfo", __remote, hostTag, () => CG_RequestRestaurantInfo(__remote, __ctx));
			}
			break;
			case Common.CG_RequestRestaurantMake:
			{
				// Make, reward and immediate reward each read one int itemID.
				int itemID; Nettention.Proud.Marshaler.Read(__msg, out itemID);
				__Call(__rmiID, "CG_RequestRestaurantMake", __remote, hostTag, () => CG_RequestRestaurantMake(__remote, __ctx, itemID));
			}
			break;
			case Common.CG_RequestRestaurantReward:
			{
				int itemID; Nettention.Proud.Marshaler.Read(__msg, out itemID);
				__Call(__rmiID, "CG_RequestRestaurantReward", __remote, hostTag, () => CG_RequestRestaurantReward(__remote, __ctx, itemID));
			}
			break;
			case Common.CG_RequestRestaurantImmediatelyReward:
			{
				int itemID; Nettention.Proud.Marshaler.Read(__msg, out itemID);
				__Call(__rmiID, "CG_RequestRestaurantImmediatelyReward", __remote, hostTag, () => CG_RequestRestaurantImmediatelyReward(__remote, __ctx, itemID));
			}
			break;
			case Common.CG_RequestMercenarySubmit:
			{
				// Submitting names one target Guid.
				System.Guid TargetUUID; Nettention.Proud.Marshaler.Read(__msg, out TargetUUID);
				__Call(__rmiID, "CG_RequestMercenarySubmit", __remote, hostTag, () => CG_RequestMercenarySubmit(__remote, __ctx, TargetUUID));
			}
			break;
			case Common.CG_RequestMercenaryUse:
			{
				// Friend Guid first, target Guid second; both are Guids, so only order separates
				// them.
				System.Guid FriendUUID; Nettention.Proud.Marshaler.Read(__msg, out FriendUUID);
				System.Guid TargetUUID; Nettention.Proud.Marshaler.Read(__msg, out TargetUUID);
				__Call(__rmiID, "CG_RequestMercenaryUse", __remote, hostTag, () => CG_RequestMercenaryUse(__remote, __ctx, FriendUUID, TargetUUID));
			}
			break;
			case Common.CG_RequestMercenaryInfo:
			{
				// Mercenary info and release carry no payload.
				__Call(__rmiID, "CG_RequestMercenaryInfo", __remote, hostTag, () => CG_RequestMercenaryInfo(__remote, __ctx));
			}
			break;
			case Common.CG_RequestMercenaryRelease:
			{
				__Call(__rmiID, "CG_RequestMercenaryRelease", __remote, hostTag, () => CG_RequestMercenaryRelease(__remote, __ctx));
			}
			break;
			case Common.CG_RequestDecorationInfo:
			{
				// Decoration info reads one target Guid.
				System.Guid TargetUUID; Nettention.Proud.Marshaler.Read(__msg, out TargetUUID);
				__Call(__rmiID, "CG_RequestDecorationInfo", __remote, hostTag, () => CG_RequestDecorationInfo(__remote, __ctx, TargetUUID));
			}
			break;
			case Common.CG_RequestMaterialCombine:
			{
				// One int item id.
				int itemID; Nettention.Proud.Marshaler.Read(__msg, out itemID);
				__Call(__rmiID, "CG_RequestMaterialCombine", __remote, hostTag, () => CG_RequestMaterialCombine(__remote, __ctx, itemID));
			}
			break;
			case Common.CG_RequestVisitLobbyInfo:
			{
				// Visiting a lobby names the target by Guid.
				System.Guid TargetUUID; Nettention.Proud.Marshaler.Read(__msg, out TargetUUID);
				__Call(__rmiID, "CG_RequestVisitLobbyInfo", __remote, hostTag, () => CG_RequestVisitLobbyInfo(__remote, __ctx, TargetUUID));
			}
			break;
			case Common.CG_RequestTutorialSoulListSequcence:
			{
				// The soul-list tutorial request carries no payload.
				__Call(__rmiID, "CG_RequestTutorialSoulListSequcence", __remote, hostTag, () => CG_RequestTutorialSoulListSequcence(__remote, __ctx));
			}
			break;
			case Common.CG_RequestTutorialSoulListSequcenceUpdate:
			{
				// The index is an sbyte, one byte on the wire, so values range from -128 to 127
				// and a sender writing a short here would misalign the message.
				sbyte sequenceIndex; Nettention.Proud.Marshaler.Read(__msg, out sequenceIndex);
				__Call(__rmiID, "CG_RequestTutorialSoulListSequcenceUpdate", __remote, hostTag, () => CG_RequestTutorialSoulListSequcenceUpdate(__remote, __ctx, sequenceIndex));
			}
			break;
			case Common.CG_RequestFriendList:
			{
				// The friend list request carries no payload.
				__Call(__rmiID, "CG_RequestFriendList", __remote, hostTag, () => CG_RequestFriendList(__remote, __ctx));
			}
			break;
			case Common.CG_RequestFriendRecommendList:
			{
				// requestFriend is a single bool.
				bool requestFriend; Nettention.Proud.Marshaler.Read(__msg, out requestFriend);
				__Call(__rmiID, "CG_RequestFriendRecommendList", __remote, hostTag, () => CG_RequestFriendRecommendList(__remote, __ctx, requestFriend));
			}
			break;
			case Common.CG_RequestFriendSearchName:
			{
				// The search nickname is passed on as read.
				string targetNickName; Nettention.Proud.Marshaler.Read(__msg, out targetNickName);
				__Call(__rmiID, "CG_RequestFriendSearchName", __remote, hostTag, () => CG_RequestFriendSearchName(__remote, __ctx, targetNickName));
			}
			break;
			case Common.CG_RequestFriendApply:
			{
				// Apply, approve, refuse, remove, point send and point reward all read a single
				// targetUUID Guid.
				System.Guid targetUUID; Nettention.Proud.Marshaler.Read(__msg, out targetUUID);
				__Call(__rmiID, "CG_RequestFriendApply", __remote, hostTag, () => CG_RequestFriendApply(__remote, __ctx, targetUUID));
			}
			break;
			case Common.CG_RequestFriendFacebookApply:
			{
				// The Facebook apply names its target by string id instead of a Guid.
				string fenretoPID; Nettention.Proud.Marshaler.Read(__msg, out fenretoPID);
				__Call(__rmiID, "CG_RequestFriendFacebookApply", __remote, hostTag, () => CG_RequestFriendFacebookApply(__remote, __ctx, fenretoPID));
			}
			break;
			case Common.CG_RequestFriendApprove:
			{
				System.Guid targetUUID; Nettention.Proud.Marshaler.Read(__msg, out targetUUID);
				__Call(__rmiID, "CG_RequestFriendApprove", __remote, hostTag, () => CG_RequestFriendApprove(__remote, __ctx, targetUUID));
			}
			break;
			case Common.CG_RequestFriendRefuse:
			{
				System.Guid targetUUID; Nettention.Proud.Marshaler.Read(__msg, out targetUUID);
				__Call(__rmiID, "CG_RequestFriendRefuse", __remote, hostTag, () => CG_RequestFriendRefuse(__remote, __ctx, targetUUID));
			}
			break;
			case Common.CG_RequestFriendRemove:
			{
				System.Guid targetUUID; Nettention.Proud.Marshaler.Read(__msg, out targetUUID);
				__Call(__rmiID, "CG_RequestFriendRemove", __remote, hostTag, () => CG_RequestFriendRemove(__remote, __ctx, targetUUID));
			}
			break;
			case Common.CG_RequestFriendPointSend:
			{
				System.Guid targetUUID; Nettention.Proud.Marshaler.Read(__msg, out targetUUID);
				__Call(__rmiID, "CG_RequestFriendPointSend", __remote, hostTag, () => CG_RequestFriendPointSend(__remote, __ctx, targetUUID));
			}
			break;
			case Common.CG_RequestFriendPointReward:
			{
				System.Guid targetUUID; Nettention.Proud.Marshaler.Read(__msg, out targetUUID);
				__Call(__rmiID, "CG_RequestFriendPointReward", __remote, hostTag, () => CG_RequestFriendPointReward(__remote, __ctx, targetUUID));
			}
			break;
			case Common.CG_RequestPerfectClearInfo:
			{
				// The perfect clear info request carries no payload.
				__Call(__rmiID, "CG_RequestPerfectClearInfo", __remote, hostTag, () => CG_RequestPerfectClearInfo(__remote, __ctx));
			}
			break;
			// An RmiID no case matches: nothing was passed on, so nothing but the offset needs
			// undoing.
			default:
				// Rewinding to the saved offset puts the RmiID back in front, so the next stub
				// reads the message from its start.
				__msg.ReadOffset = __orgReadOffset;
				// false tells the caller this stub did not handle the message.
				return false;
			}
			// Reached after any matched case; true regardless of the handler's own bool, which
			// __Call discards.
			return true;
		}

		/// <summary>Calls the handler; while enableStubProfiling is on, the Before/After hooks run around it.</summary>
		void __Call(RmiID id, string name, HostID remote, object hostTag, Func<bool> handler)
		{
			// With profiling off the handler runs with no hooks, no timing and no summary objects
			// created.
			if (!enableStubProfiling) { handler(); return; }
			// The Before hook runs ahead of the first timestamp, so its own cost is not counted in
			// elapsedTime.
			BeforeRmiInvocation(new BeforeRmiSummary { rmiID = id, rmiName = name, hostID = remote, hostTag = hostTag });
			// Stopwatch timestamps count Stopwatch.Frequency ticks per second, which need not
			// match DateTime ticks.
			long t0 = Stopwatch.GetTimestamp();
			// The handler's bool result is dropped; an exception from it leaves __Call before
			// AfterRmiInvocation runs.
			handler();
			// Multiplying by 1000 before dividing keeps sub-second precision: with Frequency
			// 10,000,000 and 25,000 ticks elapsed, 25,000 * 1000 / 10,000,000 = 2 ms, since
			// integer division truncates 2.5; dividing first would give 0.
			long ms = (Stopwatch.GetTimestamp() - t0) * 1000 / Stopwatch.Frequency;
			// The After hook gets the same id, name, host and tag as the Before hook, plus the
			// whole milliseconds just computed.
			AfterRmiInvocation(new AfterRmiSummary { rmiID = id, rmiName = name, hostID = remote, hostTag = hostTag, elapsedTime = ms });
		}
	}
}
