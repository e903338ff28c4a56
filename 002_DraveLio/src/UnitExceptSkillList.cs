using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// PZ-1958 스킬 실행 슈팅 방식 추가 개편
/// 소환, 부활, 타격대상 : 아군 or 적 , 공격 다대다 도 방식도 개편
/// </summary>
public static class UnitExceptSkillList
{
    //e.g. 절제
    static List<int> m_selfHealSkillList = new List<int> { 1072 };

    //로키 : 부활한 유닛 공격력 1.5배, 데스나이트 : 체력감소, 마도사 : 공격력 감소
    //2016.11.30 신화 12장 마도사 삭제 후 3디버프 추가
    //2016.02로키 사망시에부활하는 멤버들 drop down
    static List<int> m_resurrectionSkillList = new List<int> { 1064, 1080, 1136, 1184, 1186, 1188, 1190, 1192 };

    //신화 12장 마도사 버프, 디버프, 스킬소환 (call key 1097) 추가, (1132-마도사, 1161베디오, 1163 타우로스, 1164 토룩, 1164 아몬)

    //2016.11.30 신화 12장 마도사 삭제 후 3디버프 추가
    //2016.02로키 소환몬스터만 drop down
    static List<int> m_invocationSkillList = new List<int>{ 1064, 1097, 1132, 1161, 1163, 1164, 1168, 1184, 1186, 1188, 1190, 1192, 1194, 1214};

    /// <summary>
    /// Callers get read-only views and cannot change the shared id lists.
    /// </summary>
    public static System.Collections.ObjectModel.ReadOnlyCollection<int> SelfHealSkillList()
    {
        return m_selfHealSkillList.AsReadOnly();
    }

    public static System.Collections.ObjectModel.ReadOnlyCollection<int> ResurrectionSkillList()
    {
        return m_resurrectionSkillList.AsReadOnly();
    }

    public static System.Collections.ObjectModel.ReadOnlyCollection<int> InvocationSkillList()
    {
        return m_invocationSkillList.AsReadOnly();
    }
}
