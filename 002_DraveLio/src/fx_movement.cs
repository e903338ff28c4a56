/*
 * Moves an object after an optional delay, using a per-object randomized speed and force. The
 * force accelerates the speed each frame, and the speed moves the object along its own axes. An
 * optional gravity value adds a separate, growing vertical motion in world space.
 */
using UnityEngine;


public class fx_movement : MonoBehaviour {
    public float m_delay;
    public Vector3 m_speed;
    public Vector3 m_speedVariation;
    public float m_gravity;
    public Vector3 m_force;
    public Vector3 m_forceVariation;
    [HideInInspector]
    public int m_flipRotNum;

    private float m_delayTime;
    private float m_gravityAdd = 0.0f;

    void Start()
    {
        m_delayTime = m_delay;

        // Random.value lies in 0..1, so each component shifts by between -v and +v. For example, v
        // = 4 and a roll of 0.75 give (3 - 2) * 2 = +2.
        m_speed.x += (Random.value * m_speedVariation.x - m_speedVariation.x / 2)*2;
        m_speed.y += (Random.value * m_speedVariation.y - m_speedVariation.y / 2)*2;
        m_speed.z += (Random.value * m_speedVariation.z - m_speedVariation.z / 2)*2;
        m_force.x += (Random.value * m_forceVariation.x - m_forceVariation.x / 2)*2;
        m_force.y += (Random.value * m_forceVariation.y - m_forceVariation.y / 2)*2;
        m_force.z += (Random.value * m_forceVariation.z - m_forceVariation.z / 2)*2;
        if (m_flipRotNum == 1)
        {
            transform.Rotate(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
        }
    }
    void Update()
    {
        // The delay keeps counting down below zero, so motion never pauses once it has begun.
        m_delayTime -= Time.deltaTime;
        if (m_delayTime <= 0)
        {
            // Force acts as an acceleration, changing the speed by force times seconds elapsed.
            m_speed.x += Time.deltaTime * m_force.x;
            m_speed.y += Time.deltaTime * m_force.y;
            m_speed.z += Time.deltaTime * m_force.z;

            // Translate without a Space argument uses local axes, so speed and force follow the
            // object's rotation.
            transform.Translate(m_speed * Time.deltaTime);

            if (m_gravity != 0)
            {
                // Gravity builds up into a vertical speed. A positive value moves the object up
                // over time, and a negative one pulls it down.
                m_gravityAdd += Time.deltaTime * m_gravity;
                transform.Translate(new Vector3(0, m_gravityAdd, 0) * Time.deltaTime, Space.World);
            }
        }
    }
}
