/*
 * Builds and sends outgoing remote-call messages through the RMI proxy that Proxy inherits from.
 * The message names cover tutorial steps, soul combining, game teams, an auth reply, a
 * league-reward notice and billing results. Every method follows one path: create a Message, copy
 * the simple-packet flag from base.core, write the RmiID, marshal the arguments in parameter
 * order, then hand the message to RmiSend with the matching RmiName constant. Most names come as a
 * pair of overloads that share one RmiID. One overload takes a single HostID and wraps it in a
 * one-element array, and the other passes a caller-supplied HostID array through unchanged. No
 * state is kept between calls, because each call allocates its own Message.
 */
namespace PrireNia {
	public partial class Proxy: Nettention.Proud.RmiProxy {
		/// <summary>
		/// Array-only sender for RmiID 17275. It writes battleTutorialStatus through
		/// EvvaTec.Marshaler and then tutorialSeq through the Proud marshaler, and passes remotes
		/// straight to RmiSend. A caller with a single host must build the array itself.
		/// </summary>
		public bool CG_RequestTutorialSequenceOK(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext,
			BattleTutorialStatus battleTutorialStatus,
			short tutorialSeq)
		{
			// Each call allocates its own Message, so no payload carries over from an earlier
			// send.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// The flag is copied from base.core before the first Write, so the whole message is
			// built under the mode the core reports at the moment of the call.
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The literal becomes the message's RmiID. IDs in this file run consecutively from
			// 17275 to 17297, one per message name, and both overloads of a name use the same
			// value, so a change to one must be mirrored in its twin.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17275;
			// The ID is written before any argument, so it leads the payload.
			__msg.Write(__rmiID);
			// Project types such as BattleTutorialStatus go through EvvaTec.Marshaler, while
			// built-in types such as the short below use Nettention.Proud.Marshaler.
			EvvaTec.Marshaler.Write(__msg, battleTutorialStatus);
			// The write order, status first and sequence second, is the payload layout. Swapping
			// these two lines changes the bytes sent without changing the method signature.
			Nettention.Proud.Marshaler.Write(__msg, tutorialSeq);
			// The RmiName constant and the same RmiID travel with the message, and the bool
			// RmiSend reports is returned unchanged.
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestTutorialSequenceOK, __rmiID);
		}

