/*
 * Packs and sends ProudNet remote-call messages, one method per message kind, each with a fixed
 * RmiID between 17450 and 17472. Every method takes the same path: it creates a Message, copies
 * the core's simple-packet mode onto it, writes the RmiID, writes its arguments in parameter
 * order, then passes the message to RmiSend with a name constant and the same id. Most kinds come
 * as two overloads. One takes a single HostID and wraps it in a one-element array; the other takes
 * a HostID array, so both reach the same RmiSend call. Each method whose name ends in Cancel
 * carries only a PacketError, and each returns whatever RmiSend reports.
 */
namespace PrireNia
{
	public partial class Proxy : Nettention.Proud.RmiProxy
	{
		/// <summary>
		/// Sends message 17450 with a PacketError to one host. Every other method in the class
		/// repeats these steps with a different id and argument list.
		/// </summary>
		public bool CG_RequestCrossPromotionCancel(
		Nettention.Proud.HostID remote, 
		Nettention.Proud.RmiContext rmiContext, 
		PacketError error)
		{
			// A new Message is built on each call, so bytes from an earlier send never end up in
			// this one.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// The simple-packet flag is read from the core on every call, before anything is
			// written. A change to the core's setting therefore affects the next message built.
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The id is cast from a plain number. The same number is passed again to RmiSend
			// below, so both places must be edited together or the message body and the send call
			// will disagree.
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17450;
			// The id goes in ahead of every argument, so anything reading the message sees it
			// first.
			__msg.Write(_id);
			
			// PacketError is written by EvvaTec.Marshaler. That writer handles the game's own
			// types and lists here, while int and short values go through
			// Nettention.Proud.Marshaler.
			EvvaTec.Marshaler.Write(__msg,error);
			
			
			// The single target is wrapped in a one-element array so this overload can make the
			// same array-based RmiSend call as its sibling.
			Nettention.Proud.HostID[] __addrs= new Nettention.Proud.HostID[1];
			__addrs[0]=remote;
			
			// RmiSend's bool is returned as is; this method adds no check of its own.
			return RmiSend(__addrs, rmiContext, __msg, RmiName_CG_RequestCrossPromotionCancel, (Nettention.Proud.RmiID)17450);
		}
		
		/// <summary>
		/// Array overload of message 17450: it writes the same bytes as the single-host form and
		/// hands the whole remotes array to RmiSend without copying or checking it.
		/// </summary>
		public bool CG_RequestCrossPromotionCancel(
		Nettention.Proud.HostID[] remotes, 
		Nettention.Proud.RmiContext rmiContext, 
		PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// As in the single-host form, the packet mode is set before the id, so both overloads
			// build the same header for the same core setting.
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17450;
			__msg.Write(_id);
			
			EvvaTec.Marshaler.Write(__msg,error);
			
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestCrossPromotionCancel, (Nettention.Proud.RmiID)17450);
		}		
		
		/// <summary>
		/// Message 17451 has no arguments, so after the mode is set the body holds only the RmiID.
		/// </summary>
		public bool CG_RequestOpenContentSaveOK(
		Nettention.Proud.HostID remote, 
		Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17451;
			__msg.Write(_id);
			
			
			// There are no arguments to write, so the single host is wrapped straight after the
			// id.
			Nettention.Proud.HostID[] __addrs= new Nettention.Proud.HostID[1];
			__addrs[0]=remote;
			
			return RmiSend(__addrs, rmiContext, __msg, RmiName_CG_RequestOpenContentSaveOK, (Nettention.Proud.RmiID)17451);
		}
		
