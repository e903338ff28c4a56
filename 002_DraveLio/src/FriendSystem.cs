/*
 * Keeps the client-side friend state: the game-friend dictionary, the player's registered
 * mercenary, the friend lobby being visited, and a single "target" record (index, name, id). Each
 * Request method stores the target before sending its packet, and the matching OnRes callback
 * compares the id the server returns against that target. A mismatched response is ignored with a
 * warning. Matching responses update the dictionary and the received flags in PrivateDBManager,
 * then refresh whichever UI page instance exists. There is only one target slot, so a second
 * request sent before the first response arrives overwrites it. m_requestStatus tracks the
 * friendship-point and mercenary-use flows as waiting, succeeded or failed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FriendSystem
{
    /// <summary>
    /// Status code: 0 idle, 1 waiting for a response, 2 succeeded, 3 failed. The bool properties
    /// below read and write these values.
    /// </summary>
    private short           m_requestStatus     = 0;
    /// <summary>
    /// Row index supplied by the caller. It is passed back to the PageFriend callbacks so that page
    /// can update the matching row.
    /// </summary>
    private int             m_targetFriendIndex = 0;
    private string          m_targetFriendName  = string.Empty;
    /// <summary>
    /// Holds a Guid string for most requests but the PID for RequestRequestFacebookFriend.
    /// Responses compare against it with ordinal string Equals, so the server's id must match the
    /// Guid.ToString form (lowercase, hyphenated).
    /// </summary>
    private string          m_targetFriendID    = string.Empty;
    /// <summary>
    /// An empty uuid means no mercenary is registered. The getters below report nothing while the
    /// uuid is empty, whatever the other fields hold.
    /// </summary>
    private MercenaryInfo   m_registeredMercenaryUnit = default(MercenaryInfo);
    private VisitLobbyInfo  m_visitFriendInfo   = default(VisitLobbyInfo);
    /// <summary>
    /// Keyed by friendUUID.ToString(). Lookups by callers must use the same string format or they
    /// will miss.
    /// </summary>
    private Dictionary<string, GameFriendData> m_gameFriends = new Dictionary<string, GameFriendData>();

	#region Property
    /// <summary>
    /// Setting true gives 1 (waiting). Setting false gives 0 (idle), not a separate "not requested"
    /// state.
    /// </summary>
    public bool RequestStatusRequested
    { set { m_requestStatus = (short)(value ? 1 : 0); } }
    public bool RequestStatusWait
    { get { return m_requestStatus == 1; } } 
    /// <summary>
    /// Setting false writes 0, not 3. After OnResFailedSendFriendshipPoint, for example,
    /// RequestStatusFailed reads false and RequestStatusWait reads false.
    /// </summary>
    public bool RequestStatusSucceed
    { set { m_requestStatus = (short)(value ? 2 : 0); } get { return m_requestStatus == 2; } }
    public bool RequestStatusFailed    
    { set { m_requestStatus = (short)(value ? 3 : 0); } get { return m_requestStatus == 3; } }

    public short RequestStatus
    { get { return m_requestStatus; } set { m_requestStatus = value; } }

    public int TargetFriendIndex
    { get { return m_targetFriendIndex; } private set { m_targetFriendIndex = value; } }

    
    public string TargetFriendName
    { get { return m_targetFriendName; } private set { m_targetFriendName = value; } }
    /// <summary>
    /// Private, so only the Request methods of this class can change the target id that responses
    /// are matched against.
    /// </summary>
    private string TargetFriendID
    { get { return m_targetFriendID; } set { m_targetFriendID = value; } }

    public bool IsRegisteredMercenaryUnit
    { get { return !m_registeredMercenaryUnit.uuid.Equals(Guid.Empty); } }
    public bool IsVisitFriendLobby
    { get { return m_visitFriendInfo.UUID != Guid.Empty; } }
    public bool HasGameFriend
    { get { return m_gameFriends != null && 0 < m_gameFriends.Count; } }
    public int  GameFriendCount
    { get { if(m_gameFriends == null) return 0; return m_gameFriends.Count; } }

    /// <summary>
    /// The count is reported only while a uuid is registered. Otherwise it is 0, even if an old
    /// count remains in the struct.
    /// </summary>
    public short RegisteredMercenaryUnitUsedCount
    { get { return IsRegisteredMercenaryUnit ? m_registeredMercenaryUnit.count : (short)0; } }
    /// <summary>
    /// IsRegisteredMercenary compares unit strings against this Guid string.
    /// </summary>
    public string RegisteredMercenaryUnitUUID
    { get { return IsRegisteredMercenaryUnit ? m_registeredMercenaryUnit.uuid.ToString() : string.Empty; } }

    public VisitLobbyInfo VisitFriendLobbyInfo
    { get { return m_visitFriendInfo; } private set { m_visitFriendInfo = value; } }

    public Dictionary<string, GameFriendData> GameFriends
    {
        get { return m_gameFriends; }
    }
    #endregion
	
	#region Interface 
    /// <summary>
    /// Clears only the UUID, which is enough to make IsVisitFriendLobby false. The other lobby
    /// fields keep their old values.
    /// </summary>
    public void InitVisitFriendLobbyInfo()
    {
        m_visitFriendInfo.UUID = Guid.Empty;
    }

    public void ReleaseMercenaryUnit()
    {
        m_registeredMercenaryUnit.uuid = Guid.Empty;
    }

    /// <summary>
    /// Resets every field to its starting value. The dictionary is cleared in place, so any
    /// reference obtained from GameFriends also sees it empty.
    /// </summary>
    public void Destroy()
    {
        m_requestStatus     = 0;
        m_targetFriendIndex = 0;
        m_targetFriendName  = string.Empty;
        m_targetFriendID    = string.Empty;
        ReleaseMercenaryUnit();
        InitVisitFriendLobbyInfo();

        if(m_gameFriends != null && 0 < m_gameFriends.Count)
        {
            m_gameFriends.Clear();
        }
    }

    #region Request
    /// <summary>
    /// 게임친구 목록을 요청합니다.
    /// </summary>
    public void RequestGameFriendList()
    {
        // Fire-and-forget. The list arrives later through OnResSucceedGameFriendList, which
        // replaces the dictionary.
        PacketManager.Instance.gameClient.RequestFriendList();
        return;
    }

    /// <summary>
    /// 친구 추천 목록을 요청합니다.
    /// </summary>
    /// <param name="includeRequestedFriends">친구신청 받은 목록 포함 여부</param>
    public void RequestRecommendFriendList(bool includeRequestedFriends)
    {
        PacketManager.Instance.gameClient.RequestFriendRecommendList(includeRequestedFriends);
        return;
    }

    /// <summary>
    /// 이름(닉네임)으로 친구 검색을 요청합니다.
    /// </summary>
    /// <param name="searchKeyword">검색어(이름 또는 닉네임)</param>
    public void RequestSearchFriend(string searchKeyword)
    {
        PacketManager.Instance.gameClient.RequestFriendSearchName(searchKeyword);
        return;
    }

    /// <summary>
    /// 포스팅 추천에 있는 친구에게 친구신청을 보냅니다.
    /// </summary>
    /// <param name="fenretoPID">유저 PID</param>
    /// <param name="name">닉네임</param>
    /// <param name="index">Gird Index</param>
    public void RequestRequestFacebookFriend(string fenretoPID, string name = "", int index = 0)
    {
        // The target is stored before sending so that OnResSucceedFacbookFriendRequest can match
        // the PID the server returns.
        TargetFriendIndex = index;
        TargetFriendName  = name;
        TargetFriendID    = fenretoPID;
        PacketManager.Instance.gameClient.RequestFriendFacebookApply(fenretoPID);
        return;
    }

    /// <summary>
    /// 게임 친구를 삭제합니다.
    /// </summary>
    /// <param name="userUUID">삭제 대상 UUID</param>
    /// <param name="name">닉네임</param>
    /// <param name="index">Gird Index</param>
    public void RequestRemoveGameFriend(Guid userUUID, string name = "", int index = 0)
    {
        TargetFriendIndex = index;
        TargetFriendName  = name;
        TargetFriendID    = userUUID.ToString();
        PacketManager.Instance.gameClient.RequestFriendRemove(userUUID);
    }

    /// <summary>
    /// 우정포인트 보내기를 요청합니다.
    /// </summary>
    /// <param name="userUUID">우정포인트 보낼 대상 UUID</param>
    /// <param name="name">닉네임</param>
    /// <param name="index">Gird Index</param>
    public void RequestSendFriendshipPoint(Guid userUUID, string name = "", int index = 0)
    {
        // Reset to 0 before the target changes, then set to 1 once the packet has been handed off.
        // Polling code can watch RequestStatusWait until a response sets 2 or resets it.
        RequestStatusRequested = false;
        TargetFriendIndex = index;
        TargetFriendName  = name;
        TargetFriendID    = userUUID.ToString();
        PacketManager.Instance.gameClient.RequestFriendPointSend(userUUID);
        RequestStatusRequested = true;
    }

    /// <summary>
    /// 우정포인트 수령을 요청합니다.
    /// </summary>
    /// <param name="userUUID">보낸 친구 UUID</param>
    /// <param name="name">닉네임</param>
    /// <param name="index">Gird Index</param>
    public void RequestRewardFriendshipPoint(Guid userUUID, string name = "", int index = 0)
    {
        RequestStatusRequested = false;
        TargetFriendIndex = index;
        TargetFriendName  = name;
        TargetFriendID    = userUUID.ToString();
        PacketManager.Instance.gameClient.RequestFriendPointReward(userUUID);
        RequestStatusRequested = true;
    }

    /// <summary>
    /// 친구방문을 요청합니다.
    /// </summary>
    /// <param name="userUUID">방문 대상 UUID</param>
    /// <param name="name">닉네임</param>
    /// <param name="index">Gird Index</param>
    public void RequestVisitFriendLobby(Guid userUUID, bool isGuildMember = true, string name = "", int index = 0)
    {
        TargetFriendIndex = index;
        TargetFriendName  = name;
        TargetFriendID    = userUUID.ToString();
        // The input-block popup opened here is removed in OnResSucceedVisitFriendLobby.
        PopupManager.Instance.InstInputBlockPopup(true, true);
        PacketManager.Instance.gameClient.RequestVisitLobbyInfo(userUUID);

        // The guild-member flag is stored only when a Lobby instance exists. Otherwise the
        // previous value on App stays.
        if(Lobby.Instance != null)
        {
            App.Instance.m_isVisitGuildMember = isGuildMember;
        }
    }

    /// <summary>
    /// 친구신청을 요청 받았을때 수락을 합니다.
    /// </summary>
    /// <param name="userUUID">수락을 요청할 대상 UUID</param>
    /// <param name="name">닉네임</param>
    /// <param name="index">Gird Index</param>
    public void RequestAcceptFriendRequest(Guid userUUID, string name = "", int index = 0)
    {
        TargetFriendIndex = index;
        TargetFriendName  = name;
        TargetFriendID    = userUUID.ToString();
        PacketManager.Instance.gameClient.RequestFriendApprove(userUUID);
    }

    /// <summary>
    /// 친구신청을 요청 받았을때 거절요청을 보냅니다.
    /// </summary>
    /// <param name="userUUID">거절 대상 UUID</param>
    /// <param name="name">닉네임</param>
    /// <param name="index">Gird Index</param>
    public void RequestRefuseFriendRequest(Guid userUUID, string name = "", int index = 0)
    {
        TargetFriendIndex = index;
        TargetFriendName  = name;
        TargetFriendID    = userUUID.ToString();
        PacketManager.Instance.gameClient.RequestFriendRefuse(userUUID);
    }

    /// <summary>
    /// 친구신청을 보냅니다.
    /// </summary>
    /// <param name="userUUID">신청할 대상 UUID</param>
    /// <param name="name">닉네임</param>
    /// <param name="index">Gird Index</param>
    public void RequestFriendRequest(Guid userUUID, string name = "", int index = 0)
    {
        TargetFriendIndex = index;
        TargetFriendName  = name;
        TargetFriendID    = userUUID.ToString();
        PacketManager.Instance.gameClient.RequestFriendApply(userUUID);
    }

    /// <summary>
    /// 내가 등록한 용병에 대한 정보를 요청합니다.
    /// </summary>
    public void RequestRegistMercenaryInfo()
    {
        PacketManager.Instance.gameClient.RequestMercenaryInfo();
    }

    /// <summary>
    /// 친구의 용병유닛을 사용 요청합니다.
    /// </summary>
    /// <param name="mercenaryUUID">친구 용병유닛 유일키</param>
    public void RequestUseFriendMercenary(Guid mercenaryUUID)
    {
        // The status is cleared first, so both early returns below leave it at 0 and nothing
        // appears to be waiting.
        RequestStatusRequested = false;

        if(mercenaryUUID.Equals(Guid.Empty))
        {
            return;
        }

        // Linear scan over all friends. It returns an empty string when no friend has registered
        // this mercenary.
        string friendUUID = FindGameFriendUUIDByMercenaryUUID(mercenaryUUID.ToString());

        if(string.IsNullOrEmpty(friendUUID))
        {
            return;
        }

        // This flow is not tied to a list row, so the index is fixed at 0.
        TargetFriendIndex = 0;
        TargetFriendName  = m_gameFriends[friendUUID].FriendNickname;
        TargetFriendID    = friendUUID;
        // Parses the dictionary key back into a Guid. This works because keys come from
        // Guid.ToString in AddGameFriendList.
        PacketManager.Instance.gameClient.RequestMercenaryUse(new Guid(TargetFriendID), mercenaryUUID);
        RequestStatusRequested = true;
    }
    #endregion

    #region Response
    /// <summary>
    /// 게임친구 목록에 대한 응답시 호출됩니다.
    /// </summary>
    public void OnResSucceedGameFriendList(List<FriendInfo> gameFriendList)
    {
        // Friends are replaced, not merged: entries missing from this list are dropped.
        m_gameFriends.Clear();
        // Each entry goes through AddGameFriendList, which drops empty UUIDs and lets a later
        // duplicate replace an earlier one. A list with the same UUID twice yields one entry,
        // built from the second.
        for(int i = 0; i < gameFriendList.Count; ++i)
        {
            AddGameFriendList(gameFriendList[i]);
        }

        // UI - PageFriend
        if(PageFriend.Instance != null)
        {
            PageFriend.Instance.UpdateGameFriends();
        }
        // UI - PageChatting
        else if(PageChatting.Instance != null)
        {
            PageChatting.Instance.UpdateGameFriendList();
        }
        // 용병 설정 Page
        else if(PageTeamSetting.Instance != null)
        {
            PageTeamSetting.Instance.RefreshFriendMercenaryList();
        }
        // 길드 로비 방문 후 친구추가
        else if(App.Instance.IsVisitFriendLobby && Lobby.Instance != null)
        {
            Lobby.Instance.UpdateFriendButton();
        }
    }

    /// <summary>
    /// 친구 추천 목록에 대한 응답시 호출됩니다.
    /// </summary>
    public void OnResSucceedRecommendFriendList(List<FriendInfo> recommendList, List<FriendInfo> requestedList)
    {
        // UI - PageFriend
        if(PageFriend.Instance != null)
        {
            PageFriend.Instance.UpdateRecommendFriends(recommendList);
            PageFriend.Instance.UpdateRequestFriends(requestedList);
        }
    }

    /// <summary>
    /// 이름(닉네임)으로 친구 검색에 대한 응답시 호출됩니다.
    /// </summary>
    public void OnResSucceedSearchFriend(List<FriendInfo> searchResultList)
    {
        // UI - PageFriend
        if(PageFriend.Instance != null)
        {
            PageFriend.Instance.UpdateSearchNameFriends(searchResultList);
        }
    }

    /// <summary>
    /// 친구삭제에 대한 응답시 호출됩니다.
    /// </summary>
    public void OnResSucceedRemoveGameFriend(string targetUUID)
    {
        // A stale or mismatched response changes nothing, not even the stored received flag.
        if(!TargetFriendID.Equals(targetUUID))
        {
            Debug.LogWarning("[FriendSystem-OnResSucceedRemoveGameFriend] Not equal target Friend UUID.");
            return;
        }

        // The stored received flag is cleared even when the friend is missing from the dictionary.
        PrivateDBManager.Instance.m_friendshipPointReceiveStatus.SetFriendshipPointReceived(targetUUID.ToString(), false);

        if(m_gameFriends.ContainsKey(targetUUID))
        {
            // The page is refreshed only when an entry was actually removed.
            m_gameFriends.Remove(targetUUID);

            // UI - PageFriend
            if(PageFriend.Instance != null)
            {
                PageFriend.Instance.UpdateGameFriends();
            }
        }
    }

    /// <summary>
    /// 우정포인트 보내기 요청에 대한 응답시 호출됩니다.
    /// </summary>
    public void OnResSucceedSendFriendshipPoint(string targetUUID, int getFriendshipPoint)
    {
		// Success is recorded before the target check, so status pollers see success even when the
		// response is then ignored as mismatched.
		RequestStatusSucceed = true;
		
        if(!TargetFriendID.Equals(targetUUID))
        {
            Debug.LogWarning("[FriendSystem-OnResSucceedSendFriendshipPoint] Not equal target Friend UUID.");
            return;
        }

        PrivateDBManager.Instance.m_friendshipPointReceiveStatus.SetFriendshipPointReceived(targetUUID, false);

        if(m_gameFriends.ContainsKey(targetUUID))
        {
            // GameFriendData updates its own resend and receivable flags, which are then passed to
            // PageFriend together with the points gained.
            m_gameFriends[targetUUID].SendFriendshipPoint();

            // UI - PageFriend
            if(PageFriend.Instance != null)
            {
                PageFriend.Instance.OnResSucceedSendFriendshipPoint(TargetFriendIndex, TargetFriendID, 
                                                                    m_gameFriends[targetUUID].FriendshipPointResend, 
                                                                    m_gameFriends[targetUUID].FriendshipPointReceivable,
                                                                    getFriendshipPoint);
            }
        }
    }

    public bool OnResFailedSendFriendshipPoint()
    {
		// Writes 0 (idle), not 3. The return value is whatever PageFriend reports, or false when
		// that page is not open.
		RequestStatusSucceed = false;
		
        if(PageFriend.Instance != null)
        {
            return PageFriend.Instance.OnResFailedSendFriendshipPoint(TargetFriendIndex);
        }

        return false;
    }

    /// <summary>
    /// 우정포인트 수령 요청에 대한 응답시 호출됩니다.
    /// </summary>
    public void OnResSucceedRewardFriendshipPoint(string targetUUID, int getFriendshipPoint)
    {
		RequestStatusSucceed = true;
		
        if(!TargetFriendID.Equals(targetUUID))
        {
            Debug.LogWarning("[FriendSystem-OnResSucceedRewardFriendshipPoint] Not equal target Friend UUID.");
            return;
        }

        // Receiving sets the stored flag to true. Sending and removal set it to false.
        PrivateDBManager.Instance.m_friendshipPointReceiveStatus.SetFriendshipPointReceived(targetUUID, true);

        if(m_gameFriends.ContainsKey(targetUUID))
        {
            m_gameFriends[targetUUID].FriendshipPointReceived();

            // UI - PageFriend
            if(PageFriend.Instance != null)
            {
                PageFriend.Instance.OnResSucceedRewardFriendshipPoint(TargetFriendIndex, TargetFriendID,
                                                                      m_gameFriends[targetUUID].FriendshipPointResend,
                                                                      m_gameFriends[targetUUID].FriendshipPointReceivable,
                                                                      getFriendshipPoint);
            }
        }
    }
    
    public bool OnResFailedRewardFriendshipPoint()
    {
		RequestStatusSucceed = false;
		
        if(PageFriend.Instance != null)
        {
            return PageFriend.Instance.OnResFailedRewardFriendshipPoint(TargetFriendIndex);
        }

        return false;
    }

    /// <summary>
    /// 친구방문 요청에 대한 응답시 호출됩니다.
    /// </summary>
    public void OnResSucceedVisitFriendLobby(VisitLobbyInfo lobbyInfo)
    {
        // Order: stop auto screens, remove the input block opened by RequestVisitFriendLobby,
        // store the lobby info (IsVisitFriendLobby turns true when its UUID is non-empty), then
        // show the main screen.
        AutoShowScreen.Instance.StopAutoOpenScreen();
        PopupManager.Instance.DestroyInputBlockPopup(true);

        VisitFriendLobbyInfo = lobbyInfo;
        sgs_PanelManager.ShowMainScreen();
    }

    /// <summary>
    /// 친구신청 수락 요청에 대한 응답시 호출됩니다.
    /// </summary>
    public void OnResSucceedAcceptFriendRequest(string targetUUID)
    {
        if(!TargetFriendID.Equals(targetUUID))
        {
            Debug.LogWarning("[FriendSystem-OnResSucceedAcceptFriendRequest] Not equal target Friend UUID.");
            return;
        }

        // UI - PageFriend
        if(PageFriend.Instance != null)
        {
            PageFriend.Instance.UpdateRequestProcessRequestedFriend(TargetFriendIndex, targetUUID, true);
        }
    }

    /// <summary>
    /// 친구신청 거절 요청에 대한 응답시 호출됩니다.
    /// </summary>
    public void OnResSucceedRefuseFriendRequest(string targetUUID)
    {
        if(!TargetFriendID.Equals(targetUUID))
        {
            Debug.LogWarning("[FriendSystem-OnResSucceedRefuseFriendRequest] Not equal target Friend UUID.");
            return;
        }

        // UI - PageFriend
        if(PageFriend.Instance != null)
        {
            PageFriend.Instance.UpdateRequestProcessRequestedFriend(TargetFriendIndex, targetUUID, false);
        }
    }

    /// <summary>
    /// 친구신청 요청에 대한 응답시 호출됩니다.
    /// </summary>
    public void OnResSucceedFriendRequest(string targetUUID)
    {
        // Calling ToString on a string returns the same string, so this is the same ordinal
        // comparison as the other handlers.
        if(!TargetFriendID.Equals(targetUUID.ToString()))
        {
            Debug.LogWarning("[FriendSystem-OnResSucceedFriendRequest] Not equal target Friend UUID.");
            return;
        }

        // The localized text is formatted with TargetFriendName, which is the name the caller
        // passed to the request (empty by default).
        Util.ShowOkDialog(string.Format(LocalizationManager.Instance.GetString("UI_friend_request_02"), TargetFriendName), null);

        // UI - PageFriend
        if(PageFriend.Instance != null)
        {
            PageFriend.Instance.UpdateRequestButtonRecommendFriend(TargetFriendIndex);
        }
    }

    /// <summary>
    /// 페이스북 친구에게 친구신청 요청에 대한 응답시 호출됩니다.
    /// </summary>
    public void OnResSucceedFacbookFriendRequest(string fenretoPID)
    {
        if(!TargetFriendID.Equals(fenretoPID))
        {
            Debug.LogWarning("[FriendSystem-OnResSucceedFacbookFriendRequest] Not equal target Friend PID.");
            return;
        }

        Util.ShowOkDialog(string.Format(LocalizationManager.Instance.GetString("UI_friend_request_02"), TargetFriendName), null);
    }

    /// <summary>
    /// 등록한 용병유닛 정보 요청에 대해 응답시 호출됩니다.
    /// </summary>
    public void OnResSucceedRegisteredMercenaryInfo(MercenaryInfo mercenaryInfo)
    {
        // Replaces the whole record, including the use count.
        m_registeredMercenaryUnit = mercenaryInfo;

        // UI - PageFriend
        if(PageFriend.Instance != null)
        {
            PageFriend.Instance.UpdateRegisteredMercenary();
        }
    }

    /// <summary>
    /// 용병유닛등록에 대한 응답시 호출됩니다.
    /// </summary>
    public void OnResSucceedRegisterMercenary(string mercenaryUUID)
    {
		// Only the uuid is known at this point, so the count keeps its default value.
		// RequestRegistMercenaryInfo asks for full data, which OnResSucceedRegisteredMercenaryInfo
		// then stores.
		MercenaryInfo info  = new MercenaryInfo();
        info.uuid = new Guid(mercenaryUUID);
        m_registeredMercenaryUnit = info;

        App.Instance.m_friendSystem.RequestRegistMercenaryInfo();
    }

    /// <summary>
    /// 친구 용병유닛 사용에 대한 응답시 호출됩니다.
    /// </summary>
    public void OnResSucceedUseFriendMercenary()
    {
		// There is no target check here. The friend's mercenary use is recorded only if that
		// friend is still in the dictionary.
		RequestStatusSucceed = true;
		
        if(m_gameFriends.ContainsKey(TargetFriendID))
        {
            m_gameFriends[TargetFriendID].UseMercenaryUnit();
        }
    }

    /// <summary>
    /// 친구 용병유닛 사용에 대한 응답시 호출됩니다.
    /// </summary>
    public void OnResFailedUseFriendMercenary(bool useFailed)
    {
		// Failure is recorded even when useFailed is false. The page update and list refresh
		// happen only when useFailed is true and PageTeamSetting is open.
		RequestStatusFailed = true;
		
        if(useFailed && PageTeamSetting.Instance != null)
        {
            if(m_gameFriends.ContainsKey(m_targetFriendID))
            {
                PageTeamSetting.Instance.DeleteFriendMercenary(m_gameFriends[m_targetFriendID].MercenaryUnitUUID);
            }

            // 갱신
            App.Instance.m_friendSystem.RequestGameFriendList();
        }
    }
    #endregion
 
    /// <summary>
    /// Returns false when no mercenary is registered. Otherwise unitInst must equal the Guid string
    /// form exactly.
    /// </summary>
    public bool IsRegisteredMercenary(string unitInst)
    {
        if(IsRegisteredMercenaryUnit)
        {
            return RegisteredMercenaryUnitUUID.Equals(unitInst);
        }

        return false;
    }

    public bool IsGameFriend(string friendInst)
    {
        if(m_gameFriends == null || m_gameFriends.Count <= 0)
        {
            return false;
        }

        return m_gameFriends.ContainsKey(friendInst);
    }

    /// <summary>
    /// Linear scan by the FriendFenretoID value. It returns the first match, or null for an empty
    /// dictionary, an empty id or no match.
    /// </summary>
    public GameFriendData GetGameFriendDataByFenretoID(string friendPID)
    {
        if(m_gameFriends == null || m_gameFriends.Count <= 0)
        {
            return null;
        }

        if(string.IsNullOrEmpty(friendPID))
        {
            return null;
        }

        foreach(GameFriendData data in m_gameFriends.Values)
        {
            if(data.FriendFenretoID.Equals(friendPID))
            {
                return data;
            }
        }

        return null;
    }

    /// <summary>
    /// Returns null when no friend owns this mercenary. Otherwise it returns that friend's card
    /// from the dictionary.
    /// </summary>
    public CardData GetFriendMercenaryUnit(string mercenaryUnitInst)
    {
        string friendUUID = FindGameFriendUUIDByMercenaryUUID(mercenaryUnitInst);     
        if(string.IsNullOrEmpty(friendUUID))
        {
            return null;
        }

        return m_gameFriends[friendUUID].MercenaryUnit;
    }
	
	#endregion
	
	#region Inner Method 
    /// <summary>
    /// 게임친구 정보를 추가합니다.
    /// </summary>
    /// <param name="gameFriend">게임친구 정보</param>
    public void AddGameFriendList(FriendInfo gameFriend)
    {
        // Entries with an empty UUID are dropped with a warning, so they never become dictionary
        // keys.
        if(gameFriend.friendUUID.Equals(Guid.Empty))
        {
            Debug.LogWarning("[FriendSystem-AddGameFriendList] This game friend is invalid.");
            return;
        }

        // Remove-then-Add replaces an existing entry. A plain Add would throw on a duplicate key.
        if(m_gameFriends.ContainsKey(gameFriend.friendUUID.ToString()))
        {
            m_gameFriends.Remove(gameFriend.friendUUID.ToString());
        }

        m_gameFriends.Add(gameFriend.friendUUID.ToString(), (new GameFriendData(gameFriend)));
    }

    /// <summary>
    /// Callers index m_gameFriends with the returned FriendUUID, so it must equal that friend's key
    /// string. Only friends with a registered mercenary are compared.
    /// </summary>
    private string FindGameFriendUUIDByMercenaryUUID(string mercenaryUUID)
    {
        foreach(GameFriendData data in m_gameFriends.Values)
        {
            if(data.HasRegistedMercenary && data.MercenaryUnitUUID.Equals(mercenaryUUID))
            {
                return data.FriendUUID;
            }
        }

        return string.Empty;
    }
    #endregion
}
