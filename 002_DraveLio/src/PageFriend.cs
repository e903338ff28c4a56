/*
 * Runs the friend screen's four tabs: Facebook friends, in-game friends, recommended and requested
 * friends with a name search, and mercenary registration. Every tab change goes through
 * UpdateMenu. It records the tab in App, shows that tab's objects, resets its widgets and sends a
 * request to the friend system. The public Update methods take the results and fill pooled grid
 * rows, and each returns early unless m_menuState matches its tab. The send-and-receive-all button
 * starts a coroutine that walks the game-friend grid, sending one request at a time and waiting
 * while the friend system reports a pending request, then shows a summary popup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DF;

public class PageFriend : UIBasePage
{
    /// <summary>
    /// Only User_Level and User_LastLogin are handled by the game-friend sort and by
    /// GetFriendAlignmentOptionName. For the other values the comparer returns 0 for every pair and
    /// no localization key is chosen.
    /// </summary>
    public enum FriendAlignmentOption
    {
        User_Level,
        User_LastLogin,
        User_Name,
        Mercenary_Rating,
        Mercenary_Level,
        Mercenary_LastUseTime
    }

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance is null whenever no page object is alive.
    /// </summary>
    private static PageFriend m_this = null;
    /// <summary>
    /// Recomputed from the search input on every text change and on every search. It picks the
    /// character limit: 12 for English-only text, 8 otherwise.
    /// </summary>
    private bool m_searchNameOnlyEng = false;
    /// <summary>
    /// True only while the SendRewardFriendshipPointAll coroutine runs. It blocks a second batch,
    /// suppresses the per-friend success dialogs, and is the value the failure handlers return.
    /// </summary>
    private bool m_friendshipPointInOutAll = false;
    /// <summary>
    /// Kept for the lifetime of the page, so the chosen sort survives switching tabs and reopening
    /// the game-friend list.
    /// </summary>
    private FriendAlignmentOption m_gameFriendAlignOption = FriendAlignmentOption.User_Level;

    /// <summary>
    /// Both arrays are indexed by the int value of FRIEND_MENU, so their element order must follow
    /// the enum order. UpdateMenu skips the NONE slot of m_menuObjects.
    /// </summary>
    public GameObject[] m_menuObjects = null;
    public UIToggle[] m_toggleMenu = null;

    public GameObject m_RecommendFriendsGridPanel = null;

    /// <summary>
    /// Each grid pools its rows: Get(index) returns an existing row or null, and Add(index) creates
    /// one. Rows are hidden by SetInactiveList rather than destroyed, so they are reused on the
    /// next fill.
    /// </summary>
    public GridManager m_gridMgrFacebookFriends = null;

    public GridManager m_gridMgrGameFriends = null;
    public GridManager m_gridMgrRequestFriends = null;
    public GridManager m_gridMgrRecommendFriends = null;

    public GameObject m_npcIllustHolder = null;

    public UILabel m_facebookUnlinkState = null;
    public UIButton m_btnFacebookInvitation = null;
    public UIButton m_btnGoFacebookConnection = null;

    /// <summary>
    /// Count labels for the game tab, written by SetFriendCount, whose default maximum matches the
    /// 50-row cap in UpdateGameFriends.
    /// </summary>
    public UILabel m_maxFriendCount = null;
    public UILabel m_currentFriendCount = null;
    public GameObject m_gameAlignmentList = null;
    public UILabel m_gameAlignOptName = null;
    public UIButton m_btnFriendshipPointInOutAll = null;

    /// <summary>
    /// Request count labels, written by SetRequestFriendCount, whose default maximum matches the
    /// 30-row cap in UpdateRequestFriends.
    /// </summary>
    public UILabel m_maxRequestCount = null;
    public UILabel m_currentRequestCount = null;

    /// <summary>
    /// Starts as NONE, so the first UpdateMenu call always passes its same-tab check and builds the
    /// chosen tab.
    /// </summary>
    private FRIEND_MENU m_menuState = FRIEND_MENU.NONE;

    /// <summary>
    /// Seconds passed to Invoke before the recommend refresh button is enabled again.
    /// </summary>
    public float m_recommendRefreshDelay = 0f;
    /// <summary>
    /// Cleared by SetRecommendRefreshState(false) and set again by CanRecommendRefresh or
    /// SetRecommendRefreshState(true). OnClickRecommendRefresh returns early while it is false.
    /// </summary>
    private bool m_isCanRecommendRefresh = true;
    public UIButton m_btnRecommendRefresh = null;
    public UIInput m_inputSearchName = null;

    /// <summary>
    /// Mercenary panel widgets. They are filled by UpdateRegisteredMercenary and reset to empty
    /// values both in its else branch and when the mercenary tab opens.
    /// </summary>
    public UITexture m_mercenaryUnitIcon = null;
    public UISprite m_mercenaryUnitStar = null;
    public UISprite m_mercenaryAttackType = null;
    public UILabel m_mercenaryUnitLevel = null;
    public UILabel m_mercenaryUnitName = null;
    public UILabel m_mercenaryUnitAttckValue = null;
    public UILabel m_mercenaryUnitPhysicalDefValue = null;
    public UILabel m_mercenaryUnitMagicalDefValue = null;
    public UILabel m_mercenaryUnitHealthValue = null;
    public UILabel m_mercenaryUsedCount = null;
    public UILabel m_registMercenaryButton = null;

    //==========================[Static Field]===========================//
    public static PageFriend Instance { get { return m_this; } }

    //========================[Unity System Function]====================//
    private void Awake()
    {
        // Assigned in Awake so Instance is available before OnShow and before any result arrives.
        m_this = this;

        // The illustration is attached only when the prefab loads; a null result leaves the holder
        // empty.
        GameObject friendNpcPrefab = Util.LoadHeroIllust("illust_npc_Arin_01", "ui/prefabs/DialogueCharacter/");
        if (friendNpcPrefab != null)
        {
            Util.AttachToParent(friendNpcPrefab.transform, m_npcIllustHolder.transform);
        }

        if (m_inputSearchName != null)
        {
            // Placeholder text for the empty search field, taken from the localization table.
            m_inputSearchName.defaultText = LocalizationManager.Instance.GetString("UI_friend_recommend_03");
        }
    }

    private void OnDestroy()
    {
        // Clears the static reference so Instance never returns a destroyed page.
        m_this = null;
    }

    public override void OnShow()
    {
        base.OnShow();

        App.Instance.m_friendSystem.InitVisitFriendLobbyInfo();

        // Reopens the tab last stored in App.Instance.m_friendMenuIndex, which UpdateMenu writes
        // back on each change. UpdateMenu ignores a tab that is already current, so showing the
        // page again on the same tab does not re-request its data.
        switch (App.Instance.m_friendMenuIndex)
        {
            case FRIEND_MENU.FACEBOOK:
                {
                    OpenFacebookFriend();
                }
                break;

            case FRIEND_MENU.GAME:
                {
                    OpenGameFriend();
                }
                break;

            case FRIEND_MENU.RECOMMEND:
                {
                    OpenRecommendFriend();
                }
                break;

            case FRIEND_MENU.REGIST_MERCENARY:
                {
                    OpenRegistMercenary();
                }
                break;
        }

        // Checks the toggle at the same enum index so the tab buttons agree with the opened menu.
        m_toggleMenu[(int)App.Instance.m_friendMenuIndex].value = true;

        Util.SetGuide(GUIDE_TYPE.FRIEND);
    }

    public override void OnHide()
    {
        base.OnHide();
    }

    //========================[Event Handler Function]===================//

    public void OnClickNPC()
    {
        Util.ShowGuideInfo();
    }

    public void OnClickFacebookInvite()
    {
        // Invitations are sent only on mobile platforms; elsewhere the click does nothing. The
        // result arrives in OnFacebookInviteFriends.
        if (Application.isMobilePlatform)
        {
            NMFacebook.InviteFriends(LocalizationManager.Instance.GetString("SYS_facebook_invite_01"),
                                     LocalizationManager.Instance.GetString("SYS_facebook_invite_02"),
                                     OnFacebookInviteFriends);
        }
    }

    public void OnClickGoFacebookConnection()
    {
        // Switches to the UserInfo screen, where the account link can be made, instead of linking
        // from this page.
        sgs_PanelManager.ShowParentScreen();
        sgs_PanelManager.ShowScreen("UserInfo", "all", true, false, false, false, false);
    }

    public void OnClickGoogleInvite()
    {

    }

    public void OnClickGameCenterInvitie()
    {

    }

    public void OnClickSendReceiveAll()
    {
        // Guards against a second batch while the coroutine from an earlier click is still
        // running.
        if (m_friendshipPointInOutAll == true)
        {
            Debug.LogWarning("[PageFriend-OnClickSendReceiveAll] Already sending the friendship points.");
            return;
        }

        if (App.Instance.m_friendSystem.GameFriendCount <= 0)
        {
            return;
        }

        // 999999999 is the friendship point ceiling used throughout this class. At or above it the
        // batch would gain nothing, so an error dialog is shown instead.
        if (App.Instance.m_userData.FriendshipPoint >= 999999999)
        {
            Util.ShowOkDialog("UI_friend_error_10");
            return;
        }

        // Started by name, so the coroutine can only be found through its method name string.
        StartCoroutine("SendRewardFriendshipPointAll");
    }

    public void OnClickRecommendRefresh()
    {
        // Throttle: while the delay set by SetRecommendRefreshState is pending, further refresh
        // clicks are ignored.
        if (!m_isCanRecommendRefresh)
        {
            return;
        }

        // Requests the list with false, while opening the tab passes true. The button is then
        // disabled until the delay runs out or a result resets it.
        App.Instance.m_friendSystem.RequestRecommendFriendList(false);
        SetRecommendRefreshState(false);
    }

    public void OnClickRecommendSearch()
    {
        if (m_inputSearchName == null)
        {
            Debug.LogError("[PageFriend-OnClickRecommendSearch] m_inputSearchName instance is null.");
            return;
        }

        // Checks run in order: empty text, special characters, ban words, then length. Each
        // failure shows its own dialog, except empty text, which only logs.
        if (string.IsNullOrEmpty(m_inputSearchName.value))
        {
            Debug.LogWarning("[PageFriend-OnClickRecommendSearch] Search name is invalid.");
            return;
        }

        if( Util.IsContainsSpeicalCharacter(m_inputSearchName.value) )
        {
            Util.ShowOkDialog("SYS_error_nicknamevaild_01");
            return ;
        }

        string searchBanWord = string.Empty;
        if (Util.IsContainsBanWord(BANWORD_CHECK_TYPE.NickName, m_inputSearchName.value, out searchBanWord))
        {
            Debug.LogWarning("[PageFriend-OnClickRecommendSearch] Search name contains ban word. : " + searchBanWord);
            // The matched ban word is inserted into the localized message so the user sees which
            // part was rejected.
            Util.ShowOkDialog(string.Format(LocalizationManager.Instance.GetString("SYS_error_nicknamefilter_01"), searchBanWord));
            return;
        }
        // Length must be 2 to 12 for English-only text and 2 to 8 otherwise. For example, nine
        // English letters pass, but nine characters that include a non-English letter fail with
        // SYS_create_name_01.
        m_searchNameOnlyEng = Util.IsUseOnlyEnglish(m_inputSearchName.value);
        m_inputSearchName.characterLimit = m_searchNameOnlyEng == true ? 12 : 8;
        int MaxNameLength = m_searchNameOnlyEng == true ? 12 : 8;
        if (m_inputSearchName.value.Length < 2 
            || MaxNameLength < m_inputSearchName.value.Length)
        {
            Util.ShowOkDialog("SYS_create_name_01");
            return;
        }

        App.Instance.m_friendSystem.RequestSearchFriend(m_inputSearchName.value);
        // The field is cleared after the request, so the input starts empty when the results
        // arrive.
        m_inputSearchName.value = string.Empty;
    }

    public void OnChangeSearchNameInputText()
    {
        if (m_inputSearchName == null)
        {
            Debug.LogError("[PageFriend-OnChangeSearchNameInputText] m_inputSearchName instance is null.");
            return;
        }

        // Tightens or relaxes the input's character limit as the user types, using the same 12/8
        // rule as the search check.
        m_searchNameOnlyEng = Util.IsUseOnlyEnglish(m_inputSearchName.value);
        m_inputSearchName.characterLimit = m_searchNameOnlyEng == true ? 12 : 8;
    }

    public void OnClickRegistMercenary()
    {
        // One button serves both actions: with a registered unit it sends a release request, and
        // otherwise it opens the selection popup.
        if (App.Instance.m_friendSystem.IsRegisteredMercenaryUnit)
        {
            PacketManager.Instance.gameClient.RequestMercenaryRelease();
        }
        else
        {
            // 용병 선택 팝업을 띄움.
            sgs_PanelManager.ShowScreen("MercenarySelectPopup", "all", true, false, false, false, false);
        }
    }

    public void OnClickGameFriendsAlignmentList()
    {
        // Refreshes the label to the current option before the option list is shown.
        SetGameFriendAlignmentOption(m_gameFriendAlignOption);
        m_gameAlignmentList.SetActive(true);
    }

    public void OnClickAlignmentLevel()
    {
        // Sorting only applies to the game tab; in any other tab the click is ignored.
        if (m_menuState.Equals(FRIEND_MENU.GAME) == false)
        {
            return;
        }

        SetGameFriendAlignmentOption(FriendAlignmentOption.User_Level);
        // Rebuilds the whole game-friend grid so the new sort order takes effect immediately.
        UpdateGameFriends();
        m_gameAlignmentList.SetActive(false);
    }

    public void OnClickAlignmentLastLogin()
    {
        if (m_menuState.Equals(FRIEND_MENU.GAME) == false)
        {
            return;
        }

        SetGameFriendAlignmentOption(FriendAlignmentOption.User_LastLogin);
        UpdateGameFriends();
        m_gameAlignmentList.SetActive(false);
    }

    public void OnFacebookRequestFriends(NMResult result, List<NMFacebookProfile> facebookFriendList)
    {
        // Removes the input block popup that UpdateMenu created before calling
        // NMFacebook.RequestFriends. This runs on success and on failure.
        PopupManager.Instance.DestroyInputBlockPopup(true);

        // The log call and the grid update run only when the request succeeded and returned at
        // least one friend. An empty successful result is logged as a failure.
        if (result.IsSuccess() && 0 < facebookFriendList.Count)
        {
            // Sends a log record that combines the Facebook friend count with user level, VIP
            // level and the local account status fields.
            SoulkingLogAPI.FriendInfo
            (
            App.Instance.m_userData.m_worldID,
            App.Instance.m_userData.Level,
            App.Instance.m_userData.m_vipData.VipLevel,
            "Y",
            facebookFriendList.Count,
            0,
            PrivateDBManager.Instance.m_accountLocalStatus.m_topClearStoryStage,
            PrivateDBManager.Instance.m_accountLocalStatus.m_topClearExplorerStage,
            PrivateDBManager.Instance.m_accountLocalStatus.m_topClearInfiniteTowerStage,
            PrivateDBManager.Instance.m_accountLocalStatus.m_recentlyTeamPower,
            PrivateDBManager.Instance.m_accountLocalStatus.m_recentlyPlayMode,
            PrivateDBManager.Instance.m_accountLocalStatus.m_recentlyDifficulty.ToString(),
            PrivateDBManager.Instance.m_accountLocalStatus.m_recentlyStageIdx,
            PrivateDBManager.Instance.m_accountLocalStatus.m_recentlyStageResult,
            PrivateDBManager.Instance.m_accountLocalStatus.m_isCashCharge == true ? "Y" : "N"
            );

            Debug.Log("[PageFriend-OnFacebookRequestFriends] Succeed.");
            UpdateFacebookFriends(facebookFriendList);
        }
        else
        {
            Debug.LogWarning("[PageFriend-OnFacebookRequestFriends] Failed. : " + result.ToString());
        }
    }

    public void OnFacebookInviteFriends(NMResult result, List<string> facebookIDList)
    {
        // The success dialog appears only when at least one ID came back. Cancelling or inviting
        // nobody falls through to the warning log.
        if (result.IsSuccess() && 0 < facebookIDList.Count)
        {
            Debug.Log("[PageFriend-OnFacebookInviteFriends] Succeed.");
            Util.ShowOkDialog("SYS_facebook_invite_03");
        }
        else
        {
            Debug.LogWarning("[PageFriend-OnFacebookInviteFriends] Failed. : " + result.ToString());
        }
    }

    //========================[Callback Function]========================//

    /// <summary>
    /// 친구 리스트와 같이 받은 친구 요청에 대하여 수락 여부에 따라 갱신하는 로직.
    /// </summary>
    /// <param name="targetID">친구 요청 리스트에서 어떤 친구인지 알 수 있는 고유 식별자</param>
    /// <param name="isAccept">친구를 수락하는지 여부.</param>
    public void UpdateRequestProcessRequestedFriend(int targetID, string targetInst, bool isAccept)
    {
        // The request grid is part of the recommend tab, so results that arrive in any other tab
        // are dropped.
        if (m_menuState.Equals(FRIEND_MENU.RECOMMEND) == false)
        {
            Debug.LogWarning("[PageFriend-UpdateRequestProcessRequestedFriend] The menu state is different.");
            return;
        }

        GameObject itemObj = m_gridMgrRequestFriends.Get(targetID);
        if (itemObj == null)
        {
            Debug.LogWarning("[PageFriend-UpdateRequestProcessRequestedFriend] Not found the Requested Friend.");
            return;
        }

        ItemFriend item = itemObj.GetComponent<ItemFriend>();
        // Rows are pooled and reused, so the UUID is compared as a string to make sure the row at
        // targetID still holds the same user before acting on it.
        if (item == null ||
            targetInst.Equals(item.UserUUID.ToString()) == false)
        {
            Debug.LogWarning("[PageFriend-UpdateRequestProcessRequestedFriend] Not found the Requested Friend.");
            return;
        }

        if (isAccept == true)
        {
            // On acceptance the friend is added to the game list, and any recommend row for the
            // same UUID is marked as a game friend so it no longer offers a request.
            App.Instance.m_friendSystem.AddGameFriendList(item.FriendInfo);
            
            //만약 같은 친구가 추천 리스트에 있다면 게임 친구로 표시
            if (m_gridMgrRecommendFriends != null &&
                0 < m_gridMgrRecommendFriends.Count)
            {
                for (int i = 0; i < m_gridMgrRecommendFriends.Count; i++)
                {
                    itemObj = m_gridMgrRecommendFriends.Get(i);
                    if (itemObj == null)
                    {
                        continue;
                    }

                    item = itemObj.GetComponent<ItemFriend>();
                    if (item != null)
                    {
                        if (targetInst.Equals(item.UserUUID.ToString()) == true)
                        {
                            item.SetIsGameFriend(true);
                        }
                    }
                }
            }
        }

        // The row is removed whether the request was accepted or declined, and the grid is laid
        // out again.
        m_gridMgrRequestFriends.Remove(targetID);
        m_gridMgrRequestFriends.Reposition();

        // Only active rows are counted, because hidden pooled rows stay in the grid. For example,
        // three active rows and two hidden ones give a count of 3.
        int count = 0;
        for (int i = 0; i < m_gridMgrRequestFriends.Count; i++)
        {
            if (m_gridMgrRequestFriends.ITEMS[i].gameObject.activeSelf == true)
            {
                count++;
            }
        }

        SetRequestFriendCount(count);
    }

    /// <summary>
    /// 친구 추천 리스트에 있는 친구 요청을 보냈을 때, RequestButton 을 비활성화 하기 위한 작업
    /// </summary>
    public void UpdateRequestButtonRecommendFriend(int targetID)
    {
        // Works only in the recommend tab. A missing row or component is ignored silently.
        if (m_menuState.Equals(FRIEND_MENU.RECOMMEND) == false)
        {
            Debug.LogWarning("[PageFriend-UpdateRecommendFriend] The menu state is different.");
            return;
        }

        GameObject itemObj = m_gridMgrRecommendFriends.Get(targetID);
        if (itemObj == null)
        {
            return;
        }

        ItemFriend item = itemObj.GetComponent<ItemFriend>();
        if (item == null)
        {
            return;
        }
        item.SetRequestFriendButton(false);
    }

    public void OnResSucceedSendFriendshipPoint(int targetIndex, string targetFriendInst, System.DateTime resendDateTime, bool isReceivable, int getFriendshipPoint)
    {
        // Only the row at targetIndex is updated. Its received flag is read from the local receive
        // status, keyed by the friend's string ID.
        GameObject itemObj = m_gridMgrGameFriends.Get(targetIndex);
        if (itemObj != null)
        {
            ItemFriend item = itemObj.GetComponent<ItemFriend>();
            if (item != null)
            {
                bool isReceived = PrivateDBManager.Instance.m_friendshipPointReceiveStatus.IsReceivedFriendshipPoint(targetFriendInst);
                item.SetFriendshipPointData(resendDateTime, isReceivable, isReceived);
            }
        }
        // Recomputes the send-and-receive-all button from every row now that this row's state has
        // changed.
        SetEnableFriendshipPointInOutAll();

        // During a batch the individual dialogs are suppressed; the batch shows one summary popup
        // instead.
        if (m_friendshipPointInOutAll == false)
        {
            Util.ShowOkDialog(string.Format(LocalizationManager.Instance.GetString("UI_friend_error_13"), getFriendshipPoint), null, false, true, null, true);
        }
    }

    public bool OnResFailedSendFriendshipPoint(int targetIndex)
    {
        // Returns true only while a batch is running; the index is not used.
        return (m_friendshipPointInOutAll);
    }

    public void OnResSucceedRewardFriendshipPoint(int targetIndex, string targetFriendInst, System.DateTime resendDateTime, bool isReceivable, int getFriendshipPoint)
    {
        // Mirrors OnResSucceedSendFriendshipPoint for received points, with a different dialog
        // key.
        GameObject itemObj = m_gridMgrGameFriends.Get(targetIndex);
        if (itemObj != null)
        {
            ItemFriend item = itemObj.GetComponent<ItemFriend>();
            if (item != null)
            {
                bool isReceived = PrivateDBManager.Instance.m_friendshipPointReceiveStatus.IsReceivedFriendshipPoint(targetFriendInst);
                item.SetFriendshipPointData(resendDateTime, isReceivable, isReceived);
            }
        }
        SetEnableFriendshipPointInOutAll();

        if (m_friendshipPointInOutAll == false)
        {
            Util.ShowOkDialog(string.Format(LocalizationManager.Instance.GetString("UI_friend_error_14"), getFriendshipPoint), null, false, true, null, true);
        }
    }

    public bool OnResFailedRewardFriendshipPoint(int targetIndex)
    {
        // Same as OnResFailedSendFriendshipPoint: it reports whether a batch is running.
        return (m_friendshipPointInOutAll);
    }

    //========================[Subroutine Function]======================//
    public void OpenFacebookFriend()
    {
        UpdateMenu(FRIEND_MENU.FACEBOOK);
    }

    public void OpenFriendInvite()
    {
    }

    public void OpenGameFriend()
    {
        UpdateMenu(FRIEND_MENU.GAME);
    }

    public void OpenRecommendFriend()
    {
        UpdateMenu(FRIEND_MENU.RECOMMEND);
    }

    public void OpenRegistMercenary()
    {
        UpdateMenu(FRIEND_MENU.REGIST_MERCENARY);
    }

    /// <summary>
    /// Rebuilds the game-friend grid from the friend system's current data using the selected sort.
    /// It is called after the sort changes, and is public so results can be pushed in.
    /// </summary>
    public void UpdateGameFriends()
    {
        if (m_menuState.Equals(FRIEND_MENU.GAME) == false)
        {
            Debug.LogWarning("[PageFriend-UpdateGameFriends] The menu state is different.");
            return;
        }

        m_gameAlignOptName.text = GetFriendAlignmentOptionName( m_gameFriendAlignOption );
        // Hides every pooled row first, so rows beyond the new list size stay hidden.
        SetInactiveList(ref m_gridMgrGameFriends);

        // Copies the values into a new list so sorting does not touch the friend system's
        // collection.
        List<GameFriendData> game_friend_values = new List<GameFriendData>( App.Instance.m_friendSystem.GameFriends.Values );
        if (game_friend_values == null || 0 >= game_friend_values.Count)
        {
            Debug.Log("[PageFriend-UpdateGameFriends] Game Friend List is emtpy.");
            SetFriendCount(0);
            SetEnableFriendshipPointInOutAll(false);
            return;
        }

        // Level order is descending by town experience, so 1200 comes before 500. Last-login order
        // is ascending by minutes since login, so a friend seen 5 minutes ago comes before one
        // seen 90 minutes ago.
        game_friend_values.Sort( ( friendInfo1, friendInfo2 ) =>
        {
            switch( m_gameFriendAlignOption )
			{
			case FriendAlignmentOption.User_Level :
				return friendInfo2.FriendTownExperience.CompareTo( friendInfo1.FriendTownExperience );
			case FriendAlignmentOption.User_LastLogin :
				return friendInfo1.FriendLastLoginMinutes.CompareTo( friendInfo2.FriendLastLoginMinutes );
			}
			return 0 ;
        });

        bool isSettedFriendshipPoint = false;
        GameObject itemObj = null;
        ItemFriend item = null;
        // At most 50 rows are filled, matching the default maximum in SetFriendCount.
        for (int i = 0; i < game_friend_values.Count && i < 50; i++)
        {
            itemObj = m_gridMgrGameFriends.Get(i);
            if (itemObj == null)
            {
                itemObj = m_gridMgrGameFriends.Add(i);
            }
            itemObj.SetActive(true);

            item = itemObj.GetComponent<ItemFriend>();
            if (item == null)
            {
                Debug.LogWarning("[PageFriend-UpdateGameFriends] ItemFriend instance is null.");
                continue;
            }

            // Row index i is stored in the item. The batch coroutines and the success handlers use
            // it to find the row again.
            item.Set(i, game_friend_values[i]);

            item.name = Util.GetGridItemName("Item_GameFriend", i);
            // The batch button is enabled if any filled row can send or can receive points.
            isSettedFriendshipPoint |= item.IsSendFriendshipPoint;
            isSettedFriendshipPoint |= item.IsReceivableFriendshipPoint;
        }

        m_gridMgrGameFriends.Reposition();
        // Shows the list size capped at 50. For example, 63 friends show as 50.
        SetFriendCount(Mathf.Min(game_friend_values.Count, 50));
        SetEnableFriendshipPointInOutAll(isSettedFriendshipPoint);
    }

    public void UpdateRequestFriends(List<FriendInfo> requestFriendList)
    {
        if (m_menuState.Equals(FRIEND_MENU.RECOMMEND) == false)
        {
            Debug.LogWarning("[PageFriend-UpdateRequestFriends] The menu state is different.");
            return;
        }

        // With an empty list only the count label is reset; the grid is not touched.
        if (requestFriendList == null || 0 >= requestFriendList.Count)
        {
            Debug.Log("[PageFriend-UpdateRequestFriends] Request Friend List is emtpy.");
            SetRequestFriendCount(0);
            return;
        }

        SetInactiveList(ref m_gridMgrRequestFriends);

        // Requests are shown in nickname order using string.Compare.
        requestFriendList.Sort((friendInfo1, friendInfo2) => string.Compare(friendInfo1.friendNickname, friendInfo2.friendNickname));

        int valid_request_count = 0;
        GameObject itemObj = null;
        ItemFriend item = null;
        // valid_request_count is both the row index and the cap. Entries already in the game
        // friend list are skipped without taking a row, and filling stops after 30 rows.
        for (int i = 0; i < requestFriendList.Count && valid_request_count < 30; i++)
        {
            if( App.Instance.m_friendSystem.IsGameFriend(requestFriendList[i].friendUUID.ToString()) == true )
            {
                continue ;
            }

            itemObj = m_gridMgrRequestFriends.Get(valid_request_count);
            if (itemObj == null)
            {
                itemObj = m_gridMgrRequestFriends.Add(valid_request_count);
            }
            itemObj.SetActive(true);

            item = itemObj.GetComponent<ItemFriend>();
            if (item == null)
            {
                Debug.LogWarning("[PageFriend-UpdateRequestFriends] ItemFriend instance is null.");
                continue;
            }

            // The third argument is false for every request row.
            item.Set(valid_request_count, requestFriendList[i], false);

            item.name = Util.GetGridItemName("Item_RequestFriend", valid_request_count);
            ++valid_request_count;
        }

        m_gridMgrRequestFriends.Reposition();
        // The label uses the incoming list size capped at 30. For example, 40 requests show as 30.
        SetRequestFriendCount(Mathf.Min(requestFriendList.Count, 30));
    }

    public void UpdateRecommendFriends(List<FriendInfo> recommendFriendList)
    {
        if (m_menuState.Equals(FRIEND_MENU.RECOMMEND) == false)
        {
            Debug.LogWarning("[PageFriend-UpdateRecommendFriends] The menu state is different.");
            return;
        }

        // An empty result enables refresh right away so the user can retry without waiting for the
        // delay.
        if (recommendFriendList == null || 0 >= recommendFriendList.Count)
        {
            Debug.Log("[PageFriend-UpdateRecommendFriends] Recommend Friend List is emtpy.");
            SetRecommendRefreshState(true);
            return;
        }

        // Restarts the refresh delay timer, so a new refresh is allowed only after
        // m_recommendRefreshDelay seconds.
        SetRecommendRefreshState(false);
        SetInactiveList(ref m_gridMgrRecommendFriends);

        int index = 0;
        GameObject itemObj = null;
        ItemFriend item = null;
        for (int i = 0; i < recommendFriendList.Count; ++i)
        {
            itemObj = m_gridMgrRecommendFriends.Get(index);
            if (itemObj == null)
            {
                itemObj = m_gridMgrRecommendFriends.Add(index);
            }
            itemObj.SetActive(true);

            item = itemObj.GetComponent<ItemFriend>();
            if (item == null)
            {
                Debug.LogWarning("[PageFriend-UpdateRecommendFriends] ItemFriend instance is null.");
                continue;
            }

            // The third argument marks users who are already game friends.
            item.Set(
            index, 
            recommendFriendList[i], 
            App.Instance.m_friendSystem.IsGameFriend(recommendFriendList[i].friendUUID.ToString())
            );

            item.name = Util.GetGridItemName("Item_RecommendFriend", index);
            index++;
        }

        m_gridMgrRecommendFriends.Reposition();

        // Scrolls the recommend panel back to its start after refilling.
        UIScrollView scrollView = m_RecommendFriendsGridPanel.GetComponent<UIScrollView>();
        if( scrollView != null )
        {
            scrollView.ResetPosition() ;
        }
    }

    public void UpdateSearchNameFriends(List<FriendInfo> searchResultList)
    {
        if (m_menuState.Equals(FRIEND_MENU.RECOMMEND) == false)
        {
            Debug.LogWarning("[PageFriend-UpdateSearchNameFriends] The menu state is different.");
            return;
        }

        // Refresh is enabled at once, so the user can return from search results to
        // recommendations.
        SetRecommendRefreshState(true);
        SetInactiveList(ref m_gridMgrRecommendFriends);
        m_gridMgrRecommendFriends.Clear(false);

        if (searchResultList == null || 0 >= searchResultList.Count)
        {
            Debug.Log("[PageFriend-UpdateSearchNameFriends] Search Friend List is emtpy.");
            return;
        }

        int index = 0;
        GameObject itemObj = null;
        ItemFriend item = null;
        for (int i = 0; i < searchResultList.Count; ++i)
        {
            // The user's own account is left out of the search results without taking a row index.
            if (App.Instance.m_userData.m_uuid.Equals(searchResultList[i].friendUUID))
            {
                continue;
            }

            itemObj = m_gridMgrRecommendFriends.Get(index);
            if (itemObj == null)
            {
                itemObj = m_gridMgrRecommendFriends.Add(index);
            }
            itemObj.SetActive(true);

            item = itemObj.GetComponent<ItemFriend>();
            if (item == null)
            {
                Debug.LogWarning("[PageFriend-UpdateSearchNameFriends] ItemFriend instance is null.");
                continue;
            }

            item.Set(
            index, 
            searchResultList[i], 
            App.Instance.m_friendSystem.IsGameFriend(searchResultList[i].friendUUID.ToString())
            );

            item.name = Util.GetGridItemName("Item_SearchRecommendFriend", index);
            index++;
        }

        m_gridMgrRecommendFriends.Reposition();

        UIScrollView scrollView = m_RecommendFriendsGridPanel.GetComponent<UIScrollView>();
        if( scrollView != null )
        {
            scrollView.ResetPosition() ;
        }
    }

    public void UpdateRegisteredMercenary()
    {
        // The unit is shown only when one is registered and its UUID is also found in the local
        // unit list. Otherwise the panel falls back to its empty state.
        if (App.Instance.m_friendSystem.IsRegisteredMercenaryUnit == true
            && App.Instance.m_gameUnitList.ContainsKey(App.Instance.m_friendSystem.RegisteredMercenaryUnitUUID) == true)
        {
            CardData cardData = App.Instance.m_gameUnitList[App.Instance.m_friendSystem.RegisteredMercenaryUnitUUID];
            // BaseID is the row key for the unit name lookup in DB_soul_base.
            int respectNum = cardData.BaseID;

            m_mercenaryUnitIcon.gameObject.SetActive(true);
            m_mercenaryUnitIcon.mainTexture = Util.LoadUnitIcon(cardData.PromotionID);
            m_mercenaryUnitLevel.text = string.Format("Lv. {0}", cardData.Level);
            m_mercenaryUnitStar.spriteName = Util.GetIconStarSpriteName(cardData.EvolutionRating, cardData.PromotionRating);
            m_mercenaryAttackType.spriteName = cardData.IsPhysicalAttackType()
                                             ? "Icon_PhysicalAttack" : "Icon_MagicalAttack";

            m_mercenaryUnitName.text = DB.GetString(TABLE.DB_soul_base, (System.Enum)DB_soul_base.npcname, respectNum, true);
            // Each total stat is rounded to the nearest int before comma formatting; for example,
            // 1234.6 becomes 1,235.
            m_mercenaryUnitAttckValue.text = Util.GetNumberCommaString(Mathf.RoundToInt(cardData.GetTotalStat(CardData.Status.Attack)));
            m_mercenaryUnitPhysicalDefValue.text = Util.GetNumberCommaString(Mathf.RoundToInt(cardData.GetTotalStat(CardData.Status.PhysicalDefence)));
            m_mercenaryUnitMagicalDefValue.text = Util.GetNumberCommaString(Mathf.RoundToInt(cardData.GetTotalStat(CardData.Status.MagicalDefence)));
            m_mercenaryUnitHealthValue.text = Util.GetNumberCommaString(Mathf.RoundToInt(cardData.GetTotalStat(CardData.Status.MaxHealth)));

            m_mercenaryUsedCount.text = Util.GetNumberCommaString(App.Instance.m_friendSystem.RegisteredMercenaryUnitUsedCount);
            // The button shows the _02 label when a unit is registered and the _01 label when not,
            // matching the two branches of OnClickRegistMercenary.
            m_registMercenaryButton.text = LocalizationManager.Instance.GetString("UI_mercenary_button_02");
        }
        else
        {
            m_mercenaryUnitIcon.gameObject.SetActive(false);
            m_mercenaryAttackType.spriteName = "Icon_PhysicalAttack";
            m_mercenaryUnitName.text = string.Empty;
            m_mercenaryUnitAttckValue.text = "0";
            m_mercenaryUnitPhysicalDefValue.text = "0";
            m_mercenaryUnitMagicalDefValue.text = "0";
            m_mercenaryUnitHealthValue.text = "0";
            m_mercenaryUsedCount.text = "0";
            m_registMercenaryButton.text = LocalizationManager.Instance.GetString("UI_mercenary_button_01");
        }
    }
    
    private void UpdateFacebookFriends(List<NMFacebookProfile> facebookFriendList)
    {
        // Private, and reached only through OnFacebookRequestFriends. If the user has left the
        // Facebook tab before the reply arrives, the result is dropped.
        if (m_menuState.Equals(FRIEND_MENU.FACEBOOK) == false)
        {
            Debug.LogWarning("[PageFriend-UpdateFacebookFriends] The menu state is different.");
            return;
        }

        if (facebookFriendList == null || 0 >= facebookFriendList.Count)
        {
            Debug.Log("[PageFriend-UpdateFacebookFriends] Facebook Friend List is emtpy.");
            return;
        }

        SetInactiveList(ref m_gridMgrFacebookFriends);

        // Facebook friends who are also game friends come first, then each group is ordered by
        // name. For example, a game friend named Zed is listed before a non-game friend named Amy.
        facebookFriendList.Sort((facebookInfo1, facebookInfo2) =>
        {
            GameFriendData userFriend1 = App.Instance.m_friendSystem.GetGameFriendDataByFenretoID(facebookInfo1.PlayerID);
            GameFriendData userFriend2 = App.Instance.m_friendSystem.GetGameFriendDataByFenretoID(facebookInfo2.PlayerID);
            if (userFriend1 != null && userFriend2 == null) return -1;
            if (userFriend1 == null && userFriend2 != null) return 1;
            return facebookInfo1.Name.CompareTo(facebookInfo2.Name);
        });


        int index = 0;
        // The player's own ID is read only on mobile. On other platforms it stays empty and the
        // self-skip check is not applied.
        string myFenretoID = Application.isMobilePlatform ? NMSession.GetInstance().GetPlayerID() : string.Empty;
        GameObject itemObj = null;
        ItemFriend item = null;
        for (int i = 0; i < facebookFriendList.Count; ++i)
        {
            if (Application.isMobilePlatform == true && myFenretoID.Equals(facebookFriendList[i].PlayerID) == true)
            {
                continue;
            }

            itemObj = m_gridMgrFacebookFriends.Get(index);
            if (itemObj == null)
            {
                itemObj = m_gridMgrFacebookFriends.Add(index);
            }
            itemObj.SetActive(true);

            item = itemObj.GetComponent<ItemFriend>();
            if (item == null)
            {
                Debug.LogWarning("[PageFriend-UpdateFacebookFriends] ItemFriend instance is null.");
                continue;
            }

            // The matching game friend data, or whatever the lookup returns when there is no
            // match, is handed to the row with the profile.
            item.Set( index, facebookFriendList[i], App.Instance.m_friendSystem.GetGameFriendDataByFenretoID(facebookFriendList[i].PlayerID) );

            item.name = Util.GetGridItemName("Item_FacebookFriend", index);
            index++;
        }

        m_gridMgrFacebookFriends.Reposition();
    }

    private void UpdateMenu(FRIEND_MENU selectedMenu)
    {
        // Selecting the tab that is already current does nothing, so its data is not re-requested.
        if (m_menuState.Equals(selectedMenu) == true)
        {
            return;
        }

        m_menuState = selectedMenu;
        // Written back so OnShow reopens this tab the next time the page is shown.
        App.Instance.m_friendMenuIndex = m_menuState;

        // Every FRIEND_MENU value except NONE needs an entry at its int index in m_menuObjects.
        // Only the selected tab's object stays active.
        System.Array menuTypes = System.Enum.GetValues(typeof(FRIEND_MENU));
        foreach (FRIEND_MENU menuType in menuTypes)
        {
            if (menuType.Equals(FRIEND_MENU.NONE))
            {
                continue;
            }
            m_menuObjects[(int)menuType].SetActive(selectedMenu.Equals(menuType));
        }

        switch (selectedMenu)
        {
            case FRIEND_MENU.FACEBOOK:
                {
                    if (Application.isMobilePlatform == true)
                    {
                        // An empty Facebook channel ID means the account is not linked. In that
                        // case the page shows the unlinked state and the connection button instead
                        // of requesting friends.
                        string facebookMemberID = NMSession.GetInstance().GetChannelID(NMChannel.Facebook);
                        if (string.IsNullOrEmpty(facebookMemberID))
                        {
                            m_facebookUnlinkState.gameObject.SetActive(true);
                            m_btnFacebookInvitation.gameObject.SetActive(false);
                            m_btnGoFacebookConnection.gameObject.SetActive(true);
                        }
                        else
                        {
                            SetInactiveList(ref m_gridMgrFacebookFriends);
                            m_facebookUnlinkState.gameObject.SetActive(false);
                            m_btnFacebookInvitation.gameObject.SetActive(true);
                            m_btnGoFacebookConnection.gameObject.SetActive(false);

                            // Input is blocked until OnFacebookRequestFriends removes the popup.
                            PopupManager.Instance.InstInputBlockPopup(false, true);
                            NMFacebook.RequestFriends(OnFacebookRequestFriends);
                        }
                    }
                    else
                    {
                        m_facebookUnlinkState.gameObject.SetActive(true);
                        m_btnFacebookInvitation.gameObject.SetActive(false);
                        m_btnGoFacebookConnection.gameObject.SetActive(true);
                    }

                }
                break;

            case FRIEND_MENU.GAME:
                {
	                // The game tab opens with the sort list closed, the grid hidden, a zero count
	                // and the batch button disabled. These stay until the requested list is shown.
	                m_gameAlignmentList.SetActive( false ) ;
                    SetInactiveList(ref m_gridMgrGameFriends);
                    
                    SetFriendCount(0);
                    SetEnableFriendshipPointInOutAll(false);

                    App.Instance.m_friendSystem.RequestGameFriendList();
                }
                break;

            case FRIEND_MENU.RECOMMEND:
                {
                    // Clears any leftover search text, hides both grids and resets the request
                    // count before requesting the recommend list.
                    m_inputSearchName.value = string.Empty;

                    SetInactiveList(ref m_gridMgrRecommendFriends);
                    SetInactiveList(ref m_gridMgrRequestFriends);
                    SetRequestFriendCount(0);
                    App.Instance.m_friendSystem.RequestRecommendFriendList(true);
                }
                break;

            case FRIEND_MENU.REGIST_MERCENARY:
                {
                    // Shows the empty mercenary state right away; UpdateRegisteredMercenary fills
                    // it in if a unit is registered.
                    m_mercenaryUnitIcon.gameObject.SetActive(false);
                    m_mercenaryAttackType.spriteName  = "Icon_PhysicalAttack";
                    m_mercenaryUnitName.text = string.Empty;
                    m_mercenaryUnitAttckValue.text = "0";
                    m_mercenaryUnitPhysicalDefValue.text = "0";
                    m_mercenaryUnitMagicalDefValue.text = "0";
                    m_mercenaryUnitHealthValue.text = "0";
                    m_mercenaryUsedCount.text = "0";
                    m_registMercenaryButton.text = LocalizationManager.Instance.GetString("UI_mercenary_button_01");
                    App.Instance.m_friendSystem.RequestRegistMercenaryInfo();
                }
                break;
        }
    }

    public void SetEnableFriendshipPointInOutAll(bool isEnable)
    {
        if (m_btnFriendshipPointInOutAll != null)
        {
            // A missing button reference is skipped.
            m_btnFriendshipPointInOutAll.isEnabled = isEnable;
        }
    }

    /// <summary>
    /// Scans every row in the game grid by index, including hidden ones, and enables the batch
    /// button if any row can still send or receive.
    /// </summary>
    public void SetEnableFriendshipPointInOutAll()
    {
        bool isEnable = false;
        int count = m_gridMgrGameFriends.Count;
        GameObject itemObj = null;
        ItemFriend item = null;
        for (int i = 0; i < count; i++)
        {
            itemObj = m_gridMgrGameFriends.Get(i);
            if (itemObj == null)
            {
                continue;
            }
            item = itemObj.GetComponent<ItemFriend>();
            if (item != null)
            {
                isEnable |= item.IsSendFriendshipPoint;
                isEnable |= item.IsReceivableFriendshipPoint;
            }
        }
        SetEnableFriendshipPointInOutAll(isEnable);
    }

    /// <summary>
    /// Hides rows without removing them, so later fills can reuse them by index. A null or empty
    /// grid is left alone.
    /// </summary>
    private void SetInactiveList(ref GridManager gridMgr)
    {
        if (gridMgr == null || gridMgr.IsGridEmpty() == true)
        {
            return;
        }

        for (int i = 0; i < gridMgr.Count; ++i)
        {
            gridMgr.ITEMS[i].gameObject.SetActive(false);
        }
    }

    private void SetFriendCount(int current, int max = 50)
    {
        if (m_maxFriendCount != null)
        {
            m_maxFriendCount.text = max.ToString();
        }
        if (m_currentFriendCount != null)
        {
            m_currentFriendCount.text = current.ToString();
        }
    }

    private void SetRequestFriendCount(int current, int max = 30)
    {
        if (m_maxRequestCount != null)
        {
            m_maxRequestCount.text = max.ToString();
        }
        if (m_currentRequestCount != null)
        {
            m_currentRequestCount.text = current.ToString();
        }
    }

    void SetGameFriendAlignmentOption( FriendAlignmentOption option )
    {
        m_gameFriendAlignOption = option ;
        m_gameAlignOptName.text = GetFriendAlignmentOptionName( option );
    }

    /// <summary>
    /// Only User_Level and User_LastLogin map to localization keys.
    /// </summary>
    string GetFriendAlignmentOptionName( FriendAlignmentOption option )
    {
        string valueKey = null ; 
		switch( option )
        {
		case FriendAlignmentOption.User_Level :
			valueKey = "UI_friend_sorting_01" ;
			break ; 
		case FriendAlignmentOption.User_LastLogin :
			valueKey = "UI_friend_sorting_02" ;
			break;
        }
        return LocalizationManager.Instance.GetString( valueKey ) ; 

    }

    /// <summary>
    /// The block popup is created or destroyed only when its current state differs from setValue.
    /// The escape key is blocked for the same span, so the batch cannot be left halfway.
    /// </summary>
    private void SetSendRewardFriendshipPointAll(bool setValue)
    {
        if (setValue == true && PopupManager.Instance.IsInstancedFriendshipPointInOutBlockPopup() == false)
        {
            PopupManager.Instance.InstFriendshipPointInOutBlockPopup();
        }
        else if (setValue == false && PopupManager.Instance.IsInstancedFriendshipPointInOutBlockPopup() == true)
        {
            PopupManager.Instance.DestroyFriendshipPointInOutBlockPopup();
        }

        m_friendshipPointInOutAll = setValue;
        App.Instance.m_isBlockedEscapeKey = setValue;
    }

    /// <summary>
    /// Runs the send pass and then the receive pass one after the other. Each pass reports its
    /// count, its point gain and whether it stopped at the ceiling through callbacks into these
    /// locals.
    /// </summary>
    private IEnumerator SendRewardFriendshipPointAll()
    {
        bool sentNotGain = false;
        int sentCount = 0;
        int sentPoint = 0;
        bool rewardedNotGain = false;
        int rewardedCount = 0;
        int rewardedPoint = 0;

        // The block popup, the flag and the escape-key block are all set before any request and
        // cleared only after both passes end.
        SetSendRewardFriendshipPointAll(true);
        yield return StartCoroutine(SendFriendshipPointAll(
        (int value) => { sentCount = value; },
        (int value) => { sentPoint = value; },
        (bool value) => { sentNotGain = value; }));

        yield return StartCoroutine(RewardFriendshipPointAll(
        (int value) => { rewardedCount = value; },
        (int value) => { rewardedPoint = value; },
        (bool value) => { rewardedNotGain = value; }));
        SetSendRewardFriendshipPointAll(false);

        // The error dialog shows only when both passes stopped at the ceiling and neither gained
        // points. Otherwise the summary popup opens.
        if (sentNotGain == true && rewardedNotGain == true && sentPoint <= 0 && rewardedPoint <= 0)
        {
            Util.ShowOkDialog("UI_friend_error_10");
            yield break;
        }

        sgs_PanelManager.ShowScreen("FriendPopup", "all", true, false, false, false, false);
        PageFriendshipPointInOut friendPopup = Util.GetPanelComponent<PageFriendshipPointInOut>("FriendPopup");
        if (friendPopup != null)
        {
            // The larger of the two counts is shown. For example, 5 sent and 3 received shows 5.
            friendPopup.SetData(sentCount < rewardedCount ? rewardedCount : sentCount, sentPoint, rewardedPoint);
        }
        yield break;
    }

    private IEnumerator SendFriendshipPointAll(System.Action<int> sendFriendCount, System.Action<int> sendPoint, System.Action<bool> notGain)
    {
        // The index is not advanced after a send. The next pass re-examines the same row and moves
        // past it only once that row no longer reports IsSendFriendshipPoint.
        int targetSendIndex = 0;
        int count = 0;
        // The point gain is measured as the difference from this snapshot when the loop ends.
        int prevFriendshipPoint = App.Instance.m_userData.FriendshipPoint;

        GameObject itemObj = null;
        ItemFriend item = null;

        // The bound is the friend count from the friend system and the grid count, which also
        // bounds the inner scan. Once the inner scan runs past the grid, the loop ends.
        while (0 <= targetSendIndex && targetSendIndex < App.Instance.m_friendSystem.GameFriendCount && targetSendIndex < m_gridMgrGameFriends.Count)
        {
            // Waits while a friend system request is still pending, so only one send is in flight
            // at a time.
            if (App.Instance.m_friendSystem.RequestStatusWait == true)
            {
                yield return new WaitForFixedUpdate();
                continue;
            }

            // Stops once one more point would pass 999999999, and reports through notGain.
            if (App.Instance.m_userData.FriendshipPoint + 1 > 999999999)
            {
                notGain(true);
                break;
            }

            for (; targetSendIndex < m_gridMgrGameFriends.Count; ++targetSendIndex)
            {
                itemObj = m_gridMgrGameFriends.Get(targetSendIndex);
                if (itemObj == null || itemObj.activeSelf == false)
                {
                    continue;
                }

                item = itemObj.GetComponent<ItemFriend>();
                if (item == null || item.IsSendFriendshipPoint == false)
                {
                    continue;
                }

                // Waits half a second before each request, so a pass spaces its requests at least
                // 0.5 seconds apart.
                yield return new WaitForSeconds(0.5f);
                App.Instance.m_friendSystem.RequestSendFriendshipPoint(item.UserUUID, item.NickName, item.Index);
                count++;
                break;
            }

            // Yields a frame after each pass so the request status can change before the next
            // check.
            yield return null;
        }

        sendPoint(App.Instance.m_userData.FriendshipPoint - prevFriendshipPoint);
        sendFriendCount(count);
    }

    /// <summary>
    /// Same walk as SendFriendshipPointAll, but it selects rows whose points can be received and
    /// sends reward requests instead.
    /// </summary>
    private IEnumerator RewardFriendshipPointAll(System.Action<int> rewardFriendCount, System.Action<int> rewardPoint, System.Action<bool> notGain)
    {


        int targetRewardIndex = 0;
        int count = 0;
        // Snapshot taken when the receive pass starts, so points gained in the send pass are not
        // counted here.
        int prevFriendshipPoint = App.Instance.m_userData.FriendshipPoint;

        GameObject itemObj = null;
        ItemFriend item = null;

        while (0 <= targetRewardIndex && targetRewardIndex < App.Instance.m_friendSystem.GameFriendCount && targetRewardIndex < m_gridMgrGameFriends.Count)
        {
            if (App.Instance.m_friendSystem.RequestStatusWait == true)
            {
                yield return new WaitForFixedUpdate();
                continue;
            }

            // Stops when the current points plus 2 would exceed 999999999. For example, 999999998
            // stops the pass before any request.
            if (999999999 < (App.Instance.m_userData.FriendshipPoint + 1 * 2))
            {
                notGain(true);
                break;
            }

            // As in the send pass, the index stays on a row until it no longer reports
            // IsReceivableFriendshipPoint.
            for (; targetRewardIndex < m_gridMgrGameFriends.Count; ++targetRewardIndex)
            {
                itemObj = m_gridMgrGameFriends.Get(targetRewardIndex);
                if (itemObj == null || itemObj.activeSelf == false)
                {
                    continue;
                }

                item = itemObj.GetComponent<ItemFriend>();
                if (item == null || item.IsReceivableFriendshipPoint == false)
                {
                    continue;
                }

                yield return new WaitForSeconds(0.5f);
                App.Instance.m_friendSystem.RequestRewardFriendshipPoint(item.UserUUID, item.NickName, item.Index);
                count++;
                break;
            }

            yield return null;
        }

        rewardPoint(App.Instance.m_userData.FriendshipPoint - prevFriendshipPoint);
        rewardFriendCount(count);
    }

    /// <summary>
    /// 친구 추천 유실 방지를 위한 로직입니다.
    /// </summary>
    private void SetRecommendRefreshState(bool newValue)
    {
        // Any pending re-enable is cancelled first, so only one timer exists. Passing false then
        // schedules CanRecommendRefresh after m_recommendRefreshDelay seconds.
        if (IsInvoking("CanRecommendRefresh"))
        {
            CancelInvoke("CanRecommendRefresh");
        }
        if (newValue == false)
        {
            Invoke("CanRecommendRefresh", m_recommendRefreshDelay);
        }
        m_isCanRecommendRefresh = newValue;
        m_btnRecommendRefresh.isEnabled = newValue;
    }

    /// <summary>
    /// m_isCanRecommendRefresh 변수를 true 로 바꾸는 Callback 함수.
    /// m_recommendRefreshDelay 초 후에 호출됨.
    /// </summary>
    private void CanRecommendRefresh()
    {
        // Invoked by name from SetRecommendRefreshState. It enables refresh again without
        // restarting any timer.
        m_isCanRecommendRefresh = true;
        m_btnRecommendRefresh.isEnabled = true;
    }
}
