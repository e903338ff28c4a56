using System;
using System.Runtime.InteropServices;
using EvvaTec;
using Nettention.Proud;
using Marshaler = Nettention.Proud.Marshaler;


namespace TorriRa
{
	/// To support dynamic linkage, we need instance-style Proxy class, not static. */
	public partial class Proxy : RmiProxy
	{
		/// <summary>
		/// RMI 경기장 플레이수 리필
		/// </summary>
		public bool CG_RequestArenaPlayCountRefill(HostID remote,RmiContext rmiContext)
		{
			// A new message is built on every call, so nothing is shared between sends.
			Message __msg=new Message();
			// The packet mode is copied from the core before anything is written, so the whole
			// message is built under the same setting the connection uses.
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			// Each RMI number must equal the one the receiving stub dispatches on, and both
			// overloads of a method share it. Here the numbers run from 15088 to 15111, one per
			// method pair, so changing one number on this side alone sends the request to another
			// handler or to none.
			RmiID __rmiID=(RmiID)15088;
			// The RMI number is written before any argument, so the receiver can read it first and
			// choose how to decode the rest of the message.
			__msg.Write(__rmiID);
			// Make the final destination. the remote peer may relay the message.
			HostID[] __hostIDs=new HostID[1]{
				remote
			};

			// The method returns RmiSend's result unchanged, and the name constant is passed
			// together with the RMI number it belongs to. The single-remote overload only wraps
			// the one host id in a one-element array. Apart from that it builds the same bytes as
			// the array overload.
			return RmiSend(__hostIDs,rmiContext,__msg,RmiName_CG_RequestArenaPlayCountRefill,__rmiID);

		}

