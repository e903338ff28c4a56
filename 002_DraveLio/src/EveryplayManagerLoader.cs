/*
 * Scene-side hook that, one frame after starting, creates the Everyplay widget or reattaches it to
 * this object's camera, but only if the game setting enables it and the device supports it. Save
 * detaches the widget again before this camera goes away.
 */
using UnityEngine;
using System.Collections;

public class EveryplayManagerLoader : MonoBehaviour 
{
	public static EveryplayManagerLoader Instance = null;

	void Awake()
	{
		if (Instance != null) {
			Destroy(Instance.gameObject);
		}
		Instance = this;

		CameraAspectSetter asp_setter = gameObject.GetComponent<CameraAspectSetter>();
		if (asp_setter == null) {
			gameObject.AddComponent<CameraAspectSetter>();
		}
	}

	// Use this for initialization
	IEnumerator Start () {
		yield return null;

		Load ();
	}
	

	public void Load()
	{		
		if (PrivateDBManager.Instance.m_gameSetting.m_isOnEveryplay == false)
			return;

		// 에브리플레이 기기 체크
		EveryplayController ep_control = EveryplayController.Instance;
		if (!ep_control.IsSupported)
			return;

		// 이미 매니저가 존재하면, 로드만
		if (EveryplayManager.Instance != null)
		{
			// A manager kept from an earlier scene is only reparented to this camera; StaticInit
			// runs only when none exists.
			EveryplayManager.Instance.Load(transform);
			return;
		}

		// 매니져 만들고 로드
		EveryplayManager ep_mgr = EveryplayManager.StaticInit();
		if (ep_mgr == null)
			return;

		ep_mgr.Load (transform);
	}

	public void Save()
	{
		if (EveryplayManager.Instance != null)
		{
			EveryplayManager.Instance.Save();
		}
	}

	void OnDestroy()
	{
		if (Instance == this) {
			Instance = null;
		}
	}
}
