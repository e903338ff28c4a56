/*
 * Lists the guild-war buffs for sale, either the attack buffs or the defence buffs, and marks the
 * ones the member-setting page already holds. OnShow opens the attack list, and the two click
 * handlers rebuild the list only when the type actually changes. UpdateBuffList refreshes the
 * owned marks on the existing items without rebuilding the grid.
 */
#region

using System;

using System.Linq;

#endregion

public class PageGuildWarBuyBuff : UIBasePage
{
	public UnityEngine.GameObject m_buffGridPanel;
	/// <summary>
	/// Starts as Defence so that the OnClickAttackBuff call in the first OnShow passes its guard.
	/// On a later showing that is still on Attack, the list is not rebuilt.
	/// </summary>
	private PageGuildWarMemberSetting.GuildWarBuffType m_curBuffType = PageGuildWarMemberSetting.GuildWarBuffType.Defence;

	public override void OnShow()
	{
		base.OnShow();
		
		OnClickAttackBuff();
	}

	public override void OnHide()
	{
		base.OnHide();
	}

	public void OnClickAttackBuff()
	{
		if (PageGuildWarMemberSetting.GuildWarBuffType.Defence == m_curBuffType)
		{
			m_curBuffType = PageGuildWarMemberSetting.GuildWarBuffType.Attack;
			CreateBuffList("Attack");
		}
	}

	public void OnClickDefenceBuff()
	{
		if (PageGuildWarMemberSetting.GuildWarBuffType.Attack == m_curBuffType)
		{
			m_curBuffType = PageGuildWarMemberSetting.GuildWarBuffType.Defence;
			CreateBuffList("Defence");
		}
	}

	private void CreateBuffList(string buffType)
	{
		var gridManager = m_buffGridPanel.GetComponentInChildren<GridManager>();
		if (gridManager == null)
		{
			Debug.LogError("gridManager가 null입니다");
			return;
		}

		// Table keys are sorted ascending, so the grid follows key order. The filter keeps rows
		// whose skill_type equals the buffType string exactly.
		var sellBuffKeys = DB.GetTable(DF.TABLE.DB_guild_battle_sell_skill).Keys.ToList();
		sellBuffKeys.Sort(delegate(int cmp1, int cmp2) 
		{
			return cmp1.CompareTo(cmp2);
		});

		gridManager.Clear();
		int gridItemIndex = 0;
		for (int i = 0, count = sellBuffKeys.Count; i < count; i++)
		{
			if (buffType == HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_guild_battle_sell_skill, DF.DB_guild_battle_sell_skill.skill_type, sellBuffKeys[i], true))
			{
				var buffItem = gridManager.Add(gridItemIndex++).GetComponent<ItemGuildWarBuyBuff>();
				buffItem.Set(sellBuffKeys[i], buffType == "Attack", PageGuildWarMemberSetting.Instance.IsExistGuildWarBuff(m_curBuffType, sellBuffKeys[i]));
				buffItem.name = Util.GetGridItemName("buy_buff_item", gridItemIndex);
			}
		}

		UIScrollView scrollView = m_buffGridPanel.GetComponent<UIScrollView>();
		if (scrollView != null)
		{
			scrollView.ResetPosition();
		}

		gridManager.Reposition();
	}

	public void UpdateBuffList()
	{
		var gridManager = m_buffGridPanel.GetComponentInChildren<GridManager>();
		if (gridManager == null)
		{
			Debug.LogError("gridManager가 null입니다");
			return;
		}
		
		var gridItems = gridManager.ITEMS;
		for (int i = 0, count = gridItems.Count; i < count; i++)
		{
			var buffItem = gridItems[i].GetComponent<ItemGuildWarBuyBuff>();
			// Works only on the items that CreateBuffList built for the current type, asking the
			// member-setting page again whether each buff is owned.
			buffItem.SetAlreadyBuyBuff(PageGuildWarMemberSetting.Instance.IsExistGuildWarBuff(m_curBuffType, buffItem.BuffID));
		}
	}
}
