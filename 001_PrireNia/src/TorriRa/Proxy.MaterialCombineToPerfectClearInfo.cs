/*
 * Builds and sends ProudNet remote-call messages for a set of client-to-server requests, each
 * identified by its own RmiID from 15251 to 15265. Each request has two overloads that share one
 * body. A new Message takes its packet mode from core, gets the request's RmiID written first,
 * then each argument in parameter order through Marshaler.Write. It is then handed to the
 * inherited RmiSend together with the matching RmiName constant and the same ID. The single-host
 * overload wraps its HostID in a one-element array, so both overloads reach RmiSend the same way
 * and return its bool unchanged.
 */
namespace TorriRa {
    using Nettention.Proud;

    public partial class Proxy : RmiProxy {
        /// <summary>
        /// Single-host form of request 15251. The message holds the ID followed by itemID as an
        /// int. For example, itemID 42 yields the ID 15251 followed by the int 42, sent to an array
        /// whose only element is remote.
        /// </summary>
        public bool CG_RequestMaterialCombine(HostID remote, RmiContext rmiContext, int itemID) {
            Message _msg_internal = new Message();
            // The packet mode is copied from core on every call rather than stored, so each
            // message follows whatever mode the core reports at send time.
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            // This constant is written into the message and passed again to RmiSend below. Both
            // must stay equal to each other and to the ID the receiver dispatches on, or the call
            // lands in the wrong handler or none.
            const RmiID _id_internal = (RmiID)15251;
            _msg_internal.Write(_id_internal);
            // Arguments follow the ID in parameter order; adding, removing or reordering a write
            // changes the wire layout the receiver reads.
            Marshaler.Write(_msg_internal, itemID);

            // RmiSend takes an array of hosts, so the single remote is wrapped in a new
            // one-element array on each call.
            HostID[] _remotes_internal = new HostID[1];
            _remotes_internal[0] = remote;
            // The bool returned here is RmiSend's own result, passed through without checks or
            // retries.
            return RmiSend(_remotes_internal, rmiContext, _msg_internal, RmiName_CG_RequestMaterialCombine, (RmiID)15251);
        }

        /// <summary>
        /// Multi-host form: the same message is built once and the caller's remotes array is passed
        /// straight to RmiSend, so one payload goes to every listed host.
        /// </summary>
        public bool CG_RequestMaterialCombine(HostID[] remotes, RmiContext rmiContext, int itemID) {
            Message _msg_internal = new Message();
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            const RmiID _id_internal = (RmiID)15251;
            _msg_internal.Write(_id_internal);
            Marshaler.Write(_msg_internal, itemID);

            return RmiSend(remotes, rmiContext, _msg_internal, RmiName_CG_RequestMaterialCombine, (RmiID)15251);
           
        }

        /// <summary>
        /// Request 15252 carries a single Guid; as with the item request, the ID is written before
        /// the argument.
        /// </summary>
        public bool CG_RequestVisitLobbyInfo(HostID remote, RmiContext rmiContext, System.Guid TargetUUID) {
            Message _msg_internal = new Message();
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            const RmiID _id_internal = (RmiID)15252;
            _msg_internal.Write(_id_internal);
            // TargetUUID is serialized through the Guid overload of Marshaler.Write, so the
            // receiver must read a Guid at this position.
            Marshaler.Write(_msg_internal, TargetUUID);

            HostID[] _remotes_internal = new HostID[1];
            _remotes_internal[0] = remote;
            return RmiSend(_remotes_internal, rmiContext, _msg_internal, RmiName_CG_RequestVisitLobbyInfo, (RmiID)15252);
        }

        /// <summary>
        /// Multi-host twin of the lobby request, with the same ID 15252 and the same Guid payload.
        /// </summary>
        public bool CG_RequestVisitLobbyInfo(HostID[] remotes, RmiContext rmiContext, System.Guid TargetUUID) {
            Message _msg_internal = new Message();
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            const RmiID _id_internal = (RmiID)15252;
            _msg_internal.Write(_id_internal);
            Marshaler.Write(_msg_internal, TargetUUID);

            return RmiSend(remotes, rmiContext, _msg_internal, RmiName_CG_RequestVisitLobbyInfo, (RmiID)15252);
           
        }

