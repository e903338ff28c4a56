/*
 * Builds and sends outgoing replies for a set of client requests, each as either an OK reply
 * carrying result data or a Cancel reply carrying one PacketError. Every method creates a fresh
 * Message and copies the simple-packet setting from core. It then writes the RMI ID first and the
 * arguments after it in parameter order, and hands the message to RmiSend along with the matching
 * name and ID. Most replies come in two overloads: one takes a HostID array, and the other takes a
 * single HostID and wraps it in a one-element array before the same send. Nothing is shared
 * between calls except the ID constants and core's packet mode.
 */
using System;
using System.Collections.Generic;

using Nettention.Proud;

namespace PrireNia
{
	public partial class Proxy : Nettention.Proud.RmiProxy
	{
		/// <summary>
		/// Each ID is written as the first field of its message and is also passed to RmiSend, so
		/// the receiving side must map the same numbers to the same reads. OK and Cancel IDs for
		/// one request sit side by side, with the Cancel ID one higher, as with 17385 and 17386
		/// here.
		/// </summary>
		private const RmiID RmiID_CG_RequestGuideBoardGoodOK = (RmiID)17385;
		private const RmiID RmiID_CG_RequestGuideBoardGoodCancel = (RmiID)17386;
		private const RmiID RmiID_CG_RequestGuideBoardDeleteOK = (RmiID)17387;
		private const RmiID RmiID_CG_RequestGuideBoardDeleteCancel = (RmiID)17388;
		private const RmiID RmiID_CG_RequestGuideBoardListOK = (RmiID)17389;
		private const RmiID RmiID_CG_RequestGuideBoardListCancel = (RmiID)17390;
		private const RmiID RmiID_CG_RequestLobbyRedDotOK = (RmiID)17391;
		private const RmiID RmiID_CG_RequestLobbyRedDotCancel = (RmiID)17392;
		private const RmiID RmiID_CG_RequestWeekStagePlayCountRefillByJewelOK = (RmiID)17393;
		private const RmiID RmiID_CG_RequestWeekStagePlayCountRefillByJewelCancel = (RmiID)17394;
		private const RmiID RmiID_CG_RequestUnityStagePlayCountRefillByJewelOK = (RmiID)17395;
		private const RmiID RmiID_CG_RequestUnityStagePlayCountRefillByJewelCancel = (RmiID)17396;
		private const RmiID RmiID_CG_RequestExplorerStagePlayCountRefillByJewelOK = (RmiID)17397;
		private const RmiID RmiID_CG_RequestExplorerStagePlayCountRefillByJewelCancel = (RmiID)17398;
		private const RmiID RmiID_CG_RequestOwnSpecialStageInfosOK = (RmiID)17399;
		private const RmiID RmiID_CG_RequestOwnSpecialStageInfosCancel = (RmiID)17400;
		private const RmiID RmiID_CG_RequestTutorialBattleStageCompleteOK = (RmiID)17401;
		private const RmiID RmiID_CG_RequestTutorialBattleStageCompleteCancel = (RmiID)17402;
		private const RmiID RmiID_CG_RequestTutorialBattleStageCompleteStatusOK = (RmiID)17403;
		private const RmiID RmiID_CG_RequestTutorialBattleStageCompleteStatusCancel = (RmiID)17404;
		/// <summary>
		/// The IDs run without gaps from 17385 to 17406 in OK/Cancel pairs, so renumbering any one
		/// of them changes which reader the receiver picks for that message.
		/// </summary>
		private const RmiID RmiID_CG_RequestUserUUIDByNicknameOK = (RmiID)17405;
		private const RmiID RmiID_CG_RequestUserUUIDByNicknameCancel = (RmiID)17406;

