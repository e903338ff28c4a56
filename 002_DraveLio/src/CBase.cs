/*
 * Wraps a ProudNet NetClient so that a subclass only has to implement its six event callbacks.
 * InitializeNetClient creates the client and routes each client event to the matching abstract
 * method. It must run before AttachStub, AttachProxy or Connect, because those three use m_client
 * without a null check. IsConnected, FrameMove, Disconnect and Dispose instead do nothing while no
 * client exists. Connect only reports whether the attempt could start; the join result arrives
 * later through OnJoinServerComplete.
 */
using System;
using System.Runtime.InteropServices;

using Nettention.Proud;

public interface IClientBase
{
    void OnJoinServerComplete( ErrorInfo info, ByteArray replyFromServer );
    void OnLeaveServer( ErrorInfo errorInfo );
    void OnError( ErrorInfo errorInfo );
    void OnWarning( ErrorInfo errorInfo );
    void OnInformation( ErrorInfo errorInfo );
    void OnException( HostID remote, System.Exception e );
}

public abstract class ClientBase : IClientBase
{
    /// <summary>
    /// Stays null until InitializeNetClient runs, and every other member reads it.
    /// </summary>
    private NetClient m_client = null;

    /// <summary>
    /// Copied into the protocolVersion of every connection attempt; ProudNet refuses the join when
    /// this does not match the server's value.
    /// </summary>
    public static Guid PROTOCOLVERSION = new Guid( 0x5186d441, 0x4483, 0x476a, 0x9c, 0xdc, 0x77, 0x91, 0x5b, 0xbe, 0xe0, 0xe9 );

    public abstract void OnJoinServerComplete( ErrorInfo info, ByteArray replyFromServer );
    public abstract void OnLeaveServer( ErrorInfo errorInfo );
    public abstract void OnError( ErrorInfo errorInfo );
    public abstract void OnWarning( ErrorInfo errorInfo );
    public abstract void OnInformation( ErrorInfo errorInfo );
    public abstract void OnException( HostID remote, System.Exception e );

    public bool IsConnected
    {
        get
        {
            if( m_client == null )
            {
                return false;
            }
            // Before initialization this is false; after it, the answer comes from the live
            // client, so a started but unfinished Connect still reads false.
            return m_client.HasServerConnection();
        }
    }

    public bool InitializeNetClient()
    {
        Debug.Log( "InitializeNetClient" );

        // A repeated call disposes the earlier client first, so its connection and callbacks do
        // not outlive the replacement.
        if( m_client != null )
        {
            Debug.Log( "m_client.Dispose" );
            m_client.Dispose();
        }

        Debug.Log( "start create new NetClient" );

        m_client = new NetClient();
        // Each delegate binds to the subclass override, so the client's events reach the derived
        // class.
        m_client.JoinServerCompleteHandler = new NetClient.JoinServerCompleteDelegate( OnJoinServerComplete );
        m_client.LeaveServerHandler = new NetClient.LeaveServerDelegate( OnLeaveServer );
        m_client.ErrorHandler = new NetClient.ErrorInfoDelegate( OnError );
        m_client.WarningHandler = new NetClient.ErrorInfoDelegate( OnWarning );
        m_client.InformationHandler = new NetClient.ErrorInfoDelegate( OnInformation );
        m_client.ExceptionHandler = new NetClient.ExceptionDelegate( OnException );

        Debug.Log( "complete to InitializeNetClient" );
        // No step here reports failure, so the result is always true.
        return true;
    }

    public void FrameMove()
    {
        if( m_client == null )
        {
            return;
        }

        m_client.FrameMove();
    }

    /// <summary>
    /// Register stubs and proxies after InitializeNetClient and before Connect, so that RMI
    /// messages have handlers.
    /// </summary>
    public void AttachStub( RmiStub stub )
    {
        m_client.AttachStub( stub );
    }

    public void AttachProxy( RmiProxy proxy )
    {
        m_client.AttachProxy( proxy );
    }

    public bool Connect( string IP, ushort Port )
    {
        NetConnectionParam cp = new NetConnectionParam();
        cp.serverIP = IP;
        cp.serverPort = Port;
        // With recovery off, a dropped link ends in OnLeaveServer instead of a silent reconnect.
        cp.enableAutoConnectionRecovery = false;
        cp.allowOnExceptionCallback = true;
        cp.protocolVersion.Set( PROTOCOLVERSION );
        // Network I/O uses one thread per CPU, while user callbacks run on a single worker thread.
        cp.netWorkerThreadModel = ThreadModel.OnePerCpu;
        cp.userWorkerThreadModel = ThreadModel.OnlyOne;
        Debug.Log( "Try to connect to Server : " + IP + ":" + Port.ToString() );
        // False means the attempt could not start, for example on bad parameters; true only means
        // the join is in progress.
        if( false == m_client.Connect( cp ) )
        {
            Debug.Log( "Failed to connect to Server : " + IP + ":" + Port.ToString() );
            return false;
        }
        else
        {
            Debug.Log( "Complete to try connection." );
        }
        return true;
    }

    public void Disconnect()
    {
        if( m_client == null )
        {
            return;
        }

        Debug.Log( "try to disconnect" );
        m_client.Disconnect();
        Debug.Log( "complete to disconnect" );
    }

    public void Dispose()
    {
        if( m_client == null )
        {
            return;
        }

        Debug.Log( "dispose net client" );
        m_client.Dispose();
        Debug.Log( "complete to dispose net client" );
    }
};
