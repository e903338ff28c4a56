/*
 * On Space, spawns a TestGizmo prefab at this object and tweens it over five seconds to a point 50
 * units toward m_target.
 */
using UnityEngine;

public class TestBullet : MonoBehaviour
{
	public Transform m_target;

	// Update is called once per frame
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Space))
		{
			Vector3 dir = (m_target.position - transform.position).normalized;
			dir *= 50.0f;

			GameObject obj = Util.InstPrefab("TestGizmo", "Prefabs/", false);
			obj.transform.position = transform.position;

			iTween.MoveTo(obj, (dir + transform.position), 5.0f);
		}
	}
}
