/*
 * Downloads Unity asset bundles and the metadata that describes them, driven from coroutines and a
 * per-frame pump. The constructor reads the Urls resource to choose a platform, build type and
 * root URL, and DownloadDataFiles then fetches BM.data, which fills the bundle, build-state and
 * configer tables. Until the configer arrives, requests are parked in a before-init list. After
 * that, StartDownload and WaitDownload queue requests in priority order, and parent bundles are
 * queued too when caching is on. Each DownloadPatchFiles call retries, classifies in-flight
 * requests, moves them to succeeded or failed, and starts waiting ones whose parents are ready.
 * Progress properties read byte totals gathered along the way.
 */
#define ENABLE_DEBUG_LOG

using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// Every request table is keyed by the absolute URL that FormatUrl produces, so callers may pass a
/// name relative to the download root or an absolute URL. The bundle tables are keyed by bundle
/// name without its suffix.
/// </summary>
public class DownloadManager
{
    /// <summary>
    /// Sum of BundleSize over the waiting requests, fixed by InitDownloadAssetFilesSize and
    /// compared against succeeded plus failed bytes in IsFinished.
    /// </summary>
    private long m_totalSize;
    /// <summary>
    /// Estimated bytes received by in-flight requests, rebuilt only by RefreshProcessingProgress.
    /// </summary>
    private long m_processingSize;
    /// <summary>
    /// Full BundleSize sum of the in-flight requests, rebuilt together with m_processingSize.
    /// </summary>
    private long m_processingTotalSize;
    /// <summary>
    /// Bytes of requests moved to succeeded by DownloadPatchFiles; each URL is added at most once.
    /// </summary>
    private long m_succeedSize;
    /// <summary>
    /// Bytes of requests that used up their retries, counted once per URL.
    /// </summary>
    private long m_failedSize;
    private long m_totalCount;
    /// <summary>
    /// Passed to every WWWRequest created here.
    /// </summary>
    private long m_timeout;

    /// <summary>
    /// When non-empty it replaces the configured root in the Init*RootDownloadURL methods. The
    /// constructor resolves the root before it can be set, so set it and then call one of those
    /// methods again.
    /// </summary>
    private string m_manualUrl;
    private string m_downloadRootUrl;
    private string m_loadedRootPath;

    private BuildPlatform m_curPlatform;
    private BuildType m_curBuildType;

    private BMConfiger m_bmConfiger;
    private BMUrls m_bmUrl;

    /// <summary>
    /// Filled from the BundleData asset in BM.data; on a duplicate name the first entry wins.
    /// </summary>
    private Dictionary<string, BundleData> m_bundleDatasDict;
    /// <summary>
    /// Filled from the BuildStates asset; Download reads it for every bundle it queues.
    /// </summary>
    private Dictionary<string, BundleBuildState> m_bundleStatesDict;

    /// <summary>
    /// Names of the queued bundles plus their parent chains. Once non-empty it stops
    /// InitDownloadAssetFilesSize from counting again.
    /// </summary>
    private HashSet<string> m_newFilesIncludeDepend;
    /// <summary>
    /// Scratch lists filled while DownloadPatchFiles enumerates m_processingRequest and applied
    /// after the loop, because changing the dictionary during foreach would throw.
    /// </summary>
    private List<string> m_newFinishedURLs;
    private List<string> m_newFailedURLs;
    /// <summary>
    /// Unlike the two scratch lists, this one carries URLs from one DownloadPatchFiles call to the
    /// next, and StopDownloadProcess adds to it as well.
    /// </summary>
    private List<string> m_needRetryURLs;

    /// <summary>
    /// Held in fields so that DisposeDataWWW can release a data download that is still in flight
    /// when the process stops or finishes.
    /// </summary>
    private WWW m_redirectDataWWW;
    private WWW m_initDataWWW;
    private WWW m_versionDataWWW;

    /// <summary>
    /// Grows only; DisposeWWW removes a URL from m_succeedRequest but not from here, so
    /// SucceedCount and IsSucceedDownload still include released downloads.
    /// </summary>
    private List<string> m_succeedReqURLs;
    /// <summary>
    /// Kept sorted by descending Priority, with arrival order among equal priorities, by
    /// AddRequestToWaitingList.
    /// </summary>
    private List<WWWRequest> m_waitingRequests;
    /// <summary>
    /// Requests made before the configer loaded, stored with the raw URL string the caller gave.
    /// </summary>
    private List<WWWRequest> m_requestedBeforeInit;
    private Dictionary<string, WWWRequest> m_processingRequest;
    private Dictionary<string, WWWRequest> m_succeedRequest;
    /// <summary>
    /// Maps a URL that ran out of retries to the WWW error text it had when it was dropped.
    /// </summary>
    private Dictionary<string, string> m_failedRequestError;

    public DownloadManager(long timeout)
    {
        m_totalSize = 0;
        m_processingSize = 0;
        m_processingTotalSize = 0;
        m_succeedSize = 0;
        m_failedSize = 0;
        m_totalCount = 0;

        m_timeout = timeout;

        m_manualUrl = null;
        m_downloadRootUrl = null;
        m_loadedRootPath = null;

        m_curPlatform = BuildPlatform.Standalones;
        m_curBuildType = BuildType.Dev;

        m_bmConfiger = null;
        m_bmUrl = null;

        m_bundleDatasDict = new Dictionary<string, BundleData>();
        m_bundleStatesDict = new Dictionary<string, BundleBuildState>();

        m_newFilesIncludeDepend = new HashSet<string>();
        m_newFinishedURLs = new List<string>();
        m_newFailedURLs = new List<string>();
        m_needRetryURLs = new List<string>();

        m_redirectDataWWW = null;
        m_initDataWWW = null;
        m_versionDataWWW = null;

        m_succeedReqURLs = new List<string>();
        m_waitingRequests = new List<WWWRequest>();
        m_requestedBeforeInit = new List<WWWRequest>();
        m_processingRequest = new Dictionary<string, WWWRequest>();
        m_succeedRequest = new Dictionary<string, WWWRequest>();
        m_failedRequestError = new Dictionary<string, string>();

        // InitURL must run first, because InitRootDownloadURL reads m_bmUrl and the platform and
        // build type that InitURL chose.
        InitURL();
        InitRootDownloadURL();
    }

    public string ManualUrl
    {
        get { return m_manualUrl; }
        set { m_manualUrl = value; }
    }

    /// <summary>
    /// The two dictionaries exist from construction until Finish, so in practice this turns true
    /// when DownloadDataFiles parses the configer and false again after Finish.
    /// </summary>
    public bool ConfigLoaded
    {
        get
        {
            return m_bundleDatasDict != null &&
                   m_bundleStatesDict != null &&
                   m_bmConfiger != null;
        }
    }

