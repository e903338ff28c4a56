/*
 * Runs a cut scene described by two XML resources. OpenScene picks the area and stage, builds the
 * resource names, loads the characters from the Char file into the ally and enemy lists, and then
 * reads the Talk file into an array of TalkData entries. OnClickTalk uses up those entries one at
 * a time through m_seq. An entry can show a speech bubble over a character, an illustrated
 * dialogue panel or a dialogue page, or it can start a coroutine by name. A timed bubble calls
 * OnClickTalk again after its wait time, and the dialogue page gets OnClickTalk as its callback,
 * so the sequence moves forward on its own. A skip, or a coroutine such as EndScene, fades the
 * screen to white and loads the lobby.
 */
#define ENABLE_DEBUG_LOG

using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System;
using System.Linq;



/// <summary>
/// Base for one concrete cut scene per stage. Subclasses add their own objects through
/// CreateBuiltInPrefabs and stage the actors with the iTween helpers below.
/// </summary>
public abstract class CutSceneBase : MonoBehaviour
{
    /// <summary>
    /// OnClickSkip acts only while this is false. SetFadeIn and SetFadeOut set it to true for the
    /// length of the fade, so a skip click during a fade is ignored.
    /// </summary>
    protected bool m_isSkip = false;
    /// <summary>
    /// Set from the myTeamSet tag of the Char XML. It is true only when the text is exactly "true",
    /// and the last node that has the tag wins.
    /// </summary>
    protected bool m_isTeamSet = false;
    /// <summary>
    /// Public, so the inspector or a subclass can set it. OpenScene keeps this value only when the
    /// selected area and stage are both 1.
    /// </summary>
    public int m_area;
    public int m_stage;


    /// <summary>
    /// Filled in the order of the Dialogue nodes in the Char XML. Bubble entries pick from this
    /// list with npcChack % 10, so that order decides who speaks.
    /// </summary>
    protected List<CharacterAnimation> m_allyCharacters = new List<CharacterAnimation>();
    protected List<CharacterAnimation> m_enemyCharacters = new List<CharacterAnimation>();
    /// <summary>
    /// Every bubble made by the Show*Text methods is appended here. Nothing in this class removes
    /// an entry.
    /// </summary>
    protected List<GameObject> m_charactersBubbleText = new List<GameObject>();
    protected IDictionary<string, CharacterAnimation> m_materialCharacter = new Dictionary<string, CharacterAnimation>();
    /// <summary>
    /// Receives the "girlShadow" entry from LoadCharacter.
    /// </summary>
    protected IDictionary<string, GameObject> m_materialObject = new Dictionary<string, GameObject>();

    public UIButton m_skipBtn;
    public GameObject m_talkObject;
    public GameObject m_illustTalkObject;
    /// <summary>
    /// Holds the latest marker made by ShowTalkText. Each OnClickTalk destroys it first, so at most
    /// one marker stays on screen.
    /// </summary>
    public GameObject m_illustTalkBubbleObject;

    public GameObject m_textureHero;
    /// <summary>
    /// The current hero illustration under m_textureHero. Its name is set to the illustration key,
    /// so the next entry that names the same key reuses it instead of loading it again.
    /// </summary>
    private GameObject m_textureHeroObject;
    public GameObject m_textureEnemy;
    private GameObject m_textureEnemyObject;

    public UILabel m_textName;
    public UILabel m_textTalk;

    public UISprite m_fadeBack;

    /// <summary>
    /// One entry per Dialogue node of the Talk XML. Tags missing from a node leave the defaults:
    /// talkType stays 0 (BUBBLE_TALK), npcChack stays 0 (SET_ILLUST_HERO), the strings stay null
    /// and the numbers stay zero.
    /// </summary>
    public struct TalkData
    {
        public TALKTYPE talkType;
        public NPCCHACK npcChack;
        public string npcIllust;
        public string npcName;
        public string npcTalk;
        public float waitTime;
        public string nextScene;
        public float bubbleX;
        public float bubbleY;
        public int bubbleType;
    }
    /// <summary>
    /// Index of the next entry to play. OnClickTalk moves it forward, and each parse sets it back
    /// to 0.
    /// </summary>
    public int m_seq = 0;

    /// <summary>
    /// Each parse allocates a new array, so the one made by the last parse, ParseXmlTalk, is the
    /// one OnClickTalk reads.
    /// </summary>
    private TalkData[] m_cutSceneTalkList;

    /// <summary>
    /// Read from the cutsceneTalk tag as a plain integer: 0 to 3 in the order declared.
    /// </summary>
    public enum TALKTYPE
    {
        BUBBLE_TALK,        //캐릭터 말풍선 타입
        ILLUST_TALK,        //일러스트 타입
        NEXT_SCENE,         //다음 씬으로 넘어가기
        ILLUST_DIALOGUE_TALK, //일러스트용 대사.
    }

