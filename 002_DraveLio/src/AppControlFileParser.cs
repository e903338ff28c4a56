/*
 * Fetches small JSON control files over HTTP inside Unity coroutines and turns them into decisions
 * for the app: whether to show a timed notice, whether the installed build may run or must update,
 * which world servers to register, and whether the device's public IP is on an allow list. Each
 * public IEnumerator has to be driven by a coroutine runner and reports through callbacks rather
 * than a return value. Where a method has both callbacks, parsed data usually goes to parseResult
 * first and success or failure to isSucceed after. The notice and the three config files share one
 * static root URL that ChangeRootURL switches between build types, so that switch has to happen
 * before the parse coroutines start if it is to affect them. The config parsers write positions
 * into static Version fields and entries into the WorldInfoManager singleton, so their effects
 * outlast the coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;
using UnityEngine;

/// <summary>
/// Holds no instance state; instances only host the coroutines, while the root and market URLs are
/// static and shared by every instance.
/// </summary>
public class AppControlFileParser
{
    private const string NoticeFileName = "Notice.txt";
    private const string ConfigFileName = "Config.txt";
    private const string QAConfigFileName = "qa_config.txt";
    private const string SubmitConfigFileName = "submit_config.txt";
    /// <summary>
    /// Prefix under which each build type has its own folder; the rootURL initializer and
    /// ChangeRootURL both join it with a BuildType name.
    /// </summary>
    private const string BaseURL = "http://patch.example/game";
    /// <summary>
    /// The allow-list file sits at a fixed location outside the build-type folders, so
    /// ChangeRootURL does not move it.
    /// </summary>
    private const string WhiteIPListURL = "http://patch.example/game/whiteiplist.txt";
    /// <summary>
    /// Replies with the caller's public IP as plain text; GetExternalIP and CheckWhiteIPUser strip
    /// its newline characters before use.
    /// </summary>
    private const string GetExternalIPURL = "http://ipinfo.io/ip";

    /// <summary>
    /// Starts at the Live folder. ChangeRootURL replaces it, for example with BaseURL plus "/QA"
    /// for BuildType.QA.
    /// </summary>
    private static string rootURL = AppControlFileParser.CombineURL(BaseURL, BuildType.Live.ToString());
    /// <summary>
    /// Filled by ParseConfiguration from the "market" field and reset to empty whenever a config
    /// without that field is parsed.
    /// </summary>
    private static string marketURL = string.Empty;

    /// <summary>
    /// The four file URLs are rebuilt from rootURL on every read, so a ChangeRootURL call takes
    /// effect on the next request with no other reset.
    /// </summary>
    private static string NoticeURL
    {
        get { return AppControlFileParser.CombineURL(AppControlFileParser.rootURL, AppControlFileParser.NoticeFileName); }
    }

    private static string ConfigURL
    {
        get { return AppControlFileParser.CombineURL(AppControlFileParser.rootURL, AppControlFileParser.ConfigFileName); }
    }

    private static string QAConfigURL
    {
        get { return AppControlFileParser.CombineURL(AppControlFileParser.rootURL, AppControlFileParser.QAConfigFileName); }
    }

    private static string SubmitConfigURL
    {
        get { return AppControlFileParser.CombineURL(AppControlFileParser.rootURL, AppControlFileParser.SubmitConfigFileName); }
    }

    /// <summary>
    /// Stays empty until ParseConfiguration has run and found a market field.
    /// </summary>
    public static string MarketURL
    {
        get { return AppControlFileParser.marketURL; }
    }

    /// <summary>
    /// Downloads the notice file, reads the android section's start and end times and the message
    /// in the player's language, and calls parseResult with the message and both times as
    /// local-time strings only when now falls inside that window. isSucceed gets true whenever the
    /// file is valid, matched or not, and false on any download or format error, in which case
    /// parseResult is never called.
    /// </summary>
    public IEnumerator ParseNotice(Action<bool> isSucceed, Action<string, string, string> parseResult)
    {
        // Yielding the WWW suspends the coroutine until Unity finishes the request;
        // WWWURL.Timestamp is appended here as in every download in this class.
        WWW textWWW = new WWW(AppControlFileParser.NoticeURL + WWWURL.Timestamp);
        yield return textWWW;

        // Any transport error ends the coroutine with isSucceed(false); the body is read only
        // after this check passes.
        if (textWWW == null || textWWW.isDone == false || string.IsNullOrEmpty(textWWW.error) == false)
        {
            Debug.LogError("[AppControlFileParser-ParseNotice] The textWWW Instance error. : " + textWWW.error.ToString());
            isSucceed.Invoke(false);
            yield break;
        }

        // The body is copied out before Dispose because nothing reads the request afterwards; the
        // copy, dispose and collect sequence follows most downloads in this class.
        string noticeJsonText = textWWW.text;
        textWWW.Dispose();
        textWWW = null;
        GC.Collect();

        // MiniJSON gives Dictionary<string, object> for objects and List<object> for arrays, so
        // the as-cast turns any root that is not an object into null and the check below rejects
        // it.
        Dictionary<string, object> noticeRootJson = MiniJSON.Json.Deserialize(noticeJsonText) as Dictionary<string, object>;

        if (noticeRootJson == null || noticeRootJson.Count <= 0)
        {
            Debug.LogError("[AppControlFileParser-ParseNotice] The notice file doesn't have json structure.");
            isSucceed.Invoke(false);
            yield break;
        }

        Dictionary<string, object> noticeJson = null;

        // Only the "android" section is read; a file that has other platform sections but no
        // android one fails the next check.
        if (noticeRootJson.ContainsKey("android") == true)
        {
            noticeJson = noticeRootJson["android"] as Dictionary<string, object>;
        }

        if (noticeJson == null || noticeJson.Count <= 0)
        {
            Debug.LogError("[AppControlFileParser-ParseNotice] Not found the notice information.");
            isSucceed.Invoke(false);
            yield break;
        }

        string strStartDateTime = null;
        string strEndDateTime = null;
        string message = null;

        // Both times are required, and an empty string counts as missing.
        if (noticeJson.ContainsKey("start_gmt_time") == true)
        {
            strStartDateTime = Convert.ToString(noticeJson["start_gmt_time"]);
        }

        if (noticeJson.ContainsKey("end_gmt_time") == true)
        {
            strEndDateTime = Convert.ToString(noticeJson["end_gmt_time"]);
        }

        if (string.IsNullOrEmpty(strStartDateTime) == true || string.IsNullOrEmpty(strEndDateTime) == true)
        {
            Debug.LogError("[AppControlFileParser-ParseNotice] Not found the notice Start DateTime or End DateTime.");
            isSucceed.Invoke(false);
            yield break;
        }

        Dictionary<string, object> messageDict = null;

        if (noticeJson.ContainsKey("message") == true)
        {
            messageDict = noticeJson["message"] as Dictionary<string, object>;
        }

        if (messageDict == null || messageDict.Count <= 0)
        {
            Debug.LogError("[AppControlFileParser-ParseNotice] Not found the notice message");
            isSucceed.Invoke(false);
            yield break;
        }

        // The stored language setting is cast to Unity's SystemLanguage; a negative stored value
        // falls back to the device language.
        SystemLanguage curLanguage = (SystemLanguage)PrivateDBManager.Instance.m_gameSetting.m_language;

        if ((int)curLanguage < 0)
        {
            curLanguage = Application.systemLanguage;
        }

        // Message keys are SystemLanguage enum names such as "Korean" or "English"; a language
        // other than Korean with no key of its own uses the English entry.
        if (messageDict.ContainsKey(curLanguage.ToString()) == true)
        {
            message = Convert.ToString(messageDict[curLanguage.ToString()]);
        }
        else
        {
            if (curLanguage == SystemLanguage.Korean)
            {
                message = Convert.ToString(messageDict[curLanguage.ToString()]);
            }
            else
            {
                message = Convert.ToString(messageDict[SystemLanguage.English.ToString()]);
            }
        }

        // DateTime.Now is local time, so both parsed times are brought to local time below before
        // they are compared.
        DateTime nowDateTime = DateTime.Now;
        DateTime startDateTime;
        DateTime endDateTime;

        // TryParse uses the current culture's date formats; a string with no zone comes back with
        // Kind Unspecified.
        if (DateTime.TryParse(strStartDateTime, out startDateTime) == false ||
            DateTime.TryParse(strEndDateTime, out endDateTime) == false)
        {
            Debug.LogError("[AppControlFileParser-ParseNotice] The Start DateTime or End DateTime invalid.");
            isSucceed.Invoke(false);
            yield break;
        }

        // ToLocalTime treats an Unspecified value as UTC, which is how a zone-less GMT time gets
        // shifted, while a value already parsed as Local is left alone. Example: a start of 00:00
        // with no zone becomes 09:00 on a device at UTC+9.
        if (startDateTime.Kind != DateTimeKind.Local)
        {
            startDateTime = startDateTime.ToLocalTime();
        }

        if (endDateTime.Kind != DateTimeKind.Local)
        {
            endDateTime = endDateTime.ToLocalTime();
        }

        // An end before the start is an error rather than an empty window; equal start and end is
        // accepted and matches only that exact moment.
        if (endDateTime.Ticks < startDateTime.Ticks)
        {
            Debug.LogError("[AppControlFileParser-ParseNotice] Notice Start to End DateTime invalid.( End : " + endDateTime.ToString() + " < Start : " + startDateTime.ToString() + " ) ");
            isSucceed.Invoke(false);
            yield break;
        }

        // Both bounds are inclusive. Example: with start 10:00 and end 12:00, now 12:00 shows the
        // notice and now 12:01 does not, yet both cases go on to report success.
        if (startDateTime.Ticks <= nowDateTime.Ticks && nowDateTime.Ticks <= endDateTime.Ticks)
        {
            Debug.Log("[AppControlFileParser-ParseNotice] Need the notice popup");
            parseResult.Invoke(message, startDateTime.ToString(), endDateTime.ToString());
        }

        isSucceed.Invoke(true);
        yield break;
    }

    /// <summary>
    /// Downloads the main config, encodes the android lower, current and upper versions as numbers
    /// and compares them with Version.CurrentVersionNumber to pick the IsCurrentVersion,
    /// IsMarketVersion and IsForceUpdate flags. It then registers every listed world server with
    /// WorldInfoManager, unless the app is above the upper bound or below the lower one.
    /// parseResult fires before the world list is read, so a caller can get a version result
    /// followed by isSucceed(false) if that list is malformed.
    /// </summary>
    public IEnumerator ParseConfiguration(Action<bool> isSucceed, Action<bool/*IsCurrentVersion*/, bool/*IsMarketVersion*/, bool/*IsForceUpdate*/> parseResult)
    {
        WWW textWWW = new WWW(AppControlFileParser.ConfigURL + WWWURL.Timestamp);
        yield return textWWW;

        if (textWWW == null || textWWW.isDone == false || string.IsNullOrEmpty(textWWW.error) == false)
        {
            Debug.LogError("[AppControlFileParser-ParserConfiguration] The textWWW Instance error. : " + textWWW.error.ToString());
            isSucceed.Invoke(false);
            yield break;
        }

        string configJsonText = textWWW.text;
        textWWW.Dispose();
        textWWW = null;
        GC.Collect();

        Dictionary<string, object> configJsonDict = MiniJSON.Json.Deserialize(configJsonText) as Dictionary<string, object>;

        if (configJsonDict == null || configJsonDict.Count <= 0)
        {
            Debug.LogError("[AppControlFileParser-ParseConfiguration] The config file doesn't have json structure.");
            isSucceed.Invoke(false);
            yield break;
        }

        #region Version
        // The version block is mandatory, while each of the three bounds inside it is optional and
        // stays 0 when missing.
        if (configJsonDict.ContainsKey("version") == false)
        {
            Debug.LogError("[AppControlFileParser-ParseConfiguration] The config file doesn't have json structure.");
            isSucceed.Invoke(false);
            yield break;
        }

        Dictionary<string, object> versionRootJson = configJsonDict["version"] as Dictionary<string, object>;

        if (versionRootJson == null || versionRootJson.Count <= 0)
        {
            Debug.LogError("[AppControlFileParser-ParseConfiguration] The config file doesn't have version information.");
            isSucceed.Invoke(false);
            yield break;
        }

        Dictionary<string, object> versionJson = null;

        if (versionRootJson.ContainsKey("android") == true)
        {
            versionJson = versionRootJson["android"] as Dictionary<string, object>;
        }

        if (versionJson == null || versionJson.Count <= 0)
        {
            Debug.LogError("[AppControlFileParser-ParseConfiguration] The config file doesn't have version information.");
            isSucceed.Invoke(false);
            yield break;
        }

        int currentVersion = 0;
        int lowerVersion = 0;
        int upperVersion = 0;

        // Example encoding: major 1, minor 2, build 3 gives 1*10000 + 2*100 + 3 = 10203. Order is
        // kept only while minor and build stay below 100, since 0.100.0 and 1.0.0 both give 10000.
        // A bound that is present has to hold all of major, minor and build.
        if (versionJson.ContainsKey("lower_version") == true)
        {
            Dictionary<string, object> lowerVersionJson = versionJson["lower_version"] as Dictionary<string, object>;

            if (lowerVersionJson == null || lowerVersionJson.Count <= 0)
            {
                Debug.LogError("[AppControlFileParser-ParseConfiguration] The config file doesn't have the lower version.");
                isSucceed.Invoke(false);
                yield break;
            }

            int major = Convert.ToInt32(lowerVersionJson["major"]);
            int minor = Convert.ToInt32(lowerVersionJson["minor"]);
            int build = Convert.ToInt32(lowerVersionJson["build"]);
            lowerVersion = (major * 10000) + (minor * 100) + build;
        }

        if (versionJson.ContainsKey("current_version") == true)
        {
            Dictionary<string, object> curVersionJson = versionJson["current_version"] as Dictionary<string, object>;

            if (curVersionJson == null || curVersionJson.Count <= 0)
            {
                Debug.LogError("[AppControlFileParser-ParseConfiguration] The config file doesn't have the current version.");
                isSucceed.Invoke(false);
                yield break;
            }

            int major = Convert.ToInt32(curVersionJson["major"]);
            int minor = Convert.ToInt32(curVersionJson["minor"]);
            int build = Convert.ToInt32(curVersionJson["build"]);
            currentVersion = (major * 10000) + (minor * 100) + build;
        }

        if (versionJson.ContainsKey("upper_version") == true)
        {
            Dictionary<string, object> upperVersionJson = versionJson["upper_version"] as Dictionary<string, object>;

            if (upperVersionJson == null || upperVersionJson.Count <= 0)
            {
                Debug.LogError("[AppControlFileParser-ParseConfiguration] The config file doesn't have the upper version.");
                isSucceed.Invoke(false);
                yield break;
            }

            int major = Convert.ToInt32(upperVersionJson["major"]);
            int minor = Convert.ToInt32(upperVersionJson["minor"]);
            int build = Convert.ToInt32(upperVersionJson["build"]);
            upperVersion = (major * 10000) + (minor * 100) + build;
        }
        #endregion

        // Read before the version branches so MarketURL already holds the store link when
        // parseResult reports an update.
        marketURL = configJsonDict.ContainsKey("market") == true ? Convert.ToString(configJsonDict["market"]) : string.Empty;

        // The branches are tested in this order, so being above the upper bound wins over every
        // other case, and a missing upper_version leaves 0 here, sending any positive app version
        // into this branch. Example with lower 10000, current 10200, upper 10300: app 10400 lands
        // here, 10100 in the soft-update branch, 9900 in the forced branch, and 10250 in the final
        // allow branch.
        if (upperVersion < Version.CurrentVersionNumber)
        {
            Debug.Log("[AppControlFileParser-ParseConfiguration] Current application version over the upper version. ( " + upperVersion + " < " + Version.CurrentVersionNumber + " ) ");
            // Above the upper bound the flags are all false and the coroutine ends with success
            // without reading world_infos.
            parseResult.Invoke(false, false, false);
            isSucceed.Invoke(true);
            yield break;
        }
        else if (lowerVersion <= Version.CurrentVersionNumber && Version.CurrentVersionNumber < currentVersion)
        {
            Debug.Log("[AppControlFileParser-ParseConfiguration] Current application version under the current version. ( " + lowerVersion + " <= " + Version.CurrentVersionNumber + " < " + currentVersion + " ) ");
            
            if (configJsonDict.ContainsKey("market") == false)
            {
                Debug.LogError("[AppControlFileParser-ParseConfiguration] The config file doesn't have the market url.");
                isSucceed.Invoke(false);
                yield break;
            }

            parseResult.Invoke(false, true, false);
        }
        else if (Version.CurrentVersionNumber < lowerVersion)
        {
            Debug.Log("[AppControlFileParser-ParseConfiguration] Current application version under the lower version. ( " + Version.CurrentVersionNumber + " < " + lowerVersion + " ) ");

            if (configJsonDict.ContainsKey("market") == false)
            {
                Debug.LogError("[AppControlFileParser-ParseConfiguration] The config file doesn't have the market url.");
                isSucceed.Invoke(false);
                yield break;
            }

            parseResult.Invoke(false, true, true);
            isSucceed.Invoke(true);
            yield break;
        }
        else
        {
            // Reached when the app is at or above both lower and current and no higher than upper,
            // so it runs as the current version.
            parseResult.Invoke(true, false, false);
            Debug.Log("[AppControlFileParser-ParseConfiguration] Current application version allow. ( " + lowerVersion + " < " + Version.CurrentVersionNumber + " <= " + upperVersion + " ) ");
        }

        // Only the allow and soft-update branches get here. Both need a world_infos object that
        // holds a world_info array.
        if (configJsonDict.ContainsKey("world_infos") == false)
        {
            Debug.LogError("[AppControlFileParser-ParseConfiguration] The config file doesn't have world information.");
            isSucceed.Invoke(false);
            yield break;
        }

        Dictionary<string, object> worldInfoRootDict = configJsonDict["world_infos"] as Dictionary<string, object>;

        if (worldInfoRootDict == null || worldInfoRootDict.ContainsKey("world_info") == false)
        {
            Debug.LogError("[AppControlFileParser-ParseConfiguration] The config file doesn't have world information.");
            isSucceed.Invoke(false);
            yield break;
        }

        List<object> worldInfoListJson = worldInfoRootDict["world_info"] as List<object>;

        // Each element has to be an object carrying world_number, port, ip, world_name and type.
        // An empty or non-object element stops the run with failure, but entries registered before
        // it stay in WorldInfoManager.
        for (int i = 0; i < worldInfoListJson.Count; ++i)
        {
            Dictionary<string, object> worldInfoJsonDict = worldInfoListJson[i] as Dictionary<string, object>;

            if (worldInfoJsonDict == null || worldInfoJsonDict.Count <= 0)
            {
                Debug.LogError("[AppControlFileParser-ParseConfiguration] The config file doesn't have world information.");
                isSucceed.Invoke(false);
                yield break;
            }

            WorldInfoManager.WorldInfo worldInfo = new WorldInfoManager.WorldInfo();
            worldInfo.worldNumber = Convert.ToInt32(worldInfoJsonDict["world_number"]);
            worldInfo.port = Convert.ToInt32(worldInfoJsonDict["port"]);
            worldInfo.ip = Convert.ToString(worldInfoJsonDict["ip"]);
            worldInfo.name = Convert.ToString(worldInfoJsonDict["world_name"]);
            worldInfo.serverType = Convert.ToString(worldInfoJsonDict["type"]);

            Debug.Log("[AppControlFileParser-ParseConfiguration] World Information( " + string.Format("{0}", worldInfo.ToString()) + " )");

            // Every entry is added to WorldInfoManager whichever branch matches, including the
            // final fallback; the branches only decide which Version index records it. An index
            // takes the manager's count as read just before the add, e.g. 2 when two entries are
            // already held. Type names are matched against BuildType names ignoring case, and Dev
            // or Submit entries set their index only while it is still 0.
            if (string.Compare(BuildType.Dev.ToString(), worldInfo.serverType, StringComparison.OrdinalIgnoreCase) == 0 && Version.DevServerIndex == 0)
            {
                Version.DevServerIndex = WorldInfoManager.Instance.GetWorldInfoCount();
                WorldInfoManager.Instance.AddWorldInfo(worldInfo);
            }
            else if (string.Compare(BuildType.Submit.ToString(), worldInfo.serverType, StringComparison.OrdinalIgnoreCase) == 0 && Version.SubmitServerIndex == 0)
            {
                Version.SubmitServerIndex = WorldInfoManager.Instance.GetWorldInfoCount();
                WorldInfoManager.Instance.AddWorldInfo(worldInfo);
            }
            else if (string.Compare(BuildType.Live.ToString(), worldInfo.serverType, StringComparison.OrdinalIgnoreCase) == 0 && Version.NewLiveServerIndex < worldInfo.worldNumber)
            {
                Version.NewLiveServerIndex = WorldInfoManager.Instance.GetWorldInfoCount();
                WorldInfoManager.Instance.AddWorldInfo(worldInfo);
            }
            else if (string.Compare(BuildType.QA.ToString(), worldInfo.serverType, StringComparison.OrdinalIgnoreCase) == 0)
            {
                Version.QAServerIndex = WorldInfoManager.Instance.GetWorldInfoCount();
                WorldInfoManager.Instance.AddWorldInfo(worldInfo);
            }
            else
            {
                Debug.LogWarning("[AppControlFileParser-ParseConfiguration] Server Type invalid.");
                WorldInfoManager.Instance.AddWorldInfo(worldInfo);
            }
        }

        {
            // The optional default_world object is passed on unchanged; if it is not an object,
            // the as-cast hands null to SetDefaultWorldNumbers.
            if (worldInfoRootDict.ContainsKey("default_world") == true)
            {
                Dictionary<string, object> defaultWorldNumbers = worldInfoRootDict["default_world"] as Dictionary<string, object>;
                WorldInfoManager.Instance.SetDefaultWorldNumbers(defaultWorldNumbers);
            }
        }

        {
            // Success needs the manager to hold at least one entry, and that count includes any
            // entries added before this call as well as this file's.
            if (WorldInfoManager.Instance.GetWorldInfoCount() <= 0)
            {
                isSucceed.Invoke(false);
                yield break;
            }
            else
            {
                isSucceed.Invoke(true);
                yield break;
            }
        }        
    }

    /// <summary>
    /// Reads submit_config's android info block and tells the caller whether this build is the
    /// submitted one. parseResult gets true only when is_submit contains a Y and submit_version
    /// equals Version.CurrentVersionNumber, and only then are world servers read, keeping just the
    /// Submit-type ones. fenreto_sdk is optional here and reaches parseResult as an empty string
    /// when absent.
    /// </summary>
    public IEnumerator ParseSubmitConfiguration(Action<bool> isSucceed, Action<bool/*IsSubmit*/, string/*DraveLioDK*/, bool/*ReviewOn*/> parseResult)
    {
        WWW textWWW = new WWW(AppControlFileParser.SubmitConfigURL + WWWURL.Timestamp);
        yield return textWWW;

        if (textWWW == null || textWWW.isDone == false || string.IsNullOrEmpty(textWWW.error) == false)
        {
            Debug.LogWarning("[AppControlFileParser-ParseSubmitConfiguration] The textWWW Instance error. : " + textWWW.error.ToString());
            isSucceed.Invoke(false);
            yield break;
        }

        string configJsonText = textWWW.text;
        textWWW.Dispose();
        textWWW = null;
        GC.Collect();

        Dictionary<string, object> configJsonDict = MiniJSON.Json.Deserialize(configJsonText) as Dictionary<string, object>;

        if (configJsonDict == null || configJsonDict.Count <= 0)
        {
            Debug.LogWarning("[AppControlFileParser-ParseSubmitConfiguration] The config file doesn't have json structure.");
            isSucceed.Invoke(false);
            yield break;
        }

        if (configJsonDict.ContainsKey("info") == false)
        {
            Debug.LogWarning("[AppControlFileParser-ParseSubmitConfiguration] The config file doesn't have json structure.");
            isSucceed.Invoke(false);
            yield break;
        }

        Dictionary<string, object> infoRootJson = configJsonDict["info"] as Dictionary<string, object>;
        
        if (infoRootJson == null)
        {
            Debug.LogWarning("[AppControlFileParser-ParseQAConfiguration] The config file doesn't have version information.");
            isSucceed.Invoke(false);
            yield break;
        }

        Dictionary<string, object> infoJson = null;

        if (infoRootJson.ContainsKey("android") == true)
        {
            infoJson = infoRootJson["android"] as Dictionary<string, object>;
        }

        if (infoJson == null)
        {
            Debug.LogWarning("[AppControlFileParser-ParseSubmitConfiguration] The config file doesn't have version information.");
            isSucceed.Invoke(false);
            yield break;
        }

        bool isSubmit = false;

        // Any Y anywhere in the text counts, ignoring case: "Y", "yes" and "day" all give true,
        // while "N" or an empty string give false. A missing field fails the parse.
        if (infoJson.ContainsKey("is_submit") == true)
        {
            string isQAString = Convert.ToString(infoJson["is_submit"]);
            isSubmit = (0 <= isQAString.IndexOf("Y", StringComparison.OrdinalIgnoreCase)) ? true : false;
        }
        else
        {
            Debug.LogWarning("[AppControlFileParser-ParseSubmitConfiguration] The config file doesn't have 'is_submit' field.");
            isSucceed.Invoke(false);
            yield break;
        }

        string draveLioDK = string.Empty;

        if (infoJson.ContainsKey("fenreto_sdk") == true)
        {
            draveLioDK = Convert.ToString(infoJson["fenreto_sdk"]);
        }

        // A missing review status defaults to on. A present one is on only when it equals "on"
        // ignoring case, so "ON" gives true and "true" gives false.
        bool reviewOn = true;

        if (infoJson.ContainsKey("nsdk_review_status") == true)
        {
            string reviewStatus = Convert.ToString(infoJson["nsdk_review_status"]);
            reviewOn = reviewStatus.Equals("on", StringComparison.OrdinalIgnoreCase);
        }
        else
        {
            reviewOn = true;
        }

        int submitVersion = 0;

        if (infoJson.ContainsKey("submit_version") == true)
        {
            // Same encoding as ParseConfiguration, e.g. 1.2.3 gives 10203, and an exact match with
            // the running version is required below.
            Dictionary<string, object> submitVersionJson = infoJson["submit_version"] as Dictionary<string, object>;

            int major = Convert.ToInt32(submitVersionJson["major"]);
            int minor = Convert.ToInt32(submitVersionJson["minor"]);
            int build = Convert.ToInt32(submitVersionJson["build"]);
            submitVersion = (major * 10000) + (minor * 100) + build;
        }
        else
        {
            Debug.LogWarning("[AppControlFileParser-ParseSubmitConfiguration] The config file doesn't have 'submit_version' field.");
            isSucceed.Invoke(false);
            yield break;
        }

        // A build that is not the submitted one still ends in success, with the false flag in
        // parseResult as its outcome and no world servers read.
        if (isSubmit == true &&
            submitVersion == Version.CurrentVersionNumber)
        {
            Debug.Log("[AppControlFileParser-ParseSubmitConfiguration] The current version of application is the submiited version.");
            parseResult.Invoke(true, draveLioDK, reviewOn);
        }
        else
        {
            Debug.LogWarning("[AppControlFileParser-ParseSubmitConfiguration] The current application version over the upper version but no submiited.");
            parseResult.Invoke(false, draveLioDK, reviewOn);
            isSucceed.Invoke(true);
            yield break;
        }

        if (configJsonDict.ContainsKey("world_infos") == false)
        {
            Debug.LogError("[AppControlFileParser-ParseSubmitConfiguration] The config file doesn't have world information.");
            isSucceed.Invoke(false);
            yield break;
        }

        Dictionary<string, object> worldInfoRootDict = configJsonDict["world_infos"] as Dictionary<string, object>;

        if (worldInfoRootDict == null || worldInfoRootDict.ContainsKey("world_info") == false)
        {
            Debug.LogWarning("[AppControlFileParser-ParseSubmitConfiguration] The config file doesn't have world information.");
            isSucceed.Invoke(false);
            yield break;
        }

        List<object> worldInfoListJson = worldInfoRootDict["world_info"] as List<object>;

        for (int i = 0; i < worldInfoListJson.Count; ++i)
        {
            Dictionary<string, object> worldInfoJsonDict = worldInfoListJson[i] as Dictionary<string, object>;

            if (worldInfoJsonDict == null || worldInfoJsonDict.Count <= 0)
            {
                Debug.LogWarning("[AppControlFileParser-ParseSubmitConfiguration] The config file doesn't have world information.");
                isSucceed.Invoke(false);
                yield break;
            }

            WorldInfoManager.WorldInfo worldInfo = new WorldInfoManager.WorldInfo();
            worldInfo.worldNumber = Convert.ToInt32(worldInfoJsonDict["world_number"]);
            worldInfo.port = Convert.ToInt32(worldInfoJsonDict["port"]);
            worldInfo.ip = Convert.ToString(worldInfoJsonDict["ip"]);
            worldInfo.name = Convert.ToString(worldInfoJsonDict["world_name"]);
            worldInfo.serverType = Convert.ToString(worldInfoJsonDict["type"]);

            Debug.Log("[AppControlFileParser-ParseSubmitConfiguration] World Information( " + string.Format("{0}", worldInfo.ToString()) + " )");

            // Unlike ParseConfiguration, entries of other types are only logged and never added,
            // and each Submit entry overwrites SubmitServerIndex.
            if (string.Compare(BuildType.Submit.ToString(), worldInfo.serverType, StringComparison.OrdinalIgnoreCase) == 0)
            {
                Version.SubmitServerIndex = WorldInfoManager.Instance.GetWorldInfoCount();
                WorldInfoManager.Instance.AddWorldInfo(worldInfo);
            }
            else
            {
                Debug.LogWarning("[AppControlFileParser-ParseSubmitConfiguration] Server Type invalid.");
            }
        }

        isSucceed.Invoke(true);
        yield break;
    }

    /// <summary>
    /// Mirrors ParseSubmitConfiguration for qa_config, using is_qa and qa_version and registering
    /// only QA-type servers. The difference is that fenreto_sdk is required here, so its absence
    /// fails the parse.
    /// </summary>
    public IEnumerator ParseQAConfiguration(Action<bool> isSucceed, Action<bool/*IsQA*/, string/*DraveLioDK*/, bool/*ReviewOn*/> parseResult)
    {
        WWW textWWW = new WWW(AppControlFileParser.QAConfigURL + WWWURL.Timestamp);
        yield return textWWW;

        if (textWWW == null || textWWW.isDone == false || string.IsNullOrEmpty(textWWW.error) == false)
        {
            Debug.LogWarning("[AppControlFileParser-ParseQAConfiguration] The textWWW Instance error. : " + textWWW.error.ToString());
            isSucceed.Invoke(false);
            yield break;
        }

        string configJsonText = textWWW.text;
        textWWW.Dispose();
        textWWW = null;
        GC.Collect();

        Dictionary<string, object> configJsonDict = MiniJSON.Json.Deserialize(configJsonText) as Dictionary<string, object>;

        if (configJsonDict == null || configJsonDict.Count <= 0)
        {
            Debug.LogWarning("[AppControlFileParser-ParseQAConfiguration] The config file doesn't have json structure.");
            isSucceed.Invoke(false);
            yield break;
        }

        if (configJsonDict.ContainsKey("info") == false)
        {
            Debug.LogWarning("[AppControlFileParser-ParseQAConfiguration] The config file doesn't have json structure.");
            isSucceed.Invoke(false);
            yield break;
        }

        Dictionary<string, object> infoRootJson = configJsonDict["info"] as Dictionary<string, object>;

        if (infoRootJson == null)
        {
            Debug.LogWarning("[AppControlFileParser-ParseQAConfiguration] The config file doesn't have version information.");
            isSucceed.Invoke(false);
            yield break;
        }

        Dictionary<string, object> infoJson = null;

        if (infoRootJson.ContainsKey("android") == true)
        {
            infoJson = infoRootJson["android"] as Dictionary<string, object>;
        }

        if (infoJson == null)
        {
            Debug.LogWarning("[AppControlFileParser-ParseQAConfiguration] The config file doesn't have version information.");
            isSucceed.Invoke(false);
            yield break;
        }

        bool isQA = false;

        // Same Y test as is_submit, so "yes" gives true and "no" gives false.
        if (infoJson.ContainsKey("is_qa") == true)
        {
            string isQAString = Convert.ToString(infoJson["is_qa"]);
            isQA = (0 <= isQAString.IndexOf("Y", StringComparison.OrdinalIgnoreCase)) ? true : false;
        }
        else
        {
            Debug.LogWarning("[AppControlFileParser-ParseQAConfiguration] The config file doesn't have 'is_qa' field.");
            isSucceed.Invoke(false);
            yield break;
        }

        string draveLioDK = string.Empty;

        if (infoJson.ContainsKey("fenreto_sdk") == true)
        {
            draveLioDK = Convert.ToString(infoJson["fenreto_sdk"]);
        }
        else
        {
            Debug.LogWarning("[AppControlFileParser-ParseQAConfiguration] The config file doesn't have 'fenreto_sdk' field.");
            isSucceed.Invoke(false);
            yield break;
        }

        bool reviewOn = true;

        if (infoJson.ContainsKey("nsdk_review_status") == true)
        {
            string reviewStatus = Convert.ToString(infoJson["nsdk_review_status"]);
            reviewOn = reviewStatus.Equals("on", StringComparison.OrdinalIgnoreCase);
        }
        else
        {
            reviewOn = true;
        }

        int qaVersion = 0;

        if (infoJson.ContainsKey("qa_version") == true)
        {
            Dictionary<string, object> qaVersionJson = infoJson["qa_version"] as Dictionary<string, object>;

            int major = Convert.ToInt32(qaVersionJson["major"]);
            int minor = Convert.ToInt32(qaVersionJson["minor"]);
            int build = Convert.ToInt32(qaVersionJson["build"]);
            qaVersion = (major * 10000) + (minor * 100) + build;
        }
        else
        {
            Debug.LogWarning("[AppControlFileParser-ParseQAConfiguration] The config file doesn't have 'qa_version' field.");
            isSucceed.Invoke(false);
            yield break;
        }

        // A build that is not the QA one ends with success and a false flag, and world servers are
        // read only for the matching QA build.
        if (isQA == true &&
            qaVersion == Version.CurrentVersionNumber)
        {
            Debug.LogWarning("[AppControlFileParser-ParseQAConfiguration] The current version of application is the qa version.");
            parseResult.Invoke(true, draveLioDK, reviewOn);
        }
        else
        {
            Debug.LogWarning("[AppControlFileParser-ParseQAConfiguration] The current application version over the upper version but no qa.");
            parseResult.Invoke(false, draveLioDK, reviewOn);
            isSucceed.Invoke(true);
            yield break;
        }

        if (configJsonDict.ContainsKey("world_infos") == false)
        {
            Debug.LogWarning("[AppControlFileParser-ParseQAConfiguration] The config file doesn't have world information.");
            isSucceed.Invoke(false);
            yield break;
        }

        Dictionary<string, object> worldInfoRootDict = configJsonDict["world_infos"] as Dictionary<string, object>;

        if (worldInfoRootDict == null || worldInfoRootDict.ContainsKey("world_info") == false)
        {
            Debug.LogWarning("[AppControlFileParser-ParseQAConfiguration] The config file doesn't have world information.");
            isSucceed.Invoke(false);
            yield break;
        }

        List<object> worldInfoListJson = worldInfoRootDict["world_info"] as List<object>;

        for (int i = 0; i < worldInfoListJson.Count; ++i)
        {
            Dictionary<string, object> worldInfoJsonDict = worldInfoListJson[i] as Dictionary<string, object>;

            if (worldInfoJsonDict == null || worldInfoJsonDict.Count <= 0)
            {
                Debug.LogWarning("[AppControlFileParser-ParseQAConfiguration] The config file doesn't have world information.");
                isSucceed.Invoke(false);
                yield break;
            }

            WorldInfoManager.WorldInfo worldInfo = new WorldInfoManager.WorldInfo();
            worldInfo.worldNumber = Convert.ToInt32(worldInfoJsonDict["world_number"]);
            worldInfo.port = Convert.ToInt32(worldInfoJsonDict["port"]);
            worldInfo.ip = Convert.ToString(worldInfoJsonDict["ip"]);
            worldInfo.name = Convert.ToString(worldInfoJsonDict["world_name"]);
            worldInfo.serverType = Convert.ToString(worldInfoJsonDict["type"]);

            Debug.Log("[AppControlFileParser-ParseQAConfiguration] World Information( " + string.Format("{0}", worldInfo.ToString()) + " )");

            // Only QA entries are added; each overwrites QAServerIndex, so it ends with the value
            // taken for the last one.
            if (string.Compare(BuildType.QA.ToString(), worldInfo.serverType, StringComparison.OrdinalIgnoreCase) == 0)
            {
                Version.QAServerIndex = WorldInfoManager.Instance.GetWorldInfoCount();
                WorldInfoManager.Instance.AddWorldInfo(worldInfo);
            }
            else
            {
                Debug.LogWarning("[AppControlFileParser-ParseQAConfiguration] Server Type invalid.");
            }
        }

        isSucceed.Invoke(true);
        yield break;
    }

    /// <summary>
    /// Downloads the allow-list file and passes its whiteIPs value to parseResult without checking
    /// the entries. If whiteIPs exists but is not an array, the cast hands null to parseResult and
    /// success is still reported.
    /// </summary>
    public IEnumerator ParseWhiteIPList(Action<bool> isSucceed, Action<List<object>> parseResult)
    {
        WWW textWWW = new WWW(AppControlFileParser.WhiteIPListURL + WWWURL.Timestamp);
        yield return textWWW;

        if (textWWW == null || textWWW.isDone == false || string.IsNullOrEmpty(textWWW.error) == false)
        {
            Debug.LogWarning("[AppControlFileParser-ParseWhiteIPList] The textWWW Instance error. : " + textWWW.error.ToString());
            isSucceed.Invoke(false);
            yield break;
        }

        string whiteIPListJsonText = textWWW.text;
        textWWW.Dispose();
        textWWW = null;
        GC.Collect();

        Dictionary<string, object> whiteIPListJson = MiniJSON.Json.Deserialize(whiteIPListJsonText) as Dictionary<string, object>;

        if (whiteIPListJson == null || whiteIPListJson.Count <= 0)
        {
            Debug.LogWarning("[AppControlFileParser-ParseWhiteIPList] The white IP file doesn't have json structure.");
            isSucceed.Invoke(false);
            yield break;
        }

        if (whiteIPListJson.ContainsKey("whiteIPs") == false)
        {
            Debug.LogWarning("[AppControlFileParser-ParseWhiteIPList] The white IP file doesn't have whiteIPs.");
            isSucceed.Invoke(false);
            yield break;
        }

        parseResult.Invoke(whiteIPListJson["whiteIPs"] as List<object>);
        isSucceed.Invoke(true);
        yield break;
    }

    /// <summary>
    /// Always calls externalIP exactly once: with the public address on success, or with an empty
    /// string on any failure, so callers test for empty rather than wait for an error callback.
    /// </summary>
    public IEnumerator GetExternalIP(Action<string> externalIP)
    {
        WWW externalIPWWW = new WWW(AppControlFileParser.GetExternalIPURL + WWWURL.Timestamp);
        yield return externalIPWWW;

        if (externalIPWWW != null && externalIPWWW.isDone == true && string.IsNullOrEmpty(externalIPWWW.error) == true)
        {
            // Only \n characters are stripped, so any other whitespace in the reply stays in the
            // string.
            externalIP.Invoke(externalIPWWW.text.Replace("\n", string.Empty));
        }
        else
        {
            externalIP.Invoke(string.Empty);
        }

        externalIPWWW.Dispose();
        externalIPWWW = null;
        GC.Collect();
    }

    /// <summary>
    /// Fetches the allow list and then the public IP, one after the other, and reports true only
    /// when the IP equals one list entry exactly. Every failure, in either download or in the JSON
    /// shape, reports false, so false does not tell apart an unlisted address from a check that
    /// could not run. The callback fires once per run.
    /// </summary>
    public IEnumerator CheckWhiteIPUser(Action<bool> isWhiteIPUser)
    {
        WWW textWWW = new WWW(AppControlFileParser.WhiteIPListURL + WWWURL.Timestamp);
        yield return textWWW;

        if (textWWW == null || textWWW.isDone == false || string.IsNullOrEmpty(textWWW.error) == false)
        {
            Debug.LogWarning("[AppControlFileParser-CheckWhiteIPUser] The textWWW Instance error. : " + textWWW.error.ToString());
            isWhiteIPUser.Invoke(false);
            yield break;
        }

        string whiteIPListJsonText = textWWW.text;
        textWWW.Dispose();
        textWWW = null;
        GC.Collect();

        Dictionary<string, object> whiteIPListJson = MiniJSON.Json.Deserialize(whiteIPListJsonText) as Dictionary<string, object>;

        if (whiteIPListJson == null || whiteIPListJson.Count <= 0)
        {
            Debug.LogWarning("[AppControlFileParser-ParseWhiteIPList] The white IP file doesn't have json structure.");
            isWhiteIPUser.Invoke(false);
            yield break;
        }

        if (whiteIPListJson.ContainsKey("whiteIPs") == false)
        {
            Debug.LogWarning("[AppControlFileParser-ParseWhiteIPList] The white IP file doesn't have whiteIPs.");
            isWhiteIPUser.Invoke(false);
            yield break;
        }

        string externalIP = string.Empty;
        List<object> whiteIPList = whiteIPListJson["whiteIPs"] as List<object>;

        WWW externalIPWWW = new WWW(AppControlFileParser.GetExternalIPURL + WWWURL.Timestamp);
        yield return externalIPWWW;

        if (externalIPWWW == null || externalIPWWW.isDone == false || string.IsNullOrEmpty(externalIPWWW.error) == false)
        {
            Debug.LogWarning("[AppControlFileParser-CheckWhiteIPUser] The externalIPWWW Instance error. : " + externalIPWWW.error.ToString());
            isWhiteIPUser.Invoke(false);
            yield break;
        }

        externalIP = externalIPWWW.text.Replace("\n", string.Empty);
        externalIPWWW.Dispose();
        externalIPWWW = null;
        GC.Collect();

        // Each entry is compared through its ToString() with ordinal, case-sensitive
        // string.Equals. The first match ends the coroutine, and an empty list gives false.
        for (int i = 0; i < whiteIPList.Count; ++i)
        {
            if (externalIP.Equals(whiteIPList[i].ToString()) == true)
            {
                isWhiteIPUser.Invoke(true);
                yield break;
            }
        }

        isWhiteIPUser.Invoke(false);
        yield break;
    }

    /// <summary>
    /// Points rootURL at BaseURL joined with the build type's name and returns true, or returns
    /// false without any change when rootURL already ends with that name. Example: from the initial
    /// Live root, ChangeRootURL(BuildType.QA) returns true and the next ParseNotice reads from the
    /// QA folder, while a second identical call returns false.
    /// </summary>
    public static bool ChangeRootURL(BuildType buildType)
    {
        if (AppControlFileParser.rootURL.EndsWith(buildType.ToString()) == true)
        {
            return false;
        }

        AppControlFileParser.rootURL = AppControlFileParser.CombineURL(BaseURL, buildType.ToString());

        return true;
    }

    /// <summary>
    /// Inserts a slash only when url lacks a trailing one, so "a/b" with "c" and "a/b/" with "c"
    /// both give "a/b/c". A leading slash on relative is kept, so "a/b" with "/c" gives "a/b//c".
    /// </summary>
    private static string CombineURL(string url, string relative)
    {
        if (url.EndsWith("/") == true)
        {
            return url + relative;
        }

        return url + "/" + relative;
    }
}
