/*
 * Builds and sends outgoing remote-call messages for stage list, stage start, stage clear and test
 * unit insertion replies. Most replies come as an OK form that carries result data and a Cancel
 * form that carries only a PacketError. Every method takes the same path: it creates a Message,
 * copies the core's simple packet mode onto it, writes a fixed numeric RmiID, appends the
 * arguments in declaration order through the Nettention.Proud or EvvaTec marshaler, and hands the
 * message to RmiSend. The single-host overloads wrap the HostID in a one-element array, so they
 * send the same bytes as the array overloads.
 */
using Nettention.Proud;
using EvvaTec;

namespace PrireNia
{
	public partial class Proxy : Nettention.Proud.RmiProxy
	{
		/// <summary>
		/// Sends CG_RequestStoryStageClearCancel with ID 17023 to every host in remotes. The body
		/// is just the RmiID followed by the marshaled PacketError, so a receiver dispatching on
		/// this ID reads exactly one error value after it.
		/// </summary>
		public bool CG_RequestStoryStageClearCancel( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext
			, PacketError error )
		{
			// A new Message is built on each call and never reused, so every send starts from an
			// empty payload.
			Message __msg = new Message();
			// The mode is read from the core on each call rather than cached, so a change to the
			// core's packet mode applies to the next message built, and it is set before any bytes
			// are written.
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The receiving side dispatches on this number. It must match the receiver's ID for
			// this call, and reusing an ID already taken by another method here would route the
			// message to the wrong handler.
			RmiID rmiID = (RmiID)17023;
			// The ID is written first so that it leads the payload and every argument follows it.
			__msg.Write(rmiID);
			// PacketError, like the other project types in this file, goes through the EvvaTec
			// marshaler. The Proud marshaler is used only for the plain short and int values.
			EvvaTec.Marshaler.Write(__msg, error );
			// The name field goes with the ID to RmiSend. Its bool comes back unchanged, so a
			// false result is left for the caller to handle.
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestStoryStageClearCancel, rmiID );
		}
		/// <summary>
		/// Single-host success reply for the explorer stage list, ID 17024. It writes the stage
		/// list and then the current stage level.
		/// </summary>
		public bool CG_RequestOwnExplorerStageListOK( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext
			, System.Collections.Generic.List<ExplorerStageInfo> stageInfoList , BattleStageLevel currentStageLevel)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17024;
			__msg.Write(rmiID);
			// The list is written before the level. Swapping these two writes changes the byte
			// layout, and a reader expecting the level first would misread the list data.
			EvvaTec.Marshaler.Write(__msg, stageInfoList );
			EvvaTec.Marshaler.Write(__msg, currentStageLevel );
			// Wrapping remote in a new one-element array lets this overload share the array
			// overload's RmiSend path, at the cost of one small allocation per call.
			return RmiSend(new Nettention.Proud.HostID[]{ remote }, rmiContext, __msg, RmiName_CG_RequestOwnExplorerStageListOK, rmiID );
		}

		/// <summary>
		/// Array overload of ID 17024. It must write the same fields in the same order as the
		/// single-host overload above, because both share one ID and therefore one layout on the
		/// receiving side.
		/// </summary>
		public bool CG_RequestOwnExplorerStageListOK( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext
			, System.Collections.Generic.List<ExplorerStageInfo> stageInfoList , BattleStageLevel currentStageLevel)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17024;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, stageInfoList );
			EvvaTec.Marshaler.Write(__msg, currentStageLevel );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestOwnExplorerStageListOK, rmiID );
		}
		/// <summary>
		/// Failure reply for the explorer stage list, ID 17025, one above its OK message. Each OK
		/// and Cancel pair from here to the end takes two consecutive IDs this way, for example
		/// 17026 and 17027 for stage start.
		/// </summary>
		public bool CG_RequestOwnExplorerStageListCancel( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext
			, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17025;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error );
			return RmiSend(new Nettention.Proud.HostID[]{ remote }, rmiContext, __msg, RmiName_CG_RequestOwnExplorerStageListCancel, rmiID );
		}

		/// <summary>
		/// Array overload of ID 17025, writing only the PacketError exactly as the single-host form
		/// does.
		/// </summary>
		public bool CG_RequestOwnExplorerStageListCancel( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext
			, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17025;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestOwnExplorerStageListCancel, rmiID );
		}
		/// <summary>
		/// Success reply for starting an explorer stage, ID 17026. Here area and stage are declared
		/// short, while the week and unity start replies below take int for the same pair, so the
		/// Proud marshaler's short overload is chosen here and its int overload there.
		/// </summary>
		public bool CG_RequestExplorerStageStartOK( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext
			, short area , short stage , BattleStageLevel stageLevel , int ingameMoney , StaminaInfo staminaInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17026;
			__msg.Write(rmiID);
			// The field order is area, stage, stageLevel, ingameMoney, staminaInfo, switching
			// marshaler by type. The receiver must read them back in exactly this sequence.
			Nettention.Proud.Marshaler.Write(__msg, area );
			Nettention.Proud.Marshaler.Write(__msg, stage );
			EvvaTec.Marshaler.Write(__msg, stageLevel );
			// ingameMoney is written as given, with no range check, so zero or negative amounts go
			// out unchanged.
			Nettention.Proud.Marshaler.Write(__msg, ingameMoney );
			EvvaTec.Marshaler.Write(__msg, staminaInfo );
			return RmiSend(new Nettention.Proud.HostID[]{ remote }, rmiContext, __msg, RmiName_CG_RequestExplorerStageStartOK, rmiID );
		}

		/// <summary>
		/// Array overload of ID 17026 with the same five fields, in the same order and with the
		/// same short widths for area and stage.
		/// </summary>
		public bool CG_RequestExplorerStageStartOK( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext
			, short area , short stage , BattleStageLevel stageLevel , int ingameMoney , StaminaInfo staminaInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17026;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg, area );
			Nettention.Proud.Marshaler.Write(__msg, stage );
			EvvaTec.Marshaler.Write(__msg, stageLevel );
			Nettention.Proud.Marshaler.Write(__msg, ingameMoney );
			EvvaTec.Marshaler.Write(__msg, staminaInfo );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestExplorerStageStartOK, rmiID );
		}
		/// <summary>
		/// Failure reply for the explorer stage start, ID 17027, carrying only the error.
		/// </summary>
		public bool CG_RequestExplorerStageStartCancel( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext
			, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17027;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error );
			return RmiSend(new Nettention.Proud.HostID[]{ remote }, rmiContext, __msg, RmiName_CG_RequestExplorerStageStartCancel, rmiID );
		}

		/// <summary>
		/// Array overload of ID 17027.
		/// </summary>
		public bool CG_RequestExplorerStageStartCancel( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext
			, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17027;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestExplorerStageStartCancel, rmiID );
		}
		/// <summary>
		/// Success reply for clearing an explorer stage, ID 17028. It writes the clear result and
		/// then the stamina state, both through the EvvaTec marshaler.
		/// </summary>
		public bool CG_RequestExplorerStageClearOK( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext
			, ExplorerStageClearInfo clearInfo , StaminaInfo staminaInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17028;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, clearInfo );
			EvvaTec.Marshaler.Write(__msg, staminaInfo );
			return RmiSend(new Nettention.Proud.HostID[]{ remote }, rmiContext, __msg, RmiName_CG_RequestExplorerStageClearOK, rmiID );
		}

		/// <summary>
		/// Array overload of ID 17028. clearInfo must stay ahead of staminaInfo to match the
		/// single-host layout.
		/// </summary>
		public bool CG_RequestExplorerStageClearOK( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext
			, ExplorerStageClearInfo clearInfo , StaminaInfo staminaInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17028;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, clearInfo );
			EvvaTec.Marshaler.Write(__msg, staminaInfo );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestExplorerStageClearOK, rmiID );
		}
		/// <summary>
		/// Failure reply for the explorer stage clear, ID 17029.
		/// </summary>
		public bool CG_RequestExplorerStageClearCancel( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext
			, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17029;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error );
			return RmiSend(new Nettention.Proud.HostID[]{ remote }, rmiContext, __msg, RmiName_CG_RequestExplorerStageClearCancel, rmiID );
		}

		/// <summary>
		/// Array overload of ID 17029.
		/// </summary>
		public bool CG_RequestExplorerStageClearCancel( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext
			, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17029;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestExplorerStageClearCancel, rmiID );
		}
		/// <summary>
		/// Success reply for the week stage list, ID 17030. It has the same layout as the explorer
		/// list, with two differences: the elements are StageInfo rather than ExplorerStageInfo,
		/// and a totalPlayCount short is appended last.
		/// </summary>
		public bool CG_RequestOwnWeekStageListOK( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext
			, System.Collections.Generic.List<StageInfo> stageInfoList , BattleStageLevel currentStageLevel , short totalPlayCount)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17030;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, stageInfoList );
			EvvaTec.Marshaler.Write(__msg, currentStageLevel );
			// totalPlayCount is a short, so it holds at most 32767. A wider count has to be cast
			// down by the caller, and an unchecked cast of 40000 arrives as -25536.
			Nettention.Proud.Marshaler.Write(__msg, totalPlayCount );
			return RmiSend(new Nettention.Proud.HostID[]{ remote }, rmiContext, __msg, RmiName_CG_RequestOwnWeekStageListOK, rmiID );
		}

		/// <summary>
		/// Array overload of ID 17030. The list, level and play count follow in the same order.
		/// </summary>
		public bool CG_RequestOwnWeekStageListOK( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext
			, System.Collections.Generic.List<StageInfo> stageInfoList , BattleStageLevel currentStageLevel , short totalPlayCount)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17030;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, stageInfoList );
			EvvaTec.Marshaler.Write(__msg, currentStageLevel );
			Nettention.Proud.Marshaler.Write(__msg, totalPlayCount );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestOwnWeekStageListOK, rmiID );
		}
		/// <summary>
		/// Failure reply for the week stage list, ID 17031.
		/// </summary>
		public bool CG_RequestOwnWeekStageListCancel( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext
			, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17031;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error );
			return RmiSend(new Nettention.Proud.HostID[]{ remote }, rmiContext, __msg, RmiName_CG_RequestOwnWeekStageListCancel, rmiID );
		}

		/// <summary>
		/// Array overload of ID 17031.
		/// </summary>
		public bool CG_RequestOwnWeekStageListCancel( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext
			, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17031;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestOwnWeekStageListCancel, rmiID );
		}
		/// <summary>
		/// Success reply for starting a week stage, ID 17032. The fields match the explorer start
		/// reply in order, but area and stage are int here.
		/// </summary>
		public bool CG_RequestWeekStageStartOK( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext
			, int area , int stage , BattleStageLevel stageLevel , int ingameMoney , StaminaInfo staminaInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17032;
			__msg.Write(rmiID);
			// For area 3 and stage 12, the Proud marshaler's int overload writes two int values
			// here, whereas the explorer start reply writes the same numbers as shorts.
			Nettention.Proud.Marshaler.Write(__msg, area );
			Nettention.Proud.Marshaler.Write(__msg, stage );
			EvvaTec.Marshaler.Write(__msg, stageLevel );
			Nettention.Proud.Marshaler.Write(__msg, ingameMoney );
			EvvaTec.Marshaler.Write(__msg, staminaInfo );
			return RmiSend(new Nettention.Proud.HostID[]{ remote }, rmiContext, __msg, RmiName_CG_RequestWeekStageStartOK, rmiID );
		}

		/// <summary>
		/// Array overload of ID 17032, keeping the int area and stage.
		/// </summary>
		public bool CG_RequestWeekStageStartOK( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext
			, int area , int stage , BattleStageLevel stageLevel , int ingameMoney , StaminaInfo staminaInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17032;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg, area );
			Nettention.Proud.Marshaler.Write(__msg, stage );
			EvvaTec.Marshaler.Write(__msg, stageLevel );
			Nettention.Proud.Marshaler.Write(__msg, ingameMoney );
			EvvaTec.Marshaler.Write(__msg, staminaInfo );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestWeekStageStartOK, rmiID );
		}
		/// <summary>
		/// Failure reply for the week stage start, ID 17033.
		/// </summary>
		public bool CG_RequestWeekStageStartCancel( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext
			, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17033;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error );
			return RmiSend(new Nettention.Proud.HostID[]{ remote }, rmiContext, __msg, RmiName_CG_RequestWeekStageStartCancel, rmiID );
		}

		/// <summary>
		/// Array overload of ID 17033.
		/// </summary>
		public bool CG_RequestWeekStageStartCancel( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext
			, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17033;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestWeekStageStartCancel, rmiID );
		}
		/// <summary>
		/// Success reply for clearing a week stage, ID 17034. It carries a WeekStageClearInfo and
		/// then the stamina state.
		/// </summary>
		public bool CG_RequestWeekStageClearOK( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext
			, WeekStageClearInfo clearInfo , StaminaInfo staminaInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17034;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, clearInfo );
			EvvaTec.Marshaler.Write(__msg, staminaInfo );
			return RmiSend(new Nettention.Proud.HostID[]{ remote }, rmiContext, __msg, RmiName_CG_RequestWeekStageClearOK, rmiID );
		}

		/// <summary>
		/// Array overload of ID 17034.
		/// </summary>
		public bool CG_RequestWeekStageClearOK( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext
			, WeekStageClearInfo clearInfo , StaminaInfo staminaInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17034;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, clearInfo );
			EvvaTec.Marshaler.Write(__msg, staminaInfo );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestWeekStageClearOK, rmiID );
		}
		/// <summary>
		/// Failure reply for the week stage clear, ID 17035.
		/// </summary>
		public bool CG_RequestWeekStageClearCancel( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext
			, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17035;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error );
			return RmiSend(new Nettention.Proud.HostID[]{ remote }, rmiContext, __msg, RmiName_CG_RequestWeekStageClearCancel, rmiID );
		}

		/// <summary>
		/// Array overload of ID 17035.
		/// </summary>
		public bool CG_RequestWeekStageClearCancel( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext
			, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17035;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestWeekStageClearCancel, rmiID );
		}
		/// <summary>
		/// Success reply for the unity stage list, ID 17036. Its field types and order are
		/// identical to the week list reply, so only the ID tells the two apart on the wire.
		/// </summary>
		public bool CG_RequestOwnUnityStageListOK( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext
			, System.Collections.Generic.List<StageInfo> stageInfoList , BattleStageLevel currentStageLevel , short totalPlayCount)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17036;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, stageInfoList );
			EvvaTec.Marshaler.Write(__msg, currentStageLevel );
			// As in the week list, the short play count is written last, after the
			// EvvaTec-marshaled list and level.
			Nettention.Proud.Marshaler.Write(__msg, totalPlayCount );
			return RmiSend(new Nettention.Proud.HostID[]{ remote }, rmiContext, __msg, RmiName_CG_RequestOwnUnityStageListOK, rmiID );
		}

		/// <summary>
		/// Array overload of ID 17036.
		/// </summary>
		public bool CG_RequestOwnUnityStageListOK( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext
			, System.Collections.Generic.List<StageInfo> stageInfoList , BattleStageLevel currentStageLevel , short totalPlayCount)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17036;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, stageInfoList );
			EvvaTec.Marshaler.Write(__msg, currentStageLevel );
			Nettention.Proud.Marshaler.Write(__msg, totalPlayCount );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestOwnUnityStageListOK, rmiID );
		}
		/// <summary>
		/// Failure reply for the unity stage list, ID 17037.
		/// </summary>
		public bool CG_RequestOwnUnityStageListCancel( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext
			, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17037;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error );
			return RmiSend(new Nettention.Proud.HostID[]{ remote }, rmiContext, __msg, RmiName_CG_RequestOwnUnityStageListCancel, rmiID );
		}

		/// <summary>
		/// Array overload of ID 17037.
		/// </summary>
		public bool CG_RequestOwnUnityStageListCancel( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext
			, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17037;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestOwnUnityStageListCancel, rmiID );
		}
		/// <summary>
		/// Success reply for starting a unity stage, ID 17038. It has the same int area and stage
		/// layout as the week start reply.
		/// </summary>
		public bool CG_RequestUnityStageStartOK( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext
			, int area , int stage , BattleStageLevel stageLevel , int ingameMoney , StaminaInfo staminaInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17038;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg, area );
			Nettention.Proud.Marshaler.Write(__msg, stage );
			EvvaTec.Marshaler.Write(__msg, stageLevel );
			Nettention.Proud.Marshaler.Write(__msg, ingameMoney );
			EvvaTec.Marshaler.Write(__msg, staminaInfo );
			return RmiSend(new Nettention.Proud.HostID[]{ remote }, rmiContext, __msg, RmiName_CG_RequestUnityStageStartOK, rmiID );
		}

		/// <summary>
		/// Array overload of ID 17038.
		/// </summary>
		public bool CG_RequestUnityStageStartOK( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext
			, int area , int stage , BattleStageLevel stageLevel , int ingameMoney , StaminaInfo staminaInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17038;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg, area );
			Nettention.Proud.Marshaler.Write(__msg, stage );
			EvvaTec.Marshaler.Write(__msg, stageLevel );
			Nettention.Proud.Marshaler.Write(__msg, ingameMoney );
			EvvaTec.Marshaler.Write(__msg, staminaInfo );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestUnityStageStartOK, rmiID );
		}
		/// <summary>
		/// Failure reply for the unity stage start, ID 17039.
		/// </summary>
		public bool CG_RequestUnityStageStartCancel( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext
			, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17039;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error );
			return RmiSend(new Nettention.Proud.HostID[]{ remote }, rmiContext, __msg, RmiName_CG_RequestUnityStageStartCancel, rmiID );
		}

		/// <summary>
		/// Array overload of ID 17039.
		/// </summary>
		public bool CG_RequestUnityStageStartCancel( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext
			, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17039;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestUnityStageStartCancel, rmiID );
		}
		/// <summary>
		/// Success reply for clearing a unity stage, ID 17040. It carries a UnityStageClearInfo and
		/// then the stamina state.
		/// </summary>
		public bool CG_RequestUnityStageClearOK( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext
			, UnityStageClearInfo clearInfo , StaminaInfo staminaInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17040;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, clearInfo );
			EvvaTec.Marshaler.Write(__msg, staminaInfo );
			return RmiSend(new Nettention.Proud.HostID[]{ remote }, rmiContext, __msg, RmiName_CG_RequestUnityStageClearOK, rmiID );
		}

		/// <summary>
		/// Array overload of ID 17040.
		/// </summary>
		public bool CG_RequestUnityStageClearOK( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext
			, UnityStageClearInfo clearInfo , StaminaInfo staminaInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17040;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, clearInfo );
			EvvaTec.Marshaler.Write(__msg, staminaInfo );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestUnityStageClearOK, rmiID );
		}
		/// <summary>
		/// Failure reply for the unity stage clear, ID 17041.
		/// </summary>
		public bool CG_RequestUnityStageClearCancel( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext
			, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17041;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error );
			return RmiSend(new Nettention.Proud.HostID[]{ remote }, rmiContext, __msg, RmiName_CG_RequestUnityStageClearCancel, rmiID );
		}

		/// <summary>
		/// Array overload of ID 17041.
		/// </summary>
		public bool CG_RequestUnityStageClearCancel( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext
			, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17041;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestUnityStageClearCancel, rmiID );
		}
		/// <summary>
		/// Success reply for inserting a test game unit, ID 17042. It writes the new unit's
		/// GameUnitInfo first and then the ItemResultInfo; unlike the stage replies, it carries no
		/// stamina state.
		/// </summary>
		public bool CG_RequestInsertTestGameUnitOK( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext
			, GameUnitInfo newGameUnit , ItemResultInfo itemResultInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17042;
			__msg.Write(rmiID);
			// Both values go through the EvvaTec marshaler, and the unit must stay ahead of the
			// item result to match the receiver's read order.
			EvvaTec.Marshaler.Write(__msg, newGameUnit );
			EvvaTec.Marshaler.Write(__msg, itemResultInfo );
			return RmiSend(new Nettention.Proud.HostID[]{ remote }, rmiContext, __msg, RmiName_CG_RequestInsertTestGameUnitOK, rmiID );
		}

		/// <summary>
		/// Array overload of ID 17042.
		/// </summary>
		public bool CG_RequestInsertTestGameUnitOK( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext
			, GameUnitInfo newGameUnit , ItemResultInfo itemResultInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17042;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, newGameUnit );
			EvvaTec.Marshaler.Write(__msg, itemResultInfo );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestInsertTestGameUnitOK, rmiID );
		}
		/// <summary>
		/// Failure reply for the test unit insertion, ID 17043, the highest ID used here.
		/// </summary>
		public bool CG_RequestInsertTestGameUnitCancel( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext
			, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17043;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error );
			return RmiSend(new Nettention.Proud.HostID[]{ remote }, rmiContext, __msg, RmiName_CG_RequestInsertTestGameUnitCancel, rmiID );
		}

		/// <summary>
		/// Array overload of ID 17043. Like every array overload here, it sends to all hosts in
		/// remotes with one shared message.
		/// </summary>
		public bool CG_RequestInsertTestGameUnitCancel( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext
			, PacketError error )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)17043;
			__msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error );
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestInsertTestGameUnitCancel, rmiID );
		}
	};
};	// namespace PrireNia