    /// <summary>
    /// The tens digit picks the side and the ones digit picks the list index. For example,
    /// SET_HERO04 = 13 gives 13 % 10 = 3, which is m_allyCharacters[3]. SET_ENEMY03 = 22 gives
    /// m_enemyCharacters[2].
    /// </summary>
    public enum NPCCHACK
    {
        SET_ILLUST_HERO = 0,            //주인공 일러스트
        SET_ILLUST_ENEMY = 1,           //적 일러스트

        SET_HERO01 = 10,     
        SET_HERO02 = 11,     
        SET_HERO03 = 12,     
        SET_HERO04 = 13,   
        SET_HERO05 = 14,
        SET_HERO06 = 15,
        SET_HERO07 = 16,     
        SET_HERO08 = 17,   

        SET_ENEMY01 = 20,
        SET_ENEMY02 = 21,
        SET_ENEMY03 = 22,
        SET_ENEMY04 = 23,
        SET_ENEMY05 = 24,
        SET_ENEMY06 = 25,
        SET_ENEMY07 = 26,
        SET_ENEMY08 = 27, 
    }


    /// <summary>
    /// Stops every coroutine on this behaviour, including pending SetTalkWaitTime chains and
    /// WaitDestroy timers, so that no later entry plays. It then fades out and loads the lobby.
    /// </summary>
    public virtual void OnClickSkip()
    {
        if (!m_isSkip)
        {
            StopAllCoroutines();
            SoundManager.StopSFX();
            m_isSkip = true;
            StartCoroutine("SkipCutScene");
        }
    }

    /// <summary>
    /// Accessor for subclasses. An index at or past the list count throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public CharacterAnimation Ally(int ally)
    {
        return m_allyCharacters[ally];
    }

    public CharacterAnimation Enemy(int enemy)
    {
        return m_enemyCharacters[enemy];
    }

    /// <summary>
    /// Runs before OpenScene can be called. It clears the talk list and gives the subclass a chance
    /// to create its prefabs.
    /// </summary>
    public void Awake()
    {
        m_cutSceneTalkList = null;
        CreateBuiltInPrefabs();
    }

    /// <summary>
    /// The order matters. Characters must exist before the talk list is read, because bubble
    /// entries index into the character lists. The final OnClickTalk plays entry 0 right away.
    /// </summary>
    public void OpenScene()
    {
        App.Instance.m_isBlockedEscapeKey = true;
        App.Instance.SCENE = SCENE_STATE.CutScene;
        m_illustTalkObject.SetActive(false);

        string xmlPath = "CutSceneSetXML/";
        // Area 1 stage 1 is treated as no selection, and the m_area and m_stage already on the
        // component are used.
        if (App.Instance.m_selected_area != 1 || App.Instance.m_selected_stage != 1)
        {
            m_area = App.Instance.m_selected_area;
            m_stage = App.Instance.m_selected_stage;
        }
        
        // For example, area 2 and stage 3 give "CutScene23Char" and "CutScene23Talk", both loaded
        // from "CutSceneSetXML/".
        string xmlChar = "CutScene" + m_area.ToString() + m_stage.ToString() + "Char";
        ParseXmlChar(xmlChar, xmlPath);

        string xmlTalk = "CutScene" + m_area.ToString() + m_stage.ToString() + "Talk";
        ParseXmlTalk(xmlTalk, xmlPath);

        OnClickTalk();
    }

    /// <summary>
    /// Can be started by name from a NEXT_SCENE entry. It covers the screen with opaque white at
    /// once, waits one fixed step, stops the other coroutines and loads the lobby.
    /// </summary>
    IEnumerator LobbyMove()
    {
        m_fadeBack.gameObject.SetActive(true);
        m_fadeBack.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        yield return new WaitForFixedUpdate();
        StopAllCoroutines();
        App.Instance.LoadLevel(SCENE_STATE.Lobby);
    }

