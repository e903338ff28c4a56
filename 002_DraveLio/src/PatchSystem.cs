/*
 * Runs a staged asset-bundle patch as coroutines that callers run in order: PreparePatch, then
 * DownloadPatch, then DecompressPatch, then PostPatch, each reporting through its callback.
 * PreparePatch chooses the download root, fetches the data and version files, decides which bundle
 * files are new and queues them on the DownloadManager. DownloadPatch polls those downloads, then
 * either saves each finished file under the local path or hands its bundle to AssetManager.
 * DecompressPatch unzips compressed bundles found in the local folder, and PostPatch rebuilds
 * AssetManager's asset-to-bundle tables. Progress values and text, a queue of error code/message
 * pairs, and decompression state are kept in fields, so a later decompress pass resumes from where
 * a stopped one left off.
 */
#define ENABLE_DEBUG_LOG

using UnityEngine;
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Zip;

public class PatchSystem : MonoBehaviour
{
	/// <summary>
	/// Codes are grouped by hundreds: 1xx network, 2xx local file IO, 3xx decompression. The x00
	/// value of each group is the generic code callers pass to AddPatchError, which may swap it for
	/// a more specific code in the same group.
	/// </summary>
	public enum ERROR_CODE : int
	{
		INVALID = 0,
		NET_INVALID = 100,
		NET_DOWNLOAD_FAIL = 101,
		NET_TIMEOUT = 102,
		NET_NOT_OPEN_FILE = 103,
		IO_INVALID = 200,
		IO_NOT_SAVE_FILE = 201,
		IO_DISK_FULL = 202,
		DECOMPRESS_INVALID = 300,
	}

	/// <summary>
	/// These patterns are matched case-insensitively against error messages in AddPatchError to
	/// turn a generic code into a more specific one.
	/// </summary>
	private const string NetworkExceptionRegex = @"(UnknownHostException|SocketException|ConnectException|HTTP)";
	private const string NotOpenFileRegex = @"(Couldn't open file|Could not open file)";
	private const string DiskFullExceptionRegex = @"(not\senough\sspace|disk)";

	private bool m_needProgress;
	/// <summary>
	/// Index into m_compressedFilePaths of the first archive not yet fully extracted. It only
	/// grows, so DecompressBundles skips archives already done in an earlier pass.
	/// </summary>
	private int m_decompressedCount;
	/// <summary>
	/// Progress for decompression counts compressed-size bytes: the total comes from build-state
	/// sizes, and the done count grows by entry CompressedSize.
	/// </summary>
	private long m_totalDecompressSize;
	private long m_decompressdSize;
	/// <summary>
	/// The streams are held in fields rather than locals so CheckCompressBundle can close any left
	/// open when a decompress coroutine was stopped partway.
	/// </summary>
	private FileStream m_bundleFileStream;
	private ZipInputStream m_zipInStream;
	private ZipEntry m_zipEntry;
	private FileStream m_fileWriterStream;
	/// <summary>
	/// File names in "name.suffix" form queued for download, kept free of duplicates by
	/// AddNewDownloadBundle. PatchDownload handles only finished files that appear here.
	/// </summary>
	private List<string> m_newDownloadBundles;
	private List<string> m_compressedFilePaths;
	/// <summary>
	/// Used as a first-in, first-out queue: AddPatchError appends and GetPatchError removes from
	/// the front.
	/// </summary>
	private List<KeyValuePair<ERROR_CODE, string>> m_patchErrors;
	/// <summary>
	/// Names matched against zip entry file names in DecompressBundles; a matching entry is skipped
	/// instead of extracted.
	/// </summary>
	private HashSet<string> m_passPatchBundles;
	private float m_totalDownloadProgressValue;
	private float m_eachDownloadProgressValue;
	private float m_decompressProgressValue;
	private string m_totalDownloadProgressText;
	private string m_eachDownloadProgressText;
	private string m_decompressProgressText;

	private DownloadManager m_downloadMgr;
	private PatchVersionManager m_patchVersionMgr;
	private LocalAssetsManager m_localAssetsMgr;

	#region Properties
	/// <summary>
	/// Read only once, in Awake, when the DownloadManager is built, so changes made after Awake
	/// have no effect on it.
	/// </summary>
	public long TimoutSecond = 20;

	public bool NeedProgress
	{
		get{ return m_needProgress; }
		private set{ m_needProgress = value; }
	}

	public bool HasPatchError
	{
		get{ return 0 < PatchErrorCount; }
	}

	public int PatchErrorCount
	{
		get
		{
			if(m_patchErrors == null)
				return 0;

			return m_patchErrors.Count;
		}
	}

	public float TotalDownloadProgressValue
	{
		get{ return m_totalDownloadProgressValue; }
	}

	public float EachDownloadProgressValue
	{
		get{ return m_eachDownloadProgressValue; }
	}

	public string TotalDownloadProgressText
	{
		get{ return m_totalDownloadProgressText; }
	}

	public string EachDownloadProgressText
	{
		get{ return m_eachDownloadProgressText; }
	}

	public string DecompressProgressText
	{
		get{ return m_decompressProgressText; }
	}
	#endregion

