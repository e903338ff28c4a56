/*
 * Keeps the object's starting X and Z rotation but forces its Y rotation to zero every frame. This
 * overrides any yaw applied to it from elsewhere.
 */
using UnityEngine;


public class fx_mesh_billboard : MonoBehaviour
{
    private Vector3 m_OldRot;

    void Start()
    {
        m_OldRot = transform.rotation.eulerAngles;
    }
    void Update()
    {
        transform.rotation = Quaternion.Euler(m_OldRot.x, 0, m_OldRot.z);
    }
}
