/*
 * Shows the stage info for a chosen week or unity stone special stage. OnShow copies the stage's
 * result ID from the mode's map page into m_nameIndex, then fills the required stamina, rewards,
 * enemies and recommended team power from the mode's tables. AfterShow uses the same m_nameIndex
 * for the name and story, so it relies on OnShow running first. OnClickStart checks stamina keys
 * before moving on to TeamSetting. A static instance is kept between Awake and OnDestroy.
 */
using UnityEngine;
using System.Collections.Generic;

public class PageSpeicalStage : UIBasePage
{
	private static PageSpeicalStage m_this;

	/// <summary>
	/// Row ID of the selected stage in the mode's name and result tables, set in OnShow.
	/// </summary>
	private int m_nameIndex;

	// ================================================================================================
	// NGUI MEMBER VARIABLE
	
	[SerializeField]
	public UILabel m_stageName;

	[SerializeField]
	public UILabel m_stageStory;

	[SerializeField]
	public GameObject m_rewardGridObject;

	[SerializeField]
	public GameObject m_enemyGridObject;

	[SerializeField]
	public ItemRewardInfo[] m_rewardList;

	[SerializeField]
	public ItemRewardInfo[] m_enemyList;

	// 필요 스테미너
	[SerializeField]
	public UISprite m_spriteStamina;
	
	[SerializeField]
	public UILabel m_requireStamina;

	[SerializeField]
	public UILabel m_recommendTeamPower;
	
	// 완료 버튼
	[SerializeField]
	public UIButton m_clearButton;

	// ================================================================================================
	#region PROPERTES
	
	public static PageSpeicalStage Instance
	{
		get
		{
			return m_this;
		}
	}
	
	#endregion
	// ================================================================================================
	#region UNITY_ENGINE_METHODS
	
	void Awake()
	{
		m_this = this;
	}
	
	void OnDestroy()		
	{
		m_this = null;
	}
	
	public override void OnShow()
	{
		base.OnShow();

		DF.TABLE table = Util.GetStageResultTable(App.Instance.GameMode);
		
		// The clear button is hidden every time the screen opens.
		m_clearButton.gameObject.SetActive(false);

		// For any other mode, m_nameIndex keeps its previous value.
		switch (App.Instance.GameMode)
		{
		case GAME_MODE.WEEK:
			m_nameIndex = PageMapSpecialWeek.Instance.m_selectedResultID;
			break;
		case GAME_MODE.UNITY_STONE:
			m_nameIndex = PageMapSpecialUnityStone.Instance.m_selectedResultID;
			break;
		}


		// 필요 스테미너 텍스트 출력해주고 필요한 아이콘으로 출력해줌 (지금은 다 스테미나로 나오도록 플러스알파)
		m_requireStamina.text = Util.GetRequireStamina(App.Instance.GameMode).ToString();
		
		SetRewardList();
		SetEnemyList();
		SetRecommendTeamPower();
			
		m_rewardGridObject.SetActive(true);
		m_enemyGridObject.SetActive(true);		
	}
	
	public override void AfterShow()
	{
		base.AfterShow();

		DF.TABLE stageNameTable = Util.GetStageNameTable(App.Instance.GameMode);
		DF.TABLE stageResultTable = Util.GetStageResultTable(App.Instance.GameMode);
		// Name and story are filled in AfterShow using the index chosen in OnShow.
		m_stageName.text = DB.GetString(stageNameTable, DF.DB_stage_columns_name.stage_name, m_nameIndex);
		m_stageStory.text = DB.GetString(stageNameTable, DF.DB_stage_columns_name.stage_story, m_nameIndex);
	}

	public override void OnHide()
	{
		base.OnHide();
	}
	
	#endregion
	// ================================================================================================
	#region EVENT_METHODS
	
