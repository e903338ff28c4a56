using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Spine;

/// <summary>
/// spine 에니메이션 제어
/// </summary>
public class CharacterAnimation : MonoBehaviour
{
	SkeletonAnimation m_skeletonAnimation;
	Transform m_spineTransform;

	/// <summary>
	/// 캐릭터 달리는 어니메이션 기준이 다르다!
	/// [[ 신규의상 추가시 좌표기준이 달라서 코스튬만 인식 불가 ]]
	/// [[ 코스튬 정보를 통해 아래 예외 코드를 기준으로 달리기 애니 스킵 방법으로 수정 ]]
	/// </summary>
	public bool m_usingSkillRunAnimation { get; set; }

	/// <summary>
	/// 에니매이션 등록
	/// Play 하고 Pause 하면 에니메이션 작동( 이미지 출력 )이 되지 않아 생성시 등록이 필요함
	/// </summary>
	public SkeletonAnimation SpineAnimation
	{
		get
		{
			return m_skeletonAnimation;
		}
	}

	public void Reset()
	{
		m_skeletonAnimation = GetComponent<SkeletonAnimation>();
		m_spineTransform = transform;
	}

	/// <summary>
	/// 스파인 에니매이션 재생
	/// </summary>
	/// <param name="animationName">Animation name.</param>
	/// <param name="loop">Loop.</param>
	public void Play(string animationName, bool loop = false)
	{
		if (m_skeletonAnimation != null)
		{
			// 끊김 현상 방지
			var trackEntry = m_skeletonAnimation.state.GetCurrent(0);
			// While the skill run flag is set, "run" requests are dropped entirely, so the current
			// clip keeps playing instead of switching to run.
			if (m_usingSkillRunAnimation && animationName.Equals("run"))
			{
				return;
			}

			// Re-requesting the clip already on track 0 returns early so it is not restarted from
			// frame zero; this is also why Play cannot restart the same clip.
			if (trackEntry != null && trackEntry.Animation.Name.Equals(animationName))
			{
				return;
			}

			//에니매이션 반복
			if (animationName.Equals("run") || animationName.Equals("stand"))
			{
				loop = true;
			}

			//에니메이션 재생
			trackEntry = m_skeletonAnimation.state.SetAnimation(0, animationName, loop);
			// On start, bones and draw order go back to setup pose so slot order left by the
			// previous clip does not carry into this one.
			trackEntry.Start += ((Spine.AnimationState arg1, int arg2) =>
			{
				// 이전 drawOrder 문제 해결
				m_skeletonAnimation.skeleton.SetBonesToSetupPose();
				m_skeletonAnimation.skeleton.SetDrawOrderToSetupPose();
			});

			// Spine - POST DRAW LAYERING PROBLEM (Action Animation Error)
			trackEntry.End += ((Spine.AnimationState arg1, int arg2) =>
			{
				// 이상하게 m_skeletonAnimation.skeleton._setDrawOrder 되지 않음
				m_skeletonAnimation.skeleton.SetDrawOrderToSetupPose();
			});
		}
	}


	/// <summary>
	/// 스파인 에니매이션 연결큐
	/// </summary>
	/// <param name="animationName">Animation name.</param>
	/// <param name="loop">Loop.</param>
	public void PlayQueued(string animationName, bool loop = false)
	{
		if (m_skeletonAnimation != null)
		{
			//에니매이션 반복
			if (animationName == "run" || animationName == "stand")
			{
				loop = true;
			}

			//에니메이션 재생
			var trackEntry = m_skeletonAnimation.state.AddAnimation(0, animationName, loop, 0);

			// Spine - POST DRAW LAYERING PROBLEM (Action Animation Error)
			trackEntry.Start += ((Spine.AnimationState arg1, int arg2) =>
				{
					m_skeletonAnimation.skeleton.SetDrawOrderToSetupPose();
				});
			trackEntry.End += ((Spine.AnimationState arg1, int arg2) =>
				{
					m_skeletonAnimation.skeleton.SetDrawOrderToSetupPose();
				});
		}
	}

	/// <summary>
	/// 에니메이션 재생 상태 확인후 재생
	/// </summary>
	/// <param name="animationType">Animation type.</param>
	public void PlayIfNotPlaying(TYPE_ANI_ACTION animationType)
	{
		// Compares by the enum's ToString, so enum member names must match Spine clip names
		// exactly.
		if (!IsPlaying(animationType.ToString()))
		{
			Play(animationType.ToString(), false);
		}
	}


