using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// [길드전] 설정하기에서 진지를 담당하는 스크립트입니다.
/// NGUI 계층구조
/// HorizontalGameObject
///    ㄴCastle_1
///        ㄴDeployedMemberSlot
///        ㄴEmptyMemberSlot
///        ㄴLockMemberSlot
/// </summary>
public class ItemGuildWarSettingTerritory : MonoBehaviour
{  
    // 성 리스트. 각 성은 1번부터 순차적으로 인덱스가 부여됩니다.
    private ItemGuildWarSettingCastle[] m_castleList;
    /// <summary>
    /// Every public query below checks this flag first and returns false or does nothing before
    /// Initialize has finished.
    /// </summary>
    private bool m_isInitialized;

    #region Get 프로퍼티들
    /// <summary>
    /// 현재 성에 배치 가능 유무나, 건물 그러니까 성의 레벨을 셋팅합니다.
    /// 길드레벨이 부족해 배치가 불가능하다던지, 배치가 안된 길드회원이 남질않아 이건무의미해졌다라는 이유가 생길 시 이 함수가 필요합니다.
    /// </summary>
    /// <param name="isLock"></param>
    /// <returns> 해당 성을 찾아 설정했다면 true, 찾지 못했거나 초기화가 안 된 상태라면 false </returns>
    public bool SetCastleLock( int castleIndex, bool isLock )
    {
        if ( m_isInitialized == false )
        {
            Debug.LogError( "초기화가 되지 않았습니다" );
            return false;
        }

        // Castles are matched by their CastleIndex, not by position in the array.
        for (int i = 0; i < m_castleCount; i++)
        {
            if(m_castleList[i].CastleIndex == castleIndex)
            {
                m_castleList[i].SetLock(isLock);
                return true;
            }
        }

        return false;
    }
    #endregion

    /// <summary>
    /// 현재 방어 세팅 모드인지를 설정합니다.
    /// </summary>
    /// <param name="isSettingMode"> true일경우 셋팅모드, false일경우 셋팅모드종료 </param>
    public void SetCastleSettingMode( bool isSettingMode )
    {
        if ( m_isInitialized == false )
        {
            Debug.LogError( "초기화가 되지 않았습니다" );
            return;
        }

        for(int i = 0; i < m_castleCount; i++)
        {
            m_castleList[i].SetSettingMode(isSettingMode);
        }
    }

    #region [설정하기] 데이터

