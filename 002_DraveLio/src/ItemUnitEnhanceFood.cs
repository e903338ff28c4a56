using UnityEngine;
using HelperExtensions;

/// <summary>
/// 유닛 강화 재료
/// </summary>
public class ItemUnitEnhanceFood : MonoBehaviour
{
	// 스크롤 뷰를 가진 부모
	private PageUnitEnhanceFood m_parent;
	// 아이템 인덱스
	private int m_itemInfoID;
	// 아이템의 현재 개수
	private int m_itemCountValue;
	// 아이템 재료로 사용할 개수
	private int m_itemUseCount = 0;
	// 아이템 한개당 증가하는 경험치
	private int m_perExpValue;
	// 눌리는 시간
	private float m_pressTime;
	// 눌리는 동작의 활성화 시간
	private float m_activeTime;
	// 개수 증가 버튼이 눌리는 중
	private bool m_isPressedIncreaseCount;
	// 개수 감소 버튼이 눌리는 중
	private bool m_isPressedDecreaseCount;
	// 아이템 아이콘
	public UITexture m_icon;
	// 아이템 개수
	public UILabel m_itemCount;
	// 아이템 이름
	public UILabel m_itemName;
	// 증가 경험치
	public UILabel m_perExp;
	// 사용 개수
	public UILabel m_curUseCount;
	
	/// <summary>
	/// 아이템 인덱스 접근자
	/// </summary>
	public int ItemInfoID
	{
		get { return m_itemInfoID; }
	}

	/// <summary>
	/// 사용 개수 접근자
	/// </summary>
	public int ItemUseCount
	{
		get { return m_itemUseCount; }
	}

	/// <summary>
	/// 초기화
	/// </summary>
	public void Set(PageUnitEnhanceFood parent, int itemInfoID, int itemCount)
	{
		m_parent = parent;
		m_itemInfoID = itemInfoID;
		m_itemCountValue = itemCount;
		m_itemUseCount = 0;

		// 아이콘
		m_icon.mainTexture = Util.LoadItemInfoIcon(m_itemInfoID);
		// 개수
		m_itemCount.text = Util.GetNumberCommaString(m_itemCountValue);
		// 이름
		m_itemName.text = DF.TABLE.DB_item_info.GetString(DF.DB_item_info.item_name, m_itemInfoID, true);
		// 경험치
		m_perExpValue = DF.TABLE.DB_item_base.GetInt(DF.DB_item_base.result_val, m_itemInfoID);
		m_perExp.text = Util.GetNumberCommaString(m_perExpValue) + "EXP";

		UpdateUseCount();
	}

	/// <summary>
	/// 업데이트
	/// </summary>
	public void Update()
	{
		if (m_isPressedIncreaseCount == true)
		{
			// Holding the button repeats the action, and each repeat shortens the wait by 30%:
			// 0.5, 0.35, 0.245 seconds and so on, so it speeds up the longer it is held.
			m_pressTime += Time.deltaTime;
			if (m_pressTime > m_activeTime)
			{
				m_pressTime = 0;
				// The interval keeps shrinking without a floor, so a long hold ends up firing
				// about once per frame.
				m_activeTime *= 0.7f;
				OnClickIncreaseItemCount();
			}
		}
		else if (m_isPressedDecreaseCount == true)
		{
			m_pressTime += Time.deltaTime;
			if (m_pressTime > m_activeTime)
			{
				m_pressTime = 0;
				m_activeTime *= 0.7f;
				OnClickDecreaseItemCount();
			}
		}
	}

	/// <summary>
	/// +개수 버튼 클릭
	/// </summary>
	public void OnClickIncreaseItemCount()
	{
		// 사운드 처리
		SoundManager.PlaySFX(Util.LoadAudioClip("button02", "Sounds/UISound"));
		
		if (m_itemUseCount < m_itemCountValue)
		{
			// 레벨 제한에 걸렸는지 체크
			if (m_parent.IsPossibleUseItem() == false)
			{
				// 연속적으로 증가시키는중이라면 강제로 연속 증가를 종료
				if (m_isPressedIncreaseCount == true)
				{
					OnUnpressedIncreaseItemCount();
				}
				
				PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_enhancefood_01");
				return;
			}
			m_itemUseCount++;
			UpdateUseCount();
			m_parent.AddExp(m_perExpValue);
		}

		// 튜토리얼 연출
		if (App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.StartUnitEnhance)
		{
			PageTutorialUnitEnhance page = Util.GetPanelComponent<PageTutorialUnitEnhance>("UX03_UnitEnhance");
			if (page != null)
			{
				page.OnSetEnhanceSeqOne();
			}
			// During the enhance tutorial, auto-repeat is cut after each step so one press adds a
			// single item.
			m_isPressedIncreaseCount = false;
		}
	}

	/// <summary>
	/// +개수 버튼 누름
	/// </summary>
	public void OnPressedIncreaseItemCount()
	{
		// Resetting first makes each press start the timer from 0.5 seconds.
		OnUnpressedIncreaseItemCount();
		m_isPressedIncreaseCount = true;
	}

	/// <summary>
	/// +개수 버튼 뗌
	/// </summary>
	public void OnUnpressedIncreaseItemCount()
	{
		m_pressTime = 0;
		m_activeTime = 0.5f;
		m_isPressedIncreaseCount = false;
	}

	/// <summary>
	/// -개수 버튼 클릭
	/// </summary>
	public void OnClickDecreaseItemCount()
	{
		// 사운드 처리
		SoundManager.PlaySFX(Util.LoadAudioClip("button02", "Sounds/UISound"));
		
		if (m_itemUseCount > 0)
		{
			m_itemUseCount--;
			UpdateUseCount();
			m_parent.SubExp(m_perExpValue);
		}
	}

	/// <summary>
	/// -개수 버튼 누름
	/// </summary>
	public void OnPressedDecreaseItemCount()
	{
		OnUnpressedDecreaseItemCount();
		m_isPressedDecreaseCount = true;
	}

	/// <summary>
	/// -개수 버튼 뗌
	/// </summary>
	public void OnUnpressedDecreaseItemCount()
	{
		m_pressTime = 0;
		m_activeTime = 0.5f;
		m_isPressedDecreaseCount = false;
	}

	/// <summary>
	/// MAX 버튼 클릭
	/// </summary>
	public void OnClickMax()
	{
		// 레벨 제한에 걸렸는지 체크
		if (m_parent.IsPossibleUseItem() == false)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_enhancefood_01");
			return;
		}

		// Exp is added in bulk without refreshing the UI, then the UI is refreshed once after the
		// loop. The limit is checked again before each item.
		for (int count = m_itemUseCount; count < m_itemCountValue; ++count)
		{
			// 레벨 제한에 걸렸는지 체크
			if (m_parent.IsPossibleUseItem() == false)
			{
				break;
			}
			m_itemUseCount++;
			m_parent.AddExp(m_perExpValue, false);
		}

		UpdateUseCount();
		m_parent.UpdateAddExpUI();
	}

	/// <summary>
	/// 사용 개수 텍스트 설정
	/// </summary>
	private void UpdateUseCount()
	{
		m_curUseCount.text = Util.GetNumberCommaString(m_itemUseCount);
	}

	/// <summary>
	/// 사용 개수 제거
	/// </summary>
	public void ClearUseCount()
	{
		// Only the local count is cleared. The parent's exp is not reduced here, so the caller
		// must reset it as well.
		m_itemUseCount = 0;
		UpdateUseCount();
	}
}
