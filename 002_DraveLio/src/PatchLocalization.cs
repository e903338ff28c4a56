using UnityEngine;
using System;
using System.Collections.Generic;
using System.Security;
using System.Security.Cryptography;

#if ENABLE_PROFILER
using UnityEngine.Profiling;
#endif

public class PatchLocalization : MonoBehaviour
{
    private bool m_hasPatchLocalization = false;
    private SystemLanguage m_curLanguage = SystemLanguage.Unknown;
    private Dictionary<string, string> m_commonStringDict = new Dictionary<string, string>();
    private Dictionary<string, string> m_storyStringDict = new Dictionary<string, string>();
    private Dictionary<string, string> m_loadingTipStringDict = new Dictionary<string, string>();

    /// <summary>
    ///  是否擁有補丁版本的多國語系.
    /// </summary>
    public bool HasPatchLocalization
    {
        get
        {
            return m_hasPatchLocalization;
        }
    }

    /// <summary>
    ///  初始化多國語系.
    /// </summary>
    public void InitalizationLocal()
    {
        if (m_hasPatchLocalization)
        {
            return;
        }
        m_curLanguage = (SystemLanguage)PrivateDBManager.Instance.m_gameSetting.m_language;
        if (m_curLanguage < 0)
        {
            m_curLanguage = Application.systemLanguage;
        }

        m_hasPatchLocalization = LoadCommonLocal();
    }

    /// <summary>
    ///  初始化剧情相关的多国语系.
    /// </summary>
    public void InitalizationStoryLocal()
    {
        if (!HasPatchLocalization)
        {
            InitalizationLocal();
        }

        if (m_storyStringDict != null && 0 < m_storyStringDict.Count)
        {
            return;
        }

        LoadStoryLocal();
    }

    /// <summary>
    ///  初始化Loading介面Tip相关的多国语系.
    /// </summary>
    public void InitalizationLoadingTipLocal()
    {
        if (!HasPatchLocalization)
        {
            InitalizationLocal();
        }

        if (m_loadingTipStringDict != null && 0 < m_loadingTipStringDict.Count)
        {
            return;
        }

        LoadLoadingTipLocal();
    }
    
    /// <summary>
    /// 取得相依ID的字串.
    /// </summary>
    /// <param name="id">相依ID.</param>
    /// <returns>與ID相依的字串.</returns>
    public string GetString(string id)
    {
        // 优先找一般的字串
        if (m_commonStringDict.ContainsKey(id))
        {
            return m_commonStringDict[id];
        }

        // 再来才是剧情相关的字串.
        if (m_storyStringDict.ContainsKey(id))
        {
            return m_storyStringDict[id];
        }

        // 再来才是Loading Tip字串.
        if (m_loadingTipStringDict.ContainsKey(id))
        {
            return m_loadingTipStringDict[id];
        }

        return id;
    }

    /// <summary>
    /// 加载最基本的多国语系档.
    /// </summary>
    private bool LoadCommonLocal()
    {
        TextAsset txtAsset = null;
        if (m_curLanguage == SystemLanguage.Korean)
        {
            txtAsset = Resources.Load(string.Format("BuildIn/PatchLocalization_{0}", SystemLanguage.Korean.ToString()), 
                                      typeof(TextAsset)) as TextAsset;
        }
        else
        {
            txtAsset = Resources.Load(string.Format("BuildIn/PatchLocalization_{0}", SystemLanguage.English.ToString()), 
                                      typeof(TextAsset)) as TextAsset;
        }

        if (null == txtAsset)
        {
            return false;
        }

        // 解析
        Dictionary<string, object> jsonDict = MiniJSON.Json.Deserialize(txtAsset.text) as Dictionary<string, object>;
        foreach (KeyValuePair<string, object> info in jsonDict)
        {
            m_commonStringDict.Add(info.Key, (string)info.Value);
        }
        jsonDict.Clear(); jsonDict = null;

        // 解
        Resources.UnloadAsset(txtAsset);
        txtAsset = null;

        return true;
    }

    /// <summary>
    /// 加载剧情相关的多国语系档.
    /// </summary>
    private bool LoadStoryLocal()
    {
        TextAsset txtAsset = Resources.Load(string.Format("BuildIn/PatchStoryLocalization_{0}", m_curLanguage.ToString()), 
                                            typeof(TextAsset)) as TextAsset;

        if (null == txtAsset)
        {
            txtAsset = Resources.Load(string.Format("BuildIn/PatchStoryLocalization_{0}", SystemLanguage.English.ToString()), 
                                      typeof(TextAsset)) as TextAsset;
        }

        if (null == txtAsset)
        {
            return false;
        }

        // 解析
        Dictionary<string, object> jsonDict = MiniJSON.Json.Deserialize(txtAsset.text) as Dictionary<string, object>;
        foreach (KeyValuePair<string, object> info in jsonDict)
        {
            m_storyStringDict.Add(info.Key, (string)info.Value);
        }
        jsonDict.Clear(); jsonDict = null;

        // 解
        Resources.UnloadAsset(txtAsset);
        txtAsset = null;

        return true;
    }

    /// <summary>
    /// 加载Loading Tip相关的多国语系档.
    /// </summary>
    private bool LoadLoadingTipLocal()
    {
        string assetName = "Localization_" + m_curLanguage.ToString();
        TextAsset txtAsset = AssetManager.Instance.LoadAsset("Localization/", assetName, typeof(TextAsset), false) as TextAsset;
        if (null == txtAsset)
        {
            assetName = "Localization_" + SystemLanguage.English.ToString();
            txtAsset = AssetManager.Instance.LoadAsset("Localization/", assetName, typeof(TextAsset), false) as TextAsset;
        }
        if (null == txtAsset)
        {
            return false;
        }

        // 先解析
        Dictionary<string, object> jsonDict = MiniJSON.Json.Deserialize(txtAsset.text) as Dictionary<string, object>;
        foreach (KeyValuePair<string, object> info in jsonDict)
        {
            if (0 <= info.Key.IndexOf("SYS_loading_tooltip"))
            {
                m_loadingTipStringDict.Add(info.Key, (string)info.Value);
            }
        }
        jsonDict.Clear(); jsonDict = null;

        txtAsset = null;

        AssetManager.Instance.Unload("Localization/", assetName, false, false);
        return true;
    }
}
