/*
 * Shows a scripted conversation page: an XML script is parsed into an array of DialogueData lines,
 * and each click advances one line through the NextDialogue coroutine. For each line, NextDialogue
 * removes the previous speaker, then sets the background, portrait, name and text, plays the
 * appear tween, then the effect and shake, and then any in-game unit spawns. Tweens report
 * progress through OnTweenStart and OnTweenFinish into one shared flag that the waiting coroutines
 * poll each frame; clicking during an animation sets a skip flag that makes them jump to their end
 * state. A Start*Mode method must run ParseXml before the first OnClickNextDialogue. When the list
 * runs out, the page picks its exit by mode: callbacks for normal and battle talk, quest reward or
 * accept requests, the hero quest screen, or the next step of a quest replay.
 */
using System;
using System.Collections;
using System.Xml;
using UnityEngine;

/// <summary>
/// Owns at most three portrait objects at a time, one per NpcPosition slot, and destroys them when
/// hidden.
/// </summary>
public class PageDialogue : UIBasePage
{
	#region Dialogue Data
	/// <summary>
	/// Set to false by StartBattleTalkDialogMode and back to true only when ParseXml reads at least
	/// one node; while false, next, skip and talk-log clicks return at once.
	/// </summary>
	private bool m_isEndDataSetting;

	/// <summary>
	/// The integer value is the slot index into m_npcObjects, m_prevNpcFileNames and
	/// m_npcTransforms (Left 0, Right 1, Center 2), and npc_position in the XML stores that number.
	/// </summary>
	private enum NpcPosition
	{
		Left,
		Right,
		Center,
	}

	/// <summary>
	/// Parsed from npc_facial as a number and passed to SetFacial as an int, so member order must
	/// match the portrait's facial indices.
	/// </summary>
	private enum NpcFacial
	{
		Default,
		Smile,
		Surprise,
		Sad,
		Angry,
		Pain,
	}

	/// <summary>
	/// The int value is also passed to GetEffectPosition to pick the anchor; None, and any value
	/// without a case, destroys the current effect.
	/// </summary>
	private enum NpcEffect
	{
		None,
		Bulb,
		Sweat,
		Damage,
		Realize,
		Smog,
		Love,
	}

	/// <summary>
	/// None starts no tween, so StartNpcAppear returns after one frame if no other tween is
	/// running.
	/// </summary>
	private enum NpcAppear
	{
		None,
		Fadein,
		Slip,
	}

	/// <summary>
	/// Delete and AllDelete remove portraits with no animation; the fade and slip types remove them
	/// once their tween ends or is skipped.
	/// </summary>
	private enum NpcDisappear
	{
		None,
		FadeOut,
		Slip,
		AllFadeOut,
		AllDelete,
		Delete,
	}

	/// <summary>
	/// One Dialogue node of the script; a child element missing from the node leaves its field at
	/// the default: null strings, false, 0, and the first enum member, so the position defaults to
	/// Left.
	/// </summary>
	private struct DialogueData
	{
		//1
		public string m_npcPrefabName;				// 일러스트 Npc
		//2
		public NpcFacial m_facialType;              // Npc 기본표정
		//3
		public NpcEffect m_effectType;              // Npc 이펙트
		//4
		public bool m_isAllFocusing;                // 모든 오브젝트 앞으로
		//5
		public string m_backgroundFileName;         // 배경
		//6
		public NpcPosition m_position;              // 등장위치          
		//7
		public string m_npcName;					// NpcName
		//8
		public string m_dialogueText;               // 대사
		//9
		public bool m_isNpcShadow;					// 실루엣
		//10
		public bool m_isNpcTremble;					// 캐릭터 떨림
		//10.5
		public bool m_isAllNpcTremble;				// 모든 캐릭터 떨림
		//13
		public bool m_isDialogueTremble;			// 대사창 떨림
		//11
		public bool m_isBackgroundTremble;			// 배경 떨림
		//12
		public float m_trembleRange;				// 떨림 범위
		//13
		public float m_trembleSec;                  // 떨림 시간
		//14
		public NpcAppear m_appearType;				// 일러스트 등장
		//15
		public NpcDisappear m_disappearType;		// 일러스트 퇴장

		//Ingame 전용
		//16
		public string m_ingameUnitCreateCodeAlly;	// 유닛 생성 코드(아군)
		//17
		public string m_ingameUnitCreateCodeEnemy;  // 유닛 생성 코드(적군)
	}
	#endregion
	/// <summary>
	/// tremble_range in the XML is an index into this array, not a distance: "0" gives 10, "2"
	/// gives 20, and any other index throws.
	/// </summary>
	private float[] m_rangePreset = new float[3] { 10, 15, 20 };

	#region Values
	/// <summary>
	/// Replaced whole on each successful ParseXml. m_curDialogIndex is the next line to show, so
	/// index minus one is the line on screen and a value equal to Length means the script has
	/// ended.
	/// </summary>
	private DialogueData[] m_questDialogueList = null;
	private int m_curDialogIndex = 0;
	/// <summary>
	/// False while NextDialogue is setting up a line; together with the typewriter state, it
	/// decides whether a click advances or fast-forwards.
	/// </summary>
	private bool m_isEndDialogSetting;
	/// <summary>
	/// Shared by every tween and fade: the last OnTweenStart or OnTweenFinish call wins, so one
	/// finishing tween releases all waiting loops even if others still run.
	/// </summary>
	private bool m_isEndNpcAnimating;
	/// <summary>
	/// Set by a click during a line's setup; each wait loop that reacts to it snaps its animation
	/// to the end and clears it again.
	/// </summary>
	private bool m_isSkipNpcAnimating = false;
	/// <summary>
	/// When true, the end of the script runs only the callbacks and returns to the parent screen;
	/// only Awake sets it false.
	/// </summary>
	private bool m_isNormalMode = false;
	/// <summary>
	/// Lets OnClickNextDialogue bypass its readiness check once, so a skip can start NextDialogue
	/// even while a line is typing.
	/// </summary>
	private bool m_isSkipDialogue = false;
	/// <summary>
	/// Read in OnHide; a caller passing false keeps the other screens deactivated after this page
	/// closes.
	/// </summary>
	private bool m_isActiveAllScreen;
	private DialogueNpcObject[] m_npcObjects;
	/// <summary>
	/// Prefab name currently loaded in each slot; SetDialogueData compares against it so
	/// consecutive lines with the same portrait reuse the object.
	/// </summary>
	private string[] m_prevNpcFileNames;
	/// <summary>
	/// Off-screen local x targets for Slip on the right and left slots; m_moveSpeed is an iTween
	/// speed, not a duration.
	/// </summary>
	public float m_rightOutX;
	public float m_LeftOutX;
	public float m_defaultFadeInOutTime;
	public float m_moveSpeed;
	/// <summary>
	/// Last loaded background name; SetBackground skips loading when the name repeats.
	/// </summary>
	private string m_prevBackGroundFileName = null;
	/// <summary>
	/// Effect currently attached to a portrait, shared across lines.
	/// </summary>
	private GameObject m_effectObject = null;
	/// <summary>
	/// Not null while the quest start animation plays; skip and talk log do nothing until
	/// OnEndQuestStartAni clears it.
	/// </summary>
	private GameObject m_questStartAni = null;
	private System.Action m_dialogEndCallbackBefore = null;
	private System.Action m_dialogEndCallbackAfter = null;
	/// <summary>
	/// Replay step: 1 plays the accept dialog, 2 the active dialog, 3 the finish dialog; it starts
	/// at 1 in Awake and only counts upward.
	/// </summary>
	private int m_curReplaySequence;
	/// <summary>
	/// A value above zero puts the page in replay mode, which sends the end of each script to
	/// MoveToNextReplay instead of the quest flow.
	/// </summary>
	private int m_replayQuestID = 0;
	private bool m_isMainQuestReplay = false;
	private bool m_isReplayEndAlreadyFadeOut = false;
	/// <summary>
	/// Only Awake resets this, so a page instance sends at most one main quest reward or accept
	/// request.
	/// </summary>
	private bool m_isAlreadyRequest = false;
	/// <summary>
	/// Voice started by StartNormalDialogMode; it is stopped at the end only when an after-callback
	/// was given.
	/// </summary>
	private AudioSource m_playingVoiceSource = null;
	public DialogueLabelObject m_dialogLabelObject = null;
	public UITexture m_background = null;
	public UILabel m_name = null;
	/// <summary>
	/// Parents for the three portrait slots, indexed like m_npcObjects.
	/// </summary>
	public Transform[] m_npcTransforms = null;
	public GameObject m_replayTalkLogButton = null;
	public GameObject m_replayTalkLog = null;
	public UILabel m_replayTalkLogLabel = null;
	/// <summary>
	/// Disabled while MoveToNextReplay runs; at the end of a replay script, OnClickSkip returns
	/// while it is disabled so the replay step cannot be started twice.
	/// </summary>
	public UIButton m_nextTalkButton = null;
	public UISprite m_backgroundSpriteBlack = null;

