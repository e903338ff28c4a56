/*
 * Builds and sends outgoing remote calls through the Nettention.Proud RmiProxy base class, with
 * one pair of methods per message. Every method follows the same path: create a Message, copy the
 * packet mode from the core, write the message's RmiID, write the arguments one by one in
 * parameter order, then hand the message to RmiSend together with that message's name and ID. The
 * first overload of each pair takes one HostID and wraps it in a one-element array. The second
 * takes an array and passes it straight through, so both overloads produce the same bytes. Lists,
 * PacketError and game data types go through EvvaTec.Marshaler, while Guids, bools and integers go
 * through the unqualified Marshaler. Each method returns the bool from RmiSend unchanged.
 */
using System;
using Nettention.Proud;


namespace PrireNia
{
	public partial class Proxy : RmiProxy
	{
		/// <summary>
		/// Message IDs for this group run without gaps from 17044 to 17062, one per message. Each
		/// method writes its ID as the first field of the payload and also passes it to RmiSend.
		/// Renumbering a constant therefore changes both the bytes on the wire and the ID RmiSend
		/// is given.
		/// </summary>
		private const RmiID RmiID_CG_RequestOwnGameUnitListOK = (RmiID)17044;
		private const RmiID RmiID_CG_RequestOwnGameUnitListCancel = (RmiID)17045;
		/// <summary>
		/// This ID sits in the same numeric sequence as the CG ones around it, and its sending
		/// methods are built exactly like theirs.
		/// </summary>
		private const RmiID RmiID_GC_NotifyGameUnitLevelUp = (RmiID)17046;
		private const RmiID RmiID_CG_RequestGameUnitSafeLockToggleOK = (RmiID)17047;
		private const RmiID RmiID_CG_RequestGameUnitSafeLockToggleCancel = (RmiID)17048;
		private const RmiID RmiID_CG_RequestGameUnitEnhanceOK = (RmiID)17049;
		private const RmiID RmiID_CG_RequestGameUnitEnhanceCancel = (RmiID)17050;
		private const RmiID RmiID_CG_RequestGameUnitEvolveOK = (RmiID)17051;
		private const RmiID RmiID_CG_RequestGameUnitEvolveCancel = (RmiID)17052;
		private const RmiID RmiID_CG_RequestGameUnitPromoteOK = (RmiID)17053;
		private const RmiID RmiID_CG_RequestGameUnitPromoteCancel = (RmiID)17054;
		private const RmiID RmiID_CG_RequestGameUnitCombineOK = (RmiID)17055;
		private const RmiID RmiID_CG_RequestGameUnitCombineCancel = (RmiID)17056;
		private const RmiID RmiID_CG_RequestGameUnitPassiveSkillMergeOK = (RmiID)17057;
		private const RmiID RmiID_CG_RequestGameUnitPassiveSkillMergeCancel = (RmiID)17058;
		private const RmiID RmiID_CG_RequestGameUnitPassiveSkillResetOK = (RmiID)17059;
		private const RmiID RmiID_CG_RequestGameUnitPassiveSkillResetCancel = (RmiID)17060;
		private const RmiID RmiID_CG_RequestGameUnitActiveSkillEnhanceOK = (RmiID)17061;
		private const RmiID RmiID_CG_RequestGameUnitActiveSkillEnhanceCancel = (RmiID)17062;

		/// <summary>
		/// Sends a unit list and an Int16 limit. After the ID, the payload is unitList followed by
		/// unitLimitCount. The array overload below writes the same fields in the same order, so a
		/// layout change has to be made in both.
		/// </summary>
		public bool CG_RequestOwnGameUnitListOK(HostID remote, RmiContext rmiContext , System.Collections.Generic.List<GameUnitInfo> unitList ,System.Int16 unitLimitCount)	// send RMI 
		{
			Message msg = new Message();
			// The mode is read from the core on every call instead of being stored. The mode in
			// effect when the message is built is therefore the one used for all the writes that
			// follow.
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			// The ID is written before any argument, which puts it at the head of the payload.
			RmiID rmiId = RmiID_CG_RequestOwnGameUnitListOK;  
			msg.Write(rmiId);//패킷 고유번호를 직렬화
			// A null or empty list is handed to EvvaTec.Marshaler as it is. How such a list is
			// encoded is decided there, not here.
			EvvaTec.Marshaler.Write(msg,  unitList); 
			// This is written after the list, so a sequential reader reaches this value only after
			// consuming the whole list.
			Marshaler.Write(msg,  unitLimitCount);
			//remote를 배열로 바꾸어 보냄
			HostID[] __remoteHostIDs = new HostID[1] { remote };
			// RmiSend receives the finished message along with its name and ID, and its bool
			// result is returned as is.
			return RmiSend(__remoteHostIDs, rmiContext, msg, RmiName_CG_RequestOwnGameUnitListOK, RmiID_CG_RequestOwnGameUnitListOK);
		}