    /// <summary>
    /// Can be started by name from a NEXT_SCENE entry. It holds for 2 s, runs the full SetFadeIn to
    /// opaque white, and then loads the lobby.
    /// </summary>
    IEnumerator EndScene()
    {
        yield return new WaitForSeconds(2.0f);
        yield return StartCoroutine("SetFadeIn");
    	StopAllCoroutines();
        App.Instance.LoadLevel(SCENE_STATE.Lobby);
    }

    
    /// <summary>
    /// Each Dialogue node adds at most one ally and one enemy, and a promotion ID takes precedence
    /// over the string form. Text that is not a number makes Convert.ToInt32 throw FormatException.
    /// An allyString or enemyString without its PropColor tag gives a null node and throws.
    /// </summary>
    public void ParseXmlChar(string fileName, string xmlPath)
    {
        XmlDocument xmlDoc = Util.LoadXml(fileName, xmlPath);
        // A null document makes this return without loading anything. A document with no Dialogue
        // nodes logs an error and leaves the lists empty.
        if (xmlDoc != null)
        {
            XmlNodeList dialogueNodes = xmlDoc.SelectNodes("/Dialogues/Dialogue");
            int count = dialogueNodes.Count;
            if (count == 0)
            {
                Debug.LogError("데이터가 없습니다 : fileName : " + fileName + ", xmlPath : " + xmlPath);
                return;
            }

            m_seq = 0;
            m_cutSceneTalkList = new TalkData[count];
            for (int i = 0; i < count; ++i)
            {
                XmlNode node = dialogueNodes[i];
                if (node == null)
                    continue;
                if (node["myTeamSet"] != null)
                {
                    m_isTeamSet = node["myTeamSet"].InnerText == "true" ? true : false;
                }

                if (node["allyPromotion"] != null)
                {
                    int promotionID = Convert.ToInt32(node["allyPromotion"].InnerText);
                    m_allyCharacters.Add(LoadCharacter(promotionID));
                } 
                else if(node["allyString"] != null)
                {
                    string loadCharacter = node["allyString"].InnerText;
                    int propColor = Convert.ToInt32(node["allyPropColor"].InnerText);
                    m_allyCharacters.Add(LoadCharacter(loadCharacter, propColor));

                }

                // The animation is applied to the last ally in the list. If this node added no
                // ally, that is an ally from an earlier node. An empty list throws.
                if (node["allyPromotionAin"] != null)
                {
                    string allyPromotionAin = node["allyPromotionAin"].InnerText;
                    //캐릭터 애니메이션 재생
                    m_allyCharacters[m_allyCharacters.Count - 1].SetSpeed(allyPromotionAin, 1.0f);
                    m_allyCharacters[m_allyCharacters.Count - 1].Play(allyPromotionAin, true);
                }

                if (node["enemyPromotions"] != null)
                {
                    int promotionID = Convert.ToInt32(node["enemyPromotions"].InnerText);
                    m_enemyCharacters.Add(LoadCharacter(promotionID));
                }
                else if (node["enemyString"] != null)
                {
                    string loadCharacter = node["enemyString"].InnerText;
                    int propColor = Convert.ToInt32(node["enemyPropColor"].InnerText);
                    m_enemyCharacters.Add(LoadCharacter(loadCharacter, propColor));
                }

                if (node["enemyPromotionsAni"] != null)
                {
                    string enemyPromotionAni = node["enemyPromotionsAni"].InnerText;
                    //캐릭터 애니메이션 재생
                    m_enemyCharacters[i].SetSpeed(enemyPromotionAni, 1.0f);
                    m_enemyCharacters[i].Play(enemyPromotionAni, true);
                }
            }
        }
    }

    /// <summary>
    /// Empty hook called from Awake. Subclasses override it to build objects before the scene
    /// opens.
    /// </summary>
    public virtual void CreateBuiltInPrefabs()
    {
    }

    /// <summary>
    /// Fills entry i from Dialogue node i. The illustration, name, talk and nextScene texts are
    /// passed through LocalizationManager when they are parsed, not when they are played.
    /// </summary>
    public void ParseXmlTalk(string fileName, string xmlPath)
    {

        XmlDocument xmlDoc = Util.LoadXml(fileName, xmlPath);
        if (xmlDoc != null)
        {
            XmlNodeList dialogueNodes = xmlDoc.SelectNodes("/Dialogues/Dialogue");
            int count = dialogueNodes.Count;
            if (count == 0)
            {
                Debug.LogError("데이터가 없습니다 : fileName : " + fileName + ", xmlPath : " + xmlPath);
                return;
            }

            m_seq = 0;
            m_cutSceneTalkList = new TalkData[count];
            for (int i = 0; i < count; ++i)
            {
                XmlNode node = dialogueNodes[i];
                if (node == null)
                    continue;

                //말풍선 또는 대화창 on/off
                if (node["cutsceneTalk"] != null)
                {
                    // The cast does not check the range. A value outside 0 to 3 matches no case in
                    // OnClickTalk, so that entry does nothing and schedules no next entry.
                    m_cutSceneTalkList[i].talkType = (TALKTYPE)Convert.ToInt32(node["cutsceneTalk"].InnerText);

                }

                //연출 대사를 누가하는가
                if (node["illust_npcChack"] != null)
                {
                    m_cutSceneTalkList[i].npcChack = (NPCCHACK)Convert.ToInt32(node["illust_npcChack"].InnerText);
                }

                //일러스트
                if (node["illust_npc"] != null)
                {
                    m_cutSceneTalkList[i].npcIllust = LocalizationManager.Instance.GetString(node["illust_npc"].InnerText);
                }

                //캐릭터 이름
                if (node["illust_npcName"] != null)
                {
                    m_cutSceneTalkList[i].npcName = LocalizationManager.Instance.GetString(node["illust_npcName"].InnerText);
                }

                //캐릭터 대사
                if (node["illust_npcTalk"] != null)
                {
                    m_cutSceneTalkList[i].npcTalk = LocalizationManager.Instance.GetString(node["illust_npcTalk"].InnerText);
                }

                //대사 입력 대기시간
                if (node["illust_waitTime"] != null)
                {
                    m_cutSceneTalkList[i].waitTime = (float)Convert.ToDouble(node["illust_waitTime"].InnerText);
                }

                //다른 Scene 로딩
                if (node["cutscene_nextScene"] != null)
                {
                    // Used in two ways: as a coroutine name by NEXT_SCENE entries and as the
                    // dialogue identifier by ILLUST_DIALOGUE_TALK entries.
                    m_cutSceneTalkList[i].nextScene = LocalizationManager.Instance.GetString(node["cutscene_nextScene"].InnerText);
                }

                // bubble_X and bubble_Y are offsets that OnClickTalk adds to the bubble's default
                // local position after it is placed.
                if (node["bubble_X"] != null)
                {
                    m_cutSceneTalkList[i].bubbleX = (float)Convert.ToDouble(node["bubble_X"].InnerText);
                }

                if (node["bubble_Y"] != null)
                {
                    m_cutSceneTalkList[i].bubbleY = (float)Convert.ToDouble(node["bubble_Y"].InnerText);
                }

                if (node["bubble_Type"] != null)
                {
                    // Compared with BUBBLE_TYPE values cast to int.
                    m_cutSceneTalkList[i].bubbleType = Convert.ToInt32(node["bubble_Type"].InnerText);
                }
            }
        }
    }

