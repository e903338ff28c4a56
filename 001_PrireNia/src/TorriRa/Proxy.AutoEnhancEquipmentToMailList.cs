/*
 * Builds and sends ProudNet remote-call messages, one per request kind, each under its own RmiID
 * from 15041 to 15063. Every method creates a Message, copies the packet mode from the shared
 * core, writes the RmiID, and then writes the arguments in a fixed order. Most arguments go
 * through the ProudNet marshaler; enums, SoulProperty and lists go through EvvaTec.Marshaler. The
 * finished message is handed to RmiSend with the matching RmiName_ constant and the same ID. Each
 * request has two overloads: one takes a single HostID and wraps it in a one-element array, and
 * the other passes a caller-supplied HostID array straight through, so both reach RmiSend the same
 * way.
 */
namespace TorriRa
{
	public partial class Proxy : Nettention.Proud.RmiProxy
	{

		/// <summary>
		/// Writes five fields in this order: equipmentUUID, targetUnitUUID, isEquiped, enhanceCount
		/// and itemIdx. It then sends to the one given host and returns RmiSend's bool without
		/// checking it, so the caller decides what a false result means.
		/// </summary>
		public bool CG_RequestAutoEnhancEquipment(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext ,System.Guid equipmentUUID,System.Guid targetUnitUUID,bool isEquiped,int enhanceCount,int itemIdx)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			// The mode is read from the core each time a message is built, so a change to the
			// core's setting affects the next call, not messages already sent.
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			// The RmiID is written before any argument so the receiver can pick the handler before
			// it reads the payload. This value and the one passed to RmiSend below must stay
			// identical.
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15041;
			msg.Write(sendRmiID);
			// Field order is the wire contract: the receiver reads the same types in the same
			// sequence. Reordering, adding or removing a write here without changing the reader
			// misaligns every later field.
			Nettention.Proud.Marshaler.Write(msg, equipmentUUID);
			Nettention.Proud.Marshaler.Write(msg, targetUnitUUID);
			Nettention.Proud.Marshaler.Write(msg, isEquiped);
			Nettention.Proud.Marshaler.Write(msg, enhanceCount);
			Nettention.Proud.Marshaler.Write(msg, itemIdx);
			// The single host is wrapped in a one-element array so both overloads call the same
			// RmiSend signature.
			Nettention.Proud.HostID[] remoteArray = new Nettention.Proud.HostID[1];
			remoteArray[0] = remote;
			// The name constant and the cast ID are passed together. Changing the ID only here or
			// only above would send a message whose header and metadata disagree.
			return RmiSend(remoteArray, rmiContext, msg, RmiName_CG_RequestAutoEnhancEquipment, (Nettention.Proud.RmiID)15041);
		}

