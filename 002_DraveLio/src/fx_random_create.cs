/*
 * Spawns m_createCount copies of a prefab one at a time, m_InvervalTime seconds apart, around this
 * object with a random offset on each axis. If a sibling fx_select_flip reports Left, the x start
 * offset is mirrored and each spawned fx_movement gets m_flipRotNum set to 1. Spawned objects are
 * tracked so that disabling or destroying this component schedules their removal.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class fx_random_create : MonoBehaviour {
	
	public GameObject m_spawnPrefab;
	private List<GameObject> m_createdPrefab = new List<GameObject>();
	private fx_select_flip m_fxSelectFlip;
	
	public int m_createCount = 3;
	public float m_InvervalTime = 1f;
	
	public Vector3 m_positionVariation = Vector3.zero;
	public float m_destroyTime = 3f;
	public Vector3 m_startPosition = Vector3.zero;
	
	// Use this for initialization
	void OnEnable () {	
		StartCoroutine(PlayOne());
	}
	
	private IEnumerator PlayOne()
	{
		// Delays the direction check and the first spawn by one frame after OnEnable.
		yield return null;
		
		if (m_fxSelectFlip == null)
		{
			m_fxSelectFlip = this.GetComponent<fx_select_flip>();
		}
		
		float flipMulNum = 1;
		
		if (m_fxSelectFlip != null && m_fxSelectFlip.m_characterDirection == fx_select_flip.m_characterDirectionEnum.Left)
		{
			flipMulNum = -1;
		}
		
		for (int i = 0; i < m_createCount; i++)
		{
			if (m_spawnPrefab != null)
			{
				Vector3 m_varPos = Vector3.zero;
				// Only x is multiplied by flipMulNum, so a start offset of 2 becomes -2 when
				// facing Left. The random spread is symmetric either way.
				m_varPos.x = this.transform.position.x + m_startPosition.x * flipMulNum + UnityEngine.Random.Range(-m_positionVariation.x, m_positionVariation.x);
				m_varPos.y = this.transform.position.y + m_startPosition.y + UnityEngine.Random.Range(-m_positionVariation.y, m_positionVariation.y);
				m_varPos.z = this.transform.position.z + m_startPosition.z + UnityEngine.Random.Range(-m_positionVariation.z, m_positionVariation.z);
				
				GameObject m_insobj = Instantiate(m_spawnPrefab,m_varPos,m_spawnPrefab.transform.rotation) as GameObject;

				if (m_fxSelectFlip != null && m_fxSelectFlip.m_characterDirection == fx_select_flip.m_characterDirectionEnum.Left)
				{
					fx_movement movement = m_insobj.GetComponent<fx_movement>();
					
					if (movement != null)
					{
						movement.m_flipRotNum = 1;
					}
				}
				
				m_createdPrefab.Add(m_insobj);
			}
			// The wait also follows the last spawn, and it still runs when the prefab is null.
			yield return new WaitForSeconds(m_InvervalTime);
		}
	}

	private void OnDisable()
	{
		// Entries already destroyed are skipped, and clearing the list lets a later enable start a
		// fresh one.
		for(int i=m_createdPrefab.Count-1; i >= 0; --i)
		{
			if (m_createdPrefab[i] != null)
			{
				Destroy(m_createdPrefab[i],m_destroyTime);
			}
		}
		
		m_createdPrefab.Clear();
	}
	
	private void OnDestroy()
	{
		for(int i=m_createdPrefab.Count-1; i >= 0; --i)
		{
			if (m_createdPrefab[i] != null)
			{
				Destroy(m_createdPrefab[i],m_destroyTime);
			}
		}
		
		m_createdPrefab.Clear();
	}
}
