/*
 * Serializes and sends ProudNet remote calls, here the OK and Cancel replies named for mail, hero,
 * quest and hero stage requests, each under its own RMI ID. Every method creates a fresh Message,
 * copies the packet mode from core, writes the RMI ID and then each argument in parameter order,
 * and returns the bool that RmiSend gives back. IDs 17125 to 17146 pair each OK reply on an odd ID
 * with its Cancel reply on the next even ID, and every Cancel carries only a PacketError. Most
 * replies have two overloads: one takes a single HostID and wraps it in a one-element array, and
 * one passes an array of HostIDs through unchanged. CG_RequestMailCheckOK has only the array form,
 * and any receiver must read the fields back in the same order with matching marshalers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Nettention.Proud;

namespace PrireNia
{
	public partial class Proxy : Nettention.Proud.RmiProxy
	{
		#region RMI Proxy

		/// <summary>
		/// Only an array-of-hosts overload exists for this call, so a caller with one HostID must
		/// build the array itself, for example new[] { host }, unlike every other reply in this
		/// class section.
		/// </summary>
		public bool CG_RequestMailCheckOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,int totalMailCount )
		{
			// A new Message per call keeps one reply's bytes out of another's; the writes below
			// append to it in order, so the RMI ID comes first and totalMailCount right after it.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// The packet mode is read from core on every call rather than stored, so a change to
			// core's mode takes effect on the next reply built; the same two opening lines start
			// every method here.
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			// The ID 17125 appears twice, here for the message body and again as the last argument
			// to RmiSend; both must change together, or the ID inside the message and the ID given
			// to RmiSend would disagree.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17125);
			// Writing the ID before any argument puts it at the head of the message; moving an
			// argument Write above it would shift every value the receiver reads.
			__msg.Write(__rmiID);
			// Built-in types go through Nettention.Proud.Marshaler, and game types such as
			// PacketError go through EvvaTec.Marshaler. The writer for each argument must match
			// the reader on the client.
			Nettention.Proud.Marshaler.Write(__msg, totalMailCount);
			// RmiSend's bool is returned as is, with no retry or check in this method, so a false
			// result is left for the caller to handle.
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestMailCheckOK, (Nettention.Proud.RmiID)(17125));
		}

		/// <summary>
		/// Single-host Cancel overload for 17126: it serializes only the PacketError, then wraps
		/// remote in a one-element array and hands it to RmiSend just as the array overload below
		/// does.
		/// </summary>
		public bool CG_RequestMailCheckCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,PacketError error )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17126);
			__msg.Write(__rmiID);
			// The error is the whole payload, so the Cancel message is the ID 17126 followed by
			// the serialized PacketError and nothing else.
			EvvaTec.Marshaler.Write(__msg, error);
			// A new one-element array is allocated on each call; with remote set to a host h,
			// __remotes becomes { h } of length 1, letting RmiSend take the same array path as the
			// multi-host overload.
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestMailCheckCancel, (Nettention.Proud.RmiID)(17126));
		}

		/// <summary>
		/// Array overload for the same ID 17126; it writes the same bytes as the single-host
		/// version, so both must be edited together whenever the payload changes.
		/// </summary>
		public bool CG_RequestMailCheckCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,PacketError error )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17126);
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestMailCheckCancel, (Nettention.Proud.RmiID)(17126));
		}

		/// <summary>
		/// Reply 17127 carries two fields in fixed order, the Guid list and then allData; the
		/// receiver must read them back in exactly that order.
		/// </summary>
		public bool CG_RequestMailConfirmAllOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,List<Guid> deleteUUIDList ,MailConfirmAllData allData )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17127);
			__msg.Write(__rmiID);
			// The list goes through EvvaTec.Marshaler. The message cannot describe an empty list
			// or a null one unless that marshaler handles it.
			EvvaTec.Marshaler.Write(__msg, deleteUUIDList);
			// allData is appended after the list, so the list's serialized length decides where
			// allData starts in the message; a change to how either is marshaled shifts what the
			// receiver reads for allData.
			EvvaTec.Marshaler.Write(__msg, allData);
			// Wrapping happens only after the payload is complete, so the message bytes are
			// identical to those of the array overload below.
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestMailConfirmAllOK, (Nettention.Proud.RmiID)(17127));
		}

		/// <summary>
		/// Same two fields and order as the single-host overload above; only the target list
		/// differs.
		/// </summary>
		public bool CG_RequestMailConfirmAllOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,List<Guid> deleteUUIDList ,MailConfirmAllData allData )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17127);
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, deleteUUIDList);
			EvvaTec.Marshaler.Write(__msg, allData);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestMailConfirmAllOK, (Nettention.Proud.RmiID)(17127));
		}

		/// <summary>
		/// Cancel for 17127 on the next even ID, 17128, with the same PacketError-only payload as
		/// the other Cancel replies.
		/// </summary>
		public bool CG_RequestMailConfirmAllCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,PacketError error )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17128);
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestMailConfirmAllCancel, (Nettention.Proud.RmiID)(17128));
		}

		public bool CG_RequestMailConfirmAllCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,PacketError error )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17128);
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestMailConfirmAllCancel, (Nettention.Proud.RmiID)(17128));
		}

		/// <summary>
		/// Reply 17129 mixes marshalers: the HeroInfo list goes through EvvaTec.Marshaler while
		/// currentHeroRepIndex goes through Nettention.Proud.Marshaler as an Int32.
		/// </summary>
		public bool CG_RequestOwnHeroListOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,List<HeroInfo> heroInfoList ,Int32 currentHeroRepIndex )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17129);
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, heroInfoList);
			// The index follows the list, so it is read only after the whole list; for three
			// heroes and index 2 the message holds the ID 17129, then the list, then the Int32 2.
			Nettention.Proud.Marshaler.Write(__msg, currentHeroRepIndex);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestOwnHeroListOK, (Nettention.Proud.RmiID)(17129));
		}

		/// <summary>
		/// Array counterpart of 17129 with the same write order, list first and index second.
		/// </summary>
		public bool CG_RequestOwnHeroListOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,List<HeroInfo> heroInfoList ,Int32 currentHeroRepIndex )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17129);
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, heroInfoList);
			Nettention.Proud.Marshaler.Write(__msg, currentHeroRepIndex);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestOwnHeroListOK, (Nettention.Proud.RmiID)(17129));
		}

		/// <summary>
		/// Cancel 17130 for the hero list reply; its payload layout after the ID is the same
		/// PacketError-only form as 17126 and 17128.
		/// </summary>
		public bool CG_RequestOwnHeroListCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,PacketError error )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17130);
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestOwnHeroListCancel, (Nettention.Proud.RmiID)(17130));
		}

		public bool CG_RequestOwnHeroListCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,PacketError error )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17130);
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestOwnHeroListCancel, (Nettention.Proud.RmiID)(17130));
		}

		/// <summary>
		/// Reply 17131 holds only currentHeroRepIndex, written with the Proud marshaler as in
		/// 17129, so both replies encode that index the same way.
		/// </summary>
		public bool CG_RequestHeroEquipOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,Int32 currentHeroRepIndex )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17131);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, currentHeroRepIndex);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestHeroEquipOK, (Nettention.Proud.RmiID)(17131));
		}

		public bool CG_RequestHeroEquipOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,Int32 currentHeroRepIndex )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17131);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, currentHeroRepIndex);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestHeroEquipOK, (Nettention.Proud.RmiID)(17131));
		}

		/// <summary>
		/// Cancel 17132 pairs with 17131; like every Cancel here it writes the PacketError through
		/// EvvaTec.Marshaler.
		/// </summary>
		public bool CG_RequestHeroEquipCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,PacketError error )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17132);
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestHeroEquipCancel, (Nettention.Proud.RmiID)(17132));
		}

		public bool CG_RequestHeroEquipCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,PacketError error )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17132);
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestHeroEquipCancel, (Nettention.Proud.RmiID)(17132));
		}

		/// <summary>
		/// Reply with the currently equipped hero, RMI 17133. It holds one HeroInfo, serialized by
		/// EvvaTec.Marshaler.
		/// </summary>
		public bool CG_RequestCurrentEquippedHeroOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,HeroInfo currentHeroInfo )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17133);
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, currentHeroInfo);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestCurrentEquippedHeroOK, (Nettention.Proud.RmiID)(17133));
		}

		/// <summary>
		/// Array overload of 17133; the payload is the same single HeroInfo.
		/// </summary>
		public bool CG_RequestCurrentEquippedHeroOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,HeroInfo currentHeroInfo )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17133);
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, currentHeroInfo);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestCurrentEquippedHeroOK, (Nettention.Proud.RmiID)(17133));
		}

		/// <summary>
		/// Cancel 17134 pairs with 17133 and carries only the PacketError.
		/// </summary>
		public bool CG_RequestCurrentEquippedHeroCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,PacketError error )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17134);
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestCurrentEquippedHeroCancel, (Nettention.Proud.RmiID)(17134));
		}

		public bool CG_RequestCurrentEquippedHeroCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,PacketError error )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17134);
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestCurrentEquippedHeroCancel, (Nettention.Proud.RmiID)(17134));
		}

		/// <summary>
		/// Reply 17135 carries one HeroQuestInfo through EvvaTec.Marshaler, laid out like 17133 but
		/// with a different payload type.
		/// </summary>
		public bool CG_RequestCurrentHeroQuestInfoOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,HeroQuestInfo heroQuestInfo )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17135);
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, heroQuestInfo);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestCurrentHeroQuestInfoOK, (Nettention.Proud.RmiID)(17135));
		}

		public bool CG_RequestCurrentHeroQuestInfoOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,HeroQuestInfo heroQuestInfo )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17135);
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, heroQuestInfo);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestCurrentHeroQuestInfoOK, (Nettention.Proud.RmiID)(17135));
		}

		/// <summary>
		/// Cancel 17136 pairs with 17135 and has the same PacketError-only layout.
		/// </summary>
		public bool CG_RequestCurrentHeroQuestInfoCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,PacketError error )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17136);
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestCurrentHeroQuestInfoCancel, (Nettention.Proud.RmiID)(17136));
		}

		public bool CG_RequestCurrentHeroQuestInfoCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,PacketError error )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17136);
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestCurrentHeroQuestInfoCancel, (Nettention.Proud.RmiID)(17136));
		}

		/// <summary>
		/// Reply 17137 sends only questIndex, an Int32 written with the Proud marshaler.
		/// </summary>
		public bool CG_RequestCurrentHeroQuestAcceptOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,Int32 questIndex )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17137);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, questIndex);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestCurrentHeroQuestAcceptOK, (Nettention.Proud.RmiID)(17137));
		}

		public bool CG_RequestCurrentHeroQuestAcceptOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,Int32 questIndex )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17137);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, questIndex);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestCurrentHeroQuestAcceptOK, (Nettention.Proud.RmiID)(17137));
		}

		/// <summary>
		/// Cancel 17138 pairs with 17137.
		/// </summary>
		public bool CG_RequestCurrentHeroQuestAcceptCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,PacketError error )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17138);
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestCurrentHeroQuestAcceptCancel, (Nettention.Proud.RmiID)(17138));
		}

		public bool CG_RequestCurrentHeroQuestAcceptCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,PacketError error )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17138);
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestCurrentHeroQuestAcceptCancel, (Nettention.Proud.RmiID)(17138));
		}

		/// <summary>
		/// Reply 17139 writes four fields in this order: questIndex, conditionValue1,
		/// conditionValue2, then isCleared, all through the Proud marshaler.
		/// </summary>
		public bool CG_RequestCurrentHeroQuestStatusUpdateOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,Int32 questIndex ,Int32 conditionValue1 ,Int32 conditionValue2 ,Boolean isCleared )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17139);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, questIndex);
			// conditionValue1 and conditionValue2 are both Int32, so swapping these two lines
			// still compiles but would swap the values on the receiving side; for questIndex 5
			// with values 3 and 10 the body reads 5, 3, 10, then the bool.
			Nettention.Proud.Marshaler.Write(__msg, conditionValue1);
			Nettention.Proud.Marshaler.Write(__msg, conditionValue2);
			// isCleared is written last, after the three Int32 values, so the receiver finds it
			// only after reading all three.
			Nettention.Proud.Marshaler.Write(__msg, isCleared);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestCurrentHeroQuestStatusUpdateOK, (Nettention.Proud.RmiID)(17139));
		}

		/// <summary>
		/// Array overload of 17139 with the same four-field order; the two overloads must change
		/// together.
		/// </summary>
		public bool CG_RequestCurrentHeroQuestStatusUpdateOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,Int32 questIndex ,Int32 conditionValue1 ,Int32 conditionValue2 ,Boolean isCleared )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17139);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, questIndex);
			Nettention.Proud.Marshaler.Write(__msg, conditionValue1);
			Nettention.Proud.Marshaler.Write(__msg, conditionValue2);
			Nettention.Proud.Marshaler.Write(__msg, isCleared);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestCurrentHeroQuestStatusUpdateOK, (Nettention.Proud.RmiID)(17139));
		}

		/// <summary>
		/// Cancel 17140 pairs with 17139 and carries only the PacketError.
		/// </summary>
		public bool CG_RequestCurrentHeroQuestStatusUpdateCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,PacketError error )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17140);
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestCurrentHeroQuestStatusUpdateCancel, (Nettention.Proud.RmiID)(17140));
		}

		public bool CG_RequestCurrentHeroQuestStatusUpdateCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,PacketError error )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17140);
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestCurrentHeroQuestStatusUpdateCancel, (Nettention.Proud.RmiID)(17140));
		}

		/// <summary>
		/// Reply 17141 has the most fields in this class section: two bools through the Proud
		/// marshaler, then the SByte list and two ItemResultInfo values through EvvaTec.Marshaler.
		/// </summary>
		public bool CG_RequestCurrentHeroQuestRewardOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,Boolean isRewarded ,Boolean isAwaken ,List<SByte> awakenSlotList ,ItemResultInfo iteminfo1 ,ItemResultInfo iteminfo2 )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17141);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, isRewarded);
			Nettention.Proud.Marshaler.Write(__msg, isAwaken);
			// awakenSlotList sits between the bools and the item infos, so its serialized length
			// sets where iteminfo1 begins; the list is written whatever isAwaken holds, since
			// nothing here checks that flag.
			EvvaTec.Marshaler.Write(__msg, awakenSlotList);
			EvvaTec.Marshaler.Write(__msg, iteminfo1);
			// iteminfo1 and iteminfo2 share the type ItemResultInfo, so only the order of these
			// two lines keeps them apart; reversing them compiles but swaps the items for the
			// receiver.
			EvvaTec.Marshaler.Write(__msg, iteminfo2);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestCurrentHeroQuestRewardOK, (Nettention.Proud.RmiID)(17141));
		}

		/// <summary>
		/// Array overload of 17141 with the same five-field order.
		/// </summary>
		public bool CG_RequestCurrentHeroQuestRewardOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,Boolean isRewarded ,Boolean isAwaken ,List<SByte> awakenSlotList ,ItemResultInfo iteminfo1 ,ItemResultInfo iteminfo2 )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17141);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, isRewarded);
			Nettention.Proud.Marshaler.Write(__msg, isAwaken);
			EvvaTec.Marshaler.Write(__msg, awakenSlotList);
			EvvaTec.Marshaler.Write(__msg, iteminfo1);
			EvvaTec.Marshaler.Write(__msg, iteminfo2);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestCurrentHeroQuestRewardOK, (Nettention.Proud.RmiID)(17141));
		}

		/// <summary>
		/// Cancel 17142 pairs with 17141.
		/// </summary>
		public bool CG_RequestCurrentHeroQuestRewardCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,PacketError error )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17142);
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestCurrentHeroQuestRewardCancel, (Nettention.Proud.RmiID)(17142));
		}

		public bool CG_RequestCurrentHeroQuestRewardCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,PacketError error )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17142);
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestCurrentHeroQuestRewardCancel, (Nettention.Proud.RmiID)(17142));
		}

		/// <summary>
		/// Reply 17143 writes area and stage as Int32 values, then staminaInfo through
		/// EvvaTec.Marshaler; since area and stage share a type, the compiler cannot catch them
		/// being swapped.
		/// </summary>
		public bool CG_RequestHeroStageStartOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,Int32 area ,Int32 stage ,StaminaInfo staminaInfo )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17143);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, area);
			Nettention.Proud.Marshaler.Write(__msg, stage);
			// staminaInfo comes last, after the two fixed-size Int32 values.
			EvvaTec.Marshaler.Write(__msg, staminaInfo);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestHeroStageStartOK, (Nettention.Proud.RmiID)(17143));
		}

		public bool CG_RequestHeroStageStartOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,Int32 area ,Int32 stage ,StaminaInfo staminaInfo )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17143);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, area);
			Nettention.Proud.Marshaler.Write(__msg, stage);
			EvvaTec.Marshaler.Write(__msg, staminaInfo);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestHeroStageStartOK, (Nettention.Proud.RmiID)(17143));
		}

		/// <summary>
		/// Cancel 17144 pairs with 17143.
		/// </summary>
		public bool CG_RequestHeroStageStartCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,PacketError error )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17144);
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestHeroStageStartCancel, (Nettention.Proud.RmiID)(17144));
		}

		public bool CG_RequestHeroStageStartCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,PacketError error )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17144);
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestHeroStageStartCancel, (Nettention.Proud.RmiID)(17144));
		}

		/// <summary>
		/// Reply 17145 holds only isCleared as a bool and is the last OK reply in the 17125 to
		/// 17146 range.
		/// </summary>
		public bool CG_RequestHeroStageClearOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,Boolean isCleared )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17145);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, isCleared);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestHeroStageClearOK, (Nettention.Proud.RmiID)(17145));
		}

		public bool CG_RequestHeroStageClearOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,Boolean isCleared )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17145);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, isCleared);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestHeroStageClearOK, (Nettention.Proud.RmiID)(17145));
		}

		/// <summary>
		/// Cancel for stage clear on 17146, the highest ID in this class section, again with only
		/// the PacketError as payload.
		/// </summary>
		public bool CG_RequestHeroStageClearCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,PacketError error )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17146);
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0]=remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestHeroStageClearCancel, (Nettention.Proud.RmiID)(17146));
		}

		/// <summary>
		/// Array overload of 17146; like the other array overloads it passes remotes to RmiSend
		/// without copying or checking it.
		/// </summary>
		public bool CG_RequestHeroStageClearCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,PacketError error )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(17146);
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestHeroStageClearCancel, (Nettention.Proud.RmiID)(17146));
		}

		#endregion
	}
}
