#define ENABLE_DEBUG_LOG
using UnityEngine;

/// <summary>
/// List item for one unit on the unit screen. It shows level, portrait, stars and lock marks, and
/// in sell or material modes it routes taps to the page. Check and use marks are created on demand
/// and destroyed when cleared, so a null field means the mark is absent.
/// </summary>
public class ItemUnitScreen : MonoBehaviour
{
    //=========================================================================
    // Members
    //=========================================================================
    bool 			m_isSetData					= false;			// 유닛 등록 여부

	bool			m_isDefensiveRegistered		= false;			// 수비덱 등록 여부
	bool			m_isSelected				= false;			// 선택 여부
	UISprite		m_checkMark					= null;				// 체크 마크 프리팹
	UISprite		m_useMark					= null;				// 사용중 표시 마크 프리팹
	GameObject		m_tagetArrow				= null;				// 타겟 표시
	CardData		m_cardData					= null;				// 현재 카드 정보

	public UILabel 		m_level 					= null;				// 레벨
	public UITexture 	m_unitIcon 					= null;				// Unit 전신 이미지
	public GameObject	m_newArrival				= null;				// New 표시
	public GameObject	m_safeLocked				= null;				// 안전 잠금
	public UISprite 	m_star 						= null;				// Star
	
	//=========================================================================
	// Getter
	//=========================================================================
	public CardData CardData
	{
		get { return m_cardData; }
	}
	
	//=========================================================================
	// Methods
	//=========================================================================
	/// <summary>
	/// 생성 시 체크박스 비 활성화
	/// </summary>
	void Awake()
	{
		// Runs before any Set, so m_isSelected starts false and no check mark exists yet.
		SetCheckMarkEnable(false);
	}

    /// <summary>
    /// 인자 받은 유닛 데이터 세팅
    /// </summary>
    public void Set(CardData cardData, bool isDefensiveRegistered)
    {
        // cardData must not be null; it is dereferenced right away and again in SelectItem and
        // SetSafeLocked.
        m_cardData = cardData;
        m_level.text = "Lv." + m_cardData.Level;
        m_unitIcon.mainTexture = Util.LoadUnitIcon(m_cardData.PromotionID);

        // Until this is set, SelectItem ignores taps, so an item that was never filled cannot act
        // on a null card.
        m_isSetData = true;

		m_isDefensiveRegistered = isDefensiveRegistered;
		// A reused item that was registered for another unit keeps its use mark, so the mark is
		// dropped when the new unit is not registered.
		if(!m_isDefensiveRegistered && m_useMark != null)
		{
			Destroy(m_useMark.gameObject);
			m_useMark = null;
		}

		// A check mark left over from the previous unit is dropped unless the item is still
		// selected.
		if(!m_isSelected && m_checkMark != null)
		{
			Destroy(m_checkMark.gameObject);
			m_checkMark = null;
		}

		#region Item UI Setting
		m_newArrival.SetActive(m_cardData.m_isNewArrival);
		m_safeLocked.SetActive(m_cardData.IsUnitSafeLocked);
		m_star.spriteName = Util.GetIconStarSpriteName(m_cardData.EvolutionRating, m_cardData.PromotionRating);
		#endregion
	}