	public Shader m_normalColorShader = null;
	/// <summary>
	/// Used by SetBackground when the background name is "black".
	/// </summary>
	public Shader m_blackShader = null;

	/// <summary>
	/// Set to true only by StartBattleTalkDialogMode; it makes ParseXml read unit create codes,
	/// turns on auto-click, and switches shakes to scaled world-space amounts.
	/// </summary>
	private bool m_isBattleTalk
	{
		get;
		set;
	}
	#endregion

	/// <summary>
	/// Resets every flag to its idle state; the three array slots match the three NpcPosition
	/// values.
	/// </summary>
	public void Awake()
	{
		m_isEndDataSetting = true;
		m_questDialogueList = null;
		m_curDialogIndex = 0;
		m_isEndDialogSetting = true;
		m_isEndNpcAnimating = true;
		m_isSkipNpcAnimating = false;
		m_isNormalMode = false;
		m_isActiveAllScreen = true;
		m_curReplaySequence = 1;
		m_replayQuestID = 0;
		m_isMainQuestReplay = false;
		m_isReplayEndAlreadyFadeOut = false;
		m_isAlreadyRequest = false;
		m_prevBackGroundFileName = null;
		m_dialogEndCallbackAfter = null;
		m_npcObjects = new DialogueNpcObject[3];
		m_prevNpcFileNames = new string[3];

		if (m_replayTalkLogButton != null)
		{
			m_replayTalkLogButton.SetActive(true);
		}
		if (m_replayTalkLog != null)
		{
			m_replayTalkLog.SetActive(false);
		}
	}

	/// <summary>
	/// Pauses unit animations on the story map while the conversation covers it.
	/// </summary>
	public override void OnShow()
	{
		base.OnShow();

		if (PageMapStory.Instance != null)
		{
			PageMapStory.Instance.DeactiveUnitAni();
		}
	}

	/// <summary>
	/// Clears the pending quest-clear alarms on App.
	/// </summary>
	public override void AfterShow()
	{
		base.AfterShow();

		App.Instance.m_isFirstClearQuest = false;
		App.Instance.m_isClearQuestAlarmOnStage = false;
	}

	/// <summary>
	/// Restores the other screens if allowed, destroys all portraits, and switches music back to
	/// the game or lobby connection.
	/// </summary>
	public override void OnHide()
	{
		base.OnHide();

		// Runs only when the caller allowed it and the panel manager reports every screen
		// deactivated.
		if (m_isActiveAllScreen && sgs_PanelManager.Instance.IsAllDeactive == true)
		{
			sgs_PanelManager.ActiveAllScreens(sgs_PanelManager.Instance.IsActivedLobbyMainScreen());
		}

		int objLength = m_npcObjects.Length;
		for (int i = 0;i < objLength;i++)
		{
			DeleteNpcObject(i);
		}

		if(App.Instance.IsIngameMode() == true)
		{
			SoundManager.PlayConnection("Game");
		}
		else
		{
			SoundManager.PlayConnection("Lobby");
		}
	}

	/// <summary>
	/// Resumes the story map unit animations paused in OnShow.
	/// </summary>
	public override void AfterHide()
	{
		base.AfterHide();

		if (PageMapStory.Instance != null)
		{
			PageMapStory.Instance.ActiveUnitAni();
		}
	}

	/// <summary>
	/// Stores a new after-callback and skips; the normal and main quest end branches call it once
	/// the skip reaches the end of the script.
	/// </summary>
	public void SetDialogEndCallBackAfterAndSkip(System.Action dialogEndCallbackAfter = null)
	{
		m_dialogEndCallbackAfter = dialogEndCallbackAfter;

		OnClickSkip();
	}

	#region Start Dialog Mode
	/// <summary>
	/// Normal mode ends with callbacks and ShowParentScreen; baseIDForGetSound above zero also
	/// plays that unit's voice clip, and zero or less clears any stored voice.
	/// </summary>
	public void StartNormalDialogMode(string xmlFileName, System.Action dialogEndCallbackBefore = null, System.Action dialogEndCallbackAfter = null, bool isActiveAllScreen = true, int baseIDForGetSound = 0)
	{
		Debug.Log("StartNormalDialogMode NAME : " + xmlFileName);

		m_isNormalMode = true;
		m_isActiveAllScreen = isActiveAllScreen;

		m_dialogEndCallbackBefore = dialogEndCallbackBefore;
		m_dialogEndCallbackAfter = dialogEndCallbackAfter;

		// Must come before OnClickNextDialogue, which logs and returns when no list has been
		// parsed.
		ParseXml(xmlFileName, "NormalDialogues/");

		// 대화 다이얼로그 정보 설정 후 다이얼로그를 보여줘야함.
		OnClickNextDialogue();

		if (baseIDForGetSound > 0)
		{
			m_playingVoiceSource = Util.PlayVoiceAudioClip(baseIDForGetSound, SFX_VOICE_TYPE.GET_SOUL, 1);
		}
		else
		{
			m_playingVoiceSource = null;
		}
	}

	/// <summary>
	/// m_isEndDataSetting is cleared first so clicks are ignored until parsing finishes, and
	/// m_isBattleTalk is set before ParseXml because only then are create_ally and create_enemy
	/// read.
	/// </summary>
	public void StartBattleTalkDialogMode(string xmlFileName, System.Action dialogEndCallbackBefore = null, System.Action dialogEndCallbackAfter = null, bool isActiveAllScreen = true)
	{
		m_isEndDataSetting = false;

		m_isBattleTalk = true;

		m_isNormalMode = true;
		m_isActiveAllScreen = isActiveAllScreen;

		m_dialogEndCallbackBefore = dialogEndCallbackBefore;
		m_dialogEndCallbackAfter = dialogEndCallbackAfter;

		ParseXml(xmlFileName, "BattleTalk/");

		OnClickNextDialogue();
	}

	/// <summary>
	/// Same as normal mode, but the caller chooses the resource folder and no voice is played.
	/// </summary>
	public void StartCustomDialogMode(string path, string xmlFileName, System.Action dialogEndCallbackBefore = null, System.Action dialogEndCallbackAfter = null, bool isActiveAllScreen = true)
	{
		m_isNormalMode = true;
		m_isActiveAllScreen = isActiveAllScreen;

		m_dialogEndCallbackBefore = dialogEndCallbackBefore;
		m_dialogEndCallbackAfter = dialogEndCallbackAfter;

		ParseXml(xmlFileName, path);

		// 대화 다이얼로그 정보 설정 후 다이얼로그를 보여줘야함.
		OnClickNextDialogue();
	}

