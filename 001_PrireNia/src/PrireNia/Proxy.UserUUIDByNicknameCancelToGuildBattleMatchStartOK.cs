/*
 * Builds and sends guild-battle reply messages, plus one nickname-lookup cancel message, through
 * the Proud RMI proxy that this partial class extends. Each method creates a fresh Message and
 * copies the core's simple-packet flag onto it. It then writes a fixed RmiID, serializes its
 * arguments in declared order, and hands the message to RmiSend with a name constant and the same
 * ID. Most calls come in pairs: one overload takes a single HostID and wraps it in a one-element
 * array, and the other takes an array of HostIDs directly, but both write the same fields in the
 * same order. IDs run consecutively from 17406 to 17427, and each OK message is followed by its
 * Cancel partner at the next ID, which carries only a PacketError.
 */
using System;
using System.Collections.Generic;

namespace PrireNia
{
	public partial class Proxy : Nettention.Proud.RmiProxy
	{
		/// <summary>
		/// Sends RmiID 17406 with a single PacketError to the recipients given as an array; the one
		/// message object built here is passed once to RmiSend for all of them.
		/// </summary>
		public bool CG_RequestUserUUIDByNicknameCancel(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext
			, PacketError error
			)
		{
			// A new Message is created on every call, so no payload from an earlier send can leak
			// into this one; the same holds for every method below.
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			// The simple-packet flag is set from the core before anything is written, so the
			// message is built in whatever mode the core reports at the moment of the call.
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			// The RmiID is cast from a literal and written ahead of every argument; the same
			// literal is repeated in the RmiSend call, so changing the ID means editing both
			// places or the two will disagree.
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17406;
			__msg.Write(__msgId);
			// PacketError goes through the Marshaler in the EvvaTec namespace, as do all
			// game-specific types and lists in these methods, while bool, short, int and Guid use
			// Nettention.Proud.Marshaler.
			EvvaTec.Marshaler.Write(__msg, error);
			// The bool from RmiSend is returned unchanged; none of these methods inspect it or
			// retry.
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestUserUUIDByNicknameCancel, (Nettention.Proud.RmiID)17406);
		}

		/// <summary>
		/// Single-remote overload for RmiID 17407 with one GuildBattleLobbyInfo; it writes exactly
		/// what the array overload below writes and differs only in how the recipient is passed.
		/// </summary>
		public bool CG_RequestGuildBattleLobbyInfoOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext
			
