/*
 * Probes a target URL to decide whether the device is online, then classifies the result into a
 * CONNECTION_STATE using Unity's reported reachability. The periodic probes, CheckConnectionHttp
 * and the CheckConnectionWWW coroutine, write their outcome through the private IsConnected
 * setter. That setter updates the retry counter and shifts the current state into the previous
 * one, and IsChangeNetwork and IsChangeConnectionState compare those two states. The Immediate
 * variants send the same requests but only return or report the result, leaving the states and
 * counters untouched. Finish resets both states to NONE and releases any held request objects.
 */
using UnityEngine;
using System.Collections;
using System.Net;

public class ConnectionChecker
{
	/// <summary>
	/// NONE means no result has been recorded; the three CONNECTION_ values are the reachable
	/// states and DISCONNECTION is the only unreachable one.
	/// </summary>
	public enum CONNECTION_STATE 
	{
		NONE = 0,
		CONNECTION_CARRIER_DATA,
		CONNECTION_LOCAL_AREA,
		CONNECTION_INVAILD_NETWORK,
		DISCONNECTION,
	};
	
	private int m_timeoutMilliSec;
	
	private long m_connectRetries;
	
	private long m_connectRetriesMax;
	
	private string m_targetURL;
	
	/// <summary>
	/// Starts true, so IsConnected reads true before any probe has run, even though the state is
	/// still NONE.
	/// </summary>
	private bool m_isConnected = true;
	
	private CONNECTION_STATE m_curState;
	
	private CONNECTION_STATE m_prevState;
	
	private HttpWebRequest m_checkConnectRequest;
	
	private HttpWebResponse m_checkConnectResponse;
	
	private WWW m_checkConnectionWWW;
	
	public ConnectionChecker()
	{
		m_curState = CONNECTION_STATE.NONE;
		
		m_prevState = CONNECTION_STATE.NONE;

		Initialize(0, 0, null);
	}

	public ConnectionChecker(int timeoutSecond, long maxRetries , string targetURL)
	{
		m_curState = CONNECTION_STATE.NONE;
		
		m_prevState = CONNECTION_STATE.NONE;

		Initialize (timeoutSecond, maxRetries, targetURL);
	}
	
	public bool IsConnected
	{
		// Every assignment, even of the same value, pushes a new current state and moves the old
		// one to previous, so the change properties compare only the last two probes. Retries
		// count consecutive failures: three failures give 1, 2, 3, and one success resets the
		// count to 0.
		private set
		{
			Debug.Log("[ConnectionChecker-IsConnected] Value : " + value);
			
			m_isConnected = value;
			
			ConnectRetries = (false == m_isConnected) ? m_connectRetries + 1 : 0;

			if (true == m_isConnected)
			{
				// Reachability only refines a successful probe; a probe that succeeds while Unity
				// reports NotReachable is recorded as CONNECTION_INVAILD_NETWORK.
				if (NetworkReachability.ReachableViaCarrierDataNetwork == Application.internetReachability)
				{
					CurrentConnectionState = CONNECTION_STATE.CONNECTION_CARRIER_DATA;
				}
				else if (NetworkReachability.ReachableViaLocalAreaNetwork == Application.internetReachability)
				{
					CurrentConnectionState = CONNECTION_STATE.CONNECTION_LOCAL_AREA;
				}
				else
				{
					CurrentConnectionState = CONNECTION_STATE.CONNECTION_INVAILD_NETWORK;
				}
			}
			else
			{
				CurrentConnectionState = CONNECTION_STATE.DISCONNECTION;
			}
			
			Debug.Log("[ConnectionChecker-IsConnected-set] " + m_isConnected);
		}
		
		get 
		{
			return m_isConnected;
		} 
	}
	
	/// <summary>
	/// True for any change that is not a switch between connected kinds, that is, any change into
	/// or out of NONE or DISCONNECTION.
	/// </summary>
	public bool IsChangeConnectionState
	{
		get 
		{
			if (true == IsChangeNetwork)
			{
				return false;
			}
			
			if (PrevConnectionState == CurrentConnectionState)
			{
				return false;
			}
			else
			{
				return true;
			}
		}
	}

