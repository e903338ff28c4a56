/*
 * Serializes shop and PvP-revenge results into ProudNet messages and sends them to one or more
 * hosts. Each method builds a new Message, copies the core's simple-packet-mode flag onto it,
 * writes a fixed RmiID, marshals its arguments in parameter order and hands the message to RmiSend
 * with a matching name constant and the same ID. Most calls come as a pair of overloads: the
 * single-HostID form wraps its target in a one-element array, and the HostID[] form passes the
 * caller's array straight through. Methods share no state beyond the inherited core and RmiSend,
 * so calls can be made in any order.
 */
using UnityEngine; 
using Nettention.Proud; 
using EvvaTec; 


namespace PrireNia { 
public partial class Proxy : RmiProxy
{
    /// <summary>
    /// Sends the failure reply for cancelling a PvP revenge match start, carrying only a
    /// PacketError. Only this HostID[] form is declared, so a caller with a single target has to
    /// build the array itself.
    /// </summary>
    public bool CG_RequestPvpRevengeMatchStartCancel( HostID[] remotes,RmiContext rmiContext,PacketError error)
    {
        Message __msg = new Message();
        // The flag is read from the core on every call, so a change to the core's packet mode
        // takes effect on the next message built rather than on one already sent.
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        // The RmiID goes into the buffer before any payload, so a receiver can tell which call the
        // bytes belong to before reading the fields. The same number is passed to RmiSend below,
        // and the two have to agree.
        RmiID __rmiID = (RmiID)17232;__msg.Write(__rmiID);
        // Project-defined types such as PacketError go through EvvaTec.Marshaler, while built-in
        // numeric and bool values use Nettention.Proud.Marshaler in the methods further down.
        EvvaTec.Marshaler.Write( __msg, error);
        // RmiSend's bool result is returned unchanged, so the caller sees whatever success or
        // failure RmiSend reports. This method adds no retry or logging of its own.
        return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestPvpRevengeMatchStartCancel,(RmiID)17232);
    }
    /// <summary>
    /// Sends a successful PvP revenge clear result to a single host under ID 17233.
    /// </summary>
    public bool CG_RequestPvpRevengeMatchClearOK( HostID remote,RmiContext rmiContext,PVPStageClearResult clearResult)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17233;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, clearResult);
        // A one-element array lets the single-target form reuse the same RmiSend path as the array
        // form. Both overloads therefore put identical bytes on the wire for the same arguments.
        HostID[] __remotes = new HostID[1];
        __remotes[0] = remote;
        return RmiSend(__remotes,rmiContext,__msg,RmiName_CG_RequestPvpRevengeMatchClearOK,(RmiID)17233);
    }
    /// <summary>
    /// Same message as the single-host overload, but sent to every host in the caller's array
    /// without copying or checking it here.
    /// </summary>
    public bool CG_RequestPvpRevengeMatchClearOK( HostID[] remotes,RmiContext rmiContext,PVPStageClearResult clearResult)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17233;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, clearResult);
        return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestPvpRevengeMatchClearOK,(RmiID)17233);
    }
    /// <summary>
    /// The OK and Cancel results for one request take consecutive IDs (17233 and 17234 here), and
    /// each Cancel carries only a PacketError.
    /// </summary>
    public bool CG_RequestPvpRevengeMatchClearCancel( HostID remote,RmiContext rmiContext,PacketError error)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17234;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, error);
        HostID[] __remotes = new HostID[1];
        __remotes[0] = remote;
        return RmiSend(__remotes,rmiContext,__msg,RmiName_CG_RequestPvpRevengeMatchClearCancel,(RmiID)17234);
    }
    public bool CG_RequestPvpRevengeMatchClearCancel( HostID[] remotes,RmiContext rmiContext,PacketError error)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17234;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, error);
        return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestPvpRevengeMatchClearCancel,(RmiID)17234);
    }
    /// <summary>
    /// Sends the normal shop listing as a single ShopInfo payload under ID 17235.
    /// </summary>
    public bool CG_RequestNormalShopListOK( HostID remote,RmiContext rmiContext,ShopInfo shopInfo)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17235;__msg.Write(__rmiID);
        // The whole ShopInfo is written in one call, so its field layout is decided by
        // EvvaTec.Marshaler rather than by this method.
        EvvaTec.Marshaler.Write( __msg, shopInfo);
        HostID[] __remotes = new HostID[1];
        __remotes[0] = remote;
        return RmiSend(__remotes,rmiContext,__msg,RmiName_CG_RequestNormalShopListOK,(RmiID)17235);
    }
    public bool CG_RequestNormalShopListOK( HostID[] remotes,RmiContext rmiContext,ShopInfo shopInfo)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17235;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, shopInfo);
        return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestNormalShopListOK,(RmiID)17235);
    }
    /// <summary>
    /// Failure reply to the normal shop list request, sent to one host.
    /// </summary>
    public bool CG_RequestNormalShopListCancel( HostID remote,RmiContext rmiContext,PacketError error)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17236;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, error);
        HostID[] __remotes = new HostID[1];
        __remotes[0] = remote;
        return RmiSend(__remotes,rmiContext,__msg,RmiName_CG_RequestNormalShopListCancel,(RmiID)17236);
    }
    public bool CG_RequestNormalShopListCancel( HostID[] remotes,RmiContext rmiContext,PacketError error)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17236;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, error);
        return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestNormalShopListCancel,(RmiID)17236);
    }
    /// <summary>
    /// Sends the refreshed normal shop together with the jewel balance. The ShopInfo is written
    /// first and ownJewel after it, so a reader has to take the fields in that order.
    /// </summary>
    public bool CG_RequestNormalShopRefreshByJewelOK( HostID remote,RmiContext rmiContext,ShopInfo shopInfo,int ownJewel)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17237;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, shopInfo);
        // ownJewel is an int, so overload resolution picks the int Write. Changing the parameter's
        // type would change the bytes produced for every receiver of ID 17237.
        Nettention.Proud.Marshaler.Write( __msg, ownJewel);
        HostID[] __remotes = new HostID[1];
        __remotes[0] = remote;
        return RmiSend(__remotes,rmiContext,__msg,RmiName_CG_RequestNormalShopRefreshByJewelOK,(RmiID)17237);
    }
    /// <summary>
    /// Array form of the jewel refresh reply. The payload order, ShopInfo then int, matches the
    /// single-host form.
    /// </summary>
    public bool CG_RequestNormalShopRefreshByJewelOK( HostID[] remotes,RmiContext rmiContext,ShopInfo shopInfo,int ownJewel)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17237;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, shopInfo);
        Nettention.Proud.Marshaler.Write( __msg, ownJewel);
        return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestNormalShopRefreshByJewelOK,(RmiID)17237);
    }
    /// <summary>
    /// Failure reply for the jewel-paid normal shop refresh, ID 17238.
    /// </summary>
    public bool CG_RequestNormalShopRefreshByJewelCancel( HostID remote,RmiContext rmiContext,PacketError error)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17238;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, error);
        HostID[] __remotes = new HostID[1];
        __remotes[0] = remote;
        return RmiSend(__remotes,rmiContext,__msg,RmiName_CG_RequestNormalShopRefreshByJewelCancel,(RmiID)17238);
    }
    public bool CG_RequestNormalShopRefreshByJewelCancel( HostID[] remotes,RmiContext rmiContext,PacketError error)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17238;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, error);
        return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestNormalShopRefreshByJewelCancel,(RmiID)17238);
    }
    /// <summary>
    /// Reports a normal shop slot unlock. The short unlockCount is written before the int ownJewel,
    /// so the two numbers differ in width as well as in position.
    /// </summary>
    public bool CG_RequestNormalShopSlotUnlockOK( HostID remote,RmiContext rmiContext,short unlockCount,int ownJewel)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17239;__msg.Write(__rmiID);
        // Because unlockCount is declared short, the short overload of Write is chosen. Passing an
        // int variable would not compile without a cast, which keeps the written width fixed.
        Nettention.Proud.Marshaler.Write( __msg, unlockCount);
        Nettention.Proud.Marshaler.Write( __msg, ownJewel);
        HostID[] __remotes = new HostID[1];
        __remotes[0] = remote;
        return RmiSend(__remotes,rmiContext,__msg,RmiName_CG_RequestNormalShopSlotUnlockOK,(RmiID)17239);
    }
    /// <summary>
    /// Array form of the slot unlock reply. It writes the same short then int as the single-host
    /// overload.
    /// </summary>
    public bool CG_RequestNormalShopSlotUnlockOK( HostID[] remotes,RmiContext rmiContext,short unlockCount,int ownJewel)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17239;__msg.Write(__rmiID);
        Nettention.Proud.Marshaler.Write( __msg, unlockCount);
        Nettention.Proud.Marshaler.Write( __msg, ownJewel);
        return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestNormalShopSlotUnlockOK,(RmiID)17239);
    }
    /// <summary>
    /// Failure reply for the normal shop slot unlock, carrying only a PacketError under ID 17240.
    /// </summary>
    public bool CG_RequestNormalShopSlotUnlockCancel( HostID remote,RmiContext rmiContext,PacketError error)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17240;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, error);
        HostID[] __remotes = new HostID[1];
        __remotes[0] = remote;
        return RmiSend(__remotes,rmiContext,__msg,RmiName_CG_RequestNormalShopSlotUnlockCancel,(RmiID)17240);
    }
    public bool CG_RequestNormalShopSlotUnlockCancel( HostID[] remotes,RmiContext rmiContext,PacketError error)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17240;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, error);
        return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestNormalShopSlotUnlockCancel,(RmiID)17240);
    }
    /// <summary>
    /// Sends a completed normal shop purchase with four fields. For example, a call with an
    /// ItemResultInfo, slotIdx 3, ownJewel 120 and ownGold 5000 writes ID 17241, the
    /// ItemResultInfo, then 3 and 120 as ints and 5000 as a long, and sends the result to {remote}.
    /// </summary>
    public bool CG_BuyNormalShopProductOK( HostID remote,RmiContext rmiContext,ItemResultInfo itemResultInfo,int slotIdx,int ownJewel,long ownGold)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17241;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, itemResultInfo);
        Nettention.Proud.Marshaler.Write( __msg, slotIdx);
        Nettention.Proud.Marshaler.Write( __msg, ownJewel);
        // Gold is the only long in this message, so it takes a wider Write than the two int
        // balances before it.
        Nettention.Proud.Marshaler.Write( __msg, ownGold);
        HostID[] __remotes = new HostID[1];
        __remotes[0] = remote;
        return RmiSend(__remotes,rmiContext,__msg,RmiName_CG_BuyNormalShopProductOK,(RmiID)17241);
    }
    /// <summary>
    /// Array form of the normal purchase reply, with the same four fields in the same order.
    /// </summary>
    public bool CG_BuyNormalShopProductOK( HostID[] remotes,RmiContext rmiContext,ItemResultInfo itemResultInfo,int slotIdx,int ownJewel,long ownGold)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17241;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, itemResultInfo);
        Nettention.Proud.Marshaler.Write( __msg, slotIdx);
        Nettention.Proud.Marshaler.Write( __msg, ownJewel);
        Nettention.Proud.Marshaler.Write( __msg, ownGold);
        return RmiSend(remotes,rmiContext,__msg,RmiName_CG_BuyNormalShopProductOK,(RmiID)17241);
    }
    /// <summary>
    /// Failure reply for a normal shop purchase, ID 17242.
    /// </summary>
    public bool CG_BuyNormalShopProductCancel( HostID remote,RmiContext rmiContext,PacketError error)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17242;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, error);
        HostID[] __remotes = new HostID[1];
        __remotes[0] = remote;
        return RmiSend(__remotes,rmiContext,__msg,RmiName_CG_BuyNormalShopProductCancel,(RmiID)17242);
    }
    public bool CG_BuyNormalShopProductCancel( HostID[] remotes,RmiContext rmiContext,PacketError error)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17242;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, error);
        return RmiSend(remotes,rmiContext,__msg,RmiName_CG_BuyNormalShopProductCancel,(RmiID)17242);
    }
    /// <summary>
    /// Secret shop listing. It uses SecretShopInfo rather than ShopInfo, so the payload follows
    /// that type's marshaling even though the parameter name matches the normal shop methods.
    /// </summary>
    public bool CG_RequestSecretShopListOK( HostID remote,RmiContext rmiContext,SecretShopInfo shopInfo)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17243;__msg.Write(__rmiID);
        // This overload of EvvaTec.Marshaler.Write is chosen by the static type SecretShopInfo, so
        // a ShopInfo cannot be passed here without a compile error.
        EvvaTec.Marshaler.Write( __msg, shopInfo);
        HostID[] __remotes = new HostID[1];
        __remotes[0] = remote;
        return RmiSend(__remotes,rmiContext,__msg,RmiName_CG_RequestSecretShopListOK,(RmiID)17243);
    }
    public bool CG_RequestSecretShopListOK( HostID[] remotes,RmiContext rmiContext,SecretShopInfo shopInfo)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17243;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, shopInfo);
        return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestSecretShopListOK,(RmiID)17243);
    }
    /// <summary>
    /// Failure reply to the secret shop list request, sent to one host.
    /// </summary>
    public bool CG_RequestSecretShopListCancel( HostID remote,RmiContext rmiContext,PacketError error)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17244;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, error);
        HostID[] __remotes = new HostID[1];
        __remotes[0] = remote;
        return RmiSend(__remotes,rmiContext,__msg,RmiName_CG_RequestSecretShopListCancel,(RmiID)17244);
    }
    public bool CG_RequestSecretShopListCancel( HostID[] remotes,RmiContext rmiContext,PacketError error)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17244;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, error);
        return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestSecretShopListCancel,(RmiID)17244);
    }
    /// <summary>
    /// Jewel-paid secret shop refresh. The layout is SecretShopInfo followed by the int jewel
    /// balance under ID 17245.
    /// </summary>
    public bool CG_RequestSecretShopRefreshByJewelOK( HostID remote,RmiContext rmiContext,SecretShopInfo shopInfo,int ownJewel)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17245;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, shopInfo);
        Nettention.Proud.Marshaler.Write( __msg, ownJewel);
        HostID[] __remotes = new HostID[1];
        __remotes[0] = remote;
        return RmiSend(__remotes,rmiContext,__msg,RmiName_CG_RequestSecretShopRefreshByJewelOK,(RmiID)17245);
    }
    /// <summary>
    /// Array form of the secret shop refresh reply. It writes the same SecretShopInfo and int as
    /// the single-host overload.
    /// </summary>
    public bool CG_RequestSecretShopRefreshByJewelOK( HostID[] remotes,RmiContext rmiContext,SecretShopInfo shopInfo,int ownJewel)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17245;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, shopInfo);
        Nettention.Proud.Marshaler.Write( __msg, ownJewel);
        return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestSecretShopRefreshByJewelOK,(RmiID)17245);
    }
    /// <summary>
    /// Failure reply for the secret shop refresh, ID 17246.
    /// </summary>
    public bool CG_RequestSecretShopRefreshByJewelCancel( HostID remote,RmiContext rmiContext,PacketError error)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17246;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, error);
        HostID[] __remotes = new HostID[1];
        __remotes[0] = remote;
        return RmiSend(__remotes,rmiContext,__msg,RmiName_CG_RequestSecretShopRefreshByJewelCancel,(RmiID)17246);
    }
    public bool CG_RequestSecretShopRefreshByJewelCancel( HostID[] remotes,RmiContext rmiContext,PacketError error)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17246;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, error);
        return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestSecretShopRefreshByJewelCancel,(RmiID)17246);
    }
    /// <summary>
    /// Secret shop slot unlock reply, with the same short-then-int layout as the normal shop unlock
    /// but under ID 17247. A receiver tells the two apart only by the RmiID.
    /// </summary>
    public bool CG_RequestSecretShopSlotUnlockOK( HostID remote,RmiContext rmiContext,short unlockCount,int ownJewel)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17247;__msg.Write(__rmiID);
        Nettention.Proud.Marshaler.Write( __msg, unlockCount);
        Nettention.Proud.Marshaler.Write( __msg, ownJewel);
        HostID[] __remotes = new HostID[1];
        __remotes[0] = remote;
        return RmiSend(__remotes,rmiContext,__msg,RmiName_CG_RequestSecretShopSlotUnlockOK,(RmiID)17247);
    }
    public bool CG_RequestSecretShopSlotUnlockOK( HostID[] remotes,RmiContext rmiContext,short unlockCount,int ownJewel)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17247;__msg.Write(__rmiID);
        Nettention.Proud.Marshaler.Write( __msg, unlockCount);
        Nettention.Proud.Marshaler.Write( __msg, ownJewel);
        return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestSecretShopSlotUnlockOK,(RmiID)17247);
    }
    /// <summary>
    /// Failure reply for the secret shop slot unlock, carrying only a PacketError.
    /// </summary>
    public bool CG_RequestSecretShopSlotUnlockCancel( HostID remote,RmiContext rmiContext,PacketError error)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17248;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, error);
        HostID[] __remotes = new HostID[1];
        __remotes[0] = remote;
        return RmiSend(__remotes,rmiContext,__msg,RmiName_CG_RequestSecretShopSlotUnlockCancel,(RmiID)17248);
    }
    public bool CG_RequestSecretShopSlotUnlockCancel( HostID[] remotes,RmiContext rmiContext,PacketError error)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17248;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, error);
        return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestSecretShopSlotUnlockCancel,(RmiID)17248);
    }
    /// <summary>
    /// Secret shop purchase result. Its field layout matches CG_BuyNormalShopProductOK exactly, and
    /// only the ID 17249 distinguishes the two.
    /// </summary>
    public bool CG_BuySecretShopProductOK( HostID remote,RmiContext rmiContext,ItemResultInfo itemResultInfo,int slotIdx,int ownJewel,long ownGold)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17249;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, itemResultInfo);
        Nettention.Proud.Marshaler.Write( __msg, slotIdx);
        Nettention.Proud.Marshaler.Write( __msg, ownJewel);
        Nettention.Proud.Marshaler.Write( __msg, ownGold);
        HostID[] __remotes = new HostID[1];
        __remotes[0] = remote;
        return RmiSend(__remotes,rmiContext,__msg,RmiName_CG_BuySecretShopProductOK,(RmiID)17249);
    }
    public bool CG_BuySecretShopProductOK( HostID[] remotes,RmiContext rmiContext,ItemResultInfo itemResultInfo,int slotIdx,int ownJewel,long ownGold)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17249;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, itemResultInfo);
        Nettention.Proud.Marshaler.Write( __msg, slotIdx);
        Nettention.Proud.Marshaler.Write( __msg, ownJewel);
        Nettention.Proud.Marshaler.Write( __msg, ownGold);
        return RmiSend(remotes,rmiContext,__msg,RmiName_CG_BuySecretShopProductOK,(RmiID)17249);
    }
    /// <summary>
    /// Failure reply for a secret shop purchase, ID 17250.
    /// </summary>
    public bool CG_BuySecretShopProductCancel( HostID remote,RmiContext rmiContext,PacketError error)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17250;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, error);
        HostID[] __remotes = new HostID[1];
        __remotes[0] = remote;
        return RmiSend(__remotes,rmiContext,__msg,RmiName_CG_BuySecretShopProductCancel,(RmiID)17250);
    }
    public bool CG_BuySecretShopProductCancel( HostID[] remotes,RmiContext rmiContext,PacketError error)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17250;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, error);
        return RmiSend(remotes,rmiContext,__msg,RmiName_CG_BuySecretShopProductCancel,(RmiID)17250);
    }
    /// <summary>
    /// Sends a secret shop appearance notice with a bool followed by an int seconds count. Unlike
    /// the neighbouring methods, its name carries the GC prefix, yet it is sent through the same
    /// RmiSend path.
    /// </summary>
    public bool GC_NotifySecretShopAppear( HostID remote,RmiContext rmiContext,bool firstAppear,int remainDisappearSec)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17251;__msg.Write(__rmiID);
        // The bool goes through Nettention.Proud.Marshaler like the numeric fields. No project
        // type is involved in this message.
        Nettention.Proud.Marshaler.Write( __msg, firstAppear);
        Nettention.Proud.Marshaler.Write( __msg, remainDisappearSec);
        HostID[] __remotes = new HostID[1];
        __remotes[0] = remote;
        return RmiSend(__remotes,rmiContext,__msg,RmiName_GC_NotifySecretShopAppear,(RmiID)17251);
    }
    /// <summary>
    /// Array form of the appearance notice, so one call can reach several hosts with the same
    /// firstAppear and remainDisappearSec values.
    /// </summary>
    public bool GC_NotifySecretShopAppear( HostID[] remotes,RmiContext rmiContext,bool firstAppear,int remainDisappearSec)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17251;__msg.Write(__rmiID);
        Nettention.Proud.Marshaler.Write( __msg, firstAppear);
        Nettention.Proud.Marshaler.Write( __msg, remainDisappearSec);
        return RmiSend(remotes,rmiContext,__msg,RmiName_GC_NotifySecretShopAppear,(RmiID)17251);
    }
    /// <summary>
    /// Arena shop listing. It reuses ShopInfo, the same type as the normal shop, so only ID 17252
    /// separates it from the normal list reply on the wire.
    /// </summary>
    public bool CG_RequestArenaShopListOK( HostID remote,RmiContext rmiContext,ShopInfo shopInfo)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17252;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, shopInfo);
        HostID[] __remotes = new HostID[1];
        __remotes[0] = remote;
        return RmiSend(__remotes,rmiContext,__msg,RmiName_CG_RequestArenaShopListOK,(RmiID)17252);
    }
    public bool CG_RequestArenaShopListOK( HostID[] remotes,RmiContext rmiContext,ShopInfo shopInfo)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17252;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, shopInfo);
        return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestArenaShopListOK,(RmiID)17252);
    }
    /// <summary>
    /// Failure reply to the arena shop list request, sent to one host.
    /// </summary>
    public bool CG_RequestArenaShopListCancel( HostID remote,RmiContext rmiContext,PacketError error)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17253;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, error);
        HostID[] __remotes = new HostID[1];
        __remotes[0] = remote;
        return RmiSend(__remotes,rmiContext,__msg,RmiName_CG_RequestArenaShopListCancel,(RmiID)17253);
    }
    /// <summary>
    /// Array form of the arena list failure reply, ID 17253.
    /// </summary>
    public bool CG_RequestArenaShopListCancel( HostID[] remotes,RmiContext rmiContext,PacketError error)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17253;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, error);
        return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestArenaShopListCancel,(RmiID)17253);
    }
    /// <summary>
    /// Arena shop refresh paid in topaz. Only this single-HostID form is declared, so sending to
    /// several hosts requires one call per host.
    /// </summary>
    public bool CG_RequestArenaShopRefreshByTopazOK( HostID remote,RmiContext rmiContext,ShopInfo shopInfo,int ownTopaz)
    {
        Message __msg = new Message();
        __msg.SimplePacketMode = this.core.IsSimplePacketMode();
        RmiID __rmiID = (RmiID)17254;__msg.Write(__rmiID);
        EvvaTec.Marshaler.Write( __msg, shopInfo);
        // ownTopaz is an int written after the ShopInfo, the same position and width the jewel
        // refresh methods use for ownJewel.
        Nettention.Proud.Marshaler.Write( __msg, ownTopaz);
        HostID[] __remotes = new HostID[1];
        __remotes[0] = remote;
        // The name constant and the ID 17254 passed here must agree with the RmiID written into
        // the message at the start of this method.
        return RmiSend(__remotes,rmiContext,__msg,RmiName_CG_RequestArenaShopRefreshByTopazOK,(RmiID)17254);
    }
}

}
