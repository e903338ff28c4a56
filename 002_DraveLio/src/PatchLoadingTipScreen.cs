/*
 * Shows a random loading background with its matching tip text. Initialize fills two dictionaries
 * keyed 1 to 8: one with textures from AssetManager, one with strings from the given
 * PatchLocalization. It must run before PassNextStory, which reads both dictionaries.
 * StartShowsTheLoadingTip and EndShowsTheLoadingTip show or hide both widgets and reset the
 * current index, so the next pick is unrestricted.
 */
using System.Collections.Generic;
using UnityEngine;

public class PatchLoadingTipScreen : MonoBehaviour
{
    public UITexture m_background;
    public UILabel m_loadingExplain;

    bool m_initialized = false;

    Dictionary<int, Texture2D> m_backgroundTextureDict;
    Dictionary<int, string> m_loadingTipTextDict;

    /// <summary>
    /// -1 means no tip has been picked yet; it can never equal a rolled index, so the first pick is
    /// accepted on the first roll.
    /// </summary>
    int m_curLoadingTipIndex = -1;

    public bool Initialized { get { return m_initialized; } }

    public void Awake()
    {
        m_background.gameObject.SetActive(false);
        m_loadingExplain.gameObject.SetActive(false);
    }

    public void Initialize(PatchLocalization loadingTipLocal)
    {
        if (m_initialized == true)
        {
            return;
        }

        if (m_backgroundTextureDict == null)
        {
            m_backgroundTextureDict = new Dictionary<int, Texture2D>();
        }

        if (m_loadingTipTextDict == null)
        {
            m_loadingTipTextDict = new Dictionary<int, string>();
        }

        // The flag is set true before the loop and ANDed with each texture check, so it ends true
        // only if all eight textures loaded; the strings are not checked.
        m_initialized = true;

        for (int iter = 1; iter <= 8; iter++)
        {
            m_backgroundTextureDict.Add(iter, AssetManager.Instance.LoadAsset
                ("ui/image/Loading/", Util.GetGridItemName("LoadingTooltip", iter), typeof(Texture2D), false) as Texture2D);
            m_loadingTipTextDict.Add(iter, loadingTipLocal.GetString(Util.GetGridItemName("SYS_loading_tooltip", iter)));

            m_initialized &= m_backgroundTextureDict[iter] != null;
        }

        AssetManager.Instance.Unload("ui/image/Loading/", "LoadingTooltip_01", false, false);
    }

    public void StartShowsTheLoadingTip()
    {
        m_curLoadingTipIndex = -1;
        m_background.gameObject.SetActive(true);
        m_loadingExplain.gameObject.SetActive(true);
    }
    public void EndShowsTheLoadingTip()
    {
        m_curLoadingTipIndex = -1;
        m_background.gameObject.SetActive(false);
        m_loadingExplain.gameObject.SetActive(false);
    }

    public void PassNextStory()
    {
        int loadingTipIndex = m_curLoadingTipIndex;
        do
        {
            // Random.Range with int arguments excludes the upper bound, so this rolls 1 to 8. A
            // repeat of the current index is rolled again: with current 3, a roll of 3 loops once
            // more, so the same tip never shows twice in a row.
            loadingTipIndex = Random.Range(1, 8 + 1);

        } while (loadingTipIndex == m_curLoadingTipIndex);

        m_curLoadingTipIndex = loadingTipIndex;

        m_background.mainTexture = m_backgroundTextureDict[m_curLoadingTipIndex];
        m_loadingExplain.text = m_loadingTipTextDict[m_curLoadingTipIndex];
    }
}
