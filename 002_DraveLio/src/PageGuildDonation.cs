/*
 * Builds a guild donation from jewels and gold in fixed steps and converts it to guild money. The
 * + and - buttons change the amounts by 10 jewels or 1000 gold. Increases are capped by what the
 * user owns, and decreases stop at zero. Holding a button repeats the step from Update at a
 * shrinking interval. Confirming asks for approval and then sends both amounts to the server, and
 * UpdateDonationValue resets the form afterwards.
 */
using UnityEngine;

public class PageGuildDonation : UIBasePage
{
    /// <summary>
    /// Guild money the current jewel and gold amounts convert to, recomputed by
    /// UpdateCurDonationMoney.
    /// </summary>
    int m_curDonationMoneyValue;
    int m_donationJewelValue;
    int m_donationGoldValue;

    public UILabel m_curDonationMoney;
    public UILabel m_curJewel;
    public UILabel m_curGold;

    /// <summary>
    /// One timer is shared by all four hold states, and the press handlers reset it.
    /// </summary>
    private float m_pressTime;
    /// <summary>
    /// The delay before the next repeat. It starts at 0.5 seconds on each press and is multiplied
    /// by 0.7 after each repeat, giving 0.5, 0.35, 0.245 and so on.
    /// </summary>
    private float m_activeTime;
    private bool m_isPressedIncreaseJewel;
    private bool m_isPressedDecreaseJewel;
    private bool m_isPressedIncreaseGold;
    private bool m_isPressedDecreaseGold;

    public override void OnShow()
    {
        base.OnShow();

        UpdateDonationValue();
    }

    public override void OnHide()
    {
        base.OnHide();
    }

    /// <summary>
    /// Jewel and gold are checked in separate blocks, so a jewel hold and a gold hold can both step
    /// in the same frame.
    /// </summary>
    public void Update()
    {
        // 버튼 길게 누르기 상태
        if ( m_isPressedIncreaseJewel )
        {
            m_pressTime += Time.deltaTime;
            if ( m_pressTime > m_activeTime )
            {
                m_pressTime = 0.0f;
                m_activeTime = m_activeTime * 0.7f;

                // 도네이션 값 증가
                OnClickIncreaseJewel();
            }
        }
        else if( m_isPressedDecreaseJewel )
        {
            m_pressTime += Time.deltaTime;
            if (m_pressTime > m_activeTime)
            {
                m_pressTime = 0.0f;
                m_activeTime = m_activeTime * 0.7f;

                // 도네이션 값 감소
                OnClickDecreaseJewel();
            }
        }


        // 버튼 길게 누르기 상태
        if (m_isPressedIncreaseGold)
        {
            m_pressTime += Time.deltaTime;
            if (m_pressTime > m_activeTime)
            {
                m_pressTime = 0.0f;
                m_activeTime = m_activeTime * 0.7f;

                // 도네이션 값 증가
                OnClickIncreaseGold();
            }
        }
        else if (m_isPressedDecreaseGold)
        {
            m_pressTime += Time.deltaTime;
            if (m_pressTime > m_activeTime)
            {
                m_pressTime = 0.0f;
                m_activeTime = m_activeTime * 0.7f;

                // 도네이션 값 감소
                OnClickDecreaseGold();
            }
        }
    }

    /// <summary>
    /// Clears both amounts and the labels. A positive diffExp also shows a message with that
    /// number.
    /// </summary>
    public void UpdateDonationValue( int diffExp = 0 )
    {
        m_donationJewelValue = 0;
        m_donationGoldValue = 0;

        m_curJewel.text = Util.GetNumberCommaString(m_donationJewelValue);
        m_curGold.text = Util.GetNumberCommaString(m_donationGoldValue);
        UpdateCurDonationMoney();

        if ( diffExp > 0 )
        {
            string msg = string.Format( LocalizationManager.Instance.GetString("SYS_guild_contribution_01"), diffExp);
            Util.ShowOkDialog(msg, null);
        }
        
    }