        /// <summary>
        /// Request 15253 takes no arguments, so the message holds only the ID; the receiver tells
        /// this call apart by that value alone.
        /// </summary>
        public bool CG_RequestTutorialSoulListSequcence(HostID remote, RmiContext rmiContext) {
            Message _msg_internal = new Message();
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            const RmiID _id_internal = (RmiID)15253;
            _msg_internal.Write(_id_internal);

            HostID[] _remotes_internal = new HostID[1];
            _remotes_internal[0] = remote;
            return RmiSend(_remotes_internal, rmiContext, _msg_internal, RmiName_CG_RequestTutorialSoulListSequcence, (RmiID)15253);
        }

        /// <summary>
        /// Multi-host twin of 15253, also carrying nothing after the ID.
        /// </summary>
        public bool CG_RequestTutorialSoulListSequcence(HostID[] remotes, RmiContext rmiContext) {
            Message _msg_internal = new Message();
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            const RmiID _id_internal = (RmiID)15253;
            _msg_internal.Write(_id_internal);

            return RmiSend(remotes, rmiContext, _msg_internal, RmiName_CG_RequestTutorialSoulListSequcence, (RmiID)15253);
        }

        /// <summary>
        /// sequenceIndex is an sbyte, so only values from -128 to 127 can be sent. A caller holding
        /// an int index must narrow it first; for example, 130 does not fit and would have to be
        /// cast, which changes its value.
        /// </summary>
        public bool CG_RequestTutorialSoulListSequcenceUpdate(HostID remote, RmiContext rmiContext, sbyte sequenceIndex) {
            Message _msg_internal = new Message();
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            const RmiID _id_internal = (RmiID)15254;
            _msg_internal.Write(_id_internal);
            // The sbyte overload of Marshaler.Write is chosen by the parameter type; switching
            // sequenceIndex to int would change the message width and break the reader.
            Marshaler.Write(_msg_internal, sequenceIndex);

            HostID[] _remotes_internal = new HostID[1];
            _remotes_internal[0] = remote;
            return RmiSend(_remotes_internal, rmiContext, _msg_internal, RmiName_CG_RequestTutorialSoulListSequcenceUpdate, (RmiID)15254);
        }

        /// <summary>
        /// Multi-host twin of 15254, with the same single sbyte after the ID.
        /// </summary>
        public bool CG_RequestTutorialSoulListSequcenceUpdate(HostID[] remotes, RmiContext rmiContext, sbyte sequenceIndex) {
            Message _msg_internal = new Message();
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            const RmiID _id_internal = (RmiID)15254;
            _msg_internal.Write(_id_internal);
            Marshaler.Write(_msg_internal, sequenceIndex);

            return RmiSend(remotes, rmiContext, _msg_internal, RmiName_CG_RequestTutorialSoulListSequcenceUpdate, (RmiID)15254);
           
        }

        /// <summary>
        /// Request 15255 has no payload; like 15253, only the ID is written before sending.
        /// </summary>
        public bool CG_RequestFriendList(HostID remote, RmiContext rmiContext) {
            Message _msg_internal = new Message();
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            const RmiID _id_internal = (RmiID)15255;
            _msg_internal.Write(_id_internal);

            HostID[] _remotes_internal = new HostID[1];
            _remotes_internal[0] = remote;
            return RmiSend(_remotes_internal, rmiContext, _msg_internal, RmiName_CG_RequestFriendList, (RmiID)15255);
        }

        /// <summary>
        /// Multi-host twin of 15255; the caller's remotes array is used as given.
        /// </summary>
        public bool CG_RequestFriendList(HostID[] remotes, RmiContext rmiContext) {
            Message _msg_internal = new Message();
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            const RmiID _id_internal = (RmiID)15255;
            _msg_internal.Write(_id_internal);

            return RmiSend(remotes, rmiContext, _msg_internal, RmiName_CG_RequestFriendList, (RmiID)15255);
        }

        /// <summary>
        /// Request 15256 carries one bool after the ID, serialized through the bool overload of
        /// Marshaler.Write.
        /// </summary>
        public bool CG_RequestFriendRecommendList(HostID remote, RmiContext rmiContext, bool requestFriend) {
            Message _msg_internal = new Message();
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            const RmiID _id_internal = (RmiID)15256;
            _msg_internal.Write(_id_internal);
            Marshaler.Write(_msg_internal, requestFriend);

            HostID[] _remotes_internal = new HostID[1];
            _remotes_internal[0] = remote;
            return RmiSend(_remotes_internal, rmiContext, _msg_internal, RmiName_CG_RequestFriendRecommendList, (RmiID)15256);
        }

