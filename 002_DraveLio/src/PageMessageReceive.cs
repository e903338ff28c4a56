/*
 * Shows a reward-received popup filled from either a single item result or a mail confirm-all
 * bundle. Each Set clears the child grid, adds one ItemReceiveMessage cell per reward, resets the
 * scroll view and then repositions the grid. The single-item Set keeps its item in m_itemInfo, so
 * that OnHide can open the first-soullist dialogue when the popup closes on a Soul reward. The
 * bundle Set also writes each amount into the shared user data and refreshes the lobby top bar.
 */
using UnityEngine;

public class PageMessageReceive : UIBasePage
{
	/// <summary>
	/// Last single item shown; OnHide reads its type to decide whether to open the soullist
	/// dialogue.
	/// </summary>
	ItemResultInfo m_itemInfo;
	public GameObject m_gridPanel;

	public PageMessageReceive()
	{
	}

	public override void OnHide()
	{
		base.OnHide();
		if (m_itemInfo.type == ItemType.Soul)
		{
			Util.ShowFirstSoullistDialogue(m_itemInfo.content, null, null, true);
		}
	}

	public void Set(ItemResultInfo itemInfo)
	{
		GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
		if (gridManager == null)
		{
			UnityEngine.Debug.LogError("gridManager가 null입니다");
		}
		else
		{
			// Stored only once a grid is found; on the error path the previous item stays in place
			// for OnHide.
			m_itemInfo = itemInfo;
			gridManager.Clear(false);
			AddGridItem(gridManager, 0, m_itemInfo.itemId, m_itemInfo.itemCount);
			UIScrollView scrollView = m_gridPanel.GetComponent<UIScrollView>();
			if (scrollView != null)
			{
				scrollView.ResetPosition();
			}
			gridManager.Reposition();
		}
	}

	public void Set(MailConfirmAllData confirmAllData)
	{
		GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
		if (gridManager == null)
		{
			UnityEngine.Debug.LogError("gridManager가 null입니다");
		}
		else
		{
			// No soullist item is listed here, so OnHide must not see an earlier Set's item.
			m_itemInfo = new ItemResultInfo();
			gridManager.Clear(false);
			// index advances only when a cell is added, so cells stay contiguous: with only jewel
			// 5 and ruby 2, jewel takes slot 0 and ruby takes slot 1.
			int index = 0;
			if (confirmAllData.addGold > 0)
			{
				// Each positive amount is credited to the user data here, not only shown; zero or
				// negative amounts are neither credited nor listed.
				App.Instance.m_userData.Gold += confirmAllData.addGold;
				this.AddGridItem(gridManager, index++, 1, confirmAllData.addGold);
			}
			if (confirmAllData.addJewel > 0)
			{
				// Jewel goes through UpdateJewel with the new total instead of a plain +=.
				App.Instance.m_userData.UpdateJewel(App.Instance.m_userData.Jewel + confirmAllData.addJewel, false);
				this.AddGridItem(gridManager, index++, 10, confirmAllData.addJewel);
			}
			if (confirmAllData.addStamina > 0)
			{
				App.Instance.m_userData.Stamina += confirmAllData.addStamina;
				this.AddGridItem(gridManager, index++, 20, confirmAllData.addStamina);
			}
			if (confirmAllData.addStaminaKey > 0)
			{
				App.Instance.m_userData.StaminaKey += confirmAllData.addStaminaKey;
				this.AddGridItem(gridManager, index++, 21, confirmAllData.addStaminaKey);
			}
			if (confirmAllData.addStaminaSword > 0)
			{
				App.Instance.m_userData.StaminaSword += confirmAllData.addStaminaSword;
				this.AddGridItem(gridManager, index++, 22, confirmAllData.addStaminaSword);
			}
			if (confirmAllData.addRuby > 0)
			{
				App.Instance.m_userData.Ruby += confirmAllData.addRuby;
				this.AddGridItem(gridManager, index++, 30, confirmAllData.addRuby);
			}
			if (confirmAllData.addClearTicket > 0)
			{
				App.Instance.m_userData.m_vipData.ClearTicket += confirmAllData.addClearTicket;
				this.AddGridItem(gridManager, index++, 40, confirmAllData.addClearTicket);
			}
			if (confirmAllData.addArcaneStone > 0)
			{
				App.Instance.m_userData.ArcaneStone += confirmAllData.addArcaneStone;
				this.AddGridItem(gridManager, index++, 50, confirmAllData.addArcaneStone);
			}
			if (confirmAllData.addTopaz > 0)
			{
				App.Instance.m_userData.Topaz += confirmAllData.addTopaz;
				this.AddGridItem(gridManager, index++, 60, confirmAllData.addTopaz);
			}
			if (confirmAllData.addFriendPoint > 0)
			{
				App.Instance.m_userData.FriendshipPoint += confirmAllData.addFriendPoint;
				this.AddGridItem(gridManager, index++, 70, confirmAllData.addFriendPoint);
			}
			UIScrollView scrollView = m_gridPanel.GetComponent<UIScrollView>();
			if (scrollView != null)
			{
				scrollView.ResetPosition();
			}
			gridManager.Reposition();
			// The lobby header is refreshed because the currencies above just changed.
			Lobby.Instance.UpdateTopInfos();
		}
	}

	/// <summary>
	/// Creates the grid cell at index and fills its ItemReceiveMessage with an item id and a count.
	/// </summary>
	void AddGridItem(GridManager gridManager, int index, int itemInfoID, int itemCount)
	{
		ItemReceiveMessage item = gridManager.Add(index).GetComponent<ItemReceiveMessage>();
		item.Set(itemInfoID, itemCount);
	}

	public void OnClickOk()
	{
		Util.HideRewardGoodsDialog();
	}
}