    /// <summary>
    /// Timer link of the bubble chain. It waits out an entry's display time and then plays the next
    /// entry.
    /// </summary>
    IEnumerator SetTalkWaitTime(float time)
    {
        yield return new WaitForSeconds(time);
        OnClickTalk();
    }

    /// <summary>
    /// m_isSkip was set to true by OnClickSkip. SetFadeIn sets it back to false when its fade ends,
    /// and it is cleared again here after the load is requested.
    /// </summary>
    IEnumerator SkipCutScene()
    {
        yield return StartCoroutine("SetFadeIn");
        App.Instance.LoadLevel(SCENE_STATE.Lobby);
        m_isSkip = false;
    }

    /// <summary>
    /// Reads entry m_seq and moves the counter forward. There is no bounds check, so reading past
    /// the last entry throws IndexOutOfRangeException. A sequence therefore has to end with an
    /// entry that leaves the scene or stops calling back.
    /// </summary>
    public virtual void OnClickTalk()
    {
        if (m_illustTalkBubbleObject != null)
        {
            Destroy(m_illustTalkBubbleObject);
        }
        CharacterAnimation unit;
        int charIndex;
        // Post-increment, so m_seq already points at the next entry when a timer or the dialogue
        // callback calls back here.
        int seq = m_seq++;

        switch (m_cutSceneTalkList[seq].talkType)
        {
            case TALKTYPE.BUBBLE_TALK:
                if (m_talkObject != null)
                {
                    m_talkObject.SetActive(false);
                }
                m_illustTalkObject.SetActive(false);

                // Ones digit of npcChack. For example, 14 gives index 4.
                charIndex = (int)m_cutSceneTalkList[seq].npcChack % 10;
                unit = null;

                // Bubbles accept only 10 to 15 (SET_HERO01 to 06) and 20 to 25 (SET_ENEMY01 to
                // 06), and the index must be below the list count. Values 16, 17, 26, 27 and the
                // illustration values give no speaker.
                if (m_allyCharacters.Count > charIndex && (int)m_cutSceneTalkList[seq].npcChack >= (int)NPCCHACK.SET_HERO01 
                                                       && (int)m_cutSceneTalkList[seq].npcChack <= (int)NPCCHACK.SET_HERO06)
                {
                    unit = m_allyCharacters[charIndex];
                }
                else if (m_enemyCharacters.Count > charIndex && (int)m_cutSceneTalkList[seq].npcChack >= (int)NPCCHACK.SET_ENEMY01 
                                                             && (int)m_cutSceneTalkList[seq].npcChack <= (int)NPCCHACK.SET_ENEMY06)
                {
                    unit = m_enemyCharacters[charIndex];
                }


                // Returning here starts no SetTalkWaitTime, so the sequence stops until something
                // else calls OnClickTalk.
                if (unit == null)
                {
                    return;
                }
                
                Transform bubbleLocation = null;
                // The LEFT and CENTERLEFT types pass dirLeft = true, which places the bubble at x
                // = -0.4 on the speaker. The RIGHT types use x = +0.4. The BIGCENTER types ignore
                // the speaker's position.
                switch (m_cutSceneTalkList[seq].bubbleType)
                {
                    case (int)BUBBLE_TYPE.LEFT:
                        bubbleLocation = ShowBubbleText(unit, LocalizationManager.Instance.GetString(m_cutSceneTalkList[seq].npcTalk), true, m_cutSceneTalkList[seq].waitTime);
                        break;
                    case (int)BUBBLE_TYPE.RIGHT:
                        bubbleLocation = ShowBubbleText(unit, LocalizationManager.Instance.GetString(m_cutSceneTalkList[seq].npcTalk), false, m_cutSceneTalkList[seq].waitTime);
                        break;

                    case (int)BUBBLE_TYPE.CENTERLEFT:
                        bubbleLocation = ShowCenterBubbleText(unit, LocalizationManager.Instance.GetString(m_cutSceneTalkList[seq].npcTalk), true, m_cutSceneTalkList[seq].waitTime);
                        break;
                    case (int)BUBBLE_TYPE.CENTERRIGHT:
                        bubbleLocation = ShowCenterBubbleText(unit, LocalizationManager.Instance.GetString(m_cutSceneTalkList[seq].npcTalk), false, m_cutSceneTalkList[seq].waitTime);
                        break;

                    case (int)BUBBLE_TYPE.BIGCENTERRIGHT:
                        bubbleLocation = ShowBigCenterBubbleText(unit, LocalizationManager.Instance.GetString(m_cutSceneTalkList[seq].npcTalk), false, m_cutSceneTalkList[seq].waitTime);
                        break;

                    case (int)BUBBLE_TYPE.BIGCENTERRIGHT2:
                        bubbleLocation = ShowBigCenterBubbleText2(unit, LocalizationManager.Instance.GetString(m_cutSceneTalkList[seq].npcTalk), false, m_cutSceneTalkList[seq].waitTime);
                        break;
                }
                // Example: a RIGHT bubble at (0.4, 2.5, -10) with bubbleX 0.2 and bubbleY -0.5
                // ends at (0.6, 2.0, -10).
                bubbleLocation.localPosition = new Vector3(bubbleLocation.localPosition.x + m_cutSceneTalkList[seq].bubbleX, bubbleLocation.localPosition.y + m_cutSceneTalkList[seq].bubbleY, bubbleLocation.localPosition.z);

                // The extra 0.1 s makes the next entry start after this bubble's WaitDestroy,
                // which uses the same waitTime, has removed it. With a waitTime of 0, the bubble
                // gets no timer and stays, and the next entry follows after 0.1 s.
                StartCoroutine("SetTalkWaitTime", m_cutSceneTalkList[seq].waitTime + 0.1f);
                break;

            // Shows the illustrated panel with name and text and switches between the hero and
            // enemy illustration frames. It schedules no timer, so the next entry plays only when
            // OnClickTalk is called again.
            case TALKTYPE.ILLUST_TALK:
                if (m_talkObject != null)
                {
                    m_talkObject.SetActive(false);
                }

                m_illustTalkObject.SetActive(true);
                m_textName.text = LocalizationManager.Instance.GetString(m_cutSceneTalkList[seq].npcName);
                m_textTalk.text = LocalizationManager.Instance.GetString(m_cutSceneTalkList[seq].npcTalk);

                // SET_ILLUST_HERO and SET_ILLUST_ENEMY leave both frames as they are.
                switch (m_cutSceneTalkList[seq].npcChack)
                {
                    case NPCCHACK.SET_ILLUST_HERO:
                        break;
                    case NPCCHACK.SET_ILLUST_ENEMY:
                        break;

                    case NPCCHACK.SET_HERO01:
                    case NPCCHACK.SET_HERO02:
                    case NPCCHACK.SET_HERO03:
                    case NPCCHACK.SET_HERO04:
                    case NPCCHACK.SET_HERO05:
                    case NPCCHACK.SET_HERO06:
                    case NPCCHACK.SET_HERO07:
                    case NPCCHACK.SET_HERO08:
                        m_textureHero.SetActive(true);
                        m_textureEnemy.SetActive(false);
                        // The illustration is loaded only when none exists or the key differs from
                        // the name stored on the current one.
                        if (m_textureHeroObject == null || m_textureHeroObject.name != m_cutSceneTalkList[seq].npcIllust)
                        {


                            Destroy(m_textureHeroObject);
                            //일러스트 로드
                            m_textureHeroObject = Util.LoadHeroIllust(m_cutSceneTalkList[seq].npcIllust, "ui/prefabs/DialogueCharacter/");
                            m_textureHeroObject.name = m_cutSceneTalkList[seq].npcIllust;
                            if (m_textureHeroObject != null)
                            {
                                // Puts the loaded illustration under the hero frame so that it
                                // shows and hides with that frame.
                                Util.AttachToParent(m_textureHeroObject.transform, m_textureHero.transform);
                            }
                        }
                        break;

                    case NPCCHACK.SET_ENEMY01:
                    case NPCCHACK.SET_ENEMY02:
                    case NPCCHACK.SET_ENEMY03:
                    case NPCCHACK.SET_ENEMY04:
                    case NPCCHACK.SET_ENEMY05:
                    case NPCCHACK.SET_ENEMY06:
                    case NPCCHACK.SET_ENEMY07:
                    case NPCCHACK.SET_ENEMY08:
                        m_textureHero.SetActive(false);
                        m_textureEnemy.SetActive(true);
                        if (m_textureEnemyObject == null || m_textureEnemyObject.name != m_cutSceneTalkList[seq].npcIllust)
                        {
                            Destroy(m_textureEnemyObject);
                            //일러스트 로드
                            m_textureEnemyObject = Util.LoadHeroIllust(m_cutSceneTalkList[seq].npcIllust, "ui/prefabs/DialogueCharacter/");
                            m_textureEnemyObject.name = m_cutSceneTalkList[seq].npcIllust;
                            if (m_textureEnemyObject != null)
                            {
                                Util.AttachToParent(m_textureEnemyObject.transform, m_textureEnemy.transform);
                            }
                        }
                        break;

                }

                // The same speaker lookup as for bubbles. It is used here only to place the marker
                // over the speaking character.
                charIndex = (int)m_cutSceneTalkList[seq].npcChack % 10;
                unit = null;

                if (m_allyCharacters.Count > charIndex && (int)m_cutSceneTalkList[seq].npcChack >= (int)NPCCHACK.SET_HERO01
                                                       && (int)m_cutSceneTalkList[seq].npcChack <= (int)NPCCHACK.SET_HERO06)
                {
                    unit = m_allyCharacters[charIndex];
                }
                else if (m_enemyCharacters.Count > charIndex && (int)m_cutSceneTalkList[seq].npcChack >= (int)NPCCHACK.SET_ENEMY01
                                                             && (int)m_cutSceneTalkList[seq].npcChack <= (int)NPCCHACK.SET_ENEMY06)
                {
                    unit = m_enemyCharacters[charIndex];
                }

               
                if (unit == null)
                {
                    return;
                }

                //일러스트일 경우 캐릭터위치 표시
                Transform talkLocation = null;

                // Stored in m_illustTalkBubbleObject, so the next OnClickTalk destroys it.
                talkLocation = ShowTalkText(unit, LocalizationManager.Instance.GetString(m_cutSceneTalkList[seq].npcTalk), false, m_cutSceneTalkList[seq].waitTime);
                // A fixed spot just below the character's origin. It replaces any position the
                // prefab brings with it.
                talkLocation.localPosition = new Vector3(0, -0.82f, 0);
                break;
            case TALKTYPE.NEXT_SCENE:
                if (m_talkObject != null)
                {
                    m_talkObject.SetActive(false);
                }

                m_illustTalkObject.SetActive(false);

                // StartCoroutine with a string runs a coroutine method of this behaviour by that
                // name. After the localization lookup, the string must equal a method name such as
                // "EndScene" or "LobbyMove".
                StartCoroutine(m_cutSceneTalkList[seq].nextScene);
                break;

            case TALKTYPE.ILLUST_DIALOGUE_TALK:
                // Hands the sequence to the dialogue page. The page receives OnClickTalk as its
                // completion callback and calls back to continue with the next entry.
                m_talkObject.SetActive(true);
                PageDialogue dialogue = m_talkObject.GetComponent<PageDialogue>();
                if (dialogue != null)
                {
                    dialogue.StartNormalDialogMode(m_cutSceneTalkList[seq].nextScene, null, OnClickTalk, true);
                }
                break;
        }
    }   

