// Stand-in for BundleManager's BMUrls, BMUtility and BundleData, kept with the game's code because they use its BuildType, BuildPlatform and BundleType (Global.cs).
// Paths may hold $(Platform), $(BuildType), $(PersistentDataPath) and $(DataPath); Urls.txt is read by LitJson's JsonMapper.
using System.Collections.Generic;
using UnityEngine;

public class BMUrls
{
	public string downloadUrl = "";
	public string outputPath = "";
	public string loadedPath = "$(PersistentDataPath)/Bundles/$(Platform)";
	public BuildPlatform bundleTarget = BuildPlatform.Standalones;
	public BuildType buildTypeTarget = BuildType.Live;
	public bool downloadFromOutput;
	public bool offlineCache;
	public bool useRedirectURL;

	public string GetInterpretedDownloadUrl(BuildType buildType, BuildPlatform platform)
	{
		return BMUtility.InterpretPath(downloadUrl, buildType, platform);
	}

	public string GetInterpretedOutputPath(BuildType buildType, BuildPlatform platform)
	{
		return BMUtility.InterpretPath(outputPath, buildType, platform);
	}

	public string GetInterpretedLoadedPath(BuildType buildType, BuildPlatform platform)
	{
		return BMUtility.InterpretPath(loadedPath, buildType, platform);
	}
}

public static class BMUtility
{
	public static string InterpretPath(string origPath, BuildType buildType, BuildPlatform platform)
	{
		if (string.IsNullOrEmpty(origPath))
			return origPath;
		return origPath.Trim()
			.Replace("$(Platform)", platform.ToString())
			.Replace("$(BuildType)", buildType.ToString())
			.Replace("$(PersistentDataPath)", Application.persistentDataPath)
			.Replace("$(DataPath)", Application.dataPath);
	}
}

public class BundleData
{
	public string name;
	public string parent = "";
	public string within = "";
	public BundleType bundleType;
	public int priority;
	public List<string> children = new List<string>();
	public List<string> depends = new List<string>();
	public List<string> includs = new List<string>();
}