	public void OnClickStart()
	{
		// 재화 체크하기
		switch (App.Instance.GameMode)
		{
		case GAME_MODE.WEEK:
			// Both modes need at least 3 stamina keys. With fewer, the dialog's OK opens the
			// shop's product tab and team setup is not shown; other modes skip the check.
			if (App.Instance.m_userData.StaminaKey < 3)
			{ // STAINA_KEY로 체크
				Util.ShowOkCancelDialog("SYS_message_limitall_04", new EventDelegate.Callback(OpenShopStaminaTab), null, true, true);
				return;
			}
			break;	
		case GAME_MODE.UNITY_STONE:
			// 돌
			if (App.Instance.m_userData.StaminaKey < 3)
			{ // STAINA_KEY로 체크
				Util.ShowOkCancelDialog("SYS_message_limitall_04", new EventDelegate.Callback(OpenShopStaminaTab), null, true, true);
				return;
			}
			break;
		}

		// TeamSetting 으로 넘어가기
		sgs_PanelManager.ShowScreen("TeamSetting", "TeamSetting", true, true, false, false, false);
	}
	
	public void OpenShopJewelTab()
	{
		sgs_PanelManager.HideScreen("StoryStage", "StoryStage", false, false, false);
		Util.OpenShopPage(SHOP_MENU.GEM);
	}
	
	public void OpenShopStaminaTab()
	{
		Util.OpenShopPage(SHOP_MENU.PRODUCT);
	}

	#endregion
	// ================================================================================================
	#region PUBLIC_METHODS

	public void SetRewardList()
	{
		DF.TABLE stageResultTable = Util.GetStageResultTable(App.Instance.GameMode);
		
		// The stage's result row points to a reward list, and an ID of 0 or less leaves the reward
		// slots as they were.
		int listID = DB.GetInt(stageResultTable, DF.DB_stage_columns_result.result_list_id, m_nameIndex);
		
		if (listID <= 0)
		{
			Debug.Log("ResultID가 0보다 작거나 같습니다.");
			return;
		}
		
		// 넣어준 칸 갯수
		int currentCount = 0;
		
		// 보상리스트
		int rewardCount = m_rewardList.Length;
		// Reward entries sit three columns apart, id then value; for example, slot 1 reads columns
		// 3 and 4. Entries with no type are skipped and the rest are packed to the front.
		for (int i = 0; i < rewardCount; i++)
		{
			// ex.) 일반몹 id1, val1, id2, val2, ...  특성몹 ...
			// 순서대로 넘버링 체크해주기 (0, 1, 2, 3, 4, 5 ..)
			// 일반몹3개 먼저 체크 id는 0, 3, 6 val은 1, 4, 7 이런식으로 던져줌		
			DF.DB_result_list dbResultInfo = (DF.DB_result_list)(i * 3);
			
			int rewardType = DB.GetInt(DF.TABLE.DB_result_list, dbResultInfo, listID);
			int rewardValue = DB.GetInt(DF.TABLE.DB_result_list, (DF.DB_result_list)(dbResultInfo + 1), listID);
			
			if (rewardType > 0)
			{
				m_rewardList[currentCount].Set(rewardType, rewardValue);
				// 세팅한 칸 수 체크
				currentCount++;
			}			
		}
		
		// The id9/count9 pair adds one more reward only if a slot is still free.
		int extraRewardID = DB.GetInt(DF.TABLE.DB_result_list, DF.DB_result_list.id9, listID);
		int extraRewardValue = DB.GetInt(DF.TABLE.DB_result_list, DF.DB_result_list.count9, listID);
		
		if (extraRewardID > 0 && currentCount < rewardCount)
		{
			m_rewardList[currentCount].Set(extraRewardID, extraRewardValue);
			// 세팅한 칸 수 체크
			currentCount++;
		}

		// 4는 보상리스트가 4개니까...
		for (int i = 0; i < rewardCount; i++)
		{
			// Slots from currentCount up are cleared so that a stage with fewer rewards shows no
			// leftover entries.
			if (currentCount <= i)
			{
				m_rewardList[i].Clear();
			}
		}
	}
	
