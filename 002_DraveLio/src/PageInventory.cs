using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using HelperExtensions;

using UnityEngine;

// 다이아가 아니라 보석(Jewel)이 맞는 표현입니다.
//  > Jewel 말고 다른 보석이(루비, 토파즈) 있기 때문

/// <summary>
/// 인벤토리 페이지
/// </summary>
public class PageInventory : UIBasePage
{
    #region Static Variable
    /// <summary>
    /// static inventory page
    /// </summary>
    private static PageInventory m_this;
    #endregion

    #region Menber Variables
    /// <summary>
    /// 선택된 아이템 ID
    /// </summary>
    private int m_selectedItemInfoID;
    /// <summary>
    /// 선택된 아이템 개수
    /// </summary>
    private int m_selectedItemCount;
    #endregion
    #region Inspector Variables
    /// <summary>
    /// 증가하는 돈의 Speed
    /// </summary>
    public float m_addMoneySpeed;
    /// <summary>
    /// 아이템 수만큼 자동 갯수가 조절되는 Grid Panel
    /// </summary>
    public GameObject m_gridPanel;
    /// <summary>
    /// 보유 중인 골드
    /// </summary>
    public UILabel m_gold;
    /// <summary>
    /// 보유 중인 다이아
    /// </summary>
    public UILabel m_jewel;
    /// <summary>
    /// 보유 중인 신비석
    /// </summary>
    public UILabel m_arcaneStone;
    /// <summary>
    /// 보유 중인 루비
    /// </summary>
    public UILabel m_ruby;
    /// <summary>
    /// 보유 중인 토파즈
    /// </summary>
    public UILabel m_topaz;
    /// <summary>
    /// 선택된 아이템 정보 표시창
    /// </summary>
    public GameObject m_selectItemView;
    /// <summary>
    /// 선택된 아이템의 아이콘
    /// </summary>
    public UITexture m_icon;
    /// <summary>
    /// 선택된 아이템 이름
    /// </summary>
    public UILabel m_itemName;
    /// <summary>
    /// 선택된 아이템의 설명
    /// </summary>
    public UILabel m_itemExplain;
    #endregion
    #region Property
    /// <summary>
    /// static instance를 얻기 위한 property
    /// </summary>
    public static PageInventory Instance
    {
        get { return m_this; }
    }
    #endregion
    #region Function
	#region Unity Event Function
    /// <summary>
    /// static instance 초기화
    /// </summary>
	public void Awake()
    {
        m_this = this;
    }
	
    /// <summary>
    /// static instance 제거
    /// </summary>
	public void OnDestroy()
    {
        m_this = null;
    }
	#endregion
	#region UIBasePage Virtual Function
    public override void OnShow()
    {
        base.OnShow();
        UpdateMoney();
        UpdateList();
    }

    public override void OnHide()
    {
        base.OnHide();

        StopAllCoroutines();
    }
	#endregion
    /// <summary>
    /// 보유중인 아이템 리스트 갱신
    /// </summary>
    private void UpdateList()
    {
        GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
        if(gridManager == null) {
            Debug.LogError("gridManager가 null입니다");
            return;
        }

        // 기존의 아이템 목록들을 삭제합니다
        gridManager.Clear(false);

        //목록 순서 정렬
        List<ItemData> itemList = App.Instance.m_itemList.Values.ToList();
        // Items are ordered by item ID so the list order stays stable between refreshes.
        itemList.Sort(delegate (ItemData cmp1, ItemData cmp2)
        {
            return cmp1.ItemID.CompareTo(cmp2.ItemID);
        });

        // count only advances for items actually shown. Grid indices and names stay contiguous
        // when zero-count or null items are skipped.
        int count = 0;
        for (int i = 0, cnt = itemList.Count; i < cnt; ++i)
        {
            ItemData item = itemList[i];
            if (item != null && item.ItemCount > 0)
            {
                // 인벤토리 아이템을 하나씩 등록하여 GridItem을 생성합니다
                ItemRewardInfo rewardInfo = gridManager.Add(count).GetComponent<ItemRewardInfo>();
                // GridItem에 아이템 정보 설정합니다
                rewardInfo.Set(item.ItemID, item.ItemCount);
                rewardInfo.name = Util.GetGridItemName("inventory_item", count++);
            }
        }

        // 등록 후에 한 번 그룹을 짓습니다
        if (!gridManager.IsGridEmpty())
        {
            gridManager.Reposition();
            // 리스트 스크롤을 최상단으로 변경합니다
            UIScrollView scrollView = m_gridPanel.GetComponent<UIScrollView>();
            if (scrollView != null)
            {
                scrollView.ResetPosition();
            }
            
            // 맨 처음 항목을 선택합니다
            gridManager.ITEMS[0].GetComponent<ItemRewardInfo>().OnClickReward();
        }
        else
        {
            // With nothing owned, the detail panel is hidden rather than left showing a stale
            // item.
            m_selectItemView.SetActive(false);
        }
    }