	/// <summary>
	/// True only when both states are among CARRIER_DATA, LOCAL_AREA and INVAILD_NETWORK and they
	/// differ; e.g. CARRIER_DATA to LOCAL_AREA is true, while CARRIER_DATA to DISCONNECTION is
	/// false.
	/// </summary>
	public bool IsChangeNetwork
	{
		get
		{
			if (PrevConnectionState == CurrentConnectionState)
			{
				return false;
			}
			
			if (CONNECTION_STATE.CONNECTION_CARRIER_DATA == PrevConnectionState)
			{
				if ((CONNECTION_STATE.CONNECTION_LOCAL_AREA == CurrentConnectionState)
				    || (CONNECTION_STATE.CONNECTION_INVAILD_NETWORK == CurrentConnectionState))
				{
					return true;
				}
			}
			else if (CONNECTION_STATE.CONNECTION_LOCAL_AREA == PrevConnectionState)
			{
				if ((CONNECTION_STATE.CONNECTION_CARRIER_DATA == CurrentConnectionState)
				    || (CONNECTION_STATE.CONNECTION_INVAILD_NETWORK == CurrentConnectionState))
				{
					return true;
				}
			}
			else if (CONNECTION_STATE.CONNECTION_INVAILD_NETWORK == PrevConnectionState)
			{
				if ((CONNECTION_STATE.CONNECTION_CARRIER_DATA == CurrentConnectionState)
				    || (CONNECTION_STATE.CONNECTION_LOCAL_AREA == CurrentConnectionState))
				{
					return true;
				}
			}
			
			return false;
		}
	}

	public CONNECTION_STATE CurrentConnectionState
	{
		get { return m_curState; }

		private set 
		{ 
			// No comparison is made, so setting the same state twice makes previous equal current
			// and clears both change flags.
			m_prevState = m_curState;

			m_curState = value; 
		}
	}
	
	public CONNECTION_STATE PrevConnectionState
	{
		get { return m_prevState; }
	}
	
	public long ConnectRetries
	{
		get
		{
			return m_connectRetries;
		}
		
		private set
		{
			m_connectRetries = value;
		}
	}
	
	/// <summary>
	/// When the collector finalizes the object, Finish runs and closes any response still held.
	/// </summary>
	~ConnectionChecker()
	{
		Finish();
	}

	public void Initialize(int timeoutSecond, long maxRetries , string targetURL)
	{
		Debug.Log ("[ConnectionChecker-Initialize] Time out second : " + timeoutSecond + ", Mas retries : " + maxRetries + ", Target URL : " + targetURL);

		// HttpWebRequest.Timeout takes milliseconds; e.g. 20 becomes 20000.
		m_timeoutMilliSec = timeoutSecond * 1000;

		m_connectRetriesMax = maxRetries;
		
		m_targetURL = targetURL;
	}

	public void Finish()
	{
		m_curState = CONNECTION_STATE.NONE;
		
		m_prevState = CONNECTION_STATE.NONE;

		if (null != m_checkConnectResponse)
		{ 
			m_checkConnectResponse.Close();
			
			m_checkConnectResponse = null;
		}
		
		m_checkConnectRequest = null;

		if (null != m_checkConnectionWWW)
		{
			m_checkConnectionWWW.Dispose();
			
			m_checkConnectionWWW = null;
		}
		
		System.GC.Collect();
	}

	public void CheckConnectionHttp()
	{
		// The request and response live in fields that Finish also closes and clears; this method
		// clears them itself before returning.
		m_checkConnectRequest = HttpWebRequest.Create(m_targetURL) as HttpWebRequest;

		if (null == m_checkConnectRequest)
		{
			IsConnected = false;
			
			return;
		}
		
		m_checkConnectRequest.Timeout = m_timeoutMilliSec;
		
		try
		{
			// GetResponse blocks the calling thread until a response arrives or the timeout
			// elapses. A timeout or an HTTP error status comes back as an exception and is
			// recorded as disconnected.
			m_checkConnectResponse = m_checkConnectRequest.GetResponse() as HttpWebResponse;

			if (null == m_checkConnectResponse)
			{
				Debug.LogError("[CDNConnection-CheckConnection] HttpWebResponse instance is null.");

				IsConnected = false;

				return;
			}
			else if ((200 <= (int)m_checkConnectResponse.StatusCode) 
			         && ((int)m_checkConnectResponse.StatusCode < 299))
			{
				Debug.LogWarning("[CDNConnection-CheckConnection] HttpWebResponse OK!");

				IsConnected = true;
			}
		}
		catch (System.TimeoutException te)
		{
			Debug.LogError("[CDNConnection-CheckConnection] Timeout the Request. : " + te.ToString());

			IsConnected = false;
		}
		catch (System.Exception e) 
		{
			Debug.LogError("[CDNConnection-CheckConnection] Failed request. : " + e.ToString());

			IsConnected = false;
		}
		
		if (null != m_checkConnectResponse)
		{
			m_checkConnectResponse.Close();
			
			m_checkConnectResponse = null;
		}
		
		m_checkConnectRequest = null;
	}

