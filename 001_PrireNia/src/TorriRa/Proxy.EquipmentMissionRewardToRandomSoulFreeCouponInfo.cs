/*
 * Builds outgoing remote calls on the Proud networking library. Every method here packs its
 * arguments into a new Nettention.Proud.Message and hands it to RmiSend, which it inherits from
 * RmiProxy. The steps always run in the same order: copy SimplePacketMode from core, write the
 * RmiID, marshal the arguments left to right, then send. Most calls come as a pair of overloads:
 * one wraps a single HostID in a one-element array, and the other passes a caller's HostID array
 * straight through. The IDs run consecutively from 15112 to 15136, and each one is written into
 * the message and passed again to RmiSend.
 */
namespace TorriRa
{
	/// <summary>
	/// 이건 Proud++의 RMI(Remote Method Invocation) 전송용 Proxy class입니다.
	/// </summary>
	public partial class Proxy : Nettention.Proud.RmiProxy
	{

        /// <summary>
        /// Single-host overload for ID 15112. It carries one int, equipmentMissionID, and returns
        /// whatever RmiSend returns. For an ID of 7 the message holds 15112 and then 7, in that
        /// order. A receiver that reads the int before the ID, or reads a different width, gets
        /// wrong values.
        /// </summary>
        public bool CG_RequestEquipmentMissionReward(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , int equipmentMissionID)
		{
		
		
			// The message is a local created for this one call, so nothing written here can end up
			// in another call's message.
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestEquipmentMissionReward = new Nettention.Proud.Message();
			// The mode is copied from core before any field is written, so every Write below runs
			// under the mode core reports at this moment. core is a member of the RmiProxy base,
			// not of this file.
			__msg_PrireNia_Stub_CG_RequestEquipmentMissionReward.SimplePacketMode = core.IsSimplePacketMode();
			// 15112 appears twice in this method: once here for the message body and once as the
			// last RmiSend argument. Changing only one of them would make the written ID and the
			// ID given to RmiSend disagree.
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15112;
			// The ID is written first so the receiving side can choose the handler before it reads
			// any argument.
			__msg_PrireNia_Stub_CG_RequestEquipmentMissionReward.Write(rmiID);
			// equipmentMissionID is the only argument, and it sits right after the ID.
			Nettention.Proud.Marshaler.Write(__msg_PrireNia_Stub_CG_RequestEquipmentMissionReward, equipmentMissionID);
			// RmiSend takes an array of destinations, so the single remote gets a one-element
			// array whose only slot is filled next.
			Nettention.Proud.HostID[] __sendTo_PrireNia_Stub_CG_RequestEquipmentMissionReward = new Nettention.Proud.HostID[1];
			__sendTo_PrireNia_Stub_CG_RequestEquipmentMissionReward[0] = remote;
			// Returns RmiSend's result unchanged. The matching RmiName_ member is sent alongside
			// the same 15112 literal that was written into the message.
			return RmiSend(__sendTo_PrireNia_Stub_CG_RequestEquipmentMissionReward, rmiContext, __msg_PrireNia_Stub_CG_RequestEquipmentMissionReward, RmiName_CG_RequestEquipmentMissionReward,(Nettention.Proud.RmiID)15112);
			
		} 
		
		/// <summary>
		/// Multi-host overload. It writes the same bytes as the single-host version but hands
		/// remotes to RmiSend as given, with no copy and no wrapper array. What a null or empty
		/// array does is decided by RmiSend.
		/// </summary>
		public bool CG_RequestEquipmentMissionReward(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , int equipmentMissionID)
		{
		
		
			// A new message is built even when the same request goes to many hosts, because
			// RmiSend receives one message for the whole array.
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestEquipmentMissionReward = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestEquipmentMissionReward.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15112;
			__msg_PrireNia_Stub_CG_RequestEquipmentMissionReward.Write(rmiID);
			// The payload is the same as in the single-host overload, so one receiver handler can
			// serve both.
			Nettention.Proud.Marshaler.Write(__msg_PrireNia_Stub_CG_RequestEquipmentMissionReward, equipmentMissionID);
			return RmiSend(remotes, rmiContext, __msg_PrireNia_Stub_CG_RequestEquipmentMissionReward, RmiName_CG_RequestEquipmentMissionReward,(Nettention.Proud.RmiID)15112);
			
		} 
		
		/// <summary>
		/// ID 15113 carries no arguments, so after the ID the message is complete. The name is
		/// spelled Notifiy here and in its RmiName_ member, and both spellings must stay matched.
		/// </summary>
		public bool CG_RequestEquipmentMissionNotifiy(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext )
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestEquipmentMissionNotifiy = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestEquipmentMissionNotifiy.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15113;
			// With no parameters, the ID is the entire payload. The receiver must not try to read
			// anything after it.
			__msg_PrireNia_Stub_CG_RequestEquipmentMissionNotifiy.Write(rmiID);
			// A single-slot destination array, the same as in the other single-host overloads.
			Nettention.Proud.HostID[] __sendTo_PrireNia_Stub_CG_RequestEquipmentMissionNotifiy = new Nettention.Proud.HostID[1];
			__sendTo_PrireNia_Stub_CG_RequestEquipmentMissionNotifiy[0] = remote;
			return RmiSend(__sendTo_PrireNia_Stub_CG_RequestEquipmentMissionNotifiy, rmiContext, __msg_PrireNia_Stub_CG_RequestEquipmentMissionNotifiy, RmiName_CG_RequestEquipmentMissionNotifiy,(Nettention.Proud.RmiID)15113);
			
		} 
		
