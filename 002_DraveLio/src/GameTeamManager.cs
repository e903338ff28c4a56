/*
 * Keeps a four-slot team of unit cards, each with a leader flag. It loads the team from saved
 * (uuid, leader) pairs and writes it back through PrivateDBManager. Loading, adding and removing
 * all finish with RepositionTeam. That method sorts the slots by the unit_priority column of
 * DB_soul_base, so filled slots normally come first and empty ones last. The remaining methods are
 * read-only scans of the slots for the leader, mercenaries, ids, count and total power.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using DF;
using HelperExtensions;

public class GameTeamManager
{
	/// <summary>
	/// Set only while RepositionTeam is sorting, so a nested call returns at once; SetTeamUnitList
	/// clears it before it rebuilds the slots.
	/// </summary>
	public bool IsRepositioning { get; private set; }
	public int Length { get { return m_teamUnits.Length; } }

	/// <summary>
	/// One slot's card together with its role flags; the setters are public, so callers may change
	/// the flags after construction.
	/// </summary>
	public class TeamUnit
	{
		public TeamUnit(CardData cardData, bool isLeader)
		{
			IsFriendMercenary = cardData.IsFriendMercenary;
			// A friend mercenary never starts as leader, even when the saved data marks it as one.
			IsLeader = isLeader && !IsFriendMercenary;
			CardData = cardData;
		}

		public bool IsLeader { get; set; }
		public bool IsFriendMercenary { get; set; }
		public CardData CardData { get; set; }
	}

	/// <summary>
	/// Fixed at four slots; a null entry is an empty slot.
	/// </summary>
	private TeamUnit[] m_teamUnits = new TeamUnit[4];

	//---------------------------------------------------------------------------------------------

	public GameTeamManager()
	{
	}

	/// <summary>
	/// With a null list the team stays empty; the Guid pairs are turned into strings by the
	/// overload below.
	/// </summary>
	public GameTeamManager(GameTeamType type, List<KeyValuePair<Guid, bool>> teamUnitList = null)
	{
		if(teamUnitList != null) SetTeamUnitList(type, teamUnitList);
	}

	public GameTeamManager(GameTeamType type, List<KeyValuePair<string, bool>> teamUnitList = null)
	{
		if(teamUnitList != null) SetTeamUnitList(type, teamUnitList);
	}

	//---------------------------------------------------------------------------------------------

	public void SetTeamUnitList(GameTeamType type, List<KeyValuePair<Guid, bool>> teamUnitList)
	{
		List<KeyValuePair<string, bool>> tempList = new List<KeyValuePair<string, bool>>();

		// Converts each Guid to its string form so both overloads share one loading path.
		for(int i = teamUnitList.Count, j = 0; j < i; ++j)
		{
			string uuid = teamUnitList[j].Key.ToString();
			bool isLeader = teamUnitList[j].Value;
			tempList.Add(new KeyValuePair<string, bool>(uuid, isLeader));
		}

		SetTeamUnitList(type, tempList);
	}

	public void SetTeamUnitList(GameTeamType type, List<KeyValuePair<string, bool>> teamUnitList)
	{
		// A null list leaves the current slots untouched, and so does a list longer than four
		// after the log below.
		if(teamUnitList == null) return;

		int length = teamUnitList.Count;
		if(length > m_teamUnits.Length)
		{
			Debug.Log("teamUnitList의 길이가 4를 넘어갑니다.");
			return;
		}

		// Reset before loading so RepositionTeam below is never skipped by a stale flag.
		IsRepositioning = false;
		bool isDBSaveRequired = false;

		for(int i = 0; i < m_teamUnits.Length; ++i)
		{
			if(i < length)
			{
				string uuid = teamUnitList[i].Key;
				// Units are looked up by uuid string in the app's owned-unit dictionary; pairs
				// past the list's end clear their slots.
				if(App.Instance.m_gameUnitList.ContainsKey(uuid))
				{
					m_teamUnits[i] = new TeamUnit(App.Instance.m_gameUnitList[uuid], teamUnitList[i].Value);
				}
				else
				{
					// A unit the user no longer owns leaves its slot empty, and the trimmed
					// team is saved back.
					m_teamUnits[i] = null;
					isDBSaveRequired = true;
				}
			}
			else
			{
				m_teamUnits[i] = null;
			}
		}

		// Sorting here may move the empty slots left by missing units to the end before slot 0 is
		// checked for a leader.
		RepositionTeam();

		bool hasLeader = false;
		for(int i = 0; i < m_teamUnits.Length; ++i)
		{
			if(m_teamUnits[i] != null && m_teamUnits[i].IsLeader)
			{
				hasLeader = true;
				break;
			}
		}

		// When no loaded unit is a leader, the unit sorted into slot 0 becomes leader and the team
		// is saved, e.g. saved pairs (A,false),(B,false) make whichever sorts first the leader.
		if(!hasLeader && m_teamUnits[0] != null)
		{
			isDBSaveRequired = true;
			m_teamUnits[0].IsLeader = true;
		}

		if(isDBSaveRequired)
		{
			// Saves what GetAllMemberSaveDataList returns, so friend mercenaries are not stored.
			PrivateDBManager.Instance.SaveGameTeamDataList(type, GetAllMemberSaveDataList());
		}
	}

	public TeamUnit GetUnit(int index)
	{
		// Indexes outside 0..3 give null rather than throwing.
		if(index >= 0 && index < 4) return m_teamUnits[index];
		return null;
	}

	public bool SetUnit(CardData unit)
	{
		// 우선순위가 0인 경우 덱에 등록할 수 없음
		if(DB.GetInt(TABLE.DB_soul_base, DB_soul_base.unit_priority, unit.BaseID) <= 0)
		{
			Debug.Log("unit_priority가 0인 유닛은 습득할 수 없음. 뭔가 버그남 : uuid : " + unit.UUID + ", RefIndex : " + unit.BaseID);
			return false;
		}

		// The new unit becomes leader only if no unit before the first empty slot is a leader,
		// e.g. two non-leader units followed by an empty slot gives true.
		bool isLeader = true;
		int emptyIndex = -1;
		for(int i = 0; i < m_teamUnits.Length; ++i)
		{
			if(m_teamUnits[i] == null)
			{
				emptyIndex = i;
				break;
			}
			isLeader &= !m_teamUnits[i].IsLeader;
		}

		// A full team returns false and is left unchanged.
		if(emptyIndex < 0) return false;
		m_teamUnits[emptyIndex] = new TeamUnit(unit, isLeader);

		if(m_teamUnits.Length > 1) RepositionTeam();
		return true;
	}

	/// <summary>
	/// Removes the first slot whose card uuid matches; the team is resorted even when nothing
	/// matches.
	/// </summary>
	public void DeleteUnit(string uuid)
	{
		bool wasLeader = false;
		for(int i = 0; i < m_teamUnits.Length; ++i)
		{
			if(m_teamUnits[i] != null && m_teamUnits[i].CardData.UUID == uuid)
			{
				wasLeader = m_teamUnits[i].IsLeader;
				m_teamUnits[i] = null;
				break;
			}
		}

		RepositionTeam();

		// The removed leader's role passes to the first non-mercenary unit in the new sorted
		// order.
		if(wasLeader)
		{
			for(int i = 0; i < m_teamUnits.Length; ++i)
			{
				if(m_teamUnits[i] != null && !m_teamUnits[i].IsFriendMercenary)
				{
					m_teamUnits[i].IsLeader = true;
					break;
				}
			}
		}
	}

	/// <summary>
	/// Clears the first leader found, then flags the first unit whose uuid matches; if no unit
	/// matches, the team is left without a leader.
	/// </summary>
	public void ChangeLeader(string selectedLeaderUuid)
	{
		for(int i = 0; i < m_teamUnits.Length; ++i)
		{
			if(m_teamUnits[i] != null && m_teamUnits[i].IsLeader)
			{
				m_teamUnits[i].IsLeader = false;
				break;
			}
		}

		for(int i = 0; i < m_teamUnits.Length; ++i)
		{
			if(m_teamUnits[i] != null && m_teamUnits[i].CardData.UUID == selectedLeaderUuid)
			{
				m_teamUnits[i].IsLeader = true;
				break;
			}
		}
	}

	public bool IsDeployedUnit(string uuid)
	{
		for(int i = 0; i < m_teamUnits.Length; ++i)
		{
			if(m_teamUnits[i] != null && m_teamUnits[i].CardData.UUID == uuid) return true;
		}

		return false;
	}

	public bool IsDeployedEqualUnit(int baseID)
	{
		for(int i = 0; i < m_teamUnits.Length; ++i)
		{
			if(m_teamUnits[i] != null && m_teamUnits[i].CardData.BaseID == baseID) return true;
		}

		return false;
	}

	/// <summary>
	/// 타팀의 용병 유닛은 체크하지 못합니다.
	/// </summary>
	public bool IsDeployedOtherFriendMercenaryUnit(string uuid)
	{
		// Returns true as soon as any slot holds a friend mercenary.
		for(int i = 0; i < m_teamUnits.Length; ++i)
		{
			if(m_teamUnits[i] == null) continue;
			if(m_teamUnits[i].IsFriendMercenary)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Returns 0 when no slot is flagged as leader.
	/// </summary>
	public int GetLeaderBaseID()
	{
		for(int i = 0; i < m_teamUnits.Length; ++i)
		{
			if(m_teamUnits[i] != null && m_teamUnits[i].IsLeader)
			{
				return m_teamUnits[i].CardData.BaseID;
			}
		}

		return 0;
	}

	public Guid GetLeaderUUID()
	{
		for(int i = 0; i < m_teamUnits.Length; ++i)
		{
			if(m_teamUnits[i] != null && m_teamUnits[i].IsLeader)
			{
				// The stored uuid string is parsed into a Guid; a string that is not a valid Guid
				// makes the constructor throw.
				return new Guid(m_teamUnits[i].CardData.UUID);
			}
		}

		return Guid.Empty;
	}

	/// <summary>
	/// Every non-leader unit, friend mercenaries included.
	/// </summary>
	public List<Guid> GetOnlyMemberUUIDList()
	{
		List<Guid> members = new List<Guid>();
		for(int i = 0; i < m_teamUnits.Length; ++i)
		{
			if(m_teamUnits[i] != null && !m_teamUnits[i].IsLeader)
			{
				members.Add(new Guid(m_teamUnits[i].CardData.UUID));
			}
		}
		return members;
	}

	public Guid GetFriendMercenaryUUID()
	{
		for(int i = 0; i < m_teamUnits.Length; ++i)
		{
			if(m_teamUnits[i] != null && m_teamUnits[i].IsFriendMercenary)
			{
				return new Guid(m_teamUnits[i].CardData.UUID);
			}
		}

		return Guid.Empty;
	}

	/// <summary>
	/// Every filled slot in sorted order, leader included.
	/// </summary>
	public List<Guid> GetMemberUUIDAll()
	{
		List<Guid> members = new List<Guid>();
		for(int i = 0; i < m_teamUnits.Length; ++i)
		{
			if(m_teamUnits[i] != null)
			{
				members.Add(new Guid(m_teamUnits[i].CardData.UUID));
			}
		}

		return members;
	}

	/// <summary>
	/// 용병을 제외한 덱정보를 리턴합니다.
	/// </summary>
	public List<KeyValuePair<Guid, bool>> GetAllMemberSaveDataList()
	{
		// Each pair is (uuid, leader flag), the same shape the Guid overload of SetTeamUnitList
		// reads back.
		List<KeyValuePair<Guid, bool>> members = new List<KeyValuePair<Guid, bool>>();
		for(int i = 0; i < m_teamUnits.Length; ++i)
		{
			if(m_teamUnits[i] != null && !m_teamUnits[i].IsFriendMercenary)
			{
				members.Add(new KeyValuePair<Guid,bool>(new Guid(m_teamUnits[i].CardData.UUID), m_teamUnits[i].IsLeader));
			}
		}

		return members;
	}

	public int GetDeployedUnitCount()
	{
		int counter = 0;
		for(int i = 0; i < 4; ++i)
		{
			if(m_teamUnits[i] != null) counter += 1;
		}
		return counter;
	}

	/// <summary>
	/// Sums GetUnitPower over the filled slots; an empty team gives 0.
	/// </summary>
	public int GetTeamPower()
	{
		int teamPower = 0;
		for(int i = 0; i < 4; ++i)
		{
			if(m_teamUnits[i] != null) teamPower += m_teamUnits[i].CardData.GetUnitPower();
		}

		return teamPower;
	}

	/// <summary>
	/// Sorts all four slots in place of the array by unit priority, lowest value first.
	/// </summary>
	private void RepositionTeam()
	{
		if(IsRepositioning) return;

		IsRepositioning = true;

		// List.Sort is not stable, so units with equal priority may swap places.
		List<TeamUnit> tempList = m_teamUnits.ToList();
		tempList.Sort((TeamUnit cmp1, TeamUnit cmp2) =>
		{
			// Empty slots count as priority 100000, placing them after any unit with a lower
			// priority.
			int priority1 = 100000;
			if(cmp1 != null) priority1 = DB.GetInt(TABLE.DB_soul_base, DB_soul_base.unit_priority, cmp1.CardData.BaseID);

			int priority2 = 100000;
			if(cmp2 != null) priority2 = DB.GetInt(TABLE.DB_soul_base, DB_soul_base.unit_priority, cmp2.CardData.BaseID);
			
			return priority1.CompareTo(priority2);
		});

		// Replaces the array with a new one, so references to the old array do not see the new
		// order.
		m_teamUnits = tempList.ToArray();

		IsRepositioning = false;
	}
}
