/*
 * Top bar for the PvP pages: it shows gold, jewels and the sword-stamina icon when shown, and
 * enables or disables the back button with the page. Its shop buttons set
 * PagePvpPlayerInfo.m_isOpenShop before opening the shop, so the player-info animations are hidden
 * rather than destroyed.
 */
using UnityEngine;

public class PagePvpTopInfo : UIBasePage
{
    public UIButton m_back;
    public UILabel m_menuName;
    public UILabel m_currentPvpStamina;
    public UILabel m_maxPvpStamina;
    public UILabel m_remainTimePvpStamina;
    public UISprite m_spritePvpStamina;
    public UILabel m_money;
    public UILabel m_jewel;

    void Awake()
    {
        // Tags the object at Awake so it can be identified by tag.
        this.tag = "PagePvpTopInfo";
    }

    public override void OnShow()
    {
        base.OnShow();

        if (m_back != null)
            m_back.isEnabled = true;

        // Without PrivateDBManager, the currency labels and stamina are left unchanged.
        if (PrivateDBManager.Instance == null)
        {
            Debug.LogError("App::LoadAllData() - PrivateDBManager가 null입니다.");
            return;
        }

        // Gold is cast to int for the comma formatter, while Jewel is passed as it is.
        m_money.text = Util.GetNumberCommaString((int)App.Instance.m_userData.Gold);
        m_jewel.text = Util.GetNumberCommaString(App.Instance.m_userData.Jewel);

        UpdatePvpStamina();
    }

    public override void OnHide()
    {
        base.OnHide();

        if (m_back != null)
            m_back.isEnabled = false;
    }

    #region --------/ Event /--------
    public void OpenPvpGem()
    {
        if (PagePvp.Instance != null && PagePvp.Instance.m_pagePvpPlayerInfo != null)
        {
            // Marks the player-info page so its OnHide keeps the animations; the null checks let
            // the shop open even when no PvP page exists.
            PagePvp.Instance.m_pagePvpPlayerInfo.m_isOpenShop = true;
        }

        Util.OpenShopPage(SHOP_MENU.GEM);
    }

    public void OpenPvpGold()
    {
        if (PagePvp.Instance != null && PagePvp.Instance.m_pagePvpPlayerInfo != null)
        {
            PagePvp.Instance.m_pagePvpPlayerInfo.m_isOpenShop = true;
        }

        Util.OpenShopPage(SHOP_MENU.GOLD);
    }
    #endregion

    public void SetMenuName(string name)
    {
        if (m_menuName != null)
        {
            m_menuName.text = name;
        }
    }

    public void UpdatePvpStamina()
    {
        if (m_currentPvpStamina != null)
        {
            // Remaining time is the server-given wait minus the seconds elapsed since the client
            // recorded it; for example, a wait of 300 with 120 seconds elapsed leaves 180.
            float leftTime = App.Instance.m_userData.StaminaSwordleftTimeToNextStamina - (Time.time - App.Instance.m_userData.m_staminaSwordClientCurrentTime);
            if (leftTime <= 0)
            {
            }
        }

        if (m_spritePvpStamina != null)
        {
            // The full sword sprite is shown while at least one stamina remains, and the blank one
            // at zero.
            m_spritePvpStamina.spriteName = App.Instance.m_userData.StaminaSword > 0 ? "PvpSword" : "PvpSword_blank";
        }
    }
}
