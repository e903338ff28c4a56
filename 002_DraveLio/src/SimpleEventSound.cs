/*
 * Gives five parameterless methods, each passing one slot of m_clip to SoundManager.PlaySFX.
 */
using UnityEngine;

public class SimpleEventSound : MonoBehaviour {

	public AudioClip[] m_clip = new AudioClip[5];

	public void Play_0() {
		SoundManager.PlaySFX (m_clip [0]);
	}

	public void Play_1() {
		SoundManager.PlaySFX (m_clip [1]);
	}

	public void Play_2() {
		SoundManager.PlaySFX (m_clip [2]);
	}

	public void Play_3() {
		SoundManager.PlaySFX (m_clip [3]);
	}

	public void Play_4() {
		SoundManager.PlaySFX (m_clip [4]);
	}
}
