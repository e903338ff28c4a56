/*
 * Handles locally stored data: existence checks, listing files by extension, saving and loading
 * raw bytes, BinaryFormatter deserialization and AssetBundle creation. LoadBinaryData is the
 * shared read path used by LoadObject, the coroutine LoadAssetBundle, LoadAssetBundleFromMemory
 * and the coroutine LoadAssetBundlesAll. The uncompressed path and the synchronous
 * LoadAssetBundlesAll open bundles directly with AssetBundle.CreateFromFile. Bad paths are mostly
 * reported as false or null, except in SaveBinaryData, which throws IOException.
 */
#define ENABLE_DEBUG_LOG

using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

public class LocalAssetsManager
{
	public LocalAssetsManager()
	{
		// NOTE: Empty
	}
	
	/// <summary>
	/// The finalizer calls Finish, whose body is empty.
	/// </summary>
	~LocalAssetsManager()
	{
		Finish();
	}

	public void Finish()
	{
	}

	public bool IsValidFilePath(string filePath)
	{
		if (true == String.IsNullOrEmpty(filePath))
		{
			return false;
		}
		
		if (false == File.Exists(filePath))
		{
			return false;
		}
		
		return true;
	}
	
	public bool IsValidDirectoryPath(string directoryPath)
	{
		if (true == string.IsNullOrEmpty(directoryPath))
		{
			return false;
		}

		if (false == Directory.Exists(directoryPath))
		{
			return false;
		}

		return true;
	}
	
	public string[] GetFilePathsInDirectory(string directoryPath)
	{
		if (false == IsValidDirectoryPath(directoryPath))
		{
			Debug.Log("[LocalAssetsManager-GetFilesInDirectory] The directory path is invalid.");
			
			return null;
		}	
	
		// Without a SearchOption, GetFiles looks only in the top directory; subdirectories are not
		// searched.
		return Directory.GetFiles(directoryPath, "*.*");
	}
	
	public string[] GetBundlePathsInDirectory(string directoryPath, string bundleSuffix)
	{
		if (false == IsValidDirectoryPath(directoryPath))
		{
			Debug.Log("[LocalAssetsManager-GetBundlePathsInDirectory] The directory path is invalid.");
			
			return null;
		}	
	
		// bundleSuffix is given without the dot; e.g. "unity3d" searches for *.unity3d.
		return Directory.GetFiles(directoryPath, "*." + bundleSuffix);
	}
	
	public bool HasBundlesInDirectory(string directoryPath , string bundleSuffix)
	{
		if (false == IsValidDirectoryPath(directoryPath))
		{
			Debug.Log("[LocalAssetsManager-HasBundlesInDirectory] The directory path is invalid.");
			
			return false;
		}
		
		string[] filePathsInDir = Directory.GetFiles(directoryPath, "*." + bundleSuffix);
		
		return (0 < filePathsInDir.Length);
	}
	
	public bool SaveBinaryData(string filePath, byte[] datas)
	{
		// Unlike the load methods, bad input throws here instead of returning false.
		if ((String.IsNullOrEmpty(filePath)) || (null == datas))
		{
			Debug.Log("[LocalAssetsManager-SaveBinaryDataToLocal] The file path or datas are invalid.");

			throw new IOException("Invalid file path.");
		}
		
		// FileMode.Create truncates an existing file, so a zero-length array leaves an empty file
		// behind.
		FileStream stream = new FileStream(filePath, FileMode.Create);
		
		if (null == stream)
		{
			throw new IOException("File stream is null.");
		}
		
		if (0 < datas.Length)
		{
			// Seek on a fresh stream returns 0, so the write starts at array index 0 and covers
			// the whole array.
			long offset = stream.Seek(0, SeekOrigin.Begin);
			
			stream.Write(datas, (int)offset, datas.Length);
		}
		
		stream.Close();
		
		stream = null;
		
		return true;
	}
	