    /// <summary>
    /// 인벤토리 항목을 선택
    /// </summary>
    /// <param name="itemInfoID">선택한 인벤토리의 아이템 info Id</param>
    /// <param name="itemCount">선택한 인벤토리의 아이템 개수</param>
    public void SelectItem(int itemInfoID, int itemCount)
    {
        m_selectItemView.SetActive(true);
        m_selectedItemInfoID = itemInfoID;
        m_selectedItemCount = itemCount;

        m_icon.mainTexture = Util.LoadItemInfoIcon(itemInfoID);
		m_itemName.text = DF.TABLE.DB_item_info.GetString(DF.DB_item_info.item_name, itemInfoID);
		m_itemExplain.text = DF.TABLE.DB_item_info.GetString(DF.DB_item_info.item_description, itemInfoID);
    }

    /// <summary>
    /// 판매하기 버튼을 눌렀을 때 호출해주는 함수
    /// </summary>
    public void OnClickSellItem()
    {
        if (m_selectedItemInfoID > 0)
        {
            sgs_PanelManager.ShowScreen("InventorySellItem", "InventorySellItem");
            PageInventorySellItem pageInventorySellItem = Util.GetPanelComponent<PageInventorySellItem>("InventorySellItem");

            if (pageInventorySellItem != null)
            {
                pageInventorySellItem.SetItemData(m_selectedItemInfoID, m_selectedItemCount);
            }
        }
    }

    /// <summary>
    /// 아이템 판매에 성공했을 때 호출합니다
    /// </summary>
    /// <param name="sellItemID">판매한 아이템의 아이디</param>
    /// <param name="sellItemCount">판매하고 남은 아이템의 개수</param>
    /// <param name="prevGold">판매전 골드</param>
    public void SuccessSellItem(int sellItemID, int sellItemCount, double prevGold)
    {
        // On an ID mismatch the back key is still released, so the UI does not stay locked.
        if (sellItemID != m_selectedItemInfoID)
        {
            App.Instance.m_isBlockedEscapeKey = false;
            Debug.LogError("판매요청한 아이템과 판매한 아이템의 ID가 다릅니다 : sellItemID : " + sellItemID + ", m_selectedItemInfoID : " + m_selectedItemInfoID);
            return;
        }

        App.Instance.SetItemCount(sellItemID, sellItemCount);
        // When none are left, the selection is cleared and the list is rebuilt, which drops the
        // entry and selects the first remaining item.
        if (sellItemCount == 0)
        {
            m_selectedItemInfoID = 0;
            UpdateList();
        }
        else
        {
            GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
            if (gridManager == null)
            {
                Debug.LogError("gridManager가 null입니다");
                return;
            }

            // When some remain, only the matching cell's count is updated and the selection is
            // kept.
            List<GridItem> items = gridManager.ITEMS;
            for (int i = 0, cnt = items.Count; i < cnt; ++i)
            {
                ItemRewardInfo info = items[i].GetComponent<ItemRewardInfo>();
                if (info.ItemInfoID == sellItemID)
                {
                    m_selectedItemCount = sellItemCount;
                    info.SetItemCount(sellItemCount);
                    break;
                }
            }
        }

        // 판매 수량 설정창을 닫는다
        sgs_PanelManager.HideScreen("InventorySellItem", "InventorySellItem");
        App.Instance.m_isBlockedEscapeKey = false;

        // Restarting by name stops an earlier count-up before a new sale's animation begins.
        StopCoroutine("AnimationMoneyIncrease");
        StartCoroutine("AnimationMoneyIncrease", prevGold);
    }

