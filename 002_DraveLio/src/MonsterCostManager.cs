/*
 * Accumulates power and mana points and turns every full threshold into a set, capped by limits
 * read from DB. The point setters take the new total: on reaching 100 minus the drop value, they
 * subtract the threshold's integer part and add one set. At the limit the points are zeroed and
 * later assignments are ignored. StartAutoCharge sums per-second rates from monster units and
 * awaken bonuses, then adds them once per second. In tutorial mode each increase is scaled by the
 * multiple taken in Start.
 */
using UnityEngine;
using System.Collections;

public class MonsterCostManager : MonoBehaviour
{
	static MonsterCostManager m_this;

	float m_powerPoint;
	float m_manaPoint;

	int m_powerSet;
	int m_manaSet;

	float m_powerPointDrop;
	float m_manaPointDrop;

    GameTutorial    m_gameTutorial = null;

	public static MonsterCostManager Instance
	{
		get
		{
			return m_this;
		}
	}

    void Start()
    {
        if(App.Instance.GameMode == GAME_MODE.TUTORIAL
           && m_gameTutorial == null )
        {
            // Only fetched in tutorial mode, the only mode in which the setters read it.
            m_gameTutorial = IngameBase.i.GetComponent<GameTutorial>();

        }
    }

	public float PowerPoint
	{
		get
		{
			return m_powerPoint;
		}
		set
		{
            // 값이 0인 경우 처리 x
            if (value == 0) return;

            // 파워 최대치 도달시 처리 x
            if (PowerSet >= DB.GetInt(DF.TABLE.DB_system_game, DF.DB_system_game.d_limit_power))
            {
                return;
            }

            float powerPoint = value;
            if (App.Instance.GameMode == GAME_MODE.TUTORIAL)
            {
                // Only the increase is scaled. Example: at 40, assigning 50 with a multiple of 2
                // gives 40 + 10 × 2 = 60.
                powerPoint = m_powerPoint + (value - m_powerPoint) * m_gameTutorial.m_soul_charge_multiple;
            }
            
			float pp_compare = 100 - m_powerPointDrop;
			
			m_powerPoint = powerPoint;
			if(m_powerPoint >= pp_compare)
			{
				// At most one set is gained per assignment. With no drop, 95 + 20 = 115 becomes
				// 15; 230 would become 130 and stay above the threshold until the next assignment.
				m_powerPoint -= (int)pp_compare;
				++PowerSet;

                if (PowerSet >= DB.GetInt(DF.TABLE.DB_system_game, DF.DB_system_game.d_limit_power))
                {
                    m_powerPoint = 0;
                }
            }
		}
	}

	public float ManaPoint
	{
		get
		{
			return m_manaPoint;
		}
		set
		{
			// 값이 0인 경우 처리 x
            if (value == 0) return;

			// 마나 최대치 도달시 처리 x
			if(ManaSet >= DB.GetInt(DF.TABLE.DB_system_game , DF.DB_system_game.d_limit_mana))
			{
				return;
			}

			float manaPoint = value;
            if (App.Instance.GameMode == GAME_MODE.TUTORIAL)
            {
                manaPoint = m_manaPoint + (value - m_manaPoint) * m_gameTutorial.m_soul_charge_multiple;
            }

			float mp_compare = 100 - m_manaPointDrop;
			
			m_manaPoint = manaPoint;

			if(m_manaPoint >= mp_compare)
			{
				m_manaPoint -= (int)mp_compare;
				++ManaSet;
				
				if(ManaSet >= DB.GetInt(DF.TABLE.DB_system_game , DF.DB_system_game.d_limit_mana))
				{
					m_manaPoint = 0;
				}
			}
			
		}
	}

	public int PowerSet
	{
		get
		{
			return m_powerSet;
		}
		set
		{
            m_powerSet = value;

            int limitPower = DB.GetInt(DF.TABLE.DB_system_game, DF.DB_system_game.d_limit_power);
            // Clamped only from above; negative values pass through.
            if (m_powerSet > limitPower)
            {
                m_powerSet = limitPower;
            }
		}
	}

	public int ManaSet
	{
		get
		{
			return m_manaSet;
		}
		set
		{
            m_manaSet = value;

            int limitMana = DB.GetInt(DF.TABLE.DB_system_game, DF.DB_system_game.d_limit_mana);
            if (m_manaSet > limitMana)
            {
                m_manaSet = limitMana;
            }
		}
	}

	void Awake()
	{
		m_this = this;
	}

	void OnDestroy()
	{
		m_this = null;
	}

	/// <summary>
	/// Calls are compiled out unless UNITY_EDITOR is defined.
	/// </summary>
	[System.Diagnostics.Conditional("UNITY_EDITOR")]
	void TempAddPoint()
	{
		PowerPoint += 2;
		ManaPoint += 2;
	}

	public void StartAutoCharge()
	{
		// Started by name so that EndAutoCharge can stop it by the same name.
		StartCoroutine("ResetStartAutoCharge");
	}

	public void EndAutoCharge()
	{
		StopCoroutine("ResetStartAutoCharge");
	}

	IEnumerator ResetStartAutoCharge()
	{
		float powerChargePerSeconds = 0;
		float manaChargePerSeconds = 0;

		// Rates are summed once when the loop starts. Dependent units are skipped, and units added
		// later count only after a restart.
		foreach(var eachUnit in UnitManager.i.GetListFromTag("Monster"))
		{
			if (eachUnit.m_isDependentUnit) { continue; }

			powerChargePerSeconds += eachUnit.ChargePowerPerSec;
			manaChargePerSeconds += eachUnit.ChargeManaPerSec;
		}

		var awaken_mgr = IngameBase.i.GetAwaken ("Monster");

		if(awaken_mgr != null)
		{
			powerChargePerSeconds += awaken_mgr.CHARGE_POWER_SEC_ADD;
			manaChargePerSeconds += awaken_mgr.CHARGE_MANA_SEC_ADD;
			powerChargePerSeconds += awaken_mgr.CHARGE_ALL_SEC_ADD;
			manaChargePerSeconds += awaken_mgr.CHARGE_ALL_SEC_ADD;
		}

        // These two modes discard the unit and awaken sums and charge 20 per second each.
        switch (App.Instance.GameMode)
        {
            case GAME_MODE.EXPLORER:
                powerChargePerSeconds = manaChargePerSeconds = 20f;
                break;

            case GAME_MODE.INFINITE_TOWER:
                powerChargePerSeconds = manaChargePerSeconds = 20f;
                break;
        }
		
		while(true)
		{
			yield return new WaitForSeconds(1f);
			// += reads the total and assigns the sum, which the setter converts into sets.
			PowerPoint += powerChargePerSeconds;
			ManaPoint += manaChargePerSeconds;
		}
	}
}
