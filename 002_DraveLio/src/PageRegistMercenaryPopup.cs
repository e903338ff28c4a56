/*
 * Lists the player's owned units as mercenary candidates and passes the picked unit to a
 * confirmation panel. OnShow first copies the registered unit's UUID from the friend system, and
 * only then builds the list, so that the registered row can be flagged. UpdateUnitList sorts the
 * units, skips defensive-team and main-locked units, reuses grid rows by position and hides rows
 * left over from a longer earlier list. Closing asks for confirmation when nothing is registered,
 * then refreshes mercenary info if the friend page exists and returns to the parent screen.
 */
#define ENABLE_DEBUG_LOG

using System.Collections.Generic;
using HelperExtensions;
using UnityEngine;

// 용병 등록(??-2)

public class PageRegistMercenaryPopup : UIBasePage
{
	/// <summary>
	/// Singleton instance.
	/// </summary>
	private static PageRegistMercenaryPopup m_this;
	
	// 친구 데이터
	private int m_selectedUnitIndex = 0;
	/// <summary>
	/// Grid index of the row flagged as registered during the last UpdateUnitList; it keeps its old
	/// value when no row is flagged.
	/// </summary>
	private int m_registedMercenaryIndex = 0;
	private string m_selectedUnitUUID;
	/// <summary>
	/// Empty until OnShow copies it from the friend system; UpdateUnitList compares each unit's
	/// UUID to it, and OnClickClose treats null or empty as nothing registered.
	/// </summary>
	private string m_registedMercenaryUUID = string.Empty;

	public UILabel m_labelTitle;			// 타이틀
	public UILabel m_emptyUnitList;			// 용병이 없을 때
	// 그리드
	public GridManager m_gridMgrUnit;		// 용병 리스트

	/// <summary>
	/// Singleton instance.
	/// </summary>
	public static PageRegistMercenaryPopup Instance
	{
		get { return m_this; }
	}

	private void Awake()
	{
		m_this = this;
	}
	
	private void OnDestroy()
	{
		m_this = null;
	}

	public override void OnShow()
	{
		base.OnShow();

		m_registedMercenaryUUID = App.Instance.m_friendSystem.RegisteredMercenaryUnitUUID;

		// 환경 설정
		UpdateUnitList();
	}

	public override void OnHide()
	{
		base.OnHide();
	}

	public override void OnEscape()
	{
		OnClickClose();
	}

    //-----------------------------------------------------------
    // UI 제어 메소드 --------------------------
    //-----------------------------------------------------------

