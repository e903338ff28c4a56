using UnityEngine;
using System.Collections;

/// <summary>
/// Counts down an effect's lifetime, holds or runs its particles during skill pauses, then hands
/// the transform back to ParticlePlayer.
/// </summary>
public class ParticleDespawner : MonoBehaviour
{
    private Transform m_transform = null;

    private ParticleSystem[] child_particle_arr = null;

    [SerializeField]
    private float m_time = 0;   // 남은 시간

    [SerializeField]
    private bool m_ignore_pause_time;   // 일시정지 되더라도 남은 시간을 감소 시킬지 여부
    [SerializeField]
    private bool m_ignore_pause_anim;   // 일시정지 되더라도 파티클 진행을 정지하지 않고 계속 진행 시킬지 여부
    [SerializeField]
    private bool m_is_paused_anim;      // 애니메이션은 일시정지 되었는지 여부

    [SerializeField]
    private int m_child_particle_count; // 하위 파티클 갯수

    void Awake()
    {
        m_transform = transform;
        // Includes a ParticleSystem on this object too, not only on its children.
        child_particle_arr = m_transform.GetComponentsInChildren<ParticleSystem>();
        m_child_particle_count = child_particle_arr == null ? 0 : child_particle_arr.Length;
    }

    /// <summary>
    /// 남은 시간, 게임 또는 파티클 일시 정지 시 남은 시간 감소 여부
    /// </summary>
    /// <param name="time">지속 시간</param>
    /// <param name="ignore_pause_time">일시 정지 시 지속 시간 감소 여부</param>
    public void Reset(float time, bool ignore_pause_time, bool ignore_pause_anim)
    {
        // Clear stops any running countdown first, so a reset never leaves two coroutines driving
        // m_time.
        Clear();

        m_time = time;
        m_ignore_pause_time = ignore_pause_time;

        // With no particles there is nothing to pause, so pause handling is turned off.
        m_ignore_pause_anim = ignore_pause_anim || m_child_particle_count <= 0;

        StartCoroutine("WaitDespawn");
    }

    IEnumerator WaitDespawn()
    {
        while (m_time > 0)
        {
            yield return new WaitForFixedUpdate();

            // The pause check runs every fixed step; m_is_paused_anim makes Pause and Play run
            // once per edge instead of every frame.
            if (SkillTimeScaler.i != null && SkillTimeScaler.i.IS_PAUSE)
            {
                if (m_ignore_pause_time)
                {
                    m_time -= Time.fixedDeltaTime;
                }

                if (!m_ignore_pause_anim && !m_is_paused_anim)
                {
                    for (int idx = 0; idx < m_child_particle_count; idx++)
                    {
                        ParticleSystem particle = child_particle_arr[idx];
                        particle.Pause();
                    }
                    m_is_paused_anim = true;
                }
            }
            else
            {
                m_time -= Time.fixedDeltaTime;

                if (!m_ignore_pause_anim && m_is_paused_anim)
                {
                    for (int idx = 0; idx < m_child_particle_count; idx++)
                    {
                        ParticleSystem particle = child_particle_arr[idx];
                        particle.Play();
                    }
                    m_is_paused_anim = false;
                }
            }
        }

        // Also reached right away when time is zero or less, since the loop body never runs.
        ParticlePlayer.i.ResetSpawn(m_transform);
    }

    public void Clear()
    {
        StopCoroutine("WaitDespawn");

        m_time = 0;
        m_is_paused_anim = false;

        m_ignore_pause_time = false;
        m_ignore_pause_anim = false;
    }
}
