/*
 * Drives the arena lobby screen. OnShow sends requests for the player's arena info, the random
 * opponent list and the defensive team, and the Set, Update and Success methods fill the labels,
 * enemy slots and team slots when the replies arrive. SetOwnInfo also starts a coroutine that
 * counts down to the league reset from the server's remaining seconds. That countdown raises
 * m_isBlockedPlayArena in the last five minutes and m_isAlreadyResetArena at zero, and OnHide
 * stops it. Opening an opponent's detail takes two steps: RequestEnemyDetailInfo keeps the chosen
 * enemy, and SuccessEnemyDetailInfo shows it in a popup when the reply comes back.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class PageArena : UIBasePage
{
	#region member variable
	/**
	 * 인스턴스
	 */
	private static PageArena	m_this;
	
	/**
	 * 상점으로 이동했는지 여부
	 */
	private bool				m_isOpenedShop;
	
	/**
	 * 선택된 적 정보(유닛 리스트는 리소스로드 후 자동세팅)
	 */
	private ArenaUserSimpleInfo	m_selectedEnemySimpleInfo;

	/**
	 * 아레나 리셋 남은시간 도움
	 */
	private bool				m_isBlockedPlayArena;

	/// <summary>
	/// Both flags are set back to false in Awake and whenever new arena info arrives in
	/// SetOwnInfo.
	/// </summary>
	private bool				m_isAlreadyResetArena;
	/// <summary>
	/// Seconds left until the league reset, as sent by the server to SetOwnInfo; the value is not
	/// decremented but counted down against m_arenaResetClientCurrentTime.
	/// </summary>
	private float				m_arenaResetServerRemainTime;
	/// <summary>
	/// Time.time taken when that server value arrived, so the client time elapsed since then can be
	/// subtracted from it.
	/// </summary>
	private float				m_arenaResetClientCurrentTime;
	#endregion
	
	#region member variable - UI
	/**
	 * UI
	 */
	public ItemTeamUnit[]		m_arenaTeamUnit;
	/// <summary>
	/// Fixed set of opponent slots; SetArenaEnemy fills as many as the reply holds and hides the
	/// rest.
	/// </summary>
	public ItemArenaEnemy[]		m_arenaEnemy;
	
	public UILabel				m_ranking;
	public UILabel				m_honorPoint;
	public UILabel				m_defenceTeamPower;
	public UILabel				m_arenaResetRemainTimeLabel;

	public UIButton				m_enemyRefreshButton;
	
	/// <summary>
	/// These page references may be assigned in the inspector; the click handlers look a page up by
	/// its panel name only while the field is still null, and then keep the result.
	/// </summary>
	public PageTeamSetting		m_pageTeamSetting;
	public PageArenaLog			m_pageArenaLog;
	public PageArenaReward		m_pageArenaReward;
	public PageArenaRanking		m_pageArenaRanking;
	
	// 명예 레벨
	public UILabel				m_honorLabel;
	public UITexture			m_honorIcon;

	// 룰 창
	public GameObject			m_ruleView;
	public GameObject			m_illustHolder;
	#endregion
	
	#region public method
	/**
	 * 아레나 인스턴스 반환
	 */
	public static PageArena Instance
	{
		get
		{
			return m_this;
		}
	}
	
	
	/**
	 * 선택된 적 간략정보 반환
	 */
	public ArenaUserSimpleInfo SelectedEnemySimpleInfo
	{
		get
		{
			return m_selectedEnemySimpleInfo;
		}
	}

	/// <summary>
	/// Read by other classes to stop a battle from starting; it turns true at the five-minute mark
	/// of the countdown and stays true until SetOwnInfo clears it.
	/// </summary>
	public bool IsBlockedPlayArena
	{
		get { return m_isBlockedPlayArena; }
	}

	public bool IsAlreadyResetArena
	{
		get { return m_isAlreadyResetArena; }
	}
	#endregion
	#region member function - initialize
	/**
	 * 싱글톤, 리소스 컴포넌트 참조 획득.
	 */
	private void Awake()
	{
		m_this					= this;

		m_isBlockedPlayArena		= false;

		m_isAlreadyResetArena		= false;

		// 영웅 일러스트 로드
		GameObject illust			= Util.LoadHeroIllust("illust_npc_knight_01", "ui/prefabs/DialogueCharacter/");
		if (illust != null)
		{
			Util.AttachToParent(illust.transform, m_illustHolder.transform);
		}
	}
	
	/**
	 * 아레나 해제.
	 */
	private void OnDestroy()
	{
		m_this						= null;
	}
	#endregion
	#region override
	/// <summary>
	/// The input block shown here is removed by the SetOwnRank and SetArenaEnemy replies, unless
	/// the content guide is running.
	/// </summary>
	public override void OnShow()
	{
		base.OnShow();
		
		PopupManager.Instance.InstInputBlockPopup(false);
		Util.SetGuide(GUIDE_TYPE.AREA);

		PacketManager.Instance.gameClient.RequestArenaInfo();

		// 상점을 갔다온 경우가 아닌 경우만 적 목록 다시 로드함.
		if (!m_isOpenedShop)
			PacketManager.Instance.gameClient.RequestArenaRandomOpponentList();
		m_isOpenedShop				= false;
		
		App.Instance.GameMode		= GAME_MODE.ARENA;
		
		PacketManager.Instance.gameClient.RequestCurrentGameTeamInfo(GameTeamDBType.Arena_Defensive);
	}

	public override void OnHide()
	{
		base.OnHide();

		StopAllCoroutines();
	}

	public override void OnEscape()
	{
		// Escape closes the innermost layer first: the rules view, then the enemy info popup, and
		// only after both does it leave for the parent screen.
		if (m_ruleView.activeSelf)
			OnClickCloseRules();
		else if (PopupManager.Instance.IsInstancedArenaEnemyInfoPopup())
			PopupManager.Instance.DestroyArenaEnemyInfoPopup();
		else
			sgs_PanelManager.ShowParentScreen();
	}
	#endregion
	#region function - set
	/**
	* @brief 자신의 정보를 서버로도부터 받아 설정한다.
	*/
	public void SetOwnInfo(ArenaUserSimpleInfo ownInfo, int lastWeekRank, int remainSecToLeagueReset)
	{
		// 자신의 순위를 설정한다
		App.Instance.m_prevColosseumRank	= ownInfo.rank;
		m_ranking.text						= Util.GetNumberCommaString(ownInfo.rank);
		
		// 자신의 명예점수를 설정한다
		m_honorPoint.text					= Util.GetNumberCommaString(ownInfo.arenaExp);
		
		int honorLevel	= Util.GetArenaHonorLevel(ownInfo.arenaExp);
		m_honorLabel.text	= DB.GetString(DF.TABLE.DB_honor, DF.DB_honor.honor_name, honorLevel);
		
		m_honorIcon.mainTexture	= Util.LoadNonUnitIcon("Title", DB.GetString(DF.TABLE.DB_honor, DF.DB_honor.honor_icon, honorLevel));
		
		// A stored level of 0 counts as not yet known and is filled in without a message. Only a
		// rise shows the level-up popup, and a lower level leaves the stored value unchanged.
		if (App.Instance.m_userData.ArenaHonorLevel == 0)
		{
			App.Instance.m_userData.ArenaHonorLevel	= honorLevel;
		}
		else if (App.Instance.m_userData.ArenaHonorLevel < honorLevel)
		{
			string message	= string.Format(LocalizationManager.Instance.GetString("SYS_message_honorlevelup_01"), m_honorLabel.text, DB.GetInt(DF.TABLE.DB_honor, DF.DB_honor.passive_skill_value, honorLevel));
			PopupManager.Instance.InstSimpleMessagePopup(message, false);

			App.Instance.m_userData.ArenaHonorLevel	= honorLevel;
		}
		
		// 초기화 저장
		App.Instance.m_colosseumHonorPoint	= ownInfo.arenaExp;
		
		// 콜로세움 리셋 시간 타이머 시작
		m_arenaResetServerRemainTime		= remainSecToLeagueReset;
		m_isBlockedPlayArena				= false;
		m_isAlreadyResetArena				= false;
		// This Time.time pairs with the server seconds above; UpdateArenaResetTime subtracts the
		// time that has passed since this moment.
		m_arenaResetClientCurrentTime		= Time.time;
		
		// 지난주 순위에 대해 처리
		if (lastWeekRank > 0)
		{
			// The result screen opens only for a positive last-week rank; a rank of 0 or less
			// skips it.
			sgs_PanelManager.ShowScreen("ArenaResult", "ArenaResult", true, false, false, false, false);
			PageArenaResult result		= Util.GetPanelComponent<PageArenaResult>("ArenaResult");
			result.SetLastWeekRank(lastWeekRank);
		}
		
		// A countdown is started on each arena info reply; it ends when it reaches zero or when
		// OnHide stops all coroutines.
		StartCoroutine("UpdateArenaResetTime");
	}

	/**
	* @brief 자신의 랭킹을 서버로부터 받아 설정한다.
	*/
	public void SetOwnRank(int ownRank)
	{
		// 자신의 순위를 설정한다
		App.Instance.m_prevColosseumRank	= ownRank;
		// Unlike SetOwnInfo, this writes the rank without thousands separators.
		m_ranking.text						= ownRank.ToString();

		if (!App.Instance.m_contentGuide)
			PopupManager.Instance.DestroyInputBlockPopup(false);
	}
	
	/**
	* @brief 아레나 대전 상대정보를 설정한다
	*/
	public void SetArenaEnemy(List<ArenaUserSimpleInfo> oppUserInfoList)
	{
		// 적이 5명이 아니고 3명일 수 있음.
		for (int i = 0, length = m_arenaEnemy.Length; i < length; i++)
		{
			// Example: with five slots and three opponents, slots 0 to 2 are filled and slots 3
			// and 4 are hidden. Opponents beyond the slot count are not shown.
			if (i < oppUserInfoList.Count)
			{
				m_arenaEnemy[i].gameObject.SetActive(true);
				m_arenaEnemy[i].Set(oppUserInfoList[i]);
			}
			else
			{
				m_arenaEnemy[i].gameObject.SetActive(false);
			}
		}

		if (!App.Instance.m_contentGuide)
			PopupManager.Instance.DestroyInputBlockPopup(false);
	}
	
	
	/**
	 * 현재 방어팀 유닛을 UI에 업데이트
	 */
	public void UpdateDefensiveTeamUnit()
	{
		// When no defensive team exists, the slots and the power label keep whatever they showed
		// before.
		GameTeamManager team		= App.Instance.GetTeam(GameTeamType.Arena_Defensive);
		
		// 팀이 있을 경우만 유닛 추가.
		if (team != null)
		{
			// i holds the slot count and j walks the slots. Each slot is set from the team's unit
			// at the same index, or cleared when that index is empty.
			for (int i = m_arenaTeamUnit.Length, j = 0; j < i; j++)
			{
				GameTeamManager.TeamUnit teamUnit	= team.GetUnit(j);
				// 유닛이 존재하지 않으면...
				if (teamUnit == null)
					m_arenaTeamUnit[j].Clear();	// 초기화
				// 유닛이 존재하면...
				else
					m_arenaTeamUnit[j].Set(null, teamUnit.CardData, teamUnit.IsLeader, false, false, false);
			}
			
			// 팀 파워 설정
			m_defenceTeamPower.text		= Util.GetNumberCommaString(team.GetTeamPower());
		}
	}


	#endregion
	#region function - callback
	/**
	 * 적 상세정보를 받아 전투화면으로 넘어간다.
	 */
	public void SuccessGetEnemyDetailInfo()
	{		
		sgs_PanelManager.ShowScreen("TeamSetting", "TeamSetting", true, false, false, false, false);
		if (m_pageTeamSetting == null)
		{
			m_pageTeamSetting		= Util.GetPanelComponent<PageTeamSetting>("TeamSetting");
		}
	}
	#endregion
	#region event - button
	/**
	 * 상대의 공격팀이 아니라 나의 수비팀을 설정하러 이동한다.
	 */
	public void OnClickDefensiveTeamSetting()
	{		
		// The team type is set before the TeamSetting screen opens.
		App.Instance.m_currentTeamType	= GameTeamType.Arena_Defensive_End;
		sgs_PanelManager.ShowScreen("TeamSetting", "TeamSetting", true, false, false, false, false);
		if (m_pageTeamSetting == null)
		{
			m_pageTeamSetting		= Util.GetPanelComponent<PageTeamSetting>("TeamSetting");
		}
	}
	#endregion


	/**
	* @brief 적 새로고침 비튼을 클릭시 호출된다.
	*/
	#region EVENT
	public void OnClickRefreshEnemy()
	{
		PacketManager.Instance.gameClient.RequestArenaRandomOpponentList();
	}
	#endregion
	#region event - button
	/**
	 * 적 상세정보 요청.
	 */
	public void RequestEnemyDetailInfo(ArenaUserSimpleInfo enemyInfo)
	{
		// Kept so that SuccessEnemyDetailInfo can pair the detail reply with this simple info;
		// that reply has to follow this request.
		m_selectedEnemySimpleInfo		= enemyInfo;
		
		PacketManager.Instance.gameClient.RequestArenaOpponentDetailInfo(enemyInfo.uuid);
	}

	public void SuccessEnemyDetailInfo(OpponentInfo enemyOppInfo)
	{
		PopupManager.Instance.InstArenaEnemyInfoPopup(m_selectedEnemySimpleInfo, enemyOppInfo);
	}

	public void RequestWaitPlayTimeReset()
	{
		PacketManager.Instance.gameClient.RequestArenaResetPlayableTime();
	}
	
	/**
	 * 플레이 카운트 상점에서 구매.
	 */
	public void RequestPlayCountRefill()
	{
		PacketManager.Instance.gameClient.RequestArenaPlayCountRefill();
	}
	
	/**
	 * 플레이 타임 리셋 성공.
	 */
	public void SuccessPlayTimeReset()
	{
	}
	
	/**
	 * 플레이 카운트 리필 성공.
	 */
	public void SuccessPlayCountRefill(int playCount)
	{
	}

	// 전투기록 보기
	public void OnClickArenaLog()
	{		
		sgs_PanelManager.ShowScreen("ArenaLog", "ArenaLog", true, false, false, false, false);
		if (m_pageArenaLog == null)
		{
			m_pageArenaLog		= Util.GetPanelComponent<PageArenaLog>("ArenaLog");
		}
	}

	// 보상 보기
	public void OnClickArenaReward()
	{		
		sgs_PanelManager.ShowScreen("ArenaReward", "ArenaReward", true, false, false, false, false);
		if (m_pageArenaReward == null)
		{
			m_pageArenaReward		= Util.GetPanelComponent<PageArenaReward>("ArenaReward");
		}
	}

	public void OnClickArenaRanking()
	{		
		sgs_PanelManager.ShowScreen("ArenaRanking", "ArenaRanking", true, false, false, false, false);
		if (m_pageArenaRanking == null)
		{
			m_pageArenaRanking		= Util.GetPanelComponent<PageArenaRanking>("ArenaRanking");
		}
	}

	public void OnClickArenaShop()
	{
		// Marks the trip to the shop so the next OnShow keeps the opponent list; BuyJewel sets the
		// same flag.
		m_isOpenedShop			= true;

		sgs_PanelManager.ShowScreen("Shop_goods", "all", true, true, false, false, false);
		
		PageShopGoods page			= Util.GetPanelComponent<PageShopGoods>("Shop_goods");
		if (page != null)
		{
			page.OnClickArenaShop();
		}
	}

	public void OnClickHonor()
	{
		sgs_PanelManager.ShowScreen("ArenaTitle", "ArenaTitle", true, false, false, false, false);
	}

	public void OnClickOpenRules()
	{
		m_ruleView.SetActive(true);
	}

	public void OnClickCloseRules()
	{
		m_ruleView.SetActive(false);
	}
	
	/**
	 * 보석 충전 버튼 누름.
	 */
	public void BuyJewel()
	{
		m_isOpenedShop				= true;
		Util.OpenShopPage(SHOP_MENU.GEM);
	}
	
	public void AlreadyResetArena()
	{
		// The OK callback re-runs OnShow, which requests fresh arena info; SetOwnInfo then clears
		// both reset flags and restarts the countdown.
		Util.ShowOkDialog("SYS_arena_seasonoff_01", new EventDelegate.Callback(RefresthArenaInfo), true, true, null, true);
	}
	
	public void RefresthArenaInfo()
	{
		OnShow();
	}

	public void OnClickNPC()
	{
		Util.ShowGuideInfo();
	}
	#endregion
	#region function - other
	/**
	 * 콜로세움 리셋 시간이 흐르도록 한다.
	 */
	private IEnumerator UpdateArenaResetTime()
	{
		while (true)
		{
			// Ticks every 0.1 seconds rather than every frame.
			yield return new WaitForSeconds(0.1f);
			
			// 남은시간 = 서버 남은시간 - (현재 클라시간 - 서버 응답 클라시간)
			float remainTime	= m_arenaResetServerRemainTime - (Time.time - m_arenaResetClientCurrentTime);
			
			// Example: with 600 server seconds received at Time.time 10, remainTime is 480 at
			// Time.time 130. At zero or below, the reset flag is set, the label is emptied and the
			// coroutine ends.
			if (remainTime <= 0f)
			{
				m_isAlreadyResetArena	= true;

				// 갱신 시점으로 넘어감.
				m_arenaResetRemainTimeLabel.text				= null;
				break;
			}
			else if (remainTime <= 300f)
			{
				// 5분 전이면 배틀 시작 버튼 막음.
				m_isBlockedPlayArena	= true;
			}
			
			// 포멧에 맞게 설정.
			System.TimeSpan time= System.TimeSpan.FromSeconds(remainTime);
			// timeText starts as null, and string concatenation treats it as empty. Example: 90061
			// seconds gives 1 day, 1 hour and 1 minute, so the text is 1, the localized day word,
			// a space, then 01:01. 3599 seconds gives " 00 : 59". Seconds are never shown.
			string timeText		= null;
			if (time.Days > 0)
			{
				timeText += time.Days.ToString() + LocalizationManager.Instance.GetString("SYS_game_time_day_01") + " ";
			}
			if (time.Hours > 0)
			{
				timeText += time.Hours.ToString("00") + ":";
			}
			else
			{
				timeText += " 00 : ";
			}
			if (time.Minutes > 0)
			{
				timeText += time.Minutes.ToString("00");
			}
			else
			{
				timeText += " 00";
			}
			
			m_arenaResetRemainTimeLabel.text = timeText;
		}
	}
	#endregion
}
