/*
 * Builds and sends outgoing remote calls, each as a pair of overloads that differ only in taking
 * one HostID or an array of them. Every method creates a fresh Message, copies the core's
 * simple-packet setting onto it, writes a fixed RmiID, writes its arguments in parameter order,
 * and hands the message, the context, a name constant and the ID to RmiSend, returning its bool.
 * The single-host overload wraps its target in a one-element array, so both overloads reach
 * RmiSend the same way. Plain values go through the unqualified Marshaler, while
 * BillingManagerQueueData and the defense-user list go through EvvaTec.Marshaler. No state is kept
 * between calls beyond the inherited core.
 */
using System;
using Nettention.Proud;

namespace TorriRa
{
	public partial class Proxy : RmiProxy
	{
		/// <summary>
		/// Sends a call that carries only its RmiID and no arguments, so the receiver can tell it
		/// apart from the other calls by that ID alone.
		/// </summary>
		public bool CG_RequestTutorialBattleStageCompleteStatus(HostID remote, RmiContext rmiContext)
		{
			Message msg = new Message();
			// The mode is read from the core on every call rather than cached, so a change to the
			// core's setting applies to the next message built.
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// 15207 is this call's wire identifier. Each method pair in this class has its own ID,
			// running one after another from 15207 to 15227, and both overloads of a pair use the
			// same number.
			RmiID RmiID = (RmiID)15207;
			// The ID is written first, ahead of every argument. Anything appended after it forms
			// the body the receiver parses.
			msg.Write(RmiID);
			// Wrapping the single target in a one-element array lets this overload use the same
			// array-based RmiSend call as the overload below.
			HostID[] remotes = { remote };
			// Returns whatever RmiSend reports. This method adds no retry or error handling of its
			// own.
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestTutorialBattleStageCompleteStatus, RmiID);
		}