    public bool CachingReadied
    {
        get
        {
            return Caching.ready;
        }
    }

    /* Bundle Data */
    public bool IsValidBundleDatas
    {
        // An empty table counts as invalid, so the accessors below return null both before loading
        // and for an empty BM.data.
        get
        {
            return  m_bundleDatasDict != null && 
                    m_bundleDatasDict.Values != null && 
                    m_bundleDatasDict.Values.Count > 0;
        }
    }

    /// <summary>
    /// Returns the dictionary's live value view; later loads or Finish change what it shows.
    /// </summary>
    public Dictionary<string, BundleData>.ValueCollection BundleDatas
    {
        get
        {
            if (!IsValidBundleDatas)
            {
                return null;
            }

            return m_bundleDatasDict.Values;
        }
    }

    public Dictionary<string, BundleData>.KeyCollection BundleDatasKey
    {
        get
        {
            if (!IsValidBundleDatas)
            {
                return null;
            }

            return m_bundleDatasDict.Keys;
        }
    }

    /// <summary>
    /// Null both when no data is loaded and when the name is unknown.
    /// </summary>
    public BundleData GetBundleData(string bundleName)
    {
        if (!IsValidBundleDatas)
        {
            return null;
        }

        if (m_bundleDatasDict.ContainsKey(bundleName))
        {
            return m_bundleDatasDict[bundleName];
        }

        return null;
    }
    
    /* Bundle State */
    public bool IsValidBundleStates
    {
        get
        {
            return  m_bundleStatesDict != null && 
                    m_bundleStatesDict.Values != null && 
                    m_bundleStatesDict.Values.Count > 0;
        }
    }

    public Dictionary<string, BundleBuildState>.ValueCollection BundleStates
    {
        get
        {
            if (!IsValidBundleStates)
            {
                return null;
            }

            return m_bundleStatesDict.Values;
        }
    }

    public Dictionary<string, BundleBuildState>.KeyCollection BundleBuildStatesKey
    {
        get
        {
            if (!IsValidBundleStates)
            {
                return null;
            }

            return m_bundleStatesDict.Keys;
        }
    }

    public BundleBuildState GetBundleBuildState(string bundleName)
    {
        if (!IsValidBundleStates)
        {
            return null;
        }

        if (m_bundleStatesDict.ContainsKey(bundleName))
        {
            return m_bundleStatesDict[bundleName];
        }

        return null;
    }

    /// <summary>
    /// Returns 0 for an empty name, for missing state data and for an unknown bundle alike, so a
    /// result of 0 does not tell these cases apart.
    /// </summary>
    public long GetBundleBuildStateSize(string bundleName)
    {
        if (string.IsNullOrEmpty(bundleName))
        {
            return 0;
        }

        if (!IsValidBundleStates || !m_bundleStatesDict.ContainsKey(bundleName))
        {
            return 0;
        }

        return m_bundleStatesDict[bundleName].size; 
    }
    
    /* Manager Config */
    public bool UseCache
    {
        // False until the configer loads. It decides whether Download queues parent bundles and is
        // passed to CreatWWW.
        get
        {
            if (m_bmConfiger == null)
            {
                return false;
            }

            return m_bmConfiger.useCache;
        }
    }

    public bool UseCRC
    {
        get
        {
            if (m_bmConfiger == null)
            {
                return false;
            }

            return m_bmConfiger.useCRC;
        }
    }
    
    /// <summary>
    /// Gates both InitRootLoadedPath and DownloadBMVersionFile.
    /// </summary>
    public bool UseLoadedLocal
    {
        get
        {
            if (m_bmConfiger == null)
            {
                return false;
            }

            return m_bmConfiger.useLoadedLocal;
        }
    }

    public bool UseVersionCheck
    {
        get
        {
            if (m_bmConfiger == null)
            {
                return false;
            }

            return m_bmConfiger.useVersionCheck;
        }
    }

    /* Root Path */
    public string DownloadURL
    {
        get { return m_downloadRootUrl; }
    }

    public string LoadedPath
    {
        get { return m_loadedRootPath; }
    }
    
    /* State */
    public bool IsFinished
    {
        // Before any sizes are counted, 0 <= 0 makes this true. Example: a total of 300 with 200
        // succeeded and 100 failed gives 300 <= 300, so the download counts as finished.
        get { return m_totalSize <= m_succeedSize + m_failedSize; }
    }

    public bool IsSucceed
    {
        // Goes by failed bytes, not by failed count: a failed request whose BundleSize is 0 leaves
        // this true.
        get { return m_failedSize <= 0 ? true : false; }
    }

    /// <summary>
    /// Adds each in-flight request's full BundleSize, not the bytes received so far;
    /// RefreshProcessingProgress gives the received estimate.
    /// </summary>
    public long CurrentProcessingSize
    {
        get
        {
            if (m_processingRequest == null)
            {
                return 0;
            }

            long result = 0;
            foreach (WWWRequest totalSizeReq in m_processingRequest.Values)
            {
                result += totalSizeReq.BundleSize;
            }

            return result;
        }
    }

    /// <summary>
    /// Counts in-flight estimates as progress. Example: a total of 200 with 100 succeeded and 50
    /// estimated in flight gives 150 / 200 = 0.75. The value is only as fresh as the last
    /// RefreshProcessingProgress.
    /// </summary>
    public float CurrentProgressValue
    {
        get
        {
            if (m_totalSize == 0 || m_processingSize + m_succeedSize == 0)
            {
                return 0;
            }
            else
            {
                return (float)(m_processingSize + m_succeedSize) / (float)m_totalSize;
            }
        }
    }
    
    /// <summary>
    /// Covers only the current in-flight set. Example: 100 received of 400 in flight gives 0.25.
    /// </summary>
    public float CurProcessingProgressValue
    {
        get
        {
            if (m_processingTotalSize == 0 || m_processingSize == 0)
            {
                return 0;
            }
            else
            {
                return (float)m_processingSize / (float)m_processingTotalSize;
            }
        }
    }
    
    public long TotalSize
    { 
        get { return m_totalSize; } 
    }
    
    public long TotalCount
    { 
        get { return m_totalCount; } 
    }
    
    public long SucceedCount
    { 
        get
        {
            if (m_succeedReqURLs == null)
            {
                return 0;
            }
            
            return m_succeedReqURLs.Count;
        }
    }
    
    public long FailedCount
    {
        get
        {
            if (m_failedRequestError == null)
            {
                return 0;
            }
            
            return m_failedRequestError.Count;
        }
    }

