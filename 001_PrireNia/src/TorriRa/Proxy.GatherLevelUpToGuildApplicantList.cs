/*
 * Builds and sends outgoing remote-call messages for a run of consecutive RMI IDs, 15159 through
 * 15183, as members of the partial Proxy class derived from the Proud RmiProxy. Every method
 * creates a new Message, copies the simple-packet setting from the inherited core, writes the
 * RmiID first and then each argument in parameter order, and passes the message to the inherited
 * RmiSend along with an RmiName constant and the same ID. Most IDs have two overloads. One takes a
 * single HostID and wraps it in a one-element array, and the other passes a caller-supplied HostID
 * array straight through. No state is kept between calls, and the receiving side must read the ID
 * and fields back in exactly this order and with these types.
 */
namespace TorriRa
{
    public partial class Proxy : Nettention.Proud.RmiProxy
    {
        /// <summary>
        /// Single-target overload for ID 15159. It takes one ItemType and builds the same payload
        /// as the array overload below, so if the payload changes, both overloads must change in
        /// the same way.
        /// </summary>
        public bool CG_RequestGatherLevelUp(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , ItemType type )
        {
            // A fresh Message is made on every call, so no bytes from an earlier send can end up
            // in this payload. The instance is handed to RmiSend and is not stored on the proxy.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            // The mode is read from core on each send rather than cached in a field, so a change
            // to core's simple-packet setting takes effect on the next message built here.
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            // The numeric ID is the only thing that identifies this call on the wire. The same
            // literal appears again in the RmiSend argument, and the two must stay equal.
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15159  ;
            // The ID is written before any argument, so the receiver can read it first and then
            // decode the fields that follow for that ID.
            __msg.Write(__msg_rmiID) ;
            // The ItemType enum is written with the other Marshaler class, while int, short and
            // Guid arguments in this file go through the Proud Marshaler. The reader has to decode
            // this field with the matching class.
            EvvaTec.Marshaler.Write(__msg,type);

            // RmiSend takes an array of targets, so the single HostID is put into a one-element
            // array. For example, a call with host H sends to the array {H}, exactly as if the
            // array overload had been called with {H}.
            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            // The bool that RmiSend reports is returned unchanged. This method adds no retry,
            // logging or other handling on a false result.
            return RmiSend(__remoteArr,rmiContext, __msg , RmiName_CG_RequestGatherLevelUp, (Nettention.Proud.RmiID)15159 );
        }
        /// <summary>
        /// Array overload for ID 15159. The caller's remotes array is passed to RmiSend as-is and
        /// is not copied here, so one message can be addressed to several hosts in a single call.
        /// </summary>
        public bool CG_RequestGatherLevelUp(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, ItemType type )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15159  ;
            __msg.Write(__msg_rmiID) ;
            EvvaTec.Marshaler.Write(__msg,type);

