/*
 * Runs the in-battle HUD as a scene singleton. Awake caches the instance, the UI root and the UI
 * camera. It then uses the game mode to choose which stop button, top info bar and arena panel to
 * show, and places wave markers. Start, which Unity runs after every Awake, sets the resource
 * icon, the auto-play default and the game speed, fills the stage name, and spawns a title banner
 * that destroys itself once its animation ends. Auto-play changes go through SetAutoPlayState,
 * which reads or saves the stored per-stage option, syncs the toggles and then recomputes
 * Time.timeScale. The pause paths set the scale to 0 and restore it through SetCurrentTimeScale.
 * Skill buttons are built by Reset from the Guardian units and looked up by unit UUID.
 */
#define ENABLE_DEBUG_LOG
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DF;
using System.Linq;
using System.Diagnostics;
using System;

/// <summary>
/// Instance is set in Awake and cleared in OnDestroy, so other scripts see null before this object
/// wakes and after it is destroyed.
/// </summary>
public class IngameUIMain : MonoBehaviour
{
	[HideInInspector]
	public GameObject m_ui_root;   // root 패널.

	/// <summary>
	/// Grid with one skill-button item per Guardian unit; filled by Reset and emptied by Clear.
	/// </summary>
	public GridManager m_grid_unit_skills;

	public GameObject m_talk_pass_btn;
	
	// 유저 재화
	public GameObject m_userResource;
	public UILabel m_userResourceLabel;

	/// <summary>
	/// After Awake exactly one of the two stop buttons is active, chosen by whether the mode is
	/// ARENA, GUILDWAR or FRIEND_BATTLE.
	/// </summary>
	public UIButton m_stopButton;
	public UIButton m_stopButtonPVP;
	public GameObject m_buttonSkipTrainingGround;

	/// <summary>
	/// Its UIPlayAnimation is cached in Awake; SetAutoPlayState drives that animation and switches
	/// the collider on or off through useCollider.
	/// </summary>
	public UIToggle m_toggle_auto_play;

	/// <summary>
	/// Shown only while SetAutoPlayState has applied a hold setting.
	/// </summary>
	public GameObject m_lockIcon;

	[HideInInspector]
	public tk2dUIProgressBar m_progress_skill;
	[HideInInspector]
	public tk2dTextMesh m_text_skill_cooltime;

	[HideInInspector]
	public tk2dUIProgressBar m_progress_raid_boss_hp_bar;
	[HideInInspector]
	public tk2dTextMesh m_text_raid_boss_hp;

	public UILabel m_lbl_stage_name;
	/// <summary>
	/// In ARENA and FRIEND_BATTLE, Awake points this field at m_arenaPlayTime, so the timer-warning
	/// tweens then act on the arena label.
	/// </summary>
	public UILabel m_lbl_playtime;
	public UILabel m_arenaPlayTime;
	public GameObject m_arenaParentObject;

	public Shader m_color_shader;
	public Shader m_gray_shader;

	public UISprite m_sprResourceIcon;

	[HideInInspector]
	public SkillExplainPopup m_skillPopupInfo;
	public GameObject m_propertyGuide;
	public GameObject m_propertyGuideExplain;
	public UILabel m_textSystemMsg;

	/// <summary>
	/// Wave markers are placed only when this object is active after the mode switch in Awake.
	/// </summary>
	public GameObject m_field_top_info;  // 인게임팝 꺼줌. 라벨 Start에서 꺼줌.

	public GameObject m_wave_obj;   // 웨이브 표시 오브젝트.
	/// <summary>
	/// WavePoint markers are parented to this slider's transform.
	/// </summary>
	public UISlider m_wave_slider;	// 웨이브 슬라이더.

	public BossLifeBar m_boss_life_bar;

	private UIPlayAnimation m_toggleAutoPlayAnimation;
	private TweenColor m_textSystemMsgColor;

	private bool m_isAutoPlayMode;

	/// <summary>
	/// Holds the isEnable value last applied by SetAutoPlayState, after any override from the
	/// stored option.
	/// </summary>
	public bool m_isEnableAutoPlay { get; set; }
	/// <summary>
	/// Once set to true, SetAutoPlayState returns at its first line, and that line is the only
	/// place this field is assigned, so the auto-play state stays fixed for the rest of this
	/// object's life.
	/// </summary>
	private bool m_isHoldAutoPlayMode;

	private List<IngameSkillBtns> m_skillButtons = new List<IngameSkillBtns>();  // 처음에 만들어 두고 스킬 버튼을 collider.enabled = 로 툭툭 꺼줌.
	/// <summary>
	/// Editor log filter flags toggled by CheatProc; static, so every instance shares them and they
	/// survive this object being destroyed.
	/// </summary>
	private static bool m_isBattleInfoEnable;
	private static bool m_isBattleInfoType1;
	private static bool m_isBattleInfoType2;
	private static bool m_isBattleInfoType3;
	private static bool m_isBattleInfoType4;
	private static bool m_isBattleInfoType5;
	/// <summary>
	/// Cursor in the range 1..5 moved by the arrow keys in CheatProc; it starts at 0.
	/// </summary>
	private static int m_battleInfoType;


	/// <summary>
	/// Time.timeSinceLevelLoad at the last guide press, reset to 0 on release; WaitCloseGuide reads
	/// a positive value as a new press.
	/// </summary>
	private float m_guideExplainPressingTime = 0;
	private float m_guideExplainFadeOutTime = 0f;

	public List<IngameSkillBtns> SkillButtons { get { return m_skillButtons; } }
	public bool m_is_pause { get; set; }  // 인게임이 일시정지 상태인지..
	/// <summary>
	/// The setter notifies AutoPlaySkillSystem before storing the value, and skips the notice when
	/// that singleton is absent.
	/// </summary>
	public bool IsAutoPlayMode
	{
		get
		{
			return m_isAutoPlayMode;
		}
		set
		{
			if(AutoPlaySkillSystem.Instance != null)
			{
				AutoPlaySkillSystem.Instance.OnChangeAutoSkillButttonState(value);
			}
			m_isAutoPlayMode = value;
		}
	}

	public string m_stageName { get; private set; }	// 언어설정에 따른 스테이지 이름.


	/// <summary>
	/// Makes CheckTimerWarning start its tweens only once per warning; ResetTimerWarning clears it.
	/// </summary>
	public bool m_isShowWaveTimeWarning { get; set; }

	private static IngameUIMain m_this = null;
	public static IngameUIMain Instance
	{
		get
		{
			return m_this;
		}
	}

	public Camera m_cameraUIMain { get; private set; }

	public static bool BattleInfoEnable
	{
		get
		{
			return m_isBattleInfoEnable;
		}
	}

