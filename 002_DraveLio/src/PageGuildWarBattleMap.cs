/*
 * Shows the guild-war battle map for either the player's guild or the enemy guild, and keeps one
 * map instance and the defense data for each guild. OnShow switches to the enemy view. The click
 * handlers either request defense info from the server or rebuild from cached data, and
 * CreateGuildWarMap builds or refreshes the map, plays the transition clip and starts the
 * countdown and one-minute polling coroutines. SetGuildMapRoughData applies server bitmasks to the
 * castles. RequestCastleDetailInfo stores the chosen castle's display values, which
 * SuccessCastleDetailInfo reads once the unit info arrives.
 */
#define ENABLE_DEBUG_LOG

#region

using System;

#endregion

public class PageGuildWarBattleMap : UIBasePage
{
	public GuildBattleBaseInfo m_myGuildBaseInfo;
	public GuildBattleBaseInfo m_enemyGuildBaseInfo;

	public GuildBattleDefenseInfo m_myGuildDefenseInfo;
	public GuildBattleDefenseInfo m_enemyGuildDefenseInfo;

	/// <summary>
	/// Assigned in Awake and cleared in OnDestroy, so Instance is null before this page wakes and
	/// after it is destroyed.
	/// </summary>
	private static PageGuildWarBattleMap m_this;

	public static PageGuildWarBattleMap Instance
	{
		get
		{
			return m_this;
		}
	}

	/// <summary>
	/// Built by the first successful CreateGuildWarMap and then shared by both views; later calls
	/// only feed it the other guild's defense infos.
	/// </summary>
	private ItemGuildWarBattleMap m_currentBattleMap;

	/// <summary>
	/// These flags and the matching defense-info fields are set only in the branch that first
	/// builds the map. The click handlers read them to choose between a server request and a
	/// rebuild from cache.
	/// </summary>
	private bool m_isInitHomeMap = false;
	private bool m_isInitEnemyMap = false;

	/// <summary>
	/// Starts false so that the OnClickChangeEnemyMap call in the first OnShow passes its guard and
	/// loads the enemy map.
	/// </summary>
	private bool m_isEnemyView = false;

	/// <summary>
	/// Number of castle bits read from the rough-status masks. It stays 0 until the map is built,
	/// so SetGuildMapRoughData sets no castle before then.
	/// </summary>
	private int m_curGuildWarMaxMember = 0;

	/// <summary>
	/// Seeded from bulletinData.remainTime when the map is built. Update decreases it and
	/// UpdateRemainTime displays it.
	/// </summary>
	private float m_remainSecValue = 0f;
	/// <summary>
	/// Set by UpdateRemainTime and cleared by OnHide, so the countdown and the one-minute polling
	/// start only once per showing of the page.
	/// </summary>
	private bool m_isAlreadyLoopTime = false;

	//!< ----- Top MenuBar ----- !>
	public UITexture m_myGuildMarkBackground;
	public UITexture m_myGuildMarkPattern;
	public UILabel m_myGuildName;
	public UILabel m_myGuildScore;

	public GridManager m_myGuildAttackBuffGrid;
	public GridManager m_myGuildDefenceBuffGrid;

	public UITexture m_enemyGuildMarkBackground;
	public UITexture m_enemyGuildMarkPattern;
	public UILabel m_enemyGuildName;
	public UILabel m_enemyGuildScore;

	public GridManager m_enemyGuildAttackBuffGrid;
	public GridManager m_enemyGuildDefenceBuffGrid;
	public UILabel m_battleRemainTime;

	//!< ----- Main ----- !>
	public UnityEngine.GameObject m_mapView;
	public UIButton m_myMapButton;
	public UIButton m_enemyMapButton;
	public UnityEngine.Animation m_changeMapAni;