    public void UpdateCurDonationMoney()
    {
        // Half the jewels, truncated, plus one per full 1000 gold. For example, 30 jewels and 2000
        // gold give 15 + 2 = 17.
        m_curDonationMoneyValue = (int)((float)m_donationJewelValue * 0.500f) + m_donationGoldValue / 1000;
        m_curDonationMoney.text = Util.GetNumberCommaString(m_curDonationMoneyValue);
    }

    public void OnClickDonation()
    {
        // Nothing is requested when both amounts are zero.
        if (m_donationJewelValue == 0 && m_donationGoldValue == 0)
        {
            PopupManager.Instance.InstSimpleMessagePopup("SYS_guild_rule_18", true);    
            return;
        }

        // "000원을 기부하시겠습니까?"
        string strMsg = string.Format(LocalizationManager.Instance.GetString("SYS_guild_donate_02"), m_curDonationMoneyValue);

        // The server request is only sent from the dialog's OK callback.
        Util.ShowOkCancelDialog(strMsg, RequestGuildContribute );

    }

    public void RequestGuildContribute()
    {
        PacketManager.Instance.gameClient.RequestGuildContribute(m_donationGoldValue, m_donationJewelValue);
    }

    public void OnClickIncreaseJewel()
    {
        // 다음 늘리기가 사용자가 가지고있는 Jewel 값을 넘지 않으면 증가.
        if (m_donationJewelValue + 10 <= App.Instance.m_userData.Jewel)
        {
            m_donationJewelValue += 10;
            m_curJewel.text = Util.GetNumberCommaString(m_donationJewelValue);
            UpdateCurDonationMoney();
        }
    }

    /// <summary>
    /// The press only arms the hold repeat. Resetting first restarts the timer at 0.5 seconds.
    /// </summary>
    public void OnPressedIncreaseJewel()
    {
        OnUnpressedIncreaseJewel();
        m_isPressedIncreaseJewel = true;
    }

    public void OnUnpressedIncreaseJewel()
    {
        m_pressTime = 0.0f;
        m_activeTime = 0.5f;
        m_isPressedIncreaseJewel = false;
    }

    public void OnClickDecreaseJewel()
    {
        // Keeps the jewel amount from going below zero.
        if (m_donationJewelValue - 10 >= 0)
        {
            m_donationJewelValue -= 10;
            m_curJewel.text = Util.GetNumberCommaString(m_donationJewelValue);
            UpdateCurDonationMoney();
        }
    }

    public void OnPressedDecreaseJewel()
    {
        OnUnpressedDecreaseJewel();
        m_isPressedDecreaseJewel = true;
    }

    public void OnUnpressedDecreaseJewel()
    {
        m_pressTime = 0.0f;
        m_activeTime = 0.5f;
        m_isPressedDecreaseJewel = false;
    }

    
    public void OnClickIncreaseGold()
    {
        // 다음 늘리기가 사용자가 가지고있는 Gold 값을 넘지 않으면 증가.
        if (m_donationGoldValue + 1000 <= App.Instance.m_userData.Gold)
        {
            m_donationGoldValue += 1000;
            m_curGold.text = Util.GetNumberCommaString(m_donationGoldValue);
            UpdateCurDonationMoney();
        }
    }

    public void OnPressedIncreaseGold()
    {
        OnUnpressedIncreaseGold();
        m_isPressedIncreaseGold = true;
    }

    public void OnUnpressedIncreaseGold()
    {
        m_pressTime = 0.0f;
        m_activeTime = 0.5f;
        m_isPressedIncreaseGold = false;
    }

    public void OnClickDecreaseGold()
    {
        // Keeps the gold amount from going below zero.
        if (m_donationGoldValue - 1000 >= 0)
        {
            m_donationGoldValue -= 1000;
            m_curGold.text = Util.GetNumberCommaString(m_donationGoldValue);
            UpdateCurDonationMoney();
        }
    }

    public void OnPressedDecreaseGold()
    {
        OnUnpressedDecreaseGold();
        m_isPressedDecreaseGold = true;
    }

    public void OnUnpressedDecreaseGold()
    {
        m_pressTime = 0.0f;
        m_activeTime = 0.5f;
        m_isPressedDecreaseGold = false;
    }

}
