/*
 * Turns server reply data into Proud RMI messages and hands them to RmiSend for delivery to one
 * host or to several. Every method follows the same path: create a Message, copy the simple-packet
 * setting from core, write the RMI ID, write each argument in the order it is declared, then pass
 * the recipients, the RmiContext, the message, the RMI name and the ID to RmiSend and return its
 * bool. Each reply has a single-HostID overload, which wraps the host in a one-element array, and
 * a HostID[] overload, which forwards the given array unchanged. The order of the Write calls
 * fixes the field order on the wire, so any peer decoding these messages depends on it. Apart from
 * the inherited core and RmiSend, no method keeps state between calls; each builds and sends its
 * own Message.
 */
using System;
using System.Net.Sockets;
using Nettention.Proud;
using EvvaTec;

namespace PrireNia
{
	public partial class Proxy : RmiProxy
	{
		/// <summary>
		/// Message IDs for this group of replies run consecutively from 17320 to 17340, 21 values
		/// in all, and mostly come in OK/Cancel pairs. Each value is written as the first field of
		/// its message, so the receiving side must map the same number to the same reply.
		/// Renumbering one, or reusing a number from elsewhere in the partial class, would make a
		/// peer decode the payload with the wrong layout.
		/// </summary>
		private const RmiID RmiID_CG_RequestMainQuestReplayOK = (RmiID)17320;
		/// <summary>
		/// Each Cancel ID is the OK ID plus one here, for example 17320 and 17321 for the main
		/// quest replay. Nothing in these methods relies on that spacing, though; each method names
		/// its constant directly.
		/// </summary>
		private const RmiID RmiID_CG_RequestMainQuestReplayCancel = (RmiID)17321;
		private const RmiID RmiID_CG_RequestHeroQuestReplayOK = (RmiID)17322;
		private const RmiID RmiID_CG_RequestHeroQuestReplayCancel = (RmiID)17323;
		private const RmiID RmiID_CG_RequestSpecialSummonSoulInfoOK = (RmiID)17324;
		private const RmiID RmiID_CG_RequestSpecialSummonSoulInfoCancel = (RmiID)17325;
		private const RmiID RmiID_CG_RequestSpecialSummonSoulResetOK = (RmiID)17326;
		private const RmiID RmiID_CG_RequestSpecialSummonSoulResetCancel = (RmiID)17327;
		private const RmiID RmiID_CG_BuySpecialSummonSoulOK = (RmiID)17328;
		private const RmiID RmiID_CG_BuySpecialSummonSoulCancel = (RmiID)17329;
		private const RmiID RmiID_CG_BuyPackageOK = (RmiID)17330;
		private const RmiID RmiID_CG_BuyPackageCancel = (RmiID)17331;
		/// <summary>
		/// This ID, 17332, has a Cancel reply only, with no matching OK constant. That is why the
		/// pairing of 17324/17325, 17326/17327 and so on shifts afterwards, and from here on the OK
		/// IDs are odd numbers: 17333, 17335, 17337, 17339.
		/// </summary>
		private const RmiID RmiID_CG_RequestLastSentPacketRetryCancel = (RmiID)17332;
		private const RmiID RmiID_CG_RequestNewbieInfoOK = (RmiID)17333;
		private const RmiID RmiID_CG_RequestNewbieInfoCancel = (RmiID)17334;
		private const RmiID RmiID_CG_RequestComebackInfoOK = (RmiID)17335;
		private const RmiID RmiID_CG_RequestComebackInfoCancel = (RmiID)17336;
		private const RmiID RmiID_CG_RequestFacebookPostingInfoOK = (RmiID)17337;
		private const RmiID RmiID_CG_RequestFacebookPostingInfoCancel = (RmiID)17338;
		private const RmiID RmiID_CG_RequestNewbieRewardOK = (RmiID)17339;
		private const RmiID RmiID_CG_RequestNewbieRewardCancel = (RmiID)17340;

