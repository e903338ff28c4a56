/*
 * Turns guild and guide board results into outgoing RMI messages on a Nettention.Proud proxy.
 * Every method builds a fresh Message and copies the core's simple packet mode onto it. It then
 * writes one fixed RmiID and its arguments in parameter order, and passes the result to RmiSend
 * with the target hosts and the method's name constant. Most operations come as an OK and a Cancel
 * reply, and each Cancel method here carries just a PacketError. The single-HostID overloads wrap
 * their host into a one-element array after marshaling, so both forms build the same bytes, and
 * nothing is kept between calls except the constant IDs and the base core.
 */
namespace PrireNia
{
    using Nettention.Proud;

    public partial class Proxy : Nettention.Proud.RmiProxy 
    {
        /// <summary>
        /// Each ID is written as the first value of its message and tells the receiving side which
        /// call the payload belongs to. The receiver must therefore map the same numbers to the
        /// same calls. Renumbering one here, or giving two methods the same value, without matching
        /// the receiver would hand a payload to the wrong reader. Both overloads of a method use
        /// the same constant, so the single-host and multi-host forms can't differ in ID.
        /// </summary>
        private const RmiID RmiId_CG_RequestGuildJoinOK = (RmiID)17363;
        private const RmiID RmiId_CG_RequestGuildJoinCancel = (RmiID)17364;
        private const RmiID RmiId_CG_RequestGuildMemberManageOK = (RmiID)17365;
        private const RmiID RmiId_CG_RequestGuildMemberManageCancel = (RmiID)17366;
        private const RmiID RmiId_CG_RequestGuildChangeSetupInfoOK = (RmiID)17367;
        private const RmiID RmiId_CG_RequestGuildChangeSetupInfoCancel = (RmiID)17368;
        private const RmiID RmiId_CG_RequestGuildContributeOK = (RmiID)17369;
        private const RmiID RmiId_CG_RequestGuildContributeCancel = (RmiID)17370;
        private const RmiID RmiId_CG_RequestGuildAttendanceOK = (RmiID)17371;
        private const RmiID RmiId_CG_RequestGuildAttendanceCancel = (RmiID)17372;
        private const RmiID RmiId_CG_RequestGuildCheerUpOK = (RmiID)17373;
        private const RmiID RmiId_CG_RequestGuildCheerUpCancel = (RmiID)17374;
        private const RmiID RmiId_CG_RequestGuildCheerUpResetOK = (RmiID)17375;
        private const RmiID RmiId_CG_RequestGuildCheerUpResetCancel = (RmiID)17376;
        private const RmiID RmiId_CG_RequestGuildChatEnterOK = (RmiID)17377;
        private const RmiID RmiId_CG_RequestGuildChatEnterCancel = (RmiID)17378;
        private const RmiID RmiId_CG_RequestGuildChatListOK = (RmiID)17379;
        private const RmiID RmiId_CG_RequestGuildChatListCancel = (RmiID)17380;
        private const RmiID RmiId_CG_RequestGuildShopBuyOK = (RmiID)17381;
        private const RmiID RmiId_CG_RequestGuildShopBuyCancel = (RmiID)17382;
        private const RmiID RmiId_CG_RequestGuideBoardWriteOK = (RmiID)17383;
        private const RmiID RmiId_CG_RequestGuideBoardWriteCancel = (RmiID)17384;
        private const RmiID RmiId_CG_RequestGuideBoardGoodOK = (RmiID)17385;

