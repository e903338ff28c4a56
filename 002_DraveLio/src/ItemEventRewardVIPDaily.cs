/*
 * Fills one row of the VIP daily reward list for one of four event types and enables its claim
 * button until the reward is taken. Set maps the type to three values: an item id from
 * GameEvent.VipDailyEventRewardId, a free count from the VIP service row at the user's VIP level,
 * and that event's accept value. It then shows the icon, the rating marks and a name-and-count
 * label. OnClickReward sends the stored type and OnClickItem the stored item id, so Set must run
 * first.
 */
using UnityEngine;

public class ItemEventRewardVIPDaily : MonoBehaviour
{
	public UITexture m_texItemIcon;
	public UISprite  m_sptRatingStar;
	public UISprite  m_sptRatingFrame;
	public UILabel   m_lblDesc;
	public UIButton  m_btnReward;
	
	public GameObject m_objComplete;
	
	private ExpansionEventType m_eventType;
	/// <summary>
	/// Set by the switch in Set and reused by OnClickItem without another table read.
	/// </summary>
	private int m_itemId;
	
	public void Set(ExpansionEventType vipDailyEventType)
	{
		m_eventType = vipDailyEventType;
		m_objComplete.SetActive(false);
		
		int itemCount = 0;
		int accept = 0;
		
		// Each case uses its own index, 0 to 3, and its own VIP service column. Any other type
		// leaves m_itemId as it was, the count at 0 and accept at 0, which enables the button.
		switch(m_eventType)
		{
		case ExpansionEventType.ClearTicketDaily:
			m_itemId = GameEvent.VipDailyEventRewardId[0];
			itemCount = DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.free_clear_ticket, App.Instance.m_userData.m_vipData.VipLevel);
			accept = GameEvent.Instance.GetLevelArrivalEvent(ExpansionEventType.ClearTicketDaily).accept;
			break;
		case ExpansionEventType.CheeseCountDaily:
			m_itemId = GameEvent.VipDailyEventRewardId[1];
			itemCount = DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.free_cheese, App.Instance.m_userData.m_vipData.VipLevel);
			accept = GameEvent.Instance.GetLevelArrivalEvent(ExpansionEventType.CheeseCountDaily).accept;
			break;
		case ExpansionEventType.KeyCountDaily:
			m_itemId = GameEvent.VipDailyEventRewardId[2];
			itemCount = DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.free_key, App.Instance.m_userData.m_vipData.VipLevel);
			accept = GameEvent.Instance.GetLevelArrivalEvent(ExpansionEventType.KeyCountDaily).accept;
			break;
		case ExpansionEventType.SwordCountDaily:
			m_itemId = GameEvent.VipDailyEventRewardId[3];
			itemCount = DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.free_sword, App.Instance.m_userData.m_vipData.VipLevel);
			accept = GameEvent.Instance.GetLevelArrivalEvent(ExpansionEventType.SwordCountDaily).accept;
			break;
		}
		
		m_texItemIcon.mainTexture = Util.LoadItemInfoIcon(m_itemId);
		
		ITEM_INFO_TYPE type = Util.GetEnumType<ITEM_INFO_TYPE>(DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_type, m_itemId));
		
		m_sptRatingStar.gameObject.SetActive(false);
		m_sptRatingFrame.gameObject.SetActive(false);
		
		if( type == ITEM_INFO_TYPE.EQUIPMENT )
		{
			int equipId = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, m_itemId);
			int rating = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, equipId);
			
			m_sptRatingStar.gameObject.SetActive(true);
			m_sptRatingStar.spriteName = Util.GetIconStarSpriteName(rating);
			
			m_sptRatingFrame.gameObject.SetActive(true);
			m_sptRatingFrame.spriteName = Util.GetEquipmentRatingFrameName(rating);
		}
		else if( type == ITEM_INFO_TYPE.SOUL )
		{
			int soulid = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, m_itemId);
			// Soul rating is the last decimal digit of the content id, so 20345 gives 5.
			int rating = soulid % 10;
			
			m_sptRatingStar.gameObject.SetActive(true);
			m_sptRatingStar.spriteName = Util.GetIconStarSpriteName(rating);
		}
		
		// An item name N with count 3 reads "N x 3".
		m_lblDesc.text = string.Format("{0} x {1}", DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_name, m_itemId, true), itemCount);
		
		// Any nonzero accept counts as claimed here, unlike the level rows, which test one bit per
		// reward.
		if( accept != 0 )
		{
			m_objComplete.SetActive(true);
			m_btnReward.isEnabled = false;
		}
		else
		{
			m_btnReward.isEnabled = true;
		}
	}
	
	public void OnClickReward()
	{
		if( GameEvent.Instance.IsProgressExpansionEventReward == false )
		{
			// The reward id is always 1 for these rows; the event type alone tells them apart.
			PacketManager.Instance.gameClient.RequestExpansionEventReward(1/*server idx*/, (int)LocalizationManager.Instance.Language, m_eventType, 1);
			
			GameEvent.Instance.IsProgressExpansionEventReward = true;
		}
	}
	
	public void OnClickItem()
	{
		if( m_itemId != 0 )
		{
			PopupManager.Instance.InstItemExplainPopup(m_itemId);
		}
	}
}