    /// <summary>
    /// Adds a shadow child 0.5 units behind the character on local z. If loading fails, only a log
    /// line records the promotion ID.
    /// </summary>
    protected CharacterAnimation LoadCharacter(int promotionID)
    {
        CharacterAnimation character = Util.LoadCharacterAnimation(promotionID);
        if(character == null)
            Debug.Log("CharacterAnimation error : " + promotionID);

        GameObject m_shadow = Util.InstPrefab("UnitShadow", "Prefabs/IngameCustom/");
        m_shadow.transform.parent = character.transform;
        m_shadow.transform.localPosition = new Vector3(0, 0, 0.5f);
        return character;
    }

    /// <summary>
    /// A name that contains "girl" registers its shadow under the key "girlShadow". Dictionary.Add
    /// throws ArgumentException if a second such character is loaded in the same scene.
    /// </summary>
    protected CharacterAnimation LoadCharacter(string loadCharacter, int propColor)
    {
        CharacterAnimation character = Util.LoadCharacterAnimation(loadCharacter, propColor);
        
        GameObject m_Girlshadow2 = Util.InstPrefab("UnitShadow", "Prefabs/IngameCustom/");
        m_Girlshadow2.transform.parent = character.transform;
        m_Girlshadow2.transform.localPosition = new Vector3(0, 0, 0.5f);
        if (loadCharacter.Contains("girl"))
        {
            m_materialObject.Add("girlShadow", m_Girlshadow2);
        }
        return character;
    }

