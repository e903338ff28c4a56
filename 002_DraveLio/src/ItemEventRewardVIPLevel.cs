/*
 * Fills one row of the VIP level reward list: a localized required-VIP-level label, up to four
 * reward slots and a claim button. Set reads a VIP level event row keyed by reward id. A slot with
 * item id 0 has its icon hidden; any other slot gets an icon, rating marks chosen by item type,
 * and a comma-formatted count. The four slot blocks repeat the same steps with numbered fields and
 * columns, so edits must go into all four. The claimed state is bit rewardId of the VIPArrival
 * accept mask, and the OnClickItem methods reread the columns Set used.
 */
using UnityEngine;

public class ItemEventRewardVIPLevel : MonoBehaviour
{
	public UILabel   m_lblLevel;
	
	public UILabel   m_lblItemCount1;
	public UILabel   m_lblItemCount2;
	public UILabel   m_lblItemCount3;
	public UILabel   m_lblItemCount4;
	
	/// <summary>
	/// Each slot has an icon, a star and a frame; hiding the icon object is how Set hides an empty
	/// slot.
	/// </summary>
	public UITexture m_texItemIcon1;
	public UISprite  m_sptRatingStar1;
	public UISprite  m_sptRatingFrame1;
	public UITexture m_texItemIcon2;
	public UISprite  m_sptRatingStar2;
	public UISprite  m_sptRatingFrame2;
	public UITexture m_texItemIcon3;
	public UISprite  m_sptRatingStar3;
	public UISprite  m_sptRatingFrame3;
	public UITexture m_texItemIcon4;
	public UISprite  m_sptRatingStar4;
	public UISprite  m_sptRatingFrame4;
	
	public UIButton  m_btnReward;
	
	public GameObject m_objComplete;
	
	/// <summary>
	/// Row key of the VIP level event table and bit index into the VIPArrival accept mask.
	/// </summary>
	private int m_rewardId;
	
	public void Set(int rewardId)
	{
		m_rewardId = rewardId;
		m_objComplete.SetActive(false);
		
		// Condition VIP level, used for the label and compared with the user's VIP level to enable
		// the button.
		int level = DB.GetInt(DF.TABLE.DB_level_vipevent, DF.DB_level_vipevent.condition_lv, rewardId);
		
		// The level fills the first placeholder of the localized format string.
		m_lblLevel.text = string.Format(LocalizationManager.Instance.GetString("SYS_event_viplevelbenefits_01"), level);
		
		//----------item1----------
		int itemId = DB.GetInt(DF.TABLE.DB_level_vipevent, DF.DB_level_event.item_id1, m_rewardId);
		
		// Item id 0 marks an empty slot; its count label keeps whatever text it had.
		if( itemId != 0 )
		{
			m_texItemIcon1.gameObject.SetActive(true);
			
			ITEM_INFO_TYPE type = Util.GetEnumType<ITEM_INFO_TYPE>(DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_type, itemId));
			m_texItemIcon1.mainTexture = Util.LoadItemInfoIcon(itemId);
			
			// Hidden first so item types other than equipment and soul show no marks and nothing
			// lingers from an earlier Set.
			m_sptRatingStar1.gameObject.SetActive(false);
			m_sptRatingFrame1.gameObject.SetActive(false);
			
			if( type == ITEM_INFO_TYPE.EQUIPMENT )
			{
				// Equipment: the content column holds an equipment id whose rating picks both the
				// star and the frame sprite.
				int equipId = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemId);
				int rating = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, equipId);
				
				m_sptRatingStar1.gameObject.SetActive(true);
				m_sptRatingStar1.spriteName = Util.GetIconStarSpriteName(rating);
				