		/// <summary>
		/// Builds the same bytes as the single-host overload; only the recipient list differs.
		/// Whatever array the caller supplies, including an empty one, is passed to RmiSend
		/// unchanged.
		/// </summary>
		public bool CG_RequestAutoEnhancEquipment(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext ,System.Guid equipmentUUID,System.Guid targetUnitUUID,bool isEquiped,int enhanceCount,int itemIdx)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15041;
			msg.Write(sendRmiID);
			Nettention.Proud.Marshaler.Write(msg, equipmentUUID);
			Nettention.Proud.Marshaler.Write(msg, targetUnitUUID);
			Nettention.Proud.Marshaler.Write(msg, isEquiped);
			Nettention.Proud.Marshaler.Write(msg, enhanceCount);
			Nettention.Proud.Marshaler.Write(msg, itemIdx);
			// rmiContext is passed through untouched, so the caller's context decides how the
			// message is delivered, not this method.
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestAutoEnhancEquipment, (Nettention.Proud.RmiID)15041);
		}

		/// <summary>
		/// Has no arguments, so the message body is just RmiID 15042 and the receiver reads nothing
		/// after the ID.
		/// </summary>
		public bool CG_RequestOwnGameItemList(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15042;
			msg.Write(sendRmiID);
			Nettention.Proud.HostID[] remoteArray = new Nettention.Proud.HostID[1];
			remoteArray[0] = remote;
			return RmiSend(remoteArray, rmiContext, msg, RmiName_CG_RequestOwnGameItemList, (Nettention.Proud.RmiID)15042);
		}

		/// <summary>
		/// Array overload of the ID-only request; each listed host gets the same ID-only message.
		/// </summary>
		public bool CG_RequestOwnGameItemList(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15042;
			msg.Write(sendRmiID);
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestOwnGameItemList, (Nettention.Proud.RmiID)15042);
		}

		/// <summary>
		/// Carries one int, buyID. No range check is done here, so zero or a negative value is
		/// written and sent as given.
		/// </summary>
		public bool CG_BuyJewel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext ,int buyID)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15043;
			msg.Write(sendRmiID);
			Nettention.Proud.Marshaler.Write(msg, buyID);
			Nettention.Proud.HostID[] remoteArray = new Nettention.Proud.HostID[1];
			remoteArray[0] = remote;
			return RmiSend(remoteArray, rmiContext, msg, RmiName_CG_BuyJewel, (Nettention.Proud.RmiID)15043);
		}

		/// <summary>
		/// Same payload as the single-host CG_BuyJewel: the ID 15043 followed by buyID.
		/// </summary>
		public bool CG_BuyJewel(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext ,int buyID)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15043;
			msg.Write(sendRmiID);
			Nettention.Proud.Marshaler.Write(msg, buyID);
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_BuyJewel, (Nettention.Proud.RmiID)15043);
		}

		/// <summary>
		/// Has the same shape as CG_BuyJewel (one int buyID), so the RmiID (15044 here, 15043
		/// there) is the only thing in the message that tells the receiver which purchase is meant.
		/// </summary>
		public bool CG_BuyGold(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext ,int buyID)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15044;
			msg.Write(sendRmiID);
			Nettention.Proud.Marshaler.Write(msg, buyID);
			Nettention.Proud.HostID[] remoteArray = new Nettention.Proud.HostID[1];
			remoteArray[0] = remote;
			return RmiSend(remoteArray, rmiContext, msg, RmiName_CG_BuyGold, (Nettention.Proud.RmiID)15044);
		}

		/// <summary>
		/// Array overload; the write sequence must stay in step with the single-host CG_BuyGold.
		/// </summary>
		public bool CG_BuyGold(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext ,int buyID)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15044;
			msg.Write(sendRmiID);
			Nettention.Proud.Marshaler.Write(msg, buyID);
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_BuyGold, (Nettention.Proud.RmiID)15044);
		}

		/// <summary>
		/// The enum travels through EvvaTec.Marshaler while the plain types use the ProudNet
		/// marshaler. The receiver must decode the enum with the matching custom reader at the same
		/// position.
		/// </summary>
		public bool CG_BuyRandomUnit(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext ,int buyID,bool useFree,PacketSpecialtyType specialtyType,int specialtyValue)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15045;
			msg.Write(sendRmiID);
			// The payload order is buyID, useFree, specialtyType, specialtyValue. For example,
			// buyID 3 with useFree true is written as an int, a bool, the enum through the other
			// marshaler, and then the specialtyValue int.
			Nettention.Proud.Marshaler.Write(msg, buyID);
			Nettention.Proud.Marshaler.Write(msg, useFree);
			EvvaTec.Marshaler.Write(msg, specialtyType);
			Nettention.Proud.Marshaler.Write(msg, specialtyValue);
			Nettention.Proud.HostID[] remoteArray = new Nettention.Proud.HostID[1];
			remoteArray[0] = remote;
			return RmiSend(remoteArray, rmiContext, msg, RmiName_CG_BuyRandomUnit, (Nettention.Proud.RmiID)15045);
		}

		/// <summary>
		/// Repeats the four-field sequence of the single-host CG_BuyRandomUnit, including the
		/// EvvaTec write for the enum. A change to one overload's fields has to be made in both.
		/// </summary>
		public bool CG_BuyRandomUnit(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext ,int buyID,bool useFree,PacketSpecialtyType specialtyType,int specialtyValue)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15045;
			msg.Write(sendRmiID);
			Nettention.Proud.Marshaler.Write(msg, buyID);
			Nettention.Proud.Marshaler.Write(msg, useFree);
			EvvaTec.Marshaler.Write(msg, specialtyType);
			Nettention.Proud.Marshaler.Write(msg, specialtyValue);
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_BuyRandomUnit, (Nettention.Proud.RmiID)15045);
		}

		/// <summary>
		/// Another one-int request whose only difference from the other buy calls is RmiID 15046.
		/// </summary>
		public bool CG_BuyStamina(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext ,int buyID)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15046;
			msg.Write(sendRmiID);
			Nettention.Proud.Marshaler.Write(msg, buyID);
			Nettention.Proud.HostID[] remoteArray = new Nettention.Proud.HostID[1];
			remoteArray[0] = remote;
			return RmiSend(remoteArray, rmiContext, msg, RmiName_CG_BuyStamina, (Nettention.Proud.RmiID)15046);
		}

		/// <summary>
		/// Array overload; payload is the ID followed by buyID.
		/// </summary>
		public bool CG_BuyStamina(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext ,int buyID)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15046;
			msg.Write(sendRmiID);
			Nettention.Proud.Marshaler.Write(msg, buyID);
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_BuyStamina, (Nettention.Proud.RmiID)15046);
		}

		/// <summary>
		/// One-int request under RmiID 15047. Any int, including zero, is sent as given.
		/// </summary>
		public bool CG_BuyRandomEquipment(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext ,int buyID)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15047;
			msg.Write(sendRmiID);
			Nettention.Proud.Marshaler.Write(msg, buyID);
			Nettention.Proud.HostID[] remoteArray = new Nettention.Proud.HostID[1];
			remoteArray[0] = remote;
			return RmiSend(remoteArray, rmiContext, msg, RmiName_CG_BuyRandomEquipment, (Nettention.Proud.RmiID)15047);
		}

		/// <summary>
		/// Array overload with the same ID and single int as the method above.
		/// </summary>
		public bool CG_BuyRandomEquipment(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext ,int buyID)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15047;
			msg.Write(sendRmiID);
			Nettention.Proud.Marshaler.Write(msg, buyID);
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_BuyRandomEquipment, (Nettention.Proud.RmiID)15047);
		}

		/// <summary>
		/// An ID-only message; nothing in the payload says which or how many slots, so the receiver
		/// must act on the ID alone.
		/// </summary>
		public bool CG_BuyGameUnitSlot(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15048;
			msg.Write(sendRmiID);
			Nettention.Proud.HostID[] remoteArray = new Nettention.Proud.HostID[1];
			remoteArray[0] = remote;
			return RmiSend(remoteArray, rmiContext, msg, RmiName_CG_BuyGameUnitSlot, (Nettention.Proud.RmiID)15048);
		}

		/// <summary>
		/// Array overload of the ID-only slot request.
		/// </summary>
		public bool CG_BuyGameUnitSlot(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15048;
			msg.Write(sendRmiID);
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_BuyGameUnitSlot, (Nettention.Proud.RmiID)15048);
		}

		/// <summary>
		/// ID-only like CG_BuyGameUnitSlot, told apart from it only by RmiID 15049.
		/// </summary>
		public bool CG_BuyEquipmentSlot(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15049;
			msg.Write(sendRmiID);
			Nettention.Proud.HostID[] remoteArray = new Nettention.Proud.HostID[1];
			remoteArray[0] = remote;
			return RmiSend(remoteArray, rmiContext, msg, RmiName_CG_BuyEquipmentSlot, (Nettention.Proud.RmiID)15049);
		}

		/// <summary>
		/// Array overload; only RmiID 15049 is written.
		/// </summary>
		public bool CG_BuyEquipmentSlot(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15049;
			msg.Write(sendRmiID);
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_BuyEquipmentSlot, (Nettention.Proud.RmiID)15049);
		}

		/// <summary>
		/// One-int request under RmiID 15050.
		/// </summary>
		public bool CG_BuyNormalProduct(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext ,int buyID)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15050;
			msg.Write(sendRmiID);
			Nettention.Proud.Marshaler.Write(msg, buyID);
			Nettention.Proud.HostID[] remoteArray = new Nettention.Proud.HostID[1];
			remoteArray[0] = remote;
			return RmiSend(remoteArray, rmiContext, msg, RmiName_CG_BuyNormalProduct, (Nettention.Proud.RmiID)15050);
		}

		/// <summary>
		/// Array overload; same ID and buyID write as the single-host version.
		/// </summary>
		public bool CG_BuyNormalProduct(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext ,int buyID)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15050;
			msg.Write(sendRmiID);
			Nettention.Proud.Marshaler.Write(msg, buyID);
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_BuyNormalProduct, (Nettention.Proud.RmiID)15050);
		}

		/// <summary>
		/// Sends only RmiID 15051. No quantity or target goes with it, so anything the receiver
		/// needs beyond the ID has to come from elsewhere.
		/// </summary>
		public bool CG_BuyUnitSkillPoint(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15051;
			msg.Write(sendRmiID);
			Nettention.Proud.HostID[] remoteArray = new Nettention.Proud.HostID[1];
			remoteArray[0] = remote;
			return RmiSend(remoteArray, rmiContext, msg, RmiName_CG_BuyUnitSkillPoint, (Nettention.Proud.RmiID)15051);
		}

		/// <summary>
		/// Array overload of the ID-only skill point request.
		/// </summary>
		public bool CG_BuyUnitSkillPoint(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15051;
			msg.Write(sendRmiID);
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_BuyUnitSkillPoint, (Nettention.Proud.RmiID)15051);
		}

		/// <summary>
		/// One-int request under RmiID 15052; buyID is written without any check.
		/// </summary>
		public bool CG_BuyPremiumService(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext ,int buyID)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15052;
			msg.Write(sendRmiID);
			Nettention.Proud.Marshaler.Write(msg, buyID);
			Nettention.Proud.HostID[] remoteArray = new Nettention.Proud.HostID[1];
			remoteArray[0] = remote;
			return RmiSend(remoteArray, rmiContext, msg, RmiName_CG_BuyPremiumService, (Nettention.Proud.RmiID)15052);
		}

		/// <summary>
		/// Array overload; payload is the ID followed by buyID.
		/// </summary>
		public bool CG_BuyPremiumService(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext ,int buyID)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15052;
			msg.Write(sendRmiID);
			Nettention.Proud.Marshaler.Write(msg, buyID);
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_BuyPremiumService, (Nettention.Proud.RmiID)15052);
		}

		/// <summary>
		/// Carries one Guid, unitUUID, written by the ProudNet marshaler. An empty Guid is not
		/// filtered here and is written like any other value.
		/// </summary>
		public bool CG_SellUnit(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext ,System.Guid unitUUID)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15053;
			msg.Write(sendRmiID);
			// A single Guid goes through the ProudNet marshaler, while the Guid list in
			// CG_SellEquipment goes through EvvaTec.Marshaler. The receiver's reader has to match
			// each choice.
			Nettention.Proud.Marshaler.Write(msg, unitUUID);
			Nettention.Proud.HostID[] remoteArray = new Nettention.Proud.HostID[1];
			remoteArray[0] = remote;
			return RmiSend(remoteArray, rmiContext, msg, RmiName_CG_SellUnit, (Nettention.Proud.RmiID)15053);
		}

		/// <summary>
		/// Array overload with the same single Guid payload.
		/// </summary>
		public bool CG_SellUnit(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext ,System.Guid unitUUID)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15053;
			msg.Write(sendRmiID);
			Nettention.Proud.Marshaler.Write(msg, unitUUID);
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_SellUnit, (Nettention.Proud.RmiID)15053);
		}

		/// <summary>
		/// The Guid list is serialized by EvvaTec.Marshaler. How it encodes the count and handles
		/// an empty or null list is decided there, not here.
		/// </summary>
		public bool CG_SellEquipment(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext ,System.Collections.Generic.List<System.Guid> equipmentList)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15054;
			msg.Write(sendRmiID);
			EvvaTec.Marshaler.Write(msg, equipmentList);
			Nettention.Proud.HostID[] remoteArray = new Nettention.Proud.HostID[1];
			remoteArray[0] = remote;
			return RmiSend(remoteArray, rmiContext, msg, RmiName_CG_SellEquipment, (Nettention.Proud.RmiID)15054);
		}

		/// <summary>
		/// Array overload; the list is handed to the same EvvaTec write as in the single-host
		/// version.
		/// </summary>
		public bool CG_SellEquipment(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext ,System.Collections.Generic.List<System.Guid> equipmentList)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15054;
			msg.Write(sendRmiID);
			EvvaTec.Marshaler.Write(msg, equipmentList);
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_SellEquipment, (Nettention.Proud.RmiID)15054);
		}

		/// <summary>
		/// Sends a list of SellItemInfo as the only field. How each element is laid out depends on
		/// the EvvaTec.Marshaler overload for that type, so a change to SellItemInfo's encoding
		/// changes this message's wire format.
		/// </summary>
		public bool CG_SellItem(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext ,System.Collections.Generic.List<SellItemInfo> itemList)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15055;
			msg.Write(sendRmiID);
			EvvaTec.Marshaler.Write(msg, itemList);
			Nettention.Proud.HostID[] remoteArray = new Nettention.Proud.HostID[1];
			remoteArray[0] = remote;
			return RmiSend(remoteArray, rmiContext, msg, RmiName_CG_SellItem, (Nettention.Proud.RmiID)15055);
		}

		/// <summary>
		/// Array overload; same single list write under RmiID 15055.
		/// </summary>
		public bool CG_SellItem(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext ,System.Collections.Generic.List<SellItemInfo> itemList)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15055;
			msg.Write(sendRmiID);
			EvvaTec.Marshaler.Write(msg, itemList);
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_SellItem, (Nettention.Proud.RmiID)15055);
		}

		/// <summary>
		/// Writes referenceIndex and then count, both ints. For example, referenceIndex 7 and count
		/// 2 go out as 7 followed by 2. Because both fields are ints, swapping the two writes would
		/// still decode, but with the meanings exchanged.
		/// </summary>
		public bool CG_SellGameItem(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext ,int referenceIndex,int count)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15056;
			msg.Write(sendRmiID);
			Nettention.Proud.Marshaler.Write(msg, referenceIndex);
			Nettention.Proud.Marshaler.Write(msg, count);
			Nettention.Proud.HostID[] remoteArray = new Nettention.Proud.HostID[1];
			remoteArray[0] = remote;
			return RmiSend(remoteArray, rmiContext, msg, RmiName_CG_SellGameItem, (Nettention.Proud.RmiID)15056);
		}

		/// <summary>
		/// Array overload; keeps the same referenceIndex-then-count order.
		/// </summary>
		public bool CG_SellGameItem(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext ,int referenceIndex,int count)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15056;
			msg.Write(sendRmiID);
			Nettention.Proud.Marshaler.Write(msg, referenceIndex);
			Nettention.Proud.Marshaler.Write(msg, count);
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_SellGameItem, (Nettention.Proud.RmiID)15056);
		}

		/// <summary>
		/// ID-only request under RmiID 15057.
		/// </summary>
		public bool CG_RequestMainQuestInfo(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15057;
			msg.Write(sendRmiID);
			Nettention.Proud.HostID[] remoteArray = new Nettention.Proud.HostID[1];
			remoteArray[0] = remote;
			return RmiSend(remoteArray, rmiContext, msg, RmiName_CG_RequestMainQuestInfo, (Nettention.Proud.RmiID)15057);
		}

		/// <summary>
		/// Array overload of the ID-only quest info request.
		/// </summary>
		public bool CG_RequestMainQuestInfo(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15057;
			msg.Write(sendRmiID);
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestMainQuestInfo, (Nettention.Proud.RmiID)15057);
		}

		/// <summary>
		/// Writes questIndex as an int and then isAccept as a bool, so a false value is still sent
		/// as a field rather than left out.
		/// </summary>
		public bool CG_RequestMainQuestAccept(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext ,int questIndex,bool isAccept)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15058;
			msg.Write(sendRmiID);
			Nettention.Proud.Marshaler.Write(msg, questIndex);
			Nettention.Proud.Marshaler.Write(msg, isAccept);
			Nettention.Proud.HostID[] remoteArray = new Nettention.Proud.HostID[1];
			remoteArray[0] = remote;
			return RmiSend(remoteArray, rmiContext, msg, RmiName_CG_RequestMainQuestAccept, (Nettention.Proud.RmiID)15058);
		}

		/// <summary>
		/// Array overload; same int-then-bool sequence.
		/// </summary>
		public bool CG_RequestMainQuestAccept(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext ,int questIndex,bool isAccept)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15058;
			msg.Write(sendRmiID);
			Nettention.Proud.Marshaler.Write(msg, questIndex);
			Nettention.Proud.Marshaler.Write(msg, isAccept);
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestMainQuestAccept, (Nettention.Proud.RmiID)15058);
		}

		/// <summary>
		/// Writes three ints: questIndex, conditionValue1, conditionValue2. They are sent exactly
		/// as given, with no check that they are in range or consistent with each other.
		/// </summary>
		public bool CG_RequestMainQuestStatusUpdate(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext ,int questIndex,int conditionValue1,int conditionValue2)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15059;
			msg.Write(sendRmiID);
			Nettention.Proud.Marshaler.Write(msg, questIndex);
			Nettention.Proud.Marshaler.Write(msg, conditionValue1);
			Nettention.Proud.Marshaler.Write(msg, conditionValue2);
			Nettention.Proud.HostID[] remoteArray = new Nettention.Proud.HostID[1];
			remoteArray[0] = remote;
			return RmiSend(remoteArray, rmiContext, msg, RmiName_CG_RequestMainQuestStatusUpdate, (Nettention.Proud.RmiID)15059);
		}

		/// <summary>
		/// Array overload; the three ints keep the same order.
		/// </summary>
		public bool CG_RequestMainQuestStatusUpdate(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext ,int questIndex,int conditionValue1,int conditionValue2)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15059;
			msg.Write(sendRmiID);
			Nettention.Proud.Marshaler.Write(msg, questIndex);
			Nettention.Proud.Marshaler.Write(msg, conditionValue1);
			Nettention.Proud.Marshaler.Write(msg, conditionValue2);
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestMainQuestStatusUpdate, (Nettention.Proud.RmiID)15059);
		}

		/// <summary>
		/// Payload is questIndex, specialtyType and specialtyValue. It is the same tail as
		/// CG_BuyRandomUnit without the leading buyID and useFree.
		/// </summary>
		public bool CG_RequestMainQuestReward(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext ,int questIndex,PacketSpecialtyType specialtyType,int specialtyValue)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15060;
			msg.Write(sendRmiID);
			Nettention.Proud.Marshaler.Write(msg, questIndex);
			// specialtyType goes through the EvvaTec marshaler, between two ProudNet-marshaled
			// ints.
			EvvaTec.Marshaler.Write(msg, specialtyType);
			Nettention.Proud.Marshaler.Write(msg, specialtyValue);
			Nettention.Proud.HostID[] remoteArray = new Nettention.Proud.HostID[1];
			remoteArray[0] = remote;
			return RmiSend(remoteArray, rmiContext, msg, RmiName_CG_RequestMainQuestReward, (Nettention.Proud.RmiID)15060);
		}

		/// <summary>
		/// Array overload; it repeats the int, EvvaTec enum, int sequence of the single-host
		/// version.
		/// </summary>
		public bool CG_RequestMainQuestReward(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext ,int questIndex,PacketSpecialtyType specialtyType,int specialtyValue)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15060;
			msg.Write(sendRmiID);
			Nettention.Proud.Marshaler.Write(msg, questIndex);
			EvvaTec.Marshaler.Write(msg, specialtyType);
			Nettention.Proud.Marshaler.Write(msg, specialtyValue);
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestMainQuestReward, (Nettention.Proud.RmiID)15060);
		}

		/// <summary>
		/// Carries one int, questIndex, under RmiID 15061. Nothing on the sending side limits when
		/// it can be called; it is built and sent like every other request.
		/// </summary>
		public bool CG_ForceMainQuestResetForTestUse(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext ,int questIndex)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15061;
			msg.Write(sendRmiID);
			Nettention.Proud.Marshaler.Write(msg, questIndex);
			Nettention.Proud.HostID[] remoteArray = new Nettention.Proud.HostID[1];
			remoteArray[0] = remote;
			return RmiSend(remoteArray, rmiContext, msg, RmiName_CG_ForceMainQuestResetForTestUse, (Nettention.Proud.RmiID)15061);
		}

		/// <summary>
		/// Array overload; payload is the ID followed by questIndex.
		/// </summary>
		public bool CG_ForceMainQuestResetForTestUse(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext ,int questIndex)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15061;
			msg.Write(sendRmiID);
			Nettention.Proud.Marshaler.Write(msg, questIndex);
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_ForceMainQuestResetForTestUse, (Nettention.Proud.RmiID)15061);
		}

		/// <summary>
		/// The SoulProperty value is written by EvvaTec.Marshaler as the only field.
		/// </summary>
		public bool CG_RequestUnitGuideBookInfo(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext ,SoulProperty unitProperty)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15062;
			msg.Write(sendRmiID);
			EvvaTec.Marshaler.Write(msg, unitProperty);
			Nettention.Proud.HostID[] remoteArray = new Nettention.Proud.HostID[1];
			remoteArray[0] = remote;
			return RmiSend(remoteArray, rmiContext, msg, RmiName_CG_RequestUnitGuideBookInfo, (Nettention.Proud.RmiID)15062);
		}

		/// <summary>
		/// Array overload; the SoulProperty write matches the single-host version.
		/// </summary>
		public bool CG_RequestUnitGuideBookInfo(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext ,SoulProperty unitProperty)
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15062;
			msg.Write(sendRmiID);
			EvvaTec.Marshaler.Write(msg, unitProperty);
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestUnitGuideBookInfo, (Nettention.Proud.RmiID)15062);
		}

		/// <summary>
		/// ID-only request under RmiID 15063, the highest ID used here.
		/// </summary>
		public bool CG_RequestMailList(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15063;
			msg.Write(sendRmiID);
			Nettention.Proud.HostID[] remoteArray = new Nettention.Proud.HostID[1];
			remoteArray[0] = remote;
			return RmiSend(remoteArray, rmiContext, msg, RmiName_CG_RequestMailList, (Nettention.Proud.RmiID)15063);
		}

		/// <summary>
		/// Array overload of the mail list request; every listed host gets the same ID-only
		/// message.
		/// </summary>
		public bool CG_RequestMailList(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg = new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID sendRmiID = (Nettention.Proud.RmiID)15063;
			msg.Write(sendRmiID);
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestMailList, (Nettention.Proud.RmiID)15063);
		}
	}

}
