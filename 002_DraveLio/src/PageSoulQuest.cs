/*
 * Displays the current hero quest and handles accepting it and claiming its reward. OnShow resets
 * per-show state and calls UpdateQuest, which fills every label, reward slot and illustration from
 * App.Instance.m_heroQuestData and from table lookups keyed by the quest index and its UI index.
 * Each refresh adds a TypewriterEffect to the description label and disables the label's parent
 * scroll view. Update turns the scroll view back on once the label no longer has that component.
 * The button handlers send accept or reward requests through PacketManager. SuccessAcceptQuest and
 * ProcessingQuestReward, reached through the static Instance, then open team setting or play a
 * reward presentation, and every presentation ends in SuccessReceiveReward.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PageSoulQuest : UIBasePage
{
	private static PageSoulQuest m_this;

	/// <summary>
	/// Copied from the hero quest data in UpdateQuest. OnSkipTypewriter reads it so the skipped
	/// text comes from the same finish or accept column that UpdateQuest used.
	/// </summary>
	private bool m_isComplete = false;
	/// <summary>
	/// Becomes true once Update has re-enabled the scroll view, which stops the per-frame search.
	/// Only OnShow sets it back to false.
	/// </summary>
	private bool m_isScrollActive = false;

	/// <summary>
	/// Quest UI row used for the titles, descriptions and illustrations. A value of 0 makes
	/// UpdateQuest stop before filling goals or rewards.
	/// </summary>
	private int m_curQuestUIIndex = 0;

	/// <summary>
	/// Effect instance created by InstHeroAwakening. While it is non-null, SuccessReceiveReward
	/// treats the reward as a hero awakening.
	/// </summary>
	private GameObject m_heroAwakening = null;

	public UITexture m_background;				// 배경이미지
	public UISprite m_questMark;				// 마크
	public UILabel m_title;						// 제목
	public UILabel m_explain;					// 설명
	public UILabel m_questSummary;				// 요약
	public UILabel m_questGoal1;				// 달성목표1
	public GameObject m_goalCountObject1;		// 목표달성수량1 오브젝트
	public UILabel m_curGoalCount1;				// 목표달성수량1(현재)
	public UILabel m_maxGoalCount1;				// 목표달성수량1(최대)
	public UISprite m_complete1;				// 완료UI1 
	public UILabel m_questGoal2;				// 달성목표2
	public GameObject m_goalCountObject2;		// 목표달성수량2 오브젝트
	public UILabel m_curGoalCount2;				// 목표달성수량2(현재)
	public UILabel m_maxGoalCount2;				// 목표달성수량2(최대)
	public UISprite m_complete2;				// 완료UI2
	public GameObject m_receiveReward;			// 보상받기 버튼
	public GameObject m_acceptQuest;			// 수락하기 버튼
	public UISprite m_illust;					// 일러스트
	public ItemRewardInfo m_reward1;			// 보상정보1
	public ItemRewardInfo m_reward2;			// 보상정보2

	public static PageSoulQuest Instance
	{
		get { return m_this; }
	}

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

		// These are reset before UpdateQuest because its early returns leave them untouched, so a
		// failed refresh ends with index 0 and a not-complete state.
		m_curQuestUIIndex = 0;
		m_isComplete = false;
		m_isScrollActive = false;

		// When this tutorial condition check passes, the condition is advanced to HeroQuestEnd and
		// the start screen opens on top before the page refreshes.
		if (App.Instance.m_userData.GetConditionTutorialChack(TUTORIAL_CONDITION_PLAY.HeroQuestStart))
		{
			App.Instance.m_userData.SetConditionTutorial(TUTORIAL_CONDITION_PLAY.HeroQuestEnd);
			sgs_PanelManager.ShowScreen("UX13_StartSoulQuest", "all", true, false, false, false, false);
		}

		UpdateQuest();
	}

	public override void OnHide()
	{
		base.OnHide();

		// 혹시나 타자기효과가 풀리지 않은채 페이지가 닫힐경우 클에러 방지
		TypewriterEffect typewriter = m_explain.GetComponent<TypewriterEffect>();
		// UpdateQuest only adds a TypewriterEffect when none exists, so removing it here also
		// means the next show starts typing from scratch.
		if (typewriter != null)
			Object.Destroy(typewriter);
	}

	void Update()
	{
		if (m_explain != null)
		{
			TypewriterEffect typewriter = m_explain.GetComponent<TypewriterEffect>();
			// The scroll view stays disabled while typing runs. The first frame without the
			// component enables it, and the flag keeps this from repeating until the next OnShow.
			if (typewriter == null && m_isScrollActive == false)
			{
				// The label's parent is expected to hold the UIScrollView. If there is none, the
				// flag stays false and this lookup repeats every frame.
				UIScrollView scrollView = m_explain.gameObject.transform.parent.gameObject.GetComponent<UIScrollView>();
				if (scrollView != null)
				{
					scrollView.enabled = true;
					m_isScrollActive = true;
				}
			}
		}
	}

	// 최초 UI 업데이트
	public void UpdateQuest()
	{
		// 타자기 On
		TypewriterEffect typewriter = m_explain.GetComponent<TypewriterEffect>();
		// The effect is added only when absent, so repeated refreshes never stack two components
		// on the label.
		if (typewriter == null)
			m_explain.gameObject.AddComponent<TypewriterEffect>();

		// 스크롤뷰 초기화 및 비활성화
		UIScrollView scrollView = m_explain.gameObject.transform.parent.gameObject.GetComponent<UIScrollView>();
		if (scrollView != null)
		{
			// The view is reset to its start before being disabled, so new text begins at the top
			// and cannot be dragged while it is being typed.
			scrollView.ResetPosition();
			scrollView.enabled = false;
		}

		// Both goal rows are cleared and hidden first. Any row that the conditions below leave
		// alone, and every row after an early return, stays blank.
		m_goalCountObject1.SetActive(false);
		m_questGoal1.text = null;
		m_curGoalCount1.text = null;
		m_maxGoalCount1.text = null;
		m_complete1.gameObject.SetActive(false);

		m_goalCountObject2.SetActive(false);
		m_questGoal2.text = null;
		m_curGoalCount2.text = null;
		m_maxGoalCount2.text = null;
		m_complete2.gameObject.SetActive(false);

		int questSeq = 0;
		int curCompleteCount1 = 0;
		int curCompleteCount2 = 0;

		// Returning here in main quest mode leaves the goals cleared and the header sprite and
		// title color unchanged.
		if (App.Instance.m_isMainQuestMode == true)
		{
			Debug.LogError("퀘스트 페이지는 영웅퀘스트 모드에서만 열려야합니다.");
			return;
		}

		m_questMark.spriteName = "QuestMark_Hero";
		// In 0–255 terms this is roughly (0, 212, 255).
		m_title.color = new Color(0.0f, 0.83137254902f, 1.0f);

		if (App.Instance.m_heroQuestData == null)
		{
			Debug.LogError("영웅퀘스트 데이터가 없습니다.");
			return;
		}

		HeroQuestData heroQuestData = App.Instance.m_heroQuestData;

		questSeq = heroQuestData.QuestIndex;
		curCompleteCount1 = heroQuestData.m_curCompleteCount1;
		curCompleteCount2 = heroQuestData.m_curCompleteCount2;
		m_curQuestUIIndex = heroQuestData.QuestUIIndex;
		m_isComplete = heroQuestData.m_isComplete;

		// 수락하기, 보상받기 버튼 활성화 처리
		m_acceptQuest.SetActive(!heroQuestData.m_isAccept || !heroQuestData.m_isComplete);
		m_receiveReward.SetActive(heroQuestData.m_isAccept && heroQuestData.m_isComplete);

		// The accept button's child label is rewritten with the localized SYS_campground_start_01
		// text on every refresh.
		UILabel receiveRewardExceptText = m_acceptQuest.GetComponentInChildren<UILabel>();
		if (receiveRewardExceptText != null)
			receiveRewardExceptText.text = LocalizationManager.Instance.GetString("SYS_campground_start_01");

		// Both indices must be non-zero. Otherwise goals, rewards, title and description stay
		// empty, while the buttons set above remain as they are.
		if (questSeq == 0 || m_curQuestUIIndex == 0)
		{
			Debug.LogError("questSeq가 0이거나 stringTableID가 0입니다.");
			return;
		}

		m_questGoal1.text = Util.GetQuestString(DB.GetInt(DF.TABLE.DB_quest_ui, DF.DB_quest_ui.succeed_desc1, m_curQuestUIIndex));
        int CompleteCount1Type = DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.complete_con1, questSeq);
        int complete1 = DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.complete_con_value1, questSeq);
		// A condition type of 0 or less makes this a single yes/no goal. It shows only when
		// complete_con_value1 is positive, displays a maximum of "1", and counts as done when the
		// current count is exactly 1. For example, with type 0, value 3 and current 1 it shows the
		// complete mark; with current 0 it shows the count row "0 / 1".
		if (CompleteCount1Type <= 0)
		{
			if (complete1 > 0)
			{
                m_curGoalCount1.text = curCompleteCount1.ToString();
                m_maxGoalCount1.text = "1";

                if (curCompleteCount1 == 1)
                {
                    m_complete1.gameObject.SetActive(true);
                }
                else
                {
                    m_goalCountObject1.SetActive(true);
                }
			}
		}
		else
		{
			// A positive type is a counted goal, with the table value as the maximum. Current 5
			// against value 3 shows the complete mark; current 2 against 3 shows the count row.
			m_curGoalCount1.text = curCompleteCount1.ToString();
            m_maxGoalCount1.text = complete1.ToString();

			if (curCompleteCount1 >= complete1)
			{
				m_complete1.gameObject.SetActive(true);
			}
			else
			{
				m_goalCountObject1.SetActive(true);
			}
		}

        // The second goal follows the same two branches as the first, using the columns that end
        // in 2 and m_curCompleteCount2.
        m_questGoal2.text = Util.GetQuestString(DB.GetInt(DF.TABLE.DB_quest_ui, DF.DB_quest_ui.succeed_desc2, m_curQuestUIIndex));
        int CompleteCount2Type = DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.complete_con2, questSeq);
		int complete2 = DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.complete_con_value2, questSeq);
        
        // This re-reads complete_con2, the same value already held in CompleteCount2Type.
        if (DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.complete_con2, questSeq) <= 0)
		{
			if (complete2 > 0)
			{
				m_curGoalCount2.text = curCompleteCount2.ToString();
				m_maxGoalCount2.text = "1";

				if (curCompleteCount2 == 1)
				{
					m_complete2.gameObject.SetActive(true);
				}
				else
				{
					m_goalCountObject2.SetActive(true);
				}
			}
		}
		else
		{
			m_curGoalCount2.text = curCompleteCount2.ToString();
			m_maxGoalCount2.text = complete2.ToString();

			if (curCompleteCount2 >= complete2)
			{
				m_complete2.gameObject.SetActive(true);
			}
			else
			{
				m_goalCountObject2.SetActive(true);
			}
		}

		// When open_trans is 0, the two slots show item1 and item2. Otherwise slot one shows the
		// hero awakening for open_trans and slot two shows item1, so item2 is not displayed.
		int open_trans = DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.open_trans, questSeq);
		if (open_trans == 0)
		{
			m_reward1.Set(DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.item_id1, questSeq), DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.item_count1, questSeq));
			m_reward2.Set(DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.item_id2, questSeq), DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.item_count2, questSeq));
		}
		else
		{
			m_reward1.SetOpenHeroAwaken(open_trans);
			m_reward2.Set(DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.item_id1, questSeq), DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.item_count1, questSeq));
		}

		m_title.text = Util.GetQuestString(DB.GetInt(DF.TABLE.DB_quest_ui, DF.DB_quest_ui.title_id, m_curQuestUIIndex));
		m_questSummary.text = Util.GetQuestString(DB.GetInt(DF.TABLE.DB_quest_ui, DF.DB_quest_ui.title_sub_id, m_curQuestUIIndex));

		string explainString = null;

		// The completion state picks both the illustration and the description: the finish columns
		// when complete, the accept columns otherwise.
		if (m_isComplete == true)
		{
			GameObject illust = Util.LoadHeroIllust(DB.GetString(DF.TABLE.DB_quest_ui, DF.DB_quest_ui.finish_illust_npc, m_curQuestUIIndex, false), "ui/prefabs/DialogueCharacter/");
			if (illust != null)
				Util.AttachToParent(illust.transform, m_illust.transform);
			
			explainString = Util.GetQuestString(DB.GetInt(DF.TABLE.DB_quest_ui, DF.DB_quest_ui.finish_desc, m_curQuestUIIndex));
		}
		else
		{
			GameObject illust = Util.LoadHeroIllust(DB.GetString(DF.TABLE.DB_quest_ui, DF.DB_quest_ui.accept_illust_npc, m_curQuestUIIndex, false), "ui/prefabs/DialogueCharacter/");
			if (illust != null)
				Util.AttachToParent(illust.transform, m_illust.transform);
			
			explainString = Util.GetQuestString(DB.GetInt(DF.TABLE.DB_quest_ui, DF.DB_quest_ui.accept_desc, m_curQuestUIIndex));
		}

		m_explain.text = explainString;

		m_background.mainTexture = Util.LoadBackgroundImage(DB.GetString(DF.TABLE.DB_quest_ui, DF.DB_quest_ui.illust_bg, m_curQuestUIIndex, false), "ui/image/background/background/");
	}

	// ButtonEvent : 보상 받기 버튼을 눌렀을때 호출
	public void OnClickReceiveReward()
	{
		SoundManager.PlaySFX(Util.LoadAudioClip("sound_loby_mainquest", "Sounds/UISound"), false, 0f, float.MaxValue, float.MaxValue, new Vector3());

		// Completion is read from the live quest data rather than from m_isComplete. The confirm
		// dialog's OK callback is ReceiveQuestReward.
		bool bComplete = App.Instance.m_heroQuestData.m_isComplete;
		if (bComplete)
		{
			Util.ShowOkCancelDialog("SYS_quest_reward_01", ReceiveQuestReward,null,true,true,null,null,true);
		}
		else
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_quest_clearmust_01");
		}
	}

	// 퀘스트 보상받기 패킷보냄
	public void ReceiveQuestReward()
	{
		if (App.Instance.m_isMainQuestMode == false)
		{
			// The request is sent only in hero quest mode, with the current quest index.
			PacketManager.Instance.gameClient.RequestCurrentHeroQuestReward(App.Instance.m_heroQuestData.QuestIndex);
		}
	}

	// ButtonEvent : 수락하기 버튼을 눌렀을때 호출
	public void OnClickAcceptQuest()
	{
		SoundManager.PlaySFX(Util.LoadAudioClip("sound_loby_mainquest", "Sounds/UISound"), false, 0f, float.MaxValue, float.MaxValue, new Vector3());

		// Skipping first puts the full description on screen before the accept flow moves on.
		OnSkipTypewriter();

		if (App.Instance.m_isMainQuestMode == false)
		{
			AcceptQuest();
		}
	}

	// 퀘스트 수락
	public void AcceptQuest()
	{
		if (App.Instance.m_isMainQuestMode == false)
		{
			// An already-accepted quest skips the server round trip and goes straight to team
			// setting with the quest's area and starting stage. Otherwise an accept request is
			// sent.
			if (App.Instance.m_heroQuestData.m_isAccept == true)		// 이미 수락한 상태면
			{
				App.Instance.m_selected_area = DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.limit_area, App.Instance.m_heroQuestData.QuestIndex);
				App.Instance.m_selected_stage = DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.limit_stage_start, App.Instance.m_heroQuestData.QuestIndex);
				App.Instance.GameMode = GAME_MODE.HERO_STORY;
				App.Instance.m_currentRecommendTeamPower = Util.GetRecommendTeamPower(GAME_MODE.HERO_STORY);
				sgs_PanelManager.ShowScreen("TeamSetting", "TeamSetting", true, true, false, false, false);
			}
			else
			{
				PacketManager.Instance.gameClient.RequestCurrentHeroQuestAccept(App.Instance.m_heroQuestData.QuestIndex);
			}
		}
	}

	// 타자기 스킵처리
	public void OnSkipTypewriter()
	{
		TypewriterEffect typewriterEffect = m_explain.GetComponent<TypewriterEffect>();
		if (typewriterEffect != null)
		{
			// Removing the component and writing the whole string completes the text at once. On
			// the next frame Update re-enables the scroll view. When no effect is present, nothing
			// changes.
			Object.Destroy(typewriterEffect);
			
			string explainString;

			if (m_isComplete == true)
			{
				explainString = Util.GetQuestString(DB.GetInt(DF.TABLE.DB_quest_ui, DF.DB_quest_ui.finish_desc, m_curQuestUIIndex));
			}
			else
			{
				explainString = Util.GetQuestString(DB.GetInt(DF.TABLE.DB_quest_ui, DF.DB_quest_ui.accept_desc, m_curQuestUIIndex));
			}

			m_explain.text = explainString;
		}
	}
	
	// 퀘스트 수락 성공
	public void SuccessAcceptQuest()
	{
		// This sets up the same area, stage, mode and team power as the accepted branch of
		// AcceptQuest. It differs only by hiding the last screen before TeamSetting is shown.
		if (App.Instance.m_isMainQuestMode == false)
		{
			App.Instance.m_selected_area = DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.limit_area, App.Instance.m_heroQuestData.QuestIndex);
			App.Instance.m_selected_stage = DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.limit_stage_start, App.Instance.m_heroQuestData.QuestIndex);
			App.Instance.GameMode = GAME_MODE.HERO_STORY;
			App.Instance.m_currentRecommendTeamPower = Util.GetRecommendTeamPower(GAME_MODE.HERO_STORY);
			sgs_PanelManager.HideLastScreen();
			sgs_PanelManager.ShowScreen("TeamSetting", "TeamSetting", true, true, false, false, false);
		}
	}

	// 영웅각성 지급 성공
	public void SuccessReceiveHeroAwakening(List< sbyte /*awakeningSlotIndex*/ > awakenSlotList)
	{
        // Each awakened slot is saved for the equipped hero's base ID. The equipped hero is then
        // requested again and the effect is started.
        for (int index = 0, count = awakenSlotList.Count; index < count; ++index)
        {
            // 각성슬롯을 DB에 업데이트
            PrivateDBManager.Instance.SaveHeroAwakening(
                App.Instance.m_equippedHero.HeroBaseID
                , awakenSlotList[index]
                , true
            );
        }
        
		// 장착장비 패킷 보내줘서 갱신
		PacketManager.Instance.gameClient.RequestCurrentEquippedHero();

		// 이펙트 생성
		InstHeroAwakening();
	}

	// 이펙트 생성
	public void InstHeroAwakening()
	{
		// Escape stays blocked until SuccessReceiveReward clears it after the presentation.
		App.Instance.m_isBlockedEscapeKey = true;
		
		m_heroAwakening = Util.InstPrefab("HeroAwaken", "ui/prefabs/Lobby/Common/");

		if (m_heroAwakening == null)
		{
			Debug.LogError("HeroQuestStartPrefab이 생성되지 않았습니다.");
			return;
		}

		// The effect is parented to the main camera at its origin with unit scale, so it follows
		// the camera.
		m_heroAwakening.transform.parent = Camera.main.transform;
		m_heroAwakening.transform.localPosition = Vector3.zero;
		m_heroAwakening.transform.localScale = Vector3.one;

        // The coroutine polls the effect's animation and finishes the reward once the animation
        // stops.
        StartCoroutine(CheckHeroAwakeningAni());

		SoundManager.PlaySFX(Util.LoadAudioClip("sound_loby_heroawake", "Sounds/UISound"), false, 0f, float.MaxValue, float.MaxValue, new Vector3());
	}

	// 보상 받기 성공
	public void SuccessReceiveReward()
	{
		// A live effect means the reward came through awakening. It is destroyed and the
		// slot-opened flag is set, so the branch below opens the Hero screen.
		if (m_heroAwakening != null)
		{
			Destroy(m_heroAwakening);
			m_heroAwakening = null;

			App.Instance.m_isHeroAwakenSlotOpened = true;
		}
		if (App.Instance.m_isHeroAwakenSlotOpened == true)
		{
			// Automatic screen opening is stopped and the last screen is replaced with the Hero
			// screen. Both branches unblock escape.
			AutoShowScreen.Instance.StopAutoOpenScreen();

			sgs_PanelManager.HideLastScreen();
			sgs_PanelManager.ShowScreen("Hero", "all", false, false);

			App.Instance.m_isBlockedEscapeKey = false;
		}
		else
		{
			sgs_PanelManager.ShowMainScreen();

			App.Instance.m_isBlockedEscapeKey = false;
		}
	}

	// Quest완료보상 result 패킷받고 나올 수 있는 연출 처리
	public void ProcessingQuestReward(bool isAwaken, List< sbyte /*awakeningSlotIndex*/ > awakenSlotList, ItemResultInfo iteminfo1, ItemResultInfo iteminfo2)
	{
		// 영웅각성이 지급된 경우
		if (isAwaken == true)
		{
			// Awakening rewards finish through the effect coroutine instead of a confirm page.
			Instance.SuccessReceiveHeroAwakening(awakenSlotList);
		}
		else
		{
			// 영웅 지급의 경우
			string heroUUID = null;
			string equipUUID = null;

			// Only the first match is used, in this order: soul in item1, soul in item2, equipment
			// in item1, equipment in item2. With item1 as Equipment and item2 as Soul, the hero
			// path runs and the equipment is not presented.
			if (iteminfo1.type == ItemType.Soul || iteminfo1.type == ItemType.Gamble_Soul)
			{
				heroUUID = iteminfo1.uuid.ToString();
			}
			else if (iteminfo2.type == ItemType.Soul || iteminfo2.type == ItemType.Gamble_Soul)
			{
				heroUUID = iteminfo2.uuid.ToString();
			}
			else if (iteminfo1.type == ItemType.Equipment)
			{
				equipUUID = iteminfo1.uuid.ToString();
			}
			else if (iteminfo2.type == ItemType.Equipment)
			{
				equipUUID = iteminfo2.uuid.ToString();
			}

			if (heroUUID != null)
			{
				// The hero must already be in the unit list. If it is missing, this returns
				// without calling SuccessReceiveReward.
				if (App.Instance.m_gameUnitList.ContainsKey(heroUUID) == false)
				{
					Debug.LogError("획득한 영웅을 찾을 수 없습니다 : UUID : " + heroUUID);
					return;
				}
				// RefreshUserFriend 패킷을 구현한후 _StartAccountReward 함수를 바로 호출하여 테스트했긴 한데..
				// 혹시 문제가 생길수도 있으니..
				if (Lobby.Instance != null)
					Lobby.Instance.StopAllCoroutines();

				CardData unit = App.Instance.m_gameUnitList[heroUUID];

					// 기존에는 캠프 아이템 수령이 따로 있어서 칼로 이 조건식을 줬는데 캠프지급 아이템을 DB에서 처리하므로 캠프 아이템을 따로 보고 판단하는것이 불가능해서
					// 예외로 캠프지급에서 시작도감 문구를 출력하기로 했다.
				if (iteminfo1.type == ItemType.Gamble_Soul || iteminfo2.type == ItemType.Gamble_Soul)
				{
					// A Gamble_Soul in either slot opens the first soul list dialogue for the
					// unit's evolution ID. Otherwise the unit confirmation page opens. Both paths
					// end in SuccessReceiveReward.
					Util.ShowFirstSoullistDialogue(unit.EvolutionID, null, Instance.SuccessReceiveReward);
				}
				else
				{
					sgs_PanelManager.DeactiveAllScreens(sgs_PanelManager.Instance.IsActivedLobbyMainScreen());
					sgs_PanelManager.ShowScreen("UnitCreatedConfirm", "UnitCreatedConfirm", true, true, false, false, false);

					PageUnitCreatedConfirm unitCreatedConfirm = Util.GetPanelComponent<PageUnitCreatedConfirm>("UnitCreatedConfirm");
					unitCreatedConfirm.Set(unit, Instance.SuccessReceiveReward);
				}
			}
			// 장비를 지급한 경우
			else if (equipUUID != null)
			{
				// Equipment follows the same rule: a missing UUID logs an error and returns
				// without finishing the reward.
				if (App.Instance.m_equipmentList.ContainsKey(equipUUID) == false)
				{
					Debug.LogError("획득한 장비를 찾을 수 없습니다 : UUID : " + equipUUID);
					return;
				}

				// RefreshUserFriend 패킷을 구현한후 _StartAccountReward 함수를 바로 호출하여 테스트했긴 한데..
				// 혹시 문제가 생길수도 있으니..
				if (Lobby.Instance != null)
					Lobby.Instance.StopAllCoroutines();

				sgs_PanelManager.DeactiveAllScreens(sgs_PanelManager.Instance.IsActivedLobbyMainScreen());

				sgs_PanelManager.ShowScreen("EquipmentConfirm", "EquipmentConfirm", true, true, false, false, false);

				PageEquipmentConfirm equipmentConfirm = Util.GetPanelComponent<PageEquipmentConfirm>("EquipmentConfirm");
				equipmentConfirm.Set(App.Instance.m_equipmentList[equipUUID], Instance.SuccessReceiveReward);
			}
			// 보상이 영웅장비가 아니므로 보상처리함수를 그대로 호출
			else
			{
				// If neither reward is a hero or equipment, nothing needs presenting and the flow
				// finishes at once.
				Instance.SuccessReceiveReward();
			}
		}
	}

	// 각성성공 체크 코루틴
    private IEnumerator CheckHeroAwakeningAni()
	{
		// If the effect is already null, the coroutine ends without calling SuccessReceiveReward.
		if (m_heroAwakening != null)
		{
			while (true)
			{
				// The animation is checked once per frame, after that frame ends.
				yield return new WaitForEndOfFrame();

				Animation ani = m_heroAwakening.GetComponentInChildren<Animation>();
				if (ani == null)
				{
					// If there is no Animation, the loop stops without calling
					// SuccessReceiveReward.
					Debug.LogError("HeroAwakeningPrefab에 Animation이 없습니다.");
					break;
				}

				if (ani.isPlaying == false)
				{
					// The first frame on which the animation is not playing finishes the reward,
					// which also destroys the effect.
					SuccessReceiveReward();
	
					break;
				}
			}
		}
		
		yield break;
	}
}
