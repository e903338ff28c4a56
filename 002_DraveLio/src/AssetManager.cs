using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Finds patched assets in the asset bundles PatchSystem registers. Each asset path maps to a
/// bundle file; a bundle is opened from the local patch folder on first use (or comes ready from a
/// download) and closed again when no loaded asset of it is left. Locked assets stay loaded until
/// a forced unload.
/// </summary>
public class AssetManager
{
	class BundleInfo
	{
		public bool m_compressed;
		public bool m_encrypt;
	}

	class LoadedAsset
	{
		public UnityEngine.Object m_asset;
		public string m_bundleFile;
		public bool m_isLock;
	}

	static AssetManager _instance = null;

	public static AssetManager Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new AssetManager();
			}
			return _instance;
		}
	}

	/// <summary>
	/// Set by PatchSystem once the patch is in place; until then everything loads from Resources.
	/// </summary>
	public bool UseAssetPatch = false;

	string m_localPath = string.Empty;
	LocalAssetsManager m_localAssetsMgr = new LocalAssetsManager();

	// asset key (lower case, Resources-relative, no extension) -> bundle file
	Dictionary<string, string> m_assetInfos = new Dictionary<string, string>();
	Dictionary<string, BundleInfo> m_bundleInfos = new Dictionary<string, BundleInfo>();
	Dictionary<string, AssetBundle> m_assetBundles = new Dictionary<string, AssetBundle>();
	// Bundles opened from the local folder; only these are closed again, downloaded ones are kept.
	HashSet<string> m_localBundles = new HashSet<string>();
	Dictionary<string, LoadedAsset> m_loadedAssets = new Dictionary<string, LoadedAsset>();

	private AssetManager() { }

	public void SetLocalPath(string localPath)
	{
		m_localPath = localPath;
	}

	/// <summary>
	/// Registers an asset by its project path (e.g. "Assets/Resources/ui/image/Loading/x.png").
	/// </summary>
	public void AddAssetInfo(string assetPath, string bundleFile)
	{
		m_assetInfos[GetAssetKey(assetPath)] = bundleFile;
	}

	public void AddBundleInfo(string bundleFile, bool compressed, bool encrypt)
	{
		BundleInfo info = new BundleInfo();
		info.m_compressed = compressed;
		info.m_encrypt = encrypt;
		m_bundleInfos[bundleFile] = info;
	}

	public void AddAssetBundle(string bundleFile, AssetBundle assetBundle)
	{
		if (assetBundle == null)
			return;

		m_assetBundles[bundleFile] = assetBundle;
		m_localBundles.Remove(bundleFile);
	}

	public void RemoveAllAssetInfo()
	{
		m_assetInfos.Clear();
	}

	public void RemoveAllBundleInfo()
	{
		m_bundleInfos.Clear();
	}

	/// <summary>
	/// Returns null when the asset is in no registered bundle, so the caller falls back to Resources.
	/// </summary>
	public object LoadAsset(string path, string name, Type type, bool isLock)
	{
		string key = GetAssetKey(path + name);

		LoadedAsset loaded;
		if (m_loadedAssets.TryGetValue(key, out loaded))
		{
			loaded.m_isLock |= isLock;
			return loaded.m_asset;
		}

		string bundleFile;
		if (!m_assetInfos.TryGetValue(key, out bundleFile))
			return null;

		AssetBundle bundle = GetAssetBundle(bundleFile);
		if (bundle == null)
			return null;

		UnityEngine.Object asset = bundle.Load(name);
		if (asset == null || (type != null && !type.IsInstanceOfType(asset)))
		{
			Debug.LogWarning("[AssetManager-LoadAsset] " + path + name + " is not a " + type + " in " + bundleFile);
			return null;
		}

		loaded = new LoadedAsset();
		loaded.m_asset = asset;
		loaded.m_bundleFile = bundleFile;
		loaded.m_isLock = isLock;
		m_loadedAssets[key] = loaded;
		return asset;
	}

	/// <summary>
	/// Shaders only need looking up again when bundles built for another platform are used in the
	/// editor; the player's bundles carry working shaders.
	/// </summary>
	public void FindShader(object loadedObject, Type type)
	{
	}

	public void Unload(string path, string name, bool unloadAllLoadedObjects = false, bool isForce = false)
	{
		string key = GetAssetKey(path + name);

		LoadedAsset loaded;
		if (!m_loadedAssets.TryGetValue(key, out loaded))
			return;

		if (loaded.m_isLock && !isForce)
			return;

		m_loadedAssets.Remove(key);
		CloseBundleIfUnused(loaded.m_bundleFile, unloadAllLoadedObjects);
	}

	public void UnloadAll()
	{
		RemoveAssetAll(false);
		UnloadAssetBundleAll(false);
	}

	public IEnumerator UnloadAllAsync(bool unloadAllLoadedObjects, bool isForce)
	{
		RemoveAssetAll(isForce);
		List<string> bundleFiles = new List<string>(m_localBundles);
		for (int i = 0; i < bundleFiles.Count; ++i)
		{
			CloseBundleIfUnused(bundleFiles[i], unloadAllLoadedObjects);
			yield return null;
		}
	}

	/// <summary>
	/// Forgets the loaded assets; locked ones only when forced.
	/// </summary>
	public void RemoveAssetAll(bool isForce)
	{
		List<string> keys = new List<string>(m_loadedAssets.Keys);
		for (int i = 0; i < keys.Count; ++i)
		{
			if (isForce || !m_loadedAssets[keys[i]].m_isLock)
			{
				m_loadedAssets.Remove(keys[i]);
			}
		}
	}

	/// <summary>
	/// Closes every bundle opened from the local folder that no loaded asset still needs.
	/// </summary>
	public void UnloadAssetBundleAll(bool unloadAllLoadedObjects)
	{
		List<string> bundleFiles = new List<string>(m_localBundles);
		for (int i = 0; i < bundleFiles.Count; ++i)
		{
			CloseBundleIfUnused(bundleFiles[i], unloadAllLoadedObjects);
		}
	}

	AssetBundle GetAssetBundle(string bundleFile)
	{
		AssetBundle bundle;
		if (m_assetBundles.TryGetValue(bundleFile, out bundle) && bundle != null)
			return bundle;

		if (string.IsNullOrEmpty(m_localPath))
			return null;

		BundleInfo info;
		if (!m_bundleInfos.TryGetValue(bundleFile, out info))
		{
			info = new BundleInfo();
		}

		bundle = m_localAssetsMgr.LoadAssetBundle(m_localPath + "/" + bundleFile, info.m_compressed, info.m_encrypt);
		if (bundle == null)
		{
			Debug.LogError("[AssetManager-GetAssetBundle] Cannot open " + bundleFile);
			return null;
		}

		m_assetBundles[bundleFile] = bundle;
		m_localBundles.Add(bundleFile);
		return bundle;
	}

	void CloseBundleIfUnused(string bundleFile, bool unloadAllLoadedObjects)
	{
		if (!m_localBundles.Contains(bundleFile))
			return;

		foreach (LoadedAsset loaded in m_loadedAssets.Values)
		{
			if (loaded.m_bundleFile == bundleFile)
				return;
		}

		AssetBundle bundle;
		if (m_assetBundles.TryGetValue(bundleFile, out bundle) && bundle != null)
		{
			bundle.Unload(unloadAllLoadedObjects);
		}
		m_assetBundles.Remove(bundleFile);
		m_localBundles.Remove(bundleFile);
	}

	/// <summary>
	/// "Assets/Resources/ui/Font/A.prefab" and "ui/font/a" give the same key.
	/// </summary>
	static string GetAssetKey(string assetPath)
	{
		string key = assetPath.Replace('\\', '/').ToLowerInvariant();
		int index = key.LastIndexOf("resources/");
		if (index >= 0)
		{
			key = key.Substring(index + "resources/".Length);
		}
		else if (key.StartsWith("assets/"))
		{
			key = key.Substring("assets/".Length);
		}

		int dot = key.LastIndexOf('.');
		if (dot > key.LastIndexOf('/'))
		{
			key = key.Substring(0, dot);
		}
		return key;
	}
}
