/*
 * Holds the active language's text tables, loaded from JSON text assets, and serves lookups that
 * fall back to the key itself. The private constructor, reached through FPSingleton, chooses a
 * language and calls SetLanguage. The choice is the saved setting, or the device language if
 * nothing is saved and it is supported, otherwise English; with no PrivateDBManager it is Korean.
 * SetLanguage picks the ban-word filter, rebuilds both tables, saves the language back to
 * settings, unloads the assets and broadcasts OnLocalize.
 */
using DF;
using MiniJSON;
using System;
using System.Collections.Generic;
using UnityEngine;

public class LocalizationManager
{
    /// <summary>
    /// Only checked when auto-detecting from the device; a saved language setting skips this list.
    /// </summary>
    private SystemLanguage[] m_supportedLanguage = new SystemLanguage[] { SystemLanguage.English, SystemLanguage.Korean };
    /// <summary>
    /// Merged table from the Localization_ and LocalizationDB_ assets; where keys repeat, the first
    /// one loaded wins.
    /// </summary>
    public IDictionary<string, object> LocalizationStr;
    public IDictionary<string, object> LocalizationXML;
    private SystemLanguage m_language = SystemLanguage.English;
    public DB_banword_filter m_banWordDBType = DB_banword_filter.English;
    /// <summary>
    /// Stays false until the first SetLanguage finishes, so the first call always loads even when
    /// English already matches m_language.
    /// </summary>
    private bool m_isInit;

    private LocalizationManager()
    {
        Debug.Log("Init LocalizationManager");
        this.LocalizationStr = new Dictionary<string, object>();
        this.LocalizationXML = new Dictionary<string, object>();
        SystemLanguage systemLanguage = SystemLanguage.English;
        if (PrivateDBManager.Instance != null)
        {
            // A saved value of -1 means no choice was stored; an unsupported device language such
            // as Japanese falls back to English.
            if (PrivateDBManager.Instance.m_gameSetting.m_language == -1)
            {
                SystemLanguage[] m_supportedLanguage = this.m_supportedLanguage;
                int index = 0;
                int length = m_supportedLanguage.Length;
                while (index < length)
                {
                    if (m_supportedLanguage[index] == Application.systemLanguage)
                    {
                        systemLanguage = Application.systemLanguage;
                        break;
                    }
                    index++;
                }
            }
            else
            {
                // The stored int is cast straight back to the enum without checking the supported
                // list.
                systemLanguage = (SystemLanguage) PrivateDBManager.Instance.m_gameSetting.m_language;
            }
        }
        else
        {
            systemLanguage = SystemLanguage.Korean;
        }
        this.SetLanguage(systemLanguage);
    }

    public static LocalizationManager Instance
    {
        get
        {
            return FPSingleton<LocalizationManager>.Instance;
        }
    }

    public SystemLanguage Language
    {
        get
        {
            return this.m_language;
        }
    }

    /// <summary>
    /// Trims the key before lookup; a missing key returns the trimmed key so untranslated text
    /// shows as its key, and null returns an empty string.
    /// </summary>
    public string GetString(string key)
    {
        if (key == null)
        {
            return string.Empty;
        }
        key = key.Trim();
        if (this.LocalizationStr.ContainsKey(key))
        {
            return this.LocalizationStr[key].ToString();
        }
        return key;
    }

    /// <summary>
    /// Unlike GetString, the key is not trimmed and null is not special-cased.
    /// </summary>
    public string GetXmlString(string key)
    {
        if (this.LocalizationXML.ContainsKey(key))
        {
            return this.LocalizationXML[key].ToString();
        }
        return key;
    }

