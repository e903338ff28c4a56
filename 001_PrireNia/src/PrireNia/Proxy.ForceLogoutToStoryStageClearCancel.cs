/*
 * Sends remote-call messages for forced logout, login, heartbeat, user and nickname registration,
 * money, experience and level updates, and story stages, as methods of the Proxy RMI proxy. Every
 * method takes the same path: build a new Message, copy the simple-packet mode from core, write
 * the RMI ID, write any arguments in a fixed order, then hand the message to RmiSend along with a
 * name and the same ID. Most messages come as a pair of overloads, one for a single HostID and one
 * for an array, which share an ID and an identical body. IDs run consecutively from 17001 to
 * 17023, one per message. Apart from the core it reads the packet mode from, the proxy keeps no
 * state between calls.
 */
using Nettention.Proud;

namespace PrireNia
{
	public partial class Proxy : RmiProxy
	{
		#region Functions For User Disconnect Reason

		/// <summary>
		/// Sends RMI 17001 with a single PacketError to one host. Unlike the other methods here, it
		/// passes its name to RmiSend as a string literal rather than an RmiName_ field.
		/// </summary>
		public bool GC_ForceLogout(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			// Each call builds its own Message, so nothing written for one send carries into the
			// next and no message buffer is shared between calls.
			Message msg = new Message();
			// SimplePacketMode is copied from core before any field is written, so the message is
			// built in the packet mode the core is using.
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			// The RMI ID is written first. The receiver reads it to pick a handler before it
			// decodes the body, so this value must match the ID passed to RmiSend below and the ID
			// the receiving side expects.
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17001;
			msg.Write(rmiID);
			// The error goes through the EvvaTec marshaler, so the receiver has to read it back
			// with the matching EvvaTec read for PacketError, or every later read would start at
			// the wrong offset.
			EvvaTec.Marshaler.Write(msg, error);

			// RmiSend takes an array of targets, so the single host is wrapped in a one-element
			// array. This lets both overloads use the same send call.
			var sendTargets1 = new HostID[] { remote };
			// Returns whatever RmiSend reports. The method adds no checks of its own on remote or
			// rmiContext.
			return this.RmiSend(sendTargets1, rmiContext, msg, "GC_ForceLogout", (Nettention.Proud.RmiID)17001);
		}

		/// <summary>
		/// Same message as the single-host overload, sent to every host in remotes. The array is
		/// passed straight to RmiSend, so RmiSend's handling of an empty or null array decides what
		/// happens.
		/// </summary>
		public bool GC_ForceLogout(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17001;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, error);

			return this.RmiSend(remotes, rmiContext, msg, "GC_ForceLogout", (Nettention.Proud.RmiID)17001);
		}

		#endregion // Functions For User Disconnect Reason

		#region Login Messages

