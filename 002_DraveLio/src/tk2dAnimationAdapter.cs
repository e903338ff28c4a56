/*
 * Rebuilds a tk2d sprite or text mesh in LateUpdate, in edit mode too, only when the tracked color
 * or scale changes.
 */
using UnityEngine;

[ExecuteInEditMode]
public class tk2dAnimationAdapter : MonoBehaviour
{
    private tk2dBaseSprite sprite;
    private Color color = Color.white;
    private Vector3 scale = Vector3.one;

    private tk2dTextMesh textMesh;
    public Color textColor = Color.white;
    public Vector3 textScale = Vector3.one;

    // Use this for initialization
    void Start()
    {
        sprite = GetComponent<tk2dBaseSprite>();
        textMesh = GetComponent<tk2dTextMesh>();

        if (sprite != null)
        {
            color = sprite.color;
            scale = sprite.scale;
        }

        if (textMesh != null)
        {
            textColor = textMesh.color;
            textScale = textMesh.scale;
        }
    }

    void LateUpdate()
    {
        DoUpdate();
    }

    void DoUpdate()
    {
        if (sprite != null)
        {
            // For the sprite, the sprite's own values are the source: changes are copied into the
            // cached fields, and Build regenerates its mesh.
            if (sprite.color != this.color || sprite.scale != this.scale)
            {
                this.color = sprite.color;
                this.scale = sprite.scale;

                sprite.Build();
            }
        }
        if (textMesh != null)
        {
            // For the text mesh the direction is reversed: the public textColor and textScale are
            // pushed onto the mesh, and Commit applies them.
            if (textMesh.color != this.textColor || textMesh.scale != this.textScale)
            {
                textMesh.color = this.textColor;
                textMesh.scale = this.textScale;

                textMesh.Commit();
            }
        }
    }
}