	public void SetEnemyList()
	{
		// id1, unitlv1, id2, unitlv2, ..., id6, unitlv6, bossid, bosslv, 순으로
		
		DF.TABLE stageResultTable = Util.GetStageResultTable(App.Instance.GameMode);
		DF.TABLE stageWaveTable = Util.GetStageTable(App.Instance.GameMode);
		
		// Waves run from wave_start to wave_end inclusive. If start is after end, no enemies are
		// collected and the boss stays 0.
		int startWave = DB.GetInt(stageResultTable, DF.DB_stage_columns_result.wave_start, m_nameIndex);
		int endWave = DB.GetInt(stageResultTable, DF.DB_stage_columns_result.wave_end, m_nameIndex);
		
		int bossID = 0;
		int bossLV = 0;
		
		// 서버에서 가져와서 기존에 있는거면 넘버 높은걸로 바꿔줌				
		List<int> listEnemy = new List<int>();
		List<int> listLv = new List<int>();
		
		for (int waveId = startWave; waveId <= endWave; waveId++)
		{
			int unitLV = DB.GetInt(stageWaveTable, DF.DB_stage_columns_wave.unit_lv, waveId);
			
			for (int monsterNum = 0; monsterNum < 6; ++monsterNum)
			{
				// Monster IDs are read from every second column starting at promotion_pos1; for
				// example, position 2 reads promotion_pos1 + 4.
				DF.DB_stage_columns_wave stageWaveMonsterId = (DF.DB_stage_columns_wave)(((int)DF.DB_stage_columns_wave.promotion_pos1) + (monsterNum * 2));
				
				int npcID = DB.GetInt(stageWaveTable, stageWaveMonsterId, waveId);
				
				if (npcID > 0)
				{
					bool isFound = false;
					
					// Units with the same base index are merged. The higher ID replaces the stored
					// one, and the level rises only when that replacement happens and the wave
					// level is higher.
					for (int i = 0; i < listEnemy.Count; i++)
					{
						// 현재 npc id 와 , 저장된 기준 npc id의 베이스 아이디가 같다면
						if (CardData.GetBaseIndex(listEnemy[i]) == CardData.GetBaseIndex(npcID))
						{
							isFound = true;
							
							// 현재 npc id가 비교 sol id보다 크다면 넘버링 바꿔줌
							if (npcID > listEnemy[i])
							{								
								listEnemy[i] = npcID;
								
								// lv도 체크함
								if (unitLV > listLv[i])
								{
									listLv[i] = unitLV;
								}
							}
						}
					}
					
					//저장된 기준 sol id 중에 없는거면 넣어줌 (중복x)
					if (isFound == false)
					{	
						listEnemy.Add(npcID);	
						listLv.Add(unitLV);
					}
				}
			}
			
			// Boss data comes from the last wave only.
			if (waveId == endWave)
			{
				bossID = DB.GetInt(stageWaveTable, DF.DB_stage_columns_wave.promotion_boss_id, waveId);
				bossLV = DB.GetInt(stageWaveTable, DF.DB_stage_columns_wave.boss_lv, waveId);
			}
		}
		
		// 몬스터 전체 classobj clear
		int enemyCount = m_enemyList.Length;
		// All enemy slots are cleared first. Slot 0 holds the boss and the merged units follow
		// from slot 1, with any beyond the array dropped.
		for (int i = 0; i < enemyCount; i++)
		{
			m_enemyList[i].Clear();
		}
		
		//보스 class에 셋팅
		m_enemyList[0].SetEnemy(bossID, bossLV, true);
		
		//몬스터 리스트 셋팅
		enemyCount = listEnemy.Count;
		for (int i = 0; i < enemyCount; i++)
		{
			int index = i + 1;
			
			if (index < m_enemyList.Length)
			{
				m_enemyList[index].SetEnemy(listEnemy[i], listLv[i], false);
			}
		}
	}
	
	#endregion
	// ================================================================================================
	#region PRIVATE_METHODS
	
	private void SetRecommendTeamPower()
	{
		// 서버에서 구해온 전투력을 서버에 다시 보낼것이기 때문에, 해당 배틀필드DB에서 수치를 가져오지말고 준비단계에서 계산된 전투력을 가져온다
		App.Instance.m_currentRecommendTeamPower = Util.GetRecommendTeamPower(App.Instance.GameMode);
		
		// Stored in App.Instance as well as shown with comma grouping.
		m_recommendTeamPower.text = Util.GetNumberCommaString(App.Instance.m_currentRecommendTeamPower);
	}
	#endregion
}
