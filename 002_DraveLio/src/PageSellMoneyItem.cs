using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 돈 아이템 판매창 Class
/// </summary>
public class PageSellMoneyItem : UIBasePage
{
    //돈아이템 판매 리스트
    private List<SellItemInfo> m_sellItemList;

    //돈 아이템을 팔아서 얻을 수 있는 골드
    private int m_totalGetGoldValue;

    //돈아이템 판매창에 표시할 그리드 매니져
    public GridManager m_gridManager;

    //돈아이템을 팔아서 얻을 돈을 표시할 레이블
    public UILabel m_totalGetGold;

    //가이드 최초 한번만 보여주는 가이드 
    private bool m_isShowGuid = true;

    public void Awake()
    {
        m_sellItemList = new List<SellItemInfo>();
    }

    public override void OnShow()
    {
        base.OnShow();

        // Reset on every show so closing without selling shows the shop guide again; only
        // OnClickConfirm clears it.
        m_isShowGuid = true;

        //최초에 돈아이템 판매 리스트를 모두 삭제
        m_sellItemList.Clear();

        //돈아이템 리스트 갱신
        UpdateList();
    }
    public override void OnHide()
    {
        base.OnHide();
        
        // The shop guide appears on close unless a sell request was sent. This includes closing
        // because the gold cap would be exceeded.
        if(m_isShowGuid && PageShopGoods.Instance != null)
        {
            PageShopGoods.Instance.ShowGuide();
        }
    }

    /// <summary>
    /// 돈아이템 판매창 갱신
    /// </summary>
    public void UpdateList()
    {
        //돈아이템 판매창 리스트 초기화
        m_gridManager.Clear(false);

        //돈아이템 리스트
        var moneyItemList = new int[]
        {
            301,302,303,304,305,306,307,308,309
        };

        //돈아이템을 팔아서 얻을 총 골드
        m_totalGetGoldValue = 0;

        // Grid slots are numbered apart from i because only owned items get a slot, so the slots
        // stay packed with no gaps.
        int index = 0;

        //돈 아이템 리스트 갱신
        for (int i = 0, count = moneyItemList.Length; i < count; ++i)
        {
            //내가 소유하고 있는 돈아이템
            ItemData itemData = App.Instance.GetItemData(moneyItemList[i]);
            if (itemData != null && itemData.ItemCount > 0)
            {
                //돈아이템 갱신
                ItemSellMoneyItem moneyItem = m_gridManager.Add(index++).GetComponent<ItemSellMoneyItem>();
                moneyItem.Set(itemData.ItemID, itemData.ItemCount);
                // The index has already been incremented here, so the names are numbered from 1
                // while the slots start at 0.
                moneyItem.name = Util.GetGridItemName("recommended_guild_item", index);

                //돈 아이템 판매 정보 추가 
                SellItemInfo info = new SellItemInfo();
                info.itemCount = itemData.ItemCount;
                info.referenceIndex = itemData.ItemID;
                m_sellItemList.Add(info);

                //모든 돈 아이템을 판매하였을때 얻을 수 있는 골드 갱신
                //팔아서 얻을 수 있는 골드 = 아이템 판매가격 * 아이템 개수
                m_totalGetGoldValue += DB.GetInt(DF.TABLE.DB_item_info, DF.DB_item_info.sell_price, itemData.ItemID) * itemData.ItemCount;
            }
        }

        //돈 아이템들 정렬 - 한개도 돈아이템이 없을때도 있으니
        m_gridManager.Reposition();

        //돈 아이템을 판매해서 얻는 총 골드 갱신
        m_totalGetGold.text = Util.GetNumberCommaString(m_totalGetGoldValue);
    }

    /// <summary>
    /// 돈 아이템 판매창 판매 버튼 클릭 이벤트
    /// </summary>
    public void OnClickConfirm()
    {
        //판매후 보유할 수 있는 최대 골드를 초과할때
        if (App.Instance.m_userData.Gold + m_totalGetGoldValue > 999999999L)
        {
            //풀메세지
            Util.ShowOkDialog("SYS_full_sell_01", new EventDelegate.Callback(OnClickExitPage));
            // Returns before the guide flag is cleared, so the guide still shows when this page
            // hides.
            return;
        }

        //상점 이용에 관한 가이드를 보여주지 않는다.
        m_isShowGuid = false;

        //돈 아이템을 판매하겠다는 메시지 전송
        PacketManager.Instance.gameClient.SellMoneyItem(m_sellItemList);
    }

    /// <summary>
    /// 돈 아이템 판매창 취소 버튼 클릭 이벤트
    /// </summary>
    public void OnClickExitPage()
    {
        sgs_PanelManager.HideScreen("SellMoneyItem", "SellMoneyItem");
    }
}