	#region Unity Event Methods
	/// <summary>
	/// Builds the managers and collections that every public coroutine relies on, so none of them
	/// may run before Awake.
	/// </summary>
	private void Awake()
	{
		m_downloadMgr = new DownloadManager(TimoutSecond);
		m_patchVersionMgr = new PatchVersionManager();
		m_localAssetsMgr = new LocalAssetsManager();

		m_newDownloadBundles = new List<string>();
		m_passPatchBundles = new HashSet<string>();
		m_compressedFilePaths = new List<string>();
		m_patchErrors = new List<KeyValuePair<ERROR_CODE, string>>();

		InitializeProgress();
	}
	#endregion

	#region Public Methods
	/// <summary>
	/// StopAllCoroutines also ends nested coroutines started on this component, including a
	/// decompress pass in progress. Any streams that pass had open stay in fields until the next
	/// CheckCompressBundle closes them.
	/// </summary>
	public void StopPatchProcess()
	{
		Debug.Log("[PatchSystem-StopPatchProcess] Stop all coroutines.");
		StopAllCoroutines();

		if(m_downloadMgr != null)
			m_downloadMgr.StopDownloadProcess();
	}

	/// <summary>
	/// prepareResult receives whether the download URL matches the running app version, whether
	/// anything is queued for download, and the total download size. When local storage and the
	/// version check are not both in use, the URL flag stays false and every root bundle and its
	/// children are queued.
	/// </summary>
	public IEnumerator PreparePatch(bool isSubmit, bool isQA, string[] bundleNameToUsePatch, Action<bool, bool, long> prepareResult)
	{
		bool correctDownloadURL = false;
		bool isNewPatch = true;

		// isSubmit takes priority over isQA. When both are false, the manager keeps its default
		// root URL.
		if(isSubmit)
		{
			m_downloadMgr.InitSubmitRootDownloadURL();
		}
		else if(isQA)
		{
			m_downloadMgr.InitQARootDownloadURL();
		}

		yield return StartCoroutine("InitializeDownload");

		// isNewPatch starts as true. If CheckVersion stops early because no matching patch version
		// exists, it never reports, and changed bundles are still checked here.
		if(m_downloadMgr.UseLoadedLocal && m_downloadMgr.UseVersionCheck)
		{
			yield return StartCoroutine(CheckVersion(
				(value) => { correctDownloadURL = value; }, 
				(value) => { isNewPatch = value; }
			));

			if(isNewPatch)
			{
				yield return StartCoroutine(PrepareBundleToUsePatch(bundleNameToUsePatch));

				yield return StartCoroutine("CheckDownloadBundles");
			}
			else
			{
				// No new patch: the checksum file is written and the local checksum data is
				// updated, and no bundle is queued.
				m_patchVersionMgr.SavePatchChecksum();

				m_patchVersionMgr.UpdateLocalPatchChecksum();
			}
		}
		else if(isNewPatch)
		{
			yield return StartCoroutine("MakeDownloadBundleList");
		}

		// Every download is queued before InitDownloadAssetFilesSize, so TotalCount and TotalSize
		// below cover the whole queue.
		for(int i = 0; i < m_newDownloadBundles.Count; ++i)
		{
			m_downloadMgr.StartDownload(m_newDownloadBundles[i]);
		}

		m_downloadMgr.InitDownloadAssetFilesSize();

		NeedProgress = (0 < m_downloadMgr.TotalCount) ? true : false;

		prepareResult(correctDownloadURL, NeedProgress, m_downloadMgr.TotalSize);
	}

	/// <summary>
	/// The patch fails if any queued bundle did not succeed or if the manager reports failure. A
	/// checksum save error is recorded as an error but does not flip the result passed to finished.
	/// </summary>
	public IEnumerator DownloadPatch(Action<bool> finished)
	{
		yield return StartCoroutine("PatchDownload");

		bool isCompletedPatch = true;
		if(!CheckValidDownload() || !m_downloadMgr.IsSucceed)
		{
			isCompletedPatch = false;

			Debug.Log("[PatchSystem-Start] Failed patch.");
		}
		else if(m_downloadMgr.UseLoadedLocal && m_downloadMgr.UseVersionCheck)
		{
			// The version is saved first and the checksum second. UpdateLocalPatchChecksum runs
			// even when saving the checksum threw.
			m_patchVersionMgr.SavePatchVersion();
			try
			{
				m_patchVersionMgr.SavePatchChecksum();
			}
			catch(IOException exception)
			{
				Debug.LogError("[PatchSystem-DownloadPatch] SavePatchChecksum Call- IOException : " + exception.Message);

				AddPatchError(ERROR_CODE.IO_INVALID, exception.Message);
			}
			catch(Exception exception)
			{
				Debug.LogError("[PatchSystem-DownloadPatch] SavePatchChecksum Call- Exception : " + exception.Message);

				AddPatchError(ERROR_CODE.IO_INVALID, exception.Message);
			}

			m_patchVersionMgr.UpdateLocalPatchChecksum();
		}

		NeedProgress = false;

		finished(isCompletedPatch);

		yield break;
	}