			,GuildBattleLobbyInfo lobbyInfo)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17407;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, lobbyInfo);
			// RmiSend takes an array of recipients, so the single HostID is put into a newly
			// allocated one-element array; a remote value of 5, for example, becomes the array
			// [5].
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;
			return RmiSend(__hostIDArray, rmiContext, __msg,RmiName_CG_RequestGuildBattleLobbyInfoOK, (Nettention.Proud.RmiID)17407);
		}

		/// <summary>
		/// Array overload of 17407: the lobby info is serialized once and the one message is handed
		/// to RmiSend together with every HostID in remotes.
		/// </summary>
		public bool CG_RequestGuildBattleLobbyInfoOK(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext
			,GuildBattleLobbyInfo lobbyInfo)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			// Same flag copy as in the single-remote form, so both overloads build the message
			// under the same mode.
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17407;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, lobbyInfo);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestGuildBattleLobbyInfoOK, (Nettention.Proud.RmiID)17407);
		}

		/// <summary>
		/// Cancel partner of 17407 at the next ID, 17408, carrying only a PacketError; the pattern
		/// of an OK at one ID and its Cancel at the following ID repeats up to 17426.
		/// </summary>
		public bool CG_RequestGuildBattleLobbyInfoCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext
			
			,PacketError error)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17408;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;
			return RmiSend(__hostIDArray, rmiContext, __msg,RmiName_CG_RequestGuildBattleLobbyInfoCancel, (Nettention.Proud.RmiID)17408);
		}

		/// <summary>
		/// Array overload of 17408; the only difference from the form above is that the caller
		/// supplies the recipient array.
		/// </summary>
		public bool CG_RequestGuildBattleLobbyInfoCancel(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext
			,PacketError error)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17408;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestGuildBattleLobbyInfoCancel, (Nettention.Proud.RmiID)17408);
		}

		/// <summary>
		/// RmiID 17409 carries a whole List of GuildBattleHistoryInfo as one argument; how the
		/// count and elements are laid out is decided entirely by the list overload of the EvvaTec
		/// Marshaler.
		/// </summary>
		public bool CG_RequestGuildBattleHistoryOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext
			
			,List<GuildBattleHistoryInfo> historyList)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17409;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, historyList);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;
			return RmiSend(__hostIDArray, rmiContext, __msg,RmiName_CG_RequestGuildBattleHistoryOK, (Nettention.Proud.RmiID)17409);
		}

		/// <summary>
		/// Array overload of 17409 with the same single list argument.
		/// </summary>
		public bool CG_RequestGuildBattleHistoryOK(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext
			,List<GuildBattleHistoryInfo> historyList)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17409;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, historyList);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestGuildBattleHistoryOK, (Nettention.Proud.RmiID)17409);
		}

		/// <summary>
		/// RmiID 17410, the Cancel partner of the history reply, with just a PacketError.
		/// </summary>
		public bool CG_RequestGuildBattleHistoryCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext
			
			,PacketError error)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17410;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;
			return RmiSend(__hostIDArray, rmiContext, __msg,RmiName_CG_RequestGuildBattleHistoryCancel, (Nettention.Proud.RmiID)17410);
		}

		public bool CG_RequestGuildBattleHistoryCancel(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext
			,PacketError error)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17410;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestGuildBattleHistoryCancel, (Nettention.Proud.RmiID)17410);
		}

		/// <summary>
		/// RmiID 17411 carries two fields, the isTop flag and then the ranker list; they are
		/// written back to back, so anything reading this message must take the bool before the
		/// list.
		/// </summary>
		public bool CG_RequestGuildBattleTopRankerListOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext
			
			,bool isTop
			,List<GuildBattleRankInfo> rankerList)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17411;
			__msg.Write(__msgId);
			// The bool uses the library Marshaler and the list on the next line uses the EvvaTec
			// one; both append to the same message in sequence, so their relative order is part of
			// the message layout.
			Nettention.Proud.Marshaler.Write(__msg, isTop);
			EvvaTec.Marshaler.Write(__msg, rankerList);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;
			return RmiSend(__hostIDArray, rmiContext, __msg,RmiName_CG_RequestGuildBattleTopRankerListOK, (Nettention.Proud.RmiID)17411);
		}

		/// <summary>
		/// Array overload of 17411; the flag and list are written in the same order as in the
		/// single-remote form.
		/// </summary>
		public bool CG_RequestGuildBattleTopRankerListOK(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext
			,bool isTop
			,List<GuildBattleRankInfo> rankerList)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17411;
			__msg.Write(__msgId);
			// Keeping this write ahead of the list is what makes the two overloads agree on
			// layout.
			Nettention.Proud.Marshaler.Write(__msg, isTop);
			EvvaTec.Marshaler.Write(__msg, rankerList);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestGuildBattleTopRankerListOK, (Nettention.Proud.RmiID)17411);
		}

		/// <summary>
		/// RmiID 17412, Cancel partner of the ranker-list reply, carrying only a PacketError.
		/// </summary>
		public bool CG_RequestGuildBattleTopRankerListCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext
			
			,PacketError error)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17412;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;
			return RmiSend(__hostIDArray, rmiContext, __msg,RmiName_CG_RequestGuildBattleTopRankerListCancel, (Nettention.Proud.RmiID)17412);
		}

		/// <summary>
		/// Array overload of 17412.
		/// </summary>
		public bool CG_RequestGuildBattleTopRankerListCancel(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext
			,PacketError error)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17412;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestGuildBattleTopRankerListCancel, (Nettention.Proud.RmiID)17412);
		}

		/// <summary>
		/// RmiID 17413 with one GuildBattleReadyInfo, serialized by the EvvaTec Marshaler.
		/// </summary>
		public bool CG_RequestGuildBattleReadyInfoOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext
			
			,GuildBattleReadyInfo readyInfo)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17413;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, readyInfo);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;
			return RmiSend(__hostIDArray, rmiContext, __msg,RmiName_CG_RequestGuildBattleReadyInfoOK, (Nettention.Proud.RmiID)17413);
		}

		/// <summary>
		/// Array overload of 17413.
		/// </summary>
		public bool CG_RequestGuildBattleReadyInfoOK(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext
			,GuildBattleReadyInfo readyInfo)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17413;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, readyInfo);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestGuildBattleReadyInfoOK, (Nettention.Proud.RmiID)17413);
		}

		/// <summary>
		/// RmiID 17414, Cancel partner of the ready-info reply.
		/// </summary>
		public bool CG_RequestGuildBattleReadyInfoCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext
			
			,PacketError error)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17414;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;
			return RmiSend(__hostIDArray, rmiContext, __msg,RmiName_CG_RequestGuildBattleReadyInfoCancel, (Nettention.Proud.RmiID)17414);
		}

		/// <summary>
		/// Array overload of 17414.
		/// </summary>
		public bool CG_RequestGuildBattleReadyInfoCancel(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext
			,PacketError error)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17414;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestGuildBattleReadyInfoCancel, (Nettention.Proud.RmiID)17414);
		}

		/// <summary>
		/// RmiID 17415 carries three ints in the order guildBattleBuffIndex, useGuildMoney,
		/// ownerGuildMoney; with 2, 50 and 450 the payload is 17415 followed by 2, 50, 450. The
		/// values are not checked or related to each other here, so whatever the caller passes is
		/// sent as is.
		/// </summary>
		public bool CG_RequestGuildBattleBuyBuffOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext
			
			,int guildBattleBuffIndex
			,int useGuildMoney
			,int ownerGuildMoney)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17415;
			__msg.Write(__msgId);
			// All three ints share a type, so swapping any two of these writes would still compile
			// but would exchange their meanings for whoever reads the message.
			Nettention.Proud.Marshaler.Write(__msg, guildBattleBuffIndex);
			Nettention.Proud.Marshaler.Write(__msg, useGuildMoney);
			Nettention.Proud.Marshaler.Write(__msg, ownerGuildMoney);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;
			return RmiSend(__hostIDArray, rmiContext, __msg,RmiName_CG_RequestGuildBattleBuyBuffOK, (Nettention.Proud.RmiID)17415);
		}

		/// <summary>
		/// Array overload of 17415; the three ints are written in the same order as above.
		/// </summary>
		public bool CG_RequestGuildBattleBuyBuffOK(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext
			,int guildBattleBuffIndex
			,int useGuildMoney
			,int ownerGuildMoney)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17415;
			__msg.Write(__msgId);
			Nettention.Proud.Marshaler.Write(__msg, guildBattleBuffIndex);
			Nettention.Proud.Marshaler.Write(__msg, useGuildMoney);
			Nettention.Proud.Marshaler.Write(__msg, ownerGuildMoney);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestGuildBattleBuyBuffOK, (Nettention.Proud.RmiID)17415);
		}

		/// <summary>
		/// RmiID 17416, Cancel partner of the buff-purchase reply, with only a PacketError.
		/// </summary>
		public bool CG_RequestGuildBattleBuyBuffCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext
			
			,PacketError error)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17416;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;
			return RmiSend(__hostIDArray, rmiContext, __msg,RmiName_CG_RequestGuildBattleBuyBuffCancel, (Nettention.Proud.RmiID)17416);
		}

		/// <summary>
		/// Array overload of 17416.
		/// </summary>
		public bool CG_RequestGuildBattleBuyBuffCancel(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext
			,PacketError error)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17416;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestGuildBattleBuyBuffCancel, (Nettention.Proud.RmiID)17416);
		}

		/// <summary>
		/// RmiID 17417 writes a short stageIndex followed by two ints, useGuildJewel then
		/// ownerGuildJewel.
		/// </summary>
		public bool CG_RequestGuildBattleOpenSlotOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext
			
			,short stageIndex
			,int useGuildJewel
			,int ownerGuildJewel)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17417;
			__msg.Write(__msgId);
			// The Write overload is chosen by the static type short; changing the parameter to int
			// would select a different overload and change what is written for this field.
			Nettention.Proud.Marshaler.Write(__msg, stageIndex);
			Nettention.Proud.Marshaler.Write(__msg, useGuildJewel);
			Nettention.Proud.Marshaler.Write(__msg, ownerGuildJewel);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;
			return RmiSend(__hostIDArray, rmiContext, __msg,RmiName_CG_RequestGuildBattleOpenSlotOK, (Nettention.Proud.RmiID)17417);
		}

		/// <summary>
		/// Array overload of 17417, with the same short-then-two-ints layout.
		/// </summary>
		public bool CG_RequestGuildBattleOpenSlotOK(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext
			,short stageIndex
			,int useGuildJewel
			,int ownerGuildJewel)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17417;
			__msg.Write(__msgId);
			Nettention.Proud.Marshaler.Write(__msg, stageIndex);
			Nettention.Proud.Marshaler.Write(__msg, useGuildJewel);
			Nettention.Proud.Marshaler.Write(__msg, ownerGuildJewel);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestGuildBattleOpenSlotOK, (Nettention.Proud.RmiID)17417);
		}

		/// <summary>
		/// RmiID 17418, Cancel partner of the slot-opening reply.
		/// </summary>
		public bool CG_RequestGuildBattleOpenSlotCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext
			
			,PacketError error)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17418;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;
			return RmiSend(__hostIDArray, rmiContext, __msg,RmiName_CG_RequestGuildBattleOpenSlotCancel, (Nettention.Proud.RmiID)17418);
		}

		/// <summary>
		/// Array overload of 17418.
		/// </summary>
		public bool CG_RequestGuildBattleOpenSlotCancel(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext
			,PacketError error)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17418;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestGuildBattleOpenSlotCancel, (Nettention.Proud.RmiID)17418);
		}

		/// <summary>
		/// RmiID 17419 writes memberUUID as a Guid through the library Marshaler, then the
		/// defence-team info through the EvvaTec one.
		/// </summary>
		public bool CG_RequestGuildBattleMemberUnitInfoOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext
			
			,Guid memberUUID
			,GuildBattleMemberDefenceTeamInfo teamInfo)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17419;
			__msg.Write(__msgId);
			// The Guid goes first, so a reader must take it before the team info.
			Nettention.Proud.Marshaler.Write(__msg, memberUUID);
			EvvaTec.Marshaler.Write(__msg, teamInfo);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;
			return RmiSend(__hostIDArray, rmiContext, __msg,RmiName_CG_RequestGuildBattleMemberUnitInfoOK, (Nettention.Proud.RmiID)17419);
		}

		/// <summary>
		/// Array overload of 17419, with the Guid and team info in the same order.
		/// </summary>
		public bool CG_RequestGuildBattleMemberUnitInfoOK(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext
			,Guid memberUUID
			,GuildBattleMemberDefenceTeamInfo teamInfo)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17419;
			__msg.Write(__msgId);
			Nettention.Proud.Marshaler.Write(__msg, memberUUID);
			EvvaTec.Marshaler.Write(__msg, teamInfo);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestGuildBattleMemberUnitInfoOK, (Nettention.Proud.RmiID)17419);
		}

		/// <summary>
		/// RmiID 17420, Cancel partner of the member-unit reply.
		/// </summary>
		public bool CG_RequestGuildBattleMemberUnitInfoCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext
			
			,PacketError error)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17420;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;
			return RmiSend(__hostIDArray, rmiContext, __msg,RmiName_CG_RequestGuildBattleMemberUnitInfoCancel, (Nettention.Proud.RmiID)17420);
		}

		/// <summary>
		/// Array overload of 17420.
		/// </summary>
		public bool CG_RequestGuildBattleMemberUnitInfoCancel(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext
			,PacketError error)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17420;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestGuildBattleMemberUnitInfoCancel, (Nettention.Proud.RmiID)17420);
		}

		/// <summary>
		/// RmiID 17421 writes a GuildBattleMatchStatus and then a GuildBattleLobbyInfo, the same
		/// lobby type that 17407 sends on its own, so the lobby part of this payload is serialized
		/// by the same overload.
		/// </summary>
		public bool CG_RequestGuildBattleJoinOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext
			
			,GuildBattleMatchStatus joinStatus
			,GuildBattleLobbyInfo lobbyInfo)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17421;
			__msg.Write(__msgId);
			// The status value is written through the EvvaTec Marshaler rather than as a plain
			// integer through the library one, so its encoding depends on the overload chosen
			// there.
			EvvaTec.Marshaler.Write(__msg, joinStatus);
			EvvaTec.Marshaler.Write(__msg, lobbyInfo);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;
			return RmiSend(__hostIDArray, rmiContext, __msg,RmiName_CG_RequestGuildBattleJoinOK, (Nettention.Proud.RmiID)17421);
		}

		/// <summary>
		/// Array overload of 17421; the status comes before the lobby info here too.
		/// </summary>
		public bool CG_RequestGuildBattleJoinOK(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext
			,GuildBattleMatchStatus joinStatus
			,GuildBattleLobbyInfo lobbyInfo)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17421;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, joinStatus);
			EvvaTec.Marshaler.Write(__msg, lobbyInfo);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestGuildBattleJoinOK, (Nettention.Proud.RmiID)17421);
		}

		/// <summary>
		/// RmiID 17422, Cancel partner of the join reply, with only a PacketError.
		/// </summary>
		public bool CG_RequestGuildBattleJoinCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext
			
			,PacketError error)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17422;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;
			return RmiSend(__hostIDArray, rmiContext, __msg,RmiName_CG_RequestGuildBattleJoinCancel, (Nettention.Proud.RmiID)17422);
		}

		/// <summary>
		/// Array overload of 17422.
		/// </summary>
		public bool CG_RequestGuildBattleJoinCancel(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext
			,PacketError error)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17422;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestGuildBattleJoinCancel, (Nettention.Proud.RmiID)17422);
		}

		/// <summary>
		/// RmiID 17423 with one GuildBattleDefenseInfo.
		/// </summary>
		public bool CG_RequestGuildBattleDefenseInfoOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext
			
			,GuildBattleDefenseInfo defenseInfo)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17423;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, defenseInfo);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;
			return RmiSend(__hostIDArray, rmiContext, __msg,RmiName_CG_RequestGuildBattleDefenseInfoOK, (Nettention.Proud.RmiID)17423);
		}

		/// <summary>
		/// Array overload of 17423.
		/// </summary>
		public bool CG_RequestGuildBattleDefenseInfoOK(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext
			,GuildBattleDefenseInfo defenseInfo)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17423;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, defenseInfo);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestGuildBattleDefenseInfoOK, (Nettention.Proud.RmiID)17423);
		}

		/// <summary>
		/// RmiID 17424, Cancel partner of the defence-info reply.
		/// </summary>
		public bool CG_RequestGuildBattleDefenseInfoCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext
			
			,PacketError error)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17424;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;
			return RmiSend(__hostIDArray, rmiContext, __msg,RmiName_CG_RequestGuildBattleDefenseInfoCancel, (Nettention.Proud.RmiID)17424);
		}

		/// <summary>
		/// Array overload of 17424.
		/// </summary>
		public bool CG_RequestGuildBattleDefenseInfoCancel(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext
			,PacketError error)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17424;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestGuildBattleDefenseInfoCancel, (Nettention.Proud.RmiID)17424);
		}

		/// <summary>
		/// RmiID 17425 takes a parameter named defenseInfo whose type is
		/// GuildBattleRoughStatusInfo; the type, not the name, decides which Marshaler overload
		/// serializes it, so it is encoded differently from the GuildBattleDefenseInfo sent by
		/// 17423.
		/// </summary>
		public bool CG_RequestGuildBattleDefenseRoughInfoOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext
			
			,GuildBattleRoughStatusInfo defenseInfo)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17425;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, defenseInfo);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;
			return RmiSend(__hostIDArray, rmiContext, __msg,RmiName_CG_RequestGuildBattleDefenseRoughInfoOK, (Nettention.Proud.RmiID)17425);
		}

		/// <summary>
		/// Array overload of 17425, with the same GuildBattleRoughStatusInfo parameter.
		/// </summary>
		public bool CG_RequestGuildBattleDefenseRoughInfoOK(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext
			,GuildBattleRoughStatusInfo defenseInfo)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17425;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, defenseInfo);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestGuildBattleDefenseRoughInfoOK, (Nettention.Proud.RmiID)17425);
		}

		/// <summary>
		/// RmiID 17426, Cancel partner of the rough-info reply.
		/// </summary>
		public bool CG_RequestGuildBattleDefenseRoughInfoCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext
			
			,PacketError error)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17426;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;
			return RmiSend(__hostIDArray, rmiContext, __msg,RmiName_CG_RequestGuildBattleDefenseRoughInfoCancel, (Nettention.Proud.RmiID)17426);
		}

		/// <summary>
		/// Array overload of 17426.
		/// </summary>
		public bool CG_RequestGuildBattleDefenseRoughInfoCancel(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext
			,PacketError error)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17426;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestGuildBattleDefenseRoughInfoCancel, (Nettention.Proud.RmiID)17426);
		}

		/// <summary>
		/// RmiID 17427, the highest ID here, sends a List of GuildBattleOpponentInfo as a single
		/// argument; unlike the other OK messages from 17407 onward, it has no Cancel partner among
		/// these methods.
		/// </summary>
		public bool CG_RequestGuildBattleMatchStartOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext
			
			,List<GuildBattleOpponentInfo> guildBattleOpponentInfoList)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17427;
			__msg.Write(__msgId);
			EvvaTec.Marshaler.Write(__msg, guildBattleOpponentInfoList);
			// As in every single-remote overload, the one-element array exists only to match
			// RmiSend's array parameter.
			Nettention.Proud.HostID[] __hostIDArray = new Nettention.Proud.HostID[1];
			__hostIDArray[0] = remote;
			return RmiSend(__hostIDArray, rmiContext, __msg,RmiName_CG_RequestGuildBattleMatchStartOK, (Nettention.Proud.RmiID)17427);
		}

		/// <summary>
		/// Array overload of 17427; the opponent list is serialized once and the same message goes
		/// to every HostID in remotes.
		/// </summary>
		public bool CG_RequestGuildBattleMatchStartOK(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext
			,List<GuildBattleOpponentInfo> guildBattleOpponentInfoList)
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgId=(Nettention.Proud.RmiID)17427;
			__msg.Write(__msgId);
			// The list is the only field after the ID, so the payload is just the RmiID followed
			// by the serialized list.
			EvvaTec.Marshaler.Write(__msg, guildBattleOpponentInfoList);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestGuildBattleMatchStartOK, (Nettention.Proud.RmiID)17427);
		}
	}
}
