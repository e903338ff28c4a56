/*
 * Scrolls layered background meshes by setting each material's texture offset from the x position
 * of the layer's parent, scaled by the layer's speed. BOSS layers are never scrolled, and their
 * position is exposed to the battle camera through GetBossPostion. Setting STATUS to PLAY_TO_STOP
 * makes MAIN layers run on to the next whole texture offset. Once one of them passes it, its
 * offset resets to 0 and STATUS becomes STOP, which unparents MAIN and BOSS meshes so they stay
 * fixed. Awake and Update also run in edit mode.
 */
using System;
using UnityEngine;

[ExecuteInEditMode]
public class ParallaxScroller : MonoBehaviour
{
	public enum SCROLL_STATUS
	{
		PLAY,
		PLAY_TO_STOP,
		STOP
	}

	public enum BACKGROUND_LAYER_TYPE
	{
		NONE,
		MAIN,
		BOSS,
		AUTO_SLIDE_LEFT
	}

	[Serializable]
	public class BackgroundObject
	{
		public ParallaxScroller.BACKGROUND_LAYER_TYPE m_type;

		public MeshRenderer m_mesh;

		public float m_speed = 0.0463f;

		public Texture2D m_tex;

		public Vector2 m_size = default(Vector2);

		public Vector2 m_startUV = new Vector2(0f, 0f);

		public Vector2 m_endUV = new Vector2(2048f, 2048f);

		public float m_imgWidth = 2048f;

		public float m_imgHeight = 2048f;

		public float m_auto_slide_speed;

		public float m_parentScale = 1f;

		private float m_auto_slide_value;

		private bool m_is_wait_stop;

		private float m_offset_x_stop;

		/// <summary>
		/// Builds a fresh quad mesh from the collider mesh's vertices and triangles with a UV
		/// rectangle cut from the texture, so the shared collider mesh is not modified. The
		/// material is shared, so the texture and offset set here apply to every renderer that uses
		/// it.
		/// </summary>
		public void Reset(Material mat, int renderCount)
		{
			this.m_mesh.sharedMaterial = mat;
			this.m_mesh.sharedMaterial.mainTexture = this.m_tex;
			this.m_mesh.sharedMaterial.SetTextureOffset("_MainTex", new Vector2(0f, 0f));
			// Layer 0 gets queue -1 and layer 1 gets -2, so each later layer gets a lower queue.
			this.m_mesh.sharedMaterial.renderQueue = -renderCount - 1;
			float num = 0.010625f;
			Vector3 localScale = this.m_mesh.transform.localScale;
			localScale.y = num * this.m_size.y;
			localScale.x = num * this.m_size.x;
			this.m_mesh.transform.localScale = localScale;
			// Converts the pixel rectangle to UVs. For example, a start of (0,0) and an end of
			// (1024,512) on a 2048 image give u from 0 to 0.5. Because start y is 0, the end v is
			// trimmed by 2 pixels to 510/2048 ≈ 0.249.
			float x = this.m_startUV.x / this.m_imgWidth;
			float num2 = this.m_startUV.y / this.m_imgHeight;
			float x2 = this.m_endUV.x / this.m_imgWidth;
			float num3 = this.m_endUV.y / this.m_imgHeight;
			if (this.m_startUV.y == 0f)
			{
				num3 = (this.m_endUV.y - 2f) / this.m_imgHeight;
			}
			Vector2[] uv = new Vector2[]
			{
				new Vector2(x, num2),
				new Vector2(x2, num3),
				new Vector2(x2, num2),
				new Vector2(x, num3)
			};
			Mesh sharedMesh = this.m_mesh.GetComponent<MeshCollider>().sharedMesh;
			Mesh mesh = new Mesh();
			mesh.vertices = sharedMesh.vertices;
			mesh.uv = uv;
			mesh.triangles = sharedMesh.triangles;
			mesh.name = "layer_" + renderCount;
			this.m_mesh.GetComponent<MeshFilter>().sharedMesh = mesh;
		}

		public void Run()
		{
			// For example, a parent x of 10 with the default speed and a scale of 1 gives an
			// offset of 0.463. Auto-sliding layers add a term that grows with time.
			float num = this.m_speed / this.m_parentScale;
			if (this.m_type == ParallaxScroller.BACKGROUND_LAYER_TYPE.AUTO_SLIDE_LEFT)
			{
				this.m_auto_slide_value += Time.deltaTime * this.m_auto_slide_speed;
				this.m_mesh.sharedMaterial.SetTextureOffset("_MainTex", new Vector2(this.m_mesh.transform.parent.position.x * num + this.m_auto_slide_value, 0f));
			}
			else
			{
				this.m_mesh.sharedMaterial.SetTextureOffset("_MainTex", new Vector2(this.m_mesh.transform.parent.position.x * num, 0f));
			}
		}

		public void SetWaitToStop()
		{
			this.m_is_wait_stop = true;
			// The stop point is the next whole offset above the current one. For example, an
			// offset of 2.3 gives 3.
			this.m_offset_x_stop = Mathf.Floor(this.m_mesh.sharedMaterial.mainTextureOffset.x + 1f);
		}