	void Awake()
	{
		// Set first so that code triggered from the rest of Awake can already reach Instance.
		m_this = this;

		m_ui_root = GameObject.Find("UI");

		// Expects an object tagged Camera_IngameUIMain to exist in the scene when this object
		// wakes.
		m_cameraUIMain = GameObject.FindGameObjectWithTag("Camera_IngameUIMain").camera;

		if(App.Instance.GameMode == GAME_MODE.ARENA || App.Instance.GameMode == GAME_MODE.GUILDWAR || App.Instance.GameMode == GAME_MODE.FRIEND_BATTLE)
		{
			m_stopButton.gameObject.SetActive(false);
			m_stopButtonPVP.gameObject.SetActive(true);
		}
		else
		{
			m_stopButton.gameObject.SetActive(true);
			m_stopButtonPVP.gameObject.SetActive(false);
		}

		// Both bars start hidden, and nothing here shows them again.
		if(m_progress_skill != null)
		{
			m_progress_skill.gameObject.SetActive(false);
		}

		if(m_progress_raid_boss_hp_bar != null)
		{
			m_progress_raid_boss_hp_bar.gameObject.SetActive(false);
		}

		// The mode switch, the play-time label setup and the skill popup creation all run only
		// when m_field_top_info is assigned.
		if(m_field_top_info != null)
		{
			switch(App.Instance.GameMode)
			{
			case GAME_MODE.UNITY_STONE:
			case GAME_MODE.WEEK:
			case GAME_MODE.EXPLORER:
			case GAME_MODE.STORY_EP1:
			case GAME_MODE.HERO_STORY:
			case GAME_MODE.GUILDWAR:
			case GAME_MODE.INFINITE_TOWER:
				if(m_field_top_info)
				{
					// playAutomatically is turned off so that activating the bar does not start
					// its animation.
					m_field_top_info.GetComponent<Animation>().playAutomatically = false;
					m_field_top_info.SetActive(true);
				}
				if(m_arenaParentObject)
				{
					m_arenaParentObject.SetActive(false);
				}
				break;

			case GAME_MODE.ARENA:
			case GAME_MODE.FRIEND_BATTLE:
				if(m_field_top_info)
				{
					m_field_top_info.SetActive(false);
				}
				if(m_arenaParentObject)
				{
					m_arenaParentObject.SetActive(true);
				}
				// Swaps the label reference itself, so every later use of m_lbl_playtime in this
				// class targets the arena label.
				m_lbl_playtime = m_arenaPlayTime;
				break;

			// TRAINING_GROUND leaves m_arenaParentObject in its scene state.
			case GAME_MODE.TRAINING_GROUND:
				if(m_field_top_info)
				{
					m_field_top_info.SetActive(true);
					m_stopButton.gameObject.SetActive(true);

				}
				break;

			default:
				if(m_field_top_info)
				{
					m_field_top_info.SetActive(false);
				}
				if(m_arenaParentObject)
				{
					m_arenaParentObject.SetActive(false);
				}
				break;
			}

			// Clears and shows whichever label the mode switch left in m_lbl_playtime.
			if(m_lbl_playtime != null)
			{
				m_lbl_playtime.text = string.Empty;
				m_lbl_playtime.gameObject.SetActive(true);
			}

			// In TUTORIAL the popup is not created, so m_skillPopupInfo stays null; elsewhere it
			// is parented to this object and starts hidden.
			if(App.Instance.GameMode != GAME_MODE.TUTORIAL)
			{
				m_skillPopupInfo	  = Util.InstPrefab("SkillExplainPopupIngameV2" , "ui/prefabs/Ingame/").GetComponent<SkillExplainPopup>();
				if(m_skillPopupInfo != null )
				{
					m_skillPopupInfo.transform.parent = this.transform;
					m_skillPopupInfo.gameObject.SetActive(false);
				}
			}
		}


		m_textSystemMsg.text = string.Empty;
		m_textSystemMsg.gameObject.SetActive(false);
		// Cached for SetSystemMsg, which restarts this tween for each message.
		m_textSystemMsgColor = m_textSystemMsg.GetComponent<TweenColor>();

		m_toggleAutoPlayAnimation = m_toggle_auto_play.GetComponent<UIPlayAnimation>();

		// 경과 시간대의 웨이브 구분자 표시.
		if(WaveSystemManager.i != null)
		{
			// Wave markers need m_field_top_info to exist and be active.
			if(m_field_top_info != null && m_field_top_info.activeSelf)
			{
				if(m_wave_slider != null)
				{
					if(WaveSystemManager.i.m_waveType == INGAME_WAVE_TYPE.HORDE)
					{
						// Markers go on the boundaries between waves, and none go at the ends.
						// With a width of 600 and 4 waves, the slider starts at -300 and each wave
						// is 150 wide, so markers sit at -150, 0 and 150. A single wave gets no
						// marker.
						int wave_count = WaveSystemManager.i.m_waveGroups.Count;
						if(wave_count > 1 )
						{
							float full_wdith = m_wave_slider.foregroundWidget.width;
							float slider_start_position = full_wdith * -0.5f;
							float _1waveWidth = full_wdith / wave_count;

							for(int i = 1 ; i < wave_count ; ++i)
							{
								GameObject clone = Util.InstPrefab("WavePoint" ,"Prefabs/IngameCustom/");
								if(clone != null)
								{
									clone.transform.parent = m_wave_slider.transform;
									clone.transform.localScale = Vector3.one;

									float x = slider_start_position + (i * _1waveWidth);
									clone.transform.localPosition = new Vector3(x,0,0);
								}
							}
						}
					}
				}
			}
		}
	}

	void OnDestroy()
	{
		m_this = null;
	}