				m_sptRatingFrame1.gameObject.SetActive(true);
				m_sptRatingFrame1.spriteName = Util.GetEquipmentRatingFrameName(rating);
			}
			else if( type == ITEM_INFO_TYPE.SOUL )
			{
				int soulid = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemId);
				// Soul: the rating is the last decimal digit of the content id, for example 20345
				// gives 5, and the frame stays hidden.
				int rating = soulid % 10;
				
				m_sptRatingStar1.gameObject.SetActive(true);
				m_sptRatingStar1.spriteName = Util.GetIconStarSpriteName(rating);
			}
			
			m_lblItemCount1.text = Util.GetNumberCommaString(DB.GetInt(DF.TABLE.DB_level_vipevent, DF.DB_level_event.id1_count, m_rewardId));
		}
		else
		{
			m_texItemIcon1.gameObject.SetActive(false);
		}
		
		//----------item2----------
		itemId = DB.GetInt(DF.TABLE.DB_level_vipevent, DF.DB_level_event.item_id2, m_rewardId);
		
		// Slot 2 repeats slot 1 with the _2 fields and the item_id2 and id2_count columns.
		if( itemId != 0 )
		{
			m_texItemIcon2.gameObject.SetActive(true);
			
			ITEM_INFO_TYPE type = Util.GetEnumType<ITEM_INFO_TYPE>(DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_type, itemId));
			m_texItemIcon2.mainTexture = Util.LoadItemInfoIcon(itemId);
			
			m_sptRatingStar2.gameObject.SetActive(false);
			m_sptRatingFrame2.gameObject.SetActive(false);
			
			if( type == ITEM_INFO_TYPE.EQUIPMENT )
			{
				int equipId = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemId);
				int rating = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, equipId);
				
				m_sptRatingStar2.gameObject.SetActive(true);
				m_sptRatingStar2.spriteName = Util.GetIconStarSpriteName(rating);
				
				m_sptRatingFrame2.gameObject.SetActive(true);
				m_sptRatingFrame2.spriteName = Util.GetEquipmentRatingFrameName(rating);
			}
			else if( type == ITEM_INFO_TYPE.SOUL )
			{
				int soulid = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemId);
				int rating = soulid % 10;
				
				m_sptRatingStar2.gameObject.SetActive(true);
				m_sptRatingStar2.spriteName = Util.GetIconStarSpriteName(rating);
			}
			
			m_lblItemCount2.text = Util.GetNumberCommaString(DB.GetInt(DF.TABLE.DB_level_vipevent, DF.DB_level_event.id2_count, m_rewardId));
		}
		else
		{
			m_texItemIcon2.gameObject.SetActive(false);
		}
		
		//----------item3----------
		itemId = DB.GetInt(DF.TABLE.DB_level_vipevent, DF.DB_level_event.item_id3, m_rewardId);
		
		// Slot 3 repeats slot 1 with the _3 fields and the item_id3 and id3_count columns.
		if( itemId != 0 )
		{
			m_texItemIcon3.gameObject.SetActive(true);
			
			ITEM_INFO_TYPE type = Util.GetEnumType<ITEM_INFO_TYPE>(DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_type, itemId));
			m_texItemIcon3.mainTexture = Util.LoadItemInfoIcon(itemId);
			
			m_sptRatingStar3.gameObject.SetActive(false);
			m_sptRatingFrame3.gameObject.SetActive(false);
			
			if( type == ITEM_INFO_TYPE.EQUIPMENT )
			{
				int equipId = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemId);
				int rating = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, equipId);
				
				m_sptRatingStar3.gameObject.SetActive(true);
				m_sptRatingStar3.spriteName = Util.GetIconStarSpriteName(rating);
				
				m_sptRatingFrame3.gameObject.SetActive(true);
				m_sptRatingFrame3.spriteName = Util.GetEquipmentRatingFrameName(rating);
			}
			else if( type == ITEM_INFO_TYPE.SOUL )
			{
				int soulid = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemId);
				int rating = soulid % 10;
				
				m_sptRatingStar3.gameObject.SetActive(true);
				m_sptRatingStar3.spriteName = Util.GetIconStarSpriteName(rating);
			}
			
			m_lblItemCount3.text = Util.GetNumberCommaString(DB.GetInt(DF.TABLE.DB_level_vipevent, DF.DB_level_event.id3_count, m_rewardId));
		}
		else
		{
			m_texItemIcon3.gameObject.SetActive(false);
		}
		
		//----------item4----------
		itemId = DB.GetInt(DF.TABLE.DB_level_vipevent, DF.DB_level_event.item_id4, m_rewardId);
		
		// Slot 4 repeats slot 1 with the _4 fields and the item_id4 and id4_count columns.
		if( itemId != 0 )
		{
			m_texItemIcon4.gameObject.SetActive(true);
			
			ITEM_INFO_TYPE type = Util.GetEnumType<ITEM_INFO_TYPE>(DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_type, itemId));
			m_texItemIcon4.mainTexture = Util.LoadItemInfoIcon(itemId);
			
			m_sptRatingStar4.gameObject.SetActive(false);
			m_sptRatingFrame4.gameObject.SetActive(false);
			
			if( type == ITEM_INFO_TYPE.EQUIPMENT )
			{
				int equipId = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemId);
				int rating = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, equipId);
				
				m_sptRatingStar4.gameObject.SetActive(true);
				m_sptRatingStar4.spriteName = Util.GetIconStarSpriteName(rating);
				
				m_sptRatingFrame4.gameObject.SetActive(true);
				m_sptRatingFrame4.spriteName = Util.GetEquipmentRatingFrameName(rating);
			}
			else if( type == ITEM_INFO_TYPE.SOUL )
			{
				int soulid = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemId);
				int rating = soulid % 10;
				
				m_sptRatingStar4.gameObject.SetActive(true);
				m_sptRatingStar4.spriteName = Util.GetIconStarSpriteName(rating);
			}
			
			m_lblItemCount4.text = Util.GetNumberCommaString(DB.GetInt(DF.TABLE.DB_level_vipevent, DF.DB_level_event.id4_count, m_rewardId));
		}
		else
		{
			m_texItemIcon4.gameObject.SetActive(false);
		}
		
		int accept = GameEvent.Instance.GetLevelArrivalEvent(ExpansionEventType.VIPArrival).accept;
		// Reward id n tests bit n: rewardId 1 tests 0x02, so accept 3 (binary 11) marks rewards 0
		// and 1 as claimed. C# uses only the low five bits of an int shift count, so ids above 31
		// wrap.
		if( (accept & (0x01 << m_rewardId)) != 0 )
		{
			m_objComplete.SetActive(true);
			m_btnReward.isEnabled = false;
		}
		else
		{
			// Reached only for unclaimed rows: condition VIP level 5 enables the button at VIP
			// level 5 and disables it at 4.
			m_btnReward.isEnabled = (App.Instance.m_userData.m_vipData.VipLevel >= level) ? true : false;
		}
	}
	
	public void OnClickReward()
	{
		// Shares the in-progress flag with the other reward rows; while it is true, clicks send
		// nothing.
		if( GameEvent.Instance.IsProgressExpansionEventReward == false )
		{
			// Sends server index 1, the language as an int, the VIPArrival type, and the reward id
			// narrowed to short.
			PacketManager.Instance.gameClient.RequestExpansionEventReward(1/*server idx*/, (int)LocalizationManager.Instance.Language, ExpansionEventType.VIPArrival, (short)m_rewardId);
			
			GameEvent.Instance.IsProgressExpansionEventReward = true;
		}
	}
	
	/// <summary>
	/// Rereads the slot 1 item column for the stored row; an empty slot opens no popup.
	/// </summary>
	public void OnClickItem1()
	{
		int itemId = DB.GetInt(DF.TABLE.DB_level_vipevent, DF.DB_level_event.item_id1, m_rewardId);
		
		if( itemId != 0 )
		{
			PopupManager.Instance.InstItemExplainPopup(itemId);
		}
	}
	
	public void OnClickItem2()
	{
		int itemId = DB.GetInt(DF.TABLE.DB_level_vipevent, DF.DB_level_event.item_id2, m_rewardId);
		
		if( itemId != 0 )
		{
			PopupManager.Instance.InstItemExplainPopup(itemId);
		}
	}
	
	public void OnClickItem3()
	{
		int itemId = DB.GetInt(DF.TABLE.DB_level_vipevent, DF.DB_level_event.item_id3, m_rewardId);
		
		if( itemId != 0 )
		{
			PopupManager.Instance.InstItemExplainPopup(itemId);
		}
	}
	
	/// <summary>
	/// Same as OnClickItem1 but for slot 4.
	/// </summary>
	public void OnClickItem4()
	{
		int itemId = DB.GetInt(DF.TABLE.DB_level_vipevent, DF.DB_level_event.item_id4, m_rewardId);
		if( itemId != 0 )
		{
			PopupManager.Instance.InstItemExplainPopup(itemId);
		}
	}
}