	/// <summary>
	/// Reads the main or hero quest from App, picks the accept or finish dialog file and its BGM
	/// from DB_quest by completion state, then parses and starts. For an unfinished hero quest, the
	/// start banner plays first and shows the first line when it ends.
	/// </summary>
	public void StartQuestMode(System.Action dialogEndCallbackBefore = null, System.Action dialogEndCallbackAfter = null, bool isActiveAllScreen = true)
	{
		m_isActiveAllScreen = isActiveAllScreen;
		m_dialogEndCallbackBefore = dialogEndCallbackBefore;
		m_dialogEndCallbackAfter = dialogEndCallbackAfter;

		int questIndex = 0;
		bool isCompleteQuest = false;
		string folderName = "QuestDialogues/";
		string fileName = string.Empty;

		if (App.Instance.m_isMainQuestMode)
		{
			questIndex = App.Instance.m_mainQuestData.QuestIndex;
			isCompleteQuest = App.Instance.m_mainQuestData.m_isComplete;
			folderName += "mainquest/";
		}
		else
		{
			questIndex = App.Instance.m_heroQuestData.QuestIndex;
			isCompleteQuest = App.Instance.m_heroQuestData.m_isComplete;
			folderName += "heroquest/";
		}

		// A quest index of 0 logs and returns without parsing, so any earlier list stays in place.
		if (questIndex == 0)
		{
			Debug.LogError("퀘스트가 없습니다");
			return;
		}

		if (isCompleteQuest == true)
		{
			fileName += DB.GetString(DF.TABLE.DB_quest, DF.DB_quest.finish_dialog, questIndex);
			string bgmName = DB.GetString(DF.TABLE.DB_quest, DF.DB_quest.finish_dialog_bgm, questIndex);
			if (string.IsNullOrEmpty(bgmName) == false)
			{
				// Registers and plays the BGM under the "Quest" connection; OnHide later switches
				// back to "Game" or "Lobby".
				SoundManager.AddSoundConnection(SoundManager.CreateSoundConnection("Quest", new AudioClip[1] { Util.LoadAudioClip(bgmName, "Sounds/bgm") }));
				SoundManager.PlayConnection("Quest");

				AssetManager.Instance.Unload("Sounds/bgm/", bgmName);
			}
		}
		else
		{
			fileName += DB.GetString(DF.TABLE.DB_quest, DF.DB_quest.accept_dialog, questIndex);
			string bgmName = DB.GetString(DF.TABLE.DB_quest, DF.DB_quest.accept_dialog_bgm, questIndex);
			if (string.IsNullOrEmpty(bgmName) == false)
			{
				SoundManager.AddSoundConnection(SoundManager.CreateSoundConnection("Quest", new AudioClip[1] { Util.LoadAudioClip(bgmName, "Sounds/bgm") }));
				SoundManager.PlayConnection("Quest");

				AssetManager.Instance.Unload("Sounds/bgm/", bgmName);
			}
		}
		
		ParseXml(fileName, folderName);

		if (App.Instance.m_isMainQuestMode)
		{
			// 메인 퀘스트 대화 다이얼로그 정보 설정 후 다이얼로그를 보여줘야함.
			OnClickNextDialogue();
		}
		else
		{
			// A finished hero quest skips the start banner and goes straight to its first line.
			if (App.Instance.m_heroQuestData.m_isComplete == true)
			{
				OnClickNextDialogue();
			}
			else
			{
				m_dialogLabelObject.gameObject.SetActive(false);
				StartCoroutine(CreateQuestStartAnimation());
			}
		}
	}

	/// <summary>
	/// Loads the dialog for the current replay step of quest replayID and starts it. It returns
	/// false, after scheduling MoveToNextReplay, when steps 2 and 3 both have no file. Example: at
	/// step 2 with empty active and finish dialogs, the step becomes 4 and MoveToNextReplay then
	/// takes its final branch.
	/// </summary>
	public bool StartQuestReplayMode(int replayID, bool isMainQuestReplay)
	{
		if (replayID == 0)
		{
			Debug.LogError("리플레이 할 퀘스트가 없습니다");
			return false;
		}

		m_replayQuestID = replayID;
		m_isMainQuestReplay = isMainQuestReplay;

		string folderName = "QuestDialogues/";
		string fileName = string.Empty;

		// Replays of main quests read from mainquest/, all others from heroquest/.
		folderName += (isMainQuestReplay == true) ? "mainquest/" : "heroquest/";

		if (m_curReplaySequence == 1)
		{
			fileName += DB.GetString(DF.TABLE.DB_quest, DF.DB_quest.accept_dialog, m_replayQuestID);
		}
		else if (m_curReplaySequence == 2)
		{
			string activeDialog = DB.GetString(DF.TABLE.DB_quest, DF.DB_quest.active_dialog, m_replayQuestID);
			// An empty active dialog moves straight on to step 3 and loads the finish dialog
			// instead.
			if (activeDialog == null || activeDialog == string.Empty)
			{
				++m_curReplaySequence;

				string finishDialog = DB.GetString(DF.TABLE.DB_quest, DF.DB_quest.finish_dialog, m_replayQuestID);
				if (finishDialog == null || finishDialog == string.Empty)
				{
					++m_curReplaySequence;
					StartCoroutine(MoveToNextReplay());
					return false;
				}

				fileName += finishDialog;
			}
			else
			{
				fileName += DB.GetString(DF.TABLE.DB_quest, DF.DB_quest.active_dialog, m_replayQuestID);
			}
		}
		else if (m_curReplaySequence == 3)
		{
			fileName += DB.GetString(DF.TABLE.DB_quest, DF.DB_quest.finish_dialog, m_replayQuestID);
		}

		// Cleared before each replay script; MoveToNextReplay fades out only while it is false.
		m_isReplayEndAlreadyFadeOut = false;
		ParseXml(fileName, folderName);

		// Only the first step of a hero quest replay plays the start banner, as in StartQuestMode.
		if (m_curReplaySequence == 1 && isMainQuestReplay == false)
		{
			m_dialogLabelObject.gameObject.SetActive(false);
			StartCoroutine(CreateQuestStartAnimation());
		}
		else
		{
			OnClickNextDialogue();
		}

		return true;
	}
	#endregion