        /// <summary>
        /// Multi-host twin of 15256; requestFriend is written in the same position as in the
        /// single-host form.
        /// </summary>
        public bool CG_RequestFriendRecommendList(HostID[] remotes, RmiContext rmiContext, bool requestFriend) {
            Message _msg_internal = new Message();
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            const RmiID _id_internal = (RmiID)15256;
            _msg_internal.Write(_id_internal);
            Marshaler.Write(_msg_internal, requestFriend);

            return RmiSend(remotes, rmiContext, _msg_internal, RmiName_CG_RequestFriendRecommendList, (RmiID)15256);

        }

        /// <summary>
        /// Request 15257 is the only request here that sends a free-form string, targetNickName,
        /// after the ID.
        /// </summary>
        public bool CG_RequestFriendSearchName(HostID remote, RmiContext rmiContext, string targetNickName) {
            Message _msg_internal = new Message();
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            const RmiID _id_internal = (RmiID)15257;
            _msg_internal.Write(_id_internal);
            // The string is passed to Marshaler.Write as is, with no trimming or length check, so
            // the receiver sees exactly what the caller supplied.
            Marshaler.Write(_msg_internal, targetNickName);

            HostID[] _remotes_internal = new HostID[1];
            _remotes_internal[0] = remote;
            return RmiSend(_remotes_internal, rmiContext, _msg_internal, RmiName_CG_RequestFriendSearchName, (RmiID)15257);
        }

        /// <summary>
        /// Multi-host twin of 15257; the same string is written once and shared by all listed
        /// hosts.
        /// </summary>
        public bool CG_RequestFriendSearchName(HostID[] remotes, RmiContext rmiContext, string targetNickName) {
            Message _msg_internal = new Message();
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            const RmiID _id_internal = (RmiID)15257;
            _msg_internal.Write(_id_internal);
            Marshaler.Write(_msg_internal, targetNickName);

            return RmiSend(remotes, rmiContext, _msg_internal, RmiName_CG_RequestFriendSearchName, (RmiID)15257);

        }

        /// <summary>
        /// Request 15258 has the same layout as 15252 and 15260 to 15264: the ID followed by one
        /// Guid. Only the ID tells these requests apart on the wire.
        /// </summary>
        public bool CG_RequestFriendApply(HostID remote, RmiContext rmiContext, System.Guid targetUUID) {
            Message _msg_internal = new Message();
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            const RmiID _id_internal = (RmiID)15258;
            _msg_internal.Write(_id_internal);
            Marshaler.Write(_msg_internal, targetUUID);

            HostID[] _remotes_internal = new HostID[1];
            _remotes_internal[0] = remote;
            return RmiSend(_remotes_internal, rmiContext, _msg_internal, RmiName_CG_RequestFriendApply, (RmiID)15258);
        }

        /// <summary>
        /// Multi-host twin of 15258.
        /// </summary>
        public bool CG_RequestFriendApply(HostID[] remotes, RmiContext rmiContext, System.Guid targetUUID) {
            Message _msg_internal = new Message();
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            const RmiID _id_internal = (RmiID)15258;
            _msg_internal.Write(_id_internal);
            Marshaler.Write(_msg_internal, targetUUID);

            return RmiSend(remotes, rmiContext, _msg_internal, RmiName_CG_RequestFriendApply, (RmiID)15258);

        }

        /// <summary>
        /// Single-host form of request 15259, whose only argument is a string written after the ID.
        /// </summary>
        public bool CG_RequestFriendFacebookApply(HostID remote, RmiContext rmiContext, string fenretoPID) {
            Message _msg_internal = new Message();
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            const RmiID _id_internal = (RmiID)15259;
            _msg_internal.Write(_id_internal);
            // fenretoPID is written as a string, unlike the Guid targets of the other friend
            // requests. It cannot be swapped with targetUUID without changing the message layout.
            Marshaler.Write(_msg_internal, fenretoPID);

            HostID[] _remotes_internal = new HostID[1];
            _remotes_internal[0] = remote;
            return RmiSend(_remotes_internal, rmiContext, _msg_internal, RmiName_CG_RequestFriendFacebookApply, (RmiID)15259);
        }