    /// <summary>
    /// Follows the device language, not the chosen one; any language not listed, Korean included,
    /// gets the Korean filter.
    /// </summary>
    public void SetBanWordDB()
    {
        SystemLanguage language = Application.systemLanguage;
        switch (language)
        {
            case SystemLanguage.English:
                this.m_banWordDBType = DB_banword_filter.English;
                return;

            case SystemLanguage.French:
                this.m_banWordDBType = DB_banword_filter.French;
                return;

            case SystemLanguage.German:
                this.m_banWordDBType = DB_banword_filter.German;
                return;

            case SystemLanguage.Italian:
                this.m_banWordDBType = DB_banword_filter.Italian;
                return;

            case SystemLanguage.Japanese:
                this.m_banWordDBType = DB_banword_filter.Japanese;
                return;

            case SystemLanguage.Portuguese:
                this.m_banWordDBType = DB_banword_filter.Portuguese;
                return;

            case SystemLanguage.Russian:
                this.m_banWordDBType = DB_banword_filter.Russian;
                return;

            case SystemLanguage.Spanish:
                this.m_banWordDBType = DB_banword_filter.Spanish;
                return;

            case SystemLanguage.Turkish:
                this.m_banWordDBType = DB_banword_filter.Turkish;
                return;

            case SystemLanguage.Thai:
                this.m_banWordDBType = DB_banword_filter.Thai;
                return;

            case SystemLanguage.Indonesian:
                this.m_banWordDBType = DB_banword_filter.Indonesian;
                return;

            case SystemLanguage.Chinese:
                this.m_banWordDBType = DB_banword_filter.Chinese;
                return;
        }
        this.m_banWordDBType = DB_banword_filter.Korean;
    }

    public void SetLanguage(SystemLanguage language)
    {
        // After the first load, asking for the current language again does nothing.
        if (this.m_isInit && (this.m_language == language))
        {
            return;
        }
        this.SetBanWordDB();
        this.m_language = language;
        // Both tables are emptied first, so a missing asset leaves its part of the table empty
        // rather than keeping old strings.
        this.LocalizationStr.Clear();
        this.LocalizationXML.Clear();
        TextAsset asset = Util.LoadObject("Localization_" + this.m_language.ToString(), typeof(TextAsset), "Localization/", false) as TextAsset;
        if (asset != null)
        {
            foreach (KeyValuePair<string, object> pair in Json.Deserialize(asset.text) as Dictionary<string, object>)
            {
                // Keys from this asset are trimmed to match GetString's lookup; DB and XML keys
                // are stored as given.
                string key = pair.Key.Trim();
                if (this.LocalizationStr.ContainsKey(key))
                {
                    Debug.LogWarning("키가 중복됩니다 : " + key);
                    continue;
                }
                this.LocalizationStr.Add(key, pair.Value);
            }
        }
        asset = Util.LoadObject("LocalizationDB_" + this.m_language.ToString(), typeof(TextAsset), "Localization/", false) as TextAsset;
        if (asset != null)
        {
            foreach (KeyValuePair<string, object> pair2 in Json.Deserialize(asset.text) as Dictionary<string, object>)
            {
                // Entries already loaded from the Localization_ asset take precedence; repeated
                // keys are logged and skipped.
                if (this.LocalizationStr.ContainsKey(pair2.Key))
                {
                    Debug.LogWarning("키가 중복됩니다 : " + pair2.Key);
                    continue;
                }
                this.LocalizationStr.Add(pair2.Key, pair2.Value);
            }
        }
        // A new dictionary replaces the one cleared above, so code holding the earlier
        // LocalizationXML reference will not see the new strings.
        this.LocalizationXML = new Dictionary<string, object>();
        asset = Util.LoadObject("LocalizationXML_" + this.m_language.ToString(), typeof(TextAsset), "Localization/", false) as TextAsset;
        if (asset != null)
        {
            foreach (KeyValuePair<string, object> pair3 in Json.Deserialize(asset.text) as Dictionary<string, object>)
            {
                if (this.LocalizationXML.ContainsKey(pair3.Key))
                {
                    Debug.LogWarning("키가 중복됩니다 : " + pair3.Key);
                    continue;
                }
                this.LocalizationXML.Add(pair3.Key, pair3.Value);
            }
        }
        // Set before saving so later calls with the same language return early.
        this.m_isInit = true;
        if (PrivateDBManager.Instance != null)
        {
            // Persisting the language makes the next construction use it instead of the device
            // language.
            PrivateDBManager.Instance.m_gameSetting.m_language = (int) this.m_language;
            PrivateDBManager.Instance.m_gameSetting.Save();
        }
        // The text assets are released after parsing, since their contents now live in the
        // dictionaries.
        AssetManager.Instance.Unload("Localization/", "Localization_" + this.m_language.ToString(), true, true);
        AssetManager.Instance.Unload("Localization/", "LocalizationDB_" + this.m_language.ToString(), true, true);
        AssetManager.Instance.Unload("Localization/", "LocalizationXML_" + this.m_language.ToString(), true, true);
        // Tells UI objects that handle OnLocalize to re-read their strings in the new language.
        UIRoot.Broadcast("OnLocalize");
    }
}
