/*
 * Runs periodic reachability checks from a Unity component. After StartCheckConnection, Update
 * adds up frame time separately for the HTTP and WWW probes. Each time repeatRate seconds pass, it
 * runs the enabled probe through the shared ConnectionChecker. When a probe finishes,
 * SendNoticeOfState reads the checker's previous and current state and fires at most one of five
 * notice delegates. Awake must run before StartCheckConnection, because Awake creates the checker.
 * StopCheckConnection cancels running coroutines and resets the timers and the checker's state.
 */
#define ENABLE_DEBUG_LOG

using UnityEngine;
using System.Collections;
using ConnectionStateNotice = ConnectionStateNoticeDelegate.ConnectionStateNotice;

public class ConnectionCheckWrapper : MonoBehaviour
{
	/// <summary>
	/// True between StartCheckConnection and StopCheckConnection; Update does nothing while it is
	/// false.
	/// </summary>
	private bool m_isConnectionChecking;

	/// <summary>
	/// Set while CheckConnectionWWW waits on its request, so a WWW tick that comes due in the
	/// meantime returns at once instead of starting a second request.
	/// </summary>
	private bool m_isRunningWWWChecking;

	/// <summary>
	/// Seconds since the last HTTP probe, summed from Time.smoothDeltaTime and reset to zero each
	/// time it reaches repeatRate.
	/// </summary>
	private float m_elapseTimeOfHTTP;
	
	private float m_elapseTimeOfWWW;
	
	private ConnectionChecker m_connectionChecker;

	/// <summary>
	/// ConnectionChecker multiplies this by 1000 to get the request timeout in milliseconds.
	/// </summary>
	public int timeoutSecond = 20;

	/// <summary>
	/// Seconds between probes of each kind, measured as summed smoothed frame time; e.g. 10 fires a
	/// probe once the running total reaches 10.
	/// </summary>
	public float repeatRate = 10.0f;

	public bool useHTTPForCheckConnection;

	public bool useWWWForCheckConnection;

	public string targetURL = "http://cdn.example/game/CheckConnect.txt"; 

	public long connectRetriesMax;

	public ConnectionStateNoticeDelegate recentlyConnect = new ConnectionStateNoticeDelegate();

	public ConnectionStateNoticeDelegate recentlyDisconnect = new ConnectionStateNoticeDelegate();

	public ConnectionStateNoticeDelegate hasBeenConnect = new ConnectionStateNoticeDelegate();

	public ConnectionStateNoticeDelegate hasBeenDisconnect = new ConnectionStateNoticeDelegate();

	public ConnectionStateNoticeDelegate changeNetwork = new ConnectionStateNoticeDelegate();

	public bool IsConnectionChecking
	{
		get { return m_isConnectionChecking; }
	}

	public bool IsConnected 
	{ 
		get
		{
			if (null == m_connectionChecker)
			{
				return false;
			}
			
			return m_connectionChecker.IsConnected;
		} 
	}

	void Awake()
	{
		m_isConnectionChecking = false;

		// The checker is built from inspector values here, and StartCheckConnection applies them
		// again, so changes made between Awake and the start still take effect.
		m_connectionChecker = new ConnectionChecker(timeoutSecond, connectRetriesMax, targetURL);
	}
	
	void Update()
	{
		if (true == m_isConnectionChecking)
		{
			if (true == useHTTPForCheckConnection)
			{
				m_elapseTimeOfHTTP += Time.smoothDeltaTime;

				if (repeatRate <= m_elapseTimeOfHTTP)
				{
					Debug.Log("[ConnectionCheckWrapper-Update] HTTP ( " + m_elapseTimeOfHTTP + " ) Call.");

					m_elapseTimeOfHTTP = 0.0f;
					
					// The HTTP probe is synchronous, so this frame waits for the response or the
					// timeout, and the notice that follows sees the fresh state.
					m_connectionChecker.CheckConnectionHttp();
					
					SendNoticeOfState();
				}
			}

			if (true == useWWWForCheckConnection)
			{
				m_elapseTimeOfWWW += Time.smoothDeltaTime;

				if (repeatRate <= m_elapseTimeOfWWW)
				{
					Debug.Log("[ConnectionCheckWrapper-Update] WWW ( " + m_elapseTimeOfWWW + " ) Call.");

					m_elapseTimeOfWWW = 0.0f;

					// The WWW probe runs as a coroutine; its notice is sent by CheckConnectionWWW
					// once the request finishes, not here.
					StartCoroutine("CheckConnectionWWW"); 
				}
			}
		}
	}