	public UnityEngine.GameObject m_castleDetailInfoView;
	public UILabel m_level;
	public UILabel m_name;
	public UILabel m_teamPower;
	public UnityEngine.GameObject m_blind;
	public ItemUnitPortrait[] m_unitList;
	public UIButton m_attackButton;
	public UILabel m_remainAttackCount;

	public UnityEngine.GameObject m_helpNoticeView;

	/// <summary>
	/// Cached here because the reply handled by SuccessCastleDetailInfo carries only the unit team,
	/// not these display values.
	/// </summary>
	private string m_selectedCastleUserName = string.Empty;
	private int m_selectedCastleUserLevel = 0;
	private int m_selectedCastleUserTeamPower = 0;
	private bool m_isSelectedCastleVisionOn = false;
	/// <summary>
	/// Territory that holds the selected castle. A negative value stops the detail request, and
	/// OnClickAttack passes this value to App for the team-setting screen.
	/// </summary>
	private int m_isSelectedCastleTerritoryIndex = 0;

	public void Awake()
	{
		m_this = this;
	}

	public void OnDestroy()
	{
		m_this = null;
	}

	public void Start()
	{
		// Keeps the transition clip still until CreateGuildWarMap plays it.
		m_changeMapAni.Stop();

		//!< 길드 정보 세팅
		m_myGuildBaseInfo = PageGuildWarLobby.Instance.MyGuildInfo;
		m_enemyGuildBaseInfo = PageGuildWarLobby.Instance.EnemyGuildInfo;
		m_castleDetailInfoView.SetActive(false);
	}

	public override void OnShow()
	{
		base.OnShow();

		//!< 배틀맵 세팅 시작
		OnClickChangeEnemyMap();

		// OnHide stopped the loops, so they restart here when a map already exists. The first
		// time, they start from CreateGuildWarMap instead.
		if (m_currentBattleMap != null && m_isAlreadyLoopTime == false)
		{
			StartCoroutine("UpdateRemainTime");

			StartCoroutine("UpdateGuildWarMapState");
		}
	}

	public override void OnHide()
	{
		base.OnHide();

		// Stops the countdown, the polling, the animation watcher and any lobby-return coroutine.
		// Resetting the flag lets the next OnShow start the loops again.
		StopAllCoroutines();
		m_isAlreadyLoopTime = false;
	}