	/// <summary>
	/// The result is judged by CheckCompleteDecompresse, not by errors. An archive that failed is
	/// never deleted, so it stays in the folder and the callback gets false.
	/// </summary>
	public IEnumerator DecompressPatch(Action<bool> compleleted)
	{
		yield return StartCoroutine("CheckCompressBundle");	

		NeedProgress = (0 < m_compressedFilePaths.Count) ? true : false;

		if(NeedProgress)
		{
			yield return StartCoroutine("DecompressBundles");

			NeedProgress = false;
		}

		compleleted(CheckCompleteDecompresse());
	}

	/// <summary>
	/// UseAssetPatch is switched on only after the asset and bundle tables are rebuilt.
	/// </summary>
	public IEnumerator PostPatch(Action<bool> compleleted)
	{
		yield return StartCoroutine("BuildPatchAssetsManage");
		AssetManager.Instance.UseAssetPatch = true;

		compleleted(true);
	}
	#endregion

	#region Patch Event Flow Methods
	/// <summary>
	/// With caching, this waits one frame at a time until the manager reports caching is ready.
	/// Otherwise it sets the local root path and passes it to AssetManager.
	/// </summary>
	private IEnumerator InitializeDownload()
	{
		yield return StartCoroutine(m_downloadMgr.DownloadDataFiles());

		if( m_downloadMgr.UseCache )
		{
			while( m_downloadMgr.CachingReadied == false )
				yield return null;
		}
		else
		{
			m_downloadMgr.InitRootLoadedPath();

			AssetManager.Instance.SetLocalPath(m_downloadMgr.LoadedPath);
		}		

		Debug.Log("[PatchSystem-PrepareDownload] Root Download URL : " + m_downloadMgr.DownloadURL);
		Debug.Log("[PatchSystem-PrepareDownload] Loaded Local URL : " + m_downloadMgr.LoadedPath);

		yield break;
	}

	/// <summary>
	/// Runs only when IP match data was loaded. It gets this device's external IP and, if a patch
	/// version is mapped to it, switches the root URL and downloads the data and version files
	/// again so later checks read the new ones.
	/// </summary>
	private IEnumerator CheckIP()
	{
		if(!m_patchVersionMgr.IsValidIPMatchData)
			yield break;

		string myExternalIP = string.Empty;
		Action<string> GetExternalIP = (string externalIP) =>
		{
			myExternalIP = externalIP;
		};

		AppControlFileParser appControlFileParser = new AppControlFileParser();
		yield return StartCoroutine(appControlFileParser.GetExternalIP(GetExternalIP));
		appControlFileParser = null;

		string patchVersionByIP = m_patchVersionMgr.FindIncludedPatchVersion(myExternalIP);
		if(!string.IsNullOrEmpty(patchVersionByIP))
		{
			m_downloadMgr.InitRootDownloadURL(patchVersionByIP);
			
			Debug.Log("[PatchSystem-CheckVersion] The new download url. : " + m_downloadMgr.DownloadURL);

			yield return StartCoroutine(m_downloadMgr.DownloadDataFiles());
			yield return StartCoroutine(m_downloadMgr.DownloadBMVersionFile(
				(value) => { m_patchVersionMgr.BMVersionData = value; },
				(value) => { m_patchVersionMgr.BMVersionMatchData = value; },
				(value) => { m_patchVersionMgr.BMIPMatchData = value; }
			));
		}
	}

	/// <summary>
	/// The version file is downloaded, then the IP override is applied, then the app version is
	/// checked. If the current root does not allow this app version, a patch version matching the
	/// app is looked up, the root switches to it, the files are fetched again and the check is
	/// repeated. isNewPatch is not reported when no matching version is found.
	/// </summary>
	private IEnumerator CheckVersion(
		Action<bool> correctDownloadURL,
		Action<bool> isNewPatch
	)
	{
		yield return StartCoroutine(m_downloadMgr.DownloadBMVersionFile(
			(value) => { m_patchVersionMgr.BMVersionData = value; },
			(value) => { m_patchVersionMgr.BMVersionMatchData = value; },
			(value) => { m_patchVersionMgr.BMIPMatchData = value; }
		));

		yield return StartCoroutine(CheckIP());

		if(m_patchVersionMgr.AllowPatchAccordingToAppVersion(Version.CurrentVersionNumber))
		{
			correctDownloadURL(true);
		}
		else
		{
			string patchVersion = m_patchVersionMgr.FindAccordingPatchVersion(Version.CurrentVersionNumber);
			if(string.IsNullOrEmpty(patchVersion))
			{
				Debug.LogError("[PatchSystem-CheckVersion] Not found according the current application version.");

				correctDownloadURL(false);
				yield break;
			}

			m_downloadMgr.InitRootDownloadURL(patchVersion);
			
			Debug.Log("[PatchSystem-CheckVersion] The new download url. : " + m_downloadMgr.DownloadURL);

			yield return StartCoroutine(m_downloadMgr.DownloadDataFiles());
			yield return StartCoroutine(m_downloadMgr.DownloadBMVersionFile(
				(value) => { m_patchVersionMgr.BMVersionData = value; },
				(value) => { m_patchVersionMgr.BMVersionMatchData = value; },
				(value) => { m_patchVersionMgr.BMIPMatchData = value; }
			));

			correctDownloadURL(m_patchVersionMgr.AllowPatchAccordingToAppVersion(Version.CurrentVersionNumber));
		}

		isNewPatch(m_patchVersionMgr.IsNewPatch());
	}

