/*
 * Plays a scripted exchange of speech bubbles during battle. StartBattleTalk first loads the named
 * XML file into a list of TalkObject entries, then runs ShowBubbleText for each in order, and each
 * one waits until the previous one finishes. ShowBubbleText picks a speaker from the player's team
 * or the monsters, shows the bubble, may play an animation, and holds the bubble until its speech
 * time passes or OnClickTalkPass clears a shared flag. The static instance is set in Awake and
 * cleared in OnDestroy.
 */
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BattleTalk : MonoBehaviour
{
	public class TalkObject
	{
		/// <summary>
		/// True puts the bubble on the player's team and false on the monster side; it is set from
		/// unit_forf, where 0 means true.
		/// </summary>
		public bool m_bublleTextFORF;
		public string m_unitAnimationName;
		public float m_unitSpeechTime;
		public int m_anotherSpeaker;
		public string m_speechText;
	}

	public static BattleTalk Inatance
	{ 
		get { return m_inst; }
	}

	private void Awake()
	{
		m_inst = this;
	}

	private void OnDestroy()
	{
		m_inst = null;
	}

	public IEnumerator StartBattleTalk(string xmlFileName)
	{
		// Parsing replaces the whole list, so an empty or failed load leaves nothing to play.
		ParseXml(xmlFileName, "BattleTalk/");

		if (m_talkList.Count > 0)
		{
			foreach (TalkObject talk in m_talkList)
			{
				if (talk != null)
					yield return StartCoroutine(ShowBubbleText(talk));
			}
		}
	}

	private void ParseXml(string fileName, string xmlPath)
	{
		// Cleared before loading so entries from the previous file never carry over, even when
		// this file fails to load.
		m_talkList.Clear();

		XmlDocument xmlDoc = Util.LoadXml(fileName, xmlPath);
		if (xmlDoc != null)
		{
			XmlNodeList nodeList = xmlDoc.SelectNodes("/Dialogues/Dialogue");
			int nodeCount = nodeList.Count;
			if (nodeCount == 0)
			{
				Debug.LogError("배틀토크 데이터가 없습니다 : fileName : " + fileName + ", xmlPath : " + xmlPath);
				return;
			}

			for (int i = 0; i < nodeCount; i++)
			{
				XmlNode node = nodeList[i];
				if (node != null)
				{
					TalkObject talkObject = new TalkObject();

					// Each element is optional, and a missing one leaves its field at the default:
					// false for the side, which picks the monster side, and 0 for the speech time,
					// which hides the bubble at once. Numeric elements go through Convert, which
					// throws on text that is not a number.
					if (node["bt_script"] != null)
					{
						string script = LocalizationManager.Instance.GetXmlString(node["bt_script"].InnerText);
						// Every occurrence of the literal text "username" in the localized line is
						// replaced by the player's nickname.
						talkObject.m_speechText = script.Replace("username", App.Instance.m_userData.m_nickName);
					}

					if (node["unit_forf"] != null)
						talkObject.m_bublleTextFORF = System.Convert.ToInt32(node["unit_forf"].InnerText) == 0;

					if (node["unit_animation"] != null)
						talkObject.m_unitAnimationName = node["unit_animation"].InnerText;

					if (node["unit_speechspeed"] != null)
						talkObject.m_unitSpeechTime = System.Convert.ToSingle(node["unit_speechspeed"].InnerText);

					if (node["another_speaker"] != null)
						talkObject.m_anotherSpeaker = System.Convert.ToInt32(node["another_speaker"].InnerText);

					m_talkList.Add(talkObject);
				}
			}
		}
	}

	public void OnClickTalkPass()
	{
		// Clearing this flag ends the wait loop in ShowBubbleText on its next step.
		m_press_talk_pass_ready = false;
	}

	public IEnumerator ShowBubbleText(TalkObject talk)
	{
		Transform bubble_text = null;

		Unit speech_unit = null;
		// Speaker choice runs in order: a leader, then a unit whose BASE_ID is a key of the hero
		// table, then the unit with the highest AttackPoint. The loops do not break, so with two
		// leaders the last one visited wins.
		if (talk.m_bublleTextFORF)
		{
			// 아군 유닛 중 대장 유닛 검색
			foreach (Unit myteam_unit in UnitManager.i.m_units_myteam.Values)
			{
				if (myteam_unit.m_isLeader)
				{
					speech_unit = myteam_unit;
				}
			}
			// 아군 유닛 중 영웅이름이 있는 유닛 검색
			if (speech_unit == null)
			{
				foreach (int hero_key in DB.GetTable(DF.TABLE.DB_hero.ToString()).Keys)
				{
					foreach (Unit myteam_unit in UnitManager.i.m_units_myteam.Values)
					{
						if (myteam_unit.BASE_ID == hero_key)
						{
							speech_unit = myteam_unit;
						}
					}
				}
			}
			// 대장, 영웅이름 조건이 맞는 유닛을 못찾았다면 가장 공격력이 높은 유닛 선택
			if (speech_unit == null)
			{
				// Ties keep the unit seen first, since only a strictly greater AttackPoint
				// replaces it.
				foreach (Unit myteam_unit in UnitManager.i.m_units_myteam.Values)
				{
					if (speech_unit == null)
					{
						speech_unit = myteam_unit;
					}
					else if (speech_unit.AttackPoint < myteam_unit.AttackPoint)
					{
						speech_unit = myteam_unit;
					}
				}
			}
			// 다른 유닛으로 말하게 하기
			if (talk.m_anotherSpeaker != 0 && speech_unit != null)
			{
				List<Unit> units = new List<Unit>(UnitManager.i.m_units_myteam.Values);
				// With a single unit the original speaker stays. With three units, the speaker is
				// removed and Random.Range(0, 2) picks one of the other two, as the integer upper
				// bound is exclusive.
				if (units.Count > 1)
				{
					units.Remove(speech_unit);
					speech_unit = units[Random.Range(0, units.Count)];
				}
			}
		}
		else
		{
			// 보스유닛 검색
			foreach (Unit enemy_unit in UnitManager.i.m_units_monster)
			{
				if (enemy_unit.m_cd.m_ingame_monster_type == MONSTER_TYPE.BOSS ||
					enemy_unit.m_cd.m_ingame_monster_type == MONSTER_TYPE.BIG_BOSS)
				{
					speech_unit = enemy_unit;
					break;
				}
			}
			// 영웅이름이 있는 유닛 검색
			foreach (int hero_key in DB.GetTable(DF.TABLE.DB_hero.ToString()).Keys)
			{
				// This search runs even when a boss was found, so a unit matching a hero key
				// replaces the boss as speaker.
				foreach (Unit enemy_unit in UnitManager.i.m_units_monster)
				{
					if (enemy_unit.BASE_ID == hero_key)
					{
						speech_unit = enemy_unit;
					}
				}
			}
			// 보스, 영웅이름 조건이 맞는 유닛을 못찾았다면 가장 공격력이 높은 유닛 선택
			if (speech_unit == null)
			{
				foreach (Unit enemy_unit in UnitManager.i.m_units_monster)
				{
					if (speech_unit == null)
					{
						speech_unit = enemy_unit;
					}
					else if (speech_unit.AttackPoint < enemy_unit.AttackPoint)
					{
						speech_unit = enemy_unit;
					}
				}
			}
			// 다른 유닛으로 말하게 하기
			if (talk.m_anotherSpeaker != 0 && speech_unit != null)
			{
				List<Unit> units = new List<Unit>(UnitManager.i.m_units_monster);
				if (units.Count > 1)
				{
					units.Remove(speech_unit);
					speech_unit = units[Random.Range(0, units.Count)];
				}
			}
		}
		if (speech_unit == null)
		{
			Debug.LogError("전투 대화 조건에 맞는 유닛이 없습니다.");
		}

		// 유닛 말풍선 띄우기
		bubble_text = IngameBase.i.ShowBubbleText(speech_unit, talk.m_speechText, talk.m_bublleTextFORF);

		// 유닛 애니메이션 실행
		if (!string.IsNullOrEmpty(talk.m_unitAnimationName))
		{
			// Names other than stand, run, attack and die play nothing in this switch, but the
			// stand call below still runs for any non-empty name.
			switch (talk.m_unitAnimationName)
			{
				case "stand":
					speech_unit.RunAnimation(TYPE_ANI_ACTION.stand, 1f, false);
					break;
				case "run":
					speech_unit.RunAnimation(TYPE_ANI_ACTION.run, 1f, false);
					break;
				case "attack":
					speech_unit.RunAnimation(TYPE_ANI_ACTION.attack, 1f, false);
					break;
				case "die":
					speech_unit.RunAnimation(TYPE_ANI_ACTION.die, 1f, false);
					break;
			}
			// unit speech 전용 루틴인 MakeAniStandOrRun 3회 이상 실행 방지
			speech_unit.RunAnimation(TYPE_ANI_ACTION.stand, 1f, true);
		}

		// 다이얼로그 모드(PageDialogue)에서 Ingame BattleDialog.xml 파일 대화를 호출해도 떨어지도록 수정
		if (bubble_text != null)
		{
			m_press_talk_pass_ready = true;

			if (IngameUIMain.Instance.m_talk_pass_btn != null)
				IngameUIMain.Instance.m_talk_pass_btn.SetActive(true);

			// The bubble stays up while the flag is set and the summed Time.deltaTime is under
			// m_unitSpeechTime; with a value of 3 it closes after about 3 seconds or at the first
			// pass click, whichever comes first.
			float wait_time = 0f;
			while (m_press_talk_pass_ready &&
				wait_time < talk.m_unitSpeechTime)
			{
				yield return new WaitForFixedUpdate();
				wait_time += Time.deltaTime;
			}
			m_press_talk_pass_ready = false;

			if (IngameUIMain.Instance.m_talk_pass_btn != null)
				IngameUIMain.Instance.m_talk_pass_btn.SetActive(false);

			IngameBase.i.HideBubbleText(bubble_text);
		}
	}

	private static BattleTalk m_inst = null;
	private List<TalkObject> m_talkList = new List<TalkObject>();
	private bool m_press_talk_pass_ready = false;
}
