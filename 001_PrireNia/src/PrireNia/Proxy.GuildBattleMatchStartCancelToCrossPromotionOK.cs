/*
 * Builds and sends outgoing remote calls over ProudNet: one public method per call name, each with
 * a single-host and a host-array overload. Every method makes a fresh Message, takes its
 * SimplePacketMode from core, writes the call's RmiID, then writes its arguments in parameter
 * order. It then hands the message, targets, context, name constant and ID to the inherited
 * RmiSend and returns that bool. Calls come in OK and Cancel pairs, and each Cancel carries only a
 * PacketError. The methods keep no state of their own: each message is built and handed off within
 * one call.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;
 

namespace PrireNia {
public partial class Proxy : Nettention.Proud.RmiProxy {
////////////////////////////////////////////////////////////////////////////////////////////////////
// RMIs

// CG_RequestGuildBattleMatchStartCancel Proxy implement
public bool CG_RequestGuildBattleMatchStartCancel(Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext, PacketError error)
{
	// The Message is local to this call and is handed off at the end, so two calls never share one
	// buffer, even when the same proxy sends several calls in a row.
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	// The mode is read from core on each call, so a change in core's setting applies to the next
	// message built here. It is assigned before any Write, the same order every method in this
	// file keeps.
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	// Each call name owns one ID, and both of its overloads use it. The IDs in this file run from
	// 17428 to 17449 in declaration order, so this first call gets 17428. The value must stay
	// equal to the one in the array overload below.
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17428;
	// The ID is written first, so it heads the payload ahead of every argument.
	__msg.Write(__rmiID);
	// In this file EvvaTec.Marshaler writes project types, lists and PacketError.
	// Nettention.Proud.Marshaler writes built-in types such as Int16, Int32, Int64, Boolean, Guid
	// and String.
	EvvaTec.Marshaler.Write(__msg, error);
	
	// The single-host overload wraps its target in a one-element array so it can share RmiSend
	// with the array overload; building this array is the only difference between the two.
	Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
	__sendTo[0]=(remote);
	
	// RmiSend gets the RMI name constant together with the ID, and its bool result is returned
	// unchanged, so callers see exactly what it reports.
	return RmiSend(__sendTo,rmiContext,__msg,RmiName_CG_RequestGuildBattleMatchStartCancel,__rmiID);
}

// CG_RequestGuildBattleMatchStartCancel Proxy implement
public bool CG_RequestGuildBattleMatchStartCancel(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext, PacketError error)
{
	// The array overload builds the same bytes as the single-host one above. It passes the
	// caller's array straight to RmiSend, with no copy or check here.
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17428;
	__msg.Write(__rmiID);
	EvvaTec.Marshaler.Write(__msg, error);
	
	// The message is built once, however many hosts the array holds.
	return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildBattleMatchStartCancel,__rmiID);
}

// CG_RequestGuildBattleMatchClearOK Proxy implement
public bool CG_RequestGuildBattleMatchClearOK(Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext, System.Int16 point)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	// 17429 follows the 17428 of the call above. In this file OK and Cancel calls alternate, so
	// each OK gets an odd ID and each Cancel an even one.
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17429;
	__msg.Write(__rmiID);
	// The point is an Int16, so it goes through the Proud marshaler. A caller holding an int must
	// narrow it first, and values outside -32768 to 32767 cannot be passed.
	Nettention.Proud.Marshaler.Write(__msg, point);
	
	Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
	__sendTo[0]=(remote);
	
	return RmiSend(__sendTo,rmiContext,__msg,RmiName_CG_RequestGuildBattleMatchClearOK,__rmiID);
}

// CG_RequestGuildBattleMatchClearOK Proxy implement
public bool CG_RequestGuildBattleMatchClearOK(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext, System.Int16 point)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17429;
	__msg.Write(__rmiID);
	// These writes must stay identical to the single-host overload, or the two ways of sending
	// this call would produce different layouts.
	Nettention.Proud.Marshaler.Write(__msg, point);
	
	return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildBattleMatchClearOK,__rmiID);
}

// CG_RequestGuildBattleMatchClearCancel Proxy implement
public bool CG_RequestGuildBattleMatchClearCancel(Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext, PacketError error)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17430;
	__msg.Write(__rmiID);
	// ClearCancel has the same shape as StartCancel, one PacketError after the ID. It differs only
	// in ID 17430 and in the name constant handed to RmiSend.
	EvvaTec.Marshaler.Write(__msg, error);
	
	Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
	__sendTo[0]=(remote);
	
	return RmiSend(__sendTo,rmiContext,__msg,RmiName_CG_RequestGuildBattleMatchClearCancel,__rmiID);
}

// CG_RequestGuildBattleMatchClearCancel Proxy implement
public bool CG_RequestGuildBattleMatchClearCancel(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext, PacketError error)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17430;
	__msg.Write(__rmiID);
	// The array form writes the same single PacketError under the same 17430.
	EvvaTec.Marshaler.Write(__msg, error);
	
	return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildBattleMatchClearCancel,__rmiID);
}

// CG_RequestGuildBattleContributeOK Proxy implement
public bool CG_RequestGuildBattleContributeOK(Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext, System.Guid guildUUID, System.Collections.Generic.List<GuildBattleMemberContributeData> memberList)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17431;
	__msg.Write(__rmiID);
	// The Guid is written before the member list, so a reader of this message must take the Guid
	// first and then the list.
	Nettention.Proud.Marshaler.Write(__msg, guildUUID);
	// The whole List<GuildBattleMemberContributeData> goes to EvvaTec.Marshaler in one call. How
	// the count and elements are laid out is left to that marshaler.
	EvvaTec.Marshaler.Write(__msg, memberList);
	
	Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
	__sendTo[0]=(remote);
	
	return RmiSend(__sendTo,rmiContext,__msg,RmiName_CG_RequestGuildBattleContributeOK,__rmiID);
}

// CG_RequestGuildBattleContributeOK Proxy implement
public bool CG_RequestGuildBattleContributeOK(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext, System.Guid guildUUID, System.Collections.Generic.List<GuildBattleMemberContributeData> memberList)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17431;
	__msg.Write(__rmiID);
	Nettention.Proud.Marshaler.Write(__msg, guildUUID);
	// This mirrors the single-host overload, Guid first and then the list, under the same ID
	// 17431.
	EvvaTec.Marshaler.Write(__msg, memberList);
	
	return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildBattleContributeOK,__rmiID);
}

// CG_RequestGuildBattleContributeCancel Proxy implement
public bool CG_RequestGuildBattleContributeCancel(Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext, PacketError error)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17432;
	__msg.Write(__rmiID);
	// This Cancel, like every Cancel here, carries only the PacketError, under ID 17432.
	EvvaTec.Marshaler.Write(__msg, error);
	
	Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
	__sendTo[0]=(remote);
	
	return RmiSend(__sendTo,rmiContext,__msg,RmiName_CG_RequestGuildBattleContributeCancel,__rmiID);
}

// CG_RequestGuildBattleContributeCancel Proxy implement
public bool CG_RequestGuildBattleContributeCancel(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext, PacketError error)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17432;
	__msg.Write(__rmiID);
	EvvaTec.Marshaler.Write(__msg, error);
	
	return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildBattleContributeCancel,__rmiID);
}

// CG_RequestGuildBattleJoinAcceptOK Proxy implement
public bool CG_RequestGuildBattleJoinAcceptOK(Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17433;
	// JoinAcceptOK takes no arguments, so nothing follows the ID and the payload is the ID alone.
	__msg.Write(__rmiID);
	
	Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
	__sendTo[0]=(remote);
	
	return RmiSend(__sendTo,rmiContext,__msg,RmiName_CG_RequestGuildBattleJoinAcceptOK,__rmiID);
}

// CG_RequestGuildBattleJoinAcceptOK Proxy implement
public bool CG_RequestGuildBattleJoinAcceptOK(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17433;
	// As in the single-host form, only the ID 17433 is written before RmiSend.
	__msg.Write(__rmiID);
	
	return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildBattleJoinAcceptOK,__rmiID);
}

// CG_RequestGuildBattleJoinAcceptCancel Proxy implement
public bool CG_RequestGuildBattleJoinAcceptCancel(Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext, PacketError error)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17434;
	__msg.Write(__rmiID);
	// The PacketError is written under 17434, the even partner of the 17433 used by JoinAcceptOK.
	EvvaTec.Marshaler.Write(__msg, error);
	
	Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
	__sendTo[0]=(remote);
	
	return RmiSend(__sendTo,rmiContext,__msg,RmiName_CG_RequestGuildBattleJoinAcceptCancel,__rmiID);
}

// CG_RequestGuildBattleJoinAcceptCancel Proxy implement
public bool CG_RequestGuildBattleJoinAcceptCancel(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext, PacketError error)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17434;
	__msg.Write(__rmiID);
	EvvaTec.Marshaler.Write(__msg, error);
	
	return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildBattleJoinAcceptCancel,__rmiID);
}

// CG_ReuqestChannelUserListOK Proxy implement
public bool CG_ReuqestChannelUserListOK(Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext, System.String fenretoPlayerID, System.Boolean findUser, System.String UserName, System.Int32 userExp)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17435;
	__msg.Write(__rmiID);
	// Four fields follow in parameter order: fenretoPlayerID, findUser, UserName and userExp, all
	// built-in types and all written through the Proud marshaler. The layout is ID 17435, a
	// string, a bool, a string, then an Int32.
	Nettention.Proud.Marshaler.Write(__msg, fenretoPlayerID);
	Nettention.Proud.Marshaler.Write(__msg, findUser);
	// The two strings sit on either side of the bool. Swapping fenretoPlayerID and UserName at a
	// call site still compiles, because both are String, so that order must be checked by eye.
	Nettention.Proud.Marshaler.Write(__msg, UserName);
	Nettention.Proud.Marshaler.Write(__msg, userExp);
	
	Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
	__sendTo[0]=(remote);
	
	return RmiSend(__sendTo,rmiContext,__msg,RmiName_CG_ReuqestChannelUserListOK,__rmiID);
}

// CG_ReuqestChannelUserListOK Proxy implement
public bool CG_ReuqestChannelUserListOK(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext, System.String fenretoPlayerID, System.Boolean findUser, System.String UserName, System.Int32 userExp)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17435;
	__msg.Write(__rmiID);
	// This repeats the four writes of the single-host overload in the same order, so both
	// overloads give one layout for 17435.
	Nettention.Proud.Marshaler.Write(__msg, fenretoPlayerID);
	Nettention.Proud.Marshaler.Write(__msg, findUser);
	Nettention.Proud.Marshaler.Write(__msg, UserName);
	Nettention.Proud.Marshaler.Write(__msg, userExp);
	
	return RmiSend(remotes,rmiContext,__msg,RmiName_CG_ReuqestChannelUserListOK,__rmiID);
}

// CG_ReuqestChannelUserListCancel Proxy implement
public bool CG_ReuqestChannelUserListCancel(Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext, PacketError error)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17436;
	__msg.Write(__rmiID);
	// The Cancel for the user list carries only its PacketError, under 17436.
	EvvaTec.Marshaler.Write(__msg, error);
	
	Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
	__sendTo[0]=(remote);
	
	return RmiSend(__sendTo,rmiContext,__msg,RmiName_CG_ReuqestChannelUserListCancel,__rmiID);
}

// CG_ReuqestChannelUserListCancel Proxy implement
public bool CG_ReuqestChannelUserListCancel(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext, PacketError error)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17436;
	__msg.Write(__rmiID);
	EvvaTec.Marshaler.Write(__msg, error);
	
	return RmiSend(remotes,rmiContext,__msg,RmiName_CG_ReuqestChannelUserListCancel,__rmiID);
}

// CG_RequestGuildBattleMatchStartDumyOK Proxy implement
public bool CG_RequestGuildBattleMatchStartDumyOK(Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<GuildBattleOpponentInfo> guildBattleOpponentInfoList)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17437;
	__msg.Write(__rmiID);
	// The opponent list is the only argument. It goes as-is to EvvaTec.Marshaler, with nothing
	// before it but the ID 17437.
	EvvaTec.Marshaler.Write(__msg, guildBattleOpponentInfoList);
	
	Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
	__sendTo[0]=(remote);
	
	return RmiSend(__sendTo,rmiContext,__msg,RmiName_CG_RequestGuildBattleMatchStartDumyOK,__rmiID);
}

// CG_RequestGuildBattleMatchStartDumyOK Proxy implement
public bool CG_RequestGuildBattleMatchStartDumyOK(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<GuildBattleOpponentInfo> guildBattleOpponentInfoList)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17437;
	__msg.Write(__rmiID);
	// This is the same single list write as the single-host overload, under the same ID.
	EvvaTec.Marshaler.Write(__msg, guildBattleOpponentInfoList);
	
	return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildBattleMatchStartDumyOK,__rmiID);
}

// CG_RequestGuildBattleMatchStartDumyCancel Proxy implement
public bool CG_RequestGuildBattleMatchStartDumyCancel(Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext, PacketError error)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17438;
	__msg.Write(__rmiID);
	// The Cancel partner of 17437 uses 17438 and carries only the PacketError.
	EvvaTec.Marshaler.Write(__msg, error);
	
	Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
	__sendTo[0]=(remote);
	
	return RmiSend(__sendTo,rmiContext,__msg,RmiName_CG_RequestGuildBattleMatchStartDumyCancel,__rmiID);
}

// CG_RequestGuildBattleMatchStartDumyCancel Proxy implement
public bool CG_RequestGuildBattleMatchStartDumyCancel(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext, PacketError error)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17438;
	__msg.Write(__rmiID);
	EvvaTec.Marshaler.Write(__msg, error);
	
	return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildBattleMatchStartDumyCancel,__rmiID);
}

// CG_RequestOwnInfiniteTowerInfoOK Proxy implement
public bool CG_RequestOwnInfiniteTowerInfoOK(Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext, InfiniteTowerStageInfo info, StaminaInfo staminaInfo)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17439;
	__msg.Write(__rmiID);
	// info and then staminaInfo are both project types, so both go through EvvaTec.Marshaler. The
	// layout is ID 17439, info, staminaInfo.
	EvvaTec.Marshaler.Write(__msg, info);
	EvvaTec.Marshaler.Write(__msg, staminaInfo);
	
	Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
	__sendTo[0]=(remote);
	
	return RmiSend(__sendTo,rmiContext,__msg,RmiName_CG_RequestOwnInfiniteTowerInfoOK,__rmiID);
}

// CG_RequestOwnInfiniteTowerInfoOK Proxy implement
public bool CG_RequestOwnInfiniteTowerInfoOK(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext, InfiniteTowerStageInfo info, StaminaInfo staminaInfo)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17439;
	__msg.Write(__rmiID);
	// This keeps the info-then-staminaInfo order of the single-host overload.
	EvvaTec.Marshaler.Write(__msg, info);
	EvvaTec.Marshaler.Write(__msg, staminaInfo);
	
	return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestOwnInfiniteTowerInfoOK,__rmiID);
}

// CG_RequestOwnInfiniteTowerInfoCancel Proxy implement
public bool CG_RequestOwnInfiniteTowerInfoCancel(Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext, PacketError error)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17440;
	__msg.Write(__rmiID);
	// Cancel under 17440, with a PacketError as the only field.
	EvvaTec.Marshaler.Write(__msg, error);
	
	Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
	__sendTo[0]=(remote);
	
	return RmiSend(__sendTo,rmiContext,__msg,RmiName_CG_RequestOwnInfiniteTowerInfoCancel,__rmiID);
}

// CG_RequestOwnInfiniteTowerInfoCancel Proxy implement
public bool CG_RequestOwnInfiniteTowerInfoCancel(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext, PacketError error)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17440;
	__msg.Write(__rmiID);
	EvvaTec.Marshaler.Write(__msg, error);
	
	return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestOwnInfiniteTowerInfoCancel,__rmiID);
}

// CG_RequestInfiniteTowerStartOK Proxy implement
public bool CG_RequestInfiniteTowerStartOK(Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext, InfiniteTowerProperty prop, System.Int16 stage, StaminaInfo staminaInfo)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17441;
	__msg.Write(__rmiID);
	// The marshalers alternate here. prop and staminaInfo go through EvvaTec, while the Int16
	// stage between them goes through Proud, so the layout is ID 17441, prop, stage, staminaInfo.
	EvvaTec.Marshaler.Write(__msg, prop);
	// stage is an Int16, so the same -32768 to 32767 range as the point argument above applies.
	Nettention.Proud.Marshaler.Write(__msg, stage);
	EvvaTec.Marshaler.Write(__msg, staminaInfo);
	
	Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
	__sendTo[0]=(remote);
	
	return RmiSend(__sendTo,rmiContext,__msg,RmiName_CG_RequestInfiniteTowerStartOK,__rmiID);
}

// CG_RequestInfiniteTowerStartOK Proxy implement
public bool CG_RequestInfiniteTowerStartOK(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext, InfiniteTowerProperty prop, System.Int16 stage, StaminaInfo staminaInfo)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17441;
	__msg.Write(__rmiID);
	// These are the same three writes in the same order as the single-host overload.
	EvvaTec.Marshaler.Write(__msg, prop);
	Nettention.Proud.Marshaler.Write(__msg, stage);
	EvvaTec.Marshaler.Write(__msg, staminaInfo);
	
	return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestInfiniteTowerStartOK,__rmiID);
}

// CG_RequestInfiniteTowerStartCancel Proxy implement
public bool CG_RequestInfiniteTowerStartCancel(Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext, PacketError error)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17442;
	__msg.Write(__rmiID);
	// Cancel under 17442, with a PacketError as the only field.
	EvvaTec.Marshaler.Write(__msg, error);
	
	Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
	__sendTo[0]=(remote);
	
	return RmiSend(__sendTo,rmiContext,__msg,RmiName_CG_RequestInfiniteTowerStartCancel,__rmiID);
}

// CG_RequestInfiniteTowerStartCancel Proxy implement
public bool CG_RequestInfiniteTowerStartCancel(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext, PacketError error)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17442;
	__msg.Write(__rmiID);
	EvvaTec.Marshaler.Write(__msg, error);
	
	return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestInfiniteTowerStartCancel,__rmiID);
}

// CG_RequestInfiniteTowerClearOK Proxy implement
public bool CG_RequestInfiniteTowerClearOK(Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext, InfiniteTowerStageClearInfo clearInfo)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17443;
	__msg.Write(__rmiID);
	// clearInfo is the only argument after ID 17443, written by EvvaTec.Marshaler.
	EvvaTec.Marshaler.Write(__msg, clearInfo);
	
	Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
	__sendTo[0]=(remote);
	
	return RmiSend(__sendTo,rmiContext,__msg,RmiName_CG_RequestInfiniteTowerClearOK,__rmiID);
}

// CG_RequestInfiniteTowerClearOK Proxy implement
public bool CG_RequestInfiniteTowerClearOK(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext, InfiniteTowerStageClearInfo clearInfo)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17443;
	__msg.Write(__rmiID);
	EvvaTec.Marshaler.Write(__msg, clearInfo);
	
	return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestInfiniteTowerClearOK,__rmiID);
}

// CG_RequestInfiniteTowerClearCancel Proxy implement
public bool CG_RequestInfiniteTowerClearCancel(Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext, PacketError error)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17444;
	__msg.Write(__rmiID);
	// Cancel under 17444, with a PacketError as the only field.
	EvvaTec.Marshaler.Write(__msg, error);
	
	Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
	__sendTo[0]=(remote);
	
	return RmiSend(__sendTo,rmiContext,__msg,RmiName_CG_RequestInfiniteTowerClearCancel,__rmiID);
}

// CG_RequestInfiniteTowerClearCancel Proxy implement
public bool CG_RequestInfiniteTowerClearCancel(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext, PacketError error)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17444;
	__msg.Write(__rmiID);
	EvvaTec.Marshaler.Write(__msg, error);
	
	return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestInfiniteTowerClearCancel,__rmiID);
}

// CG_RequestRouletteInfoOK Proxy implement
public bool CG_RequestRouletteInfoOK(Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext, RouletteInfo rouletteInfo)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17445;
	__msg.Write(__rmiID);
	// rouletteInfo is the only argument after ID 17445. The same RouletteInfo type also appears in
	// the middle of the RoulettePlayOK payload below.
	EvvaTec.Marshaler.Write(__msg, rouletteInfo);
	
	Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
	__sendTo[0]=(remote);
	
	return RmiSend(__sendTo,rmiContext,__msg,RmiName_CG_RequestRouletteInfoOK,__rmiID);
}

// CG_RequestRouletteInfoOK Proxy implement
public bool CG_RequestRouletteInfoOK(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext, RouletteInfo rouletteInfo)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17445;
	__msg.Write(__rmiID);
	EvvaTec.Marshaler.Write(__msg, rouletteInfo);
	
	return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestRouletteInfoOK,__rmiID);
}

// CG_RequestRouletteInfoCancel Proxy implement
public bool CG_RequestRouletteInfoCancel(Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext, PacketError error)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17446;
	__msg.Write(__rmiID);
	// Cancel under 17446, with a PacketError as the only field.
	EvvaTec.Marshaler.Write(__msg, error);
	
	Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
	__sendTo[0]=(remote);
	
	return RmiSend(__sendTo,rmiContext,__msg,RmiName_CG_RequestRouletteInfoCancel,__rmiID);
}

// CG_RequestRouletteInfoCancel Proxy implement
public bool CG_RequestRouletteInfoCancel(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext, PacketError error)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17446;
	__msg.Write(__rmiID);
	EvvaTec.Marshaler.Write(__msg, error);
	
	return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestRouletteInfoCancel,__rmiID);
}

// CG_RequestRoulettePlayOK Proxy implement
public bool CG_RequestRoulettePlayOK(Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext, System.Int16 rouletteSeq, RouletteInfo rouletteInfo, System.Int64 ownGold)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17447;
	__msg.Write(__rmiID);
	// The order is rouletteSeq (Int16), rouletteInfo and ownGold (Int64), so the layout is ID
	// 17447, then 2-byte-type, project-type and 8-byte-type fields.
	Nettention.Proud.Marshaler.Write(__msg, rouletteSeq);
	EvvaTec.Marshaler.Write(__msg, rouletteInfo);
	// ownGold is an Int64, so a value such as 3,000,000,000, above the Int32 limit of
	// 2,147,483,647, is written without narrowing.
	Nettention.Proud.Marshaler.Write(__msg, ownGold);
	
	Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
	__sendTo[0]=(remote);
	
	return RmiSend(__sendTo,rmiContext,__msg,RmiName_CG_RequestRoulettePlayOK,__rmiID);
}

// CG_RequestRoulettePlayOK Proxy implement
public bool CG_RequestRoulettePlayOK(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext, System.Int16 rouletteSeq, RouletteInfo rouletteInfo, System.Int64 ownGold)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17447;
	__msg.Write(__rmiID);
	// This repeats the seq, info, gold order of the single-host overload so that both overloads
	// match.
	Nettention.Proud.Marshaler.Write(__msg, rouletteSeq);
	EvvaTec.Marshaler.Write(__msg, rouletteInfo);
	Nettention.Proud.Marshaler.Write(__msg, ownGold);
	
	return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestRoulettePlayOK,__rmiID);
}

// CG_RequestRoulettePlayCancel Proxy implement
public bool CG_RequestRoulettePlayCancel(Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext, PacketError error)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17448;
	__msg.Write(__rmiID);
	// Cancel under 17448, with a PacketError as the only field.
	EvvaTec.Marshaler.Write(__msg, error);
	
	Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
	__sendTo[0]=(remote);
	
	return RmiSend(__sendTo,rmiContext,__msg,RmiName_CG_RequestRoulettePlayCancel,__rmiID);
}

// CG_RequestRoulettePlayCancel Proxy implement
public bool CG_RequestRoulettePlayCancel(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext, PacketError error)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17448;
	__msg.Write(__rmiID);
	EvvaTec.Marshaler.Write(__msg, error);
	
	return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestRoulettePlayCancel,__rmiID);
}

// CG_RequestCrossPromotionOK Proxy implement
public bool CG_RequestCrossPromotionOK(Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext, System.String targetPID, System.String achievementCode)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	// 17449 is the highest ID in this file and belongs to its last call.
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17449;
	__msg.Write(__rmiID);
	// targetPID comes before achievementCode, and both are strings written by the Proud marshaler.
	// Swapping them at a call site still compiles, so the order rests on the caller.
	Nettention.Proud.Marshaler.Write(__msg, targetPID);
	Nettention.Proud.Marshaler.Write(__msg, achievementCode);
	
	Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
	__sendTo[0]=(remote);
	
	return RmiSend(__sendTo,rmiContext,__msg,RmiName_CG_RequestCrossPromotionOK,__rmiID);
}

// CG_RequestCrossPromotionOK Proxy implement
public bool CG_RequestCrossPromotionOK(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext, System.String targetPID, System.String achievementCode)
{
	Nettention.Proud.Message __msg = new Nettention.Proud.Message();
	__msg.SimplePacketMode = core.IsSimplePacketMode();
	Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17449;
	__msg.Write(__rmiID);
	// This has the same two string writes in the same order as the single-host overload.
	Nettention.Proud.Marshaler.Write(__msg, targetPID);
	Nettention.Proud.Marshaler.Write(__msg, achievementCode);
	
	// Like every array overload in this file, this returns RmiSend's result for the array the
	// caller supplied.
	return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestCrossPromotionOK,__rmiID);
} 
}
}
