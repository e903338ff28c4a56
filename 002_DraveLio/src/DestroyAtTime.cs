/*
 * Destroys its own game object once m_time seconds have passed after Start runs.
 */
using UnityEngine;
using System.Collections;

public class DestroyAtTime : MonoBehaviour {

	public float m_time = 10.0f;

	IEnumerator Start () {
        // WaitForSeconds counts scaled game time, so pausing via timeScale delays destruction.
        yield return new WaitForSeconds(m_time);
		Destroy (gameObject);
	}
}