	// Xml파일을 읽고 DialogueData를 만듬
	private void ParseXml(string fileName, string xmlPath)
	{
		// A null document changes nothing: the old list, the index and m_isEndDataSetting stay as
		// they were.
		XmlDocument xmlDoc = Util.LoadXml(fileName, xmlPath);

		if (xmlDoc != null)
		{
			// Each Dialogue child of the Dialogues root becomes one line, in document order.
			XmlNodeList nodeDatas = xmlDoc.SelectNodes("/Dialogues/Dialogue");
			int nodeCount = nodeDatas.Count;

			// With no nodes, it logs and returns before the list, the index and m_isEndDataSetting
			// are updated.
			if (nodeCount == 0)
			{
				Debug.LogError("데이터가 없습니다 : fileName : " + fileName + ", xmlPath : " + xmlPath);
				return;
			}

			m_questDialogueList = new DialogueData[nodeCount];

			for (int i = 0; i < nodeCount; i++)
			{
				XmlNode node = nodeDatas[i];
				if (node != null)
				{
					// 1. 일러스트 Npc
					if (node["illust_npc"] != null)
					{
						m_questDialogueList[i].m_npcPrefabName = node["illust_npc"].InnerText;
					}
					// 2. Npc 기본표정
					if (node["npc_facial"] != null)
					{
						// Enum fields come from Convert.ToInt32, which throws on non-numeric text;
						// the number is cast without a range check.
						m_questDialogueList[i].m_facialType = (NpcFacial)Convert.ToInt32(node["npc_facial"].InnerText);
					}
					// 3. Npc 이펙트
					if (node["npc_effect"] != null)
					{
						m_questDialogueList[i].m_effectType = (NpcEffect)Convert.ToInt32(node["npc_effect"].InnerText);
					}
					// 4. 모든 오브젝트 앞으로
					if (node["all_focusing"] != null)
					{
						// Convert.ToBoolean accepts only "true" or "false" in any case and throws
						// on anything else, including "0" or "1".
						m_questDialogueList[i].m_isAllFocusing = Convert.ToBoolean(node["all_focusing"].InnerText);
					}
					// 5. 배경
					if (node["illust_bg"] != null)
					{
						m_questDialogueList[i].m_backgroundFileName = node["illust_bg"].InnerText;
					}
					// 6. 등장위치          
					if (node["npc_position"] != null)
					{
						m_questDialogueList[i].m_position = (NpcPosition)Convert.ToInt32(node["npc_position"].InnerText);
					}
					// 7. NpcName
					if (node["npc_name"] != null)
					{
						var tempText = node["npc_name"].InnerText;

						// The literal "username" becomes the player's nickname; any other value
						// must be a number, used as a quest string ID.
						if (tempText == "username")
						{
							tempText = App.Instance.m_userData.m_nickName;
						}
						else
						{
							tempText = Util.GetQuestString(Convert.ToInt32(tempText));
						}

						m_questDialogueList[i].m_npcName = tempText;
					}
					// 8. 대사
					if (node["dialog_script"] != null)
					{
						// dialog_script holds a localization key; every "username" inside the
						// localized text is replaced with the nickname.
						var tempText = LocalizationManager.Instance.GetXmlString(node["dialog_script"].InnerText);
						m_questDialogueList[i].m_dialogueText = tempText.Replace("username", App.Instance.m_userData.m_nickName);
					}
					// 9. 실루엣
					if (node["npc_shadow"] != null)
					{
						m_questDialogueList[i].m_isNpcShadow = Convert.ToBoolean(node["npc_shadow"].InnerText);
					}
					// 10. 캐릭터 떨림
					if (node["npc_tremble"] != null)
					{
						m_questDialogueList[i].m_isNpcTremble = Convert.ToBoolean(node["npc_tremble"].InnerText);
					}
					// 10.5 모든 캐릭터 떨림
					if (node["all_npc_tremble"] != null)
					{
						m_questDialogueList[i].m_isAllNpcTremble = Convert.ToBoolean(node["all_npc_tremble"].InnerText);
					}
					// 13. 대사창 떨림
					if (node["dialog_tremble"] != null)
					{
						m_questDialogueList[i].m_isDialogueTremble = Convert.ToBoolean(node["dialog_tremble"].InnerText);
					}
					// 11. 배경 떨림
					if (node["bg_tremble"] != null)
					{
						m_questDialogueList[i].m_isBackgroundTremble = Convert.ToBoolean(node["bg_tremble"].InnerText);
					}
					// 12. 떨림 범위
					if (node["tremble_range"] != null)
					{
						m_questDialogueList[i].m_trembleRange = m_rangePreset[Convert.ToInt32(node["tremble_range"].InnerText)];
					}
					// 13. 떨림 시간
					if (node["tremble_sec"] != null)
					{
						m_questDialogueList[i].m_trembleSec = Convert.ToSingle(node["tremble_sec"].InnerText);
						// An explicit 0 becomes 0.5 seconds; a missing tremble_sec node leaves 0.
						if (m_questDialogueList[i].m_trembleSec == 0)
						{
							m_questDialogueList[i].m_trembleSec = 0.5f;
						}
					}
					// 14. 일러스트 등장
					if (node["npc_appear"] != null)
					{
						m_questDialogueList[i].m_appearType = (NpcAppear)Convert.ToInt32(node["npc_appear"].InnerText);
					}
					// 15. 일러스트 퇴장
					if (node["npc_disappear"] != null)
					{
						m_questDialogueList[i].m_disappearType = (NpcDisappear)Convert.ToInt32(node["npc_disappear"].InnerText);
					}

					#region Ingame 전용
					// 16. 유닛 생성 코드(아군)
					if (m_isBattleTalk == true)
					{
						if (node["create_ally"] != null)
						{
							m_questDialogueList[i].m_ingameUnitCreateCodeAlly = node["create_ally"].InnerText;
						}

						// 17. 유닛 생성 코드(적군)
						if (node["create_enemy"] != null)
						{
							m_questDialogueList[i].m_ingameUnitCreateCodeEnemy = node["create_enemy"].InnerText;
						}
					}
					#endregion
				}
			}
			// Restarts at the first line and finishes any typewriter run left from an earlier
			// script, so the readiness check in OnClickNextDialogue can pass.
			m_curDialogIndex = 0;

			m_isEndDataSetting = true;

			m_dialogLabelObject.FinishTypeWriteEffect();
		}
	}


	/// <summary>
	/// Either advances or fast-forwards. It advances when the current line's setup is done and its
	/// text has finished typing, or when a skip is pending. Otherwise it completes the typing, sets
	/// m_isSkipNpcAnimating so waiting animations jump to their end, and stops the battle
	/// auto-click.
	/// </summary>
	public void OnClickNextDialogue()
	{
		if (m_isEndDataSetting == false)
		{
			return;
		}

		if ((m_isEndDialogSetting == true && m_dialogLabelObject.IsTypeWriting() == false) || m_isSkipDialogue == true)
		{
			if (m_questDialogueList == null)
			{
				Debug.LogError("대화 데이터가 없습니다.");
				return;
			}

			m_isSkipDialogue = false;

			SoundManager.PlaySFX(Util.LoadAudioClip("button01", "Sounds/UISound"));
			// NextDialogue runs as its own coroutine, so this method returns before the line is
			// shown.
			StartCoroutine("NextDialogue");

			// Restarts the three-second auto-advance after every advance in battle talk.
			if (m_isBattleTalk == true)
			{
				StartAutoClickInBattleTalk();
			}
		}
		else
		{
			m_dialogLabelObject.FinishTypeWriteEffect();

			if (m_isSkipNpcAnimating == false)
			{
				m_isSkipNpcAnimating = true;
			}
			StopAutoClickInBattleTalk();
		}
	}

