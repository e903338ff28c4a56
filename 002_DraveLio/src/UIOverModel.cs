/*
 * Holds public position, rotation, scale and viewport values for a unit animation parent. Awake
 * falls back to the object tagged Camera_UnitSpace when no parent is assigned.
 */
using UnityEngine;

public class UIOverModel : MonoBehaviour {
	public GameObject m_unitAniParent;
	public Vector3 m_unitAniPos = new Vector3();
	public Vector3 m_unitAniRot = new Vector3();
	public Vector3 m_unitAniScale = new Vector3(1f, 1f, 1f);
	public Rect m_viewportRect = new Rect(0f,0f,1f,1f);
	
	// Use this for initialization
	public void Awake () {	
		if ( m_unitAniParent == null )
			m_unitAniParent = GameObject.FindGameObjectWithTag ("Camera_UnitSpace");
	}	
}
