/*
 * Creates character animations for UI views and keeps track of them. One instance is reachable
 * through the static Instance. Create loads a unit, places it under the parent's
 * "CharacterAnimations" child, applies the given transform, adds an optional shadow, plays "stand"
 * and records the unit in m_units. Delete and Clear destroy units and remove them from that list.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnitAniForNGUI : MonoBehaviour {
	/// <summary>
	/// Set in Awake and cleared in OnDestroy; if two instances exist, the one that woke last is
	/// returned.
	/// </summary>
	private static UnitAniForNGUI m_this;

	public static UnitAniForNGUI Instance
	{
		get { return m_this; }
	}

	//--

	public GameObject m_shadow;
	public List<GameObject> m_units = new List<GameObject>();
	private CameraAspectSetter m_cameraAspectSetter = null;
	
	// Use this for initialization
	void Awake()
	{
		m_this = this;
		// Only the first CameraAspectSetter found among the children is kept.
		CameraAspectSetter[] cameraAspectSetters = GetComponentsInChildren<CameraAspectSetter>();

		if( null != cameraAspectSetters 
			&& 0 < cameraAspectSetters.Length )
		{
			m_cameraAspectSetter = cameraAspectSetters[0];
		}
	}

	void OnDestroy()
	{
		m_this = null;
	}
	
	/// <summary>
	/// The transform and viewport defaults are all zero, so callers must pass a scale and rect, or
	/// the unit is scaled to (0,0,0).
	/// </summary>
	public CharacterAnimation Create( int seq,
									  int promotionID,
										GameObject parentObject,
										Vector3 unitPosition = new Vector3(),
										Vector3 unitRotation = new Vector3(),
										Vector3 unitScale = new Vector3(),
										Rect viewportRect = new Rect(),
										bool isBoss = false,
										bool is_shadow = false,
										bool isTower = false )
	{
		// Returns null for a non-positive seq without loading anything.
		if( seq <= 0 ) return null;
		
		CharacterAnimation unitBoneAni = Util.LoadCharacterAnimation( seq, promotionID, isTower );
		if( null == unitBoneAni )
		{
			Debug.LogError( "unitBoneAni is null" );
			return null;
		}
		GameObject unitObject = unitBoneAni.gameObject;


		// parent control
		if( null != parentObject )
		{
			Debug.Log( parentObject.transform.parent.name );

			// When the parent carries a Camera, its viewport is set to viewportRect.
			Camera cam = parentObject.GetComponent<Camera>();

			if( cam != null )
			{
				cam.rect = viewportRect;
			}
			
			// The unit becomes a child of the direct child named "CharacterAnimations"; if that
			// child is missing, Create returns null, and the loaded unit is not added to m_units.
			Transform t = parentObject.transform.FindChild( "CharacterAnimations" );
			if( null == t )
			{
				Debug.LogError( "CharacterAnimations 오브젝트를 찾을 수 없습니다" );
				return null;
			}
			unitObject.transform.parent = t;
		}
		
		// position
		unitObject.transform.localPosition = unitPosition;
		// rotation
		unitObject.transform.localRotation = Quaternion.Euler( unitRotation );
		// scale
		unitObject.transform.localScale = unitScale;
		
		m_units.Add( unitObject );
		
		if ( is_shadow )
		{
			// The shadow is a copy of m_shadow placed at the unit's origin at unit scale, so it
			// follows the unit.
			GameObject shadow = Instantiate( m_shadow ) as GameObject;
			shadow.transform.parent = unitObject.transform;
			shadow.transform.localPosition = Vector3.zero;
			shadow.transform.localScale = new Vector3( 1f, 1f, 1f );
		}

		unitBoneAni.Play( "stand" );
		return unitBoneAni;
	}
	
	public void Delete( CharacterAnimation characterAnimation, bool shader_change = false )
	{
		if( null == characterAnimation )
		{
			return;
		}
		GameObject unitObject = characterAnimation.gameObject;


		// A Unity object that is already destroyed tests false, so it is not destroyed twice.
		if ( unitObject  )
			Object.Destroy( unitObject );
		
		// The entry is removed even when the object was already destroyed.
		m_units.Remove( unitObject );
	}
	
	// 유닛 애니메이션 테스트 용 코드	{
	public void Clear()
	{
		// Destroy is deferred to the end of the frame, so the objects still exist until then; the
		// list is emptied right away.
		foreach ( GameObject obj in m_units )
		{
			if ( obj  )
				Object.Destroy( obj );
		}

		m_units.Clear();
	}
	// 유닛 애니메이션 테스트 용 코드	}
}
