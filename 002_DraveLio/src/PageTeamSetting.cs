/*
 * Runs the pre-battle team screen. It shows up to four team slots, a list of owned units that can
 * be filtered and sorted, and a list of friends' mercenary units, and taps move units in and out
 * of the team held by a GameTeamManager. OnShow builds or fetches that manager for the current
 * team type, snapshots its members and calls UpdateTeamUnit, which redraws the slots, power and
 * leader info and builds the owned list once per visit. Each click handler changes the team, calls
 * UpdateTeamUnit, then flips the joined mark of the one matching list item. OnClickStart checks
 * and confirms before StartGame saves the team and waits for the server; OnHide restores the
 * snapshot unless OK or start committed the team.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class PageTeamSetting : UIBasePage
{
	/// <summary>
	/// Tells which list panel is showing; None exists only before the first SetUnitList call, so
	/// that call always counts as a switch.
	/// </summary>
	enum UnitListType
	{
		None = 0,
		OwnUnit,
		FriendMercenaryUnit,
	}

	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so Instance is null whenever no page object is alive.
	/// </summary>
	private static PageTeamSetting	m_this = null;
	public static PageTeamSetting	Instance { get { return m_this; } }

	/// <summary>
	/// Job filter of the owned list at its last build; OnShow sets it to SoulJob.MAX so the first
	/// UpdateUnitList of a visit can never match it and always rebuilds.
	/// </summary>
	private SoulJob					m_prevSoulJob;
	/// <summary>
	/// Sort option of the owned list at its last build; with m_prevSoulJob it lets UpdateUnitList
	/// skip a rebuild when neither changed, and SetUnitList sets it to TotalCount to force the next
	/// rebuild.
	/// </summary>
	private UNIT_ALIGNMENT_OPTION	m_prevAlignmentOption;
	/// <summary>
	/// Sort option of the mercenary list at its last build; SetUnitList and
	/// RefreshFriendMercenaryList set it to TotalCount so the next UpdateFriendMercenaryUnitList
	/// call cannot take its early return.
	/// </summary>
	private UNIT_ALIGNMENT_OPTION	m_prevMercenaryAlignmentOption;  // 친구 용병 정렬옵션 Enum value

	public SoulJob					PrevSoulType { get { return m_prevSoulJob; } }

	/// <summary>
	/// Stamina cost of the selected stage, filled only for story modes in OnShow; it stays 0
	/// elsewhere, so the stamina check in OnClickStart passes there.
	/// </summary>
	private int			m_requireStaminaValue			= 0;

	/// <summary>
	/// Becomes true once UpdateTeamUnit has built the owned list for the first time; the three unit
	/// click handlers ignore taps until then.
	/// </summary>
	private bool		m_isCompleteFirstSetData		= false;
	/// <summary>
	/// True once OK or start has committed the team; while it is false, OnHide rolls the team back
	/// to m_prevTeamUUIDList.
	/// </summary>
	private bool		m_isSettingTeam					= false;
	/// <summary>
	/// Set by OnClickStart when a story team holds a cursed unit; it adds a confirmation before
	/// StartGame instead of refusing the start.
	/// </summary>
	private bool		m_isIncludeCursedUnit			= false;
	/// <summary>
	/// Entrance restriction bitmask read in OnShow for UNITY_STONE and INFINITE_TOWER; 0 or less
	/// means no restriction and makes IsImpossibleSettingUnit return false for every unit.
	/// </summary>
	private int			m_stageEntranceLimitCondition	= 0;

	/// <summary>
	/// Property recommended by the selected weekly stage; it is assigned only in WEEK mode and
	/// compared only in WEEK mode.
	/// </summary>
	private SoulProperty							m_recommendProperty;
	
	/// <summary>
	/// Team snapshot taken in OnShow and by BackupTeamUnits; OnHide writes it back into the team
	/// manager when the team was not committed.
	/// </summary>
	private	List<KeyValuePair<System.Guid, bool>>	m_prevTeamUUIDList	= null;
	private GameTeamManager							m_teamManager		= null;
	public	GameTeamManager							TeamUnits { get { return m_teamManager; } }

	/// <summary>
	/// Hero data of the current leader, refreshed by UpdateTeamUnit and handed to the awaken
	/// explain page; it may be null when GetHeroInfo finds no hero for the leader.
	/// </summary>
	private HeroData				m_curLeaderHeroData = null;
	/// <summary>
	/// Base ID of the current leader; 0 means the team has no leader, which hides the leader
	/// bonuses and blocks the awaken info popup.
	/// </summary>
	private int						m_leaderBaseID		= 0;

	/// <summary>
	/// True for every mode not named in OnShow's switch; it picks which power panel SetTeamPower
	/// shows and whether the recommended power comparison runs.
	/// </summary>
	private bool					m_isPvpGameMode		= false;

	public GameObject				m_unitListGridPanel					= null;
	public GameObject				m_friendMercenaryUnitListGridPanel	= null;
	public GridManager				m_teamUnitGridManager				= null;

	/// <summary>
	/// Set true on every OnShow; only OpenStamina clears it, just before opening the shop.
	/// </summary>
	public bool						m_isBlockOpenShop					= false;

	public UIButton					m_startButton						= null;
	public UIButton					m_okButton							= null;
	public GameObject				m_emptyText							= null;

	public GameObject				m_nonPvpPowerObject					= null;
	public UILabel					m_teamPower							= null;
	public UILabel					m_recommendTeamPower				= null;

	public GameObject				m_pvpPowerObject					= null;
	public UILabel					m_pvpTeamPower						= null;

	public UILabel					m_leaderEffectPower					= null;
	public UILabel                  m_leaderEffectMana					= null;

	public GameObject				m_heroAwakenInfo					= null;
	public UISprite[]				m_heroAwakenSlots					= null;

	public UIToggle					m_alignOptionButton					= null;
	public UIWidget					m_alignOptionMenu					= null;
	public UILabel					m_alignOptionName					= null;

	public GameObject				m_changeTeamMode					= null;
	public UILabel					m_currentTeamIndex					= null;

	public UnityEngine.GameObject	m_friendGridArea					= null;
	public UILabel					m_friendshipPoint					= null;

	public UIGrid					m_gridTabButtons					= null;

	private UnitListType			m_unitListType						= UnitListType.None;	//< 초기화 안함.

	/// <summary>
	/// Registers the singleton and opens an input blocking popup; DestroyInputBlock removes it, and
	/// OnShow registers that method as the team grid's reposition callback.
	/// </summary>
	void Awake()
	{
		m_this = this;
		m_prevAlignmentOption			= UNIT_ALIGNMENT_OPTION.Level;						//< UI용 라벨 초기화 되므로 강제로 초기화
		m_prevMercenaryAlignmentOption	= UNIT_ALIGNMENT_OPTION.Level;
		// Starting from None means the first SetUnitList call always switches panels and resets
		// the cached sort option of the owned list.
		m_unitListType					= UnitListType.None;

		// 최초 로딩시 방지용
		PopupManager.Instance.InstInputBlockPopup(true, false);
	}

	void OnDestroy()
	{
		m_this = null;
	}

	/// <summary>
	/// Resets page state for the current mode and team type, then loads and draws the team. The
	/// order matters: m_prevSoulJob and m_isCompleteFirstSetData must be reset before
	/// UpdateTeamUnit, which builds the owned list only while that flag is false, and the snapshot
	/// must be taken before any edit.
	/// </summary>
	public override void OnShow()
	{
		base.OnShow();

		m_isBlockOpenShop = true;

		// includeInactive is true because either list panel may be hidden at this point, and the
		// first grid found is the one cleared.
		GridManager unitListGridManager = m_unitListGridPanel.GetComponentsInChildren<GridManager>(true)[0];
		if(unitListGridManager == null)
		{
			Debug.LogError("gridManager가 null입니다");
			return;
		}

		// Clearing both lists drops items left from the previous visit; the owned list is rebuilt
		// through UpdateTeamUnit and the mercenary list only when its tab is opened.
		unitListGridManager.Clear(false);

		// 친구 용병 리스트 초기화
		unitListGridManager = m_friendMercenaryUnitListGridPanel.GetComponentsInChildren<GridManager>(true)[0];
		if(unitListGridManager == null)
		{
			Debug.LogError("[PageTeamSetting-OnShow] 친구 용병 GridManager가 null입니다.");
			return;
		}

		unitListGridManager.Clear(false);

		m_teamUnitGridManager.Clear(false);
		// Registering DestroyInputBlock here ties removal of the Awake input block to the team
		// grid's reposition.
		m_teamUnitGridManager.SetOnReposition(DestroyInputBlock);

		// The three *_End team types edit a defensive team from its own page: they show OK instead
		// of start, OnClickOk sends them to the server, and OnHide maps them back to their base
		// team types.
		bool isComplete						= App.Instance.m_currentTeamType != GameTeamType.PVP_Revenge_End &&
												App.Instance.m_currentTeamType != GameTeamType.Arena_Defensive_End &&
												App.Instance.m_currentTeamType != GameTeamType.Guild_War_Defensive_End;
		m_startButton.gameObject.SetActive(isComplete);
		m_okButton.gameObject.SetActive(!isComplete);

		m_isCompleteFirstSetData = false;
		m_isSettingTeam = false;

		// MAX never equals a requested filter, so the first UpdateUnitList call of this visit
		// cannot take its early return.
		m_prevSoulJob					= SoulJob.MAX;
		m_requireStaminaValue			= 0;

		m_nonPvpPowerObject.gameObject.SetActive(true);
		m_pvpPowerObject.gameObject.SetActive(false);
		// Assumes a non-PvP mode; the default branch of the switch below turns it on for every
		// mode the switch does not name.
		m_isPvpGameMode					= false;
		
		m_recommendTeamPower.text		= Util.GetNumberCommaString(App.Instance.m_currentRecommendTeamPower);

		switch (App.Instance.GameMode)
		{
		case GAME_MODE.STORY_EP1:
		case GAME_MODE.HERO_STORY:

			// Story modes scan the stage result rows in table order and take the stamina cost from
			// the first row whose stage condition matches; if no row matches, the cost stays 0.
			DF.TABLE stageResultTable = Util.GetStageResultTable(App.Instance.GameMode);

			List<object> stageResultInfo = DB.GetTable(stageResultTable).Values.ToList<object>();
			int infoCount = stageResultInfo.Count;

			for (int i = 0; i < infoCount; ++i)
			{
				List<object> stageInfo = stageResultInfo[i] as List<object>;

				bool isUnlockStage = Util.IsMatchStageCondition(stageInfo);
				if (isUnlockStage)
				{
					m_requireStaminaValue = DB.GetDecryptionValue<int>(stageInfo[7]); // 스태미너 소모량
					break;
				}
			}

			break;

		case GAME_MODE.BOSS_RAID:
			break;

		case GAME_MODE.WEEK:		// 일주간 던전
			{
				DF.TABLE weekNameTable = Util.GetStageNameTable(App.Instance.GameMode);
				// The selected weekly stage's recommended property string becomes a SoulProperty,
				// later used to mark recommended units in the slots and in both lists.
				string property = HelperExtensions.TableExtensions.GetString(weekNameTable, DF.DB_stage_columns_name.recommend_property, PageMapSpecialWeek.Instance.m_selectedResultID, false);
				m_recommendProperty = Util.GetEnumType<SoulProperty>(property);
			}
			break;

		case GAME_MODE.EXPLORER:
			break;

		case GAME_MODE.UNITY_STONE:
			{
                DF.TABLE special_TempTable = Util.GetStageResultTable(App.Instance.GameMode);
                // The selected unity stone stage's limiting condition string is converted into the
                // bitmask that IsImpossibleSettingUnit tests.
                m_stageEntranceLimitCondition = Util.GetLimitCondition(HelperExtensions.TableExtensions.GetString(special_TempTable, DF.DB_stage_columns_result.limiting_condition,
                                                                PageMapSpecialUnityStone.Instance.m_selectedResultID, false));
			}
			break;

		case GAME_MODE.INFINITE_TOWER:
			{
				// The infinite tower takes its mask straight from the selected floor, so the same
				// test applies to the team and both lists.
				m_stageEntranceLimitCondition = PageInfiniteTower.Instance.SelectedFloorEntranceLimitCondition;
			}
			break;

		default:
			// Every other mode, including PVP, ARENA, GUILDWAR and FRIEND_BATTLE, shows the PvP
			// power panel and skips the recommended power check.
			m_isPvpGameMode = true;
			break;
		}

		// 새롭게 생성되는 팀들을 체크 안하기 위함
		if (App.Instance.m_currentTeamType != GameTeamType.Arena_Defensive_End && 
			App.Instance.m_currentTeamType != GameTeamType.PVP_Revenge_End &&
			App.Instance.m_currentTeamType != GameTeamType.Guild_War_Defensive_End)
		{
			// Normal team types get a fresh manager built from the saved team data, while the
			// *_End types reuse the team App already holds.
			List<KeyValuePair<string, bool> >		gameTeamSaveDataList = null;
			// Hero story seeds the team with only the selected hero card, paired with true,
			// instead of the saved team; with no selected card the list stays null.
			if (App.Instance.GameMode == GAME_MODE.HERO_STORY)
			{
				CardData	heroStoryCardData	= App.Instance.GetSelectedHeroCardData();

				if (heroStoryCardData != null)
				{
					gameTeamSaveDataList = new List<KeyValuePair<string, bool> >();
					gameTeamSaveDataList.Add(new KeyValuePair<string, bool>(heroStoryCardData.UUID, true));
				}
			}
			else
			{
				gameTeamSaveDataList = PrivateDBManager.Instance.GetGameTeamDataList(App.Instance.m_currentTeamType);
			}

			m_teamManager	= new GameTeamManager(App.Instance.m_currentTeamType, gameTeamSaveDataList);
		}
		else
		{
			m_teamManager	= App.Instance.GetCurrentTeam();
		}

		// A missing team stops OnShow before the snapshot and before any drawing, so
		// m_prevTeamUUIDList keeps the value from an earlier visit.
		if (m_teamManager == null)
		{
			Debug.Log("팀의 정보가 없습니다 : CurGameTeamType : " + App.Instance.m_currentTeamType.ToString());
			return;
		}

		// Taken before any edit so OnHide can roll the team back to this state.
		m_prevTeamUUIDList = m_teamManager.GetAllMemberSaveDataList();

		UpdateTeamUnit();

		// During the in-stage tutorial, the tutorial page is advanced according to how many units
		// the loaded team holds; only one or two units trigger a step.
		if (App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.InStage)
		{
			PageTutorialStageTeamSetting page_setteam = Util.GetPanelComponent<PageTutorialStageTeamSetting>("UX07_Start(TeamSetting)");
	
			if (page_setteam != null)
			{
				int seqIndediplayunitCount = m_teamManager.GetDeployedUnitCount();
	
				if (seqIndediplayunitCount == 1)
				{
					page_setteam.OnClickSetTeamSeqZero();
				}
				else if (seqIndediplayunitCount == 2)
				{
					page_setteam.OnClickSetTeamSetTwo();
				}
			}
		}
	} // OnShow ()

	public override void OnHide()
	{
		base.OnHide();

		// When neither OK nor start committed the team, the snapshot from OnShow or
		// BackupTeamUnits is written back, discarding this visit's edits.
		if (!m_isSettingTeam)
		{
			m_teamManager.SetTeamUnitList(App.Instance.m_currentTeamType, m_prevTeamUUIDList);

			if (App.Instance.m_currentTeamType == GameTeamType.PVP_Defensive)
			{
				PagePvp.Instance.DeactiveAllAni();
			}
		}

		// Mapping the *_End types back lets pages shown afterwards see the base defensive team
		// type again.
		if (App.Instance.m_currentTeamType ==  GameTeamType.PVP_Revenge_End)
		{
			App.Instance.m_currentTeamType  = GameTeamType.PVP_Defensive;
		}
		else if (App.Instance.m_currentTeamType == GameTeamType.Arena_Defensive_End)
		{
			App.Instance.m_currentTeamType =  GameTeamType.Arena_Defensive;
		}
		else if (App.Instance.m_currentTeamType == GameTeamType.Guild_War_Defensive_End)
		{
			App.Instance.m_currentTeamType =  GameTeamType.Guild_Defensive;
		}

		// Only one page is refreshed: the PvP page when it exists, otherwise the arena page.
		if (PagePvp.Instance != null)
		{
			PagePvp.Instance.UpdatePvpUnits();
		}
		else if (PageArena.Instance != null)
		{
			PageArena.Instance.UpdateDefensiveTeamUnit();		// 아레나 방어팀 갱신
		}
	} // OnHide ()

	/// <summary>
	/// An open unit explain popup is closed first, so escape closes only the popup and leaves the
	/// page open.
	/// </summary>
	public override void OnEscape()
	{
		if(PopupManager.Instance.IsIncetancedTeamSettingUnitExplainPopup() == true)
		{
			PopupManager.Instance.DestroyTeamSettingUnitExplainPopup();
			return;
		}

		base.OnEscape();
	} // OnEscape ()

	public void DestroyInputBlock()
	{
		PopupManager.Instance.DestroyInputBlockPopup(false);
	} // DestroyInputBlock ()

	/// <summary>
	/// Shows the given power in the panel for the mode. Outside PvP it also stores in App whether
	/// the power reaches the recommended value, which OnClickStart reads, and colors the label.
	/// Example: recommended 12000 and power 11500 give an orange label and m_isEnoughTeamPower
	/// false; power 12000 gives green and true.
	/// </summary>
	public void SetTeamPower(int power)
	{
		////////////////////////////////////////
		// 실제 PVP 게임 모드인지 확인한다.
		m_nonPvpPowerObject.gameObject.SetActive(!m_isPvpGameMode);
		m_pvpPowerObject.gameObject.SetActive(m_isPvpGameMode);
		////////////////////////////////////////

		if (m_isPvpGameMode)
		{
			m_pvpTeamPower.text = Util.GetNumberCommaString(power);
		}
		else
		{
			m_teamPower.text = Util.GetNumberCommaString(power);

			bool isEnough = (power >= App.Instance.m_currentRecommendTeamPower);
			App.Instance.m_isEnoughTeamPower = isEnough;

			if (isEnough)
			{
				m_teamPower.color = UnityEngine.Color.green;
			}
			else
			{
				m_teamPower.color = new UnityEngine.Color(1.0f, 0.5f, 0.1f);
			}
		}
	} // SetTeamPower ()

	/// <summary>
	/// Redraws everything derived from the team: team index label, slot items, the first owned list
	/// build, power and leader info. Every team change calls it before updating the tapped item's
	/// joined mark.
	/// </summary>
	public void UpdateTeamUnit()
	{
		////////////////////////////////////////
		/// 챕터 패널에서 진입한 경우의 팀 번호 설정
		if (App.Instance.GameMode == GAME_MODE.STORY_EP1 || App.Instance.GameMode == GAME_MODE.EXPLORER)
		{
			m_changeTeamMode.SetActive(true);
			// Story and explorer cycle through three teams, so the label shows the team type value
			// plus one; a value of 0 displays "1 / 3".
			m_currentTeamIndex.text = ((int)(App.Instance.m_currentTeamType) + 1).ToString() + " / " + 3;
		}
		else
		{
			m_changeTeamMode.SetActive(false);
		}

		m_alignOptionName.text = Util.GetAlignmentOptionName(m_prevAlignmentOption);

		m_teamUnitGridManager.Clear(false);

		// Grid key for the next filled slot; the post-increment makes keys start at 0 while item
		// names start at 1.
		int slotNo5 = 0;			// MATH: index값에 +1 한 값을 저장한다.

		// Slots are walked from 3 down to 0 and empty slots add no item, so the items are packed.
		// Example: only slots 3 and 1 filled gives keys 0 and 1, named with 1 and 2.
		for (int i = 3; i >= 0; i--)
		{
			GameTeamManager.TeamUnit	teamUnit = m_teamManager.GetUnit(i);

			if (teamUnit != null)
			{
                bool isImpossibleSettingUnit = false;
                bool isRecommendUnit = false;

				if (App.Instance.GameMode == GAME_MODE.STORY_EP1)
				{
					// Story slots are marked when the entrance mask forbids the unit; in WEEK they
					// are marked when the unit's table property equals the recommended one.
					isImpossibleSettingUnit = IsImpossibleSettingUnit(teamUnit.CardData.BaseID, teamUnit.CardData.IsPhysicalAttackType());
				}
                else if (App.Instance.GameMode == GAME_MODE.WEEK)
                {
                    int property = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.property, teamUnit.CardData.BaseID);
                    isRecommendUnit = m_recommendProperty == (SoulProperty)property;
                }

                GameObject item				= m_teamUnitGridManager.Add(slotNo5++);
				ItemTeamUnit itemTeamUnit	= item.GetComponent<ItemTeamUnit>();
				itemTeamUnit.Set(this,
								 teamUnit.CardData,
								 teamUnit.IsLeader,
								 teamUnit.IsFriendMercenary,
								 isImpossibleSettingUnit,
                                 isRecommendUnit);

				item.name					= Util.GetGridItemName("team_unit_item", slotNo5);
			}
		}

		m_teamUnitGridManager.Reposition();

		////////////////////////////////////////
		/// 첫 로드시에 상단 그리드 리스트와 아래 그리드 정렬을 초기화 시킴
		if (!m_isCompleteFirstSetData)
		{
			// The owned list is built here once per visit with all jobs and the remembered sort
			// option; later builds come from tab and sort clicks.
			UpdateUnitList(SoulJob.TOTAL, m_prevAlignmentOption);
			m_isCompleteFirstSetData = true;
		}
		SetTeamPower(m_teamManager.GetTeamPower());

		m_leaderBaseID = m_teamManager.GetLeaderBaseID();

		// Base ID 0 means the team has no leader, so the bonus labels and awaken info are hidden.
		if(m_leaderBaseID == 0)
		{
			m_leaderEffectPower.gameObject.SetActive(false);
			m_leaderEffectMana.gameObject.SetActive(false);

			m_heroAwakenInfo.SetActive(false);
		}
		else
		{
			// Each leader bonus label shows the table value for the leader and is hidden when that
			// value is 0 or less.
			int leaderPower = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.power, m_leaderBaseID);
			m_leaderEffectPower.gameObject.SetActive(leaderPower > 0);
			m_leaderEffectPower.text = leaderPower.ToString();

			int leaderMana = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.mana, m_leaderBaseID);
			m_leaderEffectMana.gameObject.SetActive(leaderMana > 0);
			m_leaderEffectMana.text = leaderMana.ToString();

			m_curLeaderHeroData = App.Instance.GetHeroInfo(m_leaderBaseID);

			if (m_curLeaderHeroData != null)
			{
				m_heroAwakenInfo.SetActive(true);

				// Five awaken slots read hero table columns chosen by name, buff_id1 to buff_id5
				// and buff_val_1 to buff_val_5; a slot hides when no buff text comes back,
				// otherwise its sprite shows filled or blank by slot status. Example: index 2 with
				// status false uses "Awakening3_blank".
				for (int slotIndex = 0; slotIndex < 5; slotIndex++)
				{
					string	value = Util.GetHeroBuffText(m_curLeaderHeroData.HeroBaseID,
															 Util.GetEnumType<DF.DB_hero>("buff_id" + (slotIndex + 1), false),
															 Util.GetEnumType<DF.DB_hero>("buff_val_" + (slotIndex + 1), false));
					if (value != null)
					{
						m_heroAwakenSlots[slotIndex].gameObject.SetActive(true);

						string	slotStateName	= (m_curLeaderHeroData.GetSlotStatus(slotIndex) == true ? "Awakening" + (slotIndex + 1) : "Awakening" + (slotIndex + 1) + "_blank");
						m_heroAwakenSlots[slotIndex].spriteName = slotStateName;
					}
					else
					{
						m_heroAwakenSlots[slotIndex].gameObject.SetActive(false);
					}
				}
			}
			else
			{
				m_heroAwakenInfo.SetActive(false);
			}
		}
	} // UpdateTeamUnit ()

	/// <summary>
	/// Rebuilds the owned list for a job filter and sort option. It switches to the owned panel,
	/// returns early with only a label refresh when both values match the last build, then filters,
	/// sorts and fills the grid. Switching from the mercenary list resets m_prevAlignmentOption
	/// inside SetUnitList, so the early return cannot fire right after a switch; callers pass
	/// m_prevAlignmentOption before that reset happens.
	/// </summary>
	public void UpdateUnitList(SoulJob job, UNIT_ALIGNMENT_OPTION alignOption)
	{
		SetUnitList(UnitListType.OwnUnit);
		
		if (m_prevSoulJob == job && m_prevAlignmentOption == alignOption)
		{
			m_alignOptionName.text = Util.GetAlignmentOptionName(m_prevAlignmentOption);
			return;
		}

		m_alignOptionName.text = Util.GetAlignmentOptionName(alignOption);

		m_prevSoulJob = job;
		m_prevAlignmentOption = alignOption;

		// Without includeInactive, only an active grid is found; SetUnitList above has already
		// activated this panel.
		GridManager unitListGridManager = m_unitListGridPanel.GetComponentInChildren<GridManager>();
		if(unitListGridManager == null)
		{
			Debug.LogError("gridManager가 null입니다");
			return;
		}

		unitListGridManager.Clear(false);

		List<CardData> allUnit = App.Instance.m_gameUnitList.Values.ToList();

		// Table job values are one higher than SoulJob values, so a unit whose job column is 3
		// passes the filter for the SoulJob with value 2; the SUPPORT tab also accepts units whose
		// job maps to SUPPORT2.
		if (job != SoulJob.TOTAL)
		{
			allUnit = allUnit.FindAll(data => (int)job == DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.job, data.BaseID) - 1 || (job == SoulJob.SUPPORT &&
				DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.job, data.BaseID) - 1 == (int)SoulJob.SUPPORT2));
		}

		// Sorts descending by the chosen stat, then ascending by base ID, then ascending by
		// property. Each CompareTo here yields -1, 0 or 1, so the weights 100 and 10 keep each
		// lower key from outweighing a higher one, and the sign is flipped on return. Example:
		// levels 30 and 25 give rv 1 and finalRV at least 89, so the level 30 unit comes first;
		// equal levels with base IDs 1001 and 1005 give 10 plus the property term, so 1001 comes
		// first. An option with no case leaves rv at 0.
		allUnit.Sort((CardData cmp1, CardData cmp2) =>
		{
			int cmp1Property = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.property, cmp1.BaseID);
			int cmp2Property = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.property, cmp2.BaseID);

			int rv = 0;

			switch(alignOption)
			{
				case UNIT_ALIGNMENT_OPTION.Level:
					rv = cmp1.Level.CompareTo(cmp2.Level);
					break;

				case UNIT_ALIGNMENT_OPTION.Rating:
					rv = cmp1.EvolutionRating.CompareTo(cmp2.EvolutionRating);
					break;

				case UNIT_ALIGNMENT_OPTION.PhysicalAttack:
					// A unit of the other attack type counts as 0, so in this sort every magical
					// unit falls behind any physical unit with positive attack.
					float cmp1PhysicalAttack = cmp1.IsPhysicalAttackType() ? cmp1.GetTotalStat(CardData.Status.Attack) : 0.0f;
					float cmp2PhysicalAttack = cmp2.IsPhysicalAttackType() ? cmp2.GetTotalStat(CardData.Status.Attack) : 0.0f;
					rv = cmp1PhysicalAttack.CompareTo(cmp2PhysicalAttack);
					break;

				case UNIT_ALIGNMENT_OPTION.MagicalAttack:
					float cmp1MagicalAttack = !cmp1.IsPhysicalAttackType() ? cmp1.GetTotalStat(CardData.Status.Attack) : 0.0f;
					float cmp2MagicalAttack = !cmp2.IsPhysicalAttackType() ? cmp2.GetTotalStat(CardData.Status.Attack) : 0.0f;
					rv = cmp1MagicalAttack.CompareTo(cmp2MagicalAttack);
					break;

				case UNIT_ALIGNMENT_OPTION.PhysicalDefence:
					rv = cmp1.GetTotalStat(CardData.Status.PhysicalDefence).CompareTo(cmp2.GetTotalStat(CardData.Status.PhysicalDefence));
					break;

				case UNIT_ALIGNMENT_OPTION.MagicalDefence:
					rv = cmp1.GetTotalStat(CardData.Status.MagicalDefence).CompareTo(cmp2.GetTotalStat(CardData.Status.MagicalDefence));
					break;

				case UNIT_ALIGNMENT_OPTION.Health:
					rv = cmp1.GetTotalStat(CardData.Status.MaxHealth).CompareTo(cmp2.GetTotalStat(CardData.Status.MaxHealth));
					break;

				case UNIT_ALIGNMENT_OPTION.UnitPower:
					rv = cmp1.GetUnitPower().CompareTo(cmp2.GetUnitPower());
					break;
			}

			int finalRV = (100*rv) + (10 * cmp2.BaseID.CompareTo(cmp1.BaseID)) + cmp2Property.CompareTo(cmp1Property);

			if (0 < finalRV)
			{
				return -1;
			}
			else if (finalRV < 0)
			{
				return 1;
			}
			else
			{
				return 0;
			}
		});

		int index = 0;
		int maxCount = allUnit.Count;

		m_emptyText.SetActive(maxCount == 0);

		for(int i = 0; i < maxCount; ++i)
		{
			CardData cd = allUnit[i];

            // 아레나 또는 길드 방어팀 설정시에는 용병 리스트는 보여주지 말라고함.
            if (App.Instance.GameMode.Equals(GAME_MODE.ARENA) &&
                App.Instance.m_currentTeamType.Equals(GameTeamType.Arena_Defensive_End))
            {
                if (App.Instance.IsRegisteredMercenaryUnit(cd.UUID) == true)
                {
                    continue;
                }
            }

            // 길드 방어팀 설정시에는 용병 리스트는 보여주지 말라고함.
            if (App.Instance.GameMode.Equals(GAME_MODE.GUILDWAR) &&
                App.Instance.m_currentTeamType.Equals(GameTeamType.Guild_War_Defensive_End))
            {
                if (App.Instance.IsRegisteredMercenaryUnit(cd.UUID) == true)
                {
                    continue;
                }
            }

            bool			isImpossibleSettingUnit		= false;				// 던전에서의 사용여부(금지여부 : 설정 불가능 여부)
			bool			isEntranceLimitedUnit		= false;
			bool			isRecommended				= false;
            
            // WEEK marks units of the recommended property. UNITY_STONE marks units the entrance
            // mask forbids as impossible, and INFINITE_TOWER uses the same test but passes it as
            // the separate entrance-limited flag.
            switch(App.Instance.GameMode)
            {
                case GAME_MODE.WEEK:
                {
                    int	property	= HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.property, cd.BaseID);
                    isRecommended	= m_recommendProperty == (SoulProperty)property;
                }
                break;

				case GAME_MODE.UNITY_STONE:
					isImpossibleSettingUnit	= IsImpossibleSettingUnit(cd.BaseID, cd.IsPhysicalAttackType());
					break;

				case GAME_MODE.INFINITE_TOWER:
					isEntranceLimitedUnit	= IsImpossibleSettingUnit(cd.BaseID, cd.IsPhysicalAttackType());
					break;
            }

			// In guild war defensive setup, units already in the guild defensive team get this
			// flag; OnClickUnitListItem refuses them as well.
			bool			isGuildLeader	= App.Instance.m_currentTeamType == GameTeamType.Guild_Defensive &&
												App.Instance.GameMode == GAME_MODE.GUILDWAR && App.Instance.IsGuildDefensiveTeamUnit(cd.UUID);

			GameObject		item			= unitListGridManager.Add(index++);
			ItemUnitSetting	itemUnitSetting	= item.GetComponent<ItemUnitSetting>();
			itemUnitSetting.Set(this, cd, m_teamManager.IsDeployedUnit(cd.UUID), isGuildLeader, isImpossibleSettingUnit, isRecommended, isEntranceLimitedUnit);

			item.name						= Util.GetGridItemName("unit_setting_item", index);
		}

		unitListGridManager.Reposition();

		// The panel's scroll view is reset after each rebuild so the new list is not left at the
		// old scroll offset.
		UIScrollView scrollView = m_unitListGridPanel.GetComponent<UIScrollView>();
		if (scrollView != null)
		{
			scrollView.ResetPosition();
		}
	} // UpdateUnitList ()

	// 친구 용병 리스트 업데이트
	public void UpdateFriendMercenaryUnitList(UNIT_ALIGNMENT_OPTION alignOption)
	{
		// Builds the mercenary list like UpdateUnitList, but cached on the sort option alone.
		// Friends without a registered mercenary sort first and are then skipped, so only
		// registered mercenaries are listed.
		SetUnitList(UnitListType.FriendMercenaryUnit);

		if (m_prevMercenaryAlignmentOption == alignOption)
		{
			m_alignOptionName.text = Util.GetAlignmentOptionName(m_prevMercenaryAlignmentOption);
			return;
		}

		m_alignOptionName.text = Util.GetAlignmentOptionName(alignOption);

		m_prevMercenaryAlignmentOption = alignOption;

		// The panel was activated by SetUnitList just above, so the search without includeInactive
		// still finds its grid.
		GridManager unitListGridManager = m_friendMercenaryUnitListGridPanel.GetComponentInChildren<GridManager>();
		if (unitListGridManager == null)
		{
			Debug.LogError("[PageTeamSetting-UpdateFriendMercenaryUnitList] Friend Mercenary Unit List의 GridManager가 null입니다.");
			return;
		}

		unitListGridManager.Clear(false);

		int index = 0;
		int friendMercenaryCount = App.Instance.m_friendSystem.GameFriendCount;

		GameObject				item				= null;
		ItemFriendMercenaryUnitSetting	itemFriendMercenaryUnitSetting	= null;
		List<GameFriendData>	sortingFriendDataList = new List<GameFriendData>();
		sortingFriendDataList = App.Instance.m_friendSystem.GameFriends.Values.ToList();

		// 정렬 : 등록된 유저, 미등록 유저
		sortingFriendDataList.Sort((GameFriendData gameFriendData1, GameFriendData gameFriendData2) =>
		{
			////////////////////////////////////////
			// 유저 등록 여부로 비교
			if (gameFriendData1.HasRegistedMercenary == false && gameFriendData2.HasRegistedMercenary == false)
			{
				// 동일한 조건
				return 0;
			}
			else if (gameFriendData1.HasRegistedMercenary == false)
			{
				// Friends without a registered mercenary sort ahead of all others and compare
				// equal to each other; MercenaryUnit is read only after both friends are known to
				// have one.
				return -1;
			}
			else if (gameFriendData2.HasRegistedMercenary == false)
			{
				return 1;
			}
			////////////////////////////////////////

			int cmp1Property = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.property, gameFriendData1.MercenaryUnit.BaseID);
			int cmp2Property = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.property, gameFriendData2.MercenaryUnit.BaseID);
			int rv = 0;

			switch (alignOption)
			{
				case UNIT_ALIGNMENT_OPTION.Level:
				{
					rv = gameFriendData1.MercenaryUnit.Level.CompareTo(gameFriendData2.MercenaryUnit.Level);
				}
				break;

				case UNIT_ALIGNMENT_OPTION.Rating:
				{
					rv = gameFriendData1.MercenaryUnit.EvolutionRating.CompareTo(gameFriendData2.MercenaryUnit.EvolutionRating);
				}
				break;

				case UNIT_ALIGNMENT_OPTION.PhysicalAttack:
				{
					float cmp1PhysicalAttack = gameFriendData1.MercenaryUnit.IsPhysicalAttackType() ? gameFriendData1.MercenaryUnit.GetTotalStat(CardData.Status.Attack) : 0.0f;
					float cmp2PhysicalAttack = gameFriendData2.MercenaryUnit.IsPhysicalAttackType() ? gameFriendData2.MercenaryUnit.GetTotalStat(CardData.Status.Attack) : 0.0f;
					rv = cmp1PhysicalAttack.CompareTo(cmp2PhysicalAttack);
				}
				break;

				case UNIT_ALIGNMENT_OPTION.MagicalAttack:
				{
					float cmp1MagicalAttack = !gameFriendData1.MercenaryUnit.IsPhysicalAttackType() ? gameFriendData1.MercenaryUnit.GetTotalStat(CardData.Status.Attack) : 0.0f;
					float cmp2MagicalAttack = !gameFriendData2.MercenaryUnit.IsPhysicalAttackType() ? gameFriendData2.MercenaryUnit.GetTotalStat(CardData.Status.Attack) : 0.0f;
					rv = cmp1MagicalAttack.CompareTo(cmp2MagicalAttack);
				}
				break;

				case UNIT_ALIGNMENT_OPTION.PhysicalDefence:
				{
					rv = gameFriendData1.MercenaryUnit.GetTotalStat(CardData.Status.PhysicalDefence).CompareTo(gameFriendData2.MercenaryUnit.GetTotalStat(CardData.Status.PhysicalDefence));
				}
				break;

				case UNIT_ALIGNMENT_OPTION.MagicalDefence:
				{
					rv = gameFriendData1.MercenaryUnit.GetTotalStat(CardData.Status.MagicalDefence).CompareTo(gameFriendData2.MercenaryUnit.GetTotalStat(CardData.Status.MagicalDefence));
				}
				break;

				case UNIT_ALIGNMENT_OPTION.Health:
				{
					rv = gameFriendData1.MercenaryUnit.GetTotalStat(CardData.Status.MaxHealth).CompareTo(gameFriendData2.MercenaryUnit.GetTotalStat(CardData.Status.MaxHealth));
				}
				break;

				case UNIT_ALIGNMENT_OPTION.UnitPower:
				{
					rv = gameFriendData1.MercenaryUnit.GetUnitPower().CompareTo(gameFriendData2.MercenaryUnit.GetUnitPower());
				}
				break;
			}

			// Same weighting and order as the owned list: stat descending, then base ID ascending,
			// then property ascending.
			int finalRV = (100 * rv) + (10 * gameFriendData2.MercenaryUnit.BaseID.CompareTo(gameFriendData1.MercenaryUnit.BaseID)) + cmp2Property.CompareTo(cmp1Property);

			if (0 < finalRV)
			{
				return -1;
			}
			else if (finalRV < 0)
			{
				return 1;
			}
			else
			{
				return 0;
			}
		});

		// Walks GameFriendCount entries of the sorted list; index counts only listed items, so
		// grid keys stay contiguous.
		for (int i = 0; i < friendMercenaryCount; i++)
		{
			// 용병이 등록되어 있지 않은 친구는 리스팅 하지 않는다.
			if (sortingFriendDataList[i].HasRegistedMercenary == false)
			{
				continue;
			}

			int						mercenaryUnitBaseID				= sortingFriendDataList[i].MercenaryUnit.BaseID;
			bool					isPhysicalAttackType			= sortingFriendDataList[i].MercenaryUnit.IsPhysicalAttackType();
			bool					isImpossibleSettingUnit			= false;			// 던전에서의 사용여부(금지여부 : 설정 불가능 여부)
			bool					isEntranceLimitedUnit			= false;
			bool					isRecommended					= false;
		
			switch (App.Instance.GameMode)
			{
				case GAME_MODE.WEEK:
				{
					int	property			= HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.property, mercenaryUnitBaseID);
					isRecommended			= m_recommendProperty == (SoulProperty)property;
				}
				break;

				case GAME_MODE.UNITY_STONE:
				{
					isImpossibleSettingUnit	= IsImpossibleSettingUnit(mercenaryUnitBaseID, isPhysicalAttackType);
				}
				break;

				case GAME_MODE.INFINITE_TOWER:
				{
					isEntranceLimitedUnit	= IsImpossibleSettingUnit(mercenaryUnitBaseID, isPhysicalAttackType);
				}
				break;
			}

			// An existing grid item at this key is reused, otherwise one is added; an item without
			// the mercenary component is left unset, and index does not advance for it.
			item										= unitListGridManager.Get(index);
			if (item == null)
			{
				item									= unitListGridManager.Add(index);
			}

			itemFriendMercenaryUnitSetting				= item.GetComponent<ItemFriendMercenaryUnitSetting>();

			if (itemFriendMercenaryUnitSetting != null)
			{
				itemFriendMercenaryUnitSetting.Set(	this,
													sortingFriendDataList[i],
													m_teamManager.IsDeployedUnit(sortingFriendDataList[i].MercenaryUnitUUID),
													isImpossibleSettingUnit,
													isRecommended,
													isEntranceLimitedUnit);

				item.name									= Util.GetGridItemName("Item_Friend_UnitSetting", index);
				index++;
			}
		}

		// Empty text follows the number of items actually listed, so a friend list with no
		// registered mercenary shows it.
		m_emptyText.SetActive(index == 0);
		unitListGridManager.Reposition();

		UIScrollView scrollView							= m_unitListGridPanel.GetComponent<UIScrollView>();
		if (scrollView != null)
		{
			scrollView.ResetPosition();
		}
	} // UpdateFriendMercenaryUnitList ()

	/// <summary>
	/// Retakes the rollback snapshot from the current team, so a later OnHide without a commit
	/// restores this state rather than the one from OnShow.
	/// </summary>
	public void BackupTeamUnits()
	{
		m_prevTeamUUIDList = m_teamManager.GetAllMemberSaveDataList();
	}

	// enum: SoulJobType
	public void OnClickAll()
	{
		// Job tab handlers keep the current sort option and change only the job filter; tapping
		// the active tab rebuilds nothing unless the mercenary list was showing.
		UpdateUnitList(SoulJob.TOTAL, m_prevAlignmentOption);
	}

	public void OnClickDefence()
	{
		UpdateUnitList(SoulJob.DEFENCE, m_prevAlignmentOption);
	}

	public void OnClickMelee()
	{
		UpdateUnitList(SoulJob.MELEE, m_prevAlignmentOption);
	}

	public void OnClickRange()
	{
		UpdateUnitList(SoulJob.RANGE, m_prevAlignmentOption);
	}

	public void OnClickSupport()
	{
		UpdateUnitList(SoulJob.SUPPORT, m_prevAlignmentOption);
	}

	/// <summary>
	/// Modes where mercenaries cannot be used show a message naming the content, then turn the job
	/// tab for m_prevSoulJob back on so the tab group stays on the owned list. Every other mode
	/// opens the mercenary list with its last sort option and returns before the tab code.
	/// </summary>
	public void OnClickFriendMercenary()
	{
		if(App.Instance.GameMode.Equals(GAME_MODE.ARENA))
		{
			// 목록 출력 제한 메세지
            PopupManager.Instance.InstSimpleMessagePopup(string.Format(LocalizationManager.Instance.GetString("UI_mercenary_error_05"), LocalizationManager.Instance.GetString("UI_contentguide_label_07")), false);
		}
		else if(App.Instance.GameMode.Equals(GAME_MODE.FRIEND_BATTLE))
		{
			// 목록 출력 제한 메세지
            PopupManager.Instance.InstSimpleMessagePopup(string.Format(LocalizationManager.Instance.GetString("UI_mercenary_error_05"), LocalizationManager.Instance.GetString("UI_friendlobby_practice_01")), false);
		}
		else if (App.Instance.GameMode.Equals(GAME_MODE.GUILDWAR))
		{
			// 목록 출력 제한 메세지
            PopupManager.Instance.InstSimpleMessagePopup(string.Format(LocalizationManager.Instance.GetString("UI_mercenary_error_05"), LocalizationManager.Instance.GetString("UI_guild_battle_01")), false);
		}
        else if (App.Instance.GameMode.Equals(GAME_MODE.PVP) ||
                 App.Instance.GameMode.Equals(GAME_MODE.PVP_REVENGE))
        {
			// 목록 출력 제한 메세지
            PopupManager.Instance.InstSimpleMessagePopup(string.Format(LocalizationManager.Instance.GetString("UI_mercenary_error_05"), LocalizationManager.Instance.GetString("UI_contentguide_label_07")), false);
        }
		else
		{
			UpdateFriendMercenaryUnitList(m_prevMercenaryAlignmentOption);
			return;
		}

		int						tabChildCount			= m_gridTabButtons.GetChildList().Count;
		Transform				childTransform			= null;

		for (int i = 0; i < tabChildCount; ++i)
		{
			childTransform = m_gridTabButtons.GetChild(i);
			// 계열 타입에 해당하는 버튼 체크 & 별도 처리 하지 않기 위해
			if (childTransform != null && childTransform.name.IndexOf(m_prevSoulJob.ToString(), System.StringComparison.OrdinalIgnoreCase) >= 0)
			{
				UIToggle	toggle	= childTransform.GetComponent<UIToggle>();
				if (toggle != null)
				{
					toggle.value	= true;
				}
			}
		}
	}

	/// <summary>
	/// Sort handlers route to the list that is showing; any list type other than OwnUnit goes to
	/// the mercenary list.
	/// </summary>
	public void OnClickAlignmentLevel()
	{
		if(m_unitListType.Equals(UnitListType.OwnUnit))
		{
			UpdateUnitList(m_prevSoulJob, UNIT_ALIGNMENT_OPTION.Level);
		}
		else
		{
			UpdateFriendMercenaryUnitList(UNIT_ALIGNMENT_OPTION.Level);
		}
	}

	public void OnClickAlignmentRating()
	{
		if(m_unitListType.Equals(UnitListType.OwnUnit))
		{
			UpdateUnitList(m_prevSoulJob, UNIT_ALIGNMENT_OPTION.Rating);
		}
		else
		{
			UpdateFriendMercenaryUnitList(UNIT_ALIGNMENT_OPTION.Rating);
		}
	}

	public void OnClickAlignmentPhysicalAttack()
	{
		if(m_unitListType.Equals(UnitListType.OwnUnit))
		{
			UpdateUnitList(m_prevSoulJob, UNIT_ALIGNMENT_OPTION.PhysicalAttack);
		}
		else
		{
			UpdateFriendMercenaryUnitList(UNIT_ALIGNMENT_OPTION.PhysicalAttack);
		}
	}

	public void OnClickAlignmentMagicalAttack()
	{
		if(m_unitListType.Equals(UnitListType.OwnUnit))
		{
			UpdateUnitList(m_prevSoulJob, UNIT_ALIGNMENT_OPTION.MagicalAttack);
		}
		else
		{
			UpdateFriendMercenaryUnitList(UNIT_ALIGNMENT_OPTION.MagicalAttack);
		}
	}

	public void OnClickAlignmentPhysicalDefence()
	{
		if(m_unitListType.Equals(UnitListType.OwnUnit))
		{
			UpdateUnitList(m_prevSoulJob, UNIT_ALIGNMENT_OPTION.PhysicalDefence);
		}
		else
		{
			UpdateFriendMercenaryUnitList(UNIT_ALIGNMENT_OPTION.PhysicalDefence);
		}
	}

	public void OnClickAlignmentMagicalDefence()
	{
		if(m_unitListType.Equals(UnitListType.OwnUnit))
		{
			UpdateUnitList(m_prevSoulJob, UNIT_ALIGNMENT_OPTION.MagicalDefence);
		}
		else
		{
			UpdateFriendMercenaryUnitList(UNIT_ALIGNMENT_OPTION.MagicalDefence);
		}
	}

	public void OnClickAlignmentHealth()
	{
		if(m_unitListType.Equals(UnitListType.OwnUnit))
		{
			UpdateUnitList(m_prevSoulJob, UNIT_ALIGNMENT_OPTION.Health);
		}
		else
		{
			UpdateFriendMercenaryUnitList(UNIT_ALIGNMENT_OPTION.Health);
		}
	}

	public void OnClickAlignmentUnitPower()
	{
		if(m_unitListType.Equals(UnitListType.OwnUnit))
		{
			UpdateUnitList(m_prevSoulJob, UNIT_ALIGNMENT_OPTION.UnitPower);
		}
		else
		{
			UpdateFriendMercenaryUnitList(UNIT_ALIGNMENT_OPTION.UnitPower);
		}
	}

	/// <summary>
	/// Toggles an owned unit in or out of the team. Taps are ignored before the first list build,
	/// without a team, and while the manager reports repositioning. Removal is refused only for the
	/// hero story bound hero; adding is refused when a unit of the same base ID is deployed or
	/// SetUnit returns false, each with a message.
	/// </summary>
	public void OnClickUnitListItem(CardData cardData)
	{
		if (!m_isCompleteFirstSetData)
		{
			return;
		}

		if (m_teamManager == null)
		{
			Debug.Log("팀의 정보가 없습니다 : CurGameTeamType : " + App.Instance.m_currentTeamType.ToString());
			return;
		}

		if (m_teamManager.IsRepositioning)
		{
			return;
		}

		if (App.Instance.m_currentTeamType == GameTeamType.Guild_Defensive && 
			App.Instance.GameMode == GAME_MODE.GUILDWAR && App.Instance.IsGuildDefensiveTeamUnit(cardData.UUID) == true)
		{
			PopupManager.Instance.InstSimpleMessagePopup("GuildWar_Cant_Deploy", true);
			return;
		}

		// Stays true for a removal and becomes false once an add is attempted, so SetUnitListCheck
		// marks the item joined exactly when it was added.
		bool isDeleted = true;

		if (m_teamManager.IsDeployedUnit(cardData.UUID))
		{
			if (App.Instance.GameMode == GAME_MODE.HERO_STORY && 
				App.Instance.m_equippedHero.HeroBaseID == cardData.BaseID)
			{
				//인연병사는 리더에서 제외시킬 수 없다.
				PopupManager.Instance.InstSimpleMessagePopup("SYS_quest_leadersoulist_01", true);
				return;
			}

			m_teamManager.DeleteUnit(cardData.UUID);
		}
		else
		{
			if (m_teamManager.IsDeployedEqualUnit(cardData.BaseID))
			{
				PopupManager.Instance.InstSimpleMessagePopup("SYS_ingame_team_05", true);
				return;
			}

			isDeleted = false;

			if (!m_teamManager.SetUnit(cardData))
			{
				PopupManager.Instance.InstSimpleMessagePopup("SYS_ingame_team_01", true);
				return;
			}
		}

		// 팀 설정시
		UpdateTeamUnit();
		SetUnitListCheck(cardData.UUID, isDeleted);
	} // OnClickUnitListItem ()

	// 친구 용병 리스트 아이템 클릭
	public void OnClickFriendMercenaryUnitListItem(CardData cardData)
	{
		// Same toggle flow as for owned units, with extra gates. Taps in PVP, PVP_REVENGE, ARENA,
		// GUILDWAR and FRIEND_BATTLE return without a message. Adding also needs
		// IsDeployedOtherFriendMercenaryUnit to be false and at least 10 friendship points,
		// checked after the base ID duplicate test.
		if (!m_isCompleteFirstSetData)
		{
			return;
		}

		if (m_teamManager == null)
		{
			Debug.Log("팀의 정보가 없습니다 : CurGameTeamType : " + App.Instance.m_currentTeamType.ToString());
			return;
		}

		if (m_teamManager.IsRepositioning)
		{
			return;
		}
		
		//아레나, 친구전에서는 용병을 배치할 수 없다.
		if (App.Instance.GameMode.Equals(GAME_MODE.PVP) ||
			App.Instance.GameMode.Equals(GAME_MODE.PVP_REVENGE) ||
			App.Instance.GameMode.Equals(GAME_MODE.ARENA) ||
			App.Instance.GameMode.Equals(GAME_MODE.GUILDWAR) ||
			App.Instance.GameMode.Equals(GAME_MODE.FRIEND_BATTLE))
		{
			return;
		}

		if (App.Instance.m_currentTeamType == GameTeamType.Guild_Defensive &&
			App.Instance.GameMode == GAME_MODE.GUILDWAR && App.Instance.IsGuildDefensiveTeamUnit(cardData.UUID) == true)
		{
			PopupManager.Instance.InstSimpleMessagePopup("GuildWar_Cant_Deploy", true);
			return;
		}

		bool isDeleted = true;

		if (m_teamManager.IsDeployedUnit(cardData.UUID))
		{
			if (App.Instance.GameMode == GAME_MODE.HERO_STORY &&
				App.Instance.m_equippedHero.HeroBaseID == cardData.BaseID)
			{
				//인연병사는 리더에서 제외시킬 수 없다.
				PopupManager.Instance.InstSimpleMessagePopup("SYS_quest_leadersoulist_01", true);
				return;
			}

			m_teamManager.DeleteUnit(cardData.UUID);
		}
		else
		{
			if (m_teamManager.IsDeployedEqualUnit(cardData.BaseID))
			{
				PopupManager.Instance.InstSimpleMessagePopup("SYS_ingame_team_05", true);
				return;
			}

			if (m_teamManager.IsDeployedOtherFriendMercenaryUnit(cardData.UUID))
			{
				PopupManager.Instance.InstSimpleMessagePopup("UI_mercenary_error_03", true);
				return;
			}

			// 용병 배치에는 우정 포인트 10 이상이 필요하다.
			if (App.Instance.m_userData.FriendshipPoint < 10)
			{
				PopupManager.Instance.InstSimpleMessagePopup("UI_mercenary_error_02", true);
				return;
			}

			// Set only after every gate has passed, so a refused add never reaches the mark update
			// below.
			isDeleted = false;

			if (!m_teamManager.SetUnit(cardData))
			{
				PopupManager.Instance.InstSimpleMessagePopup("SYS_ingame_team_01", true);
				return;
			}
		}

		// 팀 설정시
		UpdateTeamUnit();
		SetFriendMercenaryUnitListCheck(cardData.UUID, isDeleted);
	} // OnClickFriendMercenaryUnitListItem ()

	/// <summary>
	/// Tapping a slot removes its unit, except the hero story bound hero, then clears the joined
	/// mark in the list the card belongs to. Unlike list taps, it does not check IsRepositioning.
	/// </summary>
	public void OnClickTeamUnit(CardData cardData)
	{
		if (!m_isCompleteFirstSetData)
		{
			return;
		}

		if (m_teamManager == null)
		{
			Debug.Log("팀의 정보가 없습니다 : CurGameTeamType : " + App.Instance.m_currentTeamType.ToString());
			return;
		}

		if (App.Instance.GameMode == GAME_MODE.HERO_STORY &&
			App.Instance.m_equippedHero.HeroBaseID == cardData.BaseID)
		{
			//인연병사는 리더에서 제외시킬 수 없다.
			PopupManager.Instance.InstSimpleMessagePopup("SYS_quest_leadersoulist_01", true);
			return;
		}

		m_teamManager.DeleteUnit(cardData.UUID);
		UpdateTeamUnit();

		// 상단 리스트 바로가기
		if (!cardData.IsFriendMercenary)
		{
			SetUnitListCheck(cardData.UUID, true);
		}
		else
		{
			SetFriendMercenaryUnitListCheck(cardData.UUID, true);
		}
	} // OnClickTeamUnit ()

	public void OnClickOpenUnitScreen()
	{
		Util.OpenUnitListPage();
	} // OnClickOpenUnitScreen ()

	/// <summary>
	/// Story and explorer only: saves the current team, steps to the next team type from Story1 to
	/// Story3 with wrap-around, then loads it with ChangeTeam. The ++ relies on the story team
	/// types between Story1 and Story3 being consecutive enum values.
	/// </summary>
	public void OnClickNextTeam()
	{
		if (App.Instance.GameMode == GAME_MODE.STORY_EP1 || App.Instance.GameMode == GAME_MODE.EXPLORER)
		{
			App.Instance.SaveNewTeamData(App.Instance.m_currentTeamType, m_teamManager);

			if (App.Instance.m_currentTeamType == GameTeamType.Story3)
			{
				App.Instance.m_currentTeamType = GameTeamType.Story1;
			}
			else
			{
				++(App.Instance.m_currentTeamType);
			}

			ChangeTeam();
		}
	} // OnClickNextTeam ()

	/// <summary>
	/// Mirror of OnClickNextTeam: saves the current team and steps back, with Story1 wrapping to
	/// Story3.
	/// </summary>
	public void OnClickPrevTeam()
	{
		if (App.Instance.GameMode == GAME_MODE.STORY_EP1 || App.Instance.GameMode == GAME_MODE.EXPLORER)
		{
			App.Instance.SaveNewTeamData(App.Instance.m_currentTeamType, m_teamManager);

			if (App.Instance.m_currentTeamType == GameTeamType.Story1)
			{
				App.Instance.m_currentTeamType = GameTeamType.Story3;
			}
			else
			{
				--(App.Instance.m_currentTeamType);
			}

			ChangeTeam();
		}
	} // OnClickPrevTeam ()

	// 각성 정보 표시
	public void OnClickAwakenInfo()
	{
		// 리더 속성 변경 안되도록 수정
		m_alignOptionName.text	= Util.GetAlignmentOptionName(m_prevAlignmentOption);

		if (m_leaderBaseID == 0)
		{
			PopupManager.Instance.InstSimpleMessagePopup("UI_teamsetting_leader_03", true);
			return;
		}

		// Opens the awaken explain screen and hands it the leader's base ID and hero data, which
		// may be null.
		sgs_PanelManager.ShowScreen("AwakenExplain", "AwakenExplain", true, false, false);

		PageHeroAwakenExplain		heroAwakenExplain		= Util.GetPanelComponent<PageHeroAwakenExplain>("AwakenExplain");
		if (heroAwakenExplain != null)
		{
			heroAwakenExplain.SetAwakenData(m_leaderBaseID, m_curLeaderHeroData);
		}
	} // OnClickAwakenInfo ()

	/// <summary>
	/// Commits an edited defensive team. An empty team is refused. Otherwise the team is marked
	/// committed, the leader and members are sent under the matching defensive type, the arena or
	/// PvP page is refreshed, and the parent screen is shown. No page is refreshed here for
	/// Guild_War_Defensive_End.
	/// </summary>
	public void OnClickOk()
	{
        // 리더 속성 변경 안되도록 수정
        m_alignOptionName.text = Util.GetAlignmentOptionName(m_prevAlignmentOption);

        if (m_teamManager.GetDeployedUnitCount() == 0)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_arena_leastteam_01", true);
			m_isSettingTeam = false;
			return;
		}

		// Set before the parent screen is shown so that the later OnHide keeps the edits instead
		// of restoring the snapshot.
		m_isSettingTeam = true;

        if (App.Instance.m_currentTeamType == GameTeamType.Arena_Defensive_End)
		{
            PacketManager.Instance.gameClient.RequestCurrentGameTeamUpdate(GameTeamDBType.Arena_Defensive, m_teamManager.GetLeaderUUID(), m_teamManager.GetOnlyMemberUUIDList());
			PageArena.Instance.UpdateDefensiveTeamUnit();		// 아레나 방어팀 갱신
		}
		else if (App.Instance.m_currentTeamType == GameTeamType.PVP_Revenge_End)
		{
			PacketManager.Instance.gameClient.RequestCurrentGameTeamUpdate(GameTeamDBType.PVP_Defensive, m_teamManager.GetLeaderUUID(), m_teamManager.GetOnlyMemberUUIDList());
			PagePvp.Instance.UpdatePvpUnits();
		}
		else if (App.Instance.m_currentTeamType == GameTeamType.Guild_War_Defensive_End)
		{
			PacketManager.Instance.gameClient.RequestCurrentGameTeamUpdate(GameTeamDBType.Guild_Defensive, m_teamManager.GetLeaderUUID(), m_teamManager.GetOnlyMemberUUIDList());
		}

		sgs_PanelManager.ShowParentScreen();
	} // OnClickOk ()

	/// <summary>
	/// Checks run in a fixed order, and the first failure stops with a message or dialog: empty
	/// team, hero story bound hero missing, infinite tower entrance limits, then, outside PvP-style
	/// modes, full unit storage, full equipment and stamina. After that at most one confirmation is
	/// shown, in the order partial team, cursed unit, low power; confirming it calls StartGame
	/// directly, so later confirmations are skipped.
	/// </summary>
	public void OnClickStart()
	{
		// 리더 속성 변경 안되도록 수정
		m_alignOptionName.text	= Util.GetAlignmentOptionName(m_prevAlignmentOption);

		int deployCount = m_teamManager.GetDeployedUnitCount();

		if (deployCount == 0)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_arena_leastteam_01", true);
			m_isSettingTeam = false;
			return;
		}

		m_isIncludeCursedUnit = false;
		if (App.Instance.GameMode == GAME_MODE.HERO_STORY)
		{
			//인연병사 설정 확인
			if (!m_teamManager.IsDeployedEqualUnit(App.Instance.m_equippedHero.HeroBaseID))
			{
				PopupManager.Instance.InstSimpleMessagePopup("SYS_arena_leastsoulist_01", true);
				return;
			}
		}
		else if (App.Instance.GameMode == GAME_MODE.STORY_EP1)
		{
			// 로우 스토리 모드 : 저주용병 출전 체크
			for (int index = 0; index < m_teamManager.Length; index++)
			{
				GameTeamManager.TeamUnit	teamUnit	= m_teamManager.GetUnit(index);
				if (teamUnit == null)
				{
					continue;
				}

				if (teamUnit.CardData.m_isCursed)
				{
					m_isIncludeCursedUnit	= true;
					break;
				}
			}
		}
		else if (App.Instance.GameMode == GAME_MODE.INFINITE_TOWER)
		{
			// 무한의 탑 : 출전 제약 유닛 출전 체크
			for (int index = 0; index < m_teamManager.Length; index++)
			{
				// With no mask every index is skipped; otherwise any deployed unit the mask
				// forbids stops the start with a message.
				if (m_stageEntranceLimitCondition <= 0)
				{
					continue;
				}
				
				GameTeamManager.TeamUnit	teamUnit	= m_teamManager.GetUnit(index);
				if (teamUnit == null)
				{
					continue;
				}

				if (IsImpossibleSettingUnit(teamUnit.CardData.BaseID, teamUnit.CardData.IsPhysicalAttackType()) == true)
				{
					PopupManager.Instance.InstSimpleMessagePopup("SYS_infinite_entrancelimit_01", true);
					return;
				}
			}
		}

		// PvP에서는 정보가 없으니 체크하지 않는다
		if (App.Instance.GameMode != GAME_MODE.PVP &&
			App.Instance.GameMode != GAME_MODE.PVP_REVENGE &&
			App.Instance.GameMode != GAME_MODE.ARENA &&
			App.Instance.GameMode != GAME_MODE.GUILDWAR &&
			App.Instance.GameMode != GAME_MODE.FRIEND_BATTLE)
		{
			if (App.Instance.IsUnitFull())
			{
				Util.ShowOkDialog("SYS_hero_slotfull_01", new EventDelegate.Callback(Util.OpenUnitListPage));
				return;
			}

			if (App.Instance.IsEquipmentFull())
			{
				Util.ShowOkDialog("SYS_equipment_slotfull_01", new EventDelegate.Callback(Util.OpenEquipmentPage));
				return;
			}

			// m_requireStaminaValue stays 0 outside story modes, so this check only blocks there
			// if stamina is below zero.
			if (App.Instance.m_userData.Stamina < m_requireStaminaValue)
			{
				Util.ShowOkCancelDialog("SYS_stamina_need_01", () => OpenStamina(), null);
				return;
			}
		}

		// The partial team prompt appears when fewer than four units are deployed while at least
		// one owned unit shares no base ID with the team; the in-stage tutorial skips it.
		if (App.Instance.m_userData.m_tutorialSeqPlay != TUTORIAL_SEQ_PLAY.InStage &&
			GetPossibleTeamUnitCount() > 0 && deployCount < 4)
		{
			Util.ShowOkCancelDialog("SYS_ingame_team_03", () => StartGame(), null);
			return;
		}

		if (m_isIncludeCursedUnit)
		{
			Util.ShowOkCancelDialog("SYS_ingame_team_06", () => StartGame(), null);
			return;
		}

		// m_isEnoughTeamPower is refreshed only by SetTeamPower outside PvP-panel modes, so those
		// modes are excluded from this prompt.
		if (App.Instance.GameMode != GAME_MODE.PVP &&
			App.Instance.GameMode != GAME_MODE.PVP_REVENGE &&
			App.Instance.GameMode != GAME_MODE.ARENA &&
			App.Instance.GameMode != GAME_MODE.GUILDWAR &&
			App.Instance.GameMode != GAME_MODE.FRIEND_BATTLE &&	
			App.Instance.m_isEnoughTeamPower == false)
		{
			Util.ShowOkCancelDialog("SYS_ingame_team_04", () => StartGame(), null);
			return;
		}

		StartGame();		
	} // OnClickStart ()

	/// <summary>
	/// Redraws after the change because the leader bonuses and awaken info depend on the leader.
	/// </summary>
	public void ChangeLeader(string uuid)
	{
		m_teamManager.ChangeLeader(uuid);
		UpdateTeamUnit();
	} // ChangeLeader ()

	// 친구 용병 팀에서 삭제
	public void DeleteFriendMercenary(string mercenaryInst)
	{
		// Removes a friend mercenary by UUID and clears its mark in the mercenary list, the same
		// as tapping its slot.
		m_teamManager.DeleteUnit(mercenaryInst);
		UpdateTeamUnit();
		SetFriendMercenaryUnitListCheck(mercenaryInst, true);
	}

	/// <summary>
	/// Rebuilds the mercenary list with its current sort option, only while that list is showing;
	/// setting the cached option to TotalCount first defeats the early return in
	/// UpdateFriendMercenaryUnitList.
	/// </summary>
	public void RefreshFriendMercenaryList()
	{
		if (m_unitListType.Equals(UnitListType.FriendMercenaryUnit))
		{
			UNIT_ALIGNMENT_OPTION		prevAlignment		= m_prevMercenaryAlignmentOption;
			m_prevMercenaryAlignmentOption	= UNIT_ALIGNMENT_OPTION.TotalCount;
			UpdateFriendMercenaryUnitList(prevAlignment);
		}
	} // RefreshFriendMercenaryList ()

	/// <summary>
	/// Replaces the team manager with one built from the saved data of the new team type and
	/// redraws it. The items in both lists are kept, and only their joined marks are refreshed
	/// against the new team.
	/// </summary>
	private void ChangeTeam()
	{
		List<KeyValuePair<string, bool>>		gameTeamSaveDataList	= PrivateDBManager.Instance.GetGameTeamDataList(App.Instance.m_currentTeamType);
		m_teamManager = new GameTeamManager(App.Instance.m_currentTeamType, PrivateDBManager.Instance.GetGameTeamDataList(App.Instance.m_currentTeamType));
		if (m_teamManager == null)
		{
			Debug.LogError("팀 매니저를 생성 할 수 없습니다 : " + App.Instance.m_currentTeamType.ToString());
			return;
		}

		UpdateTeamUnit();

		// includeInactive is true because the owned panel may be hidden while the mercenary list
		// shows.
		GridManager		gridManager		= m_unitListGridPanel.GetComponentsInChildren<GridManager>(true)[0];
		if (gridManager != null && !gridManager.IsGridEmpty())
		{
			List<GridItem>	gridItems		= gridManager.ITEMS;
			int				maxItemCount	= gridItems.Count;
			for (int i = 0; i < maxItemCount; ++i)
			{
				ItemUnitSetting		itemUnitSetting		= gridItems[i].GetComponent<ItemUnitSetting>();
				itemUnitSetting.SetJoinedTeam(m_teamManager.IsDeployedUnit(itemUnitSetting.CardData.UUID));
			}
		}

		gridManager							= m_friendMercenaryUnitListGridPanel.GetComponentsInChildren<GridManager>(true)[0];
		if (gridManager != null && !gridManager.IsGridEmpty())
		{
			List<GridItem>				gridItems				= gridManager.ITEMS;
			int							maxItemCount			= gridItems.Count;
			ItemFriendMercenaryUnitSetting	itemFriendMercenaryUnitSetting	= null;

			for (int i = 0; i < maxItemCount; ++i)
			{
				itemFriendMercenaryUnitSetting	= gridItems[i].GetComponent<ItemFriendMercenaryUnitSetting>();
				itemFriendMercenaryUnitSetting.SetJoinedTeam(m_teamManager.IsDeployedUnit(itemFriendMercenaryUnitSetting.CardData.UUID));
			}
		}
	} // ChangeTeam ()

	/// <summary>
	/// Commits and launches the game. It refuses when App already reports in-game mode, blocks
	/// escape until the server answers, records the played story stage, stores the guild war attack
	/// power, marks the team committed and saves it. Friend battle loads the PvP scene at once;
	/// other modes wait on a coroutine given AckStartOK and AckStartCancel.
	/// </summary>
	public void StartGame()
	{
		if (App.Instance.IsIngameMode())
		{
			Debug.LogError("게임 시작요청 중복을 차단합니다. " + App.Instance.GameMode.ToString());
			return;
		}

		App.Instance.m_isBlockedEscapeKey = true;

		Debug.Log("StartGame: Area : " + App.Instance.m_selected_area + " / Stage : " + App.Instance.m_selected_stage + " / GameTeamType : " + App.Instance.m_currentTeamType);
		if (App.Instance.GameMode == GAME_MODE.STORY_EP1)
		{
			switch (App.Instance.m_selectedStageLevel)
			{
			case BattleStageLevel.Easy:
				// The area and stage are recorded into the record for the chosen difficulty and
				// saved; a level outside these three cases records nothing.
				PrivateDBManager.Instance.m_playedEasyStoryStage.m_areaSeq = App.Instance.m_selected_area;
				PrivateDBManager.Instance.m_playedEasyStoryStage.m_stageSeq = App.Instance.m_selected_stage;
				PrivateDBManager.Instance.m_playedEasyStoryStage.Save();
				break;

			case BattleStageLevel.Normal:
				PrivateDBManager.Instance.m_playedNormalStoryStage.m_areaSeq = App.Instance.m_selected_area;
				PrivateDBManager.Instance.m_playedNormalStoryStage.m_stageSeq = App.Instance.m_selected_stage;
				PrivateDBManager.Instance.m_playedNormalStoryStage.Save();
				break;

			case BattleStageLevel.Hard:
				PrivateDBManager.Instance.m_playedHardStoryStage.m_areaSeq = App.Instance.m_selected_area;
				PrivateDBManager.Instance.m_playedHardStoryStage.m_stageSeq = App.Instance.m_selected_stage;
				PrivateDBManager.Instance.m_playedHardStoryStage.Save();
				break;
			}
		}
		else if (App.Instance.GameMode == GAME_MODE.GUILDWAR)
		{
			// The attack team's power is stored in App before the team is saved and the scene
			// changes.
			App.Instance.m_guildOffensiveTeamPower = m_teamManager.GetTeamPower();
		}

		// Marked committed before saving, so leaving the page from here on keeps this team instead
		// of rolling back.
		m_isSettingTeam = true;
		App.Instance.SaveNewTeamData(App.Instance.m_currentTeamType, m_teamManager);

		if (App.Instance.GameMode == GAME_MODE.STORY_EP1 || App.Instance.GameMode == GAME_MODE.EXPLORER)
		{
			// Remembers which story team was last played for this mode.
			PrivateDBManager.Instance.SetLastPlayGameTeam(App.Instance.GameMode, App.Instance.m_currentTeamType);
		}

		// 친구전의 경우 여기서 바로 넘어간다.
		if (App.Instance.GameMode == GAME_MODE.FRIEND_BATTLE)
		{
			App.Instance.LoadLevel(SCENE_STATE.Game_PVP);
		}
		else
		{
			// The coroutine runs on this page's component, so the usual Unity rule applies: it
			// stops if this object is destroyed or deactivated before the server answers.
			StartCoroutine(App.Instance.TempWaitServerGameStart(AckStartOK, AckStartCancel));
		}
	}	// StartGame

	/// <summary>
	/// Runs when the server accepts the start: it re-enables escape, asks the friend system to use
	/// the team's mercenary, and loads the scene for the mode; any mode not listed loads the
	/// adventure scene.
	/// </summary>
	private void AckStartOK()
	{
		App.Instance.m_isBlockedEscapeKey = false;
		// a friend's mercenary in the started team is paid for
		App.Instance.m_friendSystem.RequestUseFriendMercenary(m_teamManager.GetFriendMercenaryUUID());

		if (App.Instance.GameMode == GAME_MODE.BOSS_RAID)
		{
			App.Instance.LoadLevel(SCENE_STATE.Game_Boss);
		}
		else if (App.Instance.GameMode == GAME_MODE.PVP ||
				 App.Instance.GameMode == GAME_MODE.PVP_REVENGE ||
				 App.Instance.GameMode == GAME_MODE.ARENA ||
				 App.Instance.GameMode == GAME_MODE.FRIEND_BATTLE)
		{
			App.Instance.LoadLevel(SCENE_STATE.Game_PVP);
		}
		else if (App.Instance.GameMode == GAME_MODE.GUILDWAR)
		{
			App.Instance.LoadLevel(SCENE_STATE.Game_GuildWar);
		}
		else
		{
			// 처음 깨는 스테이지의 경우 (즉 별개수가 0인) 첫클리어 체크를 함.
			if (App.Instance.m_selectedStageLevel == BattleStageLevel.Easy)
			{
				// Only Easy stages get this check, and it only ever sets the flag, so other
				// difficulties leave it as it was.
				StoryStageInfo stageResult = App.Instance.GetStoryStageInfo(App.Instance.m_selected_area,
					App.Instance.m_selected_stage, App.Instance.m_selectedStageLevel);
				if (0 == stageResult.clearStarCount)
				{
					App.Instance.m_stage_FirstClearChack = true;
				}
			}

			App.Instance.LoadLevel(SCENE_STATE.Game_Adventure);
		}
	} // AckStartOK ()

	private void AckStartCancel()
	{
	} // AckStartCancel ()

	/// <summary>
	/// Finds the first owned list item whose card UUID matches and sets its joined mark to the
	/// opposite of isDeleted; an empty grid or a UUID with no item changes nothing.
	/// </summary>
	private void SetUnitListCheck(string uuid, bool isDeleted)
	{
		GridManager unitListGridManager			= m_unitListGridPanel.GetComponentsInChildren<GridManager>(true)[0];
		if(unitListGridManager == null)
		{
			Debug.LogError("gridManager가 null입니다");
			return;
		}

		if(!unitListGridManager.IsGridEmpty())
		{
			// 체크 테이블에서 delete false set
			List<GridItem>	items	= unitListGridManager.ITEMS;
			int				count	= items.Count;
			for (int i = 0; i < count;++i )
			{
				ItemUnitSetting	itemUnitSetting		= items[i].GetComponent<ItemUnitSetting>();
				if (itemUnitSetting.CardData.UUID == uuid)
				{
					itemUnitSetting.SetJoinedTeam(!isDeleted);
					break;
				}
			}
		}
	} // SetUnitListCheck ()

	// 친구 용병 리스트의 등록/해제 UI를 수행하기 위하여 추가
	private void SetFriendMercenaryUnitListCheck(string uuid, bool isDeleted)
	{
		GridManager	gridManager			= m_friendMercenaryUnitListGridPanel.GetComponentsInChildren<GridManager>(true)[0];
		if (gridManager == null)
		{
			Debug.LogError("[PageTeamSetting-SetFriendMercenaryUnitListCheck] GridManager instance is null.");
			return;
		}

		if (gridManager.IsGridEmpty())
		{
			Debug.LogWarning("[PageTeamSetting-SetFriendMercenaryUnitListCheck] GridManager is empty.");
			return;
		}

		// 체크 테이블에서 delete false set
		List<GridItem>	items								= gridManager.ITEMS;
		int				count								= items.Count;
		ItemFriendMercenaryUnitSetting	itemFriendMercenaryUnitSetting	= null;

		for (int i = 0; i < count; i++)
		{
			itemFriendMercenaryUnitSetting	= items[i].GetComponent<ItemFriendMercenaryUnitSetting>();

			if (itemFriendMercenaryUnitSetting.CardData.UUID == uuid)
			{
				itemFriendMercenaryUnitSetting.SetJoinedTeam(!isDeleted);
				break;
			}
		}
	} // SetFriendMercenaryUnitListCheck ()

	/// <summary>
	/// Confirm action of the stamina dialog: it clears m_isBlockOpenShop, then opens the product
	/// shop.
	/// </summary>
	private void OpenStamina()
	{
		m_isBlockOpenShop = false;
		Util.OpenShopPage(SHOP_MENU.PRODUCT);
	} // OpenStamina ()

	public int GetTeamUnitCount()
	{
		return m_teamManager.GetDeployedUnitCount();
	}

	/// <summary>
	/// Counts owned units whose base ID is not in the team, so every copy counts. Example: 10 owned
	/// units, 3 of them deployed with different base IDs plus one extra copy of a deployed unit,
	/// gives 10 - 4 = 6.
	/// </summary>
	public int GetPossibleTeamUnitCount()
	{
		List<CardData> allUnit = App.Instance.m_gameUnitList.Values.ToList();

		int rv = 0;
		for (int i = 0, count = allUnit.Count; i < count; ++i)
		{
			if (!m_teamManager.IsDeployedEqualUnit(allUnit[i].BaseID))
			{
				++rv;
			}
		}

		return rv;
	}

	/// <summary>
	/// Shows one list panel and hides the other, and does nothing when the type is unchanged.
	/// Switching to the mercenary list also refreshes the friendship point label. Each switch sets
	/// the destination list's cached sort option to TotalCount, so its next update rebuilds.
	/// </summary>
	private void SetUnitList(UnitListType unitListType)
	{
		if(m_unitListType.Equals(unitListType) == true)
		{
			return;
		}

		m_unitListType		= unitListType;

		if(m_unitListType.Equals(UnitListType.FriendMercenaryUnit))
		{
			m_unitListGridPanel.SetActive(false);

			m_friendGridArea.SetActive(true);
			m_friendMercenaryUnitListGridPanel.SetActive(true);

			m_friendshipPoint.text						= Util.GetNumberCommaString(App.Instance.m_userData.FriendshipPoint);
			// 연속 다른 타입의 셋업 보장
			m_prevMercenaryAlignmentOption	= UNIT_ALIGNMENT_OPTION.TotalCount;

		}
		else
		{
			m_unitListGridPanel.SetActive(true);
			
			m_friendGridArea.SetActive(false);
			m_friendMercenaryUnitListGridPanel.SetActive(false);
			
			// 연속 다른 타입의 셋업 보장
			m_prevAlignmentOption					= UNIT_ALIGNMENT_OPTION.TotalCount;
		}
	} // SetUnitList ()

    /// <summary>
    /// Returns true when the entrance mask forbids the unit. rv starts true, and each test ANDs in
    /// false when a set mask bit applies to the unit. Bit number property forbids that table
    /// property; bit 10 + (job - 1) forbids that table job; bits 16, 17 and 22 test bits 0x20 and
    /// 0x10 of the unit's computed avail value, and bits 26 and 27 test the attack type.
    /// </summary>
    private bool IsImpossibleSettingUnit(int baseID, bool isPhysicalAttackType)
    {
		if (m_stageEntranceLimitCondition <= 0)
		{
			return false;
		}

		//==================================
		// 진입 제약 조건 확인하기
		//==================================
		bool	rv				= true;

		int		compareValue	= 0x00000000;
		int		bitPlace		= 0;


		// 속성 비트 값 계산
		bitPlace					= (int)(HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.property, baseID));
		// Example: with mask bit 3 set (value 8), a unit whose table property is 3 gives
		// compareValue 8, the match clears rv, and the method returns true.
		compareValue				= (0x00000001 << (0 + bitPlace));
		rv							&= ((m_stageEntranceLimitCondition & compareValue) == compareValue) == false;

		// 직업 비트 값 계산
		bitPlace					= (int)(HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.job, baseID) - 1);
		// Example: a table job of 2 gives bit place 1 and compareValue 1 << 11, which is 2048.
		compareValue				= (0x00000001 << (10 + bitPlace));
		rv							&= ((m_stageEntranceLimitCondition & compareValue) == compareValue) == false;

		// 속성, 직업 외 비트 값 계산
		compareValue				= (0x00000001 << (17 + 0));
		int		avail				= CardData.CalculateAvail(HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.avail, baseID));
		// Bit 17 set forbids units whose avail has 0x20 set; bit 16 below forbids units whose
		// avail lacks it.
		rv							&= (((m_stageEntranceLimitCondition & compareValue) == compareValue) == false || ((avail & 0x00000020) != 0x00000020));

		compareValue				= (0x00000001 << (16 + 0));
		rv							&= (((m_stageEntranceLimitCondition & compareValue) == compareValue) == false || ((avail & 0x00000020) == 0x00000020));

		compareValue				= (0x00000001 << (22 + 0));
		// Bit 22 set forbids units whose avail has 0x10 set.
		rv							&= (((m_stageEntranceLimitCondition & compareValue) == compareValue) == false || ((avail & 0x00000010) != 0x00000010));

		compareValue				= (0x00000001 << (26 + 0));
		// Bit 26 set forbids physical attack units, and bit 27 below forbids every other unit.
		rv							&= (((m_stageEntranceLimitCondition & compareValue) == compareValue) == false || (isPhysicalAttackType == false));

		compareValue				= (0x00000001 << (27 + 0));
		rv							&= (((m_stageEntranceLimitCondition & compareValue) == compareValue) == false || (isPhysicalAttackType == true));

		return (rv == false);
	} // IsImpossibleSettingUnit ()
}
