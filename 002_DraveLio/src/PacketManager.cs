/*
 * Keeps one persistent component that owns the game-server client, pumps it each frame and sends
 * outgoing remote calls one at a time through a queue. Callers add calls with EnqueueSendMessage.
 * A coroutine started in Awake sends the queue head, keeps a copy in m_lastSentMessage, and waits
 * in SendMessageMonitor until RemoveSendPacketData clears that copy on a matching reply; only then
 * is the head removed. A failed send or disconnect gets one automatic reconnect per head message,
 * then the reconnection popup, while a reply timeout goes straight to the popup.
 * m_forceDisconnected, set by DisConnect and cleared in OnJoinServerComplete, pauses sending
 * between these steps.
 */
#define ENABLE_DEBUG_LOG

using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Nettention.Proud;


public class PacketManager : MonoBehaviour
{
    public const int HEART_BEAT_TIME = 300;

    const RmiID C2S_HEARTBEAT = (RmiID)15002;
    const RmiID C2S_LOGIN_INSTATNTLY = (RmiID)15001;
    const RmiID C2S_AWYCJ_BUY_CARD_REQ = (RmiID)15010;
    const RmiID C2S_AWYCJ_BUY_ADDED_CARD_REQ = (RmiID)15013;
    const RmiID C2S_AWYCJ_BUY_ADDED_CARD_MULTI_REQ = (RmiID)15016;
    const RmiID C2S_MTYCJ_UNLOCK_REQ = (RmiID)15019;
    const RmiID C2S_EQUIP_SLOT_HERO_REQ = (RmiID)15074;
    const RmiID C2S_EQUIP_DECK_SLOT_HERO_REQ = (RmiID)15083;
    const RmiID C2S_ATTACK_BOSS_LADDER_REQ = (RmiID)15151;
    const RmiID C2S_END_TURN_BOSS_LADDER_REQ = (RmiID)15152;
    const RmiID C2S_ATTACK_TOWER_LADDER_REQ = (RmiID)15153;
    const RmiID C2S_END_TURN_TOWER_LADDER_REQ = (RmiID)15154;

    /// <summary>
    /// Bundles the arguments handed to sendProxy.RmiSend so a call can wait in the queue and be
    /// resent unchanged after a reconnect; ShallowCopy shares the remotes array and Message with
    /// the original.
    /// </summary>
    public class SendMessage
    {
        public HostID[] remotes = null;
        public RmiContext rmiContext = null;
        public Message msg = null;
        public RmiID rmiID;
        public string rmiName = null;
        public object ShallowCopy()
        {
            return this.MemberwiseClone();
        }
    };

    static PacketManager _instance = null;
    string m_game_ip = string.Empty;
    ushort m_game_port = 0;

    GameClient m_gameClient = null;

    Queue<SendMessage> m_sendPriorityMessageQueue = new Queue<SendMessage>();
    /// <summary>
    /// Pending calls in send order. The head stays in the list while it is in flight and is removed
    /// only by SendMessageMonitor after a reply, so a reconnect resends it.
    /// </summary>
    LinkedList<SendMessage> m_sendMessageQueue = new LinkedList<SendMessage>();

    /// <summary>
    /// Copy of the in-flight head; non-null means a reply is awaited. Replies are matched by
    /// rmiName, because this is a copy and not the queued object.
    /// </summary>
    SendMessage m_lastSentMessage = null;

    /// <summary>
    /// Time of the latest EnqueueSendMessage call.
    /// </summary>
    System.DateTime m_lastSendPacket = System.DateTime.Now;

    /// <summary>
    /// True once the current head has used its automatic reconnect. It is reset when a reply
    /// completes that head, so a second failure on the same message shows the popup instead.
    /// </summary>
    bool m_isAutoReconnectedCurrentPacket = false;
    /// <summary>
    /// While true the send loop idles; DisConnect sets it and OnJoinServerComplete clears it.
    /// </summary>
    bool m_forceDisconnected = false;