	/// <summary>
	/// Sets up one line in a fixed order: the previous line's exit, then background and label,
	/// portrait data, appear tween, effect and shake, and unit spawns. Each stage waits for the one
	/// before it. The index is incremented only at the end, so while this runs the previous line is
	/// still at index minus one.
	/// </summary>
	IEnumerator NextDialogue()
	{
		m_isEndDialogSetting = false;
		m_isSkipNpcAnimating = false;

		// True for in-game lines with no text; such a line hides the label and advances itself
		// once its animations finish.
		bool isIngameBattleTalkNonClickMode = false;
		// 이전 대화 처리 (Npc 퇴장)
		if (m_curDialogIndex > 0)
		{
			DialogueData prevDialogue = m_questDialogueList[m_curDialogIndex - 1];
			yield return StartCoroutine(StartNpcDisappear(prevDialogue.m_position, prevDialogue.m_disappearType));
		}

		// 다음 대화 처리
		if (m_curDialogIndex >= m_questDialogueList.Length)        // 대화 끝
		{
			m_isEndDialogSetting = true;

			// PageDialogue -> OtherUI로 나가기 구분
			if (m_isNormalMode == true)
			{
				if (m_dialogEndCallbackBefore != null)
				{
					m_dialogEndCallbackBefore();
				}

				sgs_PanelManager.ShowParentScreen();

				if (m_dialogEndCallbackAfter != null)
				{
					m_dialogEndCallbackAfter();

					if (m_playingVoiceSource != null)
					{
						SoundManager.StopSFXObject(m_playingVoiceSource);
						m_playingVoiceSource = null;
					}
				}
			}
			else if (App.Instance.m_isMainQuestMode)
			{
				// Outside replay, it marks the talk as done and then either claims the reward for
				// an accepted and complete quest or leaves, sends an accept request if needed, and
				// opens TeamSetting.
				if (m_replayQuestID <= 0)
				{
					App.Instance.m_mainQuestData.IsTalkEnd = true;

					if (m_dialogEndCallbackBefore != null)
					{
						m_dialogEndCallbackBefore();
					}

					// 메인 리워크 1차 - 메인쪽에서 갑자기 수락 받으려는 현상이 있으니 들어오자마자 바로 완료 체크해서 리워드 요청하는지 퀘스트 받으러 가는지 구분함
					if (App.Instance.m_mainQuestData.m_isAccept == true && App.Instance.m_mainQuestData.m_isComplete == true)
					{
						if (m_isAlreadyRequest == false)
						{
							m_isAlreadyRequest = true;
							PacketManager.Instance.gameClient.RequestMainQuestReward(App.Instance.m_mainQuestData.QuestIndex);
						}
					}
					else
					{
						// 대화를 다 본 상태에서 바로 나가야 함.
						sgs_PanelManager.ShowParentScreen();

						if (App.Instance.m_mainQuestData.m_isAccept == false && m_isAlreadyRequest == false)
						{
							m_isAlreadyRequest = true;
							PacketManager.Instance.gameClient.RequestMainQuestAccept(App.Instance.m_mainQuestData.QuestIndex, true);
						}
						sgs_PanelManager.ShowScreen("TeamSetting", "TeamSetting", true, true);
					}

					if (m_dialogEndCallbackAfter != null)
					{
						m_dialogEndCallbackAfter();

						if (m_playingVoiceSource != null)
						{
							SoundManager.StopSFXObject(m_playingVoiceSource);
							m_playingVoiceSource = null;
						}
					}
				}
				else
				{
					// 메인진화퀘스트 리플레이
					StartCoroutine(MoveToNextReplay());
				}
			}
			else
			{
				// For hero quests, it returns to SoulQuest: from the hero page via its parent,
				// otherwise by hiding the last screen first.
				if (m_replayQuestID <= 0)
				{
					App.Instance.m_heroQuestData.IsTalkEnd = true;

					if (PageHero.Instance != null)
					{
						sgs_PanelManager.ShowParentScreen();
						sgs_PanelManager.ShowScreen("SoulQuest", "all");
					}
					else
					{
						sgs_PanelManager.HideLastScreen();
						sgs_PanelManager.ShowScreen("SoulQuest", "all", false);
					}
				}
				else
				{
					StartCoroutine(MoveToNextReplay());
				}
			}

			yield break;
		}
		else
		{
			DialogueData dialogue = m_questDialogueList[m_curDialogIndex];

			// In game, an empty line shows no background, black sprite or label, leaving only
			// portrait and unit events visible.
			if (string.IsNullOrEmpty(dialogue.m_dialogueText) == true && App.Instance.IsIngameMode() == true)
			{
				isIngameBattleTalkNonClickMode = true;

				SetBackground(string.Empty);
				if (m_backgroundSpriteBlack != null)
				{
					m_backgroundSpriteBlack.enabled = false;
				}
				m_dialogLabelObject.gameObject.SetActive(false);
			}
			else
			{
				SetBackground(dialogue.m_backgroundFileName);
				if (m_backgroundSpriteBlack != null)
				{
					m_backgroundSpriteBlack.enabled = true;
				}
				if (m_dialogLabelObject.gameObject.activeSelf == false)
				{
					m_dialogLabelObject.gameObject.SetActive(true);
				}

				// Stops any label fade left from StartAllObjectFadeOut and restores full white, so
				// the label is visible again after a replay step.
				m_dialogLabelObject.StopFadeOut(OnTweenFinish);
				m_dialogLabelObject.SetColor(Color.white);
			}

			// Runs before the appear tween so the portrait for this slot already exists when it is
			// animated.
			SetDialogueData(dialogue);

			yield return StartCoroutine(StartNpcAppear(dialogue.m_position, dialogue.m_appearType));

			yield return StartCoroutine(StartEffectAndTremble(dialogue.m_position, dialogue.m_effectType, dialogue.m_isNpcTremble, dialogue.m_isAllNpcTremble, dialogue.m_isBackgroundTremble, dialogue.m_isDialogueTremble, dialogue.m_trembleRange, dialogue.m_trembleSec));

			// Ingame 전용
			if (string.IsNullOrEmpty(dialogue.m_ingameUnitCreateCodeAlly) == false && dialogue.m_ingameUnitCreateCodeAlly.Length > 1)
			{
				yield return StartCoroutine(CreateIngameUnit(dialogue.m_ingameUnitCreateCodeAlly, true));
			}

			if (string.IsNullOrEmpty(dialogue.m_ingameUnitCreateCodeEnemy) == false && dialogue.m_ingameUnitCreateCodeEnemy.Length > 1)
			{
				yield return StartCoroutine(CreateIngameUnit(dialogue.m_ingameUnitCreateCodeEnemy, false));
			}

			m_isEndDialogSetting = true;
			++m_curDialogIndex;

			// Called only after the flags are set, so the readiness check passes and the next line
			// starts at once.
			if (isIngameBattleTalkNonClickMode == true)
			{
				OnClickNextDialogue();
			}
		}
	}

	/// <summary>
	/// Starts the exit animation for the slot, then polls each frame until the shared tween flag is
	/// true or a skip arrives, and then puts the object in its final state. With no tween running
	/// the flag is already true, so None, Delete and AllDelete finish after one frame.
	/// </summary>
	private IEnumerator StartNpcDisappear(NpcPosition position, NpcDisappear disappearType)
	{
		int targetIndex = (int)position;
		DialogueNpcObject targetObject = m_npcObjects[(int)position];

		#region Type Check
		switch (disappearType)
		{
			case NpcDisappear.FadeOut:
			{
				if (targetObject != null)
				{
					targetObject.StartFadeOut(m_defaultFadeInOutTime, OnTweenStart, OnTweenFinish);
				}
				break;
			}

			case NpcDisappear.Slip:
			{
				// The center slot has no off-screen target, so Slip there starts nothing; the
				// final step below still deletes it.
				if (targetObject != null && position != NpcPosition.Center)
				{
					Vector3 pos = Vector3.zero;
					if (position == NpcPosition.Left)
					{
						pos = new Vector3(m_LeftOutX, 0, 0);
					}
					else if (position == NpcPosition.Right)
					{
						pos = new Vector3(m_rightOutX, 0, 0);
					}

					// Starts the slide from the slot's rest position even if a shake left it
					// offset.
					targetObject.transform.localPosition = Vector3.zero;
					
					// iTween calls OnTweenStart and OnTweenFinish by name on this page, which flip
					// m_isEndNpcAnimating; islocal moves in the slot's parent space.
					Hashtable ht = new Hashtable();
					ht.Add("onstart", "OnTweenStart");
					ht.Add("onstarttarget", gameObject);
					ht.Add("oncomplete", "OnTweenFinish");
					ht.Add("oncompletetarget", gameObject);
					ht.Add("islocal", true);
					ht.Add("speed", m_moveSpeed);
					ht.Add("easetype", iTween.EaseType.easeInCubic);
					ht.Add("position", pos);
					iTween.MoveTo(targetObject.gameObject, ht);
				}
				break;
			}

			case NpcDisappear.AllFadeOut:
			{
				int objLength = m_npcObjects.Length;
				for (int i = 0;i < objLength;i++)
				{
					if (m_npcObjects[i] != null)
					{
						m_npcObjects[i].StartFadeOut(m_defaultFadeInOutTime, OnTweenStart, OnTweenFinish);
					}
				}
				break;
			}
		}
		#endregion

		while (true)
		{
			yield return new WaitForEndOfFrame();

			if (m_isEndNpcAnimating == true || m_isSkipNpcAnimating == true)
			{
				switch (disappearType)
				{
					case NpcDisappear.FadeOut:
					{
						if (targetObject != null)
						{
							targetObject.StopFadeOut(OnTweenFinish);
							DeleteNpcObject(targetIndex);
						}
						break;
					}

					// On finish or skip, it stops the slide, snaps to the off-screen x, and
					// reports the tween as finished before deleting.
					case NpcDisappear.Slip:
						if (targetObject != null && position != NpcPosition.Center)
						{
							iTween.Stop(targetObject.gameObject);

							Vector3 pos = Vector3.zero;
							if (position == NpcPosition.Left)
							{
								pos = new Vector3(m_LeftOutX, 0, 0);
							}
							else if (position == NpcPosition.Right)
							{
								pos = new Vector3(m_rightOutX, 0, 0);
							}
							targetObject.transform.localPosition = pos;
							OnTweenFinish();
						}
						DeleteNpcObject(targetIndex);
						break;

					case NpcDisappear.Delete:
						DeleteNpcObject(targetIndex);
						break;

					case NpcDisappear.AllFadeOut:
					{
						int objLength = m_npcObjects.Length;
						for (int i = 0; i < objLength; i++)
						{
							if (m_npcObjects[i] != null)
							{
								m_npcObjects[i].StopFadeOut(OnTweenFinish);
								DeleteNpcObject(i);
							}
						}
						break;
					}

					case NpcDisappear.AllDelete:
					{
						int objLength = m_npcObjects.Length;
						for (int i = 0; i < objLength; i++)
						{
							DeleteNpcObject(i);
						}
						break;
					}
				}

				break;
			}
		}

		// Consumes the skip so that it affects only one waiting stage.
		m_isSkipNpcAnimating = false;
		yield break;
	}

