/*
 * Scrolls the main texture of this object's material by adding speed times frame time to the
 * offset each frame, and applies the tiling values as the texture scale. Awake disables the
 * component if there is no renderer, shared material or main texture.
 */
using UnityEngine;

public class fx_scrolling_uv : MonoBehaviour {
	
	public float m_ScrollSpeedX = 1;
	public float m_ScrollSpeedY = 1;
	public float m_TilingX = 1;
	public float m_TilingY = 1;	
	public float m_OffsetX;
	public float m_OffsetY;

	protected Vector3 m_OriginalScale = new Vector3();
	protected Vector2 m_OriginalTiling = new Vector2();
	protected Vector2 m_EndOffset = new Vector2();
	protected Vector2 m_RepeatOffset = new Vector2();
	
	protected Renderer m_Renderer;      // Cached renderer

	private void Awake()
	{
		m_Renderer = renderer;
		
		if (m_Renderer == null || m_Renderer.sharedMaterial == null || m_Renderer.sharedMaterial.mainTexture == null) 
		{
			enabled = false; // disable script
		}
		else 
		{
			renderer.material.mainTextureScale = new Vector2 (m_TilingX, m_TilingY);
			
			float frac = m_OffsetX + m_TilingX;
			m_RepeatOffset.x = frac - (int) frac;
			if (m_RepeatOffset.x < 0) m_RepeatOffset.x++;
			frac = m_OffsetY + m_TilingY;
			m_RepeatOffset.y = frac - (int) frac;
			if (m_RepeatOffset.y < 0) m_RepeatOffset.y++;
			
			m_EndOffset.x = 1 - (m_TilingX - (int) m_TilingX + (((m_TilingX - (int) m_TilingX) < 0) ? 1 : 0));
			m_EndOffset.y = 1 - (m_TilingY - (int) m_TilingY + (((m_TilingY - (int) m_TilingY) < 0) ? 1 : 0));
		}
	}
	
	private void Update()
	{
		if (m_Renderer == null || m_Renderer.sharedMaterial == null || m_Renderer.sharedMaterial.mainTexture == null) return;
		
		if(m_ScrollSpeedX != 0) {
			if(m_OriginalScale.x != 0) {
				// Tiling is rescaled by the ratio of current lossy scale to m_OriginalScale, but
				// only when that axis scrolls and the stored scale is nonzero.
				m_TilingX = m_OriginalTiling.x * (transform.lossyScale.x / m_OriginalScale.x);
			}
		}
		
		if(m_ScrollSpeedY != 0) {
			if(m_OriginalScale.y != 0) {
				m_TilingY = m_OriginalTiling.y * (transform.lossyScale.y / m_OriginalScale.y);
			}
		}
		
		renderer.material.mainTextureScale = new Vector2 (m_TilingX, m_TilingY);
		
		// Offsets grow without limit. At a speed of 0.5 the x offset reaches 1 after two seconds,
		// which with a repeating wrap mode shows the same image as 0.
		m_OffsetX += Time.deltaTime * m_ScrollSpeedX;
		m_OffsetY += Time.deltaTime * m_ScrollSpeedY;
		m_Renderer.material.mainTextureOffset = new Vector2(m_OffsetX, m_OffsetY);
	}
}