		/// <summary>
		/// RMI 경기장 플레이수 리필
		/// </summary>
		public bool CG_RequestArenaPlayCountRefill(HostID[] remotes,RmiContext rmiContext)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15088;
			__msg.Write(__rmiID);
			// This overload sends the same message to every host id in the array. It must write
			// exactly what its single-remote twin writes, so any change to arguments or order has
			// to be made in both.
			return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestArenaPlayCountRefill,__rmiID);
		}

		/// <summary>
		/// RMI 상대 상세정보 리스트 요청
		/// </summary>
		public bool CG_RequestArenaOpponentDetailInfo(HostID remote,RmiContext rmiContext,System.Guid oppUserUUID)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15089;
			__msg.Write(__rmiID);
			// The opponent's Guid is the only argument, written straight after the RMI number.
			Marshaler.Write(__msg,oppUserUUID);
			// Make the final destination. the remote peer may relay the message.
			HostID[] __hostIDs=new HostID[1]{
				remote
			};

			return RmiSend(__hostIDs,rmiContext,__msg,RmiName_CG_RequestArenaOpponentDetailInfo,__rmiID);

		}

		/// <summary>
		/// RMI 상대 상세정보 리스트 요청
		/// </summary>
		public bool CG_RequestArenaOpponentDetailInfo(HostID[] remotes,RmiContext rmiContext,System.Guid oppUserUUID)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15089;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,oppUserUUID);
			return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestArenaOpponentDetailInfo,__rmiID);
		}

		/// <summary>
		/// RMI 랭킹 리스트 요청
		/// </summary>
		public bool CG_RequestOwnRank(HostID remote,RmiContext rmiContext)
		{
			// This request carries no arguments; the message is only the RMI number.
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15090;
			__msg.Write(__rmiID);
			// Make the final destination. the remote peer may relay the message.
			HostID[] __hostIDs=new HostID[1]{
				remote
			};

			return RmiSend(__hostIDs,rmiContext,__msg,RmiName_CG_RequestOwnRank,__rmiID);

		}

		/// <summary>
		/// RMI 랭킹 리스트 요청
		/// </summary>
		public bool CG_RequestOwnRank(HostID[] remotes,RmiContext rmiContext)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15090;
			__msg.Write(__rmiID);
			return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestOwnRank,__rmiID);
		}

		/// <summary>
		/// 리그 랭킹 리스트 요청
		/// </summary>
		public bool CG_RequestOwnLeagueRank(HostID remote,RmiContext rmiContext)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15091;
			__msg.Write(__rmiID);
			// Make the final destination. the remote peer may relay the message.
			HostID[] __hostIDs=new HostID[1]{
				remote
			};

			return RmiSend(__hostIDs,rmiContext,__msg,RmiName_CG_RequestOwnLeagueRank,__rmiID);

		}

		/// <summary>
		/// 리그 랭킹 리스트 요청
		/// </summary>
		public bool CG_RequestOwnLeagueRank(HostID[] remotes,RmiContext rmiContext)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15091;
			__msg.Write(__rmiID);
			return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestOwnLeagueRank,__rmiID);
		}

		/// <summary>
		/// RMI PvP History 요청
		/// </summary>
		public bool CG_RequestPvpHistory(HostID remote,RmiContext rmiContext)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15092;
			__msg.Write(__rmiID);
			// Make the final destination. the remote peer may relay the message.
			HostID[] __hostIDs=new HostID[1]{
				remote
			};

			return RmiSend(__hostIDs,rmiContext,__msg,RmiName_CG_RequestPvpHistory,__rmiID);

		}

		/// <summary>
		/// RMI PvP History 요청
		/// </summary>
		public bool CG_RequestPvpHistory(HostID[] remotes,RmiContext rmiContext)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15092;
			__msg.Write(__rmiID);
			return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestPvpHistory,__rmiID);
		}

		/// <summary>
		/// RMI 랜덤 상대 요청
		/// </summary>
		public bool CG_RequestRandomOpponent(HostID remote,RmiContext rmiContext)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15093;
			__msg.Write(__rmiID);
			// Make the final destination. the remote peer may relay the message.
			HostID[] __hostIDs=new HostID[1]{
				remote
			};

			return RmiSend(__hostIDs,rmiContext,__msg,RmiName_CG_RequestRandomOpponent,__rmiID);

		}

		/// <summary>
		/// RMI 랜덤 상대 요청
		/// </summary>
		public bool CG_RequestRandomOpponent(HostID[] remotes,RmiContext rmiContext)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15093;
			__msg.Write(__rmiID);
			return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestRandomOpponent,__rmiID);
		}

		/// <summary>
		/// 리그 조인
		/// </summary>
		public bool CG_RequestLeagueJoin(HostID remote,RmiContext rmiContext)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15094;
			__msg.Write(__rmiID);
			// Make the final destination. the remote peer may relay the message.
			HostID[] __hostIDs=new HostID[1]{
				remote
			};

			return RmiSend(__hostIDs,rmiContext,__msg,RmiName_CG_RequestLeagueJoin,__rmiID);

		}

		/// <summary>
		/// 리그 조인
		/// </summary>
		public bool CG_RequestLeagueJoin(HostID[] remotes,RmiContext rmiContext)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15094;
			__msg.Write(__rmiID);
			return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestLeagueJoin,__rmiID);
		}

		/// <summary>
		/// 타워 리스트 요청
		/// </summary>
		public bool CG_RequestOwnGameTowerList(HostID remote,RmiContext rmiContext)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15095;
			__msg.Write(__rmiID);
			// Make the final destination. the remote peer may relay the message.
			HostID[] __hostIDs=new HostID[1]{
				remote
			};

			return RmiSend(__hostIDs,rmiContext,__msg,RmiName_CG_RequestOwnGameTowerList,__rmiID);

		}

		/// <summary>
		/// 타워 리스트 요청
		/// </summary>
		public bool CG_RequestOwnGameTowerList(HostID[] remotes,RmiContext rmiContext)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15095;
			__msg.Write(__rmiID);
			return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestOwnGameTowerList,__rmiID);
		}

		/// <summary>
		/// 액티브 팀 정보 요청
		/// </summary>
		public bool CG_RequestOwnGameTeamTowerInfo(HostID remote,RmiContext rmiContext)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15096;
			__msg.Write(__rmiID);
			// Make the final destination. the remote peer may relay the message.
			HostID[] __hostIDs=new HostID[1]{
				remote
			};

			return RmiSend(__hostIDs,rmiContext,__msg,RmiName_CG_RequestOwnGameTeamTowerInfo,__rmiID);

		}

		/// <summary>
		/// 액티브 팀 정보 요청
		/// </summary>
		public bool CG_RequestOwnGameTeamTowerInfo(HostID[] remotes,RmiContext rmiContext)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15096;
			__msg.Write(__rmiID);
			return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestOwnGameTeamTowerInfo,__rmiID);
		}

		/// <summary>
		/// 보유 타워 배치 요청
		/// </summary>
		public bool CG_RequestDeployTowerUnit(HostID remote,RmiContext rmiContext,System.Guid towerUUID,short slotPosition)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15097;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,towerUUID);
			// Tower id first, then slot. Swapping these writes, or widening the short slot to an
			// int, changes the byte layout the receiver expects.
			Marshaler.Write(__msg,slotPosition);
			// Make the final destination. the remote peer may relay the message.
			HostID[] __hostIDs=new HostID[1]{
				remote
			};

			return RmiSend(__hostIDs,rmiContext,__msg,RmiName_CG_RequestDeployTowerUnit,__rmiID);

		}

		/// <summary>
		/// 보유 타워 배치 요청
		/// </summary>
		public bool CG_RequestDeployTowerUnit(HostID[] remotes,RmiContext rmiContext,System.Guid towerUUID,short slotPosition)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15097;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,towerUUID);
			// This must stay identical to the single-remote overload: the tower id, then the short
			// slot.
			Marshaler.Write(__msg,slotPosition);
			return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestDeployTowerUnit,__rmiID);
		}

		/// <summary>
		/// 배치 된 타워 은퇴 요청
		/// </summary>
		public bool CG_RequestRetireTowerUnit(HostID remote,RmiContext rmiContext,short slotPosition)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15098;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,slotPosition);
			// Make the final destination. the remote peer may relay the message.
			HostID[] __hostIDs=new HostID[1]{
				remote
			};

			return RmiSend(__hostIDs,rmiContext,__msg,RmiName_CG_RequestRetireTowerUnit,__rmiID);

		}

		/// <summary>
		/// 배치 된 타워 은퇴 요청
		/// </summary>
		public bool CG_RequestRetireTowerUnit(HostID[] remotes,RmiContext rmiContext,short slotPosition)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15098;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,slotPosition);
			return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestRetireTowerUnit,__rmiID);
		}

		/// <summary>
		/// 배치 된 타워 위치 변경 요청
		/// </summary>
		public bool CG_RequestChangeTowerUnitDeployment(HostID remote,RmiContext rmiContext,short prevSlotPosition,short newSlotPosition)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15099;
			__msg.Write(__rmiID);
			// The previous slot is written before the new slot. Because both are shorts, a
			// receiver that reads them the other way round still decodes without error but gets
			// the two positions swapped.
			Marshaler.Write(__msg,prevSlotPosition);
			Marshaler.Write(__msg,newSlotPosition);
			// Make the final destination. the remote peer may relay the message.
			HostID[] __hostIDs=new HostID[1]{
				remote
			};

			return RmiSend(__hostIDs,rmiContext,__msg,RmiName_CG_RequestChangeTowerUnitDeployment,__rmiID);

		}

		/// <summary>
		/// 배치 된 타워 위치 변경 요청
		/// </summary>
		public bool CG_RequestChangeTowerUnitDeployment(HostID[] remotes,RmiContext rmiContext,short prevSlotPosition,short newSlotPosition)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15099;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,prevSlotPosition);
			// This keeps the same order as the single-remote overload: previous slot, then new
			// slot.
			Marshaler.Write(__msg,newSlotPosition);
			return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestChangeTowerUnitDeployment,__rmiID);
		}

		/// <summary>
		/// 타워 판매
		/// </summary>
		public bool CG_RequestGameTowerSell(HostID remote,RmiContext rmiContext,System.Guid towerUUID)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15100;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,towerUUID);
			// Make the final destination. the remote peer may relay the message.
			HostID[] __hostIDs=new HostID[1]{
				remote
			};

			return RmiSend(__hostIDs,rmiContext,__msg,RmiName_CG_RequestGameTowerSell,__rmiID);

		}

		/// <summary>
		/// 타워 판매
		/// </summary>
		public bool CG_RequestGameTowerSell(HostID[] remotes,RmiContext rmiContext,System.Guid towerUUID)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15100;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,towerUUID);
			return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGameTowerSell,__rmiID);
		}

		/// <summary>
		/// RMI 타워 강화 요청
		/// </summary>
		public bool CG_RequestTowerEnhance(HostID remote,RmiContext rmiContext,System.Guid targetUUID)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15101;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,targetUUID);
			// Make the final destination. the remote peer may relay the message.
			HostID[] __hostIDs=new HostID[1]{
				remote
			};

			return RmiSend(__hostIDs,rmiContext,__msg,RmiName_CG_RequestTowerEnhance,__rmiID);

		}

		/// <summary>
		/// RMI 타워 강화 요청
		/// </summary>
		public bool CG_RequestTowerEnhance(HostID[] remotes,RmiContext rmiContext,System.Guid targetUUID)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15101;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,targetUUID);
			return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestTowerEnhance,__rmiID);
		}

		/// <summary>
		/// RMI 타워 진화 요청
		/// </summary>
		public bool CG_RequestTowerEvolve(HostID remote,RmiContext rmiContext,System.Guid targetUUID)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15102;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,targetUUID);
			// Make the final destination. the remote peer may relay the message.
			HostID[] __hostIDs=new HostID[1]{
				remote
			};

			return RmiSend(__hostIDs,rmiContext,__msg,RmiName_CG_RequestTowerEvolve,__rmiID);

		}

		/// <summary>
		/// RMI 타워 진화 요청
		/// </summary>
		public bool CG_RequestTowerEvolve(HostID[] remotes,RmiContext rmiContext,System.Guid targetUUID)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15102;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,targetUUID);
			return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestTowerEvolve,__rmiID);
		}

		/// <summary>
		/// 랜덤 매치 스테이지 클리어 시작 요청
		/// </summary>
		public bool CG_RequestCurrentRandomMatchStart(HostID remote,RmiContext rmiContext,System.Guid currentOpponent)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15103;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,currentOpponent);
			// Make the final destination. the remote peer may relay the message.
			HostID[] __hostIDs=new HostID[1]{
				remote
			};

			return RmiSend(__hostIDs,rmiContext,__msg,RmiName_CG_RequestCurrentRandomMatchStart,__rmiID);

		}

		/// <summary>
		/// 랜덤 매치 스테이지 클리어 시작 요청
		/// </summary>
		public bool CG_RequestCurrentRandomMatchStart(HostID[] remotes,RmiContext rmiContext,System.Guid currentOpponent)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15103;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,currentOpponent);
			return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestCurrentRandomMatchStart,__rmiID);
		}

		/// <summary>
		/// 랜덤 매치 스테이지 클리어 요청
		/// </summary>
		public bool CG_RequestCurrentRandomMatchClear(HostID remote,RmiContext rmiContext,System.Boolean youWin,System.Int16 dieUnitCnt)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15104;
			__msg.Write(__rmiID);
			// The win flag is written before the Int16 count of units that died. Both widths are
			// part of the wire format.
			Marshaler.Write(__msg,youWin);
			Marshaler.Write(__msg,dieUnitCnt);
			// Make the final destination. the remote peer may relay the message.
			HostID[] __hostIDs=new HostID[1]{
				remote
			};

			return RmiSend(__hostIDs,rmiContext,__msg,RmiName_CG_RequestCurrentRandomMatchClear,__rmiID);

		}

		/// <summary>
		/// 랜덤 매치 스테이지 클리어 요청
		/// </summary>
		public bool CG_RequestCurrentRandomMatchClear(HostID[] remotes,RmiContext rmiContext,System.Boolean youWin,System.Int16 dieUnitCnt)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15104;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,youWin);
			Marshaler.Write(__msg,dieUnitCnt);
			return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestCurrentRandomMatchClear,__rmiID);
		}

		/// <summary>
		/// 일일 출석 정보 획득
		/// </summary>
		public bool CG_RequestDailyAttendanceInfo(HostID remote,RmiContext rmiContext)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15105;
			__msg.Write(__rmiID);
			// Make the final destination. the remote peer may relay the message.
			HostID[] __hostIDs=new HostID[1]{
				remote
			};

			return RmiSend(__hostIDs,rmiContext,__msg,RmiName_CG_RequestDailyAttendanceInfo,__rmiID);

		}

		/// <summary>
		/// 일일 출석 정보 획득
		/// </summary>
		public bool CG_RequestDailyAttendanceInfo(HostID[] remotes,RmiContext rmiContext)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15105;
			__msg.Write(__rmiID);
			return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestDailyAttendanceInfo,__rmiID);
		}

		/// <summary>
		/// 일일 출석 보상 보상 얻기
		/// </summary>
		public bool CG_RequestDailyAttendanceReward(HostID remote,RmiContext rmiContext,System.Int16 attendanceDay,PacketSpecialtyType specialtyType,System.Int32 specialtyValue)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15106;
			__msg.Write(__rmiID);
			// The arguments are written as day, specialty type, then specialty value. The
			// receiving side has to read them in this same order and at the same widths: Int16,
			// then the enum, then Int32.
			Marshaler.Write(__msg,attendanceDay);
			// This value is one of the project's own types, so it goes through EvvaTec.Marshaler.
			// The plain Marshaler name here is aliased to Nettention.Proud.Marshaler.
			EvvaTec.Marshaler.Write(__msg,specialtyType);
			Marshaler.Write(__msg,specialtyValue);
			// Make the final destination. the remote peer may relay the message.
			HostID[] __hostIDs=new HostID[1]{
				remote
			};

			return RmiSend(__hostIDs,rmiContext,__msg,RmiName_CG_RequestDailyAttendanceReward,__rmiID);

		}

		/// <summary>
		/// 일일 출석 보상 보상 얻기
		/// </summary>
		public bool CG_RequestDailyAttendanceReward(HostID[] remotes,RmiContext rmiContext,System.Int16 attendanceDay,PacketSpecialtyType specialtyType,System.Int32 specialtyValue)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15106;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,attendanceDay);
			// This keeps the same argument order and marshalers as the single-remote overload.
			EvvaTec.Marshaler.Write(__msg,specialtyType);
			Marshaler.Write(__msg,specialtyValue);
			return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestDailyAttendanceReward,__rmiID);
		}

		/// <summary>
		/// 일일 미션 정보 획득
		/// </summary>
		public bool CG_RequestDailyMissionInfo(HostID remote,RmiContext rmiContext,MissionStatus status)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15107;
			__msg.Write(__rmiID);
			// The mission status uses the EvvaTec marshaler, the same as the reward request below.
			EvvaTec.Marshaler.Write(__msg,status);
			// Make the final destination. the remote peer may relay the message.
			HostID[] __hostIDs=new HostID[1]{
				remote
			};

			return RmiSend(__hostIDs,rmiContext,__msg,RmiName_CG_RequestDailyMissionInfo,__rmiID);

		}

		/// <summary>
		/// 일일 미션 정보 획득
		/// </summary>
		public bool CG_RequestDailyMissionInfo(HostID[] remotes,RmiContext rmiContext,MissionStatus status)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15107;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,status);
			return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestDailyMissionInfo,__rmiID);
		}

		/// <summary>
		/// 일일 미션 보상
		/// </summary>
		public bool CG_RequestDailyMissionReward(HostID remote,RmiContext rmiContext,MissionType type,MissionStatus status)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15108;
			__msg.Write(__rmiID);
			// Mission type is written before mission status, and both use the EvvaTec marshaler.
			// The order must match the receiver's read order.
			EvvaTec.Marshaler.Write(__msg,type);
			EvvaTec.Marshaler.Write(__msg,status);
			// Make the final destination. the remote peer may relay the message.
			HostID[] __hostIDs=new HostID[1]{
				remote
			};

			return RmiSend(__hostIDs,rmiContext,__msg,RmiName_CG_RequestDailyMissionReward,__rmiID);

		}

		/// <summary>
		/// 일일 미션 보상
		/// </summary>
		public bool CG_RequestDailyMissionReward(HostID[] remotes,RmiContext rmiContext,MissionType type,MissionStatus status)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15108;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,type);
			// This keeps type before status, as in the single-remote overload.
			EvvaTec.Marshaler.Write(__msg,status);
			return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestDailyMissionReward,__rmiID);
		}

		/// <summary>
		/// 업적 정보 획득
		/// </summary>
		public bool CG_RequestAchievementInfo(HostID remote,RmiContext rmiContext)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15109;
			__msg.Write(__rmiID);
			// Make the final destination. the remote peer may relay the message.
			HostID[] __hostIDs=new HostID[1]{
				remote
			};

			return RmiSend(__hostIDs,rmiContext,__msg,RmiName_CG_RequestAchievementInfo,__rmiID);

		}

		/// <summary>
		/// 업적 정보 획득
		/// </summary>
		public bool CG_RequestAchievementInfo(HostID[] remotes,RmiContext rmiContext)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15109;
			__msg.Write(__rmiID);
			return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestAchievementInfo,__rmiID);
		}

		/// <summary>
		/// 업적 보상
		/// </summary>
		public bool CG_RequestAchievementReward(HostID remote,RmiContext rmiContext,AchievementType type)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15110;
			__msg.Write(__rmiID);
			// The achievement type is an EvvaTec type, so it needs that marshaler and not the
			// Nettention one.
			EvvaTec.Marshaler.Write(__msg,type);
			// Make the final destination. the remote peer may relay the message.
			HostID[] __hostIDs=new HostID[1]{
				remote
			};

			return RmiSend(__hostIDs,rmiContext,__msg,RmiName_CG_RequestAchievementReward,__rmiID);

		}

		/// <summary>
		/// 업적 보상
		/// </summary>
		public bool CG_RequestAchievementReward(HostID[] remotes,RmiContext rmiContext,AchievementType type)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15110;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg,type);
			return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestAchievementReward,__rmiID);
		}

		/// <summary>
		/// 장비 미션 정보 요청
		/// </summary>
		public bool CG_RequestEquipmentMissionInfo(HostID remote,RmiContext rmiContext,System.Int32 equipmentMissionID)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15111;
			__msg.Write(__rmiID);
			// The Int32 mission id goes out as written, with no range check here. The receiver
			// decides what to do with an unknown id.
			Marshaler.Write(__msg,equipmentMissionID);
			// Make the final destination. the remote peer may relay the message.
			HostID[] __hostIDs=new HostID[1]{
				remote
			};

			return RmiSend(__hostIDs,rmiContext,__msg,RmiName_CG_RequestEquipmentMissionInfo,__rmiID);

		}

		/// <summary>
		/// 장비 미션 정보 요청
		/// </summary>
		public bool CG_RequestEquipmentMissionInfo(HostID[] remotes,RmiContext rmiContext,System.Int32 equipmentMissionID)
		{
			Message __msg=new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID=(RmiID)15111;
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,equipmentMissionID);
			return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestEquipmentMissionInfo,__rmiID);
		}
	}
}