	/// <summary>
	/// Animates the portrait that SetDialogueData put in the slot. Slip places it at the off-screen
	/// x and slides it to the slot origin. On skip, it jumps to the end state.
	/// </summary>
	private IEnumerator StartNpcAppear(NpcPosition position, NpcAppear appearType)
	{
		DialogueNpcObject targetObject = m_npcObjects[(int)position];

		#region Type Check
		switch (appearType)
		{
			case NpcAppear.Fadein:
				{
					if (targetObject != null)
					{
						targetObject.StartFadeIn(m_defaultFadeInOutTime, 0, OnTweenStart, OnTweenFinish);
					}
					break;
				}

			case NpcAppear.Slip:
				{
					if (targetObject != null && position != NpcPosition.Center)
					{
						Vector3 pos = Vector3.zero;
						if (position == NpcPosition.Left)
						{
							pos = new Vector3(m_LeftOutX, 0, 0);
						}
						else if (position == NpcPosition.Right)
						{
							pos = new Vector3(m_rightOutX, 0, 0);
						}

						targetObject.transform.localPosition = pos;

						Hashtable ht = new Hashtable();
						ht.Add("onstart", "OnTweenStart");
						ht.Add("onstarttarget", gameObject);
						ht.Add("oncomplete", "OnTweenFinish");
						ht.Add("oncompletetarget", gameObject);
						ht.Add("islocal", true);
						ht.Add("speed", m_moveSpeed);
						ht.Add("easetype", iTween.EaseType.easeOutCubic);
						ht.Add("position", Vector3.zero);
						iTween.MoveTo(targetObject.gameObject, ht);
					}
					break;
				}
		}
		#endregion

		while (true)
		{
			yield return new WaitForEndOfFrame();

			// Checked before the skip flag, so a tween that has already finished returns without
			// touching the object.
			if (m_isEndNpcAnimating == true)
			{
				break;
			}

			if (m_isSkipNpcAnimating == true)
			{
				switch (appearType)
				{
					case NpcAppear.Fadein:
						{
							if (targetObject != null)
							{
								targetObject.StopFadeIn(OnTweenFinish);
							}
							break;
						}

					case NpcAppear.Slip:
						if (targetObject != null)
						{
							iTween.Stop(targetObject.gameObject);
							targetObject.transform.localPosition = Vector3.zero;
							OnTweenFinish();
						}
						break;
				}
				break;
			}
		}

		m_isSkipNpcAnimating = false;
		yield break;
	}

	/// <summary>
	/// Attaches the requested effect to the speaker and starts shakes on the chosen targets with
	/// one shared iTween table. It waits for the effect's particles to stop, then for the shake to
	/// end, and on skip destroys the effect and snaps the shaken objects back to their local
	/// origin.
	/// </summary>
	private IEnumerator StartEffectAndTremble(NpcPosition position, NpcEffect effectType, bool isNpcTremble, bool isAllNpcTremble, bool isBackgroundTremble, bool isDialogueTremble, float trembleRange, float trembleSec)
	{
		DialogueNpcObject targetObject = m_npcObjects[(int)position];

		#region Type Check
		switch (effectType)
		{
			case NpcEffect.Bulb:
				m_effectObject = Util.CreateDialogueEffect("effect_bulb");
				break;

			case NpcEffect.Sweat:
				m_effectObject = Util.CreateDialogueEffect("effect_sweat");
				break;

			case NpcEffect.Damage:
				m_effectObject = Util.CreateDialogueEffect("effect_damage");
				break;

			case NpcEffect.Realize:
				m_effectObject = Util.CreateDialogueEffect("effect_realize");
				break;

			case NpcEffect.Smog:
				m_effectObject = Util.CreateDialogueEffect("effect_smog");
				break;

			case NpcEffect.Love:
				m_effectObject = Util.CreateDialogueEffect("effect_love");
				break;

			// No effect for this line: the effect left from an earlier line is destroyed.
			default:
				if (m_effectObject != null)
				{
					DestroyImmediate(m_effectObject);
				}
				break;
		}
		#endregion

		if (m_effectObject != null)
		{
			// The effect is parented to an anchor chosen by effect type on the current speaker and
			// reset to that anchor's origin.
			m_effectObject.transform.parent = targetObject.GetEffectPosition((int)effectType);
			m_effectObject.transform.localPosition = new Vector3(0, 0, 0);
			m_effectObject.transform.localScale = new Vector3(1, 1, 1);
			m_effectObject.transform.localRotation = Quaternion.identity;
		}

		if (isAllNpcTremble == true || isNpcTremble == true || isBackgroundTremble == true || isDialogueTremble == true)
		{
			Hashtable ht = new Hashtable();
			// Battle talk shakes in world space with the range scaled down: a preset of 15 becomes
			// 0.105.
			if (m_isBattleTalk == false)
			{
				ht.Add("islocal", true);
			}
			else
			{
				trembleRange *= 0.007f;
			}
			ht.Add("onstart", "OnTweenStart");
			ht.Add("onstarttarget", gameObject);
			ht.Add("oncomplete", "OnTweenFinish");
			ht.Add("oncompletetarget", gameObject);
			ht.Add("amount", new Vector3(trembleRange, trembleRange, 0));
			ht.Add("time", trembleSec);

			// An all-portrait shake replaces the single speaker shake; background and label shakes
			// are added independently.
			if (isAllNpcTremble == true)
			{
				int lenght = m_npcObjects.Length;
				for (int i = 0; i < lenght; i++)
				{
					if (m_npcObjects[i] != null)
					{
						iTween.ShakePosition(m_npcObjects[i].gameObject, ht);
					}
				}
			}
			else if (isNpcTremble == true && targetObject != null)
			{
				iTween.ShakePosition(targetObject.gameObject, ht);
			}
			if (isBackgroundTremble == true)
			{
				iTween.ShakePosition(m_background.gameObject, ht);
			}
			if (isDialogueTremble == true)
			{
				iTween.ShakePosition(m_dialogLabelObject.gameObject, ht);
			}
		}

		// Waits only while an effect exists and a child ParticleSystem is still playing; no effect
		// or no particle system ends this wait on the first frame.
		while (true)
		{
			yield return new WaitForEndOfFrame();

			if (m_effectObject == null)
			{
				break;
			}

			if (m_isSkipNpcAnimating == true)
			{
				DestroyImmediate(m_effectObject);
				break;
			}

			ParticleSystem particle = m_effectObject.GetComponentInChildren<ParticleSystem>();
			if (particle == null || particle.isPlaying == false)
			{
				break;
			}
		}

		// Second wait: until the shared tween flag reports the end or a skip arrives.
		while (true)
		{
			yield return new WaitForEndOfFrame();

			if (m_isEndNpcAnimating == true)
			{
				break;
			}

			if (m_isSkipNpcAnimating == true)
			{
				if (isAllNpcTremble == true)
				{
					int lenght = m_npcObjects.Length;
					for (int i = 0; i < lenght; i++)
					{
						if (m_npcObjects[i] != null)
						{
							iTween.Stop(m_npcObjects[i].gameObject);
							m_npcObjects[i].transform.localPosition = Vector3.zero;
						}
					}
				}
				else if (isNpcTremble == true && targetObject != null)
				{
					iTween.Stop(targetObject.gameObject);
					targetObject.transform.localPosition = Vector3.zero;
				}
				if (isBackgroundTremble == true)
				{
					iTween.Stop(m_background.gameObject);
					m_background.transform.localPosition = Vector3.zero;
				}
				if (isDialogueTremble == true)
				{
					iTween.Stop(m_dialogLabelObject.gameObject);
					// The label's position is reset one frame after its shake is stopped.
					yield return new WaitForEndOfFrame();
					m_dialogLabelObject.transform.localPosition = Vector3.zero;
				}

				OnTweenFinish();
				break;
			}
		}

		m_isSkipNpcAnimating = false;
		yield break;
	}