	/// <summary>
	/// Bundles that set within are skipped. An integration bundle is checked only when its own file
	/// is missing locally: each include and depend whose checksum matches goes into the pass set,
	/// and any mismatch marks the bundle new. If the file is already there, the bundle is not new.
	/// Texture and streaming bundles are checked by file checksum, and all other types by directory
	/// checksum.
	/// </summary>
	private IEnumerator CheckDownloadBundles()
	{
		bool isNew = false;
		string bundleFileName = string.Empty;

		foreach(BundleData bundleData in m_downloadMgr.BundleDatas)
		{
			if(!string.IsNullOrEmpty(bundleData.within))
			{
				Debug.Log("[PatchSystem-CheckDownloadBundles] " + bundleData.name + " fall within " + bundleData.within);
				continue;
			}

			isNew = false;
			bundleFileName = string.Empty;

			if(bundleData.bundleType.Equals(BundleType.IntegrationBundle))
			{
				bundleFileName = string.Format("{0}.{1}", bundleData.name, m_downloadMgr.GetBundleSuffix(bundleData.bundleType));

				// bundleFileName was built above for integration bundles, so the check at the end
				// reuses it. For other types it is built there, for example name "ui" with suffix
				// "bundle" gives "ui.bundle".
				if(!m_localAssetsMgr.IsValidFilePath(Path.Combine(m_downloadMgr.LoadedPath, bundleFileName)))
				{
					for(int i = 0; i < bundleData.includs.Count; ++i)
					{
						if(m_patchVersionMgr.CheckPatchChecksumInDirectory(m_downloadMgr.LoadedPath, Path.GetFileNameWithoutExtension(bundleData.includs[i])))
						{
							AddPassPatchBundle(bundleData.includs[i]);
						}
						else
						{
							isNew = true;
						}
					}

					for(int i = 0; i < bundleData.depends.Count; ++i)
					{
						if(m_patchVersionMgr.CheckPatchChecksumInDirectory(m_downloadMgr.LoadedPath, Path.GetFileNameWithoutExtension(bundleData.depends[i])))
						{
							AddPassPatchBundle(bundleData.depends[i]);
						}
						else
						{
							isNew = true;
						}
					}
				}
			}
			else
			{
				if(bundleData.bundleType.Equals(BundleType.TextureBundle) || bundleData.bundleType.Equals(BundleType.StreamingBundle))
				{
					isNew = !m_patchVersionMgr.CheckPatchChecksumInFile(bundleData.name);
				}
				else
				{
					isNew = !m_patchVersionMgr.CheckPatchChecksumInDirectory(m_downloadMgr.LoadedPath, bundleData.name);
				}
			}

			if(isNew)
			{
				if(string.IsNullOrEmpty(bundleFileName))
					bundleFileName = string.Format("{0}.{1}", bundleData.name, m_downloadMgr.GetBundleSuffix(bundleData.bundleType));

				AddNewDownloadBundle(bundleFileName);

				Debug.Log("[PatchSystem-CheckDownloadBundles] New download a file( Name : " + bundleData.name + " ) ");
			}
		}

		yield break;
	}

	/// <summary>
	/// Queues every bundle without a parent, then each of its children that has non-empty bundle
	/// data, each as "name.suffix". A child listed under several parents is queued only once.
	/// </summary>
	private IEnumerator MakeDownloadBundleList()
	{
		string childBundleName = string.Empty;
		BundleData childBundleData = null;

		foreach(BundleData bundleData in m_downloadMgr.BundleDatas)
		{
			if(!string.IsNullOrEmpty(bundleData.parent))
			{
				Debug.Log("[PatchSystem-MakeDownloadBundleList] " + bundleData.name + " is a child of " + bundleData.within);
				continue;
			}

			// Name + Suffix
			AddNewDownloadBundle(string.Format("{0}.{1}", bundleData.name, m_downloadMgr.GetBundleSuffix(bundleData.bundleType)));

			for(int i = 0; i < bundleData.children.Count; ++i)
			{
				childBundleName = bundleData.children[i];
				if(string.IsNullOrEmpty(childBundleName))
					continue;

				childBundleData = m_downloadMgr.GetBundleData(childBundleName);
				if(childBundleData == null)
					continue;

				// Name + Suffix
				AddNewDownloadBundle(string.Format("{0}.{1}", childBundleName, m_downloadMgr.GetBundleSuffix(childBundleData.bundleType)));
			}
		}

		yield break;
	}
	#endregion