		/// <summary>
		/// Array form of 17451: with no payload, the id and the target list are the only inputs
		/// that reach RmiSend.
		/// </summary>
		public bool CG_RequestOpenContentSaveOK(
		Nettention.Proud.HostID[] remotes, 
		Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17451;
			__msg.Write(_id);
			
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestOpenContentSaveOK, (Nettention.Proud.RmiID)17451);
		}		
		
		/// <summary>
		/// Sends message 17452 with a PacketError to one host. It is the id right after the
		/// matching OK message 17451.
		/// </summary>
		public bool CG_RequestOpenContentSaveCancel(
		Nettention.Proud.HostID remote, 
		Nettention.Proud.RmiContext rmiContext, 
		PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17452;
			__msg.Write(_id);
			
			EvvaTec.Marshaler.Write(__msg,error);
			
			
			Nettention.Proud.HostID[] __addrs= new Nettention.Proud.HostID[1];
			__addrs[0]=remote;
			
			return RmiSend(__addrs, rmiContext, __msg, RmiName_CG_RequestOpenContentSaveCancel, (Nettention.Proud.RmiID)17452);
		}
		
		/// <summary>
		/// Array form of 17452, with the same single PacketError payload.
		/// </summary>
		public bool CG_RequestOpenContentSaveCancel(
		Nettention.Proud.HostID[] remotes, 
		Nettention.Proud.RmiContext rmiContext, 
		PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17452;
			__msg.Write(_id);
			
			EvvaTec.Marshaler.Write(__msg,error);
			
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestOpenContentSaveCancel, (Nettention.Proud.RmiID)17452);
		}		
		
		/// <summary>
		/// Sends message 17453 with five values after the id, in parameter order. For example,
		/// buyId 5, bonusMultiplyValue 2, ownJewel 100 and ownFriendPoint 30 go in as 17453, 5,
		/// resultInfo, 2, 100, 30, and must be read back in that same sequence.
		/// </summary>
		public bool CG_BuyShopItemOK(
		Nettention.Proud.HostID remote, 
		Nettention.Proud.RmiContext rmiContext, 
		int buyId, 
		ItemResultInfo resultInfo, 
		short bonusMultiplyValue, 
		int ownJewel, 
		int ownFriendPoint)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17453;
			__msg.Write(_id);
			
			// buyId is an int, so the primitive writer from Nettention.Proud.Marshaler takes it,
			// not the EvvaTec one used for resultInfo on the next line.
			Nettention.Proud.Marshaler.Write(__msg,buyId);
			EvvaTec.Marshaler.Write(__msg,resultInfo);
			// bonusMultiplyValue is typed short, so the short overload of Write is picked at
			// compile time. Widening the parameter to int would pick another overload and change
			// the bytes a reader has to take.
			Nettention.Proud.Marshaler.Write(__msg,bonusMultiplyValue);
			Nettention.Proud.Marshaler.Write(__msg,ownJewel);
			Nettention.Proud.Marshaler.Write(__msg,ownFriendPoint);
			
			
			Nettention.Proud.HostID[] __addrs= new Nettention.Proud.HostID[1];
			__addrs[0]=remote;
			
			return RmiSend(__addrs, rmiContext, __msg, RmiName_CG_BuyShopItemOK, (Nettention.Proud.RmiID)17453);
		}
		
		/// <summary>
		/// Array form of 17453. Its five writes must stay in the same order and types as the
		/// single-host form, or the two overloads would produce different messages for the same id.
		/// </summary>
		public bool CG_BuyShopItemOK(
		Nettention.Proud.HostID[] remotes, 
		Nettention.Proud.RmiContext rmiContext, 
		int buyId, 
		ItemResultInfo resultInfo, 
		short bonusMultiplyValue, 
		int ownJewel, 
		int ownFriendPoint)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17453;
			__msg.Write(_id);
			
			Nettention.Proud.Marshaler.Write(__msg,buyId);
			// resultInfo sits second, between two primitives. Reordering these calls changes the
			// layout for every reader of message 17453.
			EvvaTec.Marshaler.Write(__msg,resultInfo);
			Nettention.Proud.Marshaler.Write(__msg,bonusMultiplyValue);
			Nettention.Proud.Marshaler.Write(__msg,ownJewel);
			Nettention.Proud.Marshaler.Write(__msg,ownFriendPoint);
			
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_BuyShopItemOK, (Nettention.Proud.RmiID)17453);
		}		
		
		/// <summary>
		/// Sends message 17454 with a PacketError, as the failure reply paired with 17453.
		/// </summary>
		public bool CG_BuyShopItemCancel(
		Nettention.Proud.HostID remote, 
		Nettention.Proud.RmiContext rmiContext, 
		PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17454;
			__msg.Write(_id);
			
			EvvaTec.Marshaler.Write(__msg,error);
			
			
			Nettention.Proud.HostID[] __addrs= new Nettention.Proud.HostID[1];
			__addrs[0]=remote;
			
			return RmiSend(__addrs, rmiContext, __msg, RmiName_CG_BuyShopItemCancel, (Nettention.Proud.RmiID)17454);
		}
		
		/// <summary>
		/// Array form of 17454; it differs from the single-host form only in how targets are
		/// passed.
		/// </summary>
		public bool CG_BuyShopItemCancel(
		Nettention.Proud.HostID[] remotes, 
		Nettention.Proud.RmiContext rmiContext, 
		PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17454;
			__msg.Write(_id);
			
			EvvaTec.Marshaler.Write(__msg,error);
			
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_BuyShopItemCancel, (Nettention.Proud.RmiID)17454);
		}		
		
		/// <summary>
		/// Sends message 17455: a list and a StaminaInfo, both written by EvvaTec.Marshaler, then
		/// two ints, in that order.
		/// </summary>
		public bool CG_RequestExplorerStageClearByClearTicketOK(
		Nettention.Proud.HostID remote, 
		Nettention.Proud.RmiContext rmiContext, 
		System.Collections.Generic.List<ExplorerStageClearByTicketInfo> clearInfoList, 
		StaminaInfo staminaInfo, 
		int ownClearTicketCount, 
		int ownJewel)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17455;
			__msg.Write(_id);
			
			// The list is handed whole to EvvaTec.Marshaler, so how its count and elements are
			// framed is decided inside that writer, not here.
			EvvaTec.Marshaler.Write(__msg,clearInfoList);
			EvvaTec.Marshaler.Write(__msg,staminaInfo);
			// The two counts follow the composite values. A reader must get past the list and
			// StaminaInfo before it can reach them.
			Nettention.Proud.Marshaler.Write(__msg,ownClearTicketCount);
			Nettention.Proud.Marshaler.Write(__msg,ownJewel);
			
			
			Nettention.Proud.HostID[] __addrs= new Nettention.Proud.HostID[1];
			__addrs[0]=remote;
			
			return RmiSend(__addrs, rmiContext, __msg, RmiName_CG_RequestExplorerStageClearByClearTicketOK, (Nettention.Proud.RmiID)17455);
		}
		
		/// <summary>
		/// Array form of 17455, with the same four writes in the same order.
		/// </summary>
		public bool CG_RequestExplorerStageClearByClearTicketOK(
		Nettention.Proud.HostID[] remotes, 
		Nettention.Proud.RmiContext rmiContext, 
		System.Collections.Generic.List<ExplorerStageClearByTicketInfo> clearInfoList, 
		StaminaInfo staminaInfo, 
		int ownClearTicketCount, 
		int ownJewel)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17455;
			__msg.Write(_id);
			
			EvvaTec.Marshaler.Write(__msg,clearInfoList);
			EvvaTec.Marshaler.Write(__msg,staminaInfo);
			Nettention.Proud.Marshaler.Write(__msg,ownClearTicketCount);
			Nettention.Proud.Marshaler.Write(__msg,ownJewel);
			
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestExplorerStageClearByClearTicketOK, (Nettention.Proud.RmiID)17455);
		}		
		
		/// <summary>
		/// Sends message 17456 with a PacketError to one host.
		/// </summary>
		public bool CG_RequestExplorerStageClearByClearTicketCancel(
		Nettention.Proud.HostID remote, 
		Nettention.Proud.RmiContext rmiContext, 
		PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17456;
			__msg.Write(_id);
			
			EvvaTec.Marshaler.Write(__msg,error);
			
			
			Nettention.Proud.HostID[] __addrs= new Nettention.Proud.HostID[1];
			__addrs[0]=remote;
			
			return RmiSend(__addrs, rmiContext, __msg, RmiName_CG_RequestExplorerStageClearByClearTicketCancel, (Nettention.Proud.RmiID)17456);
		}
		
		/// <summary>
		/// Array form of 17456.
		/// </summary>
		public bool CG_RequestExplorerStageClearByClearTicketCancel(
		Nettention.Proud.HostID[] remotes, 
		Nettention.Proud.RmiContext rmiContext, 
		PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17456;
			__msg.Write(_id);
			
			EvvaTec.Marshaler.Write(__msg,error);
			
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestExplorerStageClearByClearTicketCancel, (Nettention.Proud.RmiID)17456);
		}		
		
		/// <summary>
		/// Sends message 17457: a GameUnitLevelUpInfo followed by a list of GameItemInfo, both
		/// written by EvvaTec.Marshaler.
		/// </summary>
		public bool CG_RequestFoodEatingOK(
		Nettention.Proud.HostID remote, 
		Nettention.Proud.RmiContext rmiContext, 
		GameUnitLevelUpInfo unitLevelUpInfo, 
		System.Collections.Generic.List<GameItemInfo> useItemList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17457;
			__msg.Write(_id);
			
			// The level-up info is written before the item list. Swapping these two lines changes
			// the byte layout without any compile error, because both calls take the message plus
			// one object.
			EvvaTec.Marshaler.Write(__msg,unitLevelUpInfo);
			EvvaTec.Marshaler.Write(__msg,useItemList);
			
			
			Nettention.Proud.HostID[] __addrs= new Nettention.Proud.HostID[1];
			__addrs[0]=remote;
			
			return RmiSend(__addrs, rmiContext, __msg, RmiName_CG_RequestFoodEatingOK, (Nettention.Proud.RmiID)17457);
		}
		
		/// <summary>
		/// Array form of 17457, with the same two writes in the same order.
		/// </summary>
		public bool CG_RequestFoodEatingOK(
		Nettention.Proud.HostID[] remotes, 
		Nettention.Proud.RmiContext rmiContext, 
		GameUnitLevelUpInfo unitLevelUpInfo, 
		System.Collections.Generic.List<GameItemInfo> useItemList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17457;
			__msg.Write(_id);
			
			EvvaTec.Marshaler.Write(__msg,unitLevelUpInfo);
			EvvaTec.Marshaler.Write(__msg,useItemList);
			
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestFoodEatingOK, (Nettention.Proud.RmiID)17457);
		}		
		
		/// <summary>
		/// Sends message 17458 with a PacketError to one host.
		/// </summary>
		public bool CG_RequestFoodEatingCancel(
		Nettention.Proud.HostID remote, 
		Nettention.Proud.RmiContext rmiContext, 
		PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17458;
			__msg.Write(_id);
			
			EvvaTec.Marshaler.Write(__msg,error);
			
			
			Nettention.Proud.HostID[] __addrs= new Nettention.Proud.HostID[1];
			__addrs[0]=remote;
			
			return RmiSend(__addrs, rmiContext, __msg, RmiName_CG_RequestFoodEatingCancel, (Nettention.Proud.RmiID)17458);
		}
		
		/// <summary>
		/// Array form of 17458.
		/// </summary>
		public bool CG_RequestFoodEatingCancel(
		Nettention.Proud.HostID[] remotes, 
		Nettention.Proud.RmiContext rmiContext, 
		PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17458;
			__msg.Write(_id);
			
			EvvaTec.Marshaler.Write(__msg,error);
			
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestFoodEatingCancel, (Nettention.Proud.RmiID)17458);
		}		
		
		/// <summary>
		/// Sends message 17459, whose only payload is a list of GameTeamInfoData.
		/// </summary>
		public bool CG_RequestAllGameTeamInfoOK(
		Nettention.Proud.HostID remote, 
		Nettention.Proud.RmiContext rmiContext, 
		System.Collections.Generic.List<GameTeamInfoData> allGameTeamInfoList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17459;
			__msg.Write(_id);
			
			// All entries go out in one message; this method does not split or limit the list.
			EvvaTec.Marshaler.Write(__msg,allGameTeamInfoList);
			
			
			Nettention.Proud.HostID[] __addrs= new Nettention.Proud.HostID[1];
			__addrs[0]=remote;
			
			return RmiSend(__addrs, rmiContext, __msg, RmiName_CG_RequestAllGameTeamInfoOK, (Nettention.Proud.RmiID)17459);
		}
		
		/// <summary>
		/// Array form of 17459; every target is passed the same list in one RmiSend call.
		/// </summary>
		public bool CG_RequestAllGameTeamInfoOK(
		Nettention.Proud.HostID[] remotes, 
		Nettention.Proud.RmiContext rmiContext, 
		System.Collections.Generic.List<GameTeamInfoData> allGameTeamInfoList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17459;
			__msg.Write(_id);
			
			EvvaTec.Marshaler.Write(__msg,allGameTeamInfoList);
			
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestAllGameTeamInfoOK, (Nettention.Proud.RmiID)17459);
		}		
		
		/// <summary>
		/// Sends message 17460 with a PacketError to one host.
		/// </summary>
		public bool CG_RequestAllGameTeamInfoCancel(
		Nettention.Proud.HostID remote, 
		Nettention.Proud.RmiContext rmiContext, 
		PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17460;
			__msg.Write(_id);
			
			EvvaTec.Marshaler.Write(__msg,error);
			
			
			Nettention.Proud.HostID[] __addrs= new Nettention.Proud.HostID[1];
			__addrs[0]=remote;
			
			return RmiSend(__addrs, rmiContext, __msg, RmiName_CG_RequestAllGameTeamInfoCancel, (Nettention.Proud.RmiID)17460);
		}
		
		/// <summary>
		/// Array form of 17460.
		/// </summary>
		public bool CG_RequestAllGameTeamInfoCancel(
		Nettention.Proud.HostID[] remotes, 
		Nettention.Proud.RmiContext rmiContext, 
		PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17460;
			__msg.Write(_id);
			
			EvvaTec.Marshaler.Write(__msg,error);
			
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestAllGameTeamInfoCancel, (Nettention.Proud.RmiID)17460);
		}		
		
		/// <summary>
		/// Sends message 17461 with a single int, ownJewel, after the id.
		/// </summary>
		public bool CG_RequestPremiumServiceRewardOK(
		Nettention.Proud.HostID remote, 
		Nettention.Proud.RmiContext rmiContext, 
		int ownJewel)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17461;
			__msg.Write(_id);
			
			// Only one primitive follows the id, so the body is the RmiID plus one int written by
			// the ProudNet marshaler.
			Nettention.Proud.Marshaler.Write(__msg,ownJewel);
			
			
			Nettention.Proud.HostID[] __addrs= new Nettention.Proud.HostID[1];
			__addrs[0]=remote;
			
			return RmiSend(__addrs, rmiContext, __msg, RmiName_CG_RequestPremiumServiceRewardOK, (Nettention.Proud.RmiID)17461);
		}
		
		/// <summary>
		/// Array form of 17461.
		/// </summary>
		public bool CG_RequestPremiumServiceRewardOK(
		Nettention.Proud.HostID[] remotes, 
		Nettention.Proud.RmiContext rmiContext, 
		int ownJewel)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17461;
			__msg.Write(_id);
			
			Nettention.Proud.Marshaler.Write(__msg,ownJewel);
			
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestPremiumServiceRewardOK, (Nettention.Proud.RmiID)17461);
		}		
		
		/// <summary>
		/// Sends message 17462 with a PacketError to one host.
		/// </summary>
		public bool CG_RequestPremiumServiceRewardCancel(
		Nettention.Proud.HostID remote, 
		Nettention.Proud.RmiContext rmiContext, 
		PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17462;
			__msg.Write(_id);
			
			EvvaTec.Marshaler.Write(__msg,error);
			
			
			Nettention.Proud.HostID[] __addrs= new Nettention.Proud.HostID[1];
			__addrs[0]=remote;
			
			return RmiSend(__addrs, rmiContext, __msg, RmiName_CG_RequestPremiumServiceRewardCancel, (Nettention.Proud.RmiID)17462);
		}
		
		/// <summary>
		/// Array form of 17462.
		/// </summary>
		public bool CG_RequestPremiumServiceRewardCancel(
		Nettention.Proud.HostID[] remotes, 
		Nettention.Proud.RmiContext rmiContext, 
		PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17462;
			__msg.Write(_id);
			
			EvvaTec.Marshaler.Write(__msg,error);
			
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestPremiumServiceRewardCancel, (Nettention.Proud.RmiID)17462);
		}		
		
		/// <summary>
		/// Sends message 17463 with a short, channel, after the id.
		/// </summary>
		public bool CG_RequestChannelJoinOK(
		Nettention.Proud.HostID remote, 
		Nettention.Proud.RmiContext rmiContext, 
		short channel)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17463;
			__msg.Write(_id);
			
			// channel is typed short, so the short overload of Write is picked. Changing the
			// parameter type changes the layout of 17463.
			Nettention.Proud.Marshaler.Write(__msg,channel);
			
			
			Nettention.Proud.HostID[] __addrs= new Nettention.Proud.HostID[1];
			__addrs[0]=remote;
			
			return RmiSend(__addrs, rmiContext, __msg, RmiName_CG_RequestChannelJoinOK, (Nettention.Proud.RmiID)17463);
		}
		
		/// <summary>
		/// Array form of 17463, passing the same short channel value.
		/// </summary>
		public bool CG_RequestChannelJoinOK(
		Nettention.Proud.HostID[] remotes, 
		Nettention.Proud.RmiContext rmiContext, 
		short channel)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17463;
			__msg.Write(_id);
			
			Nettention.Proud.Marshaler.Write(__msg,channel);
			
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestChannelJoinOK, (Nettention.Proud.RmiID)17463);
		}		
		
		/// <summary>
		/// Sends message 17464 with a PacketError to one host.
		/// </summary>
		public bool CG_RequestChannelJoinCancel(
		Nettention.Proud.HostID remote, 
		Nettention.Proud.RmiContext rmiContext, 
		PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17464;
			__msg.Write(_id);
			
			EvvaTec.Marshaler.Write(__msg,error);
			
			
			Nettention.Proud.HostID[] __addrs= new Nettention.Proud.HostID[1];
			__addrs[0]=remote;
			
			return RmiSend(__addrs, rmiContext, __msg, RmiName_CG_RequestChannelJoinCancel, (Nettention.Proud.RmiID)17464);
		}
		
		/// <summary>
		/// Array form of 17464.
		/// </summary>
		public bool CG_RequestChannelJoinCancel(
		Nettention.Proud.HostID[] remotes, 
		Nettention.Proud.RmiContext rmiContext, 
		PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17464;
			__msg.Write(_id);
			
			EvvaTec.Marshaler.Write(__msg,error);
			
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestChannelJoinCancel, (Nettention.Proud.RmiID)17464);
		}		
		
		/// <summary>
		/// Sends message 17465 with a list of ChannelChatInfo. Its payload type matches 17467, so
		/// only the id tells the two apart.
		/// </summary>
		public bool CG_RequestChannelChatEnterOK(
		Nettention.Proud.HostID remote, 
		Nettention.Proud.RmiContext rmiContext, 
		System.Collections.Generic.List<ChannelChatInfo> chatList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17465;
			__msg.Write(_id);
			
			// The chat list is written by EvvaTec.Marshaler as a single argument after the id.
			EvvaTec.Marshaler.Write(__msg,chatList);
			
			
			Nettention.Proud.HostID[] __addrs= new Nettention.Proud.HostID[1];
			__addrs[0]=remote;
			
			return RmiSend(__addrs, rmiContext, __msg, RmiName_CG_RequestChannelChatEnterOK, (Nettention.Proud.RmiID)17465);
		}
		
		/// <summary>
		/// Array form of 17465.
		/// </summary>
		public bool CG_RequestChannelChatEnterOK(
		Nettention.Proud.HostID[] remotes, 
		Nettention.Proud.RmiContext rmiContext, 
		System.Collections.Generic.List<ChannelChatInfo> chatList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17465;
			__msg.Write(_id);
			
			EvvaTec.Marshaler.Write(__msg,chatList);
			
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestChannelChatEnterOK, (Nettention.Proud.RmiID)17465);
		}		
		
		/// <summary>
		/// Sends message 17466 with a PacketError to one host.
		/// </summary>
		public bool CG_RequestChannelChatEnterCancel(
		Nettention.Proud.HostID remote, 
		Nettention.Proud.RmiContext rmiContext, 
		PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17466;
			__msg.Write(_id);
			
			EvvaTec.Marshaler.Write(__msg,error);
			
			
			Nettention.Proud.HostID[] __addrs= new Nettention.Proud.HostID[1];
			__addrs[0]=remote;
			
			return RmiSend(__addrs, rmiContext, __msg, RmiName_CG_RequestChannelChatEnterCancel, (Nettention.Proud.RmiID)17466);
		}
		
		/// <summary>
		/// Array form of 17466.
		/// </summary>
		public bool CG_RequestChannelChatEnterCancel(
		Nettention.Proud.HostID[] remotes, 
		Nettention.Proud.RmiContext rmiContext, 
		PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17466;
			__msg.Write(_id);
			
			EvvaTec.Marshaler.Write(__msg,error);
			
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestChannelChatEnterCancel, (Nettention.Proud.RmiID)17466);
		}		
		
		/// <summary>
		/// Sends message 17467. It carries the same List of ChannelChatInfo as 17465, so mixing up
		/// the two ids would still compile and marshal without error.
		/// </summary>
		public bool CG_RequestChannelChatListOK(
		Nettention.Proud.HostID remote, 
		Nettention.Proud.RmiContext rmiContext, 
		System.Collections.Generic.List<ChannelChatInfo> chatList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17467;
			__msg.Write(_id);
			
			EvvaTec.Marshaler.Write(__msg,chatList);
			
			
			Nettention.Proud.HostID[] __addrs= new Nettention.Proud.HostID[1];
			__addrs[0]=remote;
			
			return RmiSend(__addrs, rmiContext, __msg, RmiName_CG_RequestChannelChatListOK, (Nettention.Proud.RmiID)17467);
		}
		
		/// <summary>
		/// Array form of 17467.
		/// </summary>
		public bool CG_RequestChannelChatListOK(
		Nettention.Proud.HostID[] remotes, 
		Nettention.Proud.RmiContext rmiContext, 
		System.Collections.Generic.List<ChannelChatInfo> chatList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17467;
			__msg.Write(_id);
			
			EvvaTec.Marshaler.Write(__msg,chatList);
			
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestChannelChatListOK, (Nettention.Proud.RmiID)17467);
		}		
		
		/// <summary>
		/// Sends message 17468 with a PacketError to one host.
		/// </summary>
		public bool CG_RequestChannelChatListCancel(
		Nettention.Proud.HostID remote, 
		Nettention.Proud.RmiContext rmiContext, 
		PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17468;
			__msg.Write(_id);
			
			EvvaTec.Marshaler.Write(__msg,error);
			
			
			Nettention.Proud.HostID[] __addrs= new Nettention.Proud.HostID[1];
			__addrs[0]=remote;
			
			return RmiSend(__addrs, rmiContext, __msg, RmiName_CG_RequestChannelChatListCancel, (Nettention.Proud.RmiID)17468);
		}
		
		/// <summary>
		/// Array form of 17468.
		/// </summary>
		public bool CG_RequestChannelChatListCancel(
		Nettention.Proud.HostID[] remotes, 
		Nettention.Proud.RmiContext rmiContext, 
		PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17468;
			__msg.Write(_id);
			
			EvvaTec.Marshaler.Write(__msg,error);
			
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestChannelChatListCancel, (Nettention.Proud.RmiID)17468);
		}		
		
		/// <summary>
		/// Sends message 17469, whose only payload is a list of RestaurantInfo, written after the
		/// id.
		/// </summary>
		public bool CG_RequestRestaurantInfoOK(
		Nettention.Proud.HostID remote, 
		Nettention.Proud.RmiContext rmiContext, 
		System.Collections.Generic.List<RestaurantInfo> restaurantInfoList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17469;
			__msg.Write(_id);
			
			EvvaTec.Marshaler.Write(__msg,restaurantInfoList);
			
			
			Nettention.Proud.HostID[] __addrs= new Nettention.Proud.HostID[1];
			__addrs[0]=remote;
			
			return RmiSend(__addrs, rmiContext, __msg, RmiName_CG_RequestRestaurantInfoOK, (Nettention.Proud.RmiID)17469);
		}
		
		/// <summary>
		/// Array form of 17469, with the same single list write.
		/// </summary>
		public bool CG_RequestRestaurantInfoOK(
		Nettention.Proud.HostID[] remotes, 
		Nettention.Proud.RmiContext rmiContext, 
		System.Collections.Generic.List<RestaurantInfo> restaurantInfoList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17469;
			__msg.Write(_id);
			
			EvvaTec.Marshaler.Write(__msg,restaurantInfoList);
			
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestRestaurantInfoOK, (Nettention.Proud.RmiID)17469);
		}		
		
		/// <summary>
		/// Sends message 17470 with a PacketError to one host.
		/// </summary>
		public bool CG_RequestRestaurantInfoCancel(
		Nettention.Proud.HostID remote, 
		Nettention.Proud.RmiContext rmiContext, 
		PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17470;
			__msg.Write(_id);
			
			EvvaTec.Marshaler.Write(__msg,error);
			
			
			Nettention.Proud.HostID[] __addrs= new Nettention.Proud.HostID[1];
			__addrs[0]=remote;
			
			return RmiSend(__addrs, rmiContext, __msg, RmiName_CG_RequestRestaurantInfoCancel, (Nettention.Proud.RmiID)17470);
		}
		
		/// <summary>
		/// Array form of 17470.
		/// </summary>
		public bool CG_RequestRestaurantInfoCancel(
		Nettention.Proud.HostID[] remotes, 
		Nettention.Proud.RmiContext rmiContext, 
		PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17470;
			__msg.Write(_id);
			
			EvvaTec.Marshaler.Write(__msg,error);
			
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestRestaurantInfoCancel, (Nettention.Proud.RmiID)17470);
		}		
		
		/// <summary>
		/// Sends message 17471 with no arguments. Like 17451, its body holds only the RmiID.
		/// </summary>
		public bool CG_RequestRestaurantMakeOK(
		Nettention.Proud.HostID remote, 
		Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17471;
			__msg.Write(_id);
			
			
			Nettention.Proud.HostID[] __addrs= new Nettention.Proud.HostID[1];
			__addrs[0]=remote;
			
			return RmiSend(__addrs, rmiContext, __msg, RmiName_CG_RequestRestaurantMakeOK, (Nettention.Proud.RmiID)17471);
		}
		
		/// <summary>
		/// Array form of 17471; with no payload, only the id and the targets differ between calls.
		/// </summary>
		public bool CG_RequestRestaurantMakeOK(
		Nettention.Proud.HostID[] remotes, 
		Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17471;
			__msg.Write(_id);
			
			
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestRestaurantMakeOK, (Nettention.Proud.RmiID)17471);
		}		
		
		/// <summary>
		/// Sends message 17472 with a PacketError to one host, wrapping it in a one-element array
		/// like the other single-host forms.
		/// </summary>
		public bool CG_RequestRestaurantMakeCancel(
		Nettention.Proud.HostID remote, 
		Nettention.Proud.RmiContext rmiContext, 
		PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID _id = (Nettention.Proud.RmiID)17472;
			__msg.Write(_id);
			
			// The PacketError is the only value after the id, written by the same EvvaTec writer
			// as every other Cancel message.
			EvvaTec.Marshaler.Write(__msg,error);
			
			
			Nettention.Proud.HostID[] __addrs= new Nettention.Proud.HostID[1];
			__addrs[0]=remote;
			
			// Id 17472 is the highest in the class. A new message kind needs an id that none of
			// the other methods here already uses.
			return RmiSend(__addrs, rmiContext, __msg, RmiName_CG_RequestRestaurantMakeCancel, (Nettention.Proud.RmiID)17472);
		}		

		
		
	}
}
