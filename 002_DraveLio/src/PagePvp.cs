/*
 * Drives the PVP lobby page. On show it switches the game to PVP mode, sends rank, tower and
 * defensive-team requests, and draws the nine equipped towers as animated models at marker
 * objects. Later calls such as UpdateRankData, UpdatePvpUnits, SetTower, DeleteTower and MoveTower
 * keep the on-screen labels and models in step with App.Instance data. Slot i of each animation
 * array is tied to slot i of its position markers. Overlay pages reach this page through the
 * static Instance and hide or restore every model with DeactiveAllAni and ActiveAllAni. Buttons
 * open the league info, tower edit, reward and opponent panels, fetching each panel's component on
 * first use.
 */
using UnityEngine;
using System.Collections.Generic;

public class PagePvp : UIBasePage
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance is null whenever no PagePvp object is
    /// alive.
    /// </summary>
    private static PagePvp m_this;

    /// <summary>
    /// Seconds until the league resets, cached from the last UpdateRankData call in which the
    /// player had joined a league. OnClickOpenLeagueInfo hands it to the league info panel; it
    /// stays 0 until the first such call.
    /// </summary>
    private int m_leagueResetSecond;

    public PagePvpTopInfo m_topInfo;

    public GameObject m_rankView;
    public GameObject m_notJoinLeagueView;

    public UISprite m_pvpRating;
    public UILabel m_pvpRatingName;
    public UILabel m_pvpRatingScore;
    public UILabel m_pvpScore;
    public UILabel m_leagueRank;

    /// <summary>
    /// Nine tower slot markers and four team unit markers. UpdatePvpTower and UpdatePvpUnits refuse
    /// to run unless these lengths match their animation arrays.
    /// </summary>
    public GameObject[] m_towerPosition;
    public GameObject[] m_standardPosition;
    public PagePvpLeagueInfo m_pagePvpLeagueInfo;

    public PagePvpTowerEdit m_pagePvpTowerEdit;

    public PagePvpPlayerInfo m_pagePvpPlayerInfo;

    /// <summary>
    /// Live models per slot, where a null entry means the slot shows nothing. OnHide deletes and
    /// nulls every entry, so the next show rebuilds the models from scratch.
    /// </summary>
    private CharacterAnimation[] m_towerAniObjects = new CharacterAnimation[9];
    private CharacterAnimation[] m_unitAniObjects = new CharacterAnimation[4];

    public static PagePvp Instance
    {
        get
        {
            return m_this;
        }
    }

    public override void OnShow()
    {
        base.OnShow();

        // The mode is set before any request goes out. UpdatePvpTower then runs right away from
        // whatever m_equipedTowerList already holds, not from the tower list requested just above.
        App.Instance.GameMode = GAME_MODE.PVP;
        m_topInfo.SetMenuName(LocalizationManager.Instance.GetString("SYS_campground_pvp_01"));

        PacketManager.Instance.gameClient.RequestOwnRank();
        PacketManager.Instance.gameClient.RequestOwnGameTowerList();
        PacketManager.Instance.gameClient.RequestOwnGameTeamTowerInfo();

        UpdatePvpTower();
        PacketManager.Instance.gameClient.RequestCurrentGameTeamInfo(GameTeamDBType.PVP_Defensive);
    }

    public override void AfterShow()
    {
        base.AfterShow();
        // In revenge mode the league info panel opens on top, and its OnShow switches the mode
        // back to PVP and selects the log tab instead of the ranking tab.
        if (App.Instance.GameMode == GAME_MODE.PVP_REVENGE)
        {
            sgs_PanelManager.ShowScreen("PVPLeagueInfo", "PVPLeagueInfo", true, false);
        }
    }

    public override void OnHide()
    {
        base.OnHide();
        
        // 타워 및 유닛 오브젝트 삭제
        int length = m_towerAniObjects.Length;
        // Each model is deleted through the same factory that created it, and its slot is nulled.
        // Later Update or Delete calls then see an empty slot rather than a deleted object.
        for (int i = 0; i < length; i++)
        {
            if (m_towerAniObjects[i] != null)
            {
                UnitAniForNGUI.Instance.Delete(m_towerAniObjects[i], false);
                m_towerAniObjects[i] = null;
            }
        }

        length = m_unitAniObjects.Length;
        for (int i = 0; i < length; i++)
        {
            if (m_unitAniObjects[i] != null)
            {
                UnitAniForNGUI.Instance.Delete(m_unitAniObjects[i], false);
                m_unitAniObjects[i] = null;
            }
        }
    }

    public void OnClickOpenLeagueInfo()
    {
        sgs_PanelManager.ShowScreen("PVPLeagueInfo", "PVPLeagueInfo", true, false);
        // The screen is shown first and the component is looked up only once and reused. The
        // cached reset seconds are then passed in for display.
        if (m_pagePvpLeagueInfo == null)
        {
            m_pagePvpLeagueInfo = Util.GetPanelComponent<PagePvpLeagueInfo>("PVPLeagueInfo");
        }
        m_pagePvpLeagueInfo.SetLeagueResetTime(m_leagueResetSecond);
    }

    public void OnClickTowerEdit()
    {
        sgs_PanelManager.ShowScreen("PVPTowerEdit", "PVPTowerEdit", true, false);
        if (m_pagePvpTowerEdit == null)
        {
            m_pagePvpTowerEdit = Util.GetPanelComponent<PagePvpTowerEdit>("PVPTowerEdit");
        }
    }

    public void OnClickRewardReceive()
    {
        // Rewards need league membership; without it a message popup appears and no panel opens.
        if (!App.Instance.m_userData.m_isJoinedLeague)
        {
            PopupManager.Instance.InstSimpleMessagePopup("SYS_campground_league_01");
            return;
        }

        sgs_PanelManager.ShowScreen("RewardRecieve", "RewardRecieve", true, false);
    }

    public void FindRandomUser()
    {
        // Searching needs at least one sword stamina and 200 gold, and stamina is checked first.
        // With 0 stamina only the stamina message appears. With enough stamina but, say, 150 gold,
        // an OK/Cancel dialog offers BuyGold. The opponent request is sent only when both checks
        // pass.
        if (App.Instance.m_userData.StaminaSword < 1)
        {
            PopupManager.Instance.InstSimpleMessagePopup("SYS_stamina_need_02");
            return;
        }

        if (App.Instance.m_userData.Gold < 200L)
        {
            Util.ShowOkCancelDialog(
                          "SYS_gold_need_01",
                          new EventDelegate.Callback(BuyGold),
                          null, true, true);
            return;
        }
        
        PacketManager.Instance.gameClient.RequestRandomOpponent();
    }

    public void SetPvpOpponentInfo(OpponentInfo oppInfo, bool isPvpView)
    {
        sgs_PanelManager.ShowScreen("PVPPlayerInfo", "all", true, true);
        if (m_pagePvpPlayerInfo == null)
        {
            m_pagePvpPlayerInfo = Util.GetPanelComponent<PagePvpPlayerInfo>("PVPPlayerInfo");
        }

        // IsPvpView is set before SetRandomUserData, and SuccessPvpUnitInfoList later reads it to
        // decide whether to open the unit list.
        m_pagePvpPlayerInfo.IsPvpView = isPvpView;

        m_pagePvpPlayerInfo.SetRandomUserData(oppInfo);
    }

    public void UpdateRankData(
        LeagueType currentLeague,
        LeagueRating currentLeagueRating,
        int rankingPoint,
        int leagueResetTime,
        bool isJoinLeague)
    {  
        // The two views are mutually exclusive. When the player has not joined, the labels below
        // keep their previous text and m_leagueResetSecond keeps its old value.
        m_rankView.SetActive(isJoinLeague);
        m_notJoinLeagueView.SetActive(!isJoinLeague);

        if (isJoinLeague)
        {
            m_pvpRating.spriteName = Util.GetLeagueSpriteName(currentLeague);

            // The rating is shown 1-based, and the league enum maps to row enum+1 of the PVP
            // reward table, whose min and max columns give the score band. For example, league
            // value 2 with rating value 0 shows the league name plus " 1", reads row 3, and prints
            // that row as (min~max).
            m_pvpRatingName.text = Util.GetLeagueName(currentLeague) + " " + ((int)currentLeagueRating + 1).ToString();

            int leagueIndex = (int)currentLeague + 1;

            int minScore = DB.GetInt(
                DF.TABLE.DB_reward_pvp,
                DF.DB_reward_pvp.score_min,
                leagueIndex);

            int maxScore = DB.GetInt(
                DF.TABLE.DB_reward_pvp,
                DF.DB_reward_pvp.score_max,
                leagueIndex);

            m_pvpRatingScore.text = string.Format("({0}~{1})", minScore, maxScore);

            m_pvpScore.text = rankingPoint.ToString();

            m_leagueResetSecond = leagueResetTime;
        }
    }

    public void UpdatePvpUnits()
    {
        // Exactly four unit markers are required; otherwise it logs and draws nothing.
        if (m_standardPosition.Length != 4)
        {
            Debug.Log("m_standardPosition.Length는 4여야 합니다. 초기화를 확인해주세요");
            return;
        }

        // 유닛보여주는 카메라 정보
        UIOverModel overModel = GetComponent<UIOverModel>();
        // Without a UIOverModel on this object there is no parent, rotation, scale or viewport for
        // the models, so nothing is drawn.
        if (overModel != null)
        {
            GameTeamManager gameTeam = App.Instance.GetTeam(GameTeamType.PVP_Defensive);
            if (gameTeam == null)
            {
                Debug.Log("팀 정보가 null입니다.");
                return;
            }

            // For each team index the old model is deleted first. A new one is created only if the
            // team has a unit there, placed at marker i with a shadow of scale one.
            int count = gameTeam.Length;
            for (int i = 0; i < count; i++)
            {
                if (m_unitAniObjects[i] != null)
                {
                    UnitAniForNGUI.Instance.Delete(m_unitAniObjects[i], false);
                    m_unitAniObjects[i] = null;
                }

                GameTeamManager.TeamUnit unit = gameTeam.GetUnit(i);
                if (unit != null)
                {
                    // 유닛 에니메이션 세팅
                    m_unitAniObjects[i] = UnitAniForNGUI.Instance.Create(
                        unit.CardData.BaseID,
                        unit.CardData.PromotionID,
                        overModel.m_unitAniParent,
                        m_standardPosition[i].transform.position,
                        overModel.m_unitAniRot,
                        overModel.m_unitAniScale,
                        overModel.m_viewportRect,
                        false, false, false);

                    Util.AddShadow(m_unitAniObjects[i], Vector3.one);
                }
            }
        }
    }

    public void UpdatePvpTower()
    {
        // All three arrays are indexed with the same i, so each must have nine entries. Any
        // mismatch logs a message and returns before any model is touched.
        if (App.Instance.m_equipedTowerList.Length != 9)
        {
            Debug.Log("App.Instance.m_equipedTowerList.Length는 " + 9.ToString() + "여야 합니다. 초기화를 확인해주세요");
            return;
        }

        if (m_towerAniObjects.Length != 9)
        {
            Debug.Log("m_towerAniObjects.Length는 " + 9.ToString() + "여야 합니다. 초기화를 확인해주세요");
            return;
        }

        if (m_towerPosition.Length != 9)
        {
            Debug.Log("m_towerPosition.Length는 " + 9.ToString() + "여야 합니다. 초기화를 확인해주세요");
            return;
        }

        // 유닛보여주는 카메라 정보
        UIOverModel overModel = GetComponent<UIOverModel>();
        if (overModel != null)
        {
            // For each equipped tower, the slot's previous model is replaced with a new one at
            // marker i. Its shadow is scaled 2 by 2 by 1, wider than the unit shadow.
            int count = App.Instance.m_equipedTowerList.Length;
            for (int i = 0; i < count; i++)
            {
                if (App.Instance.m_equipedTowerList[i] != null)
                {
                    if (m_towerAniObjects[i] != null)
                    {
                        UnitAniForNGUI.Instance.Delete(m_towerAniObjects[i], false);
                        m_towerAniObjects[i] = null;
                    }

                    m_towerAniObjects[i] = UnitAniForNGUI.Instance.Create(
                        App.Instance.m_equipedTowerList[i].BaseID,
                        App.Instance.m_equipedTowerList[i].PromotionID,
                        overModel.m_unitAniParent,
                        m_towerPosition[i].transform.position,
                        overModel.m_unitAniRot,
                        overModel.m_unitAniScale,
                        overModel.m_viewportRect,
                        false,
                        false,
                        true);

                    Util.AddShadow(m_towerAniObjects[i], new Vector3(2f, 2f, 1f));
                }
            }
        }
    }

    public void SetTower(int index, TowerData tower)
    {
        // The equipped list is written first, whether or not a UIOverModel is present. The model
        // rebuild, done the same way as in UpdatePvpTower, happens only when one is present.
        App.Instance.m_equipedTowerList[index] = tower;

        // 유닛보여주는 카메라 정보
        UIOverModel overModel = GetComponent<UIOverModel>();
        if (overModel != null)
        {
            if (m_towerAniObjects[index] != null)
            {
                UnitAniForNGUI.Instance.Delete(m_towerAniObjects[index], false);
                m_towerAniObjects[index] = null;
            }

            m_towerAniObjects[index] = UnitAniForNGUI.Instance.Create(
                tower.BaseID,
                tower.PromotionID,
                overModel.m_unitAniParent,
                m_towerPosition[index].transform.position,
                overModel.m_unitAniRot,
                overModel.m_unitAniScale,
                overModel.m_viewportRect,
                false,
                false,
                true);

            Util.AddShadow(m_towerAniObjects[index], new Vector3(2f, 2f, 1f));
        }
    }

    public void DeleteTower(int index)
    {
        // Clears both the equipped entry and the slot's model, leaving the slot empty for a later
        // SetTower.
        App.Instance.m_equipedTowerList[index] = null;
        if (m_towerAniObjects[index] != null)
        {
            UnitAniForNGUI.Instance.Delete(m_towerAniObjects[index], false);
            m_towerAniObjects[index] = null;
        }
    }

    public void MoveTower(int prevIndex, int destIndex, TowerData origTower, TowerData targetTower)
    {
        // Swap
        CharacterAnimation tmpAni = m_towerAniObjects[prevIndex];
        // Models trade slots rather than being rebuilt, then each is moved to its new slot's
        // marker. Moving slot 0 to slot 4 puts slot 0's model at marker 4 and any model from slot
        // 4 at marker 0; either model may be null.
        m_towerAniObjects[prevIndex] = m_towerAniObjects[destIndex];
        m_towerAniObjects[destIndex] = tmpAni;

        // 위치 변경
        if (m_towerAniObjects[prevIndex] != null)
        {
            m_towerAniObjects[prevIndex].transform.localPosition = m_towerPosition[prevIndex].transform.position;
        }

        if (m_towerAniObjects[destIndex] != null)
        {
            m_towerAniObjects[destIndex].transform.localPosition = m_towerPosition[destIndex].transform.position;
        }

        // The equipped list takes the caller's towers as given: origTower goes to destIndex and
        // targetTower to prevIndex, matching the model swap above.
        App.Instance.m_equipedTowerList[destIndex] = origTower;
        App.Instance.m_equipedTowerList[prevIndex] = targetTower;
    }

    public void ResetPvpViewport()
    {
        // Passes an empty Rect to the shared unit-animation camera update for this page.
        Util.UpdateUnitAniCamera(this, new Rect());
    }

    /// <summary>
    /// Re-enables every existing tower and unit model and skips null slots. The league info and
    /// reward pages call it when they hide, after hiding the models with DeactiveAllAni when they
    /// showed. Only the active state changes, so no model is rebuilt.
    /// </summary>
    public void ActiveAllAni()
    {
        // 타워 
        int length = m_towerAniObjects.Length;
        for (int i = 0; i < length; i++)
        {
            if (m_towerAniObjects[i] != null)
            {
                m_towerAniObjects[i].gameObject.SetActive(true);
            }
        }

        length = m_unitAniObjects.Length;
        for (int i = 0; i < length; i++)
        {
            if (m_unitAniObjects[i] != null)
            {
                m_unitAniObjects[i].gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Counterpart of ActiveAllAni: it disables every existing model, skips null slots, and leaves
    /// each model in its slot.
    /// </summary>
    public void DeactiveAllAni()
    {
        // 타워 
        int length = m_towerAniObjects.Length;
        for (int i = 0; i < length; i++)
        {
            if (m_towerAniObjects[i] != null)
            {
                m_towerAniObjects[i].gameObject.SetActive(false);
            }
        }

        length = m_unitAniObjects.Length;
        for (int i = 0; i < length; i++)
        {
            if (m_unitAniObjects[i] != null)
            {
                m_unitAniObjects[i].gameObject.SetActive(false);
            }
        }
    }

    void Awake()
    {
        // Registers the singleton that the overlay pages reach through Instance.
        m_this = this;
    }

    void OnDestroy()
    {
        m_this = null;
    }

    public void SuccessPvpUnitInfoList(List<GameUnitInfo> unitList)
    {
        // Acts only when the player info panel was opened with IsPvpView false; in PVP view the
        // received unit list is ignored. m_pagePvpPlayerInfo must already be set, as
        // SetPvpOpponentInfo does.
        if (m_pagePvpPlayerInfo.IsPvpView == false)
        {
            sgs_PanelManager.ShowScreen("OtherPlayerUnitList", "all", true, true);

            if (m_pagePvpPlayerInfo.m_pagePvpPlayerUnitList == null)
            {
                m_pagePvpPlayerInfo.m_pagePvpPlayerUnitList = Util.GetPanelComponent<PageOtherPlayerUnitList>("OtherPlayerUnitList");
            }
            
            m_pagePvpPlayerInfo.m_pagePvpPlayerUnitList.SetUnitList(unitList);
        }
    }

    public void BuyGold()
    {
        // Reached from the gold dialog in FindRandomUser; the top info bar opens its PVP gold
        // purchase.
        m_topInfo.OpenPvpGold();
    }
}