	/// <summary>
	/// Registers the named bundles in AssetManager before patching. Each bundle is keyed by its
	/// local checksum file name, and each include gets an asset entry. Entries with no extension
	/// are treated as folders: each depend that lies in such a folder and has an extension is
	/// mapped to the bundle.
	/// </summary>
	private IEnumerator PrepareBundleToUsePatch(string[] prepareBundleNames)
	{
		if(!m_downloadMgr.IsValidBundleDatas || !m_downloadMgr.IsValidBundleStates)
		{
			Debug.LogWarning("[PatchSystem-PrepareBundleToUsePatch] The BundleDatas are empty.");
			yield break;
		}

		string bundleName = string.Empty;
		string bundleFileName = string.Empty;
		BundleData bundleData = null;
		BundleBuildState bundleBuildState = null;

		for(int i = 0; i < prepareBundleNames.Length; ++i)
		{
			if(string.IsNullOrEmpty(prepareBundleNames[i]))
			{
				Debug.Log("[PatchSystem-PrepareBundleToUsePatch] Bundle Namse is invalid.");
				continue;
			}
				
			bundleName = prepareBundleNames[i];
			bundleFileName = m_patchVersionMgr.GetLocalChecksum(bundleName);
			bundleBuildState = m_downloadMgr.GetBundleBuildState(bundleName);
			if(bundleBuildState != null)
			{
				AssetManager.Instance.AddBundleInfo(bundleFileName, bundleBuildState.compressed, bundleBuildState.encrypt);
			}

			bundleData = m_downloadMgr.GetBundleData(bundleName);
			if(bundleData != null)
			{
				for(int j = 0; j < bundleData.includs.Count; ++j)
				{
					if(Path.HasExtension(bundleData.includs[j]))
					{
						AssetManager.Instance.AddAssetInfo(bundleData.includs[j], bundleFileName);
					}
					else if(bundleData.depends != null)
					{
						for(int k = 0; k < bundleData.depends.Count; ++k)
						{
							if(m_downloadMgr.IsIncludedAssetInFolder(bundleData.includs[j], bundleData.depends[k]))
							{
								if(Path.HasExtension(bundleData.depends[k]))
								{
									AssetManager.Instance.AddAssetInfo(bundleData.depends[k], bundleFileName);
								}
							}
						}
						// One frame is yielded per folder-type include, spreading the scan over
						// frames.
						yield return null;
					}
				}
			}
		}
	}

	/// <summary>
	/// Loops until the manager is finished. Each pass turns download failures into NET_INVALID
	/// errors, and then saves or registers each finished file that is in the download queue.
	/// </summary>
	private IEnumerator PatchDownload()
	{
		string fileName = string.Empty;
		List<string> succeedPatchFiles = null;
		List<string> failedErrors = null;
		WWW www = null;

		while(!m_downloadMgr.IsFinished)
		{
			m_downloadMgr.DownloadPatchFiles(out succeedPatchFiles, out failedErrors);

			for(int i = 0; i < failedErrors.Count; ++i)
			{
				AddPatchError(ERROR_CODE.NET_INVALID, failedErrors[i]);
			}

			for(int i = 0; i < succeedPatchFiles.Count; ++i)
			{
				if(string.IsNullOrEmpty(succeedPatchFiles[i]))
					continue;

				fileName = succeedPatchFiles[i];

				if(!m_newDownloadBundles.Contains(fileName))
					continue;

				www = m_downloadMgr.GetWWW(fileName);
				if(www != null)
				{
					// With local storage, the bytes are written to LoadedPath/fileName, and a save
					// error is recorded without stopping the loop. Otherwise the bundle goes into
					// AssetManager directly.
					if(m_downloadMgr.UseLoadedLocal)
					{
						try
						{
							m_localAssetsMgr.SaveBinaryData(m_downloadMgr.LoadedPath + "/" + fileName, www.bytes);
						}
						catch(IOException exception)
						{
							Debug.LogError("[PatchSystem-PatchDownload] SaveBinaryDataToLocal Call- IOException : " + exception.Message);

							AddPatchError(ERROR_CODE.IO_INVALID, exception.Message);
						}
						catch(Exception exception)
						{
							Debug.LogError("[PatchSystem-PatchDownload] SaveBinaryDataToLocal Call- Exception : " + exception.Message);

							AddPatchError(ERROR_CODE.IO_INVALID, exception.Message);
						}
					}
					else
					{
						AssetManager.Instance.AddAssetBundle(fileName, www.assetBundle);
					}

					// The WWW is released in both branches once its data has been consumed.
					m_downloadMgr.DisposeWWW(fileName);
				}
			}

			// Progress is read one frame after polling. Processing progress is refreshed only
			// after the end of the next frame.
			yield return null;

			SetTotalDownloadProgress(m_downloadMgr.CurrentProgressValue, m_downloadMgr.SucceedCount, m_downloadMgr.TotalCount);
			SetEachDownloadProgress(m_downloadMgr.CurProcessingProgressValue);

			yield return new WaitForEndOfFrame();

			m_downloadMgr.RefreshProcessingProgress();
		}
	}

