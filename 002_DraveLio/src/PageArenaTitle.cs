/*
 * Rebuilds the arena title list each time the page is shown. It clears the grid and copies the
 * honor table into a list sorted by ascending key. It then adds one ItemArenaTitle per entry at
 * grid slot i, named i, passing that row's value list and its position. Last, it resets the scroll
 * view and repositions the grid. OnClickClose hides the ArenaTitle screen.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class PageArenaTitle : UIBasePage
{
	public GameObject m_gridPanel;

	private void Awake()
	{

	}

	public override void OnShow()
	{
		base.OnShow();

		SetTitleList();
	}

    public override void OnHide()
    {
        base.OnHide();
    }

	public void SetTitleList()
	{
		GridManager gridManager = m_gridPanel.GetComponentInChildren<GridManager>();
		if (gridManager == null)
		{
			Debug.LogError("m_gridPanel::SetTirleList() - gridManager가 null입니다");
			return;
		}
		// Clearing first means a repeated OnShow does not stack duplicate items.
		gridManager.Clear(false);

		List<KeyValuePair<int, object>> honorList = DB.GetTable(DF.TABLE.DB_honor).ToList<KeyValuePair<int, object>>();

		// 오름차순 정렬
		honorList.Sort(delegate (KeyValuePair<int,object> cmp1, KeyValuePair<int, object> cmp2)
		{
			return cmp1.Key.CompareTo(cmp2.Key);
		});


		int honorCount = honorList.Count;

		// If the table is empty, the method logs and returns, leaving the grid cleared.
		if (honorList.Count < 1)
		{
			Debug.LogError("Honor_Table이 없습니다.");
			return;
		}

		for (int i = 0; i < honorCount; i++)
		{
			// If the row value is not a List<object>, list is null, and null is passed on to Set.
			List<object> list = honorList[i].Value as List<object>;

			ItemArenaTitle item = gridManager.Add(i).GetComponent<ItemArenaTitle>();
			item.Set(list ,i);
			item.name = i.ToString();
		}

		UIScrollView sv = m_gridPanel.GetComponent<UIScrollView>();
		if (sv != null)
		{
			sv.ResetPosition();
		}
		// Reposition runs after every item is added, so the layout covers the whole list.
		gridManager.Reposition();
	}

	public void OnClickClose()
	{
		sgs_PanelManager.HideScreen("ArenaTitle", "ArenaTitle", false, false);
	}
}
