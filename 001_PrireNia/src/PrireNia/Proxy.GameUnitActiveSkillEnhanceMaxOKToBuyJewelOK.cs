/*
 * Builds and sends outgoing remote-call messages for unit skill enhancement, equipment, game item
 * and jewel purchase replies through the Proud Net RMI layer. Every method follows the same path:
 * create a fresh Message, copy the core's simple-packet setting onto it, write a fixed RmiID,
 * marshal the arguments in declaration order, then hand the message to RmiSend with the method's
 * name constant and the same id. Each call is offered twice, once for a single HostID, which is
 * wrapped in a one-element array, and once for an array of hosts, so both produce identical bytes.
 * Replies come in OK and Cancel pairs, where the Cancel id is the OK id plus one, such as 17063
 * and 17064, and a Cancel carries only a PacketError. The receiving side must read the id first
 * and then the fields in exactly the order and widths written here.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;

namespace PrireNia
{
	public partial class Proxy : RmiProxy
	{
		/// <summary>
		/// Sends the successful reply to a max skill enhancement to one host: the unit's Guid, the
		/// skill position, the resulting level as a 16-bit value and the jewel balance as a 64-bit
		/// value, then returns whatever RmiSend reports.
		/// </summary>
		public bool CG_RequestGameUnitActiveSkillEnhanceMaxOK( HostID remote, RmiContext rmiContext, System.Guid unitUUID, Soul_ActiveSkill_Pos unitSkillPosition, System.Int16 unitSkillLevel, System.Int64 ownJewel )
		{
			// A new Message is made on every call, so concurrent or repeated sends never share a
			// buffer.
			Message __msg = new Message();
			// Copies the core's current simple-packet mode onto this message before anything is
			// written, so the encoding matches what the core is set to use at the moment of the
			// call.
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			// The id must be written before any argument because the receiver reads it first to
			// choose which handler decodes the rest; this literal and the one passed to RmiSend
			// below must stay equal.
			RmiID __rmiID = (RmiID)17063;
			__msg.Write(__rmiID);
			// Fields are written back to back with no names or tags, so the receiver can only
			// decode them by reading in this same order: Guid, skill position, Int16 level, Int64
			// jewel.
			Marshaler.Write(__msg,  unitUUID );
			// The skill position is a game-defined type, so it goes through the EvvaTec marshaler,
			// while the Guid and the integers use the library's own Marshaler overloads.
			EvvaTec.Marshaler.Write(__msg,  unitSkillPosition );
			Marshaler.Write(__msg,  unitSkillLevel );
			Marshaler.Write(__msg,  ownJewel );
			// Wraps the single target in a one-element array so that both overloads end in the
			// same RmiSend call.
			HostID[] remotes = new HostID[] { remote };
			// The bool from RmiSend is returned unchanged; this method adds no retry or error
			// handling of its own.
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGameUnitActiveSkillEnhanceMaxOK, (RmiID)17063);
		}
		/// <summary>
		/// Array overload of the same reply: the message bytes match the single-host version and
		/// the caller's array is passed straight to RmiSend, so one message can go to several hosts
		/// in one call.
		/// </summary>
		public bool CG_RequestGameUnitActiveSkillEnhanceMaxOK( HostID[] remotes, RmiContext rmiContext, System.Guid unitUUID, Soul_ActiveSkill_Pos unitSkillPosition, System.Int16 unitSkillLevel, System.Int64 ownJewel )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17063;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,  unitUUID );
			EvvaTec.Marshaler.Write(__msg,  unitSkillPosition );
			Marshaler.Write(__msg,  unitSkillLevel );
			Marshaler.Write(__msg,  ownJewel );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGameUnitActiveSkillEnhanceMaxOK, (RmiID)17063);
		}
		/// <summary>
		/// Failure reply to the max skill enhancement, carrying only the PacketError that describes
		/// why it was refused.
		/// </summary>
		public bool CG_RequestGameUnitActiveSkillEnhanceMaxCancel( HostID remote, RmiContext rmiContext, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17064;
			__msg.Write(__rmiID);
			// PacketError is a game-defined type, so it is written with the EvvaTec marshaler; it
			// is the only field, so the receiver reads nothing after it.
			EvvaTec.Marshaler.Write(__msg,  error );
			HostID[] remotes = new HostID[] { remote };
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGameUnitActiveSkillEnhanceMaxCancel, (RmiID)17064);
		}
		public bool CG_RequestGameUnitActiveSkillEnhanceMaxCancel( HostID[] remotes, RmiContext rmiContext, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17064;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,  error );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGameUnitActiveSkillEnhanceMaxCancel, (RmiID)17064);
		}
		/// <summary>
		/// Successful reply for the owned equipment list: the list itself followed by the equipment
		/// limit as a 16-bit count.
		/// </summary>
		public bool CG_RequestOwnEquipmentListOK( HostID remote, RmiContext rmiContext, List<EquipmentInfo> equipmentList, System.Int16 equipmentLimitCount )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17065;
			__msg.Write(__rmiID);
			// The whole list is handed to the EvvaTec marshaler in one call, and the limit is
			// written after it, so the receiver must finish reading the list before it can reach
			// the limit.
			EvvaTec.Marshaler.Write(__msg,  equipmentList );
			Marshaler.Write(__msg,  equipmentLimitCount );
			HostID[] remotes = new HostID[] { remote };
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestOwnEquipmentListOK, (RmiID)17065);
		}
		/// <summary>
		/// Array form of the equipment list reply; the field order is the same as the single-host
		/// overload.
		/// </summary>
		public bool CG_RequestOwnEquipmentListOK( HostID[] remotes, RmiContext rmiContext, List<EquipmentInfo> equipmentList, System.Int16 equipmentLimitCount )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17065;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,  equipmentList );
			Marshaler.Write(__msg,  equipmentLimitCount );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestOwnEquipmentListOK, (RmiID)17065);
		}
		/// <summary>
		/// Failure reply for the equipment list request, carrying only the error code.
		/// </summary>
		public bool CG_RequestOwnEquipmentListCancel( HostID remote, RmiContext rmiContext, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17066;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,  error );
			HostID[] remotes = new HostID[] { remote };
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestOwnEquipmentListCancel, (RmiID)17066);
		}
		public bool CG_RequestOwnEquipmentListCancel( HostID[] remotes, RmiContext rmiContext, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17066;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,  error );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestOwnEquipmentListCancel, (RmiID)17066);
		}
		/// <summary>
		/// Successful reply for installing equipment: the equipment Guid, the Guid of the unit it
		/// went onto, and a 16-bit equipment count.
		/// </summary>
		public bool CG_RequestInstallEquipmentOK( HostID remote, RmiContext rmiContext, System.Guid equipmentUUID, System.Guid installedUnitUUID, System.Int16 equipmentCount )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17067;
			__msg.Write(__rmiID);
			// Both Guids share a type, so swapping these two lines would still compile but the
			// receiver would read the equipment and unit ids the wrong way round.
			Marshaler.Write(__msg,  equipmentUUID );
			Marshaler.Write(__msg,  installedUnitUUID );
			Marshaler.Write(__msg,  equipmentCount );
			HostID[] remotes = new HostID[] { remote };
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestInstallEquipmentOK, (RmiID)17067);
		}
		public bool CG_RequestInstallEquipmentOK( HostID[] remotes, RmiContext rmiContext, System.Guid equipmentUUID, System.Guid installedUnitUUID, System.Int16 equipmentCount )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17067;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,  equipmentUUID );
			Marshaler.Write(__msg,  installedUnitUUID );
			Marshaler.Write(__msg,  equipmentCount );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestInstallEquipmentOK, (RmiID)17067);
		}
		/// <summary>
		/// Failure reply for equipment installation, carrying only the PacketError.
		/// </summary>
		public bool CG_RequestInstallEquipmentCancel( HostID remote, RmiContext rmiContext, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17068;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,  error );
			HostID[] remotes = new HostID[] { remote };
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestInstallEquipmentCancel, (RmiID)17068);
		}
		public bool CG_RequestInstallEquipmentCancel( HostID[] remotes, RmiContext rmiContext, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17068;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,  error );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestInstallEquipmentCancel, (RmiID)17068);
		}
		/// <summary>
		/// Successful reply for uninstalling equipment; unlike the install reply, it sends the full
		/// EquipmentInfo rather than a Guid, then the unit Guid, the Int16 count and the Int64 gold
		/// balance.
		/// </summary>
		public bool CG_RequestUninstallEquipmentOK( HostID remote, RmiContext rmiContext, EquipmentInfo uninstalledEquipment, System.Guid uninstalledUnitUUID, System.Int16 equipmentCount, System.Int64 ownGold )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17069;
			__msg.Write(__rmiID);
			// EquipmentInfo is a game-defined type and goes through the EvvaTec marshaler, while
			// the fields after it use the library Marshaler.
			EvvaTec.Marshaler.Write(__msg,  uninstalledEquipment );
			Marshaler.Write(__msg,  uninstalledUnitUUID );
			Marshaler.Write(__msg,  equipmentCount );
			Marshaler.Write(__msg,  ownGold );
			HostID[] remotes = new HostID[] { remote };
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestUninstallEquipmentOK, (RmiID)17069);
		}
		public bool CG_RequestUninstallEquipmentOK( HostID[] remotes, RmiContext rmiContext, EquipmentInfo uninstalledEquipment, System.Guid uninstalledUnitUUID, System.Int16 equipmentCount, System.Int64 ownGold )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17069;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,  uninstalledEquipment );
			Marshaler.Write(__msg,  uninstalledUnitUUID );
			Marshaler.Write(__msg,  equipmentCount );
			Marshaler.Write(__msg,  ownGold );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestUninstallEquipmentOK, (RmiID)17069);
		}
		/// <summary>
		/// Failure reply for uninstalling equipment, carrying only the error.
		/// </summary>
		public bool CG_RequestUninstallEquipmentCancel( HostID remote, RmiContext rmiContext, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17070;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,  error );
			HostID[] remotes = new HostID[] { remote };
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestUninstallEquipmentCancel, (RmiID)17070);
		}
		public bool CG_RequestUninstallEquipmentCancel( HostID[] remotes, RmiContext rmiContext, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17070;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,  error );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestUninstallEquipmentCancel, (RmiID)17070);
		}
		/// <summary>
		/// Result of a single equipment enhancement, with eight fields: Guid, success flag, Int16
		/// enhance value, Int64 gold, Int32 item id, Int32 item count, Int16 passive id and Int16
		/// option value.
		/// </summary>
		public bool CG_RequestEnhanceEquipmentOK( HostID remote, RmiContext rmiContext, System.Guid enhancedEquipUUID, System.Boolean isSuccess, System.Int16 enhanceValue, System.Int64 ownGold, System.Int32 itemID, System.Int32 itemCount, System.Int16 newPassiveID, System.Int16 newOptionValue )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17071;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,  enhancedEquipUUID );
			// The success flag is written even on failure outcomes, so this one message reports
			// both results of an enhancement attempt; the Cancel reply is used for errors instead.
			Marshaler.Write(__msg,  isSuccess );
			Marshaler.Write(__msg,  enhanceValue );
			Marshaler.Write(__msg,  ownGold );
			// The item id and item count are both Int32, and the passive id and option value are
			// both Int16; reordering either pair still compiles but the receiver would mix up the
			// values.
			Marshaler.Write(__msg,  itemID );
			Marshaler.Write(__msg,  itemCount );
			Marshaler.Write(__msg,  newPassiveID );
			Marshaler.Write(__msg,  newOptionValue );
			HostID[] remotes = new HostID[] { remote };
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestEnhanceEquipmentOK, (RmiID)17071);
		}
		public bool CG_RequestEnhanceEquipmentOK( HostID[] remotes, RmiContext rmiContext, System.Guid enhancedEquipUUID, System.Boolean isSuccess, System.Int16 enhanceValue, System.Int64 ownGold, System.Int32 itemID, System.Int32 itemCount, System.Int16 newPassiveID, System.Int16 newOptionValue )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17071;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,  enhancedEquipUUID );
			Marshaler.Write(__msg,  isSuccess );
			Marshaler.Write(__msg,  enhanceValue );
			Marshaler.Write(__msg,  ownGold );
			Marshaler.Write(__msg,  itemID );
			Marshaler.Write(__msg,  itemCount );
			Marshaler.Write(__msg,  newPassiveID );
			Marshaler.Write(__msg,  newOptionValue );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestEnhanceEquipmentOK, (RmiID)17071);
		}
		/// <summary>
		/// Failure reply for equipment enhancement, carrying only the PacketError.
		/// </summary>
		public bool CG_RequestEnhanceEquipmentCancel( HostID remote, RmiContext rmiContext, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17072;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,  error );
			HostID[] remotes = new HostID[] { remote };
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestEnhanceEquipmentCancel, (RmiID)17072);
		}
		public bool CG_RequestEnhanceEquipmentCancel( HostID[] remotes, RmiContext rmiContext, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17072;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,  error );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestEnhanceEquipmentCancel, (RmiID)17072);
		}
		/// <summary>
		/// Successful reply for smelting equipment: the equipment Guid, the list of consumed unit
		/// Guids, the Int64 gold balance and the Int32 resulting experience.
		/// </summary>
		public bool CG_RequestSmeltingEquipmentOK( HostID remote, RmiContext rmiContext, System.Guid equipmentUUID, List<System.Guid> matrialUnitList, System.Int64 ownerGold, System.Int32 resultExp )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17073;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,  equipmentUUID );
			// The Guid list is written through the EvvaTec marshaler as a whole, while the single
			// Guid before it uses the library Marshaler; this list may be empty, in which case the
			// receiver still sees the following fields.
			EvvaTec.Marshaler.Write(__msg,  matrialUnitList );
			Marshaler.Write(__msg,  ownerGold );
			Marshaler.Write(__msg,  resultExp );
			HostID[] remotes = new HostID[] { remote };
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestSmeltingEquipmentOK, (RmiID)17073);
		}
		public bool CG_RequestSmeltingEquipmentOK( HostID[] remotes, RmiContext rmiContext, System.Guid equipmentUUID, List<System.Guid> matrialUnitList, System.Int64 ownerGold, System.Int32 resultExp )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17073;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,  equipmentUUID );
			EvvaTec.Marshaler.Write(__msg,  matrialUnitList );
			Marshaler.Write(__msg,  ownerGold );
			Marshaler.Write(__msg,  resultExp );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestSmeltingEquipmentOK, (RmiID)17073);
		}
		/// <summary>
		/// Failure reply for smelting, carrying only the error.
		/// </summary>
		public bool CG_RequestSmeltingEquipmentCancel( HostID remote, RmiContext rmiContext, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17074;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,  error );
			HostID[] remotes = new HostID[] { remote };
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestSmeltingEquipmentCancel, (RmiID)17074);
		}
		public bool CG_RequestSmeltingEquipmentCancel( HostID[] remotes, RmiContext rmiContext, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17074;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,  error );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestSmeltingEquipmentCancel, (RmiID)17074);
		}
		/// <summary>
		/// Successful reply for equipment promotion: Guid, updated EquipmentInfo, a premium flag,
		/// Int64 gold and an Int32 jewel balance.
		/// </summary>
		public bool CG_RequestPromotionEquipmentOK( HostID remote, RmiContext rmiContext, System.Guid equipmentUUID, EquipmentInfo equipInfo, System.Boolean bPremium, System.Int64 ownerGold, System.Int32 ownerJewel )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17075;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,  equipmentUUID );
			EvvaTec.Marshaler.Write(__msg,  equipInfo );
			Marshaler.Write(__msg,  bPremium );
			Marshaler.Write(__msg,  ownerGold );
			// The jewel balance is 32-bit here but 64-bit in the max skill enhancement reply, so
			// the receiver must use the width matching this message id when decoding.
			Marshaler.Write(__msg,  ownerJewel );
			HostID[] remotes = new HostID[] { remote };
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestPromotionEquipmentOK, (RmiID)17075);
		}
		public bool CG_RequestPromotionEquipmentOK( HostID[] remotes, RmiContext rmiContext, System.Guid equipmentUUID, EquipmentInfo equipInfo, System.Boolean bPremium, System.Int64 ownerGold, System.Int32 ownerJewel )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17075;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,  equipmentUUID );
			EvvaTec.Marshaler.Write(__msg,  equipInfo );
			Marshaler.Write(__msg,  bPremium );
			Marshaler.Write(__msg,  ownerGold );
			Marshaler.Write(__msg,  ownerJewel );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestPromotionEquipmentOK, (RmiID)17075);
		}
		/// <summary>
		/// Failure reply for equipment promotion, carrying only the PacketError.
		/// </summary>
		public bool CG_RequestPromotionEquipmentCancel( HostID remote, RmiContext rmiContext, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17076;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,  error );
			HostID[] remotes = new HostID[] { remote };
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestPromotionEquipmentCancel, (RmiID)17076);
		}
		public bool CG_RequestPromotionEquipmentCancel( HostID[] remotes, RmiContext rmiContext, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17076;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,  error );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestPromotionEquipmentCancel, (RmiID)17076);
		}
		/// <summary>
		/// Successful reply for the repeated enhancement call: Guid, updated EquipmentInfo, Int64
		/// owned gold, Int64 gold used, then three Int32 values for the count, item index and item
		/// count.
		/// </summary>
		public bool CG_RequestAutoEnhancEquipmentOK( HostID remote, RmiContext rmiContext, System.Guid enhancedEquipUUID, EquipmentInfo equipInfo, System.Int64 ownGold, System.Int64 useGold, System.Int32 enchanceCount, System.Int32 itemIdx, System.Int32 itemCount )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17077;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,  enhancedEquipUUID );
			EvvaTec.Marshaler.Write(__msg,  equipInfo );
			// The owned and used gold are adjacent fields of the same type, so their order has to
			// match the receiver's reads exactly or the two balances would be swapped without any
			// decoding error.
			Marshaler.Write(__msg,  ownGold );
			Marshaler.Write(__msg,  useGold );
			// The count, item index and item count are all Int32 in a row, which carries the same
			// reordering risk as the two gold fields.
			Marshaler.Write(__msg,  enchanceCount );
			Marshaler.Write(__msg,  itemIdx );
			Marshaler.Write(__msg,  itemCount );
			HostID[] remotes = new HostID[] { remote };
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestAutoEnhancEquipmentOK, (RmiID)17077);
		}
		public bool CG_RequestAutoEnhancEquipmentOK( HostID[] remotes, RmiContext rmiContext, System.Guid enhancedEquipUUID, EquipmentInfo equipInfo, System.Int64 ownGold, System.Int64 useGold, System.Int32 enchanceCount, System.Int32 itemIdx, System.Int32 itemCount )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17077;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,  enhancedEquipUUID );
			EvvaTec.Marshaler.Write(__msg,  equipInfo );
			Marshaler.Write(__msg,  ownGold );
			Marshaler.Write(__msg,  useGold );
			Marshaler.Write(__msg,  enchanceCount );
			Marshaler.Write(__msg,  itemIdx );
			Marshaler.Write(__msg,  itemCount );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestAutoEnhancEquipmentOK, (RmiID)17077);
		}
		/// <summary>
		/// Failure reply for the repeated enhancement call, carrying only the error.
		/// </summary>
		public bool CG_RequestAutoEnhancEquipmentCancel( HostID remote, RmiContext rmiContext, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17078;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,  error );
			HostID[] remotes = new HostID[] { remote };
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestAutoEnhancEquipmentCancel, (RmiID)17078);
		}
		public bool CG_RequestAutoEnhancEquipmentCancel( HostID[] remotes, RmiContext rmiContext, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17078;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,  error );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestAutoEnhancEquipmentCancel, (RmiID)17078);
		}
		/// <summary>
		/// Successful reply for the owned game item list, with the list as its only field.
		/// </summary>
		public bool CG_RequestOwnGameItemListOK( HostID remote, RmiContext rmiContext, List<GameItemInfo> gameitemList )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17079;
			__msg.Write(__rmiID);
			// The list is written by the EvvaTec marshaler in a single call, and nothing follows
			// it in the message.
			EvvaTec.Marshaler.Write(__msg,  gameitemList );
			HostID[] remotes = new HostID[] { remote };
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestOwnGameItemListOK, (RmiID)17079);
		}
		public bool CG_RequestOwnGameItemListOK( HostID[] remotes, RmiContext rmiContext, List<GameItemInfo> gameitemList )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17079;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,  gameitemList );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestOwnGameItemListOK, (RmiID)17079);
		}
		/// <summary>
		/// Failure reply for the game item list request, carrying only the PacketError.
		/// </summary>
		public bool CG_RequestOwnGameItemListCancel( HostID remote, RmiContext rmiContext, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17080;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,  error );
			HostID[] remotes = new HostID[] { remote };
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestOwnGameItemListCancel, (RmiID)17080);
		}
		public bool CG_RequestOwnGameItemListCancel( HostID[] remotes, RmiContext rmiContext, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17080;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,  error );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestOwnGameItemListCancel, (RmiID)17080);
		}
		/// <summary>
		/// Successful reply for a jewel purchase: the jewel balance as Int32 and the purchase
		/// marker as a single Byte rather than a Boolean.
		/// </summary>
		public bool CG_BuyJewelOK( HostID remote, RmiContext rmiContext, System.Int32 ownJewel, System.Byte hasPurchasedGem )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17081;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,  ownJewel );
			// Because the marker is a Byte, the receiver must read one byte with the Byte
			// overload; reading it as a Boolean would not match this write.
			Marshaler.Write(__msg,  hasPurchasedGem );
			HostID[] remotes = new HostID[] { remote };
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_BuyJewelOK, (RmiID)17081);
		}
		/// <summary>
		/// Array form of the jewel purchase reply, sending the same two fields to every host in the
		/// array through one RmiSend call.
		/// </summary>
		public bool CG_BuyJewelOK( HostID[] remotes, RmiContext rmiContext, System.Int32 ownJewel, System.Byte hasPurchasedGem )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17081;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,  ownJewel );
			Marshaler.Write(__msg,  hasPurchasedGem );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_BuyJewelOK, (RmiID)17081);
		}

	}
};
