/*
 * Shows one PvP opponent's profile and camp, as 3D animated towers and units laid over an NGUI
 * page. SetRandomUserData stores the opponent in App.Instance.m_pvpEnemyInfo, fills either the PvP
 * panel or the visit panel, then calls UpdatePvpCampView to rebuild the animations from that
 * stored data. OnShow and OnHide use two flags to decide whether the animations survive a trip
 * away from the page. When the player is only opening the unit list or a shop, the animations are
 * hidden and later reshown. Otherwise they are destroyed, and PagePvp's own animations are turned
 * back on.
 */
using UnityEngine;

public class PagePvpPlayerInfo : UIBasePage
{
    /// <summary>
    /// Tower animations indexed by each tower's SlotPosition, not by list order; UpdatePvpCampView
    /// refuses to run unless this holds 9 entries.
    /// </summary>
    private CharacterAnimation[] m_towerAniObjects = new CharacterAnimation[9];
    /// <summary>
    /// Unit animations indexed by their position in m_gameUnits, each placed at the matching
    /// m_standardPosition entry.
    /// </summary>
    private CharacterAnimation[] m_unitAniObjects = new CharacterAnimation[4];
    /// <summary>
    /// Chooses which panel SetRandomUserData fills: true shows m_pvpView, false shows m_visitView
    /// and enables OnClickViewUnitList.
    /// </summary>
    private bool m_isPvpView;
    /// <summary>
    /// Set by OnClickViewUnitList so the next OnHide/OnShow pair hides and reshows the animations
    /// instead of destroying them.
    /// </summary>
    private bool m_isClickUnitList;

    /// <summary>
    /// Public so PagePvpTopInfo.OpenPvpGold/OpenPvpGem can set it before opening a shop; it has the
    /// same effect as m_isClickUnitList.
    /// </summary>
    public bool m_isOpenShop;

    public GameObject m_pvpView;                // 0
    public UISprite m_pvpRating;                // 1-1
    public UILabel m_userName;                  // 1-2
    public UILabel m_pvpScore;                  // 1-3
    public UILabel m_currentGatherGold;         // 1-4
    public UILabel m_currentGatherJewel;        // 1-5
    public GameObject m_visitView;              // 2
    public UILabel m_visitUserName;             // 2-1
    public UISprite m_visitPvpRating;           // 2-2
    public UILabel m_visitPvpRatingName;        // 2-3
    public UILabel m_visitPvpScore;             // 2-4
    /// <summary>
    /// Anchor objects whose world positions place tower animations; must hold 9 entries.
    /// </summary>
    public GameObject[] m_towerPosition;
    /// <summary>
    /// Anchor objects for unit animations; must hold 4 entries.
    /// </summary>
    public GameObject[] m_standardPosition;

    public PagePvpTopInfo m_topInfo;
    public PageOtherPlayerUnitList m_pagePvpPlayerUnitList;


    // For Get----------
    public bool IsPvpView { get { return m_isPvpView; } set { m_isPvpView = value; } }

    public override void OnShow()
    {
        base.OnShow();

        // Coming back from the unit list or a shop means the animations were only hidden, so both
        // flags are cleared and the existing objects are reactivated.
        if (m_isClickUnitList || m_isOpenShop)
        {
            m_isClickUnitList = false;
            m_isOpenShop = false;

            ActiveAllUnits();
        }
        else
        {
            // On a fresh show, the parent PvP page's animations are turned off so they don't draw
            // over this page.
            PagePvp.Instance.DeactiveAllAni();
        }

        m_topInfo.SetMenuName(LocalizationManager.Instance.GetString("SYS_campground_pvp_01"));
    }

    public override void OnHide()
    {
        base.OnHide();

        // While a flag is set, the animations are kept for the return trip, so they are only
        // deactivated; OnShow clears the flag.
        if (m_isClickUnitList || m_isOpenShop)
        {
            DeactiveAllUnits();
        }
        else
        {
            // A normal exit destroys every animation and hands the view back to PagePvp's
            // animations.
            DestroyAllUnits();
            PagePvp.Instance.ActiveAllAni();
        }
    }