		public bool RunToStop()
		{
			// The offset checked is the one from the last Run, so the layer stops on the first
			// frame after it passes the stop point.
			if (this.m_is_wait_stop && this.m_mesh.sharedMaterial.mainTextureOffset.x > this.m_offset_x_stop)
			{
				this.m_mesh.sharedMaterial.SetTextureOffset("_MainTex", new Vector2(0f, 0f));
				this.m_is_wait_stop = false;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the distance to the next whole offset. An offset of 2.3 gives 0.7, and an exact
		/// 2.0 gives 1.0.
		/// </summary>
		public float GetDistStop()
		{
			float x = this.m_mesh.sharedMaterial.mainTextureOffset.x;
			float num = Mathf.Floor(this.m_mesh.sharedMaterial.mainTextureOffset.x + 1f);
			return num - x;
		}
	}

	private const float MESH_HEIGHT_720 = 7.65f;

	/// <summary>
	/// BattleCamera reads this singleton each frame, and it is cleared in OnDestroy.
	/// </summary>
	private const float CAMERA_SIZE = 3.824802f;

	private static ParallaxScroller m_this;

	public ParallaxScroller.BackgroundObject[] m_backgrounds;

	public Material[] m_mats;

	public bool m_build_now;

	private ParallaxScroller.SCROLL_STATUS m_status;

	public static ParallaxScroller Instance
	{
		get
		{
			return ParallaxScroller.m_this;
		}
	}

	public ParallaxScroller.SCROLL_STATUS STATUS
	{
		get
		{
			return this.m_status;
		}
		set
		{
			this.m_status = value;
			if (this.m_status == ParallaxScroller.SCROLL_STATUS.STOP)
			{
				for (int i = 0; i < this.m_backgrounds.Length; i++)
				{
					if (this.m_backgrounds[i].m_type == ParallaxScroller.BACKGROUND_LAYER_TYPE.MAIN || this.m_backgrounds[i].m_type == ParallaxScroller.BACKGROUND_LAYER_TYPE.BOSS)
					{
						this.m_backgrounds[i].m_mesh.transform.parent = null;
					}
				}
			}
			else if (this.m_status == ParallaxScroller.SCROLL_STATUS.PLAY_TO_STOP)
			{
				for (int j = 0; j < this.m_backgrounds.Length; j++)
				{
					if (this.m_backgrounds[j].m_type == ParallaxScroller.BACKGROUND_LAYER_TYPE.MAIN)
					{
						this.m_backgrounds[j].SetWaitToStop();
					}
				}
			}
		}
	}

	private void Awake()
	{
		ParallaxScroller.m_this = this;
		this.Reset();
	}

	private void OnDestroy()
	{
		// Detaches the textures from the shared material assets so they do not keep them
		// referenced.
		if (this.m_mats.Length > 0)
		{
			for (int i = 0; i < this.m_mats.Length; i++)
			{
				this.m_mats[i].mainTexture = null;
			}
		}
		ParallaxScroller.m_this = null;
	}

	/// <summary>
	/// Pairs background i with material i, so m_mats needs at least as many entries as
	/// m_backgrounds.
	/// </summary>
	public void Reset()
	{
		for (int i = 0; i < this.m_backgrounds.Length; i++)
		{
			this.m_backgrounds[i].Reset(this.m_mats[i], i);
		}
	}

	public void SetBackgroundScaleValue(float scale)
	{
		for (int i = 0; i < this.m_backgrounds.Length; i++)
		{
			this.m_backgrounds[i].m_parentScale = scale;
		}
	}

	private void Run()
	{
		for (int i = 0; i < this.m_backgrounds.Length; i++)
		{
			if (this.m_backgrounds[i].m_type != ParallaxScroller.BACKGROUND_LAYER_TYPE.BOSS)
			{
				if (this.m_backgrounds[i].m_type == ParallaxScroller.BACKGROUND_LAYER_TYPE.MAIN)
				{
					if (this.m_status == ParallaxScroller.SCROLL_STATUS.STOP)
					{
						continue;
					}
					// The first MAIN layer to reach its stop point switches the whole scroller to
					// STOP, which also freezes any other MAIN layers.
					if (this.m_status == ParallaxScroller.SCROLL_STATUS.PLAY_TO_STOP && this.m_backgrounds[i].RunToStop())
					{
						this.STATUS = ParallaxScroller.SCROLL_STATUS.STOP;
						continue;
					}
				}
				this.m_backgrounds[i].Run();
			}
		}
	}

	public float GetDistStop()
	{
		for (int i = 0; i < this.m_backgrounds.Length; i++)
		{
			if (this.m_backgrounds[i].m_type == ParallaxScroller.BACKGROUND_LAYER_TYPE.MAIN)
			{
				return this.m_backgrounds[i].GetDistStop();
			}
		}
		return 0f;
	}

	/// <summary>
	/// Returns the first BOSS layer's position. The 99999 fallback keeps BattleCamera's right-edge
	/// clamp from taking effect.
	/// </summary>
	public Vector3 GetBossPostion()
	{
		if (App.Instance.GameMode != GAME_MODE.BOSS_RAID)
		{
			for (int i = 0; i < this.m_backgrounds.Length; i++)
			{
				if (this.m_backgrounds[i].m_type == ParallaxScroller.BACKGROUND_LAYER_TYPE.BOSS)
				{
					return this.m_backgrounds[i].m_mesh.transform.position;
				}
			}
		}
		return new Vector3(99999f, 0f, 0f);
	}

	private void Update()
	{
		this.Run();
	}
}