	public void CreateGuildWarMap(GuildBattleDefenseInfo guildDefenseInfo)
	{
		m_changeMapAni.gameObject.SetActive(true);
		m_changeMapAni.Stop();
		// The click handlers have already flipped m_isEnemyView before this runs. True plays
		// "goHomeTerritory", false plays "goEnemyTerritory", and Rewind makes the clip start from
		// its beginning.
		string clipName = m_isEnemyView ? "goHomeTerritory" : "goEnemyTerritory";
		m_changeMapAni.Rewind(clipName);
		m_changeMapAni.Play(clipName);
		
		// Stopping by name first keeps a single watcher running when the view is switched again
		// before the clip ends.
		StopCoroutine("CheckAnimationEnd");
		StartCoroutine("CheckAnimationEnd");

		//!< 맵 생성
		if (m_currentBattleMap == null)
		{
			// mapIndex ends as 1, so the prefab "GuildWar_Map1" is loaded. The limit of 15 means
			// bits 0 to 14 of the rough-status masks are read.
			int mapIndex = 0;
			m_curGuildWarMaxMember = 15;

			mapIndex = 1;

			UnityEngine.GameObject instBattleMap = Util.InstPrefab("GuildWar_Map" + mapIndex, "ui/prefabs/Lobby/Renderer/Guild/", false);
			// Returning here leaves m_currentBattleMap null, so the countdown and polling are not
			// started and the next call tries to build the map again.
			if (instBattleMap == null)
			{
				Debug.LogError("GuildWarSetting_Map" + mapIndex + "이 생성되지 않았습니다.");
				return;
			}

			instBattleMap.transform.parent = m_mapView.transform;
			instBattleMap.transform.localPosition = UnityEngine.Vector3.zero;
			instBattleMap.transform.localScale = UnityEngine.Vector3.one;

			m_currentBattleMap = instBattleMap.GetComponent<ItemGuildWarBattleMap>();
			if (m_currentBattleMap == null)
			{
				Debug.LogError("GuildWarSetting_Map" + mapIndex + " - ItemGuildWarSettingMap 컴포넌트가 존재하지 않습니다.");
				return;
			}

			// The guild UUID decides whether this data fills the home cache or the enemy cache.
			if (m_myGuildBaseInfo.guildUUID == guildDefenseInfo.guildUUID)
			{
				m_isInitHomeMap = true;
				m_myGuildDefenseInfo = guildDefenseInfo;
			}
			else
			{
				m_isInitEnemyMap = true;
				m_enemyGuildDefenseInfo = guildDefenseInfo;
			}

			// The countdown is seeded only when the map is built; later calls do not reset the
			// remaining time.
			m_remainSecValue = guildDefenseInfo.bulletinData.remainTime;
			m_currentBattleMap.Initialize(guildDefenseInfo.defenseInfos);
		}
		else
		{
			m_currentBattleMap.UpdateBattleMap(guildDefenseInfo.defenseInfos);
		}

		// The top bar with names, scores and buffs is refreshed only while the enemy view is
		// shown.
		if (m_isEnemyView)
		{
			UpdateGuildWarInfo(guildDefenseInfo.bulletinData);
		}

		//!< 배틀맵 하단 정보 갱신
		if (m_isAlreadyLoopTime == false)
		{
			// UpdateRemainTime sets m_isAlreadyLoopTime before its first yield, which runs inside
			// StartCoroutine. A second call before the page is hidden therefore starts no
			// duplicate loops.
			StartCoroutine("UpdateRemainTime");

			StartCoroutine("UpdateGuildWarMapState");
		}
	}

