/*
 * Fills the page header with the user's level, VIP rank, name, currencies, experience and three
 * stamina pools, read from App.Instance.m_userData and written into linked NGUI widgets. It also
 * lists purchasable package events in a grid. OnShow refreshes user data, experience and stamina
 * in one pass, and each update method can also be called alone when a value changes. UpdateStamina
 * does more than display: it advances each pool's regeneration timer and count in the shared user
 * data, so stamina only moves forward when it runs. Most widget links are null-checked, and the
 * remaining public methods are click handlers that open shop tabs, item explanation popups or
 * platform achievement and leaderboard views.
 */
using System;

using UnityEngine;

public class PageTopInfo : UIBasePage
{
    // Start UI link

    /*********************Menu Name******************************/
    public UILabel m_menuName;                   // 메인 화면에서 스크립트를 사용할 경우 null

    /********************User Infomation*************************/
    public UITexture m_userIcon;
    public UILabel m_userLevel;
    public UISlider m_userExpBar;
    public UILabel m_userExpPer;

    /// <summary>
    /// m_userVIP is the container that is hidden at VIP level 0, and m_userVIPLevel is the number
    /// inside it; the VIP refresh runs only when m_userVIPLevel is linked.
    /// </summary>
    public UILabel m_userVIP;
    public UILabel m_userVIPLevel;

    public UILabel m_userName;

    /*********************Progress Bar****************************/
    public UILabel m_currentStamina;
    /// <summary>
    /// Each of the three stamina pools (plain, key, sword) has a current, a maximum and a countdown
    /// label plus an icon. If a pool's current label is unlinked, UpdateStamina neither shows nor
    /// regenerates that pool.
    /// </summary>
    public UILabel m_maxStamina;
    public UILabel m_remainTimeStamina;
    public UISprite m_spriteStamina;

    public UILabel m_currentStaminaKey;
    public UILabel m_maxStaminaKey;
    public UILabel m_remainTimeStaminaKey;
    public UISprite m_spriteStaminaKey;

    public UILabel m_currentStaminaSword;
    public UILabel m_maxStaminaSword;
    public UILabel m_remainTimeStaminaSword;
    public UISprite m_spriteStaminaSword;

    public UILabel m_money;                     // 메인 화면에서 스크립트를 사용할 경우 null
    public UILabel m_jewel;                     // 메인 화면에서 스크립트를 사용할 경우 null
    public UILabel m_arcaneStone;             // 메인 화면에서 스크립트를 사용할 경우 null
    public UILabel m_topaz;                     // 메인 화면에서 스크립트를 사용할 경우 null

    /// <summary>
    /// The friendship maximum is not read from user data; UpdateUserDefaultData writes a fixed
    /// constant into it.
    /// </summary>
    public UILabel m_friendshipPoint;
    public UILabel m_maxFriendshipPoint;

    /// <summary>
    /// SetActiveButtons enables or disables these buttons together.
    /// </summary>
    public UIButton m_buyGoldButton;
    public UIButton m_buyGemButton;
    public UIButton m_guideButton;
    public UIButton m_arcaneStoneButton;		// 현혹의 돌 버튼

    /// <summary>
    /// Parent that holds the GridManager and the optional UIScrollView used by SetPackageEvent;
    /// without it the package list is skipped.
    /// </summary>
    public GameObject m_gridEventPanel;         // 패키지 이벤트를 표시해 줄 블럭 생성 부모
    // End UI link

    void Awake()
    {
        // Tags the object so it can be found by tag lookup; Unity raises an error if the tag is
        // not defined in the project's tag list.
        this.tag = "PageTopInfo";
    }

    public override void OnShow()
    {
        base.OnShow();

        // When the DB manager is missing, every refresh is skipped and the widgets keep what they
        // last showed; base.OnShow has already run by then.
        if (PrivateDBManager.Instance == null)
        {
            Debug.LogError("App::LoadAllData() - PrivateDBManager가 null입니다.");
            return;
        }

        UpdateUserDefaultData();
        UpdateUserExp();
        UpdateStamina();   
    }

    #region : ## TOP INFO ##

