/*
 * Confirms a purchase for one special summon slot. Set records the slot index, and OnShow works
 * out the arcane stone price: free while the daily special summon count is zero, otherwise read
 * from the cost table. OnShow also re-arms the summon button. OnClickSummon sends a single buy
 * request. When the result returns, SuccessSummon stores the item, shows its icon with a star or
 * rating frame, and plays the draw animation. CheckAnimation waits for the animation to end, then
 * opens the slot on PageSoulStone and closes this screen. Escape stays blocked for the whole
 * animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PageSoulStoneSpecialCheck : UIBasePage
{
	// ================================================================================================
	// NGUI 멤버 변수들
	
	public Animation m_drawAni;
	
	public UILabel m_slotNumber;
	public UITexture m_icon;
	public UISprite m_star;
	public UISprite m_ratingFrame;
	
	// 가격 및 FREE
	public UILabel m_free;
	public UILabel m_price;
	
	// 각종 버튼
	public UIButton m_summonButton;
	public UIButton m_cancelButton;
	
	// ================================================================================================
	// 기본 멤버 변수들
	
	// 셋팅 완료 여부
	private bool m_isCompleteSetData;
	// 소환버튼 클릭했는지 확인
	private bool m_isClickedSummon;


	// 인덱스 (0~5 : 서버 정의됨)
	private int m_index;
	
	// 컨텐츠에 오픈될 ITEM_INFO 아이디
	private int m_itemInfoID;
	
	// 현재 버튼의 아케인스톤 값
	private int m_arcaneStonePriceValue;	
	
	// ================================================================================================
	#region UNITY_ENGINE_METHODS
	
	public override void OnShow()
	{
		base.OnShow();
		
		m_drawAni.Stop();

		m_summonButton.gameObject.SetActive(true);
		m_cancelButton.gameObject.SetActive(true);
		
		// The price row is the daily count plus one, clamped to the cost table's row count. For
		// example, count 2 reads row 3, while count 9 with 5 rows reads row 5.
		if (App.Instance.m_userData.m_vipData.DailySpecialSummonCount > 0)
		{
			m_free.gameObject.SetActive(false);
			m_price.gameObject.SetActive(true);
			
			// 증가되야할 갯수
			int increaseCount = App.Instance.m_userData.m_vipData.DailySpecialSummonCount + 1;
			
			// 마지막 인덱스 값으로
			int maxRow = DB.GetTable(DF.TABLE.DB_contents_cost).Count;
			if (increaseCount > maxRow)
			{
				increaseCount = maxRow;
			}

			m_arcaneStonePriceValue = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_contents_cost, DF.DB_contents_cost.special_summon_cost, increaseCount);
			
			m_price.text = Util.GetNumberCommaString(m_arcaneStonePriceValue);
			
		}
		else
		{ // 공짜
			m_free.gameObject.SetActive(true);
			m_price.gameObject.SetActive(false);
			
			// A zero price always passes the stone check in OnClickSummon.
			m_arcaneStonePriceValue = 0;
		}
		
		// Re-arms the button each time the panel shows; until OnShow has run, OnClickSummon
		// ignores clicks.
		m_isClickedSummon = false;
		m_isCompleteSetData = true;
	}
	
	// 인덱스 셋팅
	public void Set(int index)
	{
		m_index = index;
		// Shown 1-based, so index 0 displays "1".
		m_slotNumber.text = (m_index + 1).ToString();		
	}
	
	#endregion
	// ================================================================================================
	#region EVENT_METHOD
	
	public void OnClickSummon()
	{
		// m_isClickedSummon blocks a second request while the first is pending, and only the next
		// OnShow resets it.
		if (m_isCompleteSetData == false || m_isClickedSummon)
		{
			return;
		}
				
		// 보유 아케인스톤이 현재 소환으로 사용될 아케인 스톤보다 적은 경우 메시지 팝업 띄우고 리턴
		if (m_arcaneStonePriceValue > App.Instance.m_userData.ArcaneStone)
		{
			PopupManager.Instance.InstSimpleMessagePopup("SYS_summon_soulstone_01", true);
			return;
		}

		// Set before sending so that a double tap cannot buy twice.
		m_isClickedSummon = true;
		PacketManager.Instance.gameClient.BuySpecialSummonSoul((short)m_index);
	}
	
	public void SuccessSummon(int index, ItemResultInfo itemResultInfo)
	{
		// Escape stays blocked and both buttons stay hidden until CheckAnimation finishes, so the
		// panel cannot be closed mid-draw.
		App.Instance.m_isBlockedEscapeKey = true;
		
		m_summonButton.gameObject.SetActive(false);
		m_cancelButton.gameObject.SetActive(false);
		
		// Records the drawn item against the slot index given to Set.
		PrivateDBManager.Instance.SetSpecialSummonSlotItemInfoID(m_index, itemResultInfo.itemId);

		m_itemInfoID = itemResultInfo.itemId;
		m_icon.mainTexture = Util.LoadItemInfoIcon(m_itemInfoID);
		
		// 별 or 레어리티 처리
		SetRatingInfo(m_itemInfoID);

		// Rewinding before Play restarts the draw from its first frame when the panel is reused.
		m_drawAni.Rewind();
		m_drawAni.Play();

		StartCoroutine("CheckAnimation");
	}
	
	private IEnumerator CheckAnimation()
	{
		// Polls at each end of frame until the animation stops. It then unblocks escape, opens the
		// slot on the main page and hides this top screen, in that order.
		while (true)
		{
			yield return new WaitForEndOfFrame();
			
			if (m_drawAni.isPlaying == false)
			{
				break;
			}
		}
		
		App.Instance.m_isBlockedEscapeKey = false;

		PageSoulStone.Instance.OpenSpecialSummonSlot(m_index, m_itemInfoID);
		sgs_PanelManager.HideLastScreen();
	}

	#endregion
	// ================================================================================================
	#region PRIVATE METHOD

	private void SetRatingInfo(int itemInfoID)
	{
		ITEM_INFO_TYPE itemTypeValue = (ITEM_INFO_TYPE)Util.GetEnumType<ITEM_INFO_TYPE>(HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_type, itemInfoID, false));

		// Souls get a star sprite from the last digit of their content ID, equipment gets a frame
		// from its equipment rating, and any other type hides both.
		switch (itemTypeValue)
		{
		case ITEM_INFO_TYPE.SOUL:
			int soulStoneInfoID = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemInfoID);

			m_star.gameObject.SetActive(true);
			m_star.spriteName = Util.GetIconStarSpriteName((soulStoneInfoID % 10));
			
			m_ratingFrame.gameObject.SetActive(false);
			
			break;
		case ITEM_INFO_TYPE.EQUIPMENT:
			int equipmentID = HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemInfoID);

			m_star.gameObject.SetActive(false);
			
			m_ratingFrame.gameObject.SetActive(true);
			m_ratingFrame.spriteName = Util.GetEquipmentRatingFrameName(HelperExtensions.TableExtensions.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, equipmentID));
			break;
		default:
			m_star.gameObject.SetActive(false);
			m_ratingFrame.gameObject.SetActive(false);
			break;
		}
	}
	
	#endregion
}