	void Start()
	{
		// IngameUISub.Instance must already exist; it is used without a null check.
		if(IngameUISub.Instance.m_panelStop_obj)
		{
			IngameUISub.Instance.m_panelStop_obj.SetActive(false);
		}
		IngameUISub.Instance.PopPanel(true);

		if(m_propertyGuideExplain != null)
		{
			m_propertyGuideExplain.SetActive(false);
		}

		if(m_propertyGuide != null)
		{
			m_propertyGuide.SetActive(App.Instance.IsOnPropertyGuide());
		}

		// 각종 버튼 상태 처리..
		switch(App.Instance.GameMode)
		{
		case GAME_MODE.UNITY_STONE:
			m_sprResourceIcon.spriteName = "ruby";
			m_sprResourceIcon.width = 80;
			m_sprResourceIcon.height = 78;
			break;

		case GAME_MODE.EXPLORER:
			m_sprResourceIcon.spriteName = "soulstoneIcon";
			m_sprResourceIcon.width = 80;
			m_sprResourceIcon.height = 78;
			break;

		case GAME_MODE.ARENA:
			m_sprResourceIcon.spriteName = "topazIcon";
			m_sprResourceIcon.width = 80;
			m_sprResourceIcon.height = 40;
			break;

		case GAME_MODE.WEEK:
		case GAME_MODE.PVP:
		case GAME_MODE.PVP_REVENGE:
		case GAME_MODE.STORY_EP1:
			m_sprResourceIcon.spriteName = "Ingame_GoldIcon";
			m_sprResourceIcon.width = 40;
			break;
		}



		// Every call in this switch leaves useCollider true and isHoldSetting false, so
		// SetAutoPlayState replaces the passed flag with the option stored for the current mode,
		// area, stage and difficulty.
		switch(App.Instance.GameMode)
		{
		case GAME_MODE.ARENA:
		{
			if(m_userResource)
			{
				m_userResource.SetActive(true);
			}
			SetAutoPlayState(true);
			break;
		}
		case GAME_MODE.FRIEND_BATTLE:
		{
			if(m_userResource)
			{
				m_userResource.SetActive(false);
			}
			SetAutoPlayState(true);
			break;
		}
		case GAME_MODE.TUTORIAL:
		{
			if(m_userResource)
			{
				m_userResource.SetActive(false);
			}
			SetAutoPlayState(true, true);
			break;
		}

		case GAME_MODE.TRAINING_GROUND:
		{
			if(m_userResource)
			{
				m_userResource.SetActive(false);
			}
			SetAutoPlayState(false);
			break;
		}
		
		case GAME_MODE.PVP:
		case GAME_MODE.PVP_REVENGE:
		{
			if(m_userResource)
			{
				m_userResource.SetActive(false);
			}
			SetAutoPlayState(true);
			break;
		}

		case GAME_MODE.HERO_STORY:
		{
			if(m_userResource)
			{
				m_userResource.SetActive(false);
			}
			SetAutoPlayState(false);
			break;
		}

		case GAME_MODE.STORY_EP1:
		{
			// Picks the clear-star count of the selected difficulty; info is used without a null
			// check.
			StoryStageInfo info = App.Instance.GetStoryStageInfo(App.Instance.m_selected_area, App.Instance.m_selected_stage, App.Instance.m_selectedStageLevel);
			int clearStarCount = 0;
			switch(App.Instance.m_selectedStageLevel)
			{
			case BattleStageLevel.Easy:
				clearStarCount = info.clearStarCount;	// 노말은 참조 기본값.
				break;
			case BattleStageLevel.Normal:
				clearStarCount = info.clearStarCount_normal;
				break;
			case BattleStageLevel.Hard:
				clearStarCount = info.clearStarCount_hard;
				break;
			}

			if(clearStarCount == CONST.ClEAR_STAR_COUNT_3)
			{
				SetAutoPlayState(true ,true);
			}
			else
			{
				SetAutoPlayState(false);
			}
			break;
		}
		case GAME_MODE.UNITY_STONE:
		case GAME_MODE.WEEK:
		case GAME_MODE.EXPLORER:
		{
			SetAutoPlayState(false ,true);
			break;
		}
		case GAME_MODE.INFINITE_TOWER:
		{
			if(m_userResource)
			{
				m_userResource.SetActive(false);
			}
			if(App.Instance.m_isClearedStageInfinityTower == false)
			{
				SetAutoPlayState(false);
			}
			else
			{
				SetAutoPlayState(true, true);
			}
			break;
		}
		case GAME_MODE.GUILDWAR:
		{
			if(m_userResource)
			{
				m_userResource.SetActive(false);
			}
			SetAutoPlayState(false,true);
			break;
		}

		case GAME_MODE.BATTLE_TEST:
		{
			if(m_userResource)
			{
				m_userResource.SetActive(false);
			}
			SetAutoPlayState(false,true);
			break;
		}

		default:
			SetAutoPlayState(true, true);
			break;
		}

		// 하든 옵션
		UpdateGameSpeed();

		Instance.SetCurrentTimeScale();
		// stage text label 셋팅
		TABLE stage_name_table = Util.GetStageNameTable(App.Instance.GameMode);
		TABLE res_table = Util.GetStageResultTable(App.Instance.GameMode);
		// First tries the strict stage-condition match, and falls back to the looser match only
		// when the strict query yields no rows.
		var res_set = from i in DB.GetTable(res_table) where Util.IsMatchStageCondition(i.Value as List<object>) select i;

		if(res_set.Count() == 0) res_set = from i in DB.GetTable(res_table) where Util.IsMatchStageCondition(i.Value as List<object> ,false) select i;

		// The stage label is filled only when the stage name row index is positive.
		if(IngameBase.i.m_seqStageTableName > 0)
		{
			if(m_lbl_stage_name != null)
			{
				switch(App.Instance.GameMode)
				{
				case GAME_MODE.STORY_EP1:
					{
						bool isChange = false;
						// When the main quest matches this stage, its quest UI title replaces the
						// stage name; otherwise the table name is formatted with area as {0} and
						// stage as {1}.
						if(App.Instance.IsMatchMainQuestPlayingIngame(true))
						{
							int quest_ui_id = DB.GetInt(TABLE.DB_quest , DB_quest.quest_ui_id , App.Instance.m_mainQuestData.QuestIndex);
							if(quest_ui_id > 0)
							{
								int title_id = DB.GetInt(TABLE.DB_quest_ui , DB_quest_ui.title_id , quest_ui_id);
								string strId = Util.GetQuestString(title_id);
								m_lbl_stage_name.text = LocalizationManager.Instance.GetString(strId);
								isChange = true;
							}
						}

						if(isChange == false)
						{
							m_lbl_stage_name.text = string.Format(DB.GetString(stage_name_table,DB_stage_columns_name.stage_name ,IngameBase.i.m_seqStageTableName ,true) , App.Instance.m_selected_area , App.Instance.m_selected_stage);
						}
					}
					break;
				case GAME_MODE.INFINITE_TOWER:
					{
						int res_table_result_list_id = DB.GetInt(res_table, DB_stage_columns_result.result_list_id, App.Instance.m_seqInfinityTowerNameTable);
						// The tower index selects a result row whose result_list_id picks the
						// area_name format string, which is then filled with the tower index.
						m_lbl_stage_name.text = string.Format(HelperExtensions.TableExtensions.GetString(stage_name_table, DB_stage_columns_name.area_name, res_table_result_list_id, true),App.Instance.m_seqInfinityTowerNameTable);	// 무한의탑 30층
					}
					break;
				default:
					m_lbl_stage_name.text = DB.GetString(stage_name_table,DB_stage_columns_name.stage_name ,IngameBase.i.m_seqStageTableName ,true);
					break;
				}
			}
		}

		// 상단 스테이지 타이틀 셋팅 (스킬집중 모드등..)
		string prefab_name = "ingame_stage_title";
		switch(App.Instance.GameMode)
		{
		case GAME_MODE.INFINITE_TOWER:
			prefab_name = "ingame_stage_title_infinitytower";
			break;

		case GAME_MODE.ARENA:
		case GAME_MODE.FRIEND_BATTLE:
			prefab_name = "ingame_stage_title_pvp";
			break;

		case GAME_MODE.HERO_STORY:
			prefab_name = "ingame_stage_title_soulquest";
			break;
		case GAME_MODE.UNITY_STONE:
		case GAME_MODE.WEEK:
			prefab_name = "ingame_stage_title_week";
			break;
		case GAME_MODE.EXPLORER:
			prefab_name = "ingame_stage_title_special";
			break;
		}

		// InstPrefab's result is used without a null check; the banner is parented to the UI root
		// with unit scale at its origin.
		GameObject clone = Util.InstPrefab(prefab_name, "ui/prefabs/Ingame/");
		clone.transform.parent = m_ui_root.transform;
		clone.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		clone.transform.localPosition = Vector3.zero;

		// PVP, PVP_REVENGE, TRAINING_GROUND and modes not in the switch leave all three strings
		// empty.
		if(App.Instance.GameMode != GAME_MODE.ARENA && App.Instance.GameMode != GAME_MODE.FRIEND_BATTLE)
		{
			string stage_name = string.Empty;
			string dif_name = string.Empty;
			string area_name = string.Empty;

			TABLE name_table = Util.GetStageNameTable( App.Instance.GameMode);
			switch(App.Instance.GameMode)
			{
			case GAME_MODE.INFINITE_TOWER:
			{
				int res_table_result_list_id = DB.GetInt(res_table ,DB_stage_columns_result.result_list_id ,App.Instance.m_seqInfinityTowerNameTable);
				stage_name = LocalizationManager.Instance.GetString("UI_lobby_infinity_01");
				dif_name = string.Empty;
				area_name = string.Format(DB.GetString(name_table, DB_stage_columns_name.area_name, res_table_result_list_id, true), App.Instance.m_selected_stage);
			}
				break;
			case GAME_MODE.HERO_STORY:
				stage_name = DB.GetString(name_table, DB_stage_columns_name.stage_name, IngameBase.i.m_seqStageTableName, true);
				dif_name = string.Empty;
				area_name = DB.GetString(name_table, DB_stage_columns_name.area_name, IngameBase.i.m_seqStageTableName, true);
				break;
			case GAME_MODE.UNITY_STONE:
			case GAME_MODE.WEEK:
				stage_name = DB.GetString(name_table ,DB_stage_columns_name.stage_name ,IngameBase.i.m_seqStageTableName, true);
				// The difficulty enum value is shifted by one to build the grid item name key.
				dif_name = LocalizationManager.Instance.GetString(Util.GetGridItemName("SYS_special_difficulty",(int)App.Instance.m_selectedStageLevel+1));
				area_name = string.Empty;
				break;
			case GAME_MODE.EXPLORER:
				stage_name = DB.GetString(name_table ,DB_stage_columns_name.stage_name ,IngameBase.i.m_seqStageTableName, true);
				dif_name = Util.GetDifficultyString(App.Instance.m_selectedStageLevel);
				area_name = string.Format(DB.GetString(name_table, DB_stage_columns_name.area_name, IngameBase.i.m_seqStageTableName, true), IngameBase.i.m_seqStageTableName);
				break;
			
			case GAME_MODE.PVP:
			case GAME_MODE.PVP_REVENGE:
				break;
			case GAME_MODE.TRAINING_GROUND:
				break;
			case GAME_MODE.STORY_EP1:
				stage_name = DB.GetString(name_table ,DB_stage_columns_name.stage_name ,IngameBase.i.m_seqStageTableName, true);
				dif_name = Util.GetDifficultyString( App.Instance.m_selectedStageLevel);
				area_name = DB.GetString(name_table, DB_stage_columns_name.area_name, IngameBase.i.m_seqStageTableName, true);
				break;
			}

			// Labels are matched by GameObject name; children with other names are left untouched.
			UILabel[] lbls = clone.GetComponentsInChildren<UILabel>();
			foreach( UILabel s in lbls )
			{
				switch(s.name)
				{
				case "label_stage_name":
					s.text = stage_name;
					break;
				case "label_difficulty":
					s.text = dif_name;
					break;
				case "label_area_stage_count":
					s.text = area_name;
					break;
				}
			}
		}
		else
		{
			// PvP banner: nicknames, honor title icons and leader illustrations for both sides.
			UILabel[] lbls = clone.GetComponentsInChildren<UILabel>();
			foreach( UILabel s in lbls )
			{
				switch(s.name)
				{
				case "label_player_name":
					s.text = App.Instance.m_userData.m_nickName;
					break;
				case "label_enemy_name":
					s.text = App.Instance.m_arenaEnemyInfo.m_rankerInfo.nickName;
					break;
				}
			}

			UITexture[] texs = clone.GetComponentsInChildren<UITexture>();
			foreach(UITexture t in texs)
			{
				switch(t.name)
				{
				case "texture_player_title":
                    t.mainTexture = Util.LoadNonUnitIcon("Title", DB.GetString(TABLE.DB_honor, DB_honor.honor_icon, App.Instance.m_userData.ArenaHonorLevel));
					break;
				case "texture_enemy_title":
                    // The enemy's honor level is derived from its arena experience, while the
                    // player's is read directly from ArenaHonorLevel.
                    int honorLevel = Util.GetArenaHonorLevel(App.Instance.m_arenaEnemyInfo.m_rankerInfo.arenaExp);
                    t.mainTexture = Util.LoadNonUnitIcon("Title", DB.GetString(TABLE.DB_honor, DB_honor.honor_icon, honorLevel));
					break;
				}
			}

			// 대표 유닛 illust.
			{
				// Only the first leader in the current team gets an illustration, because the loop
				// breaks after it.
				GameTeamManager currArenaTeam = App.Instance.GetCurrentTeam();
				for( int i = 0 ; i < currArenaTeam.Length ; ++i)
				{
					if(currArenaTeam.GetUnit(i) != null && currArenaTeam.GetUnit(i).IsLeader)
					{
						GameObject cloneIllust = Util.LoadHeroIllust(currArenaTeam.GetUnit(i).CardData.BaseID + 1);
						cloneIllust.transform.parent = clone.transform.Find("player/position_player_illust");
						cloneIllust.transform.localPosition = Vector3.zero;
						cloneIllust.transform.localScale = Vector3.one;
						break;
					}

				}
			}

			// Matches units by comparing UUID strings with the leader UUID; there is no break, so
			// every match gets an illustration.
			foreach(var unit in App.Instance.m_arenaEnemyInfo.m_gameUnits)
			{
				if(unit.UUID.Equals(App.Instance.m_arenaEnemyInfo.m_leaderUUID.ToString()))
				{
					GameObject cloneIllust = Util.LoadHeroIllust(unit.BaseID + 1);
					cloneIllust.transform.parent = clone.transform.Find("enemy/position_enemy_illust");
					cloneIllust.transform.localPosition = Vector3.zero;
					cloneIllust.transform.localScale = Vector3.one;
				}

			}
		}
		// The banner lives until its Animation stops playing.
		StartCoroutine( WaitAnimationAndDestroy(clone , clone.GetComponent<Animation>() , 2.0f) );
	}