        /// <summary>
        /// Multi-host twin of 15259. It writes the same string in the same position as the
        /// single-host form, so both overloads produce identical payloads.
        /// </summary>
        public bool CG_RequestFriendFacebookApply(HostID[] remotes, RmiContext rmiContext, string fenretoPID) {
            Message _msg_internal = new Message();
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            const RmiID _id_internal = (RmiID)15259;
            _msg_internal.Write(_id_internal);
            Marshaler.Write(_msg_internal, fenretoPID);
            return RmiSend(remotes, rmiContext, _msg_internal, RmiName_CG_RequestFriendFacebookApply, (RmiID)15259);

        }

        /// <summary>
        /// Request 15260 uses the same Guid-only layout as 15258; only the ID separates them, so
        /// mixing up the constants would send an approve as another friend action.
        /// </summary>
        public bool CG_RequestFriendApprove(HostID remote, RmiContext rmiContext, System.Guid targetUUID) {
            Message _msg_internal = new Message();
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            const RmiID _id_internal = (RmiID)15260;
            _msg_internal.Write(_id_internal);
            Marshaler.Write(_msg_internal, targetUUID);

            HostID[] _remotes_internal = new HostID[1];
            _remotes_internal[0] = remote;
            return RmiSend(_remotes_internal, rmiContext, _msg_internal, RmiName_CG_RequestFriendApprove, (RmiID)15260);
        }

        /// <summary>
        /// Multi-host twin of 15260.
        /// </summary>
        public bool CG_RequestFriendApprove(HostID[] remotes, RmiContext rmiContext, System.Guid targetUUID) {
            Message _msg_internal = new Message();
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            const RmiID _id_internal = (RmiID)15260;
            _msg_internal.Write(_id_internal);
            Marshaler.Write(_msg_internal, targetUUID);

            return RmiSend(remotes, rmiContext, _msg_internal, RmiName_CG_RequestFriendApprove, (RmiID)15260);

        }

        /// <summary>
        /// Request 15261 also carries one Guid. Its ID must differ from 15258, 15260 and 15262 to
        /// 15264, because the payloads are otherwise indistinguishable.
        /// </summary>
        public bool CG_RequestFriendRefuse(HostID remote, RmiContext rmiContext, System.Guid targetUUID) {
            Message _msg_internal = new Message();
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            const RmiID _id_internal = (RmiID)15261;
            _msg_internal.Write(_id_internal);
            Marshaler.Write(_msg_internal, targetUUID);

            HostID[] _remotes_internal = new HostID[1];
            _remotes_internal[0] = remote;
            return RmiSend(_remotes_internal, rmiContext, _msg_internal, RmiName_CG_RequestFriendRefuse, (RmiID)15261);
        }

        /// <summary>
        /// Multi-host twin of 15261.
        /// </summary>
        public bool CG_RequestFriendRefuse(HostID[] remotes, RmiContext rmiContext, System.Guid targetUUID) {
            Message _msg_internal = new Message();
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            const RmiID _id_internal = (RmiID)15261;
            _msg_internal.Write(_id_internal);
            Marshaler.Write(_msg_internal, targetUUID);

            return RmiSend(remotes, rmiContext, _msg_internal, RmiName_CG_RequestFriendRefuse, (RmiID)15261);

        }

        /// <summary>
        /// Request 15262 carries one Guid after the ID, like the other friend actions that target a
        /// user by Guid.
        /// </summary>
        public bool CG_RequestFriendRemove(HostID remote, RmiContext rmiContext, System.Guid targetUUID) {
            Message _msg_internal = new Message();
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            const RmiID _id_internal = (RmiID)15262;
            _msg_internal.Write(_id_internal);
            Marshaler.Write(_msg_internal, targetUUID);

            HostID[] _remotes_internal = new HostID[1];
            _remotes_internal[0] = remote;
            return RmiSend(_remotes_internal, rmiContext, _msg_internal, RmiName_CG_RequestFriendRemove, (RmiID)15262);
        }