    public void SetRandomUserData(OpponentInfo oppInfo)
    {
        // Everything else on this page, such as UpdatePvpCampView and OnClickViewUnitList, reads
        // the opponent from this shared copy rather than from oppInfo.
        App.Instance.m_pvpEnemyInfo = new OpponentData(oppInfo);

        m_pvpView.SetActive(m_isPvpView);
        m_visitView.SetActive(!m_isPvpView);

        if (m_isPvpView)
        {
            m_pvpRating.spriteName = Util.GetLeagueSpriteName(oppInfo.rankerInfo.currentLeague);
            m_userName.text = oppInfo.rankerInfo.nickName;
            m_pvpScore.text = oppInfo.rankerInfo.rankingPoint.ToString();
            m_currentGatherGold.text = oppInfo.currentGatherGold.ToString();
            m_currentGatherJewel.text = oppInfo.currentGatherJewel.ToString();
        }
        else
        {
            m_visitUserName.text = oppInfo.rankerInfo.nickName;
            m_visitPvpRating.spriteName = Util.GetLeagueSpriteName(oppInfo.rankerInfo.currentLeague);
            // The displayed tier is one-based: a currentLeagueRating of 0 shows as the league name
            // followed by " 1", and a rating of 2 shows " 3".
            m_visitPvpRatingName.text = Util.GetLeagueName(oppInfo.rankerInfo.currentLeague) + " " + ((int)oppInfo.rankerInfo.currentLeagueRating + 1);
            m_visitPvpScore.text = oppInfo.rankerInfo.rankingPoint.ToString();
        }

        // Called last so the camp is built from the m_pvpEnemyInfo just assigned above.
        UpdatePvpCampView();
    }

    /// <summary>
    /// Each length check logs and returns before any animation is touched, so a wrongly sized array
    /// leaves the previous animations in place.
    /// </summary>
    public void UpdatePvpCampView()
    {
        // 예외처리 - 길이가 맞지 않는 경우
        if (App.Instance.m_equipedTowerList.Length != 9)
        {
            Debug.Log("App.Instance.m_equipedTowerList.Length는 " + 9 + "여야 합니다. 초기화를 확인해주세요");
            return;
        }
        if (m_towerAniObjects.Length != 9)
        {
            Debug.Log("m_towerAniObjects.Length는 " + 9 + "여야 합니다. 초기화를 확인해주세요");
            return;
        }
        if (m_towerPosition.Length != 9)
        {
            Debug.Log("m_towerPosition.Length는 " + 9 + "여야 합니다. 초기화를 확인해주세요");
            return;
        }
        if (m_standardPosition.Length != 4)
        {
            Debug.Log("formationUnitPos.Length는 " + 4 + "여야 합니다. 초기화를 확인해주세요");
            return;
        }


        // The model parent, rotation, scale and viewport all come from a UIOverModel on this
        // object; without one, no animations are built at all.
        UIOverModel uiOverModel = gameObject.GetComponent<UIOverModel>();
        if (uiOverModel != null)
        {
            // Clears every tower and unit animation first, so slots that are empty in the new
            // opponent data don't keep the previous opponent's models.
            DestroyAllUnits();

            // Set Tower Animation Object
            int nCnt = App.Instance.m_pvpEnemyInfo.m_gameTeamTowers.Count;
            for (int i = 0; i < nCnt; ++i)
            {
                GameTeamSlotDeepData tSlotData = App.Instance.m_pvpEnemyInfo.m_gameTeamTowers[i];
                // Towers that are not deployed get no animation, leaving their slot null.
                if (tSlotData.IsDeploy)
                {
                    // The array slot comes from SlotPosition while the world position comes from
                    // m_towerPosition[i], so list order and slot number can differ.
                    if (m_towerAniObjects[(int)tSlotData.SlotPosition] != null)
                    {
                        UnitAniForNGUI.Instance.Delete(m_towerAniObjects[(int)tSlotData.SlotPosition]);
                        m_towerAniObjects[(int)tSlotData.SlotPosition] = null;
                    }

                    // 3) 새로운 에니메이션 캐릭터 생성
                    m_towerAniObjects[(int)tSlotData.SlotPosition] = UnitAniForNGUI.Instance.Create(tSlotData.m_gameUnit.BaseID, tSlotData.m_gameUnit.PromotionID, uiOverModel.m_unitAniParent, m_towerPosition[i].transform.position, uiOverModel.m_unitAniRot, uiOverModel.m_unitAniScale, uiOverModel.m_viewportRect, false, false, true);
                    // Towers get a shadow scaled 2×2×1, while units below use Vector3.one.
                    Util.AddShadow(m_towerAniObjects[(int)tSlotData.SlotPosition], new Vector3(2, 2, 1));
                }
            }

            // Set Unit Animation Object
            nCnt = App.Instance.m_pvpEnemyInfo.m_gameUnits.Count;
            for (int i = 0; i < nCnt; ++i)
            {
                CardData cardData = App.Instance.m_pvpEnemyInfo.m_gameUnits[i];
                // A BaseID of 0 or less marks an empty unit slot, which gets no animation.
                if (cardData.BaseID > 0)
                {
                    if (m_unitAniObjects[i] != null)
                    {
                        UnitAniForNGUI.Instance.Delete(m_unitAniObjects[i]);
                        m_unitAniObjects[i] = null;
                    }

                    // 3) 새로운 에니메이션 캐릭터 생성
                    m_unitAniObjects[i] = UnitAniForNGUI.Instance.Create(cardData.BaseID, cardData.PromotionID, uiOverModel.m_unitAniParent, m_standardPosition[i].transform.position, uiOverModel.m_unitAniRot, uiOverModel.m_unitAniScale, uiOverModel.m_viewportRect, false, false, false);
                    Util.AddShadow(m_unitAniObjects[i], Vector3.one);
                }
            }
        }
    }