	/// <summary>
	/// Unlike PrepareBundleToUsePatch, this clears both tables and rebuilds them from every bundle,
	/// using the same include and folder rules and the checksum file names that are current after
	/// the patch.
	/// </summary>
	private IEnumerator BuildPatchAssetsManage()
	{
		if(!m_downloadMgr.IsValidBundleDatas || !m_downloadMgr.IsValidBundleStates)
		{
			Debug.LogWarning("[PatchSystem-BuildPatchAssetsManage] The BundleDatas are empty.");
			yield break;
		}

		AssetManager.Instance.RemoveAllAssetInfo();
		AssetManager.Instance.RemoveAllBundleInfo();

		string fileName = string.Empty;
		BundleBuildState bundleBuildState = null;

		foreach(BundleData bundleData in m_downloadMgr.BundleDatas)
		{
			fileName = m_patchVersionMgr.GetLocalChecksum(bundleData.name);

			bundleBuildState = m_downloadMgr.GetBundleBuildState(bundleData.name);
			if(bundleBuildState != null)
			{
				AssetManager.Instance.AddBundleInfo(fileName, bundleBuildState.compressed, bundleBuildState.encrypt);
			}

			for(int i = 0; i < bundleData.includs.Count; ++i)
			{
				if(Path.HasExtension(bundleData.includs[i]))
				{
					AssetManager.Instance.AddAssetInfo(bundleData.includs[i], fileName);
				}
				else if(bundleData.depends != null)
				{
					for(int j = 0; j < bundleData.depends.Count; ++j)
					{
						if(m_downloadMgr.IsIncludedAssetInFolder(bundleData.includs[i], bundleData.depends[j]))
						{
							if(Path.HasExtension(bundleData.depends[j]))
							{
								AssetManager.Instance.AddAssetInfo(bundleData.depends[j], fileName);
							}
						}
					}

					yield return null;
				}
			}
		}
	}

	/// <summary>
	/// Collects the compressed files for each suffix without duplicates and sums their expected
	/// sizes from the build state. It then sets the progress start point and closes any streams a
	/// stopped pass left open.
	/// </summary>
	private IEnumerator CheckCompressBundle()
	{
		if(!m_downloadMgr.UseLoadedLocal)
		{
			Debug.Log("[PatchSystem-CheckCompressBundle] Not use loaded local.");
			yield break;
		}

		string[] suffix = m_downloadMgr.GetCompressBundleSuffix();
		if(suffix == null || suffix.Length <= 0)
		{
			Debug.Log("[PatchSystem-CheckCompressBundle] Not found suffix of Compress Bundle.");
			yield break;
		}

		long totalDecompressSize = 0;
		for(int i = 0; i < suffix.Length; ++i)
		{
			string[] filePaths = m_localAssetsMgr.GetBundlePathsInDirectory(m_downloadMgr.LoadedPath, suffix[i]);
			if(filePaths == null || filePaths.Length <= 0)
				continue;

			for(int j = 0; j < filePaths.Length; ++j)
			{
				if(!m_compressedFilePaths.Contains(filePaths[j]))
				{
					m_compressedFilePaths.Add(filePaths[j]);
				}

				totalDecompressSize += m_downloadMgr.GetBundleBuildStateSize(Path.GetFileNameWithoutExtension(filePaths[j]));
			}
		}

		// A total from an earlier pass means this is a resume. For example, an old total of 1000
		// with 300 left gives 700 done, which is 70%. The value is clamped at 0 if more remains
		// than the old total.
		if(0 < m_totalDecompressSize)
		{
			// If the value is smaller than 0 because things patch version same when is repeated.
			m_decompressdSize = m_totalDecompressSize - totalDecompressSize;
			m_decompressdSize = (m_decompressdSize < 0) ? 0 : m_decompressdSize;
		}
		else
		{
			m_totalDecompressSize = totalDecompressSize;
			m_decompressdSize = 0;
		}

		SetDecompressProgress((float)m_decompressdSize / (float)m_totalDecompressSize);

		if(m_bundleFileStream != null)
		{
			m_bundleFileStream.Close();
			m_bundleFileStream = null;
		}

		if(m_zipInStream != null)
		{
			m_zipInStream.Close();
			m_zipInStream = null;
		}

		if(m_fileWriterStream != null)
		{
			m_fileWriterStream.Close();
			m_fileWriterStream = null;
		}

		m_zipEntry = null;

		yield break;
	}

