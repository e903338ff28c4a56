/*
 * Shows one buyable guild war buff with icon, explanation, price and an already-bought marker, and
 * runs the purchase checks before asking the server to buy it. OnClickBuy works on the attack or
 * defence side picked by m_isAttack, and reaches RequestBuyBuff only through the confirm dialog's
 * OK callback.
 */
using UnityEngine;
using HelperExtensions;

public class ItemGuildWarBuyBuff : MonoBehaviour {

	private int	m_buffID;
	private int	m_priceValue;
	private bool m_isAttack;

	public UITexture	m_icon;
	public UILabel	m_explain;
	public UILabel	m_price;
	public GameObject m_alreadyBuyBuff;

	public int BuffID
	{
		get
		{
			return m_buffID;
		}
	}

	public void Set(int buffID, bool isAttack, bool isAlreadyBuy)
	{
		m_buffID = buffID;
		m_isAttack = isAttack;
		int passiveSkillID = DF.TABLE.DB_guild_battle_sell_skill.GetInt(DF.DB_guild_battle_sell_skill.passive_id, m_buffID);
		int	value = DF.TABLE.DB_guild_battle_sell_skill.GetInt(DF.DB_guild_battle_sell_skill.ap_per, m_buffID);

		m_icon.mainTexture = Util.LoadPassiveSkillIcon(passiveSkillID);
		m_explain.text = string.Format(Util.GetPassiveSkillExplainFormat(passiveSkillID, true), Util.GetFloatString(value));
		// The price is kept in m_priceValue for the money check and the confirmation text in
		// OnClickBuy.
		m_priceValue = DF.TABLE.DB_guild_battle_sell_skill.GetInt(DF.DB_guild_battle_sell_skill.price, m_buffID);
		m_price.text = Util.GetNumberCommaString(m_priceValue);

		m_alreadyBuyBuff.SetActive(isAlreadyBuy);
	}

	public void OnClickBuy()
	{
		// Checks run in order and stop at the first failure: the buff already bought on this side,
		// three buffs already held, then a price above the guild's money. Each shows its own
		// message.
		if (PageGuildWarMemberSetting.Instance.IsExistGuildWarBuff((m_isAttack == true) ? PageGuildWarMemberSetting.GuildWarBuffType.Attack : PageGuildWarMemberSetting.GuildWarBuffType.Defence, m_buffID) == true)
		{
			PopupManager.Instance.InstSimpleMessagePopup("GuildWar_Buff_AlreadyBuy", true);
			return;
		}

		int	buffCount = 0;
		if (m_isAttack == true)
			buffCount = PageGuildWarMemberSetting.Instance.m_attackBuffGridManager.Count;
		else
			buffCount = PageGuildWarMemberSetting.Instance.m_defenceBuffGridManager.Count;
		if (buffCount >= 3)
		{
			PopupManager.Instance.InstSimpleMessagePopup("GuildWar_Buff_Full", true);	//3개이상 buff 불가.
			return;
		}

		int guildMoney = App.Instance.m_ownGuildInfo.guildMoney;
		if (m_priceValue > guildMoney)
		{
			PopupManager.Instance.InstSimpleMessagePopup("GuildWar_LackGuildMoney", true); //길드 머니 부족
			return;
		}

		string msg = string.Format(LocalizationManager.Instance.GetString("GuildWar_BuyBuff"), m_priceValue);
		// RequestBuyBuff runs only if the user confirms; the cancel callback is null.
		Util.ShowOkCancelDialog(msg, new EventDelegate.Callback(RequestBuyBuff), null, true, true);
	}

	public void SetAlreadyBuyBuff(bool isAlreadyBuy)
	{
		m_alreadyBuyBuff.SetActive(isAlreadyBuy);
	}

	public void RequestBuyBuff()
	{
		PacketManager.Instance.gameClient.RequestGuildBattleBuyBuff(App.Instance.m_ownGuildInfo.guildUUID, m_buffID);
	}
}
