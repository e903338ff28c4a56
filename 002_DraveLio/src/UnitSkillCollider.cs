/*
 * Trigger volume for a skill hit. Reset arms it with a fight, a hit limit and a box size, and
 * OnTriggerEnter collects each living unit of the fight's target team once into m_hits. The
 * fight's hit time type decides when StartFight runs: RIGHT_NOW hits on contact, LOCAL_TIME hits
 * each unit after a delay, and GLOBAL_TIME waits once, then hits up to m_max_hit collected units.
 * Other types only collect, and Finish disarms the volume and restores the default box.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UnitSkillCollider : MonoBehaviour
{
	//스킬 슛
	bool m_is_activated = false;

	public Unit m_unit;
	public FightObject m_fight;

	public List<Unit> m_hits = new List<Unit>();
	public int m_max_hit;

	public float m_local_bomb_time;

	///1인 경우가 많으니 여기서 Collider 받아 둡시다.
	BoxCollider m_collider;
	void Awake()
	{
		m_collider = GetComponent<BoxCollider>();
	}

	/// <summary>
	/// A gravity-free Rigidbody is added unless a CharacterController is present, so the object can
	/// take part in trigger events without falling.
	/// </summary>
	public void Reset(FightObject fight, int max_hit, float wait_time = 0, float boxSizeX = 1, float boxSizeY = 2, float boxSizeZ = 1)
	{
		m_unit = fight.m_unit;
		m_fight = fight;
		m_hits.Clear();
		m_is_activated = true;
		m_max_hit = max_hit;

		if (GetComponent<CharacterController>() == null)
		{
			gameObject.AddComponent<Rigidbody>();
			rigidbody.useGravity = false;
		}

		if (m_collider != null)
			m_collider.size = new Vector3(boxSizeX, boxSizeY, boxSizeZ);

        switch (fight.m_hit_time_type)
		{
			case SKILL_HIT_TIME_TYPE.GLOBAL_TIME:
				StartCoroutine(RunBombAll(wait_time));
				break;
			case SKILL_HIT_TIME_TYPE.LOCAL_TIME:
				// LOCAL_TIME only stores the delay here; each unit's timer starts when that unit
				// enters the trigger.
				m_local_bomb_time = wait_time;
				break;
			case SKILL_HIT_TIME_TYPE.END_ACTION:
                break;
			case SKILL_HIT_TIME_TYPE.RIGHT_NOW:
				break;
            case SKILL_HIT_TIME_TYPE.CONTINUE_TIME:
                break;
        }
	}
	public void Finish()
	{
		m_hits.Clear();
		m_is_activated = false;
		
		if (m_collider != null)
		    m_collider.size = new Vector3(1.0f, 2.0f, 1.0f);
	}

	/// <summary>
	/// Fires once for all units collected during the wait, capped by m_max_hit.
	/// </summary>
	IEnumerator RunBombAll(float time)
	{
		yield return new WaitForSeconds(time);

		foreach (Unit hit in GetListForUse(m_max_hit))
		{
			m_fight.StartFight(hit, 0, true);
		}
	}

	IEnumerator RunBomb(Unit hit, float time)
	{
		yield return new WaitForSeconds(time);
		{
			m_fight.StartFight(hit, 0, true);
		}
	}
	//스킬 Index[12] : 히트 타입 conditon (Right_now, end_action, local_time, global_time, continue_time)
	void OnTriggerEnter(Collider other)
	{
		if (!m_is_activated)
		{
			return;
		}

		if (!Util.IsAlive(m_unit))
			return;

		if (other.CompareTag("Guardian") || other.CompareTag("Monster"))
		{
			Unit otherUnit = other.GetComponent<Unit>();
            if (!Util.IsAlive(otherUnit))
            {
                return;
            }
            Debug.Log("충돌유닛 = " + other.name);
			//스킬 Index[11] 검사 (제외 정보 , ALL_IGNORE_SELF, ALL, ALLY, ENEMY)
			if (otherUnit != m_unit && !m_hits.Contains(otherUnit))
			{
				bool is_target = false;

				// A caster tagged neither Guardian nor Monster matches no one for ALLY or ENEMY.
				// The caster is already excluded above, so ALL and ALL_IGNORE_SELF both accept
				// every other living unit.
				switch (m_fight.m_target_team)
				{
					case UNIT_TARGET_TEAM.ALLY:
						if (m_unit.CompareTag("Guardian"))
						{
							is_target = other.CompareTag("Guardian");
						}
						else if (m_unit.CompareTag("Monster"))
						{
							is_target = other.CompareTag("Monster");
						}
						break;
					case UNIT_TARGET_TEAM.ENEMY:
						if (m_unit.CompareTag("Guardian"))
						{
							is_target = other.CompareTag("Monster");
						}
						else if (m_unit.CompareTag("Monster"))
						{
							is_target = other.CompareTag("Guardian");
						}
						break;
					case UNIT_TARGET_TEAM.ALL:
							is_target = true;
						break;
					case UNIT_TARGET_TEAM.ALL_IGNORE_SELF:
						if (otherUnit != m_unit)
						{
							is_target = true;
						}
						break;
				}
				// 모든 정보값 최종 검토후 몬스터 타격
				if (is_target)
				{
					m_hits.Add(otherUnit);

					switch (m_fight.m_hit_time_type)
					{
						case SKILL_HIT_TIME_TYPE.RIGHT_NOW:
                            //실제 히트에관한 내용이 시작되는 부분
							m_fight.StartFight(otherUnit, 0, false);
							break;
						case SKILL_HIT_TIME_TYPE.GLOBAL_TIME:
							break;
						case SKILL_HIT_TIME_TYPE.LOCAL_TIME:
							StartCoroutine(RunBomb(otherUnit, m_local_bomb_time));
							break;
						case SKILL_HIT_TIME_TYPE.END_ACTION:
                            //히트 카운트를 한번만 산정하기 위하여 리스트로 담아둔다.
							break;
                        case SKILL_HIT_TIME_TYPE.CONTINUE_TIME:
							break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Copies m_hits in entry order. A count of 0 means no limit; otherwise the first unit_count
	/// units are returned, so 5 hits with unit_count 3 give the first three.
	/// </summary>
	public List<Unit> GetListForUse(int unit_count = 0)
	{
		List<Unit> list = new List<Unit>();

		int count = 0;

		foreach (Unit unit in m_hits)
		{
			if (unit_count == 0 || unit_count > count)
			{
				list.Add(unit);
				count++;
			}
		}
		return list;
	}
}
