/*
 * A variant of the texture-scrolling beam that adds a fixed offset to the target end. Its endpoint
 * prefabs are parented to this object at unit local scale. OnDisable destroys the endpoint
 * objects, and Update recreates any that are missing, so they are rebuilt on the first frame after
 * re-enabling. The checks on the material and target in Start decide whether the component runs at
 * all.
 */
using UnityEngine;


public class fx_laserbeam_2 : MonoBehaviour {
	public Material m_meterial;
	public Color m_startColor = Color.white;
	public Color m_endColor = Color.white ;
	public float m_width = 1.0f; 
	public GameObject m_targetPoint; 
	public Vector3 m_targetPointOffset;
	public GameObject m_startPointPrefab;	
	public GameObject m_targetPointPrefab;
	public float m_ScrollSpeedX = 1.0f;
	public float m_TilingX = 1.0f;
	public bool TilingFix;
	protected GameObject m_startPrefab;
	/// <summary>
	/// Being serialized, a target endpoint assigned in the Inspector is kept, unless Start replaces
	/// it when m_targetPointPrefab is set.
	/// </summary>
	[SerializeField] protected GameObject m_targetPrefab;
	protected float m_fOffsetX;	
	protected float m_fTilingX = 1.0f;
	protected Vector3 m_OriginalScale = new Vector3();
	protected Vector2 m_OriginalTiling = new Vector2();
	protected Renderer m_Renderer ; 	
	protected Vector2 m_EndOffset = new Vector2();
	private LineRenderer m_lineRenderer;

	void Start () {
		LineRenderer lineRenderer = gameObject.AddComponent<LineRenderer>();
		lineRenderer.material = m_meterial;	
		m_Renderer = renderer;
		if(m_Renderer == null || m_Renderer.sharedMaterial == null || m_Renderer.sharedMaterial.mainTexture == null || m_targetPoint == null)
		{		
			enabled = false;
			return;
		}
		renderer.material.mainTextureScale = new Vector2(m_fTilingX,1f);		
		m_EndOffset.x = 1f - (m_fTilingX - (int)m_fTilingX - (m_fTilingX - (int)m_fTilingX < 0 ? - 1:0));
		if(m_startPointPrefab != null)
		{			
			m_startPrefab = CreatePref(m_startPointPrefab, transform.position, transform.rotation);
		}
		if(m_targetPointPrefab != null)
		{
			m_targetPrefab = CreatePref(m_targetPointPrefab, m_targetPoint.transform.position, m_targetPoint.transform.rotation);
		}			
	}
    /// <summary>
    /// Returns null for a missing prefab or a failed instantiate. Otherwise the copy becomes a
    /// child of this object, so it is deactivated and destroyed along with the beam. Its local
    /// scale is reset to one so it keeps its own size whatever the parent's scale.
    /// </summary>
    private GameObject CreatePref(GameObject origin, Vector3 pos, Quaternion rot)
    {
        if (origin == null) return null;

        var pref = Instantiate(origin, pos, rot) as GameObject;
        if (pref == null) return null;

        pref.transform.parent = transform;
        pref.transform.localScale = Vector3.one;
        return pref;
    }
    
	void Update () {
		// Runs every frame while a reference is null. With no prefab assigned, CreatePref simply
		// returns null again.
		if(m_startPrefab == null)
		{
			m_startPrefab = CreatePref(m_startPointPrefab, transform.position, transform.rotation);
		}
		if(m_targetPrefab == null)
		{
            m_targetPrefab = CreatePref(m_targetPointPrefab, m_targetPoint.transform.position, m_targetPoint.transform.rotation);
		}

        if (m_lineRenderer == null)
        {
            m_lineRenderer = GetComponent<LineRenderer>();
        }

        Vector3 currentPosition = transform.position;
        // The offset moves only the beam's end and the target endpoint, not the target object
        // itself.
        Vector3 targetPosition  = m_targetPoint.transform.position + m_targetPointOffset;

        // Point 0 is the offset target and point 1 is this object, which is why the colors below
        // are passed end first.
        m_lineRenderer.SetPosition(0, targetPosition);
        m_lineRenderer.SetPosition(1, currentPosition);

        m_lineRenderer.SetColors(m_endColor,m_startColor);
        m_lineRenderer.SetWidth(m_width, m_width);
		if(m_startPrefab != null)
		{
			m_startPrefab.transform.position = transform.position;
		}
        if (m_targetPrefab != null)
        {
            // Although it is a child of this object, the target endpoint is placed at the target
            // in world space every frame.
            m_targetPrefab.transform.position = m_targetPoint.transform.position + m_targetPointOffset;
		}
        currentPosition.z = 0.0f;
        targetPosition.z = 0.0f;
        // Length is taken in the XY plane and scaled by 0.01, so 200 units give 2.
        float m_distance = (currentPosition - targetPosition).magnitude * 0.01f;
		if(!TilingFix)
		{
			// For example, length 2, width 0.5 and m_TilingX 1 give 2 / 0.01 = 200 repeats.
			m_fTilingX = (m_distance / (m_width*0.02f)) * m_TilingX;		
	    }
		else
		{
			// TilingFix caps tiling at one full texture from 100 units upward; shorter beams show
			// a matching fraction.
			if(m_distance >= 1.0f)
			{
				m_fTilingX = 1.0f;
			}
			else
			{
				m_fTilingX = m_distance;
			}
		}
        if (m_Renderer == null || m_Renderer.sharedMaterial == null || m_Renderer.sharedMaterial.mainTexture == null)
        {
            return;
        }
			if(m_ScrollSpeedX != 0.0f && m_OriginalScale.x != 0.0f)
			{
                m_fTilingX = m_OriginalTiling.x * (transform.lossyScale.x / m_OriginalScale.x);
            }
			
        renderer.material.mainTextureScale = new Vector2(m_fTilingX, 1f);
        // The accumulated offset scrolls the texture by m_ScrollSpeedX per second.
        m_fOffsetX += Time.deltaTime * m_ScrollSpeedX;
        m_Renderer.material.mainTextureOffset = new Vector2(m_fOffsetX, 0);
    }
    void OnDisable()
    {
        // Destroying the endpoints here, rather than hiding them, relies on Update recreating them
        // after re-enabling.
        Destroy(m_startPrefab);
        Destroy(m_targetPrefab);
    }
    void OnDestroy()
    {
        Destroy(m_startPrefab);
        Destroy(m_targetPrefab);
    }
}
