/*
 * Spawns one copy of a prefab at this position, either on the first frame (Birth) or once the
 * attached particle system is no longer alive (Death). It then requests destruction of that copy
 * after m_destroyTime.
 */
using UnityEngine;

public class fx_sub_emitter_spawner : MonoBehaviour {
	
	public enum m_spawnTypeEnum
	{
		Death = 0,
		Birth = 1,
	};
	
	public m_spawnTypeEnum m_spawnType;
	public GameObject m_spawnPrefab;
	private GameObject m_createdObj;
	
	private bool m_flag = false;
	public float m_destroyTime = 3f;
	
	// Update is called once per frame
	private void Update () {
		
		if (m_spawnType == m_spawnTypeEnum.Death)
		{
			if (particleSystem.IsAlive() == false && m_flag == false)
			{
				m_createdObj = Instantiate(m_spawnPrefab,transform.position,m_spawnPrefab.transform.rotation) as GameObject;
				// m_flag limits each component to a single spawn.
				m_flag = true;
			}
		}
		else if (m_spawnType == m_spawnTypeEnum.Birth)
		{
			if (m_flag == false)
			{
				m_createdObj = Instantiate(m_spawnPrefab,transform.position,m_spawnPrefab.transform.rotation) as GameObject;
				m_flag = true;
			}
		}
		
		Destroy(m_createdObj,m_destroyTime);
	}
}
