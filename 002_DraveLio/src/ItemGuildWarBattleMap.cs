using UnityEngine;
using System.Collections.Generic;

#if ENABLE_DEBUG_LOG
using Debug = DebugUtil;
#endif

/// <summary>
/// 
/// 길드전 1페이지 - 전투 입장 - castle 맵 아이템
/// 
/// </summary>
public class ItemGuildWarBattleMap : MonoBehaviour
{
	bool m_isInitialized = false;

	ItemGuildWarBattleTerritory[] m_territoryList;

	public int m_territoryCount = 0;

	public void Initialize(List<GuildBattleDefenseStageInfo> castleDataList)
	{
		if (m_isInitialized)
		{
			Debug.LogError("이미 초기화됐습니다.");
			
			return;
		}

		if (m_territoryCount == 0)
		{
			Debug.LogError("m_territoryCount 값이 0입니다");

			return;
		}

		m_territoryList = new ItemGuildWarBattleTerritory[m_territoryCount];

		Transform textureMap = transform.FindChild("Texture_Map");

		if (textureMap == null)
		{
			Debug.LogError("Texture_Map 오브젝트를 찾을 수 없습니다");

			return;
		}

		for (int i = 0; i < m_territoryCount; ++i)
		{
			string territoryName = "Territory_" + (i + 1);

			Transform territoryTransform = textureMap.FindChild(territoryName);
			
			if (territoryTransform == null)
			{
				Debug.LogError(territoryName + " 오브젝트를 찾을 수 없습니다");
				
				return;
			}

			ItemGuildWarBattleTerritory territory = territoryTransform.GetComponent<ItemGuildWarBattleTerritory>();

			if (territory == null)
			{
				Debug.LogError(territoryName + " 오브젝트에 ItemGuildWarBattleTerritory 컴포넌트를 찾을 수 없습니다");

				return;
			}

			m_territoryList[i] = territory;

			m_territoryList[i].Initialize();
		}
		
		UpdateBattleMap(castleDataList);

		m_isInitialized = true;
	}

	public void UpdateBattleMap(List<GuildBattleDefenseStageInfo> castleDataList)
	{
		int castleDataCount = castleDataList.Count;

		for (int i = 0; i < castleDataCount; ++i)
		{
			for (int j = 0; j < m_territoryCount; ++j)
			{
				if (m_territoryList[j].SetCastleData(castleDataList[i]))
				{
					break;
				}
			}
		}

		for (int i = 0; i < m_territoryCount; ++i)
		{
			m_territoryList[i].UpdateCastleState();
		}
	}

	public void SetCastleDestroyed(int castleIndex, bool isDestroyed)
	{
		if (m_isInitialized == false)
		{
			Debug.LogError("초기화가 되지 않았습니다");
			
			return;
		}

		for (int i = 0; i < m_territoryCount; ++i)
		{
			if (m_territoryList[i].IsIncludedCastle(castleIndex) && m_territoryList[i].SetCastleDestroyed(castleIndex, isDestroyed))
			{
				break;
			}
		}
	}

	public void SetCastleFighting(int castleIndex, bool isFighting)
	{
		if (m_isInitialized == false)
		{
			Debug.LogError("초기화가 되지 않았습니다");
			
			return;
		}

		for (int i = 0; i < m_territoryCount; ++i)
		{
			if (m_territoryList[i].IsIncludedCastle(castleIndex) && m_territoryList[i].SetCastleFighting(castleIndex, isFighting))
			{
				break;
			}
		}
	}

	public int GetIncludedTerritoryIndex(int castleIndex)
	{
		for (int i = 0; i < m_territoryCount; ++i)
		{
			if (m_territoryList[i].IsIncludedCastle(castleIndex))
			{
				return i;
			}
		}

		return -1;
	}

	public void UpdateTerritoryState()
	{
		for (int i = 0; i < m_territoryCount; ++i)
		{
			m_territoryList[i].UpdateCastleState();
		}
	}
}