    public Dictionary<string, string>.KeyCollection FailedURLs
    {
        get
        {
            if (m_failedRequestError == null)
            {
                return null;
            }

            return m_failedRequestError.Keys;
        }
    }

    /* Global Control */

    ~DownloadManager()
    {
        Finish();
    }

    /// <summary>
    /// Parses the Urls text resource with LitJson into BMUrls. In the editor the target platform
    /// and build type come from that file. In a player they come from the running platform, and the
    /// build type is always Live.
    /// </summary>
    private void InitURL()
    {
        TextAsset urlAsset = Resources.Load("Urls") as TextAsset;
        if (urlAsset == null)
        {
            Debug.Log("[DownloadManager-InitURL] Not found a \"Urls.txt\" file");
        }

        m_bmUrl = JsonMapper.ToObject<BMUrls>(urlAsset.text);
        if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
        {
            m_curPlatform = m_bmUrl.bundleTarget;
            m_curBuildType = m_bmUrl.buildTypeTarget;
        }
        else
        {
            m_curPlatform = GetRuntimePlatform();
            m_curBuildType = GetRuntimeBuildType();
        }
    }

    /// <summary>
    /// Picks the output path or the download URL from BMUrls, or the manual URL, interpreted for
    /// the current build type and platform. Passing it through Uri.AbsoluteUri normalises it,
    /// turning a local path into a file URI.
    /// </summary>
    private void InitRootDownloadURL()
    {
        if (string.IsNullOrEmpty(m_manualUrl))
        {
            string downloadPathStr;
            if (m_bmUrl.downloadFromOutput)
                downloadPathStr = m_bmUrl.GetInterpretedOutputPath(m_curBuildType, m_curPlatform);
            else
                downloadPathStr = m_bmUrl.GetInterpretedDownloadUrl(m_curBuildType, m_curPlatform);
            Uri downloadUri = new Uri(downloadPathStr);
            m_downloadRootUrl = downloadUri.AbsoluteUri;
        }
        else
        {
            string downloadPathStr = BMUtility.InterpretPath(m_manualUrl, m_curBuildType, m_curPlatform);
            Uri downloadUri = new Uri(downloadPathStr);
            m_downloadRootUrl = downloadUri.AbsoluteUri;
        }
    }
    
    public void InitRootDownloadURL(string patchVersion)
    {
        InitRootDownloadURL();
        if(m_downloadRootUrl.EndsWith("/"))
            m_downloadRootUrl += patchVersion;
        else
            m_downloadRootUrl += "/" + patchVersion;
    }

    /// <summary>
    /// Resolves the root for the Submit build type without changing m_curBuildType, so the loaded
    /// path and any redirect still use the current type.
    /// </summary>
    public void InitSubmitRootDownloadURL()
    {
        if (string.IsNullOrEmpty(m_manualUrl))
        {
            string downloadPathStr;
            if (m_bmUrl.downloadFromOutput)
                downloadPathStr = m_bmUrl.GetInterpretedOutputPath(BuildType.Submit, m_curPlatform);
            else
                downloadPathStr = m_bmUrl.GetInterpretedDownloadUrl(BuildType.Submit, m_curPlatform);
            Uri downloadUri = new Uri(downloadPathStr);
            m_downloadRootUrl = downloadUri.AbsoluteUri;
        }
        else
        {
            string downloadPathStr = BMUtility.InterpretPath(m_manualUrl, BuildType.Submit, m_curPlatform);
            Uri downloadUri = new Uri(downloadPathStr);
            m_downloadRootUrl = downloadUri.AbsoluteUri;
        }
    }
    
    /// <summary>
    /// Same as InitSubmitRootDownloadURL, but for the QA build type.
    /// </summary>
    public void InitQARootDownloadURL()
    {
        if (string.IsNullOrEmpty(m_manualUrl))
        {
            string downloadPathStr;
            if (m_bmUrl.downloadFromOutput)
                downloadPathStr = m_bmUrl.GetInterpretedOutputPath(BuildType.QA, m_curPlatform);
            else
                downloadPathStr = m_bmUrl.GetInterpretedDownloadUrl(BuildType.QA, m_curPlatform);
            Uri downloadUri = new Uri(downloadPathStr);
            m_downloadRootUrl = downloadUri.AbsoluteUri;
        }
        else
        {
            string downloadPathStr = BMUtility.InterpretPath(m_manualUrl, BuildType.QA, m_curPlatform);
            Uri downloadUri = new Uri(downloadPathStr);
            m_downloadRootUrl = downloadUri.AbsoluteUri;
        }
    }

    /// <summary>
    /// Sets an empty path when local loading is off. It reads UseLoadedLocal, so it only takes
    /// effect after DownloadDataFiles has loaded the configer.
    /// </summary>
    public void InitRootLoadedPath()
    {
        if (!UseLoadedLocal)
        {
            m_loadedRootPath = string.Empty;
            return;
        }

        m_loadedRootPath = m_bmUrl.GetInterpretedLoadedPath(m_curBuildType, m_curPlatform);

        if (!string.IsNullOrEmpty(m_loadedRootPath) &&
            !Directory.Exists(m_loadedRootPath))
        {
                Directory.CreateDirectory(m_loadedRootPath);
        }
    }
    
    /// <summary>
    /// Needs the config loaded and requests already queued. It must run before DownloadPatchFiles
    /// moves requests out of the waiting list, because only requests still waiting are counted.
    /// Parent names are collected into the set, but a parent's bytes count only if the parent is
    /// queued itself.
    /// </summary>
    public void InitDownloadAssetFilesSize()
    {
        if (m_newFilesIncludeDepend != null && m_newFilesIncludeDepend.Count > 0)
        {
            return;
        }
        
        string bundleName = string.Empty;
        for (int i = 0; i < m_waitingRequests.Count; ++i)
        {
            bundleName = m_waitingRequests[i].ReqBundleData.name;
            List<string> bundleDepList = GetDependList(bundleName);
            foreach (string dependencyBundleName in bundleDepList)
            {
                if (!m_newFilesIncludeDepend.Contains(dependencyBundleName))
                {
                    m_newFilesIncludeDepend.Add(dependencyBundleName);
                }
            }
            
            if (!m_newFilesIncludeDepend.Contains(bundleName))
            {
                m_newFilesIncludeDepend.Add(bundleName);
            }
            
            // With UseCache on, Download has already queued parents as separate waiting requests,
            // so they are counted here as entries of their own.
            m_totalSize += m_waitingRequests[i].BundleSize;
        }
        
        m_totalCount = m_waitingRequests.Count;
    }

