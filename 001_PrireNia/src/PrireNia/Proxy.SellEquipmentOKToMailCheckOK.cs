/*
 * Builds server-to-client remote calls and sends them. The calls cover selling equipment, items
 * and game items; main quest info, accept, status update, reward and forced reset; the unit guide
 * book; and the mail list, confirm and check replies. Each call is either an OK variant carrying
 * results or a Cancel variant carrying a PacketError. Every method takes the same path: create a
 * Message, copy the core's simple-packet setting, write the RmiID constant, marshal the arguments
 * in parameter order, and pass the packet to RmiSend. Overloads taking one HostID wrap it in a
 * one-element array, while HostID[] overloads pass the array through. The only shared state read
 * is base.core, for the packet mode.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;
using EvvaTec;

namespace PrireNia
{
	// Remote calls which server can call to client.
	public partial class Proxy : Nettention.Proud.RmiProxy
	{
		/// <summary>
		/// Wire identifiers run consecutively from 17103 to 17125. The receiving stub dispatches on
		/// these numbers, so a value changed here must also change on the side that reads the
		/// packet.
		/// </summary>
		private const Nettention.Proud.RmiID RmiID_CG_SellEquipmentOK = (Nettention.Proud.RmiID)17103;
		/// <summary>
		/// Each Cancel ID is its OK ID plus one, for example SellEquipmentOK 17103 and
		/// SellEquipmentCancel 17104. The same holds for 17105/17106 through 17123/17124, and 17125
		/// ends the sequence.
		/// </summary>
		private const Nettention.Proud.RmiID RmiID_CG_SellEquipmentCancel = (Nettention.Proud.RmiID)17104;
		private const Nettention.Proud.RmiID RmiID_CG_SellItemOK = (Nettention.Proud.RmiID)17105;
		private const Nettention.Proud.RmiID RmiID_CG_SellItemCancel = (Nettention.Proud.RmiID)17106;
		private const Nettention.Proud.RmiID RmiID_CG_SellGameItemOK = (Nettention.Proud.RmiID)17107;
		private const Nettention.Proud.RmiID RmiID_CG_SellGameItemCancel = (Nettention.Proud.RmiID)17108;
		private const Nettention.Proud.RmiID RmiID_CG_RequestMainQuestInfoOK = (Nettention.Proud.RmiID)17109;
		private const Nettention.Proud.RmiID RmiID_CG_RequestMainQuestInfoCancel = (Nettention.Proud.RmiID)17110;
		private const Nettention.Proud.RmiID RmiID_CG_RequestMainQuestAcceptOK = (Nettention.Proud.RmiID)17111;
		private const Nettention.Proud.RmiID RmiID_CG_RequestMainQuestAcceptCancel = (Nettention.Proud.RmiID)17112;
		private const Nettention.Proud.RmiID RmiID_CG_RequestMainQuestStatusUpdateOK = (Nettention.Proud.RmiID)17113;
		private const Nettention.Proud.RmiID RmiID_CG_RequestMainQuestStatusUpdateCancel = (Nettention.Proud.RmiID)17114;
		private const Nettention.Proud.RmiID RmiID_CG_RequestMainQuestRewardOK = (Nettention.Proud.RmiID)17115;
		private const Nettention.Proud.RmiID RmiID_CG_RequestMainQuestRewardCancel = (Nettention.Proud.RmiID)17116;
		private const Nettention.Proud.RmiID RmiID_CG_ForceMainQuestResetForTestUseOK = (Nettention.Proud.RmiID)17117;
		private const Nettention.Proud.RmiID RmiID_CG_ForceMainQuestResetForTestUseCancel = (Nettention.Proud.RmiID)17118;
		private const Nettention.Proud.RmiID RmiID_CG_RequestUnitGuideBookInfoOK = (Nettention.Proud.RmiID)17119;
		private const Nettention.Proud.RmiID RmiID_CG_RequestUnitGuideBookInfoCancel = (Nettention.Proud.RmiID)17120;
		/// <summary>
		/// The mail IDs continue the same run. RequestMailList uses 17121/17122, RequestMailConfirm
		/// uses 17123/17124, and RequestMailCheckOK takes 17125 alone.
		/// </summary>
		private const Nettention.Proud.RmiID RmiID_CG_RequestMailListOK = (Nettention.Proud.RmiID)17121;
		private const Nettention.Proud.RmiID RmiID_CG_RequestMailListCancel = (Nettention.Proud.RmiID)17122;
		private const Nettention.Proud.RmiID RmiID_CG_RequestMailConfirmOK = (Nettention.Proud.RmiID)17123;
		private const Nettention.Proud.RmiID RmiID_CG_RequestMailConfirmCancel = (Nettention.Proud.RmiID)17124;
		private const Nettention.Proud.RmiID RmiID_CG_RequestMailCheckOK = (Nettention.Proud.RmiID)17125;

		/// <summary>
		/// Sends one packet to every host in remotes. The payload is soldEquipmentList, then
		/// soldGold, then ownGold, and the receiver must read them in exactly that order because
		/// the fields carry no names.
		/// </summary>
		public bool CG_SellEquipmentOK(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<System.Guid> soldEquipmentList,System.Int64 soldGold,System.Int64 ownGold)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			// Copies the core's simple-packet setting onto the new message, so the packet is built
			// in the mode base.core currently reports rather than the Message default.
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			// The ID is held in a local because it is used twice: it is written into the packet
			// and passed to RmiSend alongside the name.
			Nettention.Proud.RmiID __msgID = RmiID_CG_SellEquipmentOK;
			// The message ID is written before any argument, so the receiver can choose the
			// handler from the leading ID and then read the remaining fields with that handler's
			// layout.
			__pkt.Write(__msgID);
			// The Guid list goes through EvvaTec.Marshaler, while the two Int64 values go through
			// Nettention.Proud.Marshaler. The overload picked by argument type decides which
			// marshaler writes each field.
			EvvaTec.Marshaler.Write( __pkt, soldEquipmentList);
			Nettention.Proud.Marshaler.Write( __pkt, soldGold);
			Nettention.Proud.Marshaler.Write( __pkt, ownGold);
			// Returns RmiSend's result unchanged. The method itself neither checks nor retries it,
			// so a caller that needs delivery must look at the returned bool.
			return RmiSend(remotes, rmiContext, __pkt, RmiName_CG_SellEquipmentOK, __msgID);
		}

		/// <summary>
		/// Single-target form of the sell-equipment failure reply. The only payload after the ID is
		/// the PacketError, written by EvvaTec.Marshaler.
		/// </summary>
		public bool CG_SellEquipmentCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , PacketError error)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_SellEquipmentCancel;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, error);
			// Wraps the lone remote into a one-element array so this overload can use the same
			// RmiSend call as the HostID[] overload below.
			Nettention.Proud.HostID[] __remotes = { remote };
			return RmiSend(__remotes, rmiContext, __pkt, RmiName_CG_SellEquipmentCancel, __msgID);
		}

		/// <summary>
		/// Array form of the same failure reply. It produces an identical packet, but every host
		/// listed in remotes receives it.
		/// </summary>
		public bool CG_SellEquipmentCancel(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , PacketError error)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_SellEquipmentCancel;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, error);
			return RmiSend(remotes, rmiContext, __pkt, RmiName_CG_SellEquipmentCancel, __msgID);
		}

		/// <summary>
		/// Field order differs from the equipment reply: soldGold and ownGold come first, then the
		/// Int32 list. For soldGold 500, ownGold 1200 and soldItemList [3, 7], the packet holds the
		/// ID, then 500, then 1200, then the list with 3 and 7.
		/// </summary>
		public bool CG_SellItemOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , System.Int64 soldGold,System.Int64 ownGold,System.Collections.Generic.List<System.Int32> soldItemList)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			// Same mode copy as every other method here. The packet layout must match what the
			// receiving side expects for this core's mode.
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_SellItemOK;
			__pkt.Write(__msgID);
			Nettention.Proud.Marshaler.Write( __pkt, soldGold);
			Nettention.Proud.Marshaler.Write( __pkt, ownGold);
			// The Int32 list is written last, so the receiver reads both gold values before
			// reaching the list.
			EvvaTec.Marshaler.Write( __pkt, soldItemList);
			// One-element target array built from the single remote, so the send call matches the
			// multi-target overload.
			Nettention.Proud.HostID[] __remotes = { remote };
			return RmiSend(__remotes, rmiContext, __pkt, RmiName_CG_SellItemOK, __msgID);
		}

		/// <summary>
		/// Multi-target overload. The payload and its order are the same as the single-remote
		/// version above, so the two must be edited together.
		/// </summary>
		public bool CG_SellItemOK(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , System.Int64 soldGold,System.Int64 ownGold,System.Collections.Generic.List<System.Int32> soldItemList)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_SellItemOK;
			__pkt.Write(__msgID);
			Nettention.Proud.Marshaler.Write( __pkt, soldGold);
			Nettention.Proud.Marshaler.Write( __pkt, ownGold);
			EvvaTec.Marshaler.Write( __pkt, soldItemList);
			return RmiSend(remotes, rmiContext, __pkt, RmiName_CG_SellItemOK, __msgID);
		}

		/// <summary>
		/// Failure reply for selling items. It carries only the PacketError after the message ID.
		/// </summary>
		public bool CG_SellItemCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , PacketError error)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_SellItemCancel;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, error);
			// Single host wrapped into an array, as RmiSend takes a HostID array in every method
			// of this class.
			Nettention.Proud.HostID[] __remotes = { remote };
			return RmiSend(__remotes, rmiContext, __pkt, RmiName_CG_SellItemCancel, __msgID);
		}

		/// <summary>
		/// Array overload of the item-sale failure reply. The packet is byte-for-byte the same as
		/// the single-host form; only the recipient list differs.
		/// </summary>
		public bool CG_SellItemCancel(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , PacketError error)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_SellItemCancel;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, error);
			return RmiSend(remotes, rmiContext, __pkt, RmiName_CG_SellItemCancel, __msgID);
		}

		/// <summary>
		/// The payload is ownGold as Int64, then referenceIndex and count as Int32. A receiver
		/// reading them as three equal-width values would misalign after the first field.
		/// </summary>
		public bool CG_SellGameItemOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , System.Int64 ownGold,System.Int32 referenceIndex,System.Int32 count)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_SellGameItemOK;
			__pkt.Write(__msgID);
			// ownGold is written first here, unlike the item and equipment replies, where soldGold
			// precedes it.
			Nettention.Proud.Marshaler.Write( __pkt, ownGold);
			Nettention.Proud.Marshaler.Write( __pkt, referenceIndex);
			// count follows referenceIndex, so swapping these two writes would silently swap their
			// meaning on the receiving side, since both are Int32.
			Nettention.Proud.Marshaler.Write( __pkt, count);
			Nettention.Proud.HostID[] __remotes = { remote };
			return RmiSend(__remotes, rmiContext, __pkt, RmiName_CG_SellGameItemOK, __msgID);
		}

		/// <summary>
		/// Multi-target version of the game-item sale reply. The field order ownGold,
		/// referenceIndex, count must stay in step with the single-remote overload.
		/// </summary>
		public bool CG_SellGameItemOK(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , System.Int64 ownGold,System.Int32 referenceIndex,System.Int32 count)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_SellGameItemOK;
			__pkt.Write(__msgID);
			Nettention.Proud.Marshaler.Write( __pkt, ownGold);
			Nettention.Proud.Marshaler.Write( __pkt, referenceIndex);
			Nettention.Proud.Marshaler.Write( __pkt, count);
			return RmiSend(remotes, rmiContext, __pkt, RmiName_CG_SellGameItemOK, __msgID);
		}

		/// <summary>
		/// Game-item sale failure reply: message ID followed by the PacketError only.
		/// </summary>
		public bool CG_SellGameItemCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , PacketError error)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_SellGameItemCancel;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, error);
			Nettention.Proud.HostID[] __remotes = { remote };
			return RmiSend(__remotes, rmiContext, __pkt, RmiName_CG_SellGameItemCancel, __msgID);
		}

		/// <summary>
		/// Array form of the game-item failure reply. It serializes exactly as the single-host
		/// version does.
		/// </summary>
		public bool CG_SellGameItemCancel(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , PacketError error)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_SellGameItemCancel;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, error);
			return RmiSend(remotes, rmiContext, __pkt, RmiName_CG_SellGameItemCancel, __msgID);
		}

		/// <summary>
		/// Sends the whole MainQuestInfo as one value through EvvaTec.Marshaler. Its internal
		/// layout is decided by that marshaler, not here.
		/// </summary>
		public bool CG_RequestMainQuestInfoOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , MainQuestInfo mainQuestInfo)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_RequestMainQuestInfoOK;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, mainQuestInfo);
			// Single remote placed in an array so the common RmiSend signature can be used.
			Nettention.Proud.HostID[] __remotes = { remote };
			return RmiSend(__remotes, rmiContext, __pkt, RmiName_CG_RequestMainQuestInfoOK, __msgID);
		}

		/// <summary>
		/// Multi-target form of the quest info reply. The packet contents match the single-host
		/// overload.
		/// </summary>
		public bool CG_RequestMainQuestInfoOK(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , MainQuestInfo mainQuestInfo)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_RequestMainQuestInfoOK;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, mainQuestInfo);
			return RmiSend(remotes, rmiContext, __pkt, RmiName_CG_RequestMainQuestInfoOK, __msgID);
		}

		/// <summary>
		/// Quest info failure reply, carrying just the PacketError after the ID.
		/// </summary>
		public bool CG_RequestMainQuestInfoCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , PacketError error)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_RequestMainQuestInfoCancel;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, error);
			Nettention.Proud.HostID[] __remotes = { remote };
			return RmiSend(__remotes, rmiContext, __pkt, RmiName_CG_RequestMainQuestInfoCancel, __msgID);
		}

		/// <summary>
		/// Array overload of the quest info failure reply.
		/// </summary>
		public bool CG_RequestMainQuestInfoCancel(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , PacketError error)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_RequestMainQuestInfoCancel;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, error);
			return RmiSend(remotes, rmiContext, __pkt, RmiName_CG_RequestMainQuestInfoCancel, __msgID);
		}

		/// <summary>
		/// Payload is questIndex as Int32 followed by isAccept as Boolean, both written by
		/// Nettention.Proud.Marshaler.
		/// </summary>
		public bool CG_RequestMainQuestAcceptOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , System.Int32 questIndex,System.Boolean isAccept)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_RequestMainQuestAcceptOK;
			__pkt.Write(__msgID);
			Nettention.Proud.Marshaler.Write( __pkt, questIndex);
			// The Boolean is written after the index, so the receiver must read the Int32 first to
			// reach it.
			Nettention.Proud.Marshaler.Write( __pkt, isAccept);
			Nettention.Proud.HostID[] __remotes = { remote };
			return RmiSend(__remotes, rmiContext, __pkt, RmiName_CG_RequestMainQuestAcceptOK, __msgID);
		}

		/// <summary>
		/// Multi-target accept reply with the same two fields in the same order.
		/// </summary>
		public bool CG_RequestMainQuestAcceptOK(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , System.Int32 questIndex,System.Boolean isAccept)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_RequestMainQuestAcceptOK;
			__pkt.Write(__msgID);
			Nettention.Proud.Marshaler.Write( __pkt, questIndex);
			Nettention.Proud.Marshaler.Write( __pkt, isAccept);
			return RmiSend(remotes, rmiContext, __pkt, RmiName_CG_RequestMainQuestAcceptOK, __msgID);
		}

		/// <summary>
		/// Quest accept failure reply, carrying only the PacketError.
		/// </summary>
		public bool CG_RequestMainQuestAcceptCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , PacketError error)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_RequestMainQuestAcceptCancel;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, error);
			Nettention.Proud.HostID[] __remotes = { remote };
			return RmiSend(__remotes, rmiContext, __pkt, RmiName_CG_RequestMainQuestAcceptCancel, __msgID);
		}

		/// <summary>
		/// Array form of the accept failure reply.
		/// </summary>
		public bool CG_RequestMainQuestAcceptCancel(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , PacketError error)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_RequestMainQuestAcceptCancel;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, error);
			return RmiSend(remotes, rmiContext, __pkt, RmiName_CG_RequestMainQuestAcceptCancel, __msgID);
		}

		/// <summary>
		/// Four fields follow the ID in this order: questIndex, conditionValue1, conditionValue2,
		/// isCleared. For index 4 and values 10 and 0 with isCleared false, the packet holds 4, 10,
		/// 0 and false in sequence.
		/// </summary>
		public bool CG_RequestMainQuestStatusUpdateOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , System.Int32 questIndex,System.Int32 conditionValue1,System.Int32 conditionValue2,System.Boolean isCleared)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_RequestMainQuestStatusUpdateOK;
			__pkt.Write(__msgID);
			Nettention.Proud.Marshaler.Write( __pkt, questIndex);
			// The two condition values share the Int32 type, so their relative order is the only
			// thing telling them apart on the wire.
			Nettention.Proud.Marshaler.Write( __pkt, conditionValue1);
			Nettention.Proud.Marshaler.Write( __pkt, conditionValue2);
			// isCleared is written last, after the three Int32 values.
			Nettention.Proud.Marshaler.Write( __pkt, isCleared);
			Nettention.Proud.HostID[] __remotes = { remote };
			return RmiSend(__remotes, rmiContext, __pkt, RmiName_CG_RequestMainQuestStatusUpdateOK, __msgID);
		}

		/// <summary>
		/// Multi-target status update. It mirrors the single-host overload field for field.
		/// </summary>
		public bool CG_RequestMainQuestStatusUpdateOK(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , System.Int32 questIndex,System.Int32 conditionValue1,System.Int32 conditionValue2,System.Boolean isCleared)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_RequestMainQuestStatusUpdateOK;
			__pkt.Write(__msgID);
			Nettention.Proud.Marshaler.Write( __pkt, questIndex);
			Nettention.Proud.Marshaler.Write( __pkt, conditionValue1);
			Nettention.Proud.Marshaler.Write( __pkt, conditionValue2);
			Nettention.Proud.Marshaler.Write( __pkt, isCleared);
			return RmiSend(remotes, rmiContext, __pkt, RmiName_CG_RequestMainQuestStatusUpdateOK, __msgID);
		}

		/// <summary>
		/// Status update failure reply: ID, then PacketError.
		/// </summary>
		public bool CG_RequestMainQuestStatusUpdateCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , PacketError error)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_RequestMainQuestStatusUpdateCancel;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, error);
			Nettention.Proud.HostID[] __remotes = { remote };
			return RmiSend(__remotes, rmiContext, __pkt, RmiName_CG_RequestMainQuestStatusUpdateCancel, __msgID);
		}

		/// <summary>
		/// Array overload of the status update failure reply.
		/// </summary>
		public bool CG_RequestMainQuestStatusUpdateCancel(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , PacketError error)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_RequestMainQuestStatusUpdateCancel;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, error);
			return RmiSend(remotes, rmiContext, __pkt, RmiName_CG_RequestMainQuestStatusUpdateCancel, __msgID);
		}

		/// <summary>
		/// Reward reply: nextQuestIndex as Int32, then two ItemResultInfo values in the order
		/// resultInfo, resultInfo2.
		/// </summary>
		public bool CG_RequestMainQuestRewardOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , System.Int32 nextQuestIndex,ItemResultInfo resultInfo,ItemResultInfo resultInfo2)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_RequestMainQuestRewardOK;
			__pkt.Write(__msgID);
			Nettention.Proud.Marshaler.Write( __pkt, nextQuestIndex);
			// Both result infos use EvvaTec.Marshaler, and resultInfo must precede resultInfo2,
			// because the receiver cannot tell them apart except by position.
			EvvaTec.Marshaler.Write( __pkt, resultInfo);
			EvvaTec.Marshaler.Write( __pkt, resultInfo2);
			Nettention.Proud.HostID[] __remotes = { remote };
			return RmiSend(__remotes, rmiContext, __pkt, RmiName_CG_RequestMainQuestRewardOK, __msgID);
		}

		/// <summary>
		/// Multi-target reward reply, with the same three fields in the same order as the
		/// single-host overload.
		/// </summary>
		public bool CG_RequestMainQuestRewardOK(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , System.Int32 nextQuestIndex,ItemResultInfo resultInfo,ItemResultInfo resultInfo2)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_RequestMainQuestRewardOK;
			__pkt.Write(__msgID);
			Nettention.Proud.Marshaler.Write( __pkt, nextQuestIndex);
			EvvaTec.Marshaler.Write( __pkt, resultInfo);
			EvvaTec.Marshaler.Write( __pkt, resultInfo2);
			return RmiSend(remotes, rmiContext, __pkt, RmiName_CG_RequestMainQuestRewardOK, __msgID);
		}

		/// <summary>
		/// Reward failure reply, carrying only the PacketError.
		/// </summary>
		public bool CG_RequestMainQuestRewardCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , PacketError error)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_RequestMainQuestRewardCancel;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, error);
			Nettention.Proud.HostID[] __remotes = { remote };
			return RmiSend(__remotes, rmiContext, __pkt, RmiName_CG_RequestMainQuestRewardCancel, __msgID);
		}

		/// <summary>
		/// Array form of the reward failure reply.
		/// </summary>
		public bool CG_RequestMainQuestRewardCancel(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , PacketError error)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_RequestMainQuestRewardCancel;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, error);
			return RmiSend(remotes, rmiContext, __pkt, RmiName_CG_RequestMainQuestRewardCancel, __msgID);
		}

		/// <summary>
		/// Uses the same payload shape as the quest info reply, a single MainQuestInfo. The
		/// receiver tells the two apart only by the distinct message ID.
		/// </summary>
		public bool CG_ForceMainQuestResetForTestUseOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , MainQuestInfo mainQuestInfo)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_ForceMainQuestResetForTestUseOK;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, mainQuestInfo);
			Nettention.Proud.HostID[] __remotes = { remote };
			// RmiSend gets the forced-reset name and ID, not the quest info ones, even though the
			// argument type is the same.
			return RmiSend(__remotes, rmiContext, __pkt, RmiName_CG_ForceMainQuestResetForTestUseOK, __msgID);
		}

		/// <summary>
		/// Multi-target forced-reset reply, identical in layout to the single-host version.
		/// </summary>
		public bool CG_ForceMainQuestResetForTestUseOK(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , MainQuestInfo mainQuestInfo)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_ForceMainQuestResetForTestUseOK;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, mainQuestInfo);
			return RmiSend(remotes, rmiContext, __pkt, RmiName_CG_ForceMainQuestResetForTestUseOK, __msgID);
		}

		/// <summary>
		/// Forced-reset failure reply: message ID followed by the PacketError.
		/// </summary>
		public bool CG_ForceMainQuestResetForTestUseCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , PacketError error)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_ForceMainQuestResetForTestUseCancel;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, error);
			Nettention.Proud.HostID[] __remotes = { remote };
			return RmiSend(__remotes, rmiContext, __pkt, RmiName_CG_ForceMainQuestResetForTestUseCancel, __msgID);
		}

		/// <summary>
		/// Array overload of the forced-reset failure reply.
		/// </summary>
		public bool CG_ForceMainQuestResetForTestUseCancel(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , PacketError error)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_ForceMainQuestResetForTestUseCancel;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, error);
			return RmiSend(remotes, rmiContext, __pkt, RmiName_CG_ForceMainQuestResetForTestUseCancel, __msgID);
		}

		/// <summary>
		/// Writes the list of UnitGuideItemInfo first and then itemTotalCount as a separate Int32.
		/// The total is sent independently of the list, so nothing here ties it to the list's
		/// length.
		/// </summary>
		public bool CG_RequestUnitGuideBookInfoOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<UnitGuideItemInfo> guideItemList,System.Int32 itemTotalCount)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_RequestUnitGuideBookInfoOK;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, guideItemList);
			// itemTotalCount comes after the list, so the receiver must finish reading the whole
			// list before it can read the total.
			Nettention.Proud.Marshaler.Write( __pkt, itemTotalCount);
			Nettention.Proud.HostID[] __remotes = { remote };
			return RmiSend(__remotes, rmiContext, __pkt, RmiName_CG_RequestUnitGuideBookInfoOK, __msgID);
		}

		/// <summary>
		/// Multi-target guide book reply, with the list followed by the count, as in the
		/// single-host form.
		/// </summary>
		public bool CG_RequestUnitGuideBookInfoOK(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<UnitGuideItemInfo> guideItemList,System.Int32 itemTotalCount)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_RequestUnitGuideBookInfoOK;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, guideItemList);
			Nettention.Proud.Marshaler.Write( __pkt, itemTotalCount);
			return RmiSend(remotes, rmiContext, __pkt, RmiName_CG_RequestUnitGuideBookInfoOK, __msgID);
		}

		/// <summary>
		/// Guide book failure reply, carrying only the PacketError.
		/// </summary>
		public bool CG_RequestUnitGuideBookInfoCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , PacketError error)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_RequestUnitGuideBookInfoCancel;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, error);
			Nettention.Proud.HostID[] __remotes = { remote };
			return RmiSend(__remotes, rmiContext, __pkt, RmiName_CG_RequestUnitGuideBookInfoCancel, __msgID);
		}

		/// <summary>
		/// Array form of the guide book failure reply.
		/// </summary>
		public bool CG_RequestUnitGuideBookInfoCancel(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , PacketError error)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_RequestUnitGuideBookInfoCancel;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, error);
			return RmiSend(remotes, rmiContext, __pkt, RmiName_CG_RequestUnitGuideBookInfoCancel, __msgID);
		}

		/// <summary>
		/// Sends the UserMailInfo list as the sole argument, serialized by EvvaTec.Marshaler.
		/// </summary>
		public bool CG_RequestMailListOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<UserMailInfo> mailList)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_RequestMailListOK;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, mailList);
			Nettention.Proud.HostID[] __remotes = { remote };
			return RmiSend(__remotes, rmiContext, __pkt, RmiName_CG_RequestMailListOK, __msgID);
		}

		/// <summary>
		/// Multi-target mail list reply, serializing the same single list.
		/// </summary>
		public bool CG_RequestMailListOK(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<UserMailInfo> mailList)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_RequestMailListOK;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, mailList);
			return RmiSend(remotes, rmiContext, __pkt, RmiName_CG_RequestMailListOK, __msgID);
		}

		/// <summary>
		/// Mail list failure reply: ID, then PacketError.
		/// </summary>
		public bool CG_RequestMailListCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , PacketError error)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_RequestMailListCancel;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, error);
			Nettention.Proud.HostID[] __remotes = { remote };
			return RmiSend(__remotes, rmiContext, __pkt, RmiName_CG_RequestMailListCancel, __msgID);
		}

		/// <summary>
		/// Array overload of the mail list failure reply.
		/// </summary>
		public bool CG_RequestMailListCancel(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , PacketError error)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_RequestMailListCancel;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, error);
			return RmiSend(remotes, rmiContext, __pkt, RmiName_CG_RequestMailListCancel, __msgID);
		}

		/// <summary>
		/// Payload is the confirmed mail's Guid followed by an ItemResultInfo. The Guid goes
		/// through Nettention.Proud.Marshaler, while the result info goes through
		/// EvvaTec.Marshaler.
		/// </summary>
		public bool CG_RequestMailConfirmOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , System.Guid confirmedMailUUID,ItemResultInfo resultInfo)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_RequestMailConfirmOK;
			__pkt.Write(__msgID);
			// The Guid precedes the result info, so the receiver reads the mail identifier before
			// the item result.
			Nettention.Proud.Marshaler.Write( __pkt, confirmedMailUUID);
			EvvaTec.Marshaler.Write( __pkt, resultInfo);
			Nettention.Proud.HostID[] __remotes = { remote };
			return RmiSend(__remotes, rmiContext, __pkt, RmiName_CG_RequestMailConfirmOK, __msgID);
		}

		/// <summary>
		/// Multi-target mail confirm reply, with the Guid then the ItemResultInfo, as in the
		/// single-host overload.
		/// </summary>
		public bool CG_RequestMailConfirmOK(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , System.Guid confirmedMailUUID,ItemResultInfo resultInfo)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_RequestMailConfirmOK;
			__pkt.Write(__msgID);
			Nettention.Proud.Marshaler.Write( __pkt, confirmedMailUUID);
			EvvaTec.Marshaler.Write( __pkt, resultInfo);
			return RmiSend(remotes, rmiContext, __pkt, RmiName_CG_RequestMailConfirmOK, __msgID);
		}

		/// <summary>
		/// Mail confirm failure reply, carrying only the PacketError.
		/// </summary>
		public bool CG_RequestMailConfirmCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , PacketError error)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_RequestMailConfirmCancel;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, error);
			Nettention.Proud.HostID[] __remotes = { remote };
			return RmiSend(__remotes, rmiContext, __pkt, RmiName_CG_RequestMailConfirmCancel, __msgID);
		}

		/// <summary>
		/// Array form of the mail confirm failure reply.
		/// </summary>
		public bool CG_RequestMailConfirmCancel(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , PacketError error)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_RequestMailConfirmCancel;
			__pkt.Write(__msgID);
			EvvaTec.Marshaler.Write( __pkt, error);
			return RmiSend(remotes, rmiContext, __pkt, RmiName_CG_RequestMailConfirmCancel, __msgID);
		}

		/// <summary>
		/// Sends a single Int32, totalMailCount, after the message ID, to one remote.
		/// </summary>
		public bool CG_RequestMailCheckOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , System.Int32 totalMailCount)
		{
			// Serializing.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgID = RmiID_CG_RequestMailCheckOK;
			__pkt.Write(__msgID);
			// The count is the only argument, so the packet is the ID followed by one Int32.
			Nettention.Proud.Marshaler.Write( __pkt, totalMailCount);
			// The single remote is wrapped into a one-element array to satisfy RmiSend's HostID[]
			// parameter.
			Nettention.Proud.HostID[] __remotes = { remote };
			return RmiSend(__remotes, rmiContext, __pkt, RmiName_CG_RequestMailCheckOK, __msgID);
		}
	} // class
} // namespace