    public static PacketManager Instance
    {
        get
        {
            // Awake runs inside AddComponent before _instance is assigned below, so the lazily
            // created object passes Awake's null check and starts the send loop.
            if (_instance == null)
            {
                var obj = new GameObject("PacketManager");
                _instance = obj.AddComponent<PacketManager>();
            }
            return _instance;
        }
    }

    public GameClient gameClient
    {
        get { return m_gameClient; }
    }

    //
    // mono functions
    //
    void Awake()
    {
        if (_instance == null)
        {
            // Keeps the component and its send coroutine alive across scene loads.
            DontDestroyOnLoad(this);
            StartCoroutine(ProcessSendMessage());
        }
    }

    public void Update()
    {
        if (m_gameClient != null)
        {
            m_gameClient.FrameMove();
        }
    }

    public bool IsConnected
    {
        get { return gameClient != null ? gameClient.IsConnected : false; }
    }

    public void DisConnect(bool resetSendQueue)
    {
        Debug.Log(string.Format("Disconnect resetSendQueue:{0}", resetSendQueue));
        // With true, pending calls and the awaited reply are dropped; the reconnect paths pass
        // false so the head is resent.
        if(resetSendQueue)
        {
            m_lastSentMessage = null;
            m_sendMessageQueue = new LinkedList<SendMessage>();
        }

        m_forceDisconnected = true;

        if (m_gameClient != null)
        {
            Debug.Log("Disconnect");
            m_gameClient.Disconnect();
        }
        Debug.Log("PacketManager::Disconnect end");
    }

    //
    // connection to game server
    //
    public bool ConnectToGameServer(string ip, ushort port)
    {
        // Stores ip and port so ReConnectToGameServer can reuse them, and returns the result of
        // Connect.
        m_gameClient = new GameClient();
        m_game_ip = ip;
        m_game_port = port;

        m_gameClient.Initialize();

        return m_gameClient.Connect(m_game_ip, m_game_port);
    }

    public bool ReConnectToGameServer()
    {
        Debug.Log("ReConnectToGameServer");
        // Keeps the queue but sets m_forceDisconnected, so nothing is sent until
        // OnJoinServerComplete runs for the new client.
        DisConnect(false);

        if (m_gameClient != null)
        {
            Debug.Log("Dispose gameClient");
            m_gameClient.Dispose();
        }

        m_gameClient = new GameClient();

        m_gameClient.Initialize();
        return m_gameClient.Connect(m_game_ip, m_game_port);
    }

    //////////////////////////////////////////////////////////////////////////
    // send packet
    //////////////////////////////////////////////////////////////////////////
    public void EnqueueSendMessage(HostID[] remotes, RmiContext rmiContext, Message msg, string rmiName, RmiID rmiID)
    {
        m_lastSendPacket = System.DateTime.Now;

        SendMessage sendMessage = new SendMessage();

        sendMessage.remotes = remotes;
        sendMessage.rmiContext = rmiContext;
        sendMessage.msg = msg;
        sendMessage.rmiName = rmiName;
        sendMessage.rmiID = rmiID;

        // Heartbeats jump to the head of the queue, one at a time: if the head is already a
        // heartbeat, the new one is dropped.
        if (rmiID == C2S_HEARTBEAT)
        {
            if (m_sendMessageQueue.First != null && m_sendMessageQueue.First.Value.rmiID == C2S_HEARTBEAT)
            {
                return;
            }

            m_sendMessageQueue.AddFirst(sendMessage);
        }
        else
        {
            // Only the head is compared. With a buy-card request at the head, a second buy-card
            // request returns here unqueued; other IDs, or a match further back in the list, are
            // appended.
            if (m_sendMessageQueue.First != null && m_sendMessageQueue.First.Value.rmiID == rmiID)
            {
                // 중복된 패킷 예외처리
                switch (rmiID)
                {
                    case C2S_AWYCJ_BUY_CARD_REQ:
                    case C2S_AWYCJ_BUY_ADDED_CARD_REQ:
                    case C2S_AWYCJ_BUY_ADDED_CARD_MULTI_REQ:
                    case C2S_MTYCJ_UNLOCK_REQ:
                    case C2S_EQUIP_SLOT_HERO_REQ:
                    case C2S_EQUIP_DECK_SLOT_HERO_REQ:
                        Debug.Log(string.Format("duplicated last packet: {0} ", rmiName));
                        return;
                }   
            }

            Debug.Log(string.Format("SendQueue add last : {0} ", rmiName));
            m_sendMessageQueue.AddLast(sendMessage);
        }
    }