	public IEnumerator CheckConnectionWWW()
	{
		m_checkConnectionWWW = new WWW(m_targetURL + WWWURL.Timestamp);
		
		// Yielding the WWW suspends the coroutine until the download ends, so the checks below see
		// its final headers and error.
		yield return m_checkConnectionWWW;

		if (null == m_checkConnectionWWW)
		{
			Debug.LogError("[CDNConnectionChecker- CheckConnectionUsingWWW] Connection Checker WWW instance is null.");
			
			IsConnected = false;
			
			yield break;
		}
		
		if (0 < m_checkConnectionWWW.responseHeaders.Count)
		{
			if (true == m_checkConnectionWWW.responseHeaders.ContainsKey("STATUS"))
			{
				if (true == WWWResponse.IsFail(m_checkConnectionWWW.responseHeaders["STATUS"]))
				{
					Debug.LogError("[CDNConnectionChecker- CheckConnectionUsingWWW] WWW failed : " + m_checkConnectionWWW.responseHeaders["STATUS"]);
					
					IsConnected = false;
				}
			}
		}
		
		if ((false == m_checkConnectionWWW.isDone) || (null != m_checkConnectionWWW.error))
		{
			Debug.LogError("[CDNConnectionChecker- CheckConnectionUsingWWW] Connection Checker WWW instance is null.");
			
			IsConnected = false;
		}
		else
		{
			Debug.LogWarning("[CDNConnectionChecker- CheckConnectionUsingWWW] Connected!");
			IsConnected = true;
		}
		
		// Disposing and clearing the field here leaves nothing for Finish to release after a
		// completed probe.
		m_checkConnectionWWW.Dispose();
		
		m_checkConnectionWWW = null;
		
		System.GC.Collect();
		
		yield break;
	}

	/// <summary>
	/// Sends the same request as CheckConnectionHttp but keeps it in locals and returns a bool, so
	/// IsConnected, the states and the retry count are left unchanged. It also blocks until a
	/// response arrives or the timeout elapses.
	/// </summary>
	public bool ImmediateCheckConnectionHttp()
	{
		HttpWebRequest request = HttpWebRequest.Create(m_targetURL) as HttpWebRequest;
		
		if (null == request)
		{
			return false;
		}
		
		request.Timeout = m_timeoutMilliSec;
		
		bool connected = false;
		
		HttpWebResponse response = null;
		
		try
		{
			response = request.GetResponse() as HttpWebResponse;
			
			if (null == response)
			{
				connected = false;
			}
			
			if ((200 <= (int)response.StatusCode) 
			    && ((int)response.StatusCode < 299))
			{
				Debug.LogWarning("[CDNConnection-CheckConnection] HttpWebResponse OK!");
				
				connected = true;
			}
		}
		catch (System.TimeoutException te)
		{
			Debug.LogError("[CDNConnection-CheckConnection] Timeout the Request. : " + te.ToString());
			
			connected = false;
		}
		catch (System.Exception e) 
		{
			Debug.LogError("[CDNConnection-CheckConnection] Failed request. : " + e.ToString());
			
			connected = false;
		}
		
		if (null != response)
		{
			response.Close();
			
			response = null;
		}
		
		request = null;
		
		return connected;
	}

	/// <summary>
	/// Reports through the callback instead of IsConnected, leaving states and retries unchanged. A
	/// failing STATUS header reports false; without a STATUS header, the result depends on isDone
	/// and error.
	/// </summary>
	public IEnumerator ImmediateCheckConnectionWWW(System.Action<bool> isConnected)
	{
		WWW checkWWW = new WWW(m_targetURL + WWWURL.Timestamp);
		
		yield return checkWWW;
		
		if (null == checkWWW)
		{
			Debug.LogError("[CDNConnectionChecker- ImmediateCheckConnectionHttp] Connection Checker WWW instance is null.");
			
			isConnected(false);
			
			yield break;
		}
		
		if ((0 < checkWWW.responseHeaders.Count) && (true == checkWWW.responseHeaders.ContainsKey("STATUS")))
		{
			if (true == WWWResponse.IsFail(checkWWW.responseHeaders["STATUS"]))
			{
				Debug.LogError("[CDNConnectionChecker- ImmediateCheckConnectionHttp] WWW failed : " + checkWWW.responseHeaders["STATUS"]);
				
				isConnected(false);
			}
		}
		else if ((false == checkWWW.isDone) || (null != checkWWW.error))
		{
			Debug.LogError("[CDNConnectionChecker- ImmediateCheckConnectionHttp] Connection Checker WWW instance is null.");
			
			isConnected(false);
		}
		else
		{
			Debug.LogWarning("[CDNConnectionChecker- ImmediateCheckConnectionHttp] Connected!");
			
			isConnected(true);
		}
		
		checkWWW.Dispose();
		
		checkWWW = null;
		
		System.GC.Collect();
		
		yield break;
	}
}
