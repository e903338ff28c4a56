/*
 * Spawns each listed particle prefab as a child at this object's local origin after that entry's
 * own delay, then destroys the whole group one second after the latest delay plus startLifetime.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ParticleGroupPlayer : MonoBehaviour
{
    public List<ParticleAndTime> m_particles = new List<ParticleAndTime>();

    void Start()
    {
        float last_sec = 0;

        foreach (var pat in m_particles)
        {
            StartCoroutine(WaitPlay(pat));

            // Example: delays 0.5 and 1 with lifetimes 2 and 0.8 give last_sec 2.5, so WaitDest
            // destroys the group at 3.5 s.
            float this_sec = pat.m_time + pat.m_particle.startLifetime;
            if (this_sec > last_sec)
                last_sec = this_sec;
        }

        StartCoroutine(WaitDest(last_sec));
    }

    IEnumerator WaitPlay(ParticleAndTime pat)
    {
        yield return new WaitForSeconds(pat.m_time);

        ParticleSystem ps = Instantiate(pat.m_particle) as ParticleSystem;
        ps.transform.parent = transform;
        ps.transform.localPosition = Vector3.zero;
    }

    IEnumerator WaitDest(float time)
    {
        yield return new WaitForSeconds(time + 1);
        Destroy(gameObject);
    }
}