		/// <summary>
		/// Single-host overload for ID 17276. The only payload after the ID is a PacketError
		/// written with EvvaTec.Marshaler.
		/// </summary>
		public bool CG_RequestTutorialSequenceCancel(
			Nettention.Proud.HostID remote,
			Nettention.Proud.RmiContext rmiContext,
			PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17276;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			// RmiSend takes an array, so the lone remote is wrapped in a one-element array. Apart
			// from this wrapping, the overload writes exactly the same bytes as its array form
			// below.
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			// Both overloads pass the same name constant and ID, so either form produces the same
			// call on the wire.
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestTutorialSequenceCancel, __rmiID);
		}
		/// <summary>
		/// Array form of 17276, with the same PacketError-only payload.
		/// </summary>
		public bool CG_RequestTutorialSequenceCancel(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext,
			PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17276;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			// remotes is passed on without any null or emptiness check here, so an empty array
			// goes to RmiSend as it is.
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestTutorialSequenceCancel, __rmiID);
		}

		/// <summary>
		/// Sends RmiID 17277 carrying a single short, sequenceIndex, with no project-specific types
		/// in the payload.
		/// </summary>
		public bool CG_RequestTutorialSequenceUpdateOK(
			Nettention.Proud.HostID remote,
			Nettention.Proud.RmiContext rmiContext,
			short sequenceIndex)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17277;
			__msg.Write(__rmiID);
			// sequenceIndex is a built-in short, so the Proud marshaler writes it rather than
			// EvvaTec.Marshaler.
			Nettention.Proud.Marshaler.Write(__msg, sequenceIndex);
			// The one-element target list is built from remote here, as it is in every single-host
			// overload in this file.
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestTutorialSequenceUpdateOK, __rmiID);
		}
		/// <summary>
		/// Same message as the overload above (ID 17277 with one short), sent to every host in the
		/// remotes array.
		/// </summary>
		public bool CG_RequestTutorialSequenceUpdateOK(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext,
			short sequenceIndex)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17277;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, sequenceIndex);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestTutorialSequenceUpdateOK, __rmiID);
		}

		/// <summary>
		/// Error message under ID 17278 with the same PacketError-only shape as the other Cancel
		/// senders; this form targets one host.
		/// </summary>
		public bool CG_RequestTutorialSequenceUpdateCancel(
			Nettention.Proud.HostID remote,
			Nettention.Proud.RmiContext rmiContext,
			PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17278;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestTutorialSequenceUpdateCancel, __rmiID);
		}
		/// <summary>
		/// Array-target twin of 17278; the payload is identical and only the recipient list
		/// differs.
		/// </summary>
		public bool CG_RequestTutorialSequenceUpdateCancel(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext,
			PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17278;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestTutorialSequenceUpdateCancel, __rmiID);
		}

		/// <summary>
		/// ID 17279 carries a single BattleTutorialStatus. Unlike the 17275 message, no sequence
		/// number follows it.
		/// </summary>
		public bool CG_RequestBattleTutorialSkipOK(
			Nettention.Proud.HostID remote,
			Nettention.Proud.RmiContext rmiContext,
			BattleTutorialStatus battleTutorialStatus)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17279;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, battleTutorialStatus);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestBattleTutorialSkipOK, __rmiID);
		}
		/// <summary>
		/// Multi-host form of 17279 with the same single-field payload.
		/// </summary>
		public bool CG_RequestBattleTutorialSkipOK(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext,
			BattleTutorialStatus battleTutorialStatus)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17279;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, battleTutorialStatus);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestBattleTutorialSkipOK, __rmiID);
		}

		/// <summary>
		/// PacketError message with ID 17280, sent to a single recipient.
		/// </summary>
		public bool CG_RequestBattleTutorialSkipCancel(
			Nettention.Proud.HostID remote,
			Nettention.Proud.RmiContext rmiContext,
			PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17280;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestBattleTutorialSkipCancel, __rmiID);
		}
		/// <summary>
		/// ID 17280 sent to an array of hosts, with the same lone PacketError field.
		/// </summary>
		public bool CG_RequestBattleTutorialSkipCancel(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext,
			PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17280;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestBattleTutorialSkipCancel, __rmiID);
		}

		/// <summary>
		/// The payload of ID 17281 is the status followed by rewardJewelCount as an int, which the
		/// Proud marshaler writes second.
		/// </summary>
		public bool CG_RequestBattleTutorialCompleteOK(
			Nettention.Proud.HostID remote,
			Nettention.Proud.RmiContext rmiContext,
			BattleTutorialStatus battleTutorialStatus,
			int rewardJewelCount)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17281;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, battleTutorialStatus);
			// rewardJewelCount is written as given, with no range check, so a zero or negative
			// count is sent unchanged.
			Nettention.Proud.Marshaler.Write(__msg, rewardJewelCount);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestBattleTutorialCompleteOK, __rmiID);
		}
		/// <summary>
		/// Array form of 17281, with the same two fields in the same order.
		/// </summary>
		public bool CG_RequestBattleTutorialCompleteOK(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext,
			BattleTutorialStatus battleTutorialStatus,
			int rewardJewelCount)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17281;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, battleTutorialStatus);
			Nettention.Proud.Marshaler.Write(__msg, rewardJewelCount);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestBattleTutorialCompleteOK, __rmiID);
		}

		/// <summary>
		/// ID 17282, carrying only a PacketError, sent to one host.
		/// </summary>
		public bool CG_RequestBattleTutorialCompleteCancel(
			Nettention.Proud.HostID remote,
			Nettention.Proud.RmiContext rmiContext,
			PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17282;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestBattleTutorialCompleteCancel, __rmiID);
		}
		/// <summary>
		/// ID 17282 sent to several hosts.
		/// </summary>
		public bool CG_RequestBattleTutorialCompleteCancel(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext,
			PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17282;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestBattleTutorialCompleteCancel, __rmiID);
		}

		/// <summary>
		/// ID 17283 carries only a BattleTutorialStatus. That is the same payload shape as 17279,
		/// so the RmiID alone distinguishes the two messages.
		/// </summary>
		public bool CG_RequestBattleTutorialRewindOK(
			Nettention.Proud.HostID remote,
			Nettention.Proud.RmiContext rmiContext,
			BattleTutorialStatus battleTutorialStatus)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17283;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, battleTutorialStatus);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestBattleTutorialRewindOK, __rmiID);
		}
		/// <summary>
		/// Array form of 17283, with the same single status field.
		/// </summary>
		public bool CG_RequestBattleTutorialRewindOK(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext,
			BattleTutorialStatus battleTutorialStatus)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17283;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, battleTutorialStatus);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestBattleTutorialRewindOK, __rmiID);
		}

		/// <summary>
		/// ID 17284, a PacketError message for one host.
		/// </summary>
		public bool CG_RequestBattleTutorialRewindCancel(
			Nettention.Proud.HostID remote,
			Nettention.Proud.RmiContext rmiContext,
			PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17284;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestBattleTutorialRewindCancel, __rmiID);
		}
		/// <summary>
		/// ID 17284 sent to an array of hosts.
		/// </summary>
		public bool CG_RequestBattleTutorialRewindCancel(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext,
			PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17284;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestBattleTutorialRewindCancel, __rmiID);
		}

		/// <summary>
		/// ID 17285 has three fields in this order: newUnitInfo, then materialList, then ownGold as
		/// a long.
		/// </summary>
		public bool CG_RequestSoulCombineStartOK(
			Nettention.Proud.HostID remote,
			Nettention.Proud.RmiContext rmiContext,
			GameUnitInfo newUnitInfo,
			System.Collections.Generic.List<System.Guid> materialList,
			long ownGold)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17285;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, newUnitInfo);
			// The whole Guid list is handed to EvvaTec.Marshaler in one call, and the method
			// performs no check on materialList before this write.
			EvvaTec.Marshaler.Write(__msg, materialList);
			// ownGold is a long and is written last, through the Proud marshaler.
			Nettention.Proud.Marshaler.Write(__msg, ownGold);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestSoulCombineStartOK, __rmiID);
		}
		/// <summary>
		/// Multi-host form of 17285, keeping the same three-field order.
		/// </summary>
		public bool CG_RequestSoulCombineStartOK(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext,
			GameUnitInfo newUnitInfo,
			System.Collections.Generic.List<System.Guid> materialList,
			long ownGold)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17285;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, newUnitInfo);
			EvvaTec.Marshaler.Write(__msg, materialList);
			Nettention.Proud.Marshaler.Write(__msg, ownGold);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestSoulCombineStartOK, __rmiID);
		}

		/// <summary>
		/// ID 17286 is the Cancel counterpart under the SoulCombineStart name, carrying only a
		/// PacketError, sent to one host.
		/// </summary>
		public bool CG_RequestSoulCombineStartCancel(
			Nettention.Proud.HostID remote,
			Nettention.Proud.RmiContext rmiContext,
			PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17286;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestSoulCombineStartCancel, __rmiID);
		}
		/// <summary>
		/// ID 17286 sent to a host array.
		/// </summary>
		public bool CG_RequestSoulCombineStartCancel(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext,
			PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17286;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestSoulCombineStartCancel, __rmiID);
		}

		/// <summary>
		/// ID 17287 mixes marshalers. gameTeamType and teamUnitList use EvvaTec.Marshaler, while
		/// the Guid leaderUnit between them uses the Proud marshaler.
		/// </summary>
		public bool CG_RequestCurrentGameTeamInfoOK(
			Nettention.Proud.HostID remote,
			Nettention.Proud.RmiContext rmiContext,
			GameTeamDBType gameTeamType,
			System.Guid leaderUnit,
			System.Collections.Generic.List<System.Guid> teamUnitList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17287;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, gameTeamType);
			// leaderUnit must stay second for the layout to hold. The method does not check that
			// it appears in teamUnitList.
			Nettention.Proud.Marshaler.Write(__msg, leaderUnit);
			EvvaTec.Marshaler.Write(__msg, teamUnitList);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestCurrentGameTeamInfoOK, __rmiID);
		}
		/// <summary>
		/// Array form of 17287, with the same three fields.
		/// </summary>
		public bool CG_RequestCurrentGameTeamInfoOK(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext,
			GameTeamDBType gameTeamType,
			System.Guid leaderUnit,
			System.Collections.Generic.List<System.Guid> teamUnitList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17287;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, gameTeamType);
			Nettention.Proud.Marshaler.Write(__msg, leaderUnit);
			EvvaTec.Marshaler.Write(__msg, teamUnitList);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestCurrentGameTeamInfoOK, __rmiID);
		}

		/// <summary>
		/// ID 17288, a PacketError message for one host.
		/// </summary>
		public bool CG_RequestCurrentGameTeamInfoCancel(
			Nettention.Proud.HostID remote,
			Nettention.Proud.RmiContext rmiContext,
			PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17288;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestCurrentGameTeamInfoCancel, __rmiID);
		}
		/// <summary>
		/// ID 17288 sent to several hosts.
		/// </summary>
		public bool CG_RequestCurrentGameTeamInfoCancel(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext,
			PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17288;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestCurrentGameTeamInfoCancel, __rmiID);
		}

		/// <summary>
		/// ID 17289 writes gameTeamType and then a PacketError named result. Among the OK senders
		/// here, only this one carries a PacketError.
		/// </summary>
		public bool CG_RequestCurrentGameTeamUpdateOK(
			Nettention.Proud.HostID remote,
			Nettention.Proud.RmiContext rmiContext,
			GameTeamDBType gameTeamType,
			PacketError result)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17289;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, gameTeamType);
			EvvaTec.Marshaler.Write(__msg, result);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestCurrentGameTeamUpdateOK, __rmiID);
		}
		/// <summary>
		/// Array form of 17289, with the same two fields in the same order.
		/// </summary>
		public bool CG_RequestCurrentGameTeamUpdateOK(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext,
			GameTeamDBType gameTeamType,
			PacketError result)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17289;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, gameTeamType);
			EvvaTec.Marshaler.Write(__msg, result);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestCurrentGameTeamUpdateOK, __rmiID);
		}

		/// <summary>
		/// ID 17290, carrying only a PacketError, sent to one host.
		/// </summary>
		public bool CG_RequestCurrentGameTeamUpdateCancel(
			Nettention.Proud.HostID remote,
			Nettention.Proud.RmiContext rmiContext,
			PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17290;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestCurrentGameTeamUpdateCancel, __rmiID);
		}
		/// <summary>
		/// ID 17290 sent to a host list.
		/// </summary>
		public bool CG_RequestCurrentGameTeamUpdateCancel(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext,
			PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17290;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestCurrentGameTeamUpdateCancel, __rmiID);
		}

		/// <summary>
		/// ID 17291 carries one AuthUserInfo written by EvvaTec.Marshaler, so the field layout of
		/// that object is decided there rather than in this method.
		/// </summary>
		public bool CG_RequestFenretoAuthOK(
			Nettention.Proud.HostID remote,
			Nettention.Proud.RmiContext rmiContext,
			AuthUserInfo user)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17291;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, user);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestFenretoAuthOK, __rmiID);
		}
		/// <summary>
		/// Array form of 17291.
		/// </summary>
		public bool CG_RequestFenretoAuthOK(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext,
			AuthUserInfo user)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17291;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, user);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestFenretoAuthOK, __rmiID);
		}

		/// <summary>
		/// ID 17292, a PacketError message for one host.
		/// </summary>
		public bool CG_RequestFenretoAuthCancel(
			Nettention.Proud.HostID remote,
			Nettention.Proud.RmiContext rmiContext,
			PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17292;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestFenretoAuthCancel, __rmiID);
		}
		/// <summary>
		/// ID 17292 sent to many hosts.
		/// </summary>
		public bool CG_RequestFenretoAuthCancel(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext,
			PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17292;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestFenretoAuthCancel, __rmiID);
		}

		/// <summary>
		/// ID 17293 has no arguments, so the message holds nothing but the RmiID.
		/// </summary>
		public bool GC_NotifyLeagueReward(
			Nettention.Proud.HostID remote,
			Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17293;
			__msg.Write(__rmiID);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_GC_NotifyLeagueReward, __rmiID);
		}
		/// <summary>
		/// The payload-free 17293 message sent to every host in remotes.
		/// </summary>
		public bool GC_NotifyLeagueReward(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17293;
			__msg.Write(__rmiID);
			return RmiSend(remotes, rmiContext, __msg, RmiName_GC_NotifyLeagueReward, __rmiID);
		}

		/// <summary>
		/// ID 17294 carries one BillingInitializeResult written by EvvaTec.Marshaler.
		/// </summary>
		public bool CG_RequestBillingInitializeOK(
			Nettention.Proud.HostID remote,
			Nettention.Proud.RmiContext rmiContext,
			BillingInitializeResult result)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17294;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, result);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestBillingInitializeOK, __rmiID);
		}
		/// <summary>
		/// Array form of 17294.
		/// </summary>
		public bool CG_RequestBillingInitializeOK(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext,
			BillingInitializeResult result)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17294;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, result);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestBillingInitializeOK, __rmiID);
		}

		/// <summary>
		/// ID 17295, a PacketError message for one host.
		/// </summary>
		public bool CG_RequestBillingInitializeCancel(
			Nettention.Proud.HostID remote,
			Nettention.Proud.RmiContext rmiContext,
			PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17295;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestBillingInitializeCancel, __rmiID);
		}
		/// <summary>
		/// ID 17295 sent to a host array.
		/// </summary>
		public bool CG_RequestBillingInitializeCancel(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext,
			PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17295;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestBillingInitializeCancel, __rmiID);
		}

		/// <summary>
		/// ID 17296 carries one BillingVerifyResult and is the last OK message in the file.
		/// </summary>
		public bool CG_RequestBillingVerifyOK(
			Nettention.Proud.HostID remote,
			Nettention.Proud.RmiContext rmiContext,
			BillingVerifyResult result)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17296;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, result);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestBillingVerifyOK, __rmiID);
		}
		/// <summary>
		/// Array form of 17296.
		/// </summary>
		public bool CG_RequestBillingVerifyOK(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext,
			BillingVerifyResult result)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17296;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, result);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestBillingVerifyOK, __rmiID);
		}

		/// <summary>
		/// ID 17297, the highest ID used here, carrying a PacketError to one host.
		/// </summary>
		public bool CG_RequestBillingVerifyCancel(
			Nettention.Proud.HostID remote,
			Nettention.Proud.RmiContext rmiContext,
			PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17297;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_CG_RequestBillingVerifyCancel, __rmiID);
		}
		/// <summary>
		/// ID 17297 sent to an array of hosts, the last of the paired overloads.
		/// </summary>
		public bool CG_RequestBillingVerifyCancel(
			Nettention.Proud.HostID[] remotes,
			Nettention.Proud.RmiContext rmiContext,
			PacketError error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)17297;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes, rmiContext, __msg, RmiName_CG_RequestBillingVerifyCancel, __rmiID);
		}
	}
}