		/// <summary>
		/// After ID 17002 it writes three fields: loginInfo and userType through EvvaTec, then
		/// openContentValue as a long. A receiver must read them in exactly this order. If userType
		/// and openContentValue were swapped, it would decode the long's bytes as a LoginUserType.
		/// </summary>
		public bool CG_LoginOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, GameLoginInfo loginInfo, LoginUserType userType, long openContentValue)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17002;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, loginInfo);
			EvvaTec.Marshaler.Write(msg, userType);
			// This is a plain long, so it goes through the ProudNet marshaler. The game-specific
			// types use the EvvaTec marshaler, and both write into the same message stream.
			Nettention.Proud.Marshaler.Write(msg, openContentValue);

			// The single host becomes a one-element target array, exactly as in GC_ForceLogout.
			var sendTargets2 = new HostID[] { remote };
			return this.RmiSend(sendTargets2, rmiContext, msg, RmiName_CG_LoginOK, (Nettention.Proud.RmiID)17002);
		}
		/// <summary>
		/// Array form of CG_LoginOK with an identical body. A change to field order has to be made
		/// in both overloads and on the receiving side together.
		/// </summary>
		public bool CG_LoginOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, GameLoginInfo loginInfo, LoginUserType userType, long openContentValue)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17002;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, loginInfo);
			EvvaTec.Marshaler.Write(msg, userType);
			Nettention.Proud.Marshaler.Write(msg, openContentValue);

			return this.RmiSend(remotes, rmiContext, msg, RmiName_CG_LoginOK, (Nettention.Proud.RmiID)17002);
		}
		/// <summary>
		/// Carries only a PacketError, under ID 17003. The body has no success flag, so the
		/// receiver tells this failure apart from CG_LoginOK by the ID alone.
		/// </summary>
		public bool CG_LoginCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17003;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, error);

			var sendTargets3 = new HostID[] { remote };
			return this.RmiSend(sendTargets3, rmiContext, msg, RmiName_CG_LoginCancel, (Nettention.Proud.RmiID)17003);
		}
		public bool CG_LoginCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17003;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, error);

			return this.RmiSend(remotes, rmiContext, msg, RmiName_CG_LoginCancel, (Nettention.Proud.RmiID)17003);
		}

		/// <summary>
		/// Like CG_LoginOK but under 17004 and without openContentValue, so the body ends right
		/// after userType.
		/// </summary>
		public bool CG_LoginInstantlyOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, GameLoginInfo loginInfo, LoginUserType userType)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17004;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, loginInfo);
			EvvaTec.Marshaler.Write(msg, userType);

			var sendTargets4 = new HostID[] { remote };
			return this.RmiSend(sendTargets4, rmiContext, msg, RmiName_CG_LoginInstantlyOK, (Nettention.Proud.RmiID)17004);
		}
		/// <summary>
		/// Array form of CG_LoginInstantlyOK; same two fields in the same order.
		/// </summary>
		public bool CG_LoginInstantlyOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, GameLoginInfo loginInfo, LoginUserType userType)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17004;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, loginInfo);
			EvvaTec.Marshaler.Write(msg, userType);

			return this.RmiSend(remotes, rmiContext, msg, RmiName_CG_LoginInstantlyOK, (Nettention.Proud.RmiID)17004);
		}
		/// <summary>
		/// Failure counterpart of CG_LoginInstantlyOK under 17005, carrying just the error.
		/// </summary>
		public bool CG_LoginInstantlyCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17005;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, error);

			var sendTargets5 = new HostID[] { remote };
			return this.RmiSend(sendTargets5, rmiContext, msg, RmiName_CG_LoginInstantlyCancel, (Nettention.Proud.RmiID)17005);
		}
		public bool CG_LoginInstantlyCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17005;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, error);

			return this.RmiSend(remotes, rmiContext, msg, RmiName_CG_LoginInstantlyCancel, (Nettention.Proud.RmiID)17005);
		}

		/// <summary>
		/// Under 17006 it writes only a PacketError, laid out the same way as every other
		/// error-only message here.
		/// </summary>
		public bool CG_LogoutCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17006;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, error);

			var sendTargets6 = new HostID[] { remote };
			return this.RmiSend(sendTargets6, rmiContext, msg, RmiName_CG_LogoutCancel, (Nettention.Proud.RmiID)17006);
		}
		public bool CG_LogoutCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17006;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, error);

			return this.RmiSend(remotes, rmiContext, msg, RmiName_CG_LogoutCancel, (Nettention.Proud.RmiID)17006);
		}

		/// <summary>
		/// Under 17007 it sends the stamina state as one EvvaTec-marshaled StaminaInfo. The
		/// level-up, VIP, stage-start and stage-clear messages write StaminaInfo with the same
		/// call, so it is encoded the same way in all of them.
		/// </summary>
		public bool CG_HeartbeatOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, StaminaInfo staminaInfo)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17007;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, staminaInfo);

			var sendTargets7 = new HostID[] { remote };
			return this.RmiSend(sendTargets7, rmiContext, msg, RmiName_CG_HeartbeatOK, (Nettention.Proud.RmiID)17007);
		}
		public bool CG_HeartbeatOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, StaminaInfo staminaInfo)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17007;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, staminaInfo);

			return this.RmiSend(remotes, rmiContext, msg, RmiName_CG_HeartbeatOK, (Nettention.Proud.RmiID)17007);
		}
		/// <summary>
		/// Heartbeat failure under 17008, error only.
		/// </summary>
		public bool CG_HeartbeatCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17008;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, error);

			var sendTargets8 = new HostID[] { remote };
			return this.RmiSend(sendTargets8, rmiContext, msg, RmiName_CG_HeartbeatCancel, (Nettention.Proud.RmiID)17008);
		}
		public bool CG_HeartbeatCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17008;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, error);

			return this.RmiSend(remotes, rmiContext, msg, RmiName_CG_HeartbeatCancel, (Nettention.Proud.RmiID)17008);
		}

		/// <summary>
		/// Under 17009 it writes one AuthUserInfo, whose field layout is set by the EvvaTec
		/// marshaler for that type.
		/// </summary>
		public bool CG_RegisterUserOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, AuthUserInfo user)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17009;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, user);

			var sendTargets9 = new HostID[] { remote };
			return this.RmiSend(sendTargets9, rmiContext, msg, RmiName_CG_RegisterUserOK, (Nettention.Proud.RmiID)17009);
		}
		public bool CG_RegisterUserOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, AuthUserInfo user)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17009;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, user);

			return this.RmiSend(remotes, rmiContext, msg, RmiName_CG_RegisterUserOK, (Nettention.Proud.RmiID)17009);
		}
		/// <summary>
		/// Registration failure under 17010, error only.
		/// </summary>
		public bool CG_RegisterUserCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17010;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, error);

			var sendTargets10 = new HostID[] { remote };
			return this.RmiSend(sendTargets10, rmiContext, msg, RmiName_CG_RegisterUserCancel, (Nettention.Proud.RmiID)17010);
		}
		public bool CG_RegisterUserCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17010;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, error);

			return this.RmiSend(remotes, rmiContext, msg, RmiName_CG_RegisterUserCancel, (Nettention.Proud.RmiID)17010);
		}

		/// <summary>
		/// Under 17011 the body is empty: only the ID is written, so the ID is the whole message
		/// and the receiver reads nothing after it.
		/// </summary>
		public bool CG_RegisterNicknameOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17011;
			msg.Write(rmiID);

			var sendTargets11 = new HostID[] { remote };
			return this.RmiSend(sendTargets11, rmiContext, msg, RmiName_CG_RegisterNicknameOK, (Nettention.Proud.RmiID)17011);
		}
		/// <summary>
		/// Array form of the empty-body message. It still builds a new Message and sets the packet
		/// mode before writing the ID.
		/// </summary>
		public bool CG_RegisterNicknameOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17011;
			msg.Write(rmiID);

			return this.RmiSend(remotes, rmiContext, msg, RmiName_CG_RegisterNicknameOK, (Nettention.Proud.RmiID)17011);
		}
		/// <summary>
		/// Nickname failure under 17012, error only.
		/// </summary>
		public bool CG_RegisterNicknameCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17012;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, error);

			var sendTargets12 = new HostID[] { remote };
			return this.RmiSend(sendTargets12, rmiContext, msg, RmiName_CG_RegisterNicknameCancel, (Nettention.Proud.RmiID)17012);
		}
		public bool CG_RegisterNicknameCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17012;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, error);

			return this.RmiSend(remotes, rmiContext, msg, RmiName_CG_RegisterNicknameCancel, (Nettention.Proud.RmiID)17012);
		}

		/// <summary>
		/// After ID 17013 it writes four currency values through ProudNet: gold as a long, the
		/// other three as ints. With ownGold 1500, ownJewel 20, ownTopaz 3 and ownRuby 0, the
		/// stream holds 17013, 1500, 20, 3, 0 in that order. The receiver must read a long first
		/// and then three ints, because reading gold as an int would shift the remaining fields.
		/// </summary>
		public bool CG_RequestOwnMoneyInfoOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,
			long ownGold, int ownJewel, int ownTopaz, int ownRuby)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17013;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(msg, ownGold);
			Nettention.Proud.Marshaler.Write(msg, ownJewel);
			Nettention.Proud.Marshaler.Write(msg, ownTopaz);
			Nettention.Proud.Marshaler.Write(msg, ownRuby);

			var sendTargets13 = new HostID[] { remote };
			return this.RmiSend(sendTargets13, rmiContext, msg, RmiName_CG_RequestOwnMoneyInfoOK, (Nettention.Proud.RmiID)17013);
		}
		/// <summary>
		/// Same four fields in the same order and with the same types as the single-host form.
		/// </summary>
		public bool CG_RequestOwnMoneyInfoOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,
			long ownGold, int ownJewel, int ownTopaz, int ownRuby)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17013;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(msg, ownGold);
			Nettention.Proud.Marshaler.Write(msg, ownJewel);
			Nettention.Proud.Marshaler.Write(msg, ownTopaz);
			Nettention.Proud.Marshaler.Write(msg, ownRuby);
			return this.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestOwnMoneyInfoOK, (Nettention.Proud.RmiID)17013);
		}
		/// <summary>
		/// Money-info failure under 17014, error only.
		/// </summary>
		public bool CG_RequestOwnMoneyInfoCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17014;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, error);

			var sendTargets14 = new HostID[] { remote };
			return this.RmiSend(sendTargets14, rmiContext, msg, RmiName_CG_RequestOwnMoneyInfoCancel, (Nettention.Proud.RmiID)17014);
		}
		public bool CG_RequestOwnMoneyInfoCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17014;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, error);

			return this.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestOwnMoneyInfoCancel, (Nettention.Proud.RmiID)17014);
		}

		/// <summary>
		/// Under 17015 it writes a single int, currentExp, through ProudNet.
		/// </summary>
		public bool GC_NotifyUserExpUpdate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int currentExp)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17015;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(msg, currentExp);

			var sendTargets15 = new HostID[] { remote };
			return this.RmiSend(sendTargets15, rmiContext, msg, RmiName_GC_NotifyUserExpUpdate, (Nettention.Proud.RmiID)17015);
		}
		public bool GC_NotifyUserExpUpdate(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int currentExp)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17015;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(msg, currentExp);

			return this.RmiSend(remotes, rmiContext, msg, RmiName_GC_NotifyUserExpUpdate, (Nettention.Proud.RmiID)17015);
		}
		/// <summary>
		/// Under 17016 it writes levelUpInfo and then staminaInfo, both through EvvaTec. The
		/// receiver must decode them in that order.
		/// </summary>
		public bool GC_NotifyUserLevelUp(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, UserLevelUpInfo levelUpInfo, StaminaInfo staminaInfo)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17016;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, levelUpInfo);
			EvvaTec.Marshaler.Write(msg, staminaInfo);

			var sendTargets16 = new HostID[] { remote };
			return this.RmiSend(sendTargets16, rmiContext, msg, RmiName_GC_NotifyUserLevelUp, (Nettention.Proud.RmiID)17016);
		}
		public bool GC_NotifyUserLevelUp(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, UserLevelUpInfo levelUpInfo, StaminaInfo staminaInfo)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17016;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, levelUpInfo);
			EvvaTec.Marshaler.Write(msg, staminaInfo);

			return this.RmiSend(remotes, rmiContext, msg, RmiName_GC_NotifyUserLevelUp, (Nettention.Proud.RmiID)17016);
		}
		/// <summary>
		/// Under 17017 the marshalers are mixed: vipExp and levelUp go through ProudNet, then
		/// staminaInfo goes through EvvaTec. For vipExp 250 and levelUp true, the stream holds
		/// 17017, 250, true, and then the stamina record.
		/// </summary>
		public bool GC_NotifyUserVIPExpUpdate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int vipExp, bool levelUp, StaminaInfo staminaInfo)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17017;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(msg, vipExp);
			Nettention.Proud.Marshaler.Write(msg, levelUp);
			EvvaTec.Marshaler.Write(msg, staminaInfo);

			var sendTargets17 = new HostID[] { remote };
			return this.RmiSend(sendTargets17, rmiContext, msg, RmiName_GC_NotifyUserVIPExpUpdate, (Nettention.Proud.RmiID)17017);
		}
		/// <summary>
		/// Array form of the VIP update, with the same three fields and marshalers.
		/// </summary>
		public bool GC_NotifyUserVIPExpUpdate(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int vipExp, bool levelUp, StaminaInfo staminaInfo)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17017;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(msg, vipExp);
			Nettention.Proud.Marshaler.Write(msg, levelUp);
			EvvaTec.Marshaler.Write(msg, staminaInfo);

			return this.RmiSend(remotes, rmiContext, msg, RmiName_GC_NotifyUserVIPExpUpdate, (Nettention.Proud.RmiID)17017);
		}

		#endregion // Login Messages

		#region Functions For Story

		/// <summary>
		/// The whole stage list is written by one EvvaTec marshaler call. Its count and element
		/// encoding are handled inside that call, so the list is sent as a single field.
		/// </summary>
		public bool CG_RequestOwnStoryStageListOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,
			System.Collections.Generic.List<StoryStageInfo> stageInfo)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17018;
			msg.Write(rmiID);
			// The list object is handed to the EvvaTec list writer as is, so what an empty or null
			// list produces depends on that writer.
			EvvaTec.Marshaler.Write(msg, stageInfo);

			var sendTargets18 = new HostID[] { remote };
			return this.RmiSend(sendTargets18, rmiContext, msg, RmiName_CG_RequestOwnStoryStageListOK, (Nettention.Proud.RmiID)17018);
		}
		public bool CG_RequestOwnStoryStageListOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,
			System.Collections.Generic.List<StoryStageInfo> stageInfo)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17018;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, stageInfo);

			return this.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestOwnStoryStageListOK, (Nettention.Proud.RmiID)17018);
		}
		/// <summary>
		/// Stage-list failure under 17019, error only.
		/// </summary>
		public bool CG_RequestOwnStoryStageListCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17019;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, error);

			var sendTargets19 = new HostID[] { remote };
			return this.RmiSend(sendTargets19, rmiContext, msg, RmiName_CG_RequestOwnStoryStageListCancel, (Nettention.Proud.RmiID)17019);
		}
		public bool CG_RequestOwnStoryStageListCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17019;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, error);

			return this.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestOwnStoryStageListCancel, (Nettention.Proud.RmiID)17019);
		}
		/// <summary>
		/// The stage-start reply writes area, stage, stage level, in-game money and stamina, in
		/// that order. Area and stage are ints written by ProudNet, and the stage level uses the
		/// EvvaTec marshaler.
		/// </summary>
		public bool CG_RequestStoryStageStartOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext,
			int area, int stage, BattleStageLevel stageLevel, int ingameMoney, StaminaInfo staminaInfo)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17020;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(msg, area);
			Nettention.Proud.Marshaler.Write(msg, stage);
			EvvaTec.Marshaler.Write(msg, stageLevel);
			// ingameMoney sits between the EvvaTec-written stage level and the stamina record.
			// Moving it would change where every later field starts in the stream.
			Nettention.Proud.Marshaler.Write(msg, ingameMoney);
			EvvaTec.Marshaler.Write(msg, staminaInfo);

			var sendTargets20 = new HostID[] { remote };
			return this.RmiSend(sendTargets20, rmiContext, msg, RmiName_CG_RequestStoryStageStartOK, (Nettention.Proud.RmiID)17020);
		}
		/// <summary>
		/// Array form of the stage-start reply, with the same five fields in the same order.
		/// </summary>
		public bool CG_RequestStoryStageStartOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext,
			int area, int stage, BattleStageLevel stageLevel, int ingameMoney, StaminaInfo staminaInfo)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17020;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(msg, area);
			Nettention.Proud.Marshaler.Write(msg, stage);
			EvvaTec.Marshaler.Write(msg, stageLevel);
			Nettention.Proud.Marshaler.Write(msg, ingameMoney);
			EvvaTec.Marshaler.Write(msg, staminaInfo);

			return this.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestStoryStageStartOK, (Nettention.Proud.RmiID)17020);
		}
		/// <summary>
		/// Stage-start failure under 17021, error only.
		/// </summary>
		public bool CG_RequestStoryStageStartCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17021;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, error);

			var sendTargets21 = new HostID[] { remote };
			return this.RmiSend(sendTargets21, rmiContext, msg, RmiName_CG_RequestStoryStageStartCancel, (Nettention.Proud.RmiID)17021);
		}
		public bool CG_RequestStoryStageStartCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17021;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, error);

			return this.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestStoryStageStartCancel, (Nettention.Proud.RmiID)17021);
		}

		/// <summary>
		/// Under 17022 it writes clearInfo and then staminaInfo, both through EvvaTec.
		/// </summary>
		public bool CG_RequestStoryStageClearOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, StoryStageClearInfo clearInfo, StaminaInfo staminaInfo)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17022;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, clearInfo);
			EvvaTec.Marshaler.Write(msg, staminaInfo);

			var sendTargets22 = new HostID[] { remote };
			return this.RmiSend(sendTargets22, rmiContext, msg, RmiName_CG_RequestStoryStageClearOK, (Nettention.Proud.RmiID)17022);
		}
		/// <summary>
		/// Array form of the stage-clear reply with the same two fields.
		/// </summary>
		public bool CG_RequestStoryStageClearOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, StoryStageClearInfo clearInfo, StaminaInfo staminaInfo)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17022;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, clearInfo);
			EvvaTec.Marshaler.Write(msg, staminaInfo);

			return this.RmiSend(remotes, rmiContext, msg, RmiName_CG_RequestStoryStageClearOK, (Nettention.Proud.RmiID)17022);
		}
		/// <summary>
		/// 17023 is the last ID here. Unlike the other messages, it has only this single-host
		/// overload, so sending it to several hosts takes one call per host.
		/// </summary>
		public bool CG_RequestStoryStageClearCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error)
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)17023;
			msg.Write(rmiID);
			EvvaTec.Marshaler.Write(msg, error);

			// The single host is wrapped in a one-element array so RmiSend receives the same
			// argument shape as in every other method.
			var sendTargets23 = new HostID[] { remote };
			return this.RmiSend(sendTargets23, rmiContext, msg, RmiName_CG_RequestStoryStageClearCancel, (Nettention.Proud.RmiID)17023);
		}

		#endregion Functions For Story
	}
}