    /// <summary>
    /// Unload(true) also destroys objects loaded from each data bundle. The WWW is then disposed
    /// and its field nulled, so later null checks skip it.
    /// </summary>
    private void DisposeDataWWW()
    {
        if (m_redirectDataWWW != null)
        {
            if (m_redirectDataWWW.assetBundle != null)
            {
                m_redirectDataWWW.assetBundle.Unload(true);
            }

            m_redirectDataWWW.Dispose();
            m_redirectDataWWW = null;
        }

        if (m_initDataWWW != null)
        {
            if (m_initDataWWW.assetBundle != null)
            {
                m_initDataWWW.assetBundle.Unload(true);
            }

            m_initDataWWW.Dispose();
            m_initDataWWW = null;
        }

        if (m_versionDataWWW != null)
        {
            if (m_versionDataWWW.assetBundle != null)
            {
                m_versionDataWWW.assetBundle.Unload(true);
            }

            m_versionDataWWW.Dispose();
            m_versionDataWWW = null;
        }

        GC.Collect();
    }

    /// <summary>
    /// In-flight requests stay in m_processingRequest and are marked for retry. On the next
    /// DownloadPatchFiles call each one either has its timeout reset or gets a new WWW, depending
    /// on IsValid. The Contains check keeps a URL from being finished twice.
    /// </summary>
    public void StopDownloadProcess()
    {
        DisposeDataWWW();

        foreach (WWWRequest activeRequest in m_processingRequest.Values)
        {
            if (!m_needRetryURLs.Contains(activeRequest.URL))
            {
                m_needRetryURLs.Add(activeRequest.URL);
                activeRequest.FinishWWW();
            }
        }
    }

    /// <summary>
    /// Releases every WWW the manager owns and leaves every collection null. After this
    /// ConfigLoaded is false, and methods that touch the queues directly cannot be used again.
    /// </summary>
    public void Finish()
    {
        m_bmConfiger = null;
        m_bmUrl = null;

        if (m_bundleDatasDict != null)
        {
            m_bundleDatasDict.Clear();
            m_bundleDatasDict = null;
        }

        if (m_bundleStatesDict != null)
        {
            m_bundleStatesDict.Clear();
            m_bundleStatesDict = null;
        }

        DisposeDataWWW();

        if (m_newFilesIncludeDepend != null)
        {
            m_newFilesIncludeDepend.Clear();
            m_newFilesIncludeDepend = null;
        }
        if (m_newFinishedURLs != null)
        {
            m_newFinishedURLs.Clear();
            m_newFinishedURLs = null;
        }
        if (m_newFailedURLs != null)
        {
            m_newFailedURLs.Clear();
            m_newFailedURLs = null;
        }
        if (m_needRetryURLs != null)
        {
            m_needRetryURLs.Clear();
            m_needRetryURLs = null;
        }
        
        if (m_succeedReqURLs != null)
        {
            m_succeedReqURLs.Clear();
            m_succeedReqURLs = null;
        }
        // Entries without a WWW are skipped, since most waiting requests have not been started.
        if (m_waitingRequests != null)
        {
            for (int i = 0; i < m_waitingRequests.Count; i++)
            {
                if (m_waitingRequests[i] == null || m_waitingRequests[i].WWWInstance == null)
                {
                    continue;
                }

                if (m_waitingRequests[i].WWWInstance.assetBundle != null)
                {
                    m_waitingRequests[i].WWWInstance.assetBundle.Unload(true);
                }

                m_waitingRequests[i].FinishWWW();
            }

            m_waitingRequests.Clear();
            m_waitingRequests = null;
        }
        if (m_requestedBeforeInit != null)
        {
            for (int i = 0; i < m_requestedBeforeInit.Count; ++i)
            {
                if (m_requestedBeforeInit[i] == null)
                {
                    continue;
                }

                m_requestedBeforeInit[i].FinishWWW();
            }

            m_requestedBeforeInit.Clear();
            m_requestedBeforeInit = null;
        }
        if(m_processingRequest != null)
        {
            foreach (WWWRequest activeRequest in m_processingRequest.Values)
            {
                activeRequest.FinishWWW();
            }

            m_processingRequest.Clear();
            m_processingRequest = null;
        }
        if(m_succeedRequest != null)
        {
            foreach (WWWRequest succeedRequest in m_succeedRequest.Values)
            {
                succeedRequest.FinishWWW();
            }

            m_succeedRequest.Clear();
            m_succeedRequest = null;
        }
        if(m_failedRequestError != null)
        {
            m_failedRequestError.Clear();
            m_failedRequestError = null;
        }
    }
    
