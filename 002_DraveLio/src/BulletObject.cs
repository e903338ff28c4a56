/*
 * Drives one projectile of a skill from a caster toward a target unit or a ground point. Some
 * modes finish at once: a laser aimed at enemies, no ball control, or a ground throw with no
 * shooting type. In those cases damage goes through FightObject.StartFight or a SkillSplashObject
 * is spawned. Every other mode flies an effect with iTween. On arrival, iTween calls
 * OnFinishThrowing for a unit target or OnFinishThrowingAndSplash for a ground point. Pierce and
 * multi-pass bullets enable a trigger collider, so OnTriggerEnter applies hits during flight, and
 * m_hits stops the same object being hit twice.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BulletObject : MonoBehaviour
{
	public Unit						m_unit = null;
	private FightObject				m_fight = null;
	/// <summary>
	/// Primary target, held as a weak reference. In multi-pass mode, OnTriggerEnter compares it
	/// with the unit the bullet touches.
	/// </summary>
	private UnitWeakRef				m_target = null; 
	/// <summary>
	/// Objects already struck are skipped by OnTriggerEnter. In multi-pass mode, the size of this
	/// list also picks the stage number passed to StartFight.
	/// </summary>
	private List<GameObject>		m_hits = new List<GameObject>();
	private Vector3					m_direction = Vector3.zero;
	/// <summary>
	/// Extra multi-pass targets copied in Reset. The fight's own list is then cleared, so the next
	/// shot starts empty.
	/// </summary>
	private List<UnitWeakRef>		m_listTargets = new List<UnitWeakRef>();
	/// <summary>
	/// Largest distance at which a basic attack counts as a hit on arrival. StartThrowing raises it
	/// to the random aim-height offset when that offset is larger.
	/// </summary>
	private float					m_minHitRange = 2f;

	public void Reset(Unit unit, FightObject fight, Unit target)
	{
		m_unit = unit;
		m_fight = fight;
		m_target = new UnitWeakRef(target);

		// The collider starts disabled, so ordinary bullets hit only through the arrival check.
		// Pierce and multi-pass bullets enable it below as a box 20 wide with a height of
		// BOX_SIZE.
		BoxCollider collider = gameObject.AddComponent<BoxCollider>();
		collider.isTrigger = true;
		collider.enabled = false;

		// Unity raises trigger events only when one of the two bodies has a Rigidbody. Gravity is
		// off because iTween, not physics, moves the bullet.
		Rigidbody body = gameObject.AddComponent<Rigidbody>();
		body.useGravity = false;

		if (m_fight.m_shooting_type == SKILL_SHOOTING_TYPE.THROUGH || m_fight.m_ball_controll_type == UNIT_BALL_CONTROLL.MULTIPASS) 
		{
			GetComponent<BoxCollider>().size = new Vector3(20f, m_fight.BOX_SIZE, 1f);
			collider.enabled = true;
		} 
		else if (m_fight.m_shooting_type == SKILL_SHOOTING_TYPE.LAZER && m_fight.m_target_team == UNIT_TARGET_TEAM.ENEMY)
		{
			// A laser against enemies hits at once every unit of the opposing tag that lies on the
			// side the caster faces. Only x is compared: a caster at x=5 facing left hits units
			// with x below 5. The bullet then destroys itself and Reset returns.
			List<Unit> listTarget = UnitManager.i.GetListFromTag(m_unit.CompareTag("Guardian") ? "Monster" : "Guardian", false);
			foreach (Unit u in listTarget)
			{
				bool isInSide = false;
				if (null != m_unit)
				{
					if (m_unit.IsLookLeft())
					{
						if (m_unit.m_unitTransform.position.x > u.m_unitTransform.position.x)
						{
							isInSide = true;
						}
					}
					else
					{
						if (m_unit.m_unitTransform.position.x < u.m_unitTransform.position.x)
						{
							isInSide = true;
						}
					}
				}
				if(isInSide)
				{
					m_fight.StartFight(u, 0, true);
				}
			}
			m_target = null;
			Destroy(this.gameObject);

			return;
		}

		if (m_fight.m_ball_controll_type == UNIT_BALL_CONTROLL.MULTIPASS)
		{
			foreach(UnitWeakRef weakRef in m_fight.m_listMultiTargets)
			{
				m_listTargets.Add(new UnitWeakRef(weakRef.UnitRef));
			}
			m_fight.m_listMultiTargets.Clear();
		}

		// NONE resolves on the spot; every other ball-control mode flies through StartThrowing.
		switch (fight.m_ball_controll_type)
		{
		default:
			{
				StartThrowing(target, m_fight.BULLET_SPEED, Vector3.zero);
			}
			break;
		case UNIT_BALL_CONTROLL.NONE:
			{
				if (m_fight.m_shooting_type == SKILL_SHOOTING_TYPE.SPLASH)
				{
					if (target != null)
					{
						GameObject splash = new GameObject("splash_pos_" + target.name);

						string tag = null;
						// For a splash on the caster against enemies, the tag is flipped to the
						// opposing side so the splash catches enemies around the caster. Otherwise
						// the splash uses the target's tag.
						if (target == m_unit && m_fight.m_target_team == UNIT_TARGET_TEAM.ENEMY)
						{
							tag = m_unit.tag == "Guardian" ? "Monster" : "Guardian";
						}
						else
						{
							tag = target.tag;
						}

						splash.AddComponent<SkillSplashObject>().Reset(target.transform.position, m_unit, m_fight, tag);
					}
				}
				else
				{
					m_fight.StartFight(target, 0, true);
				}

				Destroy(this.gameObject);
			}
			break;
		}
	}

	public void Reset(Unit unit, FightObject fight, Vector3 target_position)
	{
		m_unit = unit;
		m_fight = fight;

		BoxCollider collider = gameObject.AddComponent<BoxCollider>();
		collider.isTrigger = true;
		collider.enabled = false;

		Rigidbody body = gameObject.AddComponent<Rigidbody>();
		body.useGravity = false;

		// With no ball control or no shooting type, a splash is laid at the point at once.
		// Otherwise the throw starts with a null target, so arrival goes to
		// OnFinishThrowingAndSplash.
		if (fight.m_ball_controll_type == UNIT_BALL_CONTROLL.NONE || fight.m_shooting_type == SKILL_SHOOTING_TYPE.NONE)
		{
			// 바닥 장판 깔기
			GameObject splash = new GameObject("splash");
			splash.AddComponent<SkillSplashObject>().Reset(target_position, m_unit, m_fight, null);

			// 끝.
			Destroy(this.gameObject);
		}
		else
		{
			StartThrowing(null, m_fight.BULLET_SPEED, target_position);
		}
	}

	private void StartThrowing(Unit target, float speed, Vector3 target_position)
	{
		// 회전체
		GameObject root = new GameObject("Rotation");
		
		// 파티클
		GameObject ps = null;
		// An empty effect name is replaced by a bare object, so the parenting below still has
		// something to attach.
		if(m_fight.m_bullet_effect == string.Empty)
		{
			Debug.Log("발사체 이펙트가 존재하지 않습니다.");
			ps = new GameObject("EmptyEffect");
		}
		else
		{
			ps = ParticlePlayer.i.PlayPrefabWorld(m_fight.m_bullet_effect, m_fight.m_bullet_effect_path, transform.position, 0f, false, false).gameObject;
		}
		ps.SetActive(true);
		ps.transform.parent = root.transform;
		ps.transform.position = Vector3.zero;
		
		root.transform.parent = this.transform;
		root.transform.eulerAngles = new Vector3(0f, 270f, 0f);
		
		// The default start point is one unit above the caster; GetFirePoint may overwrite it
		// through the ref.
		Vector3 pos = m_unit.m_unitTransform.position;
		pos.y += 1f;
		m_unit.m_characterAnimation.GetFirePoint(ref pos);
		
		this.transform.position = pos;
		
		Vector3 target_pos = target_position;
		if(target != null)
		{
			target_pos = target.transform.position;	
		}
		
		// Aims at a random height between 30% and 60% of the distance from the target's feet to
		// its life bar. For example, a gap of 3 gives an offset from 0.9 to 1.8.
		if(null != target && null != target.m_lifeBarInSkeleton)
		{
			float gap = target.m_lifeBarInSkeleton.position.y - target_pos.y;
			float rand_height = Random.Range(gap * 0.3f, gap * 0.6f);
			m_minHitRange = Mathf.Max(rand_height, m_minHitRange);
			target_pos.y += rand_height;
		}
		
		if(m_fight.m_shooting_type == SKILL_SHOOTING_TYPE.THROUGH)
		{
			// A pierce bullet aims at a point 14 units from the start along the aim line. It flies
			// past the target and deals its hits through the trigger.
			target_pos = (target_pos - pos).normalized * 14f + pos;
		}

		Hashtable args = new Hashtable();
		switch(m_fight.m_ball_controll_type)
		{
		case UNIT_BALL_CONTROLL.LINEAR:
		case UNIT_BALL_CONTROLL.VERTICAL:		// 목표를 향해 곧장. 수직을 담당.
			args.Add("position", target_pos);
			break;

		case UNIT_BALL_CONTROLL.HORIZONTAL:		// 수평으로 일직선
			// Moves 15 units along x toward the target's side and keeps the start height.
			Vector3 hori_pos = pos;
			if(pos.x < target_pos.x)
			{
				hori_pos.x =  hori_pos.x + 15f;
			}
			else
			{
				hori_pos.x =  hori_pos.x - 15f;
			}
			args.Add("position", hori_pos);
			break;

		case UNIT_BALL_CONTROLL.PARABOLA:		// 포물선
			// The path passes through the midpoint raised by the skill's height value, then
			// reaches the target. For example, start (0,1,0), target (10,1,0) and height 3 give a
			// peak at (5,4,0).
			Vector3 parabola_pos = Vector3.Lerp(pos, target_pos, 0.5f);
			float high = DB.GetFloat(DF.TABLE.DB_skill_active, DF.DB_skill_active.shooting_type_high, m_unit.m_skill_mgr.m_activated_skill.ACTIVE_SKILL_KEY);
			parabola_pos.y += high * 1f;
			Vector3[] path = {parabola_pos, target_pos};
			args.Add("path", path);
			break;

		case UNIT_BALL_CONTROLL.DIAGONAL:		// 대각선을 그으며 날라감
			// Starts 5 units higher and then goes straight toward the target.
			pos.y += 5f;
			this.transform.position = pos;
			args.Add("position", target_pos);
			break;

		case UNIT_BALL_CONTROLL.MULTIPASS:
			if (m_listTargets.Count > 0)
			{
				// 다중 타겟 일시
				int i = 0;
				// Entries for dead or missing targets are skipped, and the path is trimmed to the
				// points that were filled.
				Vector3 [] path_m = new Vector3[m_listTargets.Count + 1];
				// The path begins at the primary target's aim point, and each live extra target
				// adds its own random-height point.
				path_m[i] = target_pos;
				i++;
				foreach(UnitWeakRef weakRef in m_listTargets)
				{
					if((null != weakRef.UnitRef) && (Util.IsAlive(weakRef.UnitRef)))
					{
						target_pos = weakRef.UnitRef.transform.position;
						float gap = weakRef.UnitRef.m_lifeBarInSkeleton.position.y - target_pos.y;
						float rand_height = Random.Range(gap * 0.3f, gap * 0.6f);
						target_pos.y += rand_height;
						
						path_m[i] = target_pos;
						i++;
					}
				}
				System.Array.Resize(ref path_m, i);
				args.Add("path", path_m);
			}
			else
			{
				// 단일 타겟 일시
				args.Add("position", target_pos);
			}
			break;
		}

		bool is_attack_ball = (target != null);
		// iTween calls the oncomplete method by name on oncompletetarget and passes
		// oncompleteparams to it.
		args.Add ("orienttopath", true);
		args.Add ("looktime", 0);
		args.Add ("speed", speed);
		if(is_attack_ball)
		{
			args.Add ("oncomplete", "OnFinishThrowing");
			// In multi-pass mode, the arrival unit is the last extra target: index 0 with one
			// extra, index 1 with two. Its collider object is added to m_hits in advance, so only
			// the arrival check hits it. With no extras, the arrival unit is the primary target.
			if (UNIT_BALL_CONTROLL.MULTIPASS == m_fight.m_ball_controll_type)
			{
				if(1 == m_listTargets.Count)
				{
					UnitWeakRef tWeakRef = m_listTargets[0];
					if(null != tWeakRef.UnitRef)
					{
						args.Add ("oncompleteparams", tWeakRef.UnitRef);
						Collider c = tWeakRef.UnitRef.GetComponent<Collider>();
						if(null != c)
						{
							m_hits.Add(c.gameObject);
						}
					}
				}
				else if(2 == m_listTargets.Count)
				{
					UnitWeakRef tWeakRef = m_listTargets[1];
					if(null != tWeakRef.UnitRef)
					{
						args.Add ("oncompleteparams", tWeakRef.UnitRef);
						Collider c = tWeakRef.UnitRef.GetComponent<Collider>();
						if(null != c)
						{
							m_hits.Add(c.gameObject);
						}
					}
				} 
				else if(0 == m_listTargets.Count)
				{
					args.Add ("oncompleteparams", target);
				}
			}
			else
			{
				args.Add ("oncompleteparams", target);
			}
		}
		else
		{
			args.Add ("oncomplete", "OnFinishThrowingAndSplash");
		}
		args.Add ("oncompletetarget", this.gameObject);
		args.Add("easetype", iTween.EaseType.linear);
		iTween.MoveTo (this.gameObject, args);
	}

	private void OnFinishThrowing(Unit target)
	{
		// A null arrival unit means there is nothing to hit.
		if(target == null)	
		{
			// 터질데가 없다 ㅠㅠ
			if (UNIT_BALL_CONTROLL.MULTIPASS == m_fight.m_ball_controll_type)
			{
				m_listTargets.Clear();
			}

			Destroy(this.gameObject);	// 그냥 소멸.
		}
		else
		{
			// miss 체크
			if (m_fight.m_hit_type == HIT_TYPE.BASIC_ATTACK)
			{
				switch (m_fight.m_shooting_type)
				{
				case SKILL_SHOOTING_TYPE.THROUGH:
					{
						Destroy(this.gameObject);
						return;
					}
				default:
					if(!IsNearTarget(target))
					{
						ParticlePlayer.i.DamageEffect(0, this.gameObject, DAMAGE_TEXT_TYPE.BuffText, "miss", false);
						Destroy(this.gameObject);
						return;
					}
					break;
				}
			}

			// 이 쪽에서 충돌을 체크한다.
			switch(m_fight.m_shooting_type)
			{
			case SKILL_SHOOTING_TYPE.SINGLE:
				// The stage equals the number of extra targets plus one: 1, 2 or 3. Trigger hits
				// have already used the lower stages.
				if (UNIT_BALL_CONTROLL.MULTIPASS == m_fight.m_ball_controll_type)
				{
					if (m_listTargets.Count == 0)
					{
						m_fight.StartFight(target, 1, true);
					}
					else if (m_listTargets.Count == 1)
					{
						m_fight.StartFight(target, 2, true);
					}
					else if (m_listTargets.Count == 2)
					{
						m_fight.StartFight(target, 3, true);
					}
				}
				else
				{
					m_fight.StartFight(target, 0, true);
				}
				break;
				
			case SKILL_SHOOTING_TYPE.SPLASH:
				{
					// 타격 후 스플래시 버전.. 터짐.
					GameObject splash = new GameObject("splash");
					splash.AddComponent<SkillSplashObject>().Reset(target.transform.position, m_unit, m_fight, target.tag);
				}
				break;
				
			case SKILL_SHOOTING_TYPE.CRITICAL_SPLASH:
				m_fight.StartFight(target, 0, true);
				break;
			}

			if (UNIT_BALL_CONTROLL.MULTIPASS == m_fight.m_ball_controll_type)
			{
				m_listTargets.Clear();
			}
			m_target = null;
			Destroy(this.gameObject);
		}
	}

	/// <summary>
	/// Lays a splash where the flight ended, with a null tag.
	/// </summary>
	private void OnFinishThrowingAndSplash()
	{
		GameObject splash = new GameObject("splash");
		splash.AddComponent<SkillSplashObject>().Reset(transform.position, m_unit, m_fight, null);
		this.m_target = null;
		Destroy(this.gameObject);
	}

	private bool IsNearTarget(Unit target)
	{
		// Distance is measured to the target's root, not to the raised aim point, which is why
		// StartThrowing raises m_minHitRange.
		return Vector3.Distance(this.transform.position, target.transform.position) <= m_minHitRange;
	}
	
	private void OnTriggerEnter(Collider other)
	{
		if(other.CompareTag("Guardian") || other.CompareTag("Monster"))
		{
			if (! m_hits.Contains(other.gameObject))
			{
				bool is_attack_on = false;

				// ALLY accepts the caster's own tag, ENEMY accepts the opposing tag, and ALL
				// accepts any Guardian or Monster.
				switch (m_fight.m_target_team)
				{
				case UNIT_TARGET_TEAM.ALLY:	// 아군
					if (m_unit.CompareTag("Guardian"))
					{
						is_attack_on = other.CompareTag("Guardian");
					}
					else if (m_unit.CompareTag("Monster"))
					{
						is_attack_on = other.CompareTag("Monster");
					}
					break;

				case UNIT_TARGET_TEAM.ENEMY:	// 적군
					if (m_unit.CompareTag("Guardian"))
					{
						is_attack_on = other.CompareTag("Monster");
					}
					else if (m_unit.CompareTag("Monster"))
					{
						is_attack_on = other.CompareTag("Guardian");
					}
					break;

				case UNIT_TARGET_TEAM.ALL:	// 모두
					is_attack_on = true;
					break;
				}
				
				// 타격
				if (is_attack_on)
				{
					if (UNIT_BALL_CONTROLL.MULTIPASS == m_fight.m_ball_controll_type)
					{
						if(m_listTargets.Count > 0)
						{	
							bool is_target_hit = false;
							// Only the primary target, or the first extra when there are two,
							// counts during flight; other units are passed through.
							if(m_target != null && (null != m_target.UnitRef) && (m_target.UnitRef == other.GetComponent<Unit>()))
							{
								is_target_hit = true;
							}
							
							if(false == is_target_hit)
							{
								if(2 == m_listTargets.Count)
								{
									if(m_listTargets[0].UnitRef == other.GetComponent<Unit>())
									{
										is_target_hit = true;
									}
								}
							}
							
							if (is_target_hit)
							{
								// m_hits already holds the pre-added arrival unit, so the first
								// trigger hit gets index 0 and stage 1, and the second gets stage
								// 2.
								int index = m_hits.Count - 1;
								if ( 0 == index)
								{
									m_fight.StartFight(other.GetComponent<Unit>(), 1, true);
								} 
								else if ( 1 == index)
								{
									m_fight.StartFight(other.GetComponent<Unit>(), 2, true);
								}
								m_hits.Add(other.gameObject);
							}
						}
					}
					else
					{
						// Pierce bullets hit every matching unit once, at stage 0.
						m_fight.StartFight(other.GetComponent<Unit>(), 0, true);
						m_hits.Add(other.gameObject);
					}
				}
			}
		}
	}
}
