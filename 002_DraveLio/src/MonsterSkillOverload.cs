/*
 * Counts overload charges for a monster skill and drains them one at a time, each after a full
 * cooldown counted down by a coroutine in 0.1 second steps. StartOverload adds a charge, capped at
 * 2, and starts the drain loop if it is not running. ClearOverload drops all charges and stops the
 * loop.
 */
using UnityEngine;
using System.Collections;
using TORRALOR;

public class MonsterSkillOverload : MonoBehaviour {

	private TorraLorInt m_overloadCost = new TorraLorInt();
	private TorraLorFloat m_overloadCoolTimeMax = new TorraLorFloat();
	private TorraLorFloat m_overloadCoolTimeNow = new TorraLorFloat();

    public int OVERLOAD_COST { get { return m_overloadCost.get(); } private set { m_overloadCost.set(value); } }
	private float OVERLOAD_COOLTIME_MAX { get { return m_overloadCoolTimeMax.get(); } set { m_overloadCoolTimeMax.set(value); } }
	private float OVERLOAD_COOLTIME_NOW { get { return m_overloadCoolTimeNow.get(); } set { m_overloadCoolTimeNow.set(value); } }

	private bool m_isOverloading = false;

	#region API

	public void Reset(ActiveSkillObject activeSkill)
	{
		// The awaken value is a fraction, not a percentage: 10 seconds with 0.2 gives 10 − 2 = 8
		// seconds.
		OVERLOAD_COOLTIME_MAX = activeSkill.OVERLOAD_COOLTIME;
		float roundReducePercent = IngameBase.i.GetAwaken("Monster").DECREASE_OVERLOAD_TIME;
		float roundReduceTime = OVERLOAD_COOLTIME_MAX * roundReducePercent;
		OVERLOAD_COOLTIME_MAX -= roundReduceTime;
	}

	public void StartOverload()
	{
		if (OVERLOAD_COST < 2)
			OVERLOAD_COST++;

		if (!m_isOverloading)
			StartCoroutine("WhileOverload");
	}

	public void ClearOverload()
	{
		OVERLOAD_COST = 0;
		// Stops the outer and inner countdown coroutines and clears the running flag, so a later
		// StartOverload restarts the countdown.
		StopAllCoroutines();
		m_isOverloading = false;
	}

	#endregion

	#region Methods

	IEnumerator WhileOverload()
	{
		m_isOverloading = true;

		// Charges added while a countdown runs are picked up by this loop, because StartOverload
		// starts the coroutine only when none is running.
		while (OVERLOAD_COST > 0)
		{
			yield return StartCoroutine(WhileOverloadTime());
			OVERLOAD_COST--;
		}

		m_isOverloading = false;
	}

	IEnumerator WhileOverloadTime()
	{
		OVERLOAD_COOLTIME_NOW = OVERLOAD_COOLTIME_MAX;
		float deltaTime = 0.1f;

		while(OVERLOAD_COOLTIME_NOW > 0.0f)
		{
			yield return new WaitForSeconds(deltaTime);
			OVERLOAD_COOLTIME_NOW -= deltaTime;
		}

		OVERLOAD_COOLTIME_NOW = 0.0f;
	}

	#endregion
}