		/// <summary>
		/// Sends the main quest replay success reply, carrying one Int32, to a single host. The
		/// return value is whatever RmiSend reports; this method neither checks it nor retries.
		/// </summary>
		public bool CG_RequestMainQuestReplayOK(HostID remote,RmiContext rmiContext,Int32 lastCompleteQuestIndex)
		{
			Message __msg = new Message();
			// The simple-packet mode is copied from core before anything is written, so the ID and
			// every argument are serialized under the mode core reports at the moment of the call.
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestMainQuestReplayOK;
			// The RMI ID is written first, ahead of the arguments, so it leads the payload and a
			// reader sees it before any field.
			__msg.Write(__rmiID);
			
			// Primitive integers such as this Int32 go through the Proud marshaler, while the
			// project's own types, PacketError, SpecialSummonInfo, ItemResultInfo and the lists,
			// go through the EvvaTec marshaler. When a parameter's type changes, the marshaler
			// call has to change with it.
			Nettention.Proud.Marshaler.Write(__msg,lastCompleteQuestIndex);
			// RmiSend takes an array of recipients, so the single host is wrapped in a new
			// one-element array. A fresh array is allocated on every call.
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;

			// Besides the message and the recipients, RmiSend receives the RMI name constant and
			// the ID. The ID here must match the one written into the message at the top of the
			// method.
			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestMainQuestReplayOK,
				__rmiID);
		}

		/// <summary>
		/// The multi-host variant writes the same bytes as the single-host overload above, but
		/// forwards the caller's array without copying it. The two overloads must keep identical
		/// Write sequences, or the same RMI ID would arrive with two different layouts.
		/// </summary>
		public bool CG_RequestMainQuestReplayOK(HostID[] remotes,RmiContext rmiContext,Int32 lastCompleteQuestIndex)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestMainQuestReplayOK;
			__msg.Write(__rmiID);
			
