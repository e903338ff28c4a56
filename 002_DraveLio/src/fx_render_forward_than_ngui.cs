/*
 * Every frame, sets the render queue of this object's renderer and of its direct children's
 * renderers to 3000 plus m_depth_plus, giving 3000 to 3255. Deeper descendants are not changed.
 */
using UnityEngine;

public class fx_render_forward_than_ngui : MonoBehaviour {
	
	[SerializeField]
	private byte m_depth_plus;
	
	// Use this for initialization
	private void Start () {
	
	}
	
	// Update is called once per frame
	private void Update () {
	
		if (this.transform.GetComponent<Renderer>() != null) {

			this.renderer.material.renderQueue = 3000 + m_depth_plus;
		}
		
		for(int i=0; i < this.transform.childCount; ++i)
		{
		    if (this.transform.GetChild(i).GetComponent<Renderer>() != null) {
				
				this.transform.GetChild(i).gameObject.renderer.material.renderQueue = 3000 + m_depth_plus;
			}			
		}		
	}
}
