/*
 * Draws a textured line from a target object to this object with a LineRenderer it adds at Start.
 * Each frame it re-tiles the texture from the beam's length and scrolls it along X. Optional
 * endpoint prefabs are spawned at both ends and kept on them every frame. Start disables the
 * component when there is no textured material or no target, so Update only runs with both
 * present.
 */
using UnityEngine;


public class fx_laserbeam : MonoBehaviour {				
	public Material m_meterial;
	public Color m_startColor = Color.white;
	public Color m_endColor = Color.white ;
	public float m_width = 1.0f; 
	public GameObject m_targetPoint; 
	public GameObject m_startPointPrefab;	
	public GameObject m_targetPointPrefab;
	public float m_ScrollSpeedX = 1.0f;
	public float m_TilingX = 1.0f;
	public bool TilingFix;
	protected GameObject m_startPrefab;
	protected GameObject m_targetPrefab;
	protected float m_fOffsetX;	
	protected float m_fTilingX = 1.0f;
	protected Vector3 m_OriginalScale = new Vector3();
	protected Vector2 m_OriginalTiling = new Vector2();
	protected Renderer m_Renderer ; 	
	protected Vector2 m_EndOffset = new Vector2();
	private LineRenderer m_lineRenderer;
	void Start () {
		// Start adds the LineRenderer, and Update fetches it lazily through GetComponent rather
		// than keeping this local.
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
			// Endpoint objects are not parented, so Update moves them each frame, OnDisable hides
			// them, OnEnable shows them again and OnDestroy removes them.
			m_startPrefab = (GameObject) Instantiate(m_startPointPrefab,transform.position,transform.rotation) as GameObject;
		}
		if(m_targetPointPrefab != null)
		{
			m_targetPrefab = (GameObject) Instantiate(m_targetPointPrefab ,m_targetPoint.transform.position,m_targetPoint.transform.rotation) as GameObject;
		}			
	}			
	
	void Update () {
        // The LineRenderer is looked up once, on the first Update, and cached.
        if (m_lineRenderer == null)
        {
            m_lineRenderer = GetComponent<LineRenderer>();
        }

        Vector3 currentPosition = transform.position;
        // m_targetPoint is read without a check because Start disables the component when it is
        // missing.
        Vector3 targetPosition  = m_targetPoint.transform.position;

        // Point 0 is the target and point 1 is this object.
        m_lineRenderer.SetPosition(0, targetPosition);
        m_lineRenderer.SetPosition(1, currentPosition);

        // Colors are passed end first to match the point order, so m_startColor appears at this
        // object and m_endColor at the target.
        m_lineRenderer.SetColors(m_endColor,m_startColor);
        m_lineRenderer.SetWidth(m_width, m_width);
		if(m_startPrefab != null)
		{
			m_startPrefab.transform.position = transform.position;
		}
		if(m_targetPrefab != null)
		{
			m_targetPrefab.transform.position = m_targetPoint.transform.position;
		}
        // Dropping z measures the beam length in the XY plane only.
        currentPosition.z = 0.0f;
        targetPosition.z = 0.0f;
        // Distance is scaled by 0.01, so 500 units become 5.
        float m_distance = (currentPosition - targetPosition).magnitude * 0.01f;
		if(!TilingFix)
		{
			// Tiling grows with length and shrinks with width. For example, length 5 and width 1
			// give 5 / 0.02 = 250 repeats, times m_TilingX.
			m_fTilingX = (m_distance / (m_width*0.02f)) * m_TilingX;		
	    }
		else
		{
			// With TilingFix, the texture is stretched once over beams of 100 units or longer. A
			// shorter beam shows only part of it: 30 units gives tiling 0.3.
			if(m_distance >= 1.0f)
			{
				m_fTilingX = 1.0f;
			}
			else
			{
				m_fTilingX = m_distance;
			}
		}
        // The material or texture can be removed after Start, so the check is repeated before
        // touching the material.
        if (m_Renderer == null || m_Renderer.sharedMaterial == null || m_Renderer.sharedMaterial.mainTexture == null)
        {
            return;
        }
			if(m_ScrollSpeedX != 0.0f && m_OriginalScale.x != 0.0f)
			{
                m_fTilingX = m_OriginalTiling.x * (transform.lossyScale.x / m_OriginalScale.x);
            }
			
        renderer.material.mainTextureScale = new Vector2(m_fTilingX, 1f);
        // The offset grows by m_ScrollSpeedX per second, which scrolls the texture along the beam.
        // A negative speed scrolls it the other way.
        m_fOffsetX += Time.deltaTime * m_ScrollSpeedX;
        m_Renderer.material.mainTextureOffset = new Vector2(m_fOffsetX, 0);
    }
    void OnEnable()
    {
        // OnEnable also runs before Start on first activation, when both references are still null
        // and the checks skip them.
        if (m_startPrefab != null) m_startPrefab.SetActive(true);
        if (m_targetPrefab != null) m_targetPrefab.SetActive(true);
    }
    void OnDisable()
    {
        if (m_startPrefab != null) m_startPrefab.SetActive(false);
        if (m_targetPrefab != null) m_targetPrefab.SetActive(false);
    }
    void OnDestroy()
    {
        Destroy(m_startPrefab);
        Destroy(m_targetPrefab);
    }
}