	/// <summary>
	/// Activates the object, then checks ani.isPlaying once per fixed-update step and destroys the
	/// object when playback ends.
	/// </summary>
	IEnumerator WaitAnimationAndDestroy(GameObject go , Animation ani , float delay)
	{
		go.gameObject.SetActive(true);
		while(ani.isPlaying)
		{
            yield return new WaitForFixedUpdate();
		}
		Destroy(go);
	}

	/// <summary>
	/// Rewinds and disables both tweens, then forces the label back to white; the label must carry
	/// a TweenColor and a TweenScale.
	/// </summary>
	public void ResetTimerWarning()
	{
		m_isShowWaveTimeWarning = false;

		// 색깔 원상 복귀.
		TweenColor clone_color = m_lbl_playtime.GetComponent<TweenColor>();
		clone_color.ResetToBeginning();
		clone_color.enabled = false;

		TweenScale clone_scale = m_lbl_playtime.GetComponent<TweenScale>();
		clone_scale.ResetToBeginning();
		clone_scale.enabled = false;

		m_lbl_playtime.color = Color.white;
	}

	/// <summary>
	/// Starts the warning once when under 15 seconds remain. A call with 14.9 starts both tweens,
	/// and later calls do nothing until ResetTimerWarning clears the flag.
	/// </summary>
	public void CheckTimerWarning(float waveRemainTime)
	{
		if (waveRemainTime < 15f && m_isShowWaveTimeWarning == false)
		{
			m_isShowWaveTimeWarning = true;

			TweenColor clone_color = m_lbl_playtime.GetComponent<TweenColor>();
			clone_color.ResetToBeginning();
			clone_color.enabled = true;

			TweenScale clone_scale = m_lbl_playtime.GetComponent<TweenScale>();
			clone_scale.ResetToBeginning();
			clone_scale.enabled = true;
		}
	}