	public void StartCheckConnection()
	{
		// With no URL the checking flag stays false, so Update stays idle.
		if (true == string.IsNullOrEmpty(targetURL))
		{
			Debug.LogError("[ConnectionCheckWrapper-StartCheckConnection] Check connection target url is invalid.");

			return;
		}

		m_connectionChecker.Initialize(timeoutSecond, connectRetriesMax, targetURL);

		m_elapseTimeOfHTTP = 0.0f;
		
		m_elapseTimeOfWWW = 0.0f;

		m_isConnectionChecking = true;
	}

	public void StopCheckConnection()
	{
		// Stopping coroutines mid-request skips the reset at the end of CheckConnectionWWW, so
		// m_isRunningWWWChecking is cleared below by hand.
		StopAllCoroutines();

		if (null != m_connectionChecker)
		{
			m_connectionChecker.Finish();
		}

		m_elapseTimeOfHTTP = 0.0f;
		
		m_elapseTimeOfWWW = 0.0f;

		m_isRunningWWWChecking = false;

		m_isConnectionChecking = false;
	}

	/// <summary>
	/// Runs the enabled probes once, outside the timer, and reports through the callback. With both
	/// probes enabled, the result is the WWW result ANDed with the HTTP result; with neither
	/// enabled, it reports true.
	/// </summary>
	public IEnumerator ImmediateCheckConnection(System.Action<bool> isConnected)
	{
		bool connected = true;

		if (true == useWWWForCheckConnection)
		{
			yield return StartCoroutine(m_connectionChecker.ImmediateCheckConnectionWWW((bool value) =>
			                                                                            {
				connected = value;
			}));
		}
		
		if (true == useHTTPForCheckConnection)
		{
			connected &= m_connectionChecker.ImmediateCheckConnectionHttp();
		}

		isConnected(connected);

		yield break;
	}

	private IEnumerator CheckConnectionWWW()
	{
		if (true == m_isRunningWWWChecking)
		{
			Debug.Log("[ConnectionCheckWrapper-CheckConnectionWWW] Not finisehd check connection.");
			
			yield break;
		}
		
		Debug.Log("[ConnectionCheckWrapper-CheckConnectionWWW] Start");
		
		m_isRunningWWWChecking = true;

		yield return StartCoroutine(m_connectionChecker.CheckConnectionWWW());
		
		SendNoticeOfState();
		
		m_isRunningWWWChecking = false;
	}

	private void SendNoticeOfState()
	{
		// NONE means no probe result has been recorded since creation or the last Finish, so no
		// notice is sent.
		if (ConnectionChecker.CONNECTION_STATE.NONE == m_connectionChecker.CurrentConnectionState)
		{
			Debug.Log("[ConnectionCheckWrapper-SendNoticeOfState] Current Connection State is None.");
			
			return;
		}
		
		// A switch between connected network kinds wins over a connect/disconnect change, and if
		// neither happened the steady has-been notice fires; e.g. LOCAL_AREA to DISCONNECTION
		// fires recentlyDisconnect.
		if (true == m_connectionChecker.IsChangeNetwork)
		{
			Debug.Log("[ConnectionCheckWrapper-SendNoticeOfState] Change Network : " + m_connectionChecker.PrevConnectionState 
			          + "->" + m_connectionChecker.CurrentConnectionState);
			
			changeNetwork.SendNotice();
		}
		else if (true == m_connectionChecker.IsChangeConnectionState)
		{
			Debug.Log("[ConnectionCheckWrapper-SendNoticeOfState] Change Connection State : " + m_connectionChecker.PrevConnectionState 
			          + "->" + m_connectionChecker.CurrentConnectionState);
			
			if (true == m_connectionChecker.IsConnected)
			{
				recentlyConnect.SendNotice();
			}
			else
			{
				recentlyDisconnect.SendNotice();
			}
		}
		else
		{
			Debug.Log("[ConnectionCheckWrapper-SendNoticeOfState] Has been Connection state : " + m_connectionChecker.CurrentConnectionState);
			
			if (true == m_connectionChecker.IsConnected)
			{
				hasBeenConnect.SendNotice();
			}
			else
			{
				hasBeenDisconnect.SendNotice();
			}
		}
	}
}