    /// <summary>
    /// 유저가 보유하고 있는 화폐(재화) 정보를 갱신합니다
    /// </summary>
    public void UpdateMoney()
    {
        m_gold.text = Util.GetNumberCommaString(App.Instance.m_userData.Gold);
        m_jewel.text = Util.GetNumberCommaString(App.Instance.m_userData.Jewel);
        m_arcaneStone.text = Util.GetNumberCommaString(App.Instance.m_userData.ArcaneStone);
        m_ruby.text = Util.GetNumberCommaString(App.Instance.m_userData.Ruby);
        m_topaz.text = Util.GetNumberCommaString(App.Instance.m_userData.Topaz);
    }

    /// <summary>
    /// 보유 중인 돈이 증가하는 애니메이션
    /// </summary>
    /// <param name="prevGold">이전의 보유 골드 금액</param>
    /// <returns>IEnumerator</returns>
    private IEnumerator AnimationMoneyIncrease(double prevGold)
    {
        // The rate is a fixed share of the gain per second, so the duration does not depend on the
        // amount. For example, a gain of 1000 with m_addMoneySpeed 0.5 counts 500 per second and
        // takes about 2 seconds.
        double diffValue = App.Instance.m_userData.Gold - prevGold;
        double speed = diffValue * m_addMoneySpeed;

        while (true)
        {
            yield return new WaitForEndOfFrame();

            // With no gain, this ends on the first frame. The last frame snaps to the exact gold
            // so rounding never shows a wrong total.
            if (prevGold >= App.Instance.m_userData.Gold)
            {
                m_gold.text = Util.GetNumberCommaString(App.Instance.m_userData.Gold);
                break;
            }

            prevGold = prevGold + (Time.deltaTime * speed);

            // Values between frames are truncated for display only.
            m_gold.text = Util.GetNumberCommaString((long)prevGold);
        }
    }

    /// <summary>
    /// Gold 클릭 이벤트 핸들러
    /// </summary>
    public void OnClickGold()
    {
        // Each currency opens the explanation popup for its own item info ID.
        PopupManager.Instance.InstItemExplainPopup(1);
        Util.PlaySoundGoods(ITEM_INFO_TYPE.GOLD);
    }

    /// <summary>
    /// Gem(다이아몬드) 클릭 이벤트 핸들러
    /// </summary>
    public void OnClickJewel()
    {
        PopupManager.Instance.InstItemExplainPopup(10);
        Util.PlaySoundGoods(ITEM_INFO_TYPE.GEM);
    }

    /// <summary>
    /// ArcaneStone(신비석) 클릭 이벤트 핸들러
    /// </summary>
    public void OnClickArcaneStone()
    {
        PopupManager.Instance.InstItemExplainPopup(50);
        Util.PlaySoundGoods(ITEM_INFO_TYPE.ARCANESTONE);
    }

    /// <summary>
    /// Ruby(루비) 클릭 이벤트 핸들러
    /// </summary>
    public void OnClickRuby()
    {
        PopupManager.Instance.InstItemExplainPopup(30);
        Util.PlaySoundGoods(ITEM_INFO_TYPE.RUBY);
    }

    /// <summary>
    /// Topaz(황옥) 클릭 이벤트 핸들러
    /// </summary>
    public void OnClickTopaz()
    {
        PopupManager.Instance.InstItemExplainPopup(60);
        Util.PlaySoundGoods(ITEM_INFO_TYPE.TOPAZ);
    }
    #endregion
}