	/// <summary>
	/// 아이템 선택
	/// </summary>
	public void SelectItem()
	{
		// 세팅되지 않은 ItemUI의 경우 리턴
		if(m_isSetData == false)
			return;
		
		// 기본 리스트 모드
		if(PageUnitScreen.Instance.UnitListMode == UNIT_LIST_MODE.DEFAULT)
		{
			// 판매 모드
			if(PageUnitScreen.Instance.IsSellMode == true)
			{
				// 수비덱에 등록된 유닛인 경우
				if(m_isDefensiveRegistered == true)
				{
					// The defense-team message depends on whether the arena is already open at the
					// user's level.
					if (App.Instance.m_userData.Level >= Util.GetNeedUserLevel(CONTENTS_OPEN.ARENA))
					{
						PopupManager.Instance.InstSimpleMessagePopup("SYS_arena_defenseteam_01", true);
					}
					else
					{
						PopupManager.Instance.InstSimpleMessagePopup("SYS_arena_defenseteam_02", true);
					}
				}
				// 메인 등록된 유닛인 경우
				else if(m_cardData.IsMainUnitLocked)
				{
					PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_lock_07", true);
				}
				// 안전 잠금 유닛인 경우
				else if(m_cardData.IsUnitSafeLocked)
				{
					PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_lock_05", true);
				}
				// 용병 잠금 유닛인 경우
				else if(m_cardData.IsMercenaryLocked)
				{
					PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_lock_06", true);
				}
				else
				{
					// Only a unit that passes every lock check above reaches the sell selection.
					PageUnitScreen.Instance.SelectSellUnit(this);
				}
			}
			// 일반 모드
			else
			{
				// The toggle is switched on directly here, because SetCheckMarkEnable is not used
				// in the default mode.
				SetToggleValue(true);
				PageUnitScreen.Instance.SetSelectedUnit(m_cardData, m_isDefensiveRegistered);
			}
		}
		// (강화, 진화, 판매, 스킬조합) 리스트 모드
		else
		{
			switch(PageUnitScreen.Instance.UnitListMode)
			{
			case UNIT_LIST_MODE.EVOLUTION_MODE:
				if(m_isSelected == false)
				{
					// The check mark follows the page's answer. A refused add or remove leaves
					// m_isSelected and the mark as they were, so they stay in step with the
					// material list.
					if(PageUnitScreen.Instance.m_unitInfoView.m_pageUnitEvolution.SetEvolutionMaterial(m_cardData))
					{
						SetCheckMarkEnable(true);
					}
				}
				else
				{
					if(PageUnitScreen.Instance.m_unitInfoView.m_pageUnitEvolution.DeleteEvolutionMaterial(m_cardData))
					{
						SetCheckMarkEnable(false);
					}					
				}
				break;
			case UNIT_LIST_MODE.ENHANCE_MODE:
				if(m_isSelected == false)
				{
					if(PageUnitScreen.Instance.m_unitInfoView.m_pageUnitEnhance.SetEnhanceMaterial(m_cardData))
					{
						SetCheckMarkEnable(true);
					}
				}
				else
				{
					if(PageUnitScreen.Instance.m_unitInfoView.m_pageUnitEnhance.DeleteEnhanceMaterial(m_cardData))
					{
						SetCheckMarkEnable(false);
					}					
				}
				break;
			case UNIT_LIST_MODE.SKILL_COMBINE_MODE:
				if(m_isSelected == false)
				{
					if(PageUnitScreen.Instance.m_unitInfoView.m_pageUnitSkillCombine.SetSkillCombineMaterial(m_cardData))
					{
						SetCheckMarkEnable(true);
					}
				}
				else
				{
					if(PageUnitScreen.Instance.m_unitInfoView.m_pageUnitSkillCombine.DeleteSkillCombineMaterial(m_cardData))
					{
						SetCheckMarkEnable(false);
					}					
				}
				break;
			}
		}
    }

	/// <summary>
	/// 토글 세팅
	/// </summary>
	public void SetToggleValue(bool isActive)
	{

		UIToggle toggle = GetComponent<UIToggle>();
		if(toggle != null)
		{
            // optionCanBeNone is raised only while the value is written, so the toggle can be
            // turned off here and then goes back to its group rule.
            toggle.optionCanBeNone = true;
            toggle.value = isActive;
            toggle.optionCanBeNone = false;
		}
	}

	#region 튜토리얼 - 유닛 선택하기
	/// <summary>
	/// 타겟 마크 활성화.
	/// </summary>
	/// <param name="isTutorialTarget">If set to <c>true</c> is tutorial target.</param>
	public void SetTutorial(bool isTutorialTarget)
	{
		// 타겟 활성화
		if(isTutorialTarget == true && m_tagetArrow == null)
		{
			//#resource
			m_tagetArrow = Util.InstPrefab("TargetMark", "ui/prefabs/Lobby/Page/Tutorial/", false);
			// Returns with m_tagetArrow still null, so a later call will try to create the arrow
			// again.
			if(m_tagetArrow == null)
			{
				Debug.LogError("UnitUseMark가 생성되지 않았습니다.");
				return;
			}

			// Parents the arrow to this item at local origin and unit scale, so it sits on the
			// item whatever the prefab's own transform was.
			m_tagetArrow.transform.parent = this.transform;
			m_tagetArrow.transform.localPosition = Vector3.zero;
			m_tagetArrow.transform.localScale = Vector3.one;
		}
		// 타겟 비활성화
		else if(isTutorialTarget == false)
		{
			// 버튼 컴포넌트 비활성화
			gameObject.GetComponent<UIButton>().isEnabled = false;

			if(m_tagetArrow != null)
			{
				Destroy(m_tagetArrow);
				m_tagetArrow = null;
			}
		}
	}
	#endregion

