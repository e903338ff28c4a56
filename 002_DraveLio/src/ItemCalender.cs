/*
 * Draws one day cell of an attendance calendar: reward icon and count, the day number, an optional
 * VIP bonus badge, a pick marker and a received check. It keeps the item id so a tap can open that
 * item's explanation popup. The icon and star depend on the item_type in DB_item_info, which picks
 * the loader for each item kind.
 */
using UnityEngine;

public class ItemCalender : MonoBehaviour
{
	private int m_itemID;
	public UITexture m_rewardIcon;
	public UISprite m_itemStar;
	public UILabel m_rewardCount;
	public UILabel m_day;

	public UISprite m_vipSprite;
	public UILabel m_vipLevel;
	public UILabel m_vipCount;

	public UISprite m_selectCheck;
	public UISprite m_rewardCheck;

	public void Set(int day, int itemID, int rewardCount, int vipGrade, int vipBonus, bool givenReward, bool givenVipReward, int attendanceDays, bool rewardCheck)
	{	
		m_itemID = itemID;
		m_rewardCount.text = "x" + Util.GetNumberCommaString(rewardCount);
	    
		//	누적 일수
		m_day.text = day.ToString();
	    
		//	VIP단계
		if (vipGrade == 0)
		{
			m_vipSprite.gameObject.SetActive(false);
		}
		else
		{
			m_vipSprite.gameObject.SetActive(true);
			m_vipLevel.text = "V" + vipGrade.ToString();
			m_vipCount.text = "x" + Util.GetNumberCommaString(vipBonus);
		}

		//	보상 선택 가능
		if (day == attendanceDays && rewardCheck == false)
		{
			m_selectCheck.gameObject.SetActive(true);
		}
		else
		{
			m_selectCheck.gameObject.SetActive(false);
		}

		//	보상 받음 체크
		m_rewardCheck.gameObject.SetActive(rewardCheck);

		ITEM_INFO_TYPE itemType = Util.GetEnumType<ITEM_INFO_TYPE>( DB.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_type, itemID, false), true);
		if (itemType == ITEM_INFO_TYPE.EQUIPMENT)
		{
			int equipmentIndex = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemID);
			m_rewardIcon.mainTexture = Util.LoadEquipmentIcon(equipmentIndex);

			int rating = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, equipmentIndex);
			m_itemStar.spriteName = Util.GetIconStarSpriteName(rating);
		}
		else if (itemType == ITEM_INFO_TYPE.SOUL)
		{
			int unitIndex = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemID);
			m_rewardIcon.mainTexture = Util.LoadUnitIcon(CardData.GetBaseIndex(unitIndex) + 1);

			// The last decimal digit of the unit index is the star count, e.g. 1235 gives 5.
			int star = unitIndex % 10;
			m_itemStar.spriteName = Util.GetIconStarSpriteName(star);
		}
		else if (itemType == ITEM_INFO_TYPE.TOWER)
		{
			int unitIndex = DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.content, itemID);
			m_rewardIcon.mainTexture = Util.LoadTowerIcon(CardData.GetBaseIndex(unitIndex) + 1, true);
			// Tower and plain items hide the star sprite; the equipment and soul branches only
			// change its sprite name.
			m_itemStar.gameObject.SetActive(false);
		}
		else
		{
			m_rewardIcon.mainTexture = Util.LoadItemInfoIcon(itemID);
			m_itemStar.gameObject.SetActive(false);
		}
	}

	public void ClickCalender()
	{
		// A zero or negative id, or no Set call yet, makes the tap do nothing.
		if (m_itemID > 0)
		{
			PopupManager.Instance.InstItemExplainPopup(m_itemID);
		}
	}
}
