/*
 * Serializes call arguments into Nettention.Proud messages and sends each one to one or more
 * hosts, with one method per message ID from 17168 through 17190. Every method builds a new
 * Message, copies the core's simple-packet setting onto it, writes the RmiID first and then each
 * argument in parameter order, and returns whatever RmiSend returns for that message, ID and name
 * constant. Most IDs have two overloads. One takes a single HostID and wraps it in a one-element
 * array; the other takes an array and passes it through unchanged. PacketError, enums, info
 * objects and lists are written through EvvaTec.Marshaler, while int, long, short and Guid values
 * are written through the unqualified Marshaler.
 */
using System;
using Nettention.Proud;

namespace PrireNia
{
// For C++ class name clash avoidance, we needs a namespace, but C# does not require so.
// Generated implementation of the proxy stub interface of the RMI.
// callerside -> RMI proxy -> Nettention.Proud.NetClient.Send -> RMI stub -> callee implementation.
public partial class Proxy : Nettention.Proud.RmiProxy
{
	// Declaration comes from RMI proxy transformation.
	///(1) CG_RequestArenaMatchRecordListCancel  결투[17168]
	/// @param1 error 에러
	/// @return 
	public bool CG_RequestArenaMatchRecordListCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,PacketError error)
	{
		// Each call builds its own Message, so bytes written by one send never leak into another,
		// and the caller does not need to reset anything between calls.
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		// The setting is copied before anything is written, and it is read from core on every call
		// rather than cached. A change to the core's mode therefore takes effect on the next
		// message built here.
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		// The ID is a literal repeated in each overload of a method. Renumbering one message means
		// changing both overloads together, or the two forms would send different IDs for the same
		// call.
		RmiID __rmiID=(RmiID)17168;
		// The ID is written ahead of every argument, so it leads the payload. It is also passed
		// separately to RmiSend as the last argument, so the two values must stay identical.
		__msg.Write(__rmiID);
		// The error value goes through EvvaTec.Marshaler rather than the plain Marshaler used for
		// ints. Its wire form is therefore whatever that marshaler's PacketError overload
		// produces.
		EvvaTec.Marshaler.Write(__msg,error);
		// The boolean from RmiSend is returned as-is. The name constant passed here is the one
		// paired with this ID, and each method in this file uses the constant named after itself.
		return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestArenaMatchRecordListCancel, __rmiID);
	}
	///(2) CG_RequestArenaResetPlayableTimeOK  결투[17169]
	/// @param1 remainSecToPlay 남은 시간(초)
	/// @param2 ownJewel 보유 보석
	/// @return 
	public bool CG_RequestArenaResetPlayableTimeOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int remainSecToPlay,int ownJewel)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17169;
		__msg.Write(__rmiID);
		// Arguments are written in parameter order, and a reader has to consume them in the same
		// order. For example, remainSecToPlay 120 and ownJewel 50 give a payload of ID 17169, then
		// 120, then 50. Swapping these two Write calls would make the reader see 50 seconds and
		// 120 jewels.
		Marshaler.Write(__msg,remainSecToPlay);
		Marshaler.Write(__msg,ownJewel);
		// The single-host form is the array form with length one. For example, remote h becomes
		// the array [h], and from here on the call follows the same path as the array overload.
		Nettention.Proud.HostID[] __remotes=new Nettention.Proud.HostID[1];
		__remotes[0]=remote;
		return RmiSend(__remotes,rmiContext,__msg, RmiName_CG_RequestArenaResetPlayableTimeOK, __rmiID);
	}
	/// <summary>
	/// The remotes array reference is handed directly to RmiSend without being copied or checked in
	/// this method. Whatever it contains, including an empty array or null, is decided by RmiSend.
	/// </summary>
	public bool CG_RequestArenaResetPlayableTimeOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,int remainSecToPlay,int ownJewel)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17169;
		__msg.Write(__rmiID);
		// The body repeats the single-host overload line for line apart from the array wrapping.
		// Any change to the payload layout has to be made in both overloads, or the two forms
		// would put different bytes on the wire.
		Marshaler.Write(__msg,remainSecToPlay);
		Marshaler.Write(__msg,ownJewel);
		return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestArenaResetPlayableTimeOK, __rmiID);
	}
	///(3) CG_RequestArenaResetPlayableTimeCancel  결투[17170]
	/// @param1 error 에러
	/// @return 
	public bool CG_RequestArenaResetPlayableTimeCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,PacketError error)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17170;
		__msg.Write(__rmiID);
		// The error is encoded exactly as in the 17168 message, so both cancel messages share one
		// payload shape and differ only in their ID.
		EvvaTec.Marshaler.Write(__msg,error);
		Nettention.Proud.HostID[] __remotes=new Nettention.Proud.HostID[1];
		// Index 0 is the only slot in this array, so the message is addressed to exactly the one
		// host passed in.
		__remotes[0]=remote;
		return RmiSend(__remotes,rmiContext,__msg, RmiName_CG_RequestArenaResetPlayableTimeCancel, __rmiID);
	}
	/// <summary>
	/// The array overload skips the wrapping step but otherwise builds the same bytes as the
	/// single-host overload above.
	/// </summary>
	public bool CG_RequestArenaResetPlayableTimeCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,PacketError error)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17170;
		__msg.Write(__rmiID);
		EvvaTec.Marshaler.Write(__msg,error);
		return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestArenaResetPlayableTimeCancel, __rmiID);
	}
	///(4) CG_RequestArenaPlayCountRefillOK  결투[17171]
	/// @param1 remainPlayCount 남은 플레이 횟수
	/// @param2 ownJewel 보유 보석
	/// @return 
	public bool CG_RequestArenaPlayCountRefillOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,int remainPlayCount,int ownJewel)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17171;
		__msg.Write(__rmiID);
		// This payload has the same shape as 17169: two ints in parameter order, with only the ID
		// telling them apart. For example, remainPlayCount 3 and ownJewel 40 produce ID 17171,
		// then 3, then 40.
		Marshaler.Write(__msg,remainPlayCount);
		Marshaler.Write(__msg,ownJewel);
		Nettention.Proud.HostID[] __remotes=new Nettention.Proud.HostID[1];
		__remotes[0]=remote;
		return RmiSend(__remotes,rmiContext,__msg, RmiName_CG_RequestArenaPlayCountRefillOK, __rmiID);
	}
	/// <summary>
	/// Same layout as the single-host form, sent to every host in the given array in one RmiSend
	/// call.
	/// </summary>
	public bool CG_RequestArenaPlayCountRefillOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,int remainPlayCount,int ownJewel)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17171;
		__msg.Write(__rmiID);
		Marshaler.Write(__msg,remainPlayCount);
		Marshaler.Write(__msg,ownJewel);
		return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestArenaPlayCountRefillOK, __rmiID);
	}
	///(5) CG_RequestArenaPlayCountRefillCancel  결투[17172]
	/// @param1 error 에러
	/// @return 
	public bool CG_RequestArenaPlayCountRefillCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,PacketError error)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17172;
		__msg.Write(__rmiID);
		// The cancel messages in this file all write a single PacketError after the ID, so the
		// same write path serves all of them.
		EvvaTec.Marshaler.Write(__msg,error);
		Nettention.Proud.HostID[] __remotes=new Nettention.Proud.HostID[1];
		__remotes[0]=remote;
		return RmiSend(__remotes,rmiContext,__msg, RmiName_CG_RequestArenaPlayCountRefillCancel, __rmiID);
	}
	public bool CG_RequestArenaPlayCountRefillCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,PacketError error)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17172;
		__msg.Write(__rmiID);
		EvvaTec.Marshaler.Write(__msg,error);
		return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestArenaPlayCountRefillCancel, __rmiID);
	}
	///(6) CG_RequestArenaOpponentDetailInfoOK  결투[17173]
	/// @param1 oppInfo 결투 상대
	/// @return 
	public bool CG_RequestArenaOpponentDetailInfoOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,OpponentInfo oppInfo)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17173;
		__msg.Write(__rmiID);
		// The whole OpponentInfo object is written in one call, and its field order on the wire is
		// set by EvvaTec.Marshaler's overload for that type, not by this method.
		EvvaTec.Marshaler.Write(__msg,oppInfo);
		Nettention.Proud.HostID[] __remotes=new Nettention.Proud.HostID[1];
		__remotes[0]=remote;
		return RmiSend(__remotes,rmiContext,__msg, RmiName_CG_RequestArenaOpponentDetailInfoOK, __rmiID);
	}
	/// <summary>
	/// The array overload sends the same OpponentInfo payload to several hosts through one RmiSend
	/// call, not one call per host.
	/// </summary>
	public bool CG_RequestArenaOpponentDetailInfoOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,OpponentInfo oppInfo)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17173;
		__msg.Write(__rmiID);
		EvvaTec.Marshaler.Write(__msg,oppInfo);
		return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestArenaOpponentDetailInfoOK, __rmiID);
	}
	///(7) CG_RequestArenaOpponentDetailInfoCancel  결투[17174]
	/// @param1 error 에러
	/// @return 
	public bool CG_RequestArenaOpponentDetailInfoCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,PacketError error)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17174;
		__msg.Write(__rmiID);
		EvvaTec.Marshaler.Write(__msg,error);
		Nettention.Proud.HostID[] __remotes=new Nettention.Proud.HostID[1];
		__remotes[0]=remote;
		return RmiSend(__remotes,rmiContext,__msg, RmiName_CG_RequestArenaOpponentDetailInfoCancel, __rmiID);
	}
	public bool CG_RequestArenaOpponentDetailInfoCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,PacketError error)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17174;
		__msg.Write(__rmiID);
		EvvaTec.Marshaler.Write(__msg,error);
		return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestArenaOpponentDetailInfoCancel, __rmiID);
	}
	///(8) CG_RequestOwnRankOK  결투[17175]
	/// @param1 currentLeague 현재 리그
	/// @param2 currentLeagueRating 현재 리그 등급
	/// @param3 rankingPoint 전체 랭커 점수
	/// @param4 resettime 초기화 남은 시간
	/// @return 
	public bool CG_RequestOwnRankOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,LeagueType currentLeague, LeagueRating currentLeagueRating, int rankingPoint,int resettime)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17175;
		__msg.Write(__rmiID);
		// The league type and rating enums go through EvvaTec.Marshaler rather than being cast to
		// int. Their encoded width and form come from that marshaler's overloads.
		EvvaTec.Marshaler.Write(__msg,currentLeague);
		EvvaTec.Marshaler.Write(__msg,currentLeagueRating);
		// The four values follow a fixed order: league, rating, rankingPoint, resettime. For
		// example, rankingPoint 1500 and resettime 3600 come after the two enums, in that order,
		// so a reader taking the ints first would misread the enums.
		Marshaler.Write(__msg,rankingPoint);
		Marshaler.Write(__msg,resettime);
		Nettention.Proud.HostID[] __remotes=new Nettention.Proud.HostID[1];
		__remotes[0]=remote;
		return RmiSend(__remotes,rmiContext,__msg, RmiName_CG_RequestOwnRankOK, __rmiID);
	}
	/// <summary>
	/// This overload writes the same four fields in the same order as the single-host version and
	/// then sends to the whole array.
	/// </summary>
	public bool CG_RequestOwnRankOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,LeagueType currentLeague, LeagueRating currentLeagueRating, int rankingPoint,int resettime)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17175;
		__msg.Write(__rmiID);
		EvvaTec.Marshaler.Write(__msg,currentLeague);
		EvvaTec.Marshaler.Write(__msg,currentLeagueRating);
		Marshaler.Write(__msg,rankingPoint);
		Marshaler.Write(__msg,resettime);
		return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestOwnRankOK, __rmiID);
	}
	///(9) CG_RequestOwnRankCancel  결투[17176]
	/// @param1 error 에러
	/// @return 
	public bool CG_RequestOwnRankCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,PacketError error)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17176;
		__msg.Write(__rmiID);
		EvvaTec.Marshaler.Write(__msg,error);
		Nettention.Proud.HostID[] __remotes=new Nettention.Proud.HostID[1];
		__remotes[0]=remote;
		return RmiSend(__remotes,rmiContext,__msg, RmiName_CG_RequestOwnRankCancel, __rmiID);
	}
	public bool CG_RequestOwnRankCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,PacketError error)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17176;
		__msg.Write(__rmiID);
		EvvaTec.Marshaler.Write(__msg,error);
		return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestOwnRankCancel, __rmiID);
	}
	///(10) CG_RequestOwnLeagueRankOK  결투[17177]
	/// @param1 leagueRankerList 리그 랭커 리스트
	/// @return 
	public bool CG_RequestOwnLeagueRankOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<RankerInfo> leagueRankerList)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17177;
		__msg.Write(__rmiID);
		// The entire list is handed to EvvaTec.Marshaler in one call. How element count and
		// elements are laid out is set by its List<RankerInfo> overload.
		EvvaTec.Marshaler.Write(__msg,leagueRankerList);
		Nettention.Proud.HostID[] __remotes=new Nettention.Proud.HostID[1];
		__remotes[0]=remote;
		return RmiSend(__remotes,rmiContext,__msg, RmiName_CG_RequestOwnLeagueRankOK, __rmiID);
	}
	public bool CG_RequestOwnLeagueRankOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<RankerInfo> leagueRankerList)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17177;
		__msg.Write(__rmiID);
		// This keeps the list layout identical to the single-host overload above, so both forms of
		// 17177 carry the same bytes.
		EvvaTec.Marshaler.Write(__msg,leagueRankerList);
		return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestOwnLeagueRankOK, __rmiID);
	}
	///(11) CG_RequestOwnLeagueRankCancel  결투[17178]
	/// @param1 error 에러
	/// @return 
	public bool CG_RequestOwnLeagueRankCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,PacketError error)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17178;
		__msg.Write(__rmiID);
		EvvaTec.Marshaler.Write(__msg,error);
		Nettention.Proud.HostID[] __remotes=new Nettention.Proud.HostID[1];
		__remotes[0]=remote;
		return RmiSend(__remotes,rmiContext,__msg, RmiName_CG_RequestOwnLeagueRankCancel, __rmiID);
	}
	public bool CG_RequestOwnLeagueRankCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,PacketError error)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17178;
		__msg.Write(__rmiID);
		EvvaTec.Marshaler.Write(__msg,error);
		return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestOwnLeagueRankCancel, __rmiID);
	}
	///(12) CG_RequestRandomOpponentOK  결투[17179]
	/// @param1 oppInfo 결투 상대
	/// @param2 gold 보유 골드
	/// @return 
	public bool CG_RequestRandomOpponentOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,OpponentInfo oppInfo, long gold)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17179;
		__msg.Write(__rmiID);
		// OpponentInfo is written before gold. A reader must take the object first and then the
		// 64-bit value.
		EvvaTec.Marshaler.Write(__msg,oppInfo);
		// Gold is a long, so overload resolution picks the 64-bit write by static type. Changing
		// the parameter to int would silently change the encoded field width.
		Marshaler.Write(__msg,gold);
		Nettention.Proud.HostID[] __remotes=new Nettention.Proud.HostID[1];
		__remotes[0]=remote;
		return RmiSend(__remotes,rmiContext,__msg, RmiName_CG_RequestRandomOpponentOK, __rmiID);
	}
	public bool CG_RequestRandomOpponentOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,OpponentInfo oppInfo, long gold)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17179;
		__msg.Write(__rmiID);
		EvvaTec.Marshaler.Write(__msg,oppInfo);
		Marshaler.Write(__msg,gold);
		return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestRandomOpponentOK, __rmiID);
	}
	///(13) CG_RequestRandomOpponentCancel  결투[17180]
	/// @param1 error 에러
	/// @return 
	public bool CG_RequestRandomOpponentCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,PacketError error)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17180;
		__msg.Write(__rmiID);
		EvvaTec.Marshaler.Write(__msg,error);
		Nettention.Proud.HostID[] __remotes=new Nettention.Proud.HostID[1];
		__remotes[0]=remote;
		return RmiSend(__remotes,rmiContext,__msg, RmiName_CG_RequestRandomOpponentCancel, __rmiID);
	}
	public bool CG_RequestRandomOpponentCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,PacketError error)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17180;
		__msg.Write(__rmiID);
		EvvaTec.Marshaler.Write(__msg,error);
		return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestRandomOpponentCancel, __rmiID);
	}
	///(14) CG_RequestPvpHistoryOK  결투[17181]
	/// @param1 pvpHistoryInfoList PVP 히스토리 리스트
	/// @return 
	public bool CG_RequestPvpHistoryOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<PvpHistoryInfo> pvpHistoryInfoList)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17181;
		__msg.Write(__rmiID);
		// The history list is written whole, and element encoding is left to EvvaTec.Marshaler's
		// List<PvpHistoryInfo> overload.
		EvvaTec.Marshaler.Write(__msg,pvpHistoryInfoList);
		Nettention.Proud.HostID[] __remotes=new Nettention.Proud.HostID[1];
		__remotes[0]=remote;
		return RmiSend(__remotes,rmiContext,__msg, RmiName_CG_RequestPvpHistoryOK, __rmiID);
	}
	public bool CG_RequestPvpHistoryOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<PvpHistoryInfo> pvpHistoryInfoList)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17181;
		__msg.Write(__rmiID);
		EvvaTec.Marshaler.Write(__msg,pvpHistoryInfoList);
		return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestPvpHistoryOK, __rmiID);
	}
	///(15) CG_RequestPvpHistoryCancel  결투[17182]
	/// @param1 error 에러
	/// @return 
	public bool CG_RequestPvpHistoryCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,PacketError error)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17182;
		__msg.Write(__rmiID);
		EvvaTec.Marshaler.Write(__msg,error);
		Nettention.Proud.HostID[] __remotes=new Nettention.Proud.HostID[1];
		__remotes[0]=remote;
		return RmiSend(__remotes,rmiContext,__msg, RmiName_CG_RequestPvpHistoryCancel, __rmiID);
	}
	public bool CG_RequestPvpHistoryCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,PacketError error)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17182;
		__msg.Write(__rmiID);
		EvvaTec.Marshaler.Write(__msg,error);
		return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestPvpHistoryCancel, __rmiID);
	}
	///(16) CG_RequestLeagueJoinOK  결투[17183]
	/// @return 
	public bool CG_RequestLeagueJoinOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17183;
		// This message has no arguments, so the payload is only the ID. Its meaning comes entirely
		// from 17183 itself.
		__msg.Write(__rmiID);
		Nettention.Proud.HostID[] __remotes=new Nettention.Proud.HostID[1];
		__remotes[0]=remote;
		return RmiSend(__remotes,rmiContext,__msg, RmiName_CG_RequestLeagueJoinOK, __rmiID);
	}
	/// <summary>
	/// With no arguments, the array overload differs from the single-host one only in how
	/// recipients are supplied.
	/// </summary>
	public bool CG_RequestLeagueJoinOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17183;
		__msg.Write(__rmiID);
		return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestLeagueJoinOK, __rmiID);
	}
	///(17) CG_RequestLeagueJoinCancel  결투[17184]
	/// @param1 error 에러
	/// @return 
	public bool CG_RequestLeagueJoinCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,PacketError error)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17184;
		__msg.Write(__rmiID);
		// The error is written with the same single-field shape as the other cancel messages,
		// after the ID.
		EvvaTec.Marshaler.Write(__msg,error);
		Nettention.Proud.HostID[] __remotes=new Nettention.Proud.HostID[1];
		__remotes[0]=remote;
		return RmiSend(__remotes,rmiContext,__msg, RmiName_CG_RequestLeagueJoinCancel, __rmiID);
	}
	public bool CG_RequestLeagueJoinCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,PacketError error)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17184;
		__msg.Write(__rmiID);
		EvvaTec.Marshaler.Write(__msg,error);
		return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestLeagueJoinCancel, __rmiID);
	}
	///(18) CG_RequestOwnGameTowerListOK  결투[17185]
	/// @param1 unitList 강화가능 미사용 타워 리스트
	/// @param2 towerLimitCount 타워 제한 갯수
	/// @return 
	public bool CG_RequestOwnGameTowerListOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<GameTowerInfo> unitList,short towerLimitCount)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17185;
		__msg.Write(__rmiID);
		// The tower list comes first and the limit second. For example, a two-element list with
		// towerLimitCount 5 produces ID 17185, then the encoded list, then 5.
		EvvaTec.Marshaler.Write(__msg,unitList);
		// towerLimitCount is a short, so the short overload is chosen by static type. Widening the
		// parameter would change the field size on the wire.
		Marshaler.Write(__msg,towerLimitCount);
		Nettention.Proud.HostID[] __remotes=new Nettention.Proud.HostID[1];
		__remotes[0]=remote;
		return RmiSend(__remotes,rmiContext,__msg, RmiName_CG_RequestOwnGameTowerListOK, __rmiID);
	}
	public bool CG_RequestOwnGameTowerListOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<GameTowerInfo> unitList,short towerLimitCount)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17185;
		__msg.Write(__rmiID);
		// Same list-then-short order as the single-host overload, which keeps both forms of 17185
		// readable in one way.
		EvvaTec.Marshaler.Write(__msg,unitList);
		Marshaler.Write(__msg,towerLimitCount);
		return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestOwnGameTowerListOK, __rmiID);
	}
	///(19) CG_RequestOwnGameTowerListCancel  결투[17186]
	/// @param1 error 에러
	/// @return 
	public bool CG_RequestOwnGameTowerListCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,PacketError error)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17186;
		__msg.Write(__rmiID);
		EvvaTec.Marshaler.Write(__msg,error);
		Nettention.Proud.HostID[] __remotes=new Nettention.Proud.HostID[1];
		__remotes[0]=remote;
		return RmiSend(__remotes,rmiContext,__msg, RmiName_CG_RequestOwnGameTowerListCancel, __rmiID);
	}
	public bool CG_RequestOwnGameTowerListCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,PacketError error)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17186;
		__msg.Write(__rmiID);
		EvvaTec.Marshaler.Write(__msg,error);
		return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestOwnGameTowerListCancel, __rmiID);
	}
	///(20) CG_RequestOwnGameTeamTowerInfoOK  결투[17187]
	/// @param1 towerList 현재 타워 팀 정보
	/// @return 
	public bool CG_RequestOwnGameTeamTowerInfoOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<GameTeamSlotInfo> towerList)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17187;
		__msg.Write(__rmiID);
		// The team slot list is written in a single call, and its encoding depends on
		// EvvaTec.Marshaler's List<GameTeamSlotInfo> overload.
		EvvaTec.Marshaler.Write(__msg,towerList);
		Nettention.Proud.HostID[] __remotes=new Nettention.Proud.HostID[1];
		__remotes[0]=remote;
		return RmiSend(__remotes,rmiContext,__msg, RmiName_CG_RequestOwnGameTeamTowerInfoOK, __rmiID);
	}
	public bool CG_RequestOwnGameTeamTowerInfoOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<GameTeamSlotInfo> towerList)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17187;
		__msg.Write(__rmiID);
		// The array overload writes the same single list after the ID and sends it to every listed
		// host.
		EvvaTec.Marshaler.Write(__msg,towerList);
		return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestOwnGameTeamTowerInfoOK, __rmiID);
	}
	///(21) CG_RequestOwnGameTeamTowerInfoCancel  결투[17188]
	/// @param1 error 에러
	/// @return 
	public bool CG_RequestOwnGameTeamTowerInfoCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,PacketError error)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17188;
		__msg.Write(__rmiID);
		// The error is written as the only argument after ID 17188, matching the other cancel
		// messages.
		EvvaTec.Marshaler.Write(__msg,error);
		Nettention.Proud.HostID[] __remotes=new Nettention.Proud.HostID[1];
		__remotes[0]=remote;
		return RmiSend(__remotes,rmiContext,__msg, RmiName_CG_RequestOwnGameTeamTowerInfoCancel, __rmiID);
	}
	public bool CG_RequestOwnGameTeamTowerInfoCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,PacketError error)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17188;
		__msg.Write(__rmiID);
		EvvaTec.Marshaler.Write(__msg,error);
		return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestOwnGameTeamTowerInfoCancel, __rmiID);
	}
	///(22) CG_RequestDeployTowerUnitOK  결투[17189]
	/// @param1 unitUUID 유닛 UUID
	/// @param2 slotPosition 슬롯 위치
	/// @return 
	public bool CG_RequestDeployTowerUnitOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,System.Guid unitUUID,short slotPosition)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17189;
		__msg.Write(__rmiID);
		// The Guid goes through the plain Marshaler, which is chosen by its System.Guid static
		// type, and precedes the slot position.
		Marshaler.Write(__msg,unitUUID);
		// slotPosition is a short written after the Guid. For example, a unit Guid g and slot 2
		// give ID 17189, then g, then 2.
		Marshaler.Write(__msg,slotPosition);
		Nettention.Proud.HostID[] __remotes=new Nettention.Proud.HostID[1];
		__remotes[0]=remote;
		return RmiSend(__remotes,rmiContext,__msg, RmiName_CG_RequestDeployTowerUnitOK, __rmiID);
	}
	/// <summary>
	/// This overload builds the same Guid-then-short payload as the single-host form and addresses
	/// it to the whole array.
	/// </summary>
	public bool CG_RequestDeployTowerUnitOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,System.Guid unitUUID,short slotPosition)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17189;
		__msg.Write(__rmiID);
		Marshaler.Write(__msg,unitUUID);
		Marshaler.Write(__msg,slotPosition);
		return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestDeployTowerUnitOK, __rmiID);
	}
	///(23) CG_RequestDeployTowerUnitCancel  결투[17190]
	/// @param1 error 에러
	/// @return 
	public bool CG_RequestDeployTowerUnitCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,PacketError error)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17190;
		__msg.Write(__rmiID);
		// The last message here follows the same cancel shape: ID 17190 and then one PacketError.
		EvvaTec.Marshaler.Write(__msg,error);
		Nettention.Proud.HostID[] __remotes=new Nettention.Proud.HostID[1];
		__remotes[0]=remote;
		// The single-host cancel ends like every other single-host method, sending a one-element
		// array with the name constant for 17190.
		return RmiSend(__remotes,rmiContext,__msg, RmiName_CG_RequestDeployTowerUnitCancel, __rmiID);
	}
	public bool CG_RequestDeployTowerUnitCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,PacketError error)
	{
		Nettention.Proud.Message __msg=new Nettention.Proud.Message();
		__msg.SimplePacketMode=this.core.IsSimplePacketMode();
		RmiID __rmiID=(RmiID)17190;
		__msg.Write(__rmiID);
		// As with every array overload in this file, the payload is identical to the single-host
		// form. Only the recipient list passed to RmiSend differs.
		EvvaTec.Marshaler.Write(__msg,error);
		return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestDeployTowerUnitCancel, __rmiID);
	}
}
} // namespace PrireNia