		/// <summary>
		/// Array form, which lets one message go to several hosts. remotes goes to RmiSend
		/// unchanged, and this method does no null or empty check of its own.
		/// </summary>
		public bool CG_RequestOwnGameUnitListOK(HostID[] remotes, RmiContext rmiContext , System.Collections.Generic.List<GameUnitInfo> unitList ,System.Int16 unitLimitCount)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestOwnGameUnitListOK;  
			msg.Write(rmiId);
			EvvaTec.Marshaler.Write(msg,  unitList); 
			// Same Int16 write as in the single-host overload, keeping the two payloads identical.
			Marshaler.Write(msg,  unitLimitCount);
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestOwnGameUnitListOK, RmiID_CG_RequestOwnGameUnitListOK);
		}

		/// <summary>
		/// Cancel messages carry only a PacketError after the ID. Every Cancel method in this class
		/// uses this same two-field layout and differs only in its ID and name.
		/// </summary>
		public bool CG_RequestOwnGameUnitListCancel(HostID remote, RmiContext rmiContext ,PacketError error)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestOwnGameUnitListCancel;  
			msg.Write(rmiId);
			// The error goes through EvvaTec.Marshaler, the same overload used for the error in
			// every Cancel message below.
			EvvaTec.Marshaler.Write(msg,  error); 
			
			// Uses the same one-element wrapping as the OK overload, so single-host and multi-host
			// sends of this message share one RmiSend path.
			HostID[] __remoteHostIDs = new HostID[1] { remote };
			return RmiSend(__remoteHostIDs, rmiContext, msg, RmiName_CG_RequestOwnGameUnitListCancel, RmiID_CG_RequestOwnGameUnitListCancel);
		}

		/// <summary>
		/// Array form of the list cancel. It writes the same two fields and passes remotes through
		/// unchanged.
		/// </summary>
		public bool CG_RequestOwnGameUnitListCancel(HostID[] remotes, RmiContext rmiContext ,PacketError error)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestOwnGameUnitListCancel;  
			msg.Write(rmiId);
			EvvaTec.Marshaler.Write(msg,  error); 
			
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestOwnGameUnitListCancel, RmiID_CG_RequestOwnGameUnitListCancel);
		}

		/// <summary>
		/// Carries only the level-up list after the ID. Its name has a GC prefix, unlike the others
		/// here, but the build and send steps are identical.
		/// </summary>
		public bool GC_NotifyGameUnitLevelUp(HostID remote, RmiContext rmiContext , System.Collections.Generic.List<GameUnitLevelUpInfo> levelUpUnitList)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_GC_NotifyGameUnitLevelUp;  
			msg.Write(rmiId);
			// The whole payload is this one list, so an empty list still produces a message that
			// holds the ID plus whatever EvvaTec.Marshaler writes for an empty list.
			EvvaTec.Marshaler.Write(msg,  levelUpUnitList); 
			
			HostID[] __remoteHostIDs = new HostID[1] { remote };
			return RmiSend(__remoteHostIDs, rmiContext, msg, RmiName_GC_NotifyGameUnitLevelUp, RmiID_GC_NotifyGameUnitLevelUp);
		}

		/// <summary>
		/// Array form of the level-up notice, with an identical payload.
		/// </summary>
		public bool GC_NotifyGameUnitLevelUp(HostID[] remotes, RmiContext rmiContext , System.Collections.Generic.List<GameUnitLevelUpInfo> levelUpUnitList)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_GC_NotifyGameUnitLevelUp;  
			msg.Write(rmiId);
			EvvaTec.Marshaler.Write(msg,  levelUpUnitList); 
			
			return RmiSend(remotes, rmiContext, msg, RmiName_GC_NotifyGameUnitLevelUp, RmiID_GC_NotifyGameUnitLevelUp);
		}

		/// <summary>
		/// After the ID, the payload is the unit's Guid followed by a bool. Both are written with
		/// the plain Marshaler.
		/// </summary>
		public bool CG_RequestGameUnitSafeLockToggleOK(HostID remote, RmiContext rmiContext , System.Guid unitUUID ,System.Boolean isSafeLocked)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitSafeLockToggleOK;  
			msg.Write(rmiId);
			Marshaler.Write(msg,  unitUUID);
			// The bool comes second. Swapping these two writes changes the layout a reader of this
			// message sees.
			Marshaler.Write(msg,  isSafeLocked); 
			
			HostID[] __remoteHostIDs = new HostID[1] { remote };
			return RmiSend(__remoteHostIDs, rmiContext, msg, RmiName_CG_RequestGameUnitSafeLockToggleOK, RmiID_CG_RequestGameUnitSafeLockToggleOK);
		}

		/// <summary>
		/// Array form of the safe-lock result, with the same Guid-then-bool layout.
		/// </summary>
		public bool CG_RequestGameUnitSafeLockToggleOK(HostID[] remotes, RmiContext rmiContext , System.Guid unitUUID ,System.Boolean isSafeLocked)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitSafeLockToggleOK;  
			msg.Write(rmiId);
			Marshaler.Write(msg,  unitUUID);
			Marshaler.Write(msg,  isSafeLocked); 
			
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGameUnitSafeLockToggleOK, RmiID_CG_RequestGameUnitSafeLockToggleOK);
		}

		/// <summary>
		/// Same PacketError-only layout as every other Cancel message.
		/// </summary>
		public bool CG_RequestGameUnitSafeLockToggleCancel(HostID remote, RmiContext rmiContext ,PacketError error)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitSafeLockToggleCancel;  
			msg.Write(rmiId);
			EvvaTec.Marshaler.Write(msg,  error); 
			
			HostID[] __remoteHostIDs = new HostID[1] { remote };
			return RmiSend(__remoteHostIDs, rmiContext, msg, RmiName_CG_RequestGameUnitSafeLockToggleCancel, RmiID_CG_RequestGameUnitSafeLockToggleCancel);
		}

		public bool CG_RequestGameUnitSafeLockToggleCancel(HostID[] remotes, RmiContext rmiContext ,PacketError error)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitSafeLockToggleCancel;  
			msg.Write(rmiId);
			EvvaTec.Marshaler.Write(msg,  error); 
			
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGameUnitSafeLockToggleCancel, RmiID_CG_RequestGameUnitSafeLockToggleCancel);
		}

		/// <summary>
		/// One of the two six-argument messages in this group. After the ID come the level-up info,
		/// the material Guid list, an Int64 gold amount, two Int32 skill levels and an Int16 bonus
		/// value, in that order.
		/// </summary>
		public bool CG_RequestGameUnitEnhanceOK(HostID remote, RmiContext rmiContext , GameUnitLevelUpInfo unitLevelUpInfo ,System.Collections.Generic.List<System.Guid> materialList ,System.Int64 ownGold ,System.Int32 currentFirstSkillLevel ,System.Int32 currentSecondSkillLevel ,System.Int16 bonusMultiplyValue)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitEnhanceOK;  
			msg.Write(rmiId);
			EvvaTec.Marshaler.Write(msg,  unitLevelUpInfo); 
			// The material list follows the level-up info and goes through EvvaTec.Marshaler, like
			// the other lists here.
			EvvaTec.Marshaler.Write(msg,  materialList); 
			// From here on, every field uses the plain Marshaler. Its overload is picked by the
			// argument's static type, so changing a parameter's type changes what is written even
			// when the value would fit.
			Marshaler.Write(msg,  ownGold);
			Marshaler.Write(msg,  currentFirstSkillLevel);
			// The second skill level follows the first. Both are Int32, so the only thing that
			// tells them apart on the wire is their order.
			Marshaler.Write(msg,  currentSecondSkillLevel);
			// The Int16 bonus value is the last field of this payload.
			Marshaler.Write(msg,  bonusMultiplyValue); 
			
			HostID[] __remoteHostIDs = new HostID[1] { remote };
			return RmiSend(__remoteHostIDs, rmiContext, msg, RmiName_CG_RequestGameUnitEnhanceOK, RmiID_CG_RequestGameUnitEnhanceOK);
		}

		/// <summary>
		/// Array form of the enhance result. It has the same six writes in the same order.
		/// </summary>
		public bool CG_RequestGameUnitEnhanceOK(HostID[] remotes, RmiContext rmiContext , GameUnitLevelUpInfo unitLevelUpInfo ,System.Collections.Generic.List<System.Guid> materialList ,System.Int64 ownGold ,System.Int32 currentFirstSkillLevel ,System.Int32 currentSecondSkillLevel ,System.Int16 bonusMultiplyValue)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitEnhanceOK;  
			msg.Write(rmiId);
			EvvaTec.Marshaler.Write(msg,  unitLevelUpInfo); 
			EvvaTec.Marshaler.Write(msg,  materialList); 
			Marshaler.Write(msg,  ownGold);
			Marshaler.Write(msg,  currentFirstSkillLevel);
			Marshaler.Write(msg,  currentSecondSkillLevel);
			Marshaler.Write(msg,  bonusMultiplyValue); 
			
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGameUnitEnhanceOK, RmiID_CG_RequestGameUnitEnhanceOK);
		}

		/// <summary>
		/// Enhance cancel: ID plus PacketError only.
		/// </summary>
		public bool CG_RequestGameUnitEnhanceCancel(HostID remote, RmiContext rmiContext ,PacketError error)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitEnhanceCancel;  
			msg.Write(rmiId);
			EvvaTec.Marshaler.Write(msg,  error); 
			
			HostID[] __remoteHostIDs = new HostID[1] { remote };
			return RmiSend(__remoteHostIDs, rmiContext, msg, RmiName_CG_RequestGameUnitEnhanceCancel, RmiID_CG_RequestGameUnitEnhanceCancel);
		}

		public bool CG_RequestGameUnitEnhanceCancel(HostID[] remotes, RmiContext rmiContext ,PacketError error)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitEnhanceCancel;  
			msg.Write(rmiId);
			EvvaTec.Marshaler.Write(msg,  error); 
			
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGameUnitEnhanceCancel, RmiID_CG_RequestGameUnitEnhanceCancel);
		}

		/// <summary>
		/// After the ID, the payload is the evolved unit, the material Guid list and an Int64 gold
		/// value. The parameter is named ownerGold here, while other messages use ownGold. Only the
		/// order and type of the writes affect the payload, not the name.
		/// </summary>
		public bool CG_RequestGameUnitEvolveOK(HostID remote, RmiContext rmiContext , GameUnitInfo evolvedUnit ,System.Collections.Generic.List<System.Guid> materialList ,System.Int64 ownerGold)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitEvolveOK;  
			msg.Write(rmiId);
			EvvaTec.Marshaler.Write(msg,  evolvedUnit); 
			EvvaTec.Marshaler.Write(msg,  materialList); 
			// The gold value is written last, after both EvvaTec-marshaled fields.
			Marshaler.Write(msg,  ownerGold); 
			
			HostID[] __remoteHostIDs = new HostID[1] { remote };
			return RmiSend(__remoteHostIDs, rmiContext, msg, RmiName_CG_RequestGameUnitEvolveOK, RmiID_CG_RequestGameUnitEvolveOK);
		}

		/// <summary>
		/// Array form of the evolve result, with an identical layout.
		/// </summary>
		public bool CG_RequestGameUnitEvolveOK(HostID[] remotes, RmiContext rmiContext , GameUnitInfo evolvedUnit ,System.Collections.Generic.List<System.Guid> materialList ,System.Int64 ownerGold)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitEvolveOK;  
			msg.Write(rmiId);
			EvvaTec.Marshaler.Write(msg,  evolvedUnit); 
			EvvaTec.Marshaler.Write(msg,  materialList); 
			Marshaler.Write(msg,  ownerGold); 
			
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGameUnitEvolveOK, RmiID_CG_RequestGameUnitEvolveOK);
		}

		/// <summary>
		/// Evolve cancel: ID plus PacketError only.
		/// </summary>
		public bool CG_RequestGameUnitEvolveCancel(HostID remote, RmiContext rmiContext ,PacketError error)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitEvolveCancel;  
			msg.Write(rmiId);
			EvvaTec.Marshaler.Write(msg,  error); 
			
			HostID[] __remoteHostIDs = new HostID[1] { remote };
			return RmiSend(__remoteHostIDs, rmiContext, msg, RmiName_CG_RequestGameUnitEvolveCancel, RmiID_CG_RequestGameUnitEvolveCancel);
		}

		public bool CG_RequestGameUnitEvolveCancel(HostID[] remotes, RmiContext rmiContext ,PacketError error)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitEvolveCancel;  
			msg.Write(rmiId);
			EvvaTec.Marshaler.Write(msg,  error); 
			
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGameUnitEvolveCancel, RmiID_CG_RequestGameUnitEvolveCancel);
		}

		/// <summary>
		/// Plain and EvvaTec writes alternate in this message: the unit info, an Int64 gold amount,
		/// an Int32 stone count, and then the promotion result data.
		/// </summary>
		public bool CG_RequestGameUnitPromoteOK(HostID remote, RmiContext rmiContext , GameUnitInfo promotedUnit ,System.Int64 ownGold ,System.Int32 ownArcaneStone ,SoulPromotionResultData resultData)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitPromoteOK;  
			msg.Write(rmiId);
			EvvaTec.Marshaler.Write(msg,  promotedUnit); 
			Marshaler.Write(msg,  ownGold);
			// This is Int32, unlike the Int64 gold value written just before it, and the type
			// decides which Marshaler overload runs.
			Marshaler.Write(msg,  ownArcaneStone);
			// The result data goes last, so a sequential reader has the unit and both amounts
			// before reaching it.
			EvvaTec.Marshaler.Write(msg,  resultData); 
			
			HostID[] __remoteHostIDs = new HostID[1] { remote };
			return RmiSend(__remoteHostIDs, rmiContext, msg, RmiName_CG_RequestGameUnitPromoteOK, RmiID_CG_RequestGameUnitPromoteOK);
		}

		/// <summary>
		/// Array form of the promote result, with the same four writes.
		/// </summary>
		public bool CG_RequestGameUnitPromoteOK(HostID[] remotes, RmiContext rmiContext , GameUnitInfo promotedUnit ,System.Int64 ownGold ,System.Int32 ownArcaneStone ,SoulPromotionResultData resultData)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitPromoteOK;  
			msg.Write(rmiId);
			EvvaTec.Marshaler.Write(msg,  promotedUnit); 
			Marshaler.Write(msg,  ownGold);
			Marshaler.Write(msg,  ownArcaneStone);
			EvvaTec.Marshaler.Write(msg,  resultData); 
			
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGameUnitPromoteOK, RmiID_CG_RequestGameUnitPromoteOK);
		}

		/// <summary>
		/// Promote cancel: ID plus PacketError only.
		/// </summary>
		public bool CG_RequestGameUnitPromoteCancel(HostID remote, RmiContext rmiContext ,PacketError error)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitPromoteCancel;  
			msg.Write(rmiId);
			EvvaTec.Marshaler.Write(msg,  error); 
			
			HostID[] __remoteHostIDs = new HostID[1] { remote };
			return RmiSend(__remoteHostIDs, rmiContext, msg, RmiName_CG_RequestGameUnitPromoteCancel, RmiID_CG_RequestGameUnitPromoteCancel);
		}

		public bool CG_RequestGameUnitPromoteCancel(HostID[] remotes, RmiContext rmiContext ,PacketError error)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitPromoteCancel;  
			msg.Write(rmiId);
			EvvaTec.Marshaler.Write(msg,  error); 
			
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGameUnitPromoteCancel, RmiID_CG_RequestGameUnitPromoteCancel);
		}

		/// <summary>
		/// Sends the new unit, then two material Guids, then an Int64 gold value.
		/// </summary>
		public bool CG_RequestGameUnitCombineOK(HostID remote, RmiContext rmiContext , GameUnitInfo newGameUnit ,System.Guid materialUUID1 ,System.Guid materialUUID2 ,System.Int64 ownGold)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitCombineOK;  
			msg.Write(rmiId);
			EvvaTec.Marshaler.Write(msg,  newGameUnit); 
			// The two material Guids are written in argument order. Nothing here sorts, compares
			// or deduplicates them, so swapping the arguments swaps them on the wire, and passing
			// the same Guid twice writes it twice.
			Marshaler.Write(msg,  materialUUID1);
			Marshaler.Write(msg,  materialUUID2);
			Marshaler.Write(msg,  ownGold); 
			
			HostID[] __remoteHostIDs = new HostID[1] { remote };
			return RmiSend(__remoteHostIDs, rmiContext, msg, RmiName_CG_RequestGameUnitCombineOK, RmiID_CG_RequestGameUnitCombineOK);
		}

		/// <summary>
		/// Array form of the combine result, with an identical layout.
		/// </summary>
		public bool CG_RequestGameUnitCombineOK(HostID[] remotes, RmiContext rmiContext , GameUnitInfo newGameUnit ,System.Guid materialUUID1 ,System.Guid materialUUID2 ,System.Int64 ownGold)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitCombineOK;  
			msg.Write(rmiId);
			EvvaTec.Marshaler.Write(msg,  newGameUnit); 
			Marshaler.Write(msg,  materialUUID1);
			Marshaler.Write(msg,  materialUUID2);
			Marshaler.Write(msg,  ownGold); 
			
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGameUnitCombineOK, RmiID_CG_RequestGameUnitCombineOK);
		}

		/// <summary>
		/// Combine cancel: ID plus PacketError only.
		/// </summary>
		public bool CG_RequestGameUnitCombineCancel(HostID remote, RmiContext rmiContext ,PacketError error)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitCombineCancel;  
			msg.Write(rmiId);
			EvvaTec.Marshaler.Write(msg,  error); 
			
			HostID[] __remoteHostIDs = new HostID[1] { remote };
			return RmiSend(__remoteHostIDs, rmiContext, msg, RmiName_CG_RequestGameUnitCombineCancel, RmiID_CG_RequestGameUnitCombineCancel);
		}

		public bool CG_RequestGameUnitCombineCancel(HostID[] remotes, RmiContext rmiContext ,PacketError error)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitCombineCancel;  
			msg.Write(rmiId);
			EvvaTec.Marshaler.Write(msg,  error); 
			
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGameUnitCombineCancel, RmiID_CG_RequestGameUnitCombineCancel);
		}

		/// <summary>
		/// The payload holds two unit Guids, two Int16 passive skill values and an Int64 gold
		/// amount, in that order, all written with the plain Marshaler.
		/// </summary>
		public bool CG_RequestGameUnitPassiveSkillMergeOK(HostID remote, RmiContext rmiContext , System.Guid baseUnitUUID ,System.Guid materialUnitUUID ,System.Int16 passiveSkill2 ,System.Int16 passiveSkill3 ,System.Int64 ownGold)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitPassiveSkillMergeOK;  
			msg.Write(rmiId);
			Marshaler.Write(msg,  baseUnitUUID);
			Marshaler.Write(msg,  materialUnitUUID);
			// passiveSkill2 is written before passiveSkill3, here and in the reset message.
			Marshaler.Write(msg,  passiveSkill2);
			Marshaler.Write(msg,  passiveSkill3);
			Marshaler.Write(msg,  ownGold); 
			
			HostID[] __remoteHostIDs = new HostID[1] { remote };
			return RmiSend(__remoteHostIDs, rmiContext, msg, RmiName_CG_RequestGameUnitPassiveSkillMergeOK, RmiID_CG_RequestGameUnitPassiveSkillMergeOK);
		}

		/// <summary>
		/// Array form of the merge result, with the same five writes.
		/// </summary>
		public bool CG_RequestGameUnitPassiveSkillMergeOK(HostID[] remotes, RmiContext rmiContext , System.Guid baseUnitUUID ,System.Guid materialUnitUUID ,System.Int16 passiveSkill2 ,System.Int16 passiveSkill3 ,System.Int64 ownGold)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitPassiveSkillMergeOK;  
			msg.Write(rmiId);
			Marshaler.Write(msg,  baseUnitUUID);
			Marshaler.Write(msg,  materialUnitUUID);
			Marshaler.Write(msg,  passiveSkill2);
			Marshaler.Write(msg,  passiveSkill3);
			Marshaler.Write(msg,  ownGold); 
			
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGameUnitPassiveSkillMergeOK, RmiID_CG_RequestGameUnitPassiveSkillMergeOK);
		}

		/// <summary>
		/// Merge cancel: ID plus PacketError only.
		/// </summary>
		public bool CG_RequestGameUnitPassiveSkillMergeCancel(HostID remote, RmiContext rmiContext ,PacketError error)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitPassiveSkillMergeCancel;  
			msg.Write(rmiId);
			EvvaTec.Marshaler.Write(msg,  error); 
			
			HostID[] __remoteHostIDs = new HostID[1] { remote };
			return RmiSend(__remoteHostIDs, rmiContext, msg, RmiName_CG_RequestGameUnitPassiveSkillMergeCancel, RmiID_CG_RequestGameUnitPassiveSkillMergeCancel);
		}

		public bool CG_RequestGameUnitPassiveSkillMergeCancel(HostID[] remotes, RmiContext rmiContext ,PacketError error)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitPassiveSkillMergeCancel;  
			msg.Write(rmiId);
			EvvaTec.Marshaler.Write(msg,  error); 
			
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGameUnitPassiveSkillMergeCancel, RmiID_CG_RequestGameUnitPassiveSkillMergeCancel);
		}

		/// <summary>
		/// The layout differs from the merge message even though the two share parameter names.
		/// Here it is one Guid, an Int32 jewel amount, and then the two Int16 skills, with no gold
		/// field.
		/// </summary>
		public bool CG_RequestGameUnitPassiveSkillResetOK(HostID remote, RmiContext rmiContext , System.Guid baseUnitUUID ,System.Int32 ownJewel ,System.Int16 passiveSkill2 ,System.Int16 passiveSkill3)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitPassiveSkillResetOK;  
			msg.Write(rmiId);
			Marshaler.Write(msg,  baseUnitUUID);
			// The jewel amount sits between the Guid and the skills. A reader that assumed the
			// merge layout would misread every field after the Guid.
			Marshaler.Write(msg,  ownJewel);
			Marshaler.Write(msg,  passiveSkill2);
			Marshaler.Write(msg,  passiveSkill3); 
			
			HostID[] __remoteHostIDs = new HostID[1] { remote };
			return RmiSend(__remoteHostIDs, rmiContext, msg, RmiName_CG_RequestGameUnitPassiveSkillResetOK, RmiID_CG_RequestGameUnitPassiveSkillResetOK);
		}

		/// <summary>
		/// Array form of the reset result, with an identical layout.
		/// </summary>
		public bool CG_RequestGameUnitPassiveSkillResetOK(HostID[] remotes, RmiContext rmiContext , System.Guid baseUnitUUID ,System.Int32 ownJewel ,System.Int16 passiveSkill2 ,System.Int16 passiveSkill3)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitPassiveSkillResetOK;  
			msg.Write(rmiId);
			Marshaler.Write(msg,  baseUnitUUID);
			Marshaler.Write(msg,  ownJewel);
			Marshaler.Write(msg,  passiveSkill2);
			Marshaler.Write(msg,  passiveSkill3); 
			
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGameUnitPassiveSkillResetOK, RmiID_CG_RequestGameUnitPassiveSkillResetOK);
		}

		/// <summary>
		/// Reset cancel: ID plus PacketError only.
		/// </summary>
		public bool CG_RequestGameUnitPassiveSkillResetCancel(HostID remote, RmiContext rmiContext ,PacketError error)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitPassiveSkillResetCancel;  
			msg.Write(rmiId);
			EvvaTec.Marshaler.Write(msg,  error); 
			
			HostID[] __remoteHostIDs = new HostID[1] { remote };
			return RmiSend(__remoteHostIDs, rmiContext, msg, RmiName_CG_RequestGameUnitPassiveSkillResetCancel, RmiID_CG_RequestGameUnitPassiveSkillResetCancel);
		}

		public bool CG_RequestGameUnitPassiveSkillResetCancel(HostID[] remotes, RmiContext rmiContext ,PacketError error)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitPassiveSkillResetCancel;  
			msg.Write(rmiId);
			EvvaTec.Marshaler.Write(msg,  error); 
			
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGameUnitPassiveSkillResetCancel, RmiID_CG_RequestGameUnitPassiveSkillResetCancel);
		}

		/// <summary>
		/// The second six-argument message in this group: a unit Guid, a skill position, an Int16
		/// level, an Int64 gold amount, and two Int16 point values.
		/// </summary>
		public bool CG_RequestGameUnitActiveSkillEnhanceOK(HostID remote, RmiContext rmiContext , System.Guid unitUUID ,Soul_ActiveSkill_Pos unitSkillPosition ,System.Int16 unitSkillLevel ,System.Int64 ownGold ,System.Int16 unitSkillPoint ,System.Int16 leftTimeUnitSkillPoint)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitActiveSkillEnhanceOK;  
			msg.Write(rmiId);
			Marshaler.Write(msg,  unitUUID);
			// The position is the only argument in this message that is neither a Guid nor a
			// number, and it is the only one sent through EvvaTec.Marshaler.
			EvvaTec.Marshaler.Write(msg,  unitSkillPosition);
			Marshaler.Write(msg,  unitSkillLevel);
			Marshaler.Write(msg,  ownGold);
			Marshaler.Write(msg,  unitSkillPoint);
			// This is the last field of the payload. Nothing more is written before the message is
			// sent.
			Marshaler.Write(msg,  leftTimeUnitSkillPoint); 
			
			HostID[] __remoteHostIDs = new HostID[1] { remote };
			return RmiSend(__remoteHostIDs, rmiContext, msg, RmiName_CG_RequestGameUnitActiveSkillEnhanceOK, RmiID_CG_RequestGameUnitActiveSkillEnhanceOK);
		}

		/// <summary>
		/// Array form of the active skill result. It writes the same six fields in the same order.
		/// </summary>
		public bool CG_RequestGameUnitActiveSkillEnhanceOK(HostID[] remotes, RmiContext rmiContext , System.Guid unitUUID ,Soul_ActiveSkill_Pos unitSkillPosition ,System.Int16 unitSkillLevel ,System.Int64 ownGold ,System.Int16 unitSkillPoint ,System.Int16 leftTimeUnitSkillPoint)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitActiveSkillEnhanceOK;  
			msg.Write(rmiId);
			Marshaler.Write(msg,  unitUUID);
			EvvaTec.Marshaler.Write(msg,  unitSkillPosition);
			Marshaler.Write(msg,  unitSkillLevel);
			Marshaler.Write(msg,  ownGold);
			Marshaler.Write(msg,  unitSkillPoint);
			Marshaler.Write(msg,  leftTimeUnitSkillPoint); 
			
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGameUnitActiveSkillEnhanceOK, RmiID_CG_RequestGameUnitActiveSkillEnhanceOK);
		}

		/// <summary>
		/// Cancel for the active skill message, which has the highest ID in this group. It uses the
		/// same PacketError-only layout.
		/// </summary>
		public bool CG_RequestGameUnitActiveSkillEnhanceCancel(HostID remote, RmiContext rmiContext ,PacketError error)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitActiveSkillEnhanceCancel;  
			msg.Write(rmiId);
			EvvaTec.Marshaler.Write(msg,  error); 
			
			HostID[] __remoteHostIDs = new HostID[1] { remote };
			return RmiSend(__remoteHostIDs, rmiContext, msg, RmiName_CG_RequestGameUnitActiveSkillEnhanceCancel, RmiID_CG_RequestGameUnitActiveSkillEnhanceCancel);
		}

		/// <summary>
		/// Array form of the last cancel, passing remotes through unchanged.
		/// </summary>
		public bool CG_RequestGameUnitActiveSkillEnhanceCancel(HostID[] remotes, RmiContext rmiContext ,PacketError error)	// send RMI 
		{
			Message msg = new Message();
			msg.SimplePacketMode = (base.core.IsSimplePacketMode());
			RmiID rmiId = RmiID_CG_RequestGameUnitActiveSkillEnhanceCancel;  
			msg.Write(rmiId);
			EvvaTec.Marshaler.Write(msg,  error); 
			
			// As in every other method, the result of RmiSend is returned without being inspected.
			return RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestGameUnitActiveSkillEnhanceCancel, RmiID_CG_RequestGameUnitActiveSkillEnhanceCancel);
		} 
	}
}
