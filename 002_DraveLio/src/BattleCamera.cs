/*
 * Drives the battle camera rig by moving this object's transform toward a point computed from the
 * tracked units, and by easing the main camera's orthographic size toward a target. Each frame,
 * Update follows TARGET while following is on, using GetGroupTarget to centre on the spread of
 * reserve targets. A coroutine started in Start refreshes the group size every 0.1 seconds from
 * the spread of all living units. ForceMove and Shaking run iTween animations that pause or resume
 * following through their completion callbacks. The m_following_auto flag lets a forced move block
 * later StartFollow(false) calls until StartFollow(true) is called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BattleCamera : MonoBehaviour
{
	private static BattleCamera m_this;

	private bool m_following;

	private bool m_enableForceUpdateScale;

	public Transform TARGET
	{
		get;
		set;
	}

	public BATTLE_CAM_FOLLOW_TYPE FOLLOW_TYPE
	{
		get;
		set;
	}

	public readonly float RAID_CAMERA_POS_MAX = 3.9f;

	private bool m_is_now_shaking;

	private bool m_following_auto = true;

	public static BattleCamera Instance
	{
		get
		{
			return BattleCamera.m_this;
		}
	}

	/// <summary>
	/// Registers the singleton and caches the camera's local position. OnFinishShake and
	/// OnFinishNonFollowMove restore that position. The aspect setter added here supplies the
	/// CameraSizeFactor used in every size comparison.
	/// </summary>
	private void Awake()
	{
		BattleCamera.m_this = this;
		this.m_cam_pos_cached = Camera.main.transform.localPosition;
		this.m_cameraSetter = Camera.main.gameObject.AddComponent<CameraAspectSetter>();
	}

	private void OnDestroy()
	{
		BattleCamera.m_this = null;
	}

	private Vector3 m_velocity = Vector3.zero;

	private float m_dampTime = 1f;

	private bool m_toggle_cam_over_type;

	private CameraAspectSetter m_cameraSetter;

	private List<Transform> m_reserve_targets = new List<Transform>();

	private float m_group_cam_target_size = 4f;

	private readonly float m_defaultCamSize = 4.1f;

	private readonly float m_camSizeVictory = 3f;

	private readonly float m_camPosYVictory = -0.4f;

	private Vector3 m_cam_pos_cached = default(Vector3);

	private void Start()
	{
		// Without an App instance the group size stays at its initial 4.
		if (App.Instance)
		{
			base.StartCoroutine(this.UpdateGroupCamSize());
		}
	}

	/// <summary>
	/// Passing true re-enables automatic following. With false, following resumes only if no
	/// ForceMove has cleared m_following_auto since. Both paths turn off forced scale updates.
	/// </summary>
	public void StartFollow(bool ignore_before_setting = false)
	{
		if (ignore_before_setting)
		{
			this.m_following_auto = true;
			this.m_following = true;
		}
		else
		{
			if (!this.m_following_auto)
			{
				return;
			}
			this.m_following = true;
		}
		this.m_enableForceUpdateScale = false;
	}

	public void StopFollow()
	{
		this.m_following = false;
		this.m_enableForceUpdateScale = false;
	}

	/// <summary>
	/// Takes the first non-null reserve target. If every entry is null or the list is empty, TARGET
	/// is left unchanged, and Update calls this again on each frame.
	/// </summary>
	public void NextTarget()
	{
		foreach (Transform transform in this.m_reserve_targets)
		{
			if (!(transform == null))
			{
				this.TARGET = transform;
				break;
			}
		}
	}

	/// <summary>
	/// Cancels any running camera tween, such as a shake, and snaps the camera back to its cached
	/// local position. It then eases this object to pos with y forced to 0. Following stays blocked
	/// afterwards, because OnFinishNonFollowMove does not restart it.
	/// </summary>
	public void ForceMove(Vector3 pos, float move_time, float delay = 0f, float delayUpdateScaleValue = -1f)
	{
		iTween.Stop(Camera.main.gameObject);
		this.StopFollow();
		Camera.main.transform.localPosition = this.m_cam_pos_cached;
		this.m_following_auto = false;
		pos.y = 0f;
		Hashtable hashtable = new Hashtable();
		hashtable.Add("time", move_time);
		if (delay > 0f)
		{
			hashtable.Add("delay", delay);
		}
		hashtable.Add("easetype", iTween.EaseType.easeInOutCubic);
		hashtable.Add("position", pos);
		hashtable.Add("oncomplete", "OnFinishNonFollowMove");
		iTween.MoveTo(base.gameObject, hashtable);
		// When a positive delay is given, the group zoom is recomputed after that delay even
		// outside BATTLE mode.
		if (delayUpdateScaleValue > 0f)
		{
			base.StartCoroutine(this.DelayUpdateScale(delayUpdateScaleValue));
		}
	}

	private IEnumerator DelayUpdateScale(float delay)
	{
		this.m_enableForceUpdateScale = false;
		yield return new WaitForSeconds(delay);
		this.m_enableForceUpdateScale = true;
		yield break;
	}

	public void Shaking(float power, float time, bool stop_follow = true)
	{
		// Calls that arrive during a shake are dropped. OnFinishShake clears the flag, restores
		// the camera offset and resumes following if that is allowed.
		if (!this.m_is_now_shaking)
		{
			this.m_is_now_shaking = true;
			Hashtable hashtable = new Hashtable();
			hashtable.Add("amount", new Vector3(power, power, 0f));
			hashtable.Add("time", time);
			hashtable.Add("oncomplete", "OnFinishShake");
			hashtable.Add("oncompletetarget", base.gameObject);
			hashtable.Add("ignoretimescale", false);
			iTween.ShakePosition(Camera.main.gameObject, hashtable);
		}
	}

	public void ResetFollowCameraTargets()
	{
		// Guardians are added before monsters, so the first living guardian, if any, becomes
		// TARGET.
		BattleCamera.Instance.m_reserve_targets = new List<Transform>();
		string[] array = new string[]
		{
			"Guardian",
			"Monster"
		};
		foreach (string tag in array)
		{
			List<Unit> listFromTag = UnitManager.i.GetListFromTag(tag, false);
			using (List<Unit>.Enumerator enumerator2 = listFromTag.GetEnumerator())
			{
				while (enumerator2.MoveNext())
				{
					Unit unit = enumerator2.Current;
					if (Util.IsAlive(unit))
					{
						BattleCamera.Instance.m_reserve_targets.Add(unit.transform);
					}
				}
			}
		}
		BattleCamera.Instance.StartFollow(false);
		BattleCamera.Instance.TARGET = BattleCamera.Instance.m_reserve_targets[0];
	}

	private void Update()
	{
		if (this.m_following)
		{
			if (this.TARGET)
			{
				Vector3 vector = Camera.main.WorldToViewportPoint(this.TARGET.position);
				Vector3 target_position = this.TARGET.position;
				// Shifts this object by the offset between the target and the world point at the
				// viewport centre at the target's depth. It moves with SmoothDamp on x and y only,
				// using m_dampTime and the shared m_velocity. The camera is then kept at least
				// 2.1199982 units left of the boss layer. In BOSS_RAID, or when there is no BOSS
				// layer, the boss x is 99999, so the clamp never applies.
				Action action = delegate
				{
					Vector3 a = target_position - Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 0.5f, vector.z));
					Vector3 a2 = base.transform.position + a;
					Vector3 a3 = base.transform.position;
					a2.z = 0f;
					a3.z = 0f;
					base.transform.position = Vector3.SmoothDamp(a3, a2, ref this.m_velocity, this.m_dampTime);
					Vector3 bossPostion = ParallaxScroller.Instance.GetBossPostion();
					float num = 2.1199982f;
					if (Camera.main.transform.position.x > bossPostion.x - num)
					{
						Vector3 position = Camera.main.transform.position;
						position.x = bossPostion.x - num;
						position.y = base.transform.position.y;
						position.z = base.transform.position.z;
						base.transform.position = position;
					}
				};
				// The y of GetGroupTarget is discarded in every case. RUN and RUN_FIELD_BOSS lead
				// the group by 4 units with slower damping, and FIRST_RUN_STORY leads it by 2.
				switch (this.FOLLOW_TYPE)
				{
				case BATTLE_CAM_FOLLOW_TYPE.RUN:
					target_position = this.GetGroupTarget();
					this.m_dampTime = 2f;
					target_position.x += 4f;
					target_position.y = 0f;
					action();
					break;
				case BATTLE_CAM_FOLLOW_TYPE.BATTLE:
					target_position = this.GetGroupTarget();
					this.m_dampTime = 1f;
					target_position.y = 0f;
					action();
					break;
				case BATTLE_CAM_FOLLOW_TYPE.FIRST_RUN_STORY:
					target_position = this.GetGroupTarget();
					this.m_dampTime = 2f;
					target_position.x += 2f;
					target_position.y = 0f;
					action();
					break;
				case BATTLE_CAM_FOLLOW_TYPE.RUN_FIELD_BOSS:
					target_position = this.GetGroupTarget();
					this.m_dampTime = 2f;
					target_position.x += 4f;
					target_position.y = 0f;
					action();
					break;
				}
			}
			else
			{
				this.NextTarget();
			}
		}
		// RUN mode eases toward the fixed default size at 0.2 per second. Every other mode uses
		// the group size computed by the coroutine.
		if (App.Instance.GameMode == GAME_MODE.INFINITE_TOWER)
		{
			this.UpdateCameraResizing(this.m_group_cam_target_size, 2f, 0.15f);
		}
		else if (this.FOLLOW_TYPE == BATTLE_CAM_FOLLOW_TYPE.RUN)
		{
			this.UpdateCameraResizing(this.m_defaultCamSize, 0.2f, 0.2f);
		}
		else
		{
			this.UpdateCameraResizing(this.m_group_cam_target_size, 2f, 0.15f);
		}
	}

	private void UpdateCameraResizing(float sizeStandard, float speedScaleOut = 1f, float speedScaleIn = 1f)
	{
		if (this.m_is_now_shaking)
		{
			Debug.LogWarning("카메라 리사이징" + sizeStandard);
		}
		// A dead band of ±0.1 around the standard size, scaled by CameraSizeFactor, keeps the size
		// from oscillating. For example, with a standard of 4, a factor of 1 and a size of 3.85,
		// the size is below 3.9, so it grows by deltaTime × 2 on each frame until it passes 3.9.
		if (Camera.main.orthographicSize < (sizeStandard - 0.1f) * this.m_cameraSetter.CameraSizeFactor)
		{
			Camera.main.orthographicSize += Time.deltaTime * speedScaleOut * this.m_cameraSetter.CameraSizeFactor;
		}
		else if ((sizeStandard + 0.1f) * this.m_cameraSetter.CameraSizeFactor < Camera.main.orthographicSize)
		{
			Camera.main.orthographicSize -= Time.deltaTime * speedScaleIn * this.m_cameraSetter.CameraSizeFactor;
		}
	}

	private IEnumerator UpdateGroupCamSize()
	{
		float per = 0.34770927f;
		for (;;)
		{
			yield return new WaitForSeconds(0.1f);
			if (this.FOLLOW_TYPE == BATTLE_CAM_FOLLOW_TYPE.BATTLE || this.m_enableForceUpdateScale)
			{
				// The sentinels are replaced by the extreme x positions of the living units. If no
				// unit is alive, the span is hugely negative and the result clamps to 3.5.
				float pos_left = 999999f;
				float pos_right = -999999f;
				List<Unit> units = UnitManager.i.GetListAllInOne();
				for (int i = 0; i < units.Count; i++)
				{
					if (Util.IsAlive(units[i]))
					{
						if (units[i].m_unitTransform.position.x < pos_left)
						{
							pos_left = units[i].m_unitTransform.position.x;
						}
						if (units[i].m_unitTransform.position.x > pos_right)
						{
							pos_right = units[i].m_unitTransform.position.x;
						}
					}
				}
				// For example, units spanning x from -3 to 9 give 12 × 0.34770927 ≈ 4.17. In ARENA
				// this is multiplied by 1.106 to about 4.61, which is under the 5.15 cap. The size
				// is floored at 3.5 and capped at 5.15 in ARENA and FRIEND_BATTLE, or at 4.81 in
				// other modes.
				this.m_group_cam_target_size = (pos_right - pos_left) * per;
				if (App.Instance.GameMode == GAME_MODE.INFINITE_TOWER || App.Instance.GameMode == GAME_MODE.ARENA || App.Instance.GameMode == GAME_MODE.FRIEND_BATTLE)
				{
					this.m_group_cam_target_size *= 1.106f;
				}
				if (this.m_group_cam_target_size < 3.5f)
				{
					this.m_group_cam_target_size = 3.5f;
				}
				else if (App.Instance.GameMode == GAME_MODE.ARENA || App.Instance.GameMode == GAME_MODE.FRIEND_BATTLE)
				{
					if (this.m_group_cam_target_size > 5.15f)
					{
						this.m_group_cam_target_size = 5.15f;
					}
				}
				else if (this.m_group_cam_target_size > 4.81f)
				{
					this.m_group_cam_target_size = 4.81f;
				}
			}
			else
			{
				this.m_group_cam_target_size = 4f;
			}
		}
	}

	private Vector3 GetGroupTarget()
	{
		// w and x hold the minimum and maximum x, and y and z hold the maximum and minimum y,
		// seeded from TARGET.
		Vector4 a = new Vector4();
		a.w = this.TARGET.position.x;
		a.x = this.TARGET.position.x;
		a.y = this.TARGET.position.y;
		a.z = this.TARGET.position.y;
		for (int i = 0; i < this.m_reserve_targets.Count; i++)
		{
			if (!(this.m_reserve_targets[i] == null))
			{
				Transform transform = this.m_reserve_targets[i];
				if (Util.IsAlive(transform.gameObject))
				{
					// In the three running modes, monster-tagged transforms are left out, so the
					// camera centres on the player side only.
					if ((this.FOLLOW_TYPE != BATTLE_CAM_FOLLOW_TYPE.RUN && this.FOLLOW_TYPE != BATTLE_CAM_FOLLOW_TYPE.FIRST_RUN_STORY && this.FOLLOW_TYPE != BATTLE_CAM_FOLLOW_TYPE.RUN_FIELD_BOSS) || !transform.CompareTag("Monster"))
					{
						if (transform.position.x < a.w)
						{
							a.w = transform.position.x;
						}
						if (transform.position.x > a.x)
						{
							a.x = transform.position.x;
						}
						if (transform.position.y > a.y)
						{
							a.y = transform.position.y;
						}
						if (transform.position.y < a.z)
						{
							a.z = transform.position.y;
						}
					}
				}
			}
		}
		Vector3 position = this.TARGET.position;
		float num = a.x - a.w;
		// Both branches take the horizontal midpoint. For example, a span from -2 to 6 gives x =
		// 2. The toggle only records whether the span exceeds the camera's viewport rect width.
		if (num > Camera.main.rect.width)
		{
			if (!this.m_toggle_cam_over_type)
			{
				this.m_toggle_cam_over_type = true;
			}
			position.x = a.w + num * 0.5f;
		}
		else
		{
			if (this.m_toggle_cam_over_type)
			{
				this.m_toggle_cam_over_type = false;
			}
			position.x = a.w + (a.x - a.w) * 0.5f;
		}
		position.y = a.y + (a.y - a.z) * 0.5f;
		return position;
	}

	private void OnFinishShake()
	{
		this.m_is_now_shaking = false;
		Camera.main.transform.localPosition = this.m_cam_pos_cached;
		this.StartFollow(false);
	}

	private void OnFinishNonFollowMove()
	{
		Camera.main.transform.localPosition = this.m_cam_pos_cached;
		this.m_is_now_shaking = false;
	}
}