	/// <summary>
	/// Extracts each archive from m_decompressedCount onward, reading every entry in chunks and
	/// yielding a frame after each chunk and each entry. Any error records a patch error, closes
	/// the streams and ends the whole pass. The failed archive is not deleted and the count is not
	/// advanced, so the next pass starts again at that archive.
	/// </summary>
	private IEnumerator DecompressBundles()
	{
		string zipEntryName = string.Empty;
		string fileName = string.Empty;
		string entryPath = string.Empty;

		for(int i = m_decompressedCount; i < m_compressedFilePaths.Count; ++i)
		{
			m_bundleFileStream = File.OpenRead(m_compressedFilePaths[i]);

			if(m_bundleFileStream == null)
			{
				Debug.LogError("[PatchSystem-DecompressBundles] The compress file path invalid");
				AddPatchError(ERROR_CODE.IO_INVALID, "The compress file path invalid. : " + m_compressedFilePaths[i]);
				yield break;
			}

			m_zipInStream = new ZipInputStream(m_bundleFileStream);
			if(m_zipInStream == null)
			{
				Debug.LogError("[PatchSystem-DecompressBundles] Maybe ICSharpCode.SharpZipLib.dll error");
				AddPatchError(ERROR_CODE.DECOMPRESS_INVALID, "Maybe ICSharpCode.SharpZipLib.dll error.");
				yield break;
			}

			int dataSize = 0;	
			// 0x200000 bytes (2 MiB) is the read buffer size for each chunk.
			byte[] datas = new byte[0x200000];

			while((m_zipEntry = m_zipInStream.GetNextEntry()) != null)
			{
				Debug.Log("[PatchSystem-DecompressBundles] Compress File : " + m_zipEntry.Name);

				zipEntryName = Path.GetFileName(m_zipEntry.Name);

				// An entry in the pass set is not extracted, but its compressed size still counts
				// toward progress.
				if(m_passPatchBundles.Contains(zipEntryName))
				{
					Debug.Log("[PatchSystem-DecompressBundles] The \"" + zipEntryName + "\" bundle isn't need decompress.");
					m_decompressdSize += m_zipEntry.CompressedSize;
					SetDecompressProgress((float)m_decompressdSize / (float)m_totalDecompressSize);

					continue;
				}

				fileName = Path.GetFileNameWithoutExtension(zipEntryName);

				// The file named by the old local checksum is deleted first. The entry is then
				// written under its new checksum name when one is known, or under the entry's own
				// name otherwise.
				m_localAssetsMgr.DeleteFile(m_downloadMgr.LoadedPath, m_patchVersionMgr.GetLocalChecksum(fileName));

				if(m_patchVersionMgr.HasChecksum(fileName))
				{
					entryPath = Path.Combine(m_downloadMgr.LoadedPath, m_patchVersionMgr.GetNewChecksum(fileName));
				}
				else
				{
					entryPath = Path.Combine(m_downloadMgr.LoadedPath, zipEntryName);
				}

				try
				{
					m_fileWriterStream = File.Create(entryPath);
				}
				catch(Exception exception)
				{
					AddPatchError(ERROR_CODE.IO_INVALID, exception.Message);

					m_zipInStream.Close();
					m_bundleFileStream.Close();
					yield break;
				}

				if(m_fileWriterStream == null)
				{
					AddPatchError(ERROR_CODE.DECOMPRESS_INVALID, "Not create file stream.");

					m_zipInStream.Close();
					m_bundleFileStream.Close();
					yield break;
				}

				while(true)
				{
					try
					{
						if((dataSize = m_zipInStream.Read(datas, 0, datas.Length)) <= 0)
							break;

						m_fileWriterStream.Write(datas, 0, dataSize);

						// Compressed bytes are prorated by the share of uncompressed bytes read.
						// For example, CompressedSize 400, Size 1000 and a 500-byte chunk add 200.
						m_decompressdSize += (m_zipEntry.CompressedSize * dataSize) / m_zipEntry.Size;
						SetDecompressProgress((float)m_decompressdSize / (float)m_totalDecompressSize);
					}
					catch(ZipException exception)
					{
						// Both catch blocks release the same streams, so a failing entry never
						// leaves its output file open.
						AddPatchError(ERROR_CODE.DECOMPRESS_INVALID, exception.Message);

						m_fileWriterStream.Close();
						m_fileWriterStream = null;
						m_zipInStream.Close();
						m_bundleFileStream.Close();

						yield break;
					}
					catch(Exception exception)
					{
						AddPatchError(ERROR_CODE.DECOMPRESS_INVALID, exception.Message);

						m_fileWriterStream.Close();
						m_fileWriterStream = null;
						m_zipInStream.Close();
						m_bundleFileStream.Close();

						yield break;
					}

					yield return null;
				}

				m_fileWriterStream.Close();
				m_fileWriterStream = null;

				// The extracted name, without its extension, is added to the pass set.
				if(!m_passPatchBundles.Contains(fileName))
				{
					m_passPatchBundles.Add(fileName);
				}

				yield return null;
			}

			datas = null;
			m_zipInStream.Close();
			m_bundleFileStream.Close();

			// Delete complete decompress.
			m_localAssetsMgr.DeleteFile(m_compressedFilePaths[i]);

			// The archive is deleted only after all its entries are written, and only then is the
			// count advanced.
			++m_decompressedCount;

			yield return null;
		}
	}
		
	/// <summary>
	/// Returns false at the first queued file the manager does not report as downloaded.
	/// </summary>
	private bool CheckValidDownload()
	{
		for(int i = 0; i < m_newDownloadBundles.Count; ++i)
		{
			if(!m_downloadMgr.IsSucceedDownload(m_newDownloadBundles[i]))
			{
				Debug.Log("[PatchSystem-DownloadAssets] Failed download file ( File name : " + m_newDownloadBundles[i] + " ) ");
				return false;
			}
		}

		Debug.Log("[PatchSystem-CheckValidDownload] Completed download assets");
		return true;
	}

