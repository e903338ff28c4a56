/*
 * On start, fills the required UITexture with a texture loaded from path, split into a file name
 * and a folder.
 */
using UnityEngine;
using System.IO;

[RequireComponent(typeof(UITexture))]
public class UITextureLoader : MonoBehaviour
{
    [SerializeField, HideInInspector]
    public string path;
    [SerializeField, HideInInspector]
    public string m_textureName;

    void Start()
    {
        UITexture targetTexture = GetComponent<UITexture>();
        if (targetTexture != null)
        {
            // MEMO : 기본 이미지 경로에 해당 이미지가 없을 경우, 새 이미지 취득.
            Texture2D tex = Util.LoadTexture(Path.GetFileNameWithoutExtension(path), Path.GetDirectoryName(path) + "/", false);
            // If that load fails, path is reused as the folder and m_textureName as the file name,
            // and a second failure leaves mainTexture null.
            if (tex == null)
            {
                tex = Util.LoadTexture(m_textureName, path, false);
            }

            targetTexture.mainTexture = tex;
        }
    }
}
