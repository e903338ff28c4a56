using UnityEngine;
using HelperExtensions;

/// <summary>
/// 소유중인 장비 아이템
/// </summary>
public class ItemUnitEquipment : MonoBehaviour 
{
	// 장비 데이터
	private EquipmentData m_equipData;
	// 토글
	private UIToggle m_toggle;
	// 성급 스프라이트
	public UISprite m_star;
	// 장비 희귀도 액자
	public UISprite m_ratingFrame;
	// 장비 아이콘
	public UITexture m_icon;
	// 강화값 텍스트
	public UILabel m_enhance;
	// 판매 선택 스프라이트
	public GameObject m_sellSelect;
	// 신규입수 마크
	public GameObject m_newArrival;
	// 착용 불가 스프라이트
	public GameObject m_disable;
	// 상위 장비 스프라이트
	public GameObject m_betterEquipment;
	// 경험치 표시용 바
	public UISlider m_expBar;

	// 장비 데이터 접근자
	public EquipmentData EquipData
	{
		get { return m_equipData; }
	}

	/// <summary>
	/// 초기화
	/// </summary>
	public void Set(EquipmentData equipData, bool isPossibleEquip, bool isSmeltingMode)
	{
		m_toggle = GetComponent<UIToggle>();
		m_equipData = equipData;
		// The rating decides the stars, the frame, whether the exp bar is shown, and the row used
		// for the exp needed.
		int rating = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, m_equipData.ReferenceIndex);

		// 성급 스프라이트
		m_star.gameObject.SetActive(true);
		m_star.spriteName = Util.GetIconStarSpriteName(rating);
		
		// 장비 희귀도 액자
		m_ratingFrame.gameObject.SetActive(true);
		m_ratingFrame.spriteName = Util.GetEquipmentRatingFrameName(rating);

		// 장비 아이콘
		m_icon.mainTexture = Util.LoadEquipmentIcon(m_equipData.ReferenceIndex);

		// 강화값
		m_enhance.text = m_equipData.Enhance.GetEnhanceString();

		// 착용 불가 표시
		if (isSmeltingMode == true)
		{
			// In smelting mode every item is selectable, so the disabled overlay is hidden
			// whatever isPossibleEquip says.
			m_disable.SetActive(false);
		}
		else
		{
			m_disable.SetActive(!isPossibleEquip);
		}

		// 경험치 바 표시
		if (rating < 5)
		{
			m_expBar.gameObject.SetActive(true);
			if (equipData.Exp == 0)
			{
				m_expBar.value = 0;
			}
			else
			{
				// Read as a float so the division is not integer division.
				float maxExp = DF.TABLE.DB_equipment_rating_info.GetInt(DF.DB_equipment_rating_info.required_exp, rating);
				m_expBar.value = equipData.Exp / maxExp;
			}
		}
		else
		{
			m_expBar.gameObject.SetActive(false);
		}

		CheckBetterEquipment();
	}

	/// <summary>
	/// 착용가능 표시 설정
	/// </summary>
	public void SetPossibleEquip(bool isPossibleEquip)
	{
		m_disable.SetActive(!isPossibleEquip);
		CheckBetterEquipment();
	}

	/// <summary>
	/// 상위 장비인지 확인
	/// </summary>
	public void CheckBetterEquipment()
	{
		// The item is compared with the one worn in the same slot. It counts as better only when
		// the attack type matches (or it is ALL), the set is the same, and the rating is strictly
		// higher.
		bool isBetter = false;
		
		// 비교할 하위장비 데이터 참조
		EquipmentData tgtItemData = PageUnitScreen.Instance.m_unitEquipmentView.m_equipments[(int)m_equipData.GetEquipSlot()].EquipData;
		
		// 하위 장비가 존재할 경우
		if (tgtItemData != null)
		{
			// 타입이 동일하거나 자신이 모든 타입에 해당하는 경우
			if (m_equipData.GetEquipAttackType() == tgtItemData.GetEquipAttackType() ||
				m_equipData.GetEquipAttackType() == SOUL_DAMAGE_TYPE.ALL)
			{
				// 세트 종류
				int setType = DF.TABLE.DB_equipment.GetInt(DF.DB_equipment.set_id, m_equipData.ReferenceIndex);
				int tgtSetType = DF.TABLE.DB_equipment.GetInt(DF.DB_equipment.set_id, tgtItemData.ReferenceIndex);
				
				// 세트 종류가 같은 경우
				if (setType == tgtSetType)
				{
					// 성급
					int rating = DF.TABLE.DB_equipment.GetInt(DF.DB_equipment.rating, m_equipData.ReferenceIndex);
					// 하위장비 성급
					int tgtItemRating = DF.TABLE.DB_equipment.GetInt(DF.DB_equipment.rating, tgtItemData.ReferenceIndex);
					if (rating > tgtItemRating)
					{
						isBetter = true;
					}
				}
			}
		}
		m_betterEquipment.SetActive(isBetter);
	}
	
	/// <summary>
	/// 아이템 클릭
	/// </summary>
	public void SelectItem()
	{
		// Sell mode is checked before smelting mode, so if both were on, a click would select for
		// sale.
		if (PageUnitScreen.Instance.m_unitEquipmentView.IsSellMode == true)
		{
			PageUnitScreen.Instance.m_unitEquipmentView.SelectSellItem(this);
		}
		else if (PageUnitScreen.Instance.m_unitEquipmentView.IsSmeltingMode == true)
		{
			PageUnitScreen.Instance.m_unitEquipmentView.SetSmeltingMaterial(this);
		}
		else
		{
			PageUnitScreen.Instance.m_unitEquipmentView.SelectListItem(m_equipData, false);
		}

		// 튜토리얼 연출
		if (App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.StartUnitEquipment)
		{
			if (sgs_PanelManager.IsShowedPanel("UX11_Equipment", "all") == true)
			{
				PageTutorialUnitEquipment page = Util.GetPanelComponent<PageTutorialUnitEquipment>("UX11_Equipment");
				if (page != null)
				{
					page.OnSetEquipment2();
				}
			}
		}
		else if(App.Instance.m_userData.m_tutorialSeqPlay == TUTORIAL_SEQ_PLAY.EndUnitEquipmentMain)
		{
			if (sgs_PanelManager.IsShowedPanel("UX11_Equipment", "all") == true)
			{
				PageTutorialUnitEquipment page = Util.GetPanelComponent<PageTutorialUnitEquipment>("UX11_Equipment");
				if (page != null)
				{
					page.OnSetEquipment5();
				}
			}
		}
	}

	/// <summary>
	/// 토글 활성화
	/// </summary>
	public void ActiveToggle()
	{
		if (m_toggle != null)
		{
			// optionCanBeNone is turned on briefly so the toggle can be set from code, then turned
			// back off.
			m_toggle.optionCanBeNone = true;
			m_toggle.value = true;
			m_toggle.optionCanBeNone = false;
		}
	}

	/// <summary>
	/// 판매선택 스프라이트 활성화
	/// </summary>
	public void ActiveSelectSprite()
	{
		m_sellSelect.SetActive(true);
	}

	/// <summary>
	/// 판매선택 스프라이트 비활성화
	/// </summary>
	public void DeactiveSelectSprite()
	{
		m_sellSelect.SetActive(false);
	}
}