	/// <summary>
	/// Returns true when no compressed suffix is configured or when no file with any of those
	/// suffixes is left in the local folder.
	/// </summary>
	private bool CheckCompleteDecompresse()
	{
		string[] suffix = m_downloadMgr.GetCompressBundleSuffix();
		if(suffix == null || suffix.Length <= 0)
			return true;
		

		// if true then complete decompress
		bool isSucceed = true;
		for(int i = 0; i < suffix.Length; ++i)
		{
			isSucceed &= !m_localAssetsMgr.HasBundlesInDirectory(m_downloadMgr.LoadedPath, suffix[i]);
		}

		return isSucceed;
	}

	/// <summary>
	/// Removes and returns the oldest error. It returns false with INVALID and a null message when
	/// the queue is empty.
	/// </summary>
	public bool GetPatchError(out ERROR_CODE code, out string message)
	{
		if(m_patchErrors == null || m_patchErrors.Count <= 0)
		{
			code = ERROR_CODE.INVALID;
			message = null;
			return false;
		}

		code = m_patchErrors[0].Key;
		message = m_patchErrors[0].Value;

		m_patchErrors.RemoveAt(0);

		return true;
	}

	public void ClearPatchErrors()
	{
		if(m_patchErrors != null)
			m_patchErrors.Clear();
	}

	/// <summary>
	/// Refines a generic code by matching its message. For example, a NET_INVALID message
	/// containing "SocketException" becomes NET_DOWNLOAD_FAIL, and an IO_INVALID message containing
	/// "disk" becomes IO_DISK_FULL. Any other message keeps the code it was passed.
	/// </summary>
	private void AddPatchError(ERROR_CODE code, string message)
	{
		switch(code)
		{
			case ERROR_CODE.NET_INVALID:
				if(WWWResponse.IsFail(message) || Regex.IsMatch(message, NetworkExceptionRegex, RegexOptions.IgnoreCase))
				{
					m_patchErrors.Add(new KeyValuePair<ERROR_CODE, string>(ERROR_CODE.NET_DOWNLOAD_FAIL, message));
				}
				else if(Regex.IsMatch(message, NotOpenFileRegex, RegexOptions.IgnoreCase))
				{
					m_patchErrors.Add(new KeyValuePair<ERROR_CODE, string>(ERROR_CODE.NET_NOT_OPEN_FILE, message));
				}
				else
				{
					m_patchErrors.Add(new KeyValuePair<ERROR_CODE, string>(code, message));
				}
				break;

			case ERROR_CODE.IO_INVALID:
				if(Regex.IsMatch(message, DiskFullExceptionRegex, RegexOptions.IgnoreCase))
				{
					m_patchErrors.Add(new KeyValuePair<ERROR_CODE, string>(ERROR_CODE.IO_DISK_FULL, message));
				}
				else
				{
					m_patchErrors.Add(new KeyValuePair<ERROR_CODE, string>(code, message));
				}
				break;

			case ERROR_CODE.DECOMPRESS_INVALID:
				m_patchErrors.Add(new KeyValuePair<ERROR_CODE, string>(code, message));
				break;

			default:
				m_patchErrors.Add(new KeyValuePair<ERROR_CODE, string>(code, message));
				break;
		}
	}

	private void InitializeProgress()
	{
		SetTotalDownloadProgress(0f, 0, 0);
		SetEachDownloadProgress(0f);
	}

	/// <summary>
	/// The value is capped at 1 but not floored. The text shows counts, for example 3 of 10 files
	/// shows "3/10".
	/// </summary>
	private void SetTotalDownloadProgress(float value, long succeedCount, long totalCount)
	{
		value = Mathf.Min(value, 1f);
		m_totalDownloadProgressValue = value;
		m_totalDownloadProgressText = string.Format("{0}/{1}", succeedCount, totalCount);
	}

	/// <summary>
	/// The text has at most one decimal, for example 0.456 gives "45.6%".
	/// </summary>
	private void SetEachDownloadProgress(float value)
	{
		value = Mathf.Min(value, 1f);
		m_eachDownloadProgressValue = value;
		m_eachDownloadProgressText = string.Format("{0:0.#}%", (value * 100f));
	}		

	/// <summary>
	/// Capped at 1 like the download values, and formatted the same way.
	/// </summary>
	private void SetDecompressProgress(float value)
	{
		value = Mathf.Min(value, 1f);
		m_decompressProgressValue = value;
		m_decompressProgressText = string.Format("{0:0.#}%", (value * 100f));
	}

	private void AddPassPatchBundle(string bundleFileName)
	{
		if(m_passPatchBundles.Contains(bundleFileName))
			return;

		m_passPatchBundles.Add(bundleFileName);
	}

	/// <summary>
	/// Keeps the download queue free of duplicates, so a bundle reached both as a root and as a
	/// child is queued once.
	/// </summary>
	private void AddNewDownloadBundle(string bundleFileName)
	{
		if(m_newDownloadBundles.Contains(bundleFileName))
			return;

		m_newDownloadBundles.Add(bundleFileName);
	}
}