            return RmiSend(remotes,rmiContext, __msg , RmiName_CG_RequestGatherLevelUp, (Nettention.Proud.RmiID)15159 );
        }
        /// <summary>
        /// Single-target overload for ID 15160. Its payload is the ID followed by one int,
        /// rankingPoint.
        /// </summary>
        public bool CG_RequestLeagueJoinDummy(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , int rankingPoint )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15160  ;
            __msg.Write(__msg_rmiID) ;
            // rankingPoint is written as an int. Changing the parameter to another numeric type
            // would change the payload layout that the receiver parses for 15160.
            Nettention.Proud.Marshaler.Write(__msg,rankingPoint);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr,rmiContext, __msg , RmiName_CG_RequestLeagueJoinDummy, (Nettention.Proud.RmiID)15160 );
        }
        /// <summary>
        /// Array overload for 15160. It writes the same ID-then-int payload as the single-target
        /// version.
        /// </summary>
        public bool CG_RequestLeagueJoinDummy(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, int rankingPoint )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15160  ;
            __msg.Write(__msg_rmiID) ;
            Nettention.Proud.Marshaler.Write(__msg,rankingPoint);

            return RmiSend(remotes,rmiContext, __msg , RmiName_CG_RequestLeagueJoinDummy, (Nettention.Proud.RmiID)15160 );
        }
        /// <summary>
        /// Single-target overload for ID 15161. Its payload is two ints: country_code first, then
        /// language_code.
        /// </summary>
        public bool CG_RequestEventList(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , int country_code , int language_code )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15161  ;
            __msg.Write(__msg_rmiID) ;
            // Both values are ints, so swapping these two Write lines would compile and send
            // without error. The receiver would then silently read the language code as the
            // country code.
            Nettention.Proud.Marshaler.Write(__msg,country_code);
            // language_code is always the second int after the ID. A receiver that reads only one
            // int for 15161 would leave it unread.
            Nettention.Proud.Marshaler.Write(__msg,language_code);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr,rmiContext, __msg , RmiName_CG_RequestEventList, (Nettention.Proud.RmiID)15161 );
        }
        /// <summary>
        /// Array overload for 15161. The two Writes must stay in the same order as in the
        /// single-target version.
        /// </summary>
        public bool CG_RequestEventList(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, int country_code , int language_code )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15161  ;
            __msg.Write(__msg_rmiID) ;
            Nettention.Proud.Marshaler.Write(__msg,country_code);
            Nettention.Proud.Marshaler.Write(__msg,language_code);

            return RmiSend(remotes,rmiContext, __msg , RmiName_CG_RequestEventList, (Nettention.Proud.RmiID)15161 );
        }
        /// <summary>
        /// Single-target overload for ID 15162. It has the same two-int payload as 15161, so on
        /// arrival only the ID tells the two requests apart.
        /// </summary>
        public bool CG_RequestExpansionEventList(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , int country_code , int language_code )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15162  ;
            __msg.Write(__msg_rmiID) ;
            Nettention.Proud.Marshaler.Write(__msg,country_code);
            Nettention.Proud.Marshaler.Write(__msg,language_code);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr,rmiContext, __msg , RmiName_CG_RequestExpansionEventList, (Nettention.Proud.RmiID)15162 );
        }
        /// <summary>
        /// Array overload for 15162. The payload is identical to 15161, and only the ID literal and
        /// the RmiName constant differ.
        /// </summary>
        public bool CG_RequestExpansionEventList(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, int country_code , int language_code )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15162  ;
            __msg.Write(__msg_rmiID) ;
            Nettention.Proud.Marshaler.Write(__msg,country_code);
            Nettention.Proud.Marshaler.Write(__msg,language_code);

            return RmiSend(remotes,rmiContext, __msg , RmiName_CG_RequestExpansionEventList, (Nettention.Proud.RmiID)15162 );
        }
        /// <summary>
        /// Single-target overload for ID 15163. It carries the longest payload in this file: ID,
        /// country_code, language_code, eventType and rewardIndex, written in that order with both
        /// Marshaler classes.
        /// </summary>
        public bool CG_RequestExpansionEventReward(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , int country_code , int language_code , ExpansionEventType eventType , short rewardIndex )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15163  ;
            __msg.Write(__msg_rmiID) ;
            // The two int codes lead the payload, in the same order as the list and notice
            // requests, before the event-specific fields.
            Nettention.Proud.Marshaler.Write(__msg,country_code);
            Nettention.Proud.Marshaler.Write(__msg,language_code);
            // eventType is an ExpansionEventType enum, so it goes through the other Marshaler
            // class, like ItemType in 15159.
            EvvaTec.Marshaler.Write(__msg,eventType);
            // rewardIndex is a short, written as a 16-bit value. Widening the parameter to int
            // would change the wire size of this field and shift nothing else, since it is the
            // last field.
            Nettention.Proud.Marshaler.Write(__msg,rewardIndex);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr,rmiContext, __msg , RmiName_CG_RequestExpansionEventReward, (Nettention.Proud.RmiID)15163 );
        }
        /// <summary>
        /// Array overload for 15163. Its four argument Writes mirror the single-target version one
        /// for one, and any reorder must be made in both.
        /// </summary>
        public bool CG_RequestExpansionEventReward(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, int country_code , int language_code , ExpansionEventType eventType , short rewardIndex )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15163  ;
            __msg.Write(__msg_rmiID) ;
            Nettention.Proud.Marshaler.Write(__msg,country_code);
            Nettention.Proud.Marshaler.Write(__msg,language_code);
            EvvaTec.Marshaler.Write(__msg,eventType);
            Nettention.Proud.Marshaler.Write(__msg,rewardIndex);

            return RmiSend(remotes,rmiContext, __msg , RmiName_CG_RequestExpansionEventReward, (Nettention.Proud.RmiID)15163 );
        }
        /// <summary>
        /// Single-target overload for ID 15164. Its two-int payload has the same shape as 15161 and
        /// 15162.
        /// </summary>
        public bool CG_RequestNoticeList(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , int country_code , int language_code )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15164  ;
            __msg.Write(__msg_rmiID) ;
            Nettention.Proud.Marshaler.Write(__msg,country_code);
            Nettention.Proud.Marshaler.Write(__msg,language_code);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr,rmiContext, __msg , RmiName_CG_RequestNoticeList, (Nettention.Proud.RmiID)15164 );
        }
        /// <summary>
        /// Array overload for 15164. It writes the two codes in the same order as the single-target
        /// version.
        /// </summary>
        public bool CG_RequestNoticeList(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, int country_code , int language_code )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15164  ;
            __msg.Write(__msg_rmiID) ;
            Nettention.Proud.Marshaler.Write(__msg,country_code);
            Nettention.Proud.Marshaler.Write(__msg,language_code);

            return RmiSend(remotes,rmiContext, __msg , RmiName_CG_RequestNoticeList, (Nettention.Proud.RmiID)15164 );
        }
        /// <summary>
        /// Single-target overload for ID 15165. It takes no arguments, so the message contains only
        /// the RmiID.
        /// </summary>
        public bool CG_RequestMainQuestReplay(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext  )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15165  ;
            // Nothing is written after the ID, so the receiver for 15165 must expect an empty body
            // after it.
            __msg.Write(__msg_rmiID) ;

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr,rmiContext, __msg , RmiName_CG_RequestMainQuestReplay, (Nettention.Proud.RmiID)15165 );
        }
        /// <summary>
        /// Array overload for 15165. Its ID-only message is otherwise the same as the single-target
        /// version.
        /// </summary>
        public bool CG_RequestMainQuestReplay(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15165  ;
            __msg.Write(__msg_rmiID) ;

            return RmiSend(remotes,rmiContext, __msg , RmiName_CG_RequestMainQuestReplay, (Nettention.Proud.RmiID)15165 );
        }
        /// <summary>
        /// Single-target overload for ID 15166. Its payload is the ID and one int, heroRefIndex.
        /// </summary>
        public bool CG_RequestHeroQuestReplay(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , int heroRefIndex )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15166  ;
            __msg.Write(__msg_rmiID) ;
            // heroRefIndex is sent as given. This method does not check its range before writing.
            Nettention.Proud.Marshaler.Write(__msg,heroRefIndex);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr,rmiContext, __msg , RmiName_CG_RequestHeroQuestReplay, (Nettention.Proud.RmiID)15166 );
        }
        /// <summary>
        /// Array overload for 15166. It writes the same single-int payload as the single-target
        /// version.
        /// </summary>
        public bool CG_RequestHeroQuestReplay(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, int heroRefIndex )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15166  ;
            __msg.Write(__msg_rmiID) ;
            Nettention.Proud.Marshaler.Write(__msg,heroRefIndex);

            return RmiSend(remotes,rmiContext, __msg , RmiName_CG_RequestHeroQuestReplay, (Nettention.Proud.RmiID)15166 );
        }
        /// <summary>
        /// Single-target overload for ID 15167, with an ID-only payload.
        /// </summary>
        public bool CG_RequestSpecialSummonSoulInfo(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext  )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15167  ;
            __msg.Write(__msg_rmiID) ;

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr,rmiContext, __msg , RmiName_CG_RequestSpecialSummonSoulInfo, (Nettention.Proud.RmiID)15167 );
        }
        /// <summary>
        /// Array overload for 15167. Like its pair, it carries no arguments.
        /// </summary>
        public bool CG_RequestSpecialSummonSoulInfo(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15167  ;
            __msg.Write(__msg_rmiID) ;

            return RmiSend(remotes,rmiContext, __msg , RmiName_CG_RequestSpecialSummonSoulInfo, (Nettention.Proud.RmiID)15167 );
        }
        /// <summary>
        /// Single-target overload for ID 15168. Its payload is the ID only, like 15167, and it is
        /// told apart from that request solely by the ID.
        /// </summary>
        public bool CG_RequestSpecialSummonSoulReset(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext  )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15168  ;
            __msg.Write(__msg_rmiID) ;

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr,rmiContext, __msg , RmiName_CG_RequestSpecialSummonSoulReset, (Nettention.Proud.RmiID)15168 );
        }
        /// <summary>
        /// Array overload for 15168, with an ID-only payload.
        /// </summary>
        public bool CG_RequestSpecialSummonSoulReset(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15168  ;
            __msg.Write(__msg_rmiID) ;

            return RmiSend(remotes,rmiContext, __msg , RmiName_CG_RequestSpecialSummonSoulReset, (Nettention.Proud.RmiID)15168 );
        }
        /// <summary>
        /// Single-target overload for ID 15169. Its one argument is the short pickIndex.
        /// </summary>
        public bool CG_BuySpecialSummonSoul(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , short pickIndex )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15169  ;
            __msg.Write(__msg_rmiID) ;
            // pickIndex is written as a 16-bit short, like rewardIndex in 15163. The value is sent
            // as given, and no range check happens here.
            Nettention.Proud.Marshaler.Write(__msg,pickIndex);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr,rmiContext, __msg , RmiName_CG_BuySpecialSummonSoul, (Nettention.Proud.RmiID)15169 );
        }
        /// <summary>
        /// Array overload for 15169. The short field must keep the same type in both overloads.
        /// </summary>
        public bool CG_BuySpecialSummonSoul(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, short pickIndex )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15169  ;
            __msg.Write(__msg_rmiID) ;
            Nettention.Proud.Marshaler.Write(__msg,pickIndex);

            return RmiSend(remotes,rmiContext, __msg , RmiName_CG_BuySpecialSummonSoul, (Nettention.Proud.RmiID)15169 );
        }
        /// <summary>
        /// Single-target overload for ID 15170. It takes no arguments, so the body holds only the
        /// ID.
        /// </summary>
        public bool CG_BuyPackage(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext  )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15170  ;
            __msg.Write(__msg_rmiID) ;

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr,rmiContext, __msg , RmiName_CG_BuyPackage, (Nettention.Proud.RmiID)15170 );
        }
        /// <summary>
        /// Array overload for 15170, with an ID-only message.
        /// </summary>
        public bool CG_BuyPackage(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15170  ;
            __msg.Write(__msg_rmiID) ;

            return RmiSend(remotes,rmiContext, __msg , RmiName_CG_BuyPackage, (Nettention.Proud.RmiID)15170 );
        }
        /// <summary>
        /// Single-target overload for ID 15171, with an ID-only payload. It builds a new message
        /// like every other method and does not refer to any message sent before.
        /// </summary>
        public bool CG_RequestLastSentPacketRetry(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext  )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15171  ;
            __msg.Write(__msg_rmiID) ;

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr,rmiContext, __msg , RmiName_CG_RequestLastSentPacketRetry, (Nettention.Proud.RmiID)15171 );
        }
        /// <summary>
        /// Array overload for 15171. Like its pair, it carries no arguments.
        /// </summary>
        public bool CG_RequestLastSentPacketRetry(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15171  ;
            __msg.Write(__msg_rmiID) ;

            return RmiSend(remotes,rmiContext, __msg , RmiName_CG_RequestLastSentPacketRetry, (Nettention.Proud.RmiID)15171 );
        }
        /// <summary>
        /// Single-target overload for ID 15172, with an ID-only payload.
        /// </summary>
        public bool CG_RequestNewbieInfo(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext  )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15172  ;
            __msg.Write(__msg_rmiID) ;

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr,rmiContext, __msg , RmiName_CG_RequestNewbieInfo, (Nettention.Proud.RmiID)15172 );
        }
        /// <summary>
        /// Array overload for 15172.
        /// </summary>
        public bool CG_RequestNewbieInfo(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15172  ;
            __msg.Write(__msg_rmiID) ;

            return RmiSend(remotes,rmiContext, __msg , RmiName_CG_RequestNewbieInfo, (Nettention.Proud.RmiID)15172 );
        }
        /// <summary>
        /// Single-target overload for ID 15173, with an ID-only payload.
        /// </summary>
        public bool CG_RequestComebackInfo(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext  )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15173  ;
            __msg.Write(__msg_rmiID) ;

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr,rmiContext, __msg , RmiName_CG_RequestComebackInfo, (Nettention.Proud.RmiID)15173 );
        }
        /// <summary>
        /// Array overload for 15173.
        /// </summary>
        public bool CG_RequestComebackInfo(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15173  ;
            __msg.Write(__msg_rmiID) ;

            return RmiSend(remotes,rmiContext, __msg , RmiName_CG_RequestComebackInfo, (Nettention.Proud.RmiID)15173 );
        }
        /// <summary>
        /// Single-target overload for ID 15174. This is the last of three consecutive ID-only info
        /// requests, 15172 to 15174.
        /// </summary>
        public bool CG_RequestFacebookPostingInfo(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext  )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15174  ;
            __msg.Write(__msg_rmiID) ;

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr,rmiContext, __msg , RmiName_CG_RequestFacebookPostingInfo, (Nettention.Proud.RmiID)15174 );
        }
        /// <summary>
        /// Array overload for 15174.
        /// </summary>
        public bool CG_RequestFacebookPostingInfo(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15174  ;
            __msg.Write(__msg_rmiID) ;

            return RmiSend(remotes,rmiContext, __msg , RmiName_CG_RequestFacebookPostingInfo, (Nettention.Proud.RmiID)15174 );
        }
        /// <summary>
        /// Single-target overload for ID 15175. Its payload is the ID and one int, missionID.
        /// </summary>
        public bool CG_RequestNewbieReward(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , int missionID )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15175  ;
            __msg.Write(__msg_rmiID) ;
            // missionID is the only field. 15175, 15176 and 15177 all share this one-int layout,
            // and only their IDs distinguish them.
            Nettention.Proud.Marshaler.Write(__msg,missionID);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr,rmiContext, __msg , RmiName_CG_RequestNewbieReward, (Nettention.Proud.RmiID)15175 );
        }
        /// <summary>
        /// Array overload for 15175. It writes the same one-int payload.
        /// </summary>
        public bool CG_RequestNewbieReward(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, int missionID )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15175  ;
            __msg.Write(__msg_rmiID) ;
            Nettention.Proud.Marshaler.Write(__msg,missionID);

            return RmiSend(remotes,rmiContext, __msg , RmiName_CG_RequestNewbieReward, (Nettention.Proud.RmiID)15175 );
        }
        /// <summary>
        /// Single-target overload for ID 15176. It has the same missionID-only layout as 15175.
        /// </summary>
        public bool CG_RequestComebackReward(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , int missionID )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15176  ;
            __msg.Write(__msg_rmiID) ;
            Nettention.Proud.Marshaler.Write(__msg,missionID);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr,rmiContext, __msg , RmiName_CG_RequestComebackReward, (Nettention.Proud.RmiID)15176 );
        }
        /// <summary>
        /// Array overload for 15176.
        /// </summary>
        public bool CG_RequestComebackReward(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, int missionID )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15176  ;
            __msg.Write(__msg_rmiID) ;
            Nettention.Proud.Marshaler.Write(__msg,missionID);

            return RmiSend(remotes,rmiContext, __msg , RmiName_CG_RequestComebackReward, (Nettention.Proud.RmiID)15176 );
        }
        /// <summary>
        /// Single-target overload for ID 15177. It is the third request in a row with a single int
        /// missionID field.
        /// </summary>
        public bool CG_RequestFacebookPostingReward(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , int missionID )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15177  ;
            __msg.Write(__msg_rmiID) ;
            Nettention.Proud.Marshaler.Write(__msg,missionID);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr,rmiContext, __msg , RmiName_CG_RequestFacebookPostingReward, (Nettention.Proud.RmiID)15177 );
        }
        /// <summary>
        /// Array overload for 15177.
        /// </summary>
        public bool CG_RequestFacebookPostingReward(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, int missionID )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15177  ;
            __msg.Write(__msg_rmiID) ;
            Nettention.Proud.Marshaler.Write(__msg,missionID);

            return RmiSend(remotes,rmiContext, __msg , RmiName_CG_RequestFacebookPostingReward, (Nettention.Proud.RmiID)15177 );
        }
        /// <summary>
        /// Single-target overload for ID 15178. It takes no arguments, unlike the guild requests
        /// after it that carry a Guid.
        /// </summary>
        public bool CG_RequestGuildOwnUserInfo(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext  )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15178  ;
            __msg.Write(__msg_rmiID) ;

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr,rmiContext, __msg , RmiName_CG_RequestGuildOwnUserInfo, (Nettention.Proud.RmiID)15178 );
        }
        /// <summary>
        /// Array overload for 15178, with an ID-only payload.
        /// </summary>
        public bool CG_RequestGuildOwnUserInfo(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15178  ;
            __msg.Write(__msg_rmiID) ;

            return RmiSend(remotes,rmiContext, __msg , RmiName_CG_RequestGuildOwnUserInfo, (Nettention.Proud.RmiID)15178 );
        }
        /// <summary>
        /// Single-target overload for ID 15179. Its payload is the ID and one System.Guid,
        /// guildUUID.
        /// </summary>
        public bool CG_RequestGuildInfo(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , System.Guid guildUUID )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15179  ;
            __msg.Write(__msg_rmiID) ;
            // The Guid is written through the Proud Marshaler like the int and short fields. Its
            // value is not checked here before sending.
            Nettention.Proud.Marshaler.Write(__msg,guildUUID);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr,rmiContext, __msg , RmiName_CG_RequestGuildInfo, (Nettention.Proud.RmiID)15179 );
        }
        /// <summary>
        /// Array overload for 15179. It writes the same single-Guid payload.
        /// </summary>
        public bool CG_RequestGuildInfo(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, System.Guid guildUUID )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15179  ;
            __msg.Write(__msg_rmiID) ;
            Nettention.Proud.Marshaler.Write(__msg,guildUUID);

            return RmiSend(remotes,rmiContext, __msg , RmiName_CG_RequestGuildInfo, (Nettention.Proud.RmiID)15179 );
        }
        /// <summary>
        /// Single-target overload for ID 15180. It has the same single-Guid layout as 15179, and
        /// only the ID tells them apart.
        /// </summary>
        public bool CG_RequestGuildPreview(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , System.Guid guildUUID )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15180  ;
            __msg.Write(__msg_rmiID) ;
            Nettention.Proud.Marshaler.Write(__msg,guildUUID);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr,rmiContext, __msg , RmiName_CG_RequestGuildPreview, (Nettention.Proud.RmiID)15180 );
        }
        /// <summary>
        /// Array overload for 15180.
        /// </summary>
        public bool CG_RequestGuildPreview(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, System.Guid guildUUID )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15180  ;
            __msg.Write(__msg_rmiID) ;
            Nettention.Proud.Marshaler.Write(__msg,guildUUID);

            return RmiSend(remotes,rmiContext, __msg , RmiName_CG_RequestGuildPreview, (Nettention.Proud.RmiID)15180 );
        }
        /// <summary>
        /// Single-target overload for ID 15181. It takes no arguments and, unlike its neighbours,
        /// needs no guildUUID.
        /// </summary>
        public bool CG_RequestGuildRecommendedList(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext  )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15181  ;
            __msg.Write(__msg_rmiID) ;

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr,rmiContext, __msg , RmiName_CG_RequestGuildRecommendedList, (Nettention.Proud.RmiID)15181 );
        }
        /// <summary>
        /// Array overload for 15181, with an ID-only message.
        /// </summary>
        public bool CG_RequestGuildRecommendedList(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15181  ;
            __msg.Write(__msg_rmiID) ;

            return RmiSend(remotes,rmiContext, __msg , RmiName_CG_RequestGuildRecommendedList, (Nettention.Proud.RmiID)15181 );
        }
        /// <summary>
        /// Single-target overload for ID 15182. Its payload is one Guid, guildUUID.
        /// </summary>
        public bool CG_RequestGuildMemberList(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , System.Guid guildUUID )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15182  ;
            __msg.Write(__msg_rmiID) ;
            Nettention.Proud.Marshaler.Write(__msg,guildUUID);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr,rmiContext, __msg , RmiName_CG_RequestGuildMemberList, (Nettention.Proud.RmiID)15182 );
        }
        /// <summary>
        /// Array overload for 15182. It writes the same Guid after the ID.
        /// </summary>
        public bool CG_RequestGuildMemberList(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext, System.Guid guildUUID )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15182  ;
            __msg.Write(__msg_rmiID) ;
            Nettention.Proud.Marshaler.Write(__msg,guildUUID);

            return RmiSend(remotes,rmiContext, __msg , RmiName_CG_RequestGuildMemberList, (Nettention.Proud.RmiID)15182 );
        }
        /// <summary>
        /// Single-target overload for ID 15183, the highest ID in this run. Like 15179, 15180 and
        /// 15182, it sends just the ID and a guildUUID Guid.
        /// </summary>
        public bool CG_RequestGuildApplicantList(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , System.Guid guildUUID )
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID = (Nettention.Proud.RmiID)15183  ;
            __msg.Write(__msg_rmiID) ;
            Nettention.Proud.Marshaler.Write(__msg,guildUUID);

            Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
            __remoteArr[0] = remote;
            return RmiSend(__remoteArr,rmiContext, __msg , RmiName_CG_RequestGuildApplicantList, (Nettention.Proud.RmiID)15183 );
        }
    }
}
