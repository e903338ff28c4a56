/*
 * Runs the guild screen. One tab set is for a player outside a guild (search and create), and the
 * other is for guild members (info, member list and join requests). Click handlers mostly just
 * send a request through PacketManager. The subview only switches when the matching Set or Success
 * method is called with the result, and that switch goes through GuildSubViewChanger, which keeps
 * exactly one subview active. Flags for preview, manage and join-request modes decide the header
 * label and what OnEscape leaves. m_curSubView and m_curActivedToggle let OnShow restore the last
 * position.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;

public class PageGuild : UIBasePage
{
    static PageGuild m_this;   
    
    /// <summary>
    /// The subview last passed to GuildSubViewChanger. Null means no data has been shown yet, so
    /// OnShow asks the server for the player's own guild data.
    /// </summary>
    GameObject m_curSubView;
    /// <summary>
    /// The tab toggle chosen by the last click handler; OnShow switches it back on.
    /// </summary>
    UIToggle m_curActivedToggle;
    /// <summary>
    /// Set while the create/change subview is in change-guild mode for a Master or SubMaster.
    /// </summary>
    bool m_isGuildManageMode;
    /// <summary>
    /// Set before requesting applicants, so that SetGuildJoinRequestList actually switches to the
    /// request view.
    /// </summary>
    bool m_isJoinRequestListMode;
    /// <summary>
    /// Set while viewing another guild. Member list and info requests then use m_previewGuildUUID
    /// instead of the player's own guild.
    /// </summary>
    bool m_isPreviewGuildInfo;
    /// <summary>
    /// Guid.Empty whenever no preview is active.
    /// </summary>
    Guid m_previewGuildUUID;
    /// <summary>
    /// Becomes true on the first SetGuildInfo and is never reset after Awake.
    /// DelayedShowGuildWarLobby waits on it.
    /// </summary>
    bool m_isCompleteSetGuildInfo;

    public GameObject m_notJoinTabMode;
    public UIToggle m_searchGuildToggle;
    public UIToggle m_createGuildToggle;

    public GuildSearchView m_searchGuild;
    public GuildCreateAndChangeView m_createAndChangeGuild;

    public GameObject m_joinedTabMode;
    public UIToggle m_guildInfoToggle;
    public UIToggle m_guildMemberToggle;

    public UILabel m_guildInfoLabel;
    public UIButton m_joinRequestListButton;
    public UISprite m_joinRequestListButtonNew;

    public GuildInfoView m_guildInfo;
    public GuildMemberListView m_guildMemberList;
    public GuildJoinRequestListView m_guildJoinRequestListView;
    public GameObject m_illustHolder;

    public static PageGuild Instance
    {
        get
        {
            return m_this;
        }
    }

    void Awake()
    {
        m_this = this;

        m_curSubView = null;
        m_curActivedToggle = null;
        m_isCompleteSetGuildInfo = false;

        // The illustration stays hidden until the first recommended list, guild info or member
        // list arrives; each of those activates it.
        m_illustHolder.SetActive(false);        

        // 일러스트 로딩
        GameObject obj = Util.LoadHeroIllust("illust_npc_Nobleman_01", "ui/prefabs/DialogueCharacter/");
        if (obj != null)
        {
            Util.AttachToParent(obj.transform, m_illustHolder.transform);
        }
    }
    
    void OnDestroy()
    {
        m_this = null;

        // Lobby may already be gone when this page is destroyed, hence the null check.
        if (Lobby.Instance != null)
        {
            Lobby.Instance.ResetUnitAniViewport();
        }
    }

    public override void OnShow()
    {
        base.OnShow();

        if (m_curActivedToggle != null)
        {
            m_curActivedToggle.value = true;
        }

        // On first show, nothing is requested while visiting a friend's lobby.
        if (m_curSubView == null)
        {
            if (!App.Instance.IsVisitFriendLobby)
            {
                PacketManager.Instance.gameClient.RequestGuildOwnUserInfo();
            }
        }
        else
        {
            GuildSubViewChanger(m_curSubView);
        }
    }

    /// <summary>
    /// Leaves the innermost mode first, in the order preview, manage, join requests. Only with no
    /// mode set does it go back to the parent screen.
    /// </summary>
    public override void OnEscape()
    {
        if (m_isPreviewGuildInfo)
        {
            ExitPreviewMode();
        }
        else if (m_isGuildManageMode)
        {
            ExitChangeGuildInfo();
        }
        else if (m_isJoinRequestListMode)
        {
            ExitJoinRequestList();
        }
        else
        {
            sgs_PanelManager.ShowParentScreen();
        }
    }

    /// <summary>
    /// Switches to the not-joined tabs and the search subview, then fills it.
    /// </summary>
    public void SetRecommendedGuildList(List<GuildInfo> guildInfoList)
    {
        SwitchGuildMode(false);
        GuildSubViewChanger(m_searchGuild.gameObject);
        m_searchGuild.SetGuildInfoList(guildInfoList);

        if (m_illustHolder.activeSelf == false)
        {
            m_illustHolder.SetActive(true);            
        }
    }

    /// <summary>
    /// Own guild info ends any preview and marks the info as loaded for the guild-war lobby wait.
    /// </summary>
    public void SetGuildInfo(GuildInfo guildInfo)
    {
        m_isPreviewGuildInfo = false;
        m_previewGuildUUID = Guid.Empty;
        SwitchGuildMode(true);
        m_guildInfoLabel.text = LocalizationManager.Instance.GetString("UI_guild_myguild_01");
        GuildSubViewChanger(m_guildInfo.gameObject);
        m_guildInfo.SetGuildInfo(guildInfo, false);
        m_isCompleteSetGuildInfo = true;

        if (m_illustHolder.activeSelf == false)
        {
            m_illustHolder.SetActive(true);            
        }
    }

    /// <summary>
    /// The UUID is stored so later member list and info clicks keep targeting the previewed guild.
    /// The true passed to the view marks it as a preview.
    /// </summary>
    public void SetPreviewGuildInfo(GuildInfo guildInfo)
    {        
        m_isPreviewGuildInfo = true;
        m_previewGuildUUID = guildInfo.guildUUID;
        SwitchGuildMode(true);
        m_guildInfoLabel.text = LocalizationManager.Instance.GetString("SYS_guild_info_02");
        GuildSubViewChanger(m_guildInfo.gameObject);
        m_guildInfo.SetGuildInfo(guildInfo, true);
    }

    public void SetGuildMemberList(List<GuildMemberInfo> guildMemberList)
    {
        SwitchGuildMode(true);
        m_guildMemberToggle.value = true;
        GuildSubViewChanger(m_guildMemberList.gameObject);
        // Passing the preview flag lets the list view treat another guild's members differently
        // from the player's own.
        m_guildMemberList.SetMemberList(guildMemberList, m_isPreviewGuildInfo);

        if (m_illustHolder.activeSelf == false)
        {
            m_illustHolder.SetActive(true);            
        }

        // 맴버 정보가 다 불려오고 친구 정보를 갱신한다.
        // 불려오는 내용은 같음.
        App.Instance.m_friendSystem.InitVisitFriendLobbyInfo();
    }

    /// <summary>
    /// The list only replaces the subview in join-request mode, but the new-badge updates on every
    /// call. An empty list hides the badge.
    /// </summary>
    public void SetGuildJoinRequestList(List<GuildMemberInfo> joinRequestList)
    {
        if (m_isJoinRequestListMode)
        {
            GuildSubViewChanger(m_guildJoinRequestListView.gameObject);
            m_guildJoinRequestListView.SetMemberList(joinRequestList);
        }    

        m_joinRequestListButtonNew.gameObject.SetActive(joinRequestList.Count > 0);
    }

    public void SuccessGuildManagerAction(GuildMemberManageAction action, GuildMemberInfo memberInfo)
    {
        // Dispatches on the action the server confirmed. Any action not listed changes nothing.
        switch (action)
        {
            case GuildMemberManageAction.JoinRequestApprove:
                SuccessGuildJoinRequest(memberInfo);
                break;
            case GuildMemberManageAction.GuildMasterAppoint:
                App.Instance.m_ownGuildMemberInfo = memberInfo;   // Join Step에 의해서 reload를 하므로 굳이 추가적인 정보는 갱신 안함.
                PacketManager.Instance.gameClient.RequestGuildRecommendedList();
                break;
            case GuildMemberManageAction.Leave:                
                // After leaving, the member list of the player's own guild is reloaded.
                PacketManager.Instance.gameClient.RequestGuildMemberList(App.Instance.m_ownGuildInfo.guildUUID);
                break;
            case GuildMemberManageAction.JoinRequestCancel:
            case GuildMemberManageAction.JoinRequestRefuse:
                // Cancel and refuse both just remove that applicant from the request view by user
                // UUID.
                m_guildJoinRequestListView.DeleteJoinRequestInfo(memberInfo.userUUID);                
                break;
            case GuildMemberManageAction.GradeUp:
            case GuildMemberManageAction.GradeDown:                
                m_guildMemberList.UpdateMemberInfo(memberInfo);
                break;
            case GuildMemberManageAction.KickOut:
                m_guildMemberList.DeleteMemberInfo(memberInfo.userUUID);                
                break;
        }
    }

    /// <summary>
    /// The grade stored in the new member info picks the message. Applicant reloads the guild info,
    /// NormalMember refreshes the view's buttons, and any other grade shows the cancel message.
    /// </summary>
    public void SuccessGuildJoinRequest(GuildMemberInfo ownGuildMemberInfo)
    {
        App.Instance.m_ownGuildMemberInfo = ownGuildMemberInfo;

        if (ownGuildMemberInfo.userGrade == GuildMemberGrade.Applicant)
        {
            PopupManager.Instance.InstSimpleMessagePopup("SYS_guild_apply_06", true);
            PacketManager.Instance.gameClient.RequestGuildInfo(ownGuildMemberInfo.guildUUID);
        }
        else if (ownGuildMemberInfo.userGrade == GuildMemberGrade.NormalMember)
        {
            PopupManager.Instance.InstSimpleMessagePopup("SYS_guild_apply_07", true);
            m_guildInfo.UpdateInfoViewButtonState(true);
        }
        else
        {            
            PopupManager.Instance.InstSimpleMessagePopup("SYS_guild_applycancel_02", true);
            m_guildInfo.UpdateInfoViewButtonState(true);
        }
    }

    public void SuccessGuildAttendance(int lastAttendanceMinAgo, int guildExp)
    {
        // The cached App data is updated before the view, so other screens reading it see the new
        // values.
        App.Instance.m_ownGuildMemberInfo.lastAttendanceMinAgo = lastAttendanceMinAgo;
        App.Instance.m_ownGuildInfo.exp = guildExp;

        m_guildInfo.UpdateGuildExp(guildExp);
        Util.ShowOkDialog("SYS_guild_rule_20", null, true );
    }

    public void SuccessGuildCheerUp(int cheerUpRemainSec, int guildMoney)
    {
        // Client Update
        App.Instance.m_ownGuildInfo.cheerUpRemainSec = cheerUpRemainSec;
        App.Instance.m_ownGuildInfo.guildMoney = guildMoney;
        m_guildInfo.UpdateGuildMoney();

        // Reward 정리
        int gold = 0;
        int dia = 0;
        // The reward table lookup uses the guild level derived from the cached exp.
        int curLevel = Util.CalculateGuildLevel(App.Instance.m_ownGuildInfo.exp);

        // Each row is read as a list of minimum level, maximum level, gold and dia. The first row
        // whose range contains the level wins, so a level of 12 matches a 10 to 19 row. If no row
        // matches, gold and dia stay 0.
        List<object> list = DB.GetTable(DF.TABLE.DB_guild_cheerup_reward).Values.ToList();
        int cnt = list.Count;
        for (int i = 0; i < cnt; i++)
        {
            List<object> li = list[i] as List<object>;

            int minGuildLv = DB.GetDecryptionValue<int>(li[0]);
            int maxGuildLv = DB.GetDecryptionValue<int>(li[1]);

            if (curLevel >= minGuildLv && curLevel <= maxGuildLv)
            {
                gold = DB.GetDecryptionValue<int>(li[2]);
                dia = DB.GetDecryptionValue<int>(li[3]);
                break;
            }
        }

        // UI Update                
        string content = null;
        // Levels below 31 use a message with gold only; from 31 up, the message shows gold and
        // dia.
        if (curLevel < 31)
        {
            content = string.Format(LocalizationManager.Instance.GetString("SYS_guild_cheerupguide_01"), gold);            
        }
        else
        {
            content = string.Format(LocalizationManager.Instance.GetString("SYS_guild_cheerupguide_02"), gold, dia);            
        }

        Util.ShowOkDialog(content, null);
    }

    /// <summary>
    /// Returns to the not-joined tabs with the search subview and reloads the recommended list.
    /// </summary>
    public void ExitPreviewMode()
    {
        m_isPreviewGuildInfo = false;
        m_previewGuildUUID = Guid.Empty;

        SwitchGuildMode(false);
        GuildSubViewChanger(m_searchGuild.gameObject);

        PacketManager.Instance.gameClient.RequestGuildRecommendedList();
    }

    public void ExitChangeGuildInfo()
    {
        m_isGuildManageMode = false;
        m_guildInfoLabel.text = LocalizationManager.Instance.GetString("UI_guild_myguild_01");
        GuildSubViewChanger(m_guildInfo.gameObject);
    }

    /// <summary>
    /// The header goes back to the preview title or the own-guild title, depending on the preview
    /// flag.
    /// </summary>
    public void ExitJoinRequestList()
    {
        m_isJoinRequestListMode = false;
        if (m_isPreviewGuildInfo)
        {
            m_guildInfoLabel.text = LocalizationManager.Instance.GetString("SYS_guild_info_02");            
        }
        else
        {
            m_guildInfoLabel.text = LocalizationManager.Instance.GetString("UI_guild_myguild_01");            
        }
        GuildSubViewChanger(m_guildInfo.gameObject);
    }

    /// <summary>
    /// Shows one tab set and hides the other. For a Master or SubMaster, every call also requests
    /// the applicant list, whose result updates the join-request badge.
    /// App.Instance.m_ownGuildMemberInfo must already be set.
    /// </summary>
    public void SwitchGuildMode(bool isJoined)
    {
        m_joinedTabMode.SetActive(isJoined);
        m_notJoinTabMode.SetActive(!isJoined);

        if (App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.Master
            || App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.SubMaster)
        {
            m_joinRequestListButton.gameObject.SetActive(true);
            PacketManager.Instance.gameClient.RequestGuildApplicantList(App.Instance.m_ownGuildMemberInfo.guildUUID);
        }
        else
        {
            m_joinRequestListButton.gameObject.SetActive(false);
        }

        if (isJoined)
        {
            // While visiting a friend's lobby, the info toggle is left unchanged.
            if (!App.Instance.IsVisitFriendLobby)
            {
                m_guildInfoToggle.value = true;
            }           
        }
        else
        {
            m_searchGuildToggle.value = true;          
        }

    }    

    /// <summary>
    /// Activates the subview that equals activeObject and deactivates the other four. Any other
    /// object hides all five. The object is remembered for OnShow.
    /// </summary>
    public void GuildSubViewChanger(GameObject activeObject)
    {
        m_curSubView = activeObject;

        m_searchGuild.gameObject.SetActive(activeObject == m_searchGuild.gameObject);
        m_createAndChangeGuild.gameObject.SetActive(activeObject == m_createAndChangeGuild.gameObject);
        m_guildInfo.gameObject.SetActive(activeObject == m_guildInfo.gameObject);
        m_guildMemberList.gameObject.SetActive(activeObject == m_guildMemberList.gameObject);
        m_guildJoinRequestListView.gameObject.SetActive(activeObject == m_guildJoinRequestListView.gameObject);

        // Only the join-request view sets its own header here; the other headers are set by the
        // callers.
        if (activeObject == m_guildJoinRequestListView.gameObject)
        {            
            m_guildInfoLabel.text = LocalizationManager.Instance.GetString("SYS_guild_apply_01");
        }
    }

    /// <summary>
    /// The index comes from PageGuildMark as background * 10 + pattern.
    /// </summary>
    public void SetGuildMarkIndex(int markIndex)
    {
        m_createAndChangeGuild.GuildMarkIndex = markIndex;
    }

    public void OnClickSearchGuild()
    {
        // The search subview is only shown once the recommended list arrives in
        // SetRecommendedGuildList.
        if (m_searchGuild.gameObject.activeInHierarchy == false)
        {
            m_curActivedToggle = m_searchGuildToggle;

            // 길드 검색은 reload 수행
            PacketManager.Instance.gameClient.RequestGuildRecommendedList();
        }
    }

    /// <summary>
    /// Switches to the create/change subview at once. A Master or SubMaster of a guild gets change
    /// mode with the own guild info, and everyone else gets create mode.
    /// </summary>
    public void OnClickCreateGuild()
    {
        if (m_createAndChangeGuild.gameObject.activeInHierarchy == false)
        {            
            m_curActivedToggle = m_createGuildToggle;   
            GuildSubViewChanger(m_createAndChangeGuild.gameObject);

            if (App.Instance.m_ownGuildMemberInfo.guildUUID != Guid.Empty)
            {
                if (App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.Master
                    || App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.SubMaster)
                {
                    // When the own guild info is missing, this returns after showing the subview
                    // without choosing either mode.
                    if (App.Instance.m_ownGuildInfo.guildUUID == Guid.Empty)
                    {
                        Debug.LogError("내 길드 정보가 없습니다");
                        return;
                    }

                    m_isGuildManageMode = true;
                    m_guildInfoLabel.text = LocalizationManager.Instance.GetString("UI_guild_manage_01");
                    m_createAndChangeGuild.ActiveChangeGuildMode(App.Instance.m_ownGuildInfo);
                    return;
                }
            }

            m_isGuildManageMode = false;
            m_createAndChangeGuild.ActiveCreateGuildMode();
        }
    }

    public void OnClickMyGuildInfo()
    {
        // Ignored while in manage or join-request mode, so those modes must be left through their
        // Exit methods first.
        if (m_guildInfo.gameObject.activeInHierarchy == false && m_isGuildManageMode == false && m_isJoinRequestListMode == false)
        {           
            m_curActivedToggle = m_guildInfoToggle;

            if (m_isPreviewGuildInfo)
            {
                // 프리뷰 길드 정보요청
                PacketManager.Instance.gameClient.RequestGuildPreview(m_previewGuildUUID);
            }
            else
            {
                PacketManager.Instance.gameClient.RequestGuildInfo(App.Instance.m_ownGuildMemberInfo.guildUUID);
            }
        }
    }

    /// <summary>
    /// Leaves manage and join-request modes and requests the members of the previewed guild or of
    /// the own guild.
    /// </summary>
    public void OnClickGuildMemberList()
    {
        if (m_guildMemberList.gameObject.activeInHierarchy == false)
        {            
            m_curActivedToggle = m_guildMemberToggle;
            m_isGuildManageMode = false;
            m_isJoinRequestListMode = false;

            if (m_isPreviewGuildInfo)
            {
                m_guildInfoLabel.text = LocalizationManager.Instance.GetString("SYS_guild_info_02");
            }
            else
            {
                m_guildInfoLabel.text = LocalizationManager.Instance.GetString("UI_guild_myguild_01");
            }

            PacketManager.Instance.gameClient.RequestGuildMemberList(m_isPreviewGuildInfo ? m_previewGuildUUID : App.Instance.m_ownGuildMemberInfo.guildUUID);            
        }
    }

    public void OnClickGuildJoinRequestListView()
    {
        if (m_guildJoinRequestListView.gameObject.activeInHierarchy == false)
        {
            // Only a Master or SubMaster can open the request list. The mode flag is set before
            // the request so the reply switches the subview.
            if (App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.Master
               || App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.SubMaster)
            {
                m_isGuildManageMode = false;
                m_isJoinRequestListMode = true;
                m_guildInfoToggle.value = true;
                PacketManager.Instance.gameClient.RequestGuildApplicantList(App.Instance.m_ownGuildMemberInfo.guildUUID);
            }
        }
    }

    public void OnClickNpc()
    {
        Util.ShowGuideInfo();
    }

    // 길드전 튜토리얼에서는 길드전 로비를 보여줄 필요가 있다.
    public void ShowGuildWarLobby()
    {
        StartCoroutine( DelayedShowGuildWarLobby() );
    }

    /// <summary>
    /// Polls once per frame until SetGuildInfo has run at least once. There is no time limit, so it
    /// keeps waiting if guild info never arrives.
    /// </summary>
    IEnumerator DelayedShowGuildWarLobby()
    {
        while (true)
        {
            yield return new WaitForEndOfFrame();

            if ( m_isCompleteSetGuildInfo == true )
            {
                sgs_PanelManager.ShowScreen("Guildwars_Lobby", "all", true, true, false, false, false);
                PageGuildWarLobby.Instance.ShowGuildWarBattleMap();
                break;
            }
        }            

    }
}
