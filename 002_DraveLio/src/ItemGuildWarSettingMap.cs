using UnityEngine;
using System.Collections.Generic;

#if ENABLE_DEBUG_LOG
using Debug = DebugUtil;
#endif

/// <summary>
/// 
/// 길드전 2페이지 - 멤버 선정 - castle 맵 아이템
/// 
/// </summary>
public class ItemGuildWarSettingMap : MonoBehaviour
{
	bool m_isInitialized = false;

	ItemGuildWarSettingTerritory[] m_territoryList;

	public int m_territoryCount = 0;

	public void Initialize(List<GuildBattleDefenseReadyInfo> castleDataList)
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

		m_territoryList = new ItemGuildWarSettingTerritory[m_territoryCount];
		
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

			ItemGuildWarSettingTerritory territory = territoryTransform.GetComponent<ItemGuildWarSettingTerritory>();

			if (territory == null)
			{
				Debug.LogError(territoryName + " 오브젝트에 ItemGuildWarSettingTerritory 컴포넌트를 찾을 수 없습니다");

				return;
			}

			m_territoryList[i] = territory;

			m_territoryList[i].Initialize();
		}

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

		m_isInitialized = true;
	}

	public void SetCastleLock(int castleIndex, bool isLock)
	{
		if (m_isInitialized == false)
		{
			Debug.LogError("초기화가 되지 않았습니다");
			
			return;
		}

		for (int i = 0; i < m_territoryCount; ++i)
		{
			if (m_territoryList[i].IsIncludedCastle(castleIndex) && m_territoryList[i].SetCastleLock(castleIndex, isLock))
			{
				break;
			}
		}
	}

	public void SetSettingMode(bool isSettingMode)
	{
		if (m_isInitialized == false)
		{
			Debug.LogError("초기화가 되지 않았습니다");
			
			return;
		}

		for (int i = 0; i < m_territoryCount; ++i)
		{
			m_territoryList[i].SetCastleSettingMode(isSettingMode);
		}
	}

	/// <summary>
	/// 멤버가 배치된 castle 인덱스 얻기
	/// </summary>
	public int GetDeployMemberCastleIndex(System.Guid memberUUID)
	{
		if (m_isInitialized == false)
		{
			Debug.LogError("초기화가 되지 않았습니다");
			
			return -1;
		}
		
		int castleIndex = -1;
		
		for (int i = 0; i < m_territoryCount; ++i)
		{
			castleIndex = m_territoryList[i].GetDeployMemberCastleIndex(memberUUID);
			
			if (castleIndex >= 0)
			{
				break;
			}
		}
		
		return castleIndex;
	}

	public List<GuildBattleDefenseUserData> GetWarDefenceUserList()
	{
		if (m_isInitialized == false)
		{
			Debug.LogError("초기화가 되지 않았습니다");
			
			return null;
		}

		List<GuildBattleDefenseUserData> list = new List<GuildBattleDefenseUserData>();

		for (int i = 0; i < m_territoryCount; ++i)
		{
			m_territoryList[i].CreateDefenceUserData(ref list);
		}

		return list;
	}

	/// <summary>
	/// 배치된 멤버 수 조회
	/// </summary>
	public int GetDeployMemberCount()
	{
		if (m_isInitialized == false)
		{
			Debug.LogError("초기화가 되지 않았습니다");
			
			return 0;
		}

		int count = 0;

		for (int i = 0; i < m_territoryCount; ++i)
		{
			count += m_territoryList[i].GetDeployedMemberCount();
		}

		return count;
	}

	/// <summary>
	/// 멤버 배치 가능한 castle 수 조회
	/// </summary>
	public int GetDeployPossibleCastleCount()
	{
		if (m_isInitialized == false)
		{
			Debug.LogError("초기화가 되지 않았습니다");
			
			return 0;
		}
		
		int count = 0;
		
		for (int i = 0; i < m_territoryCount; ++i)
		{
			count += m_territoryList[i].GetDeployPossibleCastleCount();
		}
		
		return count;
	}

	/// <summary>
	/// 멤버가 배치 됐는지 확인
	/// </summary>
	public bool IsDeployed(System.Guid memberUUID)
	{
		if (m_isInitialized == false)
		{
			Debug.LogError("초기화가 되지 않았습니다");
			
			return false;
		}

		for (int i = 0; i < m_territoryCount; ++i)
		{
			if (m_territoryList[i].IsDeployedMember(memberUUID))
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// castle이 비어있는지 확인
	/// </summary>
	public bool IsEmptyCastle(int castleIndex)
	{
		if (m_isInitialized == false)
		{
			Debug.LogError("초기화가 되지 않았습니다");
			
			return false;
		}

		for (int i = 0; i < m_territoryCount; ++i)
		{
			if (m_territoryList[i].IsIncludedCastle(castleIndex))
			{
				return m_territoryList[i].IsEmptyCastle(castleIndex);
			}
		}
		
		return false;
	}

	/// <summary>
	/// 멤버 배치
	/// </summary>
	public bool DeployMember(int castleIndex, GuildMemberInfo memberInfo)
	{
		if (m_isInitialized == false)
		{
			Debug.LogError("초기화가 되지 않았습니다");
			
			return false;
		}

		for (int i = 0; i < m_territoryCount; ++i)
		{
			if (m_territoryList[i].IsIncludedCastle(castleIndex) && m_territoryList[i].DeployMember(castleIndex, memberInfo))
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// 멤버 자동 배치
	/// </summary>
	public bool AutoDeployMember(GuildMemberInfo memberInfo)
	{
		for (int i = m_territoryCount - 1; i >= 0; --i)
		{
			if (m_territoryList[i].AutoDeployMember(memberInfo))
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// 멤버 변경.
	/// </summary>
	public bool ChangeMember(
		int targetCastleIndex, GuildMemberInfo deployMemberInfo,
		int prevCastleIndex, GuildMemberInfo changeMemberInfo
		)
	{
		if (m_isInitialized == false)
		{
			Debug.LogError("초기화가 되지 않았습니다");
			
			return false;
		}

		if (IsLockCastle(targetCastleIndex))
		{
			return false;
		}
		
		// 멤버 변경
		
		bool isRetire = false;
		
		if (changeMemberInfo.userUUID == System.Guid.Empty)	// 빈공간에 배치 했으면
		{
			for (int i = 0; i < m_territoryCount; ++i)
			{
				if (m_territoryList[i].IsIncludedCastle(prevCastleIndex) && m_territoryList[i].RetireMember(prevCastleIndex))
				{
					isRetire = true;
					
					break;
				}
			}
		}
		else	// 기존 멤버가 있었으면
		{
			for (int i = 0; i < m_territoryCount; ++i)
			{
				if (m_territoryList[i].IsIncludedCastle(prevCastleIndex) && m_territoryList[i].DeployMember(prevCastleIndex, changeMemberInfo))
				{
					isRetire = true;
					
					break;
				}
			}
		}
		
		bool isDeploy = false;
		
		for (int i = 0; i < m_territoryCount; ++i)
		{
			if (m_territoryList[i].IsIncludedCastle(targetCastleIndex) && m_territoryList[i].DeployMember(targetCastleIndex, deployMemberInfo))
			{
				isDeploy = true;
				
				break;
			}
		}

		return isRetire && isDeploy;
	}
	
	/// <summary>
	/// 멤버 철수
	/// </summary>
	public bool RetireMember(int castleIndex)
	{
		if (m_isInitialized == false)
		{
			Debug.LogError("초기화가 되지 않았습니다");
			
			return false;
		}
		
		for (int i = 0; i < m_territoryCount; ++i)
		{
			if (m_territoryList[i].IsIncludedCastle(castleIndex) && m_territoryList[i].RetireMember(castleIndex))
			{
				return true;
			}
		}
		
		return false;
	}

	bool IsLockCastle(int castleIndex)
	{
		if (m_isInitialized == false)
		{
			Debug.LogError("초기화가 되지 않았습니다");
			
			return false;
		}

		for (int i = 0; i < m_territoryCount; ++i)
		{
			if (m_territoryList[i].IsIncludedCastle(castleIndex))
			{
				return m_territoryList[i].IsLockCastle(castleIndex);
			}
		}

		return false;
	}
}
