/*
 * Serializable pair of a particle prefab and the delay, in seconds, before it spawns.
 */
using UnityEngine;

[System.Serializable]
public class ParticleAndTime
{
    public float m_time = 0;
    public ParticleSystem m_particle = null;
}