    /// <summary>
    /// Coroutine that must finish before any download is queued. It optionally follows a redirect,
    /// then loads BM.data and parses three text assets from it. Each failure is logged, and the
    /// coroutine exits with the tables unchanged.
    /// </summary>
    public IEnumerator DownloadDataFiles()
    {
        if (m_bmUrl.useRedirectURL)
        {
            // BMRedirect.txt is resolved against the current root, and on success its text,
            // interpreted for build type and platform, replaces the root.
            m_redirectDataWWW = new WWW(FormatUrl("BMRedirect.txt") + WWWURL.Timestamp);
            yield return m_redirectDataWWW;

            if (m_redirectDataWWW.error == null)
            {
                string downloadPathStr = BMUtility.InterpretPath(m_redirectDataWWW.text, m_curBuildType, m_curPlatform);
                Uri downloadUri = new Uri(downloadPathStr);
                m_downloadRootUrl = downloadUri.AbsoluteUri;
            }

            if (m_redirectDataWWW.assetBundle != null)
            {
                m_redirectDataWWW.assetBundle.Unload(true);
            }

            m_redirectDataWWW.Dispose();
            m_redirectDataWWW = null;
        }

        // Resolved after the redirect step, so BM.data comes from the redirected root when there
        // is one.
        string bmDataUrl = FormatUrl("BM.data");
        int lastBMDataVersion = 0;
        if (PlayerPrefs.HasKey("BMDataVersion"))
        {
            lastBMDataVersion = PlayerPrefs.GetInt("BMDataVersion");
        }

        // Uses Unity's versioned cache. Asking for the stored version plus one forces a fresh
        // download, and on failure the stored version loads the cached copy. Example: with 4
        // stored it requests 5 and saves 5 on success, or else falls back to version 4.
        if (m_bmUrl.offlineCache)
        {
            m_initDataWWW = WWW.LoadFromCacheOrDownload(bmDataUrl, lastBMDataVersion + 1);
            yield return m_initDataWWW;

            if (m_initDataWWW.error != null)
            {
                m_initDataWWW.Dispose();

                Debug.Log("Cannot load BMData from target url. Try load it from cache.");
                m_initDataWWW = WWW.LoadFromCacheOrDownload(bmDataUrl, lastBMDataVersion);
                yield return m_initDataWWW;
                
                if (m_initDataWWW.error != null)
                {
                    Debug.LogError("Download BMData failed.\nError: " + m_initDataWWW.error);
                    yield break;
                }
            }
            else
            {
                PlayerPrefs.SetInt("BMDataVersion", lastBMDataVersion + 1);
            }
        }
        else
        {
            // Without the offline cache, any failure ends the coroutine with nothing loaded.
            m_initDataWWW = new WWW(bmDataUrl + WWWURL.Timestamp);
            yield return m_initDataWWW;            
            
            if (m_initDataWWW.error != null)
            {
                Debug.LogError("Download BMData failed.\nError: " + m_initDataWWW.error);
                yield break;
            }
        }
        
        // BM.data is an asset bundle holding the BundleData, BuildStates and BMConfiger text
        // assets.
        TextAsset ta = m_initDataWWW.assetBundle.Load("BundleData") as TextAsset;
        if (m_bundleDatasDict != null && m_bundleDatasDict.Count > 0)
        {
            m_bundleDatasDict.Clear();
        }
        List<BundleData> bundleDatas = JsonMapper.ToObject<List<BundleData>>(ta.text);
        foreach (BundleData data in bundleDatas)
        {
            if (m_bundleDatasDict.ContainsKey(data.name))
            {
                continue;
            }

            m_bundleDatasDict.Add(data.name, data);
        }

        bundleDatas.Clear();
        bundleDatas = null;

        ta = m_initDataWWW.assetBundle.Load("BuildStates") as TextAsset;
        if (m_bundleStatesDict != null && m_bundleStatesDict.Count > 0)
        {
            m_bundleStatesDict.Clear();
        }
        List<BundleBuildState> bundleStates = JsonMapper.ToObject<List<BundleBuildState>>(ta.text);
        foreach (BundleBuildState state in bundleStates)
        {
            if (m_bundleStatesDict.ContainsKey(state.bundleName))
            {
                continue;
            }

            m_bundleStatesDict.Add(state.bundleName, state);
        }

        bundleStates.Clear();
        bundleStates = null;

        // The configer is assigned after both tables are filled, so ConfigLoaded turns true only
        // once they are ready, and WaitDownload loops waiting on it can go on.
        ta = m_initDataWWW.assetBundle.Load("BMConfiger") as TextAsset;
        m_bmConfiger = JsonMapper.ToObject<BMConfiger>(ta.text);

        if (m_initDataWWW.assetBundle != null)
        {
            m_initDataWWW.assetBundle.Unload(true);
        }

        m_initDataWWW.Dispose();
        m_initDataWWW = null;

        GC.Collect();
    }

    /// <summary>
    /// Runs only when both local loading and version checking are enabled, so the configer must
    /// already be loaded. The BMVersion callback is required. The other two are called only when
    /// given and when the matching asset exists. After a download error, none of them is called.
    /// </summary>
    public IEnumerator DownloadBMVersionFile(Action<BMVersion> resultBmVersionData, 
                                             Action<BMVersionMatchData> resultBmVersionMatchData = null,
                                             Action<BMIPMatchData> resultBmIPMatchData = null)
    {
        if (!UseLoadedLocal || !UseVersionCheck)
        {
            yield break;
        }

        string bmVersionURL = FormatUrl("BM.version");
        m_versionDataWWW = new WWW(bmVersionURL + WWWURL.Timestamp);
        yield return m_versionDataWWW;

        if (m_versionDataWWW.error != null)
        {
            Debug.Log("[DownloadManager-DownloadBMVersionFile] Failed download the BMVersion file.( Error : "+ m_versionDataWWW.error + " ) ");
            yield break;
        }

        TextAsset versionTextAsset = null;
        versionTextAsset = m_versionDataWWW.assetBundle.Load("BMVersion") as TextAsset;
        resultBmVersionData(JsonMapper.ToObject<BMVersion>(versionTextAsset.text));
        
        versionTextAsset = m_versionDataWWW.assetBundle.Load("BMVersionMatchData") as TextAsset;
        if (versionTextAsset != null && resultBmVersionMatchData != null)
        {
            resultBmVersionMatchData(JsonMapper.ToObject<BMVersionMatchData>(versionTextAsset.text));
        }
        
        versionTextAsset = m_versionDataWWW.assetBundle.Load("BMIPMatchData") as TextAsset;
        if (versionTextAsset != null && resultBmIPMatchData != null)
        {
            resultBmIPMatchData(JsonMapper.ToObject<BMIPMatchData>(versionTextAsset.text));
        }

        if (m_versionDataWWW.assetBundle != null)
        {
            m_versionDataWWW.assetBundle.Unload(true);
        }

        m_versionDataWWW.Dispose();
        m_versionDataWWW = null;

        GC.Collect();        
    }
    
