/*
 * Moves the object each frame along the direction to a target object, after Start gives each
 * instance a random speed and a random rotation offset. OnEnable puts back the local rotation
 * captured before that offset.
 */
using UnityEngine;

public class fx_movement_target : MonoBehaviour {

	
	private Quaternion m_oldRot;
	public GameObject m_targetPoint;
	public float m_speed = 10f;
	public float m_speedVariation;
	public Vector3 m_rotationVariation;
	
	private void Awake () {
		m_oldRot = this.transform.localRotation;
	}
	
	private void Start () {
		m_oldRot = this.transform.localRotation;
		Vector3 m_rotVar;
		m_rotVar = new Vector3 ();
		// Adds an offset between -m_speedVariation and +m_speedVariation: with a variation of 4,
		// Random.value 0 gives -4 and 1 gives +4.
		m_speed += ((Random.value * m_speedVariation) - (m_speedVariation/2)) * 2;
		
		m_rotVar.x += ((Random.value * m_rotationVariation.x) - (m_rotationVariation.x/2)) * 2;
		m_rotVar.y += ((Random.value * m_rotationVariation.y) - (m_rotationVariation.y/2)) * 2;
		m_rotVar.z += ((Random.value * m_rotationVariation.z) - (m_rotationVariation.z/2)) * 2;
		this.transform.Rotate(m_rotVar);
	}
	
	void OnEnable ()
	{
		this.transform.localRotation = m_oldRot;
	}

	// Update
	void Update () {	
		Vector3 m_tempDirection = (m_targetPoint.transform.position - this.transform.position).normalized;
		
		this.transform.Translate(m_tempDirection*Time.deltaTime*m_speed);
	}
}
