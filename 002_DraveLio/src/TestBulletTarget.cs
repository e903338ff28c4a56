using UnityEngine;

public class TestBulletTarget : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

	void OnClick()
	{
		GameObject gun = GameObject.Find("Gun");
		// Throws if no object named Gun exists or it has no TestBullet.
		gun.GetComponent<TestBullet>().m_target = transform;
	}
}
