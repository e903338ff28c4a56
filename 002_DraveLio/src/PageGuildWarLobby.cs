/*
 * Drives the guild-war lobby page, which shows one of three panels depending on the current battle
 * status. SetLobbyData receives a lobby snapshot and keeps it. It switches panels through
 * UpdateLobbyState, then fills in the own-guild and enemy-guild statistics. During a battle,
 * Update counts the remaining seconds down every frame, while the UpdateRemainTime coroutine
 * formats that value for display. When the value reaches zero, the coroutine asks the server for a
 * fresh lobby snapshot. The click handlers open other screens, but only when the cached status
 * allows it, so they need SetLobbyData to have run first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PageGuildWarLobby : UIBasePage
{
    #region static
    /// <summary>
    /// Single live instance, set in Awake and cleared in OnDestroy; Instance returns null before
    /// Awake and after destruction.
    /// </summary>
    private static PageGuildWarLobby m_this;
    public static PageGuildWarLobby Instance
    {
        get { return m_this; }
    }
    #endregion

    #region local variable
    /// <summary>
    /// Last snapshot passed to SetLobbyData. SetJoinStatus, UpdateLobbyState, the click handlers
    /// and the two guild-info properties all read it without a null check.
    /// </summary>
    private GuildBattleLobbyInfo m_guildWarLobbyInfo;

    /// <summary>
    /// Seconds left in the current battle. Update decrements it every frame; UpdateRemainTime only
    /// reads and formats it.
    /// </summary>
    private float m_remainSecValue;
    /// <summary>
    /// True while UpdateRemainTime is running, so repeated SetLobbyData calls during a battle don't
    /// start a second countdown loop.
    /// </summary>
    private bool m_isAlreadyLoopTime;
    /// <summary>
    /// Set by the first SetLobbyData and never cleared here, so DelayedShowGuildWarBattleMap waits
    /// only for the first snapshot.
    /// </summary>
    private bool m_isCompleteSetData;

    //Ready Mode
    public UILabel m_myGuildName;
    public UITexture m_myGuildMarkBackground;
    public UITexture m_myGuildMarkPattern;
    public UILabel m_myGuildLevel;
    public UILabel m_myGuildScore;
    public UILabel m_myGuildCurMemberCount;
    public UILabel m_myGuildMaxMemberCount;
    public UILabel m_myGuildWarCount;
    public UILabel m_myGuildWinRate;
    public UILabel m_myGuildWinCount;
    public UILabel m_myGuildDrawCount;
    public UILabel m_myGuildLoseCount;

    //State가 Ready(0)일때 Active
    public GameObject m_readyMode;
    //Ready 상태, (3) 승리, (4) 패배, (5) 무승부일 때만 Active
    public UIButton m_matchingButton;


    //Findenemy Mode
    public GameObject m_findEnemyMode;


    //GuildWarMode
    public GameObject m_guildWarMode;

    public UILabel m_enemyGuildName;

    public UITexture m_enemyGuildMarkBackground;
    public UITexture m_enemyGuildMarkPattern;
    public UILabel m_enemyGuildLevel;
    public UILabel m_enemyGuildScore;
    public UILabel m_enemyGuildCurMemberCount;
    public UILabel m_enemyGuildMaxMemberCount;
    public UILabel m_enemyGuildWarCount;
    public UILabel m_enemyGuildWinRate;
    public UILabel m_enemyGuildWinCount;
    public UILabel m_enemyGuildDrawCount;
    public UILabel m_enemyGuildLoseCount;

    //State가 Findenemey(1)일때는 둘다 off, Guildwarmode(2) 일 때는 남은 시간을
    //Complete(3) 승리, (4) 패배, (5) 무승부 일 때는 승, 무, 패를 키면 됩니다.
    public GameObject m_remainTimeObject;
    public UILabel m_battleRemainTime;

    public UIButton m_battleMap;

    //승무패는 3,4,5
    public GameObject m_win;
    public GameObject m_draw;
    public GameObject m_lose;

    public GuildBattleBaseInfo MyGuildInfo
	{
        get { return m_guildWarLobbyInfo.myGuildBaseInfo; }
    }

    public GuildBattleBaseInfo EnemyGuildInfo
    {
        get { return m_guildWarLobbyInfo.targetGuildBaseinfo; }
    }
    #endregion

    #region base
    void Awake()
    {
        m_this = this;
    }

    public void OnDestroy()
    {
        m_this = null;
    }

    /// <summary>
    /// Puts the app into guild-war mode and requests the own-user guild info; the lobby snapshot
    /// itself is requested through RequestLobbyInfo.
    /// </summary>
    public override void OnShow()
	{
        base.OnShow();
        //GAME_MODE 설정
        App.Instance.GameMode = GAME_MODE.GUILDWAR;
        PacketManager.Instance.gameClient.RequestGuildOwnUserInfo();
	}

    public override void OnHide()
    {
        base.OnHide();
        // Stops the countdown loop while hidden. m_isAlreadyLoopTime is cleared, so a later
        // SetLobbyData restarts the loop.
        StopAllCoroutines();
        m_isAlreadyLoopTime = false;
    }
	#endregion

    /// <summary>
    /// Sends two requests: the lobby info for the own guild's UUID and the current Guild_Defensive
    /// team info.
    /// </summary>
    public void RequestLobbyInfo()
    {
        PacketManager.Instance.gameClient.RequestGuildBattleLobbyInfo(App.Instance.m_ownGuildInfo.guildUUID);
        PacketManager.Instance.gameClient.RequestCurrentGameTeamInfo(GameTeamDBType.Guild_Defensive);
    }

    /// <summary>
    /// Panels are switched before any labels are filled. In None or Join status, the enemy panel
    /// and the remaining time are not touched and keep any earlier values.
    /// </summary>
    public void SetLobbyData(GuildBattleLobbyInfo lobbyInfo)
    {
        this.m_guildWarLobbyInfo = lobbyInfo;

        UpdateLobbyState();

        //Attacker Guild Info
        m_myGuildName.text = lobbyInfo.myGuildBaseInfo.guildName;

        int bgIdx = 0;
        int ptIdx = 0;
        // The own emblem comes from App's own-guild info rather than from lobbyInfo. It is split
        // into a background index and a pattern index, each of which picks a texture file in the
        // Guildmark set.
        Util.GetResultGuildMarkIndex(App.Instance.m_ownGuildInfo.emblemIdx, out bgIdx, out ptIdx);

        m_myGuildMarkBackground.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkBackgroundFileName(bgIdx));
        m_myGuildMarkPattern.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkPatternFileName(ptIdx));
        m_myGuildLevel.text = "Lv." + Util.CalculateGuildLevel(lobbyInfo.myGuildBaseInfo.guildExp);
        m_myGuildScore.text = Util.GetNumberCommaString(lobbyInfo.myGuildBaseInfo.battlePoint);
        m_myGuildCurMemberCount.text = lobbyInfo.myGuildBaseInfo.guildUserCount.ToString();
        // The member cap is shown as a fixed 30 for both guilds rather than taken from the data.
        m_myGuildMaxMemberCount.text = 30.ToString();

        int totalBattleCount = lobbyInfo.myGuildBaseInfo.winCount + lobbyInfo.myGuildBaseInfo.drawCount + lobbyInfo.myGuildBaseInfo.loseCount;

        m_myGuildWarCount.text = Util.GetNumberCommaString(totalBattleCount);
        m_myGuildWinCount.text = Util.GetNumberCommaString(lobbyInfo.myGuildBaseInfo.winCount);
        m_myGuildDrawCount.text = Util.GetNumberCommaString(lobbyInfo.myGuildBaseInfo.drawCount);
        m_myGuildLoseCount.text = Util.GetNumberCommaString(lobbyInfo.myGuildBaseInfo.loseCount);

        // Example: 3 wins, 1 draw and 2 losses give a total of 6, and 3/6*100 = 50, shown as
        // "50%"; 2 wins out of 3 gives 66.67, rounded to "67%". The winCount > 0 guard means the
        // total is at least 1 before dividing, and zero wins shows "0%".
        float winRate = 0.0f;
        if (lobbyInfo.myGuildBaseInfo.winCount > 0)
        {
            winRate = ((float)lobbyInfo.myGuildBaseInfo.winCount / totalBattleCount) * 100.0f;
        }

        m_myGuildWinRate.text = Mathf.RoundToInt(winRate).ToString() + "%";
        
        //Targeet Guild Info
        if (lobbyInfo.battleStatus >= GuildBattleMatchStatus.Battle)
        {
            m_enemyGuildName.text = lobbyInfo.targetGuildBaseinfo.guildName;

            bgIdx = 0;
            ptIdx = 0;
            Util.GetResultGuildMarkIndex(lobbyInfo.targetGuildBaseinfo.emblem, out bgIdx, out ptIdx);

            m_enemyGuildMarkBackground.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkBackgroundFileName(bgIdx));
            m_enemyGuildMarkPattern.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkPatternFileName(ptIdx));

            m_enemyGuildLevel.text = "Lv." + Util.CalculateGuildLevel(lobbyInfo.targetGuildBaseinfo.guildExp);
            m_enemyGuildScore.text = Util.GetNumberCommaString(lobbyInfo.targetGuildBaseinfo.battlePoint);
            m_enemyGuildCurMemberCount.text = lobbyInfo.targetGuildBaseinfo.guildUserCount.ToString();
            m_enemyGuildMaxMemberCount.text = 30.ToString();

            totalBattleCount = lobbyInfo.targetGuildBaseinfo.winCount + lobbyInfo.targetGuildBaseinfo.drawCount + lobbyInfo.targetGuildBaseinfo.loseCount;

            m_enemyGuildWarCount.text = Util.GetNumberCommaString(totalBattleCount);
            m_enemyGuildWinCount.text = Util.GetNumberCommaString(lobbyInfo.targetGuildBaseinfo.winCount);
            m_enemyGuildDrawCount.text = Util.GetNumberCommaString(lobbyInfo.targetGuildBaseinfo.drawCount);
            m_enemyGuildLoseCount.text = Util.GetNumberCommaString(lobbyInfo.targetGuildBaseinfo.loseCount);
            
            winRate = 0.0f;
            if (lobbyInfo.targetGuildBaseinfo.winCount > 0)
            {
                winRate = ((float)lobbyInfo.targetGuildBaseinfo.winCount / totalBattleCount) * 100.0f;
            }

            m_enemyGuildWinRate.text = Mathf.RoundToInt(winRate).ToString() + "%";

            // The remaining time is only refreshed here; from then on Update counts it down
            // locally.
            m_remainSecValue = lobbyInfo.battleRemainTime;           
        }

        // The countdown starts only in Battle status and only when not already running. It is
        // started by name, so StopAllCoroutines in OnHide ends it.
        if (lobbyInfo.battleStatus == GuildBattleMatchStatus.Battle && !m_isAlreadyLoopTime)
        {
            StartCoroutine("UpdateRemainTime");
        }

        if (!m_isCompleteSetData)
        {
            m_isCompleteSetData = true;
        }
    }

    public void SetJoinStatus()
    {
        // Changes only the cached status, without contacting the server, so the find-enemy panel
        // shows immediately.
        m_guildWarLobbyInfo.battleStatus = GuildBattleMatchStatus.Join;

        UpdateLobbyState();
    }

    /// <summary>
    /// None shows the ready panel, Join the find-enemy panel, and Battle or later the war panel.
    /// Inside the war panel, Battle shows the timer and map button, and each result shows its own
    /// marker. The matching button needs None or a result status, plus Master or SubMaster grade.
    /// </summary>
    public void UpdateLobbyState()
    {
        m_readyMode.SetActive(m_guildWarLobbyInfo.battleStatus == GuildBattleMatchStatus.None);
        m_findEnemyMode.SetActive(m_guildWarLobbyInfo.battleStatus == GuildBattleMatchStatus.Join);
        m_guildWarMode.SetActive(m_guildWarLobbyInfo.battleStatus >= GuildBattleMatchStatus.Battle);

        //GuildWarMode
        m_remainTimeObject.SetActive(m_guildWarLobbyInfo.battleStatus == GuildBattleMatchStatus.Battle);
        m_battleMap.gameObject.SetActive(m_guildWarLobbyInfo.battleStatus == GuildBattleMatchStatus.Battle);

        m_win.SetActive(m_guildWarLobbyInfo.battleStatus == GuildBattleMatchStatus.Win);
        m_draw.SetActive(m_guildWarLobbyInfo.battleStatus == GuildBattleMatchStatus.Draw);
        m_lose.SetActive(m_guildWarLobbyInfo.battleStatus == GuildBattleMatchStatus.Lose);

        //Matching Button
        m_matchingButton.gameObject.SetActive((m_guildWarLobbyInfo.battleStatus == GuildBattleMatchStatus.None ||
                                              m_guildWarLobbyInfo.battleStatus >= GuildBattleMatchStatus.Win) &&
                                              (App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.Master ||
                                              App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.SubMaster));
    }

    #region ButtonCommand
    public void OnClickRank()
    {
        sgs_PanelManager.ShowScreen("Guildwars_Ranking", "Guildwars_Ranking", true, false, false, false, false);
    }

    public void OnClickFightLog()
    {
        sgs_PanelManager.ShowScreen("Guildwars_FightLog", "Guildwars_FightLog", true, false, false, false, false);
    }

    public void OnClickReward()
    {
        sgs_PanelManager.ShowScreen("Guildwars_Reward", "Guildwars_Reward", true, false, false, false, false);
    }

	public void OnClickDefenceTeamSetting()
	{
        // The defence team is locked while matching (Join) and during Battle; otherwise the team
        // type is set before the team-setting screen opens, which presumably reads it.
        if (m_guildWarLobbyInfo.battleStatus == GuildBattleMatchStatus.Battle || m_guildWarLobbyInfo.battleStatus == GuildBattleMatchStatus.Join)
        {
            PopupManager.Instance.InstSimpleMessagePopup("GuildWar_Cant_Change_Team");
        }
        else
        {
            App.Instance.m_currentTeamType = GameTeamType.Guild_War_Defensive_End;
            sgs_PanelManager.ShowScreen("TeamSetting", "TeamSetting", true, false, false, false, false);
        }        
	}

    public void OnClickMatching()
    {
        //매칭버튼은 조건에 따라서 생긴다.
        //GuildBattleMatchStatus.None -> 시작전
        //status_battle_win, status_battle_lose, status_battle_draw -> 현재 전쟁 결과
        if (m_guildWarLobbyInfo.battleStatus == GuildBattleMatchStatus.None ||
            m_guildWarLobbyInfo.battleStatus >= GuildBattleMatchStatus.Win)
        {
            // Repeats the button's visibility rule, so the handler enforces it even if invoked
            // directly.
            if (App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.Master ||
                App.Instance.m_ownGuildMemberInfo.userGrade == GuildMemberGrade.SubMaster)
            {
                sgs_PanelManager.ShowScreen("Guildwars_MemberSetting", "Guildwars_MemberSetting", true, false, false, false, false);
            }
        }
    }

    public void OnClickBattleTerritory()
    {
        // The territory map opens only during Battle; in any other status the call does nothing,
        // and this also applies to DelayedShowGuildWarBattleMap.
        if (m_guildWarLobbyInfo.battleStatus == GuildBattleMatchStatus.Battle)
        {       
            sgs_PanelManager.ShowScreen("Guildwars_Territory", "Guildwars_Territory", true, false, false, false, false);
        }
    }
    #endregion

	#region Remain_Time
    public void Update()
    {
        // Counts down with RealTime.deltaTime and clamps at zero, so the coroutine's loop
        // condition is guaranteed to end.
        if (m_remainSecValue > 0.0f)
        {
            m_remainSecValue -= RealTime.deltaTime;

            if (m_remainSecValue < 0.0f)
            {
                m_remainSecValue = 0.0f;
            }
        }
    }

    /// <summary>
    /// Redraws every 0.1 s, writing each of hours, minutes and seconds as two digits, and a zero
    /// part as " 00". Example: 3725 s is 1 h 2 min 5 s, shown as "01 : 02 : 05"; 65 s is shown as "
    /// 00 : 01 : 05". If the value is already zero at the start, the loop body never runs and the
    /// refresh request is sent at once.
    /// </summary>
    IEnumerator UpdateRemainTime()
    {
        m_isAlreadyLoopTime = true;

        while (m_remainSecValue > 0.0f)
        {
            yield return new WaitForSeconds(0.1f);

            System.TimeSpan time = System.TimeSpan.FromSeconds(m_remainSecValue);

            string timeText = null;
            // TimeSpan.Hours is the hour component within a day, so whole days are not included in
            // the text.
            if (time.Hours > 0)
            {
                timeText += time.Hours.ToString("00") + " : ";
            }
            else
            {
                timeText += " 00 : ";
            }

            if (time.Minutes > 0)
            {
                timeText += time.Minutes.ToString("00") + " : ";
            }
            else
            {
                timeText += " 00 : ";
            }

            if (time.Seconds > 0)
            {
                timeText += time.Seconds.ToString("00");
            }
            else
            {
                timeText += " 00";
            }
            m_battleRemainTime.text = timeText;
        }

        //0이 되면 서버로부터 로비 정보를 다시 요청한다.
        m_battleRemainTime.text = "00:00:00";
        // The flag is cleared before the new request so that the next SetLobbyData in Battle
        // status can start a fresh countdown.
        m_isAlreadyLoopTime = false;
        PacketManager.Instance.gameClient.RequestGuildBattleLobbyInfo(App.Instance.m_ownGuildInfo.guildUUID);
    }
	#endregion

    #region GuildMobileAppFlag
    /// <summary>
    /// Safe to call before lobby data arrives. It waits at the end of each frame until the first
    /// SetLobbyData, tries to open the territory map once, then stops.
    /// </summary>
    public void ShowGuildWarBattleMap()
    {
        StartCoroutine(DelayedShowGuildWarBattleMap());
    }

    IEnumerator DelayedShowGuildWarBattleMap()
    {
        while (true)
        {
            yield return new WaitForEndOfFrame();

            if (m_isCompleteSetData == true)
            {
                OnClickBattleTerritory();

                break;
            }
        }
    }

    #endregion
}
