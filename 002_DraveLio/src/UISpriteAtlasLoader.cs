/*
 * On start, loads one atlas by name and path and assigns it to each listed sprite that has no
 * atlas yet. It then asks the asset manager to unload the source.
 */
using UnityEngine;

public class UISpriteAtlasLoader : MonoBehaviour
{
    [SerializeField, HideInInspector]
    public string m_atlasPath;
    [SerializeField, HideInInspector]
    public string m_atlasName;

    public UISprite[] m_targetSprites;

	void Start()
    {
        // A missing path or name, an empty target list, or a failed load only logs a warning and
        // leaves every sprite untouched.
        if (string.IsNullOrEmpty(m_atlasPath) ||
            string.IsNullOrEmpty(m_atlasName))
        {
            Debug.LogWarning("[UISpriteAtlasLoader-Start] The atlas information is invalid.");
            return;
        }

        if ((m_targetSprites == null) || (m_targetSprites.Length <= 0))
        {
            Debug.LogWarning("[UISpriteAtlasLoader-Start] The target sprite list is empty.");
            return;
        }

        UIAtlas atlas = Util.LoadAtlas(m_atlasName, m_atlasPath, false);
        if (atlas == null)
        {
            Debug.LogWarning("[UISpriteAtlasLoader-Start] Load Atlas failed.");
            return;
        }

        for (int i = 0; i < m_targetSprites.Length; i++)
        {
            // Sprites that already have an atlas keep it, and null entries are skipped.
            if ((m_targetSprites[i] == null) || (m_targetSprites[i].atlas != null))
            {
                continue;
            }
            
            m_targetSprites[i].atlas = atlas;
        }

        AssetManager.Instance.Unload(m_atlasPath, m_atlasName, false, false);
    }
}
