using UnityEngine;

/// <summary>
/// 상점 구매 결과창 Class
/// </summary>
public class PageShopBuyConfirmation : UIBasePage
{
    //구매창에 表示되는 버튼임 
    public GameObject m_critlcalObject2;
    public GameObject m_critlcalObject3;
    public UILabel m_buyCompleteExplan;
    public UITexture m_buyWindowIcon;
    public UILabel m_buyWindowGoodsName;
    public UILabel m_buyCountLabel;
    public UIButton m_buyButton;
    public UIButton m_closeButton;

    //구매창을 자동으로 닫을 것인가?
    private bool m_isAutoClose;
    //구매 버튼을 눌렀을때 호출될 콜백함수
    private EventDelegate m_onOK;

    #region Mono
    /// <summary>
    /// 상점 구매창을 닫을때 호출
    /// </summary>
    public override void OnHide()
    {
        base.OnHide();

        // Reset on hide, so the next opening auto-closes unless SetEventDelegate sets otherwise.
        m_isAutoClose = true;
    }
    #endregion

    #region UI Event
    /// <summary>
    /// 상점 구매창 구매 버튼 클릭 이벤트
    /// </summary>
    public void OnClickBuy()
    {
        if (m_isAutoClose == true)
        {
            // Hides with the "all" option before running the callback.
            sgs_PanelManager.HideScreen("BuyConfirmation", "all");
        }

        // The null check lets OK work even if SetEventDelegate was never called.
        if (m_onOK != null && m_onOK.isValid == true)
        {
            m_onOK.Execute();
        }
    }

    /// <summary>
    /// 상점 구매창 닫기 버튼 클릭 이벤트
    /// </summary>
    public void OnClickClose()
    {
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
    public void SetData(string goodsName, string iconPath, int resultCount, int CritlcalCount)
    {
        // SetData restores auto-close. Call SetEventDelegate after it if the window should stay
        // open.
        m_isAutoClose = true;

        m_buyWindowGoodsName.text = goodsName;
        m_buyWindowIcon.mainTexture = Util.LoadShopItemIcon(iconPath);
        m_buyCountLabel.text = Util.GetNumberCommaString(resultCount);
        m_buyCompleteExplan.text = LocalizationManager.Instance.GetString("SYS_adventureshop_purchase_01");

        // Both markers are hidden first, so a reused window never keeps the previous result's
        // marker.
        if(m_critlcalObject2 != null)
        {
            m_critlcalObject2.SetActive(false);
        }

        if (m_critlcalObject3 != null)
        {
            m_critlcalObject3.SetActive(false);
        }

        // Only counts 2 and 3 have a marker. Any other count shows none.
        switch(CritlcalCount)
        {
            case 2:
                if (m_critlcalObject2 != null)
                {
                    m_critlcalObject2.SetActive(true);
                }
                break;

            case 3:
                if (m_critlcalObject3 != null)
                {
                    m_critlcalObject3.SetActive(true);
                }
                break;
        }
    }
    #endregion
}