		/// <summary>
		/// Sends the reply to every host in remotes through one RmiSend call. The body is
		/// boardIndex, referenceIndex and goodCount in that order, and a receiver reading them in
		/// another order would misread the bytes.
		/// </summary>
		public bool CG_RequestGuideBoardGoodOK( HostID[] remotes, RmiContext rmiContext , long boardIndex , int referenceIndex , short goodCount )
		{
			// A new Message is built on every call, so no message buffer carries over from one
			// send to the next.
			Message __msg = new Message();
			// The simple-packet flag is read from core each time a message is built rather than
			// cached, so a change to core's mode applies to the next message.
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestGuideBoardGoodOK;
			// The RMI ID goes ahead of every argument, which lets the receiver choose the matching
			// reader before it decodes the body.
			__msg.Write(rmiID);
			// Primitive values (long, int, short, Guid) go through the ProudNet marshaler, while
			// PacketError, the game data types and the lists go through EvvaTec.Marshaler. Each
			// field must be read back with the same marshaler it was written with.
			Nettention.Proud.Marshaler.Write(__msg,boardIndex);
			Nettention.Proud.Marshaler.Write(__msg,referenceIndex);
			Nettention.Proud.Marshaler.Write(__msg,goodCount);
			// RmiSend receives both the name and the numeric ID. The method returns RmiSend's bool
			// as is and does no check of its own on it.
			return RmiSend( remotes, rmiContext, __msg, RmiName_CG_RequestGuideBoardGoodOK, RmiID_CG_RequestGuideBoardGoodOK);
		}
		/// <summary>
		/// Single-host form of the GuideBoardGood failure reply. Its only payload after the ID is
		/// the PacketError, written with EvvaTec.Marshaler.
		/// </summary>
		public bool CG_RequestGuideBoardGoodCancel( HostID remote, RmiContext rmiContext , PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestGuideBoardGoodCancel;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			// Wraps the lone remote in a one-element array so that both overloads end in the same
			// RmiSend call. For example, a call with host h sends to the array [h].
			HostID[] __remoteArr = new HostID[1];
			__remoteArr[0] = remote;
			return RmiSend( __remoteArr, rmiContext, __msg, RmiName_CG_RequestGuideBoardGoodCancel, RmiID_CG_RequestGuideBoardGoodCancel);
		}
		/// <summary>
		/// Array form of the same failure reply. The message bytes are identical to the single-host
		/// form, and only the target list differs.
		/// </summary>
		public bool CG_RequestGuideBoardGoodCancel( HostID[] remotes, RmiContext rmiContext , PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestGuideBoardGoodCancel;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			return RmiSend( remotes, rmiContext, __msg, RmiName_CG_RequestGuideBoardGoodCancel, RmiID_CG_RequestGuideBoardGoodCancel);
		}
		/// <summary>
		/// Delete success to one host, carrying boardIndex and then referenceIndex as ProudNet
		/// primitives.
		/// </summary>
		public bool CG_RequestGuideBoardDeleteOK( HostID remote, RmiContext rmiContext , long boardIndex , int referenceIndex )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestGuideBoardDeleteOK;
			__msg.Write(rmiID);
			// boardIndex is a long and referenceIndex an int. Swapping these two writes would make
			// the receiver read a long where an int was written.
			Nettention.Proud.Marshaler.Write(__msg,boardIndex);
			Nettention.Proud.Marshaler.Write(__msg,referenceIndex);
			HostID[] __remoteArr = new HostID[1];
			__remoteArr[0] = remote;
			return RmiSend( __remoteArr, rmiContext, __msg, RmiName_CG_RequestGuideBoardDeleteOK, RmiID_CG_RequestGuideBoardDeleteOK);
		}
		/// <summary>
		/// Multi-host variant of the delete success reply. It writes the same two fields and passes
		/// the caller's array straight to RmiSend.
		/// </summary>
		public bool CG_RequestGuideBoardDeleteOK( HostID[] remotes, RmiContext rmiContext , long boardIndex , int referenceIndex )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestGuideBoardDeleteOK;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,boardIndex);
			Nettention.Proud.Marshaler.Write(__msg,referenceIndex);
			return RmiSend( remotes, rmiContext, __msg, RmiName_CG_RequestGuideBoardDeleteOK, RmiID_CG_RequestGuideBoardDeleteOK);
		}
		/// <summary>
		/// Delete failure to one host. The body is only the PacketError after the ID.
		/// </summary>
		public bool CG_RequestGuideBoardDeleteCancel( HostID remote, RmiContext rmiContext , PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestGuideBoardDeleteCancel;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			HostID[] __remoteArr = new HostID[1];
			__remoteArr[0] = remote;
			return RmiSend( __remoteArr, rmiContext, __msg, RmiName_CG_RequestGuideBoardDeleteCancel, RmiID_CG_RequestGuideBoardDeleteCancel);
		}
		/// <summary>
		/// Delete failure to many hosts, with the same body as the single-host overload.
		/// </summary>
		public bool CG_RequestGuideBoardDeleteCancel( HostID[] remotes, RmiContext rmiContext , PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestGuideBoardDeleteCancel;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			return RmiSend( remotes, rmiContext, __msg, RmiName_CG_RequestGuideBoardDeleteCancel, RmiID_CG_RequestGuideBoardDeleteCancel);
		}
		/// <summary>
		/// List success to one host. The body mixes marshalers: an int, then a GuideBoardData list
		/// through EvvaTec.Marshaler, then a short.
		/// </summary>
		public bool CG_RequestGuideBoardListOK( HostID remote, RmiContext rmiContext , int referenceIndex , List<GuideBoardData> boardDatas , short goodCount )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestGuideBoardListOK;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,referenceIndex);
			// The list sits between the two primitives, so the reader must consume referenceIndex
			// and then the whole list before it can reach goodCount.
			EvvaTec.Marshaler.Write(__msg,boardDatas);
			Nettention.Proud.Marshaler.Write(__msg,goodCount);
			HostID[] __remoteArr = new HostID[1];
			__remoteArr[0] = remote;
			return RmiSend( __remoteArr, rmiContext, __msg, RmiName_CG_RequestGuideBoardListOK, RmiID_CG_RequestGuideBoardListOK);
		}
		/// <summary>
		/// Same three-field body as the single-host list reply, sent to every host in the caller's
		/// array.
		/// </summary>
		public bool CG_RequestGuideBoardListOK( HostID[] remotes, RmiContext rmiContext , int referenceIndex , List<GuideBoardData> boardDatas , short goodCount )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestGuideBoardListOK;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,referenceIndex);
			EvvaTec.Marshaler.Write(__msg,boardDatas);
			Nettention.Proud.Marshaler.Write(__msg,goodCount);
			return RmiSend( remotes, rmiContext, __msg, RmiName_CG_RequestGuideBoardListOK, RmiID_CG_RequestGuideBoardListOK);
		}
		/// <summary>
		/// List failure to one host. The PacketError is the whole body.
		/// </summary>
		public bool CG_RequestGuideBoardListCancel( HostID remote, RmiContext rmiContext , PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestGuideBoardListCancel;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			HostID[] __remoteArr = new HostID[1];
			__remoteArr[0] = remote;
			return RmiSend( __remoteArr, rmiContext, __msg, RmiName_CG_RequestGuideBoardListCancel, RmiID_CG_RequestGuideBoardListCancel);
		}
		/// <summary>
		/// List failure to many hosts, with the PacketError as the whole body.
		/// </summary>
		public bool CG_RequestGuideBoardListCancel( HostID[] remotes, RmiContext rmiContext , PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestGuideBoardListCancel;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			return RmiSend( remotes, rmiContext, __msg, RmiName_CG_RequestGuideBoardListCancel, RmiID_CG_RequestGuideBoardListCancel);
		}
		/// <summary>
		/// Red-dot success to one host. The entire payload is one LobbyRedDotData value written by
		/// EvvaTec.Marshaler.
		/// </summary>
		public bool CG_RequestLobbyRedDotOK( HostID remote, RmiContext rmiContext , LobbyRedDotData lobbyRedDotData )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestLobbyRedDotOK;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg,lobbyRedDotData);
			HostID[] __remoteArr = new HostID[1];
			__remoteArr[0] = remote;
			return RmiSend( __remoteArr, rmiContext, __msg, RmiName_CG_RequestLobbyRedDotOK, RmiID_CG_RequestLobbyRedDotOK);
		}
		/// <summary>
		/// Red-dot success to many hosts, with the same single-value body as the single-host form.
		/// </summary>
		public bool CG_RequestLobbyRedDotOK( HostID[] remotes, RmiContext rmiContext , LobbyRedDotData lobbyRedDotData )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestLobbyRedDotOK;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg,lobbyRedDotData);
			return RmiSend( remotes, rmiContext, __msg, RmiName_CG_RequestLobbyRedDotOK, RmiID_CG_RequestLobbyRedDotOK);
		}
		/// <summary>
		/// Red-dot failure to one host. Like every Cancel reply here, the message holds just the ID
		/// followed by the PacketError.
		/// </summary>
		public bool CG_RequestLobbyRedDotCancel( HostID remote, RmiContext rmiContext , PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestLobbyRedDotCancel;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			HostID[] __remoteArr = new HostID[1];
			__remoteArr[0] = remote;
			return RmiSend( __remoteArr, rmiContext, __msg, RmiName_CG_RequestLobbyRedDotCancel, RmiID_CG_RequestLobbyRedDotCancel);
		}
		/// <summary>
		/// Red-dot failure to many hosts, byte for byte the same message as the single-host form.
		/// </summary>
		public bool CG_RequestLobbyRedDotCancel( HostID[] remotes, RmiContext rmiContext , PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestLobbyRedDotCancel;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			return RmiSend( remotes, rmiContext, __msg, RmiName_CG_RequestLobbyRedDotCancel, RmiID_CG_RequestLobbyRedDotCancel);
		}
		/// <summary>
		/// Week refill success to one host, carrying ownJewel as a single int. The Unity and
		/// Explorer refill replies below use the same one-int layout and differ only in their IDs
		/// and names.
		/// </summary>
		public bool CG_RequestWeekStagePlayCountRefillByJewelOK( HostID remote, RmiContext rmiContext , int ownJewel )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestWeekStagePlayCountRefillByJewelOK;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,ownJewel);
			HostID[] __remoteArr = new HostID[1];
			__remoteArr[0] = remote;
			return RmiSend( __remoteArr, rmiContext, __msg, RmiName_CG_RequestWeekStagePlayCountRefillByJewelOK, RmiID_CG_RequestWeekStagePlayCountRefillByJewelOK);
		}
		/// <summary>
		/// Week refill success to many hosts. Only the target list differs from the overload above.
		/// </summary>
		public bool CG_RequestWeekStagePlayCountRefillByJewelOK( HostID[] remotes, RmiContext rmiContext , int ownJewel )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestWeekStagePlayCountRefillByJewelOK;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,ownJewel);
			return RmiSend( remotes, rmiContext, __msg, RmiName_CG_RequestWeekStagePlayCountRefillByJewelOK, RmiID_CG_RequestWeekStagePlayCountRefillByJewelOK);
		}
		/// <summary>
		/// Week refill failure to one host, with the PacketError as the only payload.
		/// </summary>
		public bool CG_RequestWeekStagePlayCountRefillByJewelCancel( HostID remote, RmiContext rmiContext , PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestWeekStagePlayCountRefillByJewelCancel;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			HostID[] __remoteArr = new HostID[1];
			__remoteArr[0] = remote;
			return RmiSend( __remoteArr, rmiContext, __msg, RmiName_CG_RequestWeekStagePlayCountRefillByJewelCancel, RmiID_CG_RequestWeekStagePlayCountRefillByJewelCancel);
		}
		/// <summary>
		/// Week refill failure to many hosts, with the same PacketError-only body.
		/// </summary>
		public bool CG_RequestWeekStagePlayCountRefillByJewelCancel( HostID[] remotes, RmiContext rmiContext , PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestWeekStagePlayCountRefillByJewelCancel;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			return RmiSend( remotes, rmiContext, __msg, RmiName_CG_RequestWeekStagePlayCountRefillByJewelCancel, RmiID_CG_RequestWeekStagePlayCountRefillByJewelCancel);
		}
		/// <summary>
		/// Unity refill success to one host. The layout matches the Week refill reply, so only the
		/// ID tells the receiver which kind it is.
		/// </summary>
		public bool CG_RequestUnityStagePlayCountRefillByJewelOK( HostID remote, RmiContext rmiContext , int ownJewel )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestUnityStagePlayCountRefillByJewelOK;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,ownJewel);
			HostID[] __remoteArr = new HostID[1];
			__remoteArr[0] = remote;
			return RmiSend( __remoteArr, rmiContext, __msg, RmiName_CG_RequestUnityStagePlayCountRefillByJewelOK, RmiID_CG_RequestUnityStagePlayCountRefillByJewelOK);
		}
		/// <summary>
		/// Unity refill success to many hosts, with the same one-int body.
		/// </summary>
		public bool CG_RequestUnityStagePlayCountRefillByJewelOK( HostID[] remotes, RmiContext rmiContext , int ownJewel )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestUnityStagePlayCountRefillByJewelOK;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,ownJewel);
			return RmiSend( remotes, rmiContext, __msg, RmiName_CG_RequestUnityStagePlayCountRefillByJewelOK, RmiID_CG_RequestUnityStagePlayCountRefillByJewelOK);
		}
		/// <summary>
		/// Unity refill failure to one host, carrying the PacketError alone.
		/// </summary>
		public bool CG_RequestUnityStagePlayCountRefillByJewelCancel( HostID remote, RmiContext rmiContext , PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestUnityStagePlayCountRefillByJewelCancel;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			HostID[] __remoteArr = new HostID[1];
			__remoteArr[0] = remote;
			return RmiSend( __remoteArr, rmiContext, __msg, RmiName_CG_RequestUnityStagePlayCountRefillByJewelCancel, RmiID_CG_RequestUnityStagePlayCountRefillByJewelCancel);
		}
		/// <summary>
		/// Unity refill failure to many hosts, carrying the PacketError alone.
		/// </summary>
		public bool CG_RequestUnityStagePlayCountRefillByJewelCancel( HostID[] remotes, RmiContext rmiContext , PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestUnityStagePlayCountRefillByJewelCancel;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			return RmiSend( remotes, rmiContext, __msg, RmiName_CG_RequestUnityStagePlayCountRefillByJewelCancel, RmiID_CG_RequestUnityStagePlayCountRefillByJewelCancel);
		}
		/// <summary>
		/// Explorer refill success to one host. Like the other refill replies, its one-int body is
		/// told apart only by its own ID.
		/// </summary>
		public bool CG_RequestExplorerStagePlayCountRefillByJewelOK( HostID remote, RmiContext rmiContext , int ownJewel )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestExplorerStagePlayCountRefillByJewelOK;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,ownJewel);
			HostID[] __remoteArr = new HostID[1];
			__remoteArr[0] = remote;
			return RmiSend( __remoteArr, rmiContext, __msg, RmiName_CG_RequestExplorerStagePlayCountRefillByJewelOK, RmiID_CG_RequestExplorerStagePlayCountRefillByJewelOK);
		}
		/// <summary>
		/// Explorer refill success to many hosts.
		/// </summary>
		public bool CG_RequestExplorerStagePlayCountRefillByJewelOK( HostID[] remotes, RmiContext rmiContext , int ownJewel )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestExplorerStagePlayCountRefillByJewelOK;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,ownJewel);
			return RmiSend( remotes, rmiContext, __msg, RmiName_CG_RequestExplorerStagePlayCountRefillByJewelOK, RmiID_CG_RequestExplorerStagePlayCountRefillByJewelOK);
		}
		/// <summary>
		/// Explorer refill failure to one host, with the PacketError as the body.
		/// </summary>
		public bool CG_RequestExplorerStagePlayCountRefillByJewelCancel( HostID remote, RmiContext rmiContext , PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestExplorerStagePlayCountRefillByJewelCancel;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			HostID[] __remoteArr = new HostID[1];
			__remoteArr[0] = remote;
			return RmiSend( __remoteArr, rmiContext, __msg, RmiName_CG_RequestExplorerStagePlayCountRefillByJewelCancel, RmiID_CG_RequestExplorerStagePlayCountRefillByJewelCancel);
		}
		/// <summary>
		/// Explorer refill failure to many hosts, with the PacketError as the body.
		/// </summary>
		public bool CG_RequestExplorerStagePlayCountRefillByJewelCancel( HostID[] remotes, RmiContext rmiContext , PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestExplorerStagePlayCountRefillByJewelCancel;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			return RmiSend( remotes, rmiContext, __msg, RmiName_CG_RequestExplorerStagePlayCountRefillByJewelCancel, RmiID_CG_RequestExplorerStagePlayCountRefillByJewelCancel);
		}
		/// <summary>
		/// Special stage info success to one host. Nine fields follow the ID in three groups, each
		/// holding a list, a BattleStageLevel and a short, in the order week, unity, explorer.
		/// </summary>
		public bool CG_RequestOwnSpecialStageInfosOK( HostID remote, RmiContext rmiContext , List<StageInfo> weekStageList , BattleStageLevel weekStageLevel , short weektotalPlayCount , List<StageInfo> unityStageList , BattleStageLevel unityStageLevel , short unitytotalPlayCount , List<ExplorerStageInfo> explorerStageList , BattleStageLevel explorerStageLevel , short explorertotalPlayCount )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestOwnSpecialStageInfosOK;
			__msg.Write(rmiID);
			// Within each group the order is list, level, then total play count. For example, the
			// reader takes weekStageList, weekStageLevel and weektotalPlayCount before any unity
			// field.
			EvvaTec.Marshaler.Write(__msg,weekStageList);
			EvvaTec.Marshaler.Write(__msg,weekStageLevel);
			Nettention.Proud.Marshaler.Write(__msg,weektotalPlayCount);
			EvvaTec.Marshaler.Write(__msg,unityStageList);
			EvvaTec.Marshaler.Write(__msg,unityStageLevel);
			Nettention.Proud.Marshaler.Write(__msg,unitytotalPlayCount);
			// The explorer list holds ExplorerStageInfo rather than StageInfo. Its reader must
			// therefore use that element type, even though the group layout matches the other two.
			EvvaTec.Marshaler.Write(__msg,explorerStageList);
			EvvaTec.Marshaler.Write(__msg,explorerStageLevel);
			Nettention.Proud.Marshaler.Write(__msg,explorertotalPlayCount);
			// The one-element array is built only after all nine fields are written, so the
			// message content never depends on the target.
			HostID[] __remoteArr = new HostID[1];
			__remoteArr[0] = remote;
			return RmiSend( __remoteArr, rmiContext, __msg, RmiName_CG_RequestOwnSpecialStageInfosOK, RmiID_CG_RequestOwnSpecialStageInfosOK);
		}
		/// <summary>
		/// Array form of the special stage info reply. The nine-field body is written in the same
		/// order as the single-host overload.
		/// </summary>
		public bool CG_RequestOwnSpecialStageInfosOK( HostID[] remotes, RmiContext rmiContext , List<StageInfo> weekStageList , BattleStageLevel weekStageLevel , short weektotalPlayCount , List<StageInfo> unityStageList , BattleStageLevel unityStageLevel , short unitytotalPlayCount , List<ExplorerStageInfo> explorerStageList , BattleStageLevel explorerStageLevel , short explorertotalPlayCount )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestOwnSpecialStageInfosOK;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg,weekStageList);
			EvvaTec.Marshaler.Write(__msg,weekStageLevel);
			Nettention.Proud.Marshaler.Write(__msg,weektotalPlayCount);
			EvvaTec.Marshaler.Write(__msg,unityStageList);
			EvvaTec.Marshaler.Write(__msg,unityStageLevel);
			Nettention.Proud.Marshaler.Write(__msg,unitytotalPlayCount);
			EvvaTec.Marshaler.Write(__msg,explorerStageList);
			EvvaTec.Marshaler.Write(__msg,explorerStageLevel);
			Nettention.Proud.Marshaler.Write(__msg,explorertotalPlayCount);
			return RmiSend( remotes, rmiContext, __msg, RmiName_CG_RequestOwnSpecialStageInfosOK, RmiID_CG_RequestOwnSpecialStageInfosOK);
		}
		/// <summary>
		/// Special stage info failure to one host, carrying only the PacketError.
		/// </summary>
		public bool CG_RequestOwnSpecialStageInfosCancel( HostID remote, RmiContext rmiContext , PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestOwnSpecialStageInfosCancel;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			HostID[] __remoteArr = new HostID[1];
			__remoteArr[0] = remote;
			return RmiSend( __remoteArr, rmiContext, __msg, RmiName_CG_RequestOwnSpecialStageInfosCancel, RmiID_CG_RequestOwnSpecialStageInfosCancel);
		}
		/// <summary>
		/// Special stage info failure to many hosts, carrying only the PacketError.
		/// </summary>
		public bool CG_RequestOwnSpecialStageInfosCancel( HostID[] remotes, RmiContext rmiContext , PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestOwnSpecialStageInfosCancel;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			return RmiSend( remotes, rmiContext, __msg, RmiName_CG_RequestOwnSpecialStageInfosCancel, RmiID_CG_RequestOwnSpecialStageInfosCancel);
		}
		/// <summary>
		/// Tutorial completion success to one host. The body is one ItemResultInfo list written by
		/// EvvaTec.Marshaler.
		/// </summary>
		public bool CG_RequestTutorialBattleStageCompleteOK( HostID remote, RmiContext rmiContext , List<ItemResultInfo> itemResultInfoList )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestTutorialBattleStageCompleteOK;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg,itemResultInfoList);
			HostID[] __remoteArr = new HostID[1];
			__remoteArr[0] = remote;
			return RmiSend( __remoteArr, rmiContext, __msg, RmiName_CG_RequestTutorialBattleStageCompleteOK, RmiID_CG_RequestTutorialBattleStageCompleteOK);
		}
		/// <summary>
		/// Tutorial completion success to many hosts, with the same single-list body.
		/// </summary>
		public bool CG_RequestTutorialBattleStageCompleteOK( HostID[] remotes, RmiContext rmiContext , List<ItemResultInfo> itemResultInfoList )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestTutorialBattleStageCompleteOK;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg,itemResultInfoList);
			return RmiSend( remotes, rmiContext, __msg, RmiName_CG_RequestTutorialBattleStageCompleteOK, RmiID_CG_RequestTutorialBattleStageCompleteOK);
		}
		/// <summary>
		/// Tutorial completion failure to one host, with the PacketError alone.
		/// </summary>
		public bool CG_RequestTutorialBattleStageCompleteCancel( HostID remote, RmiContext rmiContext , PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestTutorialBattleStageCompleteCancel;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			HostID[] __remoteArr = new HostID[1];
			__remoteArr[0] = remote;
			return RmiSend( __remoteArr, rmiContext, __msg, RmiName_CG_RequestTutorialBattleStageCompleteCancel, RmiID_CG_RequestTutorialBattleStageCompleteCancel);
		}
		/// <summary>
		/// Tutorial completion failure to many hosts, with the PacketError alone.
		/// </summary>
		public bool CG_RequestTutorialBattleStageCompleteCancel( HostID[] remotes, RmiContext rmiContext , PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestTutorialBattleStageCompleteCancel;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			return RmiSend( remotes, rmiContext, __msg, RmiName_CG_RequestTutorialBattleStageCompleteCancel, RmiID_CG_RequestTutorialBattleStageCompleteCancel);
		}
		/// <summary>
		/// Completion status success to one host. statusList is a List&lt;bool&gt; written as a
		/// whole through EvvaTec.Marshaler, not as separate ProudNet bool writes.
		/// </summary>
		public bool CG_RequestTutorialBattleStageCompleteStatusOK( HostID remote, RmiContext rmiContext , List<bool> statusList )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestTutorialBattleStageCompleteStatusOK;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg,statusList);
			HostID[] __remoteArr = new HostID[1];
			__remoteArr[0] = remote;
			return RmiSend( __remoteArr, rmiContext, __msg, RmiName_CG_RequestTutorialBattleStageCompleteStatusOK, RmiID_CG_RequestTutorialBattleStageCompleteStatusOK);
		}
		/// <summary>
		/// Completion status success to many hosts, with the same single-list body.
		/// </summary>
		public bool CG_RequestTutorialBattleStageCompleteStatusOK( HostID[] remotes, RmiContext rmiContext , List<bool> statusList )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestTutorialBattleStageCompleteStatusOK;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg,statusList);
			return RmiSend( remotes, rmiContext, __msg, RmiName_CG_RequestTutorialBattleStageCompleteStatusOK, RmiID_CG_RequestTutorialBattleStageCompleteStatusOK);
		}
		/// <summary>
		/// Completion status failure to one host. The PacketError follows the ID and nothing else.
		/// </summary>
		public bool CG_RequestTutorialBattleStageCompleteStatusCancel( HostID remote, RmiContext rmiContext , PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestTutorialBattleStageCompleteStatusCancel;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			HostID[] __remoteArr = new HostID[1];
			__remoteArr[0] = remote;
			return RmiSend( __remoteArr, rmiContext, __msg, RmiName_CG_RequestTutorialBattleStageCompleteStatusCancel, RmiID_CG_RequestTutorialBattleStageCompleteStatusCancel);
		}
		/// <summary>
		/// Completion status failure to many hosts. The PacketError follows the ID and nothing
		/// else.
		/// </summary>
		public bool CG_RequestTutorialBattleStageCompleteStatusCancel( HostID[] remotes, RmiContext rmiContext , PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestTutorialBattleStageCompleteStatusCancel;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			return RmiSend( remotes, rmiContext, __msg, RmiName_CG_RequestTutorialBattleStageCompleteStatusCancel, RmiID_CG_RequestTutorialBattleStageCompleteStatusCancel);
		}
		/// <summary>
		/// Nickname lookup success to one host. The body is the Guid uuid alone, written by the
		/// ProudNet marshaler.
		/// </summary>
		public bool CG_RequestUserUUIDByNicknameOK( HostID remote, RmiContext rmiContext , Guid uuid )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestUserUUIDByNicknameOK;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,uuid);
			HostID[] __remoteArr = new HostID[1];
			__remoteArr[0] = remote;
			return RmiSend( __remoteArr, rmiContext, __msg, RmiName_CG_RequestUserUUIDByNicknameOK, RmiID_CG_RequestUserUUIDByNicknameOK);
		}
		/// <summary>
		/// Nickname lookup success to many hosts, with the same Guid-only body.
		/// </summary>
		public bool CG_RequestUserUUIDByNicknameOK( HostID[] remotes, RmiContext rmiContext , Guid uuid )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestUserUUIDByNicknameOK;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,uuid);
			return RmiSend( remotes, rmiContext, __msg, RmiName_CG_RequestUserUUIDByNicknameOK, RmiID_CG_RequestUserUUIDByNicknameOK);
		}
		/// <summary>
		/// Nickname lookup failure to one host. The PacketError is the whole body, and the remote
		/// is wrapped in a one-element array before sending.
		/// </summary>
		public bool CG_RequestUserUUIDByNicknameCancel( HostID remote, RmiContext rmiContext , PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = RmiID_CG_RequestUserUUIDByNicknameCancel;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg,error);
			HostID[] __remoteArr = new HostID[1];
			__remoteArr[0] = remote;
			return RmiSend( __remoteArr, rmiContext, __msg, RmiName_CG_RequestUserUUIDByNicknameCancel, RmiID_CG_RequestUserUUIDByNicknameCancel);
		}

	}
}
