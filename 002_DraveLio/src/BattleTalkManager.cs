/*
 * Decides which battle talks to play for the current stage and plays them when their wave comes.
 * Reset scans the battletalk table and keeps the matching rows as TalkCondition entries; TryTalk
 * needs Reset to have run, then walks those entries and plays each one whose wave matches the
 * current wave. A row flagged as dialogue opens a PageDialogue from a prefab and waits on the
 * m_isPlayingDialogue flag that EndDialogue clears; other rows go to BattleTalk as speech bubbles.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BattleTalkManager : MonoBehaviour
{
	private struct TalkCondition
	{
		public string m_indexAsFileName;
		public int m_quest_id;
		public int m_difficulty;
		public int m_area;
		public int m_stage;
		public int m_wave;
		public bool m_isDialogue;
	};

	public static BattleTalkManager Inatance
	{ 
		get { return m_inst; }
	}

	public PageDialogue m_pageDialoguePrefab;

	public bool m_isPlayingDialogue
	{
		get;
		private set;
	}

	private void Awake()
	{
		m_inst = this;
	}

	private void OnDestroy()
	{
		m_inst = null;
	}

	T GetValue<T>(List<object> list, DF.DB_battletalk dbEnum)
	{
		// A null cell gives default(T), so a missing id yields a null string.
		if (list[(int)dbEnum] != null)
		{
			return DB.GetDecryptionValue<T>(list[(int)dbEnum]);
		}
		else
			return default(T);
	}

	public void Reset()
	{
		int questIndex = 0;

		// Only these two modes can have an active quest; in every other mode questIndex stays 0.
		switch (App.Instance.GameMode)
		{
		case GAME_MODE.STORY_EP1:
			if (App.Instance.m_mainQuestData != null)
			{
				questIndex = App.Instance.m_mainQuestData.QuestIndex;
			}
			else
			{
				questIndex = 0;
			}
			break;

		case GAME_MODE.HERO_STORY:
			if (App.Instance.m_heroQuestData != null)
			{
				questIndex = App.Instance.m_heroQuestData.QuestIndex;
			}
			else
			{
				questIndex = 0;
			}
			break;
		}

		if (questIndex > 0)
		{
			int limitArea = DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.limit_area, questIndex);
			int limitStageStart = DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.limit_stage_start, questIndex);
			int limitStageEnd = DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.limit_stage_end, questIndex);

			// The quest counts only when the selected area equals its limit area and the stage
			// lies in the inclusive range. With limits 3 to 5, stage 6 drops the quest, and rows
			// are then matched by area, stage and difficulty instead.
			if (App.Instance.m_selected_area != limitArea ||
				App.Instance.m_selected_stage < limitStageStart ||
				App.Instance.m_selected_stage > limitStageEnd)
			{
				// 퀘스트가 종료되었음
				questIndex = 0;
			}
		}

		foreach (KeyValuePair<int, object> pair in DB.GetTable(DF.TABLE.DB_battletalk.ToString()))
		{
			
			var list = pair.Value as List<object>;

			int questID = DB.GetInt(list, DF.DB_battletalk.quest_id);
			int area = DB.GetInt(list, DF.DB_battletalk.area);
			int stage = DB.GetInt(list, DF.DB_battletalk.stage);
			int wave = DB.GetInt(list, DF.DB_battletalk.wave);
			int difficulty = DB.GetInt(list, DF.DB_battletalk.difficulty);

			bool isTalk = false;
			// With an active quest only quest_id is compared, so the row's area, stage and
			// difficulty are ignored.
			if (questIndex > 0)
			{
				isTalk = questID == questIndex;
			}
			else
			{
				isTalk = App.Instance.m_selected_area == area &&
						App.Instance.m_selected_stage == stage &&
						(int)App.Instance.m_selectedStageLevel == difficulty;
			}

			if (isTalk)
			{
				// 조건에 맞는 파일을 읽어 m_conditions에 파일 이름을 집어 넣어준다.
				TalkCondition condition = new TalkCondition();
				condition.m_indexAsFileName = GetValue<string>(list, DF.DB_battletalk.id);
				condition.m_area = area;
				condition.m_stage = stage;
				condition.m_wave = wave;
				condition.m_quest_id = questID;
				condition.m_isDialogue = DB.GetInt(list, DF.DB_battletalk.is_dialogue) == (int)1;

				// m_conditions is never cleared here, so each call appends to what earlier calls
				// collected.
				m_conditions.Add(condition);
			}
		}
	}

	public IEnumerator TryTalk()
	{
		// When no row matched, nothing is touched, not even the pause button.
		if (m_conditions.Count == 0) yield break;

		bool isEnablePauseButton = false;
		// The pause button's prior state is recorded so it is shown again at the end only if it
		// was showing before.
		if (IngameUIMain.Instance.m_stopButton != null)
		{
			isEnablePauseButton = IngameUIMain.Instance.m_stopButton.gameObject.activeInHierarchy;
			IngameUIMain.Instance.m_stopButton.gameObject.SetActive(false);
		}

		// m_conditions에 있는 파일들을 읽어 조건에 맞는 것들을 플레이!(코루틴으로 실행)
		for ( int i = 0; i < m_conditions.Count; ++i )
		{
			// Entries stay in the list after playing, so a later call at the same wave plays them
			// again.
			TalkCondition condition = m_conditions[i];

			bool isEnableTalk = false;

			if (condition.m_wave == WaveSystemManager.i.m_wave_count)
			{
				isEnableTalk = true;
			}

			// Wave 99 rows play on the last wave, when the wave count equals the number of wave
			// groups; with five groups, wave 5 plays both the rows for wave 5 and the rows for 99.
			if (WaveSystemManager.i.m_wave_count == WaveSystemManager.i.m_waveGroups.Count && condition.m_wave == 99 /* 보스웨이브 */)
			{
				isEnableTalk = true;
			}

			// BattleTalk와 Ingame BattleDialog + Dialog를 구별해서 대화 연출
			if (isEnableTalk)
			{
				if (condition.m_isDialogue)
				{
                    m_isPlayingDialogue = true;

					if (IngameUIMain.Instance.m_talk_pass_btn != null)
						IngameUIMain.Instance.m_talk_pass_btn.SetActive(true);

					GameObject loadedPrefab = Resources.Load("ui/prefabs/Ingame/Dialogue_BattleTalk") as GameObject;
					PageDialogue talkPageDialogue = (Instantiate(loadedPrefab) as GameObject).GetComponent<PageDialogue>();
					talkPageDialogue.gameObject.SetActive(true);
					talkPageDialogue.gameObject.transform.position = new Vector3(100f, 100f, 0f); // 화면 밖으로 보이지 않게 하기 위함

					// 다이얼로그 실행
					string xmlFileName = "bt_" + condition.m_indexAsFileName;
					talkPageDialogue.StartBattleTalkDialogMode(xmlFileName, null, EndDialogue, true);

					// Polled once a second, so play continues up to one second after EndDialogue
					// fires.
					while (m_isPlayingDialogue)
					{
						yield return new WaitForSeconds(1f);
					}

					Destroy(talkPageDialogue.gameObject);
				}
				else
				{
					// Bubble talks load "btb_" files while dialogues load "bt_" files, both named
					// from the row id; the loop resumes only after every bubble in the file has
					// finished.
					string xmlFileName = "btb_" + condition.m_indexAsFileName;
					yield return StartCoroutine(BattleTalk.Inatance.StartBattleTalk(xmlFileName));
				}
			}
		}

		if (IngameUIMain.Instance.m_talk_pass_btn != null)
			IngameUIMain.Instance.m_talk_pass_btn.SetActive(false);

		if (IngameUIMain.Instance.m_stopButton != null && isEnablePauseButton)
			IngameUIMain.Instance.m_stopButton.gameObject.SetActive(true);
	}

	private void EndDialogue()
	{
		m_isPlayingDialogue = false;
	}

	private static BattleTalkManager m_inst = null;
	private List<TalkCondition> m_conditions = new List<TalkCondition>();
}
