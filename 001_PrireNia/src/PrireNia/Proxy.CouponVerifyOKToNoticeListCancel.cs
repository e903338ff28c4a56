/*
 * Serializes outgoing remote calls into Proud Net messages and hands them to RmiSend, with one
 * OK/Cancel pair of calls for each ID from 17298 to 17319. Each method creates a fresh Message and
 * copies the simple-packet flag from core. It then writes the RmiID, then the arguments in
 * parameter order, and passes the message, a name constant and the same ID to RmiSend. Even IDs
 * carry the OK payload, and the next odd ID carries a PacketError for the matching Cancel call.
 * Every call has a single-host overload, which wraps its target in a one-element array, and a
 * HostID[] overload that passes its array unchanged.
 */
namespace PrireNia
{
    using Nettention.Proud;
    using EvvaTec;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    public partial class  Proxy:RmiProxy
	{
		/// <summary>
		/// Sends call 17298 with a CouponVerifyResult to one host and returns whatever RmiSend
		/// returns; the HostID[] overload below writes byte-for-byte the same message.
		/// </summary>
		public bool CG_RequestCouponVerifyOK(HostID remote, RmiContext rmiContext,CouponVerifyResult result)
		{
			// A new Message per call means no buffer is shared between sends, so overlapping calls
			// cannot mix payloads.
			Message msg = new Message();
			// The flag is read from core on every call, so a change to the core's packet mode
			// takes effect on the next message built.
			msg.SimplePacketMode = core.IsSimplePacketMode();
			// The ID is hard-coded twice in each method, here and in the RmiSend call; both copies
			// must stay equal when an ID is changed.
			RmiID methodID = (RmiID)17298;
			// The ID is written before any argument, so it is always the first field in the
			// message body.
			msg.Write(methodID);
			// Custom types such as CouponVerifyResult, PacketError, ItemType and the lists go
			// through EvvaTec.Marshaler, while bool, short, int and long go through
			// Nettention.Proud.Marshaler.
			EvvaTec.Marshaler.Write(msg,result);
			// Wrapping the single remote as new HostID[]{remote} lets both overloads share one
			// RmiSend path. A single call therefore goes out as a one-target send.
			return RmiSend(new HostID[]{remote},rmiContext,msg,RmiName_CG_RequestCouponVerifyOK, (RmiID)17298 );
		}
		/// <summary>
		/// Multi-host form of call 17298: the caller's array goes straight to RmiSend, so its
		/// contents and length decide who receives the one message built here.
		/// </summary>
		public bool CG_RequestCouponVerifyOK(HostID[] remotes, RmiContext rmiContext,CouponVerifyResult result)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17298;
			msg.Write(methodID);
			EvvaTec.Marshaler.Write(msg,result);
			// One message is built and one RmiSend call is made for the whole array, not one per
			// host.
			return RmiSend(remotes,rmiContext,msg,RmiName_CG_RequestCouponVerifyOK, (RmiID)17298 );
		}
		/// <summary>
		/// Call 17299, the Cancel partner of 17298, carries only a PacketError after the ID.
		/// </summary>
		public bool CG_RequestCouponVerifyCancel(HostID remote, RmiContext rmiContext,PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17299;
			msg.Write(methodID);
			// The PacketError is the only payload field; every Cancel method in this class writes
			// exactly this one field.
			EvvaTec.Marshaler.Write(msg,error);
			return RmiSend(new HostID[]{remote},rmiContext,msg,RmiName_CG_RequestCouponVerifyCancel, (RmiID)17299 );
		}
		public bool CG_RequestCouponVerifyCancel(HostID[] remotes, RmiContext rmiContext,PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17299;
			msg.Write(methodID);
			EvvaTec.Marshaler.Write(msg,error);
			return RmiSend(remotes,rmiContext,msg,RmiName_CG_RequestCouponVerifyCancel, (RmiID)17299 );
		}
		/// <summary>
		/// Call 17300 has no arguments, so the message holds only the RmiID.
		/// </summary>
		public bool CG_RequestDropOutOK(HostID remote, RmiContext rmiContext)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17300;
			msg.Write(methodID);
			// No payload is written, so the receiver can tell this call from others only by its
			// ID.
			return RmiSend(new HostID[]{remote},rmiContext,msg,RmiName_CG_RequestDropOutOK, (RmiID)17300 );
		}
		/// <summary>
		/// Array form of 17300; like its single-host twin it sends an ID-only message.
		/// </summary>
		public bool CG_RequestDropOutOK(HostID[] remotes, RmiContext rmiContext)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17300;
			msg.Write(methodID);
			return RmiSend(remotes,rmiContext,msg,RmiName_CG_RequestDropOutOK, (RmiID)17300 );
		}
		/// <summary>
		/// Call 17301 reports a failed drop-out with a PacketError, in the same layout as every
		/// other Cancel.
		/// </summary>
		public bool CG_RequestDropOutCancel(HostID remote, RmiContext rmiContext,PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17301;
			msg.Write(methodID);
			EvvaTec.Marshaler.Write(msg,error);
			return RmiSend(new HostID[]{remote},rmiContext,msg,RmiName_CG_RequestDropOutCancel, (RmiID)17301 );
		}
		public bool CG_RequestDropOutCancel(HostID[] remotes, RmiContext rmiContext,PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17301;
			msg.Write(methodID);
			EvvaTec.Marshaler.Write(msg,error);
			return RmiSend(remotes,rmiContext,msg,RmiName_CG_RequestDropOutCancel, (RmiID)17301 );
		}
		/// <summary>
		/// Call 17302 sends four flags and two int values in a fixed order.
		/// </summary>
		public bool CG_RequestLeftTopMenuStatusOK(HostID remote, RmiContext rmiContext,bool bEvent,bool bAttendance,bool bMission,bool bNewbiOrComeback,int equipementOptionAchievementID,int perfectClearAchievement)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17302;
			msg.Write(methodID);
			// The fields carry no tags, so a reader must take them in exactly this order: four
			// bools, then two ints. Reordering the Write lines changes the message layout.
			Nettention.Proud.Marshaler.Write(msg,bEvent);
			Nettention.Proud.Marshaler.Write(msg,bAttendance);
			Nettention.Proud.Marshaler.Write(msg,bMission);
			Nettention.Proud.Marshaler.Write(msg,bNewbiOrComeback);
			// The two ints keep their parameter order; equipementOptionAchievementID is written
			// before perfectClearAchievement.
			Nettention.Proud.Marshaler.Write(msg,equipementOptionAchievementID);
			Nettention.Proud.Marshaler.Write(msg,perfectClearAchievement);
			return RmiSend(new HostID[]{remote},rmiContext,msg,RmiName_CG_RequestLeftTopMenuStatusOK, (RmiID)17302 );
		}
		/// <summary>
		/// Array form of 17302, with identical field order to the single-host overload above; the
		/// two must be changed together.
		/// </summary>
		public bool CG_RequestLeftTopMenuStatusOK(HostID[] remotes, RmiContext rmiContext,bool bEvent,bool bAttendance,bool bMission,bool bNewbiOrComeback,int equipementOptionAchievementID,int perfectClearAchievement)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17302;
			msg.Write(methodID);
			Nettention.Proud.Marshaler.Write(msg,bEvent);
			Nettention.Proud.Marshaler.Write(msg,bAttendance);
			Nettention.Proud.Marshaler.Write(msg,bMission);
			Nettention.Proud.Marshaler.Write(msg,bNewbiOrComeback);
			Nettention.Proud.Marshaler.Write(msg,equipementOptionAchievementID);
			Nettention.Proud.Marshaler.Write(msg,perfectClearAchievement);
			return RmiSend(remotes,rmiContext,msg,RmiName_CG_RequestLeftTopMenuStatusOK, (RmiID)17302 );
		}
		/// <summary>
		/// Call 17303 is the Cancel of 17302 and writes one PacketError.
		/// </summary>
		public bool CG_RequestLeftTopMenuStatusCancel(HostID remote, RmiContext rmiContext,PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17303;
			msg.Write(methodID);
			EvvaTec.Marshaler.Write(msg,error);
			return RmiSend(new HostID[]{remote},rmiContext,msg,RmiName_CG_RequestLeftTopMenuStatusCancel, (RmiID)17303 );
		}
		public bool CG_RequestLeftTopMenuStatusCancel(HostID[] remotes, RmiContext rmiContext,PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17303;
			msg.Write(methodID);
			EvvaTec.Marshaler.Write(msg,error);
			return RmiSend(remotes,rmiContext,msg,RmiName_CG_RequestLeftTopMenuStatusCancel, (RmiID)17303 );
		}
		/// <summary>
		/// Call 17304 sends a whole List&lt;UserGatherData&gt; in one field, written by
		/// EvvaTec.Marshaler.
		/// </summary>
		public bool CG_RequestGatherInfoOK(HostID remote, RmiContext rmiContext,List<UserGatherData> gatherList)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17304;
			msg.Write(methodID);
			// How a null or empty list is encoded is up to EvvaTec.Marshaler; this method passes
			// gatherList through unchecked.
			EvvaTec.Marshaler.Write(msg,gatherList);
			return RmiSend(new HostID[]{remote},rmiContext,msg,RmiName_CG_RequestGatherInfoOK, (RmiID)17304 );
		}
		/// <summary>
		/// Array form of 17304; the same list instance is serialized once into one message for all
		/// targets.
		/// </summary>
		public bool CG_RequestGatherInfoOK(HostID[] remotes, RmiContext rmiContext,List<UserGatherData> gatherList)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17304;
			msg.Write(methodID);
			EvvaTec.Marshaler.Write(msg,gatherList);
			return RmiSend(remotes,rmiContext,msg,RmiName_CG_RequestGatherInfoOK, (RmiID)17304 );
		}
		/// <summary>
		/// Call 17305, Cancel of 17304, with a PacketError payload.
		/// </summary>
		public bool CG_RequestGatherInfoCancel(HostID remote, RmiContext rmiContext,PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17305;
			msg.Write(methodID);
			EvvaTec.Marshaler.Write(msg,error);
			return RmiSend(new HostID[]{remote},rmiContext,msg,RmiName_CG_RequestGatherInfoCancel, (RmiID)17305 );
		}
		public bool CG_RequestGatherInfoCancel(HostID[] remotes, RmiContext rmiContext,PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17305;
			msg.Write(methodID);
			EvvaTec.Marshaler.Write(msg,error);
			return RmiSend(remotes,rmiContext,msg,RmiName_CG_RequestGatherInfoCancel, (RmiID)17305 );
		}
		/// <summary>
		/// Call 17306 writes an ItemType followed by an int.
		/// </summary>
		public bool CG_RequestGatherStartOK(HostID remote, RmiContext rmiContext,ItemType type,int nAddValue)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17306;
			msg.Write(methodID);
			// ItemType goes through EvvaTec.Marshaler, unlike the int after it, so the two fields
			// use different marshalers in one message.
			EvvaTec.Marshaler.Write(msg,type);
			// Overload resolution picks Write by the static type, so changing nAddValue from int
			// to another type would change what is written.
			Nettention.Proud.Marshaler.Write(msg,nAddValue);
			return RmiSend(new HostID[]{remote},rmiContext,msg,RmiName_CG_RequestGatherStartOK, (RmiID)17306 );
		}
		/// <summary>
		/// Array form of 17306; field order ItemType then int matches the single-host overload.
		/// </summary>
		public bool CG_RequestGatherStartOK(HostID[] remotes, RmiContext rmiContext,ItemType type,int nAddValue)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17306;
			msg.Write(methodID);
			EvvaTec.Marshaler.Write(msg,type);
			Nettention.Proud.Marshaler.Write(msg,nAddValue);
			return RmiSend(remotes,rmiContext,msg,RmiName_CG_RequestGatherStartOK, (RmiID)17306 );
		}
		/// <summary>
		/// Call 17307, Cancel of 17306, carrying one PacketError.
		/// </summary>
		public bool CG_RequestGatherStartCancel(HostID remote, RmiContext rmiContext,PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17307;
			msg.Write(methodID);
			EvvaTec.Marshaler.Write(msg,error);
			return RmiSend(new HostID[]{remote},rmiContext,msg,RmiName_CG_RequestGatherStartCancel, (RmiID)17307 );
		}
		public bool CG_RequestGatherStartCancel(HostID[] remotes, RmiContext rmiContext,PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17307;
			msg.Write(methodID);
			EvvaTec.Marshaler.Write(msg,error);
			return RmiSend(remotes,rmiContext,msg,RmiName_CG_RequestGatherStartCancel, (RmiID)17307 );
		}
		/// <summary>
		/// Call 17308 writes five fields: ItemType, bool, short, long, int, in that order.
		/// </summary>
		public bool CG_RequestGatherLevelUpOK(HostID remote, RmiContext rmiContext,ItemType type,bool bRecovery,short level,long gold,int jewel)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17308;
			msg.Write(methodID);
			// The enum goes first through EvvaTec.Marshaler; the four primitives after it use
			// Nettention.Proud.Marshaler.
			EvvaTec.Marshaler.Write(msg,type);
			Nettention.Proud.Marshaler.Write(msg,bRecovery);
			// level is a short, gold a long and jewel an int; each picks its own Write overload,
			// so the declared types are part of the message layout.
			Nettention.Proud.Marshaler.Write(msg,level);
			Nettention.Proud.Marshaler.Write(msg,gold);
			Nettention.Proud.Marshaler.Write(msg,jewel);
			return RmiSend(new HostID[]{remote},rmiContext,msg,RmiName_CG_RequestGatherLevelUpOK, (RmiID)17308 );
		}
		/// <summary>
		/// Array form of 17308; any change to field order or types must be made in both overloads,
		/// or the two would send different layouts under the same ID.
		/// </summary>
		public bool CG_RequestGatherLevelUpOK(HostID[] remotes, RmiContext rmiContext,ItemType type,bool bRecovery,short level,long gold,int jewel)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17308;
			msg.Write(methodID);
			EvvaTec.Marshaler.Write(msg,type);
			Nettention.Proud.Marshaler.Write(msg,bRecovery);
			Nettention.Proud.Marshaler.Write(msg,level);
			Nettention.Proud.Marshaler.Write(msg,gold);
			Nettention.Proud.Marshaler.Write(msg,jewel);
			return RmiSend(remotes,rmiContext,msg,RmiName_CG_RequestGatherLevelUpOK, (RmiID)17308 );
		}
		/// <summary>
		/// Call 17309, Cancel of 17308, with a PacketError payload.
		/// </summary>
		public bool CG_RequestGatherLevelUpCancel(HostID remote, RmiContext rmiContext,PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17309;
			msg.Write(methodID);
			EvvaTec.Marshaler.Write(msg,error);
			return RmiSend(new HostID[]{remote},rmiContext,msg,RmiName_CG_RequestGatherLevelUpCancel, (RmiID)17309 );
		}
		public bool CG_RequestGatherLevelUpCancel(HostID[] remotes, RmiContext rmiContext,PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17309;
			msg.Write(methodID);
			EvvaTec.Marshaler.Write(msg,error);
			return RmiSend(remotes,rmiContext,msg,RmiName_CG_RequestGatherLevelUpCancel, (RmiID)17309 );
		}
		/// <summary>
		/// Call 17310 carries no arguments; the message is the ID alone.
		/// </summary>
		public bool CG_RequestLeagueJoinDummyOK(HostID remote, RmiContext rmiContext)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17310;
			msg.Write(methodID);
			// As with 17300, only the RmiID is sent.
			return RmiSend(new HostID[]{remote},rmiContext,msg,RmiName_CG_RequestLeagueJoinDummyOK, (RmiID)17310 );
		}
		public bool CG_RequestLeagueJoinDummyOK(HostID[] remotes, RmiContext rmiContext)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17310;
			msg.Write(methodID);
			return RmiSend(remotes,rmiContext,msg,RmiName_CG_RequestLeagueJoinDummyOK, (RmiID)17310 );
		}
		/// <summary>
		/// Call 17311, Cancel of 17310, writing one PacketError.
		/// </summary>
		public bool CG_RequestLeagueJoinDummyCancel(HostID remote, RmiContext rmiContext,PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17311;
			msg.Write(methodID);
			EvvaTec.Marshaler.Write(msg,error);
			return RmiSend(new HostID[]{remote},rmiContext,msg,RmiName_CG_RequestLeagueJoinDummyCancel, (RmiID)17311 );
		}
		public bool CG_RequestLeagueJoinDummyCancel(HostID[] remotes, RmiContext rmiContext,PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17311;
			msg.Write(methodID);
			EvvaTec.Marshaler.Write(msg,error);
			return RmiSend(remotes,rmiContext,msg,RmiName_CG_RequestLeagueJoinDummyCancel, (RmiID)17311 );
		}
		/// <summary>
		/// Call 17312 sends a List&lt;EventData&gt; as its only field.
		/// </summary>
		public bool CG_RequestEventListOK(HostID remote, RmiContext rmiContext,List<EventData> eventDataList)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17312;
			msg.Write(methodID);
			// The list is serialized by EvvaTec.Marshaler straight into the message.
			EvvaTec.Marshaler.Write(msg,eventDataList);
			return RmiSend(new HostID[]{remote},rmiContext,msg,RmiName_CG_RequestEventListOK, (RmiID)17312 );
		}
		public bool CG_RequestEventListOK(HostID[] remotes, RmiContext rmiContext,List<EventData> eventDataList)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17312;
			msg.Write(methodID);
			EvvaTec.Marshaler.Write(msg,eventDataList);
			return RmiSend(remotes,rmiContext,msg,RmiName_CG_RequestEventListOK, (RmiID)17312 );
		}
		/// <summary>
		/// Call 17313, Cancel of 17312, with one PacketError.
		/// </summary>
		public bool CG_RequestEventListCancel(HostID remote, RmiContext rmiContext,PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17313;
			msg.Write(methodID);
			EvvaTec.Marshaler.Write(msg,error);
			return RmiSend(new HostID[]{remote},rmiContext,msg,RmiName_CG_RequestEventListCancel, (RmiID)17313 );
		}
		public bool CG_RequestEventListCancel(HostID[] remotes, RmiContext rmiContext,PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17313;
			msg.Write(methodID);
			EvvaTec.Marshaler.Write(msg,error);
			return RmiSend(remotes,rmiContext,msg,RmiName_CG_RequestEventListCancel, (RmiID)17313 );
		}
		/// <summary>
		/// Call 17314 sends two lists, promotionDataList then levelArrivalList.
		/// </summary>
		public bool CG_RequestExpansionEventListOK(HostID remote, RmiContext rmiContext,List<CommonExpansionEventData> promotionDataList,List<LevelArrivalEventData> levelArrivalList)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17314;
			msg.Write(methodID);
			// The two lists go out in sequence with nothing between them but what
			// EvvaTec.Marshaler writes, so their order here is their order on the wire.
			EvvaTec.Marshaler.Write(msg,promotionDataList);
			EvvaTec.Marshaler.Write(msg,levelArrivalList);
			return RmiSend(new HostID[]{remote},rmiContext,msg,RmiName_CG_RequestExpansionEventListOK, (RmiID)17314 );
		}
		/// <summary>
		/// Array form of 17314; both lists are written in the same order as the single-host
		/// overload.
		/// </summary>
		public bool CG_RequestExpansionEventListOK(HostID[] remotes, RmiContext rmiContext,List<CommonExpansionEventData> promotionDataList,List<LevelArrivalEventData> levelArrivalList)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17314;
			msg.Write(methodID);
			EvvaTec.Marshaler.Write(msg,promotionDataList);
			EvvaTec.Marshaler.Write(msg,levelArrivalList);
			return RmiSend(remotes,rmiContext,msg,RmiName_CG_RequestExpansionEventListOK, (RmiID)17314 );
		}
		/// <summary>
		/// Call 17315, Cancel of 17314, carrying a PacketError.
		/// </summary>
		public bool CG_RequestExpansionEventListCancel(HostID remote, RmiContext rmiContext,PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17315;
			msg.Write(methodID);
			EvvaTec.Marshaler.Write(msg,error);
			return RmiSend(new HostID[]{remote},rmiContext,msg,RmiName_CG_RequestExpansionEventListCancel, (RmiID)17315 );
		}
		public bool CG_RequestExpansionEventListCancel(HostID[] remotes, RmiContext rmiContext,PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17315;
			msg.Write(methodID);
			EvvaTec.Marshaler.Write(msg,error);
			return RmiSend(remotes,rmiContext,msg,RmiName_CG_RequestExpansionEventListCancel, (RmiID)17315 );
		}
		/// <summary>
		/// Call 17316 writes an ExpansionEventType, a short index and a List&lt;ItemResultInfo&gt;.
		/// </summary>
		public bool CG_RequestExpansionEventRewardOK(HostID remote, RmiContext rmiContext,ExpansionEventType eventType,short rewardIndex,List<ItemResultInfo> rewardList)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17316;
			msg.Write(methodID);
			// The fields alternate marshalers: EvvaTec for the enum, Nettention.Proud for the
			// short, EvvaTec again for the list.
			EvvaTec.Marshaler.Write(msg,eventType);
			// rewardIndex is a short, so the Nettention.Proud overload for short is chosen here.
			Nettention.Proud.Marshaler.Write(msg,rewardIndex);
			EvvaTec.Marshaler.Write(msg,rewardList);
			return RmiSend(new HostID[]{remote},rmiContext,msg,RmiName_CG_RequestExpansionEventRewardOK, (RmiID)17316 );
		}
		/// <summary>
		/// Array form of 17316, with the same three fields in the same order.
		/// </summary>
		public bool CG_RequestExpansionEventRewardOK(HostID[] remotes, RmiContext rmiContext,ExpansionEventType eventType,short rewardIndex,List<ItemResultInfo> rewardList)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17316;
			msg.Write(methodID);
			EvvaTec.Marshaler.Write(msg,eventType);
			Nettention.Proud.Marshaler.Write(msg,rewardIndex);
			EvvaTec.Marshaler.Write(msg,rewardList);
			return RmiSend(remotes,rmiContext,msg,RmiName_CG_RequestExpansionEventRewardOK, (RmiID)17316 );
		}
		/// <summary>
		/// Call 17317, Cancel of 17316, writing one PacketError.
		/// </summary>
		public bool CG_RequestExpansionEventRewardCancel(HostID remote, RmiContext rmiContext,PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17317;
			msg.Write(methodID);
			EvvaTec.Marshaler.Write(msg,error);
			return RmiSend(new HostID[]{remote},rmiContext,msg,RmiName_CG_RequestExpansionEventRewardCancel, (RmiID)17317 );
		}
		public bool CG_RequestExpansionEventRewardCancel(HostID[] remotes, RmiContext rmiContext,PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17317;
			msg.Write(methodID);
			EvvaTec.Marshaler.Write(msg,error);
			return RmiSend(remotes,rmiContext,msg,RmiName_CG_RequestExpansionEventRewardCancel, (RmiID)17317 );
		}
		/// <summary>
		/// Call 17318 sends a List&lt;NoticeInfo&gt; as its only field; its parameter name
		/// NoticeInfoList is used as it stands.
		/// </summary>
		public bool CG_RequestNoticeListOK(HostID remote, RmiContext rmiContext,List<NoticeInfo> NoticeInfoList)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17318;
			msg.Write(methodID);
			// The whole notice list is written by EvvaTec.Marshaler in one call.
			EvvaTec.Marshaler.Write(msg,NoticeInfoList);
			return RmiSend(new HostID[]{remote},rmiContext,msg,RmiName_CG_RequestNoticeListOK, (RmiID)17318 );
		}
		/// <summary>
		/// Array form of 17318, sending one message built from the same list to every host in
		/// remotes.
		/// </summary>
		public bool CG_RequestNoticeListOK(HostID[] remotes, RmiContext rmiContext,List<NoticeInfo> NoticeInfoList)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17318;
			msg.Write(methodID);
			EvvaTec.Marshaler.Write(msg,NoticeInfoList);
			return RmiSend(remotes,rmiContext,msg,RmiName_CG_RequestNoticeListOK, (RmiID)17318 );
		}
		/// <summary>
		/// Call 17319, the last ID here, is the Cancel of 17318 and carries a PacketError.
		/// </summary>
		public bool CG_RequestNoticeListCancel(HostID remote, RmiContext rmiContext,PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17319;
			msg.Write(methodID);
			EvvaTec.Marshaler.Write(msg,error);
			return RmiSend(new HostID[]{remote},rmiContext,msg,RmiName_CG_RequestNoticeListCancel, (RmiID)17319 );
		}
		/// <summary>
		/// Array form of 17319, with the same single-field layout as the other Cancel methods.
		/// </summary>
		public bool CG_RequestNoticeListCancel(HostID[] remotes, RmiContext rmiContext,PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID methodID = (RmiID)17319;
			msg.Write(methodID);
			EvvaTec.Marshaler.Write(msg,error);
			// As in every method here, the ID given to RmiSend repeats the one written into the
			// message body.
			return RmiSend(remotes,rmiContext,msg,RmiName_CG_RequestNoticeListCancel, (RmiID)17319 );
		}
}
}
