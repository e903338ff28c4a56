/*
 * Runs the sell-item page: SetItemData loads one item's price type, unit sell price and icon from
 * the item table and starts the amount at 1. The increase, decrease and max buttons move that
 * amount inside 1..owned count, and each change refreshes the total through UpdateTotalPrice.
 * Holding a button is handled in Update, which repeats the matching click with shorter and shorter
 * delays until the button is released. OnClickSell checks the wallet cap before sending the sell
 * request.
 */
using UnityEngine;
using HelperExtensions;

public class PageInventorySellItem : UIBasePage {

	/// <summary>
	/// Set from the item table's pricetype column; decides the currency icon and which balance
	/// OnClickSell adds to.
	/// </summary>
	private PriceType m_priceType;
	private int m_itemInfoID = 0;

	/// <summary>
	/// Amount chosen to sell; the click handlers keep it between 1 and m_itemMaxCountValue.
	/// </summary>
	private int m_itemCurCountValue = 0;
	private int m_itemMaxCountValue = 0;
	private int m_itemPriceValue = 0;

	public UITexture m_icon = null;
	public UILabel m_itemName = null;
	public UILabel m_eachOnePrice = null;

	public UILabel m_curCount = null;
	public UILabel m_maxCount = null;

	public UILabel m_totalPrice = null;

	public UISprite m_priceTypeSprite1 = null;
	public UISprite m_priceTypeSprite2 = null;

	/// <summary>
	/// Hold-to-repeat timer: m_pressTime counts time since the last repeat and m_activeTime is the
	/// delay before the next one.
	/// </summary>
	private float m_pressTime = 0f;
	private float m_activeTime = 0f;

	private bool m_isPressedIncreaseCount = false;
	private bool m_isPressedDecreaseCount = false;

	public override void OnShow() {
		base.OnShow();
	}

	public override void OnHide () {
		base.OnHide();
	}

	/// <summary>
	/// While a button is held, the first repeat fires after 0.5s and each later delay is 70% of the
	/// one before (0.5, 0.35, 0.245...), so the count speeds up the longer it is held. Increase
	/// wins if both flags are set.
	/// </summary>
	public void Update() {
		if (m_isPressedIncreaseCount == true) {
			m_pressTime += Time.deltaTime;
			if (m_pressTime > m_activeTime) {
				m_pressTime = 0f;
				m_activeTime *= 0.7f;
				OnClickIncreaseItemCount();
			}
		}
		else if (m_isPressedDecreaseCount == true) {
			m_pressTime += Time.deltaTime;
			if (m_pressTime > m_activeTime) {
				m_pressTime = 0f;
				m_activeTime *= 0.7f;
				OnClickDecreaseItemCount();
			}
		}
	}

	public void SetItemData(int itemInfoID, int itemCount) {

		// Zero or negative input is logged and ignored, leaving the page showing its previous
		// item.
		if (itemInfoID <= 0 || itemCount <= 0) {
			Debug.LogError("아이템 아이디나 개수가 0입니다 : itemID : " + itemInfoID + " : itemCount : " + itemCount);
			return;
		}

		m_itemCurCountValue = 1;
		m_itemInfoID = itemInfoID;

		m_priceType = Util.GetEnumType<PriceType>(DF.TABLE.DB_item_info.GetString(DF.DB_item_info.pricetype, itemInfoID), false);
		m_itemMaxCountValue = itemCount;
		m_itemPriceValue = DF.TABLE.DB_item_info.GetInt(DF.DB_item_info.sell_price, itemInfoID);

		m_icon.mainTexture = Util.LoadItemInfoIcon(itemInfoID);

		m_itemName.text = DF.TABLE.DB_item_info.GetString(DF.DB_item_info.item_name, itemInfoID);
		m_eachOnePrice.text = Util.GetNumberCommaString(m_itemPriceValue);

		m_curCount.text = m_itemCurCountValue.ToString();
		m_maxCount.text = m_itemMaxCountValue.ToString();

		// Jewel items show the gem icon; every other price type falls back to the gold icon.
		m_priceTypeSprite1.spriteName = (PriceType.PRICE_TYPE_JEWEL == m_priceType) ? "gemicon" : "goldIcon";
		m_priceTypeSprite2.spriteName = (PriceType.PRICE_TYPE_JEWEL == m_priceType) ? "gemicon" : "goldIcon";

		UpdateTotalPrice();
	}

	/// <summary>
	/// Calls the unpress handler first so the timer restarts at 0 with a 0.5s delay before the flag
	/// turns on.
	/// </summary>
	public void OnPressedIncreaseItemCount() {
		OnUnpressedIncreaseItemCount();

		m_isPressedIncreaseCount = true;
	}
	public void OnUnpressedIncreaseItemCount() {
		m_pressTime = 0f;
		m_activeTime = 0.5f;
		m_isPressedIncreaseCount = false;
	}
	public void OnClickIncreaseItemCount() {
		if (m_itemCurCountValue < m_itemMaxCountValue) {
			m_itemCurCountValue++;
			UpdateTotalPrice();
		}
	}

	/// <summary>
	/// Same reset-then-flag order as the increase button, so each new hold starts from the 0.5s
	/// delay.
	/// </summary>
	public void OnPressedDecreaseItemCount() {
		OnUnpressedDecreaseItemCount();

		m_isPressedDecreaseCount = true;
	}
	public void OnUnpressedDecreaseItemCount() {
		m_pressTime = 0f;
		m_activeTime = 0.5f;
		m_isPressedDecreaseCount = false;
	}
	public void OnClickDecreaseItemCount() {
		// The floor is 1, so the page never offers to sell zero items.
		if (m_itemCurCountValue > 1) {
			m_itemCurCountValue--;
			UpdateTotalPrice();
		}
	}
	public void OnClickSetMaxCount() {
		m_itemCurCountValue = m_itemMaxCountValue;
		UpdateTotalPrice();
	}

	/// <summary>
	/// Adds the sale total to the matching balance (gold for gold items, jewel for any other type)
	/// and refuses the sale above 999,999,999. Example: 5 items at 1,000 with 999,995,000 gold
	/// gives 1,000,000,000, so the dialog is shown and nothing is sent.
	/// </summary>
	public void OnClickSell() {
		long totalSellPrice = (long)(m_itemCurCountValue * m_itemPriceValue);

		// 현재 가진 재화액에 획득할 재화액을 더한 것이 최대 보유량보다 크면 획득한 재화액이 사라지니 이를 방지.
		if (PriceType.PRICE_TYPE_GOLD == m_priceType) {
			totalSellPrice += App.Instance.m_userData.Gold;
		}
		else {
			totalSellPrice += App.Instance.m_userData.Jewel;
		}

		if( totalSellPrice > 999999999L ) {
			Util.ShowOkDialog( "SYS_full_sell_01", null, true, true, null, true );
			return;
		}

		// The request is sent only for an amount in 1..owned count.
		if ((m_itemCurCountValue > 0) && (m_itemCurCountValue <= m_itemMaxCountValue)) {
			App.Instance.m_isBlockedEscapeKey = true;	// 패킷 처리후에 Unblock되도록 이스케이프 불가로 세팅
			PacketManager.Instance.gameClient.SellGameItem(m_itemInfoID, m_itemCurCountValue);
		}
	}

	/// <summary>
	/// Called after every amount change to refresh both the amount label and amount × unit price.
	/// </summary>
	private void UpdateTotalPrice() {
		m_curCount.text = m_itemCurCountValue.ToString();
		m_totalPrice.text = Util.GetNumberCommaString(m_itemCurCountValue * m_itemPriceValue);
	}
}
