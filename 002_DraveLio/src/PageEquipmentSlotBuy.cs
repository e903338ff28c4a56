/*
 * Shows the equipment slot expansion offer: the current and next slot count, its price and a
 * VIP-dependent note. It sends at most one buy request per showing.
 */
using UnityEngine;

public class PageEquipmentSlotBuy : UIBasePage
{
	public UILabel				m_curEquipmentSlotCount;
	public UILabel				m_nextEquipmentSlotCount;
	public UILabel				m_price;
	public UILabel				m_invantoryCount;
	
	private bool				m_isProgressiveBuySlot				= false;

	public bool IsProgressiveBuySlot
	{
		set { m_isProgressiveBuySlot = value; }
	}

	public override void OnShow()
	{
		base.OnShow();

		m_isProgressiveBuySlot				= false;

		m_curEquipmentSlotCount.text		= App.Instance.m_userData.m_equipmentLimitCount.ToString();
		m_nextEquipmentSlotCount.text		= (App.Instance.m_userData.m_equipmentLimitCount + 5).ToString();

		//구매 가격
		int index				= ((App.Instance.m_userData.m_equipmentLimitCount - 50) / 5 + 1);
		m_price.text			= DB.GetInt(DF.TABLE.DB_contents_cost, DF.DB_contents_cost.equipment_slot_buy_cost, index).ToString();

		if(14 <= App.Instance.m_userData.m_vipData.VipLevel)
		{
			m_invantoryCount.text		= LocalizationManager.Instance.GetString("UI_hero_slotexpand_04");
		}
		else
		{
			m_invantoryCount.text		= LocalizationManager.Instance.GetString("UI_hero_slotexpand_03");
		}
	}
	
	public override void OnHide()
	{
		base.OnHide();
	}

	public void OnClickBuy()
	{
		// The flag blocks repeated requests until OnShow or the setter clears it.
		if( m_isProgressiveBuySlot == false )
		{
			m_isProgressiveBuySlot = true;

			PacketManager.Instance.gameClient.BuyEquipmentSlot();
		}
	}
}