	/// <summary>
	/// Outside STORY_EP1 this is always true. In story mode at area 2, stage 5, it is true if the
	/// list holds an entry for area 2, stage 6, or any entry in area 3.
	/// </summary>
	bool IsOpenNextStage()
	{
		if(App.Instance.GameMode == GAME_MODE.STORY_EP1)
		{
			foreach( StoryStageInfo info in App.Instance.m_storyStageInfoList)
			{
				if ( info.area_index == App.Instance.m_selected_area)
				{
					if ( info.stage_index == App.Instance.m_selected_stage + 1)
					{
						return true;
					}
				}
				else if (info.area_index == App.Instance.m_selected_area + 1)
				{
					return true;
				}
			}

			return false;
		}

		return true;
	}

	public void ExitGame()
	{
		// 현재 웨이브의 유닛이 생성되기 전에 게임을 종료하면 EnemyCount가 꼬여서 다음 패배가 되는 문제가 있음.
		if(App.Instance.GameMode == GAME_MODE.GUILDWAR)
		{
			// The index range check stops the lookup once every wave has been reached.
			if(WaveSystemManager.i.m_wave_count < WaveSystemManager.i.m_waveGroups.Count && WaveSystemManager.i.m_waveGroups[ WaveSystemManager.i.m_wave_count ].m_isCreated == false)
			{
				Debug.LogError("현재 웨이브의 유닛이 생성되기 전이라서 종료가 불가능합니다.");
				return;
			}
		}

		IngameBase.i.StartFinishAction();
	}

	/// <summary>
	/// After the game ends this only pops the panel; otherwise it flips the stop panel's
	/// visibility. It never touches Time.timeScale or m_is_pause.
	/// </summary>
	public void ToggleGiveupPanelPVP()
	{
		if(IngameBase.i.IsFinishedGame)
		{
			IngameUISub.Instance.PopPanel(true);
		}
		else
		{
			IngameUISub.Instance.ShowStopPanel(!IngameUISub.Instance.IsShowing);
		}
	}

	public void ToggleStopPanel()
	{
		// ShowStopPanel returns the resulting state; if it did not change, nothing is paused or
		// resumed.
		bool isPause = IngameUISub.Instance.ShowStopPanel(!m_is_pause);
		if (isPause == m_is_pause)
		{
			return;
		}

		m_is_pause = isPause;
		if ( m_is_pause == true )
		{
			// Freezing the time scale stops gameplay, and the camera shake tween is paused with
			// it; Camera.main must exist.
			Time.timeScale = 0.0f;
			iTween.Pause(Camera.main.gameObject, "shake");
		}
		else
		{
			SetCurrentTimeScale();
			iTween.Resume(Camera.main.gameObject, "shake");
		}
	}

	/// <summary>
	/// Forces the pause state rather than toggling it; m_is_pause follows show even when a block
	/// popup keeps time running.
	/// </summary>
	public void SetStopPanel(bool show)
	{
		m_is_pause = show;
		if ( m_is_pause == true )
		{
			// 차단창에서는 정지하면 안되.
			if(PopupManager.Instance.IsInstancedInputBlockPopup() || PopupManager.Instance.IsInstancedReconnectionBlockPopup())		// Device lock or Device reconnection.
			{
				SetCurrentTimeScale();
			}
			else
			{
				Time.timeScale = 0.0f;
			}
			iTween.Pause(Camera.main.gameObject, "shake");
		}
		else
		{
			SetCurrentTimeScale();
			iTween.Resume(Camera.main.gameObject, "shake");
		}

		if(m_is_pause)
		{
			IngameUISub.Instance.ShowStopPanel(true);
		}
		else
		{
			IngameUISub.Instance.PopPanel(true);
		}
	}

	public void Reset()
	{
		// Guardian units in reversed order give the button order, and each new button is named by
		// its index.
		List<Unit> list = UnitManager.i.GetListFromTag("Guardian");
		list.Reverse();

		m_grid_unit_skills.Clear(false);
		m_skillButtons.Clear();

		if(m_grid_unit_skills.ITEMS.Count == 0)
		{
			int cloneIndex = 0;
			for(int i = 0 ; i < list.Count ; ++i)
			{
				IngameSkillBtns skillBtns = m_grid_unit_skills.Add(-1).GetComponent<IngameSkillBtns>();
				skillBtns.name = i.ToString();
				skillBtns.Reset(list[i]);
				m_skillButtons.Add(skillBtns);
				++cloneIndex;
			}
		}
		else
		{
			// With items already in the grid, each existing button is reset with the unit whose
			// UUID matches its own unit.
			for(int i = 0 ; i < list.Count ; ++i)
			{
				foreach(GridItem item in m_grid_unit_skills.ITEMS)
				{
					IngameSkillBtns skillBtns = item.GetComponent<IngameSkillBtns>();
					if(list[i].UUID == skillBtns.m_unit.UUID)
					{
						skillBtns.Reset(list[i]);
					}
					
					m_skillButtons.Add(skillBtns);
				}
			}
		}

		m_grid_unit_skills.Reposition();
	}