    /// <summary>
    /// Writes the slowly changing values: level, VIP, name, pool limits, pool icon names,
    /// currencies and friendship points. Current stamina and experience are left to UpdateStamina
    /// and UpdateUserExp.
    /// </summary>
    public void UpdateUserDefaultData()
    {
		if( m_userLevel != null )
		{           
            m_userLevel.text = App.Instance.m_userData.Level.ToString();
		}

        if (m_userVIPLevel != null)
        {
            // VIP level 0 hides the whole VIP container instead of showing a zero.
            if (App.Instance.m_userData.m_vipData.VipLevel == 0)
            {
                m_userVIP.gameObject.SetActive(false);
            }
            else
            {
                m_userVIP.gameObject.SetActive(true);
                m_userVIPLevel.text = App.Instance.m_userData.m_vipData.VipLevel.ToString();
            }
        }

        if (m_userName != null)
        {
            m_userName.text = App.Instance.m_userData.m_nickName;
        }

        if( m_maxStamina != null )
		{
            m_maxStamina.text = App.Instance.m_userData.StaminaInfo.stamina_Limit.ToString();
		}

        if (m_maxStaminaKey != null)
        {
            m_maxStaminaKey.text = App.Instance.m_userData.StaminaInfo.stamina_key_Limit.ToString();
        }

        if (m_spriteStaminaKey != null)
        {
            m_spriteStaminaKey.spriteName = "keyIcon";
        }

        if (m_maxStaminaSword != null)
        {
            m_maxStaminaSword.text = App.Instance.m_userData.StaminaInfo.stamina_sword_Limit.ToString();
        }

        if (m_spriteStaminaSword != null)
        {
            m_spriteStaminaSword.spriteName = "swordicon";
        }

		if( m_money != null )
		{
            m_money.text = Util.GetNumberCommaString(App.Instance.m_userData.Gold);
		}

        if (m_jewel != null)
        {
            m_jewel.text = Util.GetNumberCommaString(App.Instance.m_userData.Jewel);
        }

        if (m_arcaneStone != null)
        {
            m_arcaneStone.text = Util.GetNumberCommaString(App.Instance.m_userData.ArcaneStone);
        }

        if (m_topaz != null)
        {
            m_topaz.text = Util.GetNumberCommaString(App.Instance.m_userData.Topaz);
        }

        if( m_maxFriendshipPoint != null)
        {
            // A fixed value is shown as the friendship cap, whatever the user's data holds.
            m_maxFriendshipPoint.text = Util.GetNumberCommaString( 999999999L );
        }

        if(m_friendshipPoint != null)
        {
            m_friendshipPoint.text = Util.GetNumberCommaString( App.Instance.m_userData.FriendshipPoint );
        }
    }

    /// <summary>
    /// 사용자의 경험치정보 및 표시
    /// </summary>
    public void UpdateUserExp()
    {
		// Progress is measured within the current level. The exp table row for Level-1 gives the
		// total needed to reach this level (zero at level 1), and the row for Level gives the
		// total for the next one. Example: Level 3 with rows 2 and 3 holding 300 and 600, and Exp
		// 450, gives exp 150 out of a delta of 300, so 0.5, which displays as 50.0%.
		int preExp = 0;
		
		if( App.Instance.m_userData.Level > 1 )
		{
			preExp = DB.GetInt(DF.TABLE.DB_exp, DF.DB_exp.user_exp, App.Instance.m_userData.Level - 1 );
		}

		int nextExp = DB.GetInt(DF.TABLE.DB_exp, DF.DB_exp.user_exp, App.Instance.m_userData.Level );
        int deltaExp = nextExp - preExp;

		int exp = App.Instance.m_userData.Exp - preExp;
	
		float fPerExp = (float)exp / (float)deltaExp;
		
		if( m_userExpBar != null )
		{
			m_userExpBar.value = fPerExp;
		}
		
		if( m_userExpPer != null )
		{
            // Zero or negative progress prints a bare 0 rather than 0.0; otherwise N1 gives one
            // decimal place, so 0.4567 becomes 45.7.
            m_userExpPer.text = (fPerExp > 0) ? (fPerExp * 100f).ToString("N1") : "0";		
			m_userExpPer.text += "%";
		}
    }

