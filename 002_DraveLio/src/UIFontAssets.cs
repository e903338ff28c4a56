/*
 * Maps reference UI fonts to the real fonts they stand for through a fixed two-column name table,
 * whose rows FontID indexes. Initalize loads every reference font under one resource folder and
 * attaches each one's real font as its replacement. LoadFontReferences later swaps a single
 * replacement and only works after Initalize has filled the cache. The lookup methods translate
 * names in either direction and return unknown names unchanged.
 */
using System;
using UnityEngine;

/// <summary>
/// 所有UI字型應該要參照的參考字型.
/// </summary>
public static class UIFontAssets
{
    /// <summary>
    /// Values are row numbers in m_fontInfos, so their order must match the table's rows; FontAtlas
    /// is row 6, whose reference column is empty.
    /// </summary>
    public enum FontID { NotoSans = 0, Gothem, Gothem_Red, Gothem_Green, Gothem_Blue, Gothem_N_W, FontAtlas }

    private static int INDEX_REFERENCE_FONT = 0;
    private static int INDEX_REAL_FONT = 1;
    private static string[,] m_fontInfos = new string[,]
    {
        // Replacement Font Reference      , Font MultiLayer
        {"SoulKingDynamicFont(ref)_30"     , "NotoSans_dynamic_30"},
        {"Gotham(ref)"                     , "Gotham"},
        {"Gothem_Red(ref)"                 , "Gothem_Red"},
        {"Gothem_green(ref)"               , "Gothem_green"},
        {"Gothem_Blue(ref)"                , "Gothem_Blue"},
        {"Gothem_N_W(ref)"                 , "Gothem_N_W"},
        {      string.Empty                , "FontAtlas1"}
    };

    static private UIFont[] m_fontReferences = null;

    public static int FontCount
    {
        get
        {
            if (m_fontInfos.Length <= 0)
            {
                return 0;
            }
            // Length of a two-dimensional array counts every cell, so 7 rows by 2 columns gives
            // 14, halved to 7 rows.
            return (m_fontInfos.Length / 2);
        }
    }
    /// <summary>
    /// 初始化所有字型
    /// </summary>
    public static void Initalize()
    {
        m_fontReferences = Resources.LoadAll<UIFont>("ui/font/FontReference/");
        if (null == m_fontReferences)
        {
            return;
        }

        string fontName = string.Empty;
        for (int i = 0; i < m_fontReferences.Length; i++)
        {
            // Null entries and fonts that already have a replacement are skipped. A loaded name
            // absent from the table passes through GetFontName unchanged and is requested from the
            // font folder under that same name.
            if (null == m_fontReferences[i] || null != m_fontReferences[i].replacement)
            {
                continue;
            }
            fontName = GetFontName(m_fontReferences[i].name);
            m_fontReferences[i].replacement = AssetManager.Instance.LoadAsset("ui/font/Font/", fontName, typeof(UIFont), true) as UIFont;
        }
        AssetManager.Instance.Unload("ui/font/Font/", fontName, false, false);
    }

    /// <summary>
    ///  初始化指定字型.
    /// </summary>
    /// <param name="referenceName">使用參考字型名稱(.ref)</param>
    /// <param name="replacementFontName">真實字型名稱(Replacement font)</param>
    /// <param name="replacementFontPath">字型資源路徑</param>
    public static void LoadFontReferences(string referenceName, string replacementFontName, string replacementFontPath)
    {
        if (null == m_fontReferences)
        {
            return;
        }

        // The loaded reference font is found by name, since LoadAll need not return fonts in the
        // same order as the table.
        int index = GetFontID(referenceName) < 0 ? -1 : Array.FindIndex(m_fontReferences, f => null != f && f.name == referenceName);
        // The index is -1 when the name is not a table reference or no loaded font carries it, and
        // the call then ends without change.
        if (index < 0 || index >= m_fontReferences.Length || null == m_fontReferences[index])
        {
            return;
        }
        
        m_fontReferences[index].replacement = AssetManager.Instance.LoadAsset(replacementFontPath, replacementFontName, typeof(UIFont), false) as UIFont;
    }

    /// <summary>
    /// 關閉字型釋放記憶體
    /// </summary>
    public static void Finish()
    {
        // Only empties the cached slots. Afterward LoadFontReferences finds no match, since
        // FindIndex skips null entries, and it returns early until Initalize reloads the cache.
        if(null != m_fontReferences)
        {
            for (int i = 0; i < m_fontReferences.Length; i++)
            {
                m_fontReferences[i] = null;
            }
        }
    }

    /// <summary>
    /// 取得字型的名稱。如果尚未被設定時，就會回傳一樣的名稱。
    /// </summary>
    /// <param name="refFontName">參考的字型名稱(Replacement font)</param>
    /// <returns>真正的字型名稱</returns>
    public static string GetFontName(string refFontName)
    {
        if (string.IsNullOrEmpty(refFontName))
        {
            return refFontName;
        }

        // The first row whose reference column equals the name wins; "Gotham(ref)" gives "Gotham".
        for (int i = 0; i < FontCount; i++)
        {
            if (m_fontInfos[i, INDEX_REFERENCE_FONT].Equals(refFontName))
            {
                return m_fontInfos[i, INDEX_REAL_FONT];
            }
        }
        return refFontName;
    }

    /// <summary>
    /// 透過ID找尋對應字型的名稱.
    /// </summary>
    /// <param name="id">字型ID</param>
    /// <returns>字型名稱 or empty</returns>
    public static string GetFontName(FontID id)
    {
        // There is no range check here, so a FontID value outside 0 to 6 throws
        // IndexOutOfRangeException.
        return m_fontInfos[(int)id, INDEX_REAL_FONT];
    }

    public static string GetReferenceFontName(string fontName)
    {
        if (string.IsNullOrEmpty(fontName))
        {
            return fontName;
        }
        
        for (int i = 0; i < FontCount; i++)
        {
            if (m_fontInfos[i, INDEX_REAL_FONT].Equals(fontName))
            {
                return m_fontInfos[i, INDEX_REFERENCE_FONT];
            }
        }
        return fontName;
    }

    public static string GetReferenceFontName(FontID id)
    {
        return m_fontInfos[(int)id, INDEX_REFERENCE_FONT];
    }
    
    private static int GetFontID(string refFontName)
    {
        // Returns the row number, which matches the FontID values, or -1 if the name is not a
        // reference in the table.
        for (int i = 0; i < FontCount; i++)
        {
            if (m_fontInfos[i, INDEX_REFERENCE_FONT].Equals(refFontName))
            {
                return i;
            }
        }
        return -1;
    }
}
