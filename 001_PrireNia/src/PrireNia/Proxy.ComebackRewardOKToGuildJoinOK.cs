/*
 * Serializes outgoing remote method calls for comeback rewards, posting rewards and guild queries,
 * and hands each one to the Proud networking core. Each call has two overloads: one takes a single
 * HostID and one takes an array, and both build the same Message. The Message holds the
 * simple-packet flag copied from core, then the numeric RmiID, then the arguments in parameter
 * order. The single-host form wraps its target in a one-element array, so both paths end in
 * RmiSend, whose bool result is returned unchanged. The receiving side must read fields in exactly
 * this order and with these types, so reordering, adding or dropping a write breaks decoding.
 */
using Nettention.Proud;
using System;
using System.Collections.Generic;

namespace PrireNia
{
    public partial class Proxy : RmiProxy
    {
        /// <summary>
        /// Single-target sender for RmiID 17341. It writes the mission ID as Int32, the two
        /// counters as Int16 and then the mission list, and sends the result to one host.
        /// </summary>
        public bool CG_RequestComebackRewardOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 missionID, Int16 comebackDayCount, Int16 comebackClearCount, List<EtcMissionData> missionDatas)
		{
			// A fresh Message is built on every call, so concurrent sends through this proxy never
			// share a buffer.
			Message __msg = new Message();
			// The packet mode is read from core on every call rather than cached, so the message
			// follows whatever mode core reports at send time. Every method here sets it before
			// the first Write.
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			// OK and Cancel pairs take consecutive IDs (17341/17342, 17343/17344, and so on up to
			// 17363). The ID written here must match the ID passed to RmiSend below and the ID the
			// receiver dispatches on.
			RmiID __rmiID = (RmiID)17341;
			// The ID goes first so the receiver can pick a handler before it parses any argument
			// bytes.
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, missionID);
			// comebackDayCount and comebackClearCount are Int16, so the Int16 overload of Write is
			// chosen. Widening either parameter to Int32 would change the wire layout, and the
			// reader would have to change with it.
			Nettention.Proud.Marshaler.Write(__msg, comebackDayCount);
			Nettention.Proud.Marshaler.Write(__msg, comebackClearCount);
			// The EvvaTec marshaler handles the game-defined types, while the Proud marshaler
			// handles the primitive fields above. Swapping which marshaler writes a field changes
			// how it is encoded.
			EvvaTec.Marshaler.Write(__msg, missionDatas);
	
			// The single host is wrapped in a one-element array because RmiSend only accepts a
			// target array. This keeps one send path for both overloads.
			HostID[] __send_to = new HostID[1]; 
			__send_to[0] = remote;
			// The RmiName constant travels alongside the numeric ID. Both must describe the same
			// call, or the name reported for this message will not match its ID.
			return RmiSend(__send_to, rmiContext, __msg, RmiName_CG_RequestComebackRewardOK, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Multi-target variant of 17341. It builds byte-for-byte the same payload as the
		/// single-host overload, so one call reaches every host in remotes.
		/// </summary>
		public bool CG_RequestComebackRewardOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Int32 missionID, Int16 comebackDayCount, Int16 comebackClearCount, List<EtcMissionData> missionDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17341;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, missionID);
			Nettention.Proud.Marshaler.Write(__msg, comebackDayCount);
			Nettention.Proud.Marshaler.Write(__msg, comebackClearCount);
			EvvaTec.Marshaler.Write(__msg, missionDatas);
	
