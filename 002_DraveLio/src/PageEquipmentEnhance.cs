/*
 * Drives the equipment enhancement page. SetData loads one item, fills its icon, name, stats and
 * hammer counts, and works out the gold cost. OnClickEnhance checks gold, level, hammer stock and
 * VIP level, sends either a single or a multi-step request, and locks the UI. The result handlers
 * update hammer counts and play a clip, while two coroutines play a sound and poll until the clip
 * ends. They then either unlock the page and update the equipment view, or open the auto-enhance
 * result screen. The auto-enhance count, which can be held down to repeat, switches the page
 * between single and auto mode and their prices.
 */
#define ENABLE_DEBUG_LOG

using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class PageEquipmentEnhance : UIBasePage
{
	private static string		SUCCESS_CLIP			= "Equip_Enhance_success";
	private static string		FAIL_CLIP				= "Equip_Enhance_fail";
	private static string		AUTO_ENHANCE_CLIP		= "Equip_Enhance_auto";

	private EquipmentData		m_equipData				= null;
	/// <summary>
	/// Equipment returned by an auto enhancement; cleared by SetData, then passed to the result
	/// screen and, after OK, to the equipment view.
	/// </summary>
	private EquipmentData		m_autoEnhanceResultEquip= null;

	private int					m_equipmentRating		= 0;

	private string				m_enhancedEquipUUID		= null;
	private bool				m_isEquiped				= false;
	private bool				m_isSuccess				= false;
	private int					m_enhanceValue			= 0;
	private int					m_newPassiveID			= 0;
	private int					m_newOptionValue		= 0;

	/// <summary>
	/// 0 means no hammer; otherwise 101, 102 or 103, matching the three toggles.
	/// </summary>
	private int					m_curUseHammerID		= 0;			//현재 선택한 망치 아이템 ID

	private bool				m_isNotPlayEnhanceAni	= true;

	private long				m_autoEnhanceUseGold			= 0;
	private int					m_autoEnhanceCountValue			= 0;
	private bool				m_isAutoEnhanceMode				= false;

	/// <summary>
	/// Lowest VIP level whose service record enables auto enhancement, found in Start; stays 0 if
	/// none does, so the auto controls then always show.
	/// </summary>
	private int					m_needAutoEnhanceVipLevel		= 0;

	/// <summary>
	/// Hammer used by the last auto enhancement and how many were spent, handed to the result
	/// screen.
	/// </summary>
	private int					m_usedAutoEnhanceHammerItemID		= 0;
	private int					m_usedAutoEnhanceHammerItemUseCount	= 0;

	/// <summary>
	/// Hold-to-repeat timing for the count buttons: m_pressTime accumulates frame time, and a step
	/// fires once it passes m_activeTime, which then shrinks.
	/// </summary>
	private float				m_pressTime				= 0f;
	private float				m_activeTime			= 0f;
	private bool				m_isPressedIncreaseCount= false;
	private bool				m_isPressedDecreaseCount= false;

	/// <summary>
	/// Gold for the pending request: one step's cost in single mode, the sum over all steps in auto
	/// mode; OnClickEnhance compares it with the user's gold.
	/// </summary>
	private long				m_priceValue			= 0;

	//강화 제한 등급 값
	private int					m_enhanceLimitValue		= 0;

	public UnityEngine.Animation	m_enhanceAni			= null;
	public UITexture				m_icon					= null;
	public UISprite					m_star					= null;
	public UISprite					m_ratingFrame			= null;
	public UILabel					m_enhance				= null;
	public UILabel					m_name					= null;

	public UILabel					m_enhanceRateLabel		= null;

	public UILabel					m_hammerExplain			= null;

	/// <summary>
	/// Long-press state for the hammer buttons, used by Update to open the item explanation.
	/// </summary>
	private int						m_pressedHammerItemID		= 0;
	private bool					m_isPressedHammerItem		= false;
	private float					m_pressedHammerItemTime		= 0f;

	public UIToggle              	m_hammerButton          = null;
	public UIToggle              	m_silverHammerButton    = null;
	public UIToggle              	m_goldHammerButton      = null;

	public UILabel					m_hammerCount			= null;
	public UILabel					m_silverHammerCount		= null;
	public UILabel					m_goldHammerCount		= null;

	public UIButton					m_enhanceButton			= null;
	public UIButton					m_exitButton			= null;

	public UILabel					m_price					= null;

	public GameObject				m_enhanceView			= null;
	public UILabel					m_defaultOptionExp_Orig	= null;
	public UILabel					m_defaultOptionExp_Add	= null;
	public UILabel					m_randomOptionExp		= null;
	public UILabel					m_bonusOptionExplain	= null;

	public GameObject				m_autoEnhanceObject			= null;
	public UILabel					m_autoEnhanceCount			= null;
	public UIButton					m_increaseAutoEnhanceCountButton	= null;
	public UIButton					m_decreaseAutoEnhanceCountButton	= null;

	public void Start()
	{
		// Sorting by key makes the scan below stop at the lowest qualifying VIP level rather than
		// whichever comes first in table order.
		List<KeyValuePair<int, object>> tableList	= DB.GetTable(DF.TABLE.DB_VIP_Service).ToList();
		tableList.Sort((cmp1, cmp2)=> { return cmp1.Key.CompareTo(cmp2.Key); });

		for(int i=0, iend=tableList.Count; i < iend; ++i)
		{
			List<object> recordList = tableList[i].Value as List<object>;
			// Column 16 is read through GetDecryptionValue; the first key with a positive value
			// wins.
			if(0 < DB.GetDecryptionValue<int>(recordList[16]))
			{
				m_needAutoEnhanceVipLevel	= tableList[i].Key;
				break;
			}
		}

		m_isAutoEnhanceMode					= false;
		// A count of 1 means single enhancement, so the page starts in normal mode.
		m_autoEnhanceCountValue				= 1;
		m_autoEnhanceCount.text				= m_autoEnhanceCountValue.ToString();
	}

	public void Update()
	{
		if(m_isPressedHammerItem)
		{
			m_pressedHammerItemTime		+= Time.deltaTime;
			// Fires after 0.6 s of holding (2.0 × 0.3); the flag is cleared so the popup opens
			// once per press.
			if(2.0f * 0.3f < m_pressedHammerItemTime)
			{
				m_pressedHammerItemTime	= 0f;
				m_isPressedHammerItem	= false;

				PopupManager.Instance.InstItemExplainPopup(m_pressedHammerItemID);
			}
		}

		if(m_isPressedIncreaseCount)
		{
			m_pressTime	+= Time.deltaTime;
			if(m_pressTime > m_activeTime)
			{
				m_pressTime	= 0f;
				// Each repeat shortens the next wait by 30%: 0.5 s, then 0.35, 0.245 and so on, so
				// holding speeds up the count.
				m_activeTime*= 0.7f;

				//증가
				OnClickIncreaseAutoEnhanceCount();
			}
		}
		else if(m_isPressedDecreaseCount)
		{
			m_pressTime	+= Time.deltaTime;
			if(m_pressTime > m_activeTime)
			{
				m_pressTime	= 0f;
				m_activeTime*= 0.7f;

				//감소
				OnClickDecreaseAutoEnhanceCount();
			}
		}
	}

	public override void OnShow()
	{
		base.OnShow();

		m_enhanceButton.gameObject.SetActive(true);
		m_exitButton.gameObject.SetActive(true);

		// Stopping the clip clears any leftover enhancement animation; the auto-enhance controls
		// then appear only for users at or above the required VIP level.
		m_enhanceAni.Stop();

		//자동강화 %표시
		m_autoEnhanceObject.SetActive(m_needAutoEnhanceVipLevel <= App.Instance.m_userData.m_vipData.VipLevel);
	}

	public override void OnHide()
	{
		base.OnHide();
	}

	/// <summary>
	/// Callback for the max-enhance dialog in SetData; hides the topmost screen instead of showing
	/// the page.
	/// </summary>
	public void EnhanceLimitClose()
	{
		sgs_PanelManager.HideLastScreen();
	}

	/// <summary>
	/// Must run before enhancing, because it sets m_equipData, the rating and the price used by
	/// OnClickEnhance and the hammer handlers. Null input leaves the previous state untouched.
	/// </summary>
	public void SetData(EquipmentData equipData, bool isEquiped)
	{
		if( equipData == null )
			return;

		//강화 제한값 확인
		m_enhanceLimitValue = Util.GetEquipmentEnhanceLimit(equipData.ReferenceIndex);

		//최대 강화되어 있으면
		if( equipData.Enhance == m_enhanceLimitValue)
		{
			// At the enhance limit nothing is loaded; the OK dialog closes the screen through
			// EnhanceLimitClose.
			Util.ShowOkDialog("UI_hero_equipment_26", EnhanceLimitClose);
			return;
		}

		// 강화 버튼 활성화
		m_isNotPlayEnhanceAni	= true;

		m_equipData				= equipData;
		m_isEquiped				= isEquiped;

		// Discards any previous auto-enhance result so a stale one is not used for this item.
		m_autoEnhanceResultEquip= null;

		int equipIndex			= m_equipData.ReferenceIndex;

		// 아이콘
		m_icon.mainTexture		= Util.LoadEquipmentIcon(equipIndex);

		// 이름
		m_name.text				= Util.GetEquipmentName(equipIndex);

		// 강화 수치
		m_enhance.text			= Util.GetEnhanceString(m_equipData.Enhance);

		// Star
		m_equipmentRating		= DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, equipIndex);
		m_star.spriteName		= Util.GetIconStarSpriteName(m_equipmentRating);      
		
		// Frame
		m_ratingFrame.spriteName = Util.GetEquipmentRatingFrameName(m_equipmentRating);

		// 기본옵션
		int defauleOptionID			= DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.option1, equipIndex);

		// Shows the current default option value, and below it the value after adding the table's
		// option_add1 increment, both in the option's text format.
		m_defaultOptionExp_Orig.text= string.Format(Util.GetPassiveSkillExplainFormat(defauleOptionID, false), Util.GetFloatString(m_equipData.DefaultOptionValue));

		float defauleOptionValue	= m_equipData.DefaultOptionValue + DB.GetFloat(DF.TABLE.DB_equipment, DF.DB_equipment.option_add1, equipIndex);
		m_defaultOptionExp_Add.text = string.Format(Util.GetPassiveSkillExplainFormat(defauleOptionID, false), Util.GetFloatString(defauleOptionValue));

		// 추가옵션
		Util.SetEquipRandomOptionExplain(m_randomOptionExp, equipData);

		// 20강 미만인경우 5강화까지 보너스표시
		if(equipData.Enhance < 20)
		{
			m_bonusOptionExplain.gameObject.SetActive(true);
			// Integer division rounds down to the last multiple of 5, e.g. enhance 7 gives (1+1)*5
			// = 10 and enhance 4 gives 5.
			int nextEnhanceValue		= (equipData.Enhance/5 +1 )*5;			//다음강화로 보너스 옵션강화(현재강화 5일땐 10이 보너스 값 )

			m_bonusOptionExplain.text	= string.Format(LocalizationManager.Instance.GetString("SYS_equipment_enhanceinfo_01"), ("+" + nextEnhanceValue));
		}

		//망치 아이템 관련
		if(m_curUseHammerID == 0)
		{
			// 망치 선택 해제
			ClearHammerData();
		}

		// 망치 보유 수량
		ItemData itemData		= App.Instance.GetItemData(101);

		// A missing item record shows as 0.
		m_hammerCount.text		= (itemData != null)? itemData.ItemCount.ToString() : "0";

		itemData				= App.Instance.GetItemData(102);
		m_silverHammerCount.text= (itemData != null)? itemData.ItemCount.ToString() : "0";

		itemData				= App.Instance.GetItemData(103);
		m_goldHammerCount.text	= (itemData != null)? itemData.ItemCount.ToString() : "0";

		// The count persists between items, so the price follows whichever mode it selected
		// earlier.
		if(m_isAutoEnhanceMode)
			UpdateAutoEnhancePrice();
		else
			UpdateDefaultEnhancePrice();
	}

	/// <summary>
	/// Undoes the lock OnClickEnhance applies: releases the escape key, removes the input block and
	/// re-enables the buttons and hammer colliders.
	/// </summary>
	public void CancelEquipmentEnhance()
	{
		App.Instance.m_isBlockedEscapeKey = false;
		PopupManager.Instance.DestroyInputBlockPopup();
		PageUnitScreen.Instance.m_topInfo.SetActiveButtons(true);

		//버튼 활성화
		m_enhanceButton.gameObject.SetActive(true);
		m_exitButton.gameObject.SetActive(true);

		m_increaseAutoEnhanceCountButton.isEnabled					= true;
		m_decreaseAutoEnhanceCountButton.isEnabled					= true;
		m_hammerButton.GetComponent<BoxCollider>().enabled			= true;
		m_silverHammerButton.GetComponent<BoxCollider>().enabled	= true;
		m_goldHammerButton.GetComponent<BoxCollider>().enabled		= true;
	}

	public void OnClickEnhance()
	{
		//돈 체크
		if(m_priceValue > App.Instance.m_userData.Gold)
		{
			// m_priceValue was computed for the current mode, so in auto mode the whole sum must
			// be covered before anything is sent.
			Util.ShowOkCancelDialog("SYS_gold_need_01", PageUnitScreen.Instance.BuyGold);
			return;
		}

		//20강 이상이면 강화 불가
		if(m_equipData.Enhance >= 20)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_hero_enhance_03");
			return;
		}

		//일반강화
		if(m_isAutoEnhanceMode == false)
		{
			// Stock is rechecked at send time because it may have changed since the hammer was
			// selected.
			if(0 < m_curUseHammerID)
			{
				ItemData	itemData	= App.Instance.GetItemData(m_curUseHammerID);
				if(itemData == null || 0 >= itemData.ItemCount)
				{
					// 망치 갯수가 존재하지 않으면
					PopupManager.Instance.InstSimpleMessagePopup("SYS_hammer_info_02");

					// 망치 선택 해제
					ClearHammerData();
					return;
				}
			}

			PacketManager.Instance.gameClient.RequestEnhanceEquipment(
				m_equipData.UUID,
				PageUnitScreen.Instance.SelectedUnit.UUID,
				m_isEquiped,
				m_curUseHammerID );
		}
		//자동강화
		else
		{
			if(App.Instance.m_userData.m_vipData.VipLevel < m_needAutoEnhanceVipLevel)
			{
				Util.ShowVipLevelNotice(m_needAutoEnhanceVipLevel);
				return;
			}

			//값이 정상이 아니면
			if(0 == m_autoEnhanceCountValue  || 20 < m_autoEnhanceCountValue)
			{
				Debug.LogError("자동강화 횟수가 정상적이지 않습니다 : m_autoEnhanceCountValue : " + m_autoEnhanceCountValue);
				return;
			}

			PacketManager.Instance.gameClient.RequestAutoEnhanceEquipment(
				m_equipData.UUID,
				PageUnitScreen.Instance.SelectedUnit.UUID,
				m_isEquiped,
				m_autoEnhanceCountValue,
				m_curUseHammerID);
		}

		// From here the page stays locked until the result arrives: top buttons, escape key and
		// input are blocked, and the enhance, exit, count and hammer controls are disabled.
		m_isNotPlayEnhanceAni		= false;

		PageUnitScreen.Instance.m_topInfo.SetActiveButtons(false);
		App.Instance.m_isBlockedEscapeKey = true;
		PopupManager.Instance.InstInputBlockPopup(true);

		//버튼 비활성화
		m_enhanceButton.gameObject.SetActive(false);
		m_exitButton.gameObject.SetActive(false);

		m_increaseAutoEnhanceCountButton.isEnabled					= false;
		m_decreaseAutoEnhanceCountButton.isEnabled					= false;
		m_hammerButton.GetComponent<BoxCollider>().enabled			= false;
		m_silverHammerButton.GetComponent<BoxCollider>().enabled	= false;
		m_goldHammerButton.GetComponent<BoxCollider>().enabled		= false;
	}

	/// <summary>
	/// Handles a single enhancement result: stores it for CheckEndAnimation, updates the used
	/// hammer's label and stock, then plays the success or fail clip.
	/// </summary>
	public void SuccessEquipmentEnhance(string	enhancedEquipUUID,		bool isSuccess,			int enhanceValue,
										int		usedItemID,				int usedItemCurrentCount,
										int		newPassiveID,			int newOptionValue)
	{
		m_enhancedEquipUUID			= enhancedEquipUUID;
		m_isSuccess					= isSuccess;
		m_enhanceValue				= enhanceValue;
		m_newPassiveID				= newPassiveID;
		m_newOptionValue			= newOptionValue;

		//사용한 아이템 갯수
		if(0 < usedItemID)
		{
			if(usedItemID == 101)
			{
				m_hammerCount.text		= usedItemCurrentCount.ToString();

			}
			else if(usedItemID == 102)
			{
				m_silverHammerCount.text= usedItemCurrentCount.ToString();
			}
			else if(usedItemID == 103)
			{
				m_goldHammerCount.text	= usedItemCurrentCount.ToString();
			}

			// When the last hammer is spent, the selection is cleared so the next request is sent
			// without one.
			if(0 >= usedItemCurrentCount)
			{
				m_curUseHammerID		= 0;
				m_hammerExplain.text	= null;

				m_hammerButton.value	= false;
				m_silverHammerButton.value	= false;
				m_goldHammerButton.value	= false;
			}

			App.Instance.SetItemCount(usedItemID, usedItemCurrentCount);
		}

		// Rewind restarts the clip from its first frame even if it played before.
		m_enhanceAni.Rewind();
		if(m_isSuccess == true)
		{
			m_enhanceAni.Play(SUCCESS_CLIP);
		}
		else
		{
			m_enhanceAni.Play(FAIL_CLIP);
		}

		// Both coroutines are started by name; the sound waits one frame, and CheckEndAnimation
		// polls until the clip stops.
		StartCoroutine("CheckEndAnimationSound");
		// 애니메이션 완료 확인
		StartCoroutine("CheckEndAnimation");
	}

	/// <summary>
	/// Handles an auto-enhance result: keeps the resulting equipment and gold spent for the result
	/// screen, records the hammers spent, and plays the auto clip.
	/// </summary>
	public void SuccessEquipmentAutoEnhance(EquipmentInfo equipInfo,
											long useGold,
											int usedItemID,				int usedItemCurrentCount)
	{
		m_autoEnhanceResultEquip	= new EquipmentData(equipInfo);
		m_autoEnhanceUseGold		= useGold;

		//사용한 아이템 갯수
		if(0 < usedItemID)
		{
			// If the hammer record is missing, the method returns before any animation is played.
			ItemData	itemData	= App.Instance.GetItemData(usedItemID);
			if(null == itemData)
			{
				Debug.LogError("망치아이템이 없습니다 : " + usedItemID);
				return;
			}

			m_usedAutoEnhanceHammerItemID	 = usedItemID;
			// Read before SetItemCount overwrites the stock: e.g. 5 held and 2 left gives 3 used.
			m_usedAutoEnhanceHammerItemUseCount = itemData.ItemCount - usedItemCurrentCount;

			if(usedItemID == 101)
			{
				m_hammerCount.text		= usedItemCurrentCount.ToString();

			}
			else if(usedItemID == 102)
			{
				m_silverHammerCount.text= usedItemCurrentCount.ToString();
			}
			else if(usedItemID == 103)
			{
				m_goldHammerCount.text	= usedItemCurrentCount.ToString();
			}

			//망치아이템이 없으면
			if(0 >= usedItemCurrentCount)
			{
				m_curUseHammerID		= 0;
				m_hammerExplain.text	= null;

				m_hammerButton.value	= false;
				m_silverHammerButton.value	= false;
				m_goldHammerButton.value	= false;
			}

			App.Instance.SetItemCount(usedItemID, usedItemCurrentCount);
		}

		m_enhanceAni.Rewind();
		m_enhanceAni.Play(AUTO_ENHANCE_CLIP);

		StartCoroutine("CheckEndAnimationSound");
		// 애니메이션 완료 확인
		StartCoroutine("CheckEndAnimation");
	}


	IEnumerator CheckEndAnimationSound()
	{
		yield return new WaitForEndOfFrame();

		// In auto mode the success sound plays whatever the individual outcomes were.
		if(m_isAutoEnhanceMode)
		{
			SoundManager.PlaySFX(Util.LoadAudioClip("reinforce_success01", "Sounds/UISound"));
		}
		else
		{
			if(true == m_isSuccess)
			{
				SoundManager.PlaySFX(Util.LoadAudioClip("reinforce_success01", "Sounds/UISound"));
			}
			else
			{
				SoundManager.PlaySFX(Util.LoadAudioClip("reinforce_fail01", "Sounds/UISound"));
			}
		}
	}

	/// <summary>
	/// Polls every 0.5 s, so the first check happens half a second after the clip starts.
	/// </summary>
	IEnumerator CheckEndAnimation()
	{
		for(;;)
		{
			yield return new WaitForSeconds(0.5f);
			if(!m_enhanceAni.isPlaying)
			{
				//하나
				if(m_isAutoEnhanceMode == false)
				{
					// Single mode unlocks everything OnClickEnhance locked and pushes the result
					// to the equipment view.
					CompleteEnhance();
					PageUnitScreen.Instance.m_unitEquipmentView.UpdateEnhanceEquipment(m_enhancedEquipUUID, m_isEquiped, m_isSuccess, m_enhanceValue, m_newPassiveID, m_newOptionValue);
					App.Instance.m_isBlockedEscapeKey = false;
					PopupManager.Instance.DestroyInputBlockPopup();	
					PageUnitScreen.Instance.m_topInfo.SetActiveButtons(true);
				}
				//여러회
				else
				{
					//결과창
					ShowAutoEnhanceResult();
				}
				
				break;
			}
		}

		//더이상 애니메이션이 동작하지 않게 하기
		m_isNotPlayEnhanceAni		= true;
	}

	void CompleteEnhance()
	{
		//버튼 활성화
		m_enhanceButton.gameObject.SetActive(true);
		m_exitButton.gameObject.SetActive(true);

		m_increaseAutoEnhanceCountButton.isEnabled					= true;
		m_decreaseAutoEnhanceCountButton.isEnabled					= true;
		m_hammerButton.GetComponent<BoxCollider>().enabled			= true;
		m_silverHammerButton.GetComponent<BoxCollider>().enabled	= true;
		m_goldHammerButton.GetComponent<BoxCollider>().enabled		= true;
	}

	/// <summary>
	/// Opens the result screen with the equipment before and after, the estimated and actual gold,
	/// and the hammer used with its count. It also passes this page so OK can call
	/// OnClickAutoEnhanceResultOK. Unlike the single path, CheckEndAnimation releases no escape-key
	/// or input block here.
	/// </summary>
	void ShowAutoEnhanceResult()
	{
		sgs_PanelManager.ShowScreen("EquipmentAutoEnhanceResult", "EquipmentAutoEnhanceResult", true, false, false, false, false);

		PageEquipmentAutoEnhanceResult	enhanceResultPage		= Util.GetPanelComponent<PageEquipmentAutoEnhanceResult>("EquipmentAutoEnhanceResult");
		if(enhanceResultPage)
		{
			enhanceResultPage.Set(m_equipData,
							m_autoEnhanceResultEquip,		m_priceValue,		m_autoEnhanceUseGold,
				             	m_usedAutoEnhanceHammerItemID,	m_usedAutoEnhanceHammerItemUseCount,
								this);
		}
	}

	/// <summary>
	/// Re-enables the controls and sends the new equipment data to the equipment view.
	/// </summary>
	public void OnClickAutoEnhanceResultOK()
	{
		CompleteEnhance();
		PageUnitScreen.Instance.m_unitEquipmentView.UpdateAutoEnhanceEquipment(m_autoEnhanceResultEquip, m_isEquiped);
	}

	#region 자동강화관련
	/// <summary>
	/// Caps the count at 10; each change recomputes the price and may switch the mode.
	/// </summary>
	public void OnClickIncreaseAutoEnhanceCount()
	{
		//증가
		if(m_autoEnhanceCountValue < 10)
		{
			++m_autoEnhanceCountValue;
			m_autoEnhanceCount.text		= m_autoEnhanceCountValue.ToString();

			UpdateEnhancePrice();
		}
	}

	/// <summary>
	/// Resets the timer first so each hold starts with a 0.5 s wait before Update repeats the step.
	/// </summary>
	public void OnPressedIncreaseAutoEnhanceCount()
	{
		OnUnpressedIncreaseAutoEnhanceCount();

		m_isPressedIncreaseCount	= true;
	}

	public void OnUnpressedIncreaseAutoEnhanceCount()
	{
		m_pressTime					= 0f;
		m_activeTime				= 0.5f;
		m_isPressedIncreaseCount	= false;
	}

	/// <summary>
	/// The floor of 1 keeps the count valid for OnClickEnhance.
	/// </summary>
	public void OnClickDecreaseAutoEnhanceCount()
	{
		//감소
		if(m_autoEnhanceCountValue > 1)
		{
			--m_autoEnhanceCountValue;
			m_autoEnhanceCount.text		= m_autoEnhanceCountValue.ToString();

			UpdateEnhancePrice();
		}
	}

	public void OnPressedDecreaseAutoEnhanceCount()
	{
		OnUnpressedDecreaseAutoEnhanceCount();

		m_isPressedDecreaseCount	= true;
	}

	public void OnUnpressedDecreaseAutoEnhanceCount()
	{
		m_pressTime					= 0f;
		m_activeTime				= 0.5f;
		m_isPressedDecreaseCount	= false;
	}

	/// <summary>
	/// The count alone decides the mode: above 1 is auto mode, with a summed price and no
	/// success-rate label; 1 is single mode, showing both the price and the rate.
	/// </summary>
	void UpdateEnhancePrice()
	{
		//1보다 커야 자동 표시
		//강화확률 평균 확인표시
		//돈은 합계
		if(1 < m_autoEnhanceCountValue)
		{
			// 자동 강화 표시용
			m_isAutoEnhanceMode			= true;

			m_enhanceRateLabel.gameObject.SetActive( false );

			UpdateAutoEnhancePrice();
		}
		else
		{
			// 일반 강화 표시용
			m_isAutoEnhanceMode			= false;

			m_enhanceRateLabel.gameObject.SetActive( true );

			UpdateDefaultEnhancePrice();
		}
	}

	/// <summary>
	/// Reads the next level's row (Enhance + 1) in the gold column named by rating, e.g. rating 3
	/// at +7 reads gold_rating_3 at row 8; the success rate comes from the same row.
	/// </summary>
	void UpdateDefaultEnhancePrice()
	{
		if( m_equipData == null )
			return;

		//돈계산
		m_priceValue 			= DB.GetInt
		(
			DF.TABLE.DB_equipment_upgrade,
			Util.GetEnumType<DF.DB_equipment_upgrade>("gold_rating_" + m_equipmentRating.ToString(), false),
			m_equipData.Enhance + 1
		);

		//강화확률
		int enhanceRate 		= DB.GetInt
		(
			DF.TABLE.DB_equipment_upgrade,
			DF.DB_equipment_upgrade.success,
			m_equipData.Enhance + 1
		);

		// 강화 확률 메세지 표시
		m_enhanceRateLabel.text		= string.Format( LocalizationManager.Instance.GetString("SYS_hammer_info_03"), enhanceRate );

		m_price.text = Util.GetNumberCommaString( m_priceValue );
	}

	void UpdateAutoEnhancePrice()
	{
		if( m_equipData == null )
			return;

		//돈계산
		m_priceValue			= 0;

		// The column depends only on the rating, so it is resolved once outside the loop.
		DF.DB_equipment_upgrade enumType 	= Util.GetEnumType<DF.DB_equipment_upgrade>("gold_rating_" + m_equipmentRating.ToString(), false);

		for( int addEnhanceValue=0; addEnhanceValue < m_autoEnhanceCountValue; ++addEnhanceValue )
		{
			//강화횟수별 금액보고 계산

			int enhanceValue	= (m_equipData.Enhance + (addEnhanceValue + 1));
			// Rows past 20 are clamped to 20, e.g. at +18 with 4 steps the rows 19, 20, 20 and 20
			// are summed.
			if( enhanceValue > 20 )
				enhanceValue = 20;

			m_priceValue += DB.GetInt
			(
				DF.TABLE.DB_equipment_upgrade,
				enumType,
				enhanceValue
			);
		}

		m_price.text = Util.GetNumberCommaString( m_priceValue );
	}
	#endregion

	#region 망치

	/// <summary>
	/// Press handlers arm the long press in Update; the ID picks which item's explanation opens.
	/// </summary>
	public void OnPressedHammer()
	{
		m_pressedHammerItemID		= 101;
		m_isPressedHammerItem		= true;
	}

	public void OnPressedSilverHammer()
	{
		m_pressedHammerItemID		= 102;
		m_isPressedHammerItem		= true;
	}

	public void OnPressedGoldHammer()
	{
		m_pressedHammerItemID		= 103;
		m_isPressedHammerItem		= true;
	}

	/// <summary>
	/// Releasing before 0.6 s cancels the explanation popup.
	/// </summary>
	public void OnUnpressedHammer()
	{
		m_pressedHammerItemID		= 0;
		m_pressedHammerItemTime		= 0f;
		m_isPressedHammerItem		= false;
	}


	/// <summary>
	/// Toggles the basic hammer (101). It is rejected below +5 or without stock, and clicking it
	/// again while selected deselects it. On success the other two toggles are cleared and the
	/// bonus value from the item table is shown.
	/// </summary>
	public void OnClickHammer()
	{
		bool hasError			= false;

		//5강 미만이면 사용 불가
		if(m_equipData.Enhance < 5)
		{
			hasError		= true;
			PopupManager.Instance.InstSimpleMessagePopup("SYS_hammer_info_01");
		}

		//망치가 존재하지 않으면
		ItemData	itemData	= App.Instance.GetItemData(101);
		if(!hasError)
		{
			// Only checked when the level check passed, so at most one message appears.
			if(null == itemData || 0 >= itemData.ItemCount)
			{
				hasError = true;
				PopupManager.Instance.InstSimpleMessagePopup("SYS_hammer_info_02");
			}
		}

		//이전에 적용된 망치와 같은망치면 해제하자
		if(m_curUseHammerID == 101)
		{
			//선택된 망치 해제
			m_curUseHammerID		= 0;
			m_hammerExplain.text	= null;
			// Treating a deselect as an error reuses the path that forces the toggle off.
			hasError				= true;
		}

		if(hasError)
		{
			m_hammerButton.value	= false;
			return;
		}

		m_hammerButton.value		= true;
		m_silverHammerButton.value	= false;
		m_goldHammerButton.value	= false;

		m_curUseHammerID			= 101;

		// 설명 메세지 출력
		int resultValue				= HelperExtensions.TableExtensions.GetInt( DF.TABLE.DB_item_base, DF.DB_item_base.result_val, m_curUseHammerID );
		m_hammerExplain.text		= "(+" + string.Format(LocalizationManager.Instance.GetString("SYS_hammer_info_04"), resultValue )  + ")";
	}

	/// <summary>
	/// Same rules as OnClickHammer, for item 102 and the silver toggle.
	/// </summary>
	public void OnClickSilverHammer()
	{
		bool hasError			= false;

		//5강 미만이면 사용 불가
		if(m_equipData.Enhance < 5)
		{
			hasError		= true;
			PopupManager.Instance.InstSimpleMessagePopup("SYS_hammer_info_01");
		}

		//망치가 존재하지 않으면
		ItemData	itemData	= App.Instance.GetItemData(102);
		if(!hasError)
		{
			if(null == itemData || 0 >= itemData.ItemCount)
			{
				hasError = true;
				PopupManager.Instance.InstSimpleMessagePopup("SYS_hammer_info_02");
			}
		}

		//이전에 적용된 망치와 같은망치면 해제하자
		if(m_curUseHammerID == 102)
		{
			//선택된 망치 해제
			m_curUseHammerID		= 0;
			m_hammerExplain.text	= null;
			hasError				= true;
		}

		if(hasError)
		{
			m_silverHammerButton.value	= false;
			return;
		}

		m_hammerButton.value		= false;
		m_silverHammerButton.value	= true;
		m_goldHammerButton.value	= false;

		m_curUseHammerID			= 102;

		int resultValue				= HelperExtensions.TableExtensions.GetInt( DF.TABLE.DB_item_base, DF.DB_item_base.result_val, m_curUseHammerID );
		m_hammerExplain.text		= "(+" + string.Format(LocalizationManager.Instance.GetString("SYS_hammer_info_04"), resultValue ) + ")";
	}

	/// <summary>
	/// Same rules as OnClickHammer, for item 103 and the gold toggle.
	/// </summary>
	public void OnClickGoldHammer()
	{
		bool hasError			= false;

		//5강 미만이면 사용 불가
		if(m_equipData.Enhance < 5)
		{
			hasError		= true;
			PopupManager.Instance.InstSimpleMessagePopup("SYS_hammer_info_01");
		}

		//망치가 존재하지 않으면
		ItemData	itemData	= App.Instance.GetItemData(103);
		if(!hasError)
		{
			if(null == itemData || 0 >= itemData.ItemCount)
			{
				hasError = true;
				PopupManager.Instance.InstSimpleMessagePopup("SYS_hammer_info_02");
			}
		}

		//이전에 적용된 망치와 같은망치면 해제하자
		if(m_curUseHammerID == 103)
		{
			//선택된 망치 해제
			m_curUseHammerID		= 0;
			m_hammerExplain.text	= null;
			hasError				= true;
		}

		if(hasError)
		{
			m_goldHammerButton.value	= false;
			return;
		}

		m_hammerButton.value		= false;
		m_silverHammerButton.value	= false;
		m_goldHammerButton.value	= true;

		m_curUseHammerID			= 103;

		int resultValue				= HelperExtensions.TableExtensions.GetInt( DF.TABLE.DB_item_base, DF.DB_item_base.result_val, m_curUseHammerID );
		m_hammerExplain.text		= "(+" + string.Format(LocalizationManager.Instance.GetString("SYS_hammer_info_04"), resultValue ) + ")";
	}


	/// <summary>
	/// Leaves no hammer selected, the explanation blank and all three toggles off.
	/// </summary>
	private void ClearHammerData()
	{
		//망치 선택 해제
		m_curUseHammerID		= 0;
		m_hammerExplain.text	= null;

		m_hammerButton.value		= false;
		m_silverHammerButton.value	= false;
		m_goldHammerButton.value	= false;
	}

	#endregion
}
