/*
 * On start, loads a hero illustration prefab from the dialogue character folder and attaches it
 * under this object. An empty path falls back to the sibling UISprite's sprite name.
 */
using UnityEngine;

public class UISpriteLoader : MonoBehaviour
{
    public string path;

    void Start()
    {
        if (path == System.String.Empty)
        {
            UISprite sprite = GetComponent<UISprite>();
            if (sprite != null)
            {
                path = sprite.spriteName;
            }
            else
            {
                return;
            }
        }

        GameObject obj = Util.LoadHeroIllust(path, "ui/prefabs/DialogueCharacter/");
        if (obj != null)
        {
            Util.AttachToParent(obj.transform, transform);
        }
    }
}