	/// <summary>
	/// Resets every button whose unit UUID equals the given unit's UUID.
	/// </summary>
	public void Restore(Unit unit)
	{
		for ( int i = 0; i < m_skillButtons.Count; ++i )
		{
			IngameSkillBtns skillButtons = m_skillButtons[i];

			if (unit.UUID == skillButtons.m_unit.UUID)
			{
				skillButtons.Reset(unit);
			}
		}
	}

	public void CheckAvailAllSkillBtns()
	{
		for (int i = 0; i < m_skillButtons.Count; ++i)
		{
			// The null check skips entries whose objects have been destroyed.
			if (m_skillButtons[i] != null)
			{
				m_skillButtons[i].CheckAvail();
			}
		}
	}

	/// <summary>
	/// Returns the first button whose unit UUID equals uuid, or null when none match.
	/// </summary>
	public IngameSkillBtns GetSkillButtons(string uuid)
	{
		for (int i = 0; i < m_skillButtons.Count; ++i)
		{
			if ((m_skillButtons[i] != null) && m_skillButtons[i].m_unit.UUID.Equals(uuid))
				return m_skillButtons[i];
		}

		return null;
	}

	/// <summary>
	/// Does nothing when the unit has no skill button.
	/// </summary>
	public void CallDie(string inst)
	{
		IngameSkillBtns skillButtons = GetSkillButtons(inst);
		if (skillButtons != null)
		{
			skillButtons.Die();
		}
	}

	public void ShowUnitSelectInfo(Unit unit)
	{
	}

	public void HideUnitSelectInfo()
	{
	}


	// 현재 게임 모드에 맞춰서 캐시 데이터에서 옵션이 있나 검사하여 자동 실행.
	// 추가로 유저가 조작한것에 대해서도 저장.
	public void SetAutoPlayState(bool isEnable, bool useCollider = true, bool isHoldSetting = false , bool isUserMsg = false)
	{
		if(m_isHoldAutoPlayMode)	return;

		// 튜토리얼 아니면 유저 조작 옵션에 기록함.
		System.Action saveUserMsgAction = delegate()
		{
			if(isUserMsg)
			{
				App.Instance.m_ingameStateManager.SetStageAutoSkill(isEnable , App.Instance.GameMode , App.Instance.m_selected_area , App.Instance.m_selected_stage , App.Instance.GetStageDifficultyValue());
			}
			else
			{
				isEnable = App.Instance.m_ingameStateManager.IsActiveAutoSkill(App.Instance.GameMode , App.Instance.m_selected_area , App.Instance.m_selected_stage , App.Instance.GetStageDifficultyValue() );
			}
		};
		// The m_isHoldAutoPlayMode test is always false here because of the early return above.
		if(m_isHoldAutoPlayMode == false && isHoldSetting == false && useCollider)
		{
			saveUserMsgAction();
		}

		m_isEnableAutoPlay = isEnable;
		// 홀드셋팅으로 바뀐것은 자동으로 UI최신화.
		m_isHoldAutoPlayMode = isHoldSetting;
		// The lock icon and the hold flag both follow isHoldSetting.
		m_lockIcon.SetActive(isHoldSetting);

		// SoulChangeButton.i must exist, since the lines below use it without a check.
		if(m_isHoldAutoPlayMode && SoulChangeButton.i.m_delegateButton != null)
		{
			SoulChangeButton.i.m_delegateButton.SetActive(true);
		}

		m_toggleAutoPlayAnimation.Play( isEnable );
		SoulChangeButton.i.m_toggle.value = isEnable;
		Instance.IsAutoPlayMode = isEnable;
		// With useCollider false the toggle stops receiving clicks.
		m_toggle_auto_play.collider.enabled = useCollider;

		SetCurrentTimeScale();
	}

	public void OnClickAutoPlay()
	{
		SetAutoPlayState(!IsAutoPlayMode, true, false, true);
	}

	// 현재 하는 중인 스테이지에 해당되는 게임 속도 갱신.
	private void UpdateGameSpeed()
	{
		SetCurrentTimeScale();
	}

	/// <summary>
	/// Sets Time.timeScale unconditionally, so calling it overwrites a 0 set by pausing. The scale
	/// is 1.3 only when auto-play is on, the VIP level is at least 3, the mode is not ARENA,
	/// FRIEND_BATTLE or GUILDWAR, and the game has not finished. For example, VIP 2 with auto-play
	/// gives 1.0.
	/// </summary>
	public void SetCurrentTimeScale()
	{
		if( IngameUIMain.Instance.IsAutoPlayMode == true
			&& App.Instance.m_userData.m_vipData.VipLevel >= 3
			&& App.Instance.GameMode != GAME_MODE.ARENA
			&& App.Instance.GameMode != GAME_MODE.FRIEND_BATTLE
			&& App.Instance.GameMode != GAME_MODE.GUILDWAR)
		{
			Time.timeScale = 1.3f;
			if(IngameBase.i.IsFinishedGame)		// 게임 끝나면 배속 적용되지 않도록 수정.
			{
				Time.timeScale = 1.0f;
			}
		}
		else
		{
			Time.timeScale = 1f;
		}
	}

	/// <summary>
	/// The Conditional attribute removes calls and their argument evaluation in builds without
	/// UNITY_EDITOR. When logging is on and no type is selected, every message logs; otherwise only
	/// the selected type logs, so with type 2 selected a call with 2 logs and a call with 1 does
	/// not.
	/// </summary>
	[Conditional("UNITY_EDITOR")]
	public static void BattleInfoLog(int type ,object message)
	{
		bool isNonSetting = true;
		if(m_isBattleInfoType1)			isNonSetting = false;
		if(m_isBattleInfoType2)			isNonSetting = false;
		if(m_isBattleInfoType3)			isNonSetting = false;
		if(m_isBattleInfoType4)			isNonSetting = false;
		if(m_isBattleInfoType5)			isNonSetting = false;

		if(m_isBattleInfoEnable)
		{
			if(isNonSetting)
			{
				Debug.LogError(message);
			}
			else if(type == 1 && m_isBattleInfoType1)
			{
				Debug.LogError(message);
			}
			else if(type == 2 && m_isBattleInfoType2)
			{
				Debug.LogError(message);
			}
			else if(type == 3 && m_isBattleInfoType3)
			{
				Debug.LogError(message);
			}
			else if(type == 4 && m_isBattleInfoType4)
			{
				Debug.LogError(message);
			}
			else if(type == 5 && m_isBattleInfoType5)
			{
				Debug.LogError(message);
			}
		}
	}