			// The remotes array is passed by reference without copying. Any handling of an empty
			// array or duplicate hosts is left to RmiSend.
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestComebackRewardOK, __rmiID);
		}		
		
		
		
		/// <summary>
		/// Single-target sender for RmiID 17342. The payload is only a PacketError, written through
		/// the EvvaTec marshaler right after the ID.
		/// </summary>
		public bool CG_RequestComebackRewardCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17342;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
	
			HostID[] __send_to = new HostID[1]; 
			__send_to[0] = remote;
			return RmiSend(__send_to, rmiContext, __msg, RmiName_CG_RequestComebackRewardCancel, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Multi-target form of 17342. It has the same single-field payload as the overload above.
		/// </summary>
		public bool CG_RequestComebackRewardCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17342;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
	
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestComebackRewardCancel, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Single-target sender for RmiID 17343. The payload is an Int32 mission ID followed by an
		/// ItemResultInfo, and the reader must consume them in that order.
		/// </summary>
		public bool CG_RequestFacebookPostingRewardOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int32 missionID, ItemResultInfo itemResultInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17343;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, missionID);
			EvvaTec.Marshaler.Write(__msg, itemResultInfo);
	
			HostID[] __send_to = new HostID[1]; 
			__send_to[0] = remote;
			return RmiSend(__send_to, rmiContext, __msg, RmiName_CG_RequestFacebookPostingRewardOK, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Multi-target form of 17343. It writes the same two fields in the same order.
		/// </summary>
		public bool CG_RequestFacebookPostingRewardOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Int32 missionID, ItemResultInfo itemResultInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17343;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, missionID);
			EvvaTec.Marshaler.Write(__msg, itemResultInfo);
	
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestFacebookPostingRewardOK, __rmiID);
		}		
		
		
		
		/// <summary>
		/// Single-target sender for RmiID 17344, carrying only a PacketError.
		/// </summary>
		public bool CG_RequestFacebookPostingRewardCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17344;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
	
			HostID[] __send_to = new HostID[1]; 
			__send_to[0] = remote;
			return RmiSend(__send_to, rmiContext, __msg, RmiName_CG_RequestFacebookPostingRewardCancel, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Multi-target form of 17344.
		/// </summary>
		public bool CG_RequestFacebookPostingRewardCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17344;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
	
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestFacebookPostingRewardCancel, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Single-target sender for RmiID 17345. Its only argument is one GuildMemberInfo.
		/// </summary>
		public bool CG_RequestGuildOwnUserInfoOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, GuildMemberInfo ownGuildMemberInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17345;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, ownGuildMemberInfo);
	
			HostID[] __send_to = new HostID[1]; 
			__send_to[0] = remote;
			return RmiSend(__send_to, rmiContext, __msg, RmiName_CG_RequestGuildOwnUserInfoOK, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Multi-target form of 17345, with the same single GuildMemberInfo payload.
		/// </summary>
		public bool CG_RequestGuildOwnUserInfoOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, GuildMemberInfo ownGuildMemberInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17345;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, ownGuildMemberInfo);
	
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGuildOwnUserInfoOK, __rmiID);
		}		
		
		
		
		/// <summary>
		/// Single-target sender for RmiID 17346, carrying a PacketError.
		/// </summary>
		public bool CG_RequestGuildOwnUserInfoCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17346;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
	
			HostID[] __send_to = new HostID[1]; 
			__send_to[0] = remote;
			return RmiSend(__send_to, rmiContext, __msg, RmiName_CG_RequestGuildOwnUserInfoCancel, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Multi-target form of 17346.
		/// </summary>
		public bool CG_RequestGuildOwnUserInfoCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17346;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
	
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGuildOwnUserInfoCancel, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Single-target sender for RmiID 17347 with one GuildInfo. 17349 and 17357 carry the same
		/// payload type, so the receiver can tell these three messages apart only by their ID.
		/// </summary>
		public bool CG_RequestGuildInfoOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, GuildInfo guildInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17347;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, guildInfo);
	
			HostID[] __send_to = new HostID[1]; 
			__send_to[0] = remote;
			return RmiSend(__send_to, rmiContext, __msg, RmiName_CG_RequestGuildInfoOK, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Multi-target form of 17347.
		/// </summary>
		public bool CG_RequestGuildInfoOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, GuildInfo guildInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17347;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, guildInfo);
	
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGuildInfoOK, __rmiID);
		}		
		
		
		
		/// <summary>
		/// Single-target sender for RmiID 17348, carrying a PacketError.
		/// </summary>
		public bool CG_RequestGuildInfoCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17348;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
	
			HostID[] __send_to = new HostID[1]; 
			__send_to[0] = remote;
			return RmiSend(__send_to, rmiContext, __msg, RmiName_CG_RequestGuildInfoCancel, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Multi-target form of 17348.
		/// </summary>
		public bool CG_RequestGuildInfoCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17348;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
	
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGuildInfoCancel, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Single-target sender for RmiID 17349. Its payload is byte-identical in shape to 17347
		/// (one GuildInfo), so changing either ID would misroute the message at the receiver.
		/// </summary>
		public bool CG_RequestGuildPreviewOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, GuildInfo guildInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17349;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, guildInfo);
	
			HostID[] __send_to = new HostID[1]; 
			__send_to[0] = remote;
			return RmiSend(__send_to, rmiContext, __msg, RmiName_CG_RequestGuildPreviewOK, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Multi-target form of 17349.
		/// </summary>
		public bool CG_RequestGuildPreviewOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, GuildInfo guildInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17349;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, guildInfo);
	
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGuildPreviewOK, __rmiID);
		}		
		
		
		
		/// <summary>
		/// Single-target sender for RmiID 17350, carrying a PacketError.
		/// </summary>
		public bool CG_RequestGuildPreviewCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17350;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
	
			HostID[] __send_to = new HostID[1]; 
			__send_to[0] = remote;
			return RmiSend(__send_to, rmiContext, __msg, RmiName_CG_RequestGuildPreviewCancel, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Multi-target form of 17350.
		/// </summary>
		public bool CG_RequestGuildPreviewCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17350;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
	
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGuildPreviewCancel, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Single-target sender for RmiID 17351. The whole List&lt;GuildInfo&gt; is written by a
		/// single EvvaTec marshaler call, which sets the list's encoding.
		/// </summary>
		public bool CG_RequestGuildRecommendedListOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, List<GuildInfo> guildInfoList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17351;
			__msg.Write(__rmiID);
			// The list is the only field after the ID, so the receiver reads the list encoding
			// directly with nothing in front of it.
			EvvaTec.Marshaler.Write(__msg, guildInfoList);
	
			HostID[] __send_to = new HostID[1]; 
			__send_to[0] = remote;
			return RmiSend(__send_to, rmiContext, __msg, RmiName_CG_RequestGuildRecommendedListOK, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Multi-target form of 17351. It writes the same list payload.
		/// </summary>
		public bool CG_RequestGuildRecommendedListOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, List<GuildInfo> guildInfoList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17351;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, guildInfoList);
	
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGuildRecommendedListOK, __rmiID);
		}		
		
		
		
		/// <summary>
		/// Single-target sender for RmiID 17352, carrying a PacketError.
		/// </summary>
		public bool CG_RequestGuildRecommendedListCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17352;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
	
			HostID[] __send_to = new HostID[1]; 
			__send_to[0] = remote;
			return RmiSend(__send_to, rmiContext, __msg, RmiName_CG_RequestGuildRecommendedListCancel, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Multi-target form of 17352.
		/// </summary>
		public bool CG_RequestGuildRecommendedListCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17352;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
	
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGuildRecommendedListCancel, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Single-target sender for RmiID 17353 with a List&lt;GuildMemberInfo&gt;. 17355 uses the
		/// same parameter type, so only the ID separates the two lists at the receiver.
		/// </summary>
		public bool CG_RequestGuildMemberListOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, List<GuildMemberInfo> guildMemberList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17353;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, guildMemberList);
	
			HostID[] __send_to = new HostID[1]; 
			__send_to[0] = remote;
			return RmiSend(__send_to, rmiContext, __msg, RmiName_CG_RequestGuildMemberListOK, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Multi-target form of 17353.
		/// </summary>
		public bool CG_RequestGuildMemberListOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, List<GuildMemberInfo> guildMemberList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17353;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, guildMemberList);
	
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGuildMemberListOK, __rmiID);
		}		
		
		
		
		/// <summary>
		/// Single-target sender for RmiID 17354, carrying a PacketError.
		/// </summary>
		public bool CG_RequestGuildMemberListCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17354;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
	
			HostID[] __send_to = new HostID[1]; 
			__send_to[0] = remote;
			return RmiSend(__send_to, rmiContext, __msg, RmiName_CG_RequestGuildMemberListCancel, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Multi-target form of 17354.
		/// </summary>
		public bool CG_RequestGuildMemberListCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17354;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
	
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGuildMemberListCancel, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Single-target sender for RmiID 17355. The payload has the same shape as 17353 (one
		/// List&lt;GuildMemberInfo&gt;) but a different ID and name constant.
		/// </summary>
		public bool CG_RequestGuildApplicantListOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, List<GuildMemberInfo> guildMemberList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17355;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, guildMemberList);
	
			HostID[] __send_to = new HostID[1]; 
			__send_to[0] = remote;
			return RmiSend(__send_to, rmiContext, __msg, RmiName_CG_RequestGuildApplicantListOK, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Multi-target form of 17355.
		/// </summary>
		public bool CG_RequestGuildApplicantListOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, List<GuildMemberInfo> guildMemberList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17355;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, guildMemberList);
	
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGuildApplicantListOK, __rmiID);
		}		
		
		
		
		/// <summary>
		/// Single-target sender for RmiID 17356, carrying a PacketError.
		/// </summary>
		public bool CG_RequestGuildApplicantListCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17356;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
	
			HostID[] __send_to = new HostID[1]; 
			__send_to[0] = remote;
			return RmiSend(__send_to, rmiContext, __msg, RmiName_CG_RequestGuildApplicantListCancel, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Multi-target form of 17356.
		/// </summary>
		public bool CG_RequestGuildApplicantListCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17356;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
	
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGuildApplicantListCancel, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Single-target sender for RmiID 17357. It carries one GuildInfo, not a list, so its
		/// payload matches 17347 and 17349 rather than 17351.
		/// </summary>
		public bool CG_RequestGuildSearchByNameOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, GuildInfo guildInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17357;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, guildInfo);
	
			HostID[] __send_to = new HostID[1]; 
			__send_to[0] = remote;
			return RmiSend(__send_to, rmiContext, __msg, RmiName_CG_RequestGuildSearchByNameOK, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Multi-target form of 17357.
		/// </summary>
		public bool CG_RequestGuildSearchByNameOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, GuildInfo guildInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17357;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, guildInfo);
	
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGuildSearchByNameOK, __rmiID);
		}		
		
		
		
		/// <summary>
		/// Single-target sender for RmiID 17358, carrying a PacketError.
		/// </summary>
		public bool CG_RequestGuildSearchByNameCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17358;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
	
			HostID[] __send_to = new HostID[1]; 
			__send_to[0] = remote;
			return RmiSend(__send_to, rmiContext, __msg, RmiName_CG_RequestGuildSearchByNameCancel, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Multi-target form of 17358.
		/// </summary>
		public bool CG_RequestGuildSearchByNameCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17358;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
	
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGuildSearchByNameCancel, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Single-target sender for RmiID 17359. It has the widest payload among the guild calls
		/// here: a GuildInfo, then a GuildMemberInfo, then an Int64 gold amount.
		/// </summary>
		public bool CG_RequestGuildCreateOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, GuildInfo guildInfo, GuildMemberInfo memberInfo, Int64 ownGold)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17359;
			__msg.Write(__rmiID);
			// The two game types are written first and in this order. Swapping them would make the
			// reader parse member data as guild data.
			EvvaTec.Marshaler.Write(__msg, guildInfo);
			EvvaTec.Marshaler.Write(__msg, memberInfo);
			// ownGold is Int64 and goes through the Proud marshaler like the other primitives.
			// Narrowing it would change both the wire layout and the range of amounts that can be
			// sent.
			Nettention.Proud.Marshaler.Write(__msg, ownGold);
	
			HostID[] __send_to = new HostID[1]; 
			__send_to[0] = remote;
			return RmiSend(__send_to, rmiContext, __msg, RmiName_CG_RequestGuildCreateOK, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Multi-target form of 17359. It writes the same three fields in the same order.
		/// </summary>
		public bool CG_RequestGuildCreateOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, GuildInfo guildInfo, GuildMemberInfo memberInfo, Int64 ownGold)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17359;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, guildInfo);
			EvvaTec.Marshaler.Write(__msg, memberInfo);
			Nettention.Proud.Marshaler.Write(__msg, ownGold);
	
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGuildCreateOK, __rmiID);
		}		
		
		
		
		/// <summary>
		/// Single-target sender for RmiID 17360, carrying a PacketError.
		/// </summary>
		public bool CG_RequestGuildCreateCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17360;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
	
			HostID[] __send_to = new HostID[1]; 
			__send_to[0] = remote;
			return RmiSend(__send_to, rmiContext, __msg, RmiName_CG_RequestGuildCreateCancel, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Multi-target form of 17360.
		/// </summary>
		public bool CG_RequestGuildCreateCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17360;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
	
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGuildCreateCancel, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Single-target sender for RmiID 17361. The payload is one GuildMemberInfo, the same shape
		/// as 17345 and 17363.
		/// </summary>
		public bool CG_RequestGuildDisbandOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, GuildMemberInfo memberInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17361;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, memberInfo);
	
			HostID[] __send_to = new HostID[1]; 
			__send_to[0] = remote;
			return RmiSend(__send_to, rmiContext, __msg, RmiName_CG_RequestGuildDisbandOK, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Multi-target form of 17361.
		/// </summary>
		public bool CG_RequestGuildDisbandOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, GuildMemberInfo memberInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17361;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, memberInfo);
	
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGuildDisbandOK, __rmiID);
		}		
		
		
		
		/// <summary>
		/// Single-target sender for RmiID 17362, carrying a PacketError.
		/// </summary>
		public bool CG_RequestGuildDisbandCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17362;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
	
			HostID[] __send_to = new HostID[1]; 
			__send_to[0] = remote;
			return RmiSend(__send_to, rmiContext, __msg, RmiName_CG_RequestGuildDisbandCancel, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Multi-target form of 17362.
		/// </summary>
		public bool CG_RequestGuildDisbandCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17362;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
	
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestGuildDisbandCancel, __rmiID);
		}	
		
		
		
		/// <summary>
		/// Single-target sender for RmiID 17363. It writes one GuildMemberInfo after the ID and
		/// wraps the host in a one-element array, like the other single-host overloads.
		/// </summary>
		public bool CG_RequestGuildJoinOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, GuildMemberInfo memberInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17363;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, memberInfo);
	
			HostID[] __send_to = new HostID[1]; 
			__send_to[0] = remote;
			// As everywhere in this class, the result is RmiSend's bool, returned without
			// inspection. Callers that care whether the send was accepted must check it
			// themselves.
			return RmiSend(__send_to, rmiContext, __msg, RmiName_CG_RequestGuildJoinOK, __rmiID);
		}	
    };
}
