/*
 * Builds and sends outgoing ProudNet remote calls: each method creates a Message, writes a numeric
 * RmiID, appends its arguments in a fixed order, and passes the message to RmiSend with the target
 * hosts and the caller's RmiContext. The IDs run from 15003 to 15022 in steps of one, twenty calls
 * in all, and each call has two overloads. One overload takes a single HostID and wraps it in a
 * one-element array. The other takes an array directly, so both build the same message and reach
 * RmiSend the same way. The only shared state read here is core's simple-packet-mode flag, copied
 * into each new Message before anything is written. The order of the Write calls fixes the byte
 * layout, so anything reading these messages must take the fields back in that same order.
 */
using Nettention.Proud;
using System;
using EvvaTec;

namespace TorriRa
{
	public partial class Proxy : RmiProxy
	{
		/// <summary>
		/// Sends RmiID 15003 with no payload, so the message holds only the ID and that number
		/// alone tells this call apart from the others. The lone HostID is put into a one-element
		/// array because the RmiSend call here takes an array of targets.
		/// </summary>
		public bool CG_RequestPacketRetry(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Message msg = new Message();
			// The packet-mode flag is set before the first Write, so every value written
			// afterwards goes into a message whose mode already matches what core reports.
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15003;
			// The RmiID is always the first value written, with any arguments after it. The same
			// number is repeated in the RmiSend call below, so changing one without the other
			// would make the written ID and the ID given to RmiSend disagree.
			msg.Write( rmiID );
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestPacketRetry, (RmiID)15003);
		}
		/// <summary>
		/// Array form of 15003: the caller supplies the target list, so one message goes to several
		/// hosts through a single RmiSend call instead of one call per host.
		/// </summary>
		public bool CG_RequestPacketRetry(HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15003;
			msg.Write( rmiID );
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestPacketRetry, (RmiID)15003);
		}
		/// <summary>
		/// RmiID 15004, another ID-only message. Its two overloads differ only in whether the
		/// target array is built here or passed in.
		/// </summary>
		public bool CG_Logout(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15004;
			msg.Write( rmiID );
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_Logout, (RmiID)15004);
		}
		/// <summary>
		/// Multi-target form of 15004. It writes the same bytes as the single-host form above, so a
		/// receiver cannot tell which overload sent it.
		/// </summary>
		public bool CG_Logout(HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15004;
			msg.Write( rmiID );
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_Logout, (RmiID)15004);
		}
		/// <summary>
		/// RmiID 15005 carries no fields. The bool this returns comes straight from RmiSend, with
		/// no extra checks added here.
		/// </summary>
		public bool CG_Heartbeat(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15005;
			msg.Write( rmiID );
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_Heartbeat, (RmiID)15005);
		}
		/// <summary>
		/// Takes the caller's array as it is, and nothing here copies or inspects it before it
		/// reaches RmiSend.
		/// </summary>
		public bool CG_Heartbeat(HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15005;
			msg.Write( rmiID );
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_Heartbeat, (RmiID)15005);
		}
		/// <summary>
		/// RmiID 15006, an ID-only request built the same way as 15003 through 15005.
		/// </summary>
		public bool CG_RequestOwnMoneyInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15006;
			msg.Write( rmiID );
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestOwnMoneyInfo, (RmiID)15006);
		}
		public bool CG_RequestOwnMoneyInfo(HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15006;
			msg.Write( rmiID );
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestOwnMoneyInfo, (RmiID)15006);
		}
		/// <summary>
		/// RmiID 15007 carries three fields in a fixed order: timezoneName, utcOffset, country. For
		/// example, a call with utcOffset 540 writes 15007, then the timezone string, then the
		/// Int32 540, then the country string. A reader that took country before utcOffset would
		/// misread everything after the first string.
		/// </summary>
		public bool CG_RegisterUser(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, String timezoneName, Int32 utcOffset, String country)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15007;
			msg.Write( rmiID );
			// Strings and plain integer types are written through Nettention.Proud.Marshaler,
			// which supplies the String and Int32 overloads used here.
			Nettention.Proud.Marshaler.Write( msg, timezoneName );
			Nettention.Proud.Marshaler.Write( msg, utcOffset );
			Nettention.Proud.Marshaler.Write( msg, country );
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RegisterUser, (RmiID)15007);
		}
		/// <summary>
		/// Array form of 15007. Its three Write calls must stay in the same order as in the
		/// single-host form, or the two overloads would send different layouts under one ID.
		/// </summary>
		public bool CG_RegisterUser(HostID[] remotes, Nettention.Proud.RmiContext rmiContext, String timezoneName, Int32 utcOffset, String country)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15007;
			msg.Write( rmiID );
			Nettention.Proud.Marshaler.Write( msg, timezoneName );
			Nettention.Proud.Marshaler.Write( msg, utcOffset );
			Nettention.Proud.Marshaler.Write( msg, country );
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RegisterUser, (RmiID)15007);
		}
		/// <summary>
		/// RmiID 15008 sends a single String after the ID.
		/// </summary>
		public bool CG_RegisterNickname(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, String Nickname)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15008;
			msg.Write( rmiID );
			Nettention.Proud.Marshaler.Write( msg, Nickname );
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RegisterNickname, (RmiID)15008);
		}
		/// <summary>
		/// Multi-target form of 15008. The nickname string is written once and shared by every host
		/// in the array through one RmiSend.
		/// </summary>
		public bool CG_RegisterNickname(HostID[] remotes, Nettention.Proud.RmiContext rmiContext, String Nickname)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15008;
			msg.Write( rmiID );
			Nettention.Proud.Marshaler.Write( msg, Nickname );
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RegisterNickname, (RmiID)15008);
		}
		/// <summary>
		/// RmiID 15009, ID only, the first of the list requests that precede a start/clear pair of
		/// calls for their stage kind.
		/// </summary>
		public bool CG_RequestOwnStoryStageList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15009;
			msg.Write( rmiID );
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestOwnStoryStageList, (RmiID)15009);
		}
		public bool CG_RequestOwnStoryStageList(HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15009;
			msg.Write( rmiID );
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestOwnStoryStageList, (RmiID)15009);
		}
		/// <summary>
		/// RmiID 15010 writes area and stage as Int16 through the Proud marshaler, then stageLevel
		/// and teamUnitList through EvvaTec.Marshaler. Adding a field of a project type would need
		/// a matching EvvaTec.Marshaler.Write overload for the call to compile.
		/// </summary>
		public bool CG_RequestStoryStageStart(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int16 area, Int16 stage, BattleStageLevel stageLevel, System.Collections.Generic.List<System.Guid> teamUnitList)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15010;
			msg.Write( rmiID );
			Nettention.Proud.Marshaler.Write( msg, area );
			Nettention.Proud.Marshaler.Write( msg, stage );
			// BattleStageLevel and List<Guid> go through EvvaTec.Marshaler, so the way the list's
			// count and Guid entries are laid out is decided by that overload and not by this
			// method.
			EvvaTec.Marshaler.Write( msg, stageLevel );
			EvvaTec.Marshaler.Write( msg, teamUnitList );
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestStoryStageStart, (RmiID)15010);
		}
		/// <summary>
		/// Array form of 15010, with the same four fields in the same order.
		/// </summary>
		public bool CG_RequestStoryStageStart(HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Int16 area, Int16 stage, BattleStageLevel stageLevel, System.Collections.Generic.List<System.Guid> teamUnitList)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15010;
			msg.Write( rmiID );
			Nettention.Proud.Marshaler.Write( msg, area );
			Nettention.Proud.Marshaler.Write( msg, stage );
			EvvaTec.Marshaler.Write( msg, stageLevel );
			EvvaTec.Marshaler.Write( msg, teamUnitList );
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestStoryStageStart, (RmiID)15010);
		}
		/// <summary>
		/// RmiID 15011 has the longest payload here, with eight fields after the ID: area, stage,
		/// stageLevel, isClear, dieUnitCnt, killMonsterCount, specialtyType, specialtyValue. Its
		/// first six fields match the explorer, week and unity clear calls, and the specialty pair
		/// at the end appears only in this call.
		/// </summary>
		public bool CG_RequestStoryStageClear(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int16 area, Int16 stage, BattleStageLevel stageLevel, Boolean isClear, Int16 dieUnitCnt, Int32 killMonsterCount, PacketSpecialtyType specialtyType, Int32 specialtyValue)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15011;
			msg.Write( rmiID );
			Nettention.Proud.Marshaler.Write( msg, area );
			Nettention.Proud.Marshaler.Write( msg, stage );
			EvvaTec.Marshaler.Write( msg, stageLevel );
			Nettention.Proud.Marshaler.Write( msg, isClear );
			Nettention.Proud.Marshaler.Write( msg, dieUnitCnt );
			Nettention.Proud.Marshaler.Write( msg, killMonsterCount );
			// specialtyType is written by EvvaTec.Marshaler and specialtyValue, an Int32, by the
			// Proud marshaler. The pair is written back to back with two different marshalers.
			EvvaTec.Marshaler.Write( msg, specialtyType );
			Nettention.Proud.Marshaler.Write( msg, specialtyValue );
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestStoryStageClear, (RmiID)15011);
		}
		/// <summary>
		/// Array form of 15011, writing the same eight fields in the same order.
		/// </summary>
		public bool CG_RequestStoryStageClear(HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Int16 area, Int16 stage, BattleStageLevel stageLevel, Boolean isClear, Int16 dieUnitCnt, Int32 killMonsterCount, PacketSpecialtyType specialtyType, Int32 specialtyValue)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15011;
			msg.Write( rmiID );
			Nettention.Proud.Marshaler.Write( msg, area );
			Nettention.Proud.Marshaler.Write( msg, stage );
			EvvaTec.Marshaler.Write( msg, stageLevel );
			Nettention.Proud.Marshaler.Write( msg, isClear );
			Nettention.Proud.Marshaler.Write( msg, dieUnitCnt );
			Nettention.Proud.Marshaler.Write( msg, killMonsterCount );
			EvvaTec.Marshaler.Write( msg, specialtyType );
			Nettention.Proud.Marshaler.Write( msg, specialtyValue );
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestStoryStageClear, (RmiID)15011);
		}
		/// <summary>
		/// RmiID 15012, ID only. It has the same shape as 15009, and only the number separates them
		/// on the wire.
		/// </summary>
		public bool CG_RequestOwnExplorerStageList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15012;
			msg.Write( rmiID );
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestOwnExplorerStageList, (RmiID)15012);
		}
		public bool CG_RequestOwnExplorerStageList(HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15012;
			msg.Write( rmiID );
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestOwnExplorerStageList, (RmiID)15012);
		}
		/// <summary>
		/// RmiID 15013 uses the same four-field layout as 15010: area, stage, stageLevel,
		/// teamUnitList. Because the bytes after the ID are shaped alike, the ID is what tells the
		/// receiver which kind of stage start was requested.
		/// </summary>
		public bool CG_RequestExplorerStageStart(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int16 area, Int16 stage, BattleStageLevel stageLevel, System.Collections.Generic.List<System.Guid> teamUnitList)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15013;
			msg.Write( rmiID );
			Nettention.Proud.Marshaler.Write( msg, area );
			Nettention.Proud.Marshaler.Write( msg, stage );
			EvvaTec.Marshaler.Write( msg, stageLevel );
			EvvaTec.Marshaler.Write( msg, teamUnitList );
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestExplorerStageStart, (RmiID)15013);
		}
		/// <summary>
		/// Multi-target form of 15013, sharing its layout field for field.
		/// </summary>
		public bool CG_RequestExplorerStageStart(HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Int16 area, Int16 stage, BattleStageLevel stageLevel, System.Collections.Generic.List<System.Guid> teamUnitList)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15013;
			msg.Write( rmiID );
			Nettention.Proud.Marshaler.Write( msg, area );
			Nettention.Proud.Marshaler.Write( msg, stage );
			EvvaTec.Marshaler.Write( msg, stageLevel );
			EvvaTec.Marshaler.Write( msg, teamUnitList );
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestExplorerStageStart, (RmiID)15013);
		}
		/// <summary>
		/// RmiID 15014 writes six fields: area, stage, stageLevel, isClear, dieUnitCnt,
		/// killMonsterCount. It has no specialty pair, so its payload ends where 15011's first six
		/// fields end.
		/// </summary>
		public bool CG_RequestExplorerStageClear(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int16 area, Int16 stage, BattleStageLevel stageLevel, Boolean isClear, Int16 dieUnitCnt, Int32 killMonsterCount)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15014;
			msg.Write( rmiID );
			Nettention.Proud.Marshaler.Write( msg, area );
			Nettention.Proud.Marshaler.Write( msg, stage );
			EvvaTec.Marshaler.Write( msg, stageLevel );
			Nettention.Proud.Marshaler.Write( msg, isClear );
			Nettention.Proud.Marshaler.Write( msg, dieUnitCnt );
			Nettention.Proud.Marshaler.Write( msg, killMonsterCount );
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestExplorerStageClear, (RmiID)15014);
		}
		/// <summary>
		/// Array form of 15014. dieUnitCnt stays an Int16 and killMonsterCount an Int32 in both
		/// overloads, which keeps their byte widths the same.
		/// </summary>
		public bool CG_RequestExplorerStageClear(HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Int16 area, Int16 stage, BattleStageLevel stageLevel, Boolean isClear, Int16 dieUnitCnt, Int32 killMonsterCount)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15014;
			msg.Write( rmiID );
			Nettention.Proud.Marshaler.Write( msg, area );
			Nettention.Proud.Marshaler.Write( msg, stage );
			EvvaTec.Marshaler.Write( msg, stageLevel );
			Nettention.Proud.Marshaler.Write( msg, isClear );
			Nettention.Proud.Marshaler.Write( msg, dieUnitCnt );
			Nettention.Proud.Marshaler.Write( msg, killMonsterCount );
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestExplorerStageClear, (RmiID)15014);
		}
		/// <summary>
		/// RmiID 15015, ID only, sent the same way as the other list requests.
		/// </summary>
		public bool CG_RequestOwnWeekStageList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15015;
			msg.Write( rmiID );
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestOwnWeekStageList, (RmiID)15015);
		}
		public bool CG_RequestOwnWeekStageList(HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15015;
			msg.Write( rmiID );
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestOwnWeekStageList, (RmiID)15015);
		}
		/// <summary>
		/// RmiID 15016 shares the four-field start layout of 15010 and 15013.
		/// </summary>
		public bool CG_RequestWeekStageStart(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int16 area, Int16 stage, BattleStageLevel stageLevel, System.Collections.Generic.List<System.Guid> teamUnitList)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15016;
			msg.Write( rmiID );
			Nettention.Proud.Marshaler.Write( msg, area );
			Nettention.Proud.Marshaler.Write( msg, stage );
			EvvaTec.Marshaler.Write( msg, stageLevel );
			EvvaTec.Marshaler.Write( msg, teamUnitList );
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestWeekStageStart, (RmiID)15016);
		}
		/// <summary>
		/// Array form of 15016. teamUnitList is written once and sent to every listed host.
		/// </summary>
		public bool CG_RequestWeekStageStart(HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Int16 area, Int16 stage, BattleStageLevel stageLevel, System.Collections.Generic.List<System.Guid> teamUnitList)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15016;
			msg.Write( rmiID );
			Nettention.Proud.Marshaler.Write( msg, area );
			Nettention.Proud.Marshaler.Write( msg, stage );
			EvvaTec.Marshaler.Write( msg, stageLevel );
			EvvaTec.Marshaler.Write( msg, teamUnitList );
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestWeekStageStart, (RmiID)15016);
		}
		/// <summary>
		/// RmiID 15017 shares the six-field clear layout of 15014.
		/// </summary>
		public bool CG_RequestWeekStageClear(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int16 area, Int16 stage, BattleStageLevel stageLevel, Boolean isClear, Int16 dieUnitCnt, Int32 killMonsterCount)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15017;
			msg.Write( rmiID );
			Nettention.Proud.Marshaler.Write( msg, area );
			Nettention.Proud.Marshaler.Write( msg, stage );
			EvvaTec.Marshaler.Write( msg, stageLevel );
			Nettention.Proud.Marshaler.Write( msg, isClear );
			Nettention.Proud.Marshaler.Write( msg, dieUnitCnt );
			Nettention.Proud.Marshaler.Write( msg, killMonsterCount );
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestWeekStageClear, (RmiID)15017);
		}
		/// <summary>
		/// Multi-target form of 15017, with the same six fields in the same order.
		/// </summary>
		public bool CG_RequestWeekStageClear(HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Int16 area, Int16 stage, BattleStageLevel stageLevel, Boolean isClear, Int16 dieUnitCnt, Int32 killMonsterCount)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15017;
			msg.Write( rmiID );
			Nettention.Proud.Marshaler.Write( msg, area );
			Nettention.Proud.Marshaler.Write( msg, stage );
			EvvaTec.Marshaler.Write( msg, stageLevel );
			Nettention.Proud.Marshaler.Write( msg, isClear );
			Nettention.Proud.Marshaler.Write( msg, dieUnitCnt );
			Nettention.Proud.Marshaler.Write( msg, killMonsterCount );
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestWeekStageClear, (RmiID)15017);
		}
		/// <summary>
		/// RmiID 15018, ID only.
		/// </summary>
		public bool CG_RequestOwnUnityStageList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15018;
			msg.Write( rmiID );
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestOwnUnityStageList, (RmiID)15018);
		}
		public bool CG_RequestOwnUnityStageList(HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15018;
			msg.Write( rmiID );
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestOwnUnityStageList, (RmiID)15018);
		}
		/// <summary>
		/// RmiID 15019, again the four-field start layout with area and stage as Int16 ahead of
		/// stageLevel and teamUnitList.
		/// </summary>
		public bool CG_RequestUnityStageStart(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int16 area, Int16 stage, BattleStageLevel stageLevel, System.Collections.Generic.List<System.Guid> teamUnitList)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15019;
			msg.Write( rmiID );
			Nettention.Proud.Marshaler.Write( msg, area );
			Nettention.Proud.Marshaler.Write( msg, stage );
			EvvaTec.Marshaler.Write( msg, stageLevel );
			EvvaTec.Marshaler.Write( msg, teamUnitList );
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestUnityStageStart, (RmiID)15019);
		}
		/// <summary>
		/// Array form of 15019, matching the single-host payload byte for byte.
		/// </summary>
		public bool CG_RequestUnityStageStart(HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Int16 area, Int16 stage, BattleStageLevel stageLevel, System.Collections.Generic.List<System.Guid> teamUnitList)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15019;
			msg.Write( rmiID );
			Nettention.Proud.Marshaler.Write( msg, area );
			Nettention.Proud.Marshaler.Write( msg, stage );
			EvvaTec.Marshaler.Write( msg, stageLevel );
			EvvaTec.Marshaler.Write( msg, teamUnitList );
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestUnityStageStart, (RmiID)15019);
		}
		/// <summary>
		/// RmiID 15020, the six-field clear layout used by 15014 and 15017.
		/// </summary>
		public bool CG_RequestUnityStageClear(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Int16 area, Int16 stage, BattleStageLevel stageLevel, Boolean isClear, Int16 dieUnitCnt, Int32 killMonsterCount)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15020;
			msg.Write( rmiID );
			Nettention.Proud.Marshaler.Write( msg, area );
			Nettention.Proud.Marshaler.Write( msg, stage );
			EvvaTec.Marshaler.Write( msg, stageLevel );
			Nettention.Proud.Marshaler.Write( msg, isClear );
			Nettention.Proud.Marshaler.Write( msg, dieUnitCnt );
			Nettention.Proud.Marshaler.Write( msg, killMonsterCount );
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestUnityStageClear, (RmiID)15020);
		}
		/// <summary>
		/// Multi-target form of 15020, with the same field order as the single-host overload.
		/// </summary>
		public bool CG_RequestUnityStageClear(HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Int16 area, Int16 stage, BattleStageLevel stageLevel, Boolean isClear, Int16 dieUnitCnt, Int32 killMonsterCount)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15020;
			msg.Write( rmiID );
			Nettention.Proud.Marshaler.Write( msg, area );
			Nettention.Proud.Marshaler.Write( msg, stage );
			EvvaTec.Marshaler.Write( msg, stageLevel );
			Nettention.Proud.Marshaler.Write( msg, isClear );
			Nettention.Proud.Marshaler.Write( msg, dieUnitCnt );
			Nettention.Proud.Marshaler.Write( msg, killMonsterCount );
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestUnityStageClear, (RmiID)15020);
		}
		/// <summary>
		/// RmiID 15021, ID only.
		/// </summary>
		public bool CG_RequestOwnInfiniteTowerInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15021;
			msg.Write( rmiID );
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestOwnInfiniteTowerInfo, (RmiID)15021);
		}
		public bool CG_RequestOwnInfiniteTowerInfo(HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15021;
			msg.Write( rmiID );
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestOwnInfiniteTowerInfo, (RmiID)15021);
		}
		/// <summary>
		/// RmiID 15022 differs from the other start calls. It writes an InfiniteTowerProperty
		/// first, then a single Int16 stage, then teamUnitList, with no area or stageLevel. So
		/// three fields follow the ID instead of four, and a reader expecting the 15010 layout
		/// would misread it.
		/// </summary>
		public bool CG_RequestInfiniteTowerStart(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, InfiniteTowerProperty prop, Int16 stage, System.Collections.Generic.List<System.Guid> teamUnitList)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15022;
			msg.Write( rmiID );
			// prop is a project type and so is written by EvvaTec.Marshaler, while stage uses the
			// Proud Int16 writer right after it.
			EvvaTec.Marshaler.Write( msg, prop );
			Nettention.Proud.Marshaler.Write( msg, stage );
			EvvaTec.Marshaler.Write( msg, teamUnitList );
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestInfiniteTowerStart, (RmiID)15022);
		}
		/// <summary>
		/// Array form of 15022, writing the same three fields in the same order before handing the
		/// message to RmiSend.
		/// </summary>
		public bool CG_RequestInfiniteTowerStart(HostID[] remotes, Nettention.Proud.RmiContext rmiContext, InfiniteTowerProperty prop, Int16 stage, System.Collections.Generic.List<System.Guid> teamUnitList)
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)15022;
			msg.Write( rmiID );
			EvvaTec.Marshaler.Write( msg, prop );
			Nettention.Proud.Marshaler.Write( msg, stage );
			EvvaTec.Marshaler.Write( msg, teamUnitList );
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestInfiniteTowerStart, (RmiID)15022);
		}
	}
}
