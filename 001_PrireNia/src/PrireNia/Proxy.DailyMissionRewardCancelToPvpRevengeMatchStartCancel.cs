/*
 * Serializes outgoing remote calls for a ProudNet RMI proxy. Every method follows one path: it
 * builds a new Message, copies the core's simple-packet mode onto it, and writes a fixed RmiID. It
 * then writes the arguments in parameter order, using ProudNet's marshaler for plain numbers and
 * flags and EvvaTec's marshaler for game types and lists. Finally it passes the message, the id
 * and a name constant to RmiSend. Most calls come as a pair: one overload takes a single HostID
 * and wraps it in a one-element array, and the other hands the caller's HostID array straight to
 * RmiSend. The ids rise by one through the file, from 17212 to 17232.
 */
using Nettention.Proud;
using EvvaTec;

namespace PrireNia
{
	public partial class Proxy : Nettention.Proud.RmiProxy 
	{
		/// <summary>
		/// Single-recipient form. It does the same work as the array overload below, and the two
		/// must write the same id and the same fields in the same order. If one is edited alone,
		/// the same call reaches the receiver in two different layouts depending on which overload
		/// sent it.
		/// </summary>
		public bool CG_RequestDailyMissionRewardCancel(HostID remote, RmiContext rmiContext, PacketError error)
		{
			// A new Message is made on every call, so no buffer or write position is shared
			// between calls or threads.
			Message __msg = new Message();
			// The mode is read from the core at call time and set on the empty message before
			// anything is written. The whole message is therefore built under one mode.
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// This id is the only thing on the wire that names the call, and both overloads of the
			// pair use 17212. Changing it here without changing the matching overload splits one
			// call into two ids.
			RmiID __rmiID = (RmiID)17212;
			// The id goes first, ahead of any argument, so the payload always starts right after
			// it.
			__msg.Write(__rmiID);
			// The error is written by the EvvaTec marshaler, so its encoding is decided by the
			// overload chosen for PacketError.
			EvvaTec.Marshaler.Write(__msg, error);
			// Wrapping the one remote in an array lets both overloads share a single RmiSend path.
			// Only the recipient list differs between them.
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0]=remote;
			// The bool returned here is whatever RmiSend reports. The method adds no retry or
			// logging, so a false result must be handled by the caller. The name constant goes
			// along with the id.
			return RmiSend(__remoteArray,rmiContext,__msg, RmiName_CG_RequestDailyMissionRewardCancel,__rmiID);
		}
		/// <summary>
		/// Multi-recipient form. One message is built once and the same bytes go to every host in
		/// remotes.
		/// </summary>
		public bool CG_RequestDailyMissionRewardCancel(HostID[] remotes,RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17212;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			// The caller's array is passed on as given, with no null, empty or duplicate check
			// here. What happens in those cases is decided inside RmiSend.
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestDailyMissionRewardCancel,__rmiID);
		}

		/// <summary>
		/// Sends the achievement list as one value; how an empty or null list is encoded is decided
		/// by the EvvaTec marshaler for that list type.
		/// </summary>
		public bool CG_RequestAchievementInfoOK(HostID remote, RmiContext rmiContext, System.Collections.Generic.List<AchievementData> infos)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17213;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, infos);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0]=remote;
			return RmiSend(__remoteArray,rmiContext,__msg, RmiName_CG_RequestAchievementInfoOK,__rmiID);
		}
		/// <summary>
		/// This overload shares id 17213 and the same single list field with the one above, so the
		/// list encoding is the same for one recipient or many.
		/// </summary>
		public bool CG_RequestAchievementInfoOK(HostID[] remotes,RmiContext rmiContext, System.Collections.Generic.List<AchievementData> infos)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17213;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, infos);
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestAchievementInfoOK,__rmiID);
		}

		/// <summary>
		/// Like every Cancel method in this file, this one carries just one PacketError written
		/// through EvvaTec. Only the id, here 17214, tells the receiver which request failed.
		/// </summary>
		public bool CG_RequestAchievementInfoCancel(HostID remote, RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17214;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0]=remote;
			return RmiSend(__remoteArray,rmiContext,__msg, RmiName_CG_RequestAchievementInfoCancel,__rmiID);
		}
		public bool CG_RequestAchievementInfoCancel(HostID[] remotes,RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17214;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestAchievementInfoCancel,__rmiID);
		}

		/// <summary>
		/// The payload is written in the order itemResultInfo, data, bAchievement,
		/// perfectClearAchievement. For example, a call with true and 3 writes the id 17215, the
		/// two EvvaTec values, then the bool, then the int 3. The reader must take them back in
		/// that order.
		/// </summary>
		public bool CG_RequestAchievementRewardOK(HostID remote, RmiContext rmiContext, ItemResultInfo itemResultInfo, AchievementData data, bool bAchievement, int perfectClearAchievement)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17215;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, itemResultInfo);
			EvvaTec.Marshaler.Write(__msg, data);
			// Plain bool and int go through the ProudNet marshaler; game types go through EvvaTec.
			// Moving a field to the other marshaler could change its encoding.
			Nettention.Proud.Marshaler.Write(__msg, bAchievement);
			Nettention.Proud.Marshaler.Write(__msg, perfectClearAchievement);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0]=remote;
			return RmiSend(__remoteArray,rmiContext,__msg, RmiName_CG_RequestAchievementRewardOK,__rmiID);
		}
		/// <summary>
		/// This overload keeps the same four fields in the same order and with the same marshalers
		/// as the one above. That keeps both sends byte-compatible.
		/// </summary>
		public bool CG_RequestAchievementRewardOK(HostID[] remotes,RmiContext rmiContext, ItemResultInfo itemResultInfo, AchievementData data, bool bAchievement, int perfectClearAchievement)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17215;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, itemResultInfo);
			EvvaTec.Marshaler.Write(__msg, data);
			Nettention.Proud.Marshaler.Write(__msg, bAchievement);
			Nettention.Proud.Marshaler.Write(__msg, perfectClearAchievement);
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestAchievementRewardOK,__rmiID);
		}

		public bool CG_RequestAchievementRewardCancel(HostID remote, RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17216;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0]=remote;
			return RmiSend(__remoteArray,rmiContext,__msg, RmiName_CG_RequestAchievementRewardCancel,__rmiID);
		}
		public bool CG_RequestAchievementRewardCancel(HostID[] remotes,RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17216;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestAchievementRewardCancel,__rmiID);
		}

		/// <summary>
		/// Both ints go through the ProudNet marshaler, equipmentMissionID first. The two have the
		/// same type, so the compiler will not catch swapped arguments at a call site.
		/// </summary>
		public bool CG_RequestEquipmentMissionInfoOK(HostID remote, RmiContext rmiContext, int equipmentMissionID, int equipmentCollection)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17217;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, equipmentMissionID);
			Nettention.Proud.Marshaler.Write(__msg, equipmentCollection);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0]=remote;
			return RmiSend(__remoteArray,rmiContext,__msg, RmiName_CG_RequestEquipmentMissionInfoOK,__rmiID);
		}
		/// <summary>
		/// The array form repeats id 17217 and the two-int layout of the overload above.
		/// </summary>
		public bool CG_RequestEquipmentMissionInfoOK(HostID[] remotes,RmiContext rmiContext, int equipmentMissionID, int equipmentCollection)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17217;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, equipmentMissionID);
			Nettention.Proud.Marshaler.Write(__msg, equipmentCollection);
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestEquipmentMissionInfoOK,__rmiID);
		}

		public bool CG_RequestEquipmentMissionInfoCancel(HostID remote, RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17218;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0]=remote;
			return RmiSend(__remoteArray,rmiContext,__msg, RmiName_CG_RequestEquipmentMissionInfoCancel,__rmiID);
		}
		public bool CG_RequestEquipmentMissionInfoCancel(HostID[] remotes,RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17218;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestEquipmentMissionInfoCancel,__rmiID);
		}

		/// <summary>
		/// The int is written first through ProudNet, then the two game types through EvvaTec. The
		/// marshaler switches partway through the payload, so reordering these lines changes which
		/// bytes each field reads.
		/// </summary>
		public bool CG_RequestEquipmentMissionRewardOK(HostID remote, RmiContext rmiContext, int equipmentMissionID, LobbyRedDot_EquipmentMissionInfo equipmentMissionInfo, ItemResultInfo itemResultInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17219;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, equipmentMissionID);
			EvvaTec.Marshaler.Write(__msg, equipmentMissionInfo);
			EvvaTec.Marshaler.Write(__msg, itemResultInfo);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0]=remote;
			return RmiSend(__remoteArray,rmiContext,__msg, RmiName_CG_RequestEquipmentMissionRewardOK,__rmiID);
		}
		/// <summary>
		/// This keeps the int, info, result order of the single-recipient form under the same id
		/// 17219.
		/// </summary>
		public bool CG_RequestEquipmentMissionRewardOK(HostID[] remotes,RmiContext rmiContext, int equipmentMissionID, LobbyRedDot_EquipmentMissionInfo equipmentMissionInfo, ItemResultInfo itemResultInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17219;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, equipmentMissionID);
			EvvaTec.Marshaler.Write(__msg, equipmentMissionInfo);
			EvvaTec.Marshaler.Write(__msg, itemResultInfo);
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestEquipmentMissionRewardOK,__rmiID);
		}

		public bool CG_RequestEquipmentMissionRewardCancel(HostID remote, RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17220;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0]=remote;
			return RmiSend(__remoteArray,rmiContext,__msg, RmiName_CG_RequestEquipmentMissionRewardCancel,__rmiID);
		}
		public bool CG_RequestEquipmentMissionRewardCancel(HostID[] remotes,RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17220;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestEquipmentMissionRewardCancel,__rmiID);
		}

		/// <summary>
		/// One EvvaTec value follows the id 17221. The receiver tells this call apart from the
		/// reward call above only by the id, because both carry a LobbyRedDot_EquipmentMissionInfo.
		/// </summary>
		public bool CG_RequestEquipmentMissionNotifiyOK(HostID remote, RmiContext rmiContext, LobbyRedDot_EquipmentMissionInfo equipmentMissionInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17221;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, equipmentMissionInfo);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0]=remote;
			return RmiSend(__remoteArray,rmiContext,__msg, RmiName_CG_RequestEquipmentMissionNotifiyOK,__rmiID);
		}
		public bool CG_RequestEquipmentMissionNotifiyOK(HostID[] remotes,RmiContext rmiContext, LobbyRedDot_EquipmentMissionInfo equipmentMissionInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17221;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, equipmentMissionInfo);
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestEquipmentMissionNotifiyOK,__rmiID);
		}

		public bool CG_RequestEquipmentMissionNotifiyCancel(HostID remote, RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17222;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0]=remote;
			return RmiSend(__remoteArray,rmiContext,__msg, RmiName_CG_RequestEquipmentMissionNotifiyCancel,__rmiID);
		}
		public bool CG_RequestEquipmentMissionNotifiyCancel(HostID[] remotes,RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17222;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestEquipmentMissionNotifiyCancel,__rmiID);
		}

		/// <summary>
		/// This is the widest payload in the file: five fields, starting with a list and
		/// alternating between the two marshalers.
		/// </summary>
		public bool CG_RequestStoryStageClearByClearTicketOK(HostID remote, RmiContext rmiContext, System.Collections.Generic.List<StoryStageClearByTicketInfo> clearInfoList, StoryStageInfo currentStageInfo, int ownClearTicketCount, int ownJewelCount, StaminaInfo staminaInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17223;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, clearInfoList);
			EvvaTec.Marshaler.Write(__msg, currentStageInfo);
			// These two counts are written as int through ProudNet, between two EvvaTec values.
			// Changing a parameter to another numeric type changes which Write overload C# picks,
			// and so changes the bytes.
			Nettention.Proud.Marshaler.Write(__msg, ownClearTicketCount);
			Nettention.Proud.Marshaler.Write(__msg, ownJewelCount);
			EvvaTec.Marshaler.Write(__msg, staminaInfo);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0]=remote;
			return RmiSend(__remoteArray,rmiContext,__msg, RmiName_CG_RequestStoryStageClearByClearTicketOK,__rmiID);
		}
		public bool CG_RequestStoryStageClearByClearTicketOK(HostID[] remotes,RmiContext rmiContext, System.Collections.Generic.List<StoryStageClearByTicketInfo> clearInfoList, StoryStageInfo currentStageInfo, int ownClearTicketCount, int ownJewelCount, StaminaInfo staminaInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17223;
			__msg.Write(__rmiID);
			// This follows the same list, stage, two counts, stamina order as the single-recipient
			// form, under id 17223.
			EvvaTec.Marshaler.Write(__msg, clearInfoList);
			EvvaTec.Marshaler.Write(__msg, currentStageInfo);
			Nettention.Proud.Marshaler.Write(__msg, ownClearTicketCount);
			Nettention.Proud.Marshaler.Write(__msg, ownJewelCount);
			EvvaTec.Marshaler.Write(__msg, staminaInfo);
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestStoryStageClearByClearTicketOK,__rmiID);
		}

		public bool CG_RequestStoryStageClearByClearTicketCancel(HostID remote, RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17224;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0]=remote;
			return RmiSend(__remoteArray,rmiContext,__msg, RmiName_CG_RequestStoryStageClearByClearTicketCancel,__rmiID);
		}
		public bool CG_RequestStoryStageClearByClearTicketCancel(HostID[] remotes,RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17224;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestStoryStageClearByClearTicketCancel,__rmiID);
		}

		/// <summary>
		/// The bool and int go through ProudNet while the list of sbyte goes through EvvaTec. So a
		/// list is encoded by EvvaTec here even though its elements are plain numbers.
		/// </summary>
		public bool CG_RequestCurrentHeroQuestCheatClearOK(HostID remote, RmiContext rmiContext, int nextQuestIndex, bool isAwaken, System.Collections.Generic.List<sbyte> awakenSlotList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17225;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, nextQuestIndex);
			// isAwaken is written before the list and right after nextQuestIndex. The reader sees
			// the int, then the bool, then the list.
			Nettention.Proud.Marshaler.Write(__msg, isAwaken);
			EvvaTec.Marshaler.Write(__msg, awakenSlotList);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0]=remote;
			return RmiSend(__remoteArray,rmiContext,__msg, RmiName_CG_RequestCurrentHeroQuestCheatClearOK,__rmiID);
		}
		public bool CG_RequestCurrentHeroQuestCheatClearOK(HostID[] remotes,RmiContext rmiContext, int nextQuestIndex, bool isAwaken, System.Collections.Generic.List<sbyte> awakenSlotList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17225;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, nextQuestIndex);
			Nettention.Proud.Marshaler.Write(__msg, isAwaken);
			EvvaTec.Marshaler.Write(__msg, awakenSlotList);
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestCurrentHeroQuestCheatClearOK,__rmiID);
		}

		public bool CG_RequestCurrentHeroQuestCheatClearCancel(HostID remote, RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17226;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0]=remote;
			return RmiSend(__remoteArray,rmiContext,__msg, RmiName_CG_RequestCurrentHeroQuestCheatClearCancel,__rmiID);
		}
		public bool CG_RequestCurrentHeroQuestCheatClearCancel(HostID[] remotes,RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17226;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestCurrentHeroQuestCheatClearCancel,__rmiID);
		}

		/// <summary>
		/// OpponentInfo is also the only field of the revenge-match OK call, which uses id 17231.
		/// These two calls have the same payload and differ only by id, 17227 here.
		/// </summary>
		public bool CG_RequestPvpOpponentVisitOK(HostID remote, RmiContext rmiContext, OpponentInfo oppInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17227;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, oppInfo);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0]=remote;
			return RmiSend(__remoteArray,rmiContext,__msg, RmiName_CG_RequestPvpOpponentVisitOK,__rmiID);
		}
		public bool CG_RequestPvpOpponentVisitOK(HostID[] remotes,RmiContext rmiContext, OpponentInfo oppInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17227;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, oppInfo);
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestPvpOpponentVisitOK,__rmiID);
		}

		public bool CG_RequestPvpOpponentVisitCancel(HostID remote, RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17228;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0]=remote;
			return RmiSend(__remoteArray,rmiContext,__msg, RmiName_CG_RequestPvpOpponentVisitCancel,__rmiID);
		}
		public bool CG_RequestPvpOpponentVisitCancel(HostID[] remotes,RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17228;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestPvpOpponentVisitCancel,__rmiID);
		}

		/// <summary>
		/// Gold amounts differ in width: rewardGold is int but ownedGold is long. Each is written
		/// by the ProudNet overload for its declared type.
		/// </summary>
		public bool CG_RequestPvpHistoryRewardOK(HostID remote, RmiContext rmiContext, int rewardGold, long ownedGold, int rewardJewel, int ownedJewel, PvpHistoryInfo PvpHistoryInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17229;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, rewardGold);
			// Because C# picks the Write overload from the static type, ownedGold is written in
			// the long encoding while rewardGold uses the int one. Changing either parameter's
			// type changes the layout.
			Nettention.Proud.Marshaler.Write(__msg, ownedGold);
			Nettention.Proud.Marshaler.Write(__msg, rewardJewel);
			Nettention.Proud.Marshaler.Write(__msg, ownedJewel);
			// The history info comes last, after all four numbers, and through EvvaTec.
			EvvaTec.Marshaler.Write(__msg, PvpHistoryInfo);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0]=remote;
			return RmiSend(__remoteArray,rmiContext,__msg, RmiName_CG_RequestPvpHistoryRewardOK,__rmiID);
		}
		/// <summary>
		/// The array form keeps the same four ProudNet numbers followed by one EvvaTec value, under
		/// id 17229.
		/// </summary>
		public bool CG_RequestPvpHistoryRewardOK(HostID[] remotes,RmiContext rmiContext, int rewardGold, long ownedGold, int rewardJewel, int ownedJewel, PvpHistoryInfo PvpHistoryInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17229;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, rewardGold);
			Nettention.Proud.Marshaler.Write(__msg, ownedGold);
			Nettention.Proud.Marshaler.Write(__msg, rewardJewel);
			Nettention.Proud.Marshaler.Write(__msg, ownedJewel);
			EvvaTec.Marshaler.Write(__msg, PvpHistoryInfo);
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestPvpHistoryRewardOK,__rmiID);
		}

		public bool CG_RequestPvpHistoryRewardCancel(HostID remote, RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17230;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0]=remote;
			return RmiSend(__remoteArray,rmiContext,__msg, RmiName_CG_RequestPvpHistoryRewardCancel,__rmiID);
		}
		public bool CG_RequestPvpHistoryRewardCancel(HostID[] remotes,RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17230;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestPvpHistoryRewardCancel,__rmiID);
		}

		/// <summary>
		/// The payload has the same shape as CG_RequestPvpOpponentVisitOK, a single OpponentInfo,
		/// but it is sent under id 17231.
		/// </summary>
		public bool CG_RequestPvpRevengeMatchStartOK(HostID remote, RmiContext rmiContext, OpponentInfo oppInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17231;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, oppInfo);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0]=remote;
			return RmiSend(__remoteArray,rmiContext,__msg, RmiName_CG_RequestPvpRevengeMatchStartOK,__rmiID);
		}
		public bool CG_RequestPvpRevengeMatchStartOK(HostID[] remotes,RmiContext rmiContext, OpponentInfo oppInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17231;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, oppInfo);
			return RmiSend(remotes,rmiContext,__msg, RmiName_CG_RequestPvpRevengeMatchStartOK,__rmiID);
		}

		/// <summary>
		/// This carries the highest id in the file, 17232, with a single PacketError as its only
		/// field, like the other Cancel calls.
		/// </summary>
		public bool CG_RequestPvpRevengeMatchStartCancel(HostID remote, RmiContext rmiContext, PacketError error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)17232;
			__msg.Write(__rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0]=remote;
			return RmiSend(__remoteArray,rmiContext,__msg, RmiName_CG_RequestPvpRevengeMatchStartCancel,__rmiID);
		}
	}
}