	/// <summary>
	/// 사용자의 VIP 정보 표시
	/// </summary>
	public void UpdateUserVIPExp()
	{   
        // Repeats the VIP block of UpdateUserDefaultData so the badge can be refreshed alone; keep
        // the two in step when changing either.
        if (m_userVIPLevel != null)
        {
            if (App.Instance.m_userData.m_vipData.VipLevel == 0)
            {
                m_userVIP.gameObject.SetActive(false);
            }
            else
            {
                m_userVIP.gameObject.SetActive(true);
                m_userVIPLevel.text = App.Instance.m_userData.m_vipData.VipLevel.ToString();
            }
        }
	}

    /// <summary>
    /// 스테미너 정보 및 표시
    /// </summary>
    public void UpdateStamina()
    {
        if (m_currentStamina != null)
        {
            if ((App.Instance == null))
            {
                Debug.LogError("App.Instance 가 null 입니다.");
            }
            else if (App.Instance.m_userData == null)
            {
                Debug.LogError("App.Instance.m_userData 가 null 입니다.");
            }

            // Seconds left until the next point are the stored countdown minus the game time
            // elapsed since it was stored. Example: a countdown of 120 stored at Time.time 1000,
            // read at 1050, leaves 70, which shows as 01:10.
            float remainTime = App.Instance.m_userData.StaminaleftTimeToNextStamina-(Time.time - App.Instance.m_userData.m_staminaClientCurrentTime);
            // When the countdown runs out, it restarts at a full regen period from now and at most
            // one regen step is granted, however many periods have passed; any overshoot is
            // dropped. A pool at or above its limit gets the timer reset but no gain.
            if (remainTime <= 0)
            {
                remainTime = LobbyValues.STAMINA_REGEN_SEC; // 5분에 1개
                App.Instance.m_userData.StaminaleftTimeToNextStamina = LobbyValues.STAMINA_REGEN_SEC;
                App.Instance.m_userData.m_staminaClientCurrentTime = Time.time;
                if (App.Instance.m_userData.Stamina < App.Instance.m_userData.StaminaInfo.stamina_Limit)
                {
					// Decoration slot 2 adds a bonus equal to its table value divided by 100 with
					// integer division, so a value of 250 gives 1 + 2 = 3 per step. The limit is
					// compared before the gain, so a bonus step can end above the limit.
					if( App.Instance.m_decorationLevel[2] == 0 )
					{
						App.Instance.m_userData.Stamina += 1;
					}
					else
					{
						App.Instance.m_userData.Stamina += 1 + (DB.GetInt(DF.TABLE.DB_item_decorate, DF.DB_item_decorate.value, App.Instance.m_decorationLevel[2])/100);
					}
                }
            }
            int stamina = App.Instance.m_userData.Stamina;
            m_currentStamina.text = Util.GetNumberCommaString(stamina);

            // The countdown label is visible only while the pool is below its limit; at or above
            // the limit it is hidden.
            if (m_remainTimeStamina != null && stamina < App.Instance.m_userData.StaminaInfo.stamina_Limit)
            {
                m_remainTimeStamina.gameObject.SetActive(true);
                // Minutes and seconds are floored, so 125.4 s shows as 02:05; counts of 100
                // minutes or more simply print more digits.
                m_remainTimeStamina.text = (Math.Floor(remainTime / 60)).ToString("00") + ":" + (Math.Floor(remainTime % 60)).ToString("00");
            }
            else if (m_remainTimeStamina != null)
            {
                m_remainTimeStamina.gameObject.SetActive(false);
            }
        }

        if (m_spriteStamina != null)
        {
            // The icon switches to the empty variant when stamina is zero or less.
            m_spriteStamina.spriteName = (App.Instance.m_userData.Stamina > 0) ? "staminaIcon" : "staminaIconEmpty"; 
        }

        if (m_currentStaminaKey != null)
        {
            if ((App.Instance == null))
            {
                Debug.LogError("App.Instance 가 null 입니다.");
            }
            else if (App.Instance.m_userData == null)
            {
                Debug.LogError("App.Instance.m_userData 가 null 입니다.");
            }

            // The key pool follows the same countdown and regen steps, with its own timer fields,
            // its own regen period and decoration slot 3 for the bonus.
            float remainTimeKey = App.Instance.m_userData.StaminaKeyleftTimeToNextStamina-(Time.time - App.Instance.m_userData.m_staminaKeyClientCurrentTime);
            if (remainTimeKey <= 0)
            {
                remainTimeKey = LobbyValues.STAMINA_KEY_REGEN_SEC; // 30분
                App.Instance.m_userData.StaminaKeyleftTimeToNextStamina = LobbyValues.STAMINA_KEY_REGEN_SEC;
                App.Instance.m_userData.m_staminaKeyClientCurrentTime = Time.time;
                if (App.Instance.m_userData.StaminaKey< App.Instance.m_userData.StaminaInfo.stamina_key_Limit)
                {
					if( App.Instance.m_decorationLevel[3] == 0 )
					{
						App.Instance.m_userData.StaminaKey += 1;
					}
					else
					{
						App.Instance.m_userData.StaminaKey += 1 + (DB.GetInt(DF.TABLE.DB_item_decorate, DF.DB_item_decorate.value, App.Instance.m_decorationLevel[3])/100);
					}
                }
            }
			
            int staminaKey = App.Instance.m_userData.StaminaKey;
            m_currentStaminaKey.text = Util.GetNumberCommaString(staminaKey);
			
            if (m_remainTimeStaminaKey != null && staminaKey < App.Instance.m_userData.StaminaInfo.stamina_key_Limit)
            {
                m_remainTimeStaminaKey.gameObject.SetActive(true);
                m_remainTimeStaminaKey.text = (Math.Floor(remainTimeKey / 60)).ToString("00") + ":" + (Math.Floor(remainTimeKey % 60)).ToString("00");
            }
            else if (m_remainTimeStaminaKey != null)
            {
                m_remainTimeStaminaKey.gameObject.SetActive(false);
            }
        }

        if (m_currentStaminaSword!= null)
        {
            if ((App.Instance == null))
            {
                Debug.LogError("App.Instance 가 null 입니다.");
            }
            else if (App.Instance.m_userData == null)
            {
                Debug.LogError("App.Instance.m_userData 가 null 입니다.");
            }

            // The sword pool uses the same countdown steps, but each refill grants exactly one
            // point with no decoration bonus.
            float remainTimeSword = App.Instance.m_userData.StaminaSwordleftTimeToNextStamina-(Time.time - App.Instance.m_userData.m_staminaSwordClientCurrentTime);
            if (remainTimeSword <= 0)
            {
                remainTimeSword = LobbyValues.STAMINA_SWORD_REGEN_SEC; // 60분
                App.Instance.m_userData.StaminaSwordleftTimeToNextStamina = LobbyValues.STAMINA_SWORD_REGEN_SEC;
                App.Instance.m_userData.m_staminaSwordClientCurrentTime = Time.time;
                if (App.Instance.m_userData.StaminaSword < App.Instance.m_userData.StaminaInfo.stamina_sword_Limit)
                {
                    App.Instance.m_userData.StaminaSword += 1;
                }
            }

            int staminaSword = App.Instance.m_userData.StaminaSword;
            m_currentStaminaSword.text = Util.GetNumberCommaString(staminaSword);

            if (m_remainTimeStaminaSword != null && staminaSword < App.Instance.m_userData.StaminaInfo.stamina_sword_Limit)
            {
                m_remainTimeStaminaSword.gameObject.SetActive(true);
                m_remainTimeStaminaSword.text = (Math.Floor(remainTimeSword / 60)).ToString("00") + ":" + (Math.Floor(remainTimeSword % 60)).ToString("00");
            }
            else if (m_remainTimeStaminaSword != null)
            {
                m_remainTimeStaminaSword.gameObject.SetActive(false);
            }
        }
    }