        /// <summary>
        /// Multi-host form. The caller supplies the target array and it is passed straight to
        /// RmiSend, so an empty array reaches RmiSend as it is, with no check here. memberInfo is
        /// the only value written after the ID.
        /// </summary>
        public bool CG_RequestGuildJoinOK(HostID[] remotes, RmiContext rmiContext, GuildMemberInfo memberInfo)
        {
            // A new Message is created on every call, so concurrent or back-to-back sends each
            // fill their own buffer and never share written bytes.
            Message __msg=new Message();
            // The mode is copied from the core before anything is written, so every write into
            // this message happens under the setting the core reports at call time.
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildJoinOK;
            // The RmiID has to go in before any argument. The payload is read by position, so the
            // first value must be the ID and the fields follow it.
            __msg.Write(__rmiID);
            // GuildMemberInfo is a game type, so it is written through EvvaTec.Marshaler rather
            // than the library marshaler used for plain numbers elsewhere in this class.
            EvvaTec.Marshaler.Write(__msg, memberInfo);
            // The bool from RmiSend is returned as it is; nothing here retries or records anything
            // when it is false.
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildJoinOK,__rmiID);
        }

        /// <summary>
        /// Single-host form of the join rejection. The PacketError is written first and the
        /// one-element array is built only afterwards, so the message bytes match the multi-host
        /// overload below exactly and only the target list differs.
        /// </summary>
        public bool CG_RequestGuildJoinCancel(HostID remote, RmiContext rmiContext, PacketError error)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildJoinCancel;
            __msg.Write(__rmiID);
            EvvaTec.Marshaler.Write(__msg, error);
            // Wrapping the one HostID in a HostID[1] lets this overload reach the same array-based
            // RmiSend call as the multi-host form, so both send through one path.
            HostID[] remotes = new HostID[1] { remote } ;
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildJoinCancel,__rmiID);
        }

        /// <summary>
        /// Builds the same bytes as the overload above; this form sends one rejection to several
        /// hosts with a single call and a single built message.
        /// </summary>
        public bool CG_RequestGuildJoinCancel(HostID[] remotes, RmiContext rmiContext, PacketError error)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildJoinCancel;
            __msg.Write(__rmiID);
            EvvaTec.Marshaler.Write(__msg, error);
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildJoinCancel,__rmiID);
        }

        /// <summary>
        /// Reply to a member management request, with three values after the ID in fixed order: the
        /// action, the acting member's info, then the target member's info. Both infos have the
        /// same type and nothing in the stream tells them apart. Swapping ownMemberInfo and
        /// destMemberInfo here would therefore still decode, but it would silently swap the two
        /// members on the receiving side.
        /// </summary>
        public bool CG_RequestGuildMemberManageOK(HostID remote, RmiContext rmiContext, GuildMemberManageAction action, GuildMemberInfo ownMemberInfo, GuildMemberInfo destMemberInfo)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildMemberManageOK;
            __msg.Write(__rmiID);
            // The action enum also goes through EvvaTec.Marshaler, so its encoded form is whatever
            // that marshaler writes for GuildMemberManageAction, not a library default.
            EvvaTec.Marshaler.Write(__msg, action);
            EvvaTec.Marshaler.Write(__msg, ownMemberInfo);
            EvvaTec.Marshaler.Write(__msg, destMemberInfo);
            HostID[] remotes = new HostID[1] { remote } ;
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildMemberManageOK,__rmiID);
        }

        /// <summary>
        /// Multi-host copy of the method above. Any change to the write order must be made in both
        /// overloads, or the two would send different layouts under the same ID.
        /// </summary>
        public bool CG_RequestGuildMemberManageOK(HostID[] remotes, RmiContext rmiContext, GuildMemberManageAction action, GuildMemberInfo ownMemberInfo, GuildMemberInfo destMemberInfo)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildMemberManageOK;
            __msg.Write(__rmiID);
            EvvaTec.Marshaler.Write(__msg, action);
            EvvaTec.Marshaler.Write(__msg, ownMemberInfo);
            EvvaTec.Marshaler.Write(__msg, destMemberInfo);
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildMemberManageOK,__rmiID);
        }

        /// <summary>
        /// The rejection for member management writes just the error, with no member info, so the
        /// receiver learns only the reason and not which members were involved.
        /// </summary>
        public bool CG_RequestGuildMemberManageCancel(HostID remote, RmiContext rmiContext, PacketError error)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildMemberManageCancel;
            __msg.Write(__rmiID);
            EvvaTec.Marshaler.Write(__msg, error);
            HostID[] remotes = new HostID[1] { remote } ;
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildMemberManageCancel,__rmiID);
        }

        public bool CG_RequestGuildMemberManageCancel(HostID[] remotes, RmiContext rmiContext, PacketError error)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildMemberManageCancel;
            __msg.Write(__rmiID);
            EvvaTec.Marshaler.Write(__msg, error);
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildMemberManageCancel,__rmiID);
        }

        /// <summary>
        /// The whole GuildInfo is sent after a setup change, as one marshaled value, not as a list
        /// of separate changed fields.
        /// </summary>
        public bool CG_RequestGuildChangeSetupInfoOK(HostID remote, RmiContext rmiContext, GuildInfo guildInfo)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildChangeSetupInfoOK;
            __msg.Write(__rmiID);
            // The guild record is the only field, so the message is exactly the ID followed by one
            // EvvaTec-encoded GuildInfo.
            EvvaTec.Marshaler.Write(__msg, guildInfo);
            HostID[] remotes = new HostID[1] { remote } ;
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildChangeSetupInfoOK,__rmiID);
        }

        public bool CG_RequestGuildChangeSetupInfoOK(HostID[] remotes, RmiContext rmiContext, GuildInfo guildInfo)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildChangeSetupInfoOK;
            __msg.Write(__rmiID);
            EvvaTec.Marshaler.Write(__msg, guildInfo);
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildChangeSetupInfoOK,__rmiID);
        }

        /// <summary>
        /// Same shape as the other Cancel replies: the ID, then one PacketError and nothing else.
        /// </summary>
        public bool CG_RequestGuildChangeSetupInfoCancel(HostID remote, RmiContext rmiContext, PacketError error)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildChangeSetupInfoCancel;
            __msg.Write(__rmiID);
            EvvaTec.Marshaler.Write(__msg, error);
            HostID[] remotes = new HostID[1] { remote } ;
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildChangeSetupInfoCancel,__rmiID);
        }

        public bool CG_RequestGuildChangeSetupInfoCancel(HostID[] remotes, RmiContext rmiContext, PacketError error)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildChangeSetupInfoCancel;
            __msg.Write(__rmiID);
            EvvaTec.Marshaler.Write(__msg, error);
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildChangeSetupInfoCancel,__rmiID);
        }

        /// <summary>
        /// Contribution reply with four values after the ID: the member's gold as a long, jewels as
        /// an int, then the guild record and the member record. This parameter order is also the
        /// wire order the receiver must read.
        /// </summary>
        public bool CG_RequestGuildContributeOK(HostID remote, RmiContext rmiContext, long ownGold, int ownJewel, GuildInfo guildInfo, GuildMemberInfo memberInfo)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildContributeOK;
            __msg.Write(__rmiID);
            // Plain numeric values go through the library marshaler. Game types such as GuildInfo
            // go through EvvaTec.Marshaler. The receiver must read each field with the matching
            // reader.
            Nettention.Proud.Marshaler.Write(__msg, ownGold);
            // C# overload resolution picks the Write overload from the declared type, so ownGold
            // (long) and ownJewel (int) go through different overloads. Changing either parameter
            // type here changes the layout the receiver must read, even when the value would fit.
            Nettention.Proud.Marshaler.Write(__msg, ownJewel);
            EvvaTec.Marshaler.Write(__msg, guildInfo);
            EvvaTec.Marshaler.Write(__msg, memberInfo);
            HostID[] remotes = new HostID[1] { remote } ;
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildContributeOK,__rmiID);
        }

        /// <summary>
        /// Multi-host form of the contribution reply with the identical four writes; keep both
        /// overloads in step when the payload changes.
        /// </summary>
        public bool CG_RequestGuildContributeOK(HostID[] remotes, RmiContext rmiContext, long ownGold, int ownJewel, GuildInfo guildInfo, GuildMemberInfo memberInfo)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildContributeOK;
            __msg.Write(__rmiID);
            // Same long-then-int sequence as the single-host form, so the receiver has to read a
            // long and then an int before the two game records.
            Nettention.Proud.Marshaler.Write(__msg, ownGold);
            Nettention.Proud.Marshaler.Write(__msg, ownJewel);
            EvvaTec.Marshaler.Write(__msg, guildInfo);
            EvvaTec.Marshaler.Write(__msg, memberInfo);
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildContributeOK,__rmiID);
        }

        public bool CG_RequestGuildContributeCancel(HostID remote, RmiContext rmiContext, PacketError error)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildContributeCancel;
            __msg.Write(__rmiID);
            EvvaTec.Marshaler.Write(__msg, error);
            HostID[] remotes = new HostID[1] { remote } ;
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildContributeCancel,__rmiID);
        }

        public bool CG_RequestGuildContributeCancel(HostID[] remotes, RmiContext rmiContext, PacketError error)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildContributeCancel;
            __msg.Write(__rmiID);
            EvvaTec.Marshaler.Write(__msg, error);
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildContributeCancel,__rmiID);
        }

        /// <summary>
        /// Attendance reply carrying two ints, lastAttendanceMinAgo then guildExp, both written
        /// through the library marshaler because they are plain numbers.
        /// </summary>
        public bool CG_RequestGuildAttendanceOK(HostID remote, RmiContext rmiContext, int lastAttendanceMinAgo, int guildExp)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildAttendanceOK;
            __msg.Write(__rmiID);
            // The two values share a type, so a swapped order would not fail to decode. It would
            // just hand each number to the wrong field on the other side.
            Nettention.Proud.Marshaler.Write(__msg, lastAttendanceMinAgo);
            Nettention.Proud.Marshaler.Write(__msg, guildExp);
            HostID[] remotes = new HostID[1] { remote } ;
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildAttendanceOK,__rmiID);
        }

        /// <summary>
        /// Multi-host attendance reply, writing in the same order as the single-host form above.
        /// </summary>
        public bool CG_RequestGuildAttendanceOK(HostID[] remotes, RmiContext rmiContext, int lastAttendanceMinAgo, int guildExp)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildAttendanceOK;
            __msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, lastAttendanceMinAgo);
            Nettention.Proud.Marshaler.Write(__msg, guildExp);
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildAttendanceOK,__rmiID);
        }

        public bool CG_RequestGuildAttendanceCancel(HostID remote, RmiContext rmiContext, PacketError error)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildAttendanceCancel;
            __msg.Write(__rmiID);
            EvvaTec.Marshaler.Write(__msg, error);
            HostID[] remotes = new HostID[1] { remote } ;
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildAttendanceCancel,__rmiID);
        }

        public bool CG_RequestGuildAttendanceCancel(HostID[] remotes, RmiContext rmiContext, PacketError error)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildAttendanceCancel;
            __msg.Write(__rmiID);
            EvvaTec.Marshaler.Write(__msg, error);
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildAttendanceCancel,__rmiID);
        }

        /// <summary>
        /// Cheer-up reply: cheerUpRemainSec is written before remainGuildMoney.
        /// </summary>
        public bool CG_RequestGuildCheerUpOK(HostID remote, RmiContext rmiContext, int cheerUpRemainSec, int remainGuildMoney)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildCheerUpOK;
            __msg.Write(__rmiID);
            // The order here is seconds then money, while CG_RequestGuildCheerUpResetOK writes
            // money then seconds. The two messages have different IDs, so each receiving handler
            // must follow its own method's order.
            Nettention.Proud.Marshaler.Write(__msg, cheerUpRemainSec);
            Nettention.Proud.Marshaler.Write(__msg, remainGuildMoney);
            HostID[] remotes = new HostID[1] { remote } ;
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildCheerUpOK,__rmiID);
        }

        public bool CG_RequestGuildCheerUpOK(HostID[] remotes, RmiContext rmiContext, int cheerUpRemainSec, int remainGuildMoney)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildCheerUpOK;
            __msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, cheerUpRemainSec);
            Nettention.Proud.Marshaler.Write(__msg, remainGuildMoney);
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildCheerUpOK,__rmiID);
        }

        public bool CG_RequestGuildCheerUpCancel(HostID remote, RmiContext rmiContext, PacketError error)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildCheerUpCancel;
            __msg.Write(__rmiID);
            EvvaTec.Marshaler.Write(__msg, error);
            HostID[] remotes = new HostID[1] { remote } ;
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildCheerUpCancel,__rmiID);
        }

        public bool CG_RequestGuildCheerUpCancel(HostID[] remotes, RmiContext rmiContext, PacketError error)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildCheerUpCancel;
            __msg.Write(__rmiID);
            EvvaTec.Marshaler.Write(__msg, error);
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildCheerUpCancel,__rmiID);
        }

        /// <summary>
        /// Reset reply: remainGuildMoney goes first, then cheerUpRemainSec, the reverse of
        /// CG_RequestGuildCheerUpOK. With 300 money and 60 seconds left, the payload after the ID
        /// is 300 then 60. The plain cheer-up reply with the same state would carry 60 then 300.
        /// </summary>
        public bool CG_RequestGuildCheerUpResetOK(HostID remote, RmiContext rmiContext, int remainGuildMoney, int cheerUpRemainSec)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildCheerUpResetOK;
            __msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, remainGuildMoney);
            Nettention.Proud.Marshaler.Write(__msg, cheerUpRemainSec);
            HostID[] remotes = new HostID[1] { remote } ;
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildCheerUpResetOK,__rmiID);
        }

        /// <summary>
        /// Multi-host form with the same money-then-seconds order as the single-host reset reply.
        /// </summary>
        public bool CG_RequestGuildCheerUpResetOK(HostID[] remotes, RmiContext rmiContext, int remainGuildMoney, int cheerUpRemainSec)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildCheerUpResetOK;
            __msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, remainGuildMoney);
            Nettention.Proud.Marshaler.Write(__msg, cheerUpRemainSec);
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildCheerUpResetOK,__rmiID);
        }

        public bool CG_RequestGuildCheerUpResetCancel(HostID remote, RmiContext rmiContext, PacketError error)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildCheerUpResetCancel;
            __msg.Write(__rmiID);
            EvvaTec.Marshaler.Write(__msg, error);
            HostID[] remotes = new HostID[1] { remote } ;
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildCheerUpResetCancel,__rmiID);
        }

        public bool CG_RequestGuildCheerUpResetCancel(HostID[] remotes, RmiContext rmiContext, PacketError error)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildCheerUpResetCancel;
            __msg.Write(__rmiID);
            EvvaTec.Marshaler.Write(__msg, error);
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildCheerUpResetCancel,__rmiID);
        }

        /// <summary>
        /// Chat entry reply sending one GuildChat value through EvvaTec.Marshaler after the ID.
        /// </summary>
        public bool CG_RequestGuildChatEnterOK(HostID remote, RmiContext rmiContext, GuildChat chat)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildChatEnterOK;
            __msg.Write(__rmiID);
            // The single chat entry is the whole payload, so the receiver reads one GuildChat
            // right after the ID.
            EvvaTec.Marshaler.Write(__msg, chat);
            HostID[] remotes = new HostID[1] { remote } ;
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildChatEnterOK,__rmiID);
        }

        public bool CG_RequestGuildChatEnterOK(HostID[] remotes, RmiContext rmiContext, GuildChat chat)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildChatEnterOK;
            __msg.Write(__rmiID);
            EvvaTec.Marshaler.Write(__msg, chat);
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildChatEnterOK,__rmiID);
        }

        /// <summary>
        /// Rejection of a chat entry, carrying only the PacketError.
        /// </summary>
        public bool CG_RequestGuildChatEnterCancel(HostID remote, RmiContext rmiContext, PacketError error)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildChatEnterCancel;
            __msg.Write(__rmiID);
            EvvaTec.Marshaler.Write(__msg, error);
            HostID[] remotes = new HostID[1] { remote } ;
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildChatEnterCancel,__rmiID);
        }

        public bool CG_RequestGuildChatEnterCancel(HostID[] remotes, RmiContext rmiContext, PacketError error)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildChatEnterCancel;
            __msg.Write(__rmiID);
            EvvaTec.Marshaler.Write(__msg, error);
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildChatEnterCancel,__rmiID);
        }

        /// <summary>
        /// Sends the whole chat list as one marshaled value. The list and element encoding,
        /// including how an empty or null list is written, is decided by EvvaTec.Marshaler rather
        /// than here.
        /// </summary>
        public bool CG_RequestGuildChatListOK(HostID remote, RmiContext rmiContext, System.Collections.Generic.List<GuildChat> chatList)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildChatListOK;
            __msg.Write(__rmiID);
            // The whole list goes into one message, so its size grows with the number of entries
            // passed in.
            EvvaTec.Marshaler.Write(__msg, chatList);
            HostID[] remotes = new HostID[1] { remote } ;
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildChatListOK,__rmiID);
        }

        /// <summary>
        /// Multi-host form of the list reply. The list is written once into the single message, and
        /// that one message is passed to RmiSend for every host in the array.
        /// </summary>
        public bool CG_RequestGuildChatListOK(HostID[] remotes, RmiContext rmiContext, System.Collections.Generic.List<GuildChat> chatList)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildChatListOK;
            __msg.Write(__rmiID);
            EvvaTec.Marshaler.Write(__msg, chatList);
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildChatListOK,__rmiID);
        }

        /// <summary>
        /// Rejection of a chat list request, carrying only the PacketError.
        /// </summary>
        public bool CG_RequestGuildChatListCancel(HostID remote, RmiContext rmiContext, PacketError error)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildChatListCancel;
            __msg.Write(__rmiID);
            EvvaTec.Marshaler.Write(__msg, error);
            HostID[] remotes = new HostID[1] { remote } ;
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildChatListCancel,__rmiID);
        }

        public bool CG_RequestGuildChatListCancel(HostID[] remotes, RmiContext rmiContext, PacketError error)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildChatListCancel;
            __msg.Write(__rmiID);
            EvvaTec.Marshaler.Write(__msg, error);
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildChatListCancel,__rmiID);
        }

        /// <summary>
        /// Shop purchase reply. productId (int) goes through the library marshaler, then
        /// ItemResultInfo through EvvaTec.Marshaler, then ownGold (long) through the library
        /// marshaler again. The two marshalers alternate within one message, so the receiver has to
        /// switch readers in the same int, game type, long order.
        /// </summary>
        public bool CG_RequestGuildShopBuyOK(HostID remote, RmiContext rmiContext, int productId, ItemResultInfo itemResultInfo, long ownGold)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildShopBuyOK;
            __msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, productId);
            EvvaTec.Marshaler.Write(__msg, itemResultInfo);
            Nettention.Proud.Marshaler.Write(__msg, ownGold);
            HostID[] remotes = new HostID[1] { remote } ;
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildShopBuyOK,__rmiID);
        }

        /// <summary>
        /// Multi-host purchase reply with the same alternating int, ItemResultInfo, long sequence
        /// as the single-host form.
        /// </summary>
        public bool CG_RequestGuildShopBuyOK(HostID[] remotes, RmiContext rmiContext, int productId, ItemResultInfo itemResultInfo, long ownGold)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildShopBuyOK;
            __msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, productId);
            EvvaTec.Marshaler.Write(__msg, itemResultInfo);
            Nettention.Proud.Marshaler.Write(__msg, ownGold);
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildShopBuyOK,__rmiID);
        }

        /// <summary>
        /// Rejection of a shop purchase, carrying only the PacketError.
        /// </summary>
        public bool CG_RequestGuildShopBuyCancel(HostID remote, RmiContext rmiContext, PacketError error)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildShopBuyCancel;
            __msg.Write(__rmiID);
            EvvaTec.Marshaler.Write(__msg, error);
            HostID[] remotes = new HostID[1] { remote } ;
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildShopBuyCancel,__rmiID);
        }

        public bool CG_RequestGuildShopBuyCancel(HostID[] remotes, RmiContext rmiContext, PacketError error)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuildShopBuyCancel;
            __msg.Write(__rmiID);
            EvvaTec.Marshaler.Write(__msg, error);
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuildShopBuyCancel,__rmiID);
        }

        /// <summary>
        /// Guide board write reply sending the whole GuideBoardData value as its only field.
        /// </summary>
        public bool CG_RequestGuideBoardWriteOK(HostID remote, RmiContext rmiContext, GuideBoardData boardData)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuideBoardWriteOK;
            __msg.Write(__rmiID);
            // The board data is written by EvvaTec.Marshaler, so its field layout on the wire is
            // decided there and not in this method.
            EvvaTec.Marshaler.Write(__msg, boardData);
            HostID[] remotes = new HostID[1] { remote } ;
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuideBoardWriteOK,__rmiID);
        }

        public bool CG_RequestGuideBoardWriteOK(HostID[] remotes, RmiContext rmiContext, GuideBoardData boardData)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuideBoardWriteOK;
            __msg.Write(__rmiID);
            EvvaTec.Marshaler.Write(__msg, boardData);
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuideBoardWriteOK,__rmiID);
        }

        /// <summary>
        /// Rejection of a guide board write, carrying only the PacketError.
        /// </summary>
        public bool CG_RequestGuideBoardWriteCancel(HostID remote, RmiContext rmiContext, PacketError error)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuideBoardWriteCancel;
            __msg.Write(__rmiID);
            EvvaTec.Marshaler.Write(__msg, error);
            HostID[] remotes = new HostID[1] { remote } ;
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuideBoardWriteCancel,__rmiID);
        }

        public bool CG_RequestGuideBoardWriteCancel(HostID[] remotes, RmiContext rmiContext, PacketError error)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuideBoardWriteCancel;
            __msg.Write(__rmiID);
            EvvaTec.Marshaler.Write(__msg, error);
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuideBoardWriteCancel,__rmiID);
        }

        /// <summary>
        /// Guide board good reply with three plain numbers after the ID: boardIndex as a long,
        /// referenceIndex as an int and goodCount as a short. Each is written with the width its
        /// declared type selects.
        /// </summary>
        public bool CG_RequestGuideBoardGoodOK(HostID remote, RmiContext rmiContext, long boardIndex, int referenceIndex, short goodCount)
        {
            Message __msg=new Message();
            __msg.SimplePacketMode = base.core.IsSimplePacketMode();
            RmiID __rmiID = RmiId_CG_RequestGuideBoardGoodOK;
            __msg.Write(__rmiID);
            Nettention.Proud.Marshaler.Write(__msg, boardIndex);
            Nettention.Proud.Marshaler.Write(__msg, referenceIndex);
            // goodCount is a short, so it uses the short overload. A count above 32767 can reach
            // this parameter only through a cast that wraps, for example (short)40000 arrives as
            // -25536.
            Nettention.Proud.Marshaler.Write(__msg, goodCount);
            HostID[] remotes = new HostID[1] { remote } ;
            // Single-host form: the target is wrapped into a one-element array the same way as in
            // the other single-host overloads.
            return RmiSend(remotes,rmiContext,__msg,RmiName_CG_RequestGuideBoardGoodOK,__rmiID);
        }
    } // end class Proxy

} // end namespace PrireNia
