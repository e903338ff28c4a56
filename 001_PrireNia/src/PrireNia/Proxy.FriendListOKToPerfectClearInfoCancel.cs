/*
 * Builds and sends outgoing remote calls for friend and perfect-clear replies over the
 * Nettention.Proud RMI layer. Each reply has two overloads with the same body. One takes a single
 * HostID and wraps it in a one-element array; the other takes a HostID array. Every method
 * allocates a fresh Message, copies this.core's simple-packet-mode flag onto it and writes the
 * numeric RmiID. It then writes the arguments in parameter order, hands the message, name and ID
 * to RmiSend, and returns RmiSend's bool. The IDs run consecutively from 17495 to 17516. Each OK
 * reply sits on an odd ID, and its Cancel reply, which carries only a PacketError, sits on the
 * next even one.
 */
namespace PrireNia {
    
    
    public partial class Proxy : Nettention.Proud.RmiProxy {
        /// <summary>
        /// Sends RmiID 17495 followed by friendInfoList to one host. List and PacketError payloads
        /// in this file go through EvvaTec.Marshaler, while Guid, string and int payloads go
        /// through Nettention.Proud.Marshaler. No null check is made here, so a null list reaches
        /// the marshaler as is.
        /// </summary>
        public bool CG_RequestFriendListOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<FriendInfo> friendInfoList) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            // The flag is copied from this.core on every call rather than cached. Each message is
            // therefore built in the mode the core reports at that moment, and it is set before
            // any field is written.
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17495));
            // The ID is written ahead of the payload, so it is the first thing in the message
            // body. The same number is typed again as a literal in the RmiSend call below, and the
            // two must be edited together.
            rmiMsg.Write(rmiID);
            EvvaTec.Marshaler.Write(rmiMsg, friendInfoList);
            // This one-element array is the only difference from the array overload below.
            // Everything written into the message is the same, so both overloads put identical
            // bytes on the wire.
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] {
                    remote};
            // RmiSend's bool is returned unchanged. This method adds no retry and no logging, so a
            // false result has to be handled by the caller.
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendListOK, ((Nettention.Proud.RmiID)(17495)));
        }

        /// <summary>
        /// The remotes array is passed straight to RmiSend, so one message built here is addressed
        /// to every host in it. For example, three HostIDs mean one encode and one RmiSend call
        /// naming all three.
        /// </summary>
        public bool CG_RequestFriendListOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<FriendInfo> friendInfoList) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17495));
            rmiMsg.Write(rmiID);
            // The write order must match the single-host overload above, because both overloads
            // claim the same ID 17495 for this payload.
            EvvaTec.Marshaler.Write(rmiMsg, friendInfoList);
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendListOK, ((Nettention.Proud.RmiID)(17495)));
        }

        /// <summary>
        /// Failure reply for 17495, sent as ID 17496 with a single PacketError. Every Cancel method
        /// in this file uses this same one-field shape and differs only in its ID and name.
        /// </summary>
        public bool CG_RequestFriendListCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17496));
            rmiMsg.Write(rmiID);
            // PacketError goes through EvvaTec.Marshaler, like the FriendInfo lists, not through
            // the Proud marshaler used for Guid, string and int.
            EvvaTec.Marshaler.Write(rmiMsg, error);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] {
                    remote};
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendListCancel, ((Nettention.Proud.RmiID)(17496)));
        }

        /// <summary>
        /// Array form of the 17496 failure reply. The message is built the same way as the
        /// single-host form, and remotes goes to RmiSend unchanged.
        /// </summary>
        public bool CG_RequestFriendListCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17496));
            rmiMsg.Write(rmiID);
            EvvaTec.Marshaler.Write(rmiMsg, error);
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendListCancel, ((Nettention.Proud.RmiID)(17496)));
        }

        /// <summary>
        /// Writes two FriendInfo lists back to back under 17497, with requestFriendList first and
        /// recommendFriendList second. Both have the same type, so swapping the arguments at a call
        /// site, or swapping the two Write lines, still compiles. A reader would then take each
        /// list as the other.
        /// </summary>
        public bool CG_RequestFriendRecommendListOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<FriendInfo> requestFriendList, System.Collections.Generic.List<FriendInfo> recommendFriendList) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17497));
            rmiMsg.Write(rmiID);
            EvvaTec.Marshaler.Write(rmiMsg, requestFriendList);
            // This second list must stay after requestFriendList. Its position is the only thing
            // that separates the two lists on the wire.
            EvvaTec.Marshaler.Write(rmiMsg, recommendFriendList);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] {
                    remote};
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendRecommendListOK, ((Nettention.Proud.RmiID)(17497)));
        }

        /// <summary>
        /// Keep the two list writes in the same order as the single-host overload, because both
        /// overloads share ID 17497.
        /// </summary>
        public bool CG_RequestFriendRecommendListOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<FriendInfo> requestFriendList, System.Collections.Generic.List<FriendInfo> recommendFriendList) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17497));
            rmiMsg.Write(rmiID);
            EvvaTec.Marshaler.Write(rmiMsg, requestFriendList);
            EvvaTec.Marshaler.Write(rmiMsg, recommendFriendList);
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendRecommendListOK, ((Nettention.Proud.RmiID)(17497)));
        }

        /// <summary>
        /// Failure reply for the recommend list, ID 17498, carrying one PacketError.
        /// </summary>
        public bool CG_RequestFriendRecommendListCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17498));
            rmiMsg.Write(rmiID);
            EvvaTec.Marshaler.Write(rmiMsg, error);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] {
                    remote};
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendRecommendListCancel, ((Nettention.Proud.RmiID)(17498)));
        }

        /// <summary>
        /// Array form of 17498. Same single PacketError payload, sent once to every HostID in
        /// remotes.
        /// </summary>
        public bool CG_RequestFriendRecommendListCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17498));
            rmiMsg.Write(rmiID);
            EvvaTec.Marshaler.Write(rmiMsg, error);
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendRecommendListCancel, ((Nettention.Proud.RmiID)(17498)));
        }

        /// <summary>
        /// Sends searchUserList under 17499. The payload has exactly the shape of the 17495
        /// friend-list reply, one list of FriendInfo, so only the ID tells these two replies apart.
        /// </summary>
        public bool CG_RequestFriendSearchNameOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<FriendInfo> searchUserList) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17499));
            rmiMsg.Write(rmiID);
            EvvaTec.Marshaler.Write(rmiMsg, searchUserList);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] {
                    remote};
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendSearchNameOK, ((Nettention.Proud.RmiID)(17499)));
        }

        /// <summary>
        /// Array form of 17499. Only the ID separates it from the 17495 friend-list array overload,
        /// so a wrong literal here would still compile and send.
        /// </summary>
        public bool CG_RequestFriendSearchNameOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<FriendInfo> searchUserList) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17499));
            rmiMsg.Write(rmiID);
            EvvaTec.Marshaler.Write(rmiMsg, searchUserList);
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendSearchNameOK, ((Nettention.Proud.RmiID)(17499)));
        }

        /// <summary>
        /// Failure reply for the name search, ID 17500, carrying one PacketError.
        /// </summary>
        public bool CG_RequestFriendSearchNameCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17500));
            rmiMsg.Write(rmiID);
            EvvaTec.Marshaler.Write(rmiMsg, error);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] {
                    remote};
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendSearchNameCancel, ((Nettention.Proud.RmiID)(17500)));
        }

        /// <summary>
        /// Array form of 17500, with the same single PacketError payload.
        /// </summary>
        public bool CG_RequestFriendSearchNameCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17500));
            rmiMsg.Write(rmiID);
            EvvaTec.Marshaler.Write(rmiMsg, error);
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendSearchNameCancel, ((Nettention.Proud.RmiID)(17500)));
        }

        /// <summary>
        /// Sends targetUUID, a System.Guid, under 17501 through Nettention.Proud.Marshaler.
        /// ApproveOK, RefuseOK and RemoveOK send the identical Guid-only payload, so their IDs
        /// 17505, 17507 and 17509 are all that distinguish them from this one.
        /// </summary>
        public bool CG_RequestFriendApplyOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid targetUUID) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17501));
            rmiMsg.Write(rmiID);
            Nettention.Proud.Marshaler.Write(rmiMsg, targetUUID);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] {
                    remote};
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendApplyOK, ((Nettention.Proud.RmiID)(17501)));
        }

        /// <summary>
        /// Array form of 17501. It writes the same single Guid, so the receiver cannot tell which
        /// overload produced the message.
        /// </summary>
        public bool CG_RequestFriendApplyOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Guid targetUUID) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17501));
            rmiMsg.Write(rmiID);
            Nettention.Proud.Marshaler.Write(rmiMsg, targetUUID);
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendApplyOK, ((Nettention.Proud.RmiID)(17501)));
        }

        /// <summary>
        /// Failure reply for the plain apply, ID 17502, carrying one PacketError.
        /// </summary>
        public bool CG_RequestFriendApplyCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17502));
            rmiMsg.Write(rmiID);
            EvvaTec.Marshaler.Write(rmiMsg, error);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] {
                    remote};
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendApplyCancel, ((Nettention.Proud.RmiID)(17502)));
        }

        /// <summary>
        /// Array form of 17502, with the same single PacketError payload.
        /// </summary>
        public bool CG_RequestFriendApplyCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17502));
            rmiMsg.Write(rmiID);
            EvvaTec.Marshaler.Write(rmiMsg, error);
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendApplyCancel, ((Nettention.Proud.RmiID)(17502)));
        }

        /// <summary>
        /// The social-network apply reply acknowledges with the string fenretoPID, not the Guid
        /// that the plain apply reply sends. The two successes have different payloads even though
        /// their failure replies look alike.
        /// </summary>
        public bool CG_RequestFriendFacebookApplyOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string fenretoPID) {
            // fenretoPID is written with the Proud marshaler's string overload. No null or length
            // check happens here, so whatever that marshaler does with such input applies
            // unchanged.
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17503));
            rmiMsg.Write(rmiID);
            Nettention.Proud.Marshaler.Write(rmiMsg, fenretoPID);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] {
                    remote};
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendFacebookApplyOK, ((Nettention.Proud.RmiID)(17503)));
        }

        /// <summary>
        /// Array form of 17503. It writes the same string payload described on the single-host
        /// overload above.
        /// </summary>
        public bool CG_RequestFriendFacebookApplyOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string fenretoPID) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17503));
            rmiMsg.Write(rmiID);
            Nettention.Proud.Marshaler.Write(rmiMsg, fenretoPID);
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendFacebookApplyOK, ((Nettention.Proud.RmiID)(17503)));
        }

        /// <summary>
        /// Failure reply for the fenretoPID apply, ID 17504. Its payload is the same single
        /// PacketError as the 17502 plain-apply failure, so the ID is the only difference.
        /// </summary>
        public bool CG_RequestFriendFacebookApplyCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17504));
            rmiMsg.Write(rmiID);
            EvvaTec.Marshaler.Write(rmiMsg, error);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] {
                    remote};
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendFacebookApplyCancel, ((Nettention.Proud.RmiID)(17504)));
        }

        /// <summary>
        /// Array form of 17504, with the same single PacketError payload.
        /// </summary>
        public bool CG_RequestFriendFacebookApplyCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17504));
            rmiMsg.Write(rmiID);
            EvvaTec.Marshaler.Write(rmiMsg, error);
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendFacebookApplyCancel, ((Nettention.Proud.RmiID)(17504)));
        }

        /// <summary>
        /// Sends targetUUID under 17505. The payload is byte-for-byte the same shape as 17501,
        /// 17507 and 17509, so picking the wrong method here would go unnoticed by the compiler.
        /// </summary>
        public bool CG_RequestFriendApproveOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid targetUUID) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17505));
            rmiMsg.Write(rmiID);
            Nettention.Proud.Marshaler.Write(rmiMsg, targetUUID);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] {
                    remote};
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendApproveOK, ((Nettention.Proud.RmiID)(17505)));
        }

        /// <summary>
        /// Array form of 17505, with the same single Guid payload.
        /// </summary>
        public bool CG_RequestFriendApproveOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Guid targetUUID) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17505));
            rmiMsg.Write(rmiID);
            Nettention.Proud.Marshaler.Write(rmiMsg, targetUUID);
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendApproveOK, ((Nettention.Proud.RmiID)(17505)));
        }

        /// <summary>
        /// Failure reply for approve, ID 17506, carrying one PacketError.
        /// </summary>
        public bool CG_RequestFriendApproveCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17506));
            rmiMsg.Write(rmiID);
            EvvaTec.Marshaler.Write(rmiMsg, error);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] {
                    remote};
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendApproveCancel, ((Nettention.Proud.RmiID)(17506)));
        }

        /// <summary>
        /// Array form of 17506, with the same single PacketError payload.
        /// </summary>
        public bool CG_RequestFriendApproveCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17506));
            rmiMsg.Write(rmiID);
            EvvaTec.Marshaler.Write(rmiMsg, error);
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendApproveCancel, ((Nettention.Proud.RmiID)(17506)));
        }

        /// <summary>
        /// Sends targetUUID under 17507. It uses the same Guid-only payload as apply, approve and
        /// remove, and only the ID differs.
        /// </summary>
        public bool CG_RequestFriendRefuseOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid targetUUID) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17507));
            rmiMsg.Write(rmiID);
            Nettention.Proud.Marshaler.Write(rmiMsg, targetUUID);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] {
                    remote};
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendRefuseOK, ((Nettention.Proud.RmiID)(17507)));
        }

        /// <summary>
        /// Array form of 17507, with the same single Guid payload.
        /// </summary>
        public bool CG_RequestFriendRefuseOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Guid targetUUID) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17507));
            rmiMsg.Write(rmiID);
            Nettention.Proud.Marshaler.Write(rmiMsg, targetUUID);
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendRefuseOK, ((Nettention.Proud.RmiID)(17507)));
        }

        /// <summary>
        /// Failure reply for refuse, ID 17508, carrying one PacketError.
        /// </summary>
        public bool CG_RequestFriendRefuseCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17508));
            rmiMsg.Write(rmiID);
            EvvaTec.Marshaler.Write(rmiMsg, error);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] {
                    remote};
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendRefuseCancel, ((Nettention.Proud.RmiID)(17508)));
        }

        /// <summary>
        /// Array form of 17508, with the same single PacketError payload.
        /// </summary>
        public bool CG_RequestFriendRefuseCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17508));
            rmiMsg.Write(rmiID);
            EvvaTec.Marshaler.Write(rmiMsg, error);
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendRefuseCancel, ((Nettention.Proud.RmiID)(17508)));
        }

        /// <summary>
        /// Sends targetUUID under 17509. It uses the same Guid-only payload as 17501, 17505 and
        /// 17507.
        /// </summary>
        public bool CG_RequestFriendRemoveOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid targetUUID) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17509));
            rmiMsg.Write(rmiID);
            Nettention.Proud.Marshaler.Write(rmiMsg, targetUUID);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] {
                    remote};
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendRemoveOK, ((Nettention.Proud.RmiID)(17509)));
        }

        /// <summary>
        /// Array form of 17509, with the same single Guid payload.
        /// </summary>
        public bool CG_RequestFriendRemoveOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Guid targetUUID) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17509));
            rmiMsg.Write(rmiID);
            Nettention.Proud.Marshaler.Write(rmiMsg, targetUUID);
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendRemoveOK, ((Nettention.Proud.RmiID)(17509)));
        }

        /// <summary>
        /// Failure reply for remove, ID 17510, carrying one PacketError.
        /// </summary>
        public bool CG_RequestFriendRemoveCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17510));
            rmiMsg.Write(rmiID);
            EvvaTec.Marshaler.Write(rmiMsg, error);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] {
                    remote};
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendRemoveCancel, ((Nettention.Proud.RmiID)(17510)));
        }

        /// <summary>
        /// Array form of 17510, with the same single PacketError payload.
        /// </summary>
        public bool CG_RequestFriendRemoveCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17510));
            rmiMsg.Write(rmiID);
            EvvaTec.Marshaler.Write(rmiMsg, error);
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendRemoveCancel, ((Nettention.Proud.RmiID)(17510)));
        }

        /// <summary>
        /// Writes targetUUID, then getPoint, then ownFriendPoint under 17511. The two ints share a
        /// type, so their order alone tells them apart on the wire. For example, a call with
        /// getPoint 10 and ownFriendPoint 250 encodes 10 before 250, and swapping the two int
        /// writes would make a reader take 250 as getPoint.
        /// </summary>
        public bool CG_RequestFriendPointSendOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid targetUUID, int getPoint, int ownFriendPoint) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17511));
            rmiMsg.Write(rmiID);
            Nettention.Proud.Marshaler.Write(rmiMsg, targetUUID);
            // The int values are written as they are given. This method checks no range, sign or
            // relation between getPoint and ownFriendPoint.
            Nettention.Proud.Marshaler.Write(rmiMsg, getPoint);
            Nettention.Proud.Marshaler.Write(rmiMsg, ownFriendPoint);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] {
                    remote};
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendPointSendOK, ((Nettention.Proud.RmiID)(17511)));
        }

        /// <summary>
        /// Array form of 17511. Keep the Guid, getPoint, ownFriendPoint order identical to the
        /// single-host overload.
        /// </summary>
        public bool CG_RequestFriendPointSendOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Guid targetUUID, int getPoint, int ownFriendPoint) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17511));
            rmiMsg.Write(rmiID);
            Nettention.Proud.Marshaler.Write(rmiMsg, targetUUID);
            Nettention.Proud.Marshaler.Write(rmiMsg, getPoint);
            Nettention.Proud.Marshaler.Write(rmiMsg, ownFriendPoint);
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendPointSendOK, ((Nettention.Proud.RmiID)(17511)));
        }

        /// <summary>
        /// Failure reply for the point send, ID 17512, carrying one PacketError.
        /// </summary>
        public bool CG_RequestFriendPointSendCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17512));
            rmiMsg.Write(rmiID);
            EvvaTec.Marshaler.Write(rmiMsg, error);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] {
                    remote};
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendPointSendCancel, ((Nettention.Proud.RmiID)(17512)));
        }

        /// <summary>
        /// Array form of 17512, with the same single PacketError payload.
        /// </summary>
        public bool CG_RequestFriendPointSendCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17512));
            rmiMsg.Write(rmiID);
            EvvaTec.Marshaler.Write(rmiMsg, error);
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendPointSendCancel, ((Nettention.Proud.RmiID)(17512)));
        }

        /// <summary>
        /// Sends under 17513 with the same three-field layout as 17511: a Guid, then getPoint, then
        /// ownFriendPoint. The ID is all that separates a reward reply from a send reply.
        /// </summary>
        public bool CG_RequestFriendPointRewardOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Guid targetUUID, int getPoint, int ownFriendPoint) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17513));
            rmiMsg.Write(rmiID);
            Nettention.Proud.Marshaler.Write(rmiMsg, targetUUID);
            Nettention.Proud.Marshaler.Write(rmiMsg, getPoint);
            Nettention.Proud.Marshaler.Write(rmiMsg, ownFriendPoint);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] {
                    remote};
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendPointRewardOK, ((Nettention.Proud.RmiID)(17513)));
        }

        /// <summary>
        /// Array form of 17513. Its field order must match both its single-host overload and the
        /// layout shared with 17511.
        /// </summary>
        public bool CG_RequestFriendPointRewardOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Guid targetUUID, int getPoint, int ownFriendPoint) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17513));
            rmiMsg.Write(rmiID);
            Nettention.Proud.Marshaler.Write(rmiMsg, targetUUID);
            Nettention.Proud.Marshaler.Write(rmiMsg, getPoint);
            Nettention.Proud.Marshaler.Write(rmiMsg, ownFriendPoint);
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendPointRewardOK, ((Nettention.Proud.RmiID)(17513)));
        }

        /// <summary>
        /// Failure reply for the point reward, ID 17514, carrying one PacketError.
        /// </summary>
        public bool CG_RequestFriendPointRewardCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17514));
            rmiMsg.Write(rmiID);
            EvvaTec.Marshaler.Write(rmiMsg, error);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] {
                    remote};
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendPointRewardCancel, ((Nettention.Proud.RmiID)(17514)));
        }

        /// <summary>
        /// Array form of 17514, with the same single PacketError payload.
        /// </summary>
        public bool CG_RequestFriendPointRewardCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17514));
            rmiMsg.Write(rmiID);
            EvvaTec.Marshaler.Write(rmiMsg, error);
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestFriendPointRewardCancel, ((Nettention.Proud.RmiID)(17514)));
        }

        /// <summary>
        /// Sends perfectClearInfoList under 17515, the last OK ID in the run. The list of
        /// PerfectClearInfo goes through EvvaTec.Marshaler like the FriendInfo lists, and no null
        /// check is made first.
        /// </summary>
        public bool CG_RequestPerfectClearInfoOK(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<PerfectClearInfo> perfectClearInfoList) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17515));
            rmiMsg.Write(rmiID);
            EvvaTec.Marshaler.Write(rmiMsg, perfectClearInfoList);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] {
                    remote};
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestPerfectClearInfoOK, ((Nettention.Proud.RmiID)(17515)));
        }

        /// <summary>
        /// Array form of 17515. It writes the same single list and sends one message to every host
        /// in remotes.
        /// </summary>
        public bool CG_RequestPerfectClearInfoOK(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<PerfectClearInfo> perfectClearInfoList) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17515));
            rmiMsg.Write(rmiID);
            EvvaTec.Marshaler.Write(rmiMsg, perfectClearInfoList);
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestPerfectClearInfoOK, ((Nettention.Proud.RmiID)(17515)));
        }

        /// <summary>
        /// Failure reply for the perfect-clear info, ID 17516, the highest ID in this file,
        /// carrying one PacketError.
        /// </summary>
        public bool CG_RequestPerfectClearInfoCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, PacketError error) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17516));
            rmiMsg.Write(rmiID);
            EvvaTec.Marshaler.Write(rmiMsg, error);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] {
                    remote};
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestPerfectClearInfoCancel, ((Nettention.Proud.RmiID)(17516)));
        }

        /// <summary>
        /// Array form of 17516, with the same single PacketError payload.
        /// </summary>
        public bool CG_RequestPerfectClearInfoCancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, PacketError error) {
            Nettention.Proud.Message rmiMsg = new Nettention.Proud.Message();
            rmiMsg.SimplePacketMode = this.core.IsSimplePacketMode();
            Nettention.Proud.RmiID rmiID = ((Nettention.Proud.RmiID)(17516));
            rmiMsg.Write(rmiID);
            EvvaTec.Marshaler.Write(rmiMsg, error);
            return this.RmiSend(remotes, rmiContext, rmiMsg, Proxy.RmiName_CG_RequestPerfectClearInfoCancel, ((Nettention.Proud.RmiID)(17516)));
        }

        /// <summary>
        /// Returns Common.RmiIDList as this proxy's ID list. The IDs 17495 to 17516 above are
        /// literals in this file and are not read from that list, so an ID changed or added here
        /// and not there would leave the two out of step.
        /// </summary>
        public override Nettention.Proud.RmiID[] GetRmiIDList() {
            return Common.RmiIDList;
        }
    }
}
