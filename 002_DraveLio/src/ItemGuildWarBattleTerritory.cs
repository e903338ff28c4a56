using UnityEngine;

#if ENABLE_DEBUG_LOG
using Debug = DebugUtil;
#endif

/// <summary>
/// 
/// 길드전 1페이지 - 전투 입장 - territory 아이템
/// 
/// </summary>
public class ItemGuildWarBattleTerritory : MonoBehaviour
{
	bool m_isInitialized = false;

	ItemGuildWarBattleCastle[] m_castleList;

	int m_nonLockCastleCount = 0;

	public int m_startIndex = 0;
	public int m_castleCount = 0;

	public UISlider m_achievementRate;
	public UILabel m_curRemainCastleCount;
	public UILabel m_maxCastleCount;
	public UILabel m_bonusPoint;
	
	public void Initialize()
	{
		if (m_isInitialized)
		{
			Debug.LogError("이미 초기화됐습니다.");
			
			return;
		}
		
		if (m_castleCount == 0)
		{
			Debug.LogError("m_castleCount 값이 0입니다");
			
			return;
		}
		
		m_castleList = new ItemGuildWarBattleCastle[m_castleCount];
		
		for (int i = 0; i < m_castleCount; ++i)
		{
			string castleName = "Castle_" + (i + 1);
			
			Transform castleTransform = transform.FindChild(castleName);
			
			if (castleTransform == null)
			{
				Debug.LogError(castleName + " 오브젝트를 찾을 수 없습니다");
				
				return;
			}
			
			ItemGuildWarBattleCastle castle = castleTransform.GetComponent<ItemGuildWarBattleCastle>();
			
			if (castle == null)
			{
				Debug.LogError(castleName + " 오브젝트에 ItemGuildWarBattleCastle 컴포넌트를 찾을 수 없습니다");
				
				return;
			}
			
			m_castleList[i] = castle;

			m_castleList[i].Initialize(m_startIndex + i);
		}

		m_isInitialized = true;
	}

	public bool SetCastleData(GuildBattleDefenseStageInfo castleData)
	{
		if (m_isInitialized == false)
		{
			Debug.LogError("초기화가 되지 않았습니다");
			
			return false;
		}

		for (int i = 0; i < m_castleCount; ++i)
		{
			if (m_castleList[i].CastleIndex == castleData.guildStage_Index)
			{
				m_castleList[i].SetData(castleData);

				return true;
			}
		}

		return false;
	}

	public bool SetCastleDestroyed(int castleIndex, bool isDestroyed)
	{
		if (m_isInitialized == false)
		{
			Debug.LogError("초기화가 되지 않았습니다");
			
			return false;
		}

		for (int i = 0; i < m_castleCount; ++i)
		{
			if (m_castleList[i].CastleIndex == castleIndex)
			{
				m_castleList[i].SetDestroyed(isDestroyed);

				return true;
			}
		}

		return false;
	}

	public bool SetCastleFighting(int castleIndex, bool isFighting)
	{
		if (m_isInitialized == false)
		{
			Debug.LogError("초기화가 되지 않았습니다");
			
			return false;
		}
		
		for (int i = 0; i < m_castleCount; ++i)
		{
			if (m_castleList[i].CastleIndex == castleIndex)
			{
				m_castleList[i].SetFighting(isFighting);
				
				return true;
			}
		}
		
		return false;
	}

	public void UpdateCastleState()
	{
		m_nonLockCastleCount = 0;

		int totalCastleClearCount = 0;

		for (int i = 0; i < m_castleCount; ++i)
		{
			if (m_castleList[i].IsDestroyed)
			{
				++totalCastleClearCount;
			}

			if (m_castleList[i].IsLock == false)
			{
				++m_nonLockCastleCount;
			}

			m_castleList[i].SetAttackable(false);
		}

		// 공격 가능한 마크를 찾는다
		for (int i = 0; i < m_castleCount; ++i)
		{
			if (m_castleList[i].IsEmpty == false && 
				m_castleList[i].IsDestroyed == false && 
				m_castleList[i].IsLock == false && 
				m_castleList[i].IsFighting == false)
			{
				m_castleList[i].SetAttackable(true);

				break;
			}
		}

		m_curRemainCastleCount.text = totalCastleClearCount.ToString();
		m_maxCastleCount.text = m_nonLockCastleCount.ToString();

		m_achievementRate.value = (float)totalCastleClearCount / m_nonLockCastleCount;
		m_bonusPoint.text = (2 * m_castleCount + m_castleCount).ToString();
	}

	public bool IsIncludedCastle(int castleIndex)
	{
		return castleIndex >= m_startIndex && castleIndex < m_startIndex + m_castleCount;
	}
}