	public void UpdateUnitList()
	{
		int gridIndex = 0;

		GameObject itemGrid = null;
		ItemRegistMercenary item_Mercenary = null;
		List<CardData> unitDataList;

        // 보유 유닛 리스트
        unitDataList = new List<CardData>(App.Instance.m_gameUnitList.Values);

		// 소팅 (레벨 순 -> 진화도 순 -> 기본 유닛ID순 -> 진화 Type순)
		unitDataList.Sort (delegate(CardData unitCardData1, CardData unitCardData2) {
			
			// 보유 유닛 리스트의 정렬
            int unitData1Property = DF.TABLE.DB_soul_base.GetInt(DF.DB_soul_base.property, unitCardData1.BaseID);
            int unitData2Property = DF.TABLE.DB_soul_base.GetInt(DF.DB_soul_base.property, unitCardData2.BaseID);
			
            // 소팅 (레벨 순 -> 진화도 순 -> 기본 유닛ID순 -> 진화 Type순
            int sortValue = 1000 * unitCardData1.Level.CompareTo(unitCardData2.Level) +
					100 * unitCardData1.EvolutionRating.CompareTo(unitCardData2.EvolutionRating) +
					10 * unitCardData2.BaseID.CompareTo(unitCardData1.BaseID) +
                    1 * unitData2Property.CompareTo(unitData1Property);

			// When each comparison yields -1, 0 or 1, the weights let an earlier key outweigh all
			// later ones together. E.g. level 30 against 20 gives 1000, which still beats -100 -
			// 10 - 1, for a total of 889. A positive sum returns -1, so higher level and evolution
			// come first, while the reversed BaseID and property comparisons put lower values
			// first.
			if (sortValue > 0)
				return -1;
			else if (sortValue < 0)
				return 1;

			return 0;
        } 
		);

        // 보유 유닛 리스트
        for (int ix = 0; ix < unitDataList.Count; ++ix)
        { 
            // 길드 방어or 방어or 메인 유닛으로 설정 된 유닛은 skip
            if (App.Instance.IsGuildDefensiveTeamUnit(unitDataList[ix].UUID) == true || App.Instance.IsDefensiveTeamUnit(unitDataList[ix].UUID) == true)
                continue;

            //메인 유닛 잠금상태일 경우 skip.
            if (unitDataList[ix].IsMainUnitLocked == true)
                continue;

			// 항목 생성
			itemGrid = m_gridMgrUnit.Get(gridIndex);
			// Rows are reused by position; Add creates a row only where the grid has none yet.
			if (itemGrid == null)
				itemGrid = m_gridMgrUnit.Add(gridIndex);
            
			// 항목 적용
			itemGrid.SetActive(true);	
			item_Mercenary = itemGrid.GetComponent<ItemRegistMercenary>();
			if (item_Mercenary == null)
			{
				Debug.LogWarning("[PageRegistMercenaryPopup-UpdateUnitList] ItemRegistMercenary instance is null.");
				// gridIndex is not advanced here, so the next unit reuses this row, or the
				// trailing loop hides it if no unit follows.
				continue;
			}
			
			// 항목 데이터 설정
			item_Mercenary.Set(gridIndex++, unitDataList[ix], m_registedMercenaryUUID.Equals(unitDataList[ix].UUID.ToString()));
			
			// 항목 이름 변경
			item_Mercenary.name = Util.GetGridItemName("Item_Unit", item_Mercenary.Index);
				
			if (item_Mercenary.IsRegisteredMercenary == true)
			{
				m_registedMercenaryIndex = item_Mercenary.Index;
			}
		}
		
		// 이전 목록에서 남은 항목 비활성화
		for (int ix = gridIndex; (itemGrid = m_gridMgrUnit.Get(ix)) != null; ++ix)
			itemGrid.SetActive(false);

		m_gridMgrUnit.Reposition();		
		// gridIndex counts the rows that were filled, so the empty message shows only when no unit
		// passed the filters.
		m_emptyUnitList.gameObject.SetActive(gridIndex <= 0);
	}

	public void OnClickClose()
	{
		// With nothing registered the player must confirm before leaving; OK on the dialog
		// continues to OnClickShowFriendScreen.
		if (string.IsNullOrEmpty(m_registedMercenaryUUID) == true)
		{
			Util.ShowOkCancelDialog("UI_mercenary_confirm_03", OnClickShowFriendScreen);
			return;
		}

		OnClickShowFriendScreen();
	}

	public void OnClickShowFriendScreen()
	{
		// The refresh request goes out only while the friend page exists; the parent screen is
		// shown either way.
		if (PageFriend.Instance != null)
		{
			App.Instance.m_friendSystem.RequestRegistMercenaryInfo();
		}

		sgs_PanelManager.ShowParentScreen();
	}

    //-----------------------------------------------------------
    // 이벤트 메소드 -----------------------
    //-----------------------------------------------------------
	
	public void OnClickSelectUnit(int index, CardData unitData)
	{
		m_selectedUnitIndex = index;
		m_selectedUnitUUID = unitData.UUID;
		// The registration screen is shown first so that its panel can be looked up and filled
		// below.
		sgs_PanelManager.ShowScreen("MercenaryRegistrationPopup", "MercenaryRegistration");

		// 등록을 원하는 용병에 대한 설명 다이얼로그
		sgs_Panel _panel = sgs_PanelManager.GetPanel("MercenaryRegistrationPopup", "MercenaryRegistration");
		if (_panel != null)
		{
			PageRegistConfirmMercenaryPopup _confirmMercenary = _panel.GetComponent<PageRegistConfirmMercenaryPopup>();
			if (_confirmMercenary != null)
			{
				_confirmMercenary.SetData(unitData);
				// The selection popup is hidden only after the confirm page was found and given
				// the unit.
				sgs_PanelManager.HideScreen("MercenarySelectPopup", "all", true);
			}			
		}
	}
}
