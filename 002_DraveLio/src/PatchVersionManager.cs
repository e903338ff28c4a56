/*
 * Decides whether a patch is needed and which bundles are already current, by comparing server
 * version data with what the device kept from earlier patches. The caller hands in the server
 * objects through the write-only properties. The constructor reads the local checksum map from a
 * JSON file in persistent storage, and PlayerPrefs keeps the last applied patch version.
 * IsNewPatch, the app-version checks and the checksum checks read this state. After a patch,
 * SavePatchVersion, SavePatchChecksum and UpdateLocalPatchChecksum record the server state as the
 * new local state, and Finish empties and drops all of it.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;

public class PatchVersionManager
{
	private const string PATCH_VERSION_KEY = "PatchVersion";
	private const string PATCH_CHECKSUM_FILE = "vercheck.txt";

	private BMVersion m_bmVersion = null;
	private BMVersionMatchData m_bmVersionMatchData = null;
	private BMIPMatchData m_bmIPMatchData = null;
    /// <summary>
    /// Bundle name to checksum as last saved on this device; null when the file is absent or its
    /// JSON is not an object.
    /// </summary>
    private Dictionary<string, string> m_localPatchChecksum = null;
    private string m_patchChecksumFilePath = string.Empty;

    /// <summary>
    /// Yields the stored version, or 0 when the key is absent or its text is not a long. IsNewPatch
    /// instead treats those cases as needing a patch.
    /// </summary>
    public static long PatchVersion
    {
        get
        {
            if (false == PlayerPrefs.HasKey(PATCH_VERSION_KEY))
            {
                return 0;
            }

            long version = 0;
            if (true == long.TryParse(PlayerPrefs.GetString(PATCH_VERSION_KEY), out version))
            {
                return version;
            }
            return 0;
        }
    }

    public BMVersion BMVersionData { set { m_bmVersion = value; } }
    public BMVersionMatchData BMVersionMatchData { set { m_bmVersionMatchData = value; } }
    public BMIPMatchData BMIPMatchData { set { m_bmIPMatchData = value; } }
    public bool IsValidIPMatchData
    {
        get
        {
            return (m_bmIPMatchData != null && m_bmIPMatchData.ipMatchDict != null && 0 < m_bmIPMatchData.ipMatchDict.Count);
        }
    }
    public bool HasPatchChecksum
	{
		get
		{
			return (m_bmVersion != null && m_bmVersion.checksumDict != null && 0 < m_bmVersion.checksumDict.Count);
		}
	}

	/// <summary>
	/// The checksum path must be set before LoadPatchChecksum, which reads it.
	/// </summary>
	public PatchVersionManager()
	{
        m_patchChecksumFilePath = Application.persistentDataPath + "/" + PATCH_CHECKSUM_FILE;
		m_bmVersion = null;
		m_bmVersionMatchData = null;
        m_bmIPMatchData = null;
        m_localPatchChecksum = null;
        LoadPatchChecksum();
	}

	/// <summary>
	/// The finalizer calls Finish as well; the null checks there make repeated calls harmless.
	/// </summary>
	~PatchVersionManager()
	{
		Finish();
	}

	/// <summary>
	/// Clears the dictionaries inside the data objects it was given, not just its own references,
	/// so any other holder of those objects sees them emptied.
	/// </summary>
	public void Finish()
	{
		if (null != m_bmVersion)
		{
			if (null != m_bmVersion.checksumDict)
			{
				m_bmVersion.checksumDict.Clear();
				m_bmVersion.checksumDict = null;
			}
		}
		m_bmVersion = null;

		if (null != m_bmVersionMatchData)
		{
			if (null != m_bmVersionMatchData.versionMatchDict)
			{
				m_bmVersionMatchData.versionMatchDict.Clear();
				m_bmVersionMatchData.versionMatchDict = null;
			}
		}
		m_bmVersionMatchData = null;

        if (null != m_bmIPMatchData)
        {
            if (null != m_bmIPMatchData.ipMatchDict)
            {
                m_bmIPMatchData.ipMatchDict.Clear();
                m_bmIPMatchData.ipMatchDict = null;
            }
        }
        m_bmIPMatchData = null;

        if (null != m_localPatchChecksum)
		{
			m_localPatchChecksum.Clear();
			m_localPatchChecksum = null;
		}
	}

	/// <summary>
	/// Missing server data, a missing stored version or an unparsable one all count as a new patch.
	/// Otherwise only a strictly larger server version does: stored "12" against 13 is new, against
	/// 12 it is not.
	/// </summary>
	public bool IsNewPatch()
	{
		if (null == m_bmVersion)
		{
			Debug.Log("[PatchVersionManager-IsNewPatch] The BMVersion Data is null. Need a new patch.");
			return true;
		}

		if (false == PlayerPrefs.HasKey(PATCH_VERSION_KEY))
		{
			Debug.Log("[PatchVersionManager-IsNewPath] Not has a patch version. Need a new patch.");
			return true;
		}

		long lastPatchVersion = -1;
		if (false == long.TryParse(PlayerPrefs.GetString(PATCH_VERSION_KEY), out lastPatchVersion))
		{
			Debug.Log("[PatchVersionManager-IsNewPath] Last patch version error. Need a new patch.");
			return true;
		}
		Debug.Log("[PatchVersionManager-IsNewPath] Last Patch Version( " + lastPatchVersion + " ) < New Patch Version( " + m_bmVersion.version + " ) : " + (lastPatchVersion < m_bmVersion.version));
		return (lastPatchVersion < m_bmVersion.version);
	}

    public bool AllowPatchAccordingToAppVersion(int curAppVersion)
    {
        // Expects "major.minor.patch". Fewer than three dot-separated parts throws
        // IndexOutOfRangeException, and a non-numeric part throws FormatException.
        Func<string, int> convertStringToVersion = (version) =>
        {
            string[] sArray = version.Split('.');
            int major = Convert.ToInt32(sArray[0]);
            int minor = Convert.ToInt32(sArray[1]);
            int patch = Convert.ToInt32(sArray[2]);
            return Version.ConvertToVersion(major, minor, patch);
        };

        if (null == m_bmVersion)
        {
            Debug.Log("[PatchVersionManager-AllowPatchAccordingToAppVersion] The BMVersion Data is null. Need a new patch.");
            return true;
        }

        if(false == m_bmVersion.useAppVersionCheck)
        {
            Debug.Log("[PatchVersionManager-AllowPatchAccordingToAppVersion] Not use the Application Version check. Unconditional allow the patch.");
            return true;
        }

        // 當前 App 最小版本
        int lowerAppVersion = convertStringToVersion(m_bmVersion.appVerLower);
        int upperAppVersion = convertStringToVersion(m_bmVersion.appVerUpper);
        
        // Both bounds are inclusive, so an app exactly at appVerLower or appVerUpper is allowed.
        return (lowerAppVersion <= curAppVersion && 
                curAppVersion <= upperAppVersion);
    }

    public string FindAccordingPatchVersion(int curAppVersion)
    {
        Func<string, int> convertStringToVersion = (version) =>
        {
            string[] sArray = version.Split('.');
            int major = Convert.ToInt32(sArray[0]);
            int minor = Convert.ToInt32(sArray[1]);
            int patch = Convert.ToInt32(sArray[2]);
            return Version.ConvertToVersion(major, minor, patch);
        };

        if (null == m_bmVersionMatchData)
		{
			return string.Empty;
		}

		int lowerAppVersion = 0;
		int upperAppVersion = 0;
		// Returns the first key whose inclusive Lower/Upper range holds the app version;
		// overlapping ranges resolve in dictionary enumeration order.
		foreach (string key in m_bmVersionMatchData.versionMatchDict.Keys)
		{
            lowerAppVersion = convertStringToVersion(m_bmVersionMatchData.versionMatchDict[key].LowerVersion);
			upperAppVersion = convertStringToVersion(m_bmVersionMatchData.versionMatchDict[key].UpperVersion);
			if(lowerAppVersion <= curAppVersion && curAppVersion <= upperAppVersion)
			{
				return key;
			}
		}
		return string.Empty;
    }

    public bool CheckPatchChecksum(string directoryPath, string bundleName)
	{
		// The non-short-circuit & runs both checks every time. The bundle counts as current only
		// if the local record matches and the file named by the server checksum exists.
		return (CheckPatchChecksumInFile(bundleName) & CheckPatchChecksumInDirectory(directoryPath, bundleName));
	}

    public bool CheckPatchChecksumInFile(string bundleName)
	{
		if (false == HasPatchChecksum)
		{
			Debug.Log("[PatchVersionManager-CheckPatchChecksumInFile] The BMVersion Data is null. Need patch all files.");
			return false;
		}

		// A bundle missing from either the local map or the server map counts as a mismatch.
		if(null != m_localPatchChecksum && m_localPatchChecksum.ContainsKey(bundleName) && HasChecksum(bundleName))
		{
			return string.Equals(m_bmVersion.checksumDict[bundleName], m_localPatchChecksum[bundleName]);
		}
		return false;
	}

	public bool CheckPatchChecksumInDirectory(string directoryPath, string bundleName)
	{
		if(false == HasPatchChecksum)
		{
			Debug.Log("[PatchVersionManager-CheckPatchChecksumInDirectory] The BMVersion Data is null. Need patch all files.");
			return false;
		}

        if (HasChecksum(bundleName))
		{
			// The server checksum doubles as the file name, so this only tests that a file with
			// that name exists in directoryPath.
			return File.Exists(Path.Combine(directoryPath, m_bmVersion.checksumDict[bundleName]));
		}
		return false;
	}

	/// <summary>
	/// Fills equalChecksumBundles with server bundles considered current, and returns true only
	/// when they cover all of them. The set is created first, so callers get an empty set even on
	/// the early false returns.
	/// </summary>
	public bool CheckAllPatchChecksum(string directoryPath, out HashSet<string> equalChecksumBundles)
	{
		equalChecksumBundles = new HashSet<string>();

		if (false == HasPatchChecksum)
		{
			Debug.Log("[PatchVersionManager-CheckAllPatchChecksum] The BMVersion Data is null. Need patch all files.");
			return false;
		}

		if (null == m_localPatchChecksum || m_localPatchChecksum.Count <= 0)
		{
			Debug.Log("[PatchVersionManager-CheckAllPatchChecksum] The local patch checksum file is empty.");
			return false;
		}

		bool result;
		foreach (string bundleName in m_bmVersion.checksumDict.Keys)
		{
			result = File.Exists(Path.Combine(directoryPath, m_bmVersion.checksumDict[bundleName]));
			// Either test suffices here: the file named by the server checksum exists, or the
			// local record matches. CheckPatchChecksum instead needs both.
			result |= m_localPatchChecksum.ContainsKey(bundleName) && string.Equals(m_bmVersion.checksumDict[bundleName], m_localPatchChecksum[bundleName]);
			if(result && false == equalChecksumBundles.Contains(bundleName))
			{
				equalChecksumBundles.Add(bundleName);
			}
		}
		return (equalChecksumBundles.Count == m_bmVersion.checksumDict.Count);
	}

	public bool CheckAllPatchChecksumInFile(out HashSet<string> equalChecksumBundles)
	{
		equalChecksumBundles = new HashSet<string>();

		if (false == HasPatchChecksum)
		{
			Debug.Log("[PatchVersionManager-CheckAllPatchChecksumInFile] The BMVersion Data is null. Need patch all files.");
			return false;
		}

		if (null == m_localPatchChecksum || m_localPatchChecksum.Count <= 0)
		{
			Debug.Log("[PatchVersionManager-CheckAllPatchChecksumInFile] The local patch checksum file is empty.");
			return false;
		}

		foreach (string bundleName in m_bmVersion.checksumDict.Keys)
		{
			// Only bundles present locally with an equal checksum are collected; missing or
			// differing ones are skipped and leave the final count short.
			if (false == m_localPatchChecksum.ContainsKey(bundleName))
			{
				continue;
			} 
			else if (false != string.Equals(m_bmVersion.checksumDict[bundleName], m_localPatchChecksum[bundleName]))
			{
				if (false == equalChecksumBundles.Contains(bundleName))
				{
					equalChecksumBundles.Add(bundleName);
				}
			}
			else
			{
				continue;
			}
		}
		return (equalChecksumBundles.Count == m_bmVersion.checksumDict.Count);
	}

	/// <summary>
	/// Checks only file presence and never reads the local checksum map, so it works before any
	/// checksum file has been saved.
	/// </summary>
	public bool CheckAllPatchChecksumInDirectory(string directoryPath, 
												 out HashSet<string> equalChecksumBundles)
	{
		equalChecksumBundles = new HashSet<string>();

		if (false == HasPatchChecksum)
		{
			Debug.Log("[PatchVersionManager-CheckAllPatchChecksumInDirectory] The BMVersion Data is null. Need patch all files.");
			return false;
		}

		foreach (string bundleName in m_bmVersion.checksumDict.Keys)
		{
            if (File.Exists(Path.Combine(directoryPath, m_bmVersion.checksumDict[bundleName])))
            {
				equalChecksumBundles.Add(bundleName);
            }
		}
		return (equalChecksumBundles.Count == m_bmVersion.checksumDict.Count);
	}

	public bool HasChecksum(string bundleName)
	{
		return (null != m_bmVersion && null != m_bmVersion.checksumDict && m_bmVersion.checksumDict.ContainsKey(bundleName));
	}

	/// <summary>
	/// Falls back to the bundle name itself when the server has no entry, so the result can still
	/// serve as a name. GetLocalChecksum does the same for the local map.
	/// </summary>
	public string GetNewChecksum(string bundleName)
	{
		if(false == HasChecksum(bundleName))
		{
			return bundleName;
		}
		return m_bmVersion.checksumDict[bundleName];
	}

	public string GetLocalChecksum(string bundleName)
	{
		if(null != m_localPatchChecksum && m_localPatchChecksum.ContainsKey(bundleName))
		{
			return m_localPatchChecksum[bundleName];
		}
		return bundleName;
	}

	public void SavePatchVersion()
	{
		if(null == m_bmVersion)
		{
			Debug.Log("[PatchVersionManager-SavePatchVersion] The BMVersion Data is null");
			return;
		}
		// Stored as text because PatchVersion and IsNewPatch parse it back with long.TryParse.
		PlayerPrefs.SetString(PATCH_VERSION_KEY, Convert.ToString(m_bmVersion.version));
	}

	/// <summary>
	/// Writes the server checksum map as JSON, and FileMode.Create replaces any earlier file.
	/// LoadPatchChecksum reads this file when a new instance is constructed. Throws IOException
	/// when no server data is set.
	/// </summary>
	public void SavePatchChecksum()
	{
		if (string.IsNullOrEmpty(m_patchChecksumFilePath) || null == m_bmVersion)
		{
			Debug.Log("[PatchVersionManager-SavePatchChecksum] The BMVersion Data is null");
			throw new IOException("Invalid file path.");
		}

		FileStream fileStream = new FileStream(m_patchChecksumFilePath, FileMode.Create, FileAccess.Write);
		if (null == fileStream)
		{
			Debug.Log("[PatchVersionManager-SavePatchChecksum] FileStream Instance is null");
			throw new IOException("FileStream is null.");
		}
		
		StreamWriter writer = new StreamWriter(fileStream);
		writer.Write(MiniJSON.Json.Serialize(m_bmVersion.checksumDict));
		writer.Close();
		writer = null;
		
		fileStream = null;
	}

	public void UpdateLocalPatchChecksum()
	{
		if(null != m_localPatchChecksum)
		{
			m_localPatchChecksum.Clear();
			m_localPatchChecksum = null;
		}
		// Afterward both fields refer to one dictionary, so Finish clearing the server map also
		// empties the local one.
		m_localPatchChecksum = m_bmVersion.checksumDict;
	}

	private void LoadPatchChecksum()
	{
		if(false == File.Exists(m_patchChecksumFilePath))
		{
			Debug.Log("[PatchVersionManager-LoadPatchChecksum] Not fount the file.( " + m_patchChecksumFilePath + " ) ");
			return;
		}

		if(null != m_localPatchChecksum)
		{
			m_localPatchChecksum.Clear();
			m_localPatchChecksum = null;
		}
		m_localPatchChecksum = new Dictionary<string, string>();
		
		FileStream fileStream = new FileStream(m_patchChecksumFilePath, FileMode.Open, FileAccess.Read);
		if (null == fileStream)
		{
			Debug.Log("[PatchVersionManager-LoadPatchChecksum] FileStream instance is null.");
			return;
		}

		StreamReader reader = new StreamReader(fileStream);
		Dictionary<string, object> jsonDict = MiniJSON.Json.Deserialize(reader.ReadToEnd()) as Dictionary<string, object>;
		reader.Close();
		reader = null;

		// The map is rebuilt only when the JSON parses to an object; values that are not strings
		// are stored as null.
		m_localPatchChecksum = null;
		if (null != jsonDict)
		{
			m_localPatchChecksum = new Dictionary<string, string>();
			foreach (KeyValuePair<string, object> info in jsonDict)
			{
				m_localPatchChecksum[info.Key] = info.Value as string;
			}
		}

		fileStream = null;
	}

    /// <summary>
    /// Returns the first key whose IP list holds an exact string match of currentIP, skipping null
    /// or empty lists. Returns an empty string when nothing matches or no IP data is set.
    /// </summary>
    public string FindIncludedPatchVersion(string currentIP)
    {
        if (false == IsValidIPMatchData)
        {
            return string.Empty;
        }

        foreach (string key in m_bmIPMatchData.ipMatchDict.Keys)
        {
            if(null == m_bmIPMatchData.ipMatchDict[key] || m_bmIPMatchData.ipMatchDict[key].Length <= 0)
            {
                continue;
            }

            for (int i = 0; i < m_bmIPMatchData.ipMatchDict[key].Length; i++)
            {
                if (string.Equals(currentIP, m_bmIPMatchData.ipMatchDict[key][i]))
                {
                    return key;
                }
            }
        }
        return string.Empty;
    }
}


/// <summary>
/// Null or empty strings never compare equal, not even to each other; otherwise ordinal string
/// equality applies.
/// </summary>
public class ChecksumEqualityComparer : IEqualityComparer<string>
{
	public bool Equals(string left, string right)
	{
		if (string.IsNullOrEmpty(left) || string.IsNullOrEmpty(right))
		{
			return false;
		}
		return string.Equals(left, right);
	}

	public int GetHashCode(string value)
	{
		return value.GetHashCode();
	}
}