    /// <summary>
    /// Only the visit view lets the player request the opponent's unit list; the flag makes OnHide
    /// keep the animations.
    /// </summary>
    public void OnClickViewUnitList()
    {
        if (!m_isPvpView)
        {
            m_isClickUnitList = true;
            // The request is keyed by the login ID from the stored m_pvpEnemyInfo.
            PacketManager.Instance.gameClient.RequestOtherUserGameUnitList(App.Instance.m_pvpEnemyInfo.m_rankerInfo.loginID);
        }
    }

    public void OnClickAskFriend()
    {
        if (m_isPvpView)
        {

        }
    }

    /// <summary>
    /// Checks are ordered: at least 1 sword stamina first, then at least 200 gold, and only then is
    /// a random opponent requested.
    /// </summary>
    public void OnClickFindRandomUser()
    {
        // 스태미너 체크
        if (App.Instance.m_userData.StaminaSword < 1)
        {
            PopupManager.Instance.InstSimpleMessagePopup("SYS_stamina_need_02", true);
            return;
        }

        // 돈이 부족하다면!
        if (App.Instance.m_userData.Gold < 200)
        {
            // The OK button of this dialog runs BuyGold, which opens the gold shop through the top
            // bar.
            Util.ShowOkCancelDialog("SYS_gold_need_01", new EventDelegate.Callback(BuyGold), null, true, true);
            return;
        }

        PacketManager.Instance.gameClient.RequestRandomOpponent();
    }

    /// <summary>
    /// Opens the TeamSetting screen only when at least 1 sword stamina remains; otherwise it just
    /// logs.
    /// </summary>
    public void StartPvp()
    {
        if (App.Instance.m_userData.StaminaSword < 1)
        {
            Debug.Log("Lack_Pvp_Stamina");
        }
        else
        {
            sgs_PanelManager.ShowScreen("TeamSetting", "TeamSetting", true, false, false, false, false);
        }
    }

    private void ResetUnitAniCamera()
    {
    }

    /// <summary>
    /// Reactivates every non-null tower and unit animation after the camera is refreshed.
    /// </summary>
    private void ActiveAllUnits()
    {
        Util.UpdateUnitAniCamera(this, new Rect());

        int nLength = m_towerAniObjects.Length;
        for (int i = 0; i < nLength; ++i)
        {
            if (m_towerAniObjects[i] != null)
            {
                m_towerAniObjects[i].gameObject.SetActive(true);
            }
        }

        nLength = m_unitAniObjects.Length;
        for (int i = 0; i < nLength; ++i)
        {
            if (m_unitAniObjects[i] != null)
            {
                m_unitAniObjects[i].gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Hides the animations without deleting them, so ActiveAllUnits can bring the same objects
    /// back.
    /// </summary>
    private void DeactiveAllUnits()
    {
        int nLength = m_towerAniObjects.Length;
        for (int i = 0; i < nLength; ++i)
        {
            if (m_towerAniObjects[i] != null)
            {
                m_towerAniObjects[i].gameObject.SetActive(false);
            }
        }

        nLength = m_unitAniObjects.Length;
        for (int i = 0; i < nLength; ++i)
        {
            if (m_unitAniObjects[i] != null)
            {
                m_unitAniObjects[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Routes through PagePvpTopInfo.OpenPvpGold, which also sets m_isOpenShop so the animations
    /// survive the shop visit.
    /// </summary>
    public void BuyGold()
    {
        PagePvp.Instance.m_topInfo.OpenPvpGold();
    }

    /// <summary>
    /// Deletes each animation through UnitAniForNGUI and nulls its slot, leaving both arrays empty
    /// but still the same length.
    /// </summary>
    private void DestroyAllUnits()
    {
        int nLength = m_towerAniObjects.Length;
        for (int i = 0; i < nLength; ++i)
        {
            if (m_towerAniObjects[i] != null)
            {
                UnitAniForNGUI.Instance.Delete(m_towerAniObjects[i]);
                m_towerAniObjects[i] = null;
            }
        }

        nLength = m_unitAniObjects.Length;
        for (int i = 0; i < nLength; ++i)
        {
            if (m_unitAniObjects[i] != null)
            {
                UnitAniForNGUI.Instance.Delete(m_unitAniObjects[i]);
                m_unitAniObjects[i] = null;
            }
        }
    }
}
