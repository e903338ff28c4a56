/*
 * Lists the restaurant's recipes and tracks one cooking request at a time. OnShow asks the server
 * for restaurant info, and UpdateList builds one grid row per restaurant table row, merging in any
 * server entry for that row. SetItemIndex records the chosen recipe and marks a response as
 * pending. UpdateMakeItem, UpdateRewardItem and CancelUpdate clear that mark, and the first two
 * switch the row buttons into or out of the making state. UpdateRewardItem also opens the result
 * popup and applies the reward, jewels and lobby header.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 식당 페이지 94(??-7)
/// </summary>
public class PageRestaurant : UIBasePage
{
    //-----------------------------------------------------------
    // 멤버 변수 ---------------------------
    //-----------------------------------------------------------
	/// <summary>
	/// Singleton instance.
	/// </summary>
	private static PageRestaurant m_this;
	
    private int m_itemIndex;
    private GameObject m_npcillusts = null;
    /// <summary>
    /// True between SetItemIndex and the next make, reward or cancel update; it is read through
    /// GetPacketChack.
    /// </summary>
    private bool m_packetChack = false;

    public GameObject m_gridPanel;
    public GameObject m_illustHolder;


    //-----------------------------------------------------------
    // property 메소드 ---------------------
    //-----------------------------------------------------------

	/// <summary>
	/// Singleton instance.
	/// </summary>
	public static PageRestaurant Instance
	{
		get { return m_this; }
	}

    public int ItemIndex
    {
        get { return m_itemIndex; }
    }


    //-----------------------------------------------------------
    // virtual 메소드 ----------------------
    //-----------------------------------------------------------

    private void Awake()
    {
		m_this = this; 

        // The illustration is loaded once per page instance and is parented under m_illustHolder
        // only when the load succeeds.
        m_npcillusts = Util.LoadHeroIllust("illust_cr_orc_01", "ui/prefabs/DialogueCharacter/");
        if (m_npcillusts != null)
            Util.AttachToParent(m_npcillusts.transform, m_illustHolder.transform);
    }

	private void OnDestroy()
	{
		m_this = null;
	}

	public override void OnShow()
	{
		base.OnShow();

		// 식당 UI 요청
        PacketManager.Instance.gameClient.RequestRestaurantInfo();

        Util.SetGuide(GUIDE_TYPE.RESTAURANT);
	}


    /// <summary>
    /// 식당 패킷응답 안온상태를 알려준다.
    /// </summary>
    public bool GetPacketChack()
    {
        return m_packetChack;
    }


    public void SetItemIndex(int index)
    {
        m_packetChack = true;
        m_itemIndex = index;
    }
    

    /// <summary>
    /// 식당 요리하기 리스트 업데이트
    /// </summary>
    public void UpdateList(List<RestaurantInfo> restaurantInfot)
    {
        GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
        if (gridManager == null)
        {
            Debug.LogError("gridManager가 null입니다");
            return;
        }

        // The grid is emptied before the rebuild, so every row is added fresh at position i.
        gridManager.Clear(false);
        List<KeyValuePair<int, object>> restaurant = DB.GetTable(DF.TABLE.DB_restaurant).ToList();
          
        int gameRecipeListCount = restaurant.Count;
        for (int i = 0; i < gameRecipeListCount; i++)
        {
            RestaurantInfo recipeInfo;
            recipeInfo = new RestaurantInfo();
            recipeInfo.ItemIndex = 0;
            for (int j = 0; j < restaurantInfot.Count; j++)
            {
                // Server entries are matched by their 1-based ItemIndex against table position i.
                // If two entries match, the later one wins, and a row without a match keeps the
                // default with ItemIndex 0. E.g. with three table rows and one entry of ItemIndex
                // 2, only the second row gets server data.
                if (restaurantInfot[j].ItemIndex == i + 1)
                {
                    recipeInfo = restaurantInfot[j];
                }
            }

            GameObject createdItem = gridManager.Add(i);
            ItemRestaurant item = createdItem.GetComponent<ItemRestaurant>();
            // The last argument is true when the server sent any entries at all, not only an entry
            // for this row.
            item.Set(i + 1, recipeInfo, restaurantInfot.Count > 0);
            item.name = (i + 1).ToString();
        }
        gridManager.Reposition();
        UIScrollView currentScrollView = m_gridPanel.GetComponent<UIScrollView>();
        if (currentScrollView != null)
            currentScrollView.ResetPosition();
    }

    //-----------------------------------------------------------
    // 이벤트 메소드 -----------------------
    //-----------------------------------------------------------

    public void UpdateMakeItem()
    {
        m_packetChack = false;
        GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
        if (gridManager == null)
        {
            Debug.LogError("gridManager가 null입니다");
            return;
        }

        List<GridItem> gameItems = gridManager.ITEMS;
        int count = gameItems.Count;
        for (int i = 0; i < count; i++)
        {
            ItemRestaurant item = gameItems[i].GetComponent<ItemRestaurant>();
            if (item != null)
            {
                // Only the row of the recipe recorded by SetItemIndex switches to making; every
                // other row gets OnSetMakeBtn(false).
                if (m_itemIndex == item.GetItemIndex())
                {
                    //취소버튼으로 만들어준다.
                    item.OnSetMakeStart();
                }
                else
                {
                    item.OnSetMakeBtn(false);
                }
            }
        }
    }


    /// <summary>
    /// 만들어진 식당 아이템 업데이트
    /// </summary>
    public void UpdateRewardItem(ItemResultInfo res, int jewel = -1)
    {

        m_packetChack = false;
        // The result popup is shown before the grid lookup; the early return below skips the
        // sound, reward and currency updates.
        sgs_PanelManager.ShowScreen("Restautrant_FoodConfirm", "all");
        PageRestaurantConfirmDialogue page = sgs_PanelManager.GetPanel("Restautrant_FoodConfirm", "all").GetComponent<PageRestaurantConfirmDialogue>();
        if(page)
            page.SetData(m_itemIndex, res.itemCount);


        GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
        if (gridManager == null)
        {
            Debug.LogError("gridManager가 null입니다");
            return;
        }

        List<GridItem> gameItems = gridManager.ITEMS;
        int count = gameItems.Count;
        for (int i = 0; i < count; i++)
        {

            ItemRestaurant item = gameItems[i].GetComponent<ItemRestaurant>();

            if (item != null)
            {
                // Every row gets OnSetMakeBtn(true) once the reward arrives, undoing the false set
                // in UpdateMakeItem.
                item.OnSetMakeBtn(true);
            }
        }

        Util.PlaySoundGoods(res.type);
        App.Instance.ProcessItemResultInfo(res);
       

        // The default of -1 means no jewel total came with the reward, so the stored jewels are
        // left unchanged.
        if (jewel != -1)
        {
            
            App.Instance.m_userData.UpdateJewel(jewel);
        }

        // The lobby header is refreshed only while a lobby instance exists.
        if (Lobby.Instance != null)
        {
            Lobby.Instance.UpdateTopInfos();
        }
    }


    public void CancelUpdate()
    {
        m_packetChack = false;
    }

    public void OnClickNPC()
    {
        Util.ShowGuideInfo();
    }
}
