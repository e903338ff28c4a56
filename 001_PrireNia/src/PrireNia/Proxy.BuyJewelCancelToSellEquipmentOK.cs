/*
 * Builds and sends server-to-client result messages for shop purchases and sales over the ProudNet
 * RMI proxy. Each method creates a new Message, copies the core's simple-packet-mode flag onto it,
 * writes the RMI id from Common, and then marshals its arguments in a fixed order. It returns
 * whatever RmiSend reports, passing along the matching RmiName constant. Most results come as a
 * pair of overloads: one wraps a single HostID in a one-element array, the other passes the
 * caller's HostID array through unchanged. The receiving side must read the fields in exactly this
 * order and with these types, so any reorder or type change breaks decoding.
 */
using System;
using System.Collections.Generic;

namespace PrireNia
{
	public partial class Proxy : Nettention.Proud.RmiProxy
	{
		/// <summary>
		/// Jewel buy response from server to peer.
		/// </summary>
		public bool CG_BuyJewelCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			// A new Message is allocated on every call, so no buffer is shared between calls,
			// overloads or threads that send at the same time.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// The flag is read from core on every call rather than stored, so a change in the
			// core's packet mode applies to the next message built here.
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			// The id comes from Common and is passed again to RmiSend below, so the header and the
			// send bookkeeping always name the same RMI.
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyJewelCancel; 
			// The RMI id is written before any payload so the receiver can choose the handler
			// before it reads the fields that follow.
			__msg.Write(__rmiID);
			// PacketError is written with EvvaTec.Marshaler, while built-in types in this file go
			// through Nettention.Proud.Marshaler, so a new custom payload type needs a Write
			// overload on the EvvaTec side.
			EvvaTec.Marshaler.Write(__msg,error);
			// A single target is wrapped in a one-element array so this overload can share the
			// same RmiSend call as the HostID[] overload.
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;

			// The RmiName string and the RmiID must belong to the same RMI; if one method is
			// pasted from another and only one of them is changed, the id on the wire and the name
			// given to RmiSend disagree.
			return RmiSend(__sendTo, rmiContext, __msg,RmiName_CG_BuyJewelCancel, __rmiID);
		}
		
