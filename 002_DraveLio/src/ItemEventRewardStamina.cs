/*
 * Fills one row of the daily stamina reward list and decides whether its claim button can be
 * pressed. Set stores the reward id and builds today's claim window from
 * GameEvent.StaminaRewardHours. It shows the item, its rating marks and its count from the daily
 * stamina table, and reads the claimed state from a bitmask in the event record. OnClickReward and
 * OnClickItem use the stored id, so Set must run first. Claim clicks share GameEvent's in-progress
 * flag with the other reward rows.
 */
using UnityEngine;
using System;

public class ItemEventRewardStamina : MonoBehaviour
{
	public UITexture m_texItemIcon;
	public UISprite  m_sptRatingStar;
	public UISprite  m_sptRatingFrame;
	public UILabel   m_lblDesc;
	public UILabel   m_lblItemCount;
	public UIButton  m_btnReward;
	public GameObject m_objComplete;
	
	private int m_rewardId;
	
	public void Set(int rewardId)
	{
		m_rewardId = rewardId;
		m_objComplete.SetActive(false);
		
		// Both ends are hour offsets from today's midnight: offsets 12 and 14 give 12:00 to 14:00,
		// and the label shows "12" and "14".
		DateTime now = DateTime.Today;
		
		DateTime startTime = now.AddHours(GameEvent.StaminaRewardHours[m_rewardId, 0]);
		DateTime endTime = now.AddHours(GameEvent.StaminaRewardHours[m_rewardId, 1]);
		
		m_lblDesc.text = string.Format(LocalizationManager.Instance.GetString("SYS_event_staminadesc_01"), startTime.ToString("HH"), endTime.ToString("HH"));
		
		int itemId = DB.GetInt(DF.TABLE.DB_daily_Stamina, DF.DB_daily_Stamina.item_id1, m_rewardId);
		m_texItemIcon.mainTexture = Util.LoadItemInfoIcon(itemId);
		
		ITEM_INFO_TYPE type = Util.GetEnumType<ITEM_INFO_TYPE>(DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_type, itemId));
		
		m_sptRatingStar.gameObject.SetActive(false);
		m_sptRatingFrame.gameObject.SetActive(false);
		
		if( type == ITEM_INFO_TYPE.EQUIPMENT )
		{
			int equipId = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemId);
			int rating = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, equipId);
			
			m_sptRatingStar.gameObject.SetActive(true);
			m_sptRatingStar.spriteName = Util.GetIconStarSpriteName(rating);
			
			m_sptRatingFrame.gameObject.SetActive(true);
			m_sptRatingFrame.spriteName = Util.GetEquipmentRatingFrameName(rating);
		}
		else if( type == ITEM_INFO_TYPE.SOUL )
		{
			int soulid = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemId);
			// Soul rating is the last decimal digit of the content id, so 20345 gives 5; no frame
			// is shown for souls.
			int rating = soulid % 10;
			
			m_sptRatingStar.gameObject.SetActive(true);
			m_sptRatingStar.spriteName = Util.GetIconStarSpriteName(rating);
		}
		
		m_lblItemCount.text = "x " + Util.GetNumberCommaString( DB.GetInt(DF.TABLE.DB_daily_Stamina, DF.DB_daily_Stamina.item_count1, m_rewardId));
		
		int accept = GameEvent.Instance.GetLevelArrivalEvent(ExpansionEventType.SteminaDaily).accept;
		// Bit rewardId marks a claimed reward: rewardId 2 tests 0x04, so accept 5 (binary 101)
		// counts as claimed.
		if( (accept & (0x01 << m_rewardId)) != 0 )
		{
			m_objComplete.SetActive(true);
			m_btnReward.isEnabled = false;
		}
		else
		{
			DateTime todayNow = System.DateTime.Now;
			
			// Start is inclusive and end exclusive, and this class sets the button state only when
			// Set runs, not as time passes.
			if( startTime <= todayNow && todayNow < endTime )
				m_btnReward.isEnabled = true;
			else
				m_btnReward.isEnabled = false;
		}
	}
	
	public void OnClickReward()
	{
		if( GameEvent.Instance.IsProgressExpansionEventReward == false )
		{
			PacketManager.Instance.gameClient.RequestExpansionEventReward(1/*server idx*/, (int)LocalizationManager.Instance.Language, ExpansionEventType.SteminaDaily, (short)m_rewardId);
			
			GameEvent.Instance.IsProgressExpansionEventReward = true;
		}
	}
	
	public void OnClickItem()
	{
		int itemId = DB.GetInt(DF.TABLE.DB_daily_Stamina, DF.DB_daily_Stamina.item_id1, m_rewardId);
		
		if( itemId != 0 )
		{
			PopupManager.Instance.InstItemExplainPopup(itemId);
		}
	}
}
