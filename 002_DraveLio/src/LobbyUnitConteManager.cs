/*
 * Shows one hero character in a lobby zone and keeps it idling with random animations and short
 * walks while the lobby is visible. CreateHeroAni loads the character for a promotion ID,
 * replacing any previous one, and starts CheckLobbyShowed. That coroutine polls once a second and
 * starts or stops the ProgressAI loop as the lobby object turns active or inactive. ProgressAI
 * waits a random delay, picks a clip, plays it and attaches an iTween move whose completion calls
 * OnFinish, which returns the character to stand. m_prevAniType is shared by all these coroutines
 * and by SetActiveHero.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

public class LobbyUnitConteManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance is null before Awake and after
    /// destruction.
    /// </summary>
    static LobbyUnitConteManager m_this = null;
    public static LobbyUnitConteManager Instance { get { return m_this; } }

    /// <summary>
    /// Starts at 0, so a first call with promotion ID 0 loads nothing.
    /// </summary>
    private int m_prevHeroPromotionID = 0;
    private CharacterAnimation m_soullistCharacterAnimation = null;
    /// <summary>
    /// Lets CheckLobbyShowed start ProgressAI only once per lobby showing, and stop it only if it
    /// was started.
    /// </summary>
    private bool m_isPlayedProgressAI = false;

    public GameObject m_soullistZone = null;
    public float m_delaySecondsMin = 0f;
    public float m_delaySecondsMax = 0f;
    /// <summary>
    /// Bounds for the run target's x, measured from the zone origin rather than from the
    /// character's current position, because next_pos starts at zero.
    /// </summary>
    public float m_moveXPosMin = 0f;
    public float m_moveXPosMax = 0f;
    public float m_moveSpeed = 0f;
    /// <summary>
    /// If the list is empty, or the character has none of its clips, every ProgressAI cycle skips
    /// without playing anything.
    /// </summary>
    public TYPE_ANI_ACTION[] m_playedAniList = null;

    /// <summary>
    /// The last picked clip, which the next pick avoids unless the list has one entry; setting it
    /// to stand also ends any CheckPlayingAnimation wait.
    /// </summary>
    private TYPE_ANI_ACTION m_prevAniType = TYPE_ANI_ACTION.skill3_end;

    public void Awake()
    {
        m_this = this;
        m_isPlayedProgressAI = false;
    }
    public void OnDestroy()
    {
        StopAllCoroutines();
        m_this = null;
    }

    public void CreateHeroAni(int promotionID)
    {
        if (m_prevHeroPromotionID != promotionID)
        {
            if (null == m_soullistZone)
            {
                Debug.LogError("소울리스트를 띄울 위치가 없습니다.");
                return;
            }

            // Destroying the old character first keeps a single hero in the zone.
            if (null != m_soullistCharacterAnimation)
                GameObject.Destroy(m_soullistCharacterAnimation.gameObject);

            m_prevHeroPromotionID = promotionID;

            CharacterAnimation characterAni = Util.LoadCharacterAnimation(CardData.GetBaseIndex(promotionID), promotionID, false, false);
            m_soullistCharacterAnimation = characterAni;

            characterAni.transform.parent = m_soullistZone.transform;
            characterAni.transform.localPosition = Vector3.zero;

            characterAni.Play(TYPE_ANI_ACTION.stand.ToString(), false);
            // ProgressAI later flips only the sign of scale.x to face the walk direction, so the
            // magnitude stays as set here.
            characterAni.transform.localScale = new Vector3(100f, 100f, 100f);
            Util.AddShadow(characterAni, new Vector3(1, 1, 1));

            // Stops the old hero's loops before the flag is reset. CheckLobbyShowed stops
            // ProgressAI by name, and StopCoroutine(string) only stops coroutines started with a
            // string, which is why this call uses one.
            StopAllCoroutines();
            m_isPlayedProgressAI = false;
            StartCoroutine("CheckLobbyShowed");
        }
    }

    IEnumerator CheckLobbyShowed()
    {
        while (true)
        {
            // 로비를 확인하고 인공지능 플레이 설정이나 중지
            yield return new WaitForSeconds(1f);
            if (Lobby.Instance.gameObject.activeSelf)
            {
                if (false == m_isPlayedProgressAI)
                {
                    m_isPlayedProgressAI = true;
                    StartCoroutine("ProgressAI");
                }
            }
            else
            {
                if (m_isPlayedProgressAI)
                {
                    m_isPlayedProgressAI = false;
                    iTween.Stop(m_soullistCharacterAnimation.gameObject);
                    m_soullistCharacterAnimation.Play(TYPE_ANI_ACTION.stand.ToString(), false);
                    StopCoroutine("ProgressAI");
                }
            }
        }
    }

	IEnumerator ProgressAI()
	{
        // A destroyed Unity object converts to false, so the loop ends with this component.
        while (gameObject)
        {
            yield return new WaitForSeconds(UnityEngine.Random.Range(m_delaySecondsMin, m_delaySecondsMax));

            if (false == m_soullistCharacterAnimation.gameObject.activeSelf)
                continue;

            // 애니 정하기
            bool hasCandidate = false;
            // This check guarantees that at least one entry passes both tests, so the retry loop
            // below always ends. For example, with {attack, run} and the previous clip run, a
            // character that has attack is a candidate.
            foreach (TYPE_ANI_ACTION aniType in m_playedAniList)
            {
                if ((m_playedAniList.Length == 1 || m_prevAniType != aniType) && m_soullistCharacterAnimation.IsExistClip(aniType.ToString()))
                    hasCandidate = true;
            }
            if (false == hasCandidate)
                continue;

            TYPE_ANI_ACTION nextAniType = TYPE_ANI_ACTION.attack;
            while (true)
            {
                nextAniType = m_playedAniList[UnityEngine.Random.Range(0, m_playedAniList.Length)];
                if (m_playedAniList.Length == 1 || m_prevAniType != nextAniType)
                {
                    if (m_soullistCharacterAnimation.IsExistClip(nextAniType.ToString()))
                    {
                        m_prevAniType = nextAniType;
                        break;
                    }
                }
            }
            string animationName = nextAniType.ToString();

            // The button stays disabled during the action, and OnFinish enables it again.
            UIButton uiButton = m_soullistCharacterAnimation.gameObject.GetComponentInChildren<UIButton>();
            if (null != uiButton)
                uiButton.isEnabled = false;

            // 애니 플레이
            iTween.Stop(m_soullistCharacterAnimation.gameObject);
            Hashtable ht = new Hashtable();
            ht.Add("oncomplete", "OnFinish");
            ht.Add("oncompletetarget", gameObject);
            ht.Add("oncompleteparams", m_soullistCharacterAnimation);
            ht.Add("islocal", true);
            ht.Add("easetype", iTween.EaseType.linear);
            switch (nextAniType)
            {
                case TYPE_ANI_ACTION.run:
                    {
                        // 이동할 위치 정하기
                        Vector3 next_pos = Vector3.zero;
                        float nextPosX = UnityEngine.Random.Range(m_moveXPosMin, m_moveXPosMax);
                        // Examples: 20 becomes 90 and -30 becomes -100, while exactly 0 becomes
                        // -70. The clamp then pulls these back inside the range, so with a max of
                        // 80, the 90 becomes 80.
                        if (Mathf.Abs(nextPosX) < 50f)
                        {
                            // 이동 거리가 너무 짧으면 +- 70
                            if (nextPosX > 0)
                                nextPosX += 70;
                            else
                                nextPosX -= 70;
                        }
                        nextPosX = Mathf.Clamp(nextPosX, m_moveXPosMin, m_moveXPosMax);
                        next_pos.x += nextPosX;
                        // The int overload of Random.Range excludes its upper bound, so y falls
                        // between -30 and 29.
                        next_pos.y += UnityEngine.Random.Range(-30, 30);

                        // 이동할 방향으로 캐릭터가 바라보도록 방향 설정
                        int prevPosX = (int)m_soullistCharacterAnimation.transform.localPosition.x;
                        Vector3 scale = m_soullistCharacterAnimation.transform.localScale;
                        // The sign is flipped only when it is wrong, so repeated runs in the same
                        // direction don't toggle the facing.
                        if (next_pos.x > prevPosX)
                        {
                            // 오른쪽 방향 바라보는 모습으로 전환
                            if (scale.x > 0f)
                                scale.x *= -1;
                        }
                        else
                        {
                            // 왼쪽 방향 바라보는 모습으로 전환
                            if (scale.x < 0f)
                                scale.x *= -1;
                        }
                        m_soullistCharacterAnimation.transform.localScale = scale;

                        // 정한 애니 플레이
                        m_soullistCharacterAnimation.Play(animationName, false);

                        // 정한 위치 이동
                        ht.Add("speed", m_moveSpeed);
                        ht.Add("position", next_pos);
                    }
                    break;
                // Tweening to the current position moves nothing, but it still fires OnFinish
                // through oncomplete.
                default:
                    m_soullistCharacterAnimation.Play(animationName, false);
                    ht.Add("position", m_soullistCharacterAnimation.transform.localPosition);
                    break;
            }
            iTween.MoveTo(m_soullistCharacterAnimation.gameObject, ht);

            // Holds the loop until the chosen clip stops, or until OnFinish's coroutine sets
            // m_prevAniType to stand.
            yield return StartCoroutine(CheckPlayingAnimation());
		}
    }

	/// <summary>
	/// Called by iTween through the oncomplete name, with the character passed in as
	/// oncompleteparams.
	/// </summary>
	public void OnFinish(CharacterAnimation charAnimation)
	{
		StartCoroutine(DelayedSetStandAnimation(charAnimation));

        UIButton uiButton = m_soullistCharacterAnimation.gameObject.GetComponentInChildren<UIButton>();
        if (null != uiButton)
            uiButton.isEnabled = true;
    }

    IEnumerator DelayedSetStandAnimation(CharacterAnimation charAnimation)
    {
        // A run ends when the tween reaches its target, so stand is queued at once. Other clips
        // are first waited out.
        if (m_prevAniType != TYPE_ANI_ACTION.run)
            yield return StartCoroutine(CheckPlayingAnimation());

        m_prevAniType = TYPE_ANI_ACTION.stand;
        charAnimation.PlayQueued(m_prevAniType.ToString(), false);
    }

    /// <summary>
    /// Checks at the end of each frame. The clip name is taken once at the start, so only a switch
    /// of m_prevAniType to stand, or that clip no longer playing, ends the wait.
    /// </summary>
    IEnumerator CheckPlayingAnimation()
    {
        string animationName = m_prevAniType.ToString();
        while (true)
        {
            yield return new WaitForEndOfFrame();

            // 정지 애니 상태는 어색하므로 스킵
            if (m_prevAniType == TYPE_ANI_ACTION.stand)
                break;

            // 구동중이지 않으므로 스킵
            if (false == m_soullistCharacterAnimation.IsPlaying(animationName))
                break;
        }
    }

    public void SetActiveHero(bool isActive)
    {
        // Does nothing until CreateHeroAni has made a hero.
        if (null != m_soullistCharacterAnimation)
        {
            // 활성화
            if (isActive)
            {
                m_soullistZone.SetActive(true);
                m_soullistCharacterAnimation.gameObject.SetActive(true);

                m_soullistCharacterAnimation.Resume();
                m_prevAniType = TYPE_ANI_ACTION.stand;
                m_soullistCharacterAnimation.PlayQueued(m_prevAniType.ToString(), false);
            }
            // 비활성화
            else
            {
                // While the character is inactive, ProgressAI keeps looping but skips each cycle.
                iTween.Stop(m_soullistCharacterAnimation.gameObject);
                m_soullistCharacterAnimation.Pause();

                m_soullistZone.SetActive(false);
                m_soullistCharacterAnimation.gameObject.SetActive(false);
            }  
        }
    }
}