    /// <summary>
    /// Per-frame pump. It restarts marked retries, sorts the in-flight requests by state, commits
    /// finished and failed ones, then fills free slots from the waiting list. The caller gets the
    /// RequestString of each finished file and the error text of each failure or timeout seen
    /// during this call.
    /// </summary>
    public void DownloadPatchFiles(out List<string> finishedPatchFiles, out List<string> patchErrors)
    {
        finishedPatchFiles = new List<string>();
        patchErrors = new List<string>();

        string processRequestUrl = null;
        // A URL no longer in m_processingRequest, for example one removed by StopDownload, is
        // dropped here without action.
        for (int i = 0; i < m_needRetryURLs.Count; i++)
        {
            processRequestUrl = m_needRetryURLs[i];
            if (m_processingRequest.ContainsKey(processRequestUrl))
            {
                if (m_processingRequest[processRequestUrl].IsValid)
                {
                    m_processingRequest[processRequestUrl].ResetRequestTimeout();
                }
                else
                {
                    m_processingRequest[processRequestUrl].CreatWWW(UseCache, UseCRC);
                }
            }
        }

        m_needRetryURLs.Clear();

        #region Check Processing Requests
        // The order of the checks matters: an error is tested before completion, progress before
        // timeout, and invalid requests are skipped entirely.
        foreach (WWWRequest processingRequest in m_processingRequest.Values)
        {
            if (!processingRequest.IsValid)
            {
                Debug.LogWarning("[DownloadManager-DownloadPatchFiles] Processing Request is invalid. ( " + processingRequest.URL + " ) ");
                continue;
            }
            
            if (processingRequest.IsUndone)
            {
                Debug.LogError("[DownloadManager-DownloadPatchFiles] " + processingRequest.URL + "( Error : " + processingRequest.Error + " ) ");
                
                // Prefers the STATUS response header over the WWW error text when the server
                // returned headers.
                if (0 < processingRequest.WWWInstance.responseHeaders.Count && 
                    processingRequest.WWWInstance.responseHeaders.ContainsKey("STATUS"))
                {
                    patchErrors.Add(processingRequest.WWWInstance.responseHeaders["STATUS"]);
                }
                else
                {
                    patchErrors.Add(processingRequest.Error);
                }
                
                processingRequest.RequestFailed();
                // The request fails for good only once FailedTimes exceeds the configured limit.
                // Example: with downloadRetryTime 3, the fourth failure adds it to
                // m_newFailedURLs.
                if (m_bmConfiger.downloadRetryTime < processingRequest.FailedTimes)
                {
                    Debug.LogError("[DownloadManager-DownloadPatchFiles] Download " + processingRequest.URL
                                       + " failed for " + processingRequest.FailedTimes + " times.\nError: "
                                       + processingRequest.Error);
                    m_newFailedURLs.Add(processingRequest.URL);
                }
                else
                {
                    m_needRetryURLs.Add(processingRequest.URL);
                }                
            }
            else if (processingRequest.IsDone)
            {
                m_newFinishedURLs.Add(processingRequest.URL);
                // Reports the caller's RequestString rather than the absolute URL.
                finishedPatchFiles.Add(processingRequest.RequestString);
            }
            else if (processingRequest.IsProgress)
            {
                // Still making progress, so the timeout restarts and measures only stalled time.
                processingRequest.ResetRequestTimeout();
            }
            else if (processingRequest.IsRequestTimeout())
            {
                Debug.LogError("[DownloadManager-DownloadPatchFiles] Request Time out. ( " + processingRequest.URL + " ) ");
                
                patchErrors.Add("408 Request Timeout");
                m_needRetryURLs.Add(processingRequest.URL);
                processingRequest.FinishWWW();
            }
        }
        #endregion

        #region Deal with Request Result
        // A URL already in m_succeedRequest is not counted again but is still removed from the
        // in-flight set.
        for (int i = 0; i < m_newFinishedURLs.Count; i++)
        {
            processRequestUrl = m_newFinishedURLs[i];
            if (!m_succeedRequest.ContainsKey(processRequestUrl))
            {
                m_succeedReqURLs.Add(processRequestUrl);
                m_succeedRequest.Add(processRequestUrl, m_processingRequest[processRequestUrl]);
                m_succeedSize += m_processingRequest[processRequestUrl].BundleSize;
            }

            m_processingRequest.Remove(processRequestUrl);
        }
        m_newFinishedURLs.Clear();

        for (int i = 0; i < m_newFailedURLs.Count; i++)
        {
            processRequestUrl = m_newFailedURLs[i];
            if (!m_failedRequestError.ContainsKey(processRequestUrl))
            {
                m_failedRequestError.Add(processRequestUrl, m_processingRequest[processRequestUrl].Error);
                m_failedSize += m_processingRequest[processRequestUrl].BundleSize;
            }

            // Records the error before DisposeWWW, since DisposeWWW removes the request from
            // m_processingRequest through StopDownload.
            DisposeWWW(processRequestUrl);
        }
        m_newFailedURLs.Clear();
        #endregion

        // Walks the waiting list in priority order until every configured slot is busy. A bundle
        // whose parents have not all succeeded stays waiting, so lower-priority requests behind it
        // can still start.
        int tempWaitingPointer = 0;
        while (m_processingRequest.Count < m_bmConfiger.downloadThreadsCount && tempWaitingPointer < m_waitingRequests.Count)
        {
            WWWRequest waitingRequest = m_waitingRequests[tempWaitingPointer++];

            // Requests without bundle data, such as non-bundle files, can always start.
            bool canDownloadNow = (waitingRequest.ReqBundleData == null || IsBundleDependenciesReady(waitingRequest.ReqBundleData.name));
            if (canDownloadNow)
            {
                m_waitingRequests.Remove(waitingRequest);
                // Remove shifts the next request into the same index, so the pointer steps back.
                // Example: with [A,B,C], starting A leaves B at index 0.
                tempWaitingPointer--;
                
                waitingRequest.CreatWWW(UseCache, UseCRC);
                m_processingRequest.Add(waitingRequest.URL, waitingRequest);
                
                Debug.Log("[DownloadManager-DownloadPatchFiles] Start Download : " + waitingRequest.URL);
            }
        }
    }

    /// <summary>
    /// Normalises the URL first, so a relative name and its absolute form find the same entry.
    /// Returns null before the config loads.
    /// </summary>
    public string GetError(string url)
    {
        if (!ConfigLoaded)
        {
            return null;
        }

        url = FormatUrl(url);

        if (m_failedRequestError.ContainsKey(url))
        {
            return m_failedRequestError[url];
        }

        return null;
    }

    /// <summary>
    /// Before the config loads, the raw string is compared with the before-init list, which stores
    /// raw strings. Afterwards the formatted URL is checked against the waiting, in-flight,
    /// succeeded and failed sets.
    /// </summary>
    public bool IsUrlRequested(string url)
    {
        if (!ConfigLoaded)
        {
            return IsInBeforeInitList(url);
        }
        else
        {
            url = FormatUrl(url);
            bool flag = IsInWaitingList(url)
                        || m_processingRequest.ContainsKey(url)
                        || m_succeedRequest.ContainsKey(url)
                        || m_failedRequestError.ContainsKey(url);
            return flag;
        }
    }
    

    /// <summary>
    /// Returns the WWW of a succeeded request, or null if it is not loaded yet. Its parent bundles
    /// are touched first so they load before the child is used.
    /// </summary>
    public WWW GetWWW(string url)
    {
        if (!ConfigLoaded)
        {
            return null;
        }
        url = FormatUrl(url);

        if (m_succeedRequest.ContainsKey(url))
        {
            WWWRequest request = m_succeedRequest[url];
            PrepareDependBundles(StripBundleSuffix(request.RequestString));

            return request.WWWInstance;
        }

        return null;
    }
    
    public bool IsSucceedDownload(string url)
    {
        return m_succeedReqURLs.Contains(FormatUrl(url));
    }
    
    /// <summary>
    /// Coroutine: waits for the config, queues the request, then yields until the URL is neither
    /// waiting nor in flight. It therefore ends on success, on permanent failure, on a stop, or at
    /// once if Download rejected the request.
    /// </summary>
    public IEnumerator WaitDownload(string url, int priority = -1)
    {
        while (!ConfigLoaded)
        {
            yield return null;
        }

        WWWRequest request = new WWWRequest(m_timeout);

        request.RequestString = url;
        request.URL = FormatUrl(url);
        request.Priority = priority;

        Download(request);

        while (IsDownloadingWWW(request.URL))
        {
            yield return null;
        }
    }

