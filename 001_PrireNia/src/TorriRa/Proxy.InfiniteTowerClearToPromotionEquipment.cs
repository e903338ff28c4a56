/*
 * Builds and sends outgoing remote-call messages for game requests, from tower results and unit
 * operations to equipment actions. Every method creates a new Message, copies the packet mode from
 * the core, writes the call's numeric ID, then writes its arguments in parameter order, and hands
 * the result to RmiSend together with that ID and a matching name constant. Values that are game
 * types, such as tower properties, skill slots, specialty types and Guid lists, go through the
 * EvvaTec marshaler. Primitives and single Guids go through the ProudNet marshaler. Each call
 * comes as a pair of overloads. The single-host form wraps its target in a one-element array. The
 * array form passes the caller's array through.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using Nettention.Proud;
using EvvaTec;

namespace TorriRa
{
	public partial class Proxy : RmiProxy
	{
		/// <summary>
		/// Numeric ID written at the head of this call's messages and passed again to RmiSend. The
		/// IDs in this file run consecutively from 15023 to 15040, one per call, and each pair of
		/// overloads shares one ID, which is how the receiving side tells the calls apart.
		/// </summary>
		const RmiID RmiID_CG_RequestInfiniteTowerClear = (RmiID)15023;
		/// <summary>
		/// Single-target form. It serializes the ID and five arguments, then wraps remote in a
		/// one-element array so the send goes through the same RmiSend path as the array overload.
		/// It adds no checks of its own and returns RmiSend's bool unchanged.
		/// </summary>
		public bool CG_RequestInfiniteTowerClear(HostID remote, RmiContext rmiContext, InfiniteTowerProperty prop, short stage, bool isClear, short dieUnitCnt, int killMonsterCount)
		{
			// A new Message is built for every call. The only thing carried between calls is the
			// core that supplies the packet mode.
			Message __msg = new Message();
			// The mode is read from the core for each message rather than cached, so a mode change
			// on the core applies to the next message built here.
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestInfiniteTowerClear;
			// The ID goes first, before any argument. The receiver reads the fields back in the
			// same sequence, so the ID position and the argument order below together form this
			// call's wire layout.
			__msg.Write(__msg_id);
			// InfiniteTowerProperty is a game type, so it is written by the EvvaTec marshaler
			// rather than the ProudNet one. Both marshalers write into the same message stream.
			EvvaTec.Marshaler.Write(__msg, prop);
			// stage and dieUnitCnt are short while killMonsterCount is int. The Write overload is
			// chosen at compile time from each declared type, so changing a parameter's type
			// changes what is written, and the reading side must change with it.
			Nettention.Proud.Marshaler.Write(__msg, stage);
			Nettention.Proud.Marshaler.Write(__msg, isClear);
			Nettention.Proud.Marshaler.Write(__msg, dieUnitCnt);
			Nettention.Proud.Marshaler.Write(__msg, killMonsterCount);
			
			// Example: calling with remote set to host H sends through the array {H}. That yields
			// the same message as the array overload called with new[] { H }.
			HostID[] _remote_array = new HostID[ 1 ];
			_remote_array[0] = remote;
			// The serialized body, the name constant and the ID all go into RmiSend. Whatever bool
			// it returns is handed straight back to the caller.
			return RmiSend(_remote_array, rmiContext, __msg, RmiName_CG_RequestInfiniteTowerClear, RmiID_CG_RequestInfiniteTowerClear);
		}
			
		/// <summary>
		/// Multi-target form. The message is built once and given to RmiSend with the caller's
		/// array as is, so every listed host receives the same body. Its writes must stay identical
		/// to the single-target overload above, or the two forms would send different layouts under
		/// one ID.
		/// </summary>
		public bool CG_RequestInfiniteTowerClear(HostID[] remotes, RmiContext rmiContext, InfiniteTowerProperty prop, short stage, bool isClear, short dieUnitCnt, int killMonsterCount)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestInfiniteTowerClear;
			__msg.Write(__msg_id);
			// Same sequence as the single-target overload: prop, stage, isClear, dieUnitCnt, then
			// killMonsterCount.
			EvvaTec.Marshaler.Write(__msg, prop);
			Nettention.Proud.Marshaler.Write(__msg, stage);
			Nettention.Proud.Marshaler.Write(__msg, isClear);
			Nettention.Proud.Marshaler.Write(__msg, dieUnitCnt);
			Nettention.Proud.Marshaler.Write(__msg, killMonsterCount);
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestInfiniteTowerClear, RmiID_CG_RequestInfiniteTowerClear);
		}

		const RmiID RmiID_CG_RequestInsertTestGameUnit = (RmiID)15024;
		/// <summary>
		/// Five int fields written in the order cheatType, unitReferenceIndex, rating, promotion,
		/// unitLevel, all through the ProudNet marshaler. Reordering the parameters reorders the
		/// wire fields.
		/// </summary>
		public bool CG_RequestInsertTestGameUnit(HostID remote, RmiContext rmiContext, int cheatType, int unitReferenceIndex, int rating, int promotion, int unitLevel)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestInsertTestGameUnit;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, cheatType);
			Nettention.Proud.Marshaler.Write(__msg, unitReferenceIndex);
			Nettention.Proud.Marshaler.Write(__msg, rating);
			Nettention.Proud.Marshaler.Write(__msg, promotion);
			Nettention.Proud.Marshaler.Write(__msg, unitLevel);
			
			HostID[] _remote_array = new HostID[ 1 ];
			_remote_array[0] = remote;
			return RmiSend(_remote_array, rmiContext, __msg, RmiName_CG_RequestInsertTestGameUnit, RmiID_CG_RequestInsertTestGameUnit);
		}
			
		/// <summary>
		/// Array form of the same five-int layout. Its writes must stay in step with the
		/// single-target overload.
		/// </summary>
		public bool CG_RequestInsertTestGameUnit(HostID[] remotes, RmiContext rmiContext, int cheatType, int unitReferenceIndex, int rating, int promotion, int unitLevel)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestInsertTestGameUnit;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, cheatType);
			Nettention.Proud.Marshaler.Write(__msg, unitReferenceIndex);
			Nettention.Proud.Marshaler.Write(__msg, rating);
			Nettention.Proud.Marshaler.Write(__msg, promotion);
			Nettention.Proud.Marshaler.Write(__msg, unitLevel);
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestInsertTestGameUnit, RmiID_CG_RequestInsertTestGameUnit);
		}

		const RmiID RmiID_CG_RequestOwnGameUnitList = (RmiID)15025;
		/// <summary>
		/// Takes no arguments: the message body is only the ID, so the receiver identifies the
		/// request from the ID alone.
		/// </summary>
		public bool CG_RequestOwnGameUnitList(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestOwnGameUnitList;
			__msg.Write(__msg_id);
			
			HostID[] _remote_array = new HostID[ 1 ];
			_remote_array[0] = remote;
			return RmiSend(_remote_array, rmiContext, __msg, RmiName_CG_RequestOwnGameUnitList, RmiID_CG_RequestOwnGameUnitList);
		}
			
		/// <summary>
		/// Array form of the ID-only message. It differs from the single-target overload only in
		/// passing remotes through unchanged.
		/// </summary>
		public bool CG_RequestOwnGameUnitList(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestOwnGameUnitList;
			__msg.Write(__msg_id);
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestOwnGameUnitList, RmiID_CG_RequestOwnGameUnitList);
		}

		const RmiID RmiID_CG_RequestGameUnitSafeLockToggle = (RmiID)15026;
		/// <summary>
		/// Only one Guid follows the ID. It is written through the ProudNet marshaler, as are the
		/// other standalone Guids in this file.
		/// </summary>
		public bool CG_RequestGameUnitSafeLockToggle(HostID remote, RmiContext rmiContext, System.Guid unitUUID)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestGameUnitSafeLockToggle;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, unitUUID);
			
			HostID[] _remote_array = new HostID[ 1 ];
			_remote_array[0] = remote;
			return RmiSend(_remote_array, rmiContext, __msg, RmiName_CG_RequestGameUnitSafeLockToggle, RmiID_CG_RequestGameUnitSafeLockToggle);
		}
			
		/// <summary>
		/// Array form: ID then unitUUID, the same two writes as above.
		/// </summary>
		public bool CG_RequestGameUnitSafeLockToggle(HostID[] remotes, RmiContext rmiContext, System.Guid unitUUID)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestGameUnitSafeLockToggle;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, unitUUID);
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGameUnitSafeLockToggle, RmiID_CG_RequestGameUnitSafeLockToggle);
		}

		const RmiID RmiID_CG_RequestGameUnitEnhance = (RmiID)15027;
		/// <summary>
		/// Body order is targetUUID, materialList, specialtyType, specialtyValue. The list comes
		/// before the specialty pair, so the list's encoding decides where specialtyType begins in
		/// the stream.
		/// </summary>
		public bool CG_RequestGameUnitEnhance(HostID remote, RmiContext rmiContext, System.Guid targetUUID, System.Collections.Generic.List<System.Guid> materialList, PacketSpecialtyType specialtyType, int specialtyValue)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestGameUnitEnhance;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, targetUUID);
			// Guid lists go through the EvvaTec marshaler. How a null or empty list is encoded is
			// decided by that marshaler, not by this method.
			EvvaTec.Marshaler.Write(__msg, materialList);
			// specialtyType goes through the EvvaTec marshaler while its paired int specialtyValue
			// goes through ProudNet. The same split appears in the promote, active skill enhance
			// and equipment install calls.
			EvvaTec.Marshaler.Write(__msg, specialtyType);
			Nettention.Proud.Marshaler.Write(__msg, specialtyValue);
			
			HostID[] _remote_array = new HostID[ 1 ];
			_remote_array[0] = remote;
			return RmiSend(_remote_array, rmiContext, __msg, RmiName_CG_RequestGameUnitEnhance, RmiID_CG_RequestGameUnitEnhance);
		}
			
		/// <summary>
		/// Array form with the same four writes in the same order. Both overloads share
		/// RmiID_CG_RequestGameUnitEnhance, so their layouts must match.
		/// </summary>
		public bool CG_RequestGameUnitEnhance(HostID[] remotes, RmiContext rmiContext, System.Guid targetUUID, System.Collections.Generic.List<System.Guid> materialList, PacketSpecialtyType specialtyType, int specialtyValue)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestGameUnitEnhance;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, targetUUID);
			EvvaTec.Marshaler.Write(__msg, materialList);
			EvvaTec.Marshaler.Write(__msg, specialtyType);
			Nettention.Proud.Marshaler.Write(__msg, specialtyValue);
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGameUnitEnhance, RmiID_CG_RequestGameUnitEnhance);
		}

		const RmiID RmiID_CG_RequestGameUnitEvolve = (RmiID)15028;
		/// <summary>
		/// Same target-plus-material-list shape as the enhance call but without the specialty pair,
		/// so the body ends right after the list.
		/// </summary>
		public bool CG_RequestGameUnitEvolve(HostID remote, RmiContext rmiContext, System.Guid targetUUID, System.Collections.Generic.List<System.Guid> materialList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestGameUnitEvolve;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, targetUUID);
			EvvaTec.Marshaler.Write(__msg, materialList);
			
			HostID[] _remote_array = new HostID[ 1 ];
			_remote_array[0] = remote;
			return RmiSend(_remote_array, rmiContext, __msg, RmiName_CG_RequestGameUnitEvolve, RmiID_CG_RequestGameUnitEvolve);
		}
			
		/// <summary>
		/// Array form: targetUUID then materialList, matching the single-target overload.
		/// </summary>
		public bool CG_RequestGameUnitEvolve(HostID[] remotes, RmiContext rmiContext, System.Guid targetUUID, System.Collections.Generic.List<System.Guid> materialList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestGameUnitEvolve;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, targetUUID);
			EvvaTec.Marshaler.Write(__msg, materialList);
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGameUnitEvolve, RmiID_CG_RequestGameUnitEvolve);
		}

		const RmiID RmiID_CG_RequestGameUnitPromote = (RmiID)15029;
		/// <summary>
		/// The target Guid is followed by the specialty pair. No material list is written for this
		/// call, unlike enhance and evolve.
		/// </summary>
		public bool CG_RequestGameUnitPromote(HostID remote, RmiContext rmiContext, System.Guid targetUUID, PacketSpecialtyType specialtyType, int specialtyValue)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestGameUnitPromote;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, targetUUID);
			EvvaTec.Marshaler.Write(__msg, specialtyType);
			Nettention.Proud.Marshaler.Write(__msg, specialtyValue);
			
			HostID[] _remote_array = new HostID[ 1 ];
			_remote_array[0] = remote;
			return RmiSend(_remote_array, rmiContext, __msg, RmiName_CG_RequestGameUnitPromote, RmiID_CG_RequestGameUnitPromote);
		}
			
		/// <summary>
		/// Array form of the Guid-plus-specialty body, written in the same order.
		/// </summary>
		public bool CG_RequestGameUnitPromote(HostID[] remotes, RmiContext rmiContext, System.Guid targetUUID, PacketSpecialtyType specialtyType, int specialtyValue)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestGameUnitPromote;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, targetUUID);
			EvvaTec.Marshaler.Write(__msg, specialtyType);
			Nettention.Proud.Marshaler.Write(__msg, specialtyValue);
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGameUnitPromote, RmiID_CG_RequestGameUnitPromote);
		}

		const RmiID RmiID_CG_RequestGameUnitCombine = (RmiID)15030;
		/// <summary>
		/// The two material Guids are written in argument order. Swapping materialUUID1 and
		/// materialUUID2 at the call site changes which one the receiver reads first.
		/// </summary>
		public bool CG_RequestGameUnitCombine(HostID remote, RmiContext rmiContext, System.Guid materialUUID1, System.Guid materialUUID2)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestGameUnitCombine;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, materialUUID1);
			Nettention.Proud.Marshaler.Write(__msg, materialUUID2);
			
			HostID[] _remote_array = new HostID[ 1 ];
			_remote_array[0] = remote;
			return RmiSend(_remote_array, rmiContext, __msg, RmiName_CG_RequestGameUnitCombine, RmiID_CG_RequestGameUnitCombine);
		}
			
		/// <summary>
		/// Array form; the two Guids keep the same order as in the single-target overload.
		/// </summary>
		public bool CG_RequestGameUnitCombine(HostID[] remotes, RmiContext rmiContext, System.Guid materialUUID1, System.Guid materialUUID2)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestGameUnitCombine;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, materialUUID1);
			Nettention.Proud.Marshaler.Write(__msg, materialUUID2);
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGameUnitCombine, RmiID_CG_RequestGameUnitCombine);
		}

		const RmiID RmiID_CG_RequestGameUnitPassiveSkillMerge = (RmiID)15031;
		/// <summary>
		/// baseUnitUUID is written before materialUnitUUID. Both are plain Guids with nothing else
		/// marking their roles, so the receiver can tell them apart only by position.
		/// </summary>
		public bool CG_RequestGameUnitPassiveSkillMerge(HostID remote, RmiContext rmiContext, System.Guid baseUnitUUID, System.Guid materialUnitUUID)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestGameUnitPassiveSkillMerge;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, baseUnitUUID);
			Nettention.Proud.Marshaler.Write(__msg, materialUnitUUID);
			
			HostID[] _remote_array = new HostID[ 1 ];
			_remote_array[0] = remote;
			return RmiSend(_remote_array, rmiContext, __msg, RmiName_CG_RequestGameUnitPassiveSkillMerge, RmiID_CG_RequestGameUnitPassiveSkillMerge);
		}
			
		/// <summary>
		/// Array form with the base Guid first and the material Guid second, as above.
		/// </summary>
		public bool CG_RequestGameUnitPassiveSkillMerge(HostID[] remotes, RmiContext rmiContext, System.Guid baseUnitUUID, System.Guid materialUnitUUID)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestGameUnitPassiveSkillMerge;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, baseUnitUUID);
			Nettention.Proud.Marshaler.Write(__msg, materialUnitUUID);
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGameUnitPassiveSkillMerge, RmiID_CG_RequestGameUnitPassiveSkillMerge);
		}

		const RmiID RmiID_CG_RequestGameUnitPassiveSkillReset = (RmiID)15032;
		/// <summary>
		/// Passive skill reset. The slot is a Soul_PassiveSkill_Pos value written by the EvvaTec
		/// marshaler after the unit Guid.
		/// </summary>
		public bool CG_RequestGameUnitPassiveSkillReset(HostID remote, RmiContext rmiContext, System.Guid unitUUID, Soul_PassiveSkill_Pos unitSkillPosition)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestGameUnitPassiveSkillReset;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, unitUUID);
			EvvaTec.Marshaler.Write(__msg, unitSkillPosition);
			
			HostID[] _remote_array = new HostID[ 1 ];
			_remote_array[0] = remote;
			return RmiSend(_remote_array, rmiContext, __msg, RmiName_CG_RequestGameUnitPassiveSkillReset, RmiID_CG_RequestGameUnitPassiveSkillReset);
		}
			
		/// <summary>
		/// Array form; the slot is written with the same EvvaTec call as the single-target
		/// overload, right after the Guid.
		/// </summary>
		public bool CG_RequestGameUnitPassiveSkillReset(HostID[] remotes, RmiContext rmiContext, System.Guid unitUUID, Soul_PassiveSkill_Pos unitSkillPosition)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestGameUnitPassiveSkillReset;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, unitUUID);
			EvvaTec.Marshaler.Write(__msg, unitSkillPosition);
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGameUnitPassiveSkillReset, RmiID_CG_RequestGameUnitPassiveSkillReset);
		}

		const RmiID RmiID_CG_RequestGameUnitActiveSkillEnhance = (RmiID)15033;
		/// <summary>
		/// The body is unitUUID, unitSkillPosition, specialtyType, specialtyValue. The slot here is
		/// a Soul_ActiveSkill_Pos, not the passive slot type used by the reset call, so the EvvaTec
		/// overload chosen differs from the reset call's.
		/// </summary>
		public bool CG_RequestGameUnitActiveSkillEnhance(HostID remote, RmiContext rmiContext, System.Guid unitUUID, Soul_ActiveSkill_Pos unitSkillPosition, PacketSpecialtyType specialtyType, int specialtyValue)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestGameUnitActiveSkillEnhance;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, unitUUID);
			EvvaTec.Marshaler.Write(__msg, unitSkillPosition);
			EvvaTec.Marshaler.Write(__msg, specialtyType);
			Nettention.Proud.Marshaler.Write(__msg, specialtyValue);
			
			HostID[] _remote_array = new HostID[ 1 ];
			_remote_array[0] = remote;
			return RmiSend(_remote_array, rmiContext, __msg, RmiName_CG_RequestGameUnitActiveSkillEnhance, RmiID_CG_RequestGameUnitActiveSkillEnhance);
		}
			
		/// <summary>
		/// Array form of the four-field body, written in the same order as the single-target
		/// overload.
		/// </summary>
		public bool CG_RequestGameUnitActiveSkillEnhance(HostID[] remotes, RmiContext rmiContext, System.Guid unitUUID, Soul_ActiveSkill_Pos unitSkillPosition, PacketSpecialtyType specialtyType, int specialtyValue)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestGameUnitActiveSkillEnhance;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, unitUUID);
			EvvaTec.Marshaler.Write(__msg, unitSkillPosition);
			EvvaTec.Marshaler.Write(__msg, specialtyType);
			Nettention.Proud.Marshaler.Write(__msg, specialtyValue);
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGameUnitActiveSkillEnhance, RmiID_CG_RequestGameUnitActiveSkillEnhance);
		}

		const RmiID RmiID_CG_RequestGameUnitActiveSkillEnhanceMax = (RmiID)15034;
		/// <summary>
		/// Same unit Guid and active slot as the active skill enhance call, without the specialty
		/// pair, so the body ends after the slot.
		/// </summary>
		public bool CG_RequestGameUnitActiveSkillEnhanceMax(HostID remote, RmiContext rmiContext, System.Guid unitUUID, Soul_ActiveSkill_Pos unitSkillPosition)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestGameUnitActiveSkillEnhanceMax;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, unitUUID);
			EvvaTec.Marshaler.Write(__msg, unitSkillPosition);
			
			HostID[] _remote_array = new HostID[ 1 ];
			_remote_array[0] = remote;
			return RmiSend(_remote_array, rmiContext, __msg, RmiName_CG_RequestGameUnitActiveSkillEnhanceMax, RmiID_CG_RequestGameUnitActiveSkillEnhanceMax);
		}
			
		/// <summary>
		/// Array form: unitUUID then the active slot, matching the single-target overload.
		/// </summary>
		public bool CG_RequestGameUnitActiveSkillEnhanceMax(HostID[] remotes, RmiContext rmiContext, System.Guid unitUUID, Soul_ActiveSkill_Pos unitSkillPosition)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestGameUnitActiveSkillEnhanceMax;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, unitUUID);
			EvvaTec.Marshaler.Write(__msg, unitSkillPosition);
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGameUnitActiveSkillEnhanceMax, RmiID_CG_RequestGameUnitActiveSkillEnhanceMax);
		}

		const RmiID RmiID_CG_RequestOwnEquipmentList = (RmiID)15035;
		/// <summary>
		/// ID-only request, the same shape as the unit list request but under its own ID.
		/// </summary>
		public bool CG_RequestOwnEquipmentList(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestOwnEquipmentList;
			__msg.Write(__msg_id);
			
			HostID[] _remote_array = new HostID[ 1 ];
			_remote_array[0] = remote;
			return RmiSend(_remote_array, rmiContext, __msg, RmiName_CG_RequestOwnEquipmentList, RmiID_CG_RequestOwnEquipmentList);
		}
			
		/// <summary>
		/// Array form of the ID-only message.
		/// </summary>
		public bool CG_RequestOwnEquipmentList(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestOwnEquipmentList;
			__msg.Write(__msg_id);
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestOwnEquipmentList, RmiID_CG_RequestOwnEquipmentList);
		}

		const RmiID RmiID_CG_RequestInstallEquipment = (RmiID)15036;
		/// <summary>
		/// Two Guids, equipment first and target unit second, then the specialty pair split across
		/// the two marshalers.
		/// </summary>
		public bool CG_RequestInstallEquipment(HostID remote, RmiContext rmiContext, System.Guid equipmentUUID, System.Guid targetUnitUUID, PacketSpecialtyType specialtyType, int specialtyValue)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestInstallEquipment;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, equipmentUUID);
			Nettention.Proud.Marshaler.Write(__msg, targetUnitUUID);
			EvvaTec.Marshaler.Write(__msg, specialtyType);
			Nettention.Proud.Marshaler.Write(__msg, specialtyValue);
			
			HostID[] _remote_array = new HostID[ 1 ];
			_remote_array[0] = remote;
			return RmiSend(_remote_array, rmiContext, __msg, RmiName_CG_RequestInstallEquipment, RmiID_CG_RequestInstallEquipment);
		}
			
		/// <summary>
		/// Array form of the same four writes. A reorder here without the same change in the
		/// single-target overload would give this ID two layouts.
		/// </summary>
		public bool CG_RequestInstallEquipment(HostID[] remotes, RmiContext rmiContext, System.Guid equipmentUUID, System.Guid targetUnitUUID, PacketSpecialtyType specialtyType, int specialtyValue)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestInstallEquipment;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, equipmentUUID);
			Nettention.Proud.Marshaler.Write(__msg, targetUnitUUID);
			EvvaTec.Marshaler.Write(__msg, specialtyType);
			Nettention.Proud.Marshaler.Write(__msg, specialtyValue);
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestInstallEquipment, RmiID_CG_RequestInstallEquipment);
		}

		const RmiID RmiID_CG_RequestUninstallEquipment = (RmiID)15037;
		/// <summary>
		/// The install call's first two fields without the specialty pair: equipmentUUID, then
		/// targetUnitUUID.
		/// </summary>
		public bool CG_RequestUninstallEquipment(HostID remote, RmiContext rmiContext, System.Guid equipmentUUID, System.Guid targetUnitUUID)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestUninstallEquipment;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, equipmentUUID);
			Nettention.Proud.Marshaler.Write(__msg, targetUnitUUID);
			
			HostID[] _remote_array = new HostID[ 1 ];
			_remote_array[0] = remote;
			return RmiSend(_remote_array, rmiContext, __msg, RmiName_CG_RequestUninstallEquipment, RmiID_CG_RequestUninstallEquipment);
		}
			
		/// <summary>
		/// Array form; same two Guids in the same order.
		/// </summary>
		public bool CG_RequestUninstallEquipment(HostID[] remotes, RmiContext rmiContext, System.Guid equipmentUUID, System.Guid targetUnitUUID)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestUninstallEquipment;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, equipmentUUID);
			Nettention.Proud.Marshaler.Write(__msg, targetUnitUUID);
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestUninstallEquipment, RmiID_CG_RequestUninstallEquipment);
		}

		const RmiID RmiID_CG_RequestEnhanceEquipment = (RmiID)15038;
		/// <summary>
		/// Two Guids are followed by isEquiped and itemIdx, all through the ProudNet marshaler. The
		/// bool sits as its own field between the second Guid and the int.
		/// </summary>
		public bool CG_RequestEnhanceEquipment(HostID remote, RmiContext rmiContext, System.Guid equipmentUUID, System.Guid targetUnitUUID, bool isEquiped, int itemIdx)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestEnhanceEquipment;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, equipmentUUID);
			Nettention.Proud.Marshaler.Write(__msg, targetUnitUUID);
			Nettention.Proud.Marshaler.Write(__msg, isEquiped);
			Nettention.Proud.Marshaler.Write(__msg, itemIdx);
			
			HostID[] _remote_array = new HostID[ 1 ];
			_remote_array[0] = remote;
			return RmiSend(_remote_array, rmiContext, __msg, RmiName_CG_RequestEnhanceEquipment, RmiID_CG_RequestEnhanceEquipment);
		}
			
		/// <summary>
		/// Array form; the four fields are written in the same order as the single-target overload.
		/// </summary>
		public bool CG_RequestEnhanceEquipment(HostID[] remotes, RmiContext rmiContext, System.Guid equipmentUUID, System.Guid targetUnitUUID, bool isEquiped, int itemIdx)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestEnhanceEquipment;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, equipmentUUID);
			Nettention.Proud.Marshaler.Write(__msg, targetUnitUUID);
			Nettention.Proud.Marshaler.Write(__msg, isEquiped);
			Nettention.Proud.Marshaler.Write(__msg, itemIdx);
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestEnhanceEquipment, RmiID_CG_RequestEnhanceEquipment);
		}

		const RmiID RmiID_CG_RequestSmeltingEquipment = (RmiID)15039;
		/// <summary>
		/// Here the Guid list sits in the middle of the body, between equipmentUUID and
		/// targetUnitUUID, unlike the unit evolve call where the list comes last.
		/// </summary>
		public bool CG_RequestSmeltingEquipment(HostID remote, RmiContext rmiContext, System.Guid equipmentUUID, System.Collections.Generic.List<System.Guid> matrialUnitList, System.Guid targetUnitUUID, bool isEquiped)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestSmeltingEquipment;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, equipmentUUID);
			// matrialUnitList goes through EvvaTec while the Guids around it use ProudNet.
			// targetUnitUUID and isEquiped can only be read after the list, so both sides must
			// agree on how the list is encoded.
			EvvaTec.Marshaler.Write(__msg, matrialUnitList);
			Nettention.Proud.Marshaler.Write(__msg, targetUnitUUID);
			Nettention.Proud.Marshaler.Write(__msg, isEquiped);
			
			HostID[] _remote_array = new HostID[ 1 ];
			_remote_array[0] = remote;
			return RmiSend(_remote_array, rmiContext, __msg, RmiName_CG_RequestSmeltingEquipment, RmiID_CG_RequestSmeltingEquipment);
		}
			
		/// <summary>
		/// Array form with the list again between the two Guids, followed by isEquiped.
		/// </summary>
		public bool CG_RequestSmeltingEquipment(HostID[] remotes, RmiContext rmiContext, System.Guid equipmentUUID, System.Collections.Generic.List<System.Guid> matrialUnitList, System.Guid targetUnitUUID, bool isEquiped)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestSmeltingEquipment;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, equipmentUUID);
			EvvaTec.Marshaler.Write(__msg, matrialUnitList);
			Nettention.Proud.Marshaler.Write(__msg, targetUnitUUID);
			Nettention.Proud.Marshaler.Write(__msg, isEquiped);
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestSmeltingEquipment, RmiID_CG_RequestSmeltingEquipment);
		}

		const RmiID RmiID_CG_RequestPromotionEquipment = (RmiID)15040;
		/// <summary>
		/// bPremium is written second, between the two Guids, not next to isEquiped at the end. The
		/// parameter order is the field order, so moving a parameter moves its field.
		/// </summary>
		public bool CG_RequestPromotionEquipment(HostID remote, RmiContext rmiContext, System.Guid equipmentUUID, bool bPremium, System.Guid targetUnitUUID, bool isEquiped)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestPromotionEquipment;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, equipmentUUID);
			Nettention.Proud.Marshaler.Write(__msg, bPremium);
			Nettention.Proud.Marshaler.Write(__msg, targetUnitUUID);
			Nettention.Proud.Marshaler.Write(__msg, isEquiped);
			
			HostID[] _remote_array = new HostID[ 1 ];
			_remote_array[0] = remote;
			return RmiSend(_remote_array, rmiContext, __msg, RmiName_CG_RequestPromotionEquipment, RmiID_CG_RequestPromotionEquipment);
		}
			
		/// <summary>
		/// Array form: equipmentUUID, bPremium, targetUnitUUID, isEquiped, built once and sent to
		/// every host in remotes.
		/// </summary>
		public bool CG_RequestPromotionEquipment(HostID[] remotes, RmiContext rmiContext, System.Guid equipmentUUID, bool bPremium, System.Guid targetUnitUUID, bool isEquiped)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			RmiID __msg_id = RmiID_CG_RequestPromotionEquipment;
			__msg.Write(__msg_id);
			Nettention.Proud.Marshaler.Write(__msg, equipmentUUID);
			Nettention.Proud.Marshaler.Write(__msg, bPremium);
			Nettention.Proud.Marshaler.Write(__msg, targetUnitUUID);
			Nettention.Proud.Marshaler.Write(__msg, isEquiped);
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestPromotionEquipment, RmiID_CG_RequestPromotionEquipment);
		}
	}

}
