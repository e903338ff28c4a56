/*
 * Spins the object at the per-axis speeds in degrees per second, and on each enable resets its
 * local rotation to the one first recorded.
 */
using UnityEngine;

class fx_rotate : MonoBehaviour {
	
	public float rotationSpeedX;
	public float rotationSpeedY;
	public float rotationSpeedZ;

	private Quaternion m_OldRot;
	private Vector3 rotationVector;
	
	private void Start () {	
		m_OldRot = this.transform.localRotation;	
	}
	
	private void OnEnable ()
	{
		// Before Start has run, the stored rotation is still the default value, so the current one
		// is captured.
		if (m_OldRot.Equals (default (Quaternion)))
			m_OldRot = this.transform.localRotation;
		this.transform.localRotation = m_OldRot;
	}
	
	private void Update () {
		rotationVector.x = rotationSpeedX;
		rotationVector.y = rotationSpeedY;
		rotationVector.z = rotationSpeedZ;
		
		transform.Rotate (rotationVector * Time.deltaTime);
	}
}
