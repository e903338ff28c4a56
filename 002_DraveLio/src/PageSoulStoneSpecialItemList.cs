/*
 * Lists what the special summon can give in the current season (grid 0) and the next season (grid
 * 1), and shows the time left as read from PageSoulStone. OnShow restarts the countdown, builds
 * both grids from the special summon table, then repositions the table and scroll view one frame
 * later. Each list gathers the item info IDs from columns 2 to 11 of every row for that season,
 * drops duplicates, and sorts by item type and then by last digit, both descending.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class PageSoulStoneSpecialItemList : UIBasePage
{
	// ================================================================================================
	// NGUI 멤버 변수들
	
	public UIScrollView m_scrollView;
	public UITable m_table;
	
	public GridManager[] m_itemGridList;
	
	public UILabel m_currentSeasonDate;

	// ================================================================================================
	#region UNITY_ENGINE_METHODS

	public override void OnShow()
	{
		base.OnShow();

		// Stopping first keeps a single countdown running when the page is shown again.
		StopAllCoroutines();
		StartCoroutine(UpdateRemainTime());

		UpdateUnitList();
		
		// Started after the grids are filled; it waits for the end of the frame so the table lays
		// out the new children.
		StartCoroutine(ResetPositionTable());
	}

	#endregion
	// ================================================================================================
	#region PUBLIC_METHODS
	
	public void UpdateUnitList()
	{
	
		List<object> dataList = Enumerable.ToList(DB.GetTable(DF.TABLE.DB_soul_special_summon).Values);		
		
		List<int> itemInfoIDList = new List<int>();
		
		int listCount = dataList.Count;
		int seasonID = PageSoulStone.Instance.GetSpecialSummonSeasonID();
		for (int loop = 0; loop < listCount; ++loop)
		{		
			List<object> recorder = dataList[loop] as List<object>;
			if (DB.GetDecryptionValue<int>(recorder[0]) == seasonID)
			{				
				// Columns 2 through 11 hold ten item info IDs, and Contains keeps each ID once
				// even when several rows or columns repeat it.
				for (int infoCount = 0; infoCount < 10; ++infoCount)
				{					
					int id = DB.GetDecryptionValue<int>(recorder[2 + infoCount]);
					
					if (itemInfoIDList.Contains(id) == false)
					{
						itemInfoIDList.Add(id);	
					}
				}
			}
		}

		// 정렬하기
		itemInfoIDList.Sort((cmp1, cmp2) =>
		{
			// The type comparison is weighted by 10 so it outweighs the last-digit comparison, and
			// the sign is inverted to sort descending. For example, two same-type IDs 6324 and
			// 6321 give 0 + (4 vs 1) = 1, which is returned as -1, so 6324 comes first.
			ITEM_INFO_TYPE itemInfoType1 = (ITEM_INFO_TYPE)Util.GetEnumType<ITEM_INFO_TYPE>(HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_type, cmp1, false));
			ITEM_INFO_TYPE itemInfoType2 = (ITEM_INFO_TYPE)Util.GetEnumType<ITEM_INFO_TYPE>(HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_type, cmp2, false));

			int evoRank1 = cmp1 % 10;
			int evoRank2 = cmp2 % 10;

			// 여러가지 타입, 진화등급을 동시에 비교할 때 사용 가능, 앞이 타입, 뒤가 진화등급 
			int result = 10 * itemInfoType1.CompareTo(itemInfoType2) + evoRank1.CompareTo(evoRank2);
			
			if (result > 0)
			{
				return -1;
			}
			if (result < 0)
			{
				return 1;
			}
			
			return 0;			
		});
		
		// Cleared before adding so reopening the page does not duplicate entries. Names are
		// numbered from 1 because gridIndex is incremented first.
		m_itemGridList[0].Clear(false);

		int gridIndex = 0;
		int infoIDCount = itemInfoIDList.Count;
		for (int loop = 0; loop < infoIDCount; ++loop)
		{
			ItemRewardInfo itemRewardInfo = m_itemGridList[0].Add(gridIndex++).GetComponent<ItemRewardInfo>();
			itemRewardInfo.Set(itemInfoIDList[loop]);
			itemRewardInfo.name = Util.GetGridItemName("soulstone_special_item", gridIndex);
		}
		
		m_itemGridList[0].Reposition();

		
		// The list is reused for the next season, which wraps from 5 back to 1.
		itemInfoIDList.Clear();
		
		int nextSeasonID = seasonID + 1;

		if (nextSeasonID > 5)
		{
			nextSeasonID = 1;
		}

		for (int loop = 0; loop < listCount; ++loop)
		{		
			List<object> recorder = dataList[loop] as List<object>;
			if (DB.GetDecryptionValue<int>(recorder[0]) == nextSeasonID)
			{				
				for (int index = 0; index < 10; ++index)
				{					
					int id = DB.GetDecryptionValue<int>(recorder[2 + index]);
					
					if (itemInfoIDList.Contains(id) == false)
					{
						itemInfoIDList.Add(id);	
					}
				}
			}
		}
		
		// 정렬하기
		itemInfoIDList.Sort((cmp1, cmp2) =>
		{
			ITEM_INFO_TYPE itemInfoType1 = (ITEM_INFO_TYPE)Util.GetEnumType<ITEM_INFO_TYPE>(HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_type, cmp1, false));
			ITEM_INFO_TYPE itemInfoType2 = (ITEM_INFO_TYPE)Util.GetEnumType<ITEM_INFO_TYPE>(HelperExtensions.TableExtensions.GetString(DF.TABLE.DB_item_info, DF.DB_item_info.item_type, cmp2, false));

			int evoRank1 = cmp1 % 10;
			int evoRank2 = cmp2 % 10;

			// 여러가지 타입, 진화등급을 동시에 비교할 때 사용 가능, 앞이 타입, 뒤가 진화등급 
			int result = 10 * itemInfoType1.CompareTo(itemInfoType2) + evoRank1.CompareTo(evoRank2);
			
			if (result > 0)
			{
				return -1;
			}
			if (result < 0)
			{
				return 1;
			}
			
			return 0;			
		});
		m_itemGridList[1].Clear(false);

		gridIndex = 0;
		infoIDCount = itemInfoIDList.Count;
		for (int loop = 0; loop < infoIDCount; ++loop)
		{
			ItemRewardInfo itemRewardInfo = m_itemGridList[1].Add(gridIndex++).GetComponent<ItemRewardInfo>();
			itemRewardInfo.Set(itemInfoIDList[loop]);
			itemRewardInfo.name = Util.GetGridItemName("soulstone_special_item", gridIndex);
		}
		m_itemGridList[1].Reposition();
	}

	#endregion
	// ================================================================================================
	#region PRIVATE_METHODS
	
	IEnumerator ResetPositionTable()
	{
		// Waits until the end of the frame so the grids' new items are in place before the table
		// and scroll view reset.
		yield return new WaitForEndOfFrame();
		
		m_table.Reposition();
		m_scrollView.ResetPosition();
	}

	IEnumerator UpdateRemainTime()
	{
		while (true)
		{
			// Reads the shared remaining time on each pass instead of counting down locally.
			float remainSecValue = PageSoulStone.Instance.GetSpecialSummonRemainSec();
			
			TimeSpan time = TimeSpan.FromSeconds(remainSecValue);
			
			string timeText = null;
			
			if (time.Days > 0)
			{
				timeText += time.Days.ToString() + LocalizationManager.Instance.GetString("SYS_game_time_day_01") + " ";
			}			
			
			if (time.Hours > 0)
			{
				timeText += time.Hours.ToString("00") + ":";
			}
			else
			{
				timeText += " 00:";
			}
			
			if (time.Minutes > 0)
			{
				timeText += time.Minutes.ToString("00") + ":";
			}
			else
			{
				timeText += " 00:";
			}

			if (time.Seconds > 0)
			{
				timeText += time.Seconds.ToString("00");
			}
			else
			{
				timeText += " 00";
			}
			
			m_currentSeasonDate.text = timeText;
			
			
			// 다른 스트링들 업데이트 해줄건데, 한번 끝내야 값 0 출력해주고 for문 나감
			if (remainSecValue <= 0)
			{
				break;
			}
			
			// Refreshes about once every 0.9 seconds.
			yield return new WaitForSeconds(0.9f);
		}

		m_currentSeasonDate.text = "00:00:00";
	}
	
	#endregion
}