		/// <summary>
		/// Array overload of the call above. It builds the message the same way, so both overloads
		/// produce the same bytes, and it sends that one message to every host in remotes through a
		/// single RmiSend call.
		/// </summary>
		public bool CG_RequestTutorialBattleStageCompleteStatus(HostID[] remotes, RmiContext rmiContext)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15207;
			msg.Write(RmiID);
			// remotes is passed through unchanged. Nothing here checks it for null, empty or
			// duplicate entries.
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestTutorialBattleStageCompleteStatus, RmiID);
		}

		/// <summary>
		/// Carries one string argument after the ID, under RmiID 15208.
		/// </summary>
		public bool CG_RequestUserUUIDByNickname(HostID remote, RmiContext rmiContext, string Nickname)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15208;
			msg.Write(RmiID);
			// The nickname is written as given. Nothing here checks it for null or empty, so how
			// those cases are encoded is left to Marshaler.
			Marshaler.Write(msg, Nickname);
			HostID[] remotes = { remote };
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestUserUUIDByNickname, RmiID);
		}

		public bool CG_RequestUserUUIDByNickname(HostID[] remotes, RmiContext rmiContext, string Nickname)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15208;
			msg.Write(RmiID);
			Marshaler.Write(msg, Nickname);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestUserUUIDByNickname, RmiID);
		}

		/// <summary>
		/// resultData is written through EvvaTec.Marshaler, which the receiving side must mirror
		/// with a reader for BillingManagerQueueData.
		/// </summary>
		public bool GG_NotifyBillingInitializeResult(HostID remote, RmiContext rmiContext, BillingManagerQueueData resultData)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15209;
			msg.Write(RmiID);
			EvvaTec.Marshaler.Write(msg, resultData);
			HostID[] remotes = { remote };
			return base.RmiSend(remotes, rmiContext, msg, RmiName_GG_NotifyBillingInitializeResult, RmiID);
		}

		/// <summary>
		/// The array overload writes resultData through the same EvvaTec.Marshaler call as the
		/// single-host overload, so both send the same body.
		/// </summary>
		public bool GG_NotifyBillingInitializeResult(HostID[] remotes, RmiContext rmiContext, BillingManagerQueueData resultData)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15209;
			msg.Write(RmiID);
			EvvaTec.Marshaler.Write(msg, resultData);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_GG_NotifyBillingInitializeResult, RmiID);
		}

		/// <summary>
		/// Same payload as the initialize-result call plus a trailing bool. The layout is the ID,
		/// then the BillingManagerQueueData, then checkTransactionID.
		/// </summary>
		public bool GG_NotifyBillingVerifyResult(HostID remote, RmiContext rmiContext, BillingManagerQueueData resultData, bool checkTransactionID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15210;
			msg.Write(RmiID);
			EvvaTec.Marshaler.Write(msg, resultData);
			// The flag comes after the record, so one message mixes two marshalers. A reader must
			// consume the record through the matching EvvaTec reader before it can reach this
			// bool.
			Marshaler.Write(msg, checkTransactionID);
			HostID[] remotes = { remote };
			return base.RmiSend(remotes, rmiContext, msg, RmiName_GG_NotifyBillingVerifyResult, RmiID);
		}

		public bool GG_NotifyBillingVerifyResult(HostID[] remotes, RmiContext rmiContext, BillingManagerQueueData resultData, bool checkTransactionID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15210;
			msg.Write(RmiID);
			EvvaTec.Marshaler.Write(msg, resultData);
			Marshaler.Write(msg, checkTransactionID);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_GG_NotifyBillingVerifyResult, RmiID);
		}

		/// <summary>
		/// Same layout as the initialize-result call, the ID followed by one
		/// BillingManagerQueueData. The two calls differ on the wire only by their RmiID, 15211
		/// here.
		/// </summary>
		public bool GG_NotifyBillingConsumeResult(HostID remote, RmiContext rmiContext, BillingManagerQueueData resultData)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15211;
			msg.Write(RmiID);
			EvvaTec.Marshaler.Write(msg, resultData);
			HostID[] remotes = { remote };
			return base.RmiSend(remotes, rmiContext, msg, RmiName_GG_NotifyBillingConsumeResult, RmiID);
		}

		public bool GG_NotifyBillingConsumeResult(HostID[] remotes, RmiContext rmiContext, BillingManagerQueueData resultData)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15211;
			msg.Write(RmiID);
			EvvaTec.Marshaler.Write(msg, resultData);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_GG_NotifyBillingConsumeResult, RmiID);
		}

		/// <summary>
		/// Same layout as the verify-result call, a record followed by checkTransactionID. Only
		/// RmiID 15212 tells the two apart.
		/// </summary>
		public bool GG_NotifyBillingCouponVerifyResult(HostID remote, RmiContext rmiContext, BillingManagerQueueData resultData, bool checkTransactionID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15212;
			msg.Write(RmiID);
			EvvaTec.Marshaler.Write(msg, resultData);
			Marshaler.Write(msg, checkTransactionID);
			HostID[] remotes = { remote };
			return base.RmiSend(remotes, rmiContext, msg, RmiName_GG_NotifyBillingCouponVerifyResult, RmiID);
		}

		public bool GG_NotifyBillingCouponVerifyResult(HostID[] remotes, RmiContext rmiContext, BillingManagerQueueData resultData, bool checkTransactionID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15212;
			msg.Write(RmiID);
			EvvaTec.Marshaler.Write(msg, resultData);
			Marshaler.Write(msg, checkTransactionID);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_GG_NotifyBillingCouponVerifyResult, RmiID);
		}

		/// <summary>
		/// Sends one Guid after the ID, under RmiID 15213.
		/// </summary>
		public bool CG_RequestGuildBattleLobbyInfo(HostID remote, RmiContext rmiContext, System.Guid guildUUID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15213;
			msg.Write(RmiID);
			Marshaler.Write(msg, guildUUID);
			HostID[] remotes = { remote };
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGuildBattleLobbyInfo, RmiID);
		}

		public bool CG_RequestGuildBattleLobbyInfo(HostID[] remotes, RmiContext rmiContext, System.Guid guildUUID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15213;
			msg.Write(RmiID);
			Marshaler.Write(msg, guildUUID);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGuildBattleLobbyInfo, RmiID);
		}

		/// <summary>
		/// Same one-Guid layout as the lobby-info call. On the wire the two differ only by ID,
		/// 15214 here.
		/// </summary>
		public bool CG_RequestGuildBattleHistory(HostID remote, RmiContext rmiContext, System.Guid guildUUID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15214;
			msg.Write(RmiID);
			Marshaler.Write(msg, guildUUID);
			HostID[] remotes = { remote };
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGuildBattleHistory, RmiID);
		}

		public bool CG_RequestGuildBattleHistory(HostID[] remotes, RmiContext rmiContext, System.Guid guildUUID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15214;
			msg.Write(RmiID);
			Marshaler.Write(msg, guildUUID);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGuildBattleHistory, RmiID);
		}

		/// <summary>
		/// Carries a single bool after the ID and no guild identifier.
		/// </summary>
		public bool CG_RequestGuildBattleTopRankerList(HostID remote, RmiContext rmiContext, bool isTop)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15215;
			msg.Write(RmiID);
			Marshaler.Write(msg, isTop);
			HostID[] remotes = { remote };
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGuildBattleTopRankerList, RmiID);
		}

		public bool CG_RequestGuildBattleTopRankerList(HostID[] remotes, RmiContext rmiContext, bool isTop)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15215;
			msg.Write(RmiID);
			Marshaler.Write(msg, isTop);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGuildBattleTopRankerList, RmiID);
		}

		public bool CG_RequestGuildBattleReadyInfo(HostID remote, RmiContext rmiContext, System.Guid guildUUID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15216;
			msg.Write(RmiID);
			Marshaler.Write(msg, guildUUID);
			HostID[] remotes = { remote };
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGuildBattleReadyInfo, RmiID);
		}

		public bool CG_RequestGuildBattleReadyInfo(HostID[] remotes, RmiContext rmiContext, System.Guid guildUUID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15216;
			msg.Write(RmiID);
			Marshaler.Write(msg, guildUUID);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGuildBattleReadyInfo, RmiID);
		}

		/// <summary>
		/// The layout is the ID, a Guid, then a 32-bit int. The receiver must read the two fields
		/// in the order they are written.
		/// </summary>
		public bool CG_RequestGuildBattleBuyBuff(HostID remote, RmiContext rmiContext, System.Guid guildUUID, int guildBattleBuffIndex)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15217;
			msg.Write(RmiID);
			Marshaler.Write(msg, guildUUID);
			// The index is written as a raw int with no range check, so any value, including a
			// negative one, goes out unchanged.
			Marshaler.Write(msg, guildBattleBuffIndex);
			HostID[] remotes = { remote };
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGuildBattleBuyBuff, RmiID);
		}

		public bool CG_RequestGuildBattleBuyBuff(HostID[] remotes, RmiContext rmiContext, System.Guid guildUUID, int guildBattleBuffIndex)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15217;
			msg.Write(RmiID);
			Marshaler.Write(msg, guildUUID);
			Marshaler.Write(msg, guildBattleBuffIndex);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGuildBattleBuyBuff, RmiID);
		}

		/// <summary>
		/// Like the buy-buff call, except the second field is a short. The body is a Guid followed
		/// by a 16-bit value instead of a 32-bit one.
		/// </summary>
		public bool CG_RequestGuildBattleOpenSlot(HostID remote, RmiContext rmiContext, System.Guid guildUUID, short stageIndex)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15218;
			msg.Write(RmiID);
			Marshaler.Write(msg, guildUUID);
			Marshaler.Write(msg, stageIndex);
			HostID[] remotes = { remote };
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGuildBattleOpenSlot, RmiID);
		}

		public bool CG_RequestGuildBattleOpenSlot(HostID[] remotes, RmiContext rmiContext, System.Guid guildUUID, short stageIndex)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15218;
			msg.Write(RmiID);
			Marshaler.Write(msg, guildUUID);
			Marshaler.Write(msg, stageIndex);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGuildBattleOpenSlot, RmiID);
		}

		/// <summary>
		/// Two Guids are written in a row, guild first and member second. Both have the same type,
		/// so swapping the writes would silently swap the values at the receiver.
		/// </summary>
		public bool CG_RequestGuildBattleMemberUnitInfo(HostID remote, RmiContext rmiContext, System.Guid guildUUID, System.Guid memberUUID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15219;
			msg.Write(RmiID);
			Marshaler.Write(msg, guildUUID);
			Marshaler.Write(msg, memberUUID);
			HostID[] remotes = { remote };
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGuildBattleMemberUnitInfo, RmiID);
		}

		public bool CG_RequestGuildBattleMemberUnitInfo(HostID[] remotes, RmiContext rmiContext, System.Guid guildUUID, System.Guid memberUUID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15219;
			msg.Write(RmiID);
			Marshaler.Write(msg, guildUUID);
			Marshaler.Write(msg, memberUUID);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGuildBattleMemberUnitInfo, RmiID);
		}

		/// <summary>
		/// defenseUsers goes through EvvaTec.Marshaler, which decides how the list's length and
		/// elements are laid out. Nothing here checks the list for null or empty before writing.
		/// </summary>
		public bool CG_RequestGuildBattleJoin(HostID remote, RmiContext rmiContext, System.Guid guildUUID, System.Collections.Generic.List<GuildBattleDefenseUserData> defenseUsers)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15220;
			msg.Write(RmiID);
			Marshaler.Write(msg, guildUUID);
			EvvaTec.Marshaler.Write(msg, defenseUsers);
			HostID[] remotes = { remote };
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGuildBattleJoin, RmiID);
		}

		/// <summary>
		/// In both overloads the Guid is written before the list, so the list starts right after
		/// the 16-byte Guid field that Marshaler writes.
		/// </summary>
		public bool CG_RequestGuildBattleJoin(HostID[] remotes, RmiContext rmiContext, System.Guid guildUUID, System.Collections.Generic.List<GuildBattleDefenseUserData> defenseUsers)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15220;
			msg.Write(RmiID);
			Marshaler.Write(msg, guildUUID);
			EvvaTec.Marshaler.Write(msg, defenseUsers);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGuildBattleJoin, RmiID);
		}

		/// <summary>
		/// Two values of the same type are written back to back. The order, myGuildUUID then
		/// viewGuilddUUID, is the only thing that tells them apart on the wire.
		/// </summary>
		public bool CG_RequestGuildBattleDefenseInfo(HostID remote, RmiContext rmiContext, System.Guid myGuildUUID, System.Guid viewGuilddUUID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15221;
			msg.Write(RmiID);
			Marshaler.Write(msg, myGuildUUID);
			Marshaler.Write(msg, viewGuilddUUID);
			HostID[] remotes = { remote };
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGuildBattleDefenseInfo, RmiID);
		}

		public bool CG_RequestGuildBattleDefenseInfo(HostID[] remotes, RmiContext rmiContext, System.Guid myGuildUUID, System.Guid viewGuilddUUID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15221;
			msg.Write(RmiID);
			Marshaler.Write(msg, myGuildUUID);
			Marshaler.Write(msg, viewGuilddUUID);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGuildBattleDefenseInfo, RmiID);
		}

		/// <summary>
		/// Carries only the Guid of the guild being viewed, under RmiID 15222.
		/// </summary>
		public bool CG_RequestGuildBattleDefenseRoughInfo(HostID remote, RmiContext rmiContext, System.Guid viewGuilddUUID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15222;
			msg.Write(RmiID);
			Marshaler.Write(msg, viewGuilddUUID);
			HostID[] remotes = { remote };
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGuildBattleDefenseRoughInfo, RmiID);
		}

		public bool CG_RequestGuildBattleDefenseRoughInfo(HostID[] remotes, RmiContext rmiContext, System.Guid viewGuilddUUID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15222;
			msg.Write(RmiID);
			Marshaler.Write(msg, viewGuilddUUID);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGuildBattleDefenseRoughInfo, RmiID);
		}

		/// <summary>
		/// The body is Guid, Guid, short, int, in that order. For example, guildUUID, oppGuildUUID,
		/// an oppStageSlot of 2 and an attackTeamPower of 15000 are written one after another with
		/// nothing between them.
		/// </summary>
		public bool CG_RequestGuildBattleMatchStart(HostID remote, RmiContext rmiContext, System.Guid guildUUID, System.Guid oppGuildUUID, short oppStageSlot, int attackTeamPower)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15223;
			msg.Write(RmiID);
			Marshaler.Write(msg, guildUUID);
			Marshaler.Write(msg, oppGuildUUID);
			Marshaler.Write(msg, oppStageSlot);
			Marshaler.Write(msg, attackTeamPower);
			HostID[] remotes = { remote };
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGuildBattleMatchStart, RmiID);
		}

		public bool CG_RequestGuildBattleMatchStart(HostID[] remotes, RmiContext rmiContext, System.Guid guildUUID, System.Guid oppGuildUUID, short oppStageSlot, int attackTeamPower)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15223;
			msg.Write(RmiID);
			Marshaler.Write(msg, guildUUID);
			Marshaler.Write(msg, oppGuildUUID);
			Marshaler.Write(msg, oppStageSlot);
			Marshaler.Write(msg, attackTeamPower);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGuildBattleMatchStart, RmiID);
		}

		/// <summary>
		/// Seven arguments follow the ID in parameter order: a bool, a Guid, then five shorts,
		/// which are stageIndex and the four unit*_alive values.
		/// </summary>
		public bool CG_RequestGuildBattleMatchClear(HostID remote, RmiContext rmiContext, bool youWin, System.Guid guildUUID, short stageIndex, short unit1_alive, short unit2_alive, short unit3_alive, short unit4_alive)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15224;
			msg.Write(RmiID);
			// youWin leads the body, ahead of the Guid. The other guild-battle calls in this class
			// that carry a guild Guid write it first.
			Marshaler.Write(msg, youWin);
			Marshaler.Write(msg, guildUUID);
			Marshaler.Write(msg, stageIndex);
			// The four unit values are written as separate shorts, not as a list. The count of
			// four is fixed by this signature, and the reader on the other side must take exactly
			// four.
			Marshaler.Write(msg, unit1_alive);
			Marshaler.Write(msg, unit2_alive);
			Marshaler.Write(msg, unit3_alive);
			Marshaler.Write(msg, unit4_alive);
			HostID[] remotes = { remote };
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGuildBattleMatchClear, RmiID);
		}

		public bool CG_RequestGuildBattleMatchClear(HostID[] remotes, RmiContext rmiContext, bool youWin, System.Guid guildUUID, short stageIndex, short unit1_alive, short unit2_alive, short unit3_alive, short unit4_alive)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15224;
			msg.Write(RmiID);
			Marshaler.Write(msg, youWin);
			Marshaler.Write(msg, guildUUID);
			Marshaler.Write(msg, stageIndex);
			Marshaler.Write(msg, unit1_alive);
			Marshaler.Write(msg, unit2_alive);
			Marshaler.Write(msg, unit3_alive);
			Marshaler.Write(msg, unit4_alive);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGuildBattleMatchClear, RmiID);
		}

		/// <summary>
		/// One Guid after the ID, under RmiID 15225.
		/// </summary>
		public bool CG_RequestGuildBattleContribute(HostID remote, RmiContext rmiContext, System.Guid guildUUID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15225;
			msg.Write(RmiID);
			Marshaler.Write(msg, guildUUID);
			HostID[] remotes = { remote };
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGuildBattleContribute, RmiID);
		}

		public bool CG_RequestGuildBattleContribute(HostID[] remotes, RmiContext rmiContext, System.Guid guildUUID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15225;
			msg.Write(RmiID);
			Marshaler.Write(msg, guildUUID);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGuildBattleContribute, RmiID);
		}

		/// <summary>
		/// Carries only a bool. No guild or user identifier travels with it.
		/// </summary>
		public bool CG_RequestGuildBattleJoinAccept(HostID remote, RmiContext rmiContext, bool isAccept)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15226;
			msg.Write(RmiID);
			Marshaler.Write(msg, isAccept);
			HostID[] remotes = { remote };
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGuildBattleJoinAccept, RmiID);
		}

		public bool CG_RequestGuildBattleJoinAccept(HostID[] remotes, RmiContext rmiContext, bool isAccept)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15226;
			msg.Write(RmiID);
			Marshaler.Write(msg, isAccept);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGuildBattleJoinAccept, RmiID);
		}

		/// <summary>
		/// fenretoPlayerID is written as given, with no check on this side.
		/// </summary>
		public bool CG_ReuqestChannelUserList(HostID remote, RmiContext rmiContext, string fenretoPlayerID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15227;
			msg.Write(RmiID);
			Marshaler.Write(msg, fenretoPlayerID);
			HostID[] remotes = { remote };
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_ReuqestChannelUserList, RmiID);
		}

		/// <summary>
		/// Array overload of the call above. It writes the same single string under RmiID 15227 and
		/// sends it to every host in remotes.
		/// </summary>
		public bool CG_ReuqestChannelUserList(HostID[] remotes, RmiContext rmiContext, string fenretoPlayerID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID RmiID = (RmiID)15227;
			msg.Write(RmiID);
			Marshaler.Write(msg, fenretoPlayerID);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CG_ReuqestChannelUserList, RmiID);
		}
	}
}