	public bool LoadBinaryData(string filePath, out byte[] datas)
	{
		datas = null;
		
		// A missing file returns false with datas null, while an existing empty file returns true
		// with datas still null; callers must check both, as LoadObject does.
		if ((String.IsNullOrEmpty(filePath)) || (false == File.Exists(filePath)))
		{
			Debug.Log("[LocalAssetsManager-LoadBinaryDataFromLocal] The file path is invalid.");
			
			return false;
		}
		
		FileStream stream = new FileStream(filePath , FileMode.Open);
		
		if (null == stream)
		{
			return false;
		}
		
		long offset = stream.Seek(0, SeekOrigin.Begin);
		
		long offsetEnd = stream.Length;
		
		if (0 < offsetEnd)
		{
			datas = new byte[offsetEnd];
			
			// offset is 0 after the Seek, so the whole file fills the array from its start in one
			// read.
			stream.Read(datas , (int)offset , (int)offsetEnd);
			
			Debug.LogWarning("[LocalAssetsManager-LoadBinaryDataFromLocal] ( " + filePath + " ) : " + datas.Length);
		}
		
		stream.Close();
		
		stream = null;
		
		return true;
	}
	
	/// <summary>
	/// Reads the file, copies it into a MemoryStream rewound to the start, and deserializes one
	/// object graph. A missing or empty file returns false with obj null; exceptions thrown by
	/// Deserialize are not caught.
	/// </summary>
	public bool LoadObject(string filePath, out object obj)
	{
		byte[] datas = null;
		
		obj = null;
		
		if ((false == LoadBinaryData(filePath, out datas)) || (null == datas))
		{
			return false;
		}
		
		MemoryStream memoryStream = new MemoryStream();
		
		if (null == memoryStream)
		{
			return false;
		}
		
		memoryStream.Write(datas, 0, datas.Length);
		
		memoryStream.Seek(0, SeekOrigin.Begin);
		
		BinaryFormatter binaryFormat = new BinaryFormatter();
		
		if (null == binaryFormat)
		{
			return false;
		}
		
		obj = binaryFormat.Deserialize(memoryStream);
		
		binaryFormat = null;
		
		memoryStream.Close();
		
		memoryStream = null;
		
		return true;
	}
	
	/// <summary>
	/// The callback receives null when the file can't be read; otherwise it gets the bundle after
	/// the asynchronous creation request completes.
	/// </summary>
	public IEnumerator LoadAssetBundle(string filePath, System.Action<AssetBundle> assetBundle)
	{
		byte[] datas = null;
		
		if (false == LoadBinaryData(filePath, out datas))
		{
			assetBundle(null);
			
			yield break;
		}
		
		AssetBundleCreateRequest assetBundleCreateRequest = AssetBundle.CreateFromMemory(datas);
		
		yield return assetBundleCreateRequest;
		
		if (true == assetBundleCreateRequest.isDone)
		{
			assetBundle(assetBundleCreateRequest.assetBundle);
		}

		yield break;
	}
	
	/// <summary>
	/// Compressed or encrypted bundles are read into memory first and decrypted when encrypt is
	/// set; plain ones are opened straight from disk. The compress flag only chooses the in-memory
	/// path.
	/// </summary>
	public AssetBundle LoadAssetBundle(string filePath, bool compress, bool encrypt)
	{
		if ((compress) || (encrypt))
		{
			return LoadAssetBundleFromMemory(filePath, encrypt);
		}
		else
		{
			return LoadAssetBundleFromFile(filePath);
		}
	}
	
	/// <summary>
	/// Files that fail to load are skipped, so the list can be shorter than the directory listing;
	/// false is returned only for an invalid directory.
	/// </summary>
	public bool LoadObjectsAll(string directoryPath, out List<object> resultObjects)
	{
		string[] filePathsInDir = GetFilePathsInDirectory(directoryPath);
		
		if (null == filePathsInDir)
		{
			Debug.Log("[LocalAssetsManager-LoadBinaryDataFromLocalAll] The directory path is empty.");
			
			resultObjects = null;
			
			return false;
		}
		
		resultObjects = new List<object>();
		
		object obj = null;
		
		for (int i = 0; i < filePathsInDir.Length; i ++)
		{
			if (true == LoadObject(filePathsInDir[i], out obj))
			{
				resultObjects.Add(obj);
			}
		}
		
		return true;
	}
	