        /// <summary>
        /// Multi-host twin of 15262.
        /// </summary>
        public bool CG_RequestFriendRemove(HostID[] remotes, RmiContext rmiContext, System.Guid targetUUID) {
            Message _msg_internal = new Message();
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            const RmiID _id_internal = (RmiID)15262;
            _msg_internal.Write(_id_internal);
            Marshaler.Write(_msg_internal, targetUUID);

            return RmiSend(remotes, rmiContext, _msg_internal, RmiName_CG_RequestFriendRemove, (RmiID)15262);

        }

        /// <summary>
        /// Request 15263 carries one Guid, with its ID written before the argument like every
        /// request in this class.
        /// </summary>
        public bool CG_RequestFriendPointSend(HostID remote, RmiContext rmiContext, System.Guid targetUUID) {
            Message _msg_internal = new Message();
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            const RmiID _id_internal = (RmiID)15263;
            _msg_internal.Write(_id_internal);
            Marshaler.Write(_msg_internal, targetUUID);

            HostID[] _remotes_internal = new HostID[1];
            _remotes_internal[0] = remote;
            return RmiSend(_remotes_internal, rmiContext, _msg_internal, RmiName_CG_RequestFriendPointSend, (RmiID)15263);
        }

        /// <summary>
        /// Multi-host twin of 15263.
        /// </summary>
        public bool CG_RequestFriendPointSend(HostID[] remotes, RmiContext rmiContext, System.Guid targetUUID) {
            Message _msg_internal = new Message();
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            const RmiID _id_internal = (RmiID)15263;
            _msg_internal.Write(_id_internal);
            Marshaler.Write(_msg_internal, targetUUID);

            return RmiSend(remotes, rmiContext, _msg_internal, RmiName_CG_RequestFriendPointSend, (RmiID)15263);

        }

        /// <summary>
        /// Request 15264 carries one Guid, the last of the Guid-only requests in this range.
        /// </summary>
        public bool CG_RequestFriendPointReward(HostID remote, RmiContext rmiContext, System.Guid targetUUID) {
            Message _msg_internal = new Message();
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            const RmiID _id_internal = (RmiID)15264;
            _msg_internal.Write(_id_internal);
            Marshaler.Write(_msg_internal, targetUUID);

            HostID[] _remotes_internal = new HostID[1];
            _remotes_internal[0] = remote;
            return RmiSend(_remotes_internal, rmiContext, _msg_internal, RmiName_CG_RequestFriendPointReward, (RmiID)15264);
        }

        /// <summary>
        /// Multi-host twin of 15264.
        /// </summary>
        public bool CG_RequestFriendPointReward(HostID[] remotes, RmiContext rmiContext, System.Guid targetUUID) {
            Message _msg_internal = new Message();
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            const RmiID _id_internal = (RmiID)15264;
            _msg_internal.Write(_id_internal);
            Marshaler.Write(_msg_internal, targetUUID);

            return RmiSend(remotes, rmiContext, _msg_internal, RmiName_CG_RequestFriendPointReward, (RmiID)15264);

        }

        /// <summary>
        /// Request 15265, the highest ID used here, sends no arguments, so the message holds only
        /// the ID.
        /// </summary>
        public bool CG_RequestPerfectClearInfo(HostID remote, RmiContext rmiContext) {
            Message _msg_internal = new Message();
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            const RmiID _id_internal = (RmiID)15265;
            _msg_internal.Write(_id_internal);

            HostID[] _remotes_internal = new HostID[1];
            _remotes_internal[0] = remote;
            return RmiSend(_remotes_internal, rmiContext, _msg_internal, RmiName_CG_RequestPerfectClearInfo, (RmiID)15265);
        }

        /// <summary>
        /// Multi-host twin of 15265; it ends the two-overload pattern the class follows for every
        /// request.
        /// </summary>
        public bool CG_RequestPerfectClearInfo(HostID[] remotes, RmiContext rmiContext) {
            Message _msg_internal = new Message();
            _msg_internal.SimplePacketMode = core.IsSimplePacketMode();
            const RmiID _id_internal = (RmiID)15265;
            _msg_internal.Write(_id_internal);

            return RmiSend(remotes, rmiContext, _msg_internal, RmiName_CG_RequestPerfectClearInfo, (RmiID)15265);

        }
      
        /// <summary>
        /// Returns the shared Common.RmiIDList directly rather than a list built from the IDs used
        /// in this class, so what the proxy reports comes from that one array.
        /// </summary>
        public override RmiID[] GetRmiIDList() { return Common.RmiIDList; }
    }
}