    /// <summary>
    /// 설정하기 - 성의 데이터를 넣어줍니다.
    /// </summary>
    /// <param name="castleData"></param>
    public bool SetCastleData( GuildBattleDefenseReadyInfo castleData )
    {
        if ( m_isInitialized == false )
        {
            Debug.LogError( "초기화가 되지 않았습니다" );
            return false;
        }

        for ( int i = 0; i < m_castleCount; i++ )
        {
            if ( m_castleList[i].CastleIndex == castleData.stageIndex )
            {
                m_castleList[i].SetData(castleData);
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 해당 유저가 배치된 성의 번호를 리턴합니다. 배치되지 않았다면 -1을 리턴합니다.
    /// </summary>
    /// <param name="memberUUID"> 찾고자하는 유저의 UUID </param>
    public int GetDeployMemberCastleIndex(Guid memberUUID)
    {
        // Guid.Empty is rejected up front, otherwise every empty or locked castle would match it.
        if ( memberUUID == Guid.Empty )
        {
            return -1;
        }

        for ( int i = 0; i < m_castleCount; i++ )
        {
            if ( m_castleList[i].DeployedMemberUUID == memberUUID )
            {
                return m_castleList[i].CastleIndex;
            }
        }

        return -1;
    }
    #endregion
    
    #region [PageGuildWarSetting] 데이터샘플

    /// <summary>
    /// 현재 배치된 인원수 리턴
    /// </summary>
    public int GetDeployedMemberCount()
    {
        int count = 0;
        for(int i = 0; i < m_castleCount; i++)
        {
            // Locked castles always report Guid.Empty, so they never count as deployed.
            if(m_castleList[i].DeployedMemberUUID != Guid.Empty)
            {
                count++;
            }
        }

        return count;
    }

    /// <summary>
    /// 배치가능한 성의 갯수 리턴 ( Lock성 제외 )
    /// </summary>
    public int GetDeployPossibleCastleCount()
    {
        int count = 0;
        for (int i = 0; i < m_castleCount; i++)
        {
            if (m_castleList[i].IsLock == false)
            {
                count++;
            }
        }

        return count;
    }
    #endregion

    /// <summary>
    /// Appends one entry per occupied, unlocked castle without clearing the list; the caller owns
    /// and resets it. It does not check m_isInitialized.
    /// </summary>
    public void CreateDefenceUserData( ref List<GuildBattleDefenseUserData> defenceUserList )
    {
        for ( int i = 0; i < m_castleCount; i++ )
        {
            if ( m_castleList[i].DeployedMemberUUID != Guid.Empty )
            {
                GuildBattleDefenseUserData guildBattleDefenseUserData = new GuildBattleDefenseUserData();
                guildBattleDefenseUserData.stageIndex = (short)m_castleList[i].CastleIndex;
                guildBattleDefenseUserData.userUUID = m_castleList[i].DeployedMemberUUID;

                defenceUserList.Add(guildBattleDefenseUserData);
            }
        }
    }

    /// <summary>
    /// 해당 유저가 방어에 참여중인지의 여부를 알려줍니다.
    /// </summary>
    /// <param name="memberUUID"></param>
    /// <returns></returns>
    public bool IsDeployedMember( Guid memberUUID )
    {
        if ( m_isInitialized == false )
        {
            Debug.LogError( "초기화가 되지 않았습니다" );
            return false;
        }

        // Searching for Guid.Empty returns true whenever any castle is empty or locked.
        for ( int i = 0; i < m_castleCount; i++ )
        {
            if ( m_castleList[i].DeployedMemberUUID == memberUUID )
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 빈 성인지를 체크합니다.
    /// </summary>
    /// <param name="castleIndex"> 빈성인지 체크하고 싶은 성 번호를 인자로 받습니다. </param>
    /// <returns> 빈 성일시 true, 사용중이라면 false, LockCastle이나 초기화가 안 된 상태라면 false를 리턴 </returns>
    public bool IsEmptyCastle( int castleIndex )
    {
        if ( m_isInitialized == false )
        {
            Debug.LogError( "초기화가 되지 않았습니다" );
            return false;
        }

        for ( int i = 0; i < m_castleCount; i++ )
        {
            if ( m_castleList[i].CastleIndex == castleIndex )
            {
                // A locked castle also reports Guid.Empty here, so it is ruled out first.
                return ( m_castleList[i].IsLock == false ) && ( m_castleList[i].DeployedMemberUUID == Guid.Empty );
            }
        }

        return false;
    }
    /// <summary>
    /// 해당 유저를 주어진 성번호를 가진 성으로 파견보냅니다.
    /// </summary>
    /// <param name="memberInfo"> 보낼 대상의 유저정보 </param>
    /// <returns> 배치 success true, failed false, Lock성이라 배치 불가능시 false, 초기화 안된상태에서 사용시 false 리턴 </returns>
    public bool DeployMember( int castleIndex, GuildMemberInfo memberInfo )
    {
        if ( m_isInitialized == false )
        {
            Debug.LogError( "초기화가 되지 않았습니다" );
            return false;
        }

        for ( int i = 0; i < m_castleCount; i++ )
        {
            // A locked castle with the right index is skipped, so the method returns false instead
            // of deploying.
            if ( ( m_castleList[i].IsLock == false ) 
                && (m_castleList[i].CastleIndex == castleIndex ) )
            {
                // Sound is turned off for a placement at a chosen index; AutoDeployMember plays
                // it.
                m_castleList[i].DeployMember(memberInfo, false);
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 해당 유저를 주어진 성번호에 관계없이 빈 성으로 출정시킵니다. ( 출정중이지 않고, Lock이 되어있지 않은 성을 마지막 성부터 역순으로 돌며 찾습니다. )
    /// </summary>
    /// <param name="memberInfo"> 보낼 대상의 유저정보 </param>
    /// <returns> 배치 success true, failed false, 배치 가능한 성이 없을시 false, 초기화 안된상태에서 사용시 false 리턴</returns>
    public bool AutoDeployMember( GuildMemberInfo memberInfo  )
    {
        if ( m_isInitialized == false )
        {
            Debug.LogError( "초기화가 되지 않았습니다" );
            return false;
        }

        // Searches from the last castle back, so auto placement fills the highest index first.
        for ( int i = m_castleCount - 1; i >= 0; i-- )
        {
            if ( ( m_castleList[i].IsLock == false )
                && ( m_castleList[i].DeployedMemberUUID == Guid.Empty ) )
            {
                m_castleList[i].DeployMember(memberInfo, true);
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 해당 유저를 주어진 성번호를 가진 성의 출정을 철수시킵니다.
    /// </summary>
    /// <param name="castleIndex"> 철수시킬 성 번호 </param>
    /// <returns> 배치 해제 success true, failed false, Lock성이라 배치 해제 불가능시 false </returns>
    public bool RetireMember( int castleIndex)
    {
        if ( m_isInitialized == false )
        {
            Debug.LogError( "초기화가 되지 않았습니다" );
            return false;
        }

        for ( int i = 0; i < m_castleCount; i++ )
        {
            if ( m_castleList[i].CastleIndex == castleIndex )
            {
                // RetireMember on a locked castle only logs an error, yet this method still
                // returns true.
                m_castleList[i].RetireMember();
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 이 진지(Territory)를 대표하는 인덱스인지를 알려줍니다.
    /// </summary>
    /// <param name="castleIndex"> 찾고자 하는 성 번호 </param>
    /// <returns> 해당하는 아이템일경우 true, 해당하지않는 성일 경우 false 리턴 </returns>
    public bool IsIncludedCastle( int castleIndex )
    {
        // Both bounds are tested. For example, with start 7 and count 6, index 12 is
        // included and 13 is not, nor is 3.
        return castleIndex >= m_startIndex && castleIndex < ( m_startIndex + m_castleCount );
    }

    /// <summary>
    /// 해당 성이 Lock성인지 알려줍니다.
    /// </summary>
    /// <param name="castleIndex"></param>
    /// <returns></returns>
    public bool IsLockCastle( int castleIndex )
    {
        if ( m_isInitialized == false )
        {
            Debug.LogError( "초기화가 되지 않았습니다" );
            return false;
        }

        for ( int i = 0; i < m_castleCount; i++ )
        {
            if ( m_castleList[i].CastleIndex == castleIndex )
            {
                return m_castleList[i].IsLock;
            }
        }

        return false;
    }

    public void Initialize()
    {
        if ( m_isInitialized == true )
        {
            Debug.LogError( "이미 초기화됐습니다." );
            return;
        }
        // A count of 0 leaves the territory uninitialized, so every later query fails.
        if ( m_castleCount == 0 )
        {
            Debug.LogError( "m_castleCount 값이 0입니다" );
            return;
        }

        m_castleList = new ItemGuildWarSettingCastle[m_castleCount];

        for ( int i = 0; i < m_castleCount; i++ )
        {
            // Children must be named Castle_1 to Castle_N; a missing one stops initialization and
            // m_isInitialized stays false.
            string castleName = "Castle_" + (i + 1);

            Transform castleTransform = transform.FindChild(castleName);
            if ( castleTransform == null )
            {
                Debug.LogError( castleName + " 오브젝트를 찾을 수 없습니다" );
                return;
            }

            ItemGuildWarSettingCastle item = castleTransform.GetComponent<ItemGuildWarSettingCastle>();
            if ( item == null )
            {
                Debug.LogError( castleName + " 오브젝트에 ItemGuildWarSettingCastle 컴포넌트를 찾을 수 없습니다" );
                return;
            }

            m_castleList[i] = item;
            // Castle numbers continue from m_startIndex. For example, start 7 and count 6 gives
            // castles 7 to 12.
            m_castleList[i].Initialize(m_startIndex + i, m_castleCount); // 인스펙터에서 바로 바인드시키는 방식이 아닌 이름을 찾아 이렇게 초기화합니다.
        }

        m_isInitialized = true;
    }

    // 첫번째 성의 인덱스. / 1 ~ 6, 7 ~ 12, 13 ~ 18 , 19 ~ 24가 될 수 있습니다 예) 7 ~ 18
    public int m_startIndex;

    // 여기 성 몇개인지.
    public int m_castleCount;
}