	// Ingame 전용
	private IEnumerator CreateIngameUnit(string createCode, bool isAlly)
	{
		// Outside game mode, or without IngameBase.i, this finishes at once and no unit is
		// created.
		if (App.Instance.IsIngameMode() == true && IngameBase.i != null)
		{
			yield return StartCoroutine(IngameBase.i.CreateEventUnit(createCode, isAlly));
		}

		yield break;
	}

	/// <summary>
	/// Reloads only when the name changes. The name "black" switches the shader only and keeps the
	/// current texture. An empty name hides the background and clears m_prevBackGroundFileName, so
	/// the same file later is loaded and shown again.
	/// </summary>
	private void SetBackground(string backgroundFileName)
	{
		if (string.IsNullOrEmpty(backgroundFileName) == false)
		{
			if (m_prevBackGroundFileName != backgroundFileName)
			{
				m_background.gameObject.SetActive(true);

				if (backgroundFileName == "black")
				{
					m_background.shader = m_blackShader;
				}
				else
				{
					m_background.mainTexture = Util.LoadBackgroundImage(backgroundFileName, "ui/image/background/background/");
					m_background.shader = m_normalColorShader;
				}

				m_prevBackGroundFileName = backgroundFileName;
			}
		}
		else
		{
			m_background.gameObject.SetActive(false);

			m_background.mainTexture = null;
			m_prevBackGroundFileName = null;
		}
	}

	/// <summary>
	/// Ensures the slot holds the right portrait, sets which portraits are in front, applies facial
	/// and silhouette to the speaker, then writes name and text.
	/// </summary>
	private void SetDialogueData(DialogueData dialogue)
	{
		int index = (int)dialogue.m_position;

		// A portrait is recreated only when the slot's name changes; a repeat keeps the existing
		// object and its position.
		if (m_prevNpcFileNames[index] != dialogue.m_npcPrefabName)
		{
			DeleteNpcObject(index);
			// A null prefab name leaves the slot empty and records null.
			if (dialogue.m_npcPrefabName != null)
			{
				m_npcObjects[index] = Util.CreateDialogueNpcPrefab(dialogue.m_npcPrefabName, "ui/prefabs/DialogueCharacter/");

				// On a failed load, it returns before focus, name and text are set, and leaves the
				// remembered name unchanged, so the next line naming it tries again.
				if (m_npcObjects[index] == null)
				{
					Debug.LogError("Npc 프리팹이 존재하지 않습니다 : PrefabName : " + dialogue.m_npcPrefabName);
					return;
				}

				m_npcObjects[index].SetParent(m_npcTransforms[index]);
			}

			m_prevNpcFileNames[index] = dialogue.m_npcPrefabName;
		}

		int lenght = m_npcObjects.Length;
		for (int i = 0; i < lenght; i++)
		{
			if (m_npcObjects[i] != null)
			{
				// All-focusing raises every portrait; otherwise only the speaker is raised and the
				// others are lowered.
				if (dialogue.m_isAllFocusing == true)
				{
					m_npcObjects[i].IncreasePriority();
				}
				else
				{
					if(i == index)
					{
						m_npcObjects[i].IncreasePriority();
					}
					else
					{
						m_npcObjects[i].DecreasePriority();
					}
				}
			}
		}

		if (m_npcObjects[index] != null)
		{
			m_npcObjects[index].SetFacial((int)dialogue.m_facialType);
			m_npcObjects[index].SetBlack(dialogue.m_isNpcShadow);
		}

		// A line with no npc_name keeps the previous speaker's name on screen.
		if (dialogue.m_npcName != null)
		{
			m_name.text = dialogue.m_npcName;
		}
		m_dialogLabelObject.Text = dialogue.m_dialogueText;
	}

	/// <summary>
	/// Passed as delegates to fades and called by name from iTween; the pair is the only writer of
	/// m_isEndNpcAnimating outside Awake.
	/// </summary>
	public void OnTweenStart()
	{
		m_isEndNpcAnimating = false;
	}

	public void OnTweenFinish()
	{
		m_isEndNpcAnimating = true;
	}

	// 캐릭터 객체 삭제
	private void DeleteNpcObject(int index)
	{
		// The slot keeps its reference after Destroy; Unity's overloaded null check treats a
		// destroyed object as null, so later checks see the slot as empty. Clearing the remembered
		// name forces the next line to recreate the portrait.
		if (m_npcObjects[index] != null)
		{
			Destroy(m_npcObjects[index].gameObject);
			m_prevNpcFileNames[index] = null;
		}
	}

	/// <summary>
	/// The back key behaves exactly like the skip button.
	/// </summary>
	public override void OnEscape()
	{
		OnClickSkip();
	}

	/// <summary>
	/// Ignored while loading, during the start banner, or while a skip is pending, and it closes an
	/// open talk log first. At the end of a script it acts as a next click. Otherwise it stops
	/// every coroutine on this page and either moves to the next replay step or jumps the index to
	/// the end, so NextDialogue runs only the last line's exit and then the end-of-script branch.
	/// </summary>
	public void OnClickSkip()
	{
		if (m_isEndDataSetting == false)
		{
			return;
		}

		if (m_replayTalkLog != null && m_replayTalkLog.activeSelf == true)
		{
			OnClickTalkLogExit();
			return;
		}

		if (m_questStartAni != null || m_isSkipDialogue == true)
		{
			return;
		}
		
		if (m_curDialogIndex >= m_questDialogueList.Length)
		{
			// In replay, the end-of-script click is ignored while MoveToNextReplay has the next
			// button disabled.
			if (m_replayQuestID > 0 && m_nextTalkButton.isEnabled == false)
			{
				return;
			}
			OnClickNextDialogue();
		}
		else
		{
			m_isSkipDialogue = true;
			m_isEndDialogSetting = true;

			m_dialogLabelObject.FinishTypeWriteEffect();
			// Also stops auto-click and any running animation wait, so portraits stay wherever
			// their tweens left them until the end branch or fade removes them.
			StopAllCoroutines();

			if (m_replayQuestID > 0)     
			{
				StartCoroutine(MoveToNextReplay());
			}
			else if (m_questDialogueList != null)
			{
				// 이후 대화 처리가 되지 않도록 해서 대화 종료되도록 함.
				m_curDialogIndex = m_questDialogueList.Length;
				OnClickNextDialogue();
			}
		}
	}

