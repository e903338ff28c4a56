/*
 * Shows the arena match record list. OnShow requests the records, and UpdateRankList rebuilds the
 * grid with one ItemArenaLog per record in reply order, then lays it out and resets the scroll.
 */
using UnityEngine;
using System.Collections.Generic;


public class PageArenaLog : UIBasePage
{
	public GameObject			m_gridPanel;
	
	public override void OnShow()
	{
		base.OnShow();
		
		PacketManager.Instance.gameClient.RequestArenaMatchRecordList();
	}
	
	public void UpdateRankList(List<ArenaMatchRecord> rankList)
	{
		GridManager gridManager		= m_gridPanel.GetComponentInChildren<GridManager>();
		if (gridManager == null)
		{
			Debug.LogError("gridManager가 null입니다");
			return;
		}
		
		gridManager.Clear(false);
		
		for (int i = 0, j = 0, length = rankList.Count; i < length; i++)
		{
			// Grid keys start at 0 but j is incremented first, so the first record gets key 0 and
			// a name built with 1.
			ItemArenaLog item	= gridManager.Add(j++).GetComponent<ItemArenaLog>();
			item.Set(rankList[i]);
			
			// 이름 설정
			item.name			= Util.GetGridItemName("arena_log_item", j);
		}
		
		// 티어를 배치한다.
		gridManager.Reposition();
		
		// 스크롤뷰 위치 초기화
		UIScrollView scrollView		= m_gridPanel.GetComponent<UIScrollView>();
		if (scrollView != null)
		{
			scrollView.ResetPosition();
		}
	}
}