    /// <summary>
    /// 유닛이 위치만큼 해당시간 동안 걸어온다
    /// </summary>
    protected void MoveBy(CharacterAnimation unit, Vector3 amount, float time, iTween.EaseType ease = iTween.EaseType.linear)
    {
        Hashtable hash = new Hashtable();
        hash.Add("amount", amount);
        hash.Add("easetype", ease);
        hash.Add("time", time);
        hash.Add("oncomplete", "OnCompleteMoveToStand");
        hash.Add("oncompleteparams", unit);
        hash.Add("oncompletetarget", gameObject);
        iTween.MoveBy(unit.gameObject, hash);
    }

    /// <summary>
    /// 유닛이 정해진 위치로 정해진 속도로 걸어간다.
    /// </summary>
    protected void MoveTo(CharacterAnimation unit, Vector3 pos, float speed, iTween.EaseType ease = iTween.EaseType.linear)
    {
        Hashtable hash = new Hashtable();
        hash.Add("position", pos);
        hash.Add("easetype", ease);
        hash.Add("speed", speed);
        hash.Add("oncomplete", "OnCompleteMoveToStand");
        hash.Add("oncompleteparams", unit);
        hash.Add("oncompletetarget", gameObject);
        iTween.MoveTo(unit.gameObject, hash);
    }

