/*
 * Builds and sends request messages for guilds (applicants, search, create, disband, join, member
 * actions, settings, contributions, attendance, cheering, chat, shop), the guide board, lobby red
 * dots, stage play-count refills, owned special stages and tutorial battle results. Every method
 * takes the same path: it creates a new Nettention.Proud.Message, sets its packet mode from core,
 * writes the RmiID from Common, writes its arguments in a fixed order, and passes the message to
 * RmiSend with the matching RmiName_ string and the same RmiID. Most requests come as a pair of
 * overloads. One takes a single HostID and wraps it in a one-element array, and the other passes a
 * caller-supplied HostID array through unchanged. The only shared state the methods read is core,
 * and each call builds its own message. GuildSetupInfo, GuildMemberManageAction and
 * PacketSpecialtyType values are written with EvvaTec.Marshaler, while Guid, string, int, long and
 * bool values use Nettention.Proud.Marshaler.
 */
using System;
using System.Runtime.InteropServices;
using Nettention.Proud;
using EvvaTec;

namespace TorriRa
{
	public partial class Proxy : Nettention.Proud.RmiProxy
	{
		//----------------------------------------------
		// 길드 (신청자 리스트)
		//----------------------------------------------
		public bool CG_RequestGuildApplicantList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Guid guildUUID)
		{
			// Each call starts from a new, empty Message, so two sends, even concurrent ones on
			// the same proxy, never share a buffer or a write position.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// The packet mode is asked of core on every call rather than cached in the proxy, so a
			// change in core's setting takes effect on the next message built.
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			// The same Common constant is written into the message here and passed to RmiSend
			// below, so both uses always name the same request.
			RmiID __msgid = Common.CG_RequestGuildApplicantList;
			__msg.Write(__msgid);
			// The guild UUID is the whole payload: one System.Guid written right after the ID.
			Nettention.Proud.Marshaler.Write(__msg, guildUUID);
	
			// remotes goes to RmiSend as given, so the caller decides how many hosts get this one
			// message. The bool returned is RmiSend's result, passed back unchanged.
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestGuildApplicantList, Common.CG_RequestGuildApplicantList);
		}

		//----------------------------------------------
		// 길드 (검색)
		//----------------------------------------------
		public bool CG_RequestGuildSearchByName(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string guildName)
		{
			// Search sends a single name string, and the rest of the method follows the same
			// build, write and send path as the request above.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuildSearchByName;
			__msg.Write(__msgid);
			// The name is written with no trimming or length check here, so an empty name is
			// written like any other string.
			Nettention.Proud.Marshaler.Write(__msg, guildName);
	
			// The single-host overload wraps remote in a one-element array so it can use the same
			// array-taking RmiSend call as the multi-host form. For example, remote X becomes
			// __sendTo = { X }, length 1.
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg, RmiName_CG_RequestGuildSearchByName, Common.CG_RequestGuildSearchByName);
		}

		/// <summary>
		/// Multi-host form of the search request. It writes exactly the same bytes as the overload
		/// above and differs only in taking the recipient array from the caller.
		/// </summary>
		public bool CG_RequestGuildSearchByName(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string guildName)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuildSearchByName;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, guildName);
	
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestGuildSearchByName, Common.CG_RequestGuildSearchByName);
		}

		//----------------------------------------------
		// 길드 (생성)
		//----------------------------------------------
		public bool CG_RequestGuildCreate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, GuildSetupInfo setupInfo)
		{
			// Create carries one structured value instead of loose fields, so the layout of the
			// guild settings is decided by the EvvaTec writer and not by this method.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuildCreate;
			__msg.Write(__msgid);
			// Create and ChangeSetupInfo both write GuildSetupInfo through EvvaTec.Marshaler. A
			// change to that writer therefore affects both messages.
			EvvaTec.Marshaler.Write(__msg, setupInfo);
	
			// The recipient array is built only after the payload is complete, and host IDs are
			// never written into the message, so the target has no effect on the bytes sent.
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg, RmiName_CG_RequestGuildCreate, Common.CG_RequestGuildCreate);
		}

		/// <summary>
		/// Multi-host create. The payload is the same: the ID followed by one GuildSetupInfo.
		/// </summary>
		public bool CG_RequestGuildCreate(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, GuildSetupInfo setupInfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuildCreate;
			__msg.Write(__msgid);
			EvvaTec.Marshaler.Write(__msg, setupInfo);
	
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestGuildCreate, Common.CG_RequestGuildCreate);
		}

		//----------------------------------------------
		// 길드 (해체)
		//----------------------------------------------
		public bool CG_RequestGuildDisband(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			// Disband takes no arguments, so the message holds only the RmiID, and which guild is
			// meant is not part of the payload at all.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuildDisband;
			__msg.Write(__msgid);
	
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg, RmiName_CG_RequestGuildDisband, Common.CG_RequestGuildDisband);
		}

		/// <summary>
		/// Multi-host disband. This message also carries only the RmiID.
		/// </summary>
		public bool CG_RequestGuildDisband(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuildDisband;
			__msg.Write(__msgid);
	
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestGuildDisband, Common.CG_RequestGuildDisband);
		}

		//----------------------------------------------
		// 길드 (가입)
		//----------------------------------------------
		public bool CG_RequestGuildJoin(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid guildUUID)
		{
			// Join has the same payload shape as the applicant-list request, a single Guid. Only
			// the RmiID written below tells the two requests apart.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuildJoin;
			__msg.Write(__msgid);
			// The Guid is the guild to join, written with the ProudNet marshaler exactly as in the
			// applicant-list request.
			Nettention.Proud.Marshaler.Write(__msg, guildUUID);
	
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg, RmiName_CG_RequestGuildJoin, Common.CG_RequestGuildJoin);
		}

		/// <summary>
		/// Multi-host join. It writes the same ID and Guid as the single-host overload.
		/// </summary>
		public bool CG_RequestGuildJoin(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Guid guildUUID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuildJoin;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, guildUUID);
	
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestGuildJoin, Common.CG_RequestGuildJoin);
		}

		//----------------------------------------------
		// 길드 (멤버 가입 허가/거절/ 탈퇴/ 추방/ 임명 )
		//----------------------------------------------
		public bool CG_RequestGuildMemberManage(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, GuildMemberManageAction action, System.Guid destMemberUUID)
		{
			// The target member is named by UUID, and the kind of action travels in the same
			// message. One request type therefore covers every member action the enum defines.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuildMemberManage;
			__msg.Write(__msgid);
			// The action comes first and uses EvvaTec.Marshaler, which is where the writer for
			// GuildMemberManageAction lives. The member UUID follows through the ProudNet
			// marshaler, and the receiver expects exactly this sequence.
			EvvaTec.Marshaler.Write(__msg, action);
			Nettention.Proud.Marshaler.Write(__msg, destMemberUUID);
	
			// As in the other single-host overloads, remote is placed in a fresh array of length 1
			// before the send.
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg, RmiName_CG_RequestGuildMemberManage, Common.CG_RequestGuildMemberManage);
		}

		/// <summary>
		/// Multi-host form. The action still goes before destMemberUUID, as in the single-host
		/// overload, so both forms produce the same byte layout.
		/// </summary>
		public bool CG_RequestGuildMemberManage(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, GuildMemberManageAction action, System.Guid destMemberUUID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuildMemberManage;
			__msg.Write(__msgid);
			EvvaTec.Marshaler.Write(__msg, action);
			Nettention.Proud.Marshaler.Write(__msg, destMemberUUID);
	
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestGuildMemberManage, Common.CG_RequestGuildMemberManage);
		}

		//----------------------------------------------
		// 길드 (세팅정보 변경)
		//----------------------------------------------
		public bool CG_RequestGuildChangeSetupInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, GuildSetupInfo setupInfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			// Setting changes and Create carry the same payload, one GuildSetupInfo. The RmiID
			// written next is the only thing that separates a change from a create.
			RmiID __msgid = Common.CG_RequestGuildChangeSetupInfo;
			__msg.Write(__msgid);
			EvvaTec.Marshaler.Write(__msg, setupInfo);
	
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg, RmiName_CG_RequestGuildChangeSetupInfo, Common.CG_RequestGuildChangeSetupInfo);
		}

		/// <summary>
		/// Multi-host form of the settings change. It uses the same EvvaTec writer for
		/// GuildSetupInfo.
		/// </summary>
		public bool CG_RequestGuildChangeSetupInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, GuildSetupInfo setupInfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuildChangeSetupInfo;
			__msg.Write(__msgid);
			EvvaTec.Marshaler.Write(__msg, setupInfo);
	
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestGuildChangeSetupInfo, Common.CG_RequestGuildChangeSetupInfo);
		}

		//----------------------------------------------
		// 길드 (기여)
		//----------------------------------------------
		public bool CG_RequestGuildContribute(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int contribGold, int contribJewel)
		{
			// Contribute carries two amounts, and both are plain ints written back to back.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuildContribute;
			__msg.Write(__msgid);
			// Gold is written before jewel. Both have the same type, so swapped arguments at a
			// call site would still compile and be sent. Example: contribGold 500 and contribJewel
			// 0 give the ID, then 500, then 0.
			Nettention.Proud.Marshaler.Write(__msg, contribGold);
			Nettention.Proud.Marshaler.Write(__msg, contribJewel);
	
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg, RmiName_CG_RequestGuildContribute, Common.CG_RequestGuildContribute);
		}

		/// <summary>
		/// Multi-host contribute. The gold-then-jewel order is the same as in the overload above.
		/// </summary>
		public bool CG_RequestGuildContribute(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int contribGold, int contribJewel)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuildContribute;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, contribGold);
			Nettention.Proud.Marshaler.Write(__msg, contribJewel);
	
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestGuildContribute, Common.CG_RequestGuildContribute);
		}

		//----------------------------------------------
		// 길드 (출석 체크)
		//----------------------------------------------
		public bool CG_RequestGuildAttendance(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			// Attendance has no payload. The request is just the RmiID, so the message content is
			// the same on every call.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuildAttendance;
			__msg.Write(__msgid);
	
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg, RmiName_CG_RequestGuildAttendance, Common.CG_RequestGuildAttendance);
		}

		/// <summary>
		/// Multi-host attendance. The message is only the ID.
		/// </summary>
		public bool CG_RequestGuildAttendance(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuildAttendance;
			__msg.Write(__msgid);
	
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestGuildAttendance, Common.CG_RequestGuildAttendance);
		}

		//----------------------------------------------
		// 길드 (응원하기)
		//----------------------------------------------
		public bool CG_RequestGuildCheerUp(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, bool useFree)
		{
			// Cheer-up carries one flag. Sends with true and with false differ only in that value.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuildCheerUp;
			__msg.Write(__msgid);
			// useFree is written as a bool through the ProudNet marshaler, right after the ID.
			Nettention.Proud.Marshaler.Write(__msg, useFree);
	
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg, RmiName_CG_RequestGuildCheerUp, Common.CG_RequestGuildCheerUp);
		}

		/// <summary>
		/// Multi-host cheer-up, with the same single bool payload.
		/// </summary>
		public bool CG_RequestGuildCheerUp(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, bool useFree)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuildCheerUp;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, useFree);
	
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestGuildCheerUp, Common.CG_RequestGuildCheerUp);
		}

		//----------------------------------------------
		// 길드 (응원 리셋)
		//----------------------------------------------
		public bool CG_RequestGuildCheerUpReset(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			// The cheer reset request carries no arguments, so only the RmiID is written.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuildCheerUpReset;
			__msg.Write(__msgid);
	
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg, RmiName_CG_RequestGuildCheerUpReset, Common.CG_RequestGuildCheerUpReset);
		}

		/// <summary>
		/// Multi-host reset. The message is only the ID.
		/// </summary>
		public bool CG_RequestGuildCheerUpReset(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuildCheerUpReset;
			__msg.Write(__msgid);
	
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestGuildCheerUpReset, Common.CG_RequestGuildCheerUpReset);
		}

		//----------------------------------------------
		// 길드 (채팅)
		//----------------------------------------------
		public bool CG_RequestGuildChatEnter(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string message)
		{
			// The chat text is the only field. No length limit or filtering is applied before it
			// is written, so the caller's string goes out as given.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuildChatEnter;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, message);
	
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg, RmiName_CG_RequestGuildChatEnter, Common.CG_RequestGuildChatEnter);
		}

		/// <summary>
		/// Multi-host chat. The same single string follows the ID.
		/// </summary>
		public bool CG_RequestGuildChatEnter(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string message)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuildChatEnter;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, message);
	
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestGuildChatEnter, Common.CG_RequestGuildChatEnter);
		}

		//----------------------------------------------
		// 길드 (채팅 리스트)
		//----------------------------------------------
		public bool CG_RequestGuildChatList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long lastSeq)
		{
			// The chat list request carries one 64-bit sequence value.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuildChatList;
			__msg.Write(__msgid);
			// lastSeq is a long, so an int passed by a caller widens here, and the field written
			// is always 64 bits. For example, 0 is written as a long 0.
			Nettention.Proud.Marshaler.Write(__msg, lastSeq);
	
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg, RmiName_CG_RequestGuildChatList, Common.CG_RequestGuildChatList);
		}

		/// <summary>
		/// Multi-host chat list, with the same long payload.
		/// </summary>
		public bool CG_RequestGuildChatList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long lastSeq)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuildChatList;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, lastSeq);
	
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestGuildChatList, Common.CG_RequestGuildChatList);
		}

		//----------------------------------------------
		// 길드 샵
		//----------------------------------------------
		public bool CG_RequestGuildShopBuy(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int productId)
		{
			// Shop purchase sends only the product id as an int. No range or existence check
			// happens before it is written.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuildShopBuy;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, productId);
	
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg, RmiName_CG_RequestGuildShopBuy, Common.CG_RequestGuildShopBuy);
		}

		/// <summary>
		/// Multi-host purchase. The message is the ID followed by productId.
		/// </summary>
		public bool CG_RequestGuildShopBuy(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int productId)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuildShopBuy;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, productId);
	
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestGuildShopBuy, Common.CG_RequestGuildShopBuy);
		}

		//----------------------------------------------
		// 가이드 보드 (글쓰기)
		//----------------------------------------------
		public bool CG_RequestGuideBoardWrite(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int referenceIndex, System.String boardText)
		{
			// Board write sends two fields, an int reference index followed by the text.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuideBoardWrite;
			__msg.Write(__msgid);
			// referenceIndex is written before boardText, in the same order as the parameters. A
			// reader that takes the string first would misread both fields.
			Nettention.Proud.Marshaler.Write(__msg, referenceIndex);
			Nettention.Proud.Marshaler.Write(__msg, boardText);
	
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg, RmiName_CG_RequestGuideBoardWrite, Common.CG_RequestGuideBoardWrite);
		}

		/// <summary>
		/// Multi-host board write, with the same int-then-string layout.
		/// </summary>
		public bool CG_RequestGuideBoardWrite(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int referenceIndex, System.String boardText)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuideBoardWrite;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, referenceIndex);
			Nettention.Proud.Marshaler.Write(__msg, boardText);
	
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestGuideBoardWrite, Common.CG_RequestGuideBoardWrite);
		}

		//----------------------------------------------
		// 가이드 보드 (좋아요)
		//----------------------------------------------
		public bool CG_RequestGuideBoardGood(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long boardIndex, int referenceIndex)
		{
			// Like and delete share one layout: the long board index first, then the int reference
			// index.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuideBoardGood;
			__msg.Write(__msgid);
			// boardIndex is written before referenceIndex here, while the list request further
			// down writes the two in the opposite order. The two messages therefore do not share a
			// field layout.
			Nettention.Proud.Marshaler.Write(__msg, boardIndex);
			Nettention.Proud.Marshaler.Write(__msg, referenceIndex);
	
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg, RmiName_CG_RequestGuideBoardGood, Common.CG_RequestGuideBoardGood);
		}

		/// <summary>
		/// Multi-host like, with the same long-then-int order.
		/// </summary>
		public bool CG_RequestGuideBoardGood(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long boardIndex, int referenceIndex)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuideBoardGood;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, boardIndex);
			Nettention.Proud.Marshaler.Write(__msg, referenceIndex);
	
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestGuideBoardGood, Common.CG_RequestGuideBoardGood);
		}

		//----------------------------------------------
		// 가이드 보드 (삭제)
		//----------------------------------------------
		public bool CG_RequestGuideBoardDelete(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long boardIndex, int referenceIndex)
		{
			// Delete writes exactly the same fields in the same order as the like request, so only
			// the RmiID tells the two apart.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuideBoardDelete;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, boardIndex);
			Nettention.Proud.Marshaler.Write(__msg, referenceIndex);
	
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg, RmiName_CG_RequestGuideBoardDelete, Common.CG_RequestGuideBoardDelete);
		}

		/// <summary>
		/// Multi-host delete. boardIndex still comes before referenceIndex.
		/// </summary>
		public bool CG_RequestGuideBoardDelete(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long boardIndex, int referenceIndex)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuideBoardDelete;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, boardIndex);
			Nettention.Proud.Marshaler.Write(__msg, referenceIndex);
	
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestGuideBoardDelete, Common.CG_RequestGuideBoardDelete);
		}

		//----------------------------------------------
		// 가이드 보드 (리스트)
		//----------------------------------------------
		public bool CG_RequestGuideBoardList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int referenceIndex, long boardIndex)
		{
			// In the list request referenceIndex comes first and boardIndex second, the reverse of
			// like and delete. The parameter order of this method matches its write order.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuideBoardList;
			__msg.Write(__msgid);
			// Example: referenceIndex 7 and boardIndex 120 give the ID, then int 7, then long 120.
			Nettention.Proud.Marshaler.Write(__msg, referenceIndex);
			Nettention.Proud.Marshaler.Write(__msg, boardIndex);
	
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg, RmiName_CG_RequestGuideBoardList, Common.CG_RequestGuideBoardList);
		}

		/// <summary>
		/// Multi-host list, with the same int-then-long order.
		/// </summary>
		public bool CG_RequestGuideBoardList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int referenceIndex, long boardIndex)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestGuideBoardList;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, referenceIndex);
			Nettention.Proud.Marshaler.Write(__msg, boardIndex);
	
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestGuideBoardList, Common.CG_RequestGuideBoardList);
		}

		//----------------------------------------------
		// 로비 레드닷 요청
		//----------------------------------------------
		public bool CG_RequestLobbyRedDot(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			// The lobby red-dot request has no arguments, so only the RmiID is written.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestLobbyRedDot;
			__msg.Write(__msgid);
	
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg, RmiName_CG_RequestLobbyRedDot, Common.CG_RequestLobbyRedDot);
		}

		/// <summary>
		/// Multi-host red-dot request. The message is only the ID.
		/// </summary>
		public bool CG_RequestLobbyRedDot(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestLobbyRedDot;
			__msg.Write(__msgid);
	
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestLobbyRedDot, Common.CG_RequestLobbyRedDot);
		}

		//----------------------------------------------
		// 대결 플레이 횟수 충전 (보석)
		//----------------------------------------------
		public bool CG_RequestWeekStagePlayCountRefillByJewel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			// The week, unity and explorer refills all carry no payload. They differ only in the
			// RmiID and the RmiName_ string passed on.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestWeekStagePlayCountRefillByJewel;
			__msg.Write(__msgid);
	
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg, RmiName_CG_RequestWeekStagePlayCountRefillByJewel, Common.CG_RequestWeekStagePlayCountRefillByJewel);
		}

		/// <summary>
		/// Multi-host week refill. The message is only the ID.
		/// </summary>
		public bool CG_RequestWeekStagePlayCountRefillByJewel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestWeekStagePlayCountRefillByJewel;
			__msg.Write(__msgid);
	
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestWeekStagePlayCountRefillByJewel, Common.CG_RequestWeekStagePlayCountRefillByJewel);
		}

		//----------------------------------------------
		// 합체 플레이 횟수 충전 (보석)
		//----------------------------------------------
		public bool CG_RequestUnityStagePlayCountRefillByJewel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			// Unity refill. As with the week refill, the RmiID is the only content.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestUnityStagePlayCountRefillByJewel;
			__msg.Write(__msgid);
	
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg, RmiName_CG_RequestUnityStagePlayCountRefillByJewel, Common.CG_RequestUnityStagePlayCountRefillByJewel);
		}

		/// <summary>
		/// Multi-host unity refill, with the same ID-only message.
		/// </summary>
		public bool CG_RequestUnityStagePlayCountRefillByJewel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestUnityStagePlayCountRefillByJewel;
			__msg.Write(__msgid);
	
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestUnityStagePlayCountRefillByJewel, Common.CG_RequestUnityStagePlayCountRefillByJewel);
		}

		//----------------------------------------------
		// 탐험 플레이 횟수 충전 (보석)
		//----------------------------------------------
		public bool CG_RequestExplorerStagePlayCountRefillByJewel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			// Explorer refill, the third payload-free refill request.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestExplorerStagePlayCountRefillByJewel;
			__msg.Write(__msgid);
	
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg, RmiName_CG_RequestExplorerStagePlayCountRefillByJewel, Common.CG_RequestExplorerStagePlayCountRefillByJewel);
		}

		/// <summary>
		/// Multi-host explorer refill.
		/// </summary>
		public bool CG_RequestExplorerStagePlayCountRefillByJewel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestExplorerStagePlayCountRefillByJewel;
			__msg.Write(__msgid);
	
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestExplorerStagePlayCountRefillByJewel, Common.CG_RequestExplorerStagePlayCountRefillByJewel);
		}

		//----------------------------------------------
		// 플레이어가 보유한 스페셜 스테이지 정보 요청
		//----------------------------------------------
		public bool CG_RequestOwnSpecialStageInfos(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			// The owned special stage request sends no arguments, so only the RmiID is written.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestOwnSpecialStageInfos;
			__msg.Write(__msgid);
	
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg, RmiName_CG_RequestOwnSpecialStageInfos, Common.CG_RequestOwnSpecialStageInfos);
		}

		/// <summary>
		/// Multi-host form of the special stage request.
		/// </summary>
		public bool CG_RequestOwnSpecialStageInfos(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestOwnSpecialStageInfos;
			__msg.Write(__msgid);
	
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestOwnSpecialStageInfos, Common.CG_RequestOwnSpecialStageInfos);
		}

		//----------------------------------------------
		// 튜토리얼 전투 스테이지 완료/실패 처리
		//----------------------------------------------
		public bool CG_RequestTutorialBattleStageComplete(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int stageIndex, PacketSpecialtyType specialtyType, int specialtyValue)
		{
			// The tutorial battle result mixes the two marshalers in one message, so the reader
			// has to use the matching reader for each field.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestTutorialBattleStageComplete;
			__msg.Write(__msgid);
			// The fields go in this order: stage index, specialty type, specialty value. Only the
			// type goes through EvvaTec.Marshaler, because its Write overload is defined there.
			// The two ints use ProudNet's writer.
			Nettention.Proud.Marshaler.Write(__msg, stageIndex);
			EvvaTec.Marshaler.Write(__msg, specialtyType);
			Nettention.Proud.Marshaler.Write(__msg, specialtyValue);
	
			// Example: stageIndex 3 and specialtyValue 10 give the ID, then 3, then the specialty
			// type, then 10.
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg, RmiName_CG_RequestTutorialBattleStageComplete, Common.CG_RequestTutorialBattleStageComplete);
		}

		/// <summary>
		/// Multi-host form. It keeps the same order: stage index, specialty type, specialty value.
		/// </summary>
		public bool CG_RequestTutorialBattleStageComplete(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int stageIndex, PacketSpecialtyType specialtyType, int specialtyValue)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __msgid = Common.CG_RequestTutorialBattleStageComplete;
			__msg.Write(__msgid);
			Nettention.Proud.Marshaler.Write(__msg, stageIndex);
			EvvaTec.Marshaler.Write(__msg, specialtyType);
			Nettention.Proud.Marshaler.Write(__msg, specialtyValue);
	
			// As in every method here, the bool returned is the value RmiSend gives back, and this
			// method adds no handling of its own.
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestTutorialBattleStageComplete, Common.CG_RequestTutorialBattleStageComplete);
		}

	}
}
