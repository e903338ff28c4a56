/*
 * Tracks one asset-bundle download made with Unity's WWW class, along with its try count, failure
 * count, priority and timeout. A caller sets URL and ReqBundleBuildState, then calls CreatWWW,
 * which tears down any earlier download and starts a new one either through the version cache or
 * with a timestamped URL. While the download runs, the caller polls IsDone, IsUndone, IsProgress
 * and IsRequestTimeout. RequestFailed or FinishWWW releases the WWW and its loaded bundle.
 */
using System;
using UnityEngine;


internal class WWWRequest
{
    /// <summary>
    /// last progress of download
    /// </summary>
    private int m_prevProgress = -1;
    /// <summary>
    /// the progress of now
    /// </summary>
    private int m_curProgress = 0;
    /// <summary>
    /// Timeout limit in ticks, where one tick is 100 nanoseconds; IsRequestTimeout compares it
    /// against m_elapseTime.
    /// </summary>
    private long m_timeoutTime;

    private long m_lastTime;

    private long m_elapseTime;
    /// <summary>
    /// request times
    /// </summary>
    private int m_triedTimes;
    /// <summary>
    /// request failed times
    /// </summary>
    private int m_failedTimes;

    private int m_priority;

    /// <summary>
    /// Copied from the build state's size and used to scale the WWW progress fraction in
    /// RefreshProgress.
    /// </summary>
    private long m_bundleSize = 0;
    private UnityEngine.WWW m_www;
    private string m_requestString = string.Empty;
    /// <summary>
    /// url of request
    /// </summary>
    private string m_url = string.Empty;

    private BundleBuildState m_bundleState;

    private BundleData m_bundleData;

    public WWWRequest(long timeoutSec)
    {
        m_prevProgress = -1;
        m_curProgress = 0;
        // For example, timeoutSec 30 gives 300,000,000 ticks.
        m_timeoutTime = System.TimeSpan.FromSeconds(timeoutSec).Ticks;
        m_elapseTime = 0;
        m_lastTime = 0;
        m_triedTimes = 0;
        m_failedTimes = 0;
        m_priority = 0;
        m_bundleSize = 0;
        m_requestString = string.Empty;
        m_url = string.Empty;
        m_www = null;
        m_bundleState = null;
        m_bundleData = null;
    }
    /// <summary>
    /// the times of request
    /// </summary>
    /// <value>The tried times.</value>
    public int TriedTimes
    {
        get
        {
            return m_triedTimes;
        }
        private set
        {
            m_triedTimes = value;
        }
    }

    /// <value>The failed times.</value>
    public int FailedTimes
    {
        get
        {
            return m_failedTimes;
        }
    }

    /// <value>The priority.</value>
    public int Priority
    {
        get
        {
            return m_priority;
        }
        set
        {
            m_priority = value;
        }
    }

    public long BundleSize
    {
        get
        {
            return m_bundleSize;
        }
    }
    /// <value>The www instance.</value>
    public WWW WWWInstance
    {
        get
        {
            return m_www;
        }
    }
    /// <value>The request string.</value>
    public string RequestString
    {
        get
        {
            return m_requestString;
        }
        set
        {
            m_requestString = value;
        }
    }
    /// <value>The URL.</value>
    public string URL
    {
        get
        {
            return m_url;
        }
        set
        {
            m_url = value;
        }
    }

    public BundleBuildState ReqBundleBuildState
    {
        get
        {
            return m_bundleState;
        }
        set
        {
            m_bundleState = value;
            // Assigning null keeps the previous bundle size.
            if (m_bundleState != null)
                m_bundleSize = m_bundleState.size;
        }
    }

    public BundleData ReqBundleData
    {
        get
        {
            return m_bundleData;
        }
        set
        {
            m_bundleData = value;
        }
    }

    /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
    public bool IsValid
    {
        get
        {
            return (null != m_www);
        }
    }

