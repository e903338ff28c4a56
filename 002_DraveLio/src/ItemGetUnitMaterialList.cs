/*
 * Builds one row of the list of places where a unit's material can be obtained, and sends the
 * player there when the row's move button is clicked. A row is either a story stage, set through
 * SetMaterialStage from two columns of a table row, or another content type, read by SetMaterial
 * from the column its DF.DB_soul_gps argument names. m_area also tells the two apart: SetMaterial
 * clears it to 0, so OnClickMatrialMove treats a nonzero area as a story stage and routes
 * everything else by m_getType. Several content types are gated by user level, which replaces the
 * source text with an open-level message.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemGetUnitMaterialList : MonoBehaviour {

	/// <summary>
	/// Story area of this row; 0 marks a non-story row for OnClickMatrialMove.
	/// </summary>
	private int						m_area;
	private int						m_stage;
	private PageGetUnitMaterialList.GETUNIT_TYPE m_getType;
	/// <summary>
	/// Difficulty picked for the story area in SetMaterialStage, stored as the played-story
	/// difficulty when moving.
	/// </summary>
	private BattleStageLevel		m_stageLevel;

	public UITexture				m_iconTex;
	public UILabel					m_mainName;
	public UILabel					m_subName;

	public UIButton					m_moveBtn;

	private void Awake()
	{
	}

	private void SetMaterialStage(int area, int stage)
	{
		m_area = area;
		m_stage = stage;

		// Difficulties are tried from Hard down to Easy, and the first whose max area index is at
		// least m_area wins. With max areas Hard 3, Normal 6 and Easy 10, area 5 gives Normal. If
		// none covers the area, Easy stays.
		m_stageLevel = BattleStageLevel.Easy;
		for (int i = ((int)BattleStageLevel.Hard); i >= ((int)BattleStageLevel.Easy); --i)
		{
			int maxArea = App.Instance.GetMaxAreaIndex((BattleStageLevel)i);
			if (m_area <= maxArea)
			{
				m_stageLevel = (BattleStageLevel)i;
				break;
			}
		}


		m_mainName.text = LocalizationManager.Instance.GetString("UI_lobby_adventure_01");
		// The move button shows only when the stage exists at that difficulty; otherwise the sub
		// name gets the parenthesised material text instead of the get text.
		bool isLock = App.Instance.IsExistStoryStage(area, stage, m_stageLevel);
		m_moveBtn.gameObject.SetActive(isLock);

		// Area names are read at one index per area, spaced by 10, so area 3 reads index 21.
		int	nameStartIndex = ((area - 1) * 10 + 1);
		m_subName.text = DB.GetString(DF.TABLE.DB_stage_story_ep1_name, DF.DB_stage_columns_name.area_name, nameStartIndex);
		if(isLock == false)
		{
			m_subName.text +=  " ( " + LocalizationManager.Instance.GetString("UI_unit_material_01") + " )";
		}
		else
		{
			m_subName.text += LocalizationManager.Instance.GetString("SYS_ingame_get_01");
		}

		switch (m_stageLevel)
		{ 
			case BattleStageLevel.Easy:
				m_iconTex.mainTexture = Util.LoadNonUnitIcon("Mission", "Mission_Story_01");
				break;
			case BattleStageLevel.Normal:
				m_iconTex.mainTexture = Util.LoadNonUnitIcon("Mission", "Mission_Story_02");
				break;
			case BattleStageLevel.Hard:
				m_iconTex.mainTexture = Util.LoadNonUnitIcon("Mission", "Mission_Story_03");
				break;
		}
	}

	/// <summary>
	/// Type1 and Type2 rows keep area and stage in different columns: 1 and 2 here, 3 and 4 in
	/// SetMaterialStageType2.
	/// </summary>
	public void SetMaterialStageType1(List<object> row)
	{
		SetMaterialStage(DB.GetDecryptionValue<int>(row[1]), DB.GetDecryptionValue<int>(row[2]));
	}

	public void SetMaterialStageType2(List<object> row)
	{
		SetMaterialStage(DB.GetDecryptionValue<int>(row[3]), DB.GetDecryptionValue<int>(row[4]));
	}

	public void SetMaterial(DF.DB_soul_gps type, List<object> row)
	{
		// Clearing m_area marks this as a non-story row. The move button starts hidden, so only a
		// case below whose level requirement is met can reveal it.
		m_area = 0;
		m_moveBtn.gameObject.SetActive(false);

		// m_getType stays None while the switch runs and receives the decoded type at the end; a
		// value matching no case leaves the icon and labels as they were.
		m_getType = PageGetUnitMaterialList.GETUNIT_TYPE.None;
		int needLevel = 0;
		PageGetUnitMaterialList.GETUNIT_TYPE locType = (PageGetUnitMaterialList.GETUNIT_TYPE)DB.GetDecryptionValue<int>(row[(int)type]);
		switch (locType)
		{
			case PageGetUnitMaterialList.GETUNIT_TYPE.WeekStage:
				m_iconTex.mainTexture = Util.LoadNonUnitIcon("Mission", "Mission_Week");
				m_mainName.text = LocalizationManager.Instance.GetString("UI_lobby_week_01");
				needLevel = Util.GetNeedUserLevel(CONTENTS_OPEN.SPECIAL_WEEK_1);
				// Below the required level the sub name shows the open level instead of the source
				// text and the move button stays hidden; the other level-gated cases follow this
				// pattern.
				if (App.Instance.m_userData.Level < needLevel)
				{
					m_subName.text = string.Format(LocalizationManager.Instance.GetString("SYS_town_openlevel_01"), needLevel);
				}
				else
				{
					m_subName.text = LocalizationManager.Instance.GetString("UI_lobby_week_01") + LocalizationManager.Instance.GetString("SYS_ingame_get_01");
					m_moveBtn.gameObject.SetActive(true);
				}
				break;
			// SoulPeice is level-gated but never shows the move button; SoulMix and SecretShop
			// below have no level check and no button.
			case PageGetUnitMaterialList.GETUNIT_TYPE.SoulPeice:
				m_iconTex.mainTexture = Util.LoadNonUnitIcon("Mission", "Mission_SoulPeice");
				m_mainName.text = LocalizationManager.Instance.GetString("UI_lobby_summon_01");
				needLevel = Util.GetNeedUserLevel(CONTENTS_OPEN.SOUL_PIECE );
				if (App.Instance.m_userData.Level < needLevel)
				{
					m_subName.text = string.Format(LocalizationManager.Instance.GetString("SYS_town_openlevel_01"), needLevel);
				}
				else
				{
					m_subName.text = LocalizationManager.Instance.GetString("UI_heroexplorer_soulpiece_01") + LocalizationManager.Instance.GetString("SYS_ingame_get_02");
				}
				break;
			case PageGetUnitMaterialList.GETUNIT_TYPE.SoulMix:
				m_iconTex.mainTexture = Util.LoadNonUnitIcon("Mission", "Mission_SoulMix");
				m_mainName.text = LocalizationManager.Instance.GetString("UI_lobby_hallofhero_01");
				m_subName.text = LocalizationManager.Instance.GetString("UI_lobby_hallofhero_01") + LocalizationManager.Instance.GetString("SYS_ingame_get_01");
				break;
			case PageGetUnitMaterialList.GETUNIT_TYPE.Explorer:
				m_iconTex.mainTexture = Util.LoadNonUnitIcon("Mission", "Mission_Explorer");
				m_mainName.text = LocalizationManager.Instance.GetString("UI_lobby_explore_01");
				needLevel = Util.GetNeedUserLevel(CONTENTS_OPEN.SPECIAL_EXPLORER_1);
				if (App.Instance.m_userData.Level < needLevel)
				{
					m_subName.text = string.Format(LocalizationManager.Instance.GetString("SYS_town_openlevel_01"), needLevel);
				}
				else
				{
					m_subName.text = LocalizationManager.Instance.GetString("UI_lobby_explore_01") + LocalizationManager.Instance.GetString("SYS_ingame_get_01");
					m_moveBtn.gameObject.SetActive(true);
				}
				break;
			case PageGetUnitMaterialList.GETUNIT_TYPE.SecretShop:
				m_iconTex.mainTexture = Util.LoadNonUnitIcon("Mission", "Mission_SecretShop");
				m_mainName.text = LocalizationManager.Instance.GetString("UI_lobby_wander_01");
				m_subName.text = LocalizationManager.Instance.GetString("UI_lobby_wander_01") + LocalizationManager.Instance.GetString("SYS_ingame_get_01");
				break;
			case PageGetUnitMaterialList.GETUNIT_TYPE.ArenaShop:
				m_iconTex.mainTexture = Util.LoadNonUnitIcon("Mission", "Mission_arena");
				m_mainName.text = LocalizationManager.Instance.GetString("UI_lobby_arena_01");
				needLevel = Util.GetNeedUserLevel(CONTENTS_OPEN.ARENA);
				if (App.Instance.m_userData.Level < needLevel)
				{
					m_subName.text = string.Format(LocalizationManager.Instance.GetString("SYS_town_openlevel_01"), needLevel);
				}
				else
				{
					m_subName.text = LocalizationManager.Instance.GetString("UI_lobby_arena_01") + LocalizationManager.Instance.GetString("SYS_ingame_get_01");
					m_moveBtn.gameObject.SetActive(true);
				}
				break;
			case PageGetUnitMaterialList.GETUNIT_TYPE.SpecialUnityStone:
				m_iconTex.mainTexture = Util.LoadNonUnitIcon("Mission", "Mission_UnityStone");
				m_mainName.text = LocalizationManager.Instance.GetString("UI_lobby_unity_01");
				needLevel = Util.GetNeedUserLevel(CONTENTS_OPEN.SPECIAL_UNITY_1);
				if (App.Instance.m_userData.Level < needLevel)
				{
					m_subName.text = string.Format(LocalizationManager.Instance.GetString("SYS_town_openlevel_01"), needLevel);
				}
				else
				{
					m_subName.text = LocalizationManager.Instance.GetString("UI_lobby_unity_01") + LocalizationManager.Instance.GetString("SYS_ingame_get_01");
					m_moveBtn.gameObject.SetActive(true);
				}
				break;
			case PageGetUnitMaterialList.GETUNIT_TYPE.SoulGamble:
				m_iconTex.mainTexture = Util.LoadNonUnitIcon("Mission", "Mission_Gamble");
				m_mainName.text = LocalizationManager.Instance.GetString("UI_lobby_tarven_01");
				needLevel = Util.GetNeedUserLevel(CONTENTS_OPEN.SOULGAMBLE);
				if (App.Instance.m_userData.Level < needLevel)
				{
					m_subName.text = string.Format(LocalizationManager.Instance.GetString("SYS_town_openlevel_01"), needLevel);
				}
				else
				{
					m_subName.text = LocalizationManager.Instance.GetString("UI_lobby_tarven_01") + LocalizationManager.Instance.GetString("SYS_ingame_get_01");
					m_moveBtn.gameObject.SetActive(true);
				}
				break;
			// For BossStage and Shop the move button stays hidden even when the level is met, so
			// OnClickMatrialMove returns early for them.
			case PageGetUnitMaterialList.GETUNIT_TYPE.BossStage:
				m_iconTex.mainTexture = Util.LoadNonUnitIcon("Mission", "Mission_Boss_Clear");
				m_mainName.text = LocalizationManager.Instance.GetString("UI_lobby_boss_01");
				needLevel = Util.GetNeedUserLevel(CONTENTS_OPEN.BOSS);
				if (App.Instance.m_userData.Level < needLevel)
				{
					m_subName.text = string.Format(LocalizationManager.Instance.GetString("SYS_town_openlevel_01"), needLevel);
				}
				else
				{
					m_subName.text = LocalizationManager.Instance.GetString("UI_lobby_boss_01") + LocalizationManager.Instance.GetString("SYS_ingame_get_01");
					m_moveBtn.gameObject.SetActive(false);
				}
				break;
			case PageGetUnitMaterialList.GETUNIT_TYPE.Shop:
				m_iconTex.mainTexture = Util.LoadNonUnitIcon("Mission", "Mission_Shop");
				m_mainName.text = LocalizationManager.Instance.GetString("UI_lobby_adventureshop_01");
				needLevel = Util.GetNeedUserLevel(CONTENTS_OPEN.SHOP);
				if (App.Instance.m_userData.Level < needLevel)
				{
					m_subName.text = string.Format(LocalizationManager.Instance.GetString("SYS_town_openlevel_01"), needLevel);
				}
				else
				{
					m_subName.text = LocalizationManager.Instance.GetString("SYS_shop_01") + LocalizationManager.Instance.GetString("SYS_ingame_get_01");
					m_moveBtn.gameObject.SetActive(false);
				}
				break;
		}
		m_getType = locType;
	}

	public void OnClickMatrialMove()
	{
		// Story rows navigate whether or not the move button is shown, and the difficulty is
		// stored before the Story screen opens.
		if (m_area != 0)
		{
			PageGetUnitMaterialList.Instance.m_isMoveBtnClick = true;
			App.Instance.m_dailyMissionSceneType = SCENECHANGE_ADDTYPE.STORY;

			PrivateDBManager.Instance.m_playedStoryDifficulty.SetDifficulty(m_stageLevel);

			sgs_PanelManager.ShowScreen("Story", "all", true, true, false, false, false);
			PageMapStory.Instance.CreateArea(m_area);
			PageMapStory.Instance.FollowGetUnitMaterial(m_area, m_stage);
		}
		else
		{
			// Non-story rows navigate only when SetMaterial revealed the button. The switch covers
			// the five types that can reveal it, each opening its own screen.
			if (m_moveBtn.gameObject.activeSelf == false)
				return;
			PageGetUnitMaterialList.Instance.m_isMoveBtnClick = true;
			switch (m_getType)
			{
				case PageGetUnitMaterialList.GETUNIT_TYPE.WeekStage:
					sgs_PanelManager.ShowScreen("Special_Week", "all", true, true, false, false, false);
					break;
				case PageGetUnitMaterialList.GETUNIT_TYPE.Explorer:
					sgs_PanelManager.ShowScreen("Special_explore", "all", true, true, false, false, false);
					break;
				case PageGetUnitMaterialList.GETUNIT_TYPE.ArenaShop:
					sgs_PanelManager.ShowScreen("Arena", "all", true, true, false, false, false);
					break;
				case PageGetUnitMaterialList.GETUNIT_TYPE.SpecialUnityStone:
					sgs_PanelManager.ShowScreen("Special_UnityStone", "all", true, true, false, false, false);
					break;
				case PageGetUnitMaterialList.GETUNIT_TYPE.SoulGamble:
					sgs_PanelManager.ShowScreen("SoulGamble", "all", true, true, false, false, false);
					break;
			}
		}

	}
}
