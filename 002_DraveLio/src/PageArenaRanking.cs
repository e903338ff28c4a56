/*
 * Shows the arena top-ranker list under a header for the player. OnShow fills the hero icon,
 * level, name, rank and honor title, then requests the ranking. UpdateRankList builds one
 * ItemArenaRanking per entry in reply order, repositions the grid and resets the scroll.
 */
using UnityEngine;
using System.Collections.Generic;


public class PageArenaRanking : UIBasePage
{
	public GameObject	m_gridPanel;
	public UITexture	m_icon;
	public UILabel		m_userLevel;
	public UILabel		m_userName;
	public UILabel		m_ranking;
	public UILabel		m_honorLabel;
	public UITexture	m_honorIcon;
	
	public override void OnShow()
	{
		base.OnShow();
		
		m_icon.mainTexture			= Util.LoadHeroIcon(App.Instance.m_equippedHero.HeroBaseID + App.Instance.m_equippedHero.HighestSoulPromotion);
		m_userLevel.text			= "Lv." + App.Instance.m_userData.Level.ToString();
		m_userName.text				= App.Instance.m_userData.m_nickName;
		// The rank is copied from the arena page's label, so PageArena.Instance must exist when
		// this page opens.
		m_ranking.text				= PageArena.Instance.m_ranking.text;
		
		// An honor level of 0 means none has been stored yet; in that case the label and icon keep
		// their previous content.
		if (App.Instance.m_userData.ArenaHonorLevel != 0)
		{
			m_honorLabel.text		= DB.GetString(DF.TABLE.DB_honor, DF.DB_honor.honor_name, App.Instance.m_userData.ArenaHonorLevel);
			m_honorIcon.mainTexture	= Util.LoadNonUnitIcon("Title", DB.GetString(DF.TABLE.DB_honor, DF.DB_honor.honor_icon, App.Instance.m_userData.ArenaHonorLevel));
		}
		
		PacketManager.Instance.gameClient.RequestArenaTopRankerList();
	}
	
	public void UpdateRankList(List<ArenaUserSimpleInfo> topRankerList)
	{
		GridManager gridManager		= m_gridPanel.GetComponentInChildren<GridManager>();
		if (gridManager == null)
		{
			Debug.LogError("gridManager가 null입니다");
			return;
		}
		
		gridManager.Clear(false);
		
		for (int i = 0, j = 0, length = topRankerList.Count; i < length; i++)
		{
			// Keys start at 0, while names use the already incremented j and so start at 1.
			ItemArenaRanking item	= gridManager.Add(j++).GetComponent<ItemArenaRanking>();
			item.Set(topRankerList[i]);
			
			// 이름 설정
			item.name			= Util.GetGridItemName("arena_rank_item", j);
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