    public void RemoveSendPacketData(string inRmiName)
    {
        string outText = inRmiName;
        // Strips every "OK" and "Cancel" substring so a reply name maps to its request name, e.g.
        // "XOK" and "XCancel" both become "X".
        outText = outText.Replace("OK", string.Empty);
        outText = outText.Replace("Cancel", string.Empty);

        // Logs the queue count minus one, the head being the message this reply completes.
        Debug.Log(string.Format("ReceivedPacketData:{0}, remainSendQueue:{1}", inRmiName, m_sendMessageQueue.Count - 1));
        // Clearing m_lastSentMessage ends the wait loop in SendMessageMonitor, which then pops the
        // head.
        if (m_lastSentMessage != null && m_lastSentMessage.rmiName == outText)
        {
            m_lastSentMessage = null;
        }
    }

    //////////////////////////////////////////////////////////////////////////
    // events
    //////////////////////////////////////////////////////////////////////////
    public void OnJoinServerComplete(ErrorInfo info, bool reconnect)
    {
        m_forceDisconnected = false;

        PopupManager.Instance.DestroyReconnectionBlockPopup();

        if (info.errorType == ErrorType.ErrorType_Ok)
        {
            // On reconnect the queue is kept and a login request is sent first; on a fresh join
            // any queued calls are discarded.
            if (reconnect)
            {
                Debug.Log("OnJoinServerComplete Succeed : reconnect" + reconnect);
                gameClient.RequestLoginInstantly(App.Instance.m_userData.m_uuid);
            }
            else
            {
                m_sendMessageQueue = new LinkedList<SendMessage>();
                Debug.Log("OnJoinServerComplete Succeed");
            }
        }
        else
        {
            // The popup also stops the send loop, which checks IsInstancedReconnectionBlockPopup
            // each frame.
            PopupManager.Instance.InstReconnectionBlockPopup(false, true);
            Debug.Log("OnJoinServerComplete failed : " + info);
        }
    }

    public void OnLeaveServer(ErrorInfo errorInfo)
    {
        Debug.Log("OnLeaveServer");
    }

    //
    // private functions
    //
    IEnumerator ProcessSendMessage()
    {
        Debug.Log("Start ProcessSendMessage");
        while (true)
        {
            bool possibleSendProcess = false;

            // 보낼 큐 수가 있고, 리컨팝업중이 아닌 경우
            if (!m_forceDisconnected
                && m_sendMessageQueue.Count > 0
                && !PopupManager.Instance.IsInstancedReconnectionBlockPopup())
            {
                possibleSendProcess = true;
            }

            if (possibleSendProcess)
            {
                // The head is only read here, not removed; SendMessageMonitor removes it after a
                // reply.
                SendMessage sendMessage = m_sendMessageQueue.First.Value;
                if (gameClient.IsConnected == true)
                {
                    bool bSuccess = Instance.gameClient.sendProxy.RmiSend(sendMessage);
                    if (bSuccess == true)
                    {
                        m_lastSentMessage = (SendMessage)sendMessage.ShallowCopy();
                        // The monitor only watches m_lastSentMessage, and this loop waits for it to
                        // finish before touching the queue again.
                        yield return StartCoroutine("SendMessageMonitor");
                    }
                    else
                    {
                        // The first failure for this head (flag false) passes true and tries an
                        // automatic reconnect; a second one passes false and shows the popup.
                        Debug.Log(string.Format("rmi send failed auto:{0} packet:{1}", !m_isAutoReconnectedCurrentPacket, sendMessage.rmiName));
                        yield return StartCoroutine(ProcessReconnect(!m_isAutoReconnectedCurrentPacket));
                    }
                }
                else
                {
                    Debug.Log(string.Format("rmi send failed(discon) auto:{0} packet:{1}", !m_isAutoReconnectedCurrentPacket, sendMessage.rmiName));
                    yield return StartCoroutine(ProcessReconnect(!m_isAutoReconnectedCurrentPacket));
                    Debug.Log("end of connection coroutine.");
                }
            }

            // At most one send attempt per frame.
            yield return null;
        }
    }

