using UnityEngine;

/// <summary>
/// 유닛 세팅 아이템 클래스 (팀 세팅)
/// </summary>
public class ItemUnitSetting : MonoBehaviour
{
	//=========================================================================
	// Members
	//=========================================================================
	PageTeamSetting		m_parent        = null;     // 상위 객체

	CardData			m_cardData		= null;		// 현재 카드 데이터

	bool				m_isPressed		= false;	// 누르고 있는지 여부 (카드 능력 확인용)
	bool				m_isDisable		= false;	// 불가능 여부
	/// <summary>
	/// Set only through Set; when true, a tap shows a message and never reaches the parent.
	/// </summary>
	bool				m_isImpossibleUse;      	// 팀에서 사용 불가능 여부
	bool				m_isRecommend		= false;	// 추천 여부
	float 				m_pressedTime		= 0f;		// 누른 시간
	
	public UITexture	m_icon 					= null;  	// 유닛 전신 이미지
	public UISprite 	m_star 					= null; 	// 진화도 표시 별
	public GameObject 	m_checkMark 			= null;		// 팀에 들어있음을 표시하는 체크 마크
	public GameObject 	m_disable 				= null;		// 수비덱에 가서 추가할 수 없는 유닛 불가능 표시
	public UILabel 		m_level 				= null;		// 유닛 레벨
	public GameObject	m_curse					= null;		// 저주 표시
	public GameObject	m_recommend				= null;		// 추천 표시
	public GameObject 	m_impossibleUse 		= null;		// 사용불가 표시
	
	//=========================================================================
	// Getter / Setter
	//=========================================================================
	public CardData CardData
    {
		get { return m_cardData; }
	}
	
	//=========================================================================
	// Methods
	//=========================================================================
    /// <summary>
    /// 유닛 팀 세팅 Item UI Setting 함수
    /// </summary>
    public void Set(PageTeamSetting parent, CardData cardData, bool isJoinedTeam, bool isDisable, bool isCursed, bool isRecommend, bool isImpossibleUse)
    {
        m_parent = parent;
        m_cardData = cardData;

        m_star.spriteName = Util.GetIconStarSpriteName(m_cardData.EvolutionRating, m_cardData.PromotionRating);
        m_icon.mainTexture = Util.LoadUnitIcon(m_cardData.PromotionID);
		m_level.text = "Lv. " + m_cardData.Level;
		// A disabled unit never shows the check mark, even when it is in the team.
		m_checkMark.SetActive(isJoinedTeam && !isDisable);
		m_disable.SetActive(isDisable);

		m_curse.SetActive(isCursed);
		m_recommend.SetActive(isRecommend);

		m_impossibleUse.SetActive(isImpossibleUse);

		// The curse flag is written into the shared CardData as well as shown on the item.
		m_cardData.m_isCursed = isCursed;
		m_isRecommend = isRecommend;
		m_isDisable = isDisable;
		m_isImpossibleUse = isImpossibleUse;
	}
	
	/// <summary>
	/// 유닛 등록, 등록 해제 리턴
	/// </summary>
	public void SetJoinedTeam(bool isJoinedTeam)
	{
		m_checkMark.SetActive(isJoinedTeam && !m_isDisable);
	}
	
	/// <summary>
	/// 아이템 클릭시 호출
	/// </summary>
	public void SelectItem()
    {
		// 선택 불가능한 유닛일 경우 리턴
		if(m_isImpossibleUse)
		{
			PopupManager.Instance.InstSimpleMessagePopup("UI_teamsetting_noentery_02", true);
			return;
		}
		
        // The parent handles the tap first, so the deployed count read below already includes this
        // change.
        m_parent.OnClickUnitListItem(m_cardData);

        if (App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.InStage)
        {
            PageTutorialStageTeamSetting tutorial  = Util.GetPanelComponent<PageTutorialStageTeamSetting>("UX07_Start(TeamSetting)");
            if (tutorial != null)
            {
                // In the stage tutorial, the first and second deployed units each move the
                // tutorial one step forward.
                int deployedUnitCnt = m_parent.TeamUnits.GetDeployedUnitCount();

                if (deployedUnitCnt == 1)
                {
                    tutorial.OnClickSetTeamSeqZero();
                }
                else if (deployedUnitCnt == 2)
                {
                    tutorial.OnClickSetTeamSeqOne();
                }
            }
        }            
    }

    /// <summary>
    /// 아이템 누르고 있을 때 호출
    /// </summary>
    public void PressedItem()
    {
        // 튜토리얼 중일 때 예외 처리
        if (App.Instance.m_userData.IsPlayingTutorial())
            return;

        m_isPressed = true;
    }

    /// <summary>
    /// 아이템 놓았을 때 호출
    /// </summary>
    public void UnpressedItem()
    {
        m_pressedTime = 0.0f;
        m_isPressed = false;
    }

	#region MonoBehaviour functions
	void Update()
	{
		if(m_isPressed)
		{
			m_pressedTime += Time.deltaTime;
			
			// A button back in Normal state means the press ended or the pointer left, so the hold
			// is cancelled even without UnpressedItem.
			if(GetComponent<UIButton>().state == UIButtonColor.State.Normal)
			{
				m_pressedTime = 0.0f;
				m_isPressed = false;
				return;
			}
			
			// At 60 fps about 36 frames pass before the 0.6 second mark. Resetting the flags means
			// a single hold opens the popup only once.
			if(m_pressedTime > 0.6f)
			{
				m_pressedTime = 0f;
				m_isPressed = false;
				PopupManager.Instance.InstTeamSettingUnitExplainPopup(m_cardData, m_isRecommend);
			}
		}
	}
	#endregion
}