		/// <summary>
		/// Broadcast form: it writes the same bytes as the single-host version and hands the
		/// caller's array straight to RmiSend without copying or checking it.
		/// </summary>
		public bool CG_BuyJewelCancel(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyJewelCancel; 
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_BuyJewelCancel, __rmiID);
		}

		/// <summary>
		/// When buying Gold is successful.
		/// </summary>
		public bool CG_BuyGoldOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, long ownGold,int ownJewel)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyGoldOK; 
			__msg.Write(__rmiID);
			// Gold is a long and jewels are an int, and the receiver must read them as the same
			// types; writing ownGold as int would shift every later field.
			Nettention.Proud.Marshaler.Write(__msg,ownGold);
			Nettention.Proud.Marshaler.Write(__msg,ownJewel);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;

			return RmiSend(__sendTo, rmiContext, __msg,RmiName_CG_BuyGoldOK, __rmiID);
		}
		
		/// <summary>
		/// Must stay field-for-field identical to the single-host overload above, because both are
		/// decoded by the same receiving handler.
		/// </summary>
		public bool CG_BuyGoldOK(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, long ownGold,int ownJewel)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyGoldOK; 
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,ownGold);
			Nettention.Proud.Marshaler.Write(__msg,ownJewel);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_BuyGoldOK, __rmiID);
		}

		/// <summary>
		/// When buying Gold is canceled,
		/// </summary>
		public bool CG_BuyGoldCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyGoldCancel; 
			__msg.Write(__rmiID);
			// The gold cancel message has the same layout as the jewel cancel message and differs
			// only in its id and name, so the receiver tells them apart by the RMI id alone.
			EvvaTec.Marshaler.Write(__msg,error);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;

			return RmiSend(__sendTo, rmiContext, __msg,RmiName_CG_BuyGoldCancel, __rmiID);
		}
		
		/// <summary>
		/// The cancel overloads all follow one shape, so a change to the error encoding has to be
		/// made in both overloads of each cancel RMI.
		/// </summary>
		public bool CG_BuyGoldCancel(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyGoldCancel; 
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_BuyGoldCancel, __rmiID);
		}

		/// <summary>
		/// In case of success for the random unit.
		/// </summary>
		public bool CG_BuyRandomUnitOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, List<GameUnitInfo> unitInfoList,long ownGold,int ownJewel,short freeCount,int freeRemainSec,
		short freePremiumCount,int freePremiumRemainSec,int rareUnitCount)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyRandomUnitOK; 
			__msg.Write(__rmiID);
			// The unit list goes first, through EvvaTec.Marshaler, and the seven primitive fields
			// follow it, so the receiver can only reach ownGold after it has fully read the list.
			EvvaTec.Marshaler.Write(__msg,unitInfoList);
			Nettention.Proud.Marshaler.Write(__msg,ownGold);
			Nettention.Proud.Marshaler.Write(__msg,ownJewel);
			// freeCount is a short and freeRemainSec an int, and they form a pair; the premium
			// pair below repeats the same short-then-int order, so the two pairs cannot be swapped
			// without a matching reader change.
			Nettention.Proud.Marshaler.Write(__msg,freeCount);
			Nettention.Proud.Marshaler.Write(__msg,freeRemainSec);
			Nettention.Proud.Marshaler.Write(__msg,freePremiumCount);
			Nettention.Proud.Marshaler.Write(__msg,freePremiumRemainSec);
			// rareUnitCount is the last field, and a new field added after it must also be read
			// last by the receiver.
			Nettention.Proud.Marshaler.Write(__msg,rareUnitCount);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;

			return RmiSend(__sendTo, rmiContext, __msg,RmiName_CG_BuyRandomUnitOK, __rmiID);
		}
		
		/// <summary>
		/// Same eight payload fields in the same order as the single-host overload; any parameter
		/// added to one overload has to be added at the same position in the other.
		/// </summary>
		public bool CG_BuyRandomUnitOK(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, List<GameUnitInfo> unitInfoList,long ownGold,int ownJewel,short freeCount,int freeRemainSec,
		short freePremiumCount,int freePremiumRemainSec,int rareUnitCount)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyRandomUnitOK; 
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,unitInfoList);
			Nettention.Proud.Marshaler.Write(__msg,ownGold);
			Nettention.Proud.Marshaler.Write(__msg,ownJewel);
			Nettention.Proud.Marshaler.Write(__msg,freeCount);
			Nettention.Proud.Marshaler.Write(__msg,freeRemainSec);
			Nettention.Proud.Marshaler.Write(__msg,freePremiumCount);
			Nettention.Proud.Marshaler.Write(__msg,freePremiumRemainSec);
			Nettention.Proud.Marshaler.Write(__msg,rareUnitCount);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_BuyRandomUnitOK, __rmiID);
		}

		/// <summary>
		/// In case of failure for the random unit.
		/// </summary>
		public bool CG_BuyRandomUnitCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyRandomUnitCancel; 
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;

			return RmiSend(__sendTo, rmiContext, __msg,RmiName_CG_BuyRandomUnitCancel, __rmiID);
		}
		
		public bool CG_BuyRandomUnitCancel(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyRandomUnitCancel; 
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_BuyRandomUnitCancel, __rmiID);
		}

		/// <summary>
		/// In case of success while buying stamina.
		/// </summary>
		public bool CG_BuyStaminaOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, StaminaInfo staminaInfo,int ownJewel)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyStaminaOK; 
			__msg.Write(__rmiID);
			// StaminaInfo is a project type, so it goes through EvvaTec.Marshaler, while the jewel
			// balance that follows is a plain int written by the Proud marshaler.
			EvvaTec.Marshaler.Write(__msg,staminaInfo);
			Nettention.Proud.Marshaler.Write(__msg,ownJewel);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;

			return RmiSend(__sendTo, rmiContext, __msg,RmiName_CG_BuyStaminaOK, __rmiID);
		}
		
		/// <summary>
		/// Broadcast twin of the stamina result; the payload is the same StaminaInfo followed by
		/// ownJewel.
		/// </summary>
		public bool CG_BuyStaminaOK(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, StaminaInfo staminaInfo,int ownJewel)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyStaminaOK; 
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,staminaInfo);
			Nettention.Proud.Marshaler.Write(__msg,ownJewel);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_BuyStaminaOK, __rmiID);
		}

		/// <summary>
		/// In case of failure while buying stamina.
		/// </summary>
		public bool CG_BuyStaminaCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyStaminaCancel; 
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;

			return RmiSend(__sendTo, rmiContext, __msg,RmiName_CG_BuyStaminaCancel, __rmiID);
		}
		
		public bool CG_BuyStaminaCancel(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyStaminaCancel; 
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_BuyStaminaCancel, __rmiID);
		}

		/// <summary>
		/// In case of success while buying random equipment.
		/// </summary>
		public bool CG_BuyRandomEquipmentOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, EquipmentInfo newEquipment)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyRandomEquipmentOK; 
			__msg.Write(__rmiID);
			// The only payload is the new EquipmentInfo, written by EvvaTec.Marshaler with no
			// balance field, so the receiver gets no currency update from this message.
			EvvaTec.Marshaler.Write(__msg,newEquipment);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;

			return RmiSend(__sendTo, rmiContext, __msg,RmiName_CG_BuyRandomEquipmentOK, __rmiID);
		}
		
		/// <summary>
		/// Broadcast form that carries the single EquipmentInfo to every host in the array.
		/// </summary>
		public bool CG_BuyRandomEquipmentOK(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, EquipmentInfo newEquipment)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyRandomEquipmentOK; 
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,newEquipment);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_BuyRandomEquipmentOK, __rmiID);
		}

		/// <summary>
		/// In case of failure while buying random equipment.
		/// </summary>
		public bool CG_BuyRandomEquipmentCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyRandomEquipmentCancel; 
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;

			return RmiSend(__sendTo, rmiContext, __msg,RmiName_CG_BuyRandomEquipmentCancel, __rmiID);
		}
		
		public bool CG_BuyRandomEquipmentCancel(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyRandomEquipmentCancel; 
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_BuyRandomEquipmentCancel, __rmiID);
		}

		/// <summary>
		/// In case of successful unit capacity upgrade request
		/// </summary>
		public bool CG_BuyGameUnitSlotOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, short prevSlotCount,short currentSlotCount,int ownJewel)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyGameUnitSlotOK; 
			__msg.Write(__rmiID);
			// The previous count is written before the current one, and both are shorts. A
			// receiver reading 20 and then 25 can work out that 5 slots were added, and swapping
			// the writes would make that difference negative.
			Nettention.Proud.Marshaler.Write(__msg,prevSlotCount);
			Nettention.Proud.Marshaler.Write(__msg,currentSlotCount);
			// The jewel balance comes after the two slot counts, which keeps the same
			// trailing-ownJewel position used by the stamina, skill point and premium results.
			Nettention.Proud.Marshaler.Write(__msg,ownJewel);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;

			return RmiSend(__sendTo, rmiContext, __msg,RmiName_CG_BuyGameUnitSlotOK, __rmiID);
		}
		
		/// <summary>
		/// Shares the short, short, int layout of the single-host overload, so changes must be made
		/// to both.
		/// </summary>
		public bool CG_BuyGameUnitSlotOK(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, short prevSlotCount,short currentSlotCount,int ownJewel)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyGameUnitSlotOK; 
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,prevSlotCount);
			Nettention.Proud.Marshaler.Write(__msg,currentSlotCount);
			Nettention.Proud.Marshaler.Write(__msg,ownJewel);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_BuyGameUnitSlotOK, __rmiID);
		}

		/// <summary>
		/// In case of unit capacity upgrade request being hindered.
		/// </summary>
		public bool CG_BuyGameUnitSlotCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyGameUnitSlotCancel; 
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;

			return RmiSend(__sendTo, rmiContext, __msg,RmiName_CG_BuyGameUnitSlotCancel, __rmiID);
		}
		
		public bool CG_BuyGameUnitSlotCancel(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyGameUnitSlotCancel; 
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_BuyGameUnitSlotCancel, __rmiID);
		}

		/// <summary>
		/// In case of successful equipment count upgrade request.
		/// </summary>
		public bool CG_BuyEquipmentSlotOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, short prevSlotCount,short currentSlotCount,int ownJewel)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyEquipmentSlotOK; 
			__msg.Write(__rmiID);
			// The layout matches the unit-slot result exactly (short, short, int), so the only
			// thing that separates the two messages is the RMI id written above.
			Nettention.Proud.Marshaler.Write(__msg,prevSlotCount);
			Nettention.Proud.Marshaler.Write(__msg,currentSlotCount);
			Nettention.Proud.Marshaler.Write(__msg,ownJewel);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;

			return RmiSend(__sendTo, rmiContext, __msg,RmiName_CG_BuyEquipmentSlotOK, __rmiID);
		}
		
		/// <summary>
		/// Broadcast twin; it reuses the same three fields and order as the single-host equipment
		/// slot result.
		/// </summary>
		public bool CG_BuyEquipmentSlotOK(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, short prevSlotCount,short currentSlotCount,int ownJewel)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyEquipmentSlotOK; 
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,prevSlotCount);
			Nettention.Proud.Marshaler.Write(__msg,currentSlotCount);
			Nettention.Proud.Marshaler.Write(__msg,ownJewel);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_BuyEquipmentSlotOK, __rmiID);
		}

		/// <summary>
		/// In case of obstacle in equipment count upgrade request
		/// </summary>
		public bool CG_BuyEquipmentSlotCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyEquipmentSlotCancel; 
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;

			return RmiSend(__sendTo, rmiContext, __msg,RmiName_CG_BuyEquipmentSlotCancel, __rmiID);
		}
		
		public bool CG_BuyEquipmentSlotCancel(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyEquipmentSlotCancel; 
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_BuyEquipmentSlotCancel, __rmiID);
		}

		/// <summary>
		/// If you succeed to buy an item. 
		/// </summary>
		public bool CG_BuyNormalProductOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, int boughtProductID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyNormalProductOK; 
			__msg.Write(__rmiID);
			// Only the product id is sent, as an int, and no balance follows it.
			Nettention.Proud.Marshaler.Write(__msg,boughtProductID);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;

			return RmiSend(__sendTo, rmiContext, __msg,RmiName_CG_BuyNormalProductOK, __rmiID);
		}
		
		/// <summary>
		/// Broadcast form that sends the same single int payload.
		/// </summary>
		public bool CG_BuyNormalProductOK(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, int boughtProductID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyNormalProductOK; 
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,boughtProductID);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_BuyNormalProductOK, __rmiID);
		}

		/// <summary>
		/// If you fail to buy an item.
		/// </summary>
		public bool CG_BuyNormalProductCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyNormalProductCancel; 
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;

			return RmiSend(__sendTo, rmiContext, __msg,RmiName_CG_BuyNormalProductCancel, __rmiID);
		}
		
		public bool CG_BuyNormalProductCancel(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyNormalProductCancel; 
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_BuyNormalProductCancel, __rmiID);
		}

		/// <summary>
		/// In case of success while buying Skill Point.
		/// </summary>
		public bool CG_BuyUnitSkillPointOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, short skillPoint,int ownJewel)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyUnitSkillPointOK; 
			__msg.Write(__rmiID);
			// skillPoint is a short, so values above 32767 cannot be carried; the jewel balance
			// follows as an int.
			Nettention.Proud.Marshaler.Write(__msg,skillPoint);
			Nettention.Proud.Marshaler.Write(__msg,ownJewel);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;

			return RmiSend(__sendTo, rmiContext, __msg,RmiName_CG_BuyUnitSkillPointOK, __rmiID);
		}
		
		/// <summary>
		/// Broadcast twin of the skill point result with the same short-then-int layout.
		/// </summary>
		public bool CG_BuyUnitSkillPointOK(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, short skillPoint,int ownJewel)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyUnitSkillPointOK; 
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,skillPoint);
			Nettention.Proud.Marshaler.Write(__msg,ownJewel);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_BuyUnitSkillPointOK, __rmiID);
		}

		/// <summary>
		/// If it is canceled to buy Skill Point.
		/// </summary>
		public bool CG_BuyUnitSkillPointCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyUnitSkillPointCancel; 
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;

			return RmiSend(__sendTo, rmiContext, __msg,RmiName_CG_BuyUnitSkillPointCancel, __rmiID);
		}
		
		public bool CG_BuyUnitSkillPointCancel(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyUnitSkillPointCancel; 
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_BuyUnitSkillPointCancel, __rmiID);
		}

		/// <summary>
		/// In case of buying Premium Service success, 
		/// </summary>
		public bool CG_BuyPremiumServiceOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, short remainDays,int ownJewel)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyPremiumServiceOK; 
			__msg.Write(__rmiID);
			// remainDays is a short, so it holds at most 32767 days, and it is written before the
			// jewel balance.
			Nettention.Proud.Marshaler.Write(__msg,remainDays);
			Nettention.Proud.Marshaler.Write(__msg,ownJewel);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;

			return RmiSend(__sendTo, rmiContext, __msg,RmiName_CG_BuyPremiumServiceOK, __rmiID);
		}
		
		/// <summary>
		/// Broadcast twin of the premium service result; it writes the same two fields.
		/// </summary>
		public bool CG_BuyPremiumServiceOK(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, short remainDays,int ownJewel)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyPremiumServiceOK; 
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,remainDays);
			Nettention.Proud.Marshaler.Write(__msg,ownJewel);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_BuyPremiumServiceOK, __rmiID);
		}

		/// <summary>
		/// In case of failure while buying Premium Service.
		/// </summary>
		public bool CG_BuyPremiumServiceCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyPremiumServiceCancel; 
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;

			return RmiSend(__sendTo, rmiContext, __msg,RmiName_CG_BuyPremiumServiceCancel, __rmiID);
		}
		
		public bool CG_BuyPremiumServiceCancel(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_BuyPremiumServiceCancel; 
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_BuyPremiumServiceCancel, __rmiID);
		}

		/// <summary>
		/// For the unit to sell.
		/// </summary>
		public bool CG_SellUnitOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, System.Guid unitUUID,Int32 soldGold,long ownGold,int ownMultipiece)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_SellUnitOK; 
			__msg.Write(__rmiID);
			// The unit Guid is written first so the receiver can find the sold unit before it
			// applies the gold and multipiece values.
			Nettention.Proud.Marshaler.Write(__msg,unitUUID);
			// soldGold here is an Int32, while ownGold is a long, so the receiver must read 32
			// bits and then 64 bits in that order.
			Nettention.Proud.Marshaler.Write(__msg,soldGold);
			Nettention.Proud.Marshaler.Write(__msg,ownGold);
			// The multipiece balance is the last field, so the receiver reads it after both gold
			// values.
			Nettention.Proud.Marshaler.Write(__msg,ownMultipiece);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;

			return RmiSend(__sendTo, rmiContext, __msg,RmiName_CG_SellUnitOK, __rmiID);
		}
		
		/// <summary>
		/// Broadcast twin; it uses the same Guid, Int32, long, int sequence as the single-host
		/// overload.
		/// </summary>
		public bool CG_SellUnitOK(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, System.Guid unitUUID,Int32 soldGold,long ownGold,int ownMultipiece)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_SellUnitOK; 
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,unitUUID);
			Nettention.Proud.Marshaler.Write(__msg,soldGold);
			Nettention.Proud.Marshaler.Write(__msg,ownGold);
			Nettention.Proud.Marshaler.Write(__msg,ownMultipiece);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_SellUnitOK, __rmiID);
		}

		/// <summary>
		/// In case of failure of a unit sell request.
		/// </summary>
		public bool CG_SellUnitCancel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_SellUnitCancel; 
			__msg.Write(__rmiID);
			// The unit-sale cancel message carries only the PacketError, like every other cancel
			// result in this file.
			EvvaTec.Marshaler.Write(__msg,error);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;

			return RmiSend(__sendTo, rmiContext, __msg,RmiName_CG_SellUnitCancel, __rmiID);
		}
		
		/// <summary>
		/// Broadcast form of the unit-sale cancel, with the same single error field.
		/// </summary>
		public bool CG_SellUnitCancel(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_SellUnitCancel; 
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			return RmiSend(remotes, rmiContext, __msg,RmiName_CG_SellUnitCancel, __rmiID);
		}

		/// <summary>
		/// For equipment to sell.
		/// </summary>
		public bool CG_SellEquipmentOK(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext, List<Guid> soldEquipmentList,long soldGold,long ownGold)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode(); 
			Nettention.Proud.RmiID __rmiID = Common.CG_SellEquipmentOK; 
			__msg.Write(__rmiID);
			// The sold Guids go as one list through EvvaTec.Marshaler, so a whole batch of
			// equipment is reported in a single message rather than one per item.
			EvvaTec.Marshaler.Write(__msg,soldEquipmentList);
			// Unlike the unit sale, soldGold here is a long, so the two sale results decode their
			// gold fields with different widths.
			Nettention.Proud.Marshaler.Write(__msg,soldGold);
			Nettention.Proud.Marshaler.Write(__msg,ownGold);
			// The single target is again wrapped in a one-element array before the send.
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;

			// The name and id passed here both belong to the equipment-sale result, and RmiSend's
			// return value is handed straight back to the caller.
			return RmiSend(__sendTo, rmiContext, __msg,RmiName_CG_SellEquipmentOK, __rmiID);
		}
		
	}
}