    IEnumerator SendMessageMonitor()
    {
        float packetDelayTime = 0f;
        bool isDelayedPacket = false;

        // Loops until RemoveSendPacketData clears m_lastSentMessage; the timeout and disconnect
        // branches leave by yield break, so the head stays queued for a resend.
        while (m_lastSentMessage != null)
        {
            // Accumulated frame time in seconds; at 60 fps a plain request times out after about
            // 1200 frames.
            packetDelayTime += Time.deltaTime;

            PopupManager.Instance.InstInputBlockPopup(false);

            bool influencePacket = IsInfluencePacket(m_lastSentMessage);
            // Influence packets get 60 seconds, all others 20.
            float packetDelaylimit  = influencePacket ? 60 : 20; // 재접 주기.

            if (packetDelayTime > packetDelaylimit)
            {
                isDelayedPacket = true;
                Debug.Log(string.Format("SendMessageMonitor::ReConnectToGameServer delayTime: {0}", (int)packetDelayTime));
                // A timeout skips the automatic reconnect and goes straight to the popup.
                yield return StartCoroutine(ProcessReconnect(false, influencePacket));
                yield break;
            }

            if (gameClient.IsConnected == false)
            {
                isDelayedPacket = true;
                Debug.Log(string.Format("SendMessageMonitor::disconnected delayTime: {0}", (int)packetDelayTime));

                yield return StartCoroutine(ProcessReconnect(false, influencePacket));
                yield break;
            }

            yield return null;
        }

        // Reached only after a reply, so the head is the message just completed.
        if (isDelayedPacket == false)
        {
            m_isAutoReconnectedCurrentPacket = false;
            m_sendMessageQueue.RemoveFirst();
            if (m_sendMessageQueue.Count == 0)
            {
                PopupManager.Instance.DestroyInputBlockPopup();
            }
        }
    }

    IEnumerator ProcessReconnect(bool autoTryReconnect = false, bool isInfluencePacket = false)
    {
        if (autoTryReconnect == true)
        {
            m_isAutoReconnectedCurrentPacket = true;
            // Reject 패킷을 시행하지 않고 강제로 Disconnectd 후 Reconnect 시도
            DisConnect(false);
            // Waits one second after disconnecting before building a new client;
            // ReConnectToGameServer disposes the old one.
            yield return new WaitForSeconds(1f);
            ReConnectToGameServer();
        }
        else
        {
            DisConnect(false);
            yield return null;
            // The popup keeps the send loop idle until it is destroyed, as OnJoinServerComplete
            // does.
            PopupManager.Instance.InstReconnectionBlockPopup(isInfluencePacket, true);
        }

        yield return null;
    }

    /// <summary>
    /// Ladder attack and end-turn calls, instant login and heartbeat count as influence packets:
    /// the monitor allows them 60 seconds and passes the flag to the reconnection popup.
    /// </summary>
    public static bool IsInfluencePacket(PacketManager.SendMessage packet)
    {
        switch (packet.rmiID)
        {
            case C2S_ATTACK_BOSS_LADDER_REQ:
            case C2S_END_TURN_BOSS_LADDER_REQ:
            case C2S_ATTACK_TOWER_LADDER_REQ:
            case C2S_END_TURN_TOWER_LADDER_REQ:
            case C2S_LOGIN_INSTATNTLY:
            case C2S_HEARTBEAT:
            return true;

            default:
            return false;
        }
    }
}
