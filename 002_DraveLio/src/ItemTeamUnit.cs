#define ENABLE_DEBUG_LOG
using UnityEngine;
using LitJson;

/// <summary>
/// 팀 유닛 리스트 (징표 주기) 아이템 클래스.
/// </summary>
public class ItemTeamUnit : MonoBehaviour
{
    //============================================================
    // Variables.
    //============================================================

    // 부모 페이지.
    private PageTeamSetting m_parent = null;

    // 카드 데이터.
    private CardData m_cardData = null;

    // 눌렀는지의 여부. (0.6초간 누르고 있으면 유닛 설명 팝업)
    private bool m_isPressed;
    // 눌린 시간.
    private float m_pressedTime;

    // 리더 여부.
    private bool m_isLeader;

    // 친구 용병 여부.
    private bool m_isFriendMercenary = false;

    // 추천용병
    private bool m_isRecommend = false;


    //============================================================
    // Inspector.
    //============================================================

    // 아이콘.
    public UITexture    m_icon;
    // 별.
    public UISprite     m_star;
    // 레벨.
    public UILabel      m_level;
    // 리더 여부 아이콘.
    public UISprite     m_leader;

    // 친구 용병 여부 타입
    public GameObject m_friendMercenary;
    // 리더 타입 
    public GameObject m_leaderRoot;

    // 저주의 요정.
    public GameObject m_curse;
    // 추천의 요정.
    public GameObject m_recommend;
    
    //============================================================
    // Methods.
    //============================================================

    public void Set(PageTeamSetting parent, CardData cardData, bool isLeader, bool isFriendMercenary = false, bool isCursed = false, bool isRecommend = false)
    {
        m_parent = parent;
        m_cardData = cardData;
        m_isLeader = isLeader;
        m_isFriendMercenary = isFriendMercenary;
        // Writes the curse flag into the shared card data, not only into this item.
        m_cardData.m_isCursed = isCursed;
        m_isRecommend = isRecommend;

        // 저주 상태.
        if (m_curse != null)
        {
            m_curse.SetActive(isCursed);
        }

        // 추천요정.
        if (m_recommend != null)
        {
            m_recommend.SetActive(isRecommend);
        }

        // 별 스프라이트 설정.
        m_star.spriteName = Util.GetIconStarSpriteName(cardData.EvolutionRating, cardData.PromotionRating);
        // 유닛 승급 아이콘 텍스처 설정.
        m_icon.mainTexture = Util.LoadUnitIcon(cardData.PromotionID);
        // 레벨 적용.
        m_level.text = "Lv. " + cardData.Level.ToString();
        // 리더면 리더 설정.
        if (m_isLeader == true)
        {
            // 리더 전용 프레임
            m_leader.gameObject.SetActive(true);
        }
        // 친구 용병이면
        else if(m_isFriendMercenary == true)
        {
            // 리더스프라이트 off. 
            m_leader.gameObject.SetActive(false);

        }
        else
        {
            m_leader.gameObject.SetActive(false);
        }

        // 리더 표시 오브젝트 타입 
        if (m_leaderRoot != null)
        {
            // The leader marker root is hidden for friend mercenaries, who show their own marker
            // instead.
            m_leaderRoot.SetActive(m_isFriendMercenary == false);
        }
        // 친구용병 표시 오브젝트 타입 
        if (m_friendMercenary != null)
        {
            m_friendMercenary.SetActive(m_isFriendMercenary);
        }

        
    }



    /// <summary>
    /// 데이터 아이템을 세팅해제합니다.
    /// </summary>
    public void Clear()
    {
        m_parent = null;

        m_cardData = null;
        m_star.spriteName = null;
        UILabel label = m_star.GetComponentInChildren<UILabel>();
        if (label != null)
        {
            label.text = null;
        }

        m_icon.mainTexture = null;
        m_level.text = null;
        m_leader.gameObject.SetActive(false);


        // 저주
        if (m_curse != null)
        {
            m_curse.SetActive(false);
        }

        // 추천요정 
        if (m_recommend != null)
        {
            m_recommend.SetActive(false);
        }

        // 루더 표시 오브젝트 타입 
        if (m_leaderRoot != null)
        {
            m_leaderRoot.SetActive(false);
        }
        // 친구용병 표시 오브젝트 타입 
        if (m_friendMercenary != null)
        {
            m_friendMercenary.SetActive(false);
        }
    }

    public void OnClickSetLeader()
    {
        SoundManager.PlaySFX(Util.LoadAudioClip("item01", "Sounds/UISound"));

        if (m_parent != null)
        {
            if (m_isLeader == false)
            {
                // 소울 리스트로는 리더가 될 수 없음.
                if (App.Instance.GameMode == GAME_MODE.HERO_STORY)
                {
                    PopupManager.Instance.InstSimpleMessagePopup("SYS_quest_leadersoulist_02", true);
                    return;
                }
                m_parent.ChangeLeader(m_cardData.UUID);
            }
        }

        // In the in-stage tutorial the leader tap also advances the tutorial step, whether or not
        // the leader changed.
        if (App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.InStage)
        {
            PageTutorialStageTeamSetting page = Util.GetPanelComponent<PageTutorialStageTeamSetting>("UX07_Start(TeamSetting)");
            if (page != null)
            {
                page.OnClickSetTeamSeqThr();
            }
        }

    }

    /// <summary>
    /// 선택됩니다.
    /// </summary>
    public void SelecteItem()
    {
        // 튜토리얼 중에는 큰 버튼을 후출합니다.
        if (App.Instance.m_userData.IsPlayingTutorial() == true)
        {
            return;
        }

        if (m_parent != null)
        {
            m_parent.OnClickTeamUnit(m_cardData);
            SoundManager.PlaySFX(Util.LoadAudioClip("button01", "Sounds/UISound"));
        }
    }

    /// <summary>
    /// 아이템이 눌렸습니다.
    /// </summary>
    public void PressedItem()
    {
        m_isPressed = true;
    }

    /// <summary>
    /// 아이템에서 손을 뗐습니다.
    /// </summary>
    public void UnpressedItem()
    {
        m_pressedTime = 0;
        m_isPressed = false;
    }

    //============================================================
    // MonoBehaviour 함수.
    //============================================================

    private void Update()
    {
        if (m_isPressed == true)
        {
            m_pressedTime += Time.deltaTime;
            // Holding longer than 0.6 seconds opens the details popup once; the timer resets so it
            // does not open again each frame.
            if (m_pressedTime > 0.6f)
            {
                m_pressedTime = 0;
                m_isPressed = false;
                PopupManager.Instance.InstTeamSettingUnitExplainPopup(m_cardData, m_isRecommend);
            }

        }
    }
}
