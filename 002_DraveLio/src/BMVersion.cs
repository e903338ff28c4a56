// The project's own BundleManager version data, read by LitJson's JsonMapper from the BMVersion, BMVersionMatchData and BMIPMatchData text assets of the version bundle.
using System.Collections.Generic;

public class BMVersion
{
	public long version;
	public bool useAppVersionCheck;
	public string appVerLower;
	public string appVerUpper;
	public Dictionary<string, string> checksumDict;		// bundle name -> checksum file name
}

public class BMVersionMatch
{
	public string LowerVersion;
	public string UpperVersion;
}

public class BMVersionMatchData
{
	public Dictionary<string, BMVersionMatch> versionMatchDict;	// patch version -> app version range
}

public class BMIPMatchData
{
	public Dictionary<string, string[]> ipMatchDict;	// patch version -> client IPs
}