	/// <summary>
	/// 스파인 에니매이션 정지
	/// </summary>
	public void Pause()
	{
		if (m_skeletonAnimation != null)
		{
			// TimeScale is on the whole AnimationState, so pausing stops every track, not just
			// track 0.
			m_skeletonAnimation.state.TimeScale = 0;
		}
	}


	/// <summary>
	/// 정지된 스파인 에니매이션 재생
	/// </summary>
	public void Resume()
	{
		if (m_skeletonAnimation != null)
		{
			m_skeletonAnimation.state.TimeScale = 1;
		}
	}

	/// <summary>
	/// 스파인 에니매이션 재생 속도 변경
	/// </summary>
	/// <param name="animationName">Animation name.</param>
	/// <param name="speed">Speed.</param>
	public void SetSpeed(string animationName, float speed)
	{
		if (m_skeletonAnimation != null)
		{
			// animationName is ignored; the speed applies to all tracks. A later Resume sets it
			// back to 1, not to this speed.
			m_skeletonAnimation.state.TimeScale = speed;
		}
	}


	/// <summary>
	/// 등록된 에니메이션중 특정 에니메이션 여부 확인
	/// </summary>
	/// <returns><c>true</c>, if sprite name was existed, <c>false</c> otherwise.</returns>
	/// <param name="animationName">Animation name.</param>
	public bool IsExistClip(string animationName)
	{
		if (m_skeletonAnimation != null)
		{
			return (m_skeletonAnimation.state.Data.SkeletonData.FindAnimation(animationName) == null) ? false : true;
		}
		return false;
	}


	/// <summary>
	/// 에니매이션 재생여부 체크
	/// </summary>
	/// <returns><c>true</c>, if playing was ised, <c>false</c> otherwise.</returns>
	public bool IsPlaying(string animationName)
	{
		if (m_skeletonAnimation != null)
		{
			//에니매이션 정보 획득
			var trackEntry = m_skeletonAnimation.state.GetCurrent(0);

			if (trackEntry != null)
			{
				//얻은 에니매이션 정보에서 특정 에니매이션과 같은 정보인지 체크
				return trackEntry.Animation.Name.Equals(animationName);
			}
		}
		return false;
	}


	/// <summary>
	/// 에니매이션 진행시간 획득
	/// Spine은 현재 Clip 시간을 구할 수가 없기때문에 전체 시간을 획득
	/// </summary>
	/// <returns>The time.</returns>
	/// <param name="animationName">Animation name.</param>
	public float GetTime(string animationName)
	{
		if (m_skeletonAnimation != null)
		{
			var rAnimationInfo = m_skeletonAnimation.state.Data.SkeletonData.FindAnimation(animationName);

			// FindAnimation returns null for an unknown name, so this throws rather than returning
			// 0; check IsExistClip first when the name may be absent.
			return rAnimationInfo.Duration;
		}
		return 0;
	}


	/// <summary>
	/// 이펙트 출력 - 시간 - 좌표 연출을 최대한 세밀하게 수작업을 진행하는 게임에서 사용할 수 있다.
	/// 캐릭터의 이펙트가 출력될때 캐릭터의 발사 좌표를 알고싶을때 사용한다.
	/// 발사할 본좌표 값( 스파인상 본이라고 할 수 있음 )을 추출하여 애니메이션이 진행되는시간의 특정 시점에 애니메이션 캐릭터의 특정본( 활의 중앙 위치 ) 부분과 캐릭터 좌표를 더한 값을 알수있다.
	/// </summary>
	public void GetFirePoint(ref Vector3 ref_pos)
	{
		if (m_skeletonAnimation != null)
		{
			var bone = FindSpineBone("follow");
			// The "follow" bone's skeleton-space X and Y are converted to world space; Z takes the
			// caller's old y value. ref_pos is left unchanged when there is no such bone.
			if (bone != null) ref_pos = transform.TransformPoint(new Vector3(bone.WorldX, bone.WorldY, ref_pos.y));
		}
	}


	public UnityEngine.Transform FindBoneByName(string boneName)
	{
		if (m_skeletonAnimation != null)
		{
			return null;
		}
		return null;
	}


