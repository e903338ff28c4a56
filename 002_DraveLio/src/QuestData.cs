/*
 * Tracks the current main quest and the current hero quest: a sequence, two completion counters
 * and the accept, complete and reward flags. Each class ties its talk-finished flag to a record in
 * PrivateDBManager. Setting QuestIndex loads that record, resets it when its stored sequence
 * differs, and caches its flag. Setting IsTalkEnd writes the flag back and saves. Main quests pass
 * 0 to Load and Save, while hero quests pass the equipped hero's HeroBaseID. Quest type, UI id and
 * start level come from the DB_quest table.
 */
using UnityEngine;

/// <summary>
/// 메인 퀘스트 정보
/// </summary>
public class MainQuestData 
{
    private int m_index;							// 마지막 퀘스트 시퀀스
    public int m_curCompleteCount1;					// 현재 퀘스트1 완료 횟수
	public int m_curCompleteCount2;					// 현재 퀘스트2 완료 횟수
	public bool m_isAccept;							// 수락 여부
	public bool m_isComplete;						// 완료여부
	public bool m_isReceiveReward;					// 보상받기 여부
	/// <summary>
	/// Cached copy of the stored talk flag, kept in step by QuestIndex and IsTalkEnd.
	/// </summary>
	private bool m_isTalkEnd;

	//--------------------------------------------------------------------------------------
	public MainQuestData(int questIndex)			
	{
		// Every constructor sets QuestIndex first, so building a quest reads, and may save, the
		// talk record in PrivateDBManager.
		QuestIndex = questIndex;
		m_isAccept = false;
		m_isComplete = false;
		m_isReceiveReward = false;
		m_curCompleteCount1 = 0;
		m_curCompleteCount2 = 0;
	}


    public MainQuestData(int questSeq, int curCount1, int curCount2, bool isAccept, bool isComplete)
    {
        QuestIndex = questSeq;
        
        m_curCompleteCount1 = curCount1;
        m_curCompleteCount2 = curCount2;
        m_isAccept = isAccept;
        m_isComplete = isComplete;
        // This overload leaves the reward flag false; the six-argument overload takes it from the
        // caller.
        m_isReceiveReward = false;
    }

	
	public MainQuestData(int questSeq, int curCount1, int curCount2, bool isAccept, bool isComplete, bool isReceiveReward)
	{
		QuestIndex = questSeq;

		m_curCompleteCount1 = curCount1;
		m_curCompleteCount2 = curCount2;
		m_isAccept = isAccept;
		m_isComplete = isComplete;
		m_isReceiveReward = isReceiveReward;
	}
	
	//------------------------------------------------------------------------------
	public int QuestIndex
	{
		get { return m_index; }
		set 
        { 
            m_index = value; 
            // The record is loaded only while its stored sequence is 0 or below; otherwise the
            // copy already held by PrivateDBManager is used.
            if (PrivateDBManager.Instance.m_mainQuestTalk.m_seq <= 0)
            {
                PrivateDBManager.Instance.m_mainQuestTalk.Load(0);
            }
            // Moving to a different sequence resets the stored flag to false and saves; setting
            // the same sequence keeps the saved flag.
            if (PrivateDBManager.Instance.m_mainQuestTalk.m_seq != m_index)
			{
				PrivateDBManager.Instance.m_mainQuestTalk.m_seq = m_index;
				PrivateDBManager.Instance.m_mainQuestTalk.m_isTalkEnd = false;
				PrivateDBManager.Instance.m_mainQuestTalk.Save(0);
			}
			m_isTalkEnd = PrivateDBManager.Instance.m_mainQuestTalk.m_isTalkEnd;
		}
	}
	
	//-----------------------------------------------------------------------------------
	public int QuestUIIndex
	{
		get
		{
			// A non-positive index logs a message and returns 0 without a table lookup.
			if( QuestIndex <= 0 ) {
				Debug.Log( "QuestIndex가 0보다 작거나 같습니다." );
				return 0;
			}

			return DB.GetInt( DF.TABLE.DB_quest, DF.DB_quest.quest_ui_id, QuestIndex );
		}
	}
	
	//-----------------------------------------------------------------------------------
	public bool IsTalkEnd 
	{
		get { return m_isTalkEnd; }
		set
		{
			// Writes through at once: the record's sequence and flag are overwritten and saved.
			m_isTalkEnd = value;
			PrivateDBManager.Instance.m_mainQuestTalk.m_seq = m_index;
			PrivateDBManager.Instance.m_mainQuestTalk.m_isTalkEnd = value;
			PrivateDBManager.Instance.m_mainQuestTalk.Save(0);
		}
	}
	//-----------------------------------------------------------------------------------
	public bool IsMainQuest() {
		// Any quest_type other than exactly "main" returns false.
		if( DB.GetString( DF.TABLE.DB_quest, DF.DB_quest.quest_type, m_index ) == "main" )
			return true;
		else return false;
	}

	//--------------------------------------------------------------------------------------
	public void Clear() {
		// m_index is cleared directly, not through QuestIndex, so no record is loaded; IsTalkEnd
		// then saves sequence 0 with the flag false.
		m_index = 0;
		m_isAccept = false;
		m_isComplete = false;
		m_isReceiveReward = false;
		m_curCompleteCount1 = 0;
		m_curCompleteCount2 = 0;
		IsTalkEnd = false;
	}

	//--------------------------------------------------------------------------------------
	public void SetData( int questSeq, int curCount1, int curCount2, bool isAccept, bool isComplete ) {
		// The reward flag is left as it was; only the sequence, counters and accept and complete
		// flags change.
		QuestIndex = questSeq;
		m_curCompleteCount1 = curCount1;
		m_curCompleteCount2 = curCount2;
		m_isAccept = isAccept;
		m_isComplete = isComplete;
	}
}

