/*
 * Runs the shop purchase window. SetData stores the purchase type, unit price and unit yield and
 * resets the quantity to 1. SetLabel redraws the totals and the plus/minus buttons, and BuyItem
 * checks a quantity against VIP purchase limits, the player's currency and holding caps. Plus,
 * minus and press-and-hold, which Update repeats each frame at a shrinking interval, change
 * m_buyCount only through these checks. Confirming checks the current count again, closes the
 * window when auto-close is on, then passes the count to the money shop page and runs the OK
 * callback.
 */
using UnityEngine;
using System;

/// <summary>
/// 상점 구매창 Class
/// </summary>
public class PageShopBuy : UIBasePage
{
    //구매창에 表示되는 버튼임 
    public UILabel m_buyWindowBonus;
    public UITexture m_buyWindowIcon;
    public UILabel m_buyWindowGoodsName;
    public UILabel m_buyWindowExplain;
    public UISprite m_buyWindowPayType;
    public UILabel m_buyWindowPrice;
    public UIButton m_buyButton;
    public UIButton m_closeButton;
    /// <summary>
    /// Quantity controls and bonus notice; SetLabel hides both for GOLD and DECORATE, so those
    /// purchases stay at one unit.
    /// </summary>
    public GameObject m_countButton;
    public UILabel m_buyCountLabel;
    public UIButton m_plus;
    public UIButton m_minus;
    public GameObject m_bonusNotice;

    //구매창을 자동으로 닫을 것인가?
    private bool m_isAutoClose;
    //구매 버튼을 눌렀을때 호출될 콜백함수
    private EventDelegate m_onOK;
    //선택한 아이템의 index
    private int m_id;
    //구매한 아이템의 타입
    private SHOP_RESULT_TYPE m_buyType; 
    //구매할수 있는 아이템 개수
    private int m_buyCount = 1;
    //한개의 아이템을 구매할때 받을 수 있는 아이템의 개수
    private int m_itemCount;
    //한개의 아이템을 구매할때 가격
    private int m_priceCount;

    //시간을 설정해서 배수를 조절
    private float m_pressTime;
    //홀딩할 수 있는 버튼의 정제속도
    private float m_activeTime;
    //구매개수 버튼을 누르고 있을 경우 체크
    private bool m_isPressedIncreaseCount;
    /// <summary>
    /// Update tests the increase flag first, so only one hold direction acts per frame.
    /// </summary>
    private bool m_isPressedDecreaseCount;

    #region Mono
    /// <summary>
    /// 상점 구매창을 닫을때 호출
    /// </summary>
    public override void OnHide()
    {
        base.OnHide();

        // Auto-close goes back to true on every hide, so a caller wanting the window to stay open
        // must call SetEventDelegate again for each use.
        m_isAutoClose = true;
    }
    #endregion

    #region UI Event
    /// <summary>
    /// 상점 구매창 구매 버튼 클릭 이벤트
    /// </summary>
    public void OnClickBuy()
    {
        // The chosen quantity is checked again before anything happens; on failure BuyItem has
        // already shown its own message and the window stays open.
        if(BuyItem(m_buyCount))
        {
            // The window is hidden before the callback runs.
            if (m_isAutoClose == true)
            {
                OnClickClose();
            }

            // m_onOK is read without a null check, so SetEventDelegate must have been called
            // before the buy button is used.
            if (m_onOK.isValid == true)
            {
                if(PageShopMoney.Instance != null)
                {
                    // The money shop page is given the quantity before the callback runs, so the
                    // callback can read it.
                    PageShopMoney.Instance.SetSelectedItemCount(m_buyCount);
                }
                m_onOK.Execute();
            }
        }
    }

    /// <summary>
    /// 상점 구매창 닫기 버튼 클릭 이벤트
    /// </summary>
    public void OnClickClose()
    {
        sgs_PanelManager.HideScreen("Buy", "Buy");
    }
    #endregion

    #region Etc
    /// <summary>
    /// 콜백 함수 셋팅 함수
    /// </summary>
    /// <param name="okCallBack">인자가 없는 함수</param>
    public void SetEventDelegate(EventDelegate.Callback okCallBack = null, bool isAutoClose = true)
    {
        m_onOK = new EventDelegate(okCallBack);
        m_isAutoClose = isAutoClose;
    }

