using UnityEngine;
using System;


/// <summary>
/// Friend entry built from a server record, including the mercenary unit the friend lends.
/// </summary>
public class GameFriendData
{
    bool m_friendshipPointReceivable;
    bool m_hasRegistedMercenary;
    int m_friendTownExperience;                         // 친구 마을 경험치
    int m_friendReferenceIndex;                         // 친구 마을 대표 영웅
    int m_friendLastLoginMinutes;                       // 친구가 마지막으로 접속한 시간
    string m_friendFenretoID;                         // 친구 아이디
    string m_friendNickname;                            // 친구 닉네임
    DateTime m_friendshipPointResendDate;               // 선물 포인트 재전송 시간
    DateTime m_mercenaryReuseDate;                      // 용병 재사용 가능 시간 (동일 용병을 12시간 뒤에 재사용할 수 있다.)
    System.Guid m_friendUUID;                           // 친구 key, 기타 친구 요청을 하거나 받을 때 필요하다.
	
    CardData m_mercenaryUnit;                           // 용병유닛 데이터

    //--------------------------------------------------------------------------------------
    // 초기화 및 게터
    //--------------------------------------------------------------------------------------
    public GameFriendData(FriendInfo friendInfo)
    {
        Initialize(friendInfo);
    }

    //용병으로 등록가능 여부
    public bool HasRegistedMercenary { get { return m_hasRegistedMercenary; } }

    // 선물받을 수 있는지 여부를 얻는다.
    public bool FriendshipPointReceivable { get { return m_friendshipPointReceivable; } }

    // 친구 마을 경험치를 얻는다.
    public int FriendTownExperience { get { return m_friendTownExperience; } }

    // 친구 마을 대표 영웅을 얻는다.
    public int FriendReferenceIndex { get { return m_friendReferenceIndex; } }

    // 친구가 마지막으로 접속한 시간을 얻는다.
    public int FriendLastLoginMinutes { get { return m_friendLastLoginMinutes; } }

    // 친구 아이디를 얻는다.
    public string FriendFenretoID { get { return m_friendFenretoID; } }

    // 친구 닉네임을 얻는다.
    public string FriendNickname { get { return m_friendNickname; } }

    // 프렌드쉽포인트를 재전송 할 수 있는 시간을 얻는다.
    public DateTime FriendshipPointResend { get { return m_friendshipPointResendDate; } }

    // 용병을 재사용 할 수 있는 시간을 얻는다.
    public DateTime MercenaryReuse { get { return m_mercenaryReuseDate; } }

    // 친구 UUUID를 구한다.
    public string FriendUUID { get { return m_friendUUID.ToString(); } }

    // 용병 유닛의 UUID를 구한다.
    public string MercenaryUnitUUID { get { return m_mercenaryUnit.UUID; } }

    // 용병 유닛을 얻는다.
    public CardData MercenaryUnit { get { return m_mercenaryUnit; } }
    
    //--------------------------------------------------------------------------------------
    // 초기화
    //--------------------------------------------------------------------------------------
    public void SetGameFriendData(FriendInfo friendInfo)
    {
        Initialize(friendInfo);
    }

    //--------------------------------------------------------------------------------------
    // 친구포인트 발송시 사용한다.
    //--------------------------------------------------------------------------------------
    public void SendFriendshipPoint()
    {
        // Times are stored in UTC, so callers must compare them against a UTC clock.
        m_friendshipPointResendDate = DateTime.Now.AddSeconds(LobbyValues.FRIEND_SEND_FRIENDSHIP_POINT_SEC).ToUniversalTime();
    }

	//--------------------------------------------------------------------------------------
    // 친구포인트 받기 성공시 사용한다.
    //--------------------------------------------------------------------------------------
    public void FriendshipPointReceived()
    {
        m_friendshipPointReceivable = false;
    }

	//--------------------------------------------------------------------------------------
    // 용병사용 후 재부여 대기시간을 표시함.
    //--------------------------------------------------------------------------------------
    public void UseMercenaryUnit()
    {
        // Marks the mercenary as used now, with reuse allowed after half a day.
        m_mercenaryReuseDate = DateTime.Now.AddSeconds(LobbyValues.FRIEND_REUSE_MERCENARY_SEC).ToUniversalTime();
    }

    //--------------------------------------------------------------------------------------
    // 초기화
    //--------------------------------------------------------------------------------------
    private void Initialize(FriendInfo friendInfo)
    {
        m_friendshipPointReceivable = friendInfo.friendReceived;
        // The server sends remaining seconds, which are turned into an absolute resend time.
        m_friendshipPointResendDate = DateTime.Now.AddSeconds(friendInfo.friendRemainTimeSecond).ToUniversalTime();
        m_friendTownExperience = friendInfo.friendExp;
        m_friendReferenceIndex = friendInfo.friendReferenceIndex;
        m_friendLastLoginMinutes = friendInfo.friendLastLoginTimeMinutes;
        // The ID is trimmed so padded server strings compare equal.
        m_friendFenretoID = friendInfo.friendFenretoID.Trim();
        m_friendNickname = friendInfo.friendNickname;
        m_friendUUID = friendInfo.friendUUID;

        // An empty GUID means the friend has no mercenary registered.
        m_hasRegistedMercenary = (friendInfo.mercenary.uuid.Equals(Guid.Empty)) ? false : true;
        // Reuse time is the last use plus half a day.
        m_mercenaryReuseDate = friendInfo.mercenary.lastUseTime.AddSeconds(LobbyValues.FRIEND_REUSE_MERCENARY_SEC).ToUniversalTime();

        // m_mercenaryUnit stays null without a mercenary, so MercenaryUnitUUID throws unless
        // HasRegistedMercenary is checked first.
        if (m_hasRegistedMercenary)
        {
            m_mercenaryUnit = new CardData( CardData.PLAYER_TYPE.FRIEND_MERCENARY
                                            , friendInfo.mercenary.uuid.ToString()
                                            , friendInfo.mercenary.index
                                            , friendInfo.mercenary.exp
                                            , (int)friendInfo.mercenary.rating
                                            , (int)friendInfo.mercenary.promoation
                                            , false
                                            , null
                                            , 0
                                            , friendInfo.mercenary.inheritedSoulEvoIutionID_1
                                            , friendInfo.mercenary.inheritedSoulEvoIutionID_2
                                            , new short[] {friendInfo.mercenary.activeSkillLevel1,
                                                            friendInfo.mercenary.activeSkillLevel2,
                                                            friendInfo.mercenary.activeSkillLevel3});
        }
    }
}
