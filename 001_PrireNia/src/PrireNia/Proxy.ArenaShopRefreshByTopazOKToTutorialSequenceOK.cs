/*
 * Builds outgoing remote-call messages on top of ProudNet's RmiProxy and sends them to one host or
 * to a list of hosts. Each method creates its own Message and copies the packet mode from
 * this.core onto it. It then writes a numeric RmiID, marshals its arguments in parameter order and
 * passes the message to the inherited RmiSend, together with the matching RmiName constant and the
 * same ID, returning RmiSend's bool. Most calls come as a pair of overloads: one takes a single
 * HostID and wraps it in a one-element array, the other passes an array through unchanged. The IDs
 * run consecutively from 17254 to 17275, and both overloads of a call share one ID. No state is
 * kept between calls, so they can be made in any order.
 */
namespace PrireNia
{

    // Proxy between server and client.
    // ---------------------------------------------------------------------------------------------
    public partial class Proxy : global::Nettention.Proud.RmiProxy
    {
        // alias if(this->RmiName == RmiName_CG_RequestArenaShopRefreshByTopazOK)

        public bool CG_RequestArenaShopRefreshByTopazOK( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , ShopInfo shopInfo, int ownTopaz)
        {
            // Each call builds a fresh Message, so no buffer is shared between calls or overloads
            // and nothing needs resetting between sends. This overload takes the target array
            // directly. Its payload is shopInfo followed by ownTopaz.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            // The mode is copied from this.core before anything is written, so the ID and every
            // argument go into a message that is already set to the core's current packet mode.
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            // 17254 is this call's ID. The same literal is cast again in the RmiSend call below,
            // and the two must stay equal, or the ID written into the message disagrees with the
            // one handed to RmiSend.
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17254;
            // The ID is written ahead of every argument, so anything reading the message meets the
            // ID before the fields whose layout it decides.
            __msg.Write(rmiID);
			// ShopInfo is a project type and goes through EvvaTec.Marshaler. The primitive
			// ownTopaz after it uses the ProudNet marshaler. Fields land in parameter order, so a
			// reader must take shopInfo first and ownTopaz second.
			EvvaTec.Marshaler.Write(__msg, shopInfo);
			// ownTopaz is written at its declared int width, so changing the parameter's type
			// would change the bytes this ID carries.
			global::Nettention.Proud.Marshaler.Write(__msg, ownTopaz);
            // The bool is RmiSend's result, returned unchanged. The method makes no check of its
            // own on remotes or rmiContext, so an empty array or a null is passed along as given.
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestArenaShopRefreshByTopazOK,(global::Nettention.Proud.RmiID)17254);
        }

        // alias if(this->RmiName == RmiName_CG_RequestArenaShopRefreshByTopazCancel)