    /// <summary>
    /// 오브젝트가 정해진 위치로 정해진 속도로 이동한다.
    /// </summary>
    protected void ObjectMoveTo(GameObject unit, Vector3 pos, float speed, iTween.EaseType ease = iTween.EaseType.linear)
    {
        Hashtable hash = new Hashtable();
        hash.Add("position", pos);
        hash.Add("easetype", ease);
        hash.Add("speed", speed);
        hash.Add("oncompleteparams", unit);
        hash.Add("oncompletetarget", gameObject);
        iTween.MoveTo(unit.gameObject, hash);
    }

    /// <summary>
    /// 유닛이 정해진 위치로 정해진 속도로 걸어간다.
    /// </summary>
    protected void MoveToNoneComplete(CharacterAnimation unit, Vector3 pos, float speed, iTween.EaseType ease = iTween.EaseType.linear)
    {
        Hashtable hash = new Hashtable();
        hash.Add("position", pos);
        hash.Add("easetype", ease);
        hash.Add("speed", speed);
        hash.Add("oncompleteparams", unit);
        hash.Add("oncompletetarget", gameObject);
        iTween.MoveTo(unit.gameObject, hash);
    }

    /// <summary>
    /// 유닛의 이동을 멈춘다.
    /// </summary>
    protected void Stop(CharacterAnimation unit)
    {
        iTween.Stop(unit.gameObject);
    }

    /// <summary>
    /// iTween calls this by its string name, so renaming it breaks every MoveBy and MoveTo call.
    /// </summary>
    void OnCompleteMoveToStand(CharacterAnimation unit)
    {
        unit.Play("stand", false);
    }

    /// <summary>
    /// The speech and destroy_time are not used here. The marker lives until the next OnClickTalk
    /// destroys it.
    /// </summary>
    public Transform ShowTalkText(CharacterAnimation unit, string speech, bool dirLeft, float destroy_time = 0.0f)
    {
        string textbubblename = dirLeft ? "fx_cinema_talk" : "fx_cinema_talk";
        m_illustTalkBubbleObject = Util.InstPrefab(textbubblename, "Prefabs/Effects/Cinema/");
        m_charactersBubbleText.Add(m_illustTalkBubbleObject);
        m_illustTalkBubbleObject.transform.gameObject.SetActive(true);
        m_illustTalkBubbleObject.transform.parent = unit.transform;

        return m_illustTalkBubbleObject.transform;
    }

    /// <summary>
    /// 생성한 말풍선의 Transform을 리턴함.
    /// </summary>
    public Transform ShowBubbleText(CharacterAnimation unit, string speech, bool dirLeft, float destroy_time = 0.0f)
    {
        // dirLeft picks both the prefab and the side: x = -0.4 for left and +0.4 for right, 2.5
        // up, and z = -10 toward the camera.
        string textbubblename = dirLeft ? "TalkTextBubble" : "TalkTextBubble_Enermy";
        GameObject SpeechTextBubble = Util.InstPrefab(textbubblename, "ui/prefabs/ingame/");
        m_charactersBubbleText.Add(SpeechTextBubble);
        SpeechTextBubble.transform.gameObject.SetActive(true);
        SpeechTextBubble.transform.parent = unit.transform;
        SpeechTextBubble.transform.localPosition = dirLeft ? new Vector3(-0.4f, 2.5f, -10f) : new Vector3(0.4f, 2.5f, -10f);
        SpeechTextBubble.GetComponentInChildren<UILabel>().text = speech;
        // Shrinks the UI prefab to 1 percent, so a scale of 1 becomes 0.01 in the unit's space.
        SpeechTextBubble.transform.localScale = SpeechTextBubble.transform.localScale * 0.01f;

        // A destroy_time of 0 or less starts no timer, and the bubble stays until something else
        // removes it.
        if (destroy_time > 0.0f)
        {
            StartCoroutine(WaitDestroy(SpeechTextBubble, destroy_time));
        }

        return SpeechTextBubble.transform;
    }

    public Transform ShowCenterBubbleText(CharacterAnimation unit, string speech, bool dirLeft, float destroy_time = 0.0f)
    {
        string textbubblename = dirLeft ? "SkillTextBubble" : "SkillTextBubble_Enemy";
        GameObject SpeechTextBubble = Util.InstPrefab(textbubblename, "ui/prefabs/ingame/");
        m_charactersBubbleText.Add(SpeechTextBubble);
        SpeechTextBubble.transform.gameObject.SetActive(true);
        SpeechTextBubble.transform.parent = unit.transform;
        SpeechTextBubble.transform.localPosition = dirLeft ? new Vector3(-0.4f, 2.5f, -10f) : new Vector3(0.4f, 2.5f, -10f);
        SpeechTextBubble.GetComponentInChildren<UILabel>().text = speech;
        SpeechTextBubble.transform.localScale = SpeechTextBubble.transform.localScale * 0.01f;

        if (destroy_time > 0.0f)
        {
            StartCoroutine(WaitDestroy(SpeechTextBubble, destroy_time));
        }
        return SpeechTextBubble.transform;
    }