    /// <value><c>true</c> if this instance is done; otherwise, <c>false</c>.</value>
    public bool IsDone
    {
        get
        {
            // Requires both no error and a finished download; a download that ends with an error
            // counts as IsUndone instead.
            return (null != m_www) && string.IsNullOrEmpty(m_www.error) && m_www.isDone;
        }
    }
    /// <value><c>true</c> if this instance is undone; otherwise, <c>false</c>.</value>
    public bool IsUndone
    {
        get
        {
            // True as soon as the WWW reports any error, even before isDone.
            return (null != m_www) && !string.IsNullOrEmpty(m_www.error);
        }
    }
    /// <value>The error.</value>
    public string Error
    {
        get
        {
            if (IsValid)
            {
                return m_www.error;
            }
            else
            {
                return string.Empty;
            }
        }
    }

    /// <value><c>true</c> if this instance is progress; otherwise, <c>false</c>.</value>
    public bool IsProgress
    {
        get
        {
            // Each read of IsProgress or CurrentProgress moves the current value into
            // m_prevProgress, so two reads with no download change in between make IsProgress
            // false.
            RefreshProgress();

            return m_prevProgress < m_curProgress;
        }
    }
    /// <value>The current progress.</value>
    public int CurrentProgress
    {
        get
        {
            RefreshProgress();

            return m_curProgress;
        }
    }


    ~WWWRequest()
    {
        if(null != m_bundleData)
            m_bundleData = null;
        if(null != m_bundleState)
            m_bundleState = null;
        m_www = null;
    }

    public void CreatWWW(bool useCache, bool useCRC)
    {
        // The try is counted before the build-state check, so a call that returns early still adds
        // to TriedTimes.
        ++m_triedTimes;

        if (m_bundleState == null)
        {
            Debug.Log("[WWWRequest-CreatWWW] BuildState is null");
            return;
        }
        // Releases any earlier download so that each request holds only one WWW at a time.
        FinishWWW();

        if (useCache)
        {
            if(useCRC)
            {
                // Cached loads are keyed by URL and build-state version, and the CRC is also
                // checked when useCRC is set.
                m_www = UnityEngine.WWW.LoadFromCacheOrDownload(m_url, m_bundleState.version, m_bundleState.crc);
            }
            else
            {
                m_www = UnityEngine.WWW.LoadFromCacheOrDownload(m_url, m_bundleState.version);
            }
        }
        else
        {
            // The uncached path appends a tick-based query, so each request URL differs from the
            // previous one.
            m_www = new WWW(m_url + WWWURL.Timestamp);
        }
       
        // Starts the timeout clock from the moment the new WWW exists.
        ResetRequestTimeout();
    }

    public void FinishWWW()
    {
        m_prevProgress = -1;
        m_curProgress = 0;

        ResetRequestTimeout();

        if (null != m_www)
        {
            if (null != m_www.assetBundle)
            {
                // Unload(true) also destroys objects already loaded from the bundle.
                m_www.assetBundle.Unload(true);
            }
            m_www.Dispose();
            m_www = null;

            System.GC.Collect();
        }
    }
    /// <returns><c>true</c>, if request timeout was ised, <c>false</c> otherwise.</returns>
    public bool IsRequestTimeout()
    {
        // Adds the real time since the last call or reset. For example, with a 10-second limit and
        // polls spaced 4 seconds apart, the third call times out (12 s ≥ 10 s) and also sets the
        // elapsed total back to zero.
        m_elapseTime += System.DateTime.Now.Ticks - m_lastTime;
        m_lastTime = System.DateTime.Now.Ticks;
        if (m_timeoutTime <= m_elapseTime)
        {
            m_elapseTime = 0;
            return true;
        }
        return false;
    }
    public void ResetRequestTimeout()
    {
        m_elapseTime = 0;
        m_lastTime = System.DateTime.Now.Ticks;
    }
    public void RequestFailed()
    {
        // Counts the failure and drops the download; a retry needs a new CreatWWW call.
        ++m_failedTimes;
        FinishWWW();
    }
    private void RefreshProgress()
    {
        // Without a WWW or a build state, both progress values stay as they were.
        if ((null == m_www) || (null == m_bundleState))
        {
            return;
        }

        m_prevProgress = m_curProgress;
        // For example, progress 0.25 with a bundle size of 2000 gives 500.
        m_curProgress = (int) (m_www.progress * m_bundleSize);
    }

        
};