	#region 메인/안전잠금
	/// <summary>
	/// 안전잠금 세팅
	/// </summary>
	public void SetSafeLocked(bool isSafeLock)
	{
		// Writes to the shared CardData as well as the icon, so the lock state outlives this item.
		m_cardData.IsUnitSafeLocked = isSafeLock;
		m_safeLocked.SetActive(isSafeLock);
	}
	#endregion

	#region CheckMark/UseMark
	/// <summary>
	/// 수비덱 등록 여부 리턴
	/// </summary>
	/// <returns><c>true</c>, if defensive registered was ised, <c>false</c> otherwise.</returns>
	public bool IsDefensiveRegistered()
	{
		return m_isDefensiveRegistered;
	}

	/// <summary>
	/// 체크 마크 활성화 (선택 or 선택 취소)
	/// </summary>
	public void SetCheckMarkEnable(bool isEnabled)
	{
		// 수비덱에 등록된 유닛인 경우 체크마크 세팅 불가
		if(m_isDefensiveRegistered == true)
			return;
		
		// 선택 여부 세팅
		m_isSelected = isEnabled;
		
		if(isEnabled == true && m_checkMark == null)
		{
			// 토글 세팅
			SetToggleValue(true);
			
			//#resource
			GameObject checkMarkObj = Util.InstPrefab("UnitCheckMark", "ui/prefabs/Lobby/Common/", false);
			if(checkMarkObj == null)
			{
				Debug.LogError("UnitCheckMark가 생성되지 않았습니다.");
				return;
			}
			
			m_checkMark = checkMarkObj.GetComponent<UISprite>();
			if(m_checkMark == null)
			{
				Debug.LogError("UISprite 컴포넌트가 존재하지 않습니다.");
				return;
			}
			
			m_checkMark.transform.parent = this.transform;
			m_checkMark.transform.localPosition = Vector3.zero;
			m_checkMark.transform.localScale = Vector3.one;
			// The scroll position is updated after a mark is added to the item.
			PageUnitScreen.Instance.UpdateScrollPos();
		}
		else if(isEnabled == false && m_checkMark != null)
		{
			Destroy(m_checkMark.gameObject);
			m_checkMark = null;
		}
	}

	/// <summary>
	/// 선택 불가 여부 세팅
	/// </summary>
	private void SetImpossibleSelect(bool isImpossible)
	{
		// 수비덱에 등록된 유닛인 경우 사용중 표시 불가능
		if(m_isDefensiveRegistered == true)
			return;
		
		if(isImpossible == true && m_useMark == null)
		{
			// 토글 세팅
			SetToggleValue(false);
			
			//#resource
			GameObject usedMarkObj = Util.InstPrefab("UnitUseMark", "ui/prefabs/Lobby/Common/", false);
			if(usedMarkObj == null)
			{
				Debug.LogError("UnitUseMark가 생성되지 않았습니다.");
				return;
			}
			
			m_useMark = usedMarkObj.GetComponent<UISprite>();
			if(m_useMark == null)
			{
				Debug.LogError("UISprite 컴포넌트가 존재하지 않습니다.");
				return;
			}
			
			m_useMark.transform.parent = this.transform;
			m_useMark.transform.localPosition = Vector3.zero;
			m_useMark.transform.localScale = Vector3.one;
			
			// The use mark's label is hidden, so only the sprite shows.
			UILabel label = usedMarkObj.GetComponentInChildren<UILabel>();
			
			if(label != null)
			{
				label.gameObject.SetActive(false);
			}
			
			PageUnitScreen.Instance.UpdateScrollPos();
		}
		else if(isImpossible == false && m_useMark != null)
		{
			Destroy(m_useMark.gameObject);
			m_useMark = null;
		}
	}
	#endregion
}
