using Nettention.Proud;

/// <summary>
/// The client's request proxy (TorriRa.Proxy). A CG_ call does not go out at once: it is queued in
/// PacketManager, whose send loop passes the head entry back through RmiSend(SendMessage).
/// </summary>
public class GameProxy : TorriRa.Proxy
{
    // Every generated CG_ method ends here. Queuing always succeeds, so the CG_ call returns true.
    public override bool RmiSend(HostID[] remotes, RmiContext rmiContext, Message msg, string rmiName, RmiID rmiID)
    {
        PacketManager.Instance.EnqueueSendMessage(remotes, rmiContext, msg, rmiName, rmiID);
        return true;
    }

    // The real send of a queued message. A message kept in the queue after a failure is sent
    // again through the proxy of the new connection.
    public bool RmiSend(PacketManager.SendMessage sendMessage)
    {
        return base.RmiSend(sendMessage.remotes, sendMessage.rmiContext, sendMessage.msg, sendMessage.rmiName, sendMessage.rmiID);
    }
}
