/*
 * Blinks a tk2d sprite by toggling its alpha inside a coroutine. Run starts the loop, and Stop
 * halts it by the same string name and restores full alpha.
 */
using UnityEngine;
using System.Collections;


public class BuffIconFlicker : MonoBehaviour
{
    private const float FLICKERING_TERM = 0.5f;
    private const float FLICKERING_DURATION = 0.2f;


    public tk2dSprite m_sprite;
    private bool m_isRunning;

    public bool IsRunning
    {
        get { return m_isRunning; }
    }


    void Awake()
    {
        if (m_sprite == null)
        {
            // If no sprite is assigned, use one on this GameObject; without one, the component
            // removes itself.
            m_sprite = this.gameObject.transform.GetComponent<tk2dSprite>();
            if (m_sprite == null)
            {
                Destroy(this);
                return;
            }
        }
    }
    /// <summary>
    /// 플리커링 이펙트 실행
    /// </summary>
    public void Run()
    {
        // Coroutines can't start on an inactive GameObject, so inactive icons are skipped.
        if (!gameObject.activeInHierarchy)
            return;

        StartCoroutine("RunFlickering");
    }

    IEnumerator RunFlickering()
    {
        m_isRunning = true;
        Color default_color = m_sprite.color;
        int dir_multiple = -1;
        float time = 0;

        while(true)
        {
            yield return new WaitForFixedUpdate();

            time += Time.fixedDeltaTime;
            // Time builds up each fixed step, and once past 0.3 seconds it resets and the alpha
            // flips.
            if(time > 0.3f)
            {
                time = 0;

                // dir_multiple alternates -1 and +1, so an alpha of 1 goes 0, 1, 0, and so on.
                default_color.a += dir_multiple;
                dir_multiple *= -1;
                m_sprite.color = default_color;
            }
        }
    }

    /// <summary>
    /// 퍼리커링 중지
    /// </summary>
    public void Stop()
    {
        StopCoroutine("RunFlickering");
        m_isRunning = false;
        Color color = m_sprite.color;
        color.a = 1f;
        m_sprite.color = color;
    }
}