	/// <summary>
	/// Editor-only debug keys, removed from other builds by the Conditional attribute.
	/// </summary>
	[Conditional("UNITY_EDITOR")]
	void CheatProc()
	{
		if ( Input.GetKeyUp(KeyCode.KeypadPlus) || Input.GetKeyUp(KeyCode.Equals) )
		{
			// Speed-up steps are 1, 6, 11 and so on; any value below 1 first jumps to 1.
			if (App.Instance.m_debug_ingame_speed_up < 1.0f)
				App.Instance.m_debug_ingame_speed_up = 1.0f;
			else
				App.Instance.m_debug_ingame_speed_up += 5;


			SetCurrentTimeScale();
			Debug.Log("[치트키] 게임속도 " + App.Instance.m_debug_ingame_speed_up.ToString("##.##"));
		}

		if ( Input.GetKeyUp(KeyCode.KeypadMinus) || Input.GetKeyUp(KeyCode.Minus) )
		{
			// Slow-down steps: any value above 1 drops to 1, then to 0.5, then to 0.2, where it
			// stays.
			if (App.Instance.m_debug_ingame_speed_up > 1.0f)
				App.Instance.m_debug_ingame_speed_up = 1.0f;
			else if (App.Instance.m_debug_ingame_speed_up > 0.5f)
				App.Instance.m_debug_ingame_speed_up = 0.5f;
			else
				App.Instance.m_debug_ingame_speed_up = 0.2f;


			SetCurrentTimeScale();
			Debug.Log("[치트키] 게임속도 " + App.Instance.m_debug_ingame_speed_up.ToString("##.##"));
		}

		if ( Input.GetKeyUp(KeyCode.KeypadMultiply) || Input.GetKeyUp(KeyCode.RightBracket) )
		{
			App.Instance.m_is_super_unit_mode = !App.Instance.m_is_super_unit_mode;
			Debug.Log("[치트키] 공격력 방어력 10배 증가 모드 = " + App.Instance.m_is_super_unit_mode);
		}

		if ( Input.GetKeyUp(KeyCode.S) )
		{
			Debug.Log("[치트키] 소울 부스터");
		}

		// 전투 정보 로그
		if (Input.GetKeyUp(KeyCode.Tab))
		{
			m_isBattleInfoEnable = !m_isBattleInfoEnable;
			if(m_isBattleInfoEnable)		Debug.LogError("******************** 전투 정보 기록 시작 ************************");
			else					
			{
				// Turning logging off clears every type flag but leaves m_battleInfoType where it
				// was.
				m_isBattleInfoType1 = m_isBattleInfoType2 = m_isBattleInfoType3 = m_isBattleInfoType4 = m_isBattleInfoType5 = false;
				Debug.LogError("******************** 전투 정보 기록 종료 ************************");
			}
		}

		// Flips the flag of the selected type and clears the other four. Starting from 0, Up
		// selects 1 and turns type 1 on; Up again turns type 2 on and type 1 off.
		System.Action setBattleInfoTypeAction = delegate()
		{
			if(m_isBattleInfoEnable && m_battleInfoType == 1)		
			{
				Debug.LogError("******************** BattleInfoLog Type 1 기록 시작 ************************");
				m_isBattleInfoType1 = !m_isBattleInfoType1;
				m_isBattleInfoType2 = m_isBattleInfoType3 = m_isBattleInfoType4 = m_isBattleInfoType5 = false;
			}
			if(m_isBattleInfoEnable && m_battleInfoType == 2)		
			{
				Debug.LogError("******************** BattleInfoLog Type 2 기록 시작 ************************");
				m_isBattleInfoType2 = !m_isBattleInfoType2;
				m_isBattleInfoType1 = m_isBattleInfoType3 = m_isBattleInfoType4 = m_isBattleInfoType5 = false;
			}
			if(m_isBattleInfoEnable && m_battleInfoType == 3)
			{
				Debug.LogError("******************** BattleInfoLog Type 3 기록 시작 ************************");
				m_isBattleInfoType3 = !m_isBattleInfoType3;
				m_isBattleInfoType1 = m_isBattleInfoType2 = m_isBattleInfoType4 = m_isBattleInfoType5 = false;
			}
			if(m_isBattleInfoEnable && m_battleInfoType == 4)
			{
				Debug.LogError("******************** BattleInfoLog Type 4 기록 시작 ************************");
				m_isBattleInfoType4 = !m_isBattleInfoType4;
				m_isBattleInfoType1 = m_isBattleInfoType2 = m_isBattleInfoType3 = m_isBattleInfoType5 = false;
			}
			if(m_isBattleInfoEnable && m_battleInfoType == 5)
			{
				Debug.LogError("******************** BattleInfoLog Type 5 기록 시작 ************************");
				m_isBattleInfoType5 = !m_isBattleInfoType5;
				m_isBattleInfoType1 = m_isBattleInfoType2 = m_isBattleInfoType3 = m_isBattleInfoType4 = false;
			}
		};

		if(m_isBattleInfoEnable && Input.GetKeyUp(KeyCode.UpArrow))
		{
			++m_battleInfoType;
			// At either limit the cursor is clamped and the method returns, which also skips the
			// remaining keys for that frame.
			if(m_battleInfoType > 5 )
			{
				m_battleInfoType = 5;
				return;
			}
			setBattleInfoTypeAction();
		}

		if(m_isBattleInfoEnable && Input.GetKeyUp(KeyCode.DownArrow))
		{
			--m_battleInfoType;
			if(m_battleInfoType < 1 )
			{
				m_battleInfoType = 1;
				return;
			}
			setBattleInfoTypeAction();
		}


		// 유닛 킬
		if( Input.GetKeyUp(KeyCode.Delete) == true )
		{
			Debug.LogError("[치트키] 스킬 발동중인 유닛 킬");
			List<Unit> list = UnitManager.i.GetListAllInOne();
			// Walks backwards and starts the die coroutine for every unit whose skill is playing.
			for(int i = list.Count - 1 ; i >= 0 ; --i)
			{
			    if(list[i].m_skill_mgr.IsPlaying() == true)
			    {
                    StartCoroutine( list[i].RunDie() );
			    }
			}
		}

		// 무음 토글.
		if (Input.GetKeyUp(KeyCode.F10))
		{
			SoundManager.MuteMusic(true);
			SoundManager.MuteSFX(true);
		}

		if (Input.GetKeyUp(KeyCode.F11))
		{
			SoundManager.MuteMusic(false);
			SoundManager.MuteSFX(false);
		}

		if ( Input.GetKeyUp(KeyCode.P) )
		{
			// Pauses the editor player.
			Debug.Break();
		}
	}

