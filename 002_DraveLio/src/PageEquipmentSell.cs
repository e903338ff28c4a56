/*
 * Shows the sell confirmation for one piece of equipment: its name, rating stars, icon and sell
 * price, which depends only on its rating through the rating info table.
 */
using UnityEngine;

public class PageEquipmentSell : UIBasePage
{
	private EquipmentData		m_sellEquipData;

	public UILabel				m_sellMessage;
	public UISprite				m_star;
	public UITexture			m_icon;

	public override void OnHide()
	{
		base.OnHide();
		// Dropping the reference on hide keeps no stale item between showings.
		m_sellEquipData	= null;
	}

	public void Set(EquipmentData equipData)
	{
		m_sellEquipData	= equipData;

		//변수
		string	equipName			= Util.GetEquipmentName(m_sellEquipData.ReferenceIndex);
		int		equipRating			= DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, m_sellEquipData.ReferenceIndex);
		m_star.spriteName			= Util.GetIconStarSpriteName(equipRating, 0);
		int		equipSellCost		= DB.GetInt(DF.TABLE.DB_equipment_rating_info, DF.DB_equipment_rating_info.sell_gold, equipRating);

		m_sellMessage.text			= string.Format(LocalizationManager.Instance.GetString("SYS_adventureshop_sellitem_01"), equipName, equipSellCost);
		m_icon.mainTexture			= Util.LoadEquipmentIcon(m_sellEquipData.ReferenceIndex);
	}
}