    #endregion

    #region : ## PACKAGE EVENT ##

    /// <summary>
    /// Rebuilds the package list: it clears the grid, adds at most one live entry for each special
    /// or limited package type, appends the current first-purchase event, then resets scrolling and
    /// layout.
    /// </summary>
    public void SetPackageEvent()
    {
        if( null == m_gridEventPanel )
        {
            return;
        }

        m_gridEventPanel.gameObject.SetActive(true);

        GridManager gridManager = m_gridEventPanel.GetComponentInChildren<GridManager>();
        if( null == gridManager )
        {
            Debug.LogError("PageTopInfo::SetHotTimeEvent() - gridManager가 null입니다");
            return;
        }

        gridManager.Clear(false);

		int packageCount = GameEvent.Instance.PackageEvents.Count;
        DateTime now = DateTime.Now;
        // Records the package types already placed, so the first qualifying event of each type
        // wins and later ones of that type are skipped.
        System.Collections.Generic.HashSet<GameEventType> serverPackageTypeSet = new System.Collections.Generic.HashSet<GameEventType>();
        int packageIndex = 0;
        for( int i = 0; i < packageCount; ++i )
        {
            EventData pakageEvent = GameEvent.Instance.PackageEvents[i];
            if( pakageEvent.type == GameEventType.SpecialPackages || pakageEvent.type == GameEventType.LimitedPackages )
			{
                if (false == serverPackageTypeSet.Contains(pakageEvent.type))
                {
                    // An event qualifies when it has purchases left (limitCount above current) and
                    // now lies in [beginTime, endTime). Example: limit 3 with current 3 is
                    // skipped, while limit 3 with current 1 inside the window is shown.
                    if ((pakageEvent.limitCount - pakageEvent.current > 0) && (pakageEvent.beginTime <= now && pakageEvent.endTime > now))
                    {
                        // packageIndex counts only the items actually added, so grid slots stay
                        // contiguous when events are skipped.
                        ItemEvent item = gridManager.Add(packageIndex).GetComponent<ItemEvent>();
						item.Set(pakageEvent);
						// Items are named after their index in PackageEvents, not their position
						// in the grid.
						item.name = i.ToString();

                        serverPackageTypeSet.Add(pakageEvent.type);
                        packageIndex++;
                    }
                }
			}
			
		}

        EventData firstPurchaseEvent = GameEvent.Instance.GetCurrecntFirstPurchaseEvent();
        // An event_idx of 0 means there is no current first-purchase event; otherwise the event
        // takes the slot after the last package.
        if( firstPurchaseEvent.event_idx != 0 )
        {
            ItemEvent item = gridManager.Add(packageIndex).GetComponent<ItemEvent>();
            item.Set(firstPurchaseEvent);
            item.name = "FirstPurchase";
        }

        UIScrollView scrollView = m_gridEventPanel.GetComponent<UIScrollView>();
        if( null != scrollView )
        {
            scrollView.ResetPosition();
        }

        gridManager.Reposition();
    }