    /// <summary>
    /// Not parented to the unit. It is placed at a fixed world position, centred at (0, 2, -10).
    /// The unit and dirLeft only satisfy the shared signature.
    /// </summary>
    public Transform ShowBigCenterBubbleText(CharacterAnimation unit, string speech, bool dirLeft, float destroy_time = 0.0f)
    {
        string textbubblename = "CenterTextBubble_Enemy";
        GameObject SpeechTextBubble = Util.InstPrefab(textbubblename, "ui/prefabs/ingame/");
        m_charactersBubbleText.Add(SpeechTextBubble);
        SpeechTextBubble.transform.gameObject.SetActive(true);
        SpeechTextBubble.transform.position = new Vector3(0, 2.0f, -10f);
        SpeechTextBubble.GetComponentInChildren<UILabel>().text = speech;
        SpeechTextBubble.transform.localScale = SpeechTextBubble.transform.localScale * 0.01f;

        if (destroy_time > 0.0f)
        {
            StartCoroutine(WaitDestroy(SpeechTextBubble, destroy_time));
        }
        return SpeechTextBubble.transform;
    }

    /// <summary>
    /// The same fixed placement as ShowBigCenterBubbleText, but at z = -21.
    /// </summary>
    public Transform ShowBigCenterBubbleText2(CharacterAnimation unit, string speech, bool dirLeft, float destroy_time = 0.0f)
    {
        string textbubblename = "TalkTextBubble_Goddess";
        GameObject SpeechTextBubble = Util.InstPrefab(textbubblename, "ui/prefabs/ingame/");
        m_charactersBubbleText.Add(SpeechTextBubble);
        SpeechTextBubble.transform.gameObject.SetActive(true);
        SpeechTextBubble.transform.position = new Vector3(0, 2.0f, -21f);
        SpeechTextBubble.GetComponentInChildren<UILabel>().text = speech;
        SpeechTextBubble.transform.localScale = SpeechTextBubble.transform.localScale * 0.01f;

        if (destroy_time > 0.0f)
        {
            StartCoroutine(WaitDestroy(SpeechTextBubble, destroy_time));
        }
        return SpeechTextBubble.transform;
    }

    /// <summary>
    /// Counts down once per fixed step. Inside WaitForFixedUpdate, Time.deltaTime returns the fixed
    /// timestep, so 2.0 s at 0.02 per step takes about 100 steps. The null check covers a bubble
    /// that was already destroyed.
    /// </summary>
    IEnumerator WaitDestroy(GameObject prefabObject, float time)
    {
        while (time > 0.0f)
        {
            yield return new WaitForFixedUpdate();
            time -= Time.deltaTime;
        }

        if (prefabObject != null)
        {
            GameObject.Destroy(prefabObject);
        }
    }

   
    /// <summary>
    /// Shows a transparent white overlay, holds for 0.5 s, and then ramps it to opaque.
    /// </summary>
    IEnumerator SetFadeIn()
    {
        m_fadeBack.gameObject.SetActive(true);
        m_fadeBack.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
		yield return new WaitForSeconds(0.5f);

    	m_isSkip = true;
    	yield return StartCoroutine("FadeInBack");
        m_isSkip = false;
	}

    /// <summary>
    /// Adds the frame time to alpha every frame, so the fade takes about 1 s. It stops on the first
    /// frame where alpha is already at least 1.
    /// </summary>
    IEnumerator FadeInBack()
    {
        float alpha = 0.0f;
        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (alpha < 1)
            {
                alpha += Time.deltaTime;
                m_fadeBack.color = new Color(1.0f, 1.0f, 1.0f, alpha);
            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// The reverse of SetFadeIn. It starts opaque, holds for 0.5 s, ramps down and then hides the
    /// overlay so the scene shows again.
    /// </summary>
    IEnumerator SetFadeOut()
    {
        m_fadeBack.gameObject.SetActive(true);
        m_fadeBack.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        yield return new WaitForSeconds(0.5f);

        m_isSkip = true;
        yield return StartCoroutine("FadeOutBack");
        m_isSkip = false;
        m_fadeBack.gameObject.SetActive(false);
    }

    /// <summary>
    /// Scaling by 8.5 makes the fade take about 1 / 8.5 ≈ 0.12 s. The loop ends once alpha has
    /// dropped below 0.
    /// </summary>
    IEnumerator FadeOutBack()
    {
        float alpha = 1.0f;
        while (true)
        {
            yield return new WaitForEndOfFrame();
            if (alpha >= 0)
            {
                alpha -= Time.deltaTime *8.5f;

                m_fadeBack.color = new Color(1.0f, 1.0f, 1.0f, alpha);
            }
            else
            {
                break;
            }
        }
    }

}