        public bool CG_RequestArenaShopRefreshByTopazCancel( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error)
        {
            // Single-remote overload of the refresh Cancel reply. It builds exactly the same
            // message as the array overload below and differs only in how the target is given.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            // 17255 comes right after the OK reply's 17254, and both overloads of this Cancel call
            // use it.
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17255;
            __msg.Write(rmiID);
			// A single PacketError, written by EvvaTec.Marshaler, is the whole payload after the
			// ID.
			EvvaTec.Marshaler.Write(__msg, error);
            // RmiSend is called with an array in every method here, so the lone HostID is wrapped
            // in a one-element array. For example, a remote X becomes remotes = [X] and is sent
            // exactly as the array overload would send it.
            Nettention.Proud.HostID[] remotes = new global::Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestArenaShopRefreshByTopazCancel,(global::Nettention.Proud.RmiID)17255);
        }

        /// <summary>
        /// Array overload of the same Cancel call. remotes goes to RmiSend as given, so one built
        /// message is handed over for every listed host, and the body otherwise matches the
        /// single-remote version line for line.
        /// </summary>
        public bool CG_RequestArenaShopRefreshByTopazCancel( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , PacketError error)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            // Same ID as the single-remote overload. Keeping both at 17255 keeps one layout per
            // ID.
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17255;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestArenaShopRefreshByTopazCancel,(global::Nettention.Proud.RmiID)17255);
        }

        // alias if(this->RmiName == RmiName_CG_RequestArenaShopSlotUnlockOK)

        public bool CG_RequestArenaShopSlotUnlockOK( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , short unlockCount, int ownJewel)
        {
            // The slot-unlock reply carries two primitives and no project types, so both fields go
            // through the ProudNet marshaler.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            // 17256 is shared by this overload and the array overload below.
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17256;
            __msg.Write(rmiID);
			// unlockCount is declared short, so the short overload of the marshaler is chosen by
			// its static type and the value is written at short width. ownJewel follows as an int.
			// Widening unlockCount to int would change the layout.
			global::Nettention.Proud.Marshaler.Write(__msg, unlockCount);
			global::Nettention.Proud.Marshaler.Write(__msg, ownJewel);
            // The single target is wrapped in an array, as in every single-remote overload here.
            Nettention.Proud.HostID[] remotes = new global::Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestArenaShopSlotUnlockOK,(global::Nettention.Proud.RmiID)17256);
        }

        /// <summary>
        /// Array overload: the remotes array goes unchanged to RmiSend.
        /// </summary>
        public bool CG_RequestArenaShopSlotUnlockOK( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , short unlockCount, int ownJewel)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17256;
            __msg.Write(rmiID);
			// The order unlockCount then ownJewel must match the single-remote overload. If the
			// two drifted apart, the same ID 17256 would carry two different layouts.
			global::Nettention.Proud.Marshaler.Write(__msg, unlockCount);
			global::Nettention.Proud.Marshaler.Write(__msg, ownJewel);
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestArenaShopSlotUnlockOK,(global::Nettention.Proud.RmiID)17256);
        }

        // alias if(this->RmiName == RmiName_CG_RequestArenaShopSlotUnlockCancel)

        public bool CG_RequestArenaShopSlotUnlockCancel( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error)
        {
            // The slot-unlock failure reply carries only a PacketError.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            // 17257 follows the OK reply's 17256, keeping each OK and Cancel pair on consecutive
            // IDs.
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17257;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
            Nettention.Proud.HostID[] remotes = new global::Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestArenaShopSlotUnlockCancel,(global::Nettention.Proud.RmiID)17257);
        }

        /// <summary>
        /// Array counterpart of the slot-unlock Cancel reply, with the same ID and payload.
        /// </summary>
        public bool CG_RequestArenaShopSlotUnlockCancel( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , PacketError error)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17257;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestArenaShopSlotUnlockCancel,(global::Nettention.Proud.RmiID)17257);
        }

        // alias if(this->RmiName == RmiName_CG_BuyArenaShopProductOK)

        public bool CG_BuyArenaShopProductOK( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , ItemResultInfo itemResultInfo, int slotIdx, int ownTopaz)
        {
            // The purchase reply carries three fields: an ItemResultInfo, then slotIdx and
            // ownTopaz.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            // 17258 is shared with the array overload further down.
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17258;
            __msg.Write(rmiID);
			// ItemResultInfo is a project type and goes through EvvaTec.Marshaler first. The two
			// ints follow through the ProudNet marshaler.
			EvvaTec.Marshaler.Write(__msg, itemResultInfo);
			// slotIdx and ownTopaz are both int, so swapping these two writes would still compile
			// but would swap their meaning on the wire.
			global::Nettention.Proud.Marshaler.Write(__msg, slotIdx);
			global::Nettention.Proud.Marshaler.Write(__msg, ownTopaz);
            Nettention.Proud.HostID[] remotes = new global::Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_BuyArenaShopProductOK,(global::Nettention.Proud.RmiID)17258);
        }

        /// <summary>
        /// Array overload of the purchase reply. It writes the same three fields in the same order
        /// under 17258.
        /// </summary>
        public bool CG_BuyArenaShopProductOK( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , ItemResultInfo itemResultInfo, int slotIdx, int ownTopaz)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17258;
            __msg.Write(rmiID);
			// The order must mirror the single-remote overload exactly: itemResultInfo, slotIdx,
			// ownTopaz.
			EvvaTec.Marshaler.Write(__msg, itemResultInfo);
			global::Nettention.Proud.Marshaler.Write(__msg, slotIdx);
			global::Nettention.Proud.Marshaler.Write(__msg, ownTopaz);
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_BuyArenaShopProductOK,(global::Nettention.Proud.RmiID)17258);
        }

        // alias if(this->RmiName == RmiName_CG_BuyArenaShopProductCancel)

        public bool CG_BuyArenaShopProductCancel( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error)
        {
            // The purchase failure reply carries only a PacketError, under 17259.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17259;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
            Nettention.Proud.HostID[] remotes = new global::Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_BuyArenaShopProductCancel,(global::Nettention.Proud.RmiID)17259);
        }

        /// <summary>
        /// Array counterpart of the purchase Cancel reply.
        /// </summary>
        public bool CG_BuyArenaShopProductCancel( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , PacketError error)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17259;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_BuyArenaShopProductCancel,(global::Nettention.Proud.RmiID)17259);
        }

        // alias if(this->RmiName == RmiName_CG_RequestRubyShopListOK)

        public bool CG_RequestRubyShopListOK( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , ShopInfo shopInfo)
        {
            // The shop-list reply carries only a ShopInfo. The Arena refresh reply under 17254
            // appends an int after it, so the two layouts differ even though both start with
            // ShopInfo.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            // 17260 starts the Ruby shop group of IDs, which runs through 17267.
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17260;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, shopInfo);
            Nettention.Proud.HostID[] remotes = new global::Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestRubyShopListOK,(global::Nettention.Proud.RmiID)17260);
        }

        /// <summary>
        /// Array overload of the shop-list reply, with the same single ShopInfo payload.
        /// </summary>
        public bool CG_RequestRubyShopListOK( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , ShopInfo shopInfo)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17260;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, shopInfo);
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestRubyShopListOK,(global::Nettention.Proud.RmiID)17260);
        }

        // alias if(this->RmiName == RmiName_CG_RequestRubyShopListCancel)

        public bool CG_RequestRubyShopListCancel( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error)
        {
            // The list failure reply carries a PacketError under 17261.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17261;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
            Nettention.Proud.HostID[] remotes = new global::Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestRubyShopListCancel,(global::Nettention.Proud.RmiID)17261);
        }

        /// <summary>
        /// Array counterpart of the list Cancel reply.
        /// </summary>
        public bool CG_RequestRubyShopListCancel( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , PacketError error)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17261;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestRubyShopListCancel,(global::Nettention.Proud.RmiID)17261);
        }

        // alias if(this->RmiName == RmiName_CG_RequestRubyShopRefreshByRubyOK)

        public bool CG_RequestRubyShopRefreshByRubyOK( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , ShopInfo shopInfo, int ownRuby)
        {
            // The Ruby refresh reply uses the same layout as the Arena refresh reply, a ShopInfo
            // then an int, but under ID 17262. Only the ID tells the two apart.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17262;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, shopInfo);
			// ownRuby takes the slot that ownTopaz holds in the Arena version and is written as an
			// int after the ShopInfo.
			global::Nettention.Proud.Marshaler.Write(__msg, ownRuby);
            Nettention.Proud.HostID[] remotes = new global::Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestRubyShopRefreshByRubyOK,(global::Nettention.Proud.RmiID)17262);
        }

        /// <summary>
        /// Array overload of the Ruby refresh reply. It must keep shopInfo before ownRuby.
        /// </summary>
        public bool CG_RequestRubyShopRefreshByRubyOK( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , ShopInfo shopInfo, int ownRuby)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17262;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, shopInfo);
			global::Nettention.Proud.Marshaler.Write(__msg, ownRuby);
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestRubyShopRefreshByRubyOK,(global::Nettention.Proud.RmiID)17262);
        }

        // alias if(this->RmiName == RmiName_CG_RequestRubyShopRefreshByRubyCancel)

        public bool CG_RequestRubyShopRefreshByRubyCancel( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error)
        {
            // The Ruby refresh failure reply carries only a PacketError, under 17263.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17263;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
            Nettention.Proud.HostID[] remotes = new global::Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestRubyShopRefreshByRubyCancel,(global::Nettention.Proud.RmiID)17263);
        }

        /// <summary>
        /// Array counterpart of the Ruby refresh Cancel reply.
        /// </summary>
        public bool CG_RequestRubyShopRefreshByRubyCancel( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , PacketError error)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17263;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestRubyShopRefreshByRubyCancel,(global::Nettention.Proud.RmiID)17263);
        }

        // alias if(this->RmiName == RmiName_CG_RequestRubyShopSlotUnlockOK)

        public bool CG_RequestRubyShopSlotUnlockOK( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , short unlockCount, int ownJewel)
        {
            // This reply has the same short-then-int layout as the Arena slot-unlock reply
            // (17256), but it is sent as 17264.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17264;
            __msg.Write(rmiID);
			// unlockCount is written as a short and ownJewel as an int, in that order.
			global::Nettention.Proud.Marshaler.Write(__msg, unlockCount);
			global::Nettention.Proud.Marshaler.Write(__msg, ownJewel);
            Nettention.Proud.HostID[] remotes = new global::Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestRubyShopSlotUnlockOK,(global::Nettention.Proud.RmiID)17264);
        }

        /// <summary>
        /// Array overload of the Ruby slot-unlock reply. The fields and their order match the
        /// single-remote version.
        /// </summary>
        public bool CG_RequestRubyShopSlotUnlockOK( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , short unlockCount, int ownJewel)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17264;
            __msg.Write(rmiID);
			global::Nettention.Proud.Marshaler.Write(__msg, unlockCount);
			global::Nettention.Proud.Marshaler.Write(__msg, ownJewel);
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestRubyShopSlotUnlockOK,(global::Nettention.Proud.RmiID)17264);
        }

        // alias if(this->RmiName == RmiName_CG_RequestRubyShopSlotUnlockCancel)

        public bool CG_RequestRubyShopSlotUnlockCancel( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error)
        {
            // The Ruby slot-unlock failure reply carries only a PacketError, under 17265.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17265;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
            Nettention.Proud.HostID[] remotes = new global::Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestRubyShopSlotUnlockCancel,(global::Nettention.Proud.RmiID)17265);
        }

        /// <summary>
        /// Array counterpart of the Ruby slot-unlock Cancel reply.
        /// </summary>
        public bool CG_RequestRubyShopSlotUnlockCancel( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , PacketError error)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17265;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestRubyShopSlotUnlockCancel,(global::Nettention.Proud.RmiID)17265);
        }

        // alias if(this->RmiName == RmiName_CG_BuyRubyShopProductOK)

        public bool CG_BuyRubyShopProductOK( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , ItemResultInfo itemResultInfo, int slotIdx, int ownRuby)
        {
            // The Ruby purchase reply mirrors the Arena purchase layout (ItemResultInfo, int, int)
            // with ownRuby in place of ownTopaz, under 17266.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17266;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, itemResultInfo);
			// slotIdx is written before ownRuby. Both are int, so their order is kept only by this
			// sequence of calls.
			global::Nettention.Proud.Marshaler.Write(__msg, slotIdx);
			global::Nettention.Proud.Marshaler.Write(__msg, ownRuby);
            Nettention.Proud.HostID[] remotes = new global::Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_BuyRubyShopProductOK,(global::Nettention.Proud.RmiID)17266);
        }

        /// <summary>
        /// Array overload of the Ruby purchase reply, with the same three fields in the same order.
        /// </summary>
        public bool CG_BuyRubyShopProductOK( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , ItemResultInfo itemResultInfo, int slotIdx, int ownRuby)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17266;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, itemResultInfo);
			global::Nettention.Proud.Marshaler.Write(__msg, slotIdx);
			global::Nettention.Proud.Marshaler.Write(__msg, ownRuby);
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_BuyRubyShopProductOK,(global::Nettention.Proud.RmiID)17266);
        }

        // alias if(this->RmiName == RmiName_CG_BuyRubyShopProductCancel)

        public bool CG_BuyRubyShopProductCancel( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error)
        {
            // The Ruby purchase failure reply carries only a PacketError, under 17267.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17267;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
            Nettention.Proud.HostID[] remotes = new global::Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_BuyRubyShopProductCancel,(global::Nettention.Proud.RmiID)17267);
        }

        /// <summary>
        /// Array counterpart of the Ruby purchase Cancel reply.
        /// </summary>
        public bool CG_BuyRubyShopProductCancel( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , PacketError error)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17267;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_BuyRubyShopProductCancel,(global::Nettention.Proud.RmiID)17267);
        }

        // alias if(this->RmiName == RmiName_CG_RequestRandomSoulFreeCouponInfoOK)

        public bool CG_RequestRandomSoulFreeCouponInfoOK( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , short freeCouponCount, int remainCouponSec, short freePremiumCouponCount, int remainPremiumCouponSec, bool heroGamble1_Advantage, bool heroGamble10_Advantage)
        {
            // The coupon-info reply has the longest primitive payload in this group: six values,
            // all written through the ProudNet marshaler.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17268;
            __msg.Write(rmiID);
			// The written order is freeCouponCount (short), remainCouponSec (int),
			// freePremiumCouponCount (short), remainPremiumCouponSec (int), then the two bools,
			// for a short-int-short-int-bool-bool layout.
			global::Nettention.Proud.Marshaler.Write(__msg, freeCouponCount);
			global::Nettention.Proud.Marshaler.Write(__msg, remainCouponSec);
			global::Nettention.Proud.Marshaler.Write(__msg, freePremiumCouponCount);
			global::Nettention.Proud.Marshaler.Write(__msg, remainPremiumCouponSec);
			// heroGamble1_Advantage is written before heroGamble10_Advantage. Both are bool, so
			// the compiler would not catch a swap.
			global::Nettention.Proud.Marshaler.Write(__msg, heroGamble1_Advantage);
			global::Nettention.Proud.Marshaler.Write(__msg, heroGamble10_Advantage);
            // The single target is wrapped into a one-element array after all six values are
            // written.
            Nettention.Proud.HostID[] remotes = new global::Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestRandomSoulFreeCouponInfoOK,(global::Nettention.Proud.RmiID)17268);
        }

        /// <summary>
        /// Array overload of the coupon-info reply. It writes the six values in the same order
        /// under 17268.
        /// </summary>
        public bool CG_RequestRandomSoulFreeCouponInfoOK( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , short freeCouponCount, int remainCouponSec, short freePremiumCouponCount, int remainPremiumCouponSec, bool heroGamble1_Advantage, bool heroGamble10_Advantage)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17268;
            __msg.Write(rmiID);
			// The order must match the single-remote overload field for field. Pairing each count
			// with its remaining-time value relies only on this sequence.
			global::Nettention.Proud.Marshaler.Write(__msg, freeCouponCount);
			global::Nettention.Proud.Marshaler.Write(__msg, remainCouponSec);
			global::Nettention.Proud.Marshaler.Write(__msg, freePremiumCouponCount);
			global::Nettention.Proud.Marshaler.Write(__msg, remainPremiumCouponSec);
			global::Nettention.Proud.Marshaler.Write(__msg, heroGamble1_Advantage);
			global::Nettention.Proud.Marshaler.Write(__msg, heroGamble10_Advantage);
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestRandomSoulFreeCouponInfoOK,(global::Nettention.Proud.RmiID)17268);
        }

        // alias if(this->RmiName == RmiName_CG_RequestRandomSoulFreeCouponInfoCancel)

        public bool CG_RequestRandomSoulFreeCouponInfoCancel( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error)
        {
            // The coupon-info failure reply carries only a PacketError, under 17269.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17269;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
            Nettention.Proud.HostID[] remotes = new global::Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestRandomSoulFreeCouponInfoCancel,(global::Nettention.Proud.RmiID)17269);
        }

        /// <summary>
        /// Array counterpart of the coupon-info Cancel reply.
        /// </summary>
        public bool CG_RequestRandomSoulFreeCouponInfoCancel( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , PacketError error)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17269;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestRandomSoulFreeCouponInfoCancel,(global::Nettention.Proud.RmiID)17269);
        }

        // alias if(this->RmiName == RmiName_CG_RequestOtherUserGameUnitListOK)

        public bool CG_RequestOtherUserGameUnitListOK( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<GameUnitInfo> gameUnitInfoList)
        {
            // The unit-list reply sends a whole List<GameUnitInfo> as one value through
            // EvvaTec.Marshaler. How the count and the elements are laid out is decided there.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            // 17270 is shared by both overloads of the unit-list reply.
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17270;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, gameUnitInfoList);
            Nettention.Proud.HostID[] remotes = new global::Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestOtherUserGameUnitListOK,(global::Nettention.Proud.RmiID)17270);
        }

        /// <summary>
        /// Array overload of the unit-list reply. The list is passed to the marshaler as given.
        /// </summary>
        public bool CG_RequestOtherUserGameUnitListOK( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<GameUnitInfo> gameUnitInfoList)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17270;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, gameUnitInfoList);
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestOtherUserGameUnitListOK,(global::Nettention.Proud.RmiID)17270);
        }

        // alias if(this->RmiName == RmiName_CG_RequestOtherUserGameUnitListCancel)

        public bool CG_RequestOtherUserGameUnitListCancel( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error)
        {
            // The unit-list failure reply carries only a PacketError, under 17271.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17271;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
            Nettention.Proud.HostID[] remotes = new global::Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestOtherUserGameUnitListCancel,(global::Nettention.Proud.RmiID)17271);
        }

        /// <summary>
        /// Array counterpart of the unit-list Cancel reply.
        /// </summary>
        public bool CG_RequestOtherUserGameUnitListCancel( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , PacketError error)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17271;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestOtherUserGameUnitListCancel,(global::Nettention.Proud.RmiID)17271);
        }

        // alias if(this->RmiName == RmiName_CG_RequestOpponentVisitOK)

        public bool CG_RequestOpponentVisitOK( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , OpponentInfo oppInfo)
        {
            // The visit reply carries a single OpponentInfo, written through EvvaTec.Marshaler
            // under 17272.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17272;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, oppInfo);
            Nettention.Proud.HostID[] remotes = new global::Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestOpponentVisitOK,(global::Nettention.Proud.RmiID)17272);
        }

        /// <summary>
        /// Array overload of the visit reply, with the same single OpponentInfo payload.
        /// </summary>
        public bool CG_RequestOpponentVisitOK( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , OpponentInfo oppInfo)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17272;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, oppInfo);
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestOpponentVisitOK,(global::Nettention.Proud.RmiID)17272);
        }

        // alias if(this->RmiName == RmiName_CG_RequestOpponentVisitCancel)

        public bool CG_RequestOpponentVisitCancel( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , PacketError error)
        {
            // The visit failure reply carries only a PacketError, under 17273.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17273;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
            Nettention.Proud.HostID[] remotes = new global::Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestOpponentVisitCancel,(global::Nettention.Proud.RmiID)17273);
        }

        /// <summary>
        /// Array counterpart of the visit Cancel reply.
        /// </summary>
        public bool CG_RequestOpponentVisitCancel( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , PacketError error)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17273;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, error);
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestOpponentVisitCancel,(global::Nettention.Proud.RmiID)17273);
        }

        // alias if(this->RmiName == RmiName_GC_NotifyAchievementComplete)

        public bool GC_NotifyAchievementComplete( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<AchievementData> completeAchievementList, System.Collections.Generic.List<MissionData> completeMissionList, System.Collections.Generic.List<EtcMissionData> completeEtcMissionList)
        {
            // This is the only GC-prefixed call in this group. It carries three lists with
            // different element types, under ID 17274.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17274;
            __msg.Write(rmiID);
			// The lists are written in a fixed order: achievements, then missions, then the
			// EtcMissionData list. A reader must take them back in that order.
			EvvaTec.Marshaler.Write(__msg, completeAchievementList);
			EvvaTec.Marshaler.Write(__msg, completeMissionList);
			EvvaTec.Marshaler.Write(__msg, completeEtcMissionList);
            // The single target is wrapped into a one-element array after all three lists are
            // written.
            Nettention.Proud.HostID[] remotes = new global::Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg,RmiName_GC_NotifyAchievementComplete,(global::Nettention.Proud.RmiID)17274);
        }

        /// <summary>
        /// Array overload of the completion notice. It writes the three lists in the same order
        /// under the same ID.
        /// </summary>
        public bool GC_NotifyAchievementComplete( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<AchievementData> completeAchievementList, System.Collections.Generic.List<MissionData> completeMissionList, System.Collections.Generic.List<EtcMissionData> completeEtcMissionList)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17274;
            __msg.Write(rmiID);
			// The list order here must stay identical to the single-remote overload, or one ID
			// would carry two orderings.
			EvvaTec.Marshaler.Write(__msg, completeAchievementList);
			EvvaTec.Marshaler.Write(__msg, completeMissionList);
			EvvaTec.Marshaler.Write(__msg, completeEtcMissionList);
            return RmiSend(remotes, rmiContext, __msg,RmiName_GC_NotifyAchievementComplete,(global::Nettention.Proud.RmiID)17274);
        }

        // alias if(this->RmiName == RmiName_CG_RequestTutorialSequenceOK)

        public bool CG_RequestTutorialSequenceOK( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , BattleTutorialStatus battleTutorialStatus, short tutorialSeq)
        {
            // The tutorial reply writes a BattleTutorialStatus through EvvaTec.Marshaler, then
            // tutorialSeq as a short through the ProudNet marshaler.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            // 17275 is the highest ID in this group, one past the completion notice's 17274.
            Nettention.Proud.RmiID rmiID = (global::Nettention.Proud.RmiID)17275;
            __msg.Write(rmiID);
			EvvaTec.Marshaler.Write(__msg, battleTutorialStatus);
			// tutorialSeq is declared short, so it is written at short width after the status.
			global::Nettention.Proud.Marshaler.Write(__msg, tutorialSeq);
            Nettention.Proud.HostID[] remotes = new global::Nettention.Proud.HostID[1];
            remotes[0] = remote;
            // As in the other single-remote overloads, RmiSend receives the one-element array and
            // its bool is returned unchanged.
            return RmiSend(remotes, rmiContext, __msg,RmiName_CG_RequestTutorialSequenceOK,(global::Nettention.Proud.RmiID)17275);
        }
	}
}