		/// <summary>
		/// Array form of the 15113 call. It skips the wrapper array and passes remotes directly.
		/// </summary>
		public bool CG_RequestEquipmentMissionNotifiy(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestEquipmentMissionNotifiy = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestEquipmentMissionNotifiy.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15113;
			__msg_PrireNia_Stub_CG_RequestEquipmentMissionNotifiy.Write(rmiID);
			// As in every overload here, the ID written into the message and the ID passed to
			// RmiSend are both 15113.
			return RmiSend(remotes, rmiContext, __msg_PrireNia_Stub_CG_RequestEquipmentMissionNotifiy, RmiName_CG_RequestEquipmentMissionNotifiy,(Nettention.Proud.RmiID)15113);
			
		} 
		
        /// <summary>
        /// ID 15114 with four arguments, written in signature order: area and stage as short,
        /// stageLevel as BattleStageLevel, and ticketCount as short. For area 2, stage 5 and
        /// ticketCount 3, the body reads 15114, 2, 5, the stageLevel encoding, then 3.
        /// </summary>
        public bool CG_RequestStoryStageClearByClearTicket(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , short area , short stage , BattleStageLevel stageLevel , short ticketCount)
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestStoryStageClearByClearTicket = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestStoryStageClearByClearTicket.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15114;
			__msg_PrireNia_Stub_CG_RequestStoryStageClearByClearTicket.Write(rmiID);
			// area and stage are both short and are written back to back. Swapping the argument
			// order at a call site still compiles, but it silently swaps their meaning on the
			// receiving side.
			Nettention.Proud.Marshaler.Write(__msg_PrireNia_Stub_CG_RequestStoryStageClearByClearTicket, area);
			Nettention.Proud.Marshaler.Write(__msg_PrireNia_Stub_CG_RequestStoryStageClearByClearTicket, stage);
			// stageLevel goes through EvvaTec.Marshaler rather than Nettention.Proud.Marshaler.
			// The receiver needs the matching EvvaTec reader at this exact position, between stage
			// and ticketCount.
			EvvaTec.Marshaler.Write(__msg_PrireNia_Stub_CG_RequestStoryStageClearByClearTicket, stageLevel);
			// ticketCount comes last. Because it follows the custom-marshaled value, it is only
			// read correctly if that value's encoding and decoding agree in length.
			Nettention.Proud.Marshaler.Write(__msg_PrireNia_Stub_CG_RequestStoryStageClearByClearTicket, ticketCount);
			Nettention.Proud.HostID[] __sendTo_PrireNia_Stub_CG_RequestStoryStageClearByClearTicket = new Nettention.Proud.HostID[1];
			__sendTo_PrireNia_Stub_CG_RequestStoryStageClearByClearTicket[0] = remote;
			return RmiSend(__sendTo_PrireNia_Stub_CG_RequestStoryStageClearByClearTicket, rmiContext, __msg_PrireNia_Stub_CG_RequestStoryStageClearByClearTicket, RmiName_CG_RequestStoryStageClearByClearTicket,(Nettention.Proud.RmiID)15114);
			
		} 
		
		/// <summary>
		/// Array form of ID 15114. Its four Write calls are the same as in the single-host overload
		/// and must stay in the same order.
		/// </summary>
		public bool CG_RequestStoryStageClearByClearTicket(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , short area , short stage , BattleStageLevel stageLevel , short ticketCount)
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestStoryStageClearByClearTicket = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestStoryStageClearByClearTicket.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15114;
			__msg_PrireNia_Stub_CG_RequestStoryStageClearByClearTicket.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg_PrireNia_Stub_CG_RequestStoryStageClearByClearTicket, area);
			Nettention.Proud.Marshaler.Write(__msg_PrireNia_Stub_CG_RequestStoryStageClearByClearTicket, stage);
			// The same EvvaTec writer is used here. If the two overloads wrote stageLevel
			// differently, the receiver could not decode both.
			EvvaTec.Marshaler.Write(__msg_PrireNia_Stub_CG_RequestStoryStageClearByClearTicket, stageLevel);
			Nettention.Proud.Marshaler.Write(__msg_PrireNia_Stub_CG_RequestStoryStageClearByClearTicket, ticketCount);
			return RmiSend(remotes, rmiContext, __msg_PrireNia_Stub_CG_RequestStoryStageClearByClearTicket, RmiName_CG_RequestStoryStageClearByClearTicket,(Nettention.Proud.RmiID)15114);
			
		} 
		
        /// <summary>
        /// ID 15115 carries no arguments, so the message is only the ID.
        /// </summary>
        public bool CG_RequestCurrentHeroQuestCheatClear(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext )
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestCurrentHeroQuestCheatClear = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestCurrentHeroQuestCheatClear.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15115;
			__msg_PrireNia_Stub_CG_RequestCurrentHeroQuestCheatClear.Write(rmiID);
			Nettention.Proud.HostID[] __sendTo_PrireNia_Stub_CG_RequestCurrentHeroQuestCheatClear = new Nettention.Proud.HostID[1];
			__sendTo_PrireNia_Stub_CG_RequestCurrentHeroQuestCheatClear[0] = remote;
			return RmiSend(__sendTo_PrireNia_Stub_CG_RequestCurrentHeroQuestCheatClear, rmiContext, __msg_PrireNia_Stub_CG_RequestCurrentHeroQuestCheatClear, RmiName_CG_RequestCurrentHeroQuestCheatClear,(Nettention.Proud.RmiID)15115);
			
		} 
		
		/// <summary>
		/// Array form of ID 15115, with remotes passed straight to RmiSend.
		/// </summary>
		public bool CG_RequestCurrentHeroQuestCheatClear(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestCurrentHeroQuestCheatClear = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestCurrentHeroQuestCheatClear.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15115;
			__msg_PrireNia_Stub_CG_RequestCurrentHeroQuestCheatClear.Write(rmiID);
			return RmiSend(remotes, rmiContext, __msg_PrireNia_Stub_CG_RequestCurrentHeroQuestCheatClear, RmiName_CG_RequestCurrentHeroQuestCheatClear,(Nettention.Proud.RmiID)15115);
			
		} 
		
		/// <summary>
		/// ID 15116 carries one System.Guid, logUUID, written after the ID through the Proud
		/// marshaler's Guid overload.
		/// </summary>
		public bool CG_RequestPvpOpponentVisit(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , System.Guid logUUID)
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestPvpOpponentVisit = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestPvpOpponentVisit.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15116;
			__msg_PrireNia_Stub_CG_RequestPvpOpponentVisit.Write(rmiID);
			// The Guid is the whole payload after the ID, so the receiver reads exactly one Guid
			// here.
			Nettention.Proud.Marshaler.Write(__msg_PrireNia_Stub_CG_RequestPvpOpponentVisit, logUUID);
			Nettention.Proud.HostID[] __sendTo_PrireNia_Stub_CG_RequestPvpOpponentVisit = new Nettention.Proud.HostID[1];
			__sendTo_PrireNia_Stub_CG_RequestPvpOpponentVisit[0] = remote;
			return RmiSend(__sendTo_PrireNia_Stub_CG_RequestPvpOpponentVisit, rmiContext, __msg_PrireNia_Stub_CG_RequestPvpOpponentVisit, RmiName_CG_RequestPvpOpponentVisit,(Nettention.Proud.RmiID)15116);
			
		} 
		
		/// <summary>
		/// Array form of ID 15116. It writes the same Guid payload as the single-host version.
		/// </summary>
		public bool CG_RequestPvpOpponentVisit(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , System.Guid logUUID)
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestPvpOpponentVisit = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestPvpOpponentVisit.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15116;
			__msg_PrireNia_Stub_CG_RequestPvpOpponentVisit.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg_PrireNia_Stub_CG_RequestPvpOpponentVisit, logUUID);
			return RmiSend(remotes, rmiContext, __msg_PrireNia_Stub_CG_RequestPvpOpponentVisit, RmiName_CG_RequestPvpOpponentVisit,(Nettention.Proud.RmiID)15116);
			
		} 
		
        /// <summary>
        /// ID 15117 has the same layout as 15116, a single Guid after the ID. Only the ID lets the
        /// receiver tell these two calls apart.
        /// </summary>
        public bool CG_RequestPvpHistoryReward(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , System.Guid logUUID)
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestPvpHistoryReward = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestPvpHistoryReward.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15117;
			__msg_PrireNia_Stub_CG_RequestPvpHistoryReward.Write(rmiID);
			// logUUID is written unchanged. Guid.Empty is still written as a normal Guid value,
			// since nothing here checks for it.
			Nettention.Proud.Marshaler.Write(__msg_PrireNia_Stub_CG_RequestPvpHistoryReward, logUUID);
			Nettention.Proud.HostID[] __sendTo_PrireNia_Stub_CG_RequestPvpHistoryReward = new Nettention.Proud.HostID[1];
			__sendTo_PrireNia_Stub_CG_RequestPvpHistoryReward[0] = remote;
			return RmiSend(__sendTo_PrireNia_Stub_CG_RequestPvpHistoryReward, rmiContext, __msg_PrireNia_Stub_CG_RequestPvpHistoryReward, RmiName_CG_RequestPvpHistoryReward,(Nettention.Proud.RmiID)15117);
			
		} 
		
		/// <summary>
		/// Array form of ID 15117.
		/// </summary>
		public bool CG_RequestPvpHistoryReward(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , System.Guid logUUID)
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestPvpHistoryReward = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestPvpHistoryReward.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15117;
			__msg_PrireNia_Stub_CG_RequestPvpHistoryReward.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg_PrireNia_Stub_CG_RequestPvpHistoryReward, logUUID);
			return RmiSend(remotes, rmiContext, __msg_PrireNia_Stub_CG_RequestPvpHistoryReward, RmiName_CG_RequestPvpHistoryReward,(Nettention.Proud.RmiID)15117);
			
		} 
		
        /// <summary>
        /// ID 15118 is the third call whose only argument is a Guid named logUUID. The layout is
        /// the same as 15116 and 15117, and only the ID differs.
        /// </summary>
        public bool CG_RequestPvpRevengeMatchStart(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , System.Guid logUUID)
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestPvpRevengeMatchStart = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestPvpRevengeMatchStart.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15118;
			__msg_PrireNia_Stub_CG_RequestPvpRevengeMatchStart.Write(rmiID);
			// The receiver's handler for 15118 must read a Guid at this position, just like the
			// handlers for the two calls before it.
			Nettention.Proud.Marshaler.Write(__msg_PrireNia_Stub_CG_RequestPvpRevengeMatchStart, logUUID);
			Nettention.Proud.HostID[] __sendTo_PrireNia_Stub_CG_RequestPvpRevengeMatchStart = new Nettention.Proud.HostID[1];
			__sendTo_PrireNia_Stub_CG_RequestPvpRevengeMatchStart[0] = remote;
			return RmiSend(__sendTo_PrireNia_Stub_CG_RequestPvpRevengeMatchStart, rmiContext, __msg_PrireNia_Stub_CG_RequestPvpRevengeMatchStart, RmiName_CG_RequestPvpRevengeMatchStart,(Nettention.Proud.RmiID)15118);
			
		} 
		
		/// <summary>
		/// Array form of ID 15118, with no wrapper array.
		/// </summary>
		public bool CG_RequestPvpRevengeMatchStart(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , System.Guid logUUID)
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestPvpRevengeMatchStart = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestPvpRevengeMatchStart.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15118;
			__msg_PrireNia_Stub_CG_RequestPvpRevengeMatchStart.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg_PrireNia_Stub_CG_RequestPvpRevengeMatchStart, logUUID);
			return RmiSend(remotes, rmiContext, __msg_PrireNia_Stub_CG_RequestPvpRevengeMatchStart, RmiName_CG_RequestPvpRevengeMatchStart,(Nettention.Proud.RmiID)15118);
			
		} 
		
        /// <summary>
        /// ID 15119 carries a bool, youWin, followed by a short, dieUnitCnt. For youWin true and
        /// dieUnitCnt 2, the body reads 15119, true, 2.
        /// </summary>
        public bool CG_RequestPvpRevengeMatchClear(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , bool youWin , short dieUnitCnt)
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestPvpRevengeMatchClear = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestPvpRevengeMatchClear.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15119;
			__msg_PrireNia_Stub_CG_RequestPvpRevengeMatchClear.Write(rmiID);
			// youWin is written before dieUnitCnt. Reading the short first on the other end would
			// take the wrong bytes.
			Nettention.Proud.Marshaler.Write(__msg_PrireNia_Stub_CG_RequestPvpRevengeMatchClear, youWin);
			// dieUnitCnt is a short, so values beyond short's range cannot be passed without a
			// cast at the call site.
			Nettention.Proud.Marshaler.Write(__msg_PrireNia_Stub_CG_RequestPvpRevengeMatchClear, dieUnitCnt);
			Nettention.Proud.HostID[] __sendTo_PrireNia_Stub_CG_RequestPvpRevengeMatchClear = new Nettention.Proud.HostID[1];
			__sendTo_PrireNia_Stub_CG_RequestPvpRevengeMatchClear[0] = remote;
			return RmiSend(__sendTo_PrireNia_Stub_CG_RequestPvpRevengeMatchClear, rmiContext, __msg_PrireNia_Stub_CG_RequestPvpRevengeMatchClear, RmiName_CG_RequestPvpRevengeMatchClear,(Nettention.Proud.RmiID)15119);
			
		} 
		
		/// <summary>
		/// Array form of ID 15119. Both fields are written in the same order as in the single-host
		/// version.
		/// </summary>
		public bool CG_RequestPvpRevengeMatchClear(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , bool youWin , short dieUnitCnt)
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestPvpRevengeMatchClear = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestPvpRevengeMatchClear.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15119;
			__msg_PrireNia_Stub_CG_RequestPvpRevengeMatchClear.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg_PrireNia_Stub_CG_RequestPvpRevengeMatchClear, youWin);
			Nettention.Proud.Marshaler.Write(__msg_PrireNia_Stub_CG_RequestPvpRevengeMatchClear, dieUnitCnt);
			return RmiSend(remotes, rmiContext, __msg_PrireNia_Stub_CG_RequestPvpRevengeMatchClear, RmiName_CG_RequestPvpRevengeMatchClear,(Nettention.Proud.RmiID)15119);
			
		} 
		
        /// <summary>
        /// ID 15120 takes no arguments. It begins a run of shop calls, from 15120 to 15135, that
        /// follow one shape in this file: list, refresh and slot unlock send only the ID, and buy
        /// sends the ID plus an int slotIndex.
        /// </summary>
        public bool CG_RequestNormalShopList(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext )
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestNormalShopList = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestNormalShopList.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15120;
			__msg_PrireNia_Stub_CG_RequestNormalShopList.Write(rmiID);
			Nettention.Proud.HostID[] __sendTo_PrireNia_Stub_CG_RequestNormalShopList = new Nettention.Proud.HostID[1];
			__sendTo_PrireNia_Stub_CG_RequestNormalShopList[0] = remote;
			return RmiSend(__sendTo_PrireNia_Stub_CG_RequestNormalShopList, rmiContext, __msg_PrireNia_Stub_CG_RequestNormalShopList, RmiName_CG_RequestNormalShopList,(Nettention.Proud.RmiID)15120);
			
		} 
		
		/// <summary>
		/// Array form of ID 15120.
		/// </summary>
		public bool CG_RequestNormalShopList(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestNormalShopList = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestNormalShopList.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15120;
			__msg_PrireNia_Stub_CG_RequestNormalShopList.Write(rmiID);
			return RmiSend(remotes, rmiContext, __msg_PrireNia_Stub_CG_RequestNormalShopList, RmiName_CG_RequestNormalShopList,(Nettention.Proud.RmiID)15120);
			
		} 
		
        /// <summary>
        /// ID 15121 sends only the ID. Nothing about the currency in the name is written to the
        /// message.
        /// </summary>
        public bool CG_RequestNormalShopRefreshByJewel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext )
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestNormalShopRefreshByJewel = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestNormalShopRefreshByJewel.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15121;
			__msg_PrireNia_Stub_CG_RequestNormalShopRefreshByJewel.Write(rmiID);
			Nettention.Proud.HostID[] __sendTo_PrireNia_Stub_CG_RequestNormalShopRefreshByJewel = new Nettention.Proud.HostID[1];
			__sendTo_PrireNia_Stub_CG_RequestNormalShopRefreshByJewel[0] = remote;
			return RmiSend(__sendTo_PrireNia_Stub_CG_RequestNormalShopRefreshByJewel, rmiContext, __msg_PrireNia_Stub_CG_RequestNormalShopRefreshByJewel, RmiName_CG_RequestNormalShopRefreshByJewel,(Nettention.Proud.RmiID)15121);
			
		} 
		
		/// <summary>
		/// Array form of ID 15121.
		/// </summary>
		public bool CG_RequestNormalShopRefreshByJewel(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestNormalShopRefreshByJewel = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestNormalShopRefreshByJewel.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15121;
			__msg_PrireNia_Stub_CG_RequestNormalShopRefreshByJewel.Write(rmiID);
			return RmiSend(remotes, rmiContext, __msg_PrireNia_Stub_CG_RequestNormalShopRefreshByJewel, RmiName_CG_RequestNormalShopRefreshByJewel,(Nettention.Proud.RmiID)15121);
			
		} 
		
        /// <summary>
        /// ID 15122 sends only the ID. No slot number is included, so the message does not say
        /// which slot is meant.
        /// </summary>
        public bool CG_RequestNormalShopSlotUnlock(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext )
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestNormalShopSlotUnlock = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestNormalShopSlotUnlock.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15122;
			__msg_PrireNia_Stub_CG_RequestNormalShopSlotUnlock.Write(rmiID);
			Nettention.Proud.HostID[] __sendTo_PrireNia_Stub_CG_RequestNormalShopSlotUnlock = new Nettention.Proud.HostID[1];
			__sendTo_PrireNia_Stub_CG_RequestNormalShopSlotUnlock[0] = remote;
			return RmiSend(__sendTo_PrireNia_Stub_CG_RequestNormalShopSlotUnlock, rmiContext, __msg_PrireNia_Stub_CG_RequestNormalShopSlotUnlock, RmiName_CG_RequestNormalShopSlotUnlock,(Nettention.Proud.RmiID)15122);
			
		} 
		
		/// <summary>
		/// Array form of ID 15122.
		/// </summary>
		public bool CG_RequestNormalShopSlotUnlock(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestNormalShopSlotUnlock = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestNormalShopSlotUnlock.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15122;
			__msg_PrireNia_Stub_CG_RequestNormalShopSlotUnlock.Write(rmiID);
			return RmiSend(remotes, rmiContext, __msg_PrireNia_Stub_CG_RequestNormalShopSlotUnlock, RmiName_CG_RequestNormalShopSlotUnlock,(Nettention.Proud.RmiID)15122);
			
		} 
		
        /// <summary>
        /// ID 15123 carries one int, slotIndex. For slotIndex 3 the body is 15123 then 3. Negative
        /// or out-of-range indexes are written as given, since nothing here checks them.
        /// </summary>
        public bool CG_BuyNormalShopProduct(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , int slotIndex)
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_BuyNormalShopProduct = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_BuyNormalShopProduct.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15123;
			__msg_PrireNia_Stub_CG_BuyNormalShopProduct.Write(rmiID);
			// slotIndex is the only argument after the ID.
			Nettention.Proud.Marshaler.Write(__msg_PrireNia_Stub_CG_BuyNormalShopProduct, slotIndex);
			Nettention.Proud.HostID[] __sendTo_PrireNia_Stub_CG_BuyNormalShopProduct = new Nettention.Proud.HostID[1];
			__sendTo_PrireNia_Stub_CG_BuyNormalShopProduct[0] = remote;
			return RmiSend(__sendTo_PrireNia_Stub_CG_BuyNormalShopProduct, rmiContext, __msg_PrireNia_Stub_CG_BuyNormalShopProduct, RmiName_CG_BuyNormalShopProduct,(Nettention.Proud.RmiID)15123);
			
		} 
		
		/// <summary>
		/// Array form of ID 15123. Its payload matches the single-host overload.
		/// </summary>
		public bool CG_BuyNormalShopProduct(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , int slotIndex)
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_BuyNormalShopProduct = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_BuyNormalShopProduct.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15123;
			__msg_PrireNia_Stub_CG_BuyNormalShopProduct.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg_PrireNia_Stub_CG_BuyNormalShopProduct, slotIndex);
			return RmiSend(remotes, rmiContext, __msg_PrireNia_Stub_CG_BuyNormalShopProduct, RmiName_CG_BuyNormalShopProduct,(Nettention.Proud.RmiID)15123);
			
		} 
		
        /// <summary>
        /// ID 15124 sends only the ID, the same layout as 15120 but with a different ID.
        /// </summary>
        public bool CG_RequestSecretShopList(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext )
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestSecretShopList = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestSecretShopList.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15124;
			__msg_PrireNia_Stub_CG_RequestSecretShopList.Write(rmiID);
			Nettention.Proud.HostID[] __sendTo_PrireNia_Stub_CG_RequestSecretShopList = new Nettention.Proud.HostID[1];
			__sendTo_PrireNia_Stub_CG_RequestSecretShopList[0] = remote;
			return RmiSend(__sendTo_PrireNia_Stub_CG_RequestSecretShopList, rmiContext, __msg_PrireNia_Stub_CG_RequestSecretShopList, RmiName_CG_RequestSecretShopList,(Nettention.Proud.RmiID)15124);
			
		} 
		
		/// <summary>
		/// Array form of ID 15124.
		/// </summary>
		public bool CG_RequestSecretShopList(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestSecretShopList = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestSecretShopList.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15124;
			__msg_PrireNia_Stub_CG_RequestSecretShopList.Write(rmiID);
			return RmiSend(remotes, rmiContext, __msg_PrireNia_Stub_CG_RequestSecretShopList, RmiName_CG_RequestSecretShopList,(Nettention.Proud.RmiID)15124);
			
		} 
		
        /// <summary>
        /// ID 15125 sends only the ID.
        /// </summary>
        public bool CG_RequestSecretShopRefreshByJewel(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext )
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestSecretShopRefreshByJewel = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestSecretShopRefreshByJewel.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15125;
			__msg_PrireNia_Stub_CG_RequestSecretShopRefreshByJewel.Write(rmiID);
			Nettention.Proud.HostID[] __sendTo_PrireNia_Stub_CG_RequestSecretShopRefreshByJewel = new Nettention.Proud.HostID[1];
			__sendTo_PrireNia_Stub_CG_RequestSecretShopRefreshByJewel[0] = remote;
			return RmiSend(__sendTo_PrireNia_Stub_CG_RequestSecretShopRefreshByJewel, rmiContext, __msg_PrireNia_Stub_CG_RequestSecretShopRefreshByJewel, RmiName_CG_RequestSecretShopRefreshByJewel,(Nettention.Proud.RmiID)15125);
			
		} 
		
		/// <summary>
		/// Array form of ID 15125.
		/// </summary>
		public bool CG_RequestSecretShopRefreshByJewel(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestSecretShopRefreshByJewel = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestSecretShopRefreshByJewel.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15125;
			__msg_PrireNia_Stub_CG_RequestSecretShopRefreshByJewel.Write(rmiID);
			return RmiSend(remotes, rmiContext, __msg_PrireNia_Stub_CG_RequestSecretShopRefreshByJewel, RmiName_CG_RequestSecretShopRefreshByJewel,(Nettention.Proud.RmiID)15125);
			
		} 
		
        /// <summary>
        /// ID 15126 sends only the ID.
        /// </summary>
        public bool CG_RequestSecretShopSlotUnlock(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext )
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestSecretShopSlotUnlock = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestSecretShopSlotUnlock.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15126;
			__msg_PrireNia_Stub_CG_RequestSecretShopSlotUnlock.Write(rmiID);
			Nettention.Proud.HostID[] __sendTo_PrireNia_Stub_CG_RequestSecretShopSlotUnlock = new Nettention.Proud.HostID[1];
			__sendTo_PrireNia_Stub_CG_RequestSecretShopSlotUnlock[0] = remote;
			return RmiSend(__sendTo_PrireNia_Stub_CG_RequestSecretShopSlotUnlock, rmiContext, __msg_PrireNia_Stub_CG_RequestSecretShopSlotUnlock, RmiName_CG_RequestSecretShopSlotUnlock,(Nettention.Proud.RmiID)15126);
			
		} 
		
		/// <summary>
		/// Array form of ID 15126.
		/// </summary>
		public bool CG_RequestSecretShopSlotUnlock(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestSecretShopSlotUnlock = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestSecretShopSlotUnlock.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15126;
			__msg_PrireNia_Stub_CG_RequestSecretShopSlotUnlock.Write(rmiID);
			return RmiSend(remotes, rmiContext, __msg_PrireNia_Stub_CG_RequestSecretShopSlotUnlock, RmiName_CG_RequestSecretShopSlotUnlock,(Nettention.Proud.RmiID)15126);
			
		} 
		
        /// <summary>
        /// ID 15127 carries an int slotIndex, the same layout as 15123. The ID is what separates
        /// the two requests.
        /// </summary>
        public bool CG_BuySecretShopProduct(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , int slotIndex)
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_BuySecretShopProduct = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_BuySecretShopProduct.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15127;
			__msg_PrireNia_Stub_CG_BuySecretShopProduct.Write(rmiID);
			// slotIndex follows the ID directly.
			Nettention.Proud.Marshaler.Write(__msg_PrireNia_Stub_CG_BuySecretShopProduct, slotIndex);
			Nettention.Proud.HostID[] __sendTo_PrireNia_Stub_CG_BuySecretShopProduct = new Nettention.Proud.HostID[1];
			__sendTo_PrireNia_Stub_CG_BuySecretShopProduct[0] = remote;
			return RmiSend(__sendTo_PrireNia_Stub_CG_BuySecretShopProduct, rmiContext, __msg_PrireNia_Stub_CG_BuySecretShopProduct, RmiName_CG_BuySecretShopProduct,(Nettention.Proud.RmiID)15127);
			
		} 
		
		/// <summary>
		/// Array form of ID 15127.
		/// </summary>
		public bool CG_BuySecretShopProduct(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , int slotIndex)
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_BuySecretShopProduct = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_BuySecretShopProduct.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15127;
			__msg_PrireNia_Stub_CG_BuySecretShopProduct.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg_PrireNia_Stub_CG_BuySecretShopProduct, slotIndex);
			return RmiSend(remotes, rmiContext, __msg_PrireNia_Stub_CG_BuySecretShopProduct, RmiName_CG_BuySecretShopProduct,(Nettention.Proud.RmiID)15127);
			
		} 
		
        /// <summary>
        /// ID 15128 sends only the ID.
        /// </summary>
        public bool CG_RequestArenaShopList(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext )
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestArenaShopList = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestArenaShopList.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15128;
			__msg_PrireNia_Stub_CG_RequestArenaShopList.Write(rmiID);
			Nettention.Proud.HostID[] __sendTo_PrireNia_Stub_CG_RequestArenaShopList = new Nettention.Proud.HostID[1];
			__sendTo_PrireNia_Stub_CG_RequestArenaShopList[0] = remote;
			return RmiSend(__sendTo_PrireNia_Stub_CG_RequestArenaShopList, rmiContext, __msg_PrireNia_Stub_CG_RequestArenaShopList, RmiName_CG_RequestArenaShopList,(Nettention.Proud.RmiID)15128);
			
		} 
		
		/// <summary>
		/// Array form of ID 15128.
		/// </summary>
		public bool CG_RequestArenaShopList(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestArenaShopList = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestArenaShopList.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15128;
			__msg_PrireNia_Stub_CG_RequestArenaShopList.Write(rmiID);
			return RmiSend(remotes, rmiContext, __msg_PrireNia_Stub_CG_RequestArenaShopList, RmiName_CG_RequestArenaShopList,(Nettention.Proud.RmiID)15128);
			
		} 
		
        /// <summary>
        /// ID 15129 sends only the ID.
        /// </summary>
        public bool CG_RequestArenaShopRefreshByTopaz(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext )
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestArenaShopRefreshByTopaz = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestArenaShopRefreshByTopaz.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15129;
			__msg_PrireNia_Stub_CG_RequestArenaShopRefreshByTopaz.Write(rmiID);
			Nettention.Proud.HostID[] __sendTo_PrireNia_Stub_CG_RequestArenaShopRefreshByTopaz = new Nettention.Proud.HostID[1];
			__sendTo_PrireNia_Stub_CG_RequestArenaShopRefreshByTopaz[0] = remote;
			return RmiSend(__sendTo_PrireNia_Stub_CG_RequestArenaShopRefreshByTopaz, rmiContext, __msg_PrireNia_Stub_CG_RequestArenaShopRefreshByTopaz, RmiName_CG_RequestArenaShopRefreshByTopaz,(Nettention.Proud.RmiID)15129);
			
		} 
		
		/// <summary>
		/// Array form of ID 15129.
		/// </summary>
		public bool CG_RequestArenaShopRefreshByTopaz(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestArenaShopRefreshByTopaz = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestArenaShopRefreshByTopaz.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15129;
			__msg_PrireNia_Stub_CG_RequestArenaShopRefreshByTopaz.Write(rmiID);
			return RmiSend(remotes, rmiContext, __msg_PrireNia_Stub_CG_RequestArenaShopRefreshByTopaz, RmiName_CG_RequestArenaShopRefreshByTopaz,(Nettention.Proud.RmiID)15129);
			
		} 
		
        /// <summary>
        /// ID 15130 sends only the ID.
        /// </summary>
        public bool CG_RequestArenaShopSlotUnlock(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext )
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestArenaShopSlotUnlock = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestArenaShopSlotUnlock.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15130;
			__msg_PrireNia_Stub_CG_RequestArenaShopSlotUnlock.Write(rmiID);
			Nettention.Proud.HostID[] __sendTo_PrireNia_Stub_CG_RequestArenaShopSlotUnlock = new Nettention.Proud.HostID[1];
			__sendTo_PrireNia_Stub_CG_RequestArenaShopSlotUnlock[0] = remote;
			return RmiSend(__sendTo_PrireNia_Stub_CG_RequestArenaShopSlotUnlock, rmiContext, __msg_PrireNia_Stub_CG_RequestArenaShopSlotUnlock, RmiName_CG_RequestArenaShopSlotUnlock,(Nettention.Proud.RmiID)15130);
			
		} 
		
		/// <summary>
		/// Array form of ID 15130.
		/// </summary>
		public bool CG_RequestArenaShopSlotUnlock(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestArenaShopSlotUnlock = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestArenaShopSlotUnlock.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15130;
			__msg_PrireNia_Stub_CG_RequestArenaShopSlotUnlock.Write(rmiID);
			return RmiSend(remotes, rmiContext, __msg_PrireNia_Stub_CG_RequestArenaShopSlotUnlock, RmiName_CG_RequestArenaShopSlotUnlock,(Nettention.Proud.RmiID)15130);
			
		} 
		
        /// <summary>
        /// ID 15131 carries an int slotIndex. For slotIndex 0 the body is 15131 then 0.
        /// </summary>
        public bool CG_BuyArenaShopProduct(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , int slotIndex)
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_BuyArenaShopProduct = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_BuyArenaShopProduct.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15131;
			__msg_PrireNia_Stub_CG_BuyArenaShopProduct.Write(rmiID);
			// slotIndex is written after the ID, as in the other buy calls.
			Nettention.Proud.Marshaler.Write(__msg_PrireNia_Stub_CG_BuyArenaShopProduct, slotIndex);
			Nettention.Proud.HostID[] __sendTo_PrireNia_Stub_CG_BuyArenaShopProduct = new Nettention.Proud.HostID[1];
			__sendTo_PrireNia_Stub_CG_BuyArenaShopProduct[0] = remote;
			return RmiSend(__sendTo_PrireNia_Stub_CG_BuyArenaShopProduct, rmiContext, __msg_PrireNia_Stub_CG_BuyArenaShopProduct, RmiName_CG_BuyArenaShopProduct,(Nettention.Proud.RmiID)15131);
			
		} 
		
		/// <summary>
		/// Array form of ID 15131.
		/// </summary>
		public bool CG_BuyArenaShopProduct(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , int slotIndex)
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_BuyArenaShopProduct = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_BuyArenaShopProduct.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15131;
			__msg_PrireNia_Stub_CG_BuyArenaShopProduct.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg_PrireNia_Stub_CG_BuyArenaShopProduct, slotIndex);
			return RmiSend(remotes, rmiContext, __msg_PrireNia_Stub_CG_BuyArenaShopProduct, RmiName_CG_BuyArenaShopProduct,(Nettention.Proud.RmiID)15131);
			
		} 
		
        /// <summary>
        /// ID 15132 sends only the ID.
        /// </summary>
        public bool CG_RequestRubyShopList(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext )
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestRubyShopList = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestRubyShopList.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15132;
			__msg_PrireNia_Stub_CG_RequestRubyShopList.Write(rmiID);
			Nettention.Proud.HostID[] __sendTo_PrireNia_Stub_CG_RequestRubyShopList = new Nettention.Proud.HostID[1];
			__sendTo_PrireNia_Stub_CG_RequestRubyShopList[0] = remote;
			return RmiSend(__sendTo_PrireNia_Stub_CG_RequestRubyShopList, rmiContext, __msg_PrireNia_Stub_CG_RequestRubyShopList, RmiName_CG_RequestRubyShopList,(Nettention.Proud.RmiID)15132);
			
		} 
		
		/// <summary>
		/// Array form of ID 15132.
		/// </summary>
		public bool CG_RequestRubyShopList(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestRubyShopList = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestRubyShopList.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15132;
			__msg_PrireNia_Stub_CG_RequestRubyShopList.Write(rmiID);
			return RmiSend(remotes, rmiContext, __msg_PrireNia_Stub_CG_RequestRubyShopList, RmiName_CG_RequestRubyShopList,(Nettention.Proud.RmiID)15132);
			
		} 
		
        /// <summary>
        /// ID 15133 sends only the ID.
        /// </summary>
        public bool CG_RequestRubyShopRefreshByRuby(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext )
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestRubyShopRefreshByRuby = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestRubyShopRefreshByRuby.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15133;
			__msg_PrireNia_Stub_CG_RequestRubyShopRefreshByRuby.Write(rmiID);
			Nettention.Proud.HostID[] __sendTo_PrireNia_Stub_CG_RequestRubyShopRefreshByRuby = new Nettention.Proud.HostID[1];
			__sendTo_PrireNia_Stub_CG_RequestRubyShopRefreshByRuby[0] = remote;
			return RmiSend(__sendTo_PrireNia_Stub_CG_RequestRubyShopRefreshByRuby, rmiContext, __msg_PrireNia_Stub_CG_RequestRubyShopRefreshByRuby, RmiName_CG_RequestRubyShopRefreshByRuby,(Nettention.Proud.RmiID)15133);
			
		} 
		
		/// <summary>
		/// Array form of ID 15133.
		/// </summary>
		public bool CG_RequestRubyShopRefreshByRuby(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestRubyShopRefreshByRuby = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestRubyShopRefreshByRuby.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15133;
			__msg_PrireNia_Stub_CG_RequestRubyShopRefreshByRuby.Write(rmiID);
			return RmiSend(remotes, rmiContext, __msg_PrireNia_Stub_CG_RequestRubyShopRefreshByRuby, RmiName_CG_RequestRubyShopRefreshByRuby,(Nettention.Proud.RmiID)15133);
			
		} 
		
        /// <summary>
        /// ID 15134 sends only the ID.
        /// </summary>
        public bool CG_RequestRubyShopSlotUnlock(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext )
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestRubyShopSlotUnlock = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestRubyShopSlotUnlock.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15134;
			__msg_PrireNia_Stub_CG_RequestRubyShopSlotUnlock.Write(rmiID);
			Nettention.Proud.HostID[] __sendTo_PrireNia_Stub_CG_RequestRubyShopSlotUnlock = new Nettention.Proud.HostID[1];
			__sendTo_PrireNia_Stub_CG_RequestRubyShopSlotUnlock[0] = remote;
			return RmiSend(__sendTo_PrireNia_Stub_CG_RequestRubyShopSlotUnlock, rmiContext, __msg_PrireNia_Stub_CG_RequestRubyShopSlotUnlock, RmiName_CG_RequestRubyShopSlotUnlock,(Nettention.Proud.RmiID)15134);
			
		} 
		
		/// <summary>
		/// Array form of ID 15134.
		/// </summary>
		public bool CG_RequestRubyShopSlotUnlock(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestRubyShopSlotUnlock = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_RequestRubyShopSlotUnlock.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15134;
			__msg_PrireNia_Stub_CG_RequestRubyShopSlotUnlock.Write(rmiID);
			return RmiSend(remotes, rmiContext, __msg_PrireNia_Stub_CG_RequestRubyShopSlotUnlock, RmiName_CG_RequestRubyShopSlotUnlock,(Nettention.Proud.RmiID)15134);
			
		} 
		
        /// <summary>
        /// ID 15135 carries an int slotIndex, the last of the four buy calls that share this
        /// layout.
        /// </summary>
        public bool CG_BuyRubyShopProduct(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , int slotIndex)
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_BuyRubyShopProduct = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_BuyRubyShopProduct.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15135;
			__msg_PrireNia_Stub_CG_BuyRubyShopProduct.Write(rmiID);
			// slotIndex is the only field after the ID.
			Nettention.Proud.Marshaler.Write(__msg_PrireNia_Stub_CG_BuyRubyShopProduct, slotIndex);
			Nettention.Proud.HostID[] __sendTo_PrireNia_Stub_CG_BuyRubyShopProduct = new Nettention.Proud.HostID[1];
			__sendTo_PrireNia_Stub_CG_BuyRubyShopProduct[0] = remote;
			return RmiSend(__sendTo_PrireNia_Stub_CG_BuyRubyShopProduct, rmiContext, __msg_PrireNia_Stub_CG_BuyRubyShopProduct, RmiName_CG_BuyRubyShopProduct,(Nettention.Proud.RmiID)15135);
			
		} 
		
		/// <summary>
		/// Array form of ID 15135.
		/// </summary>
		public bool CG_BuyRubyShopProduct(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , int slotIndex)
		{
		
		
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_BuyRubyShopProduct = new Nettention.Proud.Message();
			__msg_PrireNia_Stub_CG_BuyRubyShopProduct.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15135;
			__msg_PrireNia_Stub_CG_BuyRubyShopProduct.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg_PrireNia_Stub_CG_BuyRubyShopProduct, slotIndex);
			return RmiSend(remotes, rmiContext, __msg_PrireNia_Stub_CG_BuyRubyShopProduct, RmiName_CG_BuyRubyShopProduct,(Nettention.Proud.RmiID)15135);
			
		} 
		
        /// <summary>
        /// ID 15136 is the highest ID here and comes only as a single-host overload, so sending it
        /// to many hosts means calling it once per host. It carries no arguments.
        /// </summary>
        public bool CG_RequestRandomSoulFreeCouponInfo(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message __msg_PrireNia_Stub_CG_RequestRandomSoulFreeCouponInfo = new Nettention.Proud.Message();
			// The same order of steps holds here: the mode is set before the ID is written.
			__msg_PrireNia_Stub_CG_RequestRandomSoulFreeCouponInfo.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)15136;
			__msg_PrireNia_Stub_CG_RequestRandomSoulFreeCouponInfo.Write(rmiID);
			// A one-element destination array wraps the single remote for RmiSend.
			Nettention.Proud.HostID[] __sendTo_PrireNia_Stub_CG_RequestRandomSoulFreeCouponInfo = new Nettention.Proud.HostID[1];
			__sendTo_PrireNia_Stub_CG_RequestRandomSoulFreeCouponInfo[0] = remote;
			// Returns RmiSend's result. 15136 must match the ID written into the message above.
			return RmiSend(__sendTo_PrireNia_Stub_CG_RequestRandomSoulFreeCouponInfo, rmiContext, __msg_PrireNia_Stub_CG_RequestRandomSoulFreeCouponInfo, RmiName_CG_RequestRandomSoulFreeCouponInfo,(Nettention.Proud.RmiID)15136);
			
		} 
	}
}