	/// <summary>
	/// 스파인 본을 Search 하는 함수 ( 대소문자 구별 없음 )
	/// </summary>
	/// <param name="boneName"></param>
	/// <returns></returns>
	public Bone FindSpineBone(string boneName)
	{
		if(boneName != null)
		{
			var bones = m_skeletonAnimation.skeleton.Bones;

			foreach(var iter in bones.AsReadOnly())
			{
				// Comparison ignores case by upper-casing both names, so "Follow" and "follow"
				// match; the first bone in skeleton order wins. m_skeletonAnimation is not
				// null-checked here, so calling before Reset has run throws.
				if(iter.Data.Name.ToUpper() == boneName.ToUpper()) return iter;
			}
		}
		return null;
	}

	/// <summary>
	/// 원하는 Bone 이름으로 Bone position 을 찾는다.
	/// </summary>
	public Vector3 FindBonePositionByName(string boneName, bool isWorld = false)
	{
		if (m_skeletonAnimation != null)
		{
			var bone = FindSpineBone(boneName);
			if (bone != null)
			{
				// Without isWorld this returns the bone's setup-pose local offset, which does not
				// move with the animation; with isWorld it returns the current pose in skeleton
				// space, not Unity world space.
				if (!isWorld) return new Vector3(bone.Data.X, bone.Data.Y, 0);
				else return new Vector3(bone.WorldX, bone.WorldY, 0);
			}
		}
		return default(Vector3);
	}

	/// <summary>
	/// 원하는 Bone 이름으로 Bone Trasfrom 을 찾는다.
	/// </summary>
	public Transform FindBoneFollowerByName(string tagName)
	{
		if (m_skeletonAnimation != null)
		{
			// Searches the whole hierarchy including this object itself and returns the first
			// exact, case-sensitive name match.
			var transforms = GetComponentsInChildren<Transform>();
			for (int i = 0; i < transforms.Length; ++i)
			{
				if (transforms[i].name.Equals(tagName))
				{
					return transforms[i];
				}
			}
		}
		return null;
	}


	/// <summary>
	/// 스파인 에니메이션 컬러 알파값 변경
	/// </summary>
	/// <param name="a">Alpha.</param>
	public void SetAlpha(float a)
	{
		if (m_skeletonAnimation != null)
		{
			m_skeletonAnimation.skeleton.A = a;
		}
	}


	/// <summary>
	/// 스파인 에니메이션 컬러변경
	/// </summary>
	/// <param name="color">Color.</param>
	public void SetColor(Color color)
	{
		if (m_skeletonAnimation != null)
		{
			m_skeletonAnimation.skeleton.A = color.a;
			m_skeletonAnimation.skeleton.R = color.r;
			m_skeletonAnimation.skeleton.G = color.g;
			m_skeletonAnimation.skeleton.B = color.b;
		}
	}

	public void ColorFlash(Color color)
	{
		// A flash is skipped while SkillTimeScaler reports a pause.
		if (SkillTimeScaler.i.IS_PAUSE) return;
		if (m_skeletonAnimation != null)
		{
			m_skeletonAnimation.skeleton.A = color.a;
			m_skeletonAnimation.skeleton.R = color.r;
			m_skeletonAnimation.skeleton.G = color.g;
			m_skeletonAnimation.skeleton.B = color.b;
			// The tint goes back to white after 0.2 s of scaled time; overlapping flashes each
			// start their own coroutine, and the first to finish clears the color.
			StartCoroutine(WaitColorFlash(0.2f));
		}
	}

	private IEnumerator WaitColorFlash(float time = 1)
	{
		yield return new WaitForSeconds(time);
		StopColorFlash();
	}

	public void StopColorFlash()
	{
		if (m_skeletonAnimation != null)
		{
			m_skeletonAnimation.skeleton.SetColor(Color.white);
		}
	}


	/// <summary>
	/// 스파인 에니메이션 좌우 회전
	/// </summary>
	public void LookTargetRight()
	{
		Transform transform = null;
		if (m_skeletonAnimation != null)
		{
			transform = m_skeletonAnimation.transform;
		}
		// If m_skeletonAnimation is null, transform stays null and this line throws.
		Vector3 localScale = transform.localScale;
		if (localScale.x > 0)
		{
			localScale.x = localScale.x * -1;
			transform.localScale = localScale;
			// After the flip localScale.x is negative here, so attached effects get scale -1 to
			// cancel the parent's mirror.
			DonotFlipAttachmentEffect(localScale.x < 0 ? -1 : 1);
		}
	}
	public void LookTargetLeft()
	{
		Transform transform = null;
		if (m_skeletonAnimation != null)
		{
			transform = m_skeletonAnimation.transform;
		}
		Vector3 localScale = transform.localScale;
		if (localScale.x < 0)
		{
			localScale.x = localScale.x * -1;
			transform.localScale = localScale;
			DonotFlipAttachmentEffect(localScale.x < 0 ? -1 : 1);
		}
	}



