// Stand-in for BundleManager's BMConfiger and BundleBuildState: plain data read by LitJson's JsonMapper from the BM.data bundle.
using System.Collections.Generic;

public class BMConfiger
{
	public Dictionary<string, string> bundleSuffix = new Dictionary<string, string>();
	public int downloadThreadsCount = 1;
	public int downloadRetryTime = 2;
	public bool useCache;
	public bool useCRC;
	public bool useLoadedLocal = true;
	public bool useVersionCheck = true;
}

public class BundleBuildState
{
	public string bundleName;
	public int version;
	public uint crc;
	public long size;
	public bool compressed;
	public bool encrypt;
}