	/// <summary>
	/// Bundles are created one at a time, each yielding until its request completes. An invalid
	/// directory ends the coroutine without calling the callback.
	/// </summary>
	public IEnumerator LoadAssetBundlesAll(string directoryPath, string assetBundleExtension, 
		System.Action<List<AssetBundle>> resultAssetBundles)
	{
		if (false == IsValidDirectoryPath(directoryPath))
		{
			Debug.Log("[LocalAssetsManager-LoadAssetBundlesAll] The directory path is invalid.");
			yield break;
		}
		
		string[] filesInDir = Directory.GetFiles(directoryPath, string.Format("*.{0}", assetBundleExtension));
		
		byte[] datas = null;
		
		AssetBundleCreateRequest assetBundleCreateRequest = null;

		List<AssetBundle> assetBundles = new List<AssetBundle>();

		for (int i = 0; i < filesInDir.Length; i++)
		{
			if (false == LoadBinaryData(filesInDir[i], out datas))
			{
				continue;
			}
			
			assetBundleCreateRequest = AssetBundle.CreateFromMemory(datas);
			
			yield return assetBundleCreateRequest;
			
			if (true == assetBundleCreateRequest.isDone)
			{
				assetBundles.Add(assetBundleCreateRequest.assetBundle);
			}
			
			assetBundleCreateRequest = null;
		}
		
		resultAssetBundles(assetBundles);
		
		yield break;
	}
	
	/// <summary>
	/// The synchronous counterpart opens each matching file with CreateFromFile. The out list is
	/// created before validation, so it is empty rather than null when the directory is invalid.
	/// </summary>
	public bool LoadAssetBundlesAll(string directoryPath, string assetBundleExtension, 
		out List<AssetBundle> resultAssetBundles)
	{
		resultAssetBundles = new List<AssetBundle>();
		
		if (false == IsValidDirectoryPath(directoryPath))
		{
			Debug.Log("[LocalAssetsManager-LoadAssetBundlesAll] The directory path is invalid.");
			
			return false;
		}
		
		string[] filesInDir = Directory.GetFiles(directoryPath, string.Format("*.{0}", assetBundleExtension));
		
		AssetBundle assetBundle = null;
		
		for (int i = 0; i < filesInDir.Length; i++)
		{
			if ((String.IsNullOrEmpty(filesInDir[i])) && (false == File.Exists(filesInDir[i])))
			{
				Debug.Log("[LocalAssetsManager-LoadAssetBundlesAll] The file path is invalid.");
				
				continue;
			}
			
			assetBundle = AssetBundle.CreateFromFile(filesInDir[i]);
			
			if (null != assetBundle)
			{
				resultAssetBundles.Add(assetBundle);
			}
		}
		
		return true;
	}
	
	/// <summary>
	/// Deletes the directory itself, not just its files; with recursive false, a non-empty
	/// directory makes Directory.Delete throw IOException.
	/// </summary>
	public void DeleteFileInDirectory(string directoryPath , bool recursive)
	{
		if (true == IsValidDirectoryPath(directoryPath))
		{
			Directory.Delete(directoryPath , recursive);
		}
	}
	
	public void DeleteFile(string filePath)
	{
		if (true == IsValidFilePath(filePath))
		{
			File.Delete(filePath);
		}
	}
	
	public void DeleteFile(string directoryPath, string fileName)
	{
		if (true == IsValidDirectoryPath(directoryPath))
		{
			// Path.Combine returns fileName unchanged when it is an absolute path, ignoring
			// directoryPath.
			DeleteFile(Path.Combine(directoryPath, fileName));
		}
	}

	private AssetBundle LoadAssetBundleFromMemory(string filePath, bool encrypt)
	{
		byte[] datas = null;
		
		if (false == LoadBinaryData(filePath, out datas))
		{
			return null;
		}
		
		// Decryption goes through the BundleCryptography singleton; a missing instance or a failed
		// Decrypt returns null instead of falling back to the raw bytes.
		if (true == encrypt)
		{
			BundleCryptography bundleCryptography = BundleCryptography.Instance;
			
			if (null == bundleCryptography)
			{
				Debug.LogError("[LocalAssetsManager-LoadAssetBundleFromMemory] BundleCryptography Instance is null.");
				
				return null;
			}
			
			byte[] decryptedData = null;
			
			if (false == bundleCryptography.Decrypt(datas, out decryptedData))
			{
				Debug.LogError("[LocalAssetsManager-LoadAssetBundleFromMemory] Decrypt failed.");
				
				return null;
			}
			
			bundleCryptography = null;
			
			// CreateFromMemoryImmediate builds the bundle synchronously, unlike the
			// CreateFromMemory request used by the coroutine paths.
			return AssetBundle.CreateFromMemoryImmediate(decryptedData);
		}

		return AssetBundle.CreateFromMemoryImmediate(datas);
	}
	
	private AssetBundle LoadAssetBundleFromFile(string filePath)
	{
		return AssetBundle.CreateFromFile(filePath);
	}
}
