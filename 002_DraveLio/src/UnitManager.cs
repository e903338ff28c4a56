/*
 * Keeps the live rosters for a battle: Guardians keyed by card UUID and monsters in a list,
 * reached through a static instance set in Awake. CreateUnit builds a unit, files it under its tag
 * and takes its card off the matching death list. Destroy and DestroyAllTeam remove units from the
 * rosters and destroy their game objects. SetPosition places Guardians into ally zones according
 * to attack type. A coroutine started in Init returns living units that have fallen far below the
 * field to their starting zones. The class also counts monster deaths and records kills per
 * promotion ID.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UnitManager : MonoBehaviour 
{
	/// <summary>
	/// Static instance, assigned in Init and cleared in OnDestroy, so other code sees null once the
	/// manager is gone.
	/// </summary>
	public static UnitManager i;
    public Dictionary<string, Unit> m_units_myteam = new Dictionary<string,Unit>();
    public List<Unit> m_units_monster = new List<Unit>();

    /// <summary>
    /// Incremented in Destroy only for monsters that were not rebirthed. DestroyAllTeam does not
    /// add to it.
    /// </summary>
    public short m_monster_death_count;

    public List<CardData> m_cards_myteam_death = new List<CardData>();
    public List<CardData> m_cards_monster_wave_death = new List<CardData>();

    public List<Transform> m_myTeamDeathStartingZones = new List<Transform>();
    public List<Vector3> m_myTeamDeathPositions = new List<Vector3>();
    public List<Vector3> m_monsterWaveDeathPositions = new List<Vector3>();

    /// <summary>
    /// Maps a monster promotion ID to the number of times such a monster was killed.
    /// </summary>
    private Dictionary<int, int> m_monster_kill_history = new Dictionary<int, int>();

	public void Init() 
	{
		i = this;

        // The fall-recovery coroutine is started only while the application is playing.
        if (Application.isPlaying == true)
        {
            StartCoroutine(UpdateDropUnitSaver());
        }
	}

    void Awake()
    {
        this.Init();
    }

	void OnDestroy() 
	{
		i = null;
	}	

    public Unit CreateUnit(CardData cd, bool isLeader, string unit_tag)
    {
        // If creation fails, null is returned and no roster or death list is touched.
        UnitObject unit = UnitObject.Create(cd, isLeader, unit_tag, true);

        if (unit == null)
        {
            return null;
        }

        if (unit_tag.Equals("Guardian"))
        {
            // 몬스터 Type 설정        
            cd.m_ingame_monster_type = MONSTER_TYPE.NONE;

            // A card that already has a unit is overwritten, so each Guardian card UUID maps to
            // only one unit.
            if (!m_units_myteam.ContainsKey(cd.UUID))
            {
                m_units_myteam.Add(cd.UUID, unit);
            }
            else
            {
                m_units_myteam[cd.UUID] = unit;
            }

            if (i.m_cards_myteam_death.Contains(cd))
                i.m_cards_myteam_death.Remove(cd);

        }
        else if (unit_tag.Equals("Monster"))
        {
            // 몬스터 Type 설정        
            if (cd.m_ingame_monster_type == MONSTER_TYPE.NONE)
            {
                cd.m_ingame_monster_type = MONSTER_TYPE.MONSTER;
            }

            m_units_monster.Add(unit);

            if (i.m_cards_monster_wave_death.Contains(cd))
                i.m_cards_monster_wave_death.Remove(cd);
        }


        return unit;
    }

    public void Destroy(Unit unit) 
    {
        if(m_units_myteam.ContainsValue(unit) == true)
        {
            // Looks up the entry whose key equals the unit's UUID. The loop breaks straight after
            // Remove, because changing the dictionary would invalidate the enumerator.
            foreach(KeyValuePair<string, Unit> kvp in m_units_myteam)
            {
                if(unit.UUID == kvp.Key)
                {                    
                    ParticlePlayer.i.ResetSpawnAllFromChild(unit.m_unitTransform);
                    unit.DoDespawn();
                    
                    Destroy(unit.gameObject);
                    m_units_myteam.Remove(kvp.Key);
                    break;
                }
            }
        }

        if(m_units_monster.Contains(unit) == true)
        {
            // Rebirthed monsters are removed from the roster but do not count as deaths.
            if(!unit.IS_REBIRTHED)
                m_monster_death_count++;

            
            for (int i = 0; i < this.m_units_monster.Count; ++i)
            {
                if(m_units_monster[i] != null)
                {                    
                    // Matches by reference and stops at the first match, so only one list entry is
                    // removed per call.
                    if (m_units_monster[i] == unit)
                    {
                        ParticlePlayer.i.ResetSpawnAllFromChild(unit.m_unitTransform);
                        unit.DoDespawn();
                        
                        Destroy(unit.gameObject);
                        m_units_monster.RemoveAt(i);
                        break;
                    }
                }                              
            }

            

        }

    }

    /// <summary>
    /// Terminates and destroys every unit of the tag before clearing the roster. Any other tag does
    /// nothing.
    /// </summary>
    public void DestroyAllTeam(string tag) 
    {
       
        if (tag == "Guardian")
        {
            foreach (var _pair in this.m_units_myteam)
            {
                _pair.Value.Terminate();
                UnityEngine.Object.Destroy(_pair.Value.gameObject);
            }
            this.m_units_myteam.Clear();
        }
        else if (tag == "Monster")
        {
            foreach (var _unit in this.m_units_monster)
            {
                _unit.Terminate();
                Debug.Log("<< dest mob = " + _unit.name);
                UnityEngine.Object.Destroy(_unit.gameObject);
            }
            this.m_units_monster.Clear();

           

        }
    }

    /// <summary>
    /// Returns a new list, so callers can change it without touching the rosters. An unknown tag
    /// gives an empty list. When ignoreDeath is true, units that fail Util.IsAlive are dropped; the
    /// loop walks backwards so removals do not skip entries.
    /// </summary>
    public List<Unit> GetListFromTag(string tag, bool ignoreDeath = false)
    {
        List<Unit> list = new List<Unit>();

        if (tag.Equals("Guardian"))
        {
            list = new List<Unit>(m_units_myteam.Values);
        }
        else if (tag.Equals("Monster"))
        {
            list = new List<Unit>(m_units_monster);
        }

        for (int i = list.Count - 1; i >= 0; i--)
        {
            if (ignoreDeath)
            {
                if(!Util.IsAlive(list[i]))
                {
                    list.Remove(list[i]);
                }
            }
        }        
        return list;
    }

    public List<Unit> GetListAllInOne()
    {       
        // Guardians come first, followed by monsters.
        List<Unit> list = new List<Unit>(m_units_myteam.Values);
        list.AddRange(m_units_monster);
        return list;
    }

    /// <summary>
    /// Works only on Guardians. Physical units take zones counting up from 0, Magical units take
    /// zones counting down from the last zone, and Multiple units take the lowest zone not yet
    /// used. Example: with 4 zones, two Physical, one Magical and one Multiple unit, the Physical
    /// units get zones 0 and 1, the Magical unit gets zone 3 and the Multiple unit gets zone 2.
    /// With only_setting set, only StartingZone is assigned.
    /// </summary>
    public void SetPosition(bool only_setting = false)
    {
        List<int> list_zone_id = new List<int>();

        List<Unit> monster_list = i.GetListFromTag("Guardian", false);
        int count_field = 0;

        // The lambda captures count_field itself, so it always uses the current value of the loop
        // counters below. Each zone index it uses is recorded so that later Multiple units skip
        // it.
        System.Action<Unit> state_change = (u) =>
            {
                u.StartingZone = ZoneManager.Instance.Ally(count_field).transform;
                if (!only_setting)
                {
                    u.transform.position = ZoneManager.Instance.Ally(count_field).transform.position;
                    // Translate uses local space by default, so the unit is shifted 5 units along
                    // its own left direction from the zone position.
                    u.transform.Translate(Vector3.left * 5);
                }
                list_zone_id.Add(count_field);
            };

        // 물리
        for (var i = 0; i < monster_list.Count; i++)
        {
            if (Util.GetBattleType(monster_list[i].BASE_ID) == ATTACK_TYPE.Physical)
            {
                state_change(monster_list[i]);
                count_field++;
            }
        }
        // Magical placement starts from the last ally zone.
        count_field = ZoneManager.Instance.AllyCount() - 1;

        // 마법
        for (var i = 0; i < monster_list.Count; i++)
        {
            if (Util.GetBattleType(monster_list[i].BASE_ID) == ATTACK_TYPE.Magical)
            {
                state_change(monster_list[i]);
                count_field--;
            }
        }
        
        // 기타
        for (int i = 0; i < monster_list.Count; i++)
        {
            if (true == (Util.GetBattleType(monster_list[i].BASE_ID) == ATTACK_TYPE.Multiple))
            {
                for (count_field = 0; count_field < ZoneManager.Instance.AllyCount(); count_field++)
                {
                    if (false == list_zone_id.Contains(count_field))
                    {
                        Debug.Log("etc=" + monster_list[i]);
                        Debug.Log("z=" + ZoneManager.Instance.Ally(count_field));

                        state_change(monster_list[i]);
                        break;
                    }
                }
            }
        }
    }

    public void SetLeaderSkill()
    {       
    }

    /// <summary>
    /// Returns true if any non-null unit of the tag is not dead. For "death", it returns true if
    /// the Guardian death list holds any non-null card. Any other tag returns false.
    /// </summary>
    public bool IsAliveTeam(string _tag)
    {
        if (_tag == "Guardian")
        {
            foreach (var _pair in this.m_units_myteam)
            {
                if (_pair.Value != null && false == _pair.Value.DEATH)
                {
                    return true;
                }
            }
        }
        else if (_tag == "Monster")
        {
            for (var i = 0; i < this.m_units_monster.Count; ++i)
            {
                if (this.m_units_monster[i] != null && false == this.m_units_monster[i].DEATH)
                {
                    return true;
                }
            }
        }
        else if (_tag == "death")
        {
            for(var i = 0; i < this.m_cards_myteam_death.Count; ++i)
            {
                if (this.m_cards_myteam_death[i] != null)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// 임의 몬스터를 죽인 기록 (프로모션 ID 기준)
    /// </summary>
    /// <param name="promotionID"></param> 몬스터 프로모션 ID    
    public void AddMonsterKillHistory(int promotionID)
    {
        // The first kill of an ID stores 1, and later kills increment that value.
        if (!m_monster_kill_history.ContainsKey(promotionID))
        {
            m_monster_kill_history.Add(promotionID, 1);
        }
        else
        {
            m_monster_kill_history[promotionID]++;
        }
    }

    public int GetMonsterKillHistory(int promotionID)
    {
        // An ID with no recorded kills returns 0.
        if (!m_monster_kill_history.ContainsKey(promotionID))
        {
            return 0;
        }

        return m_monster_kill_history[promotionID];
    }

    /// <summary>
    /// Counts current team slots whose card UUID matches a Guardian still in the roster, whether or
    /// not that unit is dead. It returns 0 when there is no current team.
    /// </summary>
    public int GetUnitSurvivorCount()
    {
        int survival = 0;

        var gameTeamManager = App.Instance.GetCurrentTeam();

        if (gameTeamManager == null)
        {
            Debug.Log("팀 정보가 null입니다.");
            return 0;
        }

        for (int i = 0, pos = gameTeamManager.Length; i < pos; i++)
        {
            var teamUnit = gameTeamManager.GetUnit(i);

            if (teamUnit == null)
            {
                continue;
            }

            foreach (var unit in m_units_myteam)
            {
                if (unit.Value == null)
                {
                    continue;
                }

                if (unit.Value.UUID == teamUnit.CardData.UUID)
                {
                    survival++;
                }          
            }

        }

        return survival;
    }

    IEnumerator UpdateDropUnitSaver()
    {

        System.Action<Unit> RestorePosition = (unit) => {
            if (unit != null && Util.IsAlive(unit))
            {            
                Transform _transform = unit.m_unitTransform;                
               
                // A living unit whose y position is below -100 is moved back to its StartingZone.
                if (_transform.position.y < -100)
			    {
                    _transform.position = unit.StartingZone.position;				
			    }
            }

        };

        // A destroyed MonoBehaviour compares as false, so the loop ends once the manager is
        // destroyed. Each pass waits five seconds before checking both rosters.
        while (this)
        {                      
            yield return new WaitForSeconds(5.0f);            

            foreach (var _value in m_units_myteam.Values)
            {
                RestorePosition(_value);
            }

            foreach (var _value in m_units_monster)
            {
                RestorePosition(_value);
            }
        }
    }

}
