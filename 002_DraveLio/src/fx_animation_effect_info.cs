/*
 * Stores one public float, m_life_time, set per object in the Inspector.
 */
using UnityEngine;


public class fx_animation_effect_info : MonoBehaviour {
    public float m_life_time;
}