	/// <summary>
	/// Fills the top bar for both guilds. Emblems come from App's own-guild info and the enemy base
	/// info, scores come from the bulletin, and buffs come from the cached base info. Each grid is
	/// cleared, given one item per buff and repositioned. The index is incremented before naming,
	/// so three buffs get keys 0, 1 and 2 but name numbers 1, 2 and 3.
	/// </summary>
	public void UpdateGuildWarInfo(GuildBattleBulletinData bulletinData)
	{
		#region 내 길드
		//!< 내 길드 배경, 패턴 텍스쳐 세팅
		int forEmblemBG, forEmblemPT;
		// Splits one emblem index into a background index and a pattern index, which pick the two
		// stacked textures.
		Util.GetResultGuildMarkIndex(App.Instance.m_ownGuildInfo.emblemIdx, out forEmblemBG, out forEmblemPT);
		m_myGuildMarkBackground.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkBackgroundFileName(forEmblemBG));
		m_myGuildMarkPattern.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkPatternFileName(forEmblemPT));

		//!< 내 길드명, 점수 세팅
		m_myGuildName.text = m_myGuildBaseInfo.guildName;
		m_myGuildScore.text = Util.GetNumberCommaString(bulletinData.myGuildPoint);

		//!< 내 길드 공격 버프 세팅
		m_myGuildAttackBuffGrid.Clear();
		int attackGridIndex = 0, count = m_myGuildBaseInfo.buffInfo.attackBuffList.Count;
		for (int i = 0; i < count; i++)
		{
			var attackBuffItem = m_myGuildAttackBuffGrid.Add(attackGridIndex++).GetComponent<ItemGuildWarBuff>();
			attackBuffItem.Set(m_myGuildBaseInfo.buffInfo.attackBuffList[i]);
			attackBuffItem.name = Util.GetGridItemName("buff_item", attackGridIndex);
		}
		m_myGuildAttackBuffGrid.Reposition();

		//!< 내 길드 방어 버프 세팅
		m_myGuildDefenceBuffGrid.Clear();
		int defenceGridIndex = 0, count2 = m_myGuildBaseInfo.buffInfo.defenceBuffList.Count;
		for (int i = 0; i < count2; i++)
		{
			var defenceBuffItem = m_myGuildDefenceBuffGrid.Add(defenceGridIndex++).GetComponent<ItemGuildWarBuff>();
			defenceBuffItem.Set(m_myGuildBaseInfo.buffInfo.defenceBuffList[i]);
			defenceBuffItem.name = Util.GetGridItemName("buff_item", defenceGridIndex);
		}
		m_myGuildDefenceBuffGrid.Reposition();
		#endregion 내 길드


		#region 상대 길드
		//!< 상대 길드 배경, 패턴 텍스쳐 세팅
		int emblemBG, emblemPT;
		Util.GetResultGuildMarkIndex(m_enemyGuildBaseInfo.emblem, out emblemBG, out emblemPT);
		m_enemyGuildMarkBackground.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkBackgroundFileName(emblemBG));
		m_enemyGuildMarkPattern.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkPatternFileName(emblemPT));

		//!< 상대 길드명, 점수 세팅
		m_enemyGuildName.text = m_enemyGuildBaseInfo.guildName;
		m_enemyGuildScore.text = Util.GetNumberCommaString(bulletinData.targetGuildPoint);

		//!< 상대 길드 공격 버프 세팅
		m_enemyGuildAttackBuffGrid.Clear();
		int attackGridIndex2 = 0, count3 = m_enemyGuildBaseInfo.buffInfo.attackBuffList.Count;
		for (int i = 0; i < count3; i++)
		{
			var attackBuffItem = m_enemyGuildAttackBuffGrid.Add(attackGridIndex2++).GetComponent<ItemGuildWarBuff>();
			attackBuffItem.Set(m_enemyGuildBaseInfo.buffInfo.attackBuffList[i]);
			attackBuffItem.name = Util.GetGridItemName("buff_item", attackGridIndex2);
		}
		m_enemyGuildAttackBuffGrid.Reposition();

		//!< 상대 길드 방어 버프 세팅
		m_enemyGuildDefenceBuffGrid.Clear();
		int defenceGridIndex2 = 0, count4 = m_enemyGuildBaseInfo.buffInfo.defenceBuffList.Count;
		for (int i = 0; i < count4; i++)
		{
			var defenceBuffItem = m_enemyGuildDefenceBuffGrid.Add(defenceGridIndex2++).GetComponent<ItemGuildWarBuff>();
			defenceBuffItem.Set(m_enemyGuildBaseInfo.buffInfo.defenceBuffList[i]);
			defenceBuffItem.name = Util.GetGridItemName("buff_item", defenceGridIndex2);
		}
		m_enemyGuildDefenceBuffGrid.Reposition();
		#endregion 상대 길드
	}

	/// <summary>
	/// Bit i of clear_status marks castle i as destroyed, and attack_status is read only for
	/// castles that are not destroyed. Example: clear_status 5 (binary 101) destroys castles 0 and
	/// 2, and attack_status 2 then marks castle 1 as fighting. Bits at or above
	/// m_curGuildWarMaxMember are ignored.
	/// </summary>
	public void SetGuildMapRoughData(GuildBattleRoughStatusInfo roughData)
	{
		for (int i = 0; i < m_curGuildWarMaxMember; ++i)
		{
			bool isClear = (roughData.clear_status & (1 << i)) > 0;
			m_currentBattleMap.SetCastleDestroyed(i, isClear);
			if (isClear == false)
			{
				m_currentBattleMap.SetCastleFighting(i, (roughData.attack_status & (1 << i)) > 0);
			}
		}

		m_currentBattleMap.UpdateTerritoryState();
	}

	/// <summary>
	/// Acts only when leaving the enemy view. Without cached home data it requests full defense
	/// info, passing the own guild UUID twice. With cached data it rebuilds the map, then requests
	/// rough status to refresh the castle states.
	/// </summary>
	public void OnClickChangeHomeMap()
	{
		if (true == m_isEnemyView)
		{
			m_isEnemyView = false;

			m_myMapButton.gameObject.SetActive(false);
			m_enemyMapButton.gameObject.SetActive(true);

			if (false == m_isInitHomeMap)
			{
				PacketManager.Instance.gameClient.RequestGuildBattleDefenseInfo(m_myGuildBaseInfo.guildUUID, m_myGuildBaseInfo.guildUUID);	
			}
			else
			{
				CreateGuildWarMap(m_myGuildDefenseInfo);
				PacketManager.Instance.gameClient.RequestGuildBattleDefenseRoughInfo(m_myGuildBaseInfo.guildUUID);
			}
		}
	}

	/// <summary>
	/// Mirror of OnClickChangeHomeMap for the enemy guild. The requester is still the own guild
	/// UUID and the target is the enemy guild UUID.
	/// </summary>
	public void OnClickChangeEnemyMap()
	{
		if (false == m_isEnemyView)
		{
			m_isEnemyView = true;

			m_myMapButton.gameObject.SetActive(true);
			m_enemyMapButton.gameObject.SetActive(false);

			if (false == m_isInitEnemyMap) 
			{
				PacketManager.Instance.gameClient.RequestGuildBattleDefenseInfo(m_myGuildBaseInfo.guildUUID, m_enemyGuildBaseInfo.guildUUID);	
			}
			else
			{
				CreateGuildWarMap(m_enemyGuildDefenseInfo);
				PacketManager.Instance.gameClient.RequestGuildBattleDefenseRoughInfo(m_enemyGuildBaseInfo.guildUUID);
			}
		}
	}

	/// <summary>
	/// Stores the display values first, then requests the unit team for the castle's deployed
	/// member from the guild of the current view.
	/// </summary>
	public void RequestCastleDetailInfo(Guid deployedMemberUUID, string castleUserName, int castleUserLevel, int castleUserTeamPower, bool isVisionOn, bool isAttackable, int castleIndex)
	{
		m_selectedCastleUserName = castleUserName;
		m_selectedCastleUserLevel = castleUserLevel;
		m_selectedCastleUserTeamPower = castleUserTeamPower;
		m_isSelectedCastleVisionOn = isVisionOn;
		m_isSelectedCastleTerritoryIndex = m_currentBattleMap.GetIncludedTerritoryIndex(castleIndex);

		if (0 > m_isSelectedCastleTerritoryIndex)
		{
			Debug.Log("영토를 찾을 수 없음");
			return;
		}

		//!< 공격 활성화 / 비활성화 처리는 적 길드 뷰일 경우에만 처리
		if (true == m_isEnemyView)
		{
			m_attackButton.gameObject.SetActive(isAttackable);
			// Shows how many of the two attacks are left. For example, a battleAttackCount of 1
			// shows "1". OnClickAttack blocks the attack at the same limit of 2.
			m_remainAttackCount.text = (2 - App.Instance.m_ownGuildMemberInfo.battleAttackCount).ToString();
			PacketManager.Instance.gameClient.RequestGuildBattleMemberUnitInfo(m_enemyGuildBaseInfo.guildUUID, deployedMemberUUID);
		}
		else
		{
			m_attackButton.gameObject.SetActive(false);
			PacketManager.Instance.gameClient.RequestGuildBattleMemberUnitInfo(m_myGuildBaseInfo.guildUUID, deployedMemberUUID);
		}
	}
 

	public void SuccessCastleDetailInfo(GuildBattleMemberDefenceTeamInfo defenceTeamInfo)
	{
		m_castleDetailInfoView.SetActive(true);
		m_level.text = m_selectedCastleUserLevel.ToString();
		m_name.text = m_selectedCastleUserName;
		m_teamPower.text = Util.GetNumberCommaString(m_selectedCastleUserTeamPower);

		//!< 유닛순으로 정렬
		defenceTeamInfo.unitTeamInfos.Sort(delegate(GuildBattleMemberDefenceTeamData cmp1, GuildBattleMemberDefenceTeamData cmp2)
		{
			int priorityValue1 = 100000;
			if (0 < cmp1.unitRefIndex)
			{
				priorityValue1 = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.unit_priority, cmp1.unitRefIndex);
			}

			int priorityValue2 = 100000;
			if (0 < cmp2.unitRefIndex)
			{
				priorityValue2 = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.unit_priority, cmp2.unitRefIndex);
			}

			return priorityValue1.CompareTo(priorityValue2);
		});

		// Clears every portrait slot first, so no unit from a previously viewed castle stays on
		// screen.
		int infoCount = m_unitList.Length;
		for (int i = 0; i < infoCount; i++)
		{
			m_unitList[i].Clear();
		}

		// Units are shown for the own guild, or for an enemy castle with vision on. Otherwise only
		// the blind overlay shows. The fill loop indexes m_unitList by team size, so a team must
		// not have more units than there are slots.
		if (false == m_isEnemyView || true == m_isSelectedCastleVisionOn)
		{
			m_blind.SetActive(false);

			infoCount = defenceTeamInfo.unitTeamInfos.Count;
			for (int i = 0; i < infoCount; i++)
			{
				// The level shown is computed from the unit's experience and rating by
				// CardData.CalculateLevel.
				m_unitList[i].Set((int)defenceTeamInfo.unitTeamInfos[i].unitRefIndex,
									CardData.CalculateLevel(defenceTeamInfo.unitTeamInfos[i].unitExp, (int)defenceTeamInfo.unitTeamInfos[i].unitRating),
									(int)defenceTeamInfo.unitTeamInfos[i].unitPromotion,
									(int)defenceTeamInfo.unitTeamInfos[i].unitRating,
									(int)defenceTeamInfo.unitTeamInfos[i].unitHealthPercent,
 									defenceTeamInfo.unitTeamInfos[i].isLeader);
			}
		}
		else if (true == m_isEnemyView)
		{
			m_blind.SetActive(true);
		}
	}

	public void OnClickCloseCastleDetailInfo()
	{
		m_castleDetailInfoView.SetActive(false);
	}

	public void OnClickAttack()
	{
		// At two attacks a popup is shown and nothing else happens. In the enemy view, the target
		// guild and territory are stored in App before the team-setting screen opens.
		if (2 == App.Instance.m_ownGuildMemberInfo.battleAttackCount)
		{
			PopupManager.Instance.InstSimpleMessagePopup("GuildWar_Cant_Attack", true);
			return;
		}

		if (true == m_isEnemyView)
		{
			App.Instance.m_enemyGuildUUID = m_enemyGuildBaseInfo.guildUUID;
			App.Instance.m_enemyTerritoryIndex = m_isSelectedCastleTerritoryIndex;
			sgs_PanelManager.ShowScreen("TeamSetting", "TeamSetting", true, false);
		}
	}
	
	public void OnClickHelpNotice()
	{
		m_helpNoticeView.SetActive(true);
	}

	public void OnClickCloseHelpNotice()
	{
		m_helpNoticeView.SetActive(false);
	}

	public void OnClickContribution()
	{
		sgs_PanelManager.ShowScreen("Guildwars_Contribution", "Guildwars_Contribution", true, false);
	}

	public void Update()
	{
		// Counts down using RealTime.deltaTime each frame and clamps at 0, which ends the
		// UpdateRemainTime loop.
		if (0 < m_remainSecValue)
		{
			m_remainSecValue -= RealTime.deltaTime;
			if (0 > m_remainSecValue)
			{
				m_remainSecValue = 0;
			}
		}
	}

	//!< 1분 마다 맵 상태 갱신
	private System.Collections.IEnumerator UpdateGuildWarMapState()
	{
		// Requests rough status at once and then every 60 seconds until OnHide stops it. Each
		// request targets the guild of the view shown at that moment.
		while (true)
		{ 
			RequestGuildWarMapState();

			yield return new UnityEngine.WaitForSeconds(60f);
		}
	}

	public void RequestGuildWarMapState()
	{
		if (m_isEnemyView)
		{
			PacketManager.Instance.gameClient.RequestGuildBattleDefenseRoughInfo(m_enemyGuildBaseInfo.guildUUID);
		}
		else
		{
			PacketManager.Instance.gameClient.RequestGuildBattleDefenseRoughInfo(m_myGuildBaseInfo.guildUUID);
		}
	}

	public void AlreadyEndGuildWar()
	{
		// Shows an OK dialog, and confirming it runs HideBattleMap, which returns to the lobby.
		Util.ShowOkDialog("GuildWar_Already_End", new EventDelegate.Callback(HideBattleMap), true);
	}

	void HideBattleMap()
	{
		StartCoroutine(ShowGuildWarLobby());
	}

	System.Collections.IEnumerator ShowGuildWarLobby()
	{
		// At the end of each frame this pops the current screen. When the name read before the pop
		// was "Guildwars_Territory", it first requests own-guild user info and then stops. Example
		// with Territory under the battle map: the first pass pops the battle map, and the next
		// pass sees Territory, sends the request and pops it too.
		var curScreen = sgs_PanelManager.GetCurrentScreen();
		var curScreenName = curScreen.m_screenName;
		while (true)
		{
			yield return new UnityEngine.WaitForEndOfFrame();

			if (curScreenName == "Guildwars_Territory")
			{
				//!< 길드 대전 진입 시 서버 가입 상태가 해제될 수 있으므로, 가입시켜주고 길드 정보를 불러와준다.
				PacketManager.Instance.gameClient.RequestGuildOwnUserInfo();

				sgs_PanelManager.ShowParentScreen();

				break;
			}
			else
			{
				sgs_PanelManager.ShowParentScreen();

				curScreen = sgs_PanelManager.GetCurrentScreen();
				curScreenName = curScreen.m_screenName;
			}
		}
	}

	private System.Collections.IEnumerator UpdateRemainTime()
	{
		// Every 0.1 seconds this formats the remaining time as hours, minutes and seconds, with
		// zero parts written as "00". Example: 3725.4 seconds shows "01 : 02 : 05". TimeSpan.Hours
		// excludes whole days. If the value is already 0, the loop is skipped and "00:00:00" is
		// shown at once.
		m_isAlreadyLoopTime = true;

		while (0 < m_remainSecValue)
		{
			yield return new UnityEngine.WaitForSeconds(0.1f);
			var time = TimeSpan.FromSeconds(m_remainSecValue);

			string timeText = null;
			if (0 < time.Hours)
			{
				timeText += time.Hours.ToString("00") + " : ";
			}
			else
			{
				timeText += " 00 : ";
			}

			if (0 < time.Minutes)
			{
				timeText += time.Minutes.ToString("00") + " : ";
			}
			else
			{
				timeText += "00 : ";
			}

			if (0 < time.Seconds)
			{
				timeText += time.Seconds.ToString("00");
			}
			else
			{
				timeText += "00";
			}

			m_battleRemainTime.text = timeText;
		}

		m_battleRemainTime.text = "00:00:00";
	}

	System.Collections.IEnumerator CheckAnimationEnd()
	{
		// Checks at the end of each frame and hides the animation object once the clip has stopped
		// playing.
		while (true)
		{
			yield return new UnityEngine.WaitForEndOfFrame();

			if (m_changeMapAni.isPlaying == false)
			{
				m_changeMapAni.gameObject.SetActive(false);
				break;
			}
		}
	}
}
