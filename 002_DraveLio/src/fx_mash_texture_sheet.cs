/*
 * Shows one cell of a texture sheet on the object's material, treated as a grid of m_tiles.x
 * columns by m_tiles.y rows. It sets the material's scale to one cell and its offset to the cell's
 * corner. The row is fixed by m_row. The column is either the fixed frame m_FlameOverTime.x, or a
 * frame cycled through the range x..y at m_framesPerSecond while the attached particle system has
 * live particles. Awake calls Update once so the first cell is set before the first frame is
 * drawn.
 */
using UnityEngine;


public class fx_mash_texture_sheet : MonoBehaviour
{

    public Vector2 m_tiles = new Vector2(1, 1);
    public float m_framesPerSecond = 5;
    public float m_row;
    public Vector2 m_FlameOverTime;
    public m_wrapModeEnum m_wrapMode;
    public m_flipEnum m_flip;
    private float m_deltaTimeAdd = 0.0f;
    protected Renderer m_Renderer;
    void Awake()
    {
        Update();
    }

    void Update()
    {
        // Raises the range end so the range is never reversed.
        if (m_FlameOverTime.x > m_FlameOverTime.y)
        {
            m_FlameOverTime.y = m_FlameOverTime.x;
        }
        m_Renderer = renderer;
        if(m_Renderer == null || m_Renderer.sharedMaterial == null || m_Renderer.sharedMaterial.mainTexture == null)
        {		
            // Disabling here stops the animation for good until something re-enables the
            // component.
            enabled = false;
            return;
        }
        float height = 1.0f / m_tiles.y;
        float width = 1.0f / m_tiles.x;
        float sizeX = 0.0f;
        float sizeY = 0.0f;
        int flipNX = 0;
        int flipNY = 0;
        // A negative scale mirrors the cell, and shifting the offset one cell toward the far edge
        // keeps the mirrored cell in place. With 4 rows and row 0, the Y offset is 0.75 unflipped
        // and 1.0 when flipped.
        switch (m_flip)
        {
            case m_flipEnum.None:
                sizeX = width;
                sizeY = height;
                flipNX = 0;
                flipNY = 0;
                break;
            case m_flipEnum.X:
                sizeX = -width;
                sizeY = height;
                flipNX = 1;
                flipNY = 0;
                break;
            case m_flipEnum.Y:
                sizeX = width;
                sizeY = -height;
                flipNX = 0;
                flipNY = -1;
                break;
            case m_flipEnum.XY:
                sizeX = -width;
                sizeY = -height;
                flipNX = 1;
                flipNY = -1;
                break;
        }
        renderer.material.mainTextureScale = new Vector2(sizeX, sizeY);
        // An empty range shows frame x constantly, with no timer.
        if (m_FlameOverTime.x == m_FlameOverTime.y)
        {
            m_Renderer.material.mainTextureOffset = new Vector2((width * (m_FlameOverTime.x + flipNX)), 1 - height * (1 + (float)m_row + flipNY));

        }
        else
        {
            // Needs a ParticleSystem on the same object. The timer advances only while particles
            // are alive and resets to zero when none are, so each burst restarts at the first
            // frame.
            if (particleSystem.particleCount != 0)
            {
                m_deltaTimeAdd += Time.deltaTime;
            }
            else
            {
                m_deltaTimeAdd = 0.0f;
            }
            // Elapsed time becomes a whole frame count: 1.3 s at 5 fps gives 6.
            int m_FlameOverTimeInt = (int)(m_deltaTimeAdd * m_framesPerSecond);
            float index = 0.0f;
            switch (m_wrapMode)
            {
                case m_wrapModeEnum.Loop:
                    // For range 2..5 there are 4 frames, so count 6 gives 6 % 4 = 2 and frame 4.
                    float loops = m_FlameOverTimeInt % (m_FlameOverTime.y + 1f - m_FlameOverTime.x);
                    index = m_FlameOverTime.x + loops;
                    break;
                case m_wrapModeEnum.Once:
                    // With the same range, count 6 clamps to 3 and the animation holds on frame 5.
                    float limit = Mathf.Clamp(m_FlameOverTimeInt, 0, (int)(m_FlameOverTime.y - m_FlameOverTime.x));
                    index = m_FlameOverTime.x + limit;
                    break;
                case m_wrapModeEnum.PingPong:
                    // Mathf.PingPong(6, 3) returns 0, so count 6 is back at frame 2 after bouncing
                    // off frame 5.
                    float pingpong = Mathf.PingPong(m_FlameOverTimeInt, m_FlameOverTime.y - m_FlameOverTime.x);
                    index = m_FlameOverTime.x + pingpong;
                    break;
            }
            // The column offset is width times frame; with 4 columns, frame 2 starts at 0.5.
            m_Renderer.material.mainTextureOffset = new Vector2((width * (index + flipNX)), 1 - height * (1 + (float)m_row + flipNY));

        }
    }
    public enum m_wrapModeEnum
    {
        Loop,
        Once,
        PingPong
    };
    public enum m_flipEnum
    {
        None,
        X,
        Y,
        XY
    };
}