    /// <summary>
    /// 구매창에 표시할 아이템의 정보를 셋팅
    /// </summary>
    public void SetData(int id, string payType, string bonusText, string goodsName, string explain, string iconPath, int price, string productId, int resultCount, SHOP_RESULT_TYPE resultType)
    {
        //초기화 작업
        m_id = id;
        // The quantity restarts at 1 every time the window is filled.
        m_buyType = resultType;
        m_buyCount = 1;

        //구매창 정보 표시
        m_itemCount = resultCount;
        m_priceCount = price;
        m_buyWindowPayType.spriteName = payType;
        m_buyWindowBonus.text = bonusText;
        m_buyWindowGoodsName.text = goodsName;
        m_buyWindowIcon.mainTexture = Util.LoadShopItemIcon(iconPath);

        // The pay-type sprite is shown only when productId is null or empty, but BuyItem reads its
        // sprite name to choose the currency check whether or not it is visible.
        m_buyWindowPayType.gameObject.SetActive(String.IsNullOrEmpty(productId));
        SetLabel();
    }

    /// <summary>
    /// 상점 구매창 라벨 새로 고침
    /// </summary>
    public void SetLabel()
    {
        string str = string.Empty;
        m_bonusNotice.SetActive(true);
        m_countButton.gameObject.SetActive(true);
        // GOLD and DECORATE hide the count controls and bonus notice; every other type keeps them
        // shown.
        switch (m_buyType)
        {
            case SHOP_RESULT_TYPE.GOLD:                
                str = LocalizationManager.Instance.GetString("SYS_shop_gold_01");
                m_countButton.gameObject.SetActive(false);
                m_bonusNotice.SetActive(false);
                break;

            case SHOP_RESULT_TYPE.DECORATE:
                str = string.Format(LocalizationManager.Instance.GetString("SYS_shop_friend_01"), m_buyWindowGoodsName.text);
                m_countButton.gameObject.SetActive(false);
                m_bonusNotice.SetActive(false);
                break;

            case SHOP_RESULT_TYPE.STAMINA:
                str = LocalizationManager.Instance.GetString("SYS_shop_stamina_01");
                break;

            case SHOP_RESULT_TYPE.KEY:
                str = LocalizationManager.Instance.GetString("SYS_shop_staminakey_01");
                break;

            case SHOP_RESULT_TYPE.SWORD:
                str = LocalizationManager.Instance.GetString("SYS_shop_staminasword_01");
                break;

            default:
                break;
        }

        // The localized text takes the total yield as its argument; for example, 50 per unit with
        // 3 chosen gives "150". For an unlisted type str stays empty, so the text is empty.
        m_buyWindowExplain.text = string.Format(str, Util.GetNumberCommaString(m_itemCount * m_buyCount));

        m_buyWindowPrice.text = Util.GetNumberCommaString(m_priceCount * m_buyCount);
        m_buyCountLabel.text = m_buyCount.ToString();

        // Both values stay 0 for any type other than STAMINA, KEY and SWORD, so the test below
        // finds 0 >= 0 and greys out plus.
        int limitCount = 0;
        int buyCount = 0;

        switch (m_buyType)
        {
            case SHOP_RESULT_TYPE.STAMINA:
                limitCount = DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.stamina_buy_limit, App.Instance.m_userData.m_vipData.VipLevel);
                buyCount = App.Instance.m_userData.m_vipData.StaminaBuyCount;
                break;

            case SHOP_RESULT_TYPE.KEY:
                limitCount = DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.stamina_key_buy_limit, App.Instance.m_userData.m_vipData.VipLevel);
                buyCount = App.Instance.m_userData.m_vipData.StaminaKeyBuyCount;
                break;