//======================================================================================
// 영웅 퀘스트
//======================================================================================
public class HeroQuestData
{
	private int m_index;							// 마지막 퀘스트 시퀀스
	public int m_curCompleteCount1;					// 현재 퀘스트1 완료 횟수
	public int m_curCompleteCount2;					// 현재 퀘스트2 완료 횟수
	public bool m_isAccept;							// 수락 여부
	public bool m_isComplete;						// 완료여부
	public bool m_isReceiveReward;					// 보상받기 여부
	private bool m_isTalkEnd;

	//--------------------------------------------------------------------------------------
	public HeroQuestData(int questIndex)			
	{
		// Works like MainQuestData, but setting QuestIndex needs App.Instance.m_equippedHero to be
		// set, since its HeroBaseID selects the record.
		QuestIndex = questIndex;
		m_isAccept = false;
		m_isComplete = false;
		m_isReceiveReward = false;
		m_curCompleteCount1 = 0;
		m_curCompleteCount2 = 0;
	}


	public HeroQuestData(int questSeq, int curCount1, int curCount2, bool isAccept, bool isComplete)
	{
		QuestIndex = questSeq;

		m_curCompleteCount1 = curCount1;
		m_curCompleteCount2 = curCount2;
		m_isAccept = isAccept;
		m_isComplete = isComplete;
		m_isReceiveReward = false;
	}


	public HeroQuestData(int questSeq, int curCount1, int curCount2, bool isAccept, bool isComplete, bool isReceiveReward)
	{
		QuestIndex = questSeq;

		m_curCompleteCount1 = curCount1;
		m_curCompleteCount2 = curCount2;
		m_isAccept = isAccept;
		m_isComplete = isComplete;
		m_isReceiveReward = isReceiveReward;
	}

	//------------------------------------------------------------------------------
	public int QuestIndex
	{
		get { return m_index; }
		set 
		{ 
			m_index = value; 
			// The record is reloaded on every set, keyed by the hero equipped at that moment, so
			// switching heroes between sets reads that hero's record.
			PrivateDBManager.Instance.m_heroQuestTalk.Load(App.Instance.m_equippedHero.HeroBaseID);
			if (PrivateDBManager.Instance.m_heroQuestTalk.m_seq != m_index)
			{
				PrivateDBManager.Instance.m_heroQuestTalk.m_seq = m_index;
				PrivateDBManager.Instance.m_heroQuestTalk.m_isTalkEnd = false;
				PrivateDBManager.Instance.m_heroQuestTalk.Save(App.Instance.m_equippedHero.HeroBaseID);
			}
			m_isTalkEnd = PrivateDBManager.Instance.m_heroQuestTalk.m_isTalkEnd;
		}
	}

	//------------------------------------------------------------------------------
	public bool IsTalkEnd 
	{
		get { return m_isTalkEnd; }
		set
		{
			m_isTalkEnd = value;
			PrivateDBManager.Instance.m_heroQuestTalk.m_seq = m_index;
			PrivateDBManager.Instance.m_heroQuestTalk.m_isTalkEnd = value;
			// Saves under the hero equipped now, which may differ from the one equipped when
			// QuestIndex was set.
			PrivateDBManager.Instance.m_heroQuestTalk.Save(App.Instance.m_equippedHero.HeroBaseID);
		}
	}
	//-----------------------------------------------------------------------------------
	public int QuestUIIndex
	{
		get
		{
			if( QuestIndex <= 0 ) {
				Debug.Log( "QuestIndex가 0보다 작거나 같습니다." );
				return 0;
			}

			// A non-positive index logs a message and returns 0 before any table lookup.
			return DB.GetInt( DF.TABLE.DB_quest, DF.DB_quest.quest_ui_id, QuestIndex );
		}
	}

	//--------------------------------------------------------------------------------------
	public bool IsMainQuest()
	{
		if( DB.GetString( DF.TABLE.DB_quest, DF.DB_quest.quest_type, m_index ) == "main" )
			return true;
		else
			return false;
	}

	//--------------------------------------------------------------------------------------
	public int GetStartLevel()
	{
		// Reads this quest's start_herolevel_val from the quest table.
		return DB.GetInt( DF.TABLE.DB_quest, DF.DB_quest.start_herolevel_val, QuestIndex );
	}

	//--------------------------------------------------------------------------------------
	public bool IsPossibleStart()
	{
		int startLevel = GetStartLevel();
		// Passes the start level to App.Instance.IsPossibleStartHeroQuest and returns its answer.
		if( App.Instance.IsPossibleStartHeroQuest( startLevel ) )
		{
			return true;
		}
		return false;
	}

	//--------------------------------------------------------------------------------------
	public void Clear() {
		// Same reset as MainQuestData.Clear, with the save keyed by the equipped hero.
		m_index = 0;
		m_isAccept = false;
		m_isComplete = false;
		m_isReceiveReward = false;
		m_curCompleteCount1 = 0;
		m_curCompleteCount2 = 0;
		IsTalkEnd = false;
	}

	//--------------------------------------------------------------------------------------
	public void SetData( int questSeq, int curCount1, int curCount2, bool isAccept, bool isComplete ) {
		QuestIndex = questSeq;
		m_curCompleteCount1 = curCount1;
		m_curCompleteCount2 = curCount2;
		m_isAccept = isAccept;
		m_isComplete = isComplete;
	}			
}