	/// <summary>
	/// 특정 좌표를 기준으로 회전
	/// </summary>
	/// <param name="pos"></param>
	public void LookTargetAni(Vector3 pos)
	{
		Transform trans = m_skeletonAnimation.transform;
		Vector3 localScale = trans.localScale;

		// 캐릭터가 이동하는 좌표 값은 Local 좌표계 기준으로 +- 값으로 표현된다.
		if (transform.position.x > pos.x)
		{
			if (localScale.x < 0)
			{
				localScale.x = localScale.x * -1;
				trans.localScale = localScale;
				DonotFlipAttachmentEffect(localScale.x < 0 ? -1 : 1);
			}
		}
		else
		{
			if (localScale.x > 0)
			{
				localScale.x = localScale.x * -1;
				trans.localScale = localScale;
				DonotFlipAttachmentEffect(localScale.x < 0 ? -1 : 1);
			}
		}
	}

	/// <summary>
	/// 현재 Transform Object가 바라보는 방향이 좌측인지 반환합니다
	/// </summary>
	/// <returns></returns>
	public bool IsLookLeft()
	{
		// Positive x scale means facing left in this rig; the flip methods above keep to this
		// convention.
		return m_spineTransform.localScale.x > 0;
	}


	/// <summary>
	/// 모델 자체가 Flip 되면서 어태치되는 이팩트들로 찍힘 방지
	/// </summary>
	/// <param name="reverseX"></param>
	public void DonotFlipAttachmentBons( float reverseX )
	{
		DonotFlipAttachmentEffect(reverseX);
	}

	/// <summary>
	/// bonesObjectGroup의 정보를 순회하며 2D BoneFollower Object.Scale의 값을 변경합니다.
	/// </summary>
	/// <param name="reverseX"></param>
	private void DonotFlipAttachmentEffect( float reverseX )
	{
		System.Action<string> updateAttachmentBonesScales = (searchName) =>
		{
			var findBone = FindBoneFollowerByName(searchName);
			if ( findBone )
			{
				// BoneFollower로 설정해놨던 경우는 OB에 할당해논 (Sub)Bone Object들을 순환해야합니다
				Transform subObj = findBone.GetComponentInChildren<Transform>();
				if ( subObj )
				{
					Vector3 scale 	= subObj.localScale;
					// Only the sign is written; any other x magnitude on the effect object is
					// replaced by exactly 1 or -1.
					scale.x 		= reverseX;
					subObj.localScale	= scale;
				}
			}
		};

		updateAttachmentBonesScales("fx_spawn_head");
		updateAttachmentBonesScales("fx_spawn_top");
		updateAttachmentBonesScales("fx_spawn_center");
		updateAttachmentBonesScales("fx_spawn_bottom");
	}

	public void SetDefaultScale()
	{
		bool isLookLeft 	= m_spineTransform.localScale.x > 0;
		// Keeps the facing but resets magnitude to 1, e.g. scale (-2.5, 3, 1) becomes (-1, 1, 1).
		m_spineTransform.localScale = new Vector3(isLookLeft ? 1f : -1f, 1f, 1f);
	}

	public void SetDefaultScaleBones()
	{
		// 2D BoneFollower Object.Scale 값만 초기화
		System.Action<string> updateAttachmentBonesScales = (searchName) =>
		{
			var findBone = FindBoneFollowerByName(searchName);
			if ( findBone )
			{
				Transform subObj = findBone.GetComponentInChildren<Transform>();
				if ( subObj )
				{
					// Sets the same four effect objects back to unscaled, so use this after
					// restoring the character's facing, or effects will appear mirrored.
					subObj.localScale = Vector3.one;
				}
			}
		};
		
		updateAttachmentBonesScales("fx_spawn_head");
		updateAttachmentBonesScales("fx_spawn_top");
		updateAttachmentBonesScales("fx_spawn_center");
		updateAttachmentBonesScales("fx_spawn_bottom");
	}
}