			Nettention.Proud.Marshaler.Write(__msg,lastCompleteQuestIndex);

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestMainQuestReplayOK,
				__rmiID);
		}

		/// <summary>
		/// Sends the failure reply for the main quest replay. Its only payload after the ID is a
		/// PacketError.
		/// </summary>
		public bool CG_RequestMainQuestReplayCancel(HostID remote,RmiContext rmiContext,PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestMainQuestReplayCancel;
			__msg.Write(__rmiID);
			
			// PacketError is written with the EvvaTec marshaler, unlike the integers in the OK
			// reply. Every Cancel method in this group shares this one-field layout.
			EvvaTec.Marshaler.Write(__msg,error);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestMainQuestReplayCancel,
				__rmiID);
		}

		/// <summary>
		/// The multi-host form of the main quest replay failure reply. Its payload is identical to
		/// the single-host overload.
		/// </summary>
		public bool CG_RequestMainQuestReplayCancel(HostID[] remotes,RmiContext rmiContext,PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestMainQuestReplayCancel;
			__msg.Write(__rmiID);
			
			EvvaTec.Marshaler.Write(__msg,error);

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestMainQuestReplayCancel,
				__rmiID);
		}

		/// <summary>
		/// The hero quest replay success reply carries two Int32 values.
		/// </summary>
		public bool CG_RequestHeroQuestReplayOK(HostID remote,RmiContext rmiContext,Int32 heroRepIndex,Int32 lastCompleteQuestIndex)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestHeroQuestReplayOK;
			__msg.Write(__rmiID);
			
			// The wire order is heroRepIndex first, then lastCompleteQuestIndex. Both fields are
			// Int32, so swapping these two lines would still compile and send, yet a reader would
			// silently swap the values.
			Nettention.Proud.Marshaler.Write(__msg,heroRepIndex);
			Nettention.Proud.Marshaler.Write(__msg,lastCompleteQuestIndex);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestHeroQuestReplayOK,
				__rmiID);
		}

		/// <summary>
		/// The multi-host hero quest replay reply must keep the same two-field order as the
		/// single-host overload.
		/// </summary>
		public bool CG_RequestHeroQuestReplayOK(HostID[] remotes,RmiContext rmiContext,Int32 heroRepIndex,Int32 lastCompleteQuestIndex)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestHeroQuestReplayOK;
			__msg.Write(__rmiID);
			
			Nettention.Proud.Marshaler.Write(__msg,heroRepIndex);
			Nettention.Proud.Marshaler.Write(__msg,lastCompleteQuestIndex);

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestHeroQuestReplayOK,
				__rmiID);
		}

		/// <summary>
		/// The hero quest replay failure reply. Its payload is just the PacketError.
		/// </summary>
		public bool CG_RequestHeroQuestReplayCancel(HostID remote,RmiContext rmiContext,PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestHeroQuestReplayCancel;
			__msg.Write(__rmiID);
			
			EvvaTec.Marshaler.Write(__msg,error);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestHeroQuestReplayCancel,
				__rmiID);
		}

		public bool CG_RequestHeroQuestReplayCancel(HostID[] remotes,RmiContext rmiContext,PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestHeroQuestReplayCancel;
			__msg.Write(__rmiID);
			
			EvvaTec.Marshaler.Write(__msg,error);

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestHeroQuestReplayCancel,
				__rmiID);
		}

		/// <summary>
		/// Sends the special summon soul info to a single host as one SpecialSummonInfo object.
		/// </summary>
		public bool CG_RequestSpecialSummonSoulInfoOK(HostID remote,RmiContext rmiContext,SpecialSummonInfo info)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestSpecialSummonSoulInfoOK;
			__msg.Write(__rmiID);
			
			// The EvvaTec marshaler writes the whole SpecialSummonInfo, so its internal layout is
			// defined there and not in this method.
			EvvaTec.Marshaler.Write(__msg,info);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestSpecialSummonSoulInfoOK,
				__rmiID);
		}

		public bool CG_RequestSpecialSummonSoulInfoOK(HostID[] remotes,RmiContext rmiContext,SpecialSummonInfo info)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestSpecialSummonSoulInfoOK;
			__msg.Write(__rmiID);
			
			EvvaTec.Marshaler.Write(__msg,info);

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestSpecialSummonSoulInfoOK,
				__rmiID);
		}

		/// <summary>
		/// The failure reply for the special summon soul info request. It writes a PacketError
		/// after the ID.
		/// </summary>
		public bool CG_RequestSpecialSummonSoulInfoCancel(HostID remote,RmiContext rmiContext,PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestSpecialSummonSoulInfoCancel;
			__msg.Write(__rmiID);
			
			EvvaTec.Marshaler.Write(__msg,error);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestSpecialSummonSoulInfoCancel,
				__rmiID);
		}

		public bool CG_RequestSpecialSummonSoulInfoCancel(HostID[] remotes,RmiContext rmiContext,PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestSpecialSummonSoulInfoCancel;
			__msg.Write(__rmiID);
			
			EvvaTec.Marshaler.Write(__msg,error);

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestSpecialSummonSoulInfoCancel,
				__rmiID);
		}

		/// <summary>
		/// The reset success reply sends the updated SpecialSummonInfo, followed by ownArcaneStone
		/// as an Int32.
		/// </summary>
		public bool CG_RequestSpecialSummonSoulResetOK(HostID remote,RmiContext rmiContext,SpecialSummonInfo info,Int32 ownArcaneStone)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestSpecialSummonSoulResetOK;
			__msg.Write(__rmiID);
			
			// The object is written before the integer. A reader has to finish decoding
			// SpecialSummonInfo before it can reach ownArcaneStone, so the two cannot be reordered
			// independently on either side.
			EvvaTec.Marshaler.Write(__msg,info);
			Nettention.Proud.Marshaler.Write(__msg,ownArcaneStone);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestSpecialSummonSoulResetOK,
				__rmiID);
		}

		/// <summary>
		/// The multi-host reset success reply must match the single-host overload field for field.
		/// </summary>
		public bool CG_RequestSpecialSummonSoulResetOK(HostID[] remotes,RmiContext rmiContext,SpecialSummonInfo info,Int32 ownArcaneStone)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestSpecialSummonSoulResetOK;
			__msg.Write(__rmiID);
			
			EvvaTec.Marshaler.Write(__msg,info);
			Nettention.Proud.Marshaler.Write(__msg,ownArcaneStone);

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestSpecialSummonSoulResetOK,
				__rmiID);
		}

		/// <summary>
		/// The failure reply for the special summon soul reset, with a PacketError payload.
		/// </summary>
		public bool CG_RequestSpecialSummonSoulResetCancel(HostID remote,RmiContext rmiContext,PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestSpecialSummonSoulResetCancel;
			__msg.Write(__rmiID);
			
			EvvaTec.Marshaler.Write(__msg,error);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestSpecialSummonSoulResetCancel,
				__rmiID);
		}

		public bool CG_RequestSpecialSummonSoulResetCancel(HostID[] remotes,RmiContext rmiContext,PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestSpecialSummonSoulResetCancel;
			__msg.Write(__rmiID);
			
			EvvaTec.Marshaler.Write(__msg,error);

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestSpecialSummonSoulResetCancel,
				__rmiID);
		}

		/// <summary>
		/// The purchase success reply is the largest in this group. It carries four fields, in this
		/// order: itemResultInfo, info, ownArcaneStone and pickIndex.
		/// </summary>
		public bool CG_BuySpecialSummonSoulOK(HostID remote,RmiContext rmiContext,ItemResultInfo itemResultInfo,SpecialSummonInfo info,Int32 ownArcaneStone,Int16 pickIndex)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_BuySpecialSummonSoulOK;
			__msg.Write(__rmiID);
			
			// The two EvvaTec-marshaled objects come first, then the two Proud-marshaled integers.
			EvvaTec.Marshaler.Write(__msg,itemResultInfo);
			EvvaTec.Marshaler.Write(__msg,info);
			Nettention.Proud.Marshaler.Write(__msg,ownArcaneStone);
			// pickIndex is an Int16, so it is written at 16-bit width, unlike the Int32
			// ownArcaneStone just before it. Widening its parameter type would change the message
			// size and break readers that expect 16 bits.
			Nettention.Proud.Marshaler.Write(__msg,pickIndex);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_BuySpecialSummonSoulOK,
				__rmiID);
		}

		/// <summary>
		/// The multi-host purchase success reply. Its four-field order must stay the same as in the
		/// single-host overload.
		/// </summary>
		public bool CG_BuySpecialSummonSoulOK(HostID[] remotes,RmiContext rmiContext,ItemResultInfo itemResultInfo,SpecialSummonInfo info,Int32 ownArcaneStone,Int16 pickIndex)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_BuySpecialSummonSoulOK;
			__msg.Write(__rmiID);
			
			EvvaTec.Marshaler.Write(__msg,itemResultInfo);
			EvvaTec.Marshaler.Write(__msg,info);
			Nettention.Proud.Marshaler.Write(__msg,ownArcaneStone);
			Nettention.Proud.Marshaler.Write(__msg,pickIndex);

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_BuySpecialSummonSoulOK,
				__rmiID);
		}

		/// <summary>
		/// The failure reply for the special summon soul purchase, carrying a PacketError.
		/// </summary>
		public bool CG_BuySpecialSummonSoulCancel(HostID remote,RmiContext rmiContext,PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_BuySpecialSummonSoulCancel;
			__msg.Write(__rmiID);
			
			EvvaTec.Marshaler.Write(__msg,error);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_BuySpecialSummonSoulCancel,
				__rmiID);
		}

		public bool CG_BuySpecialSummonSoulCancel(HostID[] remotes,RmiContext rmiContext,PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_BuySpecialSummonSoulCancel;
			__msg.Write(__rmiID);
			
			EvvaTec.Marshaler.Write(__msg,error);

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_BuySpecialSummonSoulCancel,
				__rmiID);
		}

		/// <summary>
		/// The package purchase success reply sends a List&lt;ItemResultInfo&gt; as a single
		/// EvvaTec-marshaled field.
		/// </summary>
		public bool CG_BuyPackageOK(HostID remote,RmiContext rmiContext,System.Collections.Generic.List<ItemResultInfo> itemResultInfoList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_BuyPackageOK;
			__msg.Write(__rmiID);
			
			// The whole list is handed to the EvvaTec marshaler in one call. How its length and
			// its elements are encoded is decided there, not in this method.
			EvvaTec.Marshaler.Write(__msg,itemResultInfoList);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_BuyPackageOK,
				__rmiID);
		}

		public bool CG_BuyPackageOK(HostID[] remotes,RmiContext rmiContext,System.Collections.Generic.List<ItemResultInfo> itemResultInfoList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_BuyPackageOK;
			__msg.Write(__rmiID);
			
			EvvaTec.Marshaler.Write(__msg,itemResultInfoList);

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_BuyPackageOK,
				__rmiID);
		}

		/// <summary>
		/// The failure reply for the package purchase, carrying a PacketError.
		/// </summary>
		public bool CG_BuyPackageCancel(HostID remote,RmiContext rmiContext,PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_BuyPackageCancel;
			__msg.Write(__rmiID);
			
			EvvaTec.Marshaler.Write(__msg,error);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_BuyPackageCancel,
				__rmiID);
		}

		public bool CG_BuyPackageCancel(HostID[] remotes,RmiContext rmiContext,PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_BuyPackageCancel;
			__msg.Write(__rmiID);
			
			EvvaTec.Marshaler.Write(__msg,error);

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_BuyPackageCancel,
				__rmiID);
		}

		/// <summary>
		/// The cancel reply for the last-sent-packet retry. It has no OK counterpart among these
		/// methods and writes a PacketError after the ID.
		/// </summary>
		public bool CG_RequestLastSentPacketRetryCancel(HostID remote,RmiContext rmiContext,PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestLastSentPacketRetryCancel;
			__msg.Write(__rmiID);
			
			EvvaTec.Marshaler.Write(__msg,error);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestLastSentPacketRetryCancel,
				__rmiID);
		}

		/// <summary>
		/// The multi-host form of the retry cancel reply. Its payload is the same as the
		/// single-host form.
		/// </summary>
		public bool CG_RequestLastSentPacketRetryCancel(HostID[] remotes,RmiContext rmiContext,PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestLastSentPacketRetryCancel;
			__msg.Write(__rmiID);
			
			EvvaTec.Marshaler.Write(__msg,error);

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestLastSentPacketRetryCancel,
				__rmiID);
		}

		/// <summary>
		/// The newbie info success reply writes four fields: two Int16 counters, the mission list,
		/// and then an Int32 progress day.
		/// </summary>
		public bool CG_RequestNewbieInfoOK(HostID remote,RmiContext rmiContext,Int16 newbieDayCount,Int16 newbieClearCount,System.Collections.Generic.List<EtcMissionData> missionDatas,Int32 newbieProgressDay)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestNewbieInfoOK;
			__msg.Write(__rmiID);
			
			// The two Int16 counters are written back to back, day count first and clear count
			// second. Because they share a type, exchanging them would go unnoticed by the
			// compiler.
			Nettention.Proud.Marshaler.Write(__msg,newbieDayCount);
			Nettention.Proud.Marshaler.Write(__msg,newbieClearCount);
			// The mission list sits between the counters and newbieProgressDay. The reader
			// therefore has to decode the whole list before it can reach the final Int32.
			EvvaTec.Marshaler.Write(__msg,missionDatas);
			Nettention.Proud.Marshaler.Write(__msg,newbieProgressDay);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestNewbieInfoOK,
				__rmiID);
		}

		/// <summary>
		/// The multi-host newbie info reply must keep the same four-field order as the single-host
		/// overload.
		/// </summary>
		public bool CG_RequestNewbieInfoOK(HostID[] remotes,RmiContext rmiContext,Int16 newbieDayCount,Int16 newbieClearCount,System.Collections.Generic.List<EtcMissionData> missionDatas,Int32 newbieProgressDay)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestNewbieInfoOK;
			__msg.Write(__rmiID);
			
			Nettention.Proud.Marshaler.Write(__msg,newbieDayCount);
			Nettention.Proud.Marshaler.Write(__msg,newbieClearCount);
			EvvaTec.Marshaler.Write(__msg,missionDatas);
			Nettention.Proud.Marshaler.Write(__msg,newbieProgressDay);

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestNewbieInfoOK,
				__rmiID);
		}

		/// <summary>
		/// The failure reply for the newbie info request, carrying a PacketError.
		/// </summary>
		public bool CG_RequestNewbieInfoCancel(HostID remote,RmiContext rmiContext,PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestNewbieInfoCancel;
			__msg.Write(__rmiID);
			
			EvvaTec.Marshaler.Write(__msg,error);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestNewbieInfoCancel,
				__rmiID);
		}

		public bool CG_RequestNewbieInfoCancel(HostID[] remotes,RmiContext rmiContext,PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestNewbieInfoCancel;
			__msg.Write(__rmiID);
			
			EvvaTec.Marshaler.Write(__msg,error);

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestNewbieInfoCancel,
				__rmiID);
		}

		/// <summary>
		/// The comeback info success reply uses the same layout as the newbie info reply: Int16,
		/// Int16, List&lt;EtcMissionData&gt;, then Int32. Only its RMI ID differs, 17335 instead of
		/// 17333, so the ID alone tells a reader which of the two it is decoding.
		/// </summary>
		public bool CG_RequestComebackInfoOK(HostID remote,RmiContext rmiContext,Int16 comebackDayCount,Int16 comebackClearCount,System.Collections.Generic.List<EtcMissionData> missionDatas,Int32 comebackProgressDay)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestComebackInfoOK;
			__msg.Write(__rmiID);
			
			Nettention.Proud.Marshaler.Write(__msg,comebackDayCount);
			Nettention.Proud.Marshaler.Write(__msg,comebackClearCount);
			EvvaTec.Marshaler.Write(__msg,missionDatas);
			Nettention.Proud.Marshaler.Write(__msg,comebackProgressDay);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestComebackInfoOK,
				__rmiID);
		}

		/// <summary>
		/// The multi-host comeback info reply. Its field order is the same as the single-host
		/// overload.
		/// </summary>
		public bool CG_RequestComebackInfoOK(HostID[] remotes,RmiContext rmiContext,Int16 comebackDayCount,Int16 comebackClearCount,System.Collections.Generic.List<EtcMissionData> missionDatas,Int32 comebackProgressDay)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestComebackInfoOK;
			__msg.Write(__rmiID);
			
			Nettention.Proud.Marshaler.Write(__msg,comebackDayCount);
			Nettention.Proud.Marshaler.Write(__msg,comebackClearCount);
			EvvaTec.Marshaler.Write(__msg,missionDatas);
			Nettention.Proud.Marshaler.Write(__msg,comebackProgressDay);

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestComebackInfoOK,
				__rmiID);
		}

		/// <summary>
		/// The failure reply for the comeback info request, carrying a PacketError.
		/// </summary>
		public bool CG_RequestComebackInfoCancel(HostID remote,RmiContext rmiContext,PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestComebackInfoCancel;
			__msg.Write(__rmiID);
			
			EvvaTec.Marshaler.Write(__msg,error);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestComebackInfoCancel,
				__rmiID);
		}

		public bool CG_RequestComebackInfoCancel(HostID[] remotes,RmiContext rmiContext,PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestComebackInfoCancel;
			__msg.Write(__rmiID);
			
			EvvaTec.Marshaler.Write(__msg,error);

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestComebackInfoCancel,
				__rmiID);
		}

		/// <summary>
		/// The Facebook posting info success reply carries only the mission list.
		/// </summary>
		public bool CG_RequestFacebookPostingInfoOK(HostID remote,RmiContext rmiContext,System.Collections.Generic.List<EtcMissionData> missionDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestFacebookPostingInfoOK;
			__msg.Write(__rmiID);
			
			EvvaTec.Marshaler.Write(__msg,missionDatas);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestFacebookPostingInfoOK,
				__rmiID);
		}

		/// <summary>
		/// The multi-host form writes the same single list field as the single-host overload.
		/// </summary>
		public bool CG_RequestFacebookPostingInfoOK(HostID[] remotes,RmiContext rmiContext,System.Collections.Generic.List<EtcMissionData> missionDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestFacebookPostingInfoOK;
			__msg.Write(__rmiID);
			
			EvvaTec.Marshaler.Write(__msg,missionDatas);

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestFacebookPostingInfoOK,
				__rmiID);
		}

		/// <summary>
		/// The failure reply for the Facebook posting info request, carrying a PacketError.
		/// </summary>
		public bool CG_RequestFacebookPostingInfoCancel(HostID remote,RmiContext rmiContext,PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestFacebookPostingInfoCancel;
			__msg.Write(__rmiID);
			
			EvvaTec.Marshaler.Write(__msg,error);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestFacebookPostingInfoCancel,
				__rmiID);
		}

		public bool CG_RequestFacebookPostingInfoCancel(HostID[] remotes,RmiContext rmiContext,PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestFacebookPostingInfoCancel;
			__msg.Write(__rmiID);
			
			EvvaTec.Marshaler.Write(__msg,error);

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestFacebookPostingInfoCancel,
				__rmiID);
		}

		/// <summary>
		/// The newbie reward success reply writes missionID, the two Int16 counters and then the
		/// mission list. The counters come after an Int32 here, whereas in the newbie info reply
		/// they lead the payload.
		/// </summary>
		public bool CG_RequestNewbieRewardOK(HostID remote,RmiContext rmiContext,Int32 missionID,Int16 newbieDayCount,Int16 newbieClearCount,System.Collections.Generic.List<EtcMissionData> missionDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestNewbieRewardOK;
			__msg.Write(__rmiID);
			
			// missionID is written before the counters. Its position differs from
			// newbieProgressDay in the info reply, so readers of the two replies cannot share one
			// decoding routine.
			Nettention.Proud.Marshaler.Write(__msg,missionID);
			Nettention.Proud.Marshaler.Write(__msg,newbieDayCount);
			Nettention.Proud.Marshaler.Write(__msg,newbieClearCount);
			EvvaTec.Marshaler.Write(__msg,missionDatas);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestNewbieRewardOK,
				__rmiID);
		}

		/// <summary>
		/// The multi-host newbie reward reply must repeat the same four Write calls in the same
		/// order.
		/// </summary>
		public bool CG_RequestNewbieRewardOK(HostID[] remotes,RmiContext rmiContext,Int32 missionID,Int16 newbieDayCount,Int16 newbieClearCount,System.Collections.Generic.List<EtcMissionData> missionDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestNewbieRewardOK;
			__msg.Write(__rmiID);
			
			Nettention.Proud.Marshaler.Write(__msg,missionID);
			Nettention.Proud.Marshaler.Write(__msg,newbieDayCount);
			Nettention.Proud.Marshaler.Write(__msg,newbieClearCount);
			EvvaTec.Marshaler.Write(__msg,missionDatas);

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestNewbieRewardOK,
				__rmiID);
		}

		/// <summary>
		/// The failure reply for the newbie reward request, carrying a PacketError.
		/// </summary>
		public bool CG_RequestNewbieRewardCancel(HostID remote,RmiContext rmiContext,PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestNewbieRewardCancel;
			__msg.Write(__rmiID);
			
			EvvaTec.Marshaler.Write(__msg,error);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestNewbieRewardCancel,
				__rmiID);
		}

		/// <summary>
		/// The last multi-host failure reply in this group. Like every Cancel here, it writes the
		/// RMI ID followed by one PacketError.
		/// </summary>
		public bool CG_RequestNewbieRewardCancel(HostID[] remotes,RmiContext rmiContext,PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = RmiID_CG_RequestNewbieRewardCancel;
			__msg.Write(__rmiID);
			
			EvvaTec.Marshaler.Write(__msg,error);

			return RmiSend(
				remotes,
				rmiContext,
				__msg,
				RmiName_CG_RequestNewbieRewardCancel,
				__rmiID);
		}
	}
}