            case SHOP_RESULT_TYPE.SWORD:
                limitCount = DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.stamina_sword_buy_limit, App.Instance.m_userData.m_vipData.VipLevel);
                buyCount = App.Instance.m_userData.m_vipData.StaminaSwordBuyCount;
                break;

        }

        // Compares only what was already bought against the limit; the current quantity is checked
        // later by BuyItem. Once the limit is reached, only the plus button is changed and the
        // minus button keeps its previous state.
        if (buyCount >= limitCount)
        {
            m_plus.enabled = false;
            m_plus.defaultColor = Color.grey;
            OnUnPressedPlus();
        }
        else
        {
            m_plus.enabled = true;
            m_plus.defaultColor = Color.white;

            // Within the limit, plus is capped at 10 units per purchase. Minus is greyed at 1, and
            // any running hold is stopped.
            if (m_buyCount >= 10)
            {
                m_plus.enabled = false;
                m_plus.defaultColor = Color.grey;
                OnUnPressedPlus();
            }
            else
            {
                m_plus.enabled = true;
                m_plus.defaultColor = Color.white;
            }

            if (m_buyCount <= 1)
            {
                m_minus.enabled = false;
                m_minus.defaultColor = Color.grey;
                OnUnPressedMinus();
            }
            else
            {
                m_minus.enabled = true;
                m_minus.defaultColor = Color.white;
            }
        }
    }
    #endregion    

    /// <summary>
    /// 아이템 구매 가능 여부
    /// </summary>
    public bool BuyItem(int buyCount)
    {
        // Returns true only when the limit, currency and holding-cap checks all pass; each failure
        // shows its own popup and returns false.
        int limitCount = 0;
        int buyedCount = 0;
        //아이템을 구입하는데 필요로 하는 재화와 현재 보유하고 있는 재화 여부 판단
        switch (m_buyType)
        {
            case SHOP_RESULT_TYPE.STAMINA:
                limitCount = DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.stamina_buy_limit, App.Instance.m_userData.m_vipData.VipLevel);
                buyedCount = App.Instance.m_userData.m_vipData.StaminaBuyCount;
                break;
                
            case SHOP_RESULT_TYPE.KEY:
                limitCount = DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.stamina_key_buy_limit, App.Instance.m_userData.m_vipData.VipLevel);
                buyedCount = App.Instance.m_userData.m_vipData.StaminaKeyBuyCount;
                break;

            case SHOP_RESULT_TYPE.SWORD:
                limitCount = DB.GetInt(DF.TABLE.DB_VIP_Service, DF.DB_VIP_Service.stamina_sword_buy_limit, App.Instance.m_userData.m_vipData.VipLevel);
                buyedCount = App.Instance.m_userData.m_vipData.StaminaSwordBuyCount;
                break;

        }

        // Already bought plus requested must not exceed the VIP limit; for example, limit 10,
        // bought 8, requesting 3 gives 11 > 10, which is rejected.
        if (m_buyType != SHOP_RESULT_TYPE.GOLD && m_buyType != SHOP_RESULT_TYPE.DECORATE)
        {
            if(buyedCount + buyCount > limitCount)
            {
                PopupManager.Instance.InstSimpleMessagePopup("SYS_achievement_message_02");
                return false;
            }
        }

        int priceAmount = m_priceCount * buyCount;

        // The currency is chosen by the pay-type sprite name. "Effect-hard" and any name not
        // listed skip the currency check entirely.
        switch (m_buyWindowPayType.spriteName)
        {
            case "gemicon":
                if (App.Instance.m_userData.Jewel < priceAmount)
                {
                    Util.ShowJewelLackDialog(OpenGem);
                    return false;
                }
                break;

            case "goldIcon":
                if (App.Instance.m_userData.Gold < priceAmount)
                {
                    PopupManager.Instance.InstSimpleMessagePopup("SYS_dia_need_02");
                    return false;
                }
                break;

            case "Effect-hard":
                break;

            case "friendicon":
                if (App.Instance.m_userData.FriendshipPoint < priceAmount)
                {
                    PopupManager.Instance.InstSimpleMessagePopup("SYS_friend_need_01");
                    return false;
                }
                break;
        }

        // The cap is 999999999 for Jewel and Gold and 9999 for stamina, key and sword. For
        // example, Stamina 9990 buying 2 × 5 gives 10000 > 9999, which is rejected.
        int buyAmount = m_itemCount * buyCount;
        if (m_buyType == SHOP_RESULT_TYPE.GEM)
        {
            if (App.Instance.m_userData.Jewel + buyAmount > 999999999)
            {
                PopupManager.Instance.InstSimpleMessagePopup("SYS_full_buy_01");
                return false;
            }
        }
        else if (m_buyType == SHOP_RESULT_TYPE.GOLD)
        {
            if (App.Instance.m_userData.Gold + buyAmount > 999999999L)
            {
                PopupManager.Instance.InstSimpleMessagePopup("SYS_full_buy_01");
                return false;
            }
        }
        else if (m_buyType == SHOP_RESULT_TYPE.STAMINA)
        {
            if (App.Instance.m_userData.Stamina + buyAmount > 9999)
            {
                PopupManager.Instance.InstSimpleMessagePopup("SYS_full_buy_01");
                return false;
            }
        }
        else if (m_buyType == SHOP_RESULT_TYPE.KEY)
        {
            if (App.Instance.m_userData.StaminaKey + buyAmount > 9999)
            {
                PopupManager.Instance.InstSimpleMessagePopup("SYS_full_buy_01");
                return false;
            }
        }
        else if (m_buyType == SHOP_RESULT_TYPE.SWORD)
        {
            if (App.Instance.m_userData.StaminaSword + buyAmount > 9999)
            {
                PopupManager.Instance.InstSimpleMessagePopup("SYS_full_buy_01");
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// 상점 구매창에서 보유 중인 보석이 없을 경우, 상점창을 닫고 충전하기 버튼을 누른 것으로 처리한다.
    /// </summary>
    private void OpenGem()
    {
        // The buy window is hidden first, then the money shop page, which must exist here, is
        // asked to open its gem purchase.
        sgs_PanelManager.HideScreen("Buy", "Buy");

        PageShopMoney.Instance.OpenGem();
    }

    /// <summary>
    /// 상점 구매창에서 구매할 수 있는 수량을 1 증가 시키는 버튼
    /// </summary>
    public void OnClickPlus()
    {
        // The click sound plays even when the increase is rejected.
        SoundManager.PlaySFX(Util.LoadAudioClip("button02", "Sounds/UISound"));

        // Checks the quantity one higher. With limit 5 and 3 already bought, going from 2 to 3
        // gives 3 + 3 > 5, so the count stays at 2 and any hold stops.
        if (BuyItem(m_buyCount + 1))
        {
            m_buyCount++;
        }
        else
        {
            OnUnPressedPlus();
        }
            
        SetLabel();
    }

    /// <summary>
    /// 상점 구매창에서 구매할 수 있는 수량을 1 감소 시키는 버튼
    /// </summary>
    public void OnClickMinus()
    {
        SoundManager.PlaySFX(Util.LoadAudioClip("button02", "Sounds/UISound"));

        // The decrement itself is unchecked; SetLabel greying minus and stopping the hold at 1 is
        // what keeps the count from dropping lower.
        m_buyCount--;
        SetLabel();
    }

    public void Update()
    {
        if (m_isPressedIncreaseCount)
        {
            //버튼을 누르고 있는 동안 설정 시간이 지날 때마다 수량을 올리고, 설정 시간을 줄여 점점 빠르게 올려준다.
            m_pressTime += Time.deltaTime;
            // The interval starts at 0.5 s and is multiplied by 0.7 on each step (0.5, 0.35, 0.245
            // ...), so holding repeats faster and faster; leftover time beyond the interval is
            // dropped when the timer resets.
            if (m_pressTime > m_activeTime)
            {
                m_pressTime = 0;
                m_activeTime *= 0.7f;

                OnClickPlus();
            }
        }
        //감소
        else if(m_isPressedDecreaseCount)
        {
            m_pressTime += Time.deltaTime;
            if (m_pressTime > m_activeTime)
            {
                m_pressTime = 0;
                m_activeTime *= 0.7f;

                OnClickMinus();
            }
        }
    }

    /// <summary>
    /// 상점 구매창에서 구매할 수 있는 수량을 지속적으로 증가로 하기 위해 체크한다.
    /// </summary>
    public void OnPressedPlus()
    {
        // One step is taken at once, then Update repeats it until OnUnPressedPlus is called by
        // releasing the button or by a failed limit check.
        m_pressTime = 0;
        m_activeTime = 0.5f;

        m_isPressedIncreaseCount = true;
        OnClickPlus();
    }

    /// <summary>
    /// 상점 구매창에서 구매할 수 있는 수량을 지속적으로 증가로 하기 체크를 해제한다.
    /// </summary>
    public void OnUnPressedPlus()
    {
        m_isPressedIncreaseCount = false;
    }
    
    /// <summary>
    /// 상점 구매창에서 구매할 수 있는 수량을 지속적으로 감소로 하기 위해 체크한다.
    /// </summary>
    public void OnPressedMinus()
    {
        // Same as the plus hold: one immediate step, then repeats until released or until SetLabel
        // stops it at a count of 1.
        m_pressTime = 0;
        m_activeTime = 0.5f;

        m_isPressedDecreaseCount = true;
        OnClickMinus();
    }

    /// <summary>
    /// 상점 구매창에서 구매할 수 있는 수량을 지속적으로 감소로 하기 체크를 해제한다.
    /// </summary>
    public void OnUnPressedMinus()
    {
        m_isPressedDecreaseCount = false;
    }
}