	public void SetSystemMsg(string text)
	{
		// Messages are suppressed during the tutorial start, in TRAINING_GROUND and after the game
		// finishes.
		if(App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.START)
		{
			return;
		}

		if(App.Instance.GameMode == GAME_MODE.TRAINING_GROUND)
		{
			return;
		}

		if(IngameBase.i.IsFinishedGame == true)		// 게임 끝나면 표시되지 않도록 수정.
		{
			return;
		}

		if(App.Instance.GameMode == GAME_MODE.ARENA ||
			App.Instance.GameMode == GAME_MODE.FRIEND_BATTLE ||
			App.Instance.GameMode == GAME_MODE.PVP ||
			App.Instance.GameMode == GAME_MODE.PVP_REVENGE)
		{
			// In PvP-type modes the requested key is replaced with one fixed message key.
			text = "SYS_ingame_usingskill_0101";
		}

		m_textSystemMsg.gameObject.SetActive(true);
		// The localized text is padded with spaces, and the color tween is restarted from its
		// first frame for each message.
		m_textSystemMsg.text = " " + LocalizationManager.Instance.GetString(text) + "   ";

		
 		m_textSystemMsgColor.ResetToBeginning();
		m_textSystemMsgColor.PlayForward();
	}

	public void Clear()
	{
		// Empties the grid but leaves m_skillButtons as it is.
		m_grid_unit_skills.Clear(false);
	}

	void Update()
	{
		// Escape is ignored in TRAINING_GROUND and while a dialogue plays. During play it toggles
		// the PvP give-up panel or the stop panel. After the finish it closes statistics first,
		// then the item popup, then returns to stage select once the result actions are done.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			if(App.Instance.GameMode == GAME_MODE.TRAINING_GROUND)		return;

			if(BattleTalkManager.Inatance != null && BattleTalkManager.Inatance.m_isPlayingDialogue)			return;

			if(!IngameBase.i.IsFinishedGame && !App.Instance.m_isBlockedEscapeKey)
			{
                switch (App.Instance.GameMode)
                {
                    case GAME_MODE.PVP:
                    case GAME_MODE.PVP_REVENGE:
                    case GAME_MODE.ARENA:
                    case GAME_MODE.GUILDWAR:
                    case GAME_MODE.FRIEND_BATTLE:
                        ToggleGiveupPanelPVP();
                        break;

                    default:
                        ToggleStopPanel();
                        break;
                }
			}

			
			if(IngameBase.i.IsFinishedGame)		// 게임 끝났으면  통계 보여줌.
			{
				if(IngameStatistics.Instance.m_ui_main.activeInHierarchy == true )
				{
					IngameStatistics.Instance.ShowToggle();
				}
				else if(PopupManager.Instance.IsIncetancedItemExplainPopup())	// 아이템 설명창 떠있으면 그거 껏다.
				{
					PopupManager.Instance.DestroyItemExplainPopup();
				}
				else if(IngameResult.i.m_actions.m_isFinishedActions == true)	// 아이템 설명창 없을때 액션이 끝난 상태에서는 스테이지 선택창으로 돌아감
				{
					if(IngameResult.i.IsCleared == true)
					{
						IngameResult.i.OnClickClearGameToStageSelect();
					}
					else
					{
						IngameResult.i.OnClickFailedToStageSelect();
					}
					
				}
			}
		}

		CheatProc();

		// Runs in every build, because it is outside CheatProc. For monsters with BASE_ID 1220 it
		// tries the CLEARED state skill and stops after the first success.
		if(Input.GetKeyUp(KeyCode.Space))
		{
			List<Unit> list = UnitManager.i.GetListFromTag("Monster");
			foreach(Unit unit in list)
			{
				// 신데렐라 
				if(unit.BASE_ID == 1220)
				{
					if(unit.m_state_manager.TryStateSkill((int)(StateManager.STATE.CLEARED)) == true )
					{
						break;
					}
				}
			}
		}
	}

	public void OnClickGuideTrainingGround()
	{
		// Clears the wait flag on the training-ground instance.
		GameTrainingGround.InstanceChild.m_isWaitPropertyButtonClick = false;
	}

	public void OnPressGuide()
	{
		// A positive timestamp also tells a pending WaitCloseGuide to stop.
		m_guideExplainPressingTime = Time.timeSinceLevelLoad;

		// Stops and rewinds the fade so the explanation appears fully visible again.
		m_propertyGuideExplain.GetComponent<TweenAlpha>().enabled = false;	// 알파 트윈 리셋.
		m_propertyGuideExplain.GetComponent<TweenAlpha>().ResetToBeginning();

		m_propertyGuideExplain.SetActive(true);
		SoundManager.PlaySFX(Util.LoadAudioClip("button02", "Sounds/UISound"));
	}

	public void OnUnPressGuide()
	{
		// Holding for at least one second starts the fade at once; a shorter press keeps the panel
		// for the rest of that second, so a 0.3 second press waits about 0.7 seconds more.
		float escapeTime = Time.timeSinceLevelLoad - m_guideExplainPressingTime;
		m_guideExplainPressingTime = 0f;
		if(escapeTime >= 1f)
		{
			m_propertyGuideExplain.GetComponent<TweenAlpha>().ResetToBeginning();
			m_propertyGuideExplain.GetComponent<TweenAlpha>().enabled = true;	// 알파 트윈.
		}
		else
		{
			StartCoroutine( WaitCloseGuide(1f-escapeTime) );
		}
	}

	/// <summary>
	/// Counts remainTime down by Time.deltaTime each fixed-update step, and quits without fading if
	/// a new press sets m_guideExplainPressingTime.
	/// </summary>
	IEnumerator WaitCloseGuide(float remainTime)
	{
		while(remainTime > 0f)
		{
            yield return new WaitForFixedUpdate();

			remainTime -= Time.deltaTime;

			if(m_guideExplainPressingTime > 0f)
			{
				yield break;
			}
		}

		m_propertyGuideExplain.GetComponent<TweenAlpha>().ResetToBeginning();
		m_propertyGuideExplain.GetComponent<TweenAlpha>().enabled = true;	// 알파 트윈.
	}

	public void CloseGuide()
	{
		// Stops the fade without hiding the explanation object.
		m_propertyGuideExplain.GetComponent<TweenAlpha>().enabled = false;	// 알파 트윈 리셋.
	}


	public void OnClickSkipTrainingGround()
	{
		// Does nothing when there is no training-ground instance.
		if(GameTrainingGround.InstanceChild)
		{
			GameTrainingGround.InstanceChild.OnClickSkip();
		}
	}
}