    public void StartDownload(string url)
    {
        StartDownload(url, -1);
    }

    /// <summary>
    /// Before the config loads, the raw URL is parked once in the before-init list. Afterwards
    /// Download formats it. A priority of -1 means the default: 0 for plain files, the configured
    /// priority for bundles.
    /// </summary>
    public void StartDownload(string url, int priority)
    {
        WWWRequest request = new WWWRequest(m_timeout);

        request.RequestString = url;
        request.URL = url;
        request.Priority = priority;

        if (!ConfigLoaded)
        {
            if (!IsInBeforeInitList(url))
            {
                m_requestedBeforeInit.Add(request);
            }
            return;
        }

        Download(request);
    }

    /// <summary>
    /// Only removes waiting and in-flight entries; succeeded and failed records stay. Before the
    /// config loads, it matches the raw URL in the before-init list.
    /// </summary>
    public void StopDownload(string url)
    {
        if (!ConfigLoaded)
        {
            m_requestedBeforeInit.RemoveAll(
                delegate(WWWRequest x)
                {
                    return x.URL == url;
                }
            );
            return;
        }

        url = FormatUrl(url);
        m_waitingRequests.RemoveAll(
            delegate(WWWRequest x)
            {
                return x.URL == url;
            }
        );

        if (m_processingRequest.ContainsKey(url))
        {
            m_processingRequest[url].FinishWWW();
            m_processingRequest.Remove(url);
        }
    }

    /// <summary>
    /// Also releases a succeeded download. Formatting an absolute URL again yields the same string,
    /// so passing the formatted value to StopDownload still matches.
    /// </summary>
    public void DisposeWWW(string url)
    {
        url = FormatUrl(url);
        StopDownload(url);

        if (m_succeedRequest.ContainsKey(url))
        {
            m_succeedRequest[url].FinishWWW();
            m_succeedRequest.Remove(url);
        }
    }
    
    /// <summary>
    /// Clears the queues and aborts in-flight WWWs, but keeps the succeeded and failed records and
    /// the retry list.
    /// </summary>
    public void StopAll()
    {
        m_requestedBeforeInit.Clear();
        m_waitingRequests.Clear();

        foreach (WWWRequest w in m_processingRequest.Values)
            w.FinishWWW();

        m_processingRequest.Clear();
    }

    /// <summary>
    /// Suffixes are keyed by the enum name string; returns an empty string before the config loads
    /// or when a type has no entry.
    /// </summary>
    public string GetBundleSuffix(BundleType type)
    {
        if (m_bmConfiger == null)
        {
            return string.Empty;
        }
        
        if (!m_bmConfiger.bundleSuffix.ContainsKey(type.ToString()))
        {
            return string.Empty;
        }

        return m_bmConfiger.bundleSuffix[type.ToString()];
    }

    /// <summary>
    /// Returns the suffixes of the texture, streaming and integration bundle types, in that order.
    /// </summary>
    public string[] GetCompressBundleSuffix()
    {
        if (m_bmConfiger == null)
        {
            return null;
        }

        return new string[]
        {
            m_bmConfiger.bundleSuffix[BundleType.TextureBundle.ToString()],
            m_bmConfiger.bundleSuffix[BundleType.StreamingBundle.ToString()],
            m_bmConfiger.bundleSuffix[BundleType.IntegrationBundle.ToString()]
        };
    }

    /// <summary>
    /// Estimates bytes received as progress times BundleSize. Example: progress 0.25 on 400 bytes
    /// adds 100. Invalid or errored requests add to the total but contribute nothing received.
    /// </summary>
    public void RefreshProcessingProgress()
    {
        if (!ConfigLoaded)
        {
            return;
        }
         
        m_processingTotalSize = 0;
        m_processingSize = 0;
        foreach (WWWRequest bundleProccessinRequest in m_processingRequest.Values)
        {
            m_processingTotalSize += bundleProccessinRequest.BundleSize;
            if (bundleProccessinRequest.IsValid && string.IsNullOrEmpty(bundleProccessinRequest.Error))
            {
                m_processingSize += (long)(bundleProccessinRequest.WWWInstance.progress * bundleProccessinRequest.BundleSize);
            }
        }
    }
    
    /// <summary>
    /// Matches folderPath anywhere in assetPath, not only as a prefix. Example: "UI" matches
    /// "Assets/GUI/x".
    /// </summary>
    public bool IsIncludedAssetInFolder(string folderPath, string assetPath)
    {
        return 0 <= assetPath.IndexOf(folderPath);
    } 
    
    /// <summary>
    /// True only when every ancestor is in the config and has succeeded. A bundle with no parents
    /// is ready at once.
    /// </summary>
    private bool IsBundleDependenciesReady(string bundleName)
    {
        List<string> bundleDepList = GetDependList(bundleName);
        foreach (string bundle in bundleDepList)
        {
            if (!m_bundleDatasDict.ContainsKey(bundle))
            {
                return false;
            }

            // Builds the same name-dot-suffix string that Download uses, so the formatted URL
            // matches the ancestor's request key.
            string bundleFullName = bundle + "." + GetBundleSuffix(m_bundleDatasDict[bundle].bundleType);
            string depFormatedName = FormatUrl(bundleFullName);
            if (!m_succeedRequest.ContainsKey(depFormatedName))
            {
                return false;
            }
        }

        return true;
    }
    
    private void PrepareDependBundles(string bundleName)
    {
        List<string> bundleDepList = GetDependList(bundleName);
        foreach (string bundle in bundleDepList)
        {
            if (!m_bundleDatasDict.ContainsKey(bundle))
            {
                return;
            }

            string bundleFullName = bundle + "." + GetBundleSuffix(m_bundleDatasDict[bundle].bundleType);
            string depFormatedName = FormatUrl(bundleFullName);
            if (m_succeedRequest.ContainsKey(depFormatedName))
            {
                // The value is discarded; only the load caused by the read is needed.
                AssetBundle prefetch = m_succeedRequest[depFormatedName].WWWInstance.assetBundle;
            }
        }
    }

