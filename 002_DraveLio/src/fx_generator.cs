/*
 * Spawns copies of the selected prefab at the spawn point's position plus an offset, using the
 * spawn point's rotation. It spawns one copy each time accumulated frame time passes
 * m_CreatedOverTime divided by m_manyTimes, and destroys each copy after m_destroyTime seconds.
 * Start forces one spawn straight away, and Update handles all later ones.
 */
using UnityEngine;


public class fx_generator : MonoBehaviour {
    public GameObject m_spawnPoint;
    public GameObject[] m_createPrefab;
    public int m_selected = 0;
    public Vector3 m_positionOffset;
    public bool m_linkTime = true;
    public float m_CreatedOverTime = 1.0f;
    public byte m_manyTimes = 1;
    public float m_destroyTime = 1f;
    private float timeCounter;
    private float trigger;
    void Start()
    {
        // The counter starts above the interval so the direct Update call spawns a copy at once.
        // For example, 1 / 1 + 1 = 2 exceeds the trigger of 1. The counter is then reset to zero.
        timeCounter = (m_CreatedOverTime/m_manyTimes)+1f;
        Update();
        timeCounter = 0.0f;
    }
    void Update()
    {
        if (m_linkTime)
        {
            // With m_linkTime set, each copy lives exactly one full m_CreatedOverTime period.
            m_destroyTime = m_CreatedOverTime;
        }
        // A byte of 0 makes this float division infinite, so nothing spawns; the check below also
        // blocks that case.
        trigger = m_CreatedOverTime/m_manyTimes;
        if(m_createPrefab.Length < m_selected+1)
        {
            // An index past the end of the array falls back to the last prefab.
            m_selected = m_createPrefab.Length-1;
        }
        if (m_spawnPoint == null || m_createPrefab[m_selected] == null)
        { 
            return; 
        }
        timeCounter += Time.deltaTime;
        if (timeCounter > trigger && 0 < m_manyTimes)
        {
            GameObject newPrefab = Instantiate(m_createPrefab[m_selected], m_spawnPoint.transform.position + m_positionOffset, m_spawnPoint.transform.rotation) as GameObject;
            // Subtracting the interval instead of zeroing the counter keeps the leftover time, so
            // the average rate holds. At most one copy spawns per frame.
            timeCounter = timeCounter-trigger;
            Destroy(newPrefab, m_destroyTime);
        }
    }
}