	// 대화 보기
	public void OnClickTalkLog()
	{
		// Lists every line already shown, from index 0 up to and including the current one;
		// nothing is shown before the first line or during the start banner.
		if (m_isEndDataSetting == false || m_curDialogIndex == 0)
		{
			return;
		}

		if (m_questStartAni != null)
		{
			return;
		}

		if (m_questDialogueList != null && m_replayTalkLog != null)
		{
			m_replayTalkLog.SetActive(true);

			for (int i = 0; i < m_curDialogIndex; i++)
			{
				// Adds five spaces after each literal backslash-n sequence, then formats each
				// entry as the name, the text in brackets, and a blank line.
				var tempText = (m_questDialogueList[i].m_dialogueText ?? string.Empty).Replace("\\n", "\\n     ");
				m_replayTalkLogLabel.text += string.Format("{0}\n   [{1}]\n\n", m_questDialogueList[i].m_npcName, tempText);
			}
		}
	}

	public void OnClickTalkLogExit()
	{
		// Clearing the label here keeps the next open, which appends, from repeating old entries.
		if (m_replayTalkLog != null)
		{
			m_replayTalkLog.SetActive(false);
			m_replayTalkLogLabel.text = null;
		}
	}

	/// <summary>
	/// Disables the next button, fades out everything, and either loads the next replay step or,
	/// after step 3, returns to the parent screen. Example: when step 1 ends, it fades, moves to
	/// step 2, and StartQuestReplayMode loads the active dialog. A false return means that method
	/// has already scheduled the final step, and this one fades again.
	/// </summary>
	private IEnumerator MoveToNextReplay()
	{
		m_nextTalkButton.isEnabled = false;

		if (m_curReplaySequence < 3)
		{
			if (m_isReplayEndAlreadyFadeOut == false)
			{
				yield return StartCoroutine(StartAllObjectFadeOut());
			}

			++m_curReplaySequence;

			if (StartQuestReplayMode(m_replayQuestID, m_isMainQuestReplay) == false)
			{
				yield return StartCoroutine(StartAllObjectFadeOut());
			}
		}
		else
		{
			if (m_isReplayEndAlreadyFadeOut == false)
			{
				yield return StartCoroutine(StartAllObjectFadeOut());
			}
			sgs_PanelManager.ShowParentScreen();
		}

		m_nextTalkButton.isEnabled = true;
	}

	/// <summary>
	/// Fades all portraits and the label together, waits for the shared tween flag, then destroys
	/// the portraits; the label stays faded until NextDialogue restores it.
	/// </summary>
	private IEnumerator StartAllObjectFadeOut()
	{
		int objLength = m_npcObjects.Length;
		for (int i = 0; i < objLength; i++)
		{
			if (m_npcObjects[i] != null)
			{
				m_npcObjects[i].StartFadeOut(m_defaultFadeInOutTime, OnTweenStart, OnTweenFinish);
			}
		}

		m_dialogLabelObject.StartFadeOut(m_defaultFadeInOutTime, OnTweenStart, OnTweenFinish);

		while (true)
		{
			yield return new WaitForEndOfFrame();

			if (m_isEndNpcAnimating == true)
			{
				for (int i = 0; i < objLength; i++)
				{
					DeleteNpcObject(i);
				}
				break;
			}
		}

		yield break;
	}

	/// <summary>
	/// Puts the quest start banner under the effect camera, lowers the music to 0.1 while it plays,
	/// and restores 0.6 once CheckQuestStartAni sees the animation end. Each missing piece logs and
	/// stops early.
	/// </summary>
	private IEnumerator CreateQuestStartAnimation()
	{
		GameObject effectCamera = GameObject.FindGameObjectWithTag("Camera_EffectSpace");
		if (effectCamera == null)
		{
			Debug.LogError("EffectCamera를 찾을 수 없습니다.");
			yield break;
		}

		m_questStartAni = Util.InstPrefab("QuestStart", "ui/prefabs/Lobby/Common/");
		if (m_questStartAni == null)
		{
			Debug.LogError("QuestStartPrefab이 생성되지 않았습니다.");
			yield break;
		}

		m_questStartAni.transform.parent = effectCamera.transform;
		m_questStartAni.transform.localPosition = Vector3.zero;
		m_questStartAni.transform.localScale = Vector3.one;

		UITexture texture = m_questStartAni.GetComponentInChildren<UITexture>();
		if (texture == null)
		{
			Debug.LogError("QuestStartPrefab에 UITexture가 없습니다.");
			yield break;
		}

		UILabel label = m_questStartAni.GetComponentInChildren<UILabel>();
		if (label == null)
		{
			Debug.LogError("QuestStartPrefab에 UILabel이 없습니다.");
			yield break;
		}

		// Only hero quests get a title, read through quest_ui_id for a replay or from the active
		// hero quest otherwise.
		if (App.Instance.m_isMainQuestMode == false)
		{
			if (m_replayQuestID > 0)
			{
				int questUIIndex = DB.GetInt(DF.TABLE.DB_quest, DF.DB_quest.quest_ui_id, m_replayQuestID);
				label.text = Util.GetQuestString(DB.GetInt(DF.TABLE.DB_quest_ui, DF.DB_quest_ui.title_id, questUIIndex));
			}
			else
			{
				label.text = Util.GetQuestString(DB.GetInt(DF.TABLE.DB_quest_ui, DF.DB_quest_ui.title_id, App.Instance.m_heroQuestData.QuestUIIndex));
			}
		}

		SoundManager.PlaySFX(Util.LoadAudioClip("quest01", "Sounds/UISound"));
		SoundManager.SetVolumeMusic(0.1f);

		yield return StartCoroutine(CheckQuestStartAni());

		SoundManager.SetVolumeMusic(0.6f);
	}

	/// <summary>
	/// Polls each frame; if the banner is destroyed elsewhere it just stops, and when its Animation
	/// stops playing it hands over to OnEndQuestStartAni.
	/// </summary>
	private IEnumerator CheckQuestStartAni()
	{
		while (true)
		{
			yield return new WaitForEndOfFrame();

			if (m_questStartAni == null)
			{
				yield break;
			}

			Animation ani = m_questStartAni.GetComponentInChildren<Animation>();
			if (ani == null)
			{
				Debug.LogError("QuestStartPrefab에 Animation이 없습니다.");
				yield break;
			}

			if (ani.isPlaying == false)
			{
				OnEndQuestStartAni();
				break;
			}
		}

		yield break;
	}

	/// <summary>
	/// Destroys the banner and shows the first line; NextDialogue reactivates the label that the
	/// start methods hid.
	/// </summary>
	private void OnEndQuestStartAni()
	{
		if (m_questStartAni != null)
		{
			Destroy(m_questStartAni);
			m_questStartAni = null;

			OnClickNextDialogue();
		}
	}

	/// <summary>
	/// Runs only in game with auto-play on; stopping before starting keeps a single pending timer.
	/// </summary>
	private void StartAutoClickInBattleTalk()
	{
		if(IngameUIMain.Instance == null)
		{
			return;
		}

		if(IngameUIMain.Instance.IsAutoPlayMode == false)
		{
			return;
		}

		StopCoroutine("AutoClickAtAutoSkillMode");
		StartCoroutine("AutoClickAtAutoSkillMode");
	}

	private void StopAutoClickInBattleTalk()
	{
		StopCoroutine("AutoClickAtAutoSkillMode");
	}

	/// <summary>
	/// After three seconds, it clicks next; if the line is still typing or animating, that click
	/// only fast-forwards and stops this timer, and the next real advance restarts it.
	/// </summary>
	private IEnumerator AutoClickAtAutoSkillMode()
	{
		yield return new WaitForSeconds(3.0f);

		OnClickNextDialogue();

		yield break;
	}
}
