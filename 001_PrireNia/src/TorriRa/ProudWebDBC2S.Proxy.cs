/*
 * Sends remote calls through the Nettention.Proud RMI layer: each public method packs one call
 * into a new Message and passes it to RmiSend, which this class inherits from RmiProxy. Every
 * method follows the same sequence. It creates the message, copies the simple-packet setting from
 * core, and writes the call's RmiID from Common. It then writes each argument in parameter order
 * and sends with the matching RmiName_ text and the same ID. Most calls come in two overloads: one
 * takes a single HostID and wraps it in a one-element array, the other takes an array of hosts,
 * and both produce identical message bytes. Primitives, Guid, string and HostID are written with
 * Marshaler, while enums, lists and data objects are written with EvvaTec.Marshaler.
 */
using System;
using Nettention.Proud;

namespace TorriRa {

#region Proxy

public partial class Proxy : RmiProxy
{
	/// <summary>
	/// This call has no arguments, so the message holds only the call's RmiID. With remotes = [a,
	/// b], one RmiSend call delivers that same message to both hosts.
	/// </summary>
	public bool CG_RequestRandomSoulFreeCouponInfo( HostID[] remotes , RmiContext rmiContext)
	{
		// A new Message is built on every call, so nothing written by an earlier call can end up
		// in this one.
		Message __g_send=new Message();
		// The mode is read from core on each call rather than stored, so a change to the core's
		// setting applies from the next message sent.
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestRandomSoulFreeCouponInfo;
		// The RmiID goes first so the receiver can tell which call the following bytes belong to
		// before it reads any argument.
		__g_send.Write(__g_rmiID);
		// RmiSend receives the finished message together with this call's name and ID, and this
		// method returns its result unchanged.
		return RmiSend(remotes,rmiContext, __g_send, RmiName_CG_RequestRandomSoulFreeCouponInfo, __g_rmiID); 
	}
	/// <summary>
	/// This is the single-host form. The only argument is one Guid, written right after the ID, so
	/// the payload is the ID followed by that Guid.
	/// </summary>
	public bool CG_RequestOtherUserGameUnitList( HostID  remote , RmiContext rmiContext , System.Guid otherUserUUID)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestOtherUserGameUnitList;
		__g_send.Write(__g_rmiID);
		Marshaler.Write(__g_send, otherUserUUID);
		// RmiSend takes an array, so the single remote is wrapped in a one-element array. For
		// remote h this gives [h], and the bytes sent match the array overload called with [h].
		HostID[] __g_remotes=new HostID[1];
		__g_remotes[0]=remote;
		return RmiSend(__g_remotes,rmiContext, __g_send, RmiName_CG_RequestOtherUserGameUnitList, __g_rmiID); 
	}
	/// <summary>
	/// This array form writes the same bytes as the overload above and passes the caller's array
	/// straight to RmiSend, so one message can reach several hosts.
	/// </summary>
	public bool CG_RequestOtherUserGameUnitList( HostID[] remotes , RmiContext rmiContext , System.Guid otherUserUUID)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestOtherUserGameUnitList;
		__g_send.Write(__g_rmiID);
		Marshaler.Write(__g_send, otherUserUUID);
		return RmiSend(remotes,rmiContext, __g_send, RmiName_CG_RequestOtherUserGameUnitList, __g_rmiID); 
	}
	/// <summary>
	/// The layout matches CG_RequestOtherUserGameUnitList: the ID, then one Guid. The two calls
	/// differ only in RmiID and name, so a receiver can tell them apart only by the ID.
	/// </summary>
	public bool CG_RequestOpponentVisit( HostID  remote , RmiContext rmiContext , System.Guid opponentLoginID)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestOpponentVisit;
		__g_send.Write(__g_rmiID);
		Marshaler.Write(__g_send, opponentLoginID);
		HostID[] __g_remotes=new HostID[1];
		__g_remotes[0]=remote;
		return RmiSend(__g_remotes,rmiContext, __g_send, RmiName_CG_RequestOpponentVisit, __g_rmiID); 
	}
	public bool CG_RequestOpponentVisit( HostID[] remotes , RmiContext rmiContext , System.Guid opponentLoginID)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestOpponentVisit;
		__g_send.Write(__g_rmiID);
		Marshaler.Write(__g_send, opponentLoginID);
		return RmiSend(remotes,rmiContext, __g_send, RmiName_CG_RequestOpponentVisit, __g_rmiID); 
	}
	/// <summary>
	/// No arguments follow the ID, so the whole payload is the RmiID.
	/// </summary>
	public bool CG_RequestTutorialSequence( HostID  remote , RmiContext rmiContext)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestTutorialSequence;
		__g_send.Write(__g_rmiID);
		HostID[] __g_remotes=new HostID[1];
		__g_remotes[0]=remote;
		return RmiSend(__g_remotes,rmiContext, __g_send, RmiName_CG_RequestTutorialSequence, __g_rmiID); 
	}
	public bool CG_RequestTutorialSequence( HostID[] remotes , RmiContext rmiContext)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestTutorialSequence;
		__g_send.Write(__g_rmiID);
		return RmiSend(remotes,rmiContext, __g_send, RmiName_CG_RequestTutorialSequence, __g_rmiID); 
	}
	/// <summary>
	/// sequenceIndex is written as a short, so the receiver must read a 16-bit value here. A caller
	/// holding a wider integer has to cast it before calling.
	/// </summary>
	public bool CG_RequestTutorialSequenceUpdate( HostID  remote , RmiContext rmiContext , short sequenceIndex)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestTutorialSequenceUpdate;
		__g_send.Write(__g_rmiID);
		Marshaler.Write(__g_send, sequenceIndex);
		HostID[] __g_remotes=new HostID[1];
		__g_remotes[0]=remote;
		return RmiSend(__g_remotes,rmiContext, __g_send, RmiName_CG_RequestTutorialSequenceUpdate, __g_rmiID); 
	}
	public bool CG_RequestTutorialSequenceUpdate( HostID[] remotes , RmiContext rmiContext , short sequenceIndex)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestTutorialSequenceUpdate;
		__g_send.Write(__g_rmiID);
		Marshaler.Write(__g_send, sequenceIndex);
		return RmiSend(remotes,rmiContext, __g_send, RmiName_CG_RequestTutorialSequenceUpdate, __g_rmiID); 
	}
	/// <summary>
	/// The two arguments are written in parameter order, the enum before the int. Swapping these
	/// two writes would make the receiver read the int's bytes as the enum and the enum's bytes as
	/// the int.
	/// </summary>
	public bool CG_RequestBattleTutorialSkip( HostID  remote , RmiContext rmiContext , PacketSpecialtyType specialtyType, int specialtyValue)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestBattleTutorialSkip;
		__g_send.Write(__g_rmiID);
		// The enum is written with EvvaTec.Marshaler and the int after it with Marshaler. Both
		// append to the same message, in the order the calls appear.
		EvvaTec.Marshaler.Write(__g_send, specialtyType);
		Marshaler.Write(__g_send, specialtyValue);
		HostID[] __g_remotes=new HostID[1];
		__g_remotes[0]=remote;
		return RmiSend(__g_remotes,rmiContext, __g_send, RmiName_CG_RequestBattleTutorialSkip, __g_rmiID); 
	}
	public bool CG_RequestBattleTutorialSkip( HostID[] remotes , RmiContext rmiContext , PacketSpecialtyType specialtyType, int specialtyValue)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestBattleTutorialSkip;
		__g_send.Write(__g_rmiID);
		EvvaTec.Marshaler.Write(__g_send, specialtyType);
		Marshaler.Write(__g_send, specialtyValue);
		return RmiSend(remotes,rmiContext, __g_send, RmiName_CG_RequestBattleTutorialSkip, __g_rmiID); 
	}
	/// <summary>
	/// This call takes the same two arguments in the same order as CG_RequestBattleTutorialSkip.
	/// The two payloads share one layout and differ only in the leading RmiID.
	/// </summary>
	public bool CG_RequestBattleTutorialComplete( HostID  remote , RmiContext rmiContext , PacketSpecialtyType specialtyType, int specialtyValue)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestBattleTutorialComplete;
		__g_send.Write(__g_rmiID);
		EvvaTec.Marshaler.Write(__g_send, specialtyType);
		Marshaler.Write(__g_send, specialtyValue);
		HostID[] __g_remotes=new HostID[1];
		__g_remotes[0]=remote;
		return RmiSend(__g_remotes,rmiContext, __g_send, RmiName_CG_RequestBattleTutorialComplete, __g_rmiID); 
	}
	public bool CG_RequestBattleTutorialComplete( HostID[] remotes , RmiContext rmiContext , PacketSpecialtyType specialtyType, int specialtyValue)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestBattleTutorialComplete;
		__g_send.Write(__g_rmiID);
		EvvaTec.Marshaler.Write(__g_send, specialtyType);
		Marshaler.Write(__g_send, specialtyValue);
		return RmiSend(remotes,rmiContext, __g_send, RmiName_CG_RequestBattleTutorialComplete, __g_rmiID); 
	}
	/// <summary>
	/// Like CG_RequestTutorialSequence, this call has no arguments, so the message is just the
	/// RmiID.
	/// </summary>
	public bool CG_RequestBattleTutorialRewind( HostID  remote , RmiContext rmiContext)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestBattleTutorialRewind;
		__g_send.Write(__g_rmiID);
		HostID[] __g_remotes=new HostID[1];
		__g_remotes[0]=remote;
		return RmiSend(__g_remotes,rmiContext, __g_send, RmiName_CG_RequestBattleTutorialRewind, __g_rmiID); 
	}
	public bool CG_RequestBattleTutorialRewind( HostID[] remotes , RmiContext rmiContext)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestBattleTutorialRewind;
		__g_send.Write(__g_rmiID);
		return RmiSend(remotes,rmiContext, __g_send, RmiName_CG_RequestBattleTutorialRewind, __g_rmiID); 
	}
	/// <summary>
	/// Example: baseid = 5 with a list of two Guids g1, g2 gives the ID, then the int 5, then the
	/// list as EvvaTec.Marshaler encodes it. The int must stay ahead of the list for the receiver
	/// to read both back in order.
	/// </summary>
	public bool CG_RequestSoulCombineStart( HostID  remote , RmiContext rmiContext , int baseid, System.Collections.Generic.List<System.Guid> materialList)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestSoulCombineStart;
		__g_send.Write(__g_rmiID);
		Marshaler.Write(__g_send, baseid);
		// The whole List<Guid> goes into a single Write call, so EvvaTec.Marshaler decides how the
		// list's length and elements are laid out, not this method.
		EvvaTec.Marshaler.Write(__g_send, materialList);
		HostID[] __g_remotes=new HostID[1];
		__g_remotes[0]=remote;
		return RmiSend(__g_remotes,rmiContext, __g_send, RmiName_CG_RequestSoulCombineStart, __g_rmiID); 
	}
	/// <summary>
	/// This array form makes the same three writes, in the same order, as the single-host overload
	/// above.
	/// </summary>
	public bool CG_RequestSoulCombineStart( HostID[] remotes , RmiContext rmiContext , int baseid, System.Collections.Generic.List<System.Guid> materialList)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestSoulCombineStart;
		__g_send.Write(__g_rmiID);
		Marshaler.Write(__g_send, baseid);
		EvvaTec.Marshaler.Write(__g_send, materialList);
		return RmiSend(remotes,rmiContext, __g_send, RmiName_CG_RequestSoulCombineStart, __g_rmiID); 
	}
	/// <summary>
	/// Only the team type enum follows the ID.
	/// </summary>
	public bool CG_RequestCurrentGameTeamInfo( HostID  remote , RmiContext rmiContext , GameTeamDBType gameTeamType)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestCurrentGameTeamInfo;
		__g_send.Write(__g_rmiID);
		EvvaTec.Marshaler.Write(__g_send, gameTeamType);
		HostID[] __g_remotes=new HostID[1];
		__g_remotes[0]=remote;
		return RmiSend(__g_remotes,rmiContext, __g_send, RmiName_CG_RequestCurrentGameTeamInfo, __g_rmiID); 
	}
	public bool CG_RequestCurrentGameTeamInfo( HostID[] remotes , RmiContext rmiContext , GameTeamDBType gameTeamType)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestCurrentGameTeamInfo;
		__g_send.Write(__g_rmiID);
		EvvaTec.Marshaler.Write(__g_send, gameTeamType);
		return RmiSend(remotes,rmiContext, __g_send, RmiName_CG_RequestCurrentGameTeamInfo, __g_rmiID); 
	}
	/// <summary>
	/// Three arguments follow in fixed order: the team type enum, the leader Guid, then the unit
	/// list. The leader travels as its own field ahead of the list, and this method sends both
	/// exactly as given.
	/// </summary>
	public bool CG_RequestCurrentGameTeamUpdate( HostID  remote , RmiContext rmiContext , GameTeamDBType gameTeamType, System.Guid leaderUnit, System.Collections.Generic.List<System.Guid> teamUnitList)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestCurrentGameTeamUpdate;
		__g_send.Write(__g_rmiID);
		EvvaTec.Marshaler.Write(__g_send, gameTeamType);
		Marshaler.Write(__g_send, leaderUnit);
		EvvaTec.Marshaler.Write(__g_send, teamUnitList);
		HostID[] __g_remotes=new HostID[1];
		__g_remotes[0]=remote;
		return RmiSend(__g_remotes,rmiContext, __g_send, RmiName_CG_RequestCurrentGameTeamUpdate, __g_rmiID); 
	}
	/// <summary>
	/// The array form keeps the enum, Guid, list order of the overload above, so a receiver decodes
	/// both forms the same way.
	/// </summary>
	public bool CG_RequestCurrentGameTeamUpdate( HostID[] remotes , RmiContext rmiContext , GameTeamDBType gameTeamType, System.Guid leaderUnit, System.Collections.Generic.List<System.Guid> teamUnitList)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestCurrentGameTeamUpdate;
		__g_send.Write(__g_rmiID);
		EvvaTec.Marshaler.Write(__g_send, gameTeamType);
		Marshaler.Write(__g_send, leaderUnit);
		EvvaTec.Marshaler.Write(__g_send, teamUnitList);
		return RmiSend(remotes,rmiContext, __g_send, RmiName_CG_RequestCurrentGameTeamUpdate, __g_rmiID); 
	}
	/// <summary>
	/// Five values follow the ID: the string, the user's HostID, two bools, then the AuthUserInfo
	/// object. userRemote is carried as data inside the message and is separate from remote, which
	/// only chooses the receiving host.
	/// </summary>
	public bool GG_NotifyAuthResult( HostID  remote , RmiContext rmiContext , System.String fenretoPlayerID,  HostID  userRemote , bool result,  bool selectResult , AuthUserInfo authUserInfo)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.GG_NotifyAuthResult;
		__g_send.Write(__g_rmiID);
		Marshaler.Write(__g_send, fenretoPlayerID);
		Marshaler.Write(__g_send, userRemote);
		// The two bools are adjacent and of the same type, so if a caller swaps result and
		// selectResult the code still compiles, but the values arrive in each other's place.
		Marshaler.Write(__g_send, result);
		Marshaler.Write(__g_send, selectResult);
		// Only the AuthUserInfo object is written with EvvaTec.Marshaler; the four values before
		// it use Marshaler.
		EvvaTec.Marshaler.Write(__g_send, authUserInfo);
		HostID[] __g_remotes=new HostID[1];
		__g_remotes[0]=remote;
		return RmiSend(__g_remotes,rmiContext, __g_send, RmiName_GG_NotifyAuthResult, __g_rmiID); 
	}
	public bool GG_NotifyAuthResult( HostID[] remotes , RmiContext rmiContext , System.String fenretoPlayerID,  HostID  userRemote , bool result,  bool selectResult , AuthUserInfo authUserInfo)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.GG_NotifyAuthResult;
		__g_send.Write(__g_rmiID);
		Marshaler.Write(__g_send, fenretoPlayerID);
		Marshaler.Write(__g_send, userRemote);
		Marshaler.Write(__g_send, result);
		Marshaler.Write(__g_send, selectResult);
		EvvaTec.Marshaler.Write(__g_send, authUserInfo);
		return RmiSend(remotes,rmiContext, __g_send, RmiName_GG_NotifyAuthResult, __g_rmiID); 
	}
	/// <summary>
	/// Two data objects follow the ID, resultData first and userinfo second.
	/// </summary>
	public bool GG_NotifyAdoAuthSelectResult( HostID  remote , RmiContext rmiContext , AdoAuthResult resultData, AuthUserInfo userinfo)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.GG_NotifyAdoAuthSelectResult;
		__g_send.Write(__g_rmiID);
		EvvaTec.Marshaler.Write(__g_send, resultData);
		EvvaTec.Marshaler.Write(__g_send, userinfo);
		HostID[] __g_remotes=new HostID[1];
		__g_remotes[0]=remote;
		return RmiSend(__g_remotes,rmiContext, __g_send, RmiName_GG_NotifyAdoAuthSelectResult, __g_rmiID); 
	}
	public bool GG_NotifyAdoAuthSelectResult( HostID[] remotes , RmiContext rmiContext , AdoAuthResult resultData, AuthUserInfo userinfo)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.GG_NotifyAdoAuthSelectResult;
		__g_send.Write(__g_rmiID);
		EvvaTec.Marshaler.Write(__g_send, resultData);
		EvvaTec.Marshaler.Write(__g_send, userinfo);
		return RmiSend(remotes,rmiContext, __g_send, RmiName_GG_NotifyAdoAuthSelectResult, __g_rmiID); 
	}
	/// <summary>
	/// The payload layout matches GG_NotifyAdoAuthSelectResult and GG_NotifyAdoAuthDeleteResult.
	/// Only the RmiID and name differ, so the receiver tells these three calls apart by the ID
	/// alone.
	/// </summary>
	public bool GG_NotifyAdoAuthInsertResult( HostID  remote , RmiContext rmiContext , AdoAuthResult resultData, AuthUserInfo userinfo)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.GG_NotifyAdoAuthInsertResult;
		__g_send.Write(__g_rmiID);
		EvvaTec.Marshaler.Write(__g_send, resultData);
		EvvaTec.Marshaler.Write(__g_send, userinfo);
		HostID[] __g_remotes=new HostID[1];
		__g_remotes[0]=remote;
		return RmiSend(__g_remotes,rmiContext, __g_send, RmiName_GG_NotifyAdoAuthInsertResult, __g_rmiID); 
	}
	public bool GG_NotifyAdoAuthInsertResult( HostID[] remotes , RmiContext rmiContext , AdoAuthResult resultData, AuthUserInfo userinfo)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.GG_NotifyAdoAuthInsertResult;
		__g_send.Write(__g_rmiID);
		EvvaTec.Marshaler.Write(__g_send, resultData);
		EvvaTec.Marshaler.Write(__g_send, userinfo);
		return RmiSend(remotes,rmiContext, __g_send, RmiName_GG_NotifyAdoAuthInsertResult, __g_rmiID); 
	}
	/// <summary>
	/// This call completes the trio with the same resultData, userinfo order. Changing the order in
	/// one of the three would make its layout differ from the other two.
	/// </summary>
	public bool GG_NotifyAdoAuthDeleteResult( HostID  remote , RmiContext rmiContext , AdoAuthResult resultData, AuthUserInfo userinfo)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.GG_NotifyAdoAuthDeleteResult;
		__g_send.Write(__g_rmiID);
		EvvaTec.Marshaler.Write(__g_send, resultData);
		EvvaTec.Marshaler.Write(__g_send, userinfo);
		HostID[] __g_remotes=new HostID[1];
		__g_remotes[0]=remote;
		return RmiSend(__g_remotes,rmiContext, __g_send, RmiName_GG_NotifyAdoAuthDeleteResult, __g_rmiID); 
	}
	public bool GG_NotifyAdoAuthDeleteResult( HostID[] remotes , RmiContext rmiContext , AdoAuthResult resultData, AuthUserInfo userinfo)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.GG_NotifyAdoAuthDeleteResult;
		__g_send.Write(__g_rmiID);
		EvvaTec.Marshaler.Write(__g_send, resultData);
		EvvaTec.Marshaler.Write(__g_send, userinfo);
		return RmiSend(remotes,rmiContext, __g_send, RmiName_GG_NotifyAdoAuthDeleteResult, __g_rmiID); 
	}
	/// <summary>
	/// Two strings are written in parameter order, fenretoPlayerID then gameToken. Because both are
	/// strings, a call site that swaps them still compiles but sends each in the other's place.
	/// </summary>
	public bool CG_RequestFenretoAuth( HostID  remote , RmiContext rmiContext , System.String fenretoPlayerID, System.String gameToken)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestFenretoAuth;
		__g_send.Write(__g_rmiID);
		Marshaler.Write(__g_send, fenretoPlayerID);
		// gameToken is written last, so it is the final field the receiver reads for this call.
		Marshaler.Write(__g_send, gameToken);
		HostID[] __g_remotes=new HostID[1];
		__g_remotes[0]=remote;
		return RmiSend(__g_remotes,rmiContext, __g_send, RmiName_CG_RequestFenretoAuth, __g_rmiID); 
	}
	public bool CG_RequestFenretoAuth( HostID[] remotes , RmiContext rmiContext , System.String fenretoPlayerID, System.String gameToken)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestFenretoAuth;
		__g_send.Write(__g_rmiID);
		Marshaler.Write(__g_send, fenretoPlayerID);
		Marshaler.Write(__g_send, gameToken);
		return RmiSend(remotes,rmiContext, __g_send, RmiName_CG_RequestFenretoAuth, __g_rmiID); 
	}
	/// <summary>
	/// One data object follows the ID. Its layout on the wire comes from EvvaTec.Marshaler's writer
	/// for BillingInitializeData.
	/// </summary>
	public bool CG_RequestBillingInitialize( HostID  remote , RmiContext rmiContext , BillingInitializeData initData)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestBillingInitialize;
		__g_send.Write(__g_rmiID);
		EvvaTec.Marshaler.Write(__g_send, initData);
		HostID[] __g_remotes=new HostID[1];
		__g_remotes[0]=remote;
		return RmiSend(__g_remotes,rmiContext, __g_send, RmiName_CG_RequestBillingInitialize, __g_rmiID); 
	}
	public bool CG_RequestBillingInitialize( HostID[] remotes , RmiContext rmiContext , BillingInitializeData initData)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestBillingInitialize;
		__g_send.Write(__g_rmiID);
		EvvaTec.Marshaler.Write(__g_send, initData);
		return RmiSend(remotes,rmiContext, __g_send, RmiName_CG_RequestBillingInitialize, __g_rmiID); 
	}
	/// <summary>
	/// This call has the same shape as CG_RequestBillingInitialize: one data object after the ID,
	/// written with EvvaTec.Marshaler.
	/// </summary>
	public bool CG_RequestBillingVerify( HostID  remote , RmiContext rmiContext , BillingVerifyData verifyData)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestBillingVerify;
		__g_send.Write(__g_rmiID);
		EvvaTec.Marshaler.Write(__g_send, verifyData);
		HostID[] __g_remotes=new HostID[1];
		__g_remotes[0]=remote;
		return RmiSend(__g_remotes,rmiContext, __g_send, RmiName_CG_RequestBillingVerify, __g_rmiID); 
	}
	public bool CG_RequestBillingVerify( HostID[] remotes , RmiContext rmiContext , BillingVerifyData verifyData)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestBillingVerify;
		__g_send.Write(__g_rmiID);
		EvvaTec.Marshaler.Write(__g_send, verifyData);
		return RmiSend(remotes,rmiContext, __g_send, RmiName_CG_RequestBillingVerify, __g_rmiID); 
	}
	/// <summary>
	/// Again a single data object follows the ID, so changing this payload means changing the
	/// CouponVerifyData type and its writer.
	/// </summary>
	public bool CG_RequestCouponVerify( HostID  remote , RmiContext rmiContext , CouponVerifyData couponData)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestCouponVerify;
		__g_send.Write(__g_rmiID);
		EvvaTec.Marshaler.Write(__g_send, couponData);
		HostID[] __g_remotes=new HostID[1];
		__g_remotes[0]=remote;
		return RmiSend(__g_remotes,rmiContext, __g_send, RmiName_CG_RequestCouponVerify, __g_rmiID); 
	}
	public bool CG_RequestCouponVerify( HostID[] remotes , RmiContext rmiContext , CouponVerifyData couponData)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestCouponVerify;
		__g_send.Write(__g_rmiID);
		EvvaTec.Marshaler.Write(__g_send, couponData);
		return RmiSend(remotes,rmiContext, __g_send, RmiName_CG_RequestCouponVerify, __g_rmiID); 
	}
	/// <summary>
	/// One string follows the ID. It uses the same Marshaler write as the fenretoPlayerID field in
	/// CG_RequestFenretoAuth and GG_NotifyAuthResult.
	/// </summary>
	public bool CG_RequestDropOut( HostID  remote , RmiContext rmiContext , System.String fenretoPlayerID)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestDropOut;
		__g_send.Write(__g_rmiID);
		Marshaler.Write(__g_send, fenretoPlayerID);
		HostID[] __g_remotes=new HostID[1];
		__g_remotes[0]=remote;
		return RmiSend(__g_remotes,rmiContext, __g_send, RmiName_CG_RequestDropOut, __g_rmiID); 
	}
	public bool CG_RequestDropOut( HostID[] remotes , RmiContext rmiContext , System.String fenretoPlayerID)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestDropOut;
		__g_send.Write(__g_rmiID);
		Marshaler.Write(__g_send, fenretoPlayerID);
		return RmiSend(remotes,rmiContext, __g_send, RmiName_CG_RequestDropOut, __g_rmiID); 
	}
	/// <summary>
	/// This call has no arguments, so the payload is the ID only.
	/// </summary>
	public bool CG_RequestLeftTopMenuStatus( HostID  remote , RmiContext rmiContext)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestLeftTopMenuStatus;
		__g_send.Write(__g_rmiID);
		HostID[] __g_remotes=new HostID[1];
		__g_remotes[0]=remote;
		return RmiSend(__g_remotes,rmiContext, __g_send, RmiName_CG_RequestLeftTopMenuStatus, __g_rmiID); 
	}
	public bool CG_RequestLeftTopMenuStatus( HostID[] remotes , RmiContext rmiContext)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestLeftTopMenuStatus;
		__g_send.Write(__g_rmiID);
		return RmiSend(remotes,rmiContext, __g_send, RmiName_CG_RequestLeftTopMenuStatus, __g_rmiID); 
	}
	/// <summary>
	/// Also argument-free. Its message differs from CG_RequestLeftTopMenuStatus only in the RmiID
	/// written.
	/// </summary>
	public bool CG_RequestGatherInfo( HostID  remote , RmiContext rmiContext)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestGatherInfo;
		__g_send.Write(__g_rmiID);
		HostID[] __g_remotes=new HostID[1];
		__g_remotes[0]=remote;
		return RmiSend(__g_remotes,rmiContext, __g_send, RmiName_CG_RequestGatherInfo, __g_rmiID); 
	}
	public bool CG_RequestGatherInfo( HostID[] remotes , RmiContext rmiContext)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestGatherInfo;
		__g_send.Write(__g_rmiID);
		return RmiSend(remotes,rmiContext, __g_send, RmiName_CG_RequestGatherInfo, __g_rmiID); 
	}
	/// <summary>
	/// The ItemType enum is the only argument after the ID.
	/// </summary>
	public bool CG_RequestGatherStart( HostID  remote , RmiContext rmiContext , ItemType type)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestGatherStart;
		__g_send.Write(__g_rmiID);
		// The enum is written with EvvaTec.Marshaler, like the other enum arguments in this class.
		EvvaTec.Marshaler.Write(__g_send, type);
		HostID[] __g_remotes=new HostID[1];
		__g_remotes[0]=remote;
		return RmiSend(__g_remotes,rmiContext, __g_send, RmiName_CG_RequestGatherStart, __g_rmiID); 
	}
	/// <summary>
	/// This array form produces the same bytes as the single-host overload, so switching between
	/// the two changes only which hosts receive the call.
	/// </summary>
	public bool CG_RequestGatherStart( HostID[] remotes , RmiContext rmiContext , ItemType type)
	{
		Message __g_send=new Message();
		__g_send.SimplePacketMode = core.IsSimplePacketMode();
		RmiID __g_rmiID = Common.CG_RequestGatherStart;
		__g_send.Write(__g_rmiID);
		EvvaTec.Marshaler.Write(__g_send, type);
		return RmiSend(remotes,rmiContext, __g_send, RmiName_CG_RequestGatherStart, __g_rmiID); 
	}
}

#endregion //Proxy


} //end of namespace