    #endregion

    #region : ## HELP UI ##

	/// <summary>
	/// Each Open handler only opens the shop on one tab; OpenStamina and OnClickFriendship open the
	/// product and decorate tabs.
	/// </summary>
	public void OpenVip()
	{
        Util.OpenShopPage( SHOP_MENU.VIP );
	}

    public void OpenGem()
    {
        Util.OpenShopPage( SHOP_MENU.GEM );
    }

    public void OpenGold()
    {
        Util.OpenShopPage( SHOP_MENU.GOLD );
    }

    public void OpenStamina()
    {
        Util.OpenShopPage(SHOP_MENU.PRODUCT);
    }

    // 우정포인트 상점 오픈.
    public void OnClickFriendship()
    {
        Util.OpenShopPage(SHOP_MENU.DECORATE);
    }

    public void SetMenuName(string name)
    {
        if (m_menuName != null)
        {
            m_menuName.text = name;
        }
    }

    /// <summary>
    /// The icon ID is the equipped hero's base ID plus its highest soul promotion, so 1000 + 2
    /// loads icon 1002. Nothing happens when no icon widget is linked.
    /// </summary>
    public void ResetHeroIcon()
    {
        if (m_userIcon != null)
        {
            m_userIcon.mainTexture = Util.LoadHeroIcon(App.Instance.m_equippedHero.HeroBaseID + App.Instance.m_equippedHero.HighestSoulPromotion, false);
        }
    }

    public void OnClickShowGameCenterAchievementUI()
    {
        GameCenter.Instance.ShowAchievementUI();
    }

    public void OnClickShowGameCenterLeaderboardUI()
    {
        GameCenter.Instance.ShowLeaderboardUI();
    }

