/*
 * Moves an object by a fixed world-space step and sets its rotation relative to its Awake
 * rotation, each time UpdatePos is called from outside.
 */
using UnityEngine;


public class fx_flip_trans : MonoBehaviour {
    public Vector3 m_movePosition = Vector3.zero;
    public Vector3 m_moveRotation = Vector3.zero;
    private Transform m_transform;
    private Quaternion m_initial_localRotation = Quaternion.identity;

    private void Awake()
    {
        m_transform = transform;
        m_initial_localRotation = m_transform.localRotation;
    }

    public void UpdatePos()
    {
        m_transform.position       += m_movePosition;
        // The rotation is rebuilt from the Awake rotation on every call, so repeated calls give
        // the same rotation. The position above instead adds m_movePosition again on each call.
        m_transform.localRotation = m_initial_localRotation * Quaternion.Euler(m_moveRotation);
    }
}