    /// <summary>
    /// Normalises the URL and ignores repeats. Non-bundle files are queued directly, while bundles
    /// must exist in BM.data and pick up their data, build state and default priority.
    /// </summary>
    private void Download(WWWRequest request)
    {
        request.URL = FormatUrl(request.URL);

        #region Disable repeat download
        if (IsDownloadingWWW(request.URL)
            || m_succeedRequest.ContainsKey(request.URL))
        {
            return;
        }
        #endregion

        #region Not a Bundle Request
        if (!IsBundleUrl(request.URL))
        {
            if (request.Priority == -1)
            {
                request.Priority = 0;
            }

            AddRequestToWaitingList(request);
            return;
        }
        #endregion

        // Takes the name from RequestString rather than the absolute URL, so dots in the host are
        // not involved. Example: "ui/main.unity3d" gives "ui/main".
        string bundleName = StripBundleSuffix(request.RequestString);
        
        if (!m_bundleDatasDict.ContainsKey(bundleName))
        {
            Debug.LogError("Cannot download bundle [" + bundleName + "]. It's not in the bundle config.");
            return;
        }

        #region Set bundle dependence
        // Parents are queued only when caching is on. A parent already in flight or succeeded is
        // skipped here, and one already waiting is skipped by AddRequestToWaitingList.
        if (UseCache)
        {
            List<string> bundleDepList = GetDependList(bundleName);
            
            foreach (string bundle in bundleDepList)
            {
                if (!m_bundleDatasDict.ContainsKey(bundle))
                {
                    continue;
                }

                string bundleFullName = bundle + "." + GetBundleSuffix(m_bundleDatasDict[bundle].bundleType);
                string formatDepName = FormatUrl(bundleFullName);
                if (m_processingRequest.ContainsKey(formatDepName) || m_succeedRequest.ContainsKey(formatDepName))
                {
                    continue;
                }

                WWWRequest result = new WWWRequest(m_timeout);
                result.ReqBundleData = m_bundleDatasDict[bundle];
                // Each queued parent also needs an entry in the build-state table.
                result.ReqBundleBuildState = m_bundleStatesDict[bundle];
                result.RequestString = bundleFullName;
                result.URL = formatDepName;
                result.Priority = result.ReqBundleData.priority;

                AddRequestToWaitingList(result);
            }
        }
        #endregion

        request.ReqBundleData = m_bundleDatasDict[bundleName];
        request.ReqBundleBuildState = m_bundleStatesDict[bundleName];

        if (request.Priority == -1)
        {
            request.Priority = request.ReqBundleData.priority;
        }

        AddRequestToWaitingList(request);
    }

    private bool IsInWaitingList(string url)
    {
        foreach (WWWRequest request in m_waitingRequests)
        {
            if (request.URL == url)
            {
                return true;
            }
        }
        return false;
    }
        
    /// <summary>
    /// Inserts before the first request with lower priority, which keeps descending order with
    /// arrival order among equal priorities. Example: priorities [5,3,3,1] plus a new 3 gives index
    /// 3, after the existing 3s.
    /// </summary>
    private void AddRequestToWaitingList(WWWRequest request)
    {
        if (m_succeedRequest.ContainsKey(request.URL) ||
            IsInWaitingList(request.URL))
        {
            return;
        }

        int insertIndex = m_waitingRequests.FindIndex(
            delegate(WWWRequest x)
            {
                return x.Priority < request.Priority;
            }
        );

        insertIndex = insertIndex == -1 ? m_waitingRequests.Count : insertIndex;

        m_waitingRequests.Insert(insertIndex, request);
    }

    private bool IsDownloadingWWW(string url)
    {
        foreach (WWWRequest request in m_waitingRequests)
        {
            if (request.URL == url)
            {
                return true;
            }
        }

        return m_processingRequest.ContainsKey(url);
    }

    private bool IsInBeforeInitList(string url)
    {
        foreach (WWWRequest request in m_requestedBeforeInit)
        {
            if (request.URL == url)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Walks parent links until a parent is the empty string, then reverses so the root ancestor
    /// comes first. Example: C's parent is B and B's parent is A, so the walk collects [B,A] and
    /// returns [A,B]. A missing parent ends the walk, and the list keeps what was found.
    /// </summary>
    private List<string> GetDependList(string bundle)
    {
        if (!ConfigLoaded)
        {
            Debug.LogError("[DownloadManager-getDependList] getDependList() should be call after download manger inited");
            return null;
        }

        List<string> result = new List<string>();

        if (!m_bundleDatasDict.ContainsKey(bundle))
        {
            Debug.LogError("[DownloadManager-getDependList] Cannot find parent bundle [" + bundle + "], Please check your bundle config.");
            return result;
        }

        while (m_bundleDatasDict[bundle].parent != string.Empty)
        {
            bundle = m_bundleDatasDict[bundle].parent;
            if (m_bundleDatasDict.ContainsKey(bundle))
            {
                result.Add(bundle);
            }
            else
            {
                Debug.LogError("[DownloadManager-getDependList] Cannot find parent bundle [" + bundle + "], Please check your bundle config.");
                break;
            }
        }

        result.Reverse();

        return result;
    }

    /// <summary>
    /// Maps the Unity player to a build platform; any platform not listed is logged and treated as
    /// Standalones.
    /// </summary>
    private BuildPlatform GetRuntimePlatform()
    {
        if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.OSXPlayer)
        {
            return BuildPlatform.Standalones;
        }
        else if (Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer)
        {
            return BuildPlatform.WebPlayer;
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return BuildPlatform.IOS;
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            return BuildPlatform.Android;
        }
        else
        {
            Debug.LogError("Platform " + Application.platform + " is not supported by BundleManager.");
        }

        return BuildPlatform.Standalones;
    }

    private BuildType GetRuntimeBuildType()
    {
        return BuildType.Live;
    }

    private string FormatUrl(string urlstr)
    {
        Uri uri;

        if (!IsAbsoluteUrl(urlstr))
        {
            uri = new Uri(new Uri(m_downloadRootUrl + '/'), urlstr); // Concat Base Path And Asset Path.
        }
        else
        {
            uri = new Uri(urlstr);
        }

        return uri.AbsoluteUri;
    }

    private bool IsAbsoluteUrl(string url)
    {
        Uri uriResult;
        return Uri.TryCreate(url, UriKind.Absolute, out uriResult);
    }

    /// <summary>
    /// Compares the extension case-insensitively with every configured suffix. Example:
    /// "a/b.Unity3D" matches "unity3d". It needs the configer loaded.
    /// </summary>
    private bool IsBundleUrl(string url)
    {
        bool result = false;
        foreach (string bundleSuffix in m_bmConfiger.bundleSuffix.Values)
        {
            result |= string.Compare(Path.GetExtension(url), "." + bundleSuffix, StringComparison.OrdinalIgnoreCase) == 0;
        }

        return result;
    }
        
    /// <summary>
    /// Cuts at the first dot, so a name that has its own dots keeps only the part before it.
    /// </summary>
    private string StripBundleSuffix(string requestString)
    {
        return requestString.Substring(0, requestString.IndexOf("."));
    }
}
