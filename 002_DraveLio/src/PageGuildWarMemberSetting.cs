/*
 * Runs the screen where a guild officer prepares a guild war. OnShow requests the ready info, and
 * SetBattleReadyInfo uses it to draw the emblem, guild money and both buff grids.
 * SetBattleReadyInfo then builds the castle map and finally requests the member list, which
 * arrives through UpdateMemberList and is sorted. Selecting a member shows their cached or
 * requested defence team. From there, setting mode, castle selection and retire mode move that
 * member between castles on the map component. Auto-deploy fills empty castles in member-list
 * order, and starting the battle sends the map's defender list to the server after a confirmation
 * dialog.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class PageGuildWarMemberSetting : UIBasePage
{
    #region static
    private static PageGuildWarMemberSetting m_this;
    public static PageGuildWarMemberSetting Instance
    {
        get
        {
            return m_this;
        }
    }
    #endregion

    #region local variable
    /// <summary>
    /// Set by SetBattleReadyInfo. AddGuildWarBuff edits its buff lists in place,
    /// UpdateGuildWarBuffList displays them, and its defence infos initialize the map.
    /// </summary>
    private GuildBattleReadyInfo m_readyInfo;
    /// <summary>
    /// The same list object passed to UpdateMemberList, sorted in place. Auto-deploy and the detail
    /// lookup walk it in that order, and it is null until the member list has arrived.
    /// </summary>
    private List<GuildMemberInfo> m_guildMemberList;

    /// <summary>
    /// Defence-team info per member UUID, filled on the first SetMemberDetailInfo for each member,
    /// so OnClickMember can skip the server request afterwards.
    /// </summary>
    private Dictionary<Guid, GuildBattleMemberDefenceTeamInfo> m_memberDefensiveTeamInfoList;

    /// <summary>
    /// Number of castles that can currently take a defender, read from the map. It caps auto-deploy
    /// and feeds the start-battle warning.
    /// </summary>
    private int m_curGuildWarMaxMember;
    /// <summary>
    /// Map castle of the selected member: -1 when the member is not deployed or after the detail
    /// view closes. OnSelectCastle and OnClickRetireMode act on it.
    /// </summary>
    private int m_selectedMemberCastleIndex;

    public UITexture m_markBackground;
    public UITexture m_markPattern;

    public GridManager m_attackBuffGridManager;
    public GridManager m_defenceBuffGridManager;

    public GameObject m_memberGridPanel;

    public UILabel m_guildMoney;

    public GameObject m_memberDetailInfoView;
    public GameObject m_deployedMember;
    public GameObject m_notDeployedMember;

    public UILabel m_memberLevel;
    public UILabel m_memberNickName;
    public UILabel m_memberDefencePower;
    public ItemUnitPortrait[] m_unitList;

    public GameObject m_mapView;

    private GuildMemberInfo m_selectedGuildMember;
    /// <summary>
    /// Created once by CreateGuildWarMap; most handlers do nothing while it is null.
    /// </summary>
    private ItemGuildWarSettingMap m_currentSettingMap;

    public UILabel m_curEquipedMemberCount;
    public UILabel m_maxEquipedMemberCount;

    public GuildMemberInfo SelectedMember
	{
        get { return m_selectedGuildMember; }
	}
    #endregion

    #region Base
    public void Awake()
    {
        m_this = this;
        m_memberDefensiveTeamInfoList = new Dictionary<Guid, GuildBattleMemberDefenceTeamInfo>();
    }

    public void OnDestroy()
    {
        m_this = null;
    }

    public override void OnShow()
	{
        base.OnShow();

        PacketManager.Instance.gameClient.RequestGuildBattleReadyInfo(App.Instance.m_ownGuildInfo.guildUUID);
    }

    public override void OnHide()
    {
        base.OnHide();
    }

	public override void OnEscape()
	{
        OnClickCloseWarSetting();
	}
	#endregion

    #region Button Command
    /// <summary>
    /// 외부코드에서 호출하지 마시오
    /// </summary>
    public void SetBattleReadyInfo(GuildBattleReadyInfo readyInfo)
    {
        // Buff grids and the map both read m_readyInfo, so it must be stored first.
        m_readyInfo = readyInfo;

        int bgIdx = 0;
        int ptIdx = 0;
        Util.GetResultGuildMarkIndex(App.Instance.m_ownGuildInfo.emblemIdx, out bgIdx, out ptIdx);

        m_markBackground.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkBackgroundFileName(bgIdx));
        m_markPattern.mainTexture = Util.LoadNonUnitIcon("Guildmark", Util.GetMarkPatternFileName(ptIdx));

        UpdateGuildMoney();

        //GuildBuffList
        UpdateGuildWarBuffList(GuildWarBuffType.Attack);
        UpdateGuildWarBuffList(GuildWarBuffType.Defence);

        //MapSetting
        CreateGuildWarMap();

        // The member list is requested last and arrives through UpdateMemberList.
        PacketManager.Instance.gameClient.RequestGuildMemberList(App.Instance.m_ownGuildInfo.guildUUID);        
    }

    public void UpdateGuildMoney()
	{
        m_guildMoney.text = Util.GetNumberCommaString(App.Instance.m_ownGuildInfo.guildMoney);
	}

    public void OnClickCloseWarSetting()
    {
        // Closing the detail view first also takes the map out of setting mode; the confirmation
        // dialog only appears when members are deployed.
        OnClickCloseDetailInfo();

        int deployCount = 0;
        if (m_currentSettingMap != null)
		{
            deployCount = m_currentSettingMap.GetDeployMemberCount();
		}

        if (deployCount > 0)
        {
            //창 닫기
            Util.ShowOkCancelDialog("GuildWar_DeleteMemberSetting", CloseWarSetting);
        }
        else
        {
            CloseWarSetting();
        }
    }

    public void CloseWarSetting()
	{
        sgs_PanelManager.HideLastScreen();
	}

    /// <summary>
    /// 외부에서 호출하지 마시오
    /// </summary>
    public void UpdateMemberList(List<GuildMemberInfo> guildMemberList)
	{
        GridManager gridManager = m_memberGridPanel.GetComponentInChildren<GridManager>();
        if (gridManager == null)
        {
            Debug.LogError("gridManager가 null입니다");
            return;
        }

        gridManager.Clear();
        m_guildMemberList = guildMemberList;

        //Sorting
        guildMemberList.Sort((cmp1, cmp2) =>
                             {
                                 int result = 100 * cmp1.battleDefenceTeamPower.CompareTo(cmp2.battleDefenceTeamPower) +
                                              10 * cmp1.userExp.CompareTo(cmp2.userExp) +
                                              cmp1.lastAttendanceMinAgo.CompareTo(cmp2.lastAttendanceMinAgo);

                                 if (result > 0)
                                 {
                                     return -1;
                                 }
                                 else if (result < 0)
                                 {
                                     return 1;
                                 }

                                 return 0;
                             });

        int index = 0;
        int memberCount = guildMemberList.Count;
        for (int i = 0; i < memberCount; ++i)
        {
            // Add receives the 0-based index, but the post-increment makes the item names 1-based:
            // the first item is Add(0) with name index 1.
            ItemGuildWarMember memberItem = gridManager.Add(index++).GetComponent<ItemGuildWarMember>();
            memberItem.Set(guildMemberList[i]);
            memberItem.name = Util.GetGridItemName("guild_rank_item", index); 
		}

        UIScrollView scrollView = m_memberGridPanel.GetComponent<UIScrollView>();
		if (scrollView != null)
		{
            // The scroll position is reset before Reposition lays out the rebuilt grid.
            scrollView.ResetPosition();
		}

        gridManager.Reposition();
    }

    /// <summary>
    /// Keeps at most 3 buffs per type. When the list is full, buffID is dropped silently, yet both
    /// grids are refreshed anyway. No duplicate check happens here; IsExistGuildWarBuff is a
    /// separate query.
    /// </summary>
    public void AddGuildWarBuff(GuildWarBuffType buffType, int buffID)
    {
        if (buffType == GuildWarBuffType.Attack)
        {
            if (m_readyInfo.guildBuff.attackBuffList.Count < 3)
            {
                m_readyInfo.guildBuff.attackBuffList.Add(buffID);
            }
        }
        else
        {
            if (m_readyInfo.guildBuff.defenceBuffList.Count < 3)
            {
                m_readyInfo.guildBuff.defenceBuffList.Add(buffID);
            }
        }

        UpdateGuildWarBuffList(buffType);

        PageGuildWarBuyBuff buffBuyPage = Util.GetPanelComponent<PageGuildWarBuyBuff>("Guildwars_BuffBuy");
        if (buffBuyPage != null)
		{
            buffBuyPage.UpdateBuffList();
		}
    }

    /// <summary>
    /// Linear search of the list chosen by buffType; returns false for an empty list.
    /// </summary>
    public bool IsExistGuildWarBuff(GuildWarBuffType buffType, int buffID)
    {
		if (buffType == GuildWarBuffType.Attack)
		{
            int count = m_readyInfo.guildBuff.attackBuffList.Count;
            for (int i = 0; i < count; ++i)
			{
                if (m_readyInfo.guildBuff.attackBuffList[i] == buffID)
				{
                    return true;
				}
			}
		}
        else
		{
            int count = m_readyInfo.guildBuff.defenceBuffList.Count;
            for (int i = 0; i < count; ++i)
            {
                if (m_readyInfo.guildBuff.defenceBuffList[i] == buffID)
                {
                    return true;
                }
            }
		}

        return false;
    }

    /// <summary>
    /// The grid is cleared first, so a list longer than 3 logs an error and leaves that grid empty.
    /// </summary>
    public void UpdateGuildWarBuffList(GuildWarBuffType buffType)
    {
        GridManager gridManager = buffType == GuildWarBuffType.Attack ? m_attackBuffGridManager : m_defenceBuffGridManager;
        List<int> buffList = buffType == GuildWarBuffType.Attack ? m_readyInfo.guildBuff.attackBuffList : m_readyInfo.guildBuff.defenceBuffList;

        gridManager.Clear();

        int buffListCount = buffList.Count;

        if (buffListCount > 3)
        {
            Debug.LogError("최대 버프 개수를 넘겼습니다");
            return;
        }

        int index = 0;
        for (int i = 0; i < buffListCount; ++i)
        {
            ItemGuildWarBuff buffItem = gridManager.Add(index++).GetComponent<ItemGuildWarBuff>();
            buffItem.Set(buffList[i]);
            buffItem.name = Util.GetGridItemName("buff_item", index); 
        }

        gridManager.Reposition();
    }

    public void OnClickBuyBuff()
    {
        sgs_PanelManager.ShowScreen("Guildwars_BuffBuy", "Guildwars_BuffBuy", true, false, false, false, false);
    }

    /// <summary>
    /// Walks members in sorted order, so stronger members are offered castles first. The running
    /// count caps the loop, and the label is set from that count.
    /// </summary>
    public void OnClickAutoDeploy()
    {
        if (m_currentSettingMap != null)
        {
            OnClickCloseDetailInfo();

            int curDeployMemberCount = m_currentSettingMap.GetDeployMemberCount();

            int memberCount = m_guildMemberList.Count;
            for (int i = 0; i < memberCount; ++i)
            {
                //더 이상 남은 성이 없으면 끝냅니다.
                if (curDeployMemberCount == m_curGuildWarMaxMember || curDeployMemberCount == memberCount)
				{
                    break;
				}

                //이미 배치된 멤버
                if (m_currentSettingMap.IsDeployed(m_guildMemberList[i].userUUID))
				{
                    continue;
                }

                bool result = m_currentSettingMap.AutoDeployMember(m_guildMemberList[i]);

                if (result == true)
				{
                    ++curDeployMemberCount;
				}
            }

            m_curEquipedMemberCount.text = curDeployMemberCount.ToString();
        }
    }

    public void OnClickStartBattle()
    {
        if (m_currentSettingMap != null)
        {
            //현재 선택되어 있는 길드원 수를 조사합니다.
            int deployMemberCount = m_currentSettingMap.GetDeployMemberCount();

            //먼저 팀에 최소 1명이 선택되어 있는지 체크합니다.
            if (deployMemberCount == 0)
            {
                PopupManager.Instance.InstSimpleMessagePopup("GuildWar_EmptyCastle");
            }
            //소환되어 있는 인원이 길드원수보다 작을 때 안내 메시지를 띄우고
            else if (deployMemberCount < App.Instance.m_ownGuildInfo.memberCount &&
                     deployMemberCount < m_curGuildWarMaxMember)
            {
                //전쟁을 시작합니다.
                Util.ShowOkCancelDialog("GuildWar_LackDefenceMember", RequestGuildWarStart);
            }
            else
            {
                //전쟁을 시작합니다.
                Util.ShowOkCancelDialog("GuildWar_Start", RequestGuildWarStart);
            }
        }
    }

    /// <summary>
    /// Disables or enables the grid row of the first item whose member UUID matches; it does
    /// nothing if the grid is missing or empty.
    /// </summary>
    public void SetDisableMember(Guid memberUUID, bool isDisable)
    {
        GridManager gridManager = m_memberGridPanel.GetComponentInChildren<GridManager>();
        if (gridManager != null && !gridManager.IsGridEmpty())
        {
            List<GridItem> gridItems = gridManager.ITEMS;
            int memberCount = gridItems.Count;

            for (int i = 0; i < memberCount; ++i)
            {
                ItemGuildWarMember memberItem = gridItems[i].GetComponent<ItemGuildWarMember>();

                if (memberItem.MemberUUID == memberUUID)
                {
                    memberItem.SetDisable(isDisable);
                    break;
                }
            }
        }
    }

    private void RequestGuildWarStart()
    {
        // Sends the defender list currently on the map; this is reached only through the
        // confirmations in OnClickStartBattle.
        PacketManager.Instance.gameClient.RequestGuildBattleJoin(App.Instance.m_ownGuildInfo.guildUUID, m_currentSettingMap.GetWarDefenceUserList());
    }

    public void OnClickMember(Guid memberUUID)
	{
        //이미 보고 있을 때는 서버에 정보를 요청하지 않습니다.
        if (m_memberDetailInfoView.activeInHierarchy && m_selectedGuildMember.userUUID == memberUUID)
		{
            return;
        }

        //서버에 요청하고, 받아와서 띄어주면 됨.
        //이미 받아온 내용이면 다시 받아올 필요 없이 보여주면 됩니다.
		if (m_memberDefensiveTeamInfoList.ContainsKey(memberUUID))
		{
            SetMemberDetailInfo(m_memberDefensiveTeamInfoList[memberUUID]);
		}
        else
		{
            PacketManager.Instance.gameClient.RequestGuildBattleMemberUnitInfo(App.Instance.m_ownGuildInfo.guildUUID,
                                                                               memberUUID);
		}
	}

    /// <summary>
    /// 외부코드에서 호출하지 마시오
    /// </summary>
    public void SetMemberDetailInfo(GuildBattleMemberDefenceTeamInfo defenceTeamInfo)
	{
		// Unit sorting runs once per member, and the cached copy stays sorted. Units are ordered
		// by ascending unit_priority from the soul table.
		if (!m_memberDefensiveTeamInfoList.ContainsKey(defenceTeamInfo.memberUUID))
		{
            //정렬
            defenceTeamInfo.unitTeamInfos.Sort((cmp1, cmp2) =>
                                               {
                                                   // Slots with no unit (unitRefIndex <= 0) get 100000,
                                                   // which places them after units whose priority is
                                                   // lower than that.
                                                   int temp1 = 100000;
                                                   if (cmp1.unitRefIndex > 0)
                                                   {
                                                       temp1 = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.unit_priority, cmp1.unitRefIndex);
                                                   }

                                                   int temp2 = 100000;
                                                   if (cmp2.unitRefIndex > 0)
                                                   {
                                                       temp2 = DB.GetInt(DF.TABLE.DB_soul_base, DF.DB_soul_base.unit_priority, cmp2.unitRefIndex);
                                                   }

                                                   return temp1.CompareTo(temp2);
                                               });

            m_memberDefensiveTeamInfoList.Add(defenceTeamInfo.memberUUID, defenceTeamInfo);
        }

        // Closing the view first resets the castle index and setting mode before the view reopens
        // for this member.
        OnClickCloseDetailInfo();
        m_memberDetailInfoView.SetActive(true);

        //해당 길드원 정보를 띄운다.
        int memberCount = m_guildMemberList.Count;
        // If the UUID isn't in the member list, the previous m_selectedGuildMember stays selected
        // and the labels keep their old text.
        for (int i = 0; i < memberCount; ++i)
		{
            if (defenceTeamInfo.memberUUID == m_guildMemberList[i].userUUID)
			{
                m_selectedGuildMember = m_guildMemberList[i];

                m_memberLevel.text = "Lv." + UserData.CalculateLevel(m_selectedGuildMember.userExp);
                m_memberNickName.text = m_selectedGuildMember.userName;
                m_memberDefencePower.text = Util.GetNumberCommaString(m_selectedGuildMember.battleDefenceTeamPower);
				break;
			}
		}

		if (m_currentSettingMap != null)
		{
            m_selectedMemberCastleIndex = m_currentSettingMap.GetDeployMemberCastleIndex(m_selectedGuildMember.userUUID);
        }

        //On/Off지정
        m_deployedMember.SetActive(m_selectedMemberCastleIndex >= 0);
        m_notDeployedMember.SetActive(m_selectedMemberCastleIndex < 0);


        //기존 유닛 제거
        int unitMaxCount = m_unitList.Length;
        // All portraits are cleared before filling, so slots beyond this team's unit count end up
        // empty. m_unitList needs at least as many entries as unitTeamInfos.
        for (int i = 0; i < unitMaxCount; ++i)
		{
            m_unitList[i].Clear();
		}

        //유닛 영웅
        unitMaxCount = defenceTeamInfo.unitTeamInfos.Count;
        for (int i = 0; i < unitMaxCount; ++i)
        {
			//리스트 만큼, 각 유닛 정보를 설정해주면 된다.
            m_unitList[i].Set(defenceTeamInfo.unitTeamInfos[i].unitRefIndex,
                              CardData.CalculateLevel(defenceTeamInfo.unitTeamInfos[i].unitExp, (int)defenceTeamInfo.unitTeamInfos[i].unitRating),
                              (int)defenceTeamInfo.unitTeamInfos[i].unitPromotion,
                              (int)defenceTeamInfo.unitTeamInfos[i].unitRating,
                              false);
        }
    }

    public void OnClickCloseDetailInfo()
	{
		if (m_currentSettingMap != null)
		{
            m_selectedMemberCastleIndex = -1;

            m_memberDetailInfoView.SetActive(false);
            m_currentSettingMap.SetSettingMode(false);
        }
	}

    /// <summary>
    /// Unlike OnClickCloseDetailInfo, this keeps m_selectedMemberCastleIndex, which OnSelectCastle
    /// needs to tell a move from a fresh deployment.
    /// </summary>
    public void OnClickSettingMode()
	{
		if (m_currentSettingMap != null)
		{
            m_memberDetailInfoView.SetActive(false);
            m_currentSettingMap.SetSettingMode(true);
        }
	}

    public void OnClickRetireMode()
	{
		// Retires whatever is in the selected member's castle; the view closes and the count
		// refreshes only on success.
		if (m_currentSettingMap != null && m_currentSettingMap.RetireMember(m_selectedMemberCastleIndex))
		{
            OnClickCloseDetailInfo();
            UpdateCurDefenceMemberCount();
        }
	}

	//외부에서 호출하지 마시오.
	public void OnSelectCastle(int targetStageIndex, Guid changeDeployMemberUUID)
	{
        // Takes the move branch when the selected member already holds a castle; otherwise an
        // occupied target castle is emptied before the selected member is deployed into it.
        if (m_currentSettingMap != null)
		{
            bool result = false;

            //성에 배치된 상태라면
            if (m_selectedMemberCastleIndex >= 0)
			{
                // Stays as an empty GuildMemberInfo when changeDeployMemberUUID matches no member.
                GuildMemberInfo changeDeployMember = new GuildMemberInfo();
                int memberCount = m_guildMemberList.Count;
                for (int i = 0; i < memberCount; ++i)
                {
                    if (changeDeployMemberUUID == m_guildMemberList[i].userUUID)
                    {
                        changeDeployMember = m_guildMemberList[i];
                        break;
                    }
                }

                result = m_currentSettingMap.ChangeMember(targetStageIndex, m_selectedGuildMember, m_selectedMemberCastleIndex, changeDeployMember);
			}
            else
			{
                //비어있지 않다면 기존 멤버를 제거합니다.
                if (!m_currentSettingMap.IsEmptyCastle(targetStageIndex))
				{
                    m_currentSettingMap.RetireMember(targetStageIndex);
				}

                //신규 멤버로 교체합니다.
                result = m_currentSettingMap.DeployMember(targetStageIndex, m_selectedGuildMember);
			}

            if (result == true)
			{
                OnClickCloseDetailInfo();
                UpdateCurDefenceMemberCount();
            }
        }
	}
    #endregion

    #region MapMode
    /// <summary>
    /// Selects which of the two grids and ready-info buff lists a buff call works on.
    /// </summary>
    public enum GuildWarBuffType : int
    {
        Attack,
        Defence
    }

    public void CreateGuildWarMap()
    {
        // The map prefab is instantiated only once; later calls reuse it and only re-initialize
        // it.
        if (m_currentSettingMap == null)
		{
            int mapID = 0;

            // The map id is fixed at 1, so the prefab loaded is GuildWarSetting_Map1 from the
            // Guild renderer folder.
            mapID = 1;

            m_curEquipedMemberCount.text = "0";

            GameObject newObject = Util.InstPrefab("GuildWarSetting_Map" + mapID, "ui/prefabs/Lobby/Renderer/Guild/", false);
            if (newObject == null)
            {
                Debug.LogError("GuildWarSetting_Map" + mapID + "이 생성되지 않았습니다.");
                return;
            }

            // Parented under m_mapView with zero local position and unit scale.
            newObject.transform.parent = m_mapView.transform;
            newObject.transform.localPosition = Vector3.zero;
            newObject.transform.localScale = Vector3.one;

            m_currentSettingMap = newObject.GetComponent<ItemGuildWarSettingMap>();
            if (m_currentSettingMap == null)
            {
                Debug.LogError("GuildWarSetting_Map" + mapID + " - ItemGuildWarSettingMap 컴포넌트가 존재하지 않습니다.");
                return;
            }
        }

        // Runs on every call, loading the ready info's defence infos into the map, then recomputes
        // the deployable castle count.
        m_currentSettingMap.Initialize(m_readyInfo.defenseReadyInfos);

        m_curGuildWarMaxMember = m_currentSettingMap.GetDeployPossibleCastleCount();
        m_maxEquipedMemberCount.text = m_curGuildWarMaxMember.ToString();
    }

    //외부에서 호출하지 마시오.
    public void SetCastleLock(int castleIndex, bool isLock)
    {
        // Locking or unlocking a castle changes the deployable count, so the cap and its label are
        // recomputed.
        if (m_currentSettingMap != null)
        {
            m_currentSettingMap.SetCastleLock(castleIndex, isLock);

            m_curGuildWarMaxMember = m_currentSettingMap.GetDeployPossibleCastleCount();
            m_maxEquipedMemberCount.text = m_curGuildWarMaxMember.ToString();
        }
    }

    public void UpdateCurDefenceMemberCount()
    {
        // Expects the map to exist; the label shows its current deployed count.
        m_curEquipedMemberCount.text = m_currentSettingMap.GetDeployMemberCount().ToString();
    }
    #endregion
}