	/// <summary>
	/// 현혹의 돌 클릭시
	/// </summary>
    public void OnClickArcaneStone()
    {
        // Opens the same popup ID as OnClickArcaneStoneInfo but plays no sound; OnClickTopaz and
        // OnClickFriendshipPointExplain mirror their Info handlers in the same way.
        PopupManager.Instance.InstItemExplainPopup( 50 );
    }

    public void OnClickTopaz()
    {
        PopupManager.Instance.InstItemExplainPopup( 60 );
    }

    // 우정포인트 아이콘 클릭시 설명창 팝업
    public void OnClickFriendshipPointExplain()
    {
        PopupManager.Instance.InstItemExplainPopup( 70 );
    }


    public void OnClickGameGuide()
    {
        Util.OpenGameGuide();
    }

    /// <summary>
    /// Enables or greys out the gold, gem, guide and arcane stone buttons together; unlinked
    /// buttons are skipped.
    /// </summary>
    public void SetActiveButtons( bool isActive )
    {
        if( null != m_buyGoldButton )
        {
            m_buyGoldButton.isEnabled = isActive;
        }
        
        if( null != m_buyGemButton )
        {
            m_buyGemButton.isEnabled = isActive;
        }
        
        if( null != m_guideButton )
        {
            m_guideButton.isEnabled = isActive;
        }

        if ( null != m_arcaneStoneButton )
        {
            m_arcaneStoneButton.isEnabled = isActive;
        }
    }
    
	/// <summary>
	/// 금화 설명 표시 클릭
	/// </summary>
	public void OnClickGoldInfo()
	{
        // Each Info handler opens the explanation popup for one goods ID and then plays that goods
        // type's sound through Util.PlaySoundGoods.
        PopupManager.Instance.InstItemExplainPopup( 1 );
		Util.PlaySoundGoods( ITEM_INFO_TYPE.GOLD );
	}
	
	/// <summary>
	/// 원석 설명 표시 클릭
	/// </summary>
	public void OnClickJewelInfo()
	{
        PopupManager.Instance.InstItemExplainPopup( 10 );
		Util.PlaySoundGoods( ITEM_INFO_TYPE.GEM );
	}
	
    /// <summary>
	/// 현혹의 돌 설명 표시 클릭
	/// </summary>
	public void OnClickArcaneStoneInfo()
	{
        PopupManager.Instance.InstItemExplainPopup( 50 );
		Util.PlaySoundGoods( ITEM_INFO_TYPE.ARCANESTONE );
	}

    /// <summary>
    /// 루비 설명 표시 클릭
    /// </summary>
	public void OnClickRubyInfo()
    {
        PopupManager.Instance.InstItemExplainPopup( 30 );
		Util.PlaySoundGoods( ITEM_INFO_TYPE.RUBY );
    }

    /// <summary>
	/// 토파즈 설명 표시 클릭
    /// </summary>
	public void OnClickTopazInfo()
    {
        PopupManager.Instance.InstItemExplainPopup( 60 );
		Util.PlaySoundGoods( ITEM_INFO_TYPE.TOPAZ );
    }

    /// <summary>
	/// 우정포인트 설명 표시 클릭
    /// </summary>
	public void OnClickFriendshipInfo()
    {
        PopupManager.Instance.InstItemExplainPopup( 70 );
		Util.PlaySoundGoods( ITEM_INFO_TYPE.FRIEND );
    }

    /// <summary>
	/// 소드 설명 표시
    /// </summary>
    public void OnClickSwordInfo()
    {
        PopupManager.Instance.InstItemExplainPopup( 22 );
		Util.PlaySoundGoods( ITEM_INFO_TYPE.STAMINA_SWORD );
    }

    /// <summary>
	/// 키 설명 표시
    /// </summary>
    public void OnClickKeyInfo()
    {
        PopupManager.Instance.InstItemExplainPopup( 21 );
		Util.PlaySoundGoods( ITEM_INFO_TYPE.STAMINA_KEY );	
	}

    /// <summary>
	/// 스테미너 설명 표시
    /// </summary>
    public void OnClickStaminaInfo()
    {
        PopupManager.Instance.InstItemExplainPopup( 20 );
    	Util.PlaySoundGoods( ITEM_INFO_TYPE.STAMINA );
    }
    #endregion

}
